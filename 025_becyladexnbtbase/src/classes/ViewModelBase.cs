using System;
using System.ComponentModel;

namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// Base of the view models bound to the editors. It keeps a snapshot of the model taken when the
	/// editor opened (or the model itself when skipClone is set), so a cancelled edit can put the
	/// model back through RestoreModelState, and raises PropertyChanged for the named property.
	/// </summary>
	public abstract class ViewModelBase : INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public object ModelState { get; private set; }

		protected ViewModelBase(ICloneable model, bool skipClone = false)
		{
			ModelState = skipClone ? model : model.Clone();
		}

		/// <summary>
		/// Puts the snapshot back into the edited model; models that can be restored override it.
		/// </summary>
		public virtual void RestoreModelState()
		{
		}

		/// <summary>
		/// True when both values are null or equal by their own Equals.
		/// </summary>
		protected static bool ObjectsAreEquals(object first, object second)
		{
			return Equals(first, second);
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
