using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Progress window for work done on the UI thread. Nothing else pumps messages while that
    /// work runs, so each setter repaints the window itself.
    /// </summary>
    public partial class FromProgress : Form
    {
        public FromProgress()
        {
            InitializeComponent();
        }

        public string Caption
        {
            set
            {
                labelCaption.Text = value;
                Repaint();
            }
        }

        /// <summary>
        /// Percentage shown by the bar; values outside 0..100 are clamped.
        /// </summary>
        public int Value
        {
            set
            {
                if (value < 0) value = 0;
                if (value > 100) value = 100;
                progressBar1.Value = value;
                Repaint();
            }
        }

        private void Repaint()
        {
            // Before Show there is nothing on screen to refresh.
            if (!this.Visible) return;

            this.Refresh();
            Application.DoEvents();
        }
    }
}
