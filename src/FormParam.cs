/*
 * Presents and saves the user's details, downloads a tariff package by code, checks the server for
 * base and software updates, and opens the base administration window. The boxes are filled from
 * Program.user, or from a new cUser when there is none. Saving builds a new cUser from the boxes,
 * writes user.xml and reloads it through Program.LoadUser. Tariff and base downloads are extracted
 * into cServices.AppFolder, and afterwards the tariff count and version labels are refreshed.
 * labelWebVersion.Tag is the shared flag telling whether server versions have been read, so later
 * redraws keep showing them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Easy_Connect_Designer
{
    /// <summary>
    /// Settings window: language, user details, tariffs, updates and the way to the article base
    /// administration. The designer closes itself when updatefile is no longer "" after
    /// ShowDialog, and Program then starts that file; the designer reapplies the language and
    /// reloads the tariffs and the catalogue whatever happened here.
    /// </summary>
    public partial class FormParam : Form
    {
        /// <summary>
        /// Stays "" unless a setup download succeeded in buttonUpdate_Click; it then holds the path
        /// returned by cUpdate.DownloadFile.
        /// </summary>
        public string updatefile = "";

        public FormParam()
        {
            InitializeComponent();
            appliqueLangue();
            ShowUser(Program.user != null ? Program.user : new cUser());
            cUpdate.CheckLocalVersion();
            // False because the server has not been asked yet, so the web version label starts
            // empty.
            ShowVersions(false);
        }

        private static string L(string key)
        {
            // Every key is prefixed, so L("TITLE") looks up "FORMPARAM.TITLE".
            return Program.lang.GetLabel("FORMPARAM." + key);
        }

        private void Message(string text)
        {
            MessageBox.Show(this, text, this.Text);
        }

        private void appliqueLangue()
        {
            this.Text = L("TITLE");
            tabGeneral.Text = L("TABGENERAL");
            tabUser.Text = L("TABUSER");
            tabSupplier.Text = L("TABSUPPLIER");
            groupLanguage.Text = L("LANGUAGE");
            labelLanguage.Text = L("LANGUAGECURRENT") + " " + Program.lang.CodeLangue;
            buttonLanguage.Text = L("LANGUAGEBUTTON");
            groupTariff.Text = L("TARIFF");
            labelTariffCode.Text = L("TARIFFCODE");
            buttonTariff.Text = L("TARIFFBUTTON");
            groupUpdate.Text = L("UPDATE");
            buttonUpdate.Text = L("UPDATEBUTTON");
            groupAdmin.Text = L("ADMIN");
            labelAdmin.Text = L("ADMINTEXT");
            buttonAdmin.Text = L("ADMINBUTTON");
            labelSociete.Text = L("SOCIETE");
            labelAdresse.Text = L("ADRESSE");
            labelCp.Text = L("CP");
            labelVille.Text = L("VILLE");
            labelPays.Text = L("PAYS");
            labelTel.Text = L("TEL");
            labelFax.Text = L("FAX");
            labelMail.Text = L("MAIL");
            labelSiret.Text = L("SIRET");
            labelTva.Text = L("TVAINTRACOM");
            labelNaf.Text = L("NAF");
            labelLogo.Text = L("LOGO");
            labelRemise1.Text = L("REMISE1");
            labelRemise2.Text = L("REMISE2");
            labelTvaDefaut.Text = L("TVADEFAUT");
            labelCoef.Text = L("COEFFVENTE");
            labelTauxMO.Text = L("TAUXMO");
            labelMontantMO.Text = L("MONTANTMO");
            labelFNom.Text = L("FNOM");
            // The supplier labels reuse the ADRESSE, CP, VILLE, TEL and MAIL keys of the user's
            // own labels.
            labelFAdr1.Text = L("ADRESSE");
            labelFAdr2.Text = L("FADR2");
            labelFCp.Text = L("CP");
            labelFVille.Text = L("VILLE");
            labelFTel.Text = L("TEL");
            labelFMail.Text = L("MAIL");
            buttonSave.Text = L("SAVE");
            buttonClose.Text = L("CLOSE");
            ShowTariffState();
            // Keeps the server versions on screen after a language change if they were read
            // earlier.
            ShowVersions(labelWebVersion.Tag != null);
        }

        private void ShowTariffState()
        {
            // TARIFFSTATE is a format string that receives the number of loaded tariffs as {0}.
            if (Program.user != null && Program.user.tarifs != null)
                labelTariffState.Text = string.Format(L("TARIFFSTATE"), Program.user.tarifs.Count);
            else
                labelTariffState.Text = L("TARIFFNONE");
        }

        /// <summary>
        /// The published versions are shown only once they have been read from the server.
        /// </summary>
        private void ShowVersions(bool web)
        {
            labelLocalVersion.Text = string.Format(L("VERSIONLOCAL"), cUpdate.LocalECD_Version, cUpdate.LocalBD_Version);
            // The Tag is only a flag: "" means the server versions were read, null means they were
            // not.
            labelWebVersion.Tag = web ? "" : null;
            labelWebVersion.Text = web ? string.Format(L("VERSIONWEB"), cUpdate.ECD_Version, cUpdate.BD_Version) : "";
        }

        #region Language

        private void buttonLanguage_Click(object sender, EventArgs e)
        {
            // A code with no .lg file is refused with a message, and the current labels stay.
            if (Program.ChooseLanguage())
                appliqueLangue();
        }

        #endregion

        #region User details

        private static string Num(float f)
        {
            // Uses the current culture, so 2.5 is shown as "2,5" under a culture whose decimal
            // separator is a comma.
            return f.ToString(CultureInfo.CurrentCulture);
        }

        private void ShowUser(cUser u)
        {
            textSociete.Text = u.societe;
            textAdresse.Text = u.adresse;
            textCp.Text = u.cp;
            textVille.Text = u.ville;
            textPays.Text = u.pays;
            textTel.Text = u.tel;
            textFax.Text = u.fax;
            textMail.Text = u.mail;
            textSiret.Text = u.siret;
            textTva.Text = u.tva_intracom;
            textNaf.Text = u.code_naf;
            textLogo.Text = u.logofilename;
            textRemise1.Text = Num(u.remise1);
            textRemise2.Text = Num(u.remise2);
            textTvaDefaut.Text = Num(u.TVAdefaut);
            textCoef.Text = Num(u.coeffvente);
            textTauxMO.Text = Num(u.tauxmainoeuvre);
            textMontantMO.Text = Num(u.montantmainoeuvre);
            textFNom.Text = u.fournisseur_nom;
            textFAdr1.Text = u.fournisseur_adr1;
            textFAdr2.Text = u.fournisseur_adr2;
            textFCp.Text = u.fournisseur_cp;
            textFVille.Text = u.fournisseur_ville;
            textFTel.Text = u.fournisseur_tel;
            textFMail.Text = u.fournisseur_mail;
        }

        /// <summary>
        /// Reads a number typed with '.' or ','; a bad value names its field and throws.
        /// </summary>
        private static float ReadNum(TextBox box, Label label)
        {
            // An empty or all-space box counts as 0 instead of an error.
            if (box.Text.Trim() == "") return 0;
            try
            {
                return Program.string2float(box.Text);
            }
            catch (Exception)
            {
                // The caught exception is replaced by one whose message names the field's label.
                // ReadUser stops at the first bad field, and buttonSave_Click shows that message.
                throw new Exception(L("BADNUMBER") + " " + label.Text);
            }
        }

        private cUser ReadUser()
        {
            // Only login and mdp are carried over from Program.user, because they have no box.
            // Every other field comes from the screen.
            cUser u = new cUser();
            if (Program.user != null)
            {
                u.login = Program.user.login;
                u.mdp = Program.user.mdp;
            }
            u.societe = textSociete.Text;
            u.adresse = textAdresse.Text;
            u.cp = textCp.Text;
            u.ville = textVille.Text;
            u.pays = textPays.Text;
            u.tel = textTel.Text;
            u.fax = textFax.Text;
            u.mail = textMail.Text;
            u.siret = textSiret.Text;
            u.tva_intracom = textTva.Text;
            u.code_naf = textNaf.Text;
            u.logofilename = textLogo.Text;
            u.remise1 = ReadNum(textRemise1, labelRemise1);
            u.remise2 = ReadNum(textRemise2, labelRemise2);
            u.TVAdefaut = ReadNum(textTvaDefaut, labelTvaDefaut);
            u.coeffvente = ReadNum(textCoef, labelCoef);
            u.tauxmainoeuvre = ReadNum(textTauxMO, labelTauxMO);
            u.montantmainoeuvre = ReadNum(textMontantMO, labelMontantMO);
            u.fournisseur_nom = textFNom.Text;
            u.fournisseur_adr1 = textFAdr1.Text;
            u.fournisseur_adr2 = textFAdr2.Text;
            u.fournisseur_cp = textFCp.Text;
            u.fournisseur_ville = textFVille.Text;
            u.fournisseur_tel = textFTel.Text;
            u.fournisseur_mail = textFMail.Text;
            return u;
        }

        /// <summary>
        /// Writes the user file and loads it back as a start does, tariffs included. A tariff
        /// file sets the default VAT to the rate of its last line (cUser.LoadTarifs), so the box
        /// then shows that rate.
        /// </summary>
        private void SaveUser()
        {
            // ReadUser runs before SaveToFile, so a bad number throws before user.xml is touched.
            ReadUser().SaveToFile(cServices.AppFolder + "user.xml");
            Program.LoadUser();
            // Shows the reloaded Program.user, which may differ from what was typed once the
            // tariffs have been applied.
            ShowUser(Program.user);
            ShowTariffState();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                SaveUser();
                // The status text is set only when saving succeeded. On an exception the message
                // box is shown instead.
                labelStatus.Text = L("SAVED");
            }
            catch (Exception ex)
            {
                Message(ex.Message);
            }
        }

        private void buttonLogo_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // The pattern list also accepts .jpeg, which the display text does not mention.
                dialog.Filter = "Images (*.png;*.jpg;*.bmp;*.gif)|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    textLogo.Text = dialog.FileName;
            }
        }

        #endregion

        #region Tariffs

        private void buttonTariff_Click(object sender, EventArgs e)
        {
            // Trimmed and upper-cased, so " abc " is sent as "ABC". A blank code does nothing.
            string code = textTariffCode.Text.Trim().ToUpperInvariant();
            if (code == "") return;
            Cursor.Current = Cursors.WaitCursor;
            // An empty path is reported as an unknown code. That return happens before the try
            // block, so no file is deleted.
            string zip = cUpdate.DownloadTarifs(code);
            Cursor.Current = Cursors.Default;
            if (zip == "")
            {
                Message(string.Format(L("TARIFFUNKNOWN"), code));
                return;
            }
            try
            {
                // The package holds tarifs.csv and config.xml at its root and the banners under
                // env\: extracted over the app folder, config.xml and the banners are where they
                // are read, and tarifs.csv is then moved to the tariffs path.
                cFicMaj.UpdateFromZIP(zip, cServices.AppFolder);
                // Directory.CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(cServices.AppFolder + "Easyconnect");
                // Copy with overwrite followed by Delete replaces any previous tariff file, which
                // a plain File.Move would refuse to do.
                File.Copy(cServices.AppFolder + "tarifs.csv", Program.TarifsFile, true);
                File.Delete(cServices.AppFolder + "tarifs.csv");
                // Reads the config.xml just extracted from the package.
                Program.LoadConfig();
                // Prices need a user: without one, the details on screen become the user file.
                if (Program.user == null)
                    SaveUser();
                else
                    Program.user.LoadTarifs(Program.TarifsFile);
                ShowTariffState();
                textTariffCode.Text = code;
                // By this point Program.user is set, either already or by the SaveUser call just
                // above.
                Message(string.Format(L("TARIFFDONE"), code, Program.user.tarifs.Count));
            }
            catch (Exception ex)
            {
                Message(ex.Message);
            }
            finally
            {
                // Runs whether or not the extraction succeeded, so the downloaded package never
                // stays behind.
                File.Delete(zip);
            }
        }

        #endregion

        #region Updates

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // Local versions are re-read before comparing, in case files changed since the window
            // opened.
            cUpdate.CheckLocalVersion();
            bool read = cUpdate.checkWebVersion();
            Cursor.Current = Cursors.Default;
            // Shows the server versions only when they were actually read.
            ShowVersions(read);
            if (!read)
            {
                Message(L("UPDATENOSERVER"));
                return;
            }
            // The base and the software are compared separately. The base update runs first, so a
            // software install never starts before a newer base is in place.
            bool newBase = cUpdate.IsNewer(cUpdate.BD_Version, cUpdate.LocalBD_Version);
            bool newSoft = cUpdate.IsNewer(cUpdate.ECD_Version, cUpdate.LocalECD_Version);
            if (!newBase && !newSoft)
            {
                Message(L("UPDATENONE"));
                return;
            }
            if (newBase)
            {
                string zip = cUpdate.DownloadFile(cUpdate.BaseFileName);
                if (zip == "")
                {
                    Message(L("UPDATEFAILED") + " " + cUpdate.BaseFileName);
                    return;
                }
                try
                {
                    cFicMaj.UpdateFromZIP(zip, cServices.AppFolder);
                }
                catch (Exception ex)
                {
                    Message(ex.Message);
                    // The return still runs the finally block, so the zip is deleted. A failed
                    // base extraction also skips the software update.
                    return;
                }
                finally
                {
                    File.Delete(zip);
                }
                // Re-reads the local version so the label and the message show the newly installed
                // base version.
                cUpdate.CheckLocalVersion();
                ShowVersions(true);
                Message(string.Format(L("UPDATEBASEDONE"), cUpdate.LocalBD_Version));
            }
            if (newSoft)
            {
                // Declining leaves updatefile empty, so the window stays open and nothing is
                // installed.
                if (MessageBox.Show(this, string.Format(L("UPDATESOFT"), cUpdate.ECD_Version), this.Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                Cursor.Current = Cursors.WaitCursor;
                string setup = cUpdate.DownloadFile(cUpdate.SetupFileName);
                Cursor.Current = Cursors.Default;
                if (setup == "")
                {
                    Message(L("UPDATEFAILED") + " " + cUpdate.SetupFileName);
                    return;
                }
                // updatefile must be set before Close, because the caller reads it once ShowDialog
                // returns.
                updatefile = setup;
                this.Close();
            }
        }

        #endregion

        #region Administration

        private void buttonAdmin_Click(object sender, EventArgs e)
        {
            using (FormConfigBase f = new FormConfigBase())
            {
                f.ShowDialog(this);
            }
            // The administration window may have changed the local base, so the local versions are
            // read again. The web display keeps its previous state.
            cUpdate.CheckLocalVersion();
            ShowVersions(labelWebVersion.Tag != null);
        }

        #endregion

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Closing here leaves updatefile unchanged, so no install follows unless an earlier
            // update set it.
            this.Close();
        }
    }
}
