using System;
using System.ComponentModel;
using be.cyladex.nbtfile.interfaces;

namespace be.cyladex.nbtfile.doip
{
    public partial class DoipTableManager : IDoipTableManager, INotifyPropertyChanged, IDisposable
	{
	}
}
