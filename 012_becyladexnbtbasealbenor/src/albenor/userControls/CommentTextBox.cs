/*
 * Multi-line text boxes that move a SerialType's comment lines in and out of the editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.nbtbase.albenor.albenor.userControls
{
	public class CommentTextBox : TextBox
	{
		/// <summary>
		/// Trailing blank or whitespace-only lines are dropped, while blank lines between text are
		/// kept: lines "a", "", "b", " ", "" give num = 3 and return "a", "", "b".
		/// </summary>
		public List<string> GetComments()
		{
			List<string> list = new List<string>();
			try
			{
				int num = 0;
				for (int i = 0; i < base.Lines.Length; i++)
				{
					list.Add(base.Lines[i]);
					if (!base.Lines[i].Trim().Equals(""))
					{
						num = i + 1;
					}
				}
				if (num < list.Count)
				{
					list.RemoveRange(num, list.Count - num);
				}
			}
			catch (Exception)
			{
			}
			return list;
		}

		public void SetComments(SerialType serialType)
		{
			// A null type clears the box.
			if (serialType == null)
			{
				base.Text = "";
				return;
			}
			base.Lines = serialType.mComments.ToArray();
		}
	}
}
