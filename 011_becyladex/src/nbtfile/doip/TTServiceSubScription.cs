/*
 * Holds only a settable name, given at construction.
 */
namespace be.cyladex.nbtfile.doip
{
	public class TTServiceSubScription
	{
		public string Name { get; set; }

		public TTServiceSubScription(string name)
		{
			this.Name = name;
		}
	}
}
