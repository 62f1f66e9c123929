/*
 * Contract for parsing a GUI configuration into a GUI table paired with a duplicate-image list. It
 * uses the given licenses and icon directory while parsing, and afterwards exposes a read-only
 * string map named FailedImages.
 */
using be.cyladex.guitable.guitable;
using be.cyladex.nbtbase.interfaces;
using System.Collections.Generic;
using System;
using be.cyladex.guitable.guilibrary;

namespace be.cyladex.NbtSerializers.Reader
{
    public interface IGuiConfigReader : ILogProvider
    {
        Tuple<DoipGuiTable, DuplicateGuiImageList> GetGuiTable(string configuration, List<GuiLicense> guiLicenses, string iconsDirectory);

        IReadOnlyDictionary<string, string> FailedImages { get; }
    }
}
