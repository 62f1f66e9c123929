/*
 * Models one long-form IR code part whose payload is a sequence of edge-time gaps, each stored as
 * a 2-byte value in hundredths of the edge-time unit. A part is built either from a serialized
 * block (length prefix, frequency byte, pad byte, gaps) or from absolute edge times. Both routes
 * fill the shared mCode, mCodeLength and mFrequency state, which GetCodeBytes turns back into that
 * block. WAIT parts instead keep a two-byte form whose second byte is a fifth of the wait value
 * that gets written.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.irtable.irtable.convertors;
using be.cyladex.nbtbase.classes;

namespace be.cyladex.irtable.irtable
{
	public class IRLongCodePart : SerialCodePart
	{
		private byte mFrequency;
		/// <summary>
		/// Number of gap bytes in mCode, two per edge.
		/// </summary>
		private short mCodeLength;

		public IRLongCodePart(string direction, string partNr, byte[] bytes)
		{
			this.mDirection = direction;
			this.mVolgNr = int.Parse(partNr);

			SetCodeBytesIncludingLength(bytes);
		}

		internal IRLongCodePart(	string direction
								  , int    partNr
								  , byte   frequency
								  , List<double> edgeTimes)
		{
			this.mDirection = direction;
			this.mVolgNr = partNr;
			this.mFrequency = frequency;
			// IsWaitCode reads the direction, so the direction must be set first; wait parts carry
			// a frequency of zero.
			if (IsWaitCode) this.mFrequency = 0;
			SetEdgeTimes(edgeTimes);
		}

		public override ByteCode GetByteCode(int flasherNr, CarrierType type)
		{
			return new ByteCode(GetCodeBytes());
		}

		public override byte[] GetCodeBytes()
		{
			if (this.mCode == null) return null;
			List<byte> result = new List<byte>();

			if (this.mDirection == "WAIT")
			{
				// Wait form: the second stored byte times 5 is written as a 2-byte value, preceded
				// by its own length 2 and two zero bytes; e.g. mCode[1] = 100 writes the value
				// 500.
				byte[] codeBase = NumberHelper.ShortToByteArray((short)(this.mCode[1] * 5)).ToArray();
				result.AddRange(NumberHelper.ShortToByteArray((short)codeBase.Length));
				result.Add(0);
				result.Add(0);
				result.AddRange(codeBase);
			}
			else
			{
				// Normal form: length, frequency, a zero pad byte, then the gaps;
				// SetCodeBytesIncludingLength reads this same layout back.
				result.AddRange(NumberHelper.ShortToByteArray(this.mCodeLength));
				result.Add(this.mFrequency);
				result.Add(0);
				result.AddRange(this.mCode);
			}
			return result.ToArray();
		}

		internal override void WriteCode(StreamWriter w, string header, int ZoneSrcNr)
		{
			// A null code writes a zero count and an empty byte list.
			byte[] bruteBytes = this.GetCodeBytes() ?? new byte[0];
			string bruteCodes = "";
			foreach (Byte codeByte in bruteBytes)
			{
				bruteCodes = bruteCodes + codeByte.ToString() + ";";
			}
			w.WriteLine(header + this.mDirection + ";" + this.mVolgNr.ToString() +
									";" + ZoneSrcNr.ToString() +
									";" + bruteBytes.Length.ToString() +
									";" + bruteCodes);
		}

		public override Int32 GetCodeTime()
		{
			return GetCodeTimeOfLastEdge();
		}
		
		public override List<double> GetEdgeTimes()
		{
			double time = 0;
			List<double> result = new List<double>();
			if (this.mCode == null) return result;

			// Gaps are summed into absolute times; e.g. stored gaps 150 and 250 give edges 1.5 and
			// 4.0.
			for(int i = 0; i < this.mCode.Length; i = i + 2)
			{
				time = time + NumberHelper.BytesToShort(this.mCode, i) / 100.0;
				result.Add(time);
			}
			return result;
		}
				
		private void SetEdgeTimes(List<double> edgeTimes)
		{
			this.mCodeLength = (short)(edgeTimes.Count * 2);

			List<byte> times = new List<byte>();
			double previousTime = 0;

			foreach(double time in edgeTimes)
			{
				// Each edge is stored relative to the previous one and rounded to hundredths, so
				// each gap must stay below 327.68 units to fit in a short.
				short timeDif = (short)Math.Round((time - previousTime) * 100.0, 0);
				previousTime = time;
				times.AddRange(NumberHelper.ShortToByteArray(timeDif));
			}
			this.mCode = times.ToArray();
		}

		internal override void SetCodeBytes(byte[] bytes)
		{
			if (bytes == null)
			{
				this.mCode = null;
				return;
			}

			// Wait codes are kept as given, without the frequency and pad split.
			if (IsWaitCode)
			{
				this.mFrequency = 0; // Tijdelijke fix terwijl men nog niet aan die waarde raakt
				this.mCode = bytes;
				return;
			}

			// Layout here is frequency, pad, gaps: the first two bytes are skipped and the rest
			// becomes the code; 4 bytes or fewer clear it.
			if (bytes.Length > 4)
			{
				this.mCodeLength = (short)(bytes.Length - 2);
				this.mFrequency = bytes[0];
				
				this.mCode = new byte[this.mCodeLength];
				Array.Copy(bytes, 2, this.mCode, 0, this.mCodeLength);
			}
			else
				this.mCode = null;
		}

		internal override void SetCodeBytesFromCopy(byte[] bytes)
		{
			SetCodeBytesIncludingLength(bytes);
		}

		private void SetCodeBytesIncludingLength(byte[] bytes)
		{
			if (bytes == null)
			{
				this.mCode = null;
				return;
			}

			if (IsWaitCode)
			{
				// Short wait blocks are stored as they are. A full block (length, two zero bytes,
				// value) is reduced to the two-byte form by dividing the value at offset 4 by 5,
				// which reverses GetCodeBytes.
				if (bytes.Length < 6)
					this.SetCodeBytes(bytes);
				else
					this.SetCodeBytes(new byte[]{0xB4, (byte)(NumberHelper.BytesToShort(bytes, 4) / 5)});
				return;
			}

			// Drops the 2-byte length prefix before parsing; blocks of 6 bytes or fewer clear the
			// code.
			if (bytes.Length > 6)
			{
				byte[] data = new byte[bytes.Length - 2];
				Array.Copy(bytes, 2, data, 0, data.Length);
				this.SetCodeBytes(data);
			}
			else
				this.mCode = null;
		}

		public override void SetCodeLength(int milliSeconds)
		{
			List<double> times = this.GetEdgeTimes();
			// Cuts the code just before the first edge later than milliSeconds; e.g. edges 1.5 and
			// 4.0 with a limit of 3 keep only the first gap. If no edge is later, nothing changes.
			for (int i = 0; i < times.Count; i++)
			{
				if (times[i] > milliSeconds)
				{
					this.mCodeLength = (short)(i * 2);
					byte[] newCode = new byte[this.mCodeLength];
					Array.Copy(this.mCode, newCode, this.mCodeLength);
					this.mCode = newCode;
					return;
				}
			}
		}

		internal override SerialCodePart Clone()
		{
			// Copies by serializing and parsing back through the public constructor, so the clone
			// gets its own byte array.
			return new IRLongCodePart(this.mDirection, this.mVolgNr.ToString(), this.GetCodeBytes());
		}

		internal override HexToIrConvertor GetHexToIrConvertor()
		{
			return new HexToLongIrConvertor();
		}
	}
}
