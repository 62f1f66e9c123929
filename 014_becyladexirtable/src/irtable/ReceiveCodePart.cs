/*
 * Describes a reply expected from a device: naming fields, numeric parameters normalized to
 * canonical strings, and the raw reply bytes. Equality and hashing let duplicate replies be
 * detected, and Clone makes an independent copy. WriteCode emits the reply as one
 * semicolon-separated line and trims a trailing line ending from ASCII string replies.
 */
using System.IO;
using System;
using be.cyladex.irtable.irtable.serialtype;

namespace be.cyladex.irtable.irtable
{
	/// <summary>
	/// Expected reply from a device; Equals compares every field including the full Code bytes,
	/// and GetHashCode is derived from fields that Equals compares.
	/// </summary>
	public class ReceiveCodePart
	{
		public string mDispname;
		public string mName;
		public string mDevType;
		public string mZoneSrcNr;
		public string mDataencoding;
		public int    mLength;
		public string mPayloadEncoding;
		public string mp2, mp3, mp4, mp5;
		/// <summary>
		/// mDeviceType and mDirection are not constructor arguments; they keep these defaults
		/// unless set afterwards, yet both are written and compared.
		/// </summary>
		public string mDeviceType = "AMP";

		/// <summary>
		/// This 1000-byte buffer is replaced by the constructor's array.
		/// </summary>
		public byte[] Code = new byte[1000];
		public byte[] mpData = new byte[6];
		public string mDirection = "RCV";

		public ReceiveCodePart(	string name, string dispname,
								string device,
								string znNr,
								string dataencoding, string payloadEncoding,
								string p2, string p3, string p4, string p5,
								int lengte,
								byte[] bytes)
		{
			this.mName = name;
			this.mDispname = dispname;
			this.mDevType = device;
			this.mZoneSrcNr = znNr;
			this.mDataencoding = dataencoding;
			this.mPayloadEncoding = ParseNumberStringAsNumber(payloadEncoding);
			this.mp2 = ParseNumberStringAsNumber(p2);
			this.mp3 = ParseNumberStringAsNumber(p3);
			this.mp4 = ParseNumberStringAsNumber(p4);
			this.mp5 = ParseNumberStringAsNumber(p5);
			this.mLength = lengte;
			this.Code = bytes;
		}

		/// <summary>
		/// Normalizes through Int32.Parse: "007" becomes "7", while null, empty, non-numeric or
		/// out-of-range text becomes "0", so Equals compares canonical strings.
		/// </summary>
		private string ParseNumberStringAsNumber(string s)
		{
			try
			{
				int result = Int32.Parse(s);
				return result.ToString();
			}
			catch(Exception)
			{
				return "0";
			}
		}

		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			// Exact type match, so a subclass instance never equals a base instance.
			if (obj.GetType() != this.GetType()) return false;

			ReceiveCodePart comparee = (ReceiveCodePart)obj;

			if (comparee.mDataencoding != this.mDataencoding ||
				comparee.mPayloadEncoding != this.mPayloadEncoding ||
				comparee.mp2 != this.mp2 ||
				comparee.mp3 != this.mp3 ||
				comparee.mp4 != this.mp4 ||
				comparee.mp5 != this.mp5 ||
				comparee.mLength != this.mLength) return false;

			if (comparee.mZoneSrcNr != this.mZoneSrcNr) return false;
			if (!comparee.mDirection.Equals(this.mDirection)) return false;

			if (this.mName != comparee.mName) return false;
			if (this.mDispname != comparee.mDispname) return false;
			if (this.mDevType != comparee.mDevType) return false;
			if (this.mDeviceType != comparee.mDeviceType) return false;

			// Byte arrays are compared element by element, not by reference.
			if (comparee.Code.Length != this.Code.Length) return false;
			for (int k = 0; k < this.Code.Length; k++)
				if (comparee.Code[k] != this.Code[k]) return false;
			return true;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Combines mLength, the name's hash and the code length with a factor of 31;
				// unchecked lets the products wrap instead of throwing.
				int h = this.mLength;
				h = h * 31 + (this.mName == null ? 0 : this.mName.GetHashCode());
				h = h * 31 + (this.Code == null ? 0 : this.Code.Length);
				return h;
			}
		}

		public ReceiveCodePart Clone()
		{
			// The byte array is copied so the clone can be changed independently; mDeviceType and
			// mDirection are not passed on and return to their defaults.
			byte[] bytesClone = new byte[this.Code.Length];
			Array.Copy(this.Code, bytesClone, this.Code.Length);
			return new ReceiveCodePart(this.mName, this.mDispname,
									   this.mDevType, 
									   this.mZoneSrcNr,
									   this.mDataencoding, this.mPayloadEncoding,
									   this.mp2, this.mp3, this.mp4, this.mp5,
									   this.mLength,
									   bytesClone);
		}
		public void WriteCode(StreamWriter w, string mProtocolAsString, int ListID,
							  byte mRecByteStart, byte mRecByteStop)
		{
			string bruteCodes = "";
			int copyTill = this.Code.Length;
			// Only STRING replies over ASCII or IPASCII drop a trailing CR/LF pair in either
			// order, or a single CR or LF. For example, {65, 66, 13, 10} writes "65;66;", while
			// the length field still reports Code.Length.
			if (this.mName == "STRING")
			{
				if (mProtocolAsString == "IPASCII" || mProtocolAsString == "ASCII")
				{
					if (this.Code.Length >= 2 && this.Code[this.Code.Length - 1] == 10 && this.Code[this.Code.Length - 2] == 13)
						copyTill = copyTill - 2;
					else if (this.Code.Length >= 2 && this.Code[this.Code.Length - 1] == 13 && this.Code[this.Code.Length - 2] == 10)
						copyTill = copyTill - 2;
					else if (this.Code.Length >= 1 && this.Code[this.Code.Length - 1] == 10)
						copyTill = copyTill - 1;
					else if (this.Code.Length >= 1 && this.Code[this.Code.Length - 1] == 13)
						copyTill = copyTill - 1;
				}
			}
			for (int k = 0; k < copyTill; k++)
			{
				bruteCodes = bruteCodes + this.Code[k] + ";";
			}

			// Line layout: name, display name, protocol, device type, direction, list ID, a fixed
			// 0, the encodings, p2 to p5, byte count, then the bytes.
			string mDevice = this.mName + ";" + this.mDispname + ";" + mProtocolAsString + ";" + this.mDeviceType;
			w.WriteLine(mDevice + ";" + this.mDirection +
										 ";" + ListID.ToString() +	// SerialList_ID
										 ";0" +
										 ";" + this.mDataencoding +
										 ";" + this.mPayloadEncoding +
										 ";" + this.mp2 +
										 ";" + this.mp3 +
										 ";" + this.mp4 +
										 ";" + this.mp5 +
										 ";" + this.Code.Length.ToString() +
										 ";" + bruteCodes);
		}


		public ByteCode GetByteCode(int index, int type)
		{
			// index and type are not used.
			return new ByteCode(this.Code, this.mDirection);
		}
				
	}
}
