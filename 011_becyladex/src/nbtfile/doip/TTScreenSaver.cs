/*
 * Holds a device screen saver setting as a type (none or clock) and a small byte parameter list.
 * Slot 0 of the list is always 0, and for the clock type slots 1 and 2 hold the chosen time and
 * date formats. Date format strings are derived from a culture's long and short date patterns by
 * GetFormatInfo, which writes shared static fields. Each caller clears mFormatInfo, runs
 * GetFormatInfo on a new thread, joins it, and only then reads those statics. GetCmbOptions builds
 * preview items from the results, GetOptions returns the two chosen bytes, and
 * GetDateFormattingOptions encodes the culture's date element order into a fixed 106-byte block.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using be.cyladex.nbtbase.classes;
using System.Globalization;
using System.Threading;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    public class TTScreenSaver : ICloneable
    {
        /// <summary>
        /// Values stored in ScreenSaverType and offered by GetTypes and GetPentusTypes.
        /// </summary>
        public const int TYPE_NONE = 0x0;
        public const int TYPE_CLOCK = 0x1;
        
        /// <summary>
        /// Time format choices, kept in mParams[1].
        /// </summary>
        private const int TIME_AMPM = 0x1;
        private const int TIME_24h = 0x2;

        /// <summary>
        /// Date format choices, kept in mParams[2]; their numbers differ from the time choices,
        /// though both share the same byte range.
        /// </summary>
        private const int DATE_SHORT = 0x3;
        private const int DATE_LONG = 0x4;

        /// <summary>
        /// One-byte element codes written by GetDateFormattingOptions, one per date element in
        /// display order.
        /// </summary>
        private const byte DATE_TIME_MONTHNR = 0x1;
        private const byte DATE_TIME_MONTHNAME = 0x2;

        private const byte DATE_TIME_DAYNR = 0x3;
        private const byte DATE_TIME_DAYNAME = 0x4;

        private const byte DATE_TIME_YEAR = 0x5;

        private static ResourceManager RsmInt = new ResourceManager("be.cyladex.resources.Resources.InputDefForm", typeof (ProsoftNames).Assembly);

        private int mType;
        /// <summary>
        /// Index 0 holds a fixed 0, index 1 the time format and index 2 the date format; only the
        /// clock type fills indices 1 and 2.
        /// </summary>
        private List<byte> mParams;

        public int ScreenSaverType
        {
            get { return mType; }
            // Every assignment, even of the current value, discards earlier choices: TYPE_CLOCK
            // yields [0, TIME_24h, DATE_SHORT], and any other value yields [0].
            set
            {
                mType = value;
                mParams.Clear();
                mParams.Add(0x0);

                if (mType == TYPE_CLOCK)
                {
                    mParams.Add(TIME_24h);
                    mParams.Add(DATE_SHORT);
                }
            }
        }

        /// <summary>
        /// Shared by all instances and static methods; written only by GetFormatInfo and read after
        /// the thread that runs it is joined.
        /// </summary>
        private static DateTimeFormatInfo mFormatInfo;
        private static String mLongFormatString;
        private static String mShortFormatString;

        /// <summary>
        /// Constructor
        /// </summary>
        internal TTScreenSaver()
        {
            // The list stays empty until ScreenSaverType is assigned, so GetOption returns -1 and
            // SetOption ignores writes until then.
            mParams = new List<byte>();
            mType = TYPE_NONE;
        }

        public static List<CmbObject> GetTypes()
        {
            return new List<CmbObject>
            {
                new CmbObject(TYPE_NONE, RsmInt.GetString("SCREEN_SAVER_NONE")),
                new CmbObject(TYPE_CLOCK, RsmInt.GetString("SCREEN_SAVER_DIGITALCLOCK"))
            };
        }

        public static List<CmbObject> GetPentusTypes()
        {
            return new List<CmbObject>
            {
                new CmbObject(TYPE_NONE, RsmInt.GetString("SCREEN_SAVER_NONE")),
                new CmbObject(TYPE_CLOCK, RsmInt.GetString("SCREEN_SAVER_ANALOGCLOCK"))
            };
        }

        public int GetOption(int index)
        {
            // An index past the end returns -1 instead of throwing.
            if (mParams.Count > index)
            {
                return mParams[index];
            }
            return -1;
        }

        public void SetOption(int index, byte val)
        {
            // Writes past the end are silently dropped; the list never grows here.
            if (mParams.Count > index)
            {
                mParams[index] = val;
            }
        }

        /// <summary>
        /// return possible screen saver options as cmbobjects
        /// </summary>
        /// <param name="index">index of the option to get</param>
        /// <returns>list of possible options</returns>
        public List<CmbObject> GetCmbOptions(int index)
        {
            List<CmbObject> liste = new List<CmbObject>();
            // TYPE_NONE has no options, so an empty list is returned for every index.
            if (mType == TYPE_NONE)
            {
                return liste;
            }

            if (index == 0x1)
            {
                // The AM/PM preview is formatted with en-US so that the "tt" designator is shown,
                // while the 24-hour preview uses the calling thread's culture.
                liste.Add(new CmbObject(TIME_AMPM, DateTime.Now.ToString("hh:mm tt",
                    DateTimeFormatInfo.GetInstance(new CultureInfo("en-US")))));
                liste.Add(new CmbObject(TIME_24h, DateTime.Now.ToString("HH:mm")));
            }

            if (index == 0x2)
            {
                mFormatInfo = null;

                // Start followed by Join blocks until mFormatInfo and both format strings have
                // been filled for the two previews below.
                Thread thread = new Thread(GetFormatInfo);

                thread.Start();
                thread.Join();

                liste.Add(new CmbObject(DATE_SHORT, DateTime.Now.ToString(mShortFormatString, mFormatInfo)));
                liste.Add(new CmbObject(DATE_LONG, DateTime.Now.ToString(mLongFormatString, mFormatInfo)));
            }

            return liste;
        }

        private static void GetFormatInfo()
        {
            mFormatInfo = DateTimeFormatInfo.GetInstance(Thread.CurrentThread.CurrentCulture);

            // Full weekday and month names are shortened so that the later searches for "ddd" and
            // "MMM" find them; for example, "dddd, MMMM d, yyyy" becomes "ddd, MMM d, yyyy".
            string longFormat = mFormatInfo.LongDatePattern.Replace("dddd", "ddd").Replace("MMMM", "MMM");

            int monthIndex = longFormat.IndexOf("MMM");
            int dayWeekIndex = longFormat.IndexOf("ddd");
            
            int dayMonthIndex;
            
            // The day of month is searched as "dd" before the weekday, then after it (+3 skips the
            // "ddd" token), then as a single "d" in the same order. In "ddd, MMM d, yyyy" the
            // weekday is at 0, so the last search finds "d" at 9.
            if (dayWeekIndex == -1)
            {
                dayMonthIndex = longFormat.IndexOf("dd");
            }
            else
            {
                dayMonthIndex = longFormat.IndexOf("dd", 0, dayWeekIndex);
                if (dayMonthIndex == -1)
                {
                    dayMonthIndex = longFormat.IndexOf("dd", dayWeekIndex + 3);
                }

                if (dayMonthIndex == -1)
                {
                    dayMonthIndex = longFormat.IndexOf("d", 0, dayWeekIndex);
                }

                if (dayMonthIndex == -1)
                {
                    dayMonthIndex = longFormat.IndexOf("d", dayWeekIndex + 3);
                }
            }

            // "yyyy" is preferred, with "yy" as the fallback.
            int yearIndex = longFormat.IndexOf("yyyy");
            if (yearIndex == -1)
            {
                yearIndex = longFormat.IndexOf("yy");
            }

            // The positions of the elements that were found are sorted to recover the culture's
            // element order.
            List<int> longIndices = new List<int>();
            if (monthIndex != -1)
            {
                longIndices.Add(monthIndex);
            }
            if (dayMonthIndex != -1)
            {
                longIndices.Add(dayMonthIndex);
            }
            if (dayWeekIndex != -1)
            {
                longIndices.Add(dayWeekIndex);
            }
            if (yearIndex != -1)
            {
                longIndices.Add(yearIndex);
            }
            longIndices.Sort();

            string longFormattedFormat = "";
            // The pattern is rebuilt with fixed tokens joined by spaces, and the original
            // separators are dropped; the example above becomes "ddd MMM dd yyyy".
            foreach (int index in longIndices)
            {
                if (index == monthIndex)
                {
                    longFormattedFormat += "MMM";
                }
                else if (index == dayMonthIndex)
                {
                    longFormattedFormat += "dd";
                }
                else if (index == dayWeekIndex)
                {
                    longFormattedFormat += "ddd";
                }
                else if (index == yearIndex)
                {
                    longFormattedFormat += "yyyy";
                }

                longFormattedFormat += " ";
            }

            mLongFormatString = longFormattedFormat.Trim();

            // Only the first M, d and y are located, and the pattern is rebuilt as two-digit month
            // and day plus a four-digit year: "M/d/yyyy" gives "MM/dd/yyyy", and "dd.MM.yyyy"
            // gives "dd/MM/yyyy".
            string shortFormat = mFormatInfo.ShortDatePattern;
            int shortMonthIndex = shortFormat.IndexOf("M");
            int shortDayMonthIndex = shortFormat.IndexOf("d");
            int shortYearIndex = shortFormat.IndexOf("y");
            
            List<int> shortIndices = new List<int>();
            if (shortMonthIndex != -1)
            {
                shortIndices.Add(shortMonthIndex);
            }
            if (shortDayMonthIndex != -1)
            {
                shortIndices.Add(shortDayMonthIndex);
            }
            if (shortYearIndex != -1)
            {
                shortIndices.Add(shortYearIndex);
            }
            shortIndices.Sort();
            string shortFormattedFormat = "";
            foreach (int index in shortIndices)
            {
                // The slash goes only between elements, never before the first.
                if (shortFormattedFormat != "")
                {
                    shortFormattedFormat += "/";
                }
                
                if (index == shortMonthIndex)
                {
                    shortFormattedFormat += "MM";
                }
                else if (index == shortDayMonthIndex)
                {
                    shortFormattedFormat += "dd";
                }
                else if (index == shortYearIndex)
                {
                    shortFormattedFormat += "yyyy";
                }
            }

            mShortFormatString = shortFormattedFormat.Trim();
        }

        public object Clone()
        {
            // The initializer sets mType directly, which bypasses the property setter so the
            // parameters are not reset; the loop then copies them byte by byte.
            TTScreenSaver newSc = new TTScreenSaver
            {
                mType = mType
            };

            foreach (byte bparam in mParams)
            {
                newSc.mParams.Add(bparam);
            }
            
            return newSc;
        }

        public IEnumerable<byte> GetOptions()
        {
            List<byte> list = new List<byte>();
            // This relies on the three-entry list that the ScreenSaverType setter builds for
            // TYPE_CLOCK.
            if (mType == TYPE_CLOCK)
            {
                list.Add(mParams[0x1]);
                list.Add(mParams[0x2]);
            }
            return list;
        }

        internal static IEnumerable<byte> GetDateFormattingOptions(short startnr)
        {
            mFormatInfo = null;

            Thread thread = new Thread(GetFormatInfo);

            thread.Start();
            thread.Join();

            List<byte> bytes = new List<byte>();
            // The header is startnr in BitConverter's machine byte order, followed by two fixed
            // bytes.
            bytes.AddRange(BitConverter.GetBytes(startnr));
            bytes.Add(0x43);
            bytes.Add(0x00);

            // These searches run on the rebuilt short string, so each element occurs once;
            // "MM/dd/yyyy" emits 1, 3, 5.
            int shortMonthIndex = mShortFormatString.IndexOf("M");
            int shortDayMonthIndex = mShortFormatString.IndexOf("d");
            int shortYearIndex = mShortFormatString.IndexOf("y");
            List<int> shortIndices = new List<int>();
            if (shortMonthIndex != -1)
            {
                shortIndices.Add(shortMonthIndex);
            }
            if (shortDayMonthIndex != -1)
            {
                shortIndices.Add(shortDayMonthIndex);
            }
            if (shortYearIndex != -1)
            {
                shortIndices.Add(shortYearIndex);
            }
            shortIndices.Sort();
            foreach (int index in shortIndices)
            {
                if (index == shortMonthIndex)
                {
                    bytes.Add(DATE_TIME_MONTHNR);
                }
                if (index == shortDayMonthIndex)
                {
                    bytes.Add(DATE_TIME_DAYNR);
                }
                if (index == shortYearIndex)
                {
                    bytes.Add(DATE_TIME_YEAR);
                }
            }
            
            // Searching the rebuilt long string gives fixed tokens. For "ddd MMM dd yyyy" the
            // weekday is at 0, the month at 4, "dd" after the weekday at 8 and the year at 11,
            // which emits 4, 2, 3, 5.
            int monthIndex = mLongFormatString.IndexOf("M");

            int dayWeekIndex = mLongFormatString.IndexOf("ddd");
            
            int dayMonthIndex;

            if (dayWeekIndex == -1)
            {
                dayMonthIndex = mLongFormatString.IndexOf("dd");
            }
            else
            {
                dayMonthIndex = mLongFormatString.IndexOf("dd", 0, dayWeekIndex);
                if (dayMonthIndex == -1)
                {
                    dayMonthIndex = mLongFormatString.IndexOf("dd", dayWeekIndex + 3);
                }
            }

            int yearIndex = mLongFormatString.IndexOf("y");

            List<int> longIndices = new List<int>();
            if (monthIndex != -1)
            {
                longIndices.Add(monthIndex);
            }
            if (dayMonthIndex != -1)
            {
                longIndices.Add(dayMonthIndex);
            }
            if (dayWeekIndex != -1)
            {
                longIndices.Add(dayWeekIndex);
            }
            if (yearIndex != -1)
            {
                longIndices.Add(yearIndex);
            }
            longIndices.Sort();

            // When an element is missing, one zero byte is inserted before the codes, so three
            // elements still occupy four bytes.
            if (longIndices.Count < 4)
            {
                bytes.Add(0x00);
            }

            foreach (int index in longIndices)
            {
                if (index == monthIndex)
                {
                    bytes.Add(DATE_TIME_MONTHNAME);
                }
                if (index == dayMonthIndex)
                {
                    bytes.Add(DATE_TIME_DAYNR);
                }
                if (index == dayWeekIndex)
                {
                    bytes.Add(DATE_TIME_DAYNAME);
                }
                if (index == yearIndex)
                {
                    bytes.Add(DATE_TIME_YEAR);
                }
            }

            // The block is always exactly 106 bytes: longer output is cut off, and shorter output
            // is padded with zeros.
            if (bytes.Count > 106)
            {
                bytes = bytes.GetRange(0, 106);
            }

            bytes.AddRange(new byte[106-bytes.Count]);

            return bytes;
        }

        public static string[] GetMonthNames()
        {
            mFormatInfo = null;

            Thread thread = new Thread(GetFormatInfo);

            thread.Start();
            thread.Join();

            // The names come from the culture that GetFormatInfo reads on its own thread.
            return mFormatInfo.AbbreviatedMonthNames;
        }

        public static string[] GetDayNames()
        {
            mFormatInfo = null;

            Thread thread = new Thread(GetFormatInfo);

            thread.Start();
            thread.Join();

            var dayNames = mFormatInfo.AbbreviatedDayNames;

            for (int index = 0; index < dayNames.Length; index++)
            {
                // Each abbreviated day name is upper-cased before being returned, so "Mon" becomes
                // "MON".
                dayNames[index] = dayNames[index].ToUpper();
            }

            return dayNames;
        }
    }
}
