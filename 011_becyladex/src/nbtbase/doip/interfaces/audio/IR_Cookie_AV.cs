/*
 * Specializes the audio interface as an IR transmitter with eight zones, sources and other
 * devices, whose codes come from the first device on the first output. GetInterfaceDataBinary adds
 * synthesized volume start and stop codes to that device's serial codes, packs them into a binary
 * and stores its Fletcher checksum in FletcherSum. The option line reports brand, type and that
 * checksum, so the binary must be generated first for the line to carry a current sum.
 * GetInterfaceDownloadData pairs the regenerated binary with its sum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.convertors;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.doip.interfaces.helper;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.print.print;


namespace be.cyladex.nbtbase.doip.interfaces.audio
{
	public class IR_Cookie_AV : AlbeNorInterface, IIrCookieInterface
	{
		public static int InterfAudZoneCount = 8;
		/// <summary>
		/// Stays 0 until GetInterfaceDataBinary succeeds, and each success overwrites it.
		/// </summary>
		public int FletcherSum { get; private set; }

		/// <summary>
		/// Passes kind 60 to the base, with no start offsets.
		/// </summary>
		public IR_Cookie_AV(BusAdres ba, bool fillDefaults) : base(60, ba, fillDefaults, null)
		{
		}

		protected override void InitializeCounts()
		{
			AudZoneCount = InterfAudZoneCount;            //since IR TRANSMITTER can wake up all zones, we set this value
			AudSourceCount = 8;
			OtherCount = 8;
		}

		protected override String GetInterfaceDefaultName(ResourceManager RsmInt)
		{
			return RsmInt.GetString("TDS14065AV");
		}

		/// <summary>
		/// Any exception, such as an empty output list, yields null, so no option line is written.
		/// </summary>
		protected override String GetOptionLine()
		{
			try
			{
				// the first brand and type of the first output is the brand & type we will use
				if (IRtable == null || IRtable.mOutputs[0].mDevices.Count == 0)
				{
					return null;
				}

				TTSerialDevice ttdev = IRtable.mOutputs[0].mDevices[0];
				return "o;" + ttdev.mBrand + ";" + ttdev.mType + ";" + FletcherSum + ";";
			}
			catch (Exception e)
			{
				return null;
			}
		}

		/// <summary>
		/// This override is empty: nothing is read back from the option line, so FletcherSum is not
		/// restored when a file is loaded.
		/// </summary>
		protected override void ProcesOptionLineFromNbt(DoipTable table, string[] sets, int version, bool fixAudioZoneLoad = false)
		{
		}

		public override Image GetImage(ResourceManager RsmPic)
		{
			return (Image)RsmPic.GetObject("TDS14065");
		}

		protected override string GetOutputPrintName(int outputIndex)
		{
			return "Flasher";
		}

		public override int GetTDS()
		{
			return 14065;
		}

		protected override List<byte> GetInterfaceDataBinary(DoipTable tabel)

		{
			try
			{
				if (IRtable == null || IRtable.mOutputs[0].mDevices.Count == 0)
				{
					return null;
				}

				TTSerialDevice ttdev = IRtable.mOutputs[0].mDevices[0];
				SerialType sty = SerialLibrary.GetSerialType(ttdev.mBrand, ttdev.mType);
				// A failure at any step returns null and leaves FletcherSum unchanged.
				List<byte> eep = IrCookieBinaryCreator.GetIrCookieBinary(GetSerialCodesForBinary(sty), new AvActionConvertor());
				FletcherSum = TTHash.CalcFletcher(eep);
				return eep;
			}
			catch (Exception e)
			{
				return null;
			}
		}

		public TTSerialDevice GetSerialDevice()
		{
			return IRtable.mOutputs[0].mDevices[0];
		}

		private List<SerialCode> GetSerialCodesForBinary(SerialType serialType)
		{
			List<SerialCode> retval = new List<SerialCode>();

			// Each VOLUME UP or VOLUME DOWN code is preceded by whichever START and STOP variants
			// the type lacks. For example, VOLUME UP becomes VOLUME UP START, VOLUME UP STOP,
			// VOLUME UP when neither variant exists.
			foreach (SerialCode sc in serialType.mSerialCodes)
			{
				if (sc.mName.Equals("VOLUME UP"))
				{
					retval.AddRange(GetExtraVolumeCodes(sc, "UP", serialType));
				}
				else if (sc.mName.Equals("VOLUME DOWN"))
				{
					retval.AddRange(GetExtraVolumeCodes(sc, "DOWN", serialType));
				}
				retval.Add(sc);
			}
			return retval;
		}

		/// <summary>
		/// Carries the same parts as a normal serial code but reports 1 as its binary option byte.
		/// </summary>
		class RepeatingIrCode : SerialCode
		{
			public RepeatingIrCode(String name, String dispname, String devtype, String znnr) : base(name, dispname, devtype, znnr)
			{

			}

			public override byte GetBinaryOption()
			{
				return 0x01;
			}
		}

		/// <summary>
		/// Returns only the variants the serial type lacks for the code's zone or source number.
		/// Existing variants are left out because the outer loop already copies them.
		/// </summary>
		private List<SerialCode> GetExtraVolumeCodes(SerialCode sc, String direction, SerialType serialType)
		{
			List<SerialCode> retval = new List<SerialCode>();

			SerialCode volUp;
			volUp = serialType.GetSerialCode("VOLUME " + direction + " START", sc.mZoneSourceNr, false);
			if (volUp == null)
			{
				volUp = new RepeatingIrCode("VOLUME " + direction + " START", "", "AMP", sc.mZoneSourceNr.ToString() ?? "");
				foreach (SerialCodePart part in sc.GetSerialCodePartList())
				{
					// The START code reuses every part of the plain volume code as an IR send part
					// and keeps each part's order number.
					volUp.AddSerialCodePart(SerialOutputType.IR, "SND", part.mVolgNr, part.GetCodeBytes(), false);
				}
				retval.Add(volUp);
			}

			SerialCode volStop;
			volStop = serialType.GetSerialCode("VOLUME " + direction + " STOP", sc.mZoneSourceNr, false);
			if (volStop == null)
			{
				volStop = new SerialCode("VOLUME " + direction + " STOP", "", "AMP", sc.mZoneSourceNr.ToString() ?? "");
				// The STOP code is a single WAIT part built from fixed bytes.
				volStop.AddSerialCodePart(SerialOutputType.IR, "WAIT", 1, new byte[] { 0xb4, 2 }, false);
				retval.Add(volStop);
			}
			return retval;
		}
		/// <summary>
		/// The binary is regenerated first so that the returned sum matches it. On failure the list
		/// is null and the sum keeps its previous value.
		/// </summary>
		public Tuple<int, IList<byte>> GetInterfaceDownloadData(DoipTable tabel)
		{
			List<byte> binaryData = GetInterfaceDataBinary(tabel);
			return new Tuple<int, IList<byte>>(FletcherSum, binaryData);
		}
	}
}
