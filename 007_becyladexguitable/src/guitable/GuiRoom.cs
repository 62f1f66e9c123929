/*
 * A serializable named room with a colour and an untyped item list; ToString returns the name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
namespace be.cyladex.guitable.guitable
{
    [Serializable]
	public class GuiRoom
	{
		public String Name;
		public Color kleur;
        public ArrayList Items;

		public GuiRoom(String naam)
		{
			this.Name = naam;
            this.Items = new ArrayList();
		}

		public override String ToString()
		{
			return Name;
		}
	}
}
