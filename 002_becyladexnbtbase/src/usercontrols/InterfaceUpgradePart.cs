using System.Windows.Forms;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.nbtbase.usercontrols
{
    /// <summary>
    /// One part of an interface upgrade: a tick box to include it and a bar following its
    /// progress. While an upgrade runs the tick box is locked.
    /// </summary>
    public class InterfaceUpgradePart : UserControl
    {
        private readonly InterfaceUpgradePartInfo _info;
        private readonly CheckBox chkInclude;
        private readonly ProgressBar pgbPart;

        public InterfaceUpgradePart(InterfaceUpgradePartInfo info)
        {
            _info = info;

            chkInclude = new CheckBox { AutoSize = true, Dock = DockStyle.Left };
            chkInclude.DataBindings.Add("Text", info, InterfaceUpgradePartInfo.LabelPropertyName);
            chkInclude.DataBindings.Add("Checked", info, nameof(InterfaceUpgradePartInfo.IncludeInUpgrade), false, DataSourceUpdateMode.OnPropertyChanged);

            pgbPart = new ProgressBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = 100 };
            pgbPart.DataBindings.Add("Value", info, InterfaceUpgradePartInfo.PercentagePropertyName);
            // Mono's simple binding does not follow PropertyChanged: each change is read again.
            info.PropertyChanged += (s, e) => { chkInclude.DataBindings["Text"].ReadValue(); pgbPart.DataBindings["Value"].ReadValue(); };

            Controls.Add(pgbPart);
            Controls.Add(chkInclude);
            Height = 25;
            Dock = DockStyle.Top;
            Name = "InterfaceUpgradePart";
        }

        public void SetUpgrading(bool upgrading)
        {
            chkInclude.Enabled = !upgrading;
        }
    }
}
