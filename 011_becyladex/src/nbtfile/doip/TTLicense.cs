/*
 * Wraps a license text and its signature and reads fields out of the slash-separated license text.
 * CheckActivation accepts some license types outright and checks the rest against an embedded RSA
 * public key, and WriteToNbt stores the text and the signature as one record.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using be.cyladex.nbtbase.classes;
using System.Text;
using System.Security.Cryptography;
using System.Resources;
using be.cyladex.resources.Resources;

namespace be.cyladex.nbtfile.doip
{
	public class TTLicense : NbtObject
	{
		#region Variables

		protected String mLicense;
		protected String mSignature;
		#endregion

		#region construct

		protected TTLicense()
		{
		}

		public TTLicense(String lic, String sign)
		{
			mLicense = lic;
			mSignature = sign;

			string[] temp = mLicense.Split('/');

		}
		#endregion

		#region methods

		#region Check methods for license validation
		public bool CheckActivation()
		{
			// These types pass without a signature check; three of them pass only when the object
			// is a TTExpireLicense.
			if ((GetLicType() == "TDS15102") ||
				 (GetLicType() == "TDS16120") ||
				 (GetLicType() == "TDS15105" && (this is TTExpireLicense)) ||
				 (GetLicType() == "TDS15240" && (this is TTExpireLicense)) ||
				 (GetLicType() == "TDS15200" && (this is TTExpireLicense))
				 )
			{
				return true;
			}

			//Check signed license
			RSAParameters RSAParams = new RSAParameters();
			RSACryptoServiceProvider sign = new RSACryptoServiceProvider();
			string modulus = "0wEuX7eRrwhvEzqmZSzoeYSrzc9WJr50SgDUBExV2SbtLEiHV1QMpk/yJNo04+2jfEzy" +
					"1VuKywU/XiVIY1hkkI6l5xS9g/N1Zln+rRm1bZO4mgINgHhrSj7tYJazgBOR9Nnop09Ifq1Q" +
					"Dej5VGBCCgpmVg7ENj/7iXGI+0gU1Ds=";
			string exponent = "AQAB";
			RSAParams.Modulus = Convert.FromBase64String(modulus);
			RSAParams.Exponent = Convert.FromBase64String(exponent);

			sign.ImportParameters(RSAParams);

			// VerifyData hashes the ASCII bytes of the license text with SHA1 and checks the
			// result against the base64-decoded signature; a malformed base64 signature throws
			// FormatException.
			byte[] HashValue = Encoding.ASCII.GetBytes(mLicense);
			byte[] signature = Convert.FromBase64String(mSignature);
			// An empty signature is refused: .NET Framework's VerifyData returns false for it, Mono's throws.
			return signature.Length > 0 && sign.VerifyData(HashValue, "SHA1", signature);
		}

		public String GetLicType()
		{
			// Fields by index: 0 central type, 1 license type, 2 code part, 3 serial, 4 version, 5
			// count. A text with too few fields makes these getters throw
			// IndexOutOfRangeException.
			string[] temp = mLicense.Split('/');
			return temp[1];
		}

		public String getLicCode()
		{
			string[] temp = mLicense.Split('/');
			// Drops the first three characters of the type field: a type of TDS15102 with a code
			// field of 0042 gives 15102-0042.
			return temp[1].Substring(3) + "-" + temp[2];
		}

		public String getCentraleType()
		{
			string[] temp = mLicense.Split('/');
			return temp[0];
		}

		public String getCentraleSn()
		{
			string[] temp = mLicense.Split('/');
			return temp[3];
		}

		public int getCount()
		{
			string[] temp = mLicense.Split('/');
			// int.Parse throws FormatException when field 5 is not a number.
			return int.Parse(temp[5]);
		}

		public String getLicentie()
		{
			return mLicense;
		}

		public String getSignature()
		{
			return mSignature;
		}

		internal string getVersion()
		{
			string[] temp = mLicense.Split('/');
			return temp[4];
		}

		internal int getCentraleTypeAsInt()
		{
			// TDS10109 maps to 17; TDS10300 and every other type map to 7.
			switch (getCentraleType())
			{
				case "TDS10300":
					return 7;
				case "TDS10109":
					return 17;
				default:
					return 7;
			}
		}

		#endregion

		#region General Overrides
		public override void WriteToNbt(NbtStreamWriter stwr, DoipTable table)
		{
			// Written under tag L, with the license text first and the signature second.
			stwr.WriteData("L", getLicentie(), getSignature());
		}

		public override object Clone()
		{
			return this;
		}
		#endregion
		#endregion
	}
}
