using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ComponentOwl.BetterListView;
using Easy_Connect_Designer;
using Ionic.Zip;
using Xunit;

namespace LightingDesigner.Tests
{
    /// <summary>
    /// The FTP server (pyftpdlib, user test/test) and the HTTP server that serves its www folder,
    /// each on a free port of 127.0.0.1, with the folders the program uploads to. Stopped at the end.
    /// </summary>
    public sealed class StandIns : IDisposable
    {
        public readonly string Root;
        public readonly int FtpPort;
        public readonly int HttpPort;
        private readonly Process ftp;
        private readonly Process http;
        private readonly List<string> ftpLog = new List<string>();

        public StandIns()
        {
            Root = Path.Combine(Path.GetTempPath(), "ld_ftp_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "www", "downloads", "ECdesigner", "tarifs"));
            FtpPort = FreePort();
            ftp = Start("-u -m pyftpdlib -i 127.0.0.1 -p " + FtpPort + " -d \"" + Root + "\" -u test -P test -w", ftpLog);
            HttpPort = FreePort();
            http = Start("-u -m http.server " + HttpPort + " --bind 127.0.0.1 --directory \"" + Path.Combine(Root, "www") + "\"", null);
            WaitForPort(FtpPort, ftp);
            WaitForPort(HttpPort, http);
        }

        public string FtpHost { get { return "127.0.0.1:" + FtpPort; } }

        /// <summary>HTTP address of the FTP folder /www/downloads/ECdesigner.</summary>
        public string UrlUpdate { get { return "http://127.0.0.1:" + HttpPort + "/downloads/ECdesigner/"; } }

        public string Published(string name)
        {
            return Path.Combine(Root, "www", "downloads", "ECdesigner", name);
        }

        /// <summary>The file names stored by the FTP server, in the order it stored them.</summary>
        public List<string> Stored()
        {
            lock (ftpLog)
            {
                return ftpLog.Where(l => l.Contains(" STOR ") && l.Contains("completed=1"))
                    .Select(l => Path.GetFileName(l.Substring(l.IndexOf(" STOR ") + 6).Split(' ')[0])).ToList();
            }
        }

        public void Clear()
        {
            foreach (string f in Directory.GetFiles(Path.Combine(Root, "www"), "*", SearchOption.AllDirectories))
                File.Delete(f);
            lock (ftpLog) ftpLog.Clear();
        }

        private static Process Start(string args, List<string> log)
        {
            ProcessStartInfo si = new ProcessStartInfo("/usr/bin/python3", args);
            si.UseShellExecute = false;
            si.RedirectStandardError = true;
            si.RedirectStandardOutput = true;
            Process p = Process.Start(si);
            DataReceivedEventHandler keep = (s, e) =>
            {
                if (e.Data != null && log != null)
                    lock (log) log.Add(e.Data);
            };
            p.ErrorDataReceived += keep;
            p.OutputDataReceived += keep;
            p.BeginErrorReadLine();
            p.BeginOutputReadLine();
            return p;
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void WaitForPort(int port, Process p)
        {
            for (int i = 0; i < 100; i++)
            {
                if (p.HasExited)
                    throw new Exception("/usr/bin/python3 " + p.StartInfo.Arguments + " exited (is python3-pyftpdlib installed?)");
                try
                {
                    using (TcpClient c = new TcpClient())
                    {
                        c.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new Exception("no server on port " + port);
        }

        public void Dispose()
        {
            foreach (Process p in new[] { ftp, http })
            {
                try
                {
                    if (!p.HasExited)
                    {
                        p.Kill();
                        p.WaitForExit(5000);
                    }
                }
                catch (Exception) { }
            }
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }
    }

    /// <summary>
    /// Answers, in order, the modal windows a click opens (message boxes, file dialogs, the article
    /// editor), as a user would, and records the text of every message box. A window that no step
    /// expects is closed and recorded, so a test cannot hang on it.
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        private readonly Queue<Func<Form, bool>> steps = new Queue<Func<Form, bool>>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        private readonly HashSet<Form> seen = new HashSet<Form>();
        private bool busy;
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Unexpected = new List<string>();

        public Dialogs()
        {
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
        }

        public int Pending { get { return steps.Count; } }

        /// <summary>A message box: clicks the button with this text.</summary>
        public Dialogs Answer(string button)
        {
            steps.Enqueue(f => IsMessageBox(f) && Click(f, button));
            return this;
        }

        /// <summary>A file dialog: types the path in the file name box and clicks Open or Save.</summary>
        public Dialogs File(string path)
        {
            steps.Enqueue(f =>
            {
                ComboBox name = All(f).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                if (name == null) return false;
                name.Text = path;
                return Click(f, "Open") || Click(f, "Save");
            });
            return this;
        }

        /// <summary>Any other window: the action does the user's part and returns true.</summary>
        public Dialogs Form<T>(Func<T, bool> act) where T : Form
        {
            steps.Enqueue(f => (f is T) && act((T)f));
            return this;
        }

        private void Tick(object sender, EventArgs e)
        {
            // A step that opens a window of its own leaves it to a Dialogs of its own.
            if (busy) return;
            busy = true;
            try
            {
                foreach (Form f in System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                    seen.Add(f);
                    string text = IsMessageBox(f) ? MessageText(f) : f.GetType().Name + " " + f.Text;
                    if (IsMessageBox(f)) Messages.Add(text);
                    bool done = false;
                    try
                    {
                        done = steps.Count > 0 && steps.Peek()(f);
                    }
                    catch (Exception ex)
                    {
                        // An assertion failing inside a modal loop is reported by the test.
                        text = text + ": " + ex.Message;
                    }
                    if (done)
                    {
                        steps.Dequeue();
                    }
                    else
                    {
                        Unexpected.Add(text);
                        f.DialogResult = DialogResult.Cancel;
                        f.Close();
                    }
                    return;
                }
            }
            finally
            {
                busy = false;
            }
        }

        private static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        private static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return fi != null ? (string)fi.GetValue(f) : f.Text;
        }

        internal static IEnumerable<Control> All(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control kk in All(k)) yield return kk;
            }
        }

        private static bool Click(Form f, string text)
        {
            Button b = All(f).OfType<Button>().FirstOrDefault(x => x.Text.Replace("&", "") == text);
            if (b == null) return false;
            b.PerformClick();
            return true;
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }

    /// <summary>
    /// FormConfigBase run as its user runs it: the program's start on a fresh app folder, then the
    /// window's buttons clicked and its dialogs answered, with the FTP and HTTP stand-ins.
    /// </summary>
    public class AdminTests : IClassFixture<StandIns>, IDisposable
    {
        private readonly StandIns servers;
        private static readonly List<string> made = new List<string>();

        public AdminTests(StandIns servers)
        {
            this.servers = servers;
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
                        if (Directory.Exists(dir)) Directory.Delete(dir, true);
                        if (File.Exists(dir)) File.Delete(dir);
                    }
                    catch (Exception) { }
                }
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
                    made.Add(Path.Combine(Path.GetTempPath(), new cUser().setTarifFileName(code)));
                    made.Add(Path.Combine(Path.GetTempPath(), new cUser().setTarifFileName(code) + ".dat"));
                }
            }
            SetUrlUpdate(servers.UrlUpdate);
            cUpdate.ECD_Version = "";
            cUpdate.BD_Version = "";
            cUpdate.LocalBD_Version = "";
            return folder;
        }

        /// <summary>
        /// The test host's appSettings stand for the program's App.config. Mono builds a new
        /// collection from its loaded configuration at every read, so the value goes there; on .NET
        /// the read-only collection is opened instead.
        /// </summary>
        internal static void SetUrlUpdate(string url)
        {
            BindingFlags any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            Type cm = Type.GetType("System.Configuration.ConfigurationManager, System.Configuration, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true);
            object system = cm.GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            PropertyInfo loaded = system.GetType().GetProperty("Configuration", any);
            if (loaded != null)
            {
                object section = loaded.GetValue(system, null).GetType().GetProperty("AppSettings").GetValue(loaded.GetValue(system, null), null);
                object settings = section.GetType().GetProperty("Settings").GetValue(section, null);
                settings.GetType().GetMethod("Remove", new[] { typeof(string) }).Invoke(settings, new object[] { "urlupdate" });
                settings.GetType().GetMethod("Add", new[] { typeof(string), typeof(string) }).Invoke(settings, new object[] { "urlupdate", url });
            }
            else
            {
                NameValueCollection settings = (NameValueCollection)cm.GetProperty("AppSettings").GetValue(null, null);
                typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", any).SetValue(settings, false, null);
                settings["urlupdate"] = url;
            }
        }

        private static FormConfigBase Open()
        {
            FormConfigBase f = new FormConfigBase();
            f.Show();
            System.Windows.Forms.Application.DoEvents();
            return f;
        }

        private static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        /// <summary>Clicks a button of the window, answering what it opens, and checks each step was used.</summary>
        private static Dialogs Click(Form f, string button, Dialogs d)
        {
            using (d)
            {
                Button b = Get<Button>(f, button);
                Assert.True(b.Enabled && b.Visible, button + " is not clickable");
                b.PerformClick();
                System.Windows.Forms.Application.DoEvents();
            }
            Assert.Empty(d.Unexpected);
            Assert.Equal(0, d.Pending);
            return d;
        }

        private static void SelectRow(BetterListView list, string reference)
        {
            ListViewItem item = list.Items.Cast<ListViewItem>().First(i => i.Text == reference);
            item.Selected = true;
            item.Focused = true;
            list.FocusedItem = item;
            System.Windows.Forms.Application.DoEvents();
        }

        private static void DoubleClickRow(BetterListView list, string reference, Dialogs d)
        {
            SelectRow(list, reference);
            using (d)
            {
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                System.Windows.Forms.Application.DoEvents();
            }
            Assert.Empty(d.Unexpected);
            Assert.Equal(0, d.Pending);
        }

        private static List<string> Refs(BetterListView list)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToList();
        }

        private static SortedDictionary<string, cArticle> Base(string folder)
        {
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
            using (ZipFile z = ZipFile.Read(zip))
                return z.Entries.Select(e => e.FileName).ToList();
        }

        private static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ld_admin_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            lock (made) made.Add(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>A row of the tab-separated export, 45 columns as cBase.ImportArticleFromTxt reads them.</summary>
        private static string TxtRow(string reference, string lib, string price, string image, string family)
        {
            string[] c = Enumerable.Repeat("", 45).ToArray();
            c[0] = reference; c[1] = "3000000000001"; c[3] = lib; c[4] = price;
            c[6] = lib + " EN"; c[7] = lib + " ES"; c[8] = lib + " DE"; c[9] = lib + " IT"; c[10] = lib + " PT";
            c[11] = "120,5"; c[12] = "60"; c[13] = "40"; c[15] = "0.45"; c[23] = image;
            c[27] = "60"; c[28] = "75"; c[29] = family; c[31] = "BA001, CA001"; c[33] = "2";
            c[34] = "D" + image; c[35] = "3"; c[36] = "1"; c[37] = "2"; c[38] = "0"; c[39] = "-1";
            c[40] = "CA001"; c[41] = "1.5"; c[42] = "S" + image; c[43] = "http://x/sheet.pdf"; c[44] = "http://x/notice.pdf";
            return string.Join("\t", c);
        }

        // ---- job 1 ----

        [Fact]
        public void ArticleBaseListsEditsDeletesAndReloads()
        {
            string folder = Start();
            SortedDictionary<string, cArticle> before = Base(folder);
            using (FormConfigBase f = Open())
            {
                BetterListView list = Get<BetterListView>(f, "listArticles");

                // the list: its six columns, a row per article with its label and four thumbnails
                Assert.Equal(new[] { "Ref", "Designation", "00000.png", "D00000.png", "O00000.png", "S00000.png" },
                    list.Columns.Cast<ColumnHeader>().Select(c => c.Text).ToArray());
                Assert.Equal(before.Keys.ToList(), Refs(list));
                ListViewItem al = list.Items.Cast<ListViewItem>().First(i => i.Text == "AL012");
                Assert.Equal(before["AL012"].Lib["FR"], al.SubItems[1].Text);
                for (int col = 2; col < 6; col++)
                {
                    Bitmap thumb = (Bitmap)al.SubItems[col].GetType().GetProperty("Image").GetValue(al.SubItems[col], null);
                    Assert.Equal(new Size(50, 50), thumb.Size);
                    // the article's own picture, not the red cross of a missing one
                    Color c = thumb.GetPixel(25, 25);
                    Assert.False(c.R > 200 && c.G < 50 && c.B < 50, "missing thumbnail in column " + col);
                }
                Assert.Equal("Base Articles : 1", Get<Label>(f, "labLOC_BD").Text);

                // double click: the editor shows every value of the article; Cancel keeps the file
                byte[] saved = File.ReadAllBytes(Path.Combine(folder, "articles.xml"));
                DoubleClickRow(list, "AL012", new Dialogs().Form<FormArticle>(a =>
                {
                    Assert.Equal("AL012", Get<TextBox>(a, "txtRef").Text);
                    Assert.True(Get<TextBox>(a, "txtRef").ReadOnly);
                    Assert.Equal("OAL012.png", Get<TextBox>(a, "txtImageAllume").Text);
                    Assert.Equal("Netzteil 12 V 60 W", Get<TextBox>(a, "txtLibDE").Text);
                    SetText(a, "txtPrix", "1");
                    Get<Button>(a, "buttonCancel").PerformClick();
                    return true;
                }));
                Assert.Equal(saved, File.ReadAllBytes(Path.Combine(folder, "articles.xml")));

                // double click, every box changed, OK: articles.xml holds the new values
                DoubleClickRow(list, "AL012", new Dialogs().Form<FormArticle>(a =>
                {
                    SetText(a, "txtEAN13", "1234567890123");
                    SetText(a, "txtLibFR", "Alim FR"); SetText(a, "txtLibEN", "Alim EN"); SetText(a, "txtLibES", "Alim ES");
                    SetText(a, "txtLibDE", "Alim DE"); SetText(a, "txtLibIT", "Alim IT"); SetText(a, "txtLibPT", "Alim PT");
                    SetText(a, "txtLongueur", "121,5"); SetText(a, "txtLargeur", "61"); SetText(a, "txtHauteur", "41");
                    SetText(a, "txtPoids", "0.5"); SetText(a, "txtPuissance", "61"); SetText(a, "txtPuissanceMax", "62");
                    SetText(a, "txtPrix", "41,5"); SetText(a, "txtCouleur", "7"); SetText(a, "txtLongueurCable", "2,5");
                    SetText(a, "txtCoefTaille", "1.25"); SetText(a, "txtNbPiecePack", "3"); SetText(a, "txtNbPointCable", "4");
                    SetText(a, "txtNbEntrees", "5"); SetText(a, "txtNbSorties", "6"); SetText(a, "txtFamille", "8");
                    SetText(a, "txtArticleIntegre", "EN001"); SetText(a, "txtImage", "AL012.png");
                    SetText(a, "txtImageDessin", "DAL012b.png"); SetText(a, "txtImageAllume", "OAL012b.png");
                    SetText(a, "txtPhotoSize", "SAL012b.png"); SetText(a, "txtUrlSheet", "http://x/s.pdf");
                    SetText(a, "txtUrlInstruct", "http://x/i.pdf"); SetText(a, "txtLinked", "BA001; CA001");
                    SetText(a, "txtLinkedInPack", "EN001");
                    Get<Button>(a, "buttonOk").PerformClick();
                    return true;
                }));
                cArticle e = Base(folder)["AL012"];
                Assert.Equal("1234567890123", e.EAN13);
                Assert.Equal(new[] { "Alim FR", "Alim EN", "Alim ES", "Alim DE", "Alim IT", "Alim PT" },
                    new[] { "FR", "EN", "ES", "DE", "IT", "PT" }.Select(lg => (string)e.Lib[lg]).ToArray());
                Assert.Equal(new double[] { 121.5, 61, 41, 0.5, 61, 62, 41.5, 7, 2.5, 1.25 },
                    new[] { e.Longueur, e.Largeur, e.Hauteur, e.Poids, e.Puissance, e.PuissanceMax, e.Prix, e.Couleur, e.LongueurCable, e.CoefTaille });
                Assert.Equal(new[] { 3, 4, 5, 6, 8 }, new[] { e.NbPiecePack, e.NbPointCable, e.NbEntrees, e.NbSorties, e.TypeArticle });
                Assert.Equal(new[] { "EN001", "AL012.png", "DAL012b.png", "OAL012b.png", "SAL012b.png", "http://x/s.pdf", "http://x/i.pdf" },
                    new[] { e.ArticleIntegre, e.Image, e.ImageDessin, e.ImageAllume, e.PhotoSize, e.urlSheet, e.urlInstruct });
                Assert.Equal(new[] { "BA001", "CA001" }, e.Linked);
                Assert.Equal(new[] { "EN001" }, e.LinkedInPack);
                // the other articles keep all their values, the lit picture included
                Assert.Equal(before["BA001"].ImageAllume, Base(folder)["BA001"].ImageAllume);
                Assert.Equal("Alim FR", list.Items.Cast<ListViewItem>().First(i => i.Text == "AL012").SubItems[1].Text);

                // a bad number keeps the editor open with a message; Cancel then leaves the article
                DoubleClickRow(list, "AL012", new Dialogs().Form<FormArticle>(a =>
                {
                    SetText(a, "txtNbEntrees", "two");
                    using (Dialogs inner = new Dialogs().Answer("OK"))
                    {
                        Get<Button>(a, "buttonOk").PerformClick();
                        for (int i = 0; i < 40 && inner.Pending > 0; i++) { System.Windows.Forms.Application.DoEvents(); Thread.Sleep(25); }
                        Assert.Contains(inner.Messages, m => m.StartsWith("Nombre entier incorrect"));
                    }
                    Assert.True(a.Visible);
                    Get<Button>(a, "buttonCancel").PerformClick();
                    return true;
                }));
                Assert.Equal(5, Base(folder)["AL012"].NbEntrees);

                // delete, No: nothing goes; Yes: the article goes and the version is bumped
                SelectRow(list, "BA002");
                Dialogs no = Click(f, "button22", new Dialogs().Answer("No"));
                Assert.Contains("BA002", no.Messages[0]);
                Assert.True(Base(folder).ContainsKey("BA002"));
                SelectRow(list, "BA002");
                Click(f, "button22", new Dialogs().Answer("Yes"));
                Assert.False(Base(folder).ContainsKey("BA002"));
                Assert.DoesNotContain("BA002", Refs(list));
                Assert.Equal(before.Count - 1, Base(folder).Count);
                Assert.Equal("2", Version(folder));
                Assert.Equal("Base Articles : 2", Get<Label>(f, "labLOC_BD").Text);

                // reload: the list shows what articles.xml holds now
                cArticlesList l = new cArticlesList();
                l.Items = Base(folder);
                l.Items.Remove("CA001");
                cBase.SaveArticles(ref l, Path.Combine(folder, "articles.xml"));
                Click(f, "button21", new Dialogs());
                Assert.DoesNotContain("CA001", Refs(list));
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

                // a short row, a file with only its header, and a file that is not an export
                string shortFile = Temp("short.txt");
                File.WriteAllText(shortFile, "header\n" + TxtRow("NX001", "Spot", "10", "AL012.png", "F2") + "\nNX002\tshort\trow\n", Encoding.ASCII);
                string headerOnly = Temp("header.txt");
                File.WriteAllText(headerOnly, "Ref\tEAN\n", Encoding.ASCII);
                string notExport = Temp("notes.txt");
                File.WriteAllText(notExport, "some notes\nnot an export at all\n", Encoding.ASCII);
                byte[] saved = File.ReadAllBytes(xml);
                List<string> rows = Refs(list);
                foreach (string bad in new[] { shortFile, headerOnly, notExport })
                {
                    Dialogs d = Click(f, "button1", new Dialogs().File(bad).Answer("OK").Answer("OK"));
                    Assert.StartsWith("Erreur : ", d.Messages[1]);
                    Assert.Equal(saved, File.ReadAllBytes(xml));
                    Assert.Equal(rows, Refs(list));
                }
                Assert.Contains("Ligne 3 : 3 colonnes, 45 attendues", Click(f, "button1", new Dialogs().File(shortFile).Answer("OK").Answer("OK")).Messages[1]);
                Assert.Contains("Aucun article", Click(f, "button1", new Dialogs().File(headerOnly).Answer("OK").Answer("OK")).Messages[1]);

                // Cancel at the warning: nothing changes
                string good = Temp("export.txt");
                File.WriteAllText(good, "Ref\tEAN\t...\n"
                    + TxtRow("NX001", "Spot NX1", "10,50", "AL012.png", "F2") + "\n"
                    + TxtRow("NX002", "Spot NX2", "20.25", "BA001.png", "F12") + "\n"
                    + "\n"
                    + TxtRow("NX003", "Spot NX3", "x", "CA001.png", "Z") + "\n", Encoding.ASCII);
                Dialogs cancel = Click(f, "button1", new Dialogs().File(good).Answer("Cancel"));
                Assert.Contains("écraser toute la base", cancel.Messages[0]);
                Assert.Equal(saved, File.ReadAllBytes(xml));

                // a good export replaces the base, bumps its version and fills the list
                Click(f, "button1", new Dialogs().File(good).Answer("OK"));
                SortedDictionary<string, cArticle> b = Base(folder);
                Assert.Equal(new[] { "NX001", "NX002", "NX003" }, b.Keys.ToArray());
                Assert.Equal(new[] { "NX001", "NX002", "NX003" }, Refs(list));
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
                Click(f, "button1", new Dialogs().File(good).Answer("OK"));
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

                Dialogs d = Click(f, "button7", new Dialogs().File(upd).Answer("OK"));
                Assert.Equal("Génération terminée !", d.Messages[0]);
                List<string> entries = Entries(upd);
                Assert.Contains("articles.xml", entries);
                Assert.Contains("components/door.png", entries);
                foreach (string r in rows)
                    foreach (string prefix in new[] { "", "D", "O", "S" })
                        Assert.Contains("images/" + prefix + r + ".png", entries);

                // the base and an image change, then the update file puts them back
                SelectRow(list, "AL012");
                Click(f, "button22", new Dialogs().Answer("Yes"));
                File.Delete(Path.Combine(folder, "images", "DBA001.png"));
                Assert.DoesNotContain("AL012", Refs(list));

                // No at the warning changes nothing
                Click(f, "button6", new Dialogs().File(upd).Answer("No"));
                Assert.DoesNotContain("AL012", Refs(list));

                d = Click(f, "button6", new Dialogs().File(upd).Answer("Yes"));
                Assert.Contains("écraser le fichier article.xml", d.Messages[0]);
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
            string csv = Temp("tarifs.csv");
            File.WriteAllText(csv, "AL012;C-AL012;Alimentation client;47,88;Y;20;0,5\nBA001;C-BA001;Balise client;24.00;Y;20;0\nCA001;C-CA001;Cable client;5,5;N;20;0\n", Encoding.ASCII);
            string badCsv = Temp("bad.csv");
            File.WriteAllText(badCsv, "EN001;C-EN001;Spot;10;Y;20;0\nEN002;C-EN002;Spot;10;Y;20\n", Encoding.ASCII);
            string left = Temp("left.jpg");
            string right = Temp("right.jpg");
            using (Bitmap bmp = new Bitmap(300, 60)) { using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.DarkRed); bmp.Save(left, System.Drawing.Imaging.ImageFormat.Jpeg); }
            using (Bitmap bmp = new Bitmap(200, 60)) { using (Graphics g = Graphics.FromImage(bmp)) g.Clear(Color.DarkBlue); bmp.Save(right, System.Drawing.Imaging.ImageFormat.Jpeg); }
            string code = new cUser().setTarifFileName("CLI010");
            string dat = Temp("cli.dat");

            using (FormConfigBase f = Open())
            {
                Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                System.Windows.Forms.Application.DoEvents();
                BetterListView tarifs = Get<BetterListView>(f, "listTarif");
                Assert.False(Get<GroupBox>(f, "grp_Tarif").Enabled);

                // new tariff: the code gives the name and its key
                Assert.StartsWith("Vous devez saisir le code du tarifs", Click(f, "button16", new Dialogs().Answer("OK")).Messages.Single());
                Assert.False(Get<GroupBox>(f, "grp_Tarif").Enabled);
                SetText(f, "textNomTarif", "cli01");
                Click(f, "button16", new Dialogs());
                Assert.Equal("CLI010", Get<TextBox>(f, "textNomTarif").Text);
                Assert.Equal(code.Substring(6), Get<TextBox>(f, "textCleTarif").Text);
                Assert.Equal(2, Get<TextBox>(f, "textCleTarif").Text.Length);
                Assert.True(Get<GroupBox>(f, "grp_Tarif").Enabled && Get<GroupBox>(f, "grp_Devise").Enabled && Get<GroupBox>(f, "grp_Liens").Enabled);
                Assert.Equal("Espace", Get<ComboBox>(f, "cbMillierSep").Text);

                // the copy button puts the whole code on the clipboard
                Click(f, "button8", new Dialogs());
                Assert.Equal(code, Clipboard.GetText());

                // the CSV of tariffs fills the list
                Dialogs d = Click(f, "button17", new Dialogs().File(csv).Answer("OK"));
                Assert.Equal("Tarif exporté. Code Tarif : " + code, d.Messages.Single());
                Assert.Equal(new[] { "AL012", "BA001", "CA001" }, Refs(tarifs));
                ListViewItem al = tarifs.Items.Cast<ListViewItem>().First();
                Assert.Equal("C-AL012", al.SubItems[1].Text);
                Assert.Equal("Alimentation client", al.SubItems[3].Text);
                Assert.EndsWith("47.88 €", al.SubItems[6].Text);
                Assert.Equal("Oui", al.SubItems[8].Text);
                Assert.Equal("Non", tarifs.Items[2].SubItems[8].Text);

                // a line with the wrong number of columns gives its message and keeps the tariff
                d = Click(f, "button17", new Dialogs().File(badCsv).Answer("OK"));
                Assert.StartsWith("Erreur : Invalid column number - line 2!", d.Messages.Single());
                Assert.Equal(new[] { "AL012", "BA001", "CA001" }, Refs(tarifs));

                // currency: the test button shows the format, apply reformats the list
                SetText(f, "txtSymbole", "CHF");
                Get<NumericUpDown>(f, "numDecimales").Value = 3;
                Get<ComboBox>(f, "cbPos").SelectedIndex = 0;
                d = Click(f, "button12", new Dialogs().Answer("OK"));
                Assert.Equal("CHF123 456.123", d.Messages.Single());
                Click(f, "button19", new Dialogs());
                Assert.Equal(new[] { "AL012", "BA001", "CA001" }, Refs(tarifs));
                Assert.StartsWith("CHF", tarifs.Items[0].SubItems[6].Text);
                Assert.Contains("47.880", tarifs.Items[0].SubItems[6].Text);

                // links and banners
                SetText(f, "txtURLtuto", "http://127.0.0.1/tuto.pdf");
                SetText(f, "txtURLVid1", "http://127.0.0.1/v1.html");
                SetText(f, "txtURLVid2", "http://127.0.0.1/v2.html");
                Click(f, "button23", new Dialogs().File(left));
                Click(f, "button24", new Dialogs().File(right));
                Assert.Equal(left, Get<TextBox>(f, "txtBandeauG").Text);
                Assert.Equal(right, Get<string>(f, "_bandeauD"));

                // save the package to a .dat file
                d = Click(f, "button18", new Dialogs().File(dat).Answer("OK"));
                Assert.Equal("Génération terminée !", d.Messages.Single());
                Assert.Equal(new[] { "config.xml", "env/", "env/bannertopleft.jpg", "env/bannertopright.jpg", "tarifs.csv" }, Entries(dat).OrderBy(x => x).ToArray());
                using (ZipFile z = ZipFile.Read(dat))
                {
                    MemoryStream m = new MemoryStream();
                    z["tarifs.csv"].Extract(m);
                    Assert.Equal(File.ReadAllBytes(csv), m.ToArray());
                    m = new MemoryStream();
                    z["config.xml"].Extract(m);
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
                d = Click(f, "button13", new Dialogs().Answer("OK"));
                Assert.Equal("Upload terminé !", d.Messages.Single());
                Assert.True(File.Exists(servers.Published(Path.Combine("tarifs", code + ".dat"))));
            }

            // load the package from the file, then from the web, each in a window just opened
            foreach (string how in new[] { "file", "web" })
            {
                using (FormConfigBase f = Open())
                {
                    Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                    System.Windows.Forms.Application.DoEvents();
                    SetText(f, "textNomTarif", "CLI01");
                    if (how == "file")
                        Click(f, "button15", new Dialogs().File(dat));
                    else
                        Click(f, "button14", new Dialogs());
                    Assert.Equal("CLI010", Get<TextBox>(f, "textNomTarif").Text);
                    Assert.Equal(new[] { "AL012", "BA001", "CA001" }, Refs(Get<BetterListView>(f, "listTarif")));
                    Assert.Equal("CHF", Get<TextBox>(f, "txtSymbole").Text);
                    Assert.Equal(3, Get<NumericUpDown>(f, "numDecimales").Value);
                    Assert.Equal(0, Get<ComboBox>(f, "cbPos").SelectedIndex);
                    Assert.Equal("Espace", Get<ComboBox>(f, "cbMillierSep").Text);
                    Assert.Equal("http://127.0.0.1/tuto.pdf", Get<TextBox>(f, "txtURLtuto").Text);
                    Assert.Equal("http://127.0.0.1/v2.html", Get<TextBox>(f, "txtURLVid2").Text);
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
                Click(f, "button14", new Dialogs());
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
                Assert.Equal("Base Articles : ", Get<Label>(f, "labWEB_BD").Text);
                SetText(f, "txt_FTPHost", servers.FtpHost);
                SetText(f, "txt_FTPLogin", "test");

                // a wrong password: the message, and nothing published
                SetText(f, "txt_FTPPass", "wrong");
                Dialogs d = Click(f, "button20", new Dialogs().Answer("Yes").Answer("OK"));
                Assert.StartsWith("Erreur : ", d.Messages[1]);
                Assert.False(File.Exists(servers.Published("ecd.ver")));
                SetText(f, "txt_FTPPass", "test");

                // No at the prompt publishes nothing
                Click(f, "button20", new Dialogs().Answer("No"));
                Assert.Empty(servers.Stored());

                // publish the article base
                d = Click(f, "button20", new Dialogs().Answer("Yes").Answer("OK"));
                Assert.Equal("UPLOAD Terminé !", d.Messages[1]);
                Assert.Equal(new[] { "DBUpdateFile.zip", "ecd.ver" }, servers.Stored());
                Assert.Equal("ECD=\nBD=1\n", File.ReadAllText(servers.Published("ecd.ver")).Replace("\r", ""));
                Assert.Contains("articles.xml", Entries(servers.Published("DBUpdateFile.zip")));
                Assert.Equal("Base Articles : 1", Get<Label>(f, "labWEB_BD").Text);
                // what is published downloads again from the HTTP side
                using (WebClient wc = new WebClient())
                    Assert.Equal(File.ReadAllBytes(servers.Published("DBUpdateFile.zip")), wc.DownloadData(servers.UrlUpdate + "DBUpdateFile.zip"));

                // the program with the base: setup, base, then the version file
                servers.Clear();
                SelectRow(Get<BetterListView>(f, "listArticles"), "BA002");
                Click(f, "button22", new Dialogs().Answer("Yes"));
                d = Click(f, "button2", new Dialogs().Answer("Yes").File(msi));
                Assert.Equal(new[] { "SetupEasyConnect.msi", "DBUpdateFile.zip", "ecd.ver" }, servers.Stored());
                Assert.Equal("setup package", File.ReadAllText(servers.Published("SetupEasyConnect.msi")));
                Assert.Equal("ECD=1.0.0.0\nBD=2\n", File.ReadAllText(servers.Published("ecd.ver")).Replace("\r", ""));
                Assert.Equal("Soft : 1.0.0.0", Get<Label>(f, "labWEB_Soft").Text);
                Assert.Equal("Base Articles : 2", Get<Label>(f, "labWEB_BD").Text);
                Assert.Equal(Base(folder).Count, cBase.GetListeArticles(ExtractXml(servers.Published("DBUpdateFile.zip"))).Count);

                // the base alone again: the soft version stays the published one
                SelectRow(Get<BetterListView>(f, "listArticles"), "CA001");
                Click(f, "button22", new Dialogs().Answer("Yes"));
                servers.Clear();
                Click(f, "button20", new Dialogs().Answer("Yes").Answer("OK"));
                Assert.Equal(new[] { "DBUpdateFile.zip", "ecd.ver" }, servers.Stored());
                Assert.Equal("ECD=1.0.0.0\nBD=3\n", File.ReadAllText(servers.Published("ecd.ver")).Replace("\r", ""));
                Assert.Equal("Base Articles : 3", Get<Label>(f, "labWEB_BD").Text);
            }

            // a window opened afterwards reads the published versions from the web
            cUpdate.ECD_Version = "";
            cUpdate.BD_Version = "";
            using (FormConfigBase f = Open())
            {
                Assert.Equal("Soft : 1.0.0.0", Get<Label>(f, "labWEB_Soft").Text);
                Assert.Equal("Base Articles : 3", Get<Label>(f, "labWEB_BD").Text);
                Assert.Equal("Base Articles : 3", Get<Label>(f, "labLOC_BD").Text);
            }
        }

        private static string ExtractXml(string zip)
        {
            string dir = Path.GetDirectoryName(Temp("x"));
            using (ZipFile z = ZipFile.Read(zip))
                z["articles.xml"].Extract(dir);
            return Path.Combine(dir, "articles.xml");
        }

        // ---- job 6 ----

        [Fact]
        public void FolderButtonsOpenTheUserAndInstallFolders()
        {
            string folder = Start();
            using (FormConfigBase f = Open())
            {
                // Mono hands a folder to the desktop's opener; where none works (as on a machine
                // without a desktop) the button says so in a message.
                foreach (string b in new[] { "button4", "button5" })
                {
                    Dialogs d = new Dialogs().Answer("OK");
                    using (d)
                    {
                        Get<Button>(f, b).PerformClick();
                        for (int i = 0; i < 10; i++) { System.Windows.Forms.Application.DoEvents(); Thread.Sleep(20); }
                    }
                    Assert.Empty(d.Unexpected);
                    foreach (string m in d.Messages)
                        Assert.StartsWith("Erreur : ", m);
                }
                Assert.True(File.Exists(Path.Combine(cServices.AppFolder.Replace('\\', Path.DirectorySeparatorChar), "articles.xml")));
                Assert.True(Directory.Exists(System.Windows.Forms.Application.StartupPath));
            }
        }
    }
}
