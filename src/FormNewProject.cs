/*
 * Shows a form holding one picture box with no image set.
 */
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    public partial class FormNewProject : Form
    {
        public FormNewProject()
        {
            InitializeComponent();
        }
    }
}
