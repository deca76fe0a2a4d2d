/*
 * Fills the about dialog at construction: the caption and product label take the executing
 * assembly's title, or its name when the title attribute is absent or empty, and the version label
 * shows the assembly's version number.
 */
using System.Reflection;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    public partial class FormAboutBox : Form
    {
        public FormAboutBox()
        {
            // Must run first, because the labels are created here and setting their Text earlier
            // would hit null fields.
            InitializeComponent();
            this.Text = "A propos de " + AssemblyTitle;
            this.labelProductName.Text = AssemblyTitle;
            this.labelVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        /// <summary>
        /// The assembly title, or the assembly name when the title attribute is missing or blank.
        /// </summary>
        private string AssemblyTitle
        {
            get
            {
                Assembly asm = Assembly.GetExecutingAssembly();
                // Passing false skips inherited attributes, and only the first title attribute
                // found is read.
                object[] attributes = asm.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return asm.GetName().Name;
            }
        }
    }
}
