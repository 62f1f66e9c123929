/*
 * Nested helper objects carry a reference to the form plus small pieces of state (an index, a
 * sensor, a limit, an offset) and expose single-argument methods shaped as predicates or selectors
 * over sensors, function sets, combo items and ventilation engines. Each answer is computed when
 * the method is called, so it reflects the form's current values then, not when the helper was
 * built. The handler classes report an interface's name and pass item-change notifications on to
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using be.cyladex.nbtbase.Classes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.interfaces;
using be.cyladex.nbtfile;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Definitions;
using be.cyladex.nbtfile.doip.interfaces;
using OpusTable;
using Room = OpusTable.Room;

namespace be.cyladex.nbtbase.forms
{
	public partial class FormInputDef : Form
	{
		private sealed partial class FormStateMatcher
		{
			/// <summary>
			/// Read on every call; must be set before any method runs.
			/// </summary>
			public FormInputDef form;

			/// <summary>
			/// Key of the sensor being processed; LinkedSensorFilter uses it to skip that sensor
			/// itself.
			/// </summary>
			public int index;

			/// <summary>
			/// The six address matchers are identical: true when the function set's source address
			/// equals the address of the form's current sensor at call time.
			/// </summary>
			internal bool MatchesCurrentSensorAddress1(TTFncSet x)
			{
				return x.GetSourceAdres().Equals(form.CurrentSensor.Address);
			}

			internal bool MatchesCurrentSensorAddress2(TTFncSet x)
			{
				return x.GetSourceAdres().Equals(form.CurrentSensor.Address);
			}

			internal bool MatchesCurrentSensorAddress3(TTFncSet x)
			{
				return x.GetSourceAdres().Equals(form.CurrentSensor.Address);
			}

			internal bool MatchesCurrentSensorAddress4(TTFncSet x)
			{
				return x.GetSourceAdres().Equals(form.CurrentSensor.Address);
			}

			internal bool MatchesCurrentSensorAddress5(TTFncSet x)
			{
				return x.GetSourceAdres().Equals(form.CurrentSensor.Address);
			}

			internal bool MatchesCurrentSensorAddress6(TTFncSet x)
			{
				return x.GetSourceAdres().Equals(form.CurrentSensor.Address);
			}

			/// <summary>
			/// Compares by Index only, so items that share the selected item's Index are excluded;
			/// requires an item selected in the P1 list.
			/// </summary>
			internal bool IsOtherThanSelectedP1(ResourceCmbObjectT<ResourceKeyWrapper> x)
			{
				return !(x.Index == ((ResourceCmbObjectT<ResourceKeyWrapper>)form._checkedListP1.SelectedItem).Index);
			}

			/// <summary>
			/// All eight selectors ignore their argument and return the form's current interface
			/// type definition, mapping every input to the same value.
			/// </summary>
			internal TdsInterfaceTypeDefinition GetInterfaceTypeDefinition1(InputInterface x)
			{
				return form._interfaceTypeDefinition;
			}

			internal TdsInterfaceTypeDefinition GetInterfaceTypeDefinition2(InputInterface x)
			{
				return form._interfaceTypeDefinition;
			}

			internal TdsInterfaceTypeDefinition GetInterfaceTypeDefinition3(InputInterface x)
			{
				return form._interfaceTypeDefinition;
			}

			internal TdsInterfaceTypeDefinition GetInterfaceTypeDefinition4(InputInterface x)
			{
				return form._interfaceTypeDefinition;
			}

			internal TdsInterfaceTypeDefinition GetInterfaceTypeDefinition5(InputInterface x)
			{
				return form._interfaceTypeDefinition;
			}

			internal TdsInterfaceTypeDefinition GetInterfaceTypeDefinition6(InputInterface x)
			{
				return form._interfaceTypeDefinition;
			}

			internal TdsInterfaceTypeDefinition GetInterfaceTypeDefinition7(InputInterface x)
			{
				return form._interfaceTypeDefinition;
			}

			internal TdsInterfaceTypeDefinition GetInterfaceTypeDefinition8(InputInterface x)
			{
				return form._interfaceTypeDefinition;
			}
		}

		private sealed class LinkedSensorFilter
		{
			public TTSensor mainSensor;

			public FormStateMatcher parent;

			internal bool IsLinkedSensor(KeyValuePair<int, TTSensor> x)
			{
				// The && pair binds first: a sensor matches if it shares the main sensor's master
				// index and is not the parent's own key, or, when the form's input number is 0, if
				// its sensor type is 30, 31 or 32 whatever its master index or key.
				return x.Value.MasterIndexOnInterface == mainSensor.MasterIndexOnInterface && x.Key != parent.index || parent.form.mInputNr == 0 && (x.Value.GetSensType() == 30 || x.Value.GetSensType() == 31 || x.Value.GetSensType() == 32);
			}
		}

		private sealed class ExtraIndexMatcher
		{
			public int extraIndex;

			/// <summary>
			/// Equality on Index only, as in the twin class below.
			/// </summary>
			internal bool HasExtraIndex(ResourceCmbObjectT<ResourceKeyWrapper> x)
			{
				return x.Index == extraIndex;
			}
		}

		private sealed class ExtraIndexMatcher2
		{
			public int extraIndex;

			internal bool HasExtraIndex(ResourceCmbObjectT<ResourceKeyWrapper> x)
			{
				return x.Index == extraIndex;
			}
		}

		private sealed class VentilationEngineFilter
		{
			public TTVentilation ventilation;

			internal bool IsEngineOfVentilation(KeyValuePair<int, TTVentilationEngine> x)
			{
				// Selects engines whose output source address equals the ventilation's address.
				return x.Value.Output.GetSourceAdres().Equals(ventilation.Address);
			}
		}

		private sealed class SensorLimitFilter
		{
			public int maxSens;

			public Func<KeyValuePair<int, TTSensor>, bool> filter;

			internal bool IsBelowMax(KeyValuePair<int, TTSensor> x)
			{
				// Strict bound: with maxSens 8, keys 0 to 7 pass and key 8 does not.
				return x.Key < maxSens;
			}
		}

		private sealed class SensorOffsetFilter
		{
			public KeyValuePair<int, TTSensor> sensor;

			public int count;

			internal bool IsAtOffset(KeyValuePair<int, TTSensor> x)
			{
				// Matches the entry count places after the stored sensor: stored key 4 and count 2
				// match only key 6.
				return x.Key == sensor.Key + count;
			}
		}

		private sealed class OpusInterfaceHandler
		{
			public OpusInterface<OpusTable.OpusTable> opusInterface;

			public FormInputDef form;

			internal string GetName()
			{
				return opusInterface.Name;
			}

			internal void OnItemsChanged(IDictionary<Type, ItemChanged> x)
			{
				// The two flags say whether the change set holds room changes and function
				// changes; the form uses them to re-sort the interface's table.
				form.FixOpusTableSortOrder(opusInterface.Table, x.ContainsKey(typeof(ItemChangedT<Room>)), x.ContainsKey(typeof(ItemChangedT<OpusTable.Function>)));
			}
		}

		private sealed class PentusInterfaceHandler
		{
			public PentusInterface pentusInterface;

			internal string GetName()
			{
				return pentusInterface.Name;
			}
		}
	}
}
