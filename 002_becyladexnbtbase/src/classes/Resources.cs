/*
 * Holds application-wide static resource managers, each bound to one named resource set inside the
 * assembly that defines the names resource type, plus one shared ShortNames instance.
 */
using System.Data;
using System.Resources;
using System.Windows.Forms;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtbase.Classes
{
	public static class Resources
	{
		public static classes.ShortNames ShortNames = new classes.ShortNames();

		/// <summary>
		/// A ResourceManager loads its resource set only on the first lookup, so a wrong base name
		/// shows up then rather than at startup.
		/// </summary>
		public static ResourceManager ConnectionStateRsm =
			new ResourceManager("be.cyladex.resources.Resources.ConnectionState", typeof(ProsoftNames).Assembly);

		public static ResourceManager PicturesRsm =
			new ResourceManager("be.cyladex.resources.Resources.Pictures", typeof(ProsoftNames).Assembly);

		public static ResourceManager ListFormRsm =
			new ResourceManager("be.cyladex.resources.Resources.ListForm", typeof(ProsoftNames).Assembly);

		public static ResourceManager ProSoftRsm = new ResourceManager("be.cyladex.resources.NBTRes.ProSoftRes", typeof(ProsoftNames).Assembly);

		public static ResourceManager NamesRsm =
			new ResourceManager("be.cyladex.resources.Resources.ProsoftNames",
				typeof(ProsoftNames).Assembly);
	}
}
