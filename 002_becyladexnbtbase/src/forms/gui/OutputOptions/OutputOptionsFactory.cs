using System;
using System.Linq;
using be.cyladex.nbtbase.constants;
using be.cyladex.nbtbase.forms.IInterfaces;
using be.cyladex.nbtfile.doip;
using be.cyladex.nbtfile.doip.interfaces;

namespace be.cyladex.nbtbase.forms.gui.OutputOptions
{
    /// <summary>
    /// Marks an options panel as the panel for outputs of OutputType. IsDefault: the panel used
    /// when the interface asks for no panel of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class OutputOptionsAttribute : Attribute
    {
        public OutputOptionsAttribute(Type outputType, bool isDefault)
        {
            OutputType = outputType;
            IsDefault = isDefault;
        }

        public Type OutputType { get; }

        public bool IsDefault { get; }
    }

    /// <summary>
    /// Picks and builds the options panel of an output on the output form.
    /// </summary>
    public static class OutputOptionsFactory
    {
        /// <summary>
        /// The panel type for this output on this interface, or null when the output has none.
        /// A dimmer on a DALI2 interface gets the DALI2 panel (colour and colour temperature).
        /// </summary>
        public static Type GetGetInterfaceScreenType(OutputInterface outputInterface, TTOutput output)
        {
            if (output == null) return null;
            if (output is TTDimmer && outputInterface != null && outputInterface.GetKind() == (int)Interfaces.DALI2)
                return typeof(DefaultDali2DimmerOptions);

            // The attribute is checked first: testing assignability loads a type's field types, and
            // under Mono the types holding WPF fields do not load.
            return typeof(OutputOptionsFactory).Assembly.GetTypes()
                .Where(t => t.IsDefined(typeof(OutputOptionsAttribute), false) && typeof(TTInterfaceScreenPart).IsAssignableFrom(t) && !t.IsAbstract)
                .SelectMany(t => t.GetCustomAttributes(typeof(OutputOptionsAttribute), false).Cast<OutputOptionsAttribute>()
                    .Where(a => a.IsDefault && a.OutputType.IsInstanceOfType(output))
                    .Select(a => t))
                .FirstOrDefault();
        }

        /// <summary>
        /// A new panel for this output, already bound to the interface and the output; null when
        /// the output has no panel.
        /// </summary>
        public static TTInterfaceScreenPart GetInterfaceScreen(OutputInterface outputInterface, TTOutput output)
        {
            var type = GetGetInterfaceScreenType(outputInterface, output);
            if (type == null) return null;

            var screen = (TTInterfaceScreenPart)Activator.CreateInstance(type);
            type.GetProperty("TTinterface")?.SetValue(screen, outputInterface);
            screen.DataModel = output;
            return screen;
        }
    }
}
