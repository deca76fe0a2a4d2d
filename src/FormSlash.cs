using System;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Splash screen shown while the main window loads. The caller keeps the UI thread busy
    /// between Show and Close, so the window paints itself as soon as it becomes visible.
    /// </summary>
    public partial class FormSlash : Form
    {
        public FormSlash()
        {
            InitializeComponent();
        }

        private void FormSlash_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Refresh();
            }
        }
    }
}
