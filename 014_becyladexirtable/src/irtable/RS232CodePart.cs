/*
 * Holds one serial code part: raw bytes plus a protocol name and five numeric parameters. It
 * writes itself as a semicolon-separated line, and it can make a copy of itself. Equality adds a
 * comparison of the protocol and parameters on top of the base comparison. For testing, it can
 * send its bytes over a connected TcpClient; a wait part pauses the calling thread instead of
 * sending.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Drawing;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.irtable.irtable.convertors;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.irtable.irtable
{
	internal class RS232CodePart : SerialCodePart
	{
		public string mProtocol;
		public int mP1;
		public int mP2;
		public int mP3;
		public int mP4;
		public int mP5;

		/// <summary>
		/// Each string argument gets a "0" prefix, so an empty value parses as 0, and a sequence
		/// number of 0 is raised to 1. Values outside the Int16 range make Convert.ToInt16 throw.
		/// </summary>
		internal RS232CodePart(	string direction,
								string VolgNr,
								string proto,
								string p1, string p2, string p3, string p4, string p5,
								byte[] bytes)
		{
			this.mDirection = direction;
			this.mVolgNr = Convert.ToInt16("0" + VolgNr);
			if (this.mVolgNr == 0)
				this.mVolgNr = 1;
			this.mProtocol = proto;
			this.mP1 = Convert.ToInt16("0" + p1);
			this.mP2 = Convert.ToInt16("0" + p2);
			this.mP3 = Convert.ToInt16("0" + p3);
			this.mP4 = Convert.ToInt16("0" + p4);
			this.mP5 = Convert.ToInt16("0" + p5);
			this.mCode = bytes;
		}


		public RS232CodePart() : base()
		{
		}

		public override ByteCode GetByteCode(int index, CarrierType type)
		{
			return new ByteCode(this.mCode, this.mDirection);
		}

		internal override void WriteCode(StreamWriter w, string header, int ZoneSrcNr)
		{
			string bruteCodes = "";
			int copyTill = this.mCode.Length;
			if (!this.IsWaitCode && copyTill > 0)
			{
				if (this.mCode[copyTill - 1] == 0x0a)
					copyTill--;
				if (copyTill > 0 && this.mCode[copyTill - 1] == 0x0d)
					copyTill--;
			}
			for (int k = 0; k < this.mCode.Length; k++)
			{
				bruteCodes = bruteCodes + this.mCode[k].ToString() + ";";
			}
			// Line layout: header, direction, number, zone, protocol, P1 to P5, byte count, then
			// each byte followed by ';'.
			w.WriteLine(header + this.mDirection + ";" + this.mVolgNr.ToString() +
										 ";" + ZoneSrcNr.ToString() +
										 ";" + this.mProtocol +
										 ";" + this.mP1.ToString() +
										 ";" + this.mP2.ToString() +
										 ";" + this.mP3.ToString() +
										 ";" + this.mP4.ToString() +
										 ";" + this.mP5.ToString() +
										 ";" + this.mCode.Length.ToString() +
										 ";" + bruteCodes);
		}
		

		internal override SerialCodePart Clone()
		{
			byte[] bytesClone;
			try
			{
				// With a null code, the copy loop throws on its first read, so the catch below
				// returns a part holding a single zero byte; any other failure ends the same way.
				if (this.mCode == null) bytesClone = new byte[1];
				else bytesClone = new byte[this.mCode.Length];

				for (int i = 0; i < bytesClone.Length; i++)
					bytesClone[i] = this.mCode[i];
				return new RS232CodePart(	  this.mDirection
											, this.mVolgNr.ToString()
											, this.mProtocol
											, this.mP1.ToString()
											, this.mP2.ToString()
											, this.mP3.ToString()
											, this.mP4.ToString()
											, this.mP5.ToString()
											, bytesClone);
			}
			catch (Exception)
			{
				bytesClone = new byte[1];
				bytesClone[0] = 0;
				return new RS232CodePart(	  this.mDirection
											, this.mVolgNr.ToString()
											, this.mProtocol
											, this.mP1.ToString()
											, this.mP2.ToString()
											, this.mP3.ToString()
											, this.mP4.ToString()
											, this.mP5.ToString()
											, bytesClone);
			}
		}

		
		public override bool Equals(object obj)
		{
			// Only the protocol and parameters are compared here; everything else is left to
			// base.Equals.
			if (!(obj is RS232CodePart)) return false;
			RS232CodePart comparee = (RS232CodePart)obj;
			if (comparee.mProtocol != this.mProtocol ||
				comparee.mP1 != this.mP1 ||
				comparee.mP2 != this.mP2 ||
				comparee.mP3 != this.mP3 ||
				comparee.mP4 != this.mP4 ||
				comparee.mP5 != this.mP5) return false;

			return base.Equals(comparee);
		}

		public override int GetHashCode()
		{
			// Only the base hash is used, so parts that differ only in protocol or parameters
			// share a hash and are told apart by Equals.
			return base.GetHashCode();
		}

		internal override string TestCodeOnIP(TcpClient clientSocket, bool cr, bool lf, SetTelnetConsoleCallback consoleCallbackHandler, bool isAsciiComms)
		{
			if (this.IsWaitCode)
			{
				// Wait parts block the calling thread for (mCode[0] / 3.6) × mCode[1]
				// milliseconds; e.g. {72, 5} sleeps 20 × 5 = 100 ms.
				System.Threading.Thread.Sleep((int)((this.mCode[0] / 3.6) * this.mCode[1]));
			}
			else
			{
				if (!clientSocket.Connected)
				{
					return "Failed to send code to socket, not connected";
				}
				try
				{
					// The text form is echoed to the console in black before the raw bytes go out;
					// CR and LF follow as separate one-byte sends.
					String stringToSendOverIP = HexConverter.ConvertBytesToText(this.mCode, isAsciiComms);
					consoleCallbackHandler(stringToSendOverIP, Color.Black);
					clientSocket.Client.Send(this.mCode);
					if (cr) clientSocket.Client.Send(new byte[] { 0x0D });
					if (lf) clientSocket.Client.Send(new byte[] { 0x0A });
				}
				catch (Exception)
				{
					return "Failed to send code to IP socket";
				}
			}
			return "ok";
		}

		internal override HexToIrConvertor GetHexToIrConvertor()
		{
			// Serial parts have no hex-to-IR conversion, so callers get NotSupportedException.
			throw new NotSupportedException();
		}
	}
}
