/*
 * Routes each IActionProvider call to the provider registered for a function code, with the shared
 * Instance as the single entry point. One object of each function-specific provider is created as
 * a static field. The static constructor maps each provider's own Function to it, and maps a few
 * extra codes to an existing provider. Each method picks a key (an explicit Functions argument,
 * device.Address.mFnc, device.Fnc or fncSel.mFnc), looks up the provider and passes the other
 * arguments through unchanged. A code with no registered provider makes the dictionary indexer
 * throw KeyNotFoundException.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.interfaces;

namespace be.cyladex.nbtfile.doip.ActionProvider
{
    public class ActionProvider : IActionProvider
    {
        /// <summary>
        /// The class has no instance fields, so every instance dispatches through the same static
        /// map.
        /// </summary>
        public static readonly ActionProvider Instance = new ActionProvider();


        /// <summary>
        /// Maps a function code to its provider. It is written only in the static constructor and
        /// only read afterwards. Several codes can share one provider object, so per-provider state
        /// is shared across those codes.
        /// </summary>
        static readonly IDictionary<Functions, IActionProvider> _actionFunctionMap;
        /// <summary>
        /// Each provider is created once and serves every lookup that resolves to it. Static field
        /// initializers run before the static constructor body, so none of these is null when
        /// registered.
        /// </summary>
        static readonly AccessControlActionProvider _accessInstance = new AccessControlActionProvider();
        static readonly AlarmActionProvider _alarmFunctionInstance = new AlarmActionProvider();
        static readonly ChargingPointActionProvider _cpConnectorFunctionInstance = new ChargingPointActionProvider();
        static readonly SolarPanelActionProvider _solarPanelFunctionInstance = new SolarPanelActionProvider();
        static readonly SmartBatteryActionProvider _smartBatteryFunctionInstance = new SmartBatteryActionProvider();
        static readonly DimmerActionProvider _dimmerFunctionInstance = new DimmerActionProvider();
        static readonly EmailActionProvider _emailFunctionIntstance = new EmailActionProvider();
        static readonly FlagActionProvider _flagInstance = new FlagActionProvider();
        static readonly IFThenElseActionProvider _ifThenElseInstance = new IFThenElseActionProvider();
        static readonly MessageActionProvider _messageInstance = new MessageActionProvider();
        static readonly RelayActionProvider _relayInstance = new RelayActionProvider();
        static readonly TimedFunctionActionProvider _timedFunctionInstance = new TimedFunctionActionProvider();
        static readonly TimedLocalMoodActionProvider _timedLocalmoodInstance = new TimedLocalMoodActionProvider();
        static readonly ProcessActionProvider _processInstance = new ProcessActionProvider();
        static readonly TunableWhiteActionProvider _tunableWhiteInstance = new TunableWhiteActionProvider();
        static readonly RgbActionProvider _rgbInstance = new RgbActionProvider();
        static readonly ConstantLightControlActionProvider _constantLightControl = new ConstantLightControlActionProvider();
        static readonly MotionDetectorActionProvider _motionDetectorInstance = new MotionDetectorActionProvider();
        static readonly StepFunctonActionProvider _stepFunctionInstance = new StepFunctonActionProvider();
        static readonly MotorProviderIActionProvider _motorInstance = new MotorProviderIActionProvider();
        static readonly RegimeActionProvider _regimeInstance = new RegimeActionProvider();
        static readonly RegimeGroupActionProvider _regimeGroupInstance = new RegimeGroupActionProvider();
        static readonly LocalMoodActionProvider _localMoodInstance = new LocalMoodActionProvider();
        static readonly GeneralMoodActionProvider _generallMoodInstance = new GeneralMoodActionProvider();
        static readonly FanExhaustFunctionActionProvider _fanExhaustFunctionActionProvider= new FanExhaustFunctionActionProvider();
        static readonly FanActionProvider _fanActionProvider = new FanActionProvider();
        static readonly TransparentFunctionActionProvider _transparntFunctionActionProvider = new TransparentFunctionActionProvider();
        static readonly SensorActionProvider _sensorActionProvider = new SensorActionProvider();
        static readonly AudioActionProvider _audioActionProvider = new AudioActionProvider();
        static readonly AudioSourceActionProvider _audioSourceActionProvider = new AudioSourceActionProvider();
        static readonly DisplayActionProvider _displayActionProvider = new DisplayActionProvider();
        static readonly ConditionActionProvider _conditionalActionProvider = new ConditionActionProvider();
        static readonly CalculationActionProvider _calculationActionProvider = new CalculationActionProvider();
        static readonly BuzzerActionProvider _buzzerActionProvider = new BuzzerActionProvider();
        static readonly FanCoilActionProvider fanCoilActionProvider = new FanCoilActionProvider();
        static readonly SystemServiceActionProvider _systemServiceActionProvider = new SystemServiceActionProvider();
        static readonly TouchScreenActionProvider _touchScreenActionProvider = new TouchScreenActionProvider();
        static readonly ButtonActionProvider _buttonActionProvider = new ButtonActionProvider();
        static readonly DigitalInputActionProvider _digitialActionProvider = new DigitalInputActionProvider();
        static readonly VentilationActionProvider _ventlationActionProvider = new VentilationActionProvider();
        static readonly VentilationEngineActionProvider _ventilationEngineActionProvider = new VentilationEngineActionProvider();



        static ActionProvider()
        {
          // Entries use indexer assignment rather than Add. If two providers reported the same
          // Function, the later line would replace the earlier entry without an exception, so the
          // order of these lines decides the winner for a shared key.
          _actionFunctionMap = new Dictionary<Functions, IActionProvider>();
        
          _actionFunctionMap[_alarmFunctionInstance.Function] = _alarmFunctionInstance;
          _actionFunctionMap[_dimmerFunctionInstance.Function] = _dimmerFunctionInstance;
          _actionFunctionMap[Functions.FNC_DIMMER_T] = _dimmerFunctionInstance; // reuse the same instance for this actionprovider
          _actionFunctionMap[_emailFunctionIntstance.Function] = _emailFunctionIntstance;
          _actionFunctionMap[_flagInstance.Function] = _flagInstance;
          _actionFunctionMap[_ifThenElseInstance.Function] = _ifThenElseInstance;
          _actionFunctionMap[_messageInstance.Function] = _messageInstance;
          _actionFunctionMap[_relayInstance.Function] = _relayInstance;
          _actionFunctionMap[_timedFunctionInstance.Function] = _timedFunctionInstance;
          _actionFunctionMap[_processInstance.Function] = _processInstance;
          _actionFunctionMap[_timedLocalmoodInstance.Function] = _timedLocalmoodInstance;
          _actionFunctionMap[_tunableWhiteInstance.Function] = _tunableWhiteInstance;
          _actionFunctionMap[_accessInstance.Function] = _accessInstance;
          // FNC_TUNABLEWHITE_T reuses the tunable-white provider, just as FNC_RGB_T and
          // FNC_SELMOTOR_T below reuse the RGB and motor providers.
          _actionFunctionMap[Functions.FNC_TUNABLEWHITE_T] = _tunableWhiteInstance;
          _actionFunctionMap[_rgbInstance.Function] = _rgbInstance;
          _actionFunctionMap[Functions.FNC_RGB_T] = _rgbInstance;
          _actionFunctionMap[_constantLightControl.Function] = _constantLightControl;
          _actionFunctionMap[_motionDetectorInstance.Function] = _motionDetectorInstance;
          _actionFunctionMap[_stepFunctionInstance.Function] = _stepFunctionInstance;
          _actionFunctionMap[_motorInstance.Function] = _motorInstance;
          _actionFunctionMap[Functions.FNC_SELMOTOR_T] = _motorInstance;

          _actionFunctionMap[_regimeInstance.Function] = _regimeInstance;
          _actionFunctionMap[_regimeGroupInstance.Function] = _regimeGroupInstance;
          _actionFunctionMap[_localMoodInstance.Function] = _localMoodInstance;
          _actionFunctionMap[_generallMoodInstance.Function] = _generallMoodInstance;
          _actionFunctionMap[_fanExhaustFunctionActionProvider.Function] = _fanExhaustFunctionActionProvider;
          _actionFunctionMap[_fanActionProvider.Function] = _fanActionProvider;
          _actionFunctionMap[_transparntFunctionActionProvider.Function] = _transparntFunctionActionProvider;
          _actionFunctionMap[_sensorActionProvider.Function] = _sensorActionProvider;
          _actionFunctionMap[_audioActionProvider.Function] = _audioActionProvider;
          _actionFunctionMap[_audioSourceActionProvider.Function] = _audioSourceActionProvider;
          _actionFunctionMap[_displayActionProvider.Function] = _displayActionProvider;
          _actionFunctionMap[_conditionalActionProvider.Function] = _conditionalActionProvider;
          _actionFunctionMap[_calculationActionProvider.Function] = _calculationActionProvider;
          _actionFunctionMap[_buzzerActionProvider.Function] = _buzzerActionProvider;
          _actionFunctionMap[fanCoilActionProvider.Function] = fanCoilActionProvider;
          _actionFunctionMap[_systemServiceActionProvider.Function] = _systemServiceActionProvider;
          _actionFunctionMap[_touchScreenActionProvider.Function] = _touchScreenActionProvider;
          _actionFunctionMap[_digitialActionProvider.Function] = _digitialActionProvider;
          _actionFunctionMap[_buttonActionProvider.Function] = _buttonActionProvider;
          // The charging point, solar panel and smart battery providers are declared near the top
          // but registered here. Order only matters when two lines write the same key.
          _actionFunctionMap[_cpConnectorFunctionInstance.Function] = _cpConnectorFunctionInstance;
          _actionFunctionMap[_solarPanelFunctionInstance.Function] = _solarPanelFunctionInstance;
          _actionFunctionMap[_smartBatteryFunctionInstance.Function] = _smartBatteryFunctionInstance;
          _actionFunctionMap[_ventlationActionProvider.Function] = _ventlationActionProvider;
          _actionFunctionMap[_ventilationEngineActionProvider.Function] = _ventilationEngineActionProvider;
        }



    

    /// <summary>
    /// The key comes from device.Address.mFnc cast to Functions, as in the condition and
    /// device-based action lookups below. The value-text lookups read device.Fnc instead, so those
    /// two members select providers separately.
    /// </summary>
    public string GetTextForAction(TTDevice device, Actions action, ITranslationResourceService translation)
        {
          return _actionFunctionMap[(Functions)device.Address.mFnc].GetTextForAction(device, action, translation);
        }

        /// <summary>
        /// Same address-based key as GetTextForAction, so action and condition texts for a device
        /// come from one provider.
        /// </summary>
        public string GetTextForCondition(TTDevice device, ConditionPropertie condition, ITranslationResourceService translation)
        {
          return _actionFunctionMap[(Functions)device.Address.mFnc].GetTextForCondition(device, condition, translation);
        }



        /// <summary>
        /// The caller names the provider directly instead of having it derived from the device. The
        /// device is still passed through for the provider to use.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(Functions function, TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
          return _actionFunctionMap[function].GetPossibleActions(device, view, levelFilters, doip);
        }

        /// <summary>
        /// Device-based variant that derives the key from the device address.
        /// </summary>
        public Tuple<Actions, IPossibleValues, IDictionary<AdditionalProperties, IPossibleValues>>[] GetPossibleActions(TTDevice device, Views view, LevelFilters levelFilters, DoipTable doip)
        {
          return _actionFunctionMap[(Functions)device.Address.mFnc].GetPossibleActions(device, view, levelFilters, doip);
        }

        /// <summary>
        /// The chosen provider may return an empty array, as AccessControlActionProvider does.
        /// </summary>
        public Tuple<ConditionPropertie, IPossibleValues, IPossibleValuesT<ConditionalOperator>>[] GetPossibleConditions(TTDevice device)
        {
          return _actionFunctionMap[(Functions)device.Address.mFnc].GetPossibleConditions(device);
        }

        /// <summary>
        /// Explicit-function variant of the value text, for a value whose provider is already known
        /// to the caller.
        /// </summary>
        public string GetTextForValue(Functions fnc, TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
          return _actionFunctionMap[fnc].GetTextForValue(device, action, value, translation, doipTable);

        }

        /// <summary>
        /// Keys on device.Fnc rather than device.Address.mFnc.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
          return _actionFunctionMap[(Functions)device.Fnc].GetTextForValue(device,action,value,translation,doipTable);
        }

        /// <summary>
        /// Same device.Fnc key, for the text of a value that belongs to an additional property.
        /// </summary>
        public string GetTextForValue(TTDevice device, Actions action, object value, AdditionalProperties prop, ITranslationResourceService translation, DoipTable doipTable)
        {
          return _actionFunctionMap[(Functions)device.Fnc].GetTextForValue(device, action, value, prop, translation, doipTable);
        }

        /// <summary>
        /// The given function overrides fncSel.mFnc when choosing the provider.
        /// </summary>
        public object GetValue(Functions function, TTFncSet fncSel)
        {
          return _actionFunctionMap[function].GetValue(fncSel);
        }

        public object GetValue(TTFncSet fncSel)
        {
          // The key is the function code stored in the setting itself. Reading back therefore uses
          // the same provider that SetValue(fncSel, value, view) used to write, as long as mFnc is
          // unchanged in between.
          return _actionFunctionMap[(Functions)fncSel.mFnc].GetValue(fncSel);
        }

        public object GetValue(TTFncSet fncSel, AdditionalProperties prop)
        {
          // Reads an additional property through the provider chosen by fncSel.mFnc.
          return _actionFunctionMap[(Functions)fncSel.mFnc].GetValue(fncSel,prop);
        }

        public void SetValue(Functions fnc, TTFncSet fncSel, object value, Views view)
        {
          // Uses the given function rather than fncSel.mFnc. The provider that writes here can
          // differ from the one GetValue(fncSel) later picks if the two codes differ.
          _actionFunctionMap[fnc].SetValue(fncSel, value, view);
        }
        public void SetValue(TTFncSet fncSel, object value, Views view)
        {
          // Lets the chosen provider decide how the value and view are stored on fncSel, including
          // any extra level bytes it attaches.
          _actionFunctionMap[(Functions)fncSel.mFnc].SetValue(fncSel,value,view);
        }

        public void SetValue(TTFncSet fncSel, object value, AdditionalProperties prop)
        {
          // Writes an additional property through the provider chosen by fncSel.mFnc.
          _actionFunctionMap[(Functions)fncSel.mFnc].SetValue(fncSel, value, prop);
        }


        public string GetTextForValue(TTDevice device, ConditionPropertie condition, object value, ITranslationResourceService translation, DoipTable doipTable)
        {
          // Condition-value text also keys on device.Fnc, unlike the condition list and condition
          // names, which key on the address code.
          return _actionFunctionMap[(Functions)device.Fnc].GetTextForValue(device, condition, value, translation,doipTable);
        }
    }
}
