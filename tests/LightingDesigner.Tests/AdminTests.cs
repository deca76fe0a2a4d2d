/*
 * Runs FormConfigBase end to end. Start gives each test a fresh app folder and resets the static
 * cUpdate versions. Open shows the window, then private buttons are clicked by name through
 * reflection, and the dialogs they open are answered by the steps queued in a Ui. Results are
 * checked in articles.xml, in the zip packages and in the files the server fixture stored. Every
 * folder and staged file a test creates goes into the shared static list made, which Dispose
 * empties after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using Easy_Connect_Designer;
using Ionic.Zip;
using Xunit;

namespace LightingDesigner.Tests
{
    /// <summary>
    /// FormConfigBase run as its user runs it: the program's start on a fresh app folder, then the
    /// window's buttons clicked and its dialogs answered, with the FTP and HTTP stand-ins.
    /// </summary>
    public class AdminTests : IClassFixture<StandIns>, IDisposable
    {
        /// <summary>
        /// Shared by every test of the class. The constructor clears it, so Stored() only shows
        /// what the current test uploaded.
        /// </summary>
        private readonly StandIns servers;
        /// <summary>
        /// Static, so it is reached from static helpers such as Temp. Every access locks it.
        /// </summary>
        private static readonly List<string> made = new List<string>();

        public AdminTests(StandIns servers)
        {
            this.servers = servers;
            // Without this, files published by an earlier test would break assertions such as
            // Assert.Empty(servers.Stored()) in job 5.
            servers.Clear();
        }

        // ---- helpers ----

        /// <summary>Removes the folders the test made, the app folder and the program's tariff staging folders.</summary>
        public void Dispose()
        {
            lock (made)
            {
                foreach (string dir in made)
                {
                    try
                    {
                        // Entries are either folders (the app folder, Temp folders) or single
                        // staged files in the temp folder, so both kinds are tried.
                        if (Directory.Exists(dir)) Directory.Delete(dir, true);
                        if (File.Exists(dir)) File.Delete(dir);
                    }
                    catch (Exception) { }
                }
                // Emptied so that the next test does not try these paths again.
                made.Clear();
            }
        }

        private string Start()
        {
            string folder = StartTests.FreshAppFolder();
            lock (made)
            {
                made.Add(folder);
                foreach (string code in new[] { "CLI010", "NONE00" })
                {
                    // The tariff staging files the program may leave in the temp folder are named
                    // by setTarifFileName, with and without ".dat", for the two codes job 4 uses.
                    // They are registered so Dispose removes them.
                    made.Add(Path.Combine(Path.GetTempPath(), new cUser().setTarifFileName(code)));
                    made.Add(Path.Combine(Path.GetTempPath(), new cUser().setTarifFileName(code) + ".dat"));
                }
            }
            // The urlupdate setting that cUpdate reads is pointed at the fixture's HTTP address,
            // so checkWebVersion and the downloads reach it.
            StandIns.SetUrlUpdate(servers.UrlUpdate);
            // The versions are static and would carry over from an earlier test. With empty web
            // versions, the labels show "Base Articles : " until ecd.ver is read.
            cUpdate.ECD_Version = "";
            cUpdate.BD_Version = "";
            // An empty local version makes IncrementLocalBDVersion reread articles.xml from the
            // new folder instead of incrementing the previous test's number.
            cUpdate.LocalBD_Version = "";
            return folder;
        }

        private static FormConfigBase Open()
        {
            FormConfigBase f = new FormConfigBase();
            f.Show();
            // Show raises Load. DoEvents lets the pending messages run so the lists are filled
            // before the test reads them.
            System.Windows.Forms.Application.DoEvents();
            return f;
        }

        private static T Get<T>(object o, string name)
        {
            // Designer controls are private instance fields, so they are read by name. A
            // misspelled name makes GetField return null, and GetValue then throws a
            // NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Clicks a button of the window, answering what it opens, and checks each step was used.</summary>
        private static Ui Click(Form f, string button, Ui ui)
        {
            Button b = Get<Button>(f, button);
            // PerformClick does nothing on a button that cannot be selected. Without this check, a
            // disabled or hidden button would let the test go on as if it had been clicked.
            Assert.True(b.Enabled && b.Visible, button + " is not clickable");
            // The click runs inside ui.Run, so the message boxes, file dialogs and child forms it
            // opens are handled by the steps queued in ui.
            ui.Run(() => { b.PerformClick(); System.Windows.Forms.Application.DoEvents(); });
            return ui;
        }

        private static void SelectRow(BetterListView list, string reference)
        {
            // First throws InvalidOperationException when no row has that reference, which fails
            // the test at the step that needs the row.
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.Text == reference);
            item.Selected = true;
            item.Focused = true;
            // The row is both selected and focused, so a handler that reads either SelectedItems
            // or FocusedItem finds it.
            list.FocusedItem = item;
            System.Windows.Forms.Application.DoEvents();
        }

        private static void DoubleClickRow(BetterListView list, string reference, Ui ui)
        {
            SelectRow(list, reference);
            // OnDoubleClick is protected on Control, so it is invoked by reflection. It raises
            // DoubleClick as a user's double-click would, without mouse input, and it runs inside
            // ui.Run because it opens the article editor.
            ui.Run(() => typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty }));
        }

        private static List<string> Refs(BetterListView list)
        {
            // A row's Text is its first cell, the article reference.
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
        }

        private static SortedDictionary<string, cArticle> Base(string folder)
        {
            // Reads the file on disk, not the form's list, so the assertions check what was
            // actually saved.
            return cBase.GetListeArticles(Path.Combine(folder, "articles.xml"));
        }

        private static string Version(string folder)
        {
            return cBase.GetBDVersion(Path.Combine(folder, "articles.xml"));
        }

        private static void SetText(Form f, string box, string value)
        {
            Get<TextBox>(f, box).Text = value;
        }

        private static List<string> Entries(string zip)
        {
            // Entry names as stored in the zip: subfolder paths use '/', and a folder entry ends
            // with '/' (as "env/" in job 4).
            using (ZipFile z = ZipFile.Read(zip))
                return z.Entries.Select(e => e.FileName).ToList();
        }

        private static string Temp(string name)
        {
            // Each call gets its own folder named by a GUID in "N" format, so two calls with the
            // same file name never collide. The folder is registered for Dispose.
            string dir = Path.Combine(Path.GetTempPath(), "ld_admin_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            lock (made) made.Add(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>A row of the tab-separated export, 45 columns as cBase.ImportArticleFromTxt reads them.</summary>
        private static string TxtRow(string reference, string lib, string price, string image, string family)
        {
            // Every column starts empty and only the read ones are set. Job 2 shows where they
            // land: c[3] is the French label, c[6] to c[10] the other languages, c[4] the price,
            // c[11] "120,5" becomes Longueur 120.5, c[15] gives Poids 0.45, and c[41] gives
            // CoefTaille 1.5.
            string[] c = Enumerable.Repeat("", 45).ToArray();
            c[0] = reference; c[1] = "3000000000001"; c[3] = lib; c[4] = price;
            c[6] = lib + " EN"; c[7] = lib + " ES"; c[8] = lib + " DE"; c[9] = lib + " IT"; c[10] = lib + " PT";
            c[11] = "120,5"; c[12] = "60"; c[13] = "40"; c[15] = "0.45"; c[23] = image;
            // c[29] is the family: "F2" gives TypeArticle 2, "F12" gives 12 and "Z" gives -1.
            // c[31] "BA001, CA001" becomes Linked {BA001, CA001}.
            c[27] = "60"; c[28] = "75"; c[29] = family; c[31] = "BA001, CA001"; c[33] = "2";
            // c[34] becomes ImageDessin: for image "AL012.png" it is "DAL012.png".
            c[34] = "D" + image; c[35] = "3"; c[36] = "1"; c[37] = "2"; c[38] = "0"; c[39] = "-1";
            // c[40] becomes LinkedInPack {CA001}, and c[44] becomes urlInstruct.
            c[40] = "CA001"; c[41] = "1.5"; c[42] = "S" + image; c[43] = "http://x/sheet.pdf"; c[44] = "http://x/notice.pdf";
            return string.Join("\t", c);
        }

        // ---- job 1 ----

        [Fact]
        public void ArticleBaseListsEditsDeletesAndReloads()
        {
            // The fresh folder holds version "1" of the base, as the label check below shows.
            string folder = Start();
            SortedDictionary<string, cArticle> before = Base(folder);
            using (FormConfigBase f = Open())
            {
                BetterListView list = Get<BetterListView>(f, "listArticles");

                // the list: its six columns, a row per article with its label and four thumbnails
                Assert.Equal(new[] { "Ref", "Designation", "00000.png", "D00000.png", "O00000.png", "S00000.png" },
                    list.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
                // The rows follow the file's keys in order, since a SortedDictionary enumerates by
                // key.
                Assert.Equal(before.Keys.ToList(), Refs(list));
                ListViewItem al = list.Items.Cast<ListViewItem>().First(i => i.Text == "AL012");
                // Cell 1 holds the French label.
                Assert.Equal(before["AL012"].Lib["FR"], al.SubItems[1].Text);
                for (int col = 2; col < 6; col++)
                {
                    // Columns 2 to 5 hold picture cells whose class is not public, so their Image
                    // is read by reflection. Each thumbnail is 50x50.
                    Bitmap thumb = (Bitmap)al.SubItems[col].GetType().GetProperty("Image").GetValue(al.SubItems[col], null);
                    Assert.Equal(new Size(50, 50), thumb.Size);
                    // the article's own picture, not the red cross of a missing one
                    Color c = thumb.GetPixel(25, 25);
                    // A centre pixel with R above 200 and G and B below 50 is taken as the red
                    // cross, which would fail the check.
                    Assert.False(c.R > 200 && c.G < 50 && c.B < 50, "missing thumbnail in column " + col);
                }
                // The label shows the local base version read from articles.xml.
                Assert.Equal("Base Articles : 1", Get<Label>(f, "labLOC_BD").Text);

                // double click: the editor shows every value of the article; Cancel keeps the file
                byte[] saved = File.ReadAllBytes(Path.Combine(folder, "articles.xml"));
                // The On step acts on the editor once it opens, and then the Click step presses
                // its button.
                DoubleClickRow(list, "AL012", new Ui().On<FormArticle>(a =>
                {
                    Assert.Equal("AL012", Get<TextBox>(a, "txtRef").Text);
                    // The reference is the article's key, so it cannot be edited.
                    Assert.True(Get<TextBox>(a, "txtRef").ReadOnly);
                    Assert.Equal("OAL012.png", Get<TextBox>(a, "txtImageAllume").Text);
                    Assert.Equal("Netzteil 12 V 60 W", Get<TextBox>(a, "txtLibDE").Text);
                    // The price is changed before Cancel, so the unchanged bytes checked below
                    // prove the edit was discarded.
                    SetText(a, "txtPrix", "1");
                }).Click<FormArticle>("buttonCancel"));
                // A byte-for-byte comparison, so even rewriting the same values would fail.
                Assert.Equal(saved, File.ReadAllBytes(Path.Combine(folder, "articles.xml")));

                // double click, every box changed, OK: articles.xml holds the new values
                DoubleClickRow(list, "AL012", new Ui().On<FormArticle>(a =>
                {
                    SetText(a, "txtEAN13", "1234567890123");
                    SetText(a, "txtLibFR", "Alim FR"); SetText(a, "txtLibEN", "Alim EN"); SetText(a, "txtLibES", "Alim ES");
                    SetText(a, "txtLibDE", "Alim DE"); SetText(a, "txtLibIT", "Alim IT"); SetText(a, "txtLibPT", "Alim PT");
                    // Both decimal separators are set across these boxes: "121,5" must read back
                    // as 121.5 and "0.5" as 0.5.
                    SetText(a, "txtLongueur", "121,5"); SetText(a, "txtLargeur", "61"); SetText(a, "txtHauteur", "41");
                    SetText(a, "txtPoids", "0.5"); SetText(a, "txtPuissance", "61"); SetText(a, "txtPuissanceMax", "62");
                    SetText(a, "txtPrix", "41,5"); SetText(a, "txtCouleur", "7"); SetText(a, "txtLongueurCable", "2,5");
                    SetText(a, "txtCoefTaille", "1.25"); SetText(a, "txtNbPiecePack", "3"); SetText(a, "txtNbPointCable", "4");
                    SetText(a, "txtNbEntrees", "5"); SetText(a, "txtNbSorties", "6"); SetText(a, "txtFamille", "8");
                    SetText(a, "txtArticleIntegre", "EN001"); SetText(a, "txtImage", "AL012.png");
                    SetText(a, "txtImageDessin", "DAL012b.png"); SetText(a, "txtImageAllume", "OAL012b.png");
                    SetText(a, "txtPhotoSize", "SAL012b.png"); SetText(a, "txtUrlSheet", "http://x/s.pdf");
                    // A list separated by a semicolon and a space, read back below as {"BA001",
                    // "CA001"}.
                    SetText(a, "txtUrlInstruct", "http://x/i.pdf"); SetText(a, "txtLinked", "BA001; CA001");
                    SetText(a, "txtLinkedInPack", "EN001");
                }).Click<FormArticle>("buttonOk"));
                // Read back from the file, not from the form.
                cArticle e = Base(folder)["AL012"];
                Assert.Equal("1234567890123", e.EAN13);
                Assert.Equal(new[] { "Alim FR", "Alim EN", "Alim ES", "Alim DE", "Alim IT", "Alim PT" },
                    new[] { "FR", "EN", "ES", "DE", "IT", "PT" }.Select(lg => (string)e.Lib[lg]).ToArray());
                // The expected numbers follow the order of the boxes set above, with commas read
                // as decimal points: "41,5" gives 41.5 and "2,5" gives 2.5.
                Assert.Equal(new double[] { 121.5, 61, 41, 0.5, 61, 62, 41.5, 7, 2.5, 1.25 },
                    new[] { e.Longueur, e.Largeur, e.Hauteur, e.Poids, e.Puissance, e.PuissanceMax, e.Prix, e.Couleur, e.LongueurCable, e.CoefTaille });
                Assert.Equal(new[] { 3, 4, 5, 6, 8 }, new[] { e.NbPiecePack, e.NbPointCable, e.NbEntrees, e.NbSorties, e.TypeArticle });
                Assert.Equal(new[] { "EN001", "AL012.png", "DAL012b.png", "OAL012b.png", "SAL012b.png", "http://x/s.pdf", "http://x/i.pdf" },
                    new[] { e.ArticleIntegre, e.Image, e.ImageDessin, e.ImageAllume, e.PhotoSize, e.urlSheet, e.urlInstruct });
                Assert.Equal(new[] { "BA001", "CA001" }, e.Linked);
                Assert.Equal(new[] { "EN001" }, e.LinkedInPack);
                // the other articles keep all their values, the lit picture included
                Assert.Equal(before["BA001"].ImageAllume, Base(folder)["BA001"].ImageAllume);
                // The list row's label is refreshed after OK.
                Assert.Equal("Alim FR", list.Items.Cast<ListViewItem>().First(i => i.Text == "AL012").SubItems[1].Text);

                // a bad number keeps the editor open with a message; Cancel then leaves the article
                Ui bad = new Ui().On<FormArticle>(a => SetText(a, "txtNbEntrees", "two"))
                    .Click<FormArticle>("buttonOk").Answer("OK").Click<FormArticle>("buttonCancel");
                // The bad Ui types "two", clicks OK, answers the error box, then cancels, so the
                // editor must have stayed open after the error.
                DoubleClickRow(list, "AL012", bad);
                // Single also checks that exactly one message was shown.
                Assert.StartsWith("Nombre entier incorrect", bad.Messages.Single());
                // Still 5, the value from the previous edit, so the failed edit wrote nothing.
                Assert.Equal(5, Base(folder)["AL012"].NbEntrees);

                // delete, No: nothing goes; Yes: the article goes and the version is bumped
                SelectRow(list, "BA002");
                // button22 deletes the selected article. The confirmation names it.
                Ui no = Click(f, "button22", new Ui().Answer("No"));
                Assert.Contains("BA002", no.Messages[0]);
                Assert.True(Base(folder).ContainsKey("BA002"));
                // Selected again, so the second click does not depend on the selection left after
                // the first dialog.
                SelectRow(list, "BA002");
                Click(f, "button22", new Ui().Answer("Yes"));
                Assert.False(Base(folder).ContainsKey("BA002"));
                Assert.DoesNotContain("BA002", Refs(list));
                Assert.Equal(before.Count - 1, Base(folder).Count);
                // Deleting bumps the version: "1" is parsed and incremented to "2".
                Assert.Equal("2", Version(folder));
                Assert.Equal("Base Articles : 2", Get<Label>(f, "labLOC_BD").Text);

                // reload: the list shows what articles.xml holds now
                cArticlesList l = new cArticlesList();
                // articles.xml is changed behind the window's back, to check that button21 reloads
                // from disk.
                l.Items = Base(folder);
                l.Items.Remove("CA001");
                cBase.SaveArticles(ref l, Path.Combine(folder, "articles.xml"));
                Click(f, "button21", new Ui());
                Assert.DoesNotContain("CA001", Refs(list));
                // Two fewer than at the start: BA002 was deleted through the window and CA001
                // through the file.
                Assert.Equal(before.Count - 2, list.Items.Count);
            }
        }

        // ---- job 2 ----

        [Fact]
        public void ImportFromTxtReplacesTheBaseAndABadFileLeavesIt()
        {
            string folder = Start();
            using (FormConfigBase f = Open())
            {
                BetterListView list = Get<BetterListView>(f, "listArticles");
                string xml = Path.Combine(folder, "articles.xml");

                // a short row
                string shortFile = Temp("short.txt");
                // The last row has only three columns. The first row is valid, so the checks show
                // a failing file changes nothing even when earlier rows are good.
                File.WriteAllText(shortFile, "header\n" + TxtRow("NX001", "Spot", "10", "AL012.png", "F2") + "\nNX002\tshort\trow\n", Encoding.ASCII);
                byte[] saved = File.ReadAllBytes(xml);
                List<string> rows = Refs(list);
                // The first answer confirms the overwrite warning and the second closes the error,
                // so the error is Messages[1].
                Ui d = Click(f, "button1", new Ui().File(shortFile).Answer("OK").Answer("OK"));
                Assert.StartsWith("Erreur : ", d.Messages[1]);
                Assert.Equal(saved, File.ReadAllBytes(xml));
                Assert.Equal(rows, Refs(list));

                // Cancel at the warning: nothing changes
                string good = Temp("export.txt");
                // A header line, three rows and a blank line. The blank line adds no article,
                // since only three keys come back. Prices "10,50", "20.25" and "x" give 10.5,
                // 20.25 and 0.
                File.WriteAllText(good, "Ref\tEAN\t...\n"
                    + TxtRow("NX001", "Spot NX1", "10,50", "AL012.png", "F2") + "\n"
                    + TxtRow("NX002", "Spot NX2", "20.25", "BA001.png", "F12") + "\n"
                    + "\n"
                    + TxtRow("NX003", "Spot NX3", "x", "CA001.png", "Z") + "\n", Encoding.ASCII);
                // Cancel at the overwrite warning must leave the file's bytes unchanged.
                Ui cancel = Click(f, "button1", new Ui().File(good).Answer("Cancel"));
                Assert.Contains("écraser toute la base", cancel.Messages[0]);
                Assert.Equal(saved, File.ReadAllBytes(xml));

                // a good export replaces the base, bumps its version and fills the list
                Click(f, "button1", new Ui().File(good).Answer("OK"));
                SortedDictionary<string, cArticle> b = Base(folder);
                Assert.Equal(new[] { "NX001", "NX002", "NX003" }, b.Keys.ToArray());
                Assert.Equal(new[] { "NX001", "NX002", "NX003" }, Refs(list));
                // A successful import bumps the version from "1" to "2", and each further import
                // bumps it again, as the import below ("3") shows.
                Assert.Equal("2", Version(folder));
                Assert.Equal("Base Articles : 2", Get<Label>(f, "labLOC_BD").Text);
                cArticle a = b["NX001"];
                Assert.Equal("Spot NX1", a.Lib["FR"]);
                Assert.Equal("Spot NX1 DE", a.Lib["DE"]);
                Assert.Equal(10.5, a.Prix);
                Assert.Equal(20.25, b["NX002"].Prix);
                Assert.Equal(0, b["NX003"].Prix);
                Assert.Equal(120.5, a.Longueur);
                Assert.Equal(0.45, a.Poids);
                Assert.Equal(1.5, a.CoefTaille);
                Assert.Equal(2, a.TypeArticle);
                Assert.Equal(12, b["NX002"].TypeArticle);
                Assert.Equal(-1, b["NX003"].TypeArticle);
                Assert.Equal(new[] { "BA001", "CA001" }, a.Linked);
                Assert.Equal(new[] { "CA001" }, a.LinkedInPack);
                Assert.Equal("DAL012.png", a.ImageDessin);
                Assert.Equal("http://x/notice.pdf", a.urlInstruct);

                // a second import bumps again
                Click(f, "button1", new Ui().File(good).Answer("OK"));
                // A second import of the same file bumps the version to "3".
                Assert.Equal("3", Version(folder));
            }
        }

        // ---- job 3 ----

        [Fact]
        public void UpdateFileIsSavedAndLoadedBack()
        {
            string folder = Start();
            using (FormConfigBase f = Open())
            {
                BetterListView list = Get<BetterListView>(f, "listArticles");
                string upd = Temp("base.upd");
                byte[] xml = File.ReadAllBytes(Path.Combine(folder, "articles.xml"));
                List<string> rows = Refs(list);

                // button7 writes the update package to the chosen path.
                Ui d = Click(f, "button7", new Ui().File(upd).Answer("OK"));
                Assert.Equal("Génération terminée !", d.Messages[0]);
                // The package must hold articles.xml, the component pictures and, for every
                // article, its four pictures: the plain one and those prefixed D, O and S.
                List<string> entries = Entries(upd);
                Assert.Contains("articles.xml", entries);
                Assert.Contains("components/door.png", entries);
                foreach (string r in rows)
                    foreach (string prefix in new[] { "", "D", "O", "S" })
                        Assert.Contains("images/" + prefix + r + ".png", entries);

                // the base and an image change, then the update file puts them back
                SelectRow(list, "AL012");
                Click(f, "button22", new Ui().Answer("Yes"));
                // A picture file is deleted as well, so the checks below show the package restores
                // images too.
                File.Delete(Path.Combine(folder, "images", "DBA001.png"));
                Assert.DoesNotContain("AL012", Refs(list));

                // No at the warning changes nothing
                Click(f, "button6", new Ui().File(upd).Answer("No"));
                // No at the warning restores nothing.
                Assert.DoesNotContain("AL012", Refs(list));

                d = Click(f, "button6", new Ui().File(upd).Answer("Yes"));
                Assert.Contains("écraser le fichier article.xml", d.Messages[0]);
                // The bytes match the original, so the version is back to "1" even though the
                // deletion had bumped it to "2", as the label below shows.
                Assert.Equal(xml, File.ReadAllBytes(Path.Combine(folder, "articles.xml")));
                Assert.True(File.Exists(Path.Combine(folder, "images", "DBA001.png")));
                Assert.Equal(rows, Refs(list));
                Assert.Equal("Base Articles : 1", Get<Label>(f, "labLOC_BD").Text);
            }
        }

        // ---- job 4 ----

        [Fact]
        public void TariffIsMadeFromCsvSavedPublishedAndLoadedBack()
        {
            string folder = Start();
            // Each line has seven fields separated by ';', and prices with either decimal
            // separator.
            string csv = Temp("tarifs.csv");
            File.WriteAllText(csv, "AL012;C-AL012;Alimentation client;47,88;Y;20;0,5\nBA001;C-BA001;Balise client;24.00;Y;20;0\nCA001;C-CA001;Cable client;5,5;N;20;0\n", Encoding.ASCII);
            string badCsv = Temp("bad.csv");
            File.WriteAllText(badCsv, "EN001;C-EN001;Spot;10;Y;20;0\nEN002;C-EN002;Spot;10;Y;20\n", Encoding.ASCII);
            string left = Temp("left.jpg");
            string right = Temp("right.jpg");
            // Plain JPEG banners whose bytes are compared after the package round trip.
            using (Bitmap bmp = new Bitmap(300, 60)) { using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.DarkRed); bmp.Save(left, System.Drawing.Imaging.ImageFormat.Jpeg); }
            using (Bitmap bmp = new Bitmap(200, 60)) { using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.DarkBlue); bmp.Save(right, System.Drawing.Imaging.ImageFormat.Jpeg); }
            // The full tariff code. In the checks below, its first six characters are the name and
            // the last two are the key shown in textCleTarif.
            string code = new cUser().setTarifFileName("CLI010");
            string dat = Temp("cli.dat");

            using (FormConfigBase f = Open())
            {
                // Tab 1 holds the tariff controls. DoEvents lets the tab switch finish.
                Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                System.Windows.Forms.Application.DoEvents();
                BetterListView tarifs = Get<BetterListView>(f, "listTarif");
                // The tariff groups stay disabled until a tariff is created.
                Assert.False(Get<GroupBox>(f, "grp_Tarif").Enabled);

                // new tariff: the code gives the name and its key
                Assert.StartsWith("Vous devez saisir le code du tarifs", Click(f, "button16", new Ui().Answer("OK")).Messages.Single());
                // With no name typed, the message is shown and the groups stay disabled.
                Assert.False(Get<GroupBox>(f, "grp_Tarif").Enabled);
                SetText(f, "textNomTarif", "cli01");
                Click(f, "button16", new Ui());
                // "cli01" comes back as "CLI010".
                Assert.Equal("CLI010", Get<TextBox>(f, "textNomTarif").Text);
                Assert.Equal(code.Substring(6), Get<TextBox>(f, "textCleTarif").Text);
                Assert.Equal(2, Get<TextBox>(f, "textCleTarif").Text.Length);
                Assert.True(Get<GroupBox>(f, "grp_Tarif").Enabled && Get<GroupBox>(f, "grp_Devise").Enabled && Get<GroupBox>(f, "grp_Liens").Enabled);
                // The thousands separator defaults to "Espace".
                Assert.Equal("Espace", Get<ComboBox>(f, "cbMillierSep").Text);

                // the copy button puts the whole code on the clipboard
                Click(f, "button8", new Ui());
                Assert.Equal(code, Clipboard.GetText());

                // saving before any CSV is loaded gives a message
                Assert.StartsWith("Erreur : ", Click(f, "button18", new Ui().File(dat).Answer("OK")).Messages.Single());

                // a line with the wrong number of columns gives its message
                Ui d = Click(f, "button17", new Ui().File(badCsv).Answer("OK"));
                // The bad CSV is rejected with a message naming its line.
                Assert.StartsWith("Erreur : Invalid column number - line 2!", d.Messages.Single());

                // the CSV of tariffs fills the list
                d = Click(f, "button17", new Ui().File(csv).Answer("OK"));
                // Reading the CSV also reports the full code.
                Assert.Equal("Tarif exporté. Code Tarif : " + code, d.Messages.Single());
                // Rows keep the CSV's order.
                Assert.Equal(new[] { "AL012", "BA001", "CA001" }, Refs(tarifs));
                ListViewItem al = tarifs.Items.Cast<ListViewItem>().First();
                // Cells: 1 is the customer reference, 3 the label, 6 the formatted price, 8 Oui or
                // Non from Y or N.
                Assert.Equal("C-AL012", al.SubItems[1].Text);
                Assert.Equal("Alimentation client", al.SubItems[3].Text);
                // "47,88" is shown as "47.88 €" with the default currency settings.
                Assert.EndsWith("47.88 €", al.SubItems[6].Text);
                Assert.Equal("Oui", al.SubItems[8].Text);
                // CA001's "N" shows as "Non".
                Assert.Equal("Non", tarifs.Items[2].SubItems[8].Text);
                // Cancel at the file dialog keeps the CSV loaded (saved below)
                Click(f, "button17", new Ui().File(null));

                // currency: the test button shows the format, apply reformats the list
                SetText(f, "txtSymbole", "CHF");
                // Three decimals, with the symbol at position 0, before the number.
                Get<NumericUpDown>(f, "numDecimales").Value = 3;
                Get<ComboBox>(f, "cbPos").SelectedIndex = 0;
                // button12 shows a sample amount in the current format: the symbol first, a space
                // as the thousands separator and three decimals.
                d = Click(f, "button12", new Ui().Answer("OK"));
                Assert.Equal("CHF123 456.123", d.Messages.Single());
                // button19 reformats the loaded rows without reordering them, so 47.88 shows as
                // 47.880.
                Click(f, "button19", new Ui());
                Assert.Equal(new[] { "AL012", "BA001", "CA001" }, Refs(tarifs));
                Assert.StartsWith("CHF", tarifs.Items[0].SubItems[6].Text);
                Assert.Contains("47.880", tarifs.Items[0].SubItems[6].Text);

                // links and banners
                SetText(f, "txtURLtuto", "http://127.0.0.1/tuto.pdf");
                SetText(f, "txtURLVid1", "http://127.0.0.1/v1.html");
                SetText(f, "txtURLVid2", "http://127.0.0.1/v2.html");
                // Each banner button takes a file from the dialog. The left path shows in a text
                // box, while the right one is only kept in the private field _bandeauD.
                Click(f, "button23", new Ui().File(left));
                Click(f, "button24", new Ui().File(right));
                Assert.Equal(left, Get<TextBox>(f, "txtBandeauG").Text);
                Assert.Equal(right, Get<string>(f, "_bandeauD"));

                // save the package to a .dat file
                Click(f, "button18", new Ui().File(dat));
                // Sorted, because the order of entries in the zip is not what is checked. "env/"
                // is the folder entry for the banners.
                Assert.Equal(new[] { "config.xml", "env/", "env/bannertopleft.jpg", "env/bannertopright.jpg", "tarifs.csv" }, Entries(dat).OrderBy(x => x).ToArray());
                using (ZipFile z = ZipFile.Read(dat))
                {
                    MemoryStream m = new MemoryStream();
                    z["tarifs.csv"].Extract(m);
                    // The CSV is packed byte for byte, not rewritten.
                    Assert.Equal(File.ReadAllBytes(csv), m.ToArray());
                    m = new MemoryStream();
                    z["config.xml"].Extract(m);
                    // config.xml holds the currency and link settings and is read as UTF-8.
                    string conf = Encoding.UTF8.GetString(m.ToArray());
                    Assert.Contains("CHF", conf);
                    Assert.Contains("http://127.0.0.1/v2.html", conf);
                    m = new MemoryStream();
                    z["env/bannertopleft.jpg"].Extract(m);
                    Assert.Equal(File.ReadAllBytes(left), m.ToArray());
                }

                // publish it to the web: the tarifs folder of the FTP server
                SetText(f, "txt_FTPHost", servers.FtpHost);
                SetText(f, "txt_FTPLogin", "test");
                SetText(f, "txt_FTPPass", "test");
                // button13 uploads the package over FTP with the host and login typed above.
                d = Click(f, "button13", new Ui().Answer("OK"));
                Assert.Equal("Upload terminé !", d.Messages.Single());
                // Stored as tarifs/<code>.dat, the same path cUpdate.DownloadTarifs fetches over
                // HTTP.
                Assert.True(File.Exists(servers.Published(Path.Combine("tarifs", code + ".dat"))));
            }

            // load the package from the file, then from the web, each in a window just opened
            foreach (string how in new[] { "file", "web" })
            {
                // A new window each time, so nothing remains from the one that built the tariff.
                using (FormConfigBase f = Open())
                {
                    Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                    System.Windows.Forms.Application.DoEvents();
                    // Typed as "CLI01" and padded back to "CLI010" by the load.
                    SetText(f, "textNomTarif", "CLI01");
                    if (how == "file")
                        Click(f, "button15", new Ui().File(dat));
                    else
                        Click(f, "button14", new Ui());
                    Assert.Equal("CLI010", Get<TextBox>(f, "textNomTarif").Text);
                    Assert.Equal(new[] { "AL012", "BA001", "CA001" }, Refs(Get<BetterListView>(f, "listTarif")));
                    Assert.Equal("CHF", Get<TextBox>(f, "txtSymbole").Text);
                    Assert.Equal(3, Get<NumericUpDown>(f, "numDecimales").Value);
                    Assert.Equal(0, Get<ComboBox>(f, "cbPos").SelectedIndex);
                    Assert.Equal("Espace", Get<ComboBox>(f, "cbMillierSep").Text);
                    Assert.Equal("http://127.0.0.1/tuto.pdf", Get<TextBox>(f, "txtURLtuto").Text);
                    Assert.Equal("http://127.0.0.1/v2.html", Get<TextBox>(f, "txtURLVid2").Text);
                    // The banner box points at a file unpacked from the package, whose bytes equal
                    // the original.
                    Assert.Equal(File.ReadAllBytes(left), File.ReadAllBytes(Get<TextBox>(f, "txtBandeauG").Text));
                    Assert.True(Get<GroupBox>(f, "grp_Tarif").Enabled);
                }
            }

            // a code that was never published gives a message
            using (FormConfigBase f = Open())
            {
                Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                System.Windows.Forms.Application.DoEvents();
                SetText(f, "textNomTarif", "NONE");
                Click(f, "button14", new Ui());
                // A code with nothing published fills no rows and leaves the groups disabled.
                Assert.Empty(Get<BetterListView>(f, "listTarif").Items);
                Assert.False(Get<GroupBox>(f, "grp_Tarif").Enabled);
            }
        }

        // ---- job 5 ----

        [Fact]
        public void BaseAndProgramArePublishedWithTheVersionFileLast()
        {
            string folder = Start();
            string msi = Temp("Setup-1.0.msi");
            File.WriteAllText(msi, "setup package");
            using (FormConfigBase f = Open())
            {
                // The web versions were reset in Start and the server stores nothing yet, so no
                // ecd.ver can be read and the label has no number.
                Assert.Equal("Base Articles : ", Get<Label>(f, "labWEB_BD").Text);
                SetText(f, "txt_FTPHost", servers.FtpHost);
                SetText(f, "txt_FTPLogin", "test");

                // a wrong password: the message, and nothing published
                SetText(f, "txt_FTPPass", "wrong");
                // Yes confirms the publish and OK closes the FTP error, which is Messages[1].
                Ui d = Click(f, "button20", new Ui().Answer("Yes").Answer("OK"));
                Assert.StartsWith("Erreur : ", d.Messages[1]);
                // Since ecd.ver is absent, a failed login leaves no version file behind.
                Assert.False(File.Exists(servers.Published("ecd.ver")));
                SetText(f, "txt_FTPPass", "test");

                // No at the prompt publishes nothing
                Click(f, "button20", new Ui().Answer("No"));
                // No at the prompt uploads nothing.
                Assert.Empty(servers.Stored());

                // an upload in the background of a file that is not there fails quietly: the
                // program, which would end on an unhandled exception, goes on
                bool unhandled = false;
                // The flag is set only if the background upload's failure reaches the application
                // domain.
                UnhandledExceptionEventHandler seen = (s, e) => unhandled = true;
                AppDomain.CurrentDomain.UnhandledException += seen;
                new cFTP(servers.FtpHost, "test", "test").UploadFileAsynchrone("/www/downloads/ECdesigner", Temp("missing.zip"));
                // Gives the background upload time to run and fail before the flag is checked.
                System.Threading.Thread.Sleep(1000);
                // Unsubscribed so the handler does not outlive this test.
                AppDomain.CurrentDomain.UnhandledException -= seen;
                Assert.False(unhandled);
                Assert.Empty(servers.Stored());

                // publish the article base
                d = Click(f, "button20", new Ui().Answer("Yes").Answer("OK"));
                Assert.Equal("UPLOAD Terminé !", d.Messages[1]);
                // The version file comes after the base, so a reader of ecd.ver never sees a
                // version whose base is not there yet.
                Assert.Equal(new[] { "DBUpdateFile.zip", "ecd.ver" }, servers.Stored());
                // ECD is empty because no software version was published or read yet. Carriage
                // returns are removed because WriteLine ends lines with the platform's newline.
                Assert.Equal("ECD=\nBD=1\n", File.ReadAllText(servers.Published("ecd.ver")).Replace("\r", ""));
                Assert.Contains("articles.xml", Entries(servers.Published("DBUpdateFile.zip")));
                Assert.Equal("Base Articles : 1", Get<Label>(f, "labWEB_BD").Text);
                // what is published downloads again from the HTTP side
                using (WebClient wc = new WebClient())
                    Assert.Equal(File.ReadAllBytes(servers.Published("DBUpdateFile.zip")), wc.DownloadData(servers.UrlUpdate + "DBUpdateFile.zip"));

                // the program with the base: setup, base, then the version file
                servers.Clear();
                SelectRow(Get<BetterListView>(f, "listArticles"), "BA002");
                // Deleting BA002 bumps the local base version from 1 to 2 before publishing.
                Click(f, "button22", new Ui().Answer("Yes"));
                // Yes at the prompt, then the file dialog picks the setup package.
                d = Click(f, "button2", new Ui().Answer("Yes").File(msi));
                Assert.Equal(new[] { "SetupEasyConnect.msi", "DBUpdateFile.zip", "ecd.ver" }, servers.Stored());
                // Published as SetupEasyConnect.msi, whatever the local file is named.
                Assert.Equal("setup package", File.ReadAllText(servers.Published("SetupEasyConnect.msi")));
                // ECD is now the local software version read from the assembly, and BD is 2 after
                // the deletion.
                Assert.Equal("ECD=1.0.0.0\nBD=2\n", File.ReadAllText(servers.Published("ecd.ver")).Replace("\r", ""));
                Assert.Equal("Soft : 1.0.0.0", Get<Label>(f, "labWEB_Soft").Text);
                Assert.Equal("Base Articles : 2", Get<Label>(f, "labWEB_BD").Text);
                // The published base holds as many articles as the local file.
                Assert.Equal(Base(folder).Count, cBase.GetListeArticles(ExtractXml(servers.Published("DBUpdateFile.zip"))).Count);

                // the base alone again: the soft version stays the published one
                SelectRow(Get<BetterListView>(f, "listArticles"), "CA001");
                // The version goes to 3.
                Click(f, "button22", new Ui().Answer("Yes"));
                servers.Clear();
                Click(f, "button20", new Ui().Answer("Yes").Answer("OK"));
                Assert.Equal(new[] { "DBUpdateFile.zip", "ecd.ver" }, servers.Stored());
                // Publishing the base alone keeps the software version already published, 1.0.0.0.
                Assert.Equal("ECD=1.0.0.0\nBD=3\n", File.ReadAllText(servers.Published("ecd.ver")).Replace("\r", ""));
                Assert.Equal("Base Articles : 3", Get<Label>(f, "labWEB_BD").Text);
            }

            // a window opened afterwards reads the published versions from the web
            cUpdate.ECD_Version = "";
            // Cleared, so the new window can only show these numbers by reading ecd.ver from the
            // web.
            cUpdate.BD_Version = "";
            using (FormConfigBase f = Open())
            {
                Assert.Equal("Soft : 1.0.0.0", Get<Label>(f, "labWEB_Soft").Text);
                Assert.Equal("Base Articles : 3", Get<Label>(f, "labWEB_BD").Text);
                // The local base version, read from articles.xml, is also 3.
                Assert.Equal("Base Articles : 3", Get<Label>(f, "labLOC_BD").Text);
            }
        }

        private static string ExtractXml(string zip)
        {
            // Temp makes a unique registered folder. Only the folder is used, not the file name
            // "x".
            string dir = Path.GetDirectoryName(Temp("x"));
            using (ZipFile z = ZipFile.Read(zip))
                z["articles.xml"].Extract(dir);
            // Extract keeps the entry's name inside the folder.
            return Path.Combine(dir, "articles.xml");
        }
    }
}
