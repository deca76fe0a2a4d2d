/*
 * Lets the user pick one of 21 interface languages as a two-letter code. When the form loads, it
 * makes sure the shared Program.lang exists and checks the radio button matching its CodeLangue.
 * The user can then change the choice, and the Ok button ends the dialog. GetLang returns the
 * selection afterwards. Load and GetLang use the same set of codes, so an unchanged dialog returns
 * the code it opened with, except that an unknown code comes back as FR.
 */
using System;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    public partial class FormLanguage : Form
    {
        public FormLanguage()
        {
            // InitializeComponent leaves rFR checked, so GetLang returns FR if it is called before
            // Load has run.
            InitializeComponent();
        }

        /// <summary>
        /// Ends the dialog without disposing it, so the form and its checked radio button stay
        /// readable through GetLang afterwards.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // On a modal display, setting DialogResult closes the form, and the value OK lets the
            // caller tell the Ok button apart from closing the window.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// All buttons sit in groupBox1, so at most one is checked and the order of the tests does
        /// not change the result. The rGB button yields EN.
        /// </summary>
        public string GetLang()
        {
            // EN comes back only if no button is checked, which Load does not cause, since every
            // one of its branches checks a button.
            string retour = "EN";

            if (rFR.Checked)
            {
                retour = "FR";
            }
            else if (rGB.Checked)
            {
                retour = "EN";
            }
            else if (rNL.Checked)
            {
                retour = "NL";
            }
            else if (rDE.Checked)
            {
                retour = "DE";
            }
            else if (rES.Checked)
            {
                retour = "ES";
            }
            else if (rIT.Checked)
            {
                retour = "IT";
            }
            else if (rPT.Checked)
            {
                retour = "PT";
            }
            else if (rNO.Checked)
            {
                retour = "NO";
            }
            else if (rSV.Checked)
            {
                retour = "SV";
            }
            else if (rPL.Checked)
            {
                retour = "PL";
            }
            else if (rRO.Checked)
            {
                retour = "RO";
            }
            else if (rTR.Checked)
            {
                retour = "TR";
            }
            else if (rHR.Checked)
            {
                retour = "HR";
            }
            else if (rCS.Checked)
            {
                retour = "CS";
            }
            else if (rDA.Checked)
            {
                retour = "DA";
            }
            else if (rAR.Checked)
            {
                retour = "AR";
            }
            else if (rZH.Checked)
            {
                retour = "ZH";
            }
            else if (rJA.Checked)
            {
                retour = "JA";
            }
            else if (rEL.Checked)
            {
                retour = "EL";
            }
            else if (rRU.Checked)
            {
                retour = "RU";
            }
            else if (rFI.Checked)
            {
                retour = "FI";
            }
            
            return retour;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets the initial selection from the shared language object before the form is shown.
        /// </summary>
        private void FormLanguage_Load(object sender, EventArgs e)
        {
            // Creating a cLangage here gives the switch below an object to read CodeLangue from.
            if (Program.lang == null)
            {
                Program.lang = new cLangage();
            }

            // The string match is exact and case-sensitive, so "fr" or a null code falls through
            // to default.
            switch (Program.lang.CodeLangue)
            {
                case "FR":
                    rFR.Checked = true;
                    break;
                case "EN":
                    // EN maps to rGB, whose label reads EN - English.
                    rGB.Checked = true;
                    break;
                case "NL":
                    rNL.Checked = true;
                    break;
                case "DE":
                    rDE.Checked = true;
                    break;
                case "ES":
                    rES.Checked = true;
                    break;
                case "IT":
                    rIT.Checked = true;
                    break;
                case "PT":
                    rPT.Checked = true;
                    break;
                case "NO":
                    rNO.Checked = true;
                    break;
                case "SV":
                    rSV.Checked = true;
                    break;
                case "PL":
                    rPL.Checked = true;
                    break;
                case "RO":
                    rRO.Checked = true;
                    break;
                case "TR":
                    rTR.Checked = true;
                    break;
                case "HR":
                    rHR.Checked = true;
                    break;
                case "CS":
                    rCS.Checked = true;
                    break;
                case "DA":
                    rDA.Checked = true;
                    break;
                case "AR":
                    rAR.Checked = true;
                    break;
                case "ZH":
                    rZH.Checked = true;
                    break;
                case "JA":
                    rJA.Checked = true;
                    break;
                case "EL":
                    rEL.Checked = true;
                    break;
                case "RU":
                    rRU.Checked = true;
                    break;
                case "FI":
                    rFI.Checked = true;
                    break;
                // Unknown codes select French. For example, "XX" checks rFR, and GetLang then
                // returns "FR" rather than its "EN" fallback.
                default:
                    rFR.Checked = true;
                    break;
            }
        }
    }
}
