/*
 * Models an audio interface that holds audio zones, audio sources and other devices and maps each
 * of them onto a serial device in its IR table. WriteAudZones writes one data line for each held
 * zone, source and other device. Each line carries the brand, type and output index of the first
 * matching serial device, plus function details fetched from the DoipTable. The option line is
 * built only for the IP kind and first refreshes the port from the first device's serial type.
 * Printing walks each serial output and lists, for each device, either its zones with their input
 * assignments, its sources or its other device.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.print.print;


namespace be.cyladex.nbtbase.doip.interfaces.audio
{

	public class AlbeNorInterface : InputInterface
	{
		/// <summary>
		/// This is static and shared by every instance. InitializeCounts reads it, so a change
		/// affects interfaces whose counts are initialized afterwards.
		/// </summary>
		public static int InterfAudZoneCount = 24;

		internal AlbeNorInterface(int kind, BusAdres ba, bool fillDefaults, InputStartOffsets offsets = null) : base(kind, ba, fillDefaults, offsets)
		{
		}

		protected override void InitializeCounts()
		{
			AudZoneCount = InterfAudZoneCount;
			AudSourceCount = 16;                        //up to 16 sources are availble
		}

		protected override void SetStartOffsets_Internal(InputStartOffsets offsets)
		{
			AudZoneStart = offsets.AudZoneStart;
			AudSourceStart = offsets.AudSourceStart;
			OtherDeviceStart = offsets.OtherStart;
		}

		/// <summary>
		/// The port is taken from the serial type of the first device on the first output. An empty
		/// output or device list throws, and the empty catch leaves the port unchanged; a null
		/// IRtable skips the update.
		/// </summary>
		internal void CheckIpPortNumber()
		{
			try
			{
				if (IRtable != null)
				{
					BusAddress.SetIpPort(SerialLibrary.GetSerialTypeForDevice(IRtable.mOutputs[0].mDevices[0]).IPPortNr);
				}
			}
			catch (Exception e)
			{
			}
		}

		public override bool IsAlbeNorInterface()
		{
			return true;
		}

		/// <summary>
		/// Every serial device goes into the backup list, and only IP-kind interfaces also add it
		/// to the central unit list.
		/// </summary>
		public override void AddSerialDevicesToList(SortedList<string, List<string>> backupList, SortedList<string, List<string>> centralUnitList)
		{
			if (IRtable != null)
			{
				foreach (SerialOutput so in IRtable.mOutputs)
				{
					foreach (TTSerialDevice ds in so.mDevices)
					{
						AddSerialDeviceToList(ds, backupList);
						if (Kind == Interfaces.IPInterface)
							AddSerialDeviceToList(ds, centralUnitList);
					}
				}
			}
		}

		public override bool IsIPInterface()
		{
			if (Kind == Interfaces.IPInterface)
				return true;
			return false;
		}

		internal override void WriteAudZones(NbtStreamWriter stwr, DoipTable tabel)
		{
			TTDeviceList<int, TTAudioZone> gettableAudioZones = tabel.GetFunctionList<TTAudioZone>(Functions.AudioZone, false).CreateGenericTTDeviceList();
			TTDeviceList<int, TTAudioSource> gettableAudioSources = tabel.GetFunctionList<TTAudioSource>(Functions.AudioSource, false).CreateGenericTTDeviceList();
			TTDeviceList<int, TTOtherDevice> gettableAudioOthers = tabel.GetFunctionList<TTOtherDevice>(Functions.OtherDevice, false).CreateGenericTTDeviceList();

			// For each held zone key, the first serial device in output order whose zone list
			// contains the key supplies the brand, type and output number. When no device matches,
			// brand and type stay a single space and outputNr stays -1.
			foreach (int key in mAudZones.Keys)
			{
				bool found = false;
				int outputNr = -1;
				String brand = " ";
				String type = " ";
				String otherDevices = "";

				foreach (SerialOutput so in IRtable.mOutputs)
				{
					foreach (TTSerialDevice ds in so.mDevices)
					{
						if (ds.mZones.Contains(key))
						{
							outputNr = IRtable.mOutputs.IndexOf(so);
							brand = ds.mBrand;
							type = ds.mType;
							found = true;
							break;
						}
					}
					if (found)
						break;
				}

				TTAudioZone inAZ = gettableAudioZones[key];
				// Each zone input adds three fields: the source load or raw number, the
				// availability flag and the central number. A source missing from the source list
				// is written with its raw number. An exception drops that input's fields.
				for (int i = 0; i < inAZ.mInputs.Length; i++)
				{
					try
					{
						// The lookup key combines the input's central number and source number. An
						// input whose Nr is 0 or less always takes the raw-number branch.
						if (inAZ.mInputs[i].Nr > 0 && gettableAudioSources.ContainsKey(TTAudioSource.GenerateLookUpKey((byte)inAZ.mInputs[i].CentralNr, inAZ.mInputs[i].Nr)))
						{
							TTAudioSource src = gettableAudioSources[TTAudioSource.GenerateLookUpKey((byte)inAZ.mInputs[i].CentralNr, inAZ.mInputs[i].Nr)];
							otherDevices = otherDevices + src.Load + ";" + inAZ.mInputs[i].Available + ";" + src.Centrale + ";";
						}
						else
						{
							otherDevices = otherDevices + inAZ.mInputs[i].Nr + ";" + inAZ.mInputs[i].Available + ";" + (inAZ.mInputs[i].CentralNr) + ";";
						}
					}
					catch (Exception e)
					{
					}
				}

				// The zone line uses kind 31 and is followed by an "o;" line that holds the
				// collected input fields.
				stwr.WriteData("+", mAudZones[key], 31, inAZ.Load, inAZ.Name, inAZ.mKind, inAZ.Param, brand, type, outputNr,
					inAZ.Centrale);

				stwr.WriteLine("o;" + otherDevices);
			}

			// Sources use the same first-match search over each device's source list; here the
			// found check sits at the top of the outer loop.
			foreach (int key in mAudSources.Keys)
			{
				bool found = false;
				int outputNr = -1;
				String brand = " ";
				String type = " ";

				foreach (SerialOutput so in IRtable.mOutputs)
				{
					if (found)
						break;
					foreach (TTSerialDevice ds in so.mDevices)
					{
						if (ds.mSources.Contains(key))
						{
							outputNr = IRtable.mOutputs.IndexOf(so);
							brand = ds.mBrand;
							type = ds.mType;
							found = true;
							break;
						}
					}
				}

				{
					TTAudioSource inAu = gettableAudioSources[key];
					// The source line uses kind 119 and is followed by an option line of "o" plus
					// the ten preset names for indices 0 to 9.
					stwr.WriteData("+", mAudSources[key], 119, inAu.Load, inAu.Name, brand, type, outputNr, inAu.mControlled,
						inAu.mInternal, inAu.mNrOnDev, inAu.Centrale);

					{
						List<string> sAuPresets = new List<string>();
						sAuPresets.Add("o");
						for (int i = 0; i < 10; i++)
						{
							sAuPresets.Add(inAu.GetPresetRealName(i));
						}
						stwr.WriteText(sAuPresets);
					}
				}
			}

			// Other devices match on each device's single mOtherDevice number instead of a list.
			foreach (int key in mOtherDevs.Keys)
			{
				bool found = false;
				int outputNr = -1;
				String brand = " ";
				String type = " ";

				foreach (SerialOutput so in IRtable.mOutputs)
				{
					if (found)
						break;
					foreach (TTSerialDevice ds in so.mDevices)
					{
						if (ds.mOtherDevice == key)
						{
							outputNr = IRtable.mOutputs.IndexOf(so);
							brand = ds.mBrand;
							type = ds.mType;
							found = true;
							break;
						}
					}
				}

				{
					TTOtherDevice od = gettableAudioOthers[key];
					// The other-device line uses kind 129 and has no option line.
					stwr.WriteData("+", mOtherDevs[key], 129, od.Load, od.Name, brand, type, outputNr);
				}
			}
		}

		public bool SupportsMultipleDevicesOnOutput(int outputIndex)
		{
			return false;
		}

		/// <summary>
		/// Non-IP kinds return null. For IP, the port is refreshed first, and a UUID, when present,
		/// is written in place of the IP address. The leading 1 or 0 tells which of the two
		/// follows.
		/// </summary>
		protected override String GetOptionLine()
		{
			if (IsIPInterface())
			{
				CheckIpPortNumber();

				if (BusAddress.HasUuid())
					return "o;1;" + BusAddress.UUID + ";" + BusAddress.IpPort;
				else
					return "o;0;" + BusAddress.IpAddress + ";" + BusAddress.IpPort;
			}
			return null;
		}

		public override Image GetImage(ResourceManager RsmPic)
		{
			Image img = null;

			// Only the IP kind has an image; every other kind returns null.
			if (Kind == Interfaces.IPInterface)
				img = (Image)RsmPic.GetObject("TDS15240");

			return img;
		}

		protected override void PrintButtons(PrintElement element, DoipTable tabel, int page)
		{
			if (IRtable != null)
			{
				foreach (SerialOutput so in IRtable.mOutputs)
				{
					// Output index 0 is labelled through GetOutputPrintName, and later outputs are
					// labelled "Flasher" followed by their index.
					if (so.mIndex == 0)
						element.AddData(GetOutputPrintName(so.mIndex), "", 4, 1);
					else
						element.AddData("Flasher " + so.mIndex, "", 4, 1);
					PrintSerialOutput(so, element, tabel);
					element.AddBlankLine();
				}
			}
		}
		/// <summary>
		/// Returns an empty string when there is no IR table, or when Kind is neither IR
		/// transmitter nor IP.
		/// </summary>
		protected virtual String GetOutputPrintName(int outputIndex)
		{
			if (IRtable == null)
				return "";
			switch (Kind)
			{
				case Interfaces.IRTransmitter:
					return "IR";
				case Interfaces.IPInterface:
					return "Ethernet";
			}
			return "";
		}

		protected void PrintSerialOutput(SerialOutput so, PrintElement element, DoipTable tabel)
		{
			TTDeviceList<int, TTAudioZone> gettableAudioZones = tabel.GetFunctionList<TTAudioZone>(Functions.AudioZone, false).CreateGenericTTDeviceList();
			TTDeviceList<int, TTAudioSource> gettableAudioSources = tabel.GetFunctionList<TTAudioSource>(Functions.AudioSource, false).CreateGenericTTDeviceList();
			TTDeviceList<int, TTOtherDevice> gettableAudioOthers = tabel.GetFunctionList<TTOtherDevice>(Functions.OtherDevice, false).CreateGenericTTDeviceList();

			foreach (TTSerialDevice ds in so.mDevices)
			{
				element.AddBlankLine(6);
				element.AddData("Brand:", ds.mBrand, "Type:", ds.mType, 3, 4);

				// Each device prints only one category: its zones if it has any, otherwise its
				// sources, otherwise its other device when that number is nonzero.
				if (ds.mZones.Count > 0)
				{
					foreach (int zn in ds.mZones)
					{
						// The cast requires every zone device's registered type to be an
						// amplifier. The type is looked up again for each zone.
						SerialTypeAmplifier sty = (SerialTypeAmplifier)SerialLibrary.mSerialBrands[ds.mBrand].mTypes[ds.mType];

						if (gettableAudioZones.ContainsKey(zn))
						{
							TTAudioZone zone = gettableAudioZones[zn];
							element.AddData("Audio zone:", zone.Name, 3, 10);


							// Only as many inputs are listed as both the zone and the amplifier
							// type have. An amplifier input with no name prints as "Input n",
							// counted from 1.
							for (int i = 0; i < zone.mInputs.Length && i < sty.GetInputs().Count; i++)
							{
								string inputName = sty.GetInputs().Values[i].Item1;

								if (inputName == null || inputName == "")
								{
									inputName = "Input " + (i + 1);
								}

								string srcName = "";

								int key = TTAudioZone.GenerateLookUpKey((byte)zone.mInputs[i].CentralNr, zone.mInputs[i].Nr);

								// An unavailable input prints the unavailability message even when
								// its key is in the source list.
								if (!zone.mInputs[i].Available)
								{
									srcName = "Input not available on this zone";
								}
								else if (gettableAudioSources.ContainsKey(key))
								{
									srcName = gettableAudioSources[key].Name;
									if (gettableAudioSources[key].mInternal)
										srcName += " (internal source)";
								}
								else
								{
									srcName = "No source connected";
								}

								element.AddData(inputName + ":", srcName, 5, 20);
							}
						}
					}
				}
				else if (ds.mSources.Count > 0)
				{
					foreach (int srcn in ds.mSources)
					{
						if (gettableAudioSources.ContainsKey(srcn))
						{
							element.AddData("Audio source:", gettableAudioSources[srcn].Name, 3, 10);
						}
					}
				}
				else if (ds.mOtherDevice != 0)
				{
					if (gettableAudioOthers.ContainsKey(ds.mOtherDevice))
					{
						element.AddData("Device:", gettableAudioOthers[ds.mOtherDevice].Name, 3, 10);
					}
				}
			}
		}

		/// <summary>
		/// The IP kind maps to 15240, the IR transmitter to 14065, and any other kind to 0.
		/// </summary>
		public override int GetTDS()
		{
			switch (Kind)
			{
				case Interfaces.IPInterface:
					return 15240;
				case Interfaces.IRTransmitter:
					return 14065;
			}
			return 0;
		}

		protected override List<byte> GetInterfaceDataBinary(DoipTable tabel)
		{
			return base.GetInterfaceDataBinary(tabel);
		}
	}
}
