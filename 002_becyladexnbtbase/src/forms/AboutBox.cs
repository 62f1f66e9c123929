using System;
using System.Reflection;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Shows product name, version and company as the program reports them elsewhere
    /// (Application.ProductName, ProductVersion, CompanyName), with copyright and description from
    /// the attributes of the program's assembly.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Text = String.Format("About {0}", Application.ProductName);
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = String.Format("Version {0}", Application.ProductVersion);
            labelCopyright.Text = AssemblyCopyright;
            labelCompanyName.Text = Application.CompanyName;
            textBoxDescription.Text = AssemblyDescription;
        }

        #region Assembly Attribute Accessors

        private static Assembly ProgramAssembly => typeof(AboutBox).Assembly;

        private static T Attribute<T>() where T : Attribute
        {
            object[] attributes = ProgramAssembly.GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0 ? null : (T)attributes[0];
        }

        public string AssemblyDescription => Attribute<AssemblyDescriptionAttribute>()?.Description ?? "";

        public string AssemblyCopyright => Attribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";

        #endregion
    }
}
