using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Quote window, opened from the basket button. The caller sets the pages of the drawing and
    /// the catalogue before ShowDialog; the quote is built from them when the window loads, one
    /// section per page, and can then be edited and exported (quote PDF, purchase order PDF, CSV).
    /// </summary>
    public partial class FormDevis : Form
    {
        public List<cElementsList> _tabelt;
        public cArticlesList _artlist;

        /// <summary>
        /// The quote shown, built by BuildDevis.
        /// </summary>
        internal cDevis devis;

        // The line shown by each grid row, in row order: each section header (a comment line)
        // followed by the section's lines.
        private readonly List<cLigneDevis> _lignes = new List<cLigneDevis>();

        // Set while the window writes into its own controls, so their events change nothing.
        private bool _filling;

        private Font _fontEntete;

        // Shown in the picture column of a section header: an empty cell would show the
        // "missing picture" cross.
        private readonly Bitmap _noImage = new Bitmap(1, 1);

        public FormDevis()
        {
            InitializeComponent();
            _fontEntete = new Font(dataGridViewDevis.Font, FontStyle.Bold);
            appliqueLangue();
        }

        private void appliqueLangue()
        {
            this.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE1");
            labelNum.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE2");
            labelDate.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE3");
            labelObs.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE4");
            groupBoxClient.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE8");
            labelNom.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE9");
            labelPrenom.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE10");
            labelAdr.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE11");
            labelCP.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE12");
            labelVille.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE13");
            labelTel.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE14");
            labelMail.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE15");
            buttonAddLine.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE19");
            buttonDeleteLine.Text = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE20");
            buttonPdf.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE1");
            buttonCommande.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE2");
            buttonCsv.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE3");
            buttonClose.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE4");
            colRef.HeaderText = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE5");
            colLib.HeaderText = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE6");
            colQte.HeaderText = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE7");
            colPU.HeaderText = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE16");
            colRemise.HeaderText = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE17") + " (%)";
            colTVA.HeaderText = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE18") + " (%)";
            colTotal.HeaderText = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE6");
        }

        private void FormDevis_Load(object sender, EventArgs e)
        {
            BuildDevis();
        }

        #region Quote

        /// <summary>
        /// Builds the quote from the pages and the catalogue, dated today, and shows it.
        /// </summary>
        internal void BuildDevis()
        {
            devis = new cDevis();
            if (_tabelt != null && _artlist != null)
                devis.FillDevisFromSchema(_tabelt, _artlist);
            // An unnamed page (one saved with an empty name) is named the way opening a project
            // names it: "Page" and its position.
            foreach (cSectionDevis s in devis.listSection)
                if (string.IsNullOrEmpty(s.sectionname))
                    s.sectionname = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " " + s.sectionid;
            _filling = true;
            dateTimePickerDate.Value = DateTime.Today;
            _filling = false;
            ReadFields();
            // The order is priced from the user's tariffs and discounts: without a user there is
            // nothing to order from.
            buttonCommande.Enabled = Program.user != null;
            FillGrid();
        }

        /// <summary>
        /// Copies the quote's own fields from the window into the quote.
        /// </summary>
        private void ReadFields()
        {
            if (devis == null) return;
            devis.devisNum = textBoxNum.Text;
            devis.devisDate = dateTimePickerDate.Value.Date;
            devis.devisObservations = textBoxObs.Text;
            devis.nomClient = textBoxNom.Text;
            devis.prenomClient = textBoxPrenom.Text;
            devis.adrClient = textBoxAdr.Text;
            devis.adr2Client = textBoxAdr2.Text;
            devis.cpClient = textBoxCP.Text;
            devis.villeClient = textBoxVille.Text;
            devis.telClient = textBoxTel.Text;
            devis.mailClient = textBoxMail.Text;
        }

        private void Fields_Changed(object sender, EventArgs e)
        {
            if (!_filling) ReadFields();
        }

        private static string Money(double m)
        {
            return Program.config.Devise.Format(m).Trim();
        }

        private static string Number(double d)
        {
            return d.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads a number typed in a cell. The currency symbol, '%' and spaces are ignored, and
        /// either '.' or ',' is taken as the decimal separator; when both appear, the last one is.
        /// </summary>
        internal static bool TryParseNumber(string text, out double value)
        {
            value = 0;
            if (text == null) return false;
            string s = text;
            string symbole = Program.config.Devise.Symbole;
            if (!string.IsNullOrEmpty(symbole)) s = s.Replace(symbole, "");
            s = s.Replace("%", "").Replace(" ", "").Replace("\u00A0", "").Replace("\u202F", "");
            int comma = s.LastIndexOf(',');
            int point = s.LastIndexOf('.');
            if (comma >= 0 && point >= 0)
                s = comma > point ? s.Replace(".", "") : s.Replace(",", "");
            if (s == "") return false;
            return Double.TryParse(Program.string2Dec(s), NumberStyles.Float, CultureInfo.CurrentCulture, out value);
        }

        private cSectionDevis SectionOf(cLigneDevis l)
        {
            return devis.listSection.Find(s => s.sectionid == l.numSection);
        }

        #endregion

        #region Grid

        /// <summary>
        /// One row per line of GetLignes: each section header, then its lines.
        /// </summary>
        private void FillGrid()
        {
            _filling = true;
            dataGridViewDevis.Rows.Clear();
            _lignes.Clear();
            _lignes.AddRange(devis.GetLignes());
            foreach (cLigneDevis l in _lignes)
                dataGridViewDevis.Rows.Add();
            for (int i = 0; i < _lignes.Count; i++)
                RenderRow(i);
            _filling = false;
            UpdateTotals();
            UpdateButtons();
        }

        private void RenderRow(int i)
        {
            cLigneDevis l = _lignes[i];
            DataGridViewRow r = dataGridViewDevis.Rows[i];
            bool wasFilling = _filling;
            _filling = true;
            if (l.ligneCommentaire)
            {
                // Section header: the page name and the section total.
                r.Cells[colRef.Index].Value = "";
                r.Cells[colLib.Index].Value = l.libelleArticle ?? "";
                r.Cells[colQte.Index].Value = "";
                r.Cells[colPU.Index].Value = "";
                r.Cells[colRemise.Index].Value = "";
                r.Cells[colTVA.Index].Value = "";
                r.Cells[colTotal.Index].Value = Money(l.totalttc);
                r.Cells[colImage.Index].Value = _noImage;
                r.ReadOnly = true;
                r.DefaultCellStyle.BackColor = SystemColors.ControlLight;
                r.DefaultCellStyle.Font = _fontEntete;
            }
            else
            {
                r.Cells[colRef.Index].Value = l.refArticle ?? "";
                r.Cells[colLib.Index].Value = l.libelleArticle ?? "";
                r.Cells[colQte.Index].Value = l.quantite.ToString(CultureInfo.CurrentCulture);
                r.Cells[colPU.Index].Value = Money(l.PUHT);
                r.Cells[colRemise.Index].Value = Number(l.remise);
                r.Cells[colTVA.Index].Value = Number(l.tva);
                r.Cells[colTotal.Index].Value = Money(l.totalttc);
                r.Cells[colImage.Index].Value = l.image ?? _noImage;
                // Lines that come from the plan keep their article and its VAT rate; a custom
                // line is typed in whole.
                r.Cells[colRef.Index].ReadOnly = !l.ligneCustom;
                r.Cells[colLib.Index].ReadOnly = !l.ligneCustom;
                r.Cells[colTVA.Index].ReadOnly = !l.ligneCustom;
                r.Height = 44;
            }
            _filling = wasFilling;
        }

        /// <summary>
        /// Writes a typed cell into its line. A value that is not a number, or out of range, is
        /// refused and the cell shows the line's value again.
        /// </summary>
        private void dataGridViewDevis_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (_filling || e.RowIndex < 0 || e.RowIndex >= _lignes.Count) return;
            cLigneDevis l = _lignes[e.RowIndex];
            if (!l.ligneCommentaire)
                SetCell(l, e.ColumnIndex, Convert.ToString(dataGridViewDevis[e.ColumnIndex, e.RowIndex].Value));
            RenderRow(e.RowIndex);
            UpdateTotals();
        }

        private void SetCell(cLigneDevis l, int col, string text)
        {
            double v;
            if (col == colRef.Index && l.ligneCustom) { l.refArticle = text; return; }
            if (col == colLib.Index && l.ligneCustom) { l.libelleArticle = text; return; }
            // A cell left as it was shown changes nothing, so a price kept at full precision
            // is not cut down to the shown decimals.
            if (col == colQte.Index)
            {
                if (text == l.quantite.ToString(CultureInfo.CurrentCulture)) return;
                if (TryParseNumber(text, out v) && v >= 0 && v <= int.MaxValue && v == Math.Floor(v)) l.quantite = (int)v;
            }
            else if (col == colPU.Index)
            {
                if (text == Money(l.PUHT)) return;
                if (TryParseNumber(text, out v)) l.PUHT = v;
            }
            else if (col == colRemise.Index)
            {
                if (text == Number(l.remise)) return;
                if (TryParseNumber(text, out v) && v >= 0 && v <= 100) l.remise = (float)v;
            }
            else if (col == colTVA.Index && l.ligneCustom)
            {
                if (text == Number(l.tva)) return;
                if (TryParseNumber(text, out v) && v >= 0 && v <= 100) l.tva = v;
            }
        }

        private void dataGridViewDevis_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void dataGridViewDevis_CurrentCellChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        private cLigneDevis CurrentLigne()
        {
            DataGridViewCell c = dataGridViewDevis.CurrentCell;
            if (c == null || c.RowIndex < 0 || c.RowIndex >= _lignes.Count) return null;
            return _lignes[c.RowIndex];
        }

        private void UpdateButtons()
        {
            cLigneDevis l = CurrentLigne();
            // Only a custom line can be deleted: the others follow the plan.
            buttonDeleteLine.Enabled = l != null && l.ligneCustom && !l.ligneCommentaire;
        }

        /// <summary>
        /// Section headers and the quote totals, after any change of a line.
        /// </summary>
        private void UpdateTotals()
        {
            foreach (cSectionDevis s in devis.listSection)
            {
                s.GetLigneEntete();
                s.updateEntete();
            }
            for (int i = 0; i < _lignes.Count; i++)
                if (_lignes[i].ligneCommentaire)
                    RenderRow(i);
            labelTotalHT.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE9") + " : " + Money(devis.getTotalHT());
            labelTotalTVA.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE10") + " : " + Money(devis.getTotalTVA());
            labelTotalTTC.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE6") + " : " + Money(devis.getTotalTTC());
            labelTotalEco.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE8") + " : " + Money(devis.getTotalEcoTax());
        }

        /// <summary>
        /// Adds an empty custom line at the end of the section of the selected row (the last
        /// section when no row is selected), at the user's default VAT rate, and selects its
        /// label for typing.
        /// </summary>
        internal cLigneDevis AddCustomLine()
        {
            dataGridViewDevis.EndEdit();
            cLigneDevis current = CurrentLigne();
            cSectionDevis section = current != null ? SectionOf(current) : null;
            if (section == null && devis.listSection.Count > 0)
                section = devis.listSection[devis.listSection.Count - 1];
            if (section == null)
            {
                section = new cSectionDevis();
                section.sectionid = 1;
                section.sectionname = "";
                devis.listSection.Add(section);
            }
            cLigneDevis l = new cLigneDevis();
            l.numSection = section.sectionid;
            l.refArticle = "";
            l.libelleArticle = "";
            l.PUHT = 0;
            l.tva = Program.user != null ? Math.Round(Program.user.TVAdefaut, Program.config.Devise.NbDecimales) : 0;
            section.liste.Add(l);
            FillGrid();
            int row = _lignes.IndexOf(l);
            dataGridViewDevis.CurrentCell = dataGridViewDevis[colLib.Index, row];
            UpdateButtons();
            return l;
        }

        /// <summary>
        /// Removes the selected custom line.
        /// </summary>
        internal void DeleteCurrentLine()
        {
            dataGridViewDevis.EndEdit();
            cLigneDevis l = CurrentLigne();
            if (l == null || !l.ligneCustom || l.ligneCommentaire) return;
            cSectionDevis section = SectionOf(l);
            if (section != null) section.liste.Remove(l);
            FillGrid();
        }

        private void buttonAddLine_Click(object sender, EventArgs e)
        {
            AddCustomLine();
            dataGridViewDevis.Focus();
            dataGridViewDevis.BeginEdit(true);
        }

        private void buttonDeleteLine_Click(object sender, EventArgs e)
        {
            DeleteCurrentLine();
        }

        #endregion

        #region Exports

        /// <summary>
        /// Writes the quote ("devis") or the supplier order ("commande") as a PDF.
        /// </summary>
        internal void ExportPdf(string file, string type)
        {
            dataGridViewDevis.EndEdit();
            ReadFields();
            devis.ExportToPdf(file, Program.user, type);
        }

        internal void ExportCsv(string file)
        {
            dataGridViewDevis.EndEdit();
            ReadFields();
            cBase.ExportBasketToExcel(ref devis, file);
        }

        /// <summary>
        /// Asks where to write the file, then writes it; the window tells where it went, or why
        /// it could not.
        /// </summary>
        private void Export(string defaultName, string filterKey, string extension, Action<string> write)
        {
            string name = defaultName;
            foreach (char c in Path.GetInvalidFileNameChars()) name = name.Replace(c, '_');
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = Program.lang.GetLabel(filterKey) + " (*." + extension + ")|*." + extension;
                sfd.DefaultExt = extension;
                sfd.AddExtension = true;
                sfd.FileName = name + "." + extension;
                if (sfd.ShowDialog(this) != DialogResult.OK || sfd.FileName == "") return;
                try
                {
                    write(sfd.FileName);
                    labelStatus.Text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE13") + sfd.FileName;
                }
                catch (Exception ex)
                {
                    labelStatus.Text = "";
                    MessageBox.Show(this, Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE14") + ex.Message, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private string DevisFileName()
        {
            string name = Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE1");
            if (name == "") name = "Devis";
            if (textBoxNum.Text.Trim() != "") name = name + "_" + textBoxNum.Text.Trim();
            return name;
        }

        private void buttonPdf_Click(object sender, EventArgs e)
        {
            Export(DevisFileName(), "FORMPANIER.PD_PRINTPAGE11", "pdf", f => ExportPdf(f, "devis"));
        }

        private void buttonCommande_Click(object sender, EventArgs e)
        {
            string name = Program.lang.GetLabel("CDEVIS.APPLIQUELANGUE1");
            if (name == "") name = "Commande";
            Export(name, "FORMPANIER.PD_PRINTPAGE11", "pdf", f => ExportPdf(f, "commande"));
        }

        private void buttonCsv_Click(object sender, EventArgs e)
        {
            Export(DevisFileName(), "FORMPANIER.PD_PRINTPAGE12", "csv", ExportCsv);
        }

        #endregion

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
