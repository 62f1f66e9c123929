namespace be.cyladex.nbtbase.classes
{
	/// <summary>
	/// One entry of a check list: the text shown, the value it stands for and whether it is checked.
	/// </summary>
	public class CheckBoxObject
	{
		public string Text { get; set; }
		public object Value { get; set; }
		public bool Checked { get; set; }

		public CheckBoxObject(string text, object value, bool isChecked)
		{
			Text = text;
			Value = value;
			Checked = isChecked;
		}

		public override string ToString()
		{
			return Text;
		}
	}
}
