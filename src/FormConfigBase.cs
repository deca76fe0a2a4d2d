/*
 * Maintains a local article base and builds per-customer price packages, then publishes both to an
 * FTP server. The article tab loads articles.xml into _ArtList and rebuilds a grid with four
 * thumbnails per article. Every add, delete, edit or import saves first and then reloads the grid,
 * which also refreshes the local and web version labels. The tarif tab keeps a cUser (_user) with
 * its loaded CSV, a cConfig (_conf) for currency and links, and two banner paths that the form
 * paints across its top. Those tarif controls stay disabled until a new, downloaded or file-loaded
 * tarif creates _user. The builders then package that state into a .dat file, either saved locally
 * or uploaded.
 */
namespace Easy_Connect_Designer
{
    using ComponentOwl.BetterListView;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class FormConfigBase : Form
    {
        private BetterListViewColumnHeader colDesignation;
        private BetterListViewColumnHeader colImg;
        private BetterListViewColumnHeader colImgD;
        private BetterListViewColumnHeader colImdO;
        private BetterListViewColumnHeader colImgS;
        private BetterListViewColumnHeader colRef;
        private IContainer components;
        private Button button1;
        private Button button10;
        private Button button11;
        private Button button12;
        private Button button13;
        private Button button14;
        private Button button15;
        private Button button16;
        private Button button17;
        private Button button18;
        private Button button19;
        private Button button2;
        private Button button20;
        private Button button21;
        private Button button22;
        private Button button23;
        private Button button24;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button button8;
        private Button button9;
        /// <summary>
        /// FormConfigBase_Load creates _ArtList before it tries to load, so the add, remove and
        /// save handlers find a list even when articles.xml could not be read. Reloads and imports
        /// replace its Items as a whole.
        /// </summary>
        private cArticlesList _ArtList = null;
        /// <summary>
        /// _bandeauD and _bandeauG hold the banner paths that FormConfigBase_Paint draws. They
        /// start under the app folder's env subfolder, move to the extracted tarif folder after a
        /// tarif load, and then follow the banner text boxes through their TextChanged handlers.
        /// </summary>
        private string _bandeauD;
        private string _bandeauG;
        /// <summary>
        /// _conf supplies the currency that ChargeTarifs formats with and the values that
        /// ChargeOngletTarifs shows. Load gives it a fresh cConfig, so it is non-null from then on.
        /// Tarif loads, new tarifs, button19_Click and CreateTarifFile replace it.
        /// </summary>
        private cConfig _conf = null;
        /// <summary>
        /// Path of the CSV handed to cFicMaj.CreateTarifFile when a tarif package is built. It is
        /// set when a CSV is staged or a tarif is extracted, and reset to empty for a new tarif.
        /// </summary>
        private string _tarifCSVFilename = "";
        /// <summary>
        /// _user stays null until button14_Click, button15_Click_1 or button16_Click creates it.
        /// Those are the same three handlers that enable the tarif, currency and link groups, so
        /// buttons inside those groups find it set.
        /// </summary>
        private cUser _user = null;
        private ComboBox cbMillierSep;
        private ComboBox cbPos;
        private GroupBox grp_Devise;
        private GroupBox grp_Liens;
        private GroupBox grp_Tarif;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        /// <summary>
        /// Last row selected in listArticles. Deleting and editing read its first cell, which
        /// ChargeListe fills with the article ref.
        /// </summary>
        private BetterListViewItem itemSelected;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label labLOC_BD;
        private Label labLOC_Soft;
        private Label labWEB_BD;
        private Label labWEB_Soft;
        private BetterListView listArticles;
        private BetterListView listTarif;
        private NumericUpDown numDecimales;
        private BetterListViewColumnHeader t_colActif;
        private BetterListViewColumnHeader t_colEcoTaxe;
        private BetterListViewColumnHeader t_colDesign;
        private BetterListViewColumnHeader t_colImg;
        private BetterListViewColumnHeader t_colPrixHT;
        private BetterListViewColumnHeader t_colPrixTTC;
        private BetterListViewColumnHeader t_colRef;
        private BetterListViewColumnHeader t_colRefClient;
        private BetterListViewColumnHeader t_colTaxe;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TextBox textCleTarif;
        private TextBox textNomTarif;
        private TextBox txt_FTPHost;
        private TextBox txt_FTPLogin;
        private TextBox txt_FTPPass;
        private TextBox txtBandeauD;
        private TextBox txtBandeauG;
        private TextBox txtSymbole;
        private TextBox txtURLtuto;
        private TextBox txtURLVid1;
        private TextBox txtURLVid2;

        /// <summary>
        /// The banner paths point into the env subfolder of cServices.AppFolder from the start.
        /// InitializeComponent only builds controls and wires events, and the banner text boxes are
        /// filled later by ChargeOngletTarifs.
        /// </summary>
        public FormConfigBase()
        {
            this._bandeauG = cServices.AppFolder + @"env\bannertopleft.jpg";
            this._bandeauD = cServices.AppFolder + @"env\bannertopright.jpg";
            this.InitializeComponent();
            this._tarifCSVFilename = "";
        }

        /// <summary>
        /// Opens FormArticle in new-article mode. Only when its Ok flag is set does it add the
        /// result, save the article base and rebuild the grid. The dialog is closed whether or not
        /// it was accepted, and save or reload errors appear in a message box while the progress
        /// window still closes.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            FormArticle article = new FormArticle();
            article.NewArticle();
            article.ShowDialog();
            if (article.Ok)
            {
                FromProgress progress = new FromProgress();
                progress.Caption = "Charge de la base articles";
                progress.Show(this);
                try
                {
                    _ArtList.AddItem(article.GetArticle());
                    cBase.SaveArticles(ref this._ArtList, cServices.AppFolder + "articles.xml");
                    this.ChargeListe(_ArtList, ref progress);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Erreur : " + exc.Message);
                }
                progress.Close();
            }
            article.Close();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            cBase.SaveArticles(ref this._ArtList, cServices.AppFolder + "articles.xml");
        }

        /// <summary>
        /// Replaces the whole article set from a tab-separated text file, after both the file
        /// dialog and the overwrite warning are accepted. The local database version is bumped
        /// before saving. ChargeListe then calls CheckVersions, so the local label shows the new
        /// number straight after the import. The outer catch covers failures of the dialog itself.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = "Texte séparteur TAB|*.txt";
                    if (((dialog.ShowDialog() == DialogResult.OK) && (MessageBox.Show("Ceci va écraser toute la base article existante !" + Environment.NewLine + Environment.NewLine + "Etes-vous sûr de vouloir continuer ?", "MISE A JOUR DE LA BASE ARTICLES !", MessageBoxButtons.OKCancel) == DialogResult.OK)))
                    {
                        FromProgress progress = new FromProgress();
                        progress.Caption = "Charge de la base articles";
                        progress.Show(this);
                        try
                        {
                            // Items is replaced, not merged, so articles missing from the text
                            // file are gone once this is saved.
                            this._ArtList.Items = cBase.ImportArticleFromTxt(dialog.FileName);
                            cUpdate.IncrementLocalBDVersion();
                            cBase.SaveArticles(ref this._ArtList, cServices.AppFolder + "articles.xml");
                            this.ChargeListe(this._ArtList, ref progress);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show("Erreur : " + exception.Message);
                        }
                        progress.Close();
                    }
                }
            }
            catch (Exception exception2)
            {
                MessageBox.Show(exception2.Message);
            }
        }

        /// <summary>
        /// Stages a customer CSV as &lt;temp&gt;\&lt;code&gt;\tarifs.csv, loads it into _user and
        /// lists it. The string from setTarifFileName is split at Program.tarifs_nbcar. For
        /// example, with that constant at 6 and a return of "ABCDEF42", "ABCDEF" goes back to
        /// textNomTarif and "42" to textCleTarif. The folder created here is the same
        /// &lt;temp&gt;\&lt;code&gt;\ that CreateTarifFile writes config.xml and banners into.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.textNomTarif.Text == "")
                {
                    MessageBox.Show("Vous devez saisir le code du tarifs (" + Program.tarifs_nbcar.ToString() + " caractères maximum) !");
                }
                else
                {
                    // Devise is refreshed from the currency controls first, because ChargeTarifs
                    // formats every price with _conf.Devise.
                    this._conf.Devise = this.GetDevise();
                    string str = this._user.setTarifFileName(this.textNomTarif.Text);
                    this.textNomTarif.Text = str.Substring(0, Program.tarifs_nbcar);
                    this.textCleTarif.Text = str.Substring(Program.tarifs_nbcar);
                    // GetTempPath usually ends with a separator. The check appends one only when
                    // it is missing, so "C:\Temp" and "C:\Temp\" both lead to "C:\Temp\<code>\".
                    string fullPath = Path.GetTempPath();
                    if (!fullPath.EndsWith(@"\"))
                    {
                        fullPath = fullPath + @"\";
                    }
                    fullPath = fullPath + str + @"\";
                    if (!Directory.Exists(fullPath))
                    {
                        Directory.CreateDirectory(fullPath);
                    }
                    fullPath = fullPath + "tarifs.csv";
                    OpenFileDialog dialog = new OpenFileDialog();
                    // Cancelling the dialog keeps the CSV already staged and its path.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The staged path is recorded so that CreateTarifFile picks up this CSV.
                        // The delete and the overwrite flag on File.Copy both clear a copy left by
                        // an earlier run.
                        this._tarifCSVFilename = fullPath;
                        if (File.Exists(fullPath))
                        {
                            File.Delete(fullPath);
                        }
                        FromProgress progress = new FromProgress();
                        try
                        {
                            progress.Show();
                            progress.Caption = @"Vérification des fichiers pour envoi ...";
                            File.Copy(dialog.FileName, fullPath,true);

                            // LoadTarifs fills _user.tarifs, which ChargeTarifs then enumerates.
                            // The progress window is closed before the confirmation box appears.
                            this._user.LoadTarifs(fullPath);
                            this.ChargeTarifs(ref progress);
                            progress.Close();
                            MessageBox.Show("Tarif exporté. Code Tarif : " + str, "UPLOAD TARIF", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        catch (Exception exception)
                        {
                            progress.Close();
                            MessageBox.Show("Erreur : " + exception.Message);
                        }
                    }
                }
            }
            catch (Exception exception2)
            {
                MessageBox.Show("Erreur : " + exception2.Message);
            }
        }

        /// <summary>
        /// Builds a tarif package at a .dat path the user chooses, through CreateTarifFile.
        /// Cancelling the save dialog does nothing, and any failure while building is shown as a
        /// message.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Fichier de mise à jour de tarifs (*.dat)|*.dat";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.CreateTarifFile(dialog.FileName);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erreur : " + exception.Message);
                }
            }
        }

        /// <summary>
        /// Removes the article whose ref is in the first cell of itemSelected, then saves and
        /// rebuilds the grid. Nothing happens without a remembered selection or when the Yes/No
        /// prompt is declined. Unlike button22_Click, it leaves the local database version
        /// unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (((this.itemSelected != null) && (MessageBox.Show("Are you sure ?", "Delete ?", MessageBoxButtons.YesNo) == DialogResult.Yes)))
            {
                FromProgress progress = new FromProgress();
                progress.Caption = "Charge de la base articles";
                progress.Show(this);
                try
                {
                    // Removal is by ref key. The cell text comes from ChargeListe, which puts
                    // article.Ref there, so it matches the dictionary key.
                    this._ArtList.Items.Remove(this.itemSelected.SubItems[0].Text);
                    cBase.SaveArticles(ref this._ArtList, cServices.AppFolder + "articles.xml");
                    this.ChargeListe(this._ArtList, ref progress);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erreur " + exception.Message);
                }
                progress.Close();
            }
        }

        /// <summary>
        /// Publishes an installer and the current article base in one run. The ShowDialog result is
        /// ignored; a cancelled dialog leaves FileName empty, and that is the stop condition.
        /// Leftover temp files are deleted first, because two-argument File.Copy throws when the
        /// target exists.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            if (MessageBox.Show("Vous devez avoir installer la version sur le poste avant de continuer." + Environment.NewLine + "Etes-vous sûr de vouloir continuer ?", "ATTENTION !", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Install MSI .msi|*.msi";
                dialog.ShowDialog();
                if (dialog.FileName != "")
                {
                    string setupPath = Path.GetTempPath();
                    if (!setupPath.EndsWith(@"\"))
                    {
                        setupPath = setupPath + @"\";
                    }
                    string versionPath = setupPath + "ecd.ver";
                    string basePath = setupPath + "DBUpdateFile.zip";
                    setupPath = setupPath + "SetupEasyConnect.msi";
                    if (File.Exists(setupPath))
                    {
                        File.Delete(setupPath);
                    }
                    if (File.Exists(versionPath))
                    {
                        File.Delete(versionPath);
                    }
                    if (File.Exists(basePath))
                    {
                        File.Delete(basePath);
                    }
                    try
                    {
                        using (FromProgress progress = new FromProgress())
                        {
                            progress.Show();
                            progress.Caption = "Preparation des fichiers pour envoi ...";
                            // The uploads go installer first, then the article package, then the
                            // version file, so the version file is sent only after both payloads.
                            // An exception stops the sequence, and every later step, including the
                            // temp cleanup, is skipped.
                            File.Copy(dialog.FileName, setupPath);
                            cFicMaj.CreateFile(ref this._ArtList, basePath, cServices.AppFolder);
                            progress.Caption = "UPLOAD sur le FTP du SOFT ...";
                            progress.Value = 20;
                            cFTP cftp = new cFTP(this.txt_FTPHost.Text, this.txt_FTPLogin.Text, this.txt_FTPPass.Text);
                            cftp.UploadFile("/www/downloads/ECdesigner", setupPath);
                            progress.Caption = "UPLOAD sur le FTP de la Base Article ...";
                            progress.Value = 60;
                            cftp.UploadFile("/www/downloads/ECdesigner", basePath);
                            progress.Caption = "Mise à jour du fichier de version ...";
                            progress.Value = 90;
                            // The version file pairs the local software version with the local
                            // database version. button20_Click instead keeps the web software
                            // version.
                            cUpdate.CreateFicVersion(versionPath, cUpdate.LocalECD_Version, cUpdate.LocalBD_Version);
                            cftp.UploadFile("/www/downloads/ECdesigner", versionPath);
                            progress.Caption = "Purge des fichiers temporaires ...";
                            progress.Value = 95;
                            if (File.Exists(setupPath))
                            {
                                File.Delete(setupPath);
                            }
                            if (File.Exists(basePath))
                            {
                                File.Delete(basePath);
                            }
                            if (File.Exists(versionPath))
                            {
                                File.Delete(versionPath);
                            }
                            progress.Close();
                            // CheckVersions rereads the local and web versions, so both version
                            // boxes reflect what was just uploaded.
                            this.CheckVersions();
                        }
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("Erreur : " + exception.Message);
                    }
                }
            }
        }

        /// <summary>
        /// The text box content goes as is to Process.Start, so a URL opens with the system's
        /// default handler. An empty or unopenable entry ends in the error box.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this.txtURLVid1.Text);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        /// <summary>
        /// Same as button10_Click, for the second video link.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this.txtURLVid2.Text);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        /// <summary>
        /// Previews the current currency controls on a fixed sample value without storing them in
        /// _conf. The grid keeps its old formatting until button19_Click applies the settings.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this.GetDevise().Format(123456.123456));
        }

        private void button13_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Publishes the current tarif. It builds &lt;temp&gt;\&lt;code&gt;.dat through
        /// CreateTarifFile, then uploads it to the tarifs folder on the server named in the
        /// connection boxes. The code is split into its name and key boxes first, the same way as
        /// in button17_Click.
        /// </summary>
        private void button13_Click_1(object sender, EventArgs e)
        {
            string newTarifCode = this._user.setTarifFileName(this.textNomTarif.Text);
            this.textNomTarif.Text = newTarifCode.Substring(0, Program.tarifs_nbcar);
            this.textCleTarif.Text = newTarifCode.Substring(Program.tarifs_nbcar);
            string fullPath = Path.GetTempPath();
            if (!fullPath.EndsWith(@"\"))
            {
                fullPath = fullPath + @"\";
            }
            string zipfile = fullPath + newTarifCode + ".dat";
            FromProgress progress = new FromProgress();
            progress.Show();
            try
            {
                progress.Caption = "Création du tarifs ...";
                progress.Value = 10;
                this.CreateTarifFile(zipfile);
                progress.Caption = "UPLOAD sur le FTP du tarifs ...";
                progress.Value = 25;
                cFTP cftp = new cFTP(this.txt_FTPHost.Text, this.txt_FTPLogin.Text, this.txt_FTPPass.Text);
                cftp.UploadFile("/www/downloads/ECdesigner/tarifs", zipfile);
                MessageBox.Show("Upload terminé !");
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
            progress.Close();
        }

        /// <summary>
        /// Loads a published tarif by code. A new cUser is created before the code is computed, so
        /// earlier tarif data is dropped even if the download fails. When DownloadTarifs returns an
        /// empty string, nothing else runs and the tarif groups keep their current state.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            string zipfile = "";
            if (this.textNomTarif.Text == "")
            {
                MessageBox.Show("Vous devez saisir le code du tarifs (" + Program.tarifs_nbcar.ToString() + " caractères maximum) !");
            }
            else
            {
                this._user = new cUser();
                string str2 = this._user.setTarifFileName(this.textNomTarif.Text);
                this.textNomTarif.Text = str2.Substring(0, Program.tarifs_nbcar);
                this.textCleTarif.Text = str2.Substring(Program.tarifs_nbcar);
                FromProgress progress = new FromProgress();
                try
                {
                    progress.Caption = "Telechargement...";
                    progress.Show();
                    progress.Value = 10;
                    // DownloadTarifs receives the full code, name and key together, as
                    // setTarifFileName produced it.
                    zipfile = cUpdate.DownloadTarifs(str2);
                    if (zipfile != "")
                    {
                        string path = Path.GetTempPath();
                        if (!path.EndsWith(@"\"))
                        {
                            path = path + @"\";
                        }
                        path = path + str2;
                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        progress.Caption = "Extraction...";
                        progress.Value = 15;
                        // The package is extracted into <temp>\<code>, the folder CreateTarifFile
                        // later writes into. config.xml and the env banners are then read from
                        // there.
                        cFicMaj.UpdateFromZIP(zipfile, path);
                        progress.Caption = "Chargement...";
                        progress.Value = 15;
                        this._conf = cServices.LoadConfig(path + @"\config.xml");
                        this._bandeauG = path + @"\env\bannertopleft.jpg";
                        this._bandeauD = path + @"\env\bannertopright.jpg";
                        // ChargeOngletTarifs must run before ChargeTarifs: it clears listTarif, so
                        // the reverse order would wipe the rows just added. It also sets the
                        // banner boxes, whose TextChanged handlers repaint the header with this
                        // tarif's banners.
                        this.ChargeOngletTarifs();
                        this._tarifCSVFilename = path + @"\tarifs.csv";
                        this._user.LoadTarifs(this._tarifCSVFilename);
                        this.ChargeTarifs(ref progress);
                        // grp_Tarif, grp_Devise and grp_Liens start disabled in
                        // InitializeComponent. This handler, button15_Click_1 and button16_Click
                        // are the only places that enable them.
                        this.grp_Devise.Enabled = true;
                        this.grp_Tarif.Enabled = true;
                        this.grp_Liens.Enabled = true;
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show("An error occurs during import : " + exception.Message, "Warning !", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                progress.Close();
            }
        }

        private void button15_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same load sequence as button14_Click, but the package is a local .dat file the user
        /// picks. Cancelling the dialog still leaves the freshly created, empty cUser in _user.
        /// </summary>
        private void button15_Click_1(object sender, EventArgs e)
        {
            if (this.textNomTarif.Text == "")
            {
                MessageBox.Show("Vous devez saisir le code du tarifs (" + Program.tarifs_nbcar.ToString() + " caractères maximum) !");
            }
            else
            {
                this._user = new cUser();
                string str2 = this._user.setTarifFileName(this.textNomTarif.Text);
                this.textNomTarif.Text = str2.Substring(0, Program.tarifs_nbcar);
                this.textCleTarif.Text = str2.Substring(Program.tarifs_nbcar);
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Fichier de mise à jour de tarifs (*.dat)|*.dat";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FromProgress progress = new FromProgress();
                    progress.Caption = "Chargement...";
                    progress.Show();
                    try
                    {
                        string zipfile = dialog.FileName;
                        if (zipfile != "")
                        {
                            string path = Path.GetTempPath();
                            if (!path.EndsWith(@"\"))
                            {
                                path = path + @"\";
                            }
                            path = path + str2;
                            if (!Directory.Exists(path))
                            {
                                Directory.CreateDirectory(path);
                            }
                            progress.Caption = "Extraction...";
                            progress.Value = 15;
                            cFicMaj.UpdateFromZIP(zipfile, path);
                            progress.Caption = "Chargement...";
                            progress.Value = 15;
                            this._conf = cServices.LoadConfig(path + @"\config.xml");
                            this._bandeauG = path + @"\env\bannertopleft.jpg";
                            this._bandeauD = path + @"\env\bannertopright.jpg";
                            this.ChargeOngletTarifs();
                            this._tarifCSVFilename = path + @"\tarifs.csv";
                            this._user.LoadTarifs(this._tarifCSVFilename);
                            this.ChargeTarifs(ref progress);
                            this.grp_Devise.Enabled = true;
                            this.grp_Tarif.Enabled = true;
                            this.grp_Liens.Enabled = true;
                        }
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("Erreur : " + exception.Message);
                    }
                    progress.Close();
                }
            }
        }

        /// <summary>
        /// Starts an empty tarif with a new cUser, a default cConfig and no staged CSV.
        /// ChargeOngletTarifs then shows the default currency and links and clears listTarif. The
        /// banner paths stay as they were before.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.textNomTarif.Text == "")
                {
                    MessageBox.Show("Vous devez saisir le code du tarifs (" + Program.tarifs_nbcar.ToString() + " caractères maximum) !");
                }
                else
                {
                    this._user = new cUser();
                    string str = this._user.setTarifFileName(this.textNomTarif.Text);
                    this.textNomTarif.Text = str.Substring(0, Program.tarifs_nbcar);
                    this.textCleTarif.Text = str.Substring(Program.tarifs_nbcar);
                    this._conf = new cConfig();
                    this._tarifCSVFilename = "";
                    this.ChargeOngletTarifs();
                    this.grp_Devise.Enabled = true;
                    this.grp_Tarif.Enabled = true;
                    this.grp_Liens.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        private void textNomTarif_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Applies the on-screen currency and links. GetConfig rebuilds _conf, and the grid is
        /// redrawn with the new formatting if a CSV has been loaded.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            this._conf = this.GetConfig();
            if (this._user.tarifs != null)
            {
                FromProgress progress = new FromProgress();
                progress.Caption = "Chargement ...";
                progress.Show();
                try
                {
                    this.ChargeTarifs(ref progress);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erreur : " + exception.Message);
                }
                progress.Close();
            }
        }

        /// <summary>
        /// Publishes only the article base. It builds DBUpdateFile.zip from _ArtList and the app
        /// folder, uploads it, then writes and uploads ecd.ver. The version file pairs the web
        /// software version from the last CheckVersions with the local database version, so the
        /// software entry on the server keeps its value.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Etes-vous sûr de vouloir mettre en ligne la version de la base de donnée actuelle pour téléchargement ?", "ATTENTION !", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    string fullPath = Path.GetTempPath();
                    if (!fullPath.EndsWith(@"\"))
                    {
                        fullPath = fullPath + @"\";
                    }
                    string path = fullPath + "ecd.ver";
                    fullPath = fullPath + "DBUpdateFile.zip";
                    if (File.Exists(fullPath))
                    {
                        File.Delete(fullPath);
                    }
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    using (FromProgress progress = new FromProgress())
                    {
                        progress.Caption = "Creation du fichier de la Base Articles ...";
                        progress.Value = 5;
                        progress.Show();
                        cFicMaj.CreateFile(ref this._ArtList, fullPath, cServices.AppFolder);
                        progress.Caption = "Envoi du fichier sur le FTP ...";
                        progress.Value = 30;
                        cFTP cftp = new cFTP(this.txt_FTPHost.Text, this.txt_FTPLogin.Text, this.txt_FTPPass.Text);
                        cftp.UploadFile("/www/downloads/ECdesigner", fullPath);
                        progress.Caption = "Mise à jour du fichier de version ...";
                        progress.Value = 90;
                        cUpdate.CreateFicVersion(path, cUpdate.ECD_Version, cUpdate.LocalBD_Version);
                        cftp.UploadFile("/www/downloads/ECdesigner", path);
                        progress.Caption = "Purge des fichiers temporaires ...";
                        progress.Value = 95;
                        if (File.Exists(fullPath))
                        {
                            File.Delete(fullPath);
                        }
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                        progress.Close();
                        this.CheckVersions();
                    }
                    MessageBox.Show("UPLOAD Terminé !");
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erreur : " + exception.Message);
                }
            }
        }

        /// <summary>
        /// Drops the in-memory list by rereading articles.xml and rebuilding the grid.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            FromProgress progress = new FromProgress();
            progress.Caption = "Charge de la base articles";
            progress.Show(this);
            try
            {
                this._ArtList.Items = cBase.GetListeArticles(cServices.AppFolder + "articles.xml");
                this.ChargeListe(this._ArtList, ref progress);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
            progress.Close();
        }

        /// <summary>
        /// Deletes the focused row's article by ref; the row text is the ref set by ChargeListe.
        /// The removal runs before the inner try, so an exception there reaches the outer catch,
        /// which discards it without a message.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            try
            {
                if ((((this.listArticles.FocusedItem != null) && (MessageBox.Show("Etes vous sur de vouloir supprimer l'article " + this.listArticles.FocusedItem.Text, "Suppression...", MessageBoxButtons.YesNo) == DialogResult.Yes))))
                {
                    _ArtList.Items.Remove(listArticles.FocusedItem.Text);
                    FromProgress progress = new FromProgress();
                    progress.Show();
                    try
                    {                        
                        progress.Caption = "Chargement";
                        // Bumped and saved before ChargeListe, so the labels show the new version.
                        cUpdate.IncrementLocalBDVersion();
                        cBase.SaveArticles(ref this._ArtList, cServices.AppFolder + "articles.xml");
                        this.ChargeListe(this._ArtList, ref progress);

                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show("Erreur : " + exception.Message);
                    }
                    progress.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only sets txtBandeauG. Its TextChanged handler then copies the path into _bandeauG and
        /// repaints, and CreateTarifFile later copies the file into the package.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Image *.jpg|*.jpg";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.txtBandeauG.Text = dialog.FileName;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        /// <summary>
        /// Right-banner counterpart of button23_Click.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Image *.jpg|*.jpg";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.txtBandeauD.Text = dialog.FileName;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uploads a customer CSV directly as &lt;temp&gt;\&lt;code&gt;.csv. It uses a local cUser
        /// and leaves _user, _conf and the grid untouched. LoadTarifs runs before the upload, so a
        /// file it throws on is never sent. The code boxes are updated, and the code shown, only
        /// after the upload and cleanup finish.
        /// </summary>
        private void button4_Click_1(object sender, EventArgs e)
        {
            try
            {
                cUser user = new cUser();
                string tarifCode = user.setTarifFileName(this.textNomTarif.Text);
                string csvPath = Path.GetTempPath();
                if (!csvPath.EndsWith(@"\"))
                {
                    csvPath = csvPath + @"\";
                }
                csvPath = csvPath + tarifCode + ".csv";
                if (File.Exists(csvPath))
                {
                    File.Delete(csvPath);
                }
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.ShowDialog();
                if (dialog.FileName != "")
                {
                    using (FromProgress progress = new FromProgress())
                    {
                        progress.Show();
                        progress.Caption = "Vérification des fichiers pour envoi ...";
                        File.Copy(dialog.FileName, csvPath);
                        user.LoadTarifs(csvPath);
                        progress.Caption = "UPLOAD sur le FTP du tarifs ...";
                        progress.Value = 50;
                        cFTP cftp = new cFTP(this.txt_FTPHost.Text, this.txt_FTPLogin.Text, this.txt_FTPPass.Text);
                        cftp.UploadFile("/www/downloads/ECdesigner/tarifs", csvPath);
                        progress.Caption = "Purge des fichiers temporaires ...";
                        progress.Value = 95;
                        if (File.Exists(csvPath))
                        {
                            File.Delete(csvPath);
                        }
                        progress.Close();
                    }
                    this.textNomTarif.Text = tarifCode.Substring(0, Program.tarifs_nbcar);
                    this.textCleTarif.Text = tarifCode.Substring(Program.tarifs_nbcar);
                    MessageBox.Show("Tarif exporté. Code Tarif : " + tarifCode, "UPLOAD TARIF", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        /// <summary>
        /// Opens the user data folder in the shell. Swapping backslashes for
        /// Path.DirectorySeparatorChar changes the path only where that separator is not a
        /// backslash.
        /// </summary>
        private void button4_Click_2(object sender, EventArgs e)
        {
            try
            {
                Process.Start(cServices.AppFolder.Replace('\\', Path.DirectorySeparatorChar));
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        /// <summary>
        /// Same publish sequence as button20_Click. The control named button5 is wired to
        /// button5_Click_1 instead.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (((MessageBox.Show("Etes-vous sûr de vouloir mettre en ligne la version de la base de donnée actuelle pour téléchargement ?", "ATTENTION !", MessageBoxButtons.YesNo) == DialogResult.Yes)))
            {
                try
                {
                    string fullPath = Path.GetTempPath();
                    if (!fullPath.EndsWith(@"\"))
                    {
                        fullPath = fullPath + @"\";
                    }
                    string path = fullPath + "ecd.ver";
                    fullPath = fullPath + "DBUpdateFile.zip";
                    if (File.Exists(fullPath))
                    {
                        File.Delete(fullPath);
                    }
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    using (FromProgress progress = new FromProgress())
                    {
                        progress.Caption = "Creation du fichier de la Base Articles ...";
                        progress.Value = 5;
                        progress.Show();
                        cFicMaj.CreateFile(ref this._ArtList, fullPath, cServices.AppFolder);
                        progress.Caption = "Envoi du fichier sur le FTP ...";
                        progress.Value = 30;
                        cFTP cftp = new cFTP(this.txt_FTPHost.Text, this.txt_FTPLogin.Text, this.txt_FTPPass.Text);
                        cftp.UploadFile("/www/downloads/ECdesigner", fullPath);
                        progress.Caption = "Mise à jour du fichier de version ...";
                        progress.Value = 90;
                        cUpdate.CreateFicVersion(path, cUpdate.ECD_Version, cUpdate.LocalBD_Version);
                        cftp.UploadFile("/www/downloads/ECdesigner", path);
                        progress.Caption = "Purge des fichiers temporaires ...";
                        progress.Value = 95;
                        if (File.Exists(fullPath))
                        {
                            File.Delete(fullPath);
                        }
                        if (File.Exists(path))
                        {
                            File.Delete(path);
                        }
                        progress.Close();
                        this.CheckVersions();
                    }
                    MessageBox.Show("UPLOAD Terminé !");
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erreur : " + exception.Message);
                }
            }
        }

        /// <summary>
        /// Opens the program's startup folder in the shell.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            try
            {
                Process.Start(Application.StartupPath);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        /// <summary>
        /// Imports a .upd package by extracting it over the app folder, then rereads articles.xml
        /// and rebuilds the grid. A cancelled dialog leaves FileName empty and skips the prompt.
        /// The local database version is not changed here.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Fichier de mise à jour ESD (*.upd)|*.upd";
            dialog.ShowDialog();
            if (((dialog.FileName != "") && (MessageBox.Show("Etes-vous sûr de vouloir importer ce fichier ?" + Environment.NewLine + "Ceci va écraser le fichier article.xml et les images par ceux contenus dans le fichier de mise à jour !", "Attention !", MessageBoxButtons.YesNo) == DialogResult.Yes)))
            {
                FromProgress progress = new FromProgress();
                progress.Caption = "Charge de la base articles";
                progress.Show(this);
                try
                {
                    cFicMaj.UpdateFromZIP(dialog.FileName, cServices.AppFolder);
                    this._ArtList.Items = cBase.GetListeArticles(cServices.AppFolder + "articles.xml");
                    this.ChargeListe(this._ArtList, ref progress);
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Erreur : " + exception.Message);
                }
                progress.Close();
            }
        }

        /// <summary>
        /// Writes the current article list and app-folder content into a .upd package at the chosen
        /// path. A cancelled save dialog leaves FileName empty, and nothing is written.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Fichier de mise à jour ESD (*.upd)|*.upd";
            dialog.ShowDialog();
            if (dialog.FileName != "")
            {
                cFicMaj.CreateFile(ref this._ArtList, dialog.FileName, cServices.AppFolder);
                MessageBox.Show("Génération terminée !");
            }
        }

        private void button8_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies the full tarif code, the name part followed by the key part, as the two boxes
        /// show them.
        /// </summary>
        private void button8_Click_1(object sender, EventArgs e)
        {
            string text = this.textNomTarif.Text + this.textCleTarif.Text;
            Clipboard.Clear();
            Clipboard.SetText(text);
        }

        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this.txtURLtuto.Text);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
        }

        /// <summary>
        /// Rebuilds listArticles from _list, one row per article: the ref, the French label, and
        /// four 50x50 thumbnails from images\ named &lt;Image&gt;, D&lt;Image&gt;, O&lt;Image&gt;
        /// and S&lt;Image&gt;. CheckVersions runs first, so every reload also refreshes the version
        /// labels. Progress is updated at every tenth article. With 250 articles it reads 4 at the
        /// 10th and 100 at the 250th; with 37, the last update is at the 30th and reads 81.
        /// </summary>
        private void ChargeListe(cArticlesList _list, ref FromProgress _f)
        {
            int num = 0;
            this.CheckVersions();
            listArticles.Items.Clear();
            foreach (cArticle article in _list.Items.Values)
            {
                int num2 = 15;
                ++num;
                if ((num % 10) == 0)
                {
                    _f.Value = (int)(((((double)num) / ((double)_list.Items.Count)) * 100.0));
                }
                Bitmap image = new Bitmap(50, 50);
                try
                {
                    // Each file is drawn scaled into the 50x50 bitmap and disposed at once, so
                    // Image.FromFile does not keep the file on disk locked.
                    using (Graphics g = Graphics.FromImage(image)) using (Image file = Image.FromFile((cServices.AppFolder + @"images\" + article.Image).Replace('\\', Path.DirectorySeparatorChar))) g.DrawImage(file, 0, 0, 50, 50);
                }
                catch
                {
                    // Any load failure, such as a missing or unreadable file, leaves a red cross
                    // instead. With num2 = 15, the offset is (50 - 15) / 2 = 17 by integer
                    // division, so the strokes run from (17,17) to (32,32) and from (32,17) to
                    // (17,32).
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.DrawLine(new Pen(Color.Red, 4f), (int)(((50 - num2) / 2)), (int)(((50 - num2) / 2)), (int)(((((50 - num2) / 2) + num2))), (int)(((((50 - num2) / 2) + num2))));
                    graphics.DrawLine(new Pen(Color.Red, 4f), (int)(((((50 - num2) / 2) + num2))), (int)(((50 - num2) / 2)), (int)(((50 - num2) / 2)), (int)(((((50 - num2) / 2) + num2))));
                    graphics.Dispose();
                }
                Bitmap bitmap2 = new Bitmap(50, 50);
                try
                {
                    // Same pattern for the D-prefixed file. The four blocks differ only in the
                    // filename prefix and the bitmap they fill.
                    using (Graphics g = Graphics.FromImage(bitmap2)) using (Image file = Image.FromFile((cServices.AppFolder + @"images\D" + article.Image).Replace('\\', Path.DirectorySeparatorChar))) g.DrawImage(file, 0, 0, 50, 50);
                }
                catch
                {
                    Graphics graphics2 = Graphics.FromImage(bitmap2);
                    graphics2.DrawLine(new Pen(Color.Red, 4f), (int)(((50 - num2) / 2)), (int)(((50 - num2) / 2)), (int)(((((50 - num2) / 2) + num2))), (int)(((((50 - num2) / 2) + num2))));
                    graphics2.DrawLine(new Pen(Color.Red, 4f), (int)(((((50 - num2) / 2) + num2))), (int)(((50 - num2) / 2)), (int)(((50 - num2) / 2)), (int)(((((50 - num2) / 2) + num2))));
                    graphics2.Dispose();
                }
                Bitmap bitmap3 = new Bitmap(50, 50);
                try
                {
                    using (Graphics g = Graphics.FromImage(bitmap3)) using (Image file = Image.FromFile((cServices.AppFolder + @"images\O" + article.Image).Replace('\\', Path.DirectorySeparatorChar))) g.DrawImage(file, 0, 0, 50, 50);
                }
                catch
                {
                    Graphics graphics3 = Graphics.FromImage(bitmap3);
                    graphics3.DrawLine(new Pen(Color.Red, 4f), (int)(((50 - num2) / 2)), (int)(((50 - num2) / 2)), (int)(((((50 - num2) / 2) + num2))), (int)(((((50 - num2) / 2) + num2))));
                    graphics3.DrawLine(new Pen(Color.Red, 4f), (int)(((((50 - num2) / 2) + num2))), (int)(((50 - num2) / 2)), (int)(((50 - num2) / 2)), (int)(((((50 - num2) / 2) + num2))));
                    graphics3.Dispose();
                }
                Bitmap bitmap4 = new Bitmap(50, 50);
                try
                {
                    using (Graphics g = Graphics.FromImage(bitmap4)) using (Image file = Image.FromFile((cServices.AppFolder + @"images\S" + article.Image).Replace('\\', Path.DirectorySeparatorChar))) g.DrawImage(file, 0, 0, 50, 50);
                }
                catch
                {
                    Graphics graphics4 = Graphics.FromImage(bitmap4);
                    graphics4.DrawLine(new Pen(Color.Red, 4f), (int)(((50 - num2) / 2)), (int)(((50 - num2) / 2)), (int)(((((50 - num2) / 2) + num2))), (int)(((((50 - num2) / 2) + num2))));
                    graphics4.DrawLine(new Pen(Color.Red, 4f), (int)(((((50 - num2) / 2) + num2))), (int)(((50 - num2) / 2)), (int)(((50 - num2) / 2)), (int)(((((50 - num2) / 2) + num2))));
                    graphics4.Dispose();
                }
                // The row's first cell is the ref, the key that delete, edit and double-click use
                // against _ArtList.Items.
                BetterListViewItem item = new BetterListViewItem(article.Ref);
                // Lib is indexed with "FR", so the designation column shows the French label.
                item.SubItems.Add(article.Lib["FR"]);
                item.SubItems.Add(image);
                item.SubItems.Add(bitmap2);
                item.SubItems.Add(bitmap3);
                item.SubItems.Add(bitmap4);
                this.listArticles.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills listTarif from _user.tarifs, one row per key, with cells in the column order set
        /// up in InitializeComponent. Prices go through _conf.Devise.Format, so _conf must be set.
        /// The tax rate uses one decimal: 20 gives "20.0", with the current culture's decimal
        /// separator. Progress follows the same every-tenth-item rule as ChargeListe.
        /// </summary>
        private void ChargeTarifs(ref FromProgress _f)
        {
            int count = 0;
            this.listTarif.Items.Clear();
            foreach (KeyValuePair<string, cTarif> tarif in this._user.tarifs)
            {
                int crossSize = 15;
                ++count;
                if ((count % 10) == 0)
                {
                    _f.Value = (int)((((double)count) / ((double)this._user.tarifs.Count)) * 100.0);
                }
                Bitmap image = new Bitmap(50, 50);
                try
                {
                    // The thumbnail is images\<key>.png in the app folder, not in the tarif
                    // folder. A missing file gives the same centred cross as in ChargeListe, with
                    // start = (50 - 15) / 2 = 17.
                    using (Graphics g = Graphics.FromImage(image)) using (Image file = Image.FromFile((cServices.AppFolder + @"images\" + tarif.Key + ".png").Replace('\\', Path.DirectorySeparatorChar))) g.DrawImage(file, 0, 0, 50, 50);
                }
                catch
                {
                    int start = (50 - crossSize) / 2;
                    Graphics graphics = Graphics.FromImage(image);
                    graphics.DrawLine(new Pen(Color.Red, 4f), start, start, start + crossSize, start + crossSize);
                    graphics.DrawLine(new Pen(Color.Red, 4f), start + crossSize, start, start, start + crossSize);
                    graphics.Dispose();
                }
                BetterListViewItem item = new BetterListViewItem(tarif.Key);
                item.SubItems.Add(tarif.Value.RefClient);
                item.SubItems.Add(image);
                item.SubItems.Add(tarif.Value.Designation);
                item.SubItems.Add(this._conf.Devise.Format(tarif.Value.PrixHT));
                item.SubItems.Add(tarif.Value.txTVA.ToString("0.0"));
                item.SubItems.Add(this._conf.Devise.Format(tarif.Value.PrixTTC));
                item.SubItems.Add(this._conf.Devise.Format(tarif.Value.EcoTaxe));
                item.SubItems.Add(tarif.Value.Actif ? "Oui" : "Non");
                this.listTarif.Items.Add(item);
            }
        }

        /// <summary>
        /// Copies _conf onto the currency and link controls and clears listTarif; it does nothing
        /// while _conf is null. The combo lists are cleared and refilled on every call, so repeated
        /// loads do not stack duplicate entries.
        /// </summary>
        private void ChargeOngletTarifs()
        {
            if (this._conf != null)
            {
                this.txtSymbole.Text = this._conf.Devise.Symbole;
                this.numDecimales.Value = this._conf.Devise.NbDecimales;
                this.cbMillierSep.Items.Clear();
                this.cbMillierSep.Items.Add("Aucun");
                this.cbMillierSep.Items.Add("Espace");
                this.cbMillierSep.Items.Add(",");
                // Items.Clear resets the selection. A MillierSep value other than "", "E", " " or ","
                // therefore leaves the combo with no selection, and GetDevise then reads it back
                // as "".
                if (this._conf.Devise.MillierSep == "")
                {
                    this.cbMillierSep.SelectedIndex = 0;
                }
                if (this._conf.Devise.MillierSep == "E" || this._conf.Devise.MillierSep == " ")
                {
                    this.cbMillierSep.SelectedIndex = 1;
                }
                if (this._conf.Devise.MillierSep == ",")
                {
                    this.cbMillierSep.SelectedIndex = 2;
                }
                // A position that is neither Devant nor Derriere leaves cbPos unselected, and
                // GetDevise reads that as Derriere.
                this.cbPos.Items.Clear();
                this.cbPos.Items.Add("Devant");
                this.cbPos.Items.Add("Derrière");
                if (this._conf.Devise.Position == cDevise.PositionSymbole.Devant)
                {
                    this.cbPos.SelectedIndex = 0;
                }
                if (this._conf.Devise.Position == cDevise.PositionSymbole.Derriere)
                {
                    this.cbPos.SelectedIndex = 1;
                }
                this.txtURLtuto.Text = this._conf.urlTuto;
                this.txtURLVid1.Text = this._conf.urlVideo1;
                this.txtURLVid2.Text = this._conf.urlVideo2;
                // Setting the banner boxes fires their TextChanged handlers, which write the same
                // paths back into the fields and repaint the form.
                this.txtBandeauG.Text = this._bandeauG;
                this.txtBandeauD.Text = this._bandeauD;
                this.listTarif.Items.Clear();
            }
        }

        /// <summary>
        /// Both checks run before any label is set, so the four labels show the cUpdate values as
        /// of this call.
        /// </summary>
        private void CheckVersions()
        {
            cUpdate.CheckLocalVersion();
            cUpdate.checkWebVersion();
            this.labLOC_BD.Text = "Base Articles : " + cUpdate.LocalBD_Version;
            this.labWEB_BD.Text = "Base Articles : " + cUpdate.BD_Version;
            this.labLOC_Soft.Text = "Soft : " + cUpdate.LocalECD_Version;
            this.labWEB_Soft.Text = "Soft : " + cUpdate.ECD_Version;
        }

        /// <summary>
        /// Assembles a tarif package in &lt;temp&gt;\&lt;code&gt;\: the on-screen config as
        /// config.xml, the two banner files copied under fixed names, and the staged CSV. It then
        /// passes them, with the target path, to cFicMaj.CreateTarifFile. GetConfig replaces _conf
        /// first, so the package matches the controls rather than the last applied or loaded
        /// config.
        /// </summary>
        private void CreateTarifFile(string zipfile)
        {
            string name = this._user.setTarifFileName(this.textNomTarif.Text);
            this._conf = this.GetConfig();
            string fullPath = Path.GetTempPath();
            if (!fullPath.EndsWith(@"\"))
            {
                fullPath = fullPath + @"\";
            }
            fullPath = fullPath + name + @"\";
            // The old target, config and banner copies are deleted first, because two-argument
            // File.Copy throws when the destination exists.
            if (File.Exists(zipfile))
            {
                File.Delete(zipfile);
            }
            string path = fullPath + "config.xml";
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            cServices.SaveConfig(path, this._conf);
            if (File.Exists(fullPath + @"bannertopleft.jpg"))
            {
                File.Delete(fullPath + @"bannertopleft.jpg");
            }
            File.Copy(this.txtBandeauG.Text, fullPath + @"bannertopleft.jpg");
            if (File.Exists(fullPath + @"bannertopright.jpg"))
            {
                File.Delete(fullPath + @"bannertopright.jpg");
            }
            File.Copy(this.txtBandeauD.Text, fullPath + @"bannertopright.jpg");
            cFicMaj.CreateTarifFile(this._tarifCSVFilename, path, fullPath + @"bannertopleft.jpg", fullPath + @"bannertopright.jpg", zipfile);
        }

        /// <summary>
        /// The order matters here. _conf and _ArtList exist before anything can fail, then the
        /// article grid loads under a progress window, then ChargeOngletTarifs shows the default
        /// config. The MaxLength of textNomTarif is set to Program.tarifs_nbcar last, replacing the
        /// 8 from the designer.
        /// </summary>
        private void FormConfigBase_Load(object sender, EventArgs e)
        {
            this._conf = new cConfig();
            FromProgress progress = new FromProgress();
            progress.Show(this);
            this._ArtList = new cArticlesList();
            try
            {
                progress.Caption = "Chargement de la base articles";
                this._ArtList.Items = cBase.GetListeArticles(cServices.AppFolder + "articles.xml");
                this.ChargeListe(this._ArtList, ref progress);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erreur : " + exception.Message);
            }
            progress.Close();
            this.ChargeOngletTarifs();
            this.textNomTarif.MaxLength = Program.tarifs_nbcar;
        }

        /// <summary>
        /// Builds a new cConfig from the screen with only the currency and the three URLs. Nothing
        /// else a loaded cConfig held is carried over.
        /// </summary>
        private cConfig GetConfig()
        {
            cConfig config = new cConfig();
            config.Devise = this.GetDevise();
            config.urlTuto = this.txtURLtuto.Text;
            config.urlVideo1 = this.txtURLVid1.Text;
            config.urlVideo2 = this.txtURLVid2.Text;
            return config;
        }

        /// <summary>
        /// Reads the currency controls back into a new cDevise. cbMillierSep index 1 becomes "E",
        /// index 2 becomes ",", and index 0 or no selection (-1) gives "", so a loaded " "
        /// separator comes back as "E". cbPos index 0 maps to Devant; index 1 and -1 both map to
        /// Derriere.
        /// </summary>
        private cDevise GetDevise()
        {
            cDevise devise = new cDevise();
            devise.Symbole = this.txtSymbole.Text;
            devise.NbDecimales = (int)this.numDecimales.Value;
            if (this.cbMillierSep.SelectedIndex == 1)
            {
                devise.MillierSep = "E";
            }
            else if (this.cbMillierSep.SelectedIndex == 2)
            {
                devise.MillierSep = ",";
            }
            else
            {
                devise.MillierSep = "";
            }
            if (this.cbPos.SelectedIndex == 0)
            {
                devise.Position = cDevise.PositionSymbole.Devant;
            }
            else
            {
                devise.Position = cDevise.PositionSymbole.Derriere;
            }
            return devise;
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. Several buttons are wired to
        /// suffixed handlers: button1 to button1_Click_2, button2 to button2_Click_1, button4 to
        /// button4_Click_2, button5 to button5_Click_1, button8 to button8_Click_1, button13 to
        /// button13_Click_1 and button15 to button15_Click_1. grp_Tarif, grp_Devise and grp_Liens
        /// start disabled, numDecimales is capped at 5, and listTarif's nine columns follow the
        /// cell order of ChargeTarifs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConfigBase));
            this.listArticles = new ComponentOwl.BetterListView.BetterListView();
            this.colRef = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.colDesignation = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.colImg = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.colImgD = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.colImdO = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.colImgS = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.labLOC_BD = new System.Windows.Forms.Label();
            this.labLOC_Soft = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button22 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.labWEB_BD = new System.Windows.Forms.Label();
            this.txt_FTPHost = new System.Windows.Forms.TextBox();
            this.labWEB_Soft = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.txt_FTPPass = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_FTPLogin = new System.Windows.Forms.TextBox();
            this.textCleTarif = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textNomTarif = new System.Windows.Forms.TextBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.button15 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.button8 = new System.Windows.Forms.Button();
            this.grp_Tarif = new System.Windows.Forms.GroupBox();
            this.button13 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.listTarif = new ComponentOwl.BetterListView.BetterListView();
            this.t_colRef = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.t_colRefClient = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.t_colImg = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.t_colDesign = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.t_colPrixHT = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.t_colTaxe = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.t_colPrixTTC = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.t_colEcoTaxe = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.t_colActif = new ComponentOwl.BetterListView.BetterListViewColumnHeader();
            this.grp_Devise = new System.Windows.Forms.GroupBox();
            this.button19 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.cbPos = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbMillierSep = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSymbole = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.numDecimales = new System.Windows.Forms.NumericUpDown();
            this.grp_Liens = new System.Windows.Forms.GroupBox();
            this.button24 = new System.Windows.Forms.Button();
            this.txtBandeauD = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.button23 = new System.Windows.Forms.Button();
            this.txtBandeauG = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.button11 = new System.Windows.Forms.Button();
            this.txtURLVid2 = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.txtURLVid1 = new System.Windows.Forms.TextBox();
            this.button9 = new System.Windows.Forms.Button();
            this.txtURLtuto = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.listArticles)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grp_Tarif.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listTarif)).BeginInit();
            this.grp_Devise.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimales)).BeginInit();
            this.grp_Liens.SuspendLayout();
            this.SuspendLayout();
            // 
            // listArticles
            // 
            this.listArticles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listArticles.Columns.Add(this.colRef);
            this.listArticles.Columns.Add(this.colDesignation);
            this.listArticles.Columns.Add(this.colImg);
            this.listArticles.Columns.Add(this.colImgD);
            this.listArticles.Columns.Add(this.colImdO);
            this.listArticles.Columns.Add(this.colImgS);
            this.listArticles.Location = new System.Drawing.Point(6, 57);
            this.listArticles.Name = "listArticles";
            this.listArticles.Size = new System.Drawing.Size(958, 507);
            this.listArticles.TabIndex = 6;
            this.listArticles.ItemSelectionChanged += new ComponentOwl.BetterListView.BetterListViewItemSelectionChangedEventHandler(this.listArticles_ItemSelectionChanged);
            this.listArticles.SelectedIndexChanged += new System.EventHandler(this.listArticles_SelectedIndexChanged);
            this.listArticles.DoubleClick += new System.EventHandler(this.listArticles_DoubleClick);
            // 
            // colRef
            // 
            this.colRef.Name = "colRef";
            this.colRef.Text = "Ref";
            this.colRef.Width = 60;
            // 
            // colDesignation
            // 
            this.colDesignation.Name = "colDesignation";
            this.colDesignation.Text = "Designation";
            this.colDesignation.Width = 430;
            // 
            // colImg
            // 
            this.colImg.Name = "colImg";
            this.colImg.Text = "00000.png";
            this.colImg.Width = 80;
            // 
            // colImgD
            // 
            this.colImgD.Name = "colImgD";
            this.colImgD.Text = "D00000.png";
            this.colImgD.Width = 80;
            // 
            // colImdO
            // 
            this.colImdO.Name = "colImdO";
            this.colImdO.Text = "O00000.png";
            this.colImdO.Width = 80;
            // 
            // colImgS
            // 
            this.colImgS.Name = "colImgS";
            this.colImgS.Text = "S00000.png";
            this.colImgS.Width = 80;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.button5);
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.labLOC_BD);
            this.groupBox1.Controls.Add(this.labLOC_Soft);
            this.groupBox1.Location = new System.Drawing.Point(1008, 82);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(175, 166);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Versions Locales :";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(10, 118);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(159, 32);
            this.button5.TabIndex = 11;
            this.button5.Text = "Dossier Installation";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click_1);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(10, 80);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(159, 32);
            this.button4.TabIndex = 10;
            this.button4.Text = "Dossier Utilisateur";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click_2);
            // 
            // labLOC_BD
            // 
            this.labLOC_BD.AutoSize = true;
            this.labLOC_BD.Location = new System.Drawing.Point(7, 44);
            this.labLOC_BD.Name = "labLOC_BD";
            this.labLOC_BD.Size = new System.Drawing.Size(74, 13);
            this.labLOC_BD.TabIndex = 0;
            this.labLOC_BD.Text = "Base Articles :";
            // 
            // labLOC_Soft
            // 
            this.labLOC_Soft.AutoSize = true;
            this.labLOC_Soft.Location = new System.Drawing.Point(7, 20);
            this.labLOC_Soft.Name = "labLOC_Soft";
            this.labLOC_Soft.Size = new System.Drawing.Size(32, 13);
            this.labLOC_Soft.TabIndex = 0;
            this.labLOC_Soft.Text = "Soft :";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(237, 19);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(727, 32);
            this.button1.TabIndex = 8;
            this.button1.Text = "Charger un fichier Excel de mise à jour de la base (*.txt)";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(6, 19);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(225, 32);
            this.button6.TabIndex = 6;
            this.button6.Text = "Charger un fichier UPDATE (*.upd)";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button7
            // 
            this.button7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button7.Location = new System.Drawing.Point(6, 570);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(225, 32);
            this.button7.TabIndex = 7;
            this.button7.Text = "Enregistrer dans un fichier UPDATE (*.upd)";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.button22);
            this.groupBox2.Controls.Add(this.button21);
            this.groupBox2.Controls.Add(this.button20);
            this.groupBox2.Controls.Add(this.button6);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.listArticles);
            this.groupBox2.Controls.Add(this.button7);
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(970, 608);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Articles :";
            // 
            // button22
            // 
            this.button22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button22.Location = new System.Drawing.Point(508, 570);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(225, 32);
            this.button22.TabIndex = 11;
            this.button22.Text = "Supprimer Produit";
            this.button22.UseVisualStyleBackColor = true;
            this.button22.Click += new System.EventHandler(this.button22_Click);
            // 
            // button21
            // 
            this.button21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button21.Location = new System.Drawing.Point(739, 570);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(225, 32);
            this.button21.TabIndex = 10;
            this.button21.Text = "Recharger";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // button20
            // 
            this.button20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button20.Location = new System.Drawing.Point(237, 570);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(225, 32);
            this.button20.TabIndex = 9;
            this.button20.Text = "Publier sur le site Web";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.labWEB_BD);
            this.groupBox3.Controls.Add(this.txt_FTPHost);
            this.groupBox3.Controls.Add(this.labWEB_Soft);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.txt_FTPPass);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.txt_FTPLogin);
            this.groupBox3.Location = new System.Drawing.Point(1008, 278);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(175, 307);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Versions sur WEB :";
            // 
            // labWEB_BD
            // 
            this.labWEB_BD.AutoSize = true;
            this.labWEB_BD.Location = new System.Drawing.Point(7, 44);
            this.labWEB_BD.Name = "labWEB_BD";
            this.labWEB_BD.Size = new System.Drawing.Size(74, 13);
            this.labWEB_BD.TabIndex = 0;
            this.labWEB_BD.Text = "Base Articles :";
            // 
            // txt_FTPHost
            // 
            this.txt_FTPHost.Location = new System.Drawing.Point(10, 86);
            this.txt_FTPHost.Name = "txt_FTPHost";
            this.txt_FTPHost.Size = new System.Drawing.Size(159, 20);
            this.txt_FTPHost.TabIndex = 43;
            this.txt_FTPHost.Text = "ftp.cluster003.hosting.ovh.net";
            // 
            // labWEB_Soft
            // 
            this.labWEB_Soft.AutoSize = true;
            this.labWEB_Soft.Location = new System.Drawing.Point(7, 20);
            this.labWEB_Soft.Name = "labWEB_Soft";
            this.labWEB_Soft.Size = new System.Drawing.Size(32, 13);
            this.labWEB_Soft.TabIndex = 0;
            this.labWEB_Soft.Text = "Soft :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 42;
            this.label1.Text = "FTP Server :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "Password :";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(10, 219);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(159, 32);
            this.button2.TabIndex = 5;
            this.button2.Text = "UPLOAD Soft + Base Articles";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // txt_FTPPass
            // 
            this.txt_FTPPass.Location = new System.Drawing.Point(10, 164);
            this.txt_FTPPass.Name = "txt_FTPPass";
            this.txt_FTPPass.PasswordChar = '*';
            this.txt_FTPPass.Size = new System.Drawing.Size(159, 20);
            this.txt_FTPPass.TabIndex = 47;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 109);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 44;
            this.label3.Text = "Login :";
            // 
            // txt_FTPLogin
            // 
            this.txt_FTPLogin.Location = new System.Drawing.Point(10, 125);
            this.txt_FTPLogin.Name = "txt_FTPLogin";
            this.txt_FTPLogin.Size = new System.Drawing.Size(159, 20);
            this.txt_FTPLogin.TabIndex = 45;
            this.txt_FTPLogin.Text = "ftpuser";
            // 
            // textCleTarif
            // 
            this.textCleTarif.Location = new System.Drawing.Point(191, 19);
            this.textCleTarif.MaxLength = 6;
            this.textCleTarif.Name = "textCleTarif";
            this.textCleTarif.ReadOnly = true;
            this.textCleTarif.Size = new System.Drawing.Size(23, 20);
            this.textCleTarif.TabIndex = 51;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 50;
            this.label2.Text = "Code tarif :";
            // 
            // textNomTarif
            // 
            this.textNomTarif.Location = new System.Drawing.Point(117, 19);
            this.textNomTarif.MaxLength = 8;
            this.textNomTarif.Name = "textNomTarif";
            this.textNomTarif.Size = new System.Drawing.Size(73, 20);
            this.textNomTarif.TabIndex = 49;
            this.textNomTarif.TextChanged += new System.EventHandler(this.textNomTarif_TextChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 70);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(990, 646);
            this.tabControl1.TabIndex = 10;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(982, 620);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "1 - Base articles";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox8);
            this.tabPage1.Controls.Add(this.groupBox7);
            this.tabPage1.Controls.Add(this.grp_Tarif);
            this.tabPage1.Controls.Add(this.grp_Devise);
            this.tabPage1.Controls.Add(this.grp_Liens);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(982, 620);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "2 - Tarifs Client";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.button15);
            this.groupBox8.Controls.Add(this.button14);
            this.groupBox8.Controls.Add(this.button16);
            this.groupBox8.Location = new System.Drawing.Point(389, 8);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(587, 53);
            this.groupBox8.TabIndex = 13;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Actions";
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(296, 15);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(139, 30);
            this.button15.TabIndex = 53;
            this.button15.Text = "Charger depuis un fichier";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click_1);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(151, 15);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(139, 30);
            this.button14.TabIndex = 52;
            this.button14.Text = "Charger depuis le Web";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(6, 15);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(139, 30);
            this.button16.TabIndex = 14;
            this.button16.Text = "Nouveau Tarif";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.button8);
            this.groupBox7.Controls.Add(this.textCleTarif);
            this.groupBox7.Controls.Add(this.textNomTarif);
            this.groupBox7.Controls.Add(this.label2);
            this.groupBox7.Location = new System.Drawing.Point(6, 8);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(377, 53);
            this.groupBox7.TabIndex = 12;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Code Tarifs";
            // 
            // button8
            // 
            this.button8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button8.Location = new System.Drawing.Point(285, 17);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(74, 23);
            this.button8.TabIndex = 52;
            this.button8.Text = "Copier";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click_1);
            // 
            // grp_Tarif
            // 
            this.grp_Tarif.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_Tarif.Controls.Add(this.button13);
            this.grp_Tarif.Controls.Add(this.button18);
            this.grp_Tarif.Controls.Add(this.button17);
            this.grp_Tarif.Controls.Add(this.listTarif);
            this.grp_Tarif.Enabled = false;
            this.grp_Tarif.Location = new System.Drawing.Point(6, 186);
            this.grp_Tarif.Name = "grp_Tarif";
            this.grp_Tarif.Size = new System.Drawing.Size(970, 428);
            this.grp_Tarif.TabIndex = 10;
            this.grp_Tarif.TabStop = false;
            this.grp_Tarif.Text = "Détail tarif";
            // 
            // button13
            // 
            this.button13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button13.Location = new System.Drawing.Point(157, 388);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(139, 30);
            this.button13.TabIndex = 55;
            this.button13.Text = "Publier sur le site Web";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click_1);
            // 
            // button18
            // 
            this.button18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button18.Location = new System.Drawing.Point(12, 388);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(139, 30);
            this.button18.TabIndex = 54;
            this.button18.Text = "Enregistrer dans un fichier";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // button17
            // 
            this.button17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.button17.Location = new System.Drawing.Point(12, 16);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(952, 30);
            this.button17.TabIndex = 15;
            this.button17.Text = "Charger fichier CSV de Tarifs";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // listTarif
            // 
            this.listTarif.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listTarif.Columns.Add(this.t_colRef);
            this.listTarif.Columns.Add(this.t_colRefClient);
            this.listTarif.Columns.Add(this.t_colImg);
            this.listTarif.Columns.Add(this.t_colDesign);
            this.listTarif.Columns.Add(this.t_colPrixHT);
            this.listTarif.Columns.Add(this.t_colTaxe);
            this.listTarif.Columns.Add(this.t_colPrixTTC);
            this.listTarif.Columns.Add(this.t_colEcoTaxe);
            this.listTarif.Columns.Add(this.t_colActif);
            this.listTarif.Location = new System.Drawing.Point(12, 61);
            this.listTarif.Name = "listTarif";
            this.listTarif.Size = new System.Drawing.Size(952, 318);
            this.listTarif.TabIndex = 7;
            // 
            // t_colRef
            // 
            this.t_colRef.Name = "t_colRef";
            this.t_colRef.Text = "Ref";
            this.t_colRef.Width = 60;
            // 
            // t_colRefClient
            // 
            this.t_colRefClient.Name = "t_colRefClient";
            this.t_colRefClient.Text = "Ref Client";
            this.t_colRefClient.Width = 80;
            // 
            // t_colImg
            // 
            this.t_colImg.Name = "t_colImg";
            this.t_colImg.Text = "00000.png";
            this.t_colImg.Width = 80;
            // 
            // t_colDesign
            // 
            this.t_colDesign.Name = "t_colDesign";
            this.t_colDesign.Text = "Description";
            this.t_colDesign.Width = 265;
            // 
            // t_colPrixHT
            // 
            this.t_colPrixHT.Name = "t_colPrixHT";
            this.t_colPrixHT.Text = "Prix HT";
            // 
            // t_colTaxe
            // 
            this.t_colTaxe.AlignHorizontal = ((ComponentOwl.BetterListView.TextAlignmentHorizontal)(2));
            this.t_colTaxe.Name = "t_colTaxe";
            this.t_colTaxe.Text = "%TVA";
            this.t_colTaxe.Width = 80;
            // 
            // t_colPrixTTC
            // 
            this.t_colPrixTTC.AlignHorizontal = ((ComponentOwl.BetterListView.TextAlignmentHorizontal)(2));
            this.t_colPrixTTC.Name = "t_colPrixTTC";
            this.t_colPrixTTC.Text = "Prix TTC";
            this.t_colPrixTTC.Width = 80;
            // 
            // t_colEcoTaxe
            // 
            this.t_colEcoTaxe.Name = "t_colEcoTaxe";
            this.t_colEcoTaxe.Text = "Eco Taxe";
            this.t_colEcoTaxe.Width = 70;
            // 
            // t_colActif
            // 
            this.t_colActif.AlignHorizontal = ((ComponentOwl.BetterListView.TextAlignmentHorizontal)(1));
            this.t_colActif.Name = "t_colActif";
            this.t_colActif.Text = "Actif";
            this.t_colActif.Width = 74;
            // 
            // grp_Devise
            // 
            this.grp_Devise.Controls.Add(this.button19);
            this.grp_Devise.Controls.Add(this.button12);
            this.grp_Devise.Controls.Add(this.cbPos);
            this.grp_Devise.Controls.Add(this.label11);
            this.grp_Devise.Controls.Add(this.cbMillierSep);
            this.grp_Devise.Controls.Add(this.label10);
            this.grp_Devise.Controls.Add(this.txtSymbole);
            this.grp_Devise.Controls.Add(this.label9);
            this.grp_Devise.Controls.Add(this.label8);
            this.grp_Devise.Controls.Add(this.numDecimales);
            this.grp_Devise.Enabled = false;
            this.grp_Devise.Location = new System.Drawing.Point(6, 67);
            this.grp_Devise.Name = "grp_Devise";
            this.grp_Devise.Size = new System.Drawing.Size(377, 113);
            this.grp_Devise.TabIndex = 9;
            this.grp_Devise.TabStop = false;
            this.grp_Devise.Text = "Devise";
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(117, 78);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(162, 23);
            this.button19.TabIndex = 9;
            this.button19.Text = "Appliquer";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(285, 78);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(74, 23);
            this.button12.TabIndex = 8;
            this.button12.Text = "Test";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // cbPos
            // 
            this.cbPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPos.FormattingEnabled = true;
            this.cbPos.Location = new System.Drawing.Point(285, 49);
            this.cbPos.Name = "cbPos";
            this.cbPos.Size = new System.Drawing.Size(74, 21);
            this.cbPos.TabIndex = 7;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(205, 52);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "Pos Symbole :";
            // 
            // cbMillierSep
            // 
            this.cbMillierSep.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMillierSep.FormattingEnabled = true;
            this.cbMillierSep.Location = new System.Drawing.Point(117, 49);
            this.cbMillierSep.Name = "cbMillierSep";
            this.cbMillierSep.Size = new System.Drawing.Size(74, 21);
            this.cbMillierSep.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(18, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Séparateur millier :";
            // 
            // txtSymbole
            // 
            this.txtSymbole.Location = new System.Drawing.Point(117, 20);
            this.txtSymbole.Name = "txtSymbole";
            this.txtSymbole.Size = new System.Drawing.Size(74, 20);
            this.txtSymbole.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(18, 23);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Symbole :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(217, 23);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 13);
            this.label8.TabIndex = 1;
            this.label8.Text = "Décimales :";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // numDecimales
            // 
            this.numDecimales.Location = new System.Drawing.Point(285, 21);
            this.numDecimales.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numDecimales.Name = "numDecimales";
            this.numDecimales.Size = new System.Drawing.Size(40, 20);
            this.numDecimales.TabIndex = 0;
            this.numDecimales.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // grp_Liens
            // 
            this.grp_Liens.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_Liens.Controls.Add(this.button24);
            this.grp_Liens.Controls.Add(this.txtBandeauD);
            this.grp_Liens.Controls.Add(this.label13);
            this.grp_Liens.Controls.Add(this.button23);
            this.grp_Liens.Controls.Add(this.txtBandeauG);
            this.grp_Liens.Controls.Add(this.label12);
            this.grp_Liens.Controls.Add(this.button11);
            this.grp_Liens.Controls.Add(this.txtURLVid2);
            this.grp_Liens.Controls.Add(this.button10);
            this.grp_Liens.Controls.Add(this.txtURLVid1);
            this.grp_Liens.Controls.Add(this.button9);
            this.grp_Liens.Controls.Add(this.txtURLtuto);
            this.grp_Liens.Controls.Add(this.label7);
            this.grp_Liens.Controls.Add(this.label6);
            this.grp_Liens.Controls.Add(this.label4);
            this.grp_Liens.Enabled = false;
            this.grp_Liens.Location = new System.Drawing.Point(389, 67);
            this.grp_Liens.Name = "grp_Liens";
            this.grp_Liens.Size = new System.Drawing.Size(587, 113);
            this.grp_Liens.TabIndex = 0;
            this.grp_Liens.TabStop = false;
            this.grp_Liens.Text = "Liens paramétrables";
            // 
            // button24
            // 
            this.button24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button24.Location = new System.Drawing.Point(522, 45);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(59, 23);
            this.button24.TabIndex = 14;
            this.button24.Text = "Parcourir";
            this.button24.UseVisualStyleBackColor = true;
            this.button24.Click += new System.EventHandler(this.button24_Click);
            // 
            // txtBandeauD
            // 
            this.txtBandeauD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBandeauD.Location = new System.Drawing.Point(407, 47);
            this.txtBandeauD.Name = "txtBandeauD";
            this.txtBandeauD.Size = new System.Drawing.Size(109, 20);
            this.txtBandeauD.TabIndex = 13;
            this.txtBandeauD.TextChanged += new System.EventHandler(this.txtBandeauD_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(303, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Bandeau Droit :";
            // 
            // button23
            // 
            this.button23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button23.Location = new System.Drawing.Point(522, 19);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(59, 23);
            this.button23.TabIndex = 11;
            this.button23.Text = "Parcourir";
            this.button23.UseVisualStyleBackColor = true;
            this.button23.Click += new System.EventHandler(this.button23_Click);
            // 
            // txtBandeauG
            // 
            this.txtBandeauG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBandeauG.Location = new System.Drawing.Point(407, 21);
            this.txtBandeauG.Name = "txtBandeauG";
            this.txtBandeauG.Size = new System.Drawing.Size(109, 20);
            this.txtBandeauG.TabIndex = 10;
            this.txtBandeauG.TextChanged += new System.EventHandler(this.txtBandeauG_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(303, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(97, 13);
            this.label12.TabIndex = 9;
            this.label12.Text = "Bandeau Gauche :";
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(228, 71);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(59, 23);
            this.button11.TabIndex = 8;
            this.button11.Text = "Test";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // txtURLVid2
            // 
            this.txtURLVid2.Location = new System.Drawing.Point(122, 73);
            this.txtURLVid2.Name = "txtURLVid2";
            this.txtURLVid2.Size = new System.Drawing.Size(100, 20);
            this.txtURLVid2.TabIndex = 7;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(228, 45);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(59, 23);
            this.button10.TabIndex = 6;
            this.button10.Text = "Test";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // txtURLVid1
            // 
            this.txtURLVid1.Location = new System.Drawing.Point(122, 47);
            this.txtURLVid1.Name = "txtURLVid1";
            this.txtURLVid1.Size = new System.Drawing.Size(100, 20);
            this.txtURLVid1.TabIndex = 5;
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(228, 19);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(59, 23);
            this.button9.TabIndex = 4;
            this.button9.Text = "Test";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // txtURLtuto
            // 
            this.txtURLtuto.Location = new System.Drawing.Point(122, 21);
            this.txtURLtuto.Name = "txtURLtuto";
            this.txtURLtuto.Size = new System.Drawing.Size(100, 20);
            this.txtURLtuto.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 76);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Bouton Vidéo 2 :";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(86, 13);
            this.label6.TabIndex = 1;
            this.label6.Text = "Bouton Vidéo 1 :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Bouton Tutoriel :";
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.Location = new System.Drawing.Point(1008, 683);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(175, 30);
            this.button3.TabIndex = 3;
            this.button3.Text = "Quitter";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // FormConfigBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1195, 725);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormConfigBase";
            this.Text = "Gestion de la base d\'articles";
            this.Load += new System.EventHandler(this.FormConfigBase_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormConfigBase_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.listArticles)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.grp_Tarif.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listTarif)).EndInit();
            this.grp_Devise.ResumeLayout(false);
            this.grp_Devise.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDecimales)).EndInit();
            this.grp_Liens.ResumeLayout(false);
            this.grp_Liens.PerformLayout();
            this.ResumeLayout(false);

        }

        private void listArticle_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Edits the remembered row's article in FormArticle. On Ok, the result is stored under the
        /// original key artref, then the base is saved and the grid rebuilt. If the dialog is not
        /// accepted, it is only closed.
        /// </summary>
        private void listArticles_DoubleClick(object sender, EventArgs e)
        {

            if (this.itemSelected != null)
            {

                //Chargement article pour modification

                string artref = this.itemSelected.SubItems[0].Text;
                cArticle _a = this._ArtList.Items[artref];
                if (_a != null)
                {

                    FormArticle formArticle = new FormArticle();
                    formArticle.LoadArticle(_a);
                    formArticle.ShowDialog();
                    if (formArticle.Ok)
                    {

                        FromProgress progress = new FromProgress();
                        progress.Caption = "Charge de la base articles";
                        progress.Show(this);
                        try
                        {
                            this._ArtList.Items[artref] = formArticle.GetArticle();
                            cBase.SaveArticles(ref this._ArtList, cServices.AppFolder + "articles.xml");
                            this.ChargeListe(this._ArtList, ref progress);
                        }
                        catch (Exception exception)
                        {
                            MessageBox.Show("Erreur : " + exception.Message);
                        }
                        progress.Close();
                    }
                    formArticle.Close();

                }
                else
                {
                    MessageBox.Show("Article [" + artref + "] non trouvé !");
                }

            }
        }

        private void listArticles_ItemSelectionChanged(object sender, BetterListViewItemSelectionChangedEventArgs eventArgs)
        {
        }

        /// <summary>
        /// SelectedItems[0] throws when nothing is selected, and the exception is swallowed, so
        /// itemSelected keeps the row that was selected before.
        /// </summary>
        private void listArticles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                this.itemSelected = ((BetterListView)sender).SelectedItems[0];
            }
            catch
            {
            }
        }
        /// <summary>
        /// Draws the left banner at its own size at the top left, then stretches the right banner
        /// across the rest of the form width at its own height. With a 1195-pixel form and a
        /// 400-pixel left banner, the right one is drawn at x = 400 and 795 wide. Any failure, such
        /// as a missing file or an empty path, is swallowed so the rest of painting goes on.
        /// </summary>
        private void FormConfigBase_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int x = 0;

                using (Image image1 = Image.FromFile(_bandeauG.Replace('\\', Path.DirectorySeparatorChar)))
                {
                    e.Graphics.DrawImageUnscaled(image1, new Point(0, x));
                    Image image2 = Image.FromFile(_bandeauD.Replace('\\', Path.DirectorySeparatorChar));
                    e.Graphics.DrawImage(image2, image1.Width, x, base.Width - image1.Width, image2.Height);
                    image2.Dispose();
                }
            }
            catch (Exception)
            {
            }
        }

        private void label7_Click(object sender, EventArgs e)
        {
        }

        private void label8_Click(object sender, EventArgs e)
        {
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps _bandeauD in step with its box and invalidates the form, so Paint redraws the
        /// header with the new file.
        /// </summary>
        private void txtBandeauD_TextChanged(object sender, EventArgs e)
        {
            this._bandeauD = this.txtBandeauD.Text;
            base.Invalidate();
        }

        /// <summary>
        /// Left-banner counterpart of txtBandeauD_TextChanged.
        /// </summary>
        private void txtBandeauG_TextChanged(object sender, EventArgs e)
        {
            this._bandeauG = this.txtBandeauG.Text;
            base.Invalidate();
        }
    }
}
