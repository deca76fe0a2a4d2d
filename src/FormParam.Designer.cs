namespace Easy_Connect_Designer
{
    partial class FormParam
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.tabUser = new System.Windows.Forms.TabPage();
            this.tabSupplier = new System.Windows.Forms.TabPage();
            this.groupLanguage = new System.Windows.Forms.GroupBox();
            this.labelLanguage = new System.Windows.Forms.Label();
            this.buttonLanguage = new System.Windows.Forms.Button();
            this.groupTariff = new System.Windows.Forms.GroupBox();
            this.labelTariffCode = new System.Windows.Forms.Label();
            this.textTariffCode = new System.Windows.Forms.TextBox();
            this.buttonTariff = new System.Windows.Forms.Button();
            this.labelTariffState = new System.Windows.Forms.Label();
            this.groupUpdate = new System.Windows.Forms.GroupBox();
            this.labelLocalVersion = new System.Windows.Forms.Label();
            this.labelWebVersion = new System.Windows.Forms.Label();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.groupAdmin = new System.Windows.Forms.GroupBox();
            this.labelAdmin = new System.Windows.Forms.Label();
            this.buttonAdmin = new System.Windows.Forms.Button();
            this.labelSociete = new System.Windows.Forms.Label();
            this.textSociete = new System.Windows.Forms.TextBox();
            this.labelAdresse = new System.Windows.Forms.Label();
            this.textAdresse = new System.Windows.Forms.TextBox();
            this.labelCp = new System.Windows.Forms.Label();
            this.textCp = new System.Windows.Forms.TextBox();
            this.labelVille = new System.Windows.Forms.Label();
            this.textVille = new System.Windows.Forms.TextBox();
            this.labelPays = new System.Windows.Forms.Label();
            this.textPays = new System.Windows.Forms.TextBox();
            this.labelTel = new System.Windows.Forms.Label();
            this.textTel = new System.Windows.Forms.TextBox();
            this.labelFax = new System.Windows.Forms.Label();
            this.textFax = new System.Windows.Forms.TextBox();
            this.labelMail = new System.Windows.Forms.Label();
            this.textMail = new System.Windows.Forms.TextBox();
            this.labelSiret = new System.Windows.Forms.Label();
            this.textSiret = new System.Windows.Forms.TextBox();
            this.labelTva = new System.Windows.Forms.Label();
            this.textTva = new System.Windows.Forms.TextBox();
            this.labelNaf = new System.Windows.Forms.Label();
            this.textNaf = new System.Windows.Forms.TextBox();
            this.labelLogo = new System.Windows.Forms.Label();
            this.textLogo = new System.Windows.Forms.TextBox();
            this.buttonLogo = new System.Windows.Forms.Button();
            this.labelRemise1 = new System.Windows.Forms.Label();
            this.textRemise1 = new System.Windows.Forms.TextBox();
            this.labelRemise2 = new System.Windows.Forms.Label();
            this.textRemise2 = new System.Windows.Forms.TextBox();
            this.labelTvaDefaut = new System.Windows.Forms.Label();
            this.textTvaDefaut = new System.Windows.Forms.TextBox();
            this.labelCoef = new System.Windows.Forms.Label();
            this.textCoef = new System.Windows.Forms.TextBox();
            this.labelTauxMO = new System.Windows.Forms.Label();
            this.textTauxMO = new System.Windows.Forms.TextBox();
            this.labelMontantMO = new System.Windows.Forms.Label();
            this.textMontantMO = new System.Windows.Forms.TextBox();
            this.labelFNom = new System.Windows.Forms.Label();
            this.textFNom = new System.Windows.Forms.TextBox();
            this.labelFAdr1 = new System.Windows.Forms.Label();
            this.textFAdr1 = new System.Windows.Forms.TextBox();
            this.labelFAdr2 = new System.Windows.Forms.Label();
            this.textFAdr2 = new System.Windows.Forms.TextBox();
            this.labelFCp = new System.Windows.Forms.Label();
            this.textFCp = new System.Windows.Forms.TextBox();
            this.labelFVille = new System.Windows.Forms.Label();
            this.textFVille = new System.Windows.Forms.TextBox();
            this.labelFTel = new System.Windows.Forms.Label();
            this.textFTel = new System.Windows.Forms.TextBox();
            this.labelFMail = new System.Windows.Forms.Label();
            this.textFMail = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabUser.SuspendLayout();
            this.tabSupplier.SuspendLayout();
            this.groupLanguage.SuspendLayout();
            this.groupTariff.SuspendLayout();
            this.groupUpdate.SuspendLayout();
            this.groupAdmin.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(644, 436);
            this.tabControl.TabIndex = 0;
            this.tabControl.Controls.Add(this.tabGeneral);
            this.tabControl.Controls.Add(this.tabUser);
            this.tabControl.Controls.Add(this.tabSupplier);
            // 
            // tabGeneral
            // 
            this.tabGeneral.Location = new System.Drawing.Point(4, 22);
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneral.Size = new System.Drawing.Size(636, 410);
            this.tabGeneral.TabIndex = 1;
            this.tabGeneral.Text = "Général";
            this.tabGeneral.UseVisualStyleBackColor = true;
            this.tabGeneral.Controls.Add(this.groupLanguage);
            this.tabGeneral.Controls.Add(this.groupTariff);
            this.tabGeneral.Controls.Add(this.groupUpdate);
            this.tabGeneral.Controls.Add(this.groupAdmin);
            // 
            // tabUser
            // 
            this.tabUser.Location = new System.Drawing.Point(4, 22);
            this.tabUser.Name = "tabUser";
            this.tabUser.Padding = new System.Windows.Forms.Padding(3);
            this.tabUser.Size = new System.Drawing.Size(636, 410);
            this.tabUser.TabIndex = 2;
            this.tabUser.Text = "Société";
            this.tabUser.UseVisualStyleBackColor = true;
            this.tabUser.Controls.Add(this.labelSociete);
            this.tabUser.Controls.Add(this.textSociete);
            this.tabUser.Controls.Add(this.labelAdresse);
            this.tabUser.Controls.Add(this.textAdresse);
            this.tabUser.Controls.Add(this.labelCp);
            this.tabUser.Controls.Add(this.textCp);
            this.tabUser.Controls.Add(this.labelVille);
            this.tabUser.Controls.Add(this.textVille);
            this.tabUser.Controls.Add(this.labelPays);
            this.tabUser.Controls.Add(this.textPays);
            this.tabUser.Controls.Add(this.labelTel);
            this.tabUser.Controls.Add(this.textTel);
            this.tabUser.Controls.Add(this.labelFax);
            this.tabUser.Controls.Add(this.textFax);
            this.tabUser.Controls.Add(this.labelMail);
            this.tabUser.Controls.Add(this.textMail);
            this.tabUser.Controls.Add(this.labelSiret);
            this.tabUser.Controls.Add(this.textSiret);
            this.tabUser.Controls.Add(this.labelTva);
            this.tabUser.Controls.Add(this.textTva);
            this.tabUser.Controls.Add(this.labelNaf);
            this.tabUser.Controls.Add(this.textNaf);
            this.tabUser.Controls.Add(this.labelLogo);
            this.tabUser.Controls.Add(this.textLogo);
            this.tabUser.Controls.Add(this.buttonLogo);
            this.tabUser.Controls.Add(this.labelRemise1);
            this.tabUser.Controls.Add(this.textRemise1);
            this.tabUser.Controls.Add(this.labelRemise2);
            this.tabUser.Controls.Add(this.textRemise2);
            this.tabUser.Controls.Add(this.labelTvaDefaut);
            this.tabUser.Controls.Add(this.textTvaDefaut);
            this.tabUser.Controls.Add(this.labelCoef);
            this.tabUser.Controls.Add(this.textCoef);
            this.tabUser.Controls.Add(this.labelTauxMO);
            this.tabUser.Controls.Add(this.textTauxMO);
            this.tabUser.Controls.Add(this.labelMontantMO);
            this.tabUser.Controls.Add(this.textMontantMO);
            // 
            // tabSupplier
            // 
            this.tabSupplier.Location = new System.Drawing.Point(4, 22);
            this.tabSupplier.Name = "tabSupplier";
            this.tabSupplier.Padding = new System.Windows.Forms.Padding(3);
            this.tabSupplier.Size = new System.Drawing.Size(636, 410);
            this.tabSupplier.TabIndex = 3;
            this.tabSupplier.Text = "Fournisseur";
            this.tabSupplier.UseVisualStyleBackColor = true;
            this.tabSupplier.Controls.Add(this.labelFNom);
            this.tabSupplier.Controls.Add(this.textFNom);
            this.tabSupplier.Controls.Add(this.labelFAdr1);
            this.tabSupplier.Controls.Add(this.textFAdr1);
            this.tabSupplier.Controls.Add(this.labelFAdr2);
            this.tabSupplier.Controls.Add(this.textFAdr2);
            this.tabSupplier.Controls.Add(this.labelFCp);
            this.tabSupplier.Controls.Add(this.textFCp);
            this.tabSupplier.Controls.Add(this.labelFVille);
            this.tabSupplier.Controls.Add(this.textFVille);
            this.tabSupplier.Controls.Add(this.labelFTel);
            this.tabSupplier.Controls.Add(this.textFTel);
            this.tabSupplier.Controls.Add(this.labelFMail);
            this.tabSupplier.Controls.Add(this.textFMail);
            // 
            // groupLanguage
            // 
            this.groupLanguage.Location = new System.Drawing.Point(8, 8);
            this.groupLanguage.Name = "groupLanguage";
            this.groupLanguage.Size = new System.Drawing.Size(620, 64);
            this.groupLanguage.TabIndex = 4;
            this.groupLanguage.TabStop = false;
            this.groupLanguage.Text = "Langue";
            this.groupLanguage.Controls.Add(this.labelLanguage);
            this.groupLanguage.Controls.Add(this.buttonLanguage);
            // 
            // labelLanguage
            // 
            this.labelLanguage.Location = new System.Drawing.Point(12, 27);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new System.Drawing.Size(400, 17);
            this.labelLanguage.TabIndex = 5;
            this.labelLanguage.Text = "Langue : FR";
            // 
            // buttonLanguage
            // 
            this.buttonLanguage.Location = new System.Drawing.Point(436, 22);
            this.buttonLanguage.Name = "buttonLanguage";
            this.buttonLanguage.Size = new System.Drawing.Size(172, 28);
            this.buttonLanguage.TabIndex = 6;
            this.buttonLanguage.Text = "Changer de langue...";
            this.buttonLanguage.UseVisualStyleBackColor = true;
            this.buttonLanguage.Click += new System.EventHandler(this.buttonLanguage_Click);
            // 
            // groupTariff
            // 
            this.groupTariff.Location = new System.Drawing.Point(8, 80);
            this.groupTariff.Name = "groupTariff";
            this.groupTariff.Size = new System.Drawing.Size(620, 100);
            this.groupTariff.TabIndex = 7;
            this.groupTariff.TabStop = false;
            this.groupTariff.Text = "Tarif";
            this.groupTariff.Controls.Add(this.labelTariffCode);
            this.groupTariff.Controls.Add(this.textTariffCode);
            this.groupTariff.Controls.Add(this.buttonTariff);
            this.groupTariff.Controls.Add(this.labelTariffState);
            // 
            // labelTariffCode
            // 
            this.labelTariffCode.Location = new System.Drawing.Point(12, 29);
            this.labelTariffCode.Name = "labelTariffCode";
            this.labelTariffCode.Size = new System.Drawing.Size(130, 17);
            this.labelTariffCode.TabIndex = 8;
            this.labelTariffCode.Text = "Code tarif :";
            // 
            // textTariffCode
            // 
            this.textTariffCode.Location = new System.Drawing.Point(148, 26);
            this.textTariffCode.Name = "textTariffCode";
            this.textTariffCode.Size = new System.Drawing.Size(160, 20);
            this.textTariffCode.TabIndex = 9;
            // 
            // buttonTariff
            // 
            this.buttonTariff.Location = new System.Drawing.Point(436, 22);
            this.buttonTariff.Name = "buttonTariff";
            this.buttonTariff.Size = new System.Drawing.Size(172, 28);
            this.buttonTariff.TabIndex = 10;
            this.buttonTariff.Text = "Télécharger le tarif";
            this.buttonTariff.UseVisualStyleBackColor = true;
            this.buttonTariff.Click += new System.EventHandler(this.buttonTariff_Click);
            // 
            // labelTariffState
            // 
            this.labelTariffState.Location = new System.Drawing.Point(12, 65);
            this.labelTariffState.Name = "labelTariffState";
            this.labelTariffState.Size = new System.Drawing.Size(596, 17);
            this.labelTariffState.TabIndex = 11;
            this.labelTariffState.Text = "";
            // 
            // groupUpdate
            // 
            this.groupUpdate.Location = new System.Drawing.Point(8, 188);
            this.groupUpdate.Name = "groupUpdate";
            this.groupUpdate.Size = new System.Drawing.Size(620, 100);
            this.groupUpdate.TabIndex = 12;
            this.groupUpdate.TabStop = false;
            this.groupUpdate.Text = "Mises à jour";
            this.groupUpdate.Controls.Add(this.labelLocalVersion);
            this.groupUpdate.Controls.Add(this.labelWebVersion);
            this.groupUpdate.Controls.Add(this.buttonUpdate);
            // 
            // labelLocalVersion
            // 
            this.labelLocalVersion.Location = new System.Drawing.Point(12, 27);
            this.labelLocalVersion.Name = "labelLocalVersion";
            this.labelLocalVersion.Size = new System.Drawing.Size(410, 17);
            this.labelLocalVersion.TabIndex = 13;
            this.labelLocalVersion.Text = "";
            // 
            // labelWebVersion
            // 
            this.labelWebVersion.Location = new System.Drawing.Point(12, 55);
            this.labelWebVersion.Name = "labelWebVersion";
            this.labelWebVersion.Size = new System.Drawing.Size(410, 17);
            this.labelWebVersion.TabIndex = 14;
            this.labelWebVersion.Text = "";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(436, 22);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(172, 28);
            this.buttonUpdate.TabIndex = 15;
            this.buttonUpdate.Text = "Rechercher les mises à jour";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // groupAdmin
            // 
            this.groupAdmin.Location = new System.Drawing.Point(8, 296);
            this.groupAdmin.Name = "groupAdmin";
            this.groupAdmin.Size = new System.Drawing.Size(620, 64);
            this.groupAdmin.TabIndex = 16;
            this.groupAdmin.TabStop = false;
            this.groupAdmin.Text = "Administration";
            this.groupAdmin.Controls.Add(this.labelAdmin);
            this.groupAdmin.Controls.Add(this.buttonAdmin);
            // 
            // labelAdmin
            // 
            this.labelAdmin.Location = new System.Drawing.Point(12, 27);
            this.labelAdmin.Name = "labelAdmin";
            this.labelAdmin.Size = new System.Drawing.Size(410, 17);
            this.labelAdmin.TabIndex = 17;
            this.labelAdmin.Text = "Base articles et tarifs";
            // 
            // buttonAdmin
            // 
            this.buttonAdmin.Location = new System.Drawing.Point(436, 22);
            this.buttonAdmin.Name = "buttonAdmin";
            this.buttonAdmin.Size = new System.Drawing.Size(172, 28);
            this.buttonAdmin.TabIndex = 18;
            this.buttonAdmin.Text = "Administration...";
            this.buttonAdmin.UseVisualStyleBackColor = true;
            this.buttonAdmin.Click += new System.EventHandler(this.buttonAdmin_Click);
            // 
            // labelSociete
            // 
            this.labelSociete.Location = new System.Drawing.Point(12, 17);
            this.labelSociete.Name = "labelSociete";
            this.labelSociete.Size = new System.Drawing.Size(128, 17);
            this.labelSociete.TabIndex = 19;
            this.labelSociete.Text = "Société :";
            // 
            // textSociete
            // 
            this.textSociete.Location = new System.Drawing.Point(142, 14);
            this.textSociete.Name = "textSociete";
            this.textSociete.Size = new System.Drawing.Size(170, 20);
            this.textSociete.TabIndex = 20;
            // 
            // labelAdresse
            // 
            this.labelAdresse.Location = new System.Drawing.Point(12, 47);
            this.labelAdresse.Name = "labelAdresse";
            this.labelAdresse.Size = new System.Drawing.Size(128, 17);
            this.labelAdresse.TabIndex = 21;
            this.labelAdresse.Text = "Adresse :";
            // 
            // textAdresse
            // 
            this.textAdresse.Location = new System.Drawing.Point(142, 44);
            this.textAdresse.Name = "textAdresse";
            this.textAdresse.Size = new System.Drawing.Size(170, 20);
            this.textAdresse.TabIndex = 22;
            // 
            // labelCp
            // 
            this.labelCp.Location = new System.Drawing.Point(12, 77);
            this.labelCp.Name = "labelCp";
            this.labelCp.Size = new System.Drawing.Size(128, 17);
            this.labelCp.TabIndex = 23;
            this.labelCp.Text = "Code postal :";
            // 
            // textCp
            // 
            this.textCp.Location = new System.Drawing.Point(142, 74);
            this.textCp.Name = "textCp";
            this.textCp.Size = new System.Drawing.Size(170, 20);
            this.textCp.TabIndex = 24;
            // 
            // labelVille
            // 
            this.labelVille.Location = new System.Drawing.Point(12, 107);
            this.labelVille.Name = "labelVille";
            this.labelVille.Size = new System.Drawing.Size(128, 17);
            this.labelVille.TabIndex = 25;
            this.labelVille.Text = "Ville :";
            // 
            // textVille
            // 
            this.textVille.Location = new System.Drawing.Point(142, 104);
            this.textVille.Name = "textVille";
            this.textVille.Size = new System.Drawing.Size(170, 20);
            this.textVille.TabIndex = 26;
            // 
            // labelPays
            // 
            this.labelPays.Location = new System.Drawing.Point(12, 137);
            this.labelPays.Name = "labelPays";
            this.labelPays.Size = new System.Drawing.Size(128, 17);
            this.labelPays.TabIndex = 27;
            this.labelPays.Text = "Pays :";
            // 
            // textPays
            // 
            this.textPays.Location = new System.Drawing.Point(142, 134);
            this.textPays.Name = "textPays";
            this.textPays.Size = new System.Drawing.Size(170, 20);
            this.textPays.TabIndex = 28;
            // 
            // labelTel
            // 
            this.labelTel.Location = new System.Drawing.Point(12, 167);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(128, 17);
            this.labelTel.TabIndex = 29;
            this.labelTel.Text = "Téléphone :";
            // 
            // textTel
            // 
            this.textTel.Location = new System.Drawing.Point(142, 164);
            this.textTel.Name = "textTel";
            this.textTel.Size = new System.Drawing.Size(170, 20);
            this.textTel.TabIndex = 30;
            // 
            // labelFax
            // 
            this.labelFax.Location = new System.Drawing.Point(12, 197);
            this.labelFax.Name = "labelFax";
            this.labelFax.Size = new System.Drawing.Size(128, 17);
            this.labelFax.TabIndex = 31;
            this.labelFax.Text = "Fax :";
            // 
            // textFax
            // 
            this.textFax.Location = new System.Drawing.Point(142, 194);
            this.textFax.Name = "textFax";
            this.textFax.Size = new System.Drawing.Size(170, 20);
            this.textFax.TabIndex = 32;
            // 
            // labelMail
            // 
            this.labelMail.Location = new System.Drawing.Point(12, 227);
            this.labelMail.Name = "labelMail";
            this.labelMail.Size = new System.Drawing.Size(128, 17);
            this.labelMail.TabIndex = 33;
            this.labelMail.Text = "E-mail :";
            // 
            // textMail
            // 
            this.textMail.Location = new System.Drawing.Point(142, 224);
            this.textMail.Name = "textMail";
            this.textMail.Size = new System.Drawing.Size(170, 20);
            this.textMail.TabIndex = 34;
            // 
            // labelSiret
            // 
            this.labelSiret.Location = new System.Drawing.Point(12, 257);
            this.labelSiret.Name = "labelSiret";
            this.labelSiret.Size = new System.Drawing.Size(128, 17);
            this.labelSiret.TabIndex = 35;
            this.labelSiret.Text = "SIRET :";
            // 
            // textSiret
            // 
            this.textSiret.Location = new System.Drawing.Point(142, 254);
            this.textSiret.Name = "textSiret";
            this.textSiret.Size = new System.Drawing.Size(170, 20);
            this.textSiret.TabIndex = 36;
            // 
            // labelTva
            // 
            this.labelTva.Location = new System.Drawing.Point(12, 287);
            this.labelTva.Name = "labelTva";
            this.labelTva.Size = new System.Drawing.Size(128, 17);
            this.labelTva.TabIndex = 37;
            this.labelTva.Text = "N° TVA :";
            // 
            // textTva
            // 
            this.textTva.Location = new System.Drawing.Point(142, 284);
            this.textTva.Name = "textTva";
            this.textTva.Size = new System.Drawing.Size(170, 20);
            this.textTva.TabIndex = 38;
            // 
            // labelNaf
            // 
            this.labelNaf.Location = new System.Drawing.Point(12, 317);
            this.labelNaf.Name = "labelNaf";
            this.labelNaf.Size = new System.Drawing.Size(128, 17);
            this.labelNaf.TabIndex = 39;
            this.labelNaf.Text = "Code NAF :";
            // 
            // textNaf
            // 
            this.textNaf.Location = new System.Drawing.Point(142, 314);
            this.textNaf.Name = "textNaf";
            this.textNaf.Size = new System.Drawing.Size(170, 20);
            this.textNaf.TabIndex = 40;
            // 
            // labelLogo
            // 
            this.labelLogo.Location = new System.Drawing.Point(324, 17);
            this.labelLogo.Name = "labelLogo";
            this.labelLogo.Size = new System.Drawing.Size(128, 17);
            this.labelLogo.TabIndex = 41;
            this.labelLogo.Text = "Logo :";
            // 
            // textLogo
            // 
            this.textLogo.Location = new System.Drawing.Point(454, 14);
            this.textLogo.Name = "textLogo";
            this.textLogo.Size = new System.Drawing.Size(140, 20);
            this.textLogo.TabIndex = 42;
            // 
            // buttonLogo
            // 
            this.buttonLogo.Location = new System.Drawing.Point(596, 13);
            this.buttonLogo.Name = "buttonLogo";
            this.buttonLogo.Size = new System.Drawing.Size(28, 22);
            this.buttonLogo.TabIndex = 43;
            this.buttonLogo.Text = "...";
            this.buttonLogo.UseVisualStyleBackColor = true;
            this.buttonLogo.Click += new System.EventHandler(this.buttonLogo_Click);
            // 
            // labelRemise1
            // 
            this.labelRemise1.Location = new System.Drawing.Point(324, 47);
            this.labelRemise1.Name = "labelRemise1";
            this.labelRemise1.Size = new System.Drawing.Size(128, 17);
            this.labelRemise1.TabIndex = 44;
            this.labelRemise1.Text = "Remise 1 (%) :";
            // 
            // textRemise1
            // 
            this.textRemise1.Location = new System.Drawing.Point(454, 44);
            this.textRemise1.Name = "textRemise1";
            this.textRemise1.Size = new System.Drawing.Size(170, 20);
            this.textRemise1.TabIndex = 45;
            // 
            // labelRemise2
            // 
            this.labelRemise2.Location = new System.Drawing.Point(324, 77);
            this.labelRemise2.Name = "labelRemise2";
            this.labelRemise2.Size = new System.Drawing.Size(128, 17);
            this.labelRemise2.TabIndex = 46;
            this.labelRemise2.Text = "Remise 2 (%) :";
            // 
            // textRemise2
            // 
            this.textRemise2.Location = new System.Drawing.Point(454, 74);
            this.textRemise2.Name = "textRemise2";
            this.textRemise2.Size = new System.Drawing.Size(170, 20);
            this.textRemise2.TabIndex = 47;
            // 
            // labelTvaDefaut
            // 
            this.labelTvaDefaut.Location = new System.Drawing.Point(324, 107);
            this.labelTvaDefaut.Name = "labelTvaDefaut";
            this.labelTvaDefaut.Size = new System.Drawing.Size(128, 17);
            this.labelTvaDefaut.TabIndex = 48;
            this.labelTvaDefaut.Text = "TVA par défaut (%) :";
            // 
            // textTvaDefaut
            // 
            this.textTvaDefaut.Location = new System.Drawing.Point(454, 104);
            this.textTvaDefaut.Name = "textTvaDefaut";
            this.textTvaDefaut.Size = new System.Drawing.Size(170, 20);
            this.textTvaDefaut.TabIndex = 49;
            // 
            // labelCoef
            // 
            this.labelCoef.Location = new System.Drawing.Point(324, 137);
            this.labelCoef.Name = "labelCoef";
            this.labelCoef.Size = new System.Drawing.Size(128, 17);
            this.labelCoef.TabIndex = 50;
            this.labelCoef.Text = "Coefficient de vente :";
            // 
            // textCoef
            // 
            this.textCoef.Location = new System.Drawing.Point(454, 134);
            this.textCoef.Name = "textCoef";
            this.textCoef.Size = new System.Drawing.Size(170, 20);
            this.textCoef.TabIndex = 51;
            // 
            // labelTauxMO
            // 
            this.labelTauxMO.Location = new System.Drawing.Point(324, 167);
            this.labelTauxMO.Name = "labelTauxMO";
            this.labelTauxMO.Size = new System.Drawing.Size(128, 17);
            this.labelTauxMO.TabIndex = 52;
            this.labelTauxMO.Text = "Taux main d'oeuvre :";
            // 
            // textTauxMO
            // 
            this.textTauxMO.Location = new System.Drawing.Point(454, 164);
            this.textTauxMO.Name = "textTauxMO";
            this.textTauxMO.Size = new System.Drawing.Size(170, 20);
            this.textTauxMO.TabIndex = 53;
            // 
            // labelMontantMO
            // 
            this.labelMontantMO.Location = new System.Drawing.Point(324, 197);
            this.labelMontantMO.Name = "labelMontantMO";
            this.labelMontantMO.Size = new System.Drawing.Size(128, 17);
            this.labelMontantMO.TabIndex = 54;
            this.labelMontantMO.Text = "Montant main d'oeuvre :";
            // 
            // textMontantMO
            // 
            this.textMontantMO.Location = new System.Drawing.Point(454, 194);
            this.textMontantMO.Name = "textMontantMO";
            this.textMontantMO.Size = new System.Drawing.Size(170, 20);
            this.textMontantMO.TabIndex = 55;
            // 
            // labelFNom
            // 
            this.labelFNom.Location = new System.Drawing.Point(12, 17);
            this.labelFNom.Name = "labelFNom";
            this.labelFNom.Size = new System.Drawing.Size(128, 17);
            this.labelFNom.TabIndex = 56;
            this.labelFNom.Text = "Nom :";
            // 
            // textFNom
            // 
            this.textFNom.Location = new System.Drawing.Point(142, 14);
            this.textFNom.Name = "textFNom";
            this.textFNom.Size = new System.Drawing.Size(320, 20);
            this.textFNom.TabIndex = 57;
            // 
            // labelFAdr1
            // 
            this.labelFAdr1.Location = new System.Drawing.Point(12, 47);
            this.labelFAdr1.Name = "labelFAdr1";
            this.labelFAdr1.Size = new System.Drawing.Size(128, 17);
            this.labelFAdr1.TabIndex = 58;
            this.labelFAdr1.Text = "Adresse :";
            // 
            // textFAdr1
            // 
            this.textFAdr1.Location = new System.Drawing.Point(142, 44);
            this.textFAdr1.Name = "textFAdr1";
            this.textFAdr1.Size = new System.Drawing.Size(320, 20);
            this.textFAdr1.TabIndex = 59;
            // 
            // labelFAdr2
            // 
            this.labelFAdr2.Location = new System.Drawing.Point(12, 77);
            this.labelFAdr2.Name = "labelFAdr2";
            this.labelFAdr2.Size = new System.Drawing.Size(128, 17);
            this.labelFAdr2.TabIndex = 60;
            this.labelFAdr2.Text = "Adresse (suite) :";
            // 
            // textFAdr2
            // 
            this.textFAdr2.Location = new System.Drawing.Point(142, 74);
            this.textFAdr2.Name = "textFAdr2";
            this.textFAdr2.Size = new System.Drawing.Size(320, 20);
            this.textFAdr2.TabIndex = 61;
            // 
            // labelFCp
            // 
            this.labelFCp.Location = new System.Drawing.Point(12, 107);
            this.labelFCp.Name = "labelFCp";
            this.labelFCp.Size = new System.Drawing.Size(128, 17);
            this.labelFCp.TabIndex = 62;
            this.labelFCp.Text = "Code postal :";
            // 
            // textFCp
            // 
            this.textFCp.Location = new System.Drawing.Point(142, 104);
            this.textFCp.Name = "textFCp";
            this.textFCp.Size = new System.Drawing.Size(320, 20);
            this.textFCp.TabIndex = 63;
            // 
            // labelFVille
            // 
            this.labelFVille.Location = new System.Drawing.Point(12, 137);
            this.labelFVille.Name = "labelFVille";
            this.labelFVille.Size = new System.Drawing.Size(128, 17);
            this.labelFVille.TabIndex = 64;
            this.labelFVille.Text = "Ville :";
            // 
            // textFVille
            // 
            this.textFVille.Location = new System.Drawing.Point(142, 134);
            this.textFVille.Name = "textFVille";
            this.textFVille.Size = new System.Drawing.Size(320, 20);
            this.textFVille.TabIndex = 65;
            // 
            // labelFTel
            // 
            this.labelFTel.Location = new System.Drawing.Point(12, 167);
            this.labelFTel.Name = "labelFTel";
            this.labelFTel.Size = new System.Drawing.Size(128, 17);
            this.labelFTel.TabIndex = 66;
            this.labelFTel.Text = "Téléphone :";
            // 
            // textFTel
            // 
            this.textFTel.Location = new System.Drawing.Point(142, 164);
            this.textFTel.Name = "textFTel";
            this.textFTel.Size = new System.Drawing.Size(320, 20);
            this.textFTel.TabIndex = 67;
            // 
            // labelFMail
            // 
            this.labelFMail.Location = new System.Drawing.Point(12, 197);
            this.labelFMail.Name = "labelFMail";
            this.labelFMail.Size = new System.Drawing.Size(128, 17);
            this.labelFMail.TabIndex = 68;
            this.labelFMail.Text = "E-mail :";
            // 
            // textFMail
            // 
            this.textFMail.Location = new System.Drawing.Point(142, 194);
            this.textFMail.Name = "textFMail";
            this.textFMail.Size = new System.Drawing.Size(320, 20);
            this.textFMail.TabIndex = 69;
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelStatus.Location = new System.Drawing.Point(12, 458);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(420, 20);
            this.labelStatus.TabIndex = 70;
            this.labelStatus.Text = "";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(460, 452);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(96, 28);
            this.buttonSave.TabIndex = 71;
            this.buttonSave.Text = "Enregistrer";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.Location = new System.Drawing.Point(564, 452);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 28);
            this.buttonClose.TabIndex = 72;
            this.buttonClose.Text = "Fermer";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(660, 488);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormParam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paramètres";
            this.groupAdmin.ResumeLayout(false);
            this.groupUpdate.ResumeLayout(false);
            this.groupTariff.ResumeLayout(false);
            this.groupLanguage.ResumeLayout(false);
            this.tabSupplier.ResumeLayout(false);
            this.tabSupplier.PerformLayout();
            this.tabUser.ResumeLayout(false);
            this.tabUser.PerformLayout();
            this.tabGeneral.ResumeLayout(false);
            this.tabGeneral.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabGeneral;
        private System.Windows.Forms.TabPage tabUser;
        private System.Windows.Forms.TabPage tabSupplier;
        private System.Windows.Forms.GroupBox groupLanguage;
        private System.Windows.Forms.Label labelLanguage;
        private System.Windows.Forms.Button buttonLanguage;
        private System.Windows.Forms.GroupBox groupTariff;
        private System.Windows.Forms.Label labelTariffCode;
        private System.Windows.Forms.TextBox textTariffCode;
        private System.Windows.Forms.Button buttonTariff;
        private System.Windows.Forms.Label labelTariffState;
        private System.Windows.Forms.GroupBox groupUpdate;
        private System.Windows.Forms.Label labelLocalVersion;
        private System.Windows.Forms.Label labelWebVersion;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.GroupBox groupAdmin;
        private System.Windows.Forms.Label labelAdmin;
        private System.Windows.Forms.Button buttonAdmin;
        private System.Windows.Forms.Label labelSociete;
        private System.Windows.Forms.TextBox textSociete;
        private System.Windows.Forms.Label labelAdresse;
        private System.Windows.Forms.TextBox textAdresse;
        private System.Windows.Forms.Label labelCp;
        private System.Windows.Forms.TextBox textCp;
        private System.Windows.Forms.Label labelVille;
        private System.Windows.Forms.TextBox textVille;
        private System.Windows.Forms.Label labelPays;
        private System.Windows.Forms.TextBox textPays;
        private System.Windows.Forms.Label labelTel;
        private System.Windows.Forms.TextBox textTel;
        private System.Windows.Forms.Label labelFax;
        private System.Windows.Forms.TextBox textFax;
        private System.Windows.Forms.Label labelMail;
        private System.Windows.Forms.TextBox textMail;
        private System.Windows.Forms.Label labelSiret;
        private System.Windows.Forms.TextBox textSiret;
        private System.Windows.Forms.Label labelTva;
        private System.Windows.Forms.TextBox textTva;
        private System.Windows.Forms.Label labelNaf;
        private System.Windows.Forms.TextBox textNaf;
        private System.Windows.Forms.Label labelLogo;
        private System.Windows.Forms.TextBox textLogo;
        private System.Windows.Forms.Button buttonLogo;
        private System.Windows.Forms.Label labelRemise1;
        private System.Windows.Forms.TextBox textRemise1;
        private System.Windows.Forms.Label labelRemise2;
        private System.Windows.Forms.TextBox textRemise2;
        private System.Windows.Forms.Label labelTvaDefaut;
        private System.Windows.Forms.TextBox textTvaDefaut;
        private System.Windows.Forms.Label labelCoef;
        private System.Windows.Forms.TextBox textCoef;
        private System.Windows.Forms.Label labelTauxMO;
        private System.Windows.Forms.TextBox textTauxMO;
        private System.Windows.Forms.Label labelMontantMO;
        private System.Windows.Forms.TextBox textMontantMO;
        private System.Windows.Forms.Label labelFNom;
        private System.Windows.Forms.TextBox textFNom;
        private System.Windows.Forms.Label labelFAdr1;
        private System.Windows.Forms.TextBox textFAdr1;
        private System.Windows.Forms.Label labelFAdr2;
        private System.Windows.Forms.TextBox textFAdr2;
        private System.Windows.Forms.Label labelFCp;
        private System.Windows.Forms.TextBox textFCp;
        private System.Windows.Forms.Label labelFVille;
        private System.Windows.Forms.TextBox textFVille;
        private System.Windows.Forms.Label labelFTel;
        private System.Windows.Forms.TextBox textFTel;
        private System.Windows.Forms.Label labelFMail;
        private System.Windows.Forms.TextBox textFMail;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
    }
}
