/*
 * Models a customer quote. FillDevisFromSchema builds one cSectionDevis per schema tab and hands
 * each tab, with the article base, to that section's own FillDevisFromSchema. The total methods
 * add up the matching per-section figures, so they reflect whatever sections exist when they are
 * called. ExportToPdf writes the sections as a seven-column PDF table followed by a totals table.
 * The "devis" type prints sale prices, and any other type prints purchase prices; "commande" is
 * the only other type that lists lines. The nested ITextEvents draws the company block, a title
 * block and the footer on every page, reading the client fields of the same cDevis.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using iTextSharp.text.pdf;

namespace Easy_Connect_Designer
{
    public class cDevis
    {
        /// <summary>
        /// Printed as the quote date in the page header. Left at default(DateTime), the header
        /// shows the print time instead.
        /// </summary>
        public DateTime devisDate;
        /// <summary>
        /// Appended after "N°" in the quote title only when it is not null or empty.
        /// </summary>
        public string devisNum;
        /// <summary>
        /// Printed under the totals of a quote when it is not null or empty. Other types leave it
        /// out.
        /// </summary>
        public string devisObservations;
        /// <summary>
        /// These client fields feed the quote header block, joined in pairs with a space: first
        /// name and name, the two address lines, postcode and town. A null field prints as nothing.
        /// </summary>
        public string nomClient;
        public string prenomClient;
        public string adrClient;
        public string adr2Client;
        public string cpClient;
        public string villeClient;
        public string telClient;
        public string mailClient;

        /// <summary>
        /// One entry per schema tab, in the order FillDevisFromSchema received them. Every total,
        /// GetLignes and ExportToPdf walk this list.
        /// </summary>
        public List<cSectionDevis> listSection;

        public cDevis()
        {
            listSection = new List<cSectionDevis>();
        }

        /// <summary>
        /// initialise une section du devis par onglet du schéma
        /// </summary>
        /// <param name="_telt"></param>
        /// <param name="_baseArticle"></param>
        public void FillDevisFromSchema(List<cElementsList> _telt,
            cArticlesList _baseArticle)
        {
            // Section ids follow tab order from 1, so three tabs get ids 1, 2 and 3. listSection
            // is not cleared, so a second call appends more sections whose ids start again at 1.
            int _sectionid = 1;
            foreach (cElementsList _Section in _telt)
            {
                cSectionDevis _c = new cSectionDevis();
                _c.sectionname = _Section.tabname;
                _c.sectionid = _sectionid;
                // The section fills its own lines from the tab before it is added, so it is
                // complete once it is in the list.
                _c.FillDevisFromSchema(_Section, _baseArticle);
                listSection.Add(_c);
                _sectionid += 1;
            }
        }

        /// <summary>
        /// Flattens the quote: each section contributes its heading line from GetLigneEntete, then
        /// its lines. Numbering restarts at 1 per section and is written into the line objects
        /// themselves. For example, a section with lines A and B followed by a section with line C
        /// gives heading, A=1, B=2, heading, C=1.
        /// </summary>
        public List<cLigneDevis> GetLignes()
        {
            var lignes = new List<cLigneDevis>();
            foreach (cSectionDevis _c in listSection)
            {
                // On ajoute le titre de la section
                lignes.Add(_c.GetLigneEntete());

                // On ajoute les lignes de la section
                int _numLigne = 1;
                foreach (cLigneDevis _ligne in _c.liste)
                {
                    _ligne.numLigne = _numLigne;
                    lignes.Add(_ligne);
                    _numLigne++;
                }
            }
            return lignes;
        }


        /// <summary>
        /// Each total below is the plain sum of one per-section figure and is 0 when there are no
        /// sections. No rounding happens here; ExportToPdf rounds to two decimals only when
        /// printing.
        /// </summary>
        public double getTotalHT()
        {
            double _total = 0;
            foreach (cSectionDevis _c in listSection)
            {
                _total = _total + _c.getTotalHT();
            }

            return _total;
        }

        public double getMargeTotale()
        {
            double _total = 0;
            foreach (cSectionDevis _c in listSection)
            {
                _total = _total + _c.getMargeTotale();
            }

            return _total;
        }

        public double getTotalTVA()
        {
            double _total = 0;
            foreach (cSectionDevis _c in listSection)
            {
                _total = _total + _c.getTotalTVA();
            }

            return _total;
        }

        public double getTotalEcoTax()
        {
            double _total = 0;
            foreach (cSectionDevis _c in listSection)
            {
                _total = _total + _c.getTotalEcoTax();
            }

            return _total;
        }

        public double getTotalTTC()
        {
            double _total = 0;
            foreach (cSectionDevis _c in listSection)
            {
                _total = _total + _c.getTotalTTC();
            }

            return _total;
        }

        /// <summary>
        /// The HT purchase total under remise1, as each section computes it. ExportToPdf prints
        /// this instead of the sale total for every type other than "devis".
        /// </summary>
        public double getTotalAchatHTRem1()
        {
            double _total = 0;
            foreach (cSectionDevis _c in listSection)
            {
                _total = _total + _c.GetTotalAchatHTRem1();
            }

            return _total;
        }

        /// <summary>
        /// Summed the same way, from each section's GetTotalAchatTTCRem1.
        /// </summary>
        public double getTotalAchatTTCRem1()
        {
            double _total = 0;
            foreach (cSectionDevis _c in listSection)
            {
                _total = _total + _c.GetTotalAchatTTCRem1();
            }

            return _total;
        }

        /// <summary>
        /// Génère un devis PDF
        /// </summary>
        /// <param name="filepath"></param>
        /// <param name="user"></param>
        public void ExportToPdf(string filepath, cUser user, string type = "devis")
        {
            // création du document pdf (format, marges gauches/droites,haut,bas)
            iTextSharp.text.Document doc = new iTextSharp.text.Document(
                iTextSharp.text.PageSize.A4, 10f, 10f, 170f, 10f);

            // création du flux du document pdf
            System.IO.FileStream fs = new System.IO.FileStream(filepath, System.IO.FileMode.Create);

            // gestion des fonds de pages
            PdfWriter writer = PdfWriter.GetInstance(doc, fs);
            // The handler is attached before doc.Open() so that its OnOpenDocument runs and
            // prepares the font and drawing surface OnEndPage uses. It draws its header inside the
            // 170-point top margin given to the Document above, and FileMode.Create replaces any
            // file already at filepath.
            writer.PageEvent = new ITextEvents(user, this, type);

            // Ouverture du document
            doc.Open();

            // création des polices de caractères
            iTextSharp.text.Font fontCell = iTextSharp.text.FontFactory.GetFont("Helvetica", 8);
            // Headings, section names and totals use the bold size-8 font; item cells use the
            // plain one.
            iTextSharp.text.Font fontTitle = iTextSharp.text.FontFactory.GetFont("Helvetica", 8,
                iTextSharp.text.Font.BOLD);
            // Création du tableau
            int tbcols = 7;
            // Both the item table and the totals table have seven columns, so every row must
            // receive exactly seven cells.
            PdfPTable tb = new PdfPTable(tbcols);

            // Widths are relative, 28 units in all, so the 14-unit description column takes half
            // the table and each 2-unit column one fourteenth.
            float[] widths = new float[] {
                2f, 14f, 2f, 2f, 2f, 3f, 3f
            };
            tb.SetWidths(widths);
            // Percent of the space between the 10-point left and right margins.
            tb.WidthPercentage = 100;

            // Entetete du tableau
            tb.AddCell(new iTextSharp.text.Phrase(
                Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE5"),
                fontTitle));
            // The first five headings are the same for every type.
            tb.AddCell(new iTextSharp.text.Phrase(
                Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE6"),
                fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase(
                Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE7"),
                fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase(
                Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE16"),
                fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase(
                Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE17"),
                fontTitle));
            // Only the sixth and seventh headings depend on type: a quote uses its own labels, and
            // every other type uses the order labels.
            if (type == "devis")
            {
                tb.AddCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE18"),
                    fontTitle));
                tb.AddCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE6"),
                    fontTitle));
            }
            else
            {
                tb.AddCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("CDEVIS.APPLIQUELANGUE2"),
                    fontTitle));
                tb.AddCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE9"),
                    fontTitle));
            }

            // Each section opens with a full row of seven cells: a blank, the section name in
            // bold, then five blanks. PdfPTable fills cells left to right and wraps every seven,
            // so the count keeps later rows in their columns.
            foreach (cSectionDevis _c in listSection)
            {
                // ligne du titre de section
                tb.AddCell(new iTextSharp.text.Phrase("", fontCell));
                // A null section name becomes an empty cell, so the row still gets its second
                // cell.
                if (_c.sectionname == null)
                {
                    tb.AddCell(new iTextSharp.text.Phrase("", fontCell));
                }
                else
                {
                    tb.AddCell(new iTextSharp.text.Phrase(_c.sectionname, fontTitle));
                }
                tb.AddCell(new iTextSharp.text.Phrase("", fontCell));
                tb.AddCell(new iTextSharp.text.Phrase("", fontCell));
                tb.AddCell(new iTextSharp.text.Phrase("", fontCell));
                tb.AddCell(new iTextSharp.text.Phrase("", fontCell));
                tb.AddCell(new iTextSharp.text.Phrase("", fontCell));

                // Each line adds exactly seven cells in the branch that matches it. For
                // "commande", lines flagged ligneCustom are skipped. A type that is neither
                // "commande" nor "devis" prints section rows with no lines under them.
                foreach (cLigneDevis _l in _c.liste)
                {
                    if ((type == "commande") && (!_l.ligneCustom))
                    {
                        tb.AddCell(new iTextSharp.text.Phrase(_l.refArticle, fontCell));
                        // A null description becomes an empty phrase, keeping the row at seven
                        // cells.
                        if (_l.libelleArticle == null)
                            tb.AddCell(new iTextSharp.text.Phrase("", fontCell));
                        else
                            tb.AddCell(new iTextSharp.text.Phrase(_l.libelleArticle, fontCell));
                        tb.AddCell(new iTextSharp.text.Phrase(_l.quantite.ToString(), fontCell));
                        tb.AddCell(new iTextSharp.text.Phrase(_l.PUHT.ToString(), fontCell));
                        // Order rows show the current Program.user.remise1 on every line, next to
                        // the line's purchase price and total derived from it.
                        tb.AddCell(new iTextSharp.text.Phrase(Program.user.remise1.ToString(), fontCell));
                        tb.AddCell(new iTextSharp.text.Phrase(_l.GetPAchatHTRem1().ToString(), fontCell));
                        tb.AddCell(new iTextSharp.text.Phrase(_l.GetTotalAchatHTRem1().ToString(), fontCell));
                    }
                    if (type == "devis")
                    {
                        tb.AddCell(new iTextSharp.text.Phrase(_l.refArticle, fontCell));
                        if (_l.libelleArticle == null)
                            tb.AddCell(new iTextSharp.text.Phrase("", fontCell));
                        else
                            tb.AddCell(new iTextSharp.text.Phrase(_l.libelleArticle, fontCell));
                        tb.AddCell(new iTextSharp.text.Phrase(_l.quantite.ToString(), fontCell));
                        tb.AddCell(new iTextSharp.text.Phrase(_l.PUHT.ToString(), fontCell));
                        // Quote rows show each line's own discount, VAT and TTC total, without the
                        // two-decimal rounding applied to the totals.
                        tb.AddCell(new iTextSharp.text.Phrase(_l.remise.ToString(), fontCell));
                        tb.AddCell(new iTextSharp.text.Phrase(_l.tva.ToString(), fontCell));
                        tb.AddCell(new iTextSharp.text.Phrase(_l.totalttc.ToString(), fontCell));
                    }
                }
            }

            // Ajout du tableau au document pdf
            doc.Add(tb);

            // Ajout d'un tableau de totaux avant la fermeture du document
            tb = new PdfPTable(tbcols);
            // Using the same widths puts each total's label and value under the item table's last
            // two columns.
            tb.SetWidths(widths);
            tb.DefaultCell.Border = 0;
            tb.WidthPercentage = 100;
            // Fourteen borderless cells, two of them holding a single space, form two empty rows
            // of seven between the item table and the totals.
            tb.AddCell(new iTextSharp.text.Phrase(" ", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase(" ", fontTitle));

            //TOTAL HT
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            // Each totals row is five blanks followed by a label and a value, so labels land in
            // column six and values in column seven.
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase(
                Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE9") + " : ", fontTitle));
            // A quote totals sale prices HT. Any other type totals purchase prices after remise1.
            // Both are rounded to two decimals only for display.
            if (type == "devis")
            {
                tb.AddCell(new iTextSharp.text.Phrase(System.Math.Round(getTotalHT(), 2).ToString(), fontTitle));
            }
            else
            {
                tb.AddCell(new iTextSharp.text.Phrase(System.Math.Round(getTotalAchatHTRem1(), 2).ToString(), fontTitle));
            }

            // These five blanks start the second totals row.
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));

            //TOTAL TVA
            if (type == "devis")
            {
                tb.AddCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE10") + " : ", fontTitle));
                // The quote's VAT total is summed from the sections, not recomputed from the HT
                // total.
                tb.AddCell(new iTextSharp.text.Phrase(System.Math.Round(getTotalTVA(), 2).ToString(), fontTitle));
            }
            else
            {
                // For an order, the second row shows the remise2 percentage taken on the purchase
                // total. For example, a total of 200 with remise2 = 5 prints 10.
                tb.AddCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE17") + 
                    " " + Program.user.remise2.ToString() + "% :", fontTitle));
                tb.AddCell(new iTextSharp.text.Phrase(System.Math.Round(getTotalAchatHTRem1() * Program.user.remise2 /100, 2).ToString(), fontTitle));
            }

            // These five blanks start the third totals row.
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));
            tb.AddCell(new iTextSharp.text.Phrase("", fontTitle));

            //TOTAL TTC
            if (type == "devis")
            {
                tb.AddCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE6") + " : ", fontTitle));
                tb.AddCell(new iTextSharp.text.Phrase(System.Math.Round(getTotalTTC(), 2).ToString(), fontTitle));
            }
            else
            {
                // Both types reuse the same label for the last row, but the figures come from
                // different totals.
                tb.AddCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE6") + " : ", fontTitle));
                // Each part is rounded to two decimals before subtracting, so the figure shown is
                // the difference of the two values printed above it. With the 200 and 5 example,
                // this prints 190.
                tb.AddCell(new iTextSharp.text.Phrase(
                    (System.Math.Round(getTotalAchatHTRem1(), 2) - System.Math.Round(getTotalAchatHTRem1() * Program.user.remise2 / 100, 2)).ToString(), fontTitle));
            }

            // This second table flows after the item table, so on a long quote it starts wherever
            // the item table ends.
            doc.Add(tb);

            // The quote's observations follow the totals; an order leaves them out.
            if (type == "devis" && !string.IsNullOrEmpty(devisObservations))
            {
                // A blank paragraph separates the observations from the totals.
                doc.Add(new iTextSharp.text.Paragraph(" ", fontCell));
                doc.Add(new iTextSharp.text.Paragraph(
                    Program.lang.GetLabel("FORMPANIER.APPLIQUELANGUE4") + " :", fontTitle));
                doc.Add(new iTextSharp.text.Paragraph(devisObservations, fontCell));
            }

            // fermeture du document pdf
            doc.Close();
            // The document is closed before the file stream so that iText finishes writing the PDF
            // into it first.
            fs.Close();
        }

        /// <summary>
        /// iText calls this handler during one export: OnOpenDocument sets up the font and content
        /// surface, then OnEndPage draws the header blocks and footer on each page, using the user
        /// and the quote passed in.
        /// </summary>
        public class ITextEvents : PdfPageEventHelper
        {
            // This is the contentbyte object of the writer
            PdfContentByte cb;

            // we will put the final number of pages in a template
            PdfTemplate headerTemplate;

            // we will put the final number of pages in a template
            PdfTemplate footerTemplate;

            // this is the BaseFont we are going to use for the header / footer
            BaseFont bf;

            /// <summary>
            /// Set at construction and again when the document opens. It is the date shown on
            /// orders and on quotes without a date, so every page carries the same value.
            /// </summary>
            private DateTime PrintTime = DateTime.Now;

            string _header;

            private cUser user;

            private cDevis _devis;

            private string _type;

            public string Header
            {
                get { return _header; }
                set { _header = value; }
            }

            public ITextEvents(cUser user, cDevis devis, string type)
            {
                // Without a user the company block is left blank.
                this.user = user ?? new cUser();
                // The quote is held by reference, so its client fields are read each time a page
                // ends.
                this._devis = devis;
                // OnEndPage compares this with "devis" and "commande". Any other value leaves the
                // right-hand block empty.
                this._type = type;
            }

            // we override the onOpenDocument method
            public override void OnOpenDocument(PdfWriter writer, iTextSharp.text.Document document)
            {
                // Only DocumentException and IOException are caught. Either one makes the method
                // return with the fields not yet reached left unset.
                try
                {
                    PrintTime = DateTime.Now;
                    // Helvetica in the Cp1252 encoding, not embedded. It both draws and measures
                    // the footer text.
                    bf = BaseFont.CreateFont("Helvetica", "Cp1252", false);
                    cb = writer.DirectContent;
                    // These templates come from the same direct content that OnEndPage draws on.
                    headerTemplate = cb.CreateTemplate(100, 250);
                    footerTemplate = cb.CreateTemplate(50, 50);
                }
                catch (iTextSharp.text.DocumentException)
                {

                }
                catch (System.IO.IOException)
                {

                }
            }

            /// <summary>
            /// iText calls this after each page's content. Everything is drawn directly at fixed
            /// page coordinates, so the 170-point top and 10-point bottom margins of the Document
            /// decide whether body text and these blocks overlap.
            /// </summary>
            public override void OnEndPage(PdfWriter writer, iTextSharp.text.Document document)
            {
                base.OnEndPage(writer, document);
                iTextSharp.text.Font baseFont12 = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 10f,
                    iTextSharp.text.Font.NORMAL,
                    iTextSharp.text.BaseColor.Black);
                iTextSharp.text.Font baseFontTitre = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 12f,
                    iTextSharp.text.Font.BOLD,
                    iTextSharp.text.BaseColor.Black);
                iTextSharp.text.Font baseFontCommun = new iTextSharp.text.Font(iTextSharp.text.Font.HELVETICA, 8f,
                    iTextSharp.text.Font.BOLD,
                    iTextSharp.text.BaseColor.Black);
                // The outer three-column table holds the company block, a blank spacer, then the
                // quote or order block. The two inner tables have one column each, so their cells
                // stack vertically.
                PdfPTable tb = new PdfPTable(3);
                PdfPTable tbsoc = new PdfPTable(1);
                PdfPTable tbpdf = new PdfPTable(1);
                tb.DefaultCell.Border = 0;
                tbsoc.DefaultCell.Border = 0;
                tbpdf.DefaultCell.Border = 0;

                iTextSharp.text.pdf.PdfPCell cellsep = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(" "));
                cellsep.Border = 0;
                // footer
                String text = Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE7") + " "
                    + writer.PageNumber;
                // The footer text starts 200 points left of the right edge and 30 above the
                // bottom, which is x = 395 on an A4 page 595 points wide.
                cb.BeginText();
                cb.SetFontAndSize(bf, 9);
                cb.SetTextMatrix(document.PageSize.GetRight(200),
                    document.PageSize.GetBottom(30));
                cb.ShowText(text);
                cb.EndText();
                // The width of the text in points at size 9 places the footer template right after
                // the page number.
                float len = bf.GetWidthPoint(text, 9);
                cb.AddTemplate(footerTemplate, document.PageSize.GetRight(200) + len,
                    document.PageSize.GetBottom(30));

                // The company block is built from the user's fields, mostly behind localized
                // labels. A null field prints as nothing after its label.
                iTextSharp.text.pdf.PdfPCell c8 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(user.societe, baseFontTitre));
                c8.Border = 0;

                iTextSharp.text.pdf.PdfPCell c8a = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(user.adresse, baseFontCommun));
                c8a.Border = 0;

                iTextSharp.text.pdf.PdfPCell c8c = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(user.cp + " " + user.ville, baseFontCommun));
                c8c.Border = 0;

                iTextSharp.text.pdf.PdfPCell c8d = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE16") +
                    user.tel + " / " + Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE17") + user.fax, baseFontCommun));
                c8d.Border = 0;

                iTextSharp.text.pdf.PdfPCell c8e = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE18") + user.mail, baseFontCommun));
                c8e.Border = 0;

                iTextSharp.text.pdf.PdfPCell c8e1 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE121") + user.tva_intracom, baseFontCommun));
                c8e1.Border = 0;

                iTextSharp.text.pdf.PdfPCell c8e2 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                    Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE19") + user.siret, baseFontCommun));
                c8e2.Border = 0;

                tbsoc.AddCell(c8);
                tbsoc.AddCell(c8a);
                tbsoc.AddCell(c8c);
                tbsoc.AddCell(c8d);
                tbsoc.AddCell(c8e);
                tbsoc.AddCell(c8e1);
                tbsoc.AddCell(c8e2);

                if (_type == "devis")
                {
                    // The quote's own number and date are printed when set; without a date the
                    // print date stands in.
                    string _title = "DEVIS";
                    if (!string.IsNullOrEmpty(_devis.devisNum)) _title = _title + " N° " + _devis.devisNum;
                    DateTime _date = _devis.devisDate == default(DateTime) ? PrintTime : _devis.devisDate;
                    iTextSharp.text.pdf.PdfPCell c18 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(_title, baseFontTitre));
                    c18.Border = 0;
                    // The date follows the current culture's short date format.
                    iTextSharp.text.pdf.PdfPCell c19 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Date : " + _date.ToShortDateString(), baseFont12));
                    c19.Border = 0;
                    // Client lines come from the quote's own fields, each joined pair separated by
                    // a space.
                    iTextSharp.text.pdf.PdfPCell c19a = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(_devis.prenomClient + " " + _devis.nomClient, baseFontCommun));
                    c19a.Border = 0;
                    iTextSharp.text.pdf.PdfPCell c19b = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(_devis.adrClient + " " + _devis.adr2Client, baseFontCommun));
                    c19b.Border = 0;
                    iTextSharp.text.pdf.PdfPCell c19c = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(_devis.cpClient + " " + _devis.villeClient, baseFontCommun));
                    c19c.Border = 0;
                    iTextSharp.text.pdf.PdfPCell c19d = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("Tél. : " + _devis.telClient, baseFontCommun));
                    c19d.Border = 0;
                    iTextSharp.text.pdf.PdfPCell c19e = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase("E-Mail : " + _devis.mailClient, baseFontCommun));
                    c19e.Border = 0;

                    tbpdf.AddCell(c18);
                    tbpdf.AddCell(cellsep);
                    tbpdf.AddCell(c19);
                    tbpdf.AddCell(c19a);
                    tbpdf.AddCell(c19b);
                    tbpdf.AddCell(c19c);
                    tbpdf.AddCell(c19d);
                    tbpdf.AddCell(c19e);
                } else if (_type == "commande")
                {
                    // For an order, the block shows a localized title, the print date, and the
                    // user's supplier fields in place of client details.
                    string _title = Program.lang.GetLabel("CDEVIS.APPLIQUELANGUE1");
                    iTextSharp.text.pdf.PdfPCell c18 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(_title, baseFontTitre));
                    iTextSharp.text.pdf.PdfPCell c19 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                        Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE15") + 
                        " " + PrintTime.ToShortDateString(), baseFont12));
                    iTextSharp.text.pdf.PdfPCell c20 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                        user.fournisseur_nom, baseFontCommun));
                    iTextSharp.text.pdf.PdfPCell c21 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                        user.fournisseur_adr1 + " " + user.fournisseur_adr2, baseFontCommun));
                    iTextSharp.text.pdf.PdfPCell c22 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                        user.fournisseur_cp + " " + user.fournisseur_ville, baseFontCommun));
                    iTextSharp.text.pdf.PdfPCell c23 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                        Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE16") + " " + user.fournisseur_tel, baseFontCommun));
                    iTextSharp.text.pdf.PdfPCell c24 = new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(
                        Program.lang.GetLabel("FORMPANIER.PD_PRINTPAGE18") + " " + user.fournisseur_mail, baseFontCommun));

                    tbpdf.AddCell(c18);
                    tbpdf.AddCell(cellsep);
                    tbpdf.AddCell(c19);
                    tbpdf.AddCell(c20);
                    tbpdf.AddCell(c21);
                    tbpdf.AddCell(c22);
                    tbpdf.AddCell(c23);
                    tbpdf.AddCell(c24);
                }

                tb.AddCell(tbsoc);
                tb.AddCell(cellsep);
                tb.AddCell(tbpdf);

                // WriteSelectedRows needs an absolute width: page width less 80 points, which is
                // 515 on A4. The table starts 40 points from the left edge and 30 below the top.
                tb.TotalWidth = document.PageSize.Width - 80f;
                tb.WidthPercentage = 70;
                // Rows 0 to -1 means every row. Writing to DirectContent draws over the page
                // instead of into the document flow.
                tb.WriteSelectedRows(0, -1, 40, document.PageSize.Height - 30, writer.DirectContent);

                // A rule 50 points above the bottom edge, inset 40 points on each side, separates
                // the footer from the body.
                cb.MoveTo(40, document.PageSize.GetBottom(50));
                cb.LineTo(document.PageSize.Width - 40,
                document.PageSize.GetBottom(50));
                cb.Stroke();
            }

            public override void OnCloseDocument(PdfWriter writer, iTextSharp.text.Document document)
            {
                base.OnCloseDocument(writer, document);
            }
        }
    }
}
