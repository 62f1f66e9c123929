/*
 * Holds a host name, a port number and a location-IP flag, which the constructor sets and
 * read-only properties expose.
 */
namespace be.cyladex.guitable.guitable {
	public class GuiConnectionSetting {

		/// <summary>
		/// Internal fields let code in the same assembly change values that the properties only
		/// read.
		/// </summary>
		internal bool mUseLocationIP;
		public bool UseLocationIP {
			get {
				return mUseLocationIP;
			}
		}
		internal string mHostName;
		public string HostName {
			get {
				return mHostName;
			}
		}
		internal int mPortNr;
		public int PortNr {
			get {
				return mPortNr;
			}
		}


		public GuiConnectionSetting(bool useLocationIP, string hostname, int portnr) {
			mHostName = hostname;
			mPortNr = portnr;
			mUseLocationIP = useLocationIP;
		}
	}
}
