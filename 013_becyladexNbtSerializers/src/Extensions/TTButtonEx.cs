/*
 * Maps buttons to and from the integer type codes 1–14, and tells whether a button is a digital
 * input or needs a feedback LED. GetButtonType and CreateButton are inverse tables, so a new
 * button class needs a case in both. The two LED helpers read a button's sets through
 * GetAllFunctionSets and filter them on NbtType and mFnc.
 */
using be.cyladex.nbtbase.classes;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.buttons;
using System;
using System.Linq;

namespace be.cyladex.NbtSerializers.Extensions
{
    public static class TTButtonEx
    {
        /// <summary>
        /// True only for the five classes listed; every other button gives false, and so does null,
        /// because a type pattern never matches null.
        /// </summary>
        public static bool IsDigitalInput(this TTButton button)
        {
            switch (button)
            {
                case MotionDetectorButton button_: return true;
                case DigitalInputButton button_: return true;
                case DigitalInputRemoteButton button_: return true;
                case DigitalInputButtonWithFeedbackAndRemote button_: return true;
                case DigitalInputButtonWithFeedback button_: return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Type patterns are tried from top to bottom, so if one listed class derives from another,
        /// the earlier case decides the code. For example, a CoupleButton yields 8.
        /// </summary>
        public static int GetButtonType(this TTButton button)
        {
            switch (button)
            {
                case ButtonOnlyButton button_: return 1;
                case OldDigitalInputRemoteButton button_: return 9;
                case OldDigitalInputButton button_: return 11;
                case CardSoftButton button_: return 12;
                case PulseCounterButton button_: return 6;
                case DigitalInputButton button_: return 2;
                case MotionDetectorButton button_: return 10;
                case NoOptionsButton button_: return 3;
                case RemoteOnlyButton button_: return 4;
                case TouchPanelButton button_: return 5;
                case DigitalInputRemoteButton button_: return 7;
                case CoupleButton button_: return 8;
                case DigitalInputButtonWithFeedback button_: return 13;
                case DigitalInputButtonWithFeedbackAndRemote button_: return 14;
            }
            throw new NotImplementedException($"Mapping for button of type {button.GetType()?.ToString()} is not provided in the Nbt serializer");
        }

        /// <summary>
        /// Inverse of GetButtonType: code 8, for example, builds a new CoupleButton. The
        /// constructors take deviceType, load and centralUnit in that order, which differs from
        /// this method's parameter order. Only Name and IndexOnInterface are set afterwards. Any
        /// code outside 1–14, including 0, reaches the throw.
        /// </summary>
        public static TTButton CreateButton(this int buttonType, int indexOnInterface, Byte deviceType, Byte centralUnit, Int16 load, String name)
        {
            switch (buttonType)
            {
                case 1: return new ButtonOnlyButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 2: return new DigitalInputButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 3: return new NoOptionsButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 4: return new RemoteOnlyButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 5: return new TouchPanelButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 6: return new PulseCounterButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 7: return new DigitalInputRemoteButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 8: return new CoupleButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 9: return new OldDigitalInputRemoteButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 10: return new MotionDetectorButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 11: return new OldDigitalInputButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 12: return new CardSoftButton(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 13: return new DigitalInputButtonWithFeedback(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
                case 14: return new DigitalInputButtonWithFeedbackAndRemote(deviceType, load, centralUnit) { Name = name, IndexOnInterface = indexOnInterface };
            }
            throw new NotImplementedException($"Cannot map button type {buttonType} to the correct class type. Please add mapping");
        }

        /// <summary>
        /// Three steps decide the result. A CoupleButton with IsCoupled 3 needs no LED unless its
        /// Kort mFnc is 6. Apart from that, only CoupleButton, TouchPanelButton and the two
        /// feedback digital inputs can need one. Those need one only when a set of NbtType "k" or
        /// "l" has a nonzero mFnc. The &amp;&amp; chain reads Kort only after the cast succeeded.
        /// </summary>
        public static bool IsFeedbackLedRequired(this TTButton button)
        {
            var coupleButton = button as CoupleButton;
            if (coupleButton != null &&
                coupleButton.IsCoupled == 3 &&
                button.Kort.mFnc != 6
                )
            {
                return false;
            }
            if (!(button is CoupleButton) && !(button is TouchPanelButton) && !(button is DigitalInputButtonWithFeedback) && !(button is DigitalInputButtonWithFeedbackAndRemote)) return false;
            // Example: a TouchPanelButton whose only nonzero set is of NbtType "l" gives true; if
            // all its "k" and "l" sets have mFnc 0, it gives false.
            return button.GetAllFunctionSets().Where(x => x.NbtType == "k" || x.NbtType == "l").Where(x => x.mFnc != 0).Any();
        }

        /// <summary>
        /// Sorting on a bool puts true first, so active "k" sets come first, and the stable sort
        /// keeps GetAllFunctionSets order among ties. A set of another NbtType can be returned when
        /// no "k" set is active. First throws InvalidOperationException when no set has a nonzero
        /// mFnc; once IsFeedbackLedRequired has returned true, at least one such set exists.
        /// </summary>
        public static TTFncSet GetFeedbackLedFunctionSet(this TTButton button)
        {
            return button.GetAllFunctionSets().Where(x => x.mFnc != 0).OrderByDescending(x => x.NbtType == "k").First();
        }
    }
}
