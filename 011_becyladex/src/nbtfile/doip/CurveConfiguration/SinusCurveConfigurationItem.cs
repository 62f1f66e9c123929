/*
 * Holds one segment of a curve configuration: a start and stop time, a start and stop Kelvin
 * value, four flags that tie those Kelvin values to a minimum or maximum, and a filler flag. Clone
 * copies every property into a new item. GetSerializedNbtOptions writes the nine values into one
 * semicolon-separated string. DeserializeNbtOptions reads them back from the same positions.
 */
using System;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip.CurveConfiguration
{
    public class SinusCurveConfigurationItem:INbtOptionsSerializable,ICloneable
    {
        public Boolean IsFiller { get; set; }
        public Int32 StartTime { get; set; }
        public Int32 StopTime { get; set; }
        public Int16 StartKelvin{get;set;}
        public Int16 StopKelvin { get; set; }
      
        public  Boolean IsStartKelvinCoupledToMiniumKelvin{get;set;}
        public Boolean IsStartKelvinCoupledToMaximumKelvin { get; set; }
        public Boolean IsStopKelvinCoupledToMiniumKelvin { get; set; }
        public Boolean IsStopKelvinCoupledToMaximumKelvin { get; set; }

       
        #region ICloneable Members

        /// <summary>
        /// Every property is a value type, so the copy shares no state with the original.
        /// </summary>
        public object Clone()
        {
            return new SinusCurveConfigurationItem()
                {
                    IsFiller = this.IsFiller,
                    StartTime = this.StartTime,
                    StopTime = this.StopTime,
                    StartKelvin = this.StartKelvin,
                    StopKelvin = this.StopKelvin,
                    IsStartKelvinCoupledToMiniumKelvin = this.IsStartKelvinCoupledToMiniumKelvin,
                    IsStartKelvinCoupledToMaximumKelvin = this.IsStartKelvinCoupledToMaximumKelvin,
                    IsStopKelvinCoupledToMiniumKelvin = this.IsStopKelvinCoupledToMiniumKelvin,
                    IsStopKelvinCoupledToMaximumKelvin = this.IsStopKelvinCoupledToMaximumKelvin
                };
        }

        #endregion

        #region INbtOptionsSerializable Members

        /// <summary>
        /// Needs at least nine ';'-separated fields in the order GetSerializedNbtOptions writes
        /// them. Fields after the ninth are ignored. Fewer fields throw IndexOutOfRangeException,
        /// and a bad number or flag throws FormatException. A null string throws before any
        /// property changes.
        /// </summary>
        public void DeserializeNbtOptions(DoipTable table, string options)
        {
            string[] settings = options.Split(';');
            this.StartTime = Int32.Parse(settings[0]);
            this.StopTime = Int32.Parse(settings[1]);
            this.StartKelvin = Int16.Parse(settings[2]);
            this.StopKelvin = Int16.Parse(settings[3]);
            this.IsStartKelvinCoupledToMiniumKelvin = Boolean.Parse(settings[4]);
            this.IsStartKelvinCoupledToMaximumKelvin = Boolean.Parse(settings[5]);
            this.IsStopKelvinCoupledToMiniumKelvin = Boolean.Parse(settings[6]);
            this.IsStopKelvinCoupledToMaximumKelvin = Boolean.Parse(settings[7]);
            // IsFiller comes last even though it is declared first, which keeps this read order
            // the same as the write order.
            this.IsFiller = Boolean.Parse(settings[8]);
        }


        /// <summary>
        /// Returns a one-element array. For example, StartTime 0, StopTime 3600, StartKelvin 2700,
        /// StopKelvin 6500 with all flags false gives
        /// "0;3600;2700;6500;False;False;False;False;False". Boolean.Parse accepts the
        /// "True"/"False" text this produces.
        /// </summary>
        public string[] GetSerializedNbtOptions()
        {
            return new string[] { String.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8}", 
                                    this.StartTime, 
                                   this.StopTime,
                                   this.StartKelvin,
                                   this.StopKelvin,
                                   this.IsStartKelvinCoupledToMiniumKelvin,
                                   this.IsStartKelvinCoupledToMaximumKelvin,
                                   this.IsStopKelvinCoupledToMiniumKelvin,
                                   this.IsStopKelvinCoupledToMaximumKelvin,
                                   this.IsFiller)};
        }

        #endregion
    }
}
