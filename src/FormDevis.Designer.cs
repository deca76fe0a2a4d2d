namespace Easy_Connect_Designer
{
    partial class FormDevis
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
            System.Windows.Forms.DataGridViewCellStyle styleRight = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleWrap = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle styleImage = new System.Windows.Forms.DataGridViewCellStyle();
            this.labelNum = new System.Windows.Forms.Label();
            this.textBoxNum = new System.Windows.Forms.TextBox();
            this.labelDate = new System.Windows.Forms.Label();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.labelObs = new System.Windows.Forms.Label();
            this.textBoxObs = new System.Windows.Forms.TextBox();
            this.groupBoxClient = new System.Windows.Forms.GroupBox();
            this.labelNom = new System.Windows.Forms.Label();
            this.textBoxNom = new System.Windows.Forms.TextBox();
            this.labelPrenom = new System.Windows.Forms.Label();
            this.textBoxPrenom = new System.Windows.Forms.TextBox();
            this.labelAdr = new System.Windows.Forms.Label();
            this.textBoxAdr = new System.Windows.Forms.TextBox();
            this.textBoxAdr2 = new System.Windows.Forms.TextBox();
            this.labelCP = new System.Windows.Forms.Label();
            this.textBoxCP = new System.Windows.Forms.TextBox();
            this.labelVille = new System.Windows.Forms.Label();
            this.textBoxVille = new System.Windows.Forms.TextBox();
            this.labelTel = new System.Windows.Forms.Label();
            this.textBoxTel = new System.Windows.Forms.TextBox();
            this.labelMail = new System.Windows.Forms.Label();
            this.textBoxMail = new System.Windows.Forms.TextBox();
            this.dataGridViewDevis = new System.Windows.Forms.DataGridView();
            this.colRef = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLib = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colQte = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRemise = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTVA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.buttonAddLine = new System.Windows.Forms.Button();
            this.buttonDeleteLine = new System.Windows.Forms.Button();
            this.labelTotalHT = new System.Windows.Forms.Label();
            this.labelTotalTVA = new System.Windows.Forms.Label();
            this.labelTotalEco = new System.Windows.Forms.Label();
            this.labelTotalTTC = new System.Windows.Forms.Label();
            this.buttonPdf = new System.Windows.Forms.Button();
            this.buttonCommande = new System.Windows.Forms.Button();
            this.buttonCsv = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonClose = new System.Windows.Forms.Button();
            this.groupBoxClient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevis)).BeginInit();
            this.SuspendLayout();
            // 
            // labelNum
            // 
            this.labelNum.Location = new System.Drawing.Point(12, 15);
            this.labelNum.Name = "labelNum";
            this.labelNum.Size = new System.Drawing.Size(95, 17);
            this.labelNum.Text = "N° de devis";
            // 
            // textBoxNum
            // 
            this.textBoxNum.Location = new System.Drawing.Point(110, 12);
            this.textBoxNum.Name = "textBoxNum";
            this.textBoxNum.Size = new System.Drawing.Size(150, 20);
            this.textBoxNum.TabIndex = 0;
            this.textBoxNum.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // labelDate
            // 
            this.labelDate.Location = new System.Drawing.Point(12, 43);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(95, 17);
            this.labelDate.Text = "Date";
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerDate.Location = new System.Drawing.Point(110, 40);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(150, 20);
            this.dateTimePickerDate.TabIndex = 1;
            this.dateTimePickerDate.ValueChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // labelObs
            // 
            this.labelObs.Location = new System.Drawing.Point(12, 71);
            this.labelObs.Name = "labelObs";
            this.labelObs.Size = new System.Drawing.Size(95, 17);
            this.labelObs.Text = "Observations";
            // 
            // textBoxObs
            // 
            this.textBoxObs.AcceptsReturn = true;
            this.textBoxObs.Location = new System.Drawing.Point(110, 68);
            this.textBoxObs.Multiline = true;
            this.textBoxObs.Name = "textBoxObs";
            this.textBoxObs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxObs.Size = new System.Drawing.Size(330, 80);
            this.textBoxObs.TabIndex = 2;
            this.textBoxObs.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // groupBoxClient
            // 
            this.groupBoxClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxClient.Controls.Add(this.labelNom);
            this.groupBoxClient.Controls.Add(this.textBoxNom);
            this.groupBoxClient.Controls.Add(this.labelPrenom);
            this.groupBoxClient.Controls.Add(this.textBoxPrenom);
            this.groupBoxClient.Controls.Add(this.labelAdr);
            this.groupBoxClient.Controls.Add(this.textBoxAdr);
            this.groupBoxClient.Controls.Add(this.textBoxAdr2);
            this.groupBoxClient.Controls.Add(this.labelCP);
            this.groupBoxClient.Controls.Add(this.textBoxCP);
            this.groupBoxClient.Controls.Add(this.labelVille);
            this.groupBoxClient.Controls.Add(this.textBoxVille);
            this.groupBoxClient.Controls.Add(this.labelTel);
            this.groupBoxClient.Controls.Add(this.textBoxTel);
            this.groupBoxClient.Controls.Add(this.labelMail);
            this.groupBoxClient.Controls.Add(this.textBoxMail);
            this.groupBoxClient.Location = new System.Drawing.Point(460, 4);
            this.groupBoxClient.Name = "groupBoxClient";
            this.groupBoxClient.Size = new System.Drawing.Size(528, 152);
            this.groupBoxClient.TabIndex = 3;
            this.groupBoxClient.TabStop = false;
            this.groupBoxClient.Text = "Client";
            // 
            // labelNom
            // 
            this.labelNom.Location = new System.Drawing.Point(10, 22);
            this.labelNom.Name = "labelNom";
            this.labelNom.Size = new System.Drawing.Size(78, 17);
            this.labelNom.Text = "Nom";
            // 
            // textBoxNom
            // 
            this.textBoxNom.Location = new System.Drawing.Point(90, 19);
            this.textBoxNom.Name = "textBoxNom";
            this.textBoxNom.Size = new System.Drawing.Size(160, 20);
            this.textBoxNom.TabIndex = 0;
            this.textBoxNom.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // labelPrenom
            // 
            this.labelPrenom.Location = new System.Drawing.Point(265, 22);
            this.labelPrenom.Name = "labelPrenom";
            this.labelPrenom.Size = new System.Drawing.Size(82, 17);
            this.labelPrenom.Text = "Prénom";
            // 
            // textBoxPrenom
            // 
            this.textBoxPrenom.Location = new System.Drawing.Point(350, 19);
            this.textBoxPrenom.Name = "textBoxPrenom";
            this.textBoxPrenom.Size = new System.Drawing.Size(165, 20);
            this.textBoxPrenom.TabIndex = 1;
            this.textBoxPrenom.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // labelAdr
            // 
            this.labelAdr.Location = new System.Drawing.Point(10, 48);
            this.labelAdr.Name = "labelAdr";
            this.labelAdr.Size = new System.Drawing.Size(78, 17);
            this.labelAdr.Text = "Adresse";
            // 
            // textBoxAdr
            // 
            this.textBoxAdr.Location = new System.Drawing.Point(90, 45);
            this.textBoxAdr.Name = "textBoxAdr";
            this.textBoxAdr.Size = new System.Drawing.Size(425, 20);
            this.textBoxAdr.TabIndex = 2;
            this.textBoxAdr.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // textBoxAdr2
            // 
            this.textBoxAdr2.Location = new System.Drawing.Point(90, 71);
            this.textBoxAdr2.Name = "textBoxAdr2";
            this.textBoxAdr2.Size = new System.Drawing.Size(425, 20);
            this.textBoxAdr2.TabIndex = 3;
            this.textBoxAdr2.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // labelCP
            // 
            this.labelCP.Location = new System.Drawing.Point(10, 100);
            this.labelCP.Name = "labelCP";
            this.labelCP.Size = new System.Drawing.Size(78, 17);
            this.labelCP.Text = "Code postal";
            // 
            // textBoxCP
            // 
            this.textBoxCP.Location = new System.Drawing.Point(90, 97);
            this.textBoxCP.Name = "textBoxCP";
            this.textBoxCP.Size = new System.Drawing.Size(80, 20);
            this.textBoxCP.TabIndex = 4;
            this.textBoxCP.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // labelVille
            // 
            this.labelVille.Location = new System.Drawing.Point(185, 100);
            this.labelVille.Name = "labelVille";
            this.labelVille.Size = new System.Drawing.Size(76, 17);
            this.labelVille.Text = "Ville";
            // 
            // textBoxVille
            // 
            this.textBoxVille.Location = new System.Drawing.Point(265, 97);
            this.textBoxVille.Name = "textBoxVille";
            this.textBoxVille.Size = new System.Drawing.Size(250, 20);
            this.textBoxVille.TabIndex = 5;
            this.textBoxVille.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // labelTel
            // 
            this.labelTel.Location = new System.Drawing.Point(10, 126);
            this.labelTel.Name = "labelTel";
            this.labelTel.Size = new System.Drawing.Size(78, 17);
            this.labelTel.Text = "Tél.";
            // 
            // textBoxTel
            // 
            this.textBoxTel.Location = new System.Drawing.Point(90, 123);
            this.textBoxTel.Name = "textBoxTel";
            this.textBoxTel.Size = new System.Drawing.Size(160, 20);
            this.textBoxTel.TabIndex = 6;
            this.textBoxTel.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // labelMail
            // 
            this.labelMail.Location = new System.Drawing.Point(265, 126);
            this.labelMail.Name = "labelMail";
            this.labelMail.Size = new System.Drawing.Size(82, 17);
            this.labelMail.Text = "Mail";
            // 
            // textBoxMail
            // 
            this.textBoxMail.Location = new System.Drawing.Point(350, 123);
            this.textBoxMail.Name = "textBoxMail";
            this.textBoxMail.Size = new System.Drawing.Size(165, 20);
            this.textBoxMail.TabIndex = 7;
            this.textBoxMail.TextChanged += new System.EventHandler(this.Fields_Changed);
            // 
            // colRef
            // 
            this.colRef.HeaderText = "Réf.";
            this.colRef.Name = "colRef";
            this.colRef.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRef.Width = 70;
            // 
            // colLib
            // 
            styleWrap.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.colLib.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLib.DefaultCellStyle = styleWrap;
            this.colLib.HeaderText = "Désignation";
            this.colLib.Name = "colLib";
            this.colLib.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colQte
            // 
            styleRight.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colQte.DefaultCellStyle = styleRight;
            this.colQte.HeaderText = "Qté";
            this.colQte.Name = "colQte";
            this.colQte.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colQte.Width = 50;
            // 
            // colPU
            // 
            this.colPU.DefaultCellStyle = styleRight;
            this.colPU.HeaderText = "P.U. HT";
            this.colPU.Name = "colPU";
            this.colPU.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPU.Width = 95;
            // 
            // colRemise
            // 
            this.colRemise.DefaultCellStyle = styleRight;
            this.colRemise.HeaderText = "Remise (%)";
            this.colRemise.Name = "colRemise";
            this.colRemise.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRemise.Width = 80;
            // 
            // colTVA
            // 
            this.colTVA.DefaultCellStyle = styleRight;
            this.colTVA.HeaderText = "TVA (%)";
            this.colTVA.Name = "colTVA";
            this.colTVA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTVA.Width = 65;
            // 
            // colTotal
            // 
            this.colTotal.DefaultCellStyle = styleRight;
            this.colTotal.HeaderText = "Total TTC";
            this.colTotal.Name = "colTotal";
            this.colTotal.ReadOnly = true;
            this.colTotal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTotal.Width = 105;
            // 
            // colImage
            // 
            styleImage.NullValue = null;
            this.colImage.DefaultCellStyle = styleImage;
            this.colImage.HeaderText = "";
            this.colImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.colImage.Name = "colImage";
            this.colImage.ReadOnly = true;
            this.colImage.Width = 50;
            // 
            // dataGridViewDevis
            // 
            this.dataGridViewDevis.AllowUserToAddRows = false;
            this.dataGridViewDevis.AllowUserToDeleteRows = false;
            this.dataGridViewDevis.AllowUserToResizeRows = false;
            this.dataGridViewDevis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDevis.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDevis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRef,
            this.colLib,
            this.colQte,
            this.colPU,
            this.colRemise,
            this.colTVA,
            this.colTotal,
            this.colImage});
            this.dataGridViewDevis.Location = new System.Drawing.Point(12, 164);
            this.dataGridViewDevis.MultiSelect = false;
            this.dataGridViewDevis.Name = "dataGridViewDevis";
            this.dataGridViewDevis.RowHeadersVisible = false;
            this.dataGridViewDevis.Size = new System.Drawing.Size(976, 376);
            this.dataGridViewDevis.TabIndex = 4;
            this.dataGridViewDevis.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewDevis_CellEndEdit);
            this.dataGridViewDevis.CurrentCellChanged += new System.EventHandler(this.dataGridViewDevis_CurrentCellChanged);
            this.dataGridViewDevis.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDevis_DataError);
            // 
            // buttonAddLine
            // 
            this.buttonAddLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonAddLine.Location = new System.Drawing.Point(12, 548);
            this.buttonAddLine.Name = "buttonAddLine";
            this.buttonAddLine.Size = new System.Drawing.Size(150, 28);
            this.buttonAddLine.TabIndex = 5;
            this.buttonAddLine.Text = "Ajouter une ligne";
            this.buttonAddLine.UseVisualStyleBackColor = true;
            this.buttonAddLine.Click += new System.EventHandler(this.buttonAddLine_Click);
            // 
            // buttonDeleteLine
            // 
            this.buttonDeleteLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonDeleteLine.Enabled = false;
            this.buttonDeleteLine.Location = new System.Drawing.Point(168, 548);
            this.buttonDeleteLine.Name = "buttonDeleteLine";
            this.buttonDeleteLine.Size = new System.Drawing.Size(150, 28);
            this.buttonDeleteLine.TabIndex = 6;
            this.buttonDeleteLine.Text = "Supprimer la ligne";
            this.buttonDeleteLine.UseVisualStyleBackColor = true;
            this.buttonDeleteLine.Click += new System.EventHandler(this.buttonDeleteLine_Click);
            // 
            // labelTotalHT
            // 
            this.labelTotalHT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotalHT.Location = new System.Drawing.Point(588, 548);
            this.labelTotalHT.Name = "labelTotalHT";
            this.labelTotalHT.Size = new System.Drawing.Size(400, 18);
            this.labelTotalHT.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotalTVA
            // 
            this.labelTotalTVA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotalTVA.Location = new System.Drawing.Point(588, 568);
            this.labelTotalTVA.Name = "labelTotalTVA";
            this.labelTotalTVA.Size = new System.Drawing.Size(400, 18);
            this.labelTotalTVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotalEco
            // 
            this.labelTotalEco.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotalEco.Location = new System.Drawing.Point(588, 608);
            this.labelTotalEco.Name = "labelTotalEco";
            this.labelTotalEco.Size = new System.Drawing.Size(400, 18);
            this.labelTotalEco.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotalTTC
            // 
            this.labelTotalTTC.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotalTTC.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.labelTotalTTC.Location = new System.Drawing.Point(588, 588);
            this.labelTotalTTC.Name = "labelTotalTTC";
            this.labelTotalTTC.Size = new System.Drawing.Size(400, 18);
            this.labelTotalTTC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonPdf
            // 
            this.buttonPdf.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPdf.Location = new System.Drawing.Point(12, 640);
            this.buttonPdf.Name = "buttonPdf";
            this.buttonPdf.Size = new System.Drawing.Size(150, 28);
            this.buttonPdf.TabIndex = 7;
            this.buttonPdf.Text = "Devis PDF";
            this.buttonPdf.UseVisualStyleBackColor = true;
            this.buttonPdf.Click += new System.EventHandler(this.buttonPdf_Click);
            // 
            // buttonCommande
            // 
            this.buttonCommande.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCommande.Location = new System.Drawing.Point(168, 640);
            this.buttonCommande.Name = "buttonCommande";
            this.buttonCommande.Size = new System.Drawing.Size(170, 28);
            this.buttonCommande.TabIndex = 8;
            this.buttonCommande.Text = "Bon de commande PDF";
            this.buttonCommande.UseVisualStyleBackColor = true;
            this.buttonCommande.Click += new System.EventHandler(this.buttonCommande_Click);
            // 
            // buttonCsv
            // 
            this.buttonCsv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCsv.Location = new System.Drawing.Point(344, 640);
            this.buttonCsv.Name = "buttonCsv";
            this.buttonCsv.Size = new System.Drawing.Size(120, 28);
            this.buttonCsv.TabIndex = 9;
            this.buttonCsv.Text = "Export CSV";
            this.buttonCsv.UseVisualStyleBackColor = true;
            this.buttonCsv.Click += new System.EventHandler(this.buttonCsv_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labelStatus.AutoEllipsis = true;
            this.labelStatus.Location = new System.Drawing.Point(472, 646);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(420, 18);
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(900, 640);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(88, 28);
            this.buttonClose.TabIndex = 10;
            this.buttonClose.Text = "Fermer";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormDevis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.labelNum);
            this.Controls.Add(this.textBoxNum);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.dateTimePickerDate);
            this.Controls.Add(this.labelObs);
            this.Controls.Add(this.textBoxObs);
            this.Controls.Add(this.groupBoxClient);
            this.Controls.Add(this.dataGridViewDevis);
            this.Controls.Add(this.buttonAddLine);
            this.Controls.Add(this.buttonDeleteLine);
            this.Controls.Add(this.labelTotalHT);
            this.Controls.Add(this.labelTotalTVA);
            this.Controls.Add(this.labelTotalTTC);
            this.Controls.Add(this.labelTotalEco);
            this.Controls.Add(this.buttonPdf);
            this.Controls.Add(this.buttonCommande);
            this.Controls.Add(this.buttonCsv);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonClose);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = "FormDevis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Devis";
            this.Load += new System.EventHandler(this.FormDevis_Load);
            this.groupBoxClient.ResumeLayout(false);
            this.groupBoxClient.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label labelNum;
        internal System.Windows.Forms.TextBox textBoxNum;
        internal System.Windows.Forms.Label labelDate;
        internal System.Windows.Forms.DateTimePicker dateTimePickerDate;
        internal System.Windows.Forms.Label labelObs;
        internal System.Windows.Forms.TextBox textBoxObs;
        internal System.Windows.Forms.GroupBox groupBoxClient;
        internal System.Windows.Forms.Label labelNom;
        internal System.Windows.Forms.TextBox textBoxNom;
        internal System.Windows.Forms.Label labelPrenom;
        internal System.Windows.Forms.TextBox textBoxPrenom;
        internal System.Windows.Forms.Label labelAdr;
        internal System.Windows.Forms.TextBox textBoxAdr;
        internal System.Windows.Forms.TextBox textBoxAdr2;
        internal System.Windows.Forms.Label labelCP;
        internal System.Windows.Forms.TextBox textBoxCP;
        internal System.Windows.Forms.Label labelVille;
        internal System.Windows.Forms.TextBox textBoxVille;
        internal System.Windows.Forms.Label labelTel;
        internal System.Windows.Forms.TextBox textBoxTel;
        internal System.Windows.Forms.Label labelMail;
        internal System.Windows.Forms.TextBox textBoxMail;
        internal System.Windows.Forms.DataGridView dataGridViewDevis;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colRef;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colLib;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colQte;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colPU;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colRemise;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colTVA;
        internal System.Windows.Forms.DataGridViewTextBoxColumn colTotal;
        internal System.Windows.Forms.DataGridViewImageColumn colImage;
        internal System.Windows.Forms.Button buttonAddLine;
        internal System.Windows.Forms.Button buttonDeleteLine;
        internal System.Windows.Forms.Label labelTotalHT;
        internal System.Windows.Forms.Label labelTotalTVA;
        internal System.Windows.Forms.Label labelTotalEco;
        internal System.Windows.Forms.Label labelTotalTTC;
        internal System.Windows.Forms.Button buttonPdf;
        internal System.Windows.Forms.Button buttonCommande;
        internal System.Windows.Forms.Button buttonCsv;
        internal System.Windows.Forms.Label labelStatus;
        internal System.Windows.Forms.Button buttonClose;
    }
}
