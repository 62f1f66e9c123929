using System;
using System.Collections.Generic;
using System.Windows.Forms;
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms;
using be.cyladex.nbtbase.WorkspaceContext;
using be.cyladex.nbtfile.devices;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.Extensions;
using be.cyladex.nbtfile.doip.motors;
using be.cyladex.nbtfile.exceptions;
using be.cyladex.prosoft.forms;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// The New and Edit buttons of a function selector open the editor of the selected function,
    /// the same editors the function list opens. Each returns the device the editor confirmed
    /// (GetNewDevice), or null when it was cancelled (Edit of a dimmer group or a constant light
    /// control: null, their editors put it into the table). A function without an editor here throws
    /// NotSupportedException; the TryHandle variant returns null for it instead.
    /// </summary>
    public static class FunctionSelectorButtonHandler
    {
        /// <summary>The functions that have an editor here.</summary>
        private static readonly HashSet<int> EditorFunctions = new HashSet<int>
        {
            (int)Functions.MTG, (int)Functions.TWG, (int)Functions.DIMG, (int)Functions.BTW, (int)Functions.RGBG, (int)Functions.CLC,
            (int)Functions.VENTILATION_ENGINE, (int)Functions.ASC, (int)Functions.LMD, (int)Functions.TLM, (int)Functions.STEP,
            (int)Functions.MTRFNC, (int)Functions.CALC, (int)Functions.PROCESFNC, (int)Functions.IF_ELSE, (int)Functions.TIMFNC,
            (int)Functions.FANFNC, (int)Functions.TRANS, (int)Functions.MTN, (int)Functions.FLAG, (int)Functions.MAPS, (int)Functions.ALARM, (int)Functions.EMAIL, (int)Functions.GMD,
            (int)Functions.CONDITION, (int)Functions.VENTILATION_SYS, (int)Functions.VideoAudioDoorPhone, (int)Functions.RGB,
        };

        /// <summary>
        /// Creates a device of the function on the active central unit. validDevices, when it is
        /// the selector's list of allowed addresses, gets the new device's address so the
        /// selector can show and select it.
        /// </summary>
        public static TTDevice Handle_New_Press(DoipTable table, FormList formList, int fnc, object validDevices)
        {
            var manager = ProsoftWorkspaceContext.Current.DoipTableManager;
            byte cu = ProsoftWorkspaceContext.Current.ActiveCentralUnit.Nr;
            TTDevice device;
            switch (fnc)
            {
                case (int)Functions.MTG:
                    device = Show(new FormMotorGroup { FrmList = formList, MotorGroup = manager.CreateMotorGroup(cu) }, f => f.GetNewDevice());
                    break;
                case (int)Functions.TWG:
                    device = Show(new FormTWGroup { FrmList = formList, TwGroup = manager.CreateTwGroup(cu) }, f => f.GetNewDevice());
                    break;
                case (int)Functions.DIMG:
                    device = Show(new FormDimGroup { FrmList = formList, DimGroup = manager.CreateDimmerGroup(cu) }, f => f.GetNewDevice());
                    break;
                case (int)Functions.BTW:
                    device = Show(new FormTunableWhite(formList) { BasicTcDimmer = manager.CreateBasicTcDimmer(cu) }, f => f.GetNewDevice());
                    break;
                case (int)Functions.RGBG:
                    device = Show(new FormRgbGroup { FrmList = formList, RgbDimmerGroup = manager.CreateRgbGroup(cu) }, f => f.GetNewDevice());
                    break;
                case (int)Functions.CLC:
                    device = Show(new FormCLC(formList) { TTCLCFunction = manager.CreateCLCFunction(cu) }, f => f.GetNewDevice());
                    break;
                case (int)Functions.VENTILATION_ENGINE:
                    var ve = manager.CreateVentilationEngine(cu);
                    // A new engine gets VENTILATION_SYS as its output function, as in the list.
                    ve.Output.mFnc = (int)Functions.VENTILATION_SYS;
                    device = Show(new FormVentilationEngine(formList) { VentilationEngine = ve }, f => f.GetNewDevice());
                    break;
                default:
                    device = Open(formList, fnc, null);
                    break;
            }

            if (device != null && validDevices is List<TTAdres> valid && !valid.Contains(device.Address))
                valid.Add(device.Address);
            return device;
        }

        /// <summary>
        /// Opens the editor of the device at (central unit, function, load). Throws
        /// DeviceNotFoundException when the table has no such device.
        /// </summary>
        public static TTDevice Handle_Edit_Press(DoipTable table, FormList formList, int fnc, int load, int centralUnit)
        {
            // A function without an editor is refused before its device is looked for: the main
            // window's tree opens its own editors (options, inputs) on NotSupportedException.
            if (!EditorFunctions.Contains(fnc))
                throw new NotSupportedException("No editor for function " + fnc);
            var device = table.GetDevice<TTDevice>(new TTAdres((byte)centralUnit, (byte)fnc, (short)load), true);
            switch (fnc)
            {
                case (int)Functions.MTG:
                    return Show(new FormMotorGroup { FrmList = formList, MotorGroup = (TTMotorGroup)device }, f => f.GetNewDevice());
                case (int)Functions.TWG:
                    return Show(new FormTWGroup { FrmList = formList, TwGroup = (TTTCDimmerGroup)device }, f => f.GetNewDevice());
                // The dimmer group's and the constant light control's OK put the device into the
                // table themselves; the list adds what Edit returns, and has no add for these.
                case (int)Functions.DIMG:
                    return Show(new FormDimGroup { FrmList = formList, DimGroup = (TTDimGroup)device }, f => null);
                case (int)Functions.BTW:
                    return Show(new FormTunableWhite(formList) { BasicTcDimmer = (TTBasicTcDimmer)device }, f => f.GetNewDevice());
                case (int)Functions.RGBG:
                    return Show(new FormRgbGroup { FrmList = formList, RgbDimmerGroup = (TTRgbDimmerGroup)device }, f => f.GetNewDevice());
                case (int)Functions.CLC:
                    return Show(new FormCLC(formList) { TTCLCFunction = (TTCLCFunction)device }, f => null);
                case (int)Functions.VENTILATION_ENGINE:
                    return Show(new FormVentilationEngine(formList) { VentilationEngine = (TTVentilationEngine)device }, f => f.GetNewDevice());
                default:
                    return Open(formList, fnc, device);
            }
        }

        /// <summary>
        /// For the main window: the editors get a function list of the given type as parent.
        /// </summary>
        public static TTDevice Handle_Edit_Press(DoipTable table, FormMain formMain, int fnc, int load, int centralUnit, int listType)
        {
            using (var formList = new FormList(formMain, listType))
            {
                return Handle_Edit_Press(table, formList, fnc, load, centralUnit);
            }
        }

        /// <summary>
        /// As Handle_Edit_Press, but a function without an editor or a device that is not in the
        /// table gives null.
        /// </summary>
        public static TTDevice TryHandle_Edit_Press(DoipTable table, FormList formList, int fnc, int load, int centralUnit)
        {
            try
            {
                return Handle_Edit_Press(table, formList, fnc, load, centralUnit);
            }
            catch (NotSupportedException)
            {
                return null;
            }
            catch (DeviceNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// The editors that take the device (null for a new one) in their constructor.
        /// </summary>
        private static TTDevice Open(FormList formList, int fnc, TTDevice device)
        {
            switch (fnc)
            {
                case (int)Functions.ASC:
                    return OpenAstroClock(formList, device);
                case (int)Functions.LMD:
                case (int)Functions.TLM:
                case (int)Functions.STEP:
                    return Show(new FormLMD((byte)fnc, (TTLocalMood)device, formList), f => f.GetNewDevice());
                // A motor output shares the motor functions' number (6) and has no editor here.
                case (int)Functions.MTRFNC when !(device is TTMotor):
                    return Show(new FormMotors((TTMotorFnc)device, formList), f => f.GetNewDevice());
                case (int)Functions.CALC:
                    return Show(new FormCalculation((TTCalculation)device, formList), f => f.GetNewDevice());
                case (int)Functions.PROCESFNC:
                case (int)Functions.IF_ELSE:
                case (int)Functions.TIMFNC:
                case (int)Functions.FANFNC:
                case (int)Functions.TRANS:
                case (int)Functions.MTN:
                    return Show(new FormTwoFnc(device, formList, fnc), f => f.GetNewDevice());
                case (int)Functions.FLAG:
                    return Show(new FormFlag((TTFlag)device, formList), f => f.GetNewDevice());
                case (int)Functions.MAPS:
                case (int)Functions.ALARM:
                case (int)Functions.EMAIL:
                    return Show(new FormMessage(device, formList), f => f.GetNewDevice());
                case (int)Functions.GMD:
                    return Show(new FormGMD((TTGeneralMood)device, formList), f => f.GetNewDevice());
                case (int)Functions.CONDITION:
                    return Show(new FormCondition((TTCondition)device, formList), f => f.GetNewDevice());
                case (int)Functions.VENTILATION_SYS:
                    return Show(new FormVentilation((TTFan)device, formList), f => f.GetNewDevice());
                case (int)Functions.VideoAudioDoorPhone:
                    return Show(new FormIPCamera(formList, (TTVideoDoorPhone)device), f => f.GetNewDevice());
                case (int)Functions.RGB:
                    return Show(new FormRGB((TTRGBDimmer)device, formList), f => f.NewDevice);
                default:
                    throw new NotSupportedException("No editor for function " + fnc);
            }
        }

        /// <summary>
        /// Apart from Open: FormAstroClock holds a System.Device type, which a runtime without that
        /// assembly (Mono) cannot load, and then only this editor fails, not every other one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static TTDevice OpenAstroClock(FormList formList, TTDevice device)
        {
            var astroClockForm = new FormAstroClock((TTAstroClock)device, formList);
            // The astro clock form may dispose itself while it is built.
            return astroClockForm.IsDisposed ? null : Show(astroClockForm, f => f.GetNewDevice());
        }

        private static TTDevice Show<T>(T form, Func<T, TTDevice> result) where T : Form
        {
            using (form)
            {
                form.ShowDialog();
                return result(form);
            }
        }
    }
}
