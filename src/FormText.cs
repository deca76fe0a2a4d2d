using System;
using System.Drawing;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Editor for a text box of the drawing. The caller reads the public fields after
    /// ShowDialog, and only when ok is true.
    /// </summary>
    public partial class FormText : Form
    {
        public bool ok = false;
        public string text;
        public Font font;
        public Brush fontcolor;
        // 0 left, 1 centre, 2 right, as cTexte draws it.
        public int alignement;

        // Values being edited; they are copied back to the public fields only on OK.
        private Font _font;
        private Color _color;

        public FormText()
        {
            InitializeComponent();

            // Defaults for a new text. To edit an existing text, the caller sets the fields
            // before ShowDialog.
            text = "";
            font = new Font("Arial", 10);
            fontcolor = new SolidBrush(Color.Black);
            alignement = 0;
        }

        private void FormText_Load(object sender, EventArgs e)
        {
            // A text saved without a font or colour is shown with the defaults.
            _font = font ?? new Font("Arial", 10);
            SolidBrush solidBrush = fontcolor as SolidBrush;
            _color = (solidBrush != null) ? solidBrush.Color : Color.Black;

            textBoxText.Text = text ?? "";
            switch (alignement)
            {
                case 1:
                    rbCenter.Checked = true;
                    break;
                case 2:
                    rbRight.Checked = true;
                    break;
                default:
                    rbLeft.Checked = true;
                    break;
            }
            ShowFont();
            ShowColor();
        }

        private void buttonFont_Click(object sender, EventArgs e)
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = _font;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _font = dialog.Font;
                    ShowFont();
                }
            }
        }

        private void buttonColor_Click(object sender, EventArgs e)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = _color;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    _color = dialog.Color;
                    ShowColor();
                }
            }
        }

        private void rbAlign_CheckedChanged(object sender, EventArgs e)
        {
            textBoxText.TextAlign = GetHorizontalAlignment();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            text = textBoxText.Text;
            font = _font;
            fontcolor = new SolidBrush(_color);
            if (rbCenter.Checked)
            {
                alignement = 1;
            }
            else if (rbRight.Checked)
            {
                alignement = 2;
            }
            else
            {
                alignement = 0;
            }
            ok = true;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ok = false;
            this.DialogResult = DialogResult.Cancel;
        }

        // The text box previews the chosen font, colour and alignment.
        private void ShowFont()
        {
            labelFont.Text = _font.Name + ", " + _font.SizeInPoints.ToString() + " pt";
            textBoxText.Font = _font;
        }

        private void ShowColor()
        {
            panelColor.BackColor = _color;
            textBoxText.ForeColor = _color;
        }

        private HorizontalAlignment GetHorizontalAlignment()
        {
            if (rbCenter.Checked) return HorizontalAlignment.Center;
            if (rbRight.Checked) return HorizontalAlignment.Right;
            return HorizontalAlignment.Left;
        }
    }
}
