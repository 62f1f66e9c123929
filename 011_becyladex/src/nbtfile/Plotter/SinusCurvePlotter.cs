/*
 * Models color temperature across a day, counted in minutes, as a list of segments. Each segment
 * follows a sine shape from a start Kelvin value to a stop Kelvin value between a start time and a
 * stop time. getTemperatureColorInKelvin finds the segment that covers a minute, evaluates its
 * sine and rounds the result to kelvinAccuracy. getNextTimeFrame works the other way: it scans the
 * segments from the current one forward, wrapping past the end of the list, for the first one
 * whose Kelvin range holds the current color shifted by a minimum step. It then inverts that
 * segment's curve to find the minute that color is reached.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Resources;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.CurveConfiguration;
using be.cyladex.nbtfile.Extensions;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.Plotter
{
    public class SinusCurvePlotter
    {
        /// <summary>
        /// Segments in the order they are searched; when two segments share a boundary minute,
        /// getCurveSegment picks the one listed first.
        /// </summary>
        private List<SinusCurveConfigurationItem> sinusCurveConfiguration;
        /// <summary>
        /// Step that computed Kelvin values are rounded to; a value of 1 or less turns rounding
        /// off.
        /// </summary>
        private short kelvinAccuracy = 100;
        /// <summary>
        /// With no segments, getNextTimeFrame finds nothing and throws, and
        /// getTemperatureColorInKelvin gets no segment, until a configured list is used.
        /// </summary>
        public SinusCurvePlotter()
        {
            this.sinusCurveConfiguration = new List<SinusCurveConfigurationItem>();
        }

        /// <summary>
        /// Keeps the caller's list itself, so segments added or removed there later are seen here.
        /// </summary>
        public SinusCurvePlotter(List<SinusCurveConfigurationItem> configuration)
        {
            this.sinusCurveConfiguration = configuration;
        }

        /// <summary>
        /// Same as the three-argument overload, using the current minute of the local day.
        /// </summary>
        public Tuple<int, int> getNextTimeFrame(short currentColorInKelvin, short minimumDifferenceInKelvin)
        {
            int time = getCurrentTimeInMinuits();
            return this.getNextTimeFrame(currentColorInKelvin, minimumDifferenceInKelvin, time);
        }
        /// <summary>
        /// Returns the wait in seconds and the minute of day at which the color will have moved by
        /// minimumDifferenceInKelvin: down on falling segments, up on rising ones. The search stops
        /// at the first segment whose Kelvin range holds the target, and a -1 from that segment
        /// also ends in the exception.
        /// </summary>
        public Tuple<int, int> getNextTimeFrame(short currentColorInKelvin, short minimumDifferenceInKelvin, int time)
        {
            SinusCurveConfigurationItem curveSegment = getCurveSegment(time);
            // Search order is the current segment, then the segments listed after it, then those
            // listed before it, so a target not reachable later today falls to the early segments
            // of the next day.
            SinusCurveConfigurationItem[] futureSinusCurveConfiguration = getFutureSinusCurveConfiguration(curveSegment);
            int nextTimeFrame = -1;
            foreach (SinusCurveConfigurationItem item in futureSinusCurveConfiguration)
            {
                // On a falling segment the target must lie in [StopKelvin, StartKelvin); for
                // example, 5000 K with a step of 100 gives 4900, which a 6500 to 2700 segment
                // accepts.
                if (item.isGoingDown())
                {
                    var targetColorInKelvin = (short)(currentColorInKelvin - minimumDifferenceInKelvin);
                    if (targetColorInKelvin >= item.StopKelvin && targetColorInKelvin < item.StartKelvin)
                    {
                        // Inside the current segment the solved minute may not be earlier than
                        // now; in any other segment the lower bound is that segment's start.
                        if (time >= item.StartTime && time <= item.StopTime)
                        {
                            nextTimeFrame = this.getNextTimeFrame(item, targetColorInKelvin, time);
                            break;
                        }
                        else
                        {
                            nextTimeFrame = this.getNextTimeFrame(item, targetColorInKelvin, item.StartTime);
                            break;
                        }
                    }
                }
                else
                {
                    // On a rising segment the target must lie in [StartKelvin, StopKelvin).
                    var targetColorInKelvin = (short)(currentColorInKelvin + minimumDifferenceInKelvin);
                    if (targetColorInKelvin >= item.StartKelvin && targetColorInKelvin < item.StopKelvin)
                    {
                        if (time >= item.StartTime && time <= item.StopTime)
                        {
                            nextTimeFrame = this.getNextTimeFrame(item, targetColorInKelvin, time);
                            break;
                        }
                        else
                        {
                            nextTimeFrame = this.getNextTimeFrame(item, targetColorInKelvin, item.StartTime);
                            break;
                        }
                    }
                }
            }
            // -1 here means either that no segment held the target or that the solved minute came
            // out earlier than its lower bound.
            if (nextTimeFrame == -1)
                throw new Exception("Could not find next time fragment");
            return new Tuple<int, int>(getTimeSpanInSeconds(time, nextTimeFrame), nextTimeFrame);
        }

        /// <summary>
        /// Builds an array the size of the configuration: startingPoint first, then the items
        /// listed after it, then those listed before it. Until startingPoint is met, result[0] is
        /// still null, so items go to tempList; after it, they go to startingPointTempList. With a
        /// null startingPoint, result[0] always equals it, so every item lands in
        /// startingPointTempList and filling starts at index 0, keeping the configured order.
        /// </summary>
        private SinusCurveConfigurationItem[] getFutureSinusCurveConfiguration(SinusCurveConfigurationItem startingPoint)
        {
            SinusCurveConfigurationItem[] result = new SinusCurveConfigurationItem[this.sinusCurveConfiguration.Count];
            List<SinusCurveConfigurationItem> tempList = new List<SinusCurveConfigurationItem>();
            List<SinusCurveConfigurationItem> startingPointTempList = new List<SinusCurveConfigurationItem>();
            foreach (SinusCurveConfigurationItem item in this.sinusCurveConfiguration)
            {
                if (item != startingPoint)
                {
                    if (result[0] != startingPoint)
                        tempList.Add(item);
                    else
                        startingPointTempList.Add(item);
                } else result[0] = startingPoint;
            }            
            int index = startingPoint == null ? 0 : 1;
            foreach (SinusCurveConfigurationItem item in startingPointTempList)
            {
                result[index] = item;
                index++;
            }
            foreach (SinusCurveConfigurationItem item in tempList)
            {
                result[index] = item;
                index++;
            }
            return result;
        }
        /// <summary>
        /// Inverts the segment's curve: x is how far the target lies from StartKelvin toward
        /// StopKelvin, and the result is StartTime plus the fraction (0.5 - asin(1 - 2x) / pi) of
        /// the segment length, so x = 0 gives StartTime and x = 1 gives StopTime.
        /// </summary>
        private int getNextTimeFrame(SinusCurveConfigurationItem segmentToUse, short targetColorInKelvin, int currentTime)
        {
            //Sinus formule:      a*sin(b*x + c) + d
            double x_coordinate = (targetColorInKelvin - (double)segmentToUse.StartKelvin) / (segmentToUse.StopKelvin - segmentToUse.StartKelvin);
            // For example, for 6500 to 2700 K over minutes 1080 to 1200, a 4600 K target gives x =
            // 0.5, asin(0) = 0, and minute 1140.
            double time = ((-Math.Asin(1 - 2 * x_coordinate) / Math.PI) + 0.5) * (segmentToUse.StopTime - segmentToUse.StartTime) + segmentToUse.StartTime;
            // A minute earlier than currentTime is rejected with -1; otherwise the cast truncates
            // the fraction.
            if (time < currentTime)
                return -1;
            return (int)time;
        }
        public short getTemperatureColorInKelvin()
        {
            int time = getCurrentTimeInMinuits();
            return this.getTemperatureColorInKelvin(time);
        }
        /// <summary>
        /// Maps the sine value in [0,1] onto the segment's Kelvin span starting at its lower end,
        /// rounds the result, then clamps any overshoot past StopKelvin in the segment's direction.
        /// </summary>
        public short getTemperatureColorInKelvin(int time)
        {
            SinusCurveConfigurationItem currentConfiguration = getCurveSegment(time);
            short kelvinValue = (short)(getSinusXCoordinate(time, currentConfiguration) *
                Math.Abs(currentConfiguration.StartKelvin - currentConfiguration.StopKelvin) +
                Math.Min(currentConfiguration.StartKelvin, currentConfiguration.StopKelvin));
            kelvinValue = roundKelvinValue(kelvinValue);
            // Rounding can step past the segment end; for example, on a rising segment ending at
            // 6550 K, a raw 6550 rounds to 6600 and is returned as 6550.
            if(currentConfiguration.isGoingDown() && kelvinValue < currentConfiguration.StopKelvin)
                return currentConfiguration.StopKelvin;
            if (!currentConfiguration.isGoingDown() && kelvinValue > currentConfiguration.StopKelvin)
                return currentConfiguration.StopKelvin;
            return kelvinValue;
        }
        /// <summary>
        /// Sine of B * time + C, shifted and halved from [-1,1] to [0,1]; B and C come from the
        /// segment.
        /// </summary>
        private double getSinusXCoordinate(int time, SinusCurveConfigurationItem configuration)
        {
            return (Math.Sin(configuration.GetBValue() * time + configuration.GetCValue()) + 1) / 2;
        }
        /// <summary>
        /// Returns the first segment whose inclusive [StartTime, StopTime] holds time, or null when
        /// none does.
        /// </summary>
        private SinusCurveConfigurationItem getCurveSegment(int time)
        {
            SinusCurveConfigurationItem currentConfiguration = null;
            foreach (SinusCurveConfigurationItem item in sinusCurveConfiguration)
            {
                if (time >= item.StartTime && time <= item.StopTime)
                {
                    currentConfiguration = item;
                    break;
                }
            }
            return currentConfiguration;
        }
        /// <summary>
        /// Whole minutes elapsed since local midnight today, from 0 to 1439.
        /// </summary>
        private int getCurrentTimeInMinuits()
        {
            DateTime day = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            return (int)(DateTime.Now - day).TotalMinutes;
        }
        public void setKelvinAccuracy(short kelvinAccuracy)
        {
            this.kelvinAccuracy = kelvinAccuracy;
        }
        /// <summary>
        /// Rounds half up to a multiple of kelvinAccuracy using integer division: with 100 the
        /// offset is 50, so 4649 becomes 4600 and 4650 becomes 4700. The offset is 5 *
        /// (kelvinAccuracy / 10) in integer math, so for 25 it is 10.
        /// </summary>
        private short roundKelvinValue(short kelvinValue)
        {
            if (this.kelvinAccuracy <= 1)
                return kelvinValue;
            return (short)((kelvinValue + (5 * (this.kelvinAccuracy / 10))) / this.kelvinAccuracy * this.kelvinAccuracy);
        }
        /// <summary>
        /// Minutes in a day.
        /// </summary>
        static short MIDNIGHT = 24 * 60;
        /// <summary>
        /// Converts a gap in minutes to seconds, counting forward across midnight when the target
        /// is earlier; for example, current 1430 and target 10 give (1440 - 1430 + 10) * 60 = 1200.
        /// </summary>
        private int getTimeSpanInSeconds(int currentTime, int nextTimeFrame)
        {
            if (nextTimeFrame < currentTime)
                return (MIDNIGHT - currentTime + nextTimeFrame) * 60;
            return (nextTimeFrame - currentTime) * 60;
        }
    }
}
