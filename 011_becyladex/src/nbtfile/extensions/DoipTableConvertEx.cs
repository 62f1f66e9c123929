/*
 * Converts a loaded DoipTable by passing it through a fixed chain of extension methods. The steps
 * in this file edit the table in place and return that same instance, so the next call in the
 * chain runs on the edited table. ToTableAfterConvert drives the chain and, after the last step,
 * initializes the busses of each central unit. The steps shown here adjust climate-control mode
 * buttons, OLED page types, GUI item function sets, voice interface displays and addresses, motion
 * address ranges, the guest user number, P1 preset outputs and the audio sources of
 * AlbeNorInterface instances.
 */
using Google.Protobuf.WellKnownTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using be.cyladex.guitable.guitable;
using be.cyladex.irtable.irtable;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.doip;
using be.cyladex.nbtbase.doip.interfaces.audio;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.interfaces;
using be.cyladex.nbtfile.interfaces;
using be.cyladex.nbtfile.users;
using be.cyladex.oledtable.oledtable;

namespace be.cyladex.nbtfile.Extensions
{
	public static partial class DoipTableConvertEx
	{
		/// <summary>
		/// Returns null for a null table; otherwise returns the result of the last step. Each step
		/// receives the previous step's result, so reordering the chain changes which edits a step
		/// can see.
		/// </summary>
		public static DoipTable ToTableAfterConvert(this DoipTable doipTable, ITdsInterfaceService tdsInterfaceService,
			IList<TTFncSet> functionSetsInProject)
		{
			if (doipTable == null) return null;
			DoipTable doipTableAfterConvert;
			doipTableAfterConvert = doipTable.RemoveLicenses().UpdateCentralUnitType().RemoveDimmerGroups().AddMissingRegimes()
				.UpdateClockLines().RestoreSensorTotals(tdsInterfaceService)
				.RemoveAndReAddDigitalInputInterfaces(functionSetsInProject).RemoveAndReAddP1Interfaces(functionSetsInProject).AddTotalSensor(functionSetsInProject).ClearInputStart()
				.ChangeAllGroupToGuest().RestoreClockTableLinks()
				.ConvertIsgui()
				.ConvertLocalMoodsWithOnlyMotorsToMotorGroups() //ConvertIsgui required!
				.FixStarLightDimmers()
				.FixAudioSources()
				.FixUser()
				.FixMotionForCeilingAndAurusSense()
				.ChangeCentralUnitNumberForFunctions()
				.RemovePresetControllFromP1()
				.FixVoiceInterfaceDisplay().FixFunctionsetsInUiTable().FixDoubleFanCoils()
				.FixOledTablePageType().CheckClimateControlSetModeAction().FixDimmerRelayCoupling();
			// Bus initialization runs after the whole chain, so it works on the final centrals and
			// interfaces, including bus addresses that FixVoiceInterfaceDisplay reassigned.
			foreach (var bus in doipTableAfterConvert.Centrales)
			{
				bus.Value.initializeBusses();
			}

			return doipTableAfterConvert;
		}

		/// <summary>
		/// Collects every function set of every TTDevice whose action sets climate control mode and
		/// whose first opposite level byte equals 5. If a set's source address resolves to a
		/// TTSensor, its opposite level is reset to a single 0. Function sets with no matching
		/// sensor are left as they are.
		/// </summary>
		public static DoipTable CheckClimateControlSetModeAction(this DoipTable doip)
		{
			var setModeButtonsWithOppositeLevel = doip.GetDevices<TTDevice>().SelectMany(x => x.GetAllFunctionSets())
				.Where(x => x.Act == Actions.SetClimateControlMode && x.OppositLvl != null && x.OppositLvl[0] == 5).ToList();
			foreach (var button in setModeButtonsWithOppositeLevel)
			{
				var climateControl = doip.GetDevice<TTSensor>(button.GetSourceAdres(), false);
				if (climateControl != null)
				{
					// One missing half is enough to reset: heating or cooling that is undefined or
					// not allowed. Only a sensor with both modes defined and allowed keeps the
					// level 5.
					if (climateControl.HeatingControlMethode == Functions.NOT_DEFINED || !climateControl.AllowHeating ||
						climateControl.CoolingControlMethode == Functions.NOT_DEFINED || !climateControl.AllowCooling)
					{
						button.OppositLvl = new byte[]{0};

					}
				}

			}
			return doip;
		}

		/// <summary>
		/// For each AURUS_OLED_Interface, marks the page of the first save-motion-detector button
		/// as a Motion page. It marks the page of the first save-preset button as a Preset page.
		/// </summary>
		public static DoipTable FixOledTablePageType(this DoipTable doip)
		{
			var oledInterfaces = doip.InputInterfaces.Values.OfType<AURUS_OLED_Interface>();

			foreach (var oled in oledInterfaces)
			{
				var oledTable = oled.mOledTable;

				// The button key divided by 8 and truncated gives its page, so keys 0 to 7 map to
				// page 0 and key 19 maps to page 2. When no matching button exists, the page
				// becomes 255, so no page is touched.
				var saveMotionPageButton = oled.mButtons.Where(x => x.Value.Kort.Act == Actions.SaveMotionDetector).Select(x => (byte)(x.Key / 8f)).DefaultIfEmpty(byte.MaxValue).First();
				var saveSetPageButton = oled.mButtons.Where(x => x.Value.Kort.Act == Actions.SavePreset).Select(x => (byte)(x.Key / 8f)).DefaultIfEmpty(byte.MaxValue).First();
				// Only pages 0 to 3 are set, so a key of 32 or more (page 4 or higher) leaves the
				// pages unchanged, like the 255 fallback. If both buttons share a page, the Preset
				// assignment runs second and wins.
				if (saveMotionPageButton < 4) oledTable.mPages[saveMotionPageButton].Type = OLEDTable.OLEDPageType.Motion;
				if (saveSetPageButton < 4) oledTable.mPages[saveSetPageButton].Type =OLEDTable.OLEDPageType.Preset;
			}

			return doip;
		}

		/// <summary>
		/// For every item on every GUI page, tries to resolve the item's function set to an
		/// existing TTDevice. It first fills in an unset central unit, then masks the load. A
		/// resolved climate control that is controlled gets its function switched to regime
		/// selection. An unresolved item is only traced.
		/// </summary>
		public static DoipTable FixFunctionsetsInUiTable(this DoipTable doip)
		{
			foreach (var doipGuiTable in doip.Guis.Values)
			{
				foreach (var page in doipGuiTable.mPages)
				{
					foreach (var item in page.mItems)
					{
						var obj = doip.GetDevice<TTDevice>(item.mFncSet.GetSourceAdres(), false);
						// A central of 0 with no device at the address is treated as unset, and
						// the first device with the same function and load supplies the central.
						// For a CD function, 1000 is added to the load before the search, so both
						// the lookup and the stored load use the shifted value.
						if (obj == null && item.mFncSet.Centrale == 0)
						{
							if (item.mFncSet.mFnc == (int)Functions.CD) item.mFncSet.Load += 1000;
							var device = doip.GetFunctionList<TTDevice>((Functions)item.mFncSet.mFnc, false).Select(x => x.Value)
								.FirstOrDefault(x => x.Load == item.mFncSet.Load);
							if (device != null)
							{
								item.mFncSet.Centrale = device.Centrale;
							}
						}

						// Looks the device up again, because the central may have just changed.
						obj = doip.GetDevice<TTDevice>(item.mFncSet.GetSourceAdres(), false);
						if (obj == null)
						{
							// Keeps only the low 12 bits of the load, so 0x1005 becomes 0x005, and
							// looks the device up once more. The masked load stays on the item
							// even if this lookup also fails.
							item.mFncSet.Load &= 0xFFF;
							obj = doip.GetDevice<TTDevice>(item.mFncSet.GetSourceAdres(), false);
						}

						if (obj != null)
						{
							if (obj.Fnc == (int)Functions.CLIMATE_CONTROL && ((TTSensor)obj).IsControlled())
							{
								item.mFncSet.mFnc = (byte)Functions.REGIME_SELECTION;
							}
						}
						else
						{
							// No WriteToLog/LogType here: the framework trace stands in for the info-level log line.
							System.Diagnostics.Trace.TraceInformation("Unable to convert " + item.ButtonText + " in GUI table");
						}
					}
				}
			}


			return doip;
		}

		/// <summary>
		/// Makes two passes over TDS16120 interfaces. The first copies LcdStart and the display map
		/// from a new interface built by CreateInterfaceWithoutAddress for the same kind and
		/// central unit. The second gives each such interface that is not on autobus 5 a new bus
		/// address.
		/// </summary>
		public static DoipTable FixVoiceInterfaceDisplay(this DoipTable doip)
		{
			var voiceInterfaces = doip.InputInterfaces.Select(x => x.Value).Where(x => x.Kind == Interfaces.TDS16120); // 261, the VoiceInterface kind
			foreach (var voiceInterface in voiceInterfaces)
			{
				var oldInterface = doip.CreateInterfaceWithoutAddress(voiceInterface.GetKind(), voiceInterface.BusAddress.CentralUnit);

				voiceInterface.LcdStart = oldInterface.LcdStart;
				// Clearing first drops any display the old interface had that the new one lacks,
				// instead of keeping it.
				voiceInterface.mDisplays.Clear();
				foreach (var display in oldInterface.mDisplays)
				{
					voiceInterface.mDisplays.Add(display.Key, display.Value);
				}
			}

			var voicePipInterfaces = doip.InputInterfaces.Select(x => x.Value).Where(x => x.Kind == Interfaces.TDS16120 && x.BusAddress.Autobus != 5) // 5: the IP bus IP modules are addressed on
				.ToList();
			foreach (var voiceInterface in voicePipInterfaces)
			{
				// The entry is removed under the hash code taken before the address changes. It is
				// stored again under the hash code taken after, so it is re-keyed if the hash
				// follows the address.
				doip.InputInterfaces.Remove(voiceInterface.GetHashCode());
				// First throws if no central carries the interface's central unit number.
				var bus = doip.Centrales.Values.First(x => x.Nr == voiceInterface.BusAddress.CentralUnit);
				var busAddress = voiceInterface.CreateAddress(bus, doip);
				voiceInterface.BusAddress = busAddress;
				doip.InputInterfaces[voiceInterface.GetHashCode()] = voiceInterface;
			}

			return doip;
		}

		/// <summary>
		/// Each input interface that has motion detectors but a motion start of 0 gets the next
		/// free Madest function address. It is re-initialized only when none of its
		/// MotionDetectorButton buttons already points at a device, which keeps existing motion
		/// links.
		/// </summary>
		public static DoipTable FixMotionForCeilingAndAurusSense(this DoipTable table)
		{
			foreach (var @interface in table.InputInterfaces.Where(x => x.Value.MotionCount > 0 && x.Value.MotionStart == 0))
			{
				@interface.Value.MotionStart = table.GetNextFunctionAdress((int)Functions.Madest);
				var hasMotionInButtons = @interface.Value.mButtons.Values.OfType<MotionDetectorButton>()
					.Where(x => x.MotionDetectors.Any(y => y.HasDevice())).Any();
				if (!hasMotionInButtons) @interface.Value.Initialize();
			}

			return table;
		}

		/// <summary>
		/// Moves the user numbered 32737, if present, to a number taken from GetNextStart over the
		/// numbers still in use. mNr changes only while the user is out of the dictionary, so the
		/// entry is never stored under a key whose value changed.
		/// </summary>
		public static DoipTable FixUser(this DoipTable table)
		{
			var guest = table.UserTable.Users.Values.FirstOrDefault(x => x.Address.mNr == 32737);
			if (guest == null) return table;
			table.UserTable.Users.Remove(guest.Address);
			guest.Address.mNr = table.UserTable.Users.Select(x => x.Value.Address.mNr).ToList()
				.GetNextStart(32767, 1, 1).First();
			table.UserTable.Users.Add(guest.Address, guest);
			return table;
		}

		/// <summary>
		/// Replaces PresetOutput1 of every sensor on every P1 interface with an empty TTFncSet
		/// tagged "P1", which drops any preset link it held.
		/// </summary>
		public static DoipTable RemovePresetControllFromP1(this DoipTable table)
		{
			var presetControllOutputs = table.InputInterfaces.Where(x => x.Value.GetKind() == (int)Interfaces.P1)
				.SelectMany(x => x.Value.Sensors.Values);
			foreach (var temp in presetControllOutputs)
			{
				temp.PresetOutput1 = new TTFncSet()
				{
					NbtType = "P1"
				};
			}

			return table;
		}

		/// <summary>
		/// Makes two passes over AlbeNorInterface instances. The first handles the four listed
		/// drivers: all sources of one interface share a new Guid as underlying device id and get
		/// feedback on. Each source's type and next/previous support are set by its key and the
		/// driver, and every driver except TRUE_AURUS_IP gets an extra OTHER source. An interface
		/// that matches both passes ends with the second pass's id and feedback off.
		/// </summary>
		public static DoipTable FixAudioSources(this DoipTable table)
		{
			var TRUE_AURUS_NET = table.InputInterfaces.Select(x => x.Value).OfType<AlbeNorInterface>()
				.Where(x => x.GetAudioDriver() == DedicatedDriver.TRUE_AURUS_NET ||
							x.GetAudioDriver() == DedicatedDriver.TRUE_AURUS_IP ||
							x.GetAudioDriver() == DedicatedDriver.TRUE_AURUS_NET_SLAVE ||
							x.GetAudioDriver() == DedicatedDriver.TRUE_AURUS_IP_SLAVE);
			foreach (var @interface in TRUE_AURUS_NET)
			{
				var zmIrDriverDevice = Guid.NewGuid().ToString();
				// Keys a driver does not handle keep their type and support. TRUE_AURUS_NET_SLAVE
				// has no branch, so its sources only get the id and feedback. LineIn sources still
				// have feedback on from the assignment above.
				foreach (var kvp in @interface.mAudSources)
				{
					kvp.Value.UnderlayingDeviceId = zmIrDriverDevice;
					kvp.Value.HasFeedback = true;
					if (@interface.GetAudioDriver() == DedicatedDriver.TRUE_AURUS_NET)
					{
						if (kvp.Key == 0)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.Favorits;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
							kvp.Value.HasFeedback = true;
						}

						else if (kvp.Key == 1)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.Playlists;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.YES;
							kvp.Value.HasFeedback = true;
						}
					}
					else if (@interface.GetAudioDriver() == DedicatedDriver.TRUE_AURUS_IP)
					{
						if (kvp.Key == 0)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.Favorits;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.NO;
							kvp.Value.HasFeedback = true;
						}

						else if (kvp.Key == 1)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.Deezer;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
							kvp.Value.HasFeedback = true;
						}
						else if (kvp.Key == 2)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.ExternalLib;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.YES;
							kvp.Value.HasFeedback = true;

						}

						else if (kvp.Key == 3)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.Undifined;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
							kvp.Value.HasFeedback = true;

						}

						else if (kvp.Key == 4)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.LineIn;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.NO;
						}
					}
					else if (@interface.GetAudioDriver() == DedicatedDriver.TRUE_AURUS_IP_SLAVE)
					{
						if (kvp.Key == 0)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.Favorits;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.NO;
							kvp.Value.HasFeedback = true;
						}
						else if (kvp.Key == 1)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.Deezer;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
							kvp.Value.HasFeedback = true;
						}
						else if (kvp.Key == 2)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.ExternalLib;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.YES;
							kvp.Value.HasFeedback = true;
						}
						else if (kvp.Key == 3)
						{
							kvp.Value.AudioSourceType = TTAudioSource.TTAudioSourceType.LineIn;
							kvp.Value.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.NO;
						}
					}

				}

				if(@interface.GetAudioDriver() != DedicatedDriver.TRUE_AURUS_IP){
					//add other Source
					var newCodeStart = table.GetNextFunctionAdresses((int)Functions.AUDIO_SOURCE, @interface.Address.CentralUnit, 1)[0];
					var brand = @interface.IRtable.mOutputs[0].mDevices[0].mBrand;
					var type = @interface.IRtable.mOutputs[0].mDevices[0].mType;
					int newSourceAdress = @interface.mAudSources.Count + 1;
					//if the type is amp, check to see if "other" is in the inputs, then we can set that one.
	                if (SerialLibrary.mSerialBrands.TryGetValue(brand, out var serialBrand) && serialBrand.mTypes.TryGetValue(type, out var serialType))
		                if (serialType is SerialTypeAmplifier serialTypeAmplifier)
			                {
				                // When the first IR device's brand and type resolve to a serial
				                // amplifier with an input labelled OTHER, that input's key
				                // replaces the default source address.
				                var inputOther = serialTypeAmplifier.GetInputs().FirstOrDefault(x => x.Value.Item1 == "OTHER");
				                // FirstOrDefault yields a default pair when nothing matches, so a
				                // null Value means no OTHER input.
				                if (inputOther.Value != null)
				                {
					                newSourceAdress = inputOther.Key;
				                }
			                }
	                var other = new TTAudioSource("OTHER", newCodeStart, @interface.Address.CentralUnit, false, true, newSourceAdress, brand, type, null);
					other.UnderlayingDeviceId = zmIrDriverDevice;
					other.HasFeedback = true;
					other.AudioSourceType = TTAudioSource.TTAudioSourceType.Undifined;
					other.SupportNextPrevious = TTAudioSource.TTNextPreviousSupport.MAYBE;
					// The IR device records the new source by its hash code.
					@interface.IRtable.mOutputs[0].mDevices[0].mSources.Add(other.GetHashCode());
					// The map key is the count plus one, and the zone input index is the new count
					// minus one. With three sources, the new entry gets key 4 and zone input 3,
					// which is made available but hidden and pointed at the source's central and
					// load.
					@interface.mAudSources.Add(@interface.mAudSources.Count + 1, other);
					@interface.mAudZones[0].mInputs[@interface.mAudSources.Count - 1].Available = true;
					@interface.mAudZones[0].mInputs[@interface.mAudSources.Count - 1].Visible = false;
					@interface.mAudZones[0].mInputs[@interface.mAudSources.Count - 1].CentralNr = other.Centrale;
					@interface.mAudZones[0].mInputs[@interface.mAudSources.Count - 1].Nr = other.Load;
				}

			}

			// mOutputs[0] is read only for interfaces that have an IRtable.
			var TRUE_AURUS_NET_MASTER = table.InputInterfaces.Select(x => x.Value).OfType<AlbeNorInterface>()
				.Where(x => x.IRtable != null && x.IRtable.mOutputs[0].SerialOutputType == SerialOutputType.ONLY_FOR_SATELLITES);
			foreach (var avInterface in TRUE_AURUS_NET_MASTER)
			{
				var zmIrDriverDevice = Guid.NewGuid().ToString();
				foreach (var kvp in avInterface.mAudSources)
				{
					kvp.Value.UnderlayingDeviceId = zmIrDriverDevice;
					kvp.Value.HasFeedback = false;
				}
			}
			return table;
		}
	}
}
