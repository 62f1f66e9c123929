/*
 * Base for objects that are written as NBT lines. Subclasses must supply cloning and WriteToNbt.
 * They may override InitFromNbt and ProcesLineFromNbt for reading; the base versions of those two
 * throw. The Name setter calls the OnNameChanged hook only when the value really changes.
 * CheckStringForNbt puts free text on a single line with no semicolons.
 */
using System;
using be.cyladex.nbtbase.csv.annotations;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
    public abstract class NbtObject : ICloneable, INbtWritable
    {
        public const string NAME_PROPERTY = "Name";
        private string mName;

        [Position(0)]
        public virtual string Name
        {
            get { return mName; }
            set
            {
                // Assigning the same name again returns early, so OnNameChanged overrides run only
                // on a real change.
                if (mName == value)
                    return;

                mName = value;
                OnNameChanged();
            }
        }

        protected NbtObject()
        {
        }
        public abstract object Clone();

        /// <summary>
        /// Worked example: "  a;b\r\n" is not blank, so CRLF removal gives "  a;b", the semicolon
        /// swap gives "  a,b", and the trim returns "a,b". An empty or whitespace-only string
        /// returns a single space instead. A null argument throws at Trim.
        /// </summary>
        public string CheckStringForNbt(string s)
        {
            if (s.Trim().Equals(""))
                return " ";

            if (s.Contains("\r\n"))
                s = s.Replace("\r\n", "");

            if (s.Contains("\n"))
                s = s.Replace("\n", "");

            if (s.Contains(";"))
                s = s.Replace(';', ',');

            return s.Trim();
        }

        protected virtual void OnNameChanged()
        {
        }

        public abstract void WriteToNbt(NbtStreamWriter stwr, DoipTable table);

        /// <summary>
        /// Throws unless a subclass overrides it, so only call it on types that implement reading.
        /// </summary>
        public virtual void InitFromNbt(string line, int version)
        {
            throw new NotImplementedException();
        }

        public virtual object ProcesLineFromNbt(DoipTable doipTabel, string line, int version, bool fixAudioZone = false)
        {
            throw new NotImplementedException();
        }
    }
}
