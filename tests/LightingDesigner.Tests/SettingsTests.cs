/*
 * Runs each settings job the way a user would, through the main window's settings button. Each
 * test starts from a fresh app folder, opens a FormDesigner and builds a Ui script that answers
 * FormParam and its dialogs in order. It then calls Settings, which blocks until FormParam closes,
 * and checks the files on disk, the static Program state (lang, config, user, updatefile) and the
 * main window's lists. Because that Program state is static and shared, each test resets or
 * re-reads it, and the order of steps inside a test matters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Easy_Connect_Designer;
using Xunit;


namespace LightingDesigner.Tests
{
    /// <summary>
    /// The settings window, each job run from the main window's settings button as a user would:
    /// a script answers the dialogs (FormParam, FormLanguage, FormConfigBase, message boxes) while
    /// the main window waits in its button handler.
    /// </summary>
    public class SettingsTests
    {
        /// <summary>
        /// Resolves the key through whichever language Program.lang holds at the moment of the
        /// call, so the same key gives different text before and after a language switch.
        /// </summary>
        static string L(string key)
        {
            return Program.lang.GetLabel(key);
        }

        /// <summary>
        /// Reads the main window's private listItems by reflection; the tests search index 0 for
        /// lines formatted as "CODE - designation (price)".
        /// </summary>
        static List<string>[] Lists(FormDesigner main)
        {
            return StartTests.Field<List<string>[]>(main, "listItems");
        }

        static string Temp(string name)
        {
            // The GUID suffix gives each call its own folder, so several staging folders in one
            // test never collide.
            string d = Path.Combine(Path.GetTempPath(), "ld_" + name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        /// <summary>
        /// A tariff package made as FormConfigBase makes it: tarifs.csv and config.xml at the
        /// root, both banners under env, zipped by cFicMaj.CreateTarifFile into tarifs/CODE.dat.
        /// </summary>
        static string PublishTariff(StandIns server, string name, string csv, cConfig conf, Color banner)
        {
            // The code returned here is both the .dat file name under tarifs and the text the user
            // later types into textTariffCode.
            string code = new cUser().setTarifFileName(name);
            string stage = Temp("stage");
            File.WriteAllText(Path.Combine(stage, "tarifs.csv"), csv);
            cServices.SaveConfig(Path.Combine(stage, "config.xml"), conf);
            // Both banners get one solid colour, so a later byte comparison can show they replaced
            // the app folder's own banner.
            foreach (string side in new[] { "bannertopleft.jpg", "bannertopright.jpg" })
            {
                using (Bitmap b = new Bitmap(300, 50))
                {
                    // The Graphics object is disposed before Save, so the fill is finished when
                    // the bitmap is written as JPEG.
                    using (Graphics g = Graphics.FromImage(b)) g.Clear(banner);
                    b.Save(Path.Combine(stage, side), ImageFormat.Jpeg);
                }
            }
            // The output path comes from server.Published, so the package is written where the
            // server serves it, under tarifs/CODE.dat.
            cFicMaj.CreateTarifFile(Path.Combine(stage, "tarifs.csv"), Path.Combine(stage, "config.xml"),
                Path.Combine(stage, "bannertopleft.jpg"), Path.Combine(stage, "bannertopright.jpg"),
                server.Published(Path.Combine("tarifs", code + ".dat")));
            return code;
        }

        /// <summary>
        /// Clicks the main window's settings button; the handler returns once FormParam is closed
        /// and the main window has reloaded its labels, tariffs and catalogue.
        /// </summary>
        static void Settings(FormDesigner main, Ui ui)
        {
            // The settings button is private and found by its field name.
            Button settings = StartTests.Field<Button>(main, "button1");
            // PerformClick runs inside ui.Run so the script can answer FormParam and its dialogs
            // while the click handler waits; Settings returns only after that handler has
            // returned.
            ui.Run(() => settings.PerformClick());
        }

        [Fact]
        public void Job1_LanguageIsChosenKeptAndShownAndAMissingLabelFileIsRefused()
        {
            string folder = StartTests.FreshAppFolder();
            // A separate French label set gives expected texts that do not depend on which
            // language Program.lang holds later.
            cLangage fr = cBase.LoadLanguage("FR");
            string titleInFrench = null;
            using (FormDesigner main = new FormDesigner(""))
            {
                main.Show();
                // Before any change, the checkbox shows the label of the language loaded at start.
                Assert.Equal(L("FORMDESIGNER.APPLIQUELANGUE29"), StartTests.Field<CheckBox>(main, "checkBoxSwitchOn").Text);

                // The steps run in order: choose French, read FormParam's title to show it was
                // relabelled while still open, try German, acknowledge its message, then close.
                Ui ui = new Ui()
                    .Click<FormParam>("buttonLanguage")
                    .Check<FormLanguage>("rFR").Click<FormLanguage>("button1")
                    .On<FormParam>(f => titleInFrench = f.Text)
                    .Click<FormParam>("buttonLanguage")
                    .Check<FormLanguage>("rDE").Click<FormLanguage>("button1")
                    .Answer("OK")
                    .Click<FormParam>("buttonClose");
                Settings(main, ui);

                Assert.Equal(fr.GetLabel("FORMPARAM.TITLE"), titleInFrench);
                Assert.Equal("FR", Program.lang.CodeLangue);
                // langue.txt holds the bare code with no line end, so the whole file content is
                // the code.
                Assert.Equal("FR", File.ReadAllText(Path.Combine(folder, "langue.txt")));
                // the main window shows the French labels
                Assert.Equal(fr.GetLabel("FORMDESIGNER.APPLIQUELANGUE29"), StartTests.Field<CheckBox>(main, "checkBoxSwitchOn").Text);
                Assert.Equal(fr.GetLabel("FORMDESIGNER.APPLIQUELANGUE1"), StartTests.Field<ToolStripButton>(main, "toolStripButtonNew").ToolTipText);
                // German has no label file: a message, and French stays
                Assert.Single(ui.Messages);
                Assert.Contains("DE", ui.Messages[0]);
                main.Hide();
            }
            // kept for the next start
            Program.LoadLanguage(File.ReadAllText(Path.Combine(folder, "langue.txt")));
            Assert.Equal("FR", Program.lang.CodeLangue);
        }

        [Fact]
        public void Job2_UserDetailsAreSavedLoadedAtStartAndUsedInPrices()
        {
            string folder = StartTests.FreshAppFolder();
            // a customer tariff is already in place: AL012 at 120 incl. 20 % VAT
            Directory.CreateDirectory(Path.Combine(folder, "Easyconnect"));
            // Fields per line: code, reference, designation, price including VAT, active flag, VAT
            // rate, and a trailing 0.
            File.WriteAllText(Path.Combine(folder, "Easyconnect", "tarifs.csv"), "AL012;C-AL012;Customer supply;120;Y;20;0\r\n");

            using (FormDesigner main = new FormDesigner(""))
            {
                main.Show();
                // textCoef uses a comma and textTauxMO a dot, yet both are read back as 1.5 and
                // 45.5, so both decimal separators are accepted.
                Ui ui = new Ui()
                    .Type("textSociete", "Lumen SARL").Type("textAdresse", "1 rue de la Paix")
                    .Type("textCp", "75002").Type("textVille", "Paris").Type("textPays", "France")
                    .Type("textTel", "0102030405").Type("textFax", "0102030406").Type("textMail", "contact@lumen.example")
                    .Type("textSiret", "12345678900011").Type("textTva", "FR12123456789").Type("textNaf", "4321A")
                    .Type("textLogo", "/tmp/logo.png")
                    .Type("textRemise1", "10").Type("textRemise2", "5").Type("textTvaDefaut", "20")
                    .Type("textCoef", "1,5").Type("textTauxMO", "45.5").Type("textMontantMO", "120")
                    .Type("textFNom", "Supplier Ltd").Type("textFAdr1", "2 High Street").Type("textFAdr2", "Unit 3")
                    .Type("textFCp", "SW1A").Type("textFVille", "London").Type("textFTel", "0203").Type("textFMail", "orders@supplier.example")
                    .Click<FormParam>("buttonSave")
                    // the saved user file was loaded again, and can be saved again
                    .Click<FormParam>("buttonSave")
                    .Click<FormParam>("buttonClose");
                Settings(main, ui);
                // No message box is expected, so both saves and the reload after the first save
                // succeed silently.
                Assert.Empty(ui.Messages);

                // the main window shows the customer price: 100 excl. VAT less 10 % and 5 %, times 1.5, plus 20 %
                string expected = "AL012 - Customer supply (" + Program.config.Devise.Format(100 * 0.9 * 0.95 * 1.5 * 1.2) + ")";
                Assert.Contains(expected, Lists(main)[0]);
                main.Hide();
            }

            // a start loads the same user from the file
            Program.LoadUser();
            cUser u = Program.user;
            Assert.Equal("Lumen SARL", u.societe);
            Assert.Equal("12345678900011", u.siret);
            Assert.Equal("FR12123456789", u.tva_intracom);
            Assert.Equal("4321A", u.code_naf);
            Assert.Equal("/tmp/logo.png", u.logofilename);
            Assert.Equal(10f, u.remise1);
            Assert.Equal(5f, u.remise2);
            Assert.Equal(1.5f, u.coeffvente);
            Assert.Equal(45.5f, u.tauxmainoeuvre);
            Assert.Equal(120f, u.montantmainoeuvre);
            Assert.Equal("Supplier Ltd", u.fournisseur_nom);
            Assert.Equal("orders@supplier.example", u.fournisseur_mail);
            // The article base in the app folder now carries the same 153.9; the precision of 3
            // allows for float rounding.
            Assert.Equal(153.9f, cBase.GetListeArticles(cServices.AppFolder + "articles.xml")["AL012"].GetTarif(), 3);
        }

        [Fact]
        public void Job3_TariffPackageIsDownloadedAndLandsWhereTheProgramReadsIt()
        {
            using (StandIns server = new StandIns())
            {
                // The currency symbol and video URL differ from the defaults, so the checks below
                // can show the package's config replaced Program.config.
                cConfig conf = new cConfig();
                conf.Devise.Symbole = "CHF";
                conf.urlVideo2 = "http://127.0.0.1/video2.html";
                // BA001 has N as its active flag, so it must not appear in the main window's
                // lists.
                string code = PublishTariff(server, "LUMEN",
                    "AL012;C-AL012;Customer supply;120;Y;20;0\r\nBA001;C-BA001;Customer beacon;24;N;20;0\r\n", conf, Color.Red);
                string folder = StartTests.FreshAppFolder();
                // The update URL must point at this server before Settings, because buttonTariff
                // downloads from it.
                StandIns.SetUrlUpdate(server.UrlUpdate);
                // The current banner bytes are kept to prove the package's banner replaced them.
                byte[] banner = File.ReadAllBytes(Path.Combine(folder, "env", "bannertopleft.jpg"));

                using (FormDesigner main = new FormDesigner(""))
                {
                    main.Show();
                    Assert.DoesNotContain(Lists(main)[0], s => s.Contains("Customer supply"));
                    // The code is typed in lower case, and the first message must still be
                    // TARIFFDONE, so the lookup ignores case; the second code exists nowhere and
                    // gives TARIFFUNKNOWN.
                    Ui ui = new Ui()
                        .Type("textTariffCode", code.ToLowerInvariant()).Click<FormParam>("buttonTariff").Answer("OK")
                        .Type("textTariffCode", "NOCODE00").Click<FormParam>("buttonTariff").Answer("OK")
                        .Click<FormParam>("buttonClose");
                    Settings(main, ui);

                    Assert.Equal(2, ui.Messages.Count);
                    // The 2 is the number of lines in the published tarifs.csv.
                    Assert.Equal(string.Format(L("FORMPARAM.TARIFFDONE"), code, 2), ui.Messages[0]);
                    Assert.Equal(string.Format(L("FORMPARAM.TARIFFUNKNOWN"), "NOCODE00"), ui.Messages[1]);

                    // tarifs.csv where the main window reads it, config.xml as Program.config, the banners in env
                    Assert.True(File.Exists(Program.TarifsFile));
                    // The package's tarifs.csv goes to Program.TarifsFile, not to the root of the
                    // app folder.
                    Assert.False(File.Exists(Path.Combine(folder, "tarifs.csv")));
                    Assert.Equal("CHF", Program.config.Devise.Symbole);
                    Assert.Equal("http://127.0.0.1/video2.html", Program.config.urlVideo2);
                    Assert.Equal("CHF", cServices.LoadConfig(Path.Combine(folder, "config.xml")).Devise.Symbole);
                    Assert.NotEqual(banner, File.ReadAllBytes(Path.Combine(folder, "env", "bannertopleft.jpg")));
                    // The video button shows because the new config has urlVideo2 set.
                    Assert.True(StartTests.Field<Button>(main, "bt_Video2").Visible);

                    // the customer designation and price; the inactive article is gone
                    Assert.Contains("AL012 - Customer supply (" + Program.config.Devise.Format(120) + ")", Lists(main)[0]);
                    // The formatted price carries the new symbol, so Format uses the config from
                    // the package.
                    Assert.Contains("CHF", Program.config.Devise.Format(120));
                    Assert.DoesNotContain(Lists(main).SelectMany(l => l), s => s.StartsWith("BA001"));
                    main.Hide();
                }
                // a user file was made, so the next start loads the tariff too
                Program.LoadUser();
                // The saved user keeps both tariff lines, including the inactive BA001 that the
                // lists leave out.
                Assert.Equal(2, Program.user.tarifs.Count);
            }
        }

        [Fact]
        public void Job4_UpdatesCompareVersionsApplyANewerBaseAndHandOverANewerSetup()
        {
            using (StandIns server = new StandIns())
            {
                // the publisher's side, as FormConfigBase does it: a changed base with its
                // version raised, packed by cFicMaj.CreateFile, then ecd.ver and the setup file
                StartTests.FreshAppFolder();
                cArticlesList list = new cArticlesList();
                list.Items = cBase.GetListeArticles(cServices.AppFolder + "articles.xml");
                list.Items["AL012"].Lib["EN"] = "Power supply 12 V 60 W, second edition";
                // CheckLocalVersion reads the current versions so that IncrementLocalBDVersion
                // raises the base version from there, to "2" as checked below.
                cUpdate.CheckLocalVersion();
                cUpdate.IncrementLocalBDVersion();
                cBase.SaveArticles(ref list, cServices.AppFolder + "articles.xml");
                cFicMaj.CreateFile(ref list, server.Published(cUpdate.BaseFileName), cServices.AppFolder);
                string ver = server.Published("ecd.ver");
                // ecd.ver records the program and base versions that the client compares with its
                // own.
                cUpdate.CreateFicVersion(ver, cUpdate.LocalECD_Version, cUpdate.LocalBD_Version);
                // Arbitrary bytes; all that matters is that the downloaded file matches them byte
                // for byte.
                byte[] setup = new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 1, 2, 3 };
                File.WriteAllBytes(server.Published(cUpdate.SetupFileName), setup);
                Assert.Equal("2", cUpdate.LocalBD_Version);

                // A second fresh folder gives the client the base at its original version, older
                // than the published one.
                string folder = StartTests.FreshAppFolder();
                // Clearing the static updatefile keeps a value from another test from being
                // mistaken for a download here.
                Program.updatefile = "";
                using (FormDesigner main = new FormDesigner(""))
                {
                    main.Show();
                    Assert.DoesNotContain(Lists(main)[0], s => s.Contains("second edition"));

                    // no server
                    StandIns.SetUrlUpdate("http://127.0.0.1:" + StandIns.FreePort() + "/downloads/ECdesigner/");
                    Ui ui = new Ui().Click<FormParam>("buttonUpdate").Answer("OK").Click<FormParam>("buttonClose");
                    Settings(main, ui);
                    Assert.Equal(new[] { L("FORMPARAM.UPDATENOSERVER") }, ui.Messages);

                    // a newer base
                    StandIns.SetUrlUpdate(server.UrlUpdate);
                    ui = new Ui().Click<FormParam>("buttonUpdate").Answer("OK").Click<FormParam>("buttonClose");
                    Settings(main, ui);
                    Assert.Equal(new[] { string.Format(L("FORMPARAM.UPDATEBASEDONE"), "2") }, ui.Messages);
                    // The base file in the client's app folder now reports version 2, and the main
                    // window shows the new designation without a restart.
                    Assert.Equal("2", cBase.GetBDVersion(Path.Combine(folder, "articles.xml")));
                    Assert.Contains(Lists(main)[0], s => s.StartsWith("AL012 - Power supply 12 V 60 W, second edition"));

                    // nothing newer
                    ui = new Ui().Click<FormParam>("buttonUpdate").Answer("OK").Click<FormParam>("buttonClose");
                    Settings(main, ui);
                    Assert.Equal(new[] { L("FORMPARAM.UPDATENONE") }, ui.Messages);
                    // With nothing newer, no setup path is set.
                    Assert.Equal("", Program.updatefile);

                    // a newer program: the setup is downloaded and the main window closes
                    cUpdate.CreateFicVersion(ver, "99.0.0.0", "2");
                    // Yes accepts the download; no buttonClose follows because this path closes
                    // the main window itself.
                    ui = new Ui().Click<FormParam>("buttonUpdate").Answer("Yes");
                    Settings(main, ui);
                    Assert.Equal(new[] { string.Format(L("FORMPARAM.UPDATESOFT"), "99.0.0.0") }, ui.Messages);
                    Assert.NotEqual("", Program.updatefile);
                    Assert.Equal(setup, File.ReadAllBytes(Program.updatefile));
                    Assert.False(main.Visible);
                }
                // Reset so later tests do not find a pending setup file.
                Program.updatefile = "";
            }
        }

        [Fact]
        public void Job5_AdministrationOpensTheArticleBaseWindow()
        {
            StartTests.FreshAppFolder();
            // The expected row count comes from the same articles.xml the window loads.
            int expected = cBase.GetListeArticles(cServices.AppFolder + "articles.xml").Count;
            bool seen = false;
            using (FormDesigner main = new FormDesigner(""))
            {
                main.Show();
                // it shows the article base of the app folder (it fills its list in steps, so
                // the script waits for the whole base)
                Ui ui = new Ui()
                    .Click<FormParam>("buttonAdmin")
                    .Until<FormConfigBase>(f => StartTests.Field<ListView>(f, "listArticles").Items.Count == expected)
                    .On<FormConfigBase>(f => { seen = true; f.Close(); })
                    .Click<FormParam>("buttonClose");
                Settings(main, ui);
                Assert.Empty(ui.Messages);
                Assert.True(seen);
                // No FormConfigBase may remain open after the window was closed.
                Assert.Empty(Application.OpenForms.OfType<FormConfigBase>());
                main.Hide();
            }
        }
    }
}
