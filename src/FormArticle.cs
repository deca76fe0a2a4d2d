using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Editor for one catalogue article, with one box per value that articles.xml holds.
    /// Numbers are shown and read in the current culture, as cBase writes and reads them.
    /// </summary>
    public partial class FormArticle : Form
    {
        public bool Ok = false;
        private cArticle _art;

        public FormArticle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts from an empty article. The defaults are those cBase uses for a missing value:
        /// not a cable, size coefficient 1 and one piece per pack.
        /// </summary>
        public void NewArticle()
        {
            cArticle a = new cArticle();
            a.NbPointCable = -1;
            a.CoefTaille = 1;
            a.NbPiecePack = 1;
            a.Actif = true;
            LoadArticle(a);
            txtRef.ReadOnly = false;
        }

        /// <summary>
        /// Shows an existing article. Its Ref is read-only: the caller stores the result under the
        /// key it already had.
        /// </summary>
        public void LoadArticle(cArticle _a)
        {
            _art = _a;

            txtRef.Text = _a.Ref;
            txtRef.ReadOnly = true;
            txtEAN13.Text = _a.EAN13;
            txtLibFR.Text = GetLib(_a, "FR");
            txtLibEN.Text = GetLib(_a, "EN");
            txtLibES.Text = GetLib(_a, "ES");
            txtLibDE.Text = GetLib(_a, "DE");
            txtLibIT.Text = GetLib(_a, "IT");
            txtLibPT.Text = GetLib(_a, "PT");
            txtLongueur.Text = _a.Longueur.ToString();
            txtLargeur.Text = _a.Largeur.ToString();
            txtHauteur.Text = _a.Hauteur.ToString();
            txtPoids.Text = _a.Poids.ToString();
            txtPuissance.Text = _a.Puissance.ToString();
            txtPuissanceMax.Text = _a.PuissanceMax.ToString();
            txtPrix.Text = _a.Prix.ToString();
            txtCouleur.Text = _a.Couleur.ToString();
            txtLongueurCable.Text = _a.LongueurCable.ToString();
            txtCoefTaille.Text = _a.CoefTaille.ToString();
            txtNbPiecePack.Text = _a.NbPiecePack.ToString();
            txtNbPointCable.Text = _a.NbPointCable.ToString();
            txtNbEntrees.Text = _a.NbEntrees.ToString();
            txtNbSorties.Text = _a.NbSorties.ToString();
            txtFamille.Text = _a.TypeArticle.ToString();
            txtArticleIntegre.Text = _a.ArticleIntegre;
            txtImage.Text = _a.Image;
            txtImageDessin.Text = _a.ImageDessin;
            txtImageAllume.Text = _a.ImageAllume;
            txtPhotoSize.Text = _a.PhotoSize;
            txtUrlSheet.Text = _a.urlSheet;
            txtUrlInstruct.Text = _a.urlInstruct;
            txtLinked.Text = (_a.Linked != null) ? String.Join(";", _a.Linked) : "";
            txtLinkedInPack.Text = (_a.LinkedInPack != null) ? String.Join(";", _a.LinkedInPack) : "";
        }

        /// <summary>
        /// The edited article after OK; otherwise the article that was loaded.
        /// </summary>
        public cArticle GetArticle()
        {
            return _art;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            cArticle a = ReadArticle();
            // The form stays open on an invalid value, so it can be corrected.
            if (a == null) return;

            _art = a;
            Ok = true;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Ok = false;
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Builds a new article from the boxes, or returns null after telling which value is
        /// wrong. Actif has no box (articles.xml does not hold it) and is kept from the loaded
        /// article.
        /// </summary>
        private cArticle ReadArticle()
        {
            cArticle a = new cArticle();

            a.Ref = txtRef.Text.Trim();
            if (a.Ref == "")
            {
                MessageBox.Show("La référence est obligatoire.");
                txtRef.Focus();
                return null;
            }
            a.EAN13 = txtEAN13.Text;

            Hashtable lib = new Hashtable();
            lib.Add("FR", txtLibFR.Text);
            lib.Add("EN", txtLibEN.Text);
            lib.Add("ES", txtLibES.Text);
            lib.Add("DE", txtLibDE.Text);
            lib.Add("IT", txtLibIT.Text);
            lib.Add("PT", txtLibPT.Text);
            a.Lib = lib;

            if (!ReadDouble(txtLongueur, labLongueur, out a.Longueur)) return null;
            if (!ReadDouble(txtLargeur, labLargeur, out a.Largeur)) return null;
            if (!ReadDouble(txtHauteur, labHauteur, out a.Hauteur)) return null;
            if (!ReadDouble(txtPoids, labPoids, out a.Poids)) return null;
            if (!ReadDouble(txtPuissance, labPuissance, out a.Puissance)) return null;
            if (!ReadDouble(txtPuissanceMax, labPuissanceMax, out a.PuissanceMax)) return null;
            if (!ReadDouble(txtPrix, labPrix, out a.Prix)) return null;
            if (!ReadDouble(txtCouleur, labCouleur, out a.Couleur)) return null;
            if (!ReadDouble(txtLongueurCable, labLongueurCable, out a.LongueurCable)) return null;
            if (!ReadDouble(txtCoefTaille, labCoefTaille, out a.CoefTaille)) return null;
            if (!ReadInt(txtNbPiecePack, labNbPiecePack, out a.NbPiecePack)) return null;
            if (!ReadInt(txtNbPointCable, labNbPointCable, out a.NbPointCable)) return null;
            if (!ReadInt(txtNbEntrees, labNbEntrees, out a.NbEntrees)) return null;
            if (!ReadInt(txtNbSorties, labNbSorties, out a.NbSorties)) return null;
            if (!ReadInt(txtFamille, labFamille, out a.TypeArticle)) return null;

            a.ArticleIntegre = txtArticleIntegre.Text;
            a.Image = txtImage.Text;
            a.ImageDessin = txtImageDessin.Text;
            a.ImageAllume = txtImageAllume.Text;
            a.PhotoSize = txtPhotoSize.Text;
            a.urlSheet = txtUrlSheet.Text;
            a.urlInstruct = txtUrlInstruct.Text;
            a.Linked = SplitRefs(txtLinked.Text);
            a.LinkedInPack = SplitRefs(txtLinkedInPack.Text);

            if (_art != null)
            {
                a.Actif = _art.Actif;
            }

            return a;
        }

        private static string GetLib(cArticle _a, string codeLangue)
        {
            if (_a.Lib == null || _a.Lib[codeLangue] == null) return "";
            return _a.Lib[codeLangue].ToString();
        }

        private static bool ReadDouble(TextBox _t, Label _l, out double _v)
        {
            if (Double.TryParse(Program.string2Dec(_t.Text.Trim()), out _v)) return true;

            MessageBox.Show("Valeur numérique incorrecte : " + _l.Text);
            _t.Focus();
            return false;
        }

        private static bool ReadInt(TextBox _t, Label _l, out int _v)
        {
            if (Int32.TryParse(_t.Text.Trim(), out _v)) return true;

            MessageBox.Show("Nombre entier incorrect : " + _l.Text);
            _t.Focus();
            return false;
        }

        /// <summary>
        /// Splits ';'-separated refs, dropping blanks: "A; B;;" gives ["A","B"].
        /// </summary>
        private static List<string> SplitRefs(string _s)
        {
            List<string> values = new List<string>();
            foreach (string s in _s.Split(';'))
            {
                string value = s.Trim();
                if (value != "") values.Add(value);
            }
            return values;
        }
    }
}
