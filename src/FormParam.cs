using System;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Settings window. The designer closes itself when updatefile is no longer "" after
    /// ShowDialog.
    /// </summary>
    public partial class FormParam : Form
    {
        public string updatefile = "";

        public FormParam()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
