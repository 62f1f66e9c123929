/*
 * Decides whether a selectable value (fan speed, level, climate control mode, preset, their toggle
 * forms or pairs) or a constraint attribute is permitted for a device, using device data looked up
 * in a DoipTable. The object overload of IsLevelAllowed dispatches on the runtime type of the
 * value. Fan speeds and levels expose constraint attributes through GetConstraints, and each
 * attribute is judged by the ConstraintsAttribute overload. Climate modes and presets are matched
 * against what the TTSensor reports. IsAllowed on a ConstraintsAttribute is a second dispatcher
 * that checks a constraint against an input source, a parent address and a device address.
 * Unrecognised value or constraint types default to allowed.
 */
using System;
using System.Linq;
using be.cyladex.nbtbase.Attributes;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.Extensions;
using be.cyladex.nbtfile.doip.motors;
using Guid = System.Guid;
using Tuple = System.Tuple;
using uint8 = System.Byte;
using uint16 = System.UInt16;
using ConstraintsAttribute = be.cyladex.nbtbase.Attributes.ConstraintsAttribute;

namespace be.cyladex.nbtfile.doip.Extensions
{
    public static class ConstraintsEx
    {

        /// <summary>
        /// Each branch matches one exact runtime type, so a tuple with mixed element types, such as
        /// Tuple&lt;FanSpeed,FanSpeedControl&gt;, matches none of them and reaches the final true.
        /// Because All returns true on an empty sequence, a fan speed or level that carries no
        /// constraint attributes is allowed.
        /// </summary>
        public static bool IsLevelAllowed(this Object level, TTDevice device, DoipTable doipTable,Views view)
        {
            if (level is FanSpeed)
            {
                var fanSpeed = (FanSpeed) level;
                return fanSpeed.GetConstraints().All(x => IsLevelAllowed(x, device, doipTable,view));
            }
            if (level is Tuple<FanSpeed,FanSpeed>)
            {
                 return IsLevelAllowed((Tuple<FanSpeed,FanSpeed>) level, device, doipTable,view);
            }
            if (level is FanSpeedControl)
            {
                var fanSpeed = (FanSpeedControl) level;
                return fanSpeed.GetConstraints().All(x => IsLevelAllowed(x, device, doipTable,view));
            }
            if (level is Tuple<FanSpeedControl,FanSpeedControl>)
            {
                 return IsLevelAllowed((Tuple<FanSpeedControl,FanSpeedControl>) level, device, doipTable,view);
            }
            
            if (level is Level)
            {
                var fanSpeed = (Level) level;
                // Reads device.Fnc, so device must be non-null for Level values. The constraints
                // are narrowed to the device's function before each one is judged.
                return fanSpeed.GetConstraints((Functions) device.Fnc,true).All(x => IsLevelAllowed(x, device, doipTable,view));
            }
            if (level is Tuple<Level,Level>)
            {
                return IsLevelAllowed((Tuple<Level,Level>) level, device, doipTable,view);
            }
            if (level is ClimateControlMode)
            {
                var climateControlMode = (ClimateControlMode) level;
                // A device that is not a TTSensor becomes null here, and the sensor overloads turn
                // that into false. Reading doipTable.GlbVar requires a non-null table.
                return IsLevelAllowed(climateControlMode, device as TTSensor, doipTable.GlbVar);
            }
            if (level is ToggleClimateControlMode)
            {
                var togglePart = (ToggleClimateControlMode) level;
                return IsLevelAllowed(togglePart, device as TTSensor, doipTable.GlbVar);
            }
            if (level is Presets)
            {
                var preset = (Presets) level;
                // Presets are checked against the sensor alone; unlike climate modes, they need no
                // global settings.
                return IsLevelAllowed(preset, device as TTSensor);
            }
            if (level is Tuple<Presets,Presets>)
            {
                return IsLevelAllowed((Tuple<Presets,Presets>) level, device as TTSensor);
            }
            if (level is TogglePresets)
            {
                var preset = (TogglePresets) level;
                return IsLevelAllowed(preset, device as TTSensor);
            }
            if (level is Tuple<ClimateControlMode,ClimateControlMode>)
            {
                return IsLevelAllowed((Tuple<ClimateControlMode,ClimateControlMode>) level, device as TTSensor, doipTable.GlbVar);
            }
            // Reached only when the value is none of the typed cases above. For connectors, a byte
            // pair is then judged by its first item.
            if (device is TTCPConnector)
            {
                 
                if (level is Tuple<uint8 ,uint8 >)
                {
                    var val =(Tuple<uint8 ,uint8 >) level;
                    // The first byte must be 0 or above 5. For example, (0, 9) and (6, 1) pass,
                    // while (3, 0) and (5, 2) fail. The second byte is not inspected.
                    return val.Item1== 0 || (val.Item1 >5 )  ;
                }
            }
           
            // Any other combination of value and device is treated as permitted.
            return true;
        }

        /// <summary>
        /// Both halves must satisfy every one of their constraints. If the first half fails, the
        /// &amp;&amp; stops before the second half is evaluated.
        /// </summary>
        public static bool IsLevelAllowed(this Tuple<FanSpeedControl,FanSpeedControl> level, TTDevice device, DoipTable doipTable,Views view)
        {
            return level.Item1.GetConstraints().All(x => IsLevelAllowed(x, device, doipTable,view)) &&
                   level.Item2.GetConstraints().All(x => IsLevelAllowed(x, device, doipTable,view));
        }
        public static bool IsLevelAllowed(this Tuple<FanSpeed,FanSpeed> level, TTDevice device, DoipTable doip,Views view)
        {
            
            return level.Item1.GetConstraints().All(x => IsLevelAllowed(x, device, doip,view)) && level.Item2.GetConstraints().All(x => IsLevelAllowed(x, device, doip,view));
        }
        
        public static bool IsLevelAllowed(this Tuple<Level,Level> level, TTDevice device, DoipTable doipTable,Views view)
        {
            // Both levels are filtered by the device function, as for a single Level.
            return level.Item1.GetConstraints((Functions) device.Fnc,true).All(x => IsLevelAllowed(x, device, doipTable,view)) &&
                   level.Item2.GetConstraints((Functions) device.Fnc,true).All(x => IsLevelAllowed(x, device, doipTable,view));
        }

        /// <summary>
        /// A missing sensor rejects the mode. Otherwise the mode must appear in the list the sensor
        /// returns for the given global settings.
        /// </summary>
        public static bool IsLevelAllowed(this ClimateControlMode climateControlMode, TTSensor sensor, TTGlobalVar settings)
        {
            if (sensor == null)
            {
                return false;
            }
            return sensor.GetClimateControlModes(settings).Any(x => x == climateControlMode);
        }
        
        public static bool IsLevelAllowed(this Presets preset, TTSensor sensor)
        {
            if (sensor == null)
            {
                return false;
            }
            return sensor.Getpresets().Any(x => x == preset);
        }

        

        /// <summary>
        /// Every part named by the toggle's ClimateControlModePartAttribute entries must be a mode
        /// the sensor offers. A toggle without any part attributes passes once the sensor is
        /// non-null. The sensor's mode list is fetched again for each part.
        /// </summary>
        public static bool IsLevelAllowed(this ToggleClimateControlMode climateControlMode, TTSensor sensor, TTGlobalVar settings)
        {
            if (sensor == null)
            {
                return false;
            }
            return climateControlMode.GetEnumAttributes<ClimateControlModePartAttribute>().All(x => sensor.GetClimateControlModes(settings).Any(y => y == x.Part));
        }
        
        /// <summary>
        /// The same all-parts rule as for toggle climate modes, applied to the sensor's presets and
        /// the toggle's PresetPartAttribute entries.
        /// </summary>
        public static bool IsLevelAllowed(this TogglePresets togglePreset, TTSensor sensor)
        {
            if (sensor == null)
            {
                return false;
            }
            return togglePreset.GetEnumAttributes<PresetPartAttribute>().All(x => sensor.Getpresets().Any(y => y == x.Part));
        }
        
        /// <summary>
        /// Each item of the pair must be among the sensor's presets. A pair holding the same preset
        /// twice only needs that one preset.
        /// </summary>
        public static bool IsLevelAllowed(this Tuple<Presets,Presets> preset, TTSensor sensor)
        {
            if (sensor == null)
            {
                return false;
            }
            return sensor.Getpresets().Any(x => x == preset.Item1) && sensor.Getpresets().Any(x => x == preset.Item2);
        }
        
        /// <summary>
        /// The sensor's mode list is fetched once for each item, and both items must be found.
        /// </summary>
        public static bool IsLevelAllowed(this Tuple<ClimateControlMode,ClimateControlMode> climateControlMode, TTSensor sensor, TTGlobalVar settings)
        {
            if (sensor == null)
            {
                return false;
            }
            return sensor.GetClimateControlModes(settings).Any(x => x == climateControlMode.Item1) && sensor.GetClimateControlModes(settings).Any(x => x == climateControlMode.Item2);
        }
        
       
        /// <summary>
        /// Judges one constraint against a device for a given view. EmptyConstraintAttribute always
        /// rejects. A fan constraint is only checked when the device implements ISupportFan; for
        /// any other device it falls through the later branches to true. In the Tablet view,
        /// supported-operations and not-part-of-group constraints are not checked and also end as
        /// true.
        /// </summary>
        public static bool IsLevelAllowed(this ConstraintsAttribute constraint, TTDevice device, DoipTable doiptable,Views views)
        {
            if (constraint is EmptyConstraintAttribute)
            {
                return false;
            }
            if (constraint is FanSupportedSpeedConstraintAttribute fanconstraint && device is ISupportFan fanDevice )
            {
                return fanconstraint.IsAllowed(fanDevice);
            }
            if (views != Views.Tablet && constraint is SupportedOperationsAttribute localmood)
            {
                // A device without ISupportedOperationsDevice becomes null, and the overload below
                // returns true for null.
                return localmood.IsAllowed(device as ISupportedOperationsDevice);
            }
            if (views != Views.Tablet && constraint is NotPartOfGroupConstraintAttribute notpartOfGroupConstraint)
            {
                return notpartOfGroupConstraint.IsAllowed(device.Address,doiptable);
            }
            return true;
        }
        
        /// <summary>
        /// Turns a parent address into the function used by ParentFunctionConstraintAttribute. A
        /// Button address whose table entry is marked as a digital input reports DigitalInput.
        /// Every other address, and a Button address not found in the table, reports its raw mFnc
        /// value cast to Functions.
        /// </summary>
        public static Functions ToParentFunction(this TTAdres parentFunctionAddress,DoipTable doipTable)
        {
            if (parentFunctionAddress.mFnc == (uint8)Functions.Button)
            {
                var button = doipTable.GetDevice<TTButton>(parentFunctionAddress);

                if (button == null)
                {
                    return (Functions) parentFunctionAddress.mFnc;
                }

                if (button.IsDigitalInput)
                {
                    return Functions.DigitalInput;
                }
                
                return (Functions) parentFunctionAddress.mFnc;
                
            }
            else
            {
                return (Functions) parentFunctionAddress.mFnc;
            }
        }
        
        /// <summary>
        /// An else-if chain in which only the first branch whose type pattern and guard both match
        /// runs. The motor and supported-operations branches also require a matching device
        /// function. For other functions such a constraint skips its branch and, unless a later
        /// branch matches it, leaves result at true. Constraint types that are not listed also
        /// yield true.
        /// </summary>
        public static bool IsAllowed(this ConstraintsAttribute constraint,InputSource source,TTAdres parentAdress,TTAdres deviceAdress, DoipTable doipTable,Object action)
        {

           
            var result = true;
            if (constraint is InputSourceConstraintAttribute inputSourceContraint)
            {
                result = inputSourceContraint.IsAllowed(source);
            }
            else if(constraint is ParentFunctionConstraintAttribute  parentContraint)
            {
                // The parent function goes through ToParentFunction, so a digital-input button is
                // compared as DigitalInput rather than as Button.
                result = parentContraint.IsAllowed(parentAdress.ToParentFunction(doipTable),deviceAdress);
            }
            else if(constraint is InterfaceConstraintAttribute  interfaceConstraint)
            {
                result = interfaceConstraint.IsAllowed(deviceAdress,doipTable);
            }
            else if(constraint is MotorTypeConstraintAttribute  motorTypeConstraint && (deviceAdress.mFnc == (uint8) Functions.Motor || deviceAdress.mFnc == (uint8) Functions.AdvanceMotor || deviceAdress.mFnc == (uint8) Functions.Blind))
            {
                result = motorTypeConstraint.IsAllowed(deviceAdress,doipTable);
            }
            else if(constraint is SupportedOperationsAttribute  localMoodConstraint && deviceAdress.mFnc == (uint8) Functions.LocMood)
            {
                result = localMoodConstraint.IsAllowed(deviceAdress,doipTable);
            }
            else if(constraint is AdressConstraintAttribute  adressConstraint)
            {
                result = adressConstraint.IsAllowed(deviceAdress);
            }
            else if(constraint is AdressNotConstraintAttribute  adressNotConstraint)
            {
                result = adressNotConstraint.IsAllowed(deviceAdress);
            }
            else if(constraint is FunctionConstraintAttribute  functionConstraint)
            {
                result = functionConstraint.IsAllowed((Functions) deviceAdress.mFnc);
            }
            
            else if(constraint is FanSupportedSpeedConstraintAttribute  fanConstraint)
            {
                result = fanConstraint.IsAllowed(deviceAdress, doipTable);
            }
            else if ( constraint is SensorTypeConstraintAttribute  sensorConstraint )
            {
                result = sensorConstraint.IsAllowed(deviceAdress, doipTable);
            }
            else if(constraint is SensorControlTypeConstraintAttribute  sensorConstraint1)
            {
                result = sensorConstraint1.IsAllowed(deviceAdress, doipTable);
            }
            else if( constraint is DisplayInterfaceConstraintAttribute displayInterfaceConstraint)
            {
                result = displayInterfaceConstraint.IsAllowed(deviceAdress, doipTable);
            }
            else if (constraint is PartOfGroupConstraintAttribute  partOfGroupConstraint)
            {
                result = partOfGroupConstraint.IsAllowed(deviceAdress,doipTable);
            }
            else if (constraint is NotPartOfGroupConstraintAttribute  notpartOfGroupConstraint)
            {
                result = notpartOfGroupConstraint.IsAllowed(deviceAdress,doipTable);
            }
            
            return result;

        }

       
        /// <summary>
        /// The owner interface is looked up before the function test, so a device without an owner
        /// interface is rejected even when it is not a display. A display passes only when one
        /// allowed value, cast to int, equals the interface kind.
        /// </summary>
        public static bool IsAllowed(this DisplayInterfaceConstraintAttribute displayInterfaceConstraint, TTAdres deviceAdress, DoipTable doipTable)
        {
            var parentInterface = doipTable.GetOwnerInterface<Interface>(deviceAdress);

            if (parentInterface == null)
            {
                return  false;
            }
            
            if (deviceAdress.mFnc != (uint8) Functions.Display)
            {
                return true;
            }
            
            return displayInterfaceConstraint.AllowedOnInterfase.Any(x => (int) x == parentInterface.Item2.GetKind());
        }
        
        public static bool IsAllowed(this NotPartOfGroupConstraintAttribute notpartOfGroupConstraint, TTAdres deviceAdress, DoipTable doipTable)
        {
            return !doipTable.IsPartOfGroup(deviceAdress);
        }
        
        public static bool IsAllowed(this PartOfGroupConstraintAttribute partOfGroupConstraint, TTAdres deviceAdress, DoipTable doipTable)
        {
            return doipTable.IsPartOfGroup(deviceAdress);
        }
        
        public static bool IsAllowed(this SensorControlTypeConstraintAttribute  sensorConstraint, TTAdres deviceAdress, DoipTable doipTable)
        {
            // Only Sensor and Presence addresses are restricted; every other function passes. A
            // sensor address missing from the table is rejected.
            if(deviceAdress.mFnc != (byte) Functions.Sensor && deviceAdress.mFnc != (byte) Functions.Presence){
                return true;
            }

                
            TTSensor sensor = doipTable.GetDevice<TTSensor>(deviceAdress);

            if (sensor == null)
            {
                return false;
            }
            return sensorConstraint.RequiredTypes.Any(x => x == sensor.SensorControlType);
        }
        
        public static bool IsAllowed(this SensorTypeConstraintAttribute  sensorConstraint, TTAdres deviceAdress, DoipTable doipTable)
        {
            if(deviceAdress.mFnc != (byte) Functions.Sensor && deviceAdress.mFnc != (byte) Functions.Presence){
                return true;
            }

                
            TTSensor sensor = doipTable.GetDevice<TTSensor>(deviceAdress);

            if (sensor == null)
            {
                return false;
            }
            // The required types are compared as ints with the sensor's numeric type, whereas the
            // control-type check above compares enum values directly.
            return sensorConstraint.RequiredTypes.Any(x => (int)x  == sensor.GetSensType());
        }
        
        public static bool IsAllowed(this FunctionConstraintAttribute functionConstraint, Functions deviceFunction)
        {
            return functionConstraint.Functions.Any(x => x == deviceFunction);
        }
        
        public static bool IsAllowed(this FanSupportedSpeedConstraintAttribute fanConstraint, TTAdres deviceAdress, DoipTable doipTable)
        {
            
            // Only Sensor, Presence, CoolingDevice and Ventilation addresses are checked. Among
            // those, a device the table cannot return as ISupportFan is rejected.
            if(deviceAdress.mFnc != (byte) Functions.Sensor && deviceAdress.mFnc != (byte) Functions.Presence && deviceAdress.mFnc != (byte) Functions.CoolingDevice && deviceAdress.mFnc != (byte) Functions.Ventilation){
                return true;
            }
                
            ISupportFan fanDevice = doipTable.GetDevice<ISupportFan>(deviceAdress);
            if (fanDevice == null)
            {
                return false;
            }
            return fanConstraint.RequiredTypes.Any(x => x == fanDevice.SupportedFanSpeeds);
        }
        
        /// <summary>
        /// With no device there is nothing to restrict, so the result is true. Otherwise the device
        /// needs at least one of the required operations. Enum.HasFlag with a zero-valued flag is
        /// always true, so a zero entry in RequiredTypes admits every device. An empty
        /// RequiredTypes admits none.
        /// </summary>
        public static bool IsAllowed(this SupportedOperationsAttribute localMoodConstraint, ISupportedOperationsDevice device)
        {
            if (device == null)
            {
                return true;
            }
            return localMoodConstraint.RequiredTypes.Any(x => device.SupportedOperations.HasFlag(x));
        }
        
        /// <summary>
        /// This is the address-based form of the check above. A device missing from the table, or
        /// not implementing ISupportedOperationsDevice, is allowed.
        /// </summary>
        public static bool IsAllowed(this SupportedOperationsAttribute localMoodConstraint, TTAdres deviceAdress, DoipTable doipTable)
        {
            ISupportedOperationsDevice lmdDevice = doipTable.GetDevice<ISupportedOperationsDevice>(deviceAdress);
            if (lmdDevice == null)
            {
                return true;
            }
            return localMoodConstraint.RequiredTypes.Any(x => lmdDevice.SupportedOperations.HasFlag(x));
        }

        public static bool IsAllowed(this InputSourceConstraintAttribute inputSourceContraint,InputSource source)
        {
            return inputSourceContraint.SourceConstraints.Any(x => x == source);
        }
        /// <summary>
        /// A parent function that is not in the allowed list can still pass by exception. Only the
        /// first ExceptFor address is compared with source, and later entries are not consulted.
        /// With no exceptions, a disallowed parent returns false.
        /// </summary>
        public static bool IsAllowed(this ParentFunctionConstraintAttribute parentContraint,Functions parentFunction,TTAdres source)
        {
            var isParent = parentContraint.AllowedParentFunctions.Any(x => x == parentFunction);
            if (!isParent && parentContraint.ExceptFor.Any())
            {

                return parentContraint.ExceptFor.First().Equals(source);
            }

            return isParent;

        }
        
        /// <summary>
        /// Unlike the display check, a device with no owner interface is allowed here. Otherwise
        /// the interface kind must equal one allowed value cast to int.
        /// </summary>
        public static bool IsAllowed(this InterfaceConstraintAttribute interfaceConstraint,TTAdres deviceAdress, DoipTable doipTable)
        {
            var parentInterface = doipTable.GetOwnerInterface<Interface>(deviceAdress);
            if (parentInterface == null)
            {
                return  true;
            }
            return interfaceConstraint.AllowedOnInterfase.Any(x => (int)x == parentInterface.Item2.GetKind());
        }
        public static bool IsAllowed(this MotorTypeConstraintAttribute motorTypeConstraint,TTAdres deviceAdress, DoipTable doipTable)
        {
            // Motor, AdvanceMotor and Blind addresses are checked; the dispatcher above routes
            // these same functions to this method.
            if(deviceAdress.mFnc != (byte) Functions.Motor && deviceAdress.mFnc != (byte) Functions.AdvanceMotor &&deviceAdress.mFnc != (byte) Functions.Blind){
                return true;
            }
                
            // A motor-type address whose table entry is not a TTMotorBase is rejected. A found
            // motor passes when its function type is one of the required types.
            TTMotorBase motorDevice = doipTable.GetDevice<TTMotorBase>(deviceAdress);

            if (motorDevice == null)
            {
                return false;
            }
            return motorTypeConstraint.RequiredTypes.Any(x => x == motorDevice.getMotorFunctionType());
        }
        /// <summary>
        /// Membership uses TTAdres.Equals, so the result depends on how addresses define equality.
        /// </summary>
        public static bool IsAllowed(this AdressConstraintAttribute adressConstraint,TTAdres deviceAdress)
        {
            return adressConstraint.Adressess.Any(x => x.Equals(deviceAdress));
        }
        /// <summary>
        /// This is the exact negation of the address membership test above. An empty address list
        /// therefore allows every address.
        /// </summary>
        public static bool IsAllowed(this AdressNotConstraintAttribute adressConstraint,TTAdres deviceAdress)
        {
            return !adressConstraint.Adressess.Any(x => x.Equals(deviceAdress));
        }

        

        /// <summary>
        /// This is the device-based fan check used by the view-aware overload. A null device passes
        /// here, whereas the address-based form rejects an address that cannot be resolved to a fan
        /// device.
        /// </summary>
        public static bool IsAllowed(this FanSupportedSpeedConstraintAttribute fanSupportedSpeedConstraintAttribute, ISupportFan ventilation)
        {
            if (ventilation == null)
            {
                return true;
            }

            return fanSupportedSpeedConstraintAttribute.RequiredTypes.Any(x => x == ventilation.SupportedFanSpeeds);
        }
    }
}
