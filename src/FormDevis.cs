using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Quote window, opened from the basket button. The caller sets the pages of the drawing and
    /// the catalogue before ShowDialog.
    /// </summary>
    public partial class FormDevis : Form
    {
        public List<cElementsList> _tabelt;
        public cArticlesList _artlist;

        public FormDevis()
        {
            InitializeComponent();
            appliqueLangue();
        }

        private void appliqueLangue()
        {
            // Same caption as the basket button that opens this window.
            this.Text = Program.lang.GetLabel("FORMDESIGNER.APPLIQUELANGUE4");
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
