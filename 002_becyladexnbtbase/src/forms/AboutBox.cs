using System;
using System.Reflection;
using System.Windows.Forms;

namespace be.cyladex.nbtbase.forms
{
    /// <summary>
    /// Shows product name, version, copyright, company and description, read from the attributes
    /// of the program's assembly.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            Text = String.Format("About {0}", AssemblyTitle);
            labelProductName.Text = AssemblyProduct;
            labelVersion.Text = String.Format("Version {0}", AssemblyVersion);
            labelCopyright.Text = AssemblyCopyright;
            labelCompanyName.Text = AssemblyCompany;
            textBoxDescription.Text = AssemblyDescription;
        }

        #region Assembly Attribute Accessors

        private static Assembly ProgramAssembly => typeof(AboutBox).Assembly;

        private static T Attribute<T>() where T : Attribute
        {
            object[] attributes = ProgramAssembly.GetCustomAttributes(typeof(T), false);
            return attributes.Length == 0 ? null : (T)attributes[0];
        }

        public string AssemblyTitle
        {
            get
            {
                var title = Attribute<AssemblyTitleAttribute>()?.Title;
                return string.IsNullOrEmpty(title) ? System.IO.Path.GetFileNameWithoutExtension(ProgramAssembly.CodeBase) : title;
            }
        }

        public string AssemblyVersion => ProgramAssembly.GetName().Version.ToString();

        public string AssemblyDescription => Attribute<AssemblyDescriptionAttribute>()?.Description ?? "";

        public string AssemblyProduct => Attribute<AssemblyProductAttribute>()?.Product ?? "";

        public string AssemblyCopyright => Attribute<AssemblyCopyrightAttribute>()?.Copyright ?? "";

        public string AssemblyCompany => Attribute<AssemblyCompanyAttribute>()?.Company ?? "";

        #endregion
    }
}
