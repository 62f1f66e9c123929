using System.Drawing;

namespace be.cyladex.nbtbase.Classes
{
    /// <summary>
    /// One function of a room of an Opus or Pentus table, as shown for selection.
    /// </summary>
    public class ItemSelectionFunctionItemViewModel
    {
        public bool IsVisible { get; set; }
        public string FunctionName { get; set; }
        public string FunctionDescription { get; set; }
        public string CategoryType { get; set; }
        public bool IsPasscodeProtected { get; set; }

        /// <summary>
        /// A check mark when a permission rule protects the function, else null.
        /// </summary>
        public Image ProtectedImage { get; set; }

        public bool IsReadOnly { get; set; }

        /// <summary>
        /// The table function this row stands for.
        /// </summary>
        public object Model { get; set; }

        public int OrderIndex { get; set; }
    }
}
