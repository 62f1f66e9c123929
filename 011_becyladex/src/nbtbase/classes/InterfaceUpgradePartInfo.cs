/*
 * Tracks the upgrade progress of one numbered part for data binding: setting Label, Percentage or
 * IncludeInUpgrade raises PropertyChanged, so a bound view can show a status text and a progress
 * value. Callers set TotalToSend before Send, and Send then rewrites both Label and Percentage.
 * EreaseSector and SetBootPhase overwrite Label with status or error text. SetBootPhase also sets
 * the private Finished flag or resets the counters. UpgradeFinished combines Finished with
 * IncludeInUpgrade to tell whether the part still needs work.
 */
using be.cyladex.nbtbase.constants;
using System.ComponentModel;

namespace be.cyladex.nbtbase.classes {
    public class InterfaceUpgradePartInfo : INotifyPropertyChanged {
        public static string LabelPropertyName = "Label";
        public static string PercentagePropertyName = "Percentage";

        private string mLabel;
        private int mPercentage;

        private int _send, _eraseSector;
        private bool _includeInUpgrade;

        public int PartNr { get; set; }

        public string Label
        {
            get { return mLabel; }

            // Raises PropertyChanged on every assignment, even when the text is unchanged.
            private set
            {
                mLabel = value;
                RaisePropertyChanged(LabelPropertyName);
            }
        }

        private bool Finished { get; set; }

        public int Percentage
        {
            get { return mPercentage; }

            private set
            {
                mPercentage = value;
                RaisePropertyChanged(PercentagePropertyName);
            }
        }

        public int Send
        {
            get { return _send; }

            set
            {
                // TotalToSend is read here, so it must already hold the final count. With
                // TotalToSend 200 and Send 50, Label becomes "50 / 200" and Percentage 25; the
                // cast truncates, so 199 of 200 gives 99.
                _send = value;
                Label = Send + " / " + TotalToSend;
                // With TotalToSend 0 only Label changes, and Percentage keeps its previous value.
                if (TotalToSend == 0) {
                    return;
                }
                if (TotalToSend != 0) {
                    Percentage = (int)((_send / (double)TotalToSend) * 100);
                }
            }
        }

        public int TotalToSend { get; set; }

        public int EreaseSector
        {
            get { return _eraseSector; }

            set
            {
                _eraseSector = value;
                Label = "Erasing Flash Region: " + _eraseSector;
            }
        }

        public bool IncludeInUpgrade
        {
            get {
                return _includeInUpgrade;
            }
            set
            {
                // Unlike Label and Percentage, this raises PropertyChanged only on a real change.
                if(value == _includeInUpgrade) {
                    return;
                }

                _includeInUpgrade = value;

                RaisePropertyChanged("IncludeInUpgrade");
            }
        }

        public bool UpgradeNeeded { get; set; }

        public byte VersionNumber { get; private set; }

        public InterfaceUpgradePartInfo(int partNr, bool upgradeNeeded, byte versionNumber) {
            Label = "";
            PartNr = partNr;
            Finished = false;
            Percentage = 0;
            UpgradeNeeded = upgradeNeeded;
            // The field starts false, so passing false here changes nothing and raises no event.
            IncludeInUpgrade = upgradeNeeded;
            VersionNumber = versionNumber;
        }

        public void SetBootPhase(Bootloader phase) {
            // Resets only when both counters are non-zero. Clearing TotalToSend first makes the
            // Send setter write "0 / 0" and skip Percentage, which keeps its last value until
            // Label is cleared.
            if (phase == Bootloader.BOOT_NONE && TotalToSend != 0 && Send != 0) {
                TotalToSend = 0;
                Send = 0;

                IncludeInUpgrade = false;
                IncludeInUpgrade = false;

                UpgradeNeeded = false;

                Label = "";
            } else if (phase == Bootloader.BOOT_FINISH) {
                // Nothing after the constructor sets Finished back to false.
                Label = "Finished";
                Finished = true;
            } else if (phase == Bootloader.BOOT_REQUEST) {
                Label = "Initializing upgrade";
            } else if (phase == Bootloader.BOOT_RES_WRONGCHSUM) {
                Label = "Error: Wrong Checksum";
            } else if (phase == Bootloader.BOOT_RES_WRONGSIZE) {
                Label = "Error: Wrong file size";
            } else if (phase == Bootloader.BOOT_RES_DATASIZE) {
                Label = "Error: Wrong data size";
            }
        }

        public bool UpgradeFinished() {
            // A part built with upgradeNeeded false counts as finished at once.
            return Finished | !IncludeInUpgrade;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyname) {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyname));
        }
    }
}
