/*
 * Defines a digital input kind that forces remote enable off, keeps a pulse-counter flag, and
 * builds its display text from the interface that owns its address. GetDisplayString asks the
 * DoipTable for that owner interface and joins an optional central unit name, an optional input
 * number and either the comment or a generated label.
 */
using System;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip.Extensions;

namespace be.cyladex.nbtfile.doip.buttons
{
    public class DigitalInputButton : TTButton
    {
        public override bool IsDigitalInput => true;

        public bool IsPulseCounter { get; set; }

        public DigitalInputButton(Byte fnc, Int16 load, Byte centralUnit) :
            base(fnc, load, centralUnit)
        {
            // default options for DigitalInputButton
            EnableRemote = false;
            EnableButton = true;
            IncludeInResetVisible = false;
        }

        public override bool HasRemoteEnable
        {
            get { return false; }
        }

        public override object Clone()
        {
            var newButton = new DigitalInputButton(this.Address.mFnc, this.Address.mNr, this.Address.CentralUnit);
            newButton.Initialize(
                this.Kort.Clone(),
                this.Lang.Clone(),
                this.ExtraShort.Clone(),
                this.ExtraLong.Clone(),
                string.Copy(this.Comment),
                string.Copy(this.EngravingTop),
                string.Copy(this.EngravingBottom),
                this.EnableRemote,
                this.EnableButton,
                this.Invert,
                this.IsBistable,
                this.IncludeInResetVisible);

            newButton.IndexOnInterface = (IndexOnInterface);

            // unique for this button
            newButton.IsPulseCounter = IsPulseCounter;

            return newButton;
        }

        public override string GetDisplayString(bool addfunction, bool addNumber, DoipTable tabel)
        {
            var diInterface = tabel.GetOwnerInterface<Interface>(Address);
            string device = string.Empty;

            if (ShowCentralDisplayText() && tabel.Centrales.Count > 1 && Centrale != 0) device += CentralUnit.GetCentralUnitName(Centrale) + " ";

            // A blank or whitespace-only comment falls back to the interface name and a one-based
            // position, so IndexOnInterface 2 on an interface named DI gives "DI: 3".
            String comment = Comment != null && Comment.Trim().Length > 0 ? Comment : $"{diInterface.Item2.Name}: {(IndexOnInterface + 1)}";

            if (addNumber)
            {
                // The number is the interface's InpStart plus IndexOnInterface, padded with zeros
                // to two digits and then with a space to three characters: InpStart 4 and index 3
                // give 7, then "07", then " 07", while 120 stays "120".
                string daliInfoCount = (diInterface.Item2.InpStart + IndexOnInterface).ToString();
                daliInfoCount = daliInfoCount.PadLeft(2, '0');
                daliInfoCount = daliInfoCount.PadLeft(3, ' ');
                return device + "INP " + daliInfoCount + " " + comment;
            }
            else
            {
                return device + comment;
            }
        }
    }
}
