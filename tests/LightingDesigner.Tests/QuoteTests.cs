/*
 * Opens the quote window on a plan built in the main window and checks the quote's sections,
 * lines, prices, grid editing, totals, and PDF and CSV exports. Each test starts from a fresh app
 * folder, with or without a user file and a tariff file. NewAppFolder writes those files and
 * reloads the user, and DesignerWithPlan drops articles on two pages. WithQuoteWindow clicks the
 * basket button and runs a check on the quote window while it is open. Grid edits go in as typed
 * text through Type, and PdfText reads exported PDFs back as text. Expected prices come from Sale
 * applied to the tariff prices, compared with Near.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Windows.Forms;
using Easy_Connect_Designer;
using iTextSharp.text.pdf;
using Xunit;

namespace LightingDesigner.Tests
{
    /// <summary>
    /// The quote window (FormDevis) on a plan built in the main window: components, a cable and a
    /// pack over two pages, priced from a user's tariffs.
    /// </summary>
    public class QuoteTests
    {
        // ref; client ref; designation; price incl. VAT; active; VAT rate; eco-tax
        static readonly string[] TarifLines =
        {
            "AL012;CLI-AL012;Alimentation 12 V;48;Y;20;0.5",
            "SP001;;Mini spot;24;Y;20;0",
            "SP003;;Lot de 3 mini spots;60;Y;20;0",
            "YS002;;;6;Y;20;0",
            "CA001;;Cable 1 m;6;Y;20;0",
            "KT001;CLI-KT001;Kit;96;Y;20;1.2",
            "ZZ998;;Spot retire;12;Y;20;0",
        };

        // Purchase price = price excl. VAT × (1 - 10%) × (1 - 5%); selling price = that × 1.5.
        static double Sale(double ttc) { return ttc / 1.2 * 0.9 * 0.95 * 1.5; }

        // Prices are computed in float by the tariffs: equal to the cent.
        static void Near(double expected, double actual)
        {
            // 0.0101 is just over a cent, so a float rounding error in the last cent still passes:
            // 51.3 is accepted from 51.2899 to 51.3101.
            Assert.InRange(actual, expected - 0.0101, expected + 0.0101);
        }

        #region Setup

        /// <summary>
        /// Starts from a fresh app folder. With user, it writes user.xml, whose discounts of 10 and
        /// 5, VAT of 20 and coefficient of 1.5 are the figures Sale uses. With tarifs, it writes
        /// TarifLines as tarifs.csv in a subfolder.
        /// </summary>
        static string NewAppFolder(bool user, bool tarifs)
        {
            string folder = StartTests.FreshAppFolder();
            if (user)
            {
                cUser u = new cUser
                {
                    login = "martin", mdp = "", societe = "Lumieres Martin", adresse = "12 rue des Lampes",
                    cp = "69001", ville = "Lyon", tel = "0472000001", fax = "0472000002",
                    mail = "contact@lumieres-martin.example", pays = "FR", siret = "12345678900011",
                    tva_intracom = "FR12123456789", code_naf = "", logofilename = "",
                    remise1 = 10, remise2 = 5, TVAdefaut = 20, coeffvente = 1.5f,
                    fournisseur_nom = "Easy Connect Distribution", fournisseur_adr1 = "5 avenue du Cable",
                    fournisseur_adr2 = "", fournisseur_cp = "75011", fournisseur_ville = "Paris",
                    fournisseur_tel = "0140000000", fournisseur_mail = "commandes@easyconnect.example",
                };
                u.SaveToFile(Path.Combine(folder, "user.xml"));
            }
            if (tarifs)
            {
                Directory.CreateDirectory(Path.Combine(folder, "Easyconnect"));
                File.WriteAllLines(Path.Combine(folder, "Easyconnect", "tarifs.csv"), TarifLines);
            }
            // LoadUser runs after the files are written. Without user.xml, Program.user is null,
            // as the no-user case asserts.
            Program.LoadUser();
            return folder;
        }

        static object Call(object o, string method, params object[] args)
        {
            // Finds instance methods, public or not. An unknown name makes GetMethod return null.
            return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        static void SetField(object o, string name, object value)
        {
            // Only non-public instance fields are found.
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
        }

        /// <summary>
        /// Static, so it keeps growing across drops and tests in the same run, and each drop lands
        /// 60 px right of the one before.
        /// </summary>
        static int _dropX;

        /// <summary>
        /// Drops a catalogue article on the current page, as dragging it from the catalogue does.
        /// </summary>
        static void Drop(FormDesigner f, string refArt)
        {
            SetField(f, "DragNode", new ListViewItem(refArt + " - "));
            _dropX += 60;
            // The drop point is in screen coordinates, 300 + _dropX right of the window's left
            // edge and 250 below its top.
            DragEventArgs e = new DragEventArgs(null, 0, f.Left + 300 + _dropX, f.Top + 250, DragDropEffects.Copy, DragDropEffects.Copy);
            Call(f, "DrawingZone_DragDrop", f, e);
        }

        /// <summary>
        /// Page 1: a power supply, two mini spots and a Y cable. Page 2: a kit (a pack of a power
        /// supply and two mini spots) and a set of 3 mini spots (3 pieces to a pack).
        /// </summary>
        static FormDesigner DesignerWithPlan()
        {
            FormDesigner f = new FormDesigner("");
            f.Show();
            Drop(f, "AL012");
            Drop(f, "SP001");
            Drop(f, "SP001");
            Drop(f, "YS002");
            // Drops after the new page go on page 2, so the call order decides which page holds
            // what.
            Call(f, "toolNewPage_Click", null, EventArgs.Empty);
            Drop(f, "KT001");
            Drop(f, "SP003");
            return f;
        }

        /// <summary>
        /// Clicks the basket button of the main window and runs the check on the quote window it
        /// opens, then closes it.
        /// </summary>
        static void WithQuoteWindow(FormDesigner f, Action<FormDevis> check)
        {
            // error carries an exception out of the tick handler, since a throw there would not
            // reach the test. ran shows that the check started at all.
            Exception error = null;
            bool ran = false;
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    FormDevis q = Application.OpenForms.OfType<FormDevis>().FirstOrDefault();
                    // Each tick returns until the quote window exists, is visible and has its
                    // handle.
                    if (q == null || !q.Visible || !q.IsHandleCreated) return;
                    // The timer is stopped before the check, so a slow check is not entered again.
                    t.Stop();
                    // DialogResult is set in finally, so the window is closed whether the check
                    // passed or not.
                    try { ran = true; check(q); }
                    catch (Exception ex) { error = ex; }
                    finally { q.DialogResult = DialogResult.Cancel; }
                };
                t.Start();
                // Clicked after the timer starts. The call does not return while the quote window
                // is open, so the check runs from the timer during that wait.
                Call(f, "toolStripButtonPanier_Click", f, EventArgs.Empty);
            }
            // Rethrown with its original stack trace once the window is closed, so the failing
            // assert is the one reported.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
            // Fails the test if no quote window ever appeared.
            Assert.True(ran);
        }

        /// <summary>
        /// A quote window on given pages, shown the way the basket button shows it.
        /// </summary>
        static FormDevis QuoteWindow(List<cElementsList> pages)
        {
            FormDevis q = new FormDevis();
            q._tabelt = pages;
            q._artlist = new cArticlesList();
            q._artlist.Items = cBase.GetListeArticles(cServices.AppFolder + "articles.xml");
            q.Show();
            return q;
        }

        /// <summary>
        /// Types a value into a grid cell and leaves it, as a user does.
        /// </summary>
        static void Type(FormDevis q, int row, DataGridViewColumn col, string text)
        {
            DataGridView g = q.dataGridViewDevis;
            // Makes the cell current, opens it for editing, sets the text and commits it, so the
            // grid's edit handlers run. The asserts fail if the grid will not start or end the
            // edit.
            g.CurrentCell = g[col.Index, row];
            Assert.True(g.BeginEdit(true));
            g.EditingControl.Text = text;
            Assert.True(g.EndEdit());
        }

        static string Cell(FormDevis q, int row, DataGridViewColumn col)
        {
            // Convert.ToString gives an empty string for a null value.
            return Convert.ToString(q.dataGridViewDevis[col.Index, row].Value);
        }

        static int Row(FormDevis q, string refArt)
        {
            // The first row whose Ref cell matches, or −1 when none does.
            for (int i = 0; i < q.dataGridViewDevis.Rows.Count; i++)
                if (Cell(q, i, q.colRef) == refArt) return i;
            return -1;
        }

        static string Money(double m)
        {
            // Uses the currency settings in force at the time of the call.
            return Program.config.Devise.Format(m).Trim();
        }

        // The quote's fonts are the standard Helvetica in the Windows code page 1252.
        static string Decode(PdfObject s)
        {
            // The string's raw bytes, decoded as code page 1252.
            return PdfEncodings.ConvertToString(((PdfString)s).GetOriginalBytes(), "Cp1252");
        }

        /// <summary>
        /// The text shown on each page of a PDF, one shown string a line.
        /// </summary>
        internal static string PdfText(string file, out int pages)
        {
            PdfReader reader = new PdfReader(file);
            pages = reader.NumberOfPages;
            StringBuilder sb = new StringBuilder();
            // PDF pages are numbered from 1.
            for (int p = 1; p <= pages; p++)
            {
                PdfContentParser parser = new PdfContentParser(new PrTokeniser(reader.GetPageContent(p)));
                List<PdfObject> ops = new List<PdfObject>();
                // Parse fills ops with one operation's operands followed by its operator, and
                // returns an empty list at the end of the stream.
                while (parser.Parse(ops).Count > 0)
                {
                    string op = ops[ops.Count - 1].ToString();
                    // For Tj, ' and " the text is the last operand, just before the operator.
                    if (op == "Tj" || op == "'" || op == "\"")
                        sb.AppendLine(Decode(ops[ops.Count - 2]));
                    else if (op == "TJ")
                    {
                        // TJ takes one array of strings and spacing numbers. Only the strings are
                        // kept, run together on one line.
                        foreach (PdfObject o in ((PdfArray)ops[0]).ArrayList)
                            if (o is PdfString) sb.Append(Decode(o));
                        sb.AppendLine();
                    }
                }
            }
            reader.Close();
            return sb.ToString();
        }

        #endregion

        [Fact]
        public void Job1_BasketButtonOpensTheQuoteOfThePlanOneSectionPerPage()
        {
            NewAppFolder(true, true);
            using (FormDesigner f = DesignerWithPlan())
            {
                WithQuoteWindow(f, q =>
                {
                    cDevis d = q.devis;
                    // One section per plan page.
                    Assert.Equal(new[] { "Page 1", "Page 2" }, d.listSection.Select(s => s.sectionname));

                    // page 1: each article once, the two spots on one line
                    Assert.Equal(new[] { "AL012", "SP001", "YS002" }, d.listSection[0].liste.Select(l => l.refArticle));
                    // The two SP001 drops become one line of quantity 2.
                    Assert.Equal(new[] { 1, 2, 1 }, d.listSection[0].liste.Select(l => l.quantite));
                    // page 2: the kit once under its own ref, whatever it holds; the set of 3 spots
                    // is 3 pieces on the plan and one pack on the quote
                    Assert.Equal(new[] { "KT001", "SP003" }, d.listSection[1].liste.Select(l => l.refArticle));
                    Assert.Equal(new[] { 1, 1 }, d.listSection[1].liste.Select(l => l.quantite));

                    // prices from the tariffs, the eco-tax noted in the label
                    cLigneDevis al = d.listSection[0].liste[0];
                    // Sale(48): 48 / 1.2 = 40 excluding VAT, × 0.9 × 0.95 = 34.2 purchase, × 1.5 =
                    // 51.3.
                    Near(Sale(48), al.PUHT);
                    Assert.Equal(20, al.tva);
                    // the label is the tariff's designation when it has one
                    Assert.Equal("Alimentation 12 V" + Environment.NewLine + "Eco-fee: " + Money(0.5), al.libelleArticle);
                    // and the catalogue's label in the user's language when it has none
                    Assert.Equal("2-way splitter cable 0.5 m", d.listSection[0].liste[2].libelleArticle);
                    Assert.Contains("Eco-fee: ", d.listSection[1].liste[0].libelleArticle);
                    Assert.DoesNotContain("Eco-fee", d.listSection[0].liste[1].libelleArticle);

                    // the grid shows GetLignes: a header row per page, then its lines
                    Assert.Equal(7, q.dataGridViewDevis.Rows.Count);
                    Assert.Equal("Page 1", Cell(q, 0, q.colLib));
                    Assert.Equal("Page 2", Cell(q, 4, q.colLib));
                    // A header row's total column holds its section's total including VAT.
                    Assert.Equal(Money(d.listSection[0].getTotalTTC()), Cell(q, 0, q.colTotal));
                    int sp = Row(q, "SP001");
                    Assert.Equal("2", Cell(q, sp, q.colQte));
                    Assert.Equal(Money(25.65), Cell(q, sp, q.colPU));   // 24 / 1.2 × 0.9 × 0.95 × 1.5
                    Assert.Equal("0", Cell(q, sp, q.colRemise));
                    Assert.Equal("20", Cell(q, sp, q.colTVA));
                    Assert.Equal(Money(61.56), Cell(q, sp, q.colTotal));  // 2 × 25.65 × 1.2
                    // The image column holds an image for the article's line.
                    Assert.IsAssignableFrom<System.Drawing.Image>(q.dataGridViewDevis[q.colImage.Index, sp].Value);
                    // The window's texts come out in English in this setup.
                    Assert.Equal("Quote", q.Text);
                    Assert.Equal("Unit price excl. VAT", q.colPU.HeaderText);
                });
            }
        }

        [Fact]
        public void Job2_EditedLinesAndACustomLineUpdateTheTotals()
        {
            NewAppFolder(true, true);
            Program.LoadConfig();   // the currency settings as a later start reads them back
            using (FormDesigner f = DesignerWithPlan())
            {
                WithQuoteWindow(f, q =>
                {
                    cDevis d = q.devis;
                    int sp = Row(q, "SP001");
                    cLigneDevis spot = d.listSection[0].liste[1];
                    d.listSection[0].GetLigneSousTotal();

                    Type(q, sp, q.colQte, "4");
                    Assert.Equal(4, spot.quantite);
                    // A unit price typed with a comma, 25,50, is read as 25.5.
                    Type(q, sp, q.colPU, "25,50");
                    Assert.Equal(25.5, spot.PUHT);
                    Type(q, sp, q.colRemise, "10");
                    Assert.Equal(10f, spot.remise);
                    // 4 × 25.5 = 102, less 10 % = 91.8, plus 20 % VAT = 110.16, rounded to the
                    // cent.
                    Assert.Equal(Money(Math.Round(4 * 25.5 * 0.9 * 1.2, 2)), Cell(q, sp, q.colTotal));
                    Assert.Equal(Money(25.5), Cell(q, sp, q.colPU));
                    // the page's sub-total follows
                    Assert.Equal(d.listSection[0].getTotalHT(), d.listSection[0].GetLigneSousTotal().PUHT);

                    // a mistyped or impossible value is refused and the cell shows the line again
                    Type(q, sp, q.colQte, "abc");
                    Type(q, sp, q.colRemise, "150");
                    Assert.Equal(4, spot.quantite);
                    Assert.Equal("4", Cell(q, sp, q.colQte));
                    Assert.Equal(10f, spot.remise);
                    // a plan line keeps its article
                    Assert.True(q.dataGridViewDevis[q.colRef.Index, sp].ReadOnly);

                    // a custom line in the selected row's section, typed in whole
                    q.dataGridViewDevis.CurrentCell = q.dataGridViewDevis[q.colLib.Index, Row(q, "KT001")];
                    // With KT001's row current, the new line goes to section 2 and takes a VAT of
                    // 20, the user's TVAdefaut.
                    cLigneDevis custom = q.AddCustomLine();
                    Assert.Equal(2, custom.numSection);
                    Assert.Equal(20, custom.tva);
                    int row = q.dataGridViewDevis.CurrentCell.RowIndex;
                    Type(q, row, q.colRef, "POSE");
                    Type(q, row, q.colLib, "Pose et raccordement");
                    Type(q, row, q.colQte, "2");
                    Type(q, row, q.colPU, "45");
                    // The typed values land on the custom line object itself, kept last in section
                    // 2.
                    Assert.Same(custom, d.listSection[1].liste.Last());
                    Assert.Equal("POSE", custom.refArticle);
                    // 2 × 45 = 90 excluding VAT, × 1.2 = 108.
                    Assert.Equal(Money(108), Cell(q, row, q.colTotal));
                    // amounts are grouped by thousands with the separator set, the decimals as they were
                    string dec = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
                    Assert.Equal("0" + dec + "50 €", Program.config.Devise.Format(0.5));
                    Type(q, row, q.colPU, "500000");
                    // 2 × 500000 × 1.2 = 1 200 000, grouped with the space set in the loaded
                    // config.
                    Assert.Equal("1 200 000" + dec + "00 €", Cell(q, row, q.colTotal));
                    Program.config.Devise.MillierSep = ".";
                    // Retyping the same quantity redraws the row with the new "." separator.
                    Type(q, row, q.colQte, "2");
                    Assert.Equal("1.200.000" + dec + "00 €", Cell(q, row, q.colTotal));
                    Program.config.Devise.MillierSep = "E";
                    // Back to 45 for the totals below. Money formats with the separator set at
                    // that point, so the label checks do not depend on it.
                    Type(q, row, q.colPU, "45");

                    // the totals follow, formatted with the currency settings
                    Assert.Equal("Total excl. VAT : " + Money(d.getTotalHT()), q.labelTotalHT.Text);
                    Assert.Equal("Total VAT : " + Money(d.getTotalTVA()), q.labelTotalTVA.Text);
                    Assert.Equal("Total incl. VAT : " + Money(d.getTotalTTC()), q.labelTotalTTC.Text);
                    Assert.Equal("of which eco-fee : " + Money(d.getTotalEcoTax()), q.labelTotalEco.Text);
                    double ht = Math.Round(Sale(48), 2) + 4 * 25.5 * 0.9 + Math.Round(Sale(6), 2)
                        + Math.Round(Sale(96), 2) + Math.Round(Sale(60), 2) + 90;
                    Assert.Equal(ht, d.getTotalHT(), 1);
                    // The eco-taxes of AL012 and KT001; the other tariff lines have 0.
                    Assert.Equal(0.5 + 1.2, d.getTotalEcoTax(), 2);
                    // The row just above KT001 is page 2's header.
                    Assert.Equal(Money(d.listSection[1].getTotalTTC()), Cell(q, Row(q, "KT001") - 1, q.colTotal));

                    // the custom line can be deleted, a plan line cannot
                    Assert.True(q.buttonDeleteLine.Enabled);
                    // DeleteCurrentLine removes the custom line from its section. With a plan line
                    // current, the delete button is off.
                    q.DeleteCurrentLine();
                    Assert.DoesNotContain(custom, d.listSection[1].liste);
                    q.dataGridViewDevis.CurrentCell = q.dataGridViewDevis[q.colLib.Index, Row(q, "KT001")];
                    Assert.False(q.buttonDeleteLine.Enabled);
                });
            }
        }

        static void FillFields(FormDevis q)
        {
            // Fills every quote and client field through the window's controls.
            q.textBoxNum.Text = "2024-017";
            q.dateTimePickerDate.Value = new DateTime(2024, 3, 15);
            q.textBoxObs.Text = "Pose prevue en avril";
            q.textBoxNom.Text = "Dupont";
            q.textBoxPrenom.Text = "Claire";
            q.textBoxAdr.Text = "8 place Bellecour";
            q.textBoxAdr2.Text = "Batiment B";
            q.textBoxCP.Text = "69002";
            q.textBoxVille.Text = "Lyon";
            q.textBoxTel.Text = "0600000000";
            q.textBoxMail.Text = "claire.dupont@example.org";
        }

        [Fact]
        public void Job3_TheQuoteFieldsTypedInTheWindowAreTheQuotes()
        {
            string folder = NewAppFolder(true, true);
            using (FormDesigner f = DesignerWithPlan())
            {
                WithQuoteWindow(f, q =>
                {
                    // a new quote is dated today
                    Assert.Equal(DateTime.Today, q.devis.devisDate);
                    Assert.Equal("Quote no.", q.labelNum.Text);
                    Assert.Equal("Client", q.groupBoxClient.Text);

                    FillFields(q);
                    cDevis d = q.devis;
                    // Each control's text reaches the quote object right away, without leaving the
                    // control.
                    Assert.Equal("2024-017", d.devisNum);
                    Assert.Equal(new DateTime(2024, 3, 15), d.devisDate);
                    Assert.Equal("Pose prevue en avril", d.devisObservations);
                    Assert.Equal("Dupont", d.nomClient);
                    Assert.Equal("Claire", d.prenomClient);
                    Assert.Equal("8 place Bellecour", d.adrClient);
                    Assert.Equal("Batiment B", d.adr2Client);
                    Assert.Equal("69002", d.cpClient);
                    Assert.Equal("Lyon", d.villeClient);
                    Assert.Equal("0600000000", d.telClient);
                    Assert.Equal("claire.dupont@example.org", d.mailClient);

                    // and the quote's PDF prints them
                    string pdf = Path.Combine(folder, "fields.pdf");
                    // ExportPdf takes the target path and the kind of document, here devis.
                    q.ExportPdf(pdf, "devis");
                    int pages;
                    string text = PdfText(pdf, out pages);
                    Assert.Contains("DEVIS N° 2024-017", text);
                    Assert.Contains("Date : " + new DateTime(2024, 3, 15).ToShortDateString(), text);
                    // First name and surname, the two address lines, and postcode with city are
                    // each printed on one line.
                    Assert.Contains("Claire Dupont", text);
                    Assert.Contains("8 place Bellecour Batiment B", text);
                    Assert.Contains("69002 Lyon", text);
                    Assert.Contains("0600000000", text);
                    Assert.Contains("claire.dupont@example.org", text);
                    Assert.Contains("Notes :", text);
                    Assert.Contains("Pose prevue en avril", text);
                });
            }
        }

        [Fact]
        public void Job4_QuoteAndSupplierOrderExportToPdf()
        {
            string folder = NewAppFolder(true, true);
            using (FormDesigner f = DesignerWithPlan())
            {
                WithQuoteWindow(f, q =>
                {
                    FillFields(q);
                    // Row 1 is page 1's first line after its header, so the custom line goes to
                    // section 1.
                    q.dataGridViewDevis.CurrentCell = q.dataGridViewDevis[q.colLib.Index, 1];
                    q.AddCustomLine();
                    int row = q.dataGridViewDevis.CurrentCell.RowIndex;
                    Type(q, row, q.colRef, "POSE");
                    Type(q, row, q.colLib, "Pose et raccordement");
                    Type(q, row, q.colPU, "45");
                    cDevis d = q.devis;

                    string devis = Path.Combine(folder, "devis.pdf");
                    q.ExportPdf(devis, "devis");
                    // the file is closed: the same quote exports to it again
                    q.ExportPdf(devis, "devis");
                    // A PDF file starts with the bytes %PDF.
                    Assert.Equal("%PDF", Encoding.ASCII.GetString(File.ReadAllBytes(devis), 0, 4));
                    int pages;
                    string text = PdfText(devis, out pages);
                    Assert.Equal(1, pages);
                    // the user's company block and the page footer
                    foreach (string s in new[] { "Lumieres Martin", "12 rue des Lampes", "69001 Lyon",
                        "Tel: 0472000001 / Fax: 0472000002", "Email: contact@lumieres-martin.example",
                        "VAT no.: FR12123456789", "Company no.: 12345678900011", "Page 1" })
                        Assert.Contains(s, text);
                    // the table: headers, one title per page, every line, custom ones too
                    foreach (string s in new[] { "Ref", "Description", "Qty", "Unit price", "Discount",
                        "VAT", "Total incl. VAT", "Page 1", "Page 2", "AL012", "SP001", "YS002", "KT001", "SP003",
                        "POSE", "Pose et raccordement", "Eco-fee: " + Money(0.5) })
                        Assert.Contains(s, text);
                    // Totals are written rounded to the cent and turned to text with the current
                    // culture.
                    Assert.Contains(Math.Round(d.getTotalHT(), 2).ToString(), text);
                    Assert.Contains(Math.Round(d.getTotalTVA(), 2).ToString(), text);
                    Assert.Contains(Math.Round(d.getTotalTTC(), 2).ToString(), text);

                    string commande = Path.Combine(folder, "commande.pdf");
                    // The same quote exported as a supplier order.
                    q.ExportPdf(commande, "commande");
                    text = PdfText(commande, out pages);
                    Assert.Equal(1, pages);
                    // the supplier's block in place of the client's, the plan's lines only
                    foreach (string s in new[] { "Purchase order", "Easy Connect Distribution", "5 avenue du Cable",
                        "75011 Paris", "commandes@easyconnect.example", "Lumieres Martin", "Page 1",
                        "Net purchase", "KT001", "SP003" })
                        Assert.Contains(s, text);
                    // The order leaves out the custom line and the client. Its amount is the
                    // purchase total from getTotalAchatHTRem1.
                    Assert.DoesNotContain("POSE", text);
                    Assert.DoesNotContain("Claire", text);
                    Assert.Contains(Math.Round(d.getTotalAchatHTRem1(), 2).ToString(), text);
                });
            }
        }

        [Fact]
        public void Job5_QuoteExportsToCsv()
        {
            string folder = NewAppFolder(true, true);
            using (FormDesigner f = DesignerWithPlan())
            {
                WithQuoteWindow(f, q =>
                {
                    q.dataGridViewDevis.CurrentCell = q.dataGridViewDevis[q.colLib.Index, 1];
                    q.AddCustomLine();
                    int row = q.dataGridViewDevis.CurrentCell.RowIndex;
                    Type(q, row, q.colLib, "Spot maison");
                    Type(q, row, q.colPU, "10");
                    cDevis d = q.devis;

                    string csv = Path.Combine(folder, "devis.csv");
                    q.ExportCsv(csv);
                    // Split on the platform line ending only, so a line break inside a quoted
                    // field cuts its record into two entries.
                    string[] lines = File.ReadAllText(csv, Encoding.UTF8).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
                    // Each field is quoted and the fields are separated by ';'.
                    Assert.Equal("\"Ref\";\"Description\";\"Qty\";\"Total incl. VAT\"", lines[0]);
                    // A section gives a row holding only its name.
                    Assert.Equal("\"\";\"Page 1\";\"\";\"\"", lines[1]);
                    // a label with an eco-tax note spans two lines inside its quotes
                    Assert.Equal("\"AL012\";\"Alimentation 12 V", lines[2]);
                    // totalttc is joined as the line holds it, without money formatting.
                    Assert.Equal("Eco-fee: " + Money(0.5) + "\";\"1\";\"" + d.listSection[0].liste[0].totalttc + "\"", lines[3]);
                    Assert.Equal("\"SP001\";\"Mini spot\";\"2\";\"" + d.listSection[0].liste[1].totalttc + "\"", lines[4]);
                    Assert.StartsWith("\"YS002\";\"2-way splitter cable 0.5 m\";\"1\";", lines[5]);
                    // the custom line, at the end of its page
                    Assert.Equal("\"\";\"Spot maison\";\"1\";\"12\"", lines[6]);
                    Assert.Equal("\"\";\"Page 2\";\"\";\"\"", lines[7]);
                    Assert.StartsWith("\"KT001\";\"Kit", lines[8]);
                    Assert.StartsWith("\"SP003\";\"Lot de 3 mini spots\";\"1\";", lines[10]);
                });
            }
        }

        [Fact]
        public void Job6_HarmlessMistakesGiveAnEmptyOrUnpricedQuote()
        {
            // an empty plan gives an empty quote, which still exports
            string folder = NewAppFolder(true, true);
            using (FormDesigner f = new FormDesigner(""))
            {
                f.Show();
                WithQuoteWindow(f, q =>
                {
                    Assert.Single(q.devis.listSection);
                    Assert.Equal("Page 1", q.devis.listSection[0].sectionname);
                    Assert.Empty(q.devis.listSection[0].liste);
                    // Only the section header row.
                    Assert.Equal(1, q.dataGridViewDevis.Rows.Count);
                    Assert.Equal("Total incl. VAT : " + Money(0), q.labelTotalTTC.Text);
                    q.ExportPdf(Path.Combine(folder, "empty.pdf"), "devis");
                    int pages;
                    Assert.Contains("Page 1", PdfText(Path.Combine(folder, "empty.pdf"), out pages));
                    q.ExportCsv(Path.Combine(folder, "empty.csv"));
                    // The column header plus the one section row.
                    Assert.Equal(2, File.ReadAllLines(Path.Combine(folder, "empty.csv")).Length);
                });
            }

            // no user: every price is 0, there is nothing to order, the quote has a blank company block
            folder = NewAppFolder(false, false);
            Assert.Null(Program.user);
            using (FormDesigner f = DesignerWithPlan())
            {
                WithQuoteWindow(f, q =>
                {
                    // Without a user, every line has price 0 and VAT 0, yet quantities are counted
                    // as usual.
                    Assert.All(q.devis.listSection.SelectMany(s => s.liste), l => { Assert.Equal(0, l.PUHT); Assert.Equal(0, l.tva); });
                    Assert.Equal(new[] { 1, 2, 1 }, q.devis.listSection[0].liste.Select(l => l.quantite));
                    Assert.Equal("Total incl. VAT : " + Money(0), q.labelTotalTTC.Text);
                    // With no user, the order button is off and the PDF button on.
                    Assert.False(q.buttonCommande.Enabled);
                    Assert.True(q.buttonPdf.Enabled);
                    q.ExportPdf(Path.Combine(folder, "nouser.pdf"), "devis");
                    int pages;
                    Assert.Contains("KT001", PdfText(Path.Combine(folder, "nouser.pdf"), out pages));
                });
            }

            // a ref missing from the tariffs (BA001): an unpriced line, the others priced as usual
            folder = NewAppFolder(true, true);
            using (FormDesigner f = DesignerWithPlan())
            {
                // Dropped after DesignerWithPlan, so it goes on page 2, the current page.
                Drop(f, "BA001");
                WithQuoteWindow(f, q =>
                {
                    cLigneDevis ba = q.devis.listSection[1].liste.Single(l => l.refArticle == "BA001");
                    Assert.Equal(0, ba.PUHT);
                    // Unpriced, yet with a VAT of 20 and the catalogue's label.
                    Assert.Equal(20, ba.tva);
                    Assert.Equal("Ground marker light", ba.libelleArticle);
                    // KT001 on the same page is still priced: Sale(96) = 96 / 1.2 × 0.9 × 0.95 ×
                    // 1.5 = 102.6.
                    Near(Sale(96), q.devis.listSection[1].liste[0].PUHT);
                    Assert.Equal(Money(0), Cell(q, Row(q, "BA001"), q.colTotal));
                });
            }
        }

        static List<string> Summary(cDevis d)
        {
            // Flattens the quote to one string per section, one per line and one for the totals,
            // so two quotes compare in order with a single equality.
            List<string> s = new List<string>();
            foreach (cSectionDevis sec in d.listSection)
            {
                s.Add("section " + sec.sectionid + " " + sec.sectionname);
                foreach (cLigneDevis l in sec.liste)
                    s.Add(string.Join(" | ", l.refArticle, l.libelleArticle, l.quantite, l.PUHT, l.remise, l.tva, l.ecotaxe, l.totalttc));
            }
            s.Add("totals " + d.getTotalHT() + " " + d.getTotalTVA() + " " + d.getTotalEcoTax() + " " + d.getTotalTTC());
            return s;
        }

        [Fact]
        public void ReopenedProjectGivesTheSameQuote()
        {
            string folder = NewAppFolder(true, true);
            string file = Path.Combine(folder, "plan.pec");
            List<string> before = null, after = null;
            using (FormDesigner f = DesignerWithPlan())
            {
                // a second kit on page 2 makes a second pack of the same kind
                Drop(f, "KT001");
                WithQuoteWindow(f, q => before = Summary(q.devis));
                // Save is private. The test needs it to return true.
                Assert.True((bool)Call(f, "Save", file));
            }
            using (FormDesigner f = new FormDesigner(""))
            {
                f.Show();
                // OpenProject on a fresh window, in place of the constructor's file argument.
                f.OpenProject(file);
                WithQuoteWindow(f, q => after = Summary(q.devis));
            }
            // The two kits make one KT001 line of quantity 2.
            Assert.Contains(before, s => s.StartsWith("KT001 | Kit") && s.Contains(" | 2 | "));
            // Every section, line and total matches after the save and reopen.
            Assert.Equal(before, after);
        }
    }
}
