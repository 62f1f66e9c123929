using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace be.cyladex.nbtbase.classes {
    /// <summary>
    /// NbtStreamWriter represents a streamwriter for writing lines of spliced Strings, seperated with ;'s which can be read by NBT
    /// </summary>
    public class NbtStreamWriter : StreamWriter {


        /// <summary>
        /// Creates an NbtStreamWriter with Unicode Encoding
        /// </summary>
        public NbtStreamWriter(string fileName) : this(fileName, Encoding.Unicode) {

        }

        /// <summary>
        /// Creates an NbtStreamWriter with given Encoding
        /// </summary>
        public NbtStreamWriter(string fileName, Encoding encoding) : base(fileName, false, encoding) {
            // Every file opens with the TTHIF marker, and Finish writes the same marker as the
            // last line.
            WriteLine("TTHIF");
        }

        /// <summary>
        /// Writes a line, only if it's not null
        /// </summary>
        public override void WriteLine(string text) {
            // A null line is skipped altogether, so no empty line is written in its place.
            if (text != null) {
                base.WriteLine(text);
            }
        }

        internal void WriteText(string text1, string text2) {
            WriteText(new String[] { text1, text2 });
        }

        internal void WriteData(params IEnumerable<Object> objects) {

            try {
                String line = "";
                foreach (Object obj in objects) {
                    if (obj == null) {
                        // A null field still writes a placeholder and its separator, so later
                        // fields keep their column.
                        line += CheckNbtString("") + ";";
                    } else {
                        line += CheckNbtString(obj.ToString()) + ";";
                    }
                }

                WriteLine(line);
            } catch (System.Exception) {
                throw;
            }
        }

        internal void WriteText(IEnumerable<string> texts) {
            String line = "";
            foreach (string text in texts) {
                line += CheckNbtString(text) + ";";
            }
            WriteLine(line);
        }

        private string CheckNbtString(string text) {
            //Guard against sudden nulls
            if (text == null) {
                // Null and blank fields both become a single space, so no field is written empty
                // between two semicolons.
                return " ";
            }

            // GUARD: No enters
            if (text.Contains("\r\n")) { 
                text = text.Replace("\r\n", "");
            }
            if (text.Contains("\n")) {
                text = text.Replace("\n", "");
            }

            // GUARD: No ;'s
            if (text.Contains(";")) {
                // Semicolons are the field separator, so they are replaced with commas instead of
                // splitting the field.
                text = text.Replace(';', ',');
            }

            // GUARD: No empty strings
            if (text.Trim().Equals("")) {
                return " ";
            }

            // Remove leading and trailing whitespaces
            return text.Trim();
        }

        /// <summary>
        /// Writes the closing marker and closes the stream; afterwards this writer cannot be used
        /// any more.
        /// </summary>
        internal void Finish() {
            try {
                WriteLine("TTHIF");
                this.Flush();
            } finally {
                this.Close();
            }
        }

        /// <summary>
        /// Writes an object, only if it's not null
        /// </summary>
        public override void WriteLine(object o) {
            if (o != null) {
                base.WriteLine(o);
            }
        }

        internal string CheckName(string toCheck, string defaultVal) {

            // An empty default is turned into a space as well, so CheckName never returns an empty
            // string.
            if(defaultVal == null || defaultVal.Equals("")) {
                defaultVal = " ";
            }
            //Always enter something for name.
            //Sometimes the jam doesn't accept it when you don't
            if (toCheck == null) {
                return defaultVal;
            }
            string checkedText = CheckNbtString(toCheck);
            if (checkedText.Trim().Equals("")) {
                return defaultVal;
            }

            return checkedText;
        }
    }

}
