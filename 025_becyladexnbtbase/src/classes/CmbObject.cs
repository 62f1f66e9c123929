namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// One entry of a combo box: the key it stands for, the text shown and whether a separator line
	/// is drawn above it.
	/// </summary>
	public class CmbObject
	{
		public int Index { get; set; }
		public string Name { get; set; }
		public bool AddingSeparator { get; set; }
		/// <summary>
		/// When set, list rows sort on this value instead of Index.
		/// </summary>
		public int? SortingOrder { get; set; }

		public CmbObject(int index, string name)
			: this(index, name, false)
		{
		}

		public CmbObject(int index, string name, bool separator)
		{
			Index = index;
			Name = name;
			AddingSeparator = separator;
		}

		/// <summary>
		/// A copy of this entry; subclasses that carry more data override it.
		/// </summary>
		public virtual object Clone()
		{
			return new CmbObject(Index, Name, AddingSeparator);
		}

		/// <summary>
		/// The object this entry was made for; a plain entry carries none.
		/// </summary>
		public virtual object GetDataObject()
		{
			return null;
		}

		/// <summary>
		/// An entry without a name reads as empty text, as Windows shows it (Mono's combo box
		/// cannot make its window with a null text).
		/// </summary>
		public override string ToString()
		{
			return Name ?? "";
		}
	}

	/// <summary>
	/// A combo box entry that carries the object it was made for.
	/// </summary>
	public class CmbObjectT<T> : CmbObject
	{
		public T DataObject { get; }

		public CmbObjectT(int index, string name, bool separator, T dataObject)
			: base(index, name, separator)
		{
			DataObject = dataObject;
		}

		public override object GetDataObject()
		{
			return DataObject;
		}
	}

	/// <summary>
	/// A combo box entry that carries its object and the key the object is stored under.
	/// </summary>
	public class CmbObjectIdT<TId, T> : CmbObjectT<T>
	{
		public TId Id { get; }

		public CmbObjectIdT(int index, string name, TId id, T dataObject)
			: base(index, name, false, dataObject)
		{
			Id = id;
		}
	}
}
