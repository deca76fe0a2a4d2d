namespace Easy_Connect_Designer
{
    partial class FormArticle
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labRef = new System.Windows.Forms.Label();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.labEAN13 = new System.Windows.Forms.Label();
            this.txtEAN13 = new System.Windows.Forms.TextBox();
            this.labLibFR = new System.Windows.Forms.Label();
            this.txtLibFR = new System.Windows.Forms.TextBox();
            this.labLibEN = new System.Windows.Forms.Label();
            this.txtLibEN = new System.Windows.Forms.TextBox();
            this.labLibES = new System.Windows.Forms.Label();
            this.txtLibES = new System.Windows.Forms.TextBox();
            this.labLibDE = new System.Windows.Forms.Label();
            this.txtLibDE = new System.Windows.Forms.TextBox();
            this.labLibIT = new System.Windows.Forms.Label();
            this.txtLibIT = new System.Windows.Forms.TextBox();
            this.labLibPT = new System.Windows.Forms.Label();
            this.txtLibPT = new System.Windows.Forms.TextBox();
            this.labLongueur = new System.Windows.Forms.Label();
            this.txtLongueur = new System.Windows.Forms.TextBox();
            this.labLargeur = new System.Windows.Forms.Label();
            this.txtLargeur = new System.Windows.Forms.TextBox();
            this.labHauteur = new System.Windows.Forms.Label();
            this.txtHauteur = new System.Windows.Forms.TextBox();
            this.labPoids = new System.Windows.Forms.Label();
            this.txtPoids = new System.Windows.Forms.TextBox();
            this.labPuissance = new System.Windows.Forms.Label();
            this.txtPuissance = new System.Windows.Forms.TextBox();
            this.labPuissanceMax = new System.Windows.Forms.Label();
            this.txtPuissanceMax = new System.Windows.Forms.TextBox();
            this.labPrix = new System.Windows.Forms.Label();
            this.txtPrix = new System.Windows.Forms.TextBox();
            this.labCouleur = new System.Windows.Forms.Label();
            this.txtCouleur = new System.Windows.Forms.TextBox();
            this.labLongueurCable = new System.Windows.Forms.Label();
            this.txtLongueurCable = new System.Windows.Forms.TextBox();
            this.labCoefTaille = new System.Windows.Forms.Label();
            this.txtCoefTaille = new System.Windows.Forms.TextBox();
            this.labNbPiecePack = new System.Windows.Forms.Label();
            this.txtNbPiecePack = new System.Windows.Forms.TextBox();
            this.labNbPointCable = new System.Windows.Forms.Label();
            this.txtNbPointCable = new System.Windows.Forms.TextBox();
            this.labNbEntrees = new System.Windows.Forms.Label();
            this.txtNbEntrees = new System.Windows.Forms.TextBox();
            this.labNbSorties = new System.Windows.Forms.Label();
            this.txtNbSorties = new System.Windows.Forms.TextBox();
            this.labFamille = new System.Windows.Forms.Label();
            this.txtFamille = new System.Windows.Forms.TextBox();
            this.labArticleIntegre = new System.Windows.Forms.Label();
            this.txtArticleIntegre = new System.Windows.Forms.TextBox();
            this.labImage = new System.Windows.Forms.Label();
            this.txtImage = new System.Windows.Forms.TextBox();
            this.labImageDessin = new System.Windows.Forms.Label();
            this.txtImageDessin = new System.Windows.Forms.TextBox();
            this.labPhotoSize = new System.Windows.Forms.Label();
            this.txtPhotoSize = new System.Windows.Forms.TextBox();
            this.labUrlSheet = new System.Windows.Forms.Label();
            this.txtUrlSheet = new System.Windows.Forms.TextBox();
            this.labUrlInstruct = new System.Windows.Forms.Label();
            this.txtUrlInstruct = new System.Windows.Forms.TextBox();
            this.labImageAllume = new System.Windows.Forms.Label();
            this.txtImageAllume = new System.Windows.Forms.TextBox();
            this.labLinked = new System.Windows.Forms.Label();
            this.txtLinked = new System.Windows.Forms.TextBox();
            this.labLinkedInPack = new System.Windows.Forms.Label();
            this.txtLinkedInPack = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.labRef, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtRef, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labEAN13, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtEAN13, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labLibFR, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLibFR, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.labLibEN, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLibEN, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.labLibES, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtLibES, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.labLibDE, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtLibDE, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.labLibIT, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtLibIT, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.labLibPT, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtLibPT, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.labLongueur, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtLongueur, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.labLargeur, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.txtLargeur, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.labHauteur, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtHauteur, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.labPoids, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.txtPoids, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.labPuissance, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtPuissance, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.labPuissanceMax, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.txtPuissanceMax, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.labPrix, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtPrix, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.labCouleur, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.txtCouleur, 3, 7);
            this.tableLayoutPanel1.Controls.Add(this.labLongueurCable, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtLongueurCable, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.labCoefTaille, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.txtCoefTaille, 3, 8);
            this.tableLayoutPanel1.Controls.Add(this.labNbPiecePack, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.txtNbPiecePack, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.labNbPointCable, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.txtNbPointCable, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.labNbEntrees, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtNbEntrees, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.labNbSorties, 2, 10);
            this.tableLayoutPanel1.Controls.Add(this.txtNbSorties, 3, 10);
            this.tableLayoutPanel1.Controls.Add(this.labFamille, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtFamille, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.labArticleIntegre, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.txtArticleIntegre, 3, 11);
            this.tableLayoutPanel1.Controls.Add(this.labImage, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.txtImage, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.labImageDessin, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.txtImageDessin, 3, 12);
            this.tableLayoutPanel1.Controls.Add(this.labPhotoSize, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.txtPhotoSize, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.labUrlSheet, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.txtUrlSheet, 3, 13);
            this.tableLayoutPanel1.Controls.Add(this.labUrlInstruct, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.txtUrlInstruct, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.labImageAllume, 2, 14);
            this.tableLayoutPanel1.Controls.Add(this.txtImageAllume, 3, 14);
            this.tableLayoutPanel1.Controls.Add(this.labLinked, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.txtLinked, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.labLinkedInPack, 2, 15);
            this.tableLayoutPanel1.Controls.Add(this.txtLinkedInPack, 3, 15);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 16;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(720, 432);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labRef
            // 
            this.labRef.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labRef.AutoSize = true;
            this.labRef.Name = "labRef";
            this.labRef.TabIndex = 0;
            this.labRef.Text = "Référence";
            // 
            // txtRef
            // 
            this.txtRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRef.Name = "txtRef";
            this.txtRef.TabIndex = 1;
            // 
            // labEAN13
            // 
            this.labEAN13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labEAN13.AutoSize = true;
            this.labEAN13.Name = "labEAN13";
            this.labEAN13.TabIndex = 2;
            this.labEAN13.Text = "EAN13";
            // 
            // txtEAN13
            // 
            this.txtEAN13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEAN13.Name = "txtEAN13";
            this.txtEAN13.TabIndex = 3;
            // 
            // labLibFR
            // 
            this.labLibFR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLibFR.AutoSize = true;
            this.labLibFR.Name = "labLibFR";
            this.labLibFR.TabIndex = 4;
            this.labLibFR.Text = "Libellé FR";
            // 
            // txtLibFR
            // 
            this.txtLibFR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLibFR.Name = "txtLibFR";
            this.txtLibFR.TabIndex = 5;
            // 
            // labLibEN
            // 
            this.labLibEN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLibEN.AutoSize = true;
            this.labLibEN.Name = "labLibEN";
            this.labLibEN.TabIndex = 6;
            this.labLibEN.Text = "Libellé EN";
            // 
            // txtLibEN
            // 
            this.txtLibEN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLibEN.Name = "txtLibEN";
            this.txtLibEN.TabIndex = 7;
            // 
            // labLibES
            // 
            this.labLibES.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLibES.AutoSize = true;
            this.labLibES.Name = "labLibES";
            this.labLibES.TabIndex = 8;
            this.labLibES.Text = "Libellé ES";
            // 
            // txtLibES
            // 
            this.txtLibES.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLibES.Name = "txtLibES";
            this.txtLibES.TabIndex = 9;
            // 
            // labLibDE
            // 
            this.labLibDE.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLibDE.AutoSize = true;
            this.labLibDE.Name = "labLibDE";
            this.labLibDE.TabIndex = 10;
            this.labLibDE.Text = "Libellé DE";
            // 
            // txtLibDE
            // 
            this.txtLibDE.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLibDE.Name = "txtLibDE";
            this.txtLibDE.TabIndex = 11;
            // 
            // labLibIT
            // 
            this.labLibIT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLibIT.AutoSize = true;
            this.labLibIT.Name = "labLibIT";
            this.labLibIT.TabIndex = 12;
            this.labLibIT.Text = "Libellé IT";
            // 
            // txtLibIT
            // 
            this.txtLibIT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLibIT.Name = "txtLibIT";
            this.txtLibIT.TabIndex = 13;
            // 
            // labLibPT
            // 
            this.labLibPT.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLibPT.AutoSize = true;
            this.labLibPT.Name = "labLibPT";
            this.labLibPT.TabIndex = 14;
            this.labLibPT.Text = "Libellé PT";
            // 
            // txtLibPT
            // 
            this.txtLibPT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLibPT.Name = "txtLibPT";
            this.txtLibPT.TabIndex = 15;
            // 
            // labLongueur
            // 
            this.labLongueur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLongueur.AutoSize = true;
            this.labLongueur.Name = "labLongueur";
            this.labLongueur.TabIndex = 16;
            this.labLongueur.Text = "Longueur";
            // 
            // txtLongueur
            // 
            this.txtLongueur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLongueur.Name = "txtLongueur";
            this.txtLongueur.TabIndex = 17;
            // 
            // labLargeur
            // 
            this.labLargeur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLargeur.AutoSize = true;
            this.labLargeur.Name = "labLargeur";
            this.labLargeur.TabIndex = 18;
            this.labLargeur.Text = "Largeur";
            // 
            // txtLargeur
            // 
            this.txtLargeur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLargeur.Name = "txtLargeur";
            this.txtLargeur.TabIndex = 19;
            // 
            // labHauteur
            // 
            this.labHauteur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labHauteur.AutoSize = true;
            this.labHauteur.Name = "labHauteur";
            this.labHauteur.TabIndex = 20;
            this.labHauteur.Text = "Hauteur";
            // 
            // txtHauteur
            // 
            this.txtHauteur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHauteur.Name = "txtHauteur";
            this.txtHauteur.TabIndex = 21;
            // 
            // labPoids
            // 
            this.labPoids.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labPoids.AutoSize = true;
            this.labPoids.Name = "labPoids";
            this.labPoids.TabIndex = 22;
            this.labPoids.Text = "Poids";
            // 
            // txtPoids
            // 
            this.txtPoids.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPoids.Name = "txtPoids";
            this.txtPoids.TabIndex = 23;
            // 
            // labPuissance
            // 
            this.labPuissance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labPuissance.AutoSize = true;
            this.labPuissance.Name = "labPuissance";
            this.labPuissance.TabIndex = 24;
            this.labPuissance.Text = "Puissance";
            // 
            // txtPuissance
            // 
            this.txtPuissance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPuissance.Name = "txtPuissance";
            this.txtPuissance.TabIndex = 25;
            // 
            // labPuissanceMax
            // 
            this.labPuissanceMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labPuissanceMax.AutoSize = true;
            this.labPuissanceMax.Name = "labPuissanceMax";
            this.labPuissanceMax.TabIndex = 26;
            this.labPuissanceMax.Text = "Puissance max";
            // 
            // txtPuissanceMax
            // 
            this.txtPuissanceMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPuissanceMax.Name = "txtPuissanceMax";
            this.txtPuissanceMax.TabIndex = 27;
            // 
            // labPrix
            // 
            this.labPrix.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labPrix.AutoSize = true;
            this.labPrix.Name = "labPrix";
            this.labPrix.TabIndex = 28;
            this.labPrix.Text = "Prix";
            // 
            // txtPrix
            // 
            this.txtPrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrix.Name = "txtPrix";
            this.txtPrix.TabIndex = 29;
            // 
            // labCouleur
            // 
            this.labCouleur.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labCouleur.AutoSize = true;
            this.labCouleur.Name = "labCouleur";
            this.labCouleur.TabIndex = 30;
            this.labCouleur.Text = "Couleur";
            // 
            // txtCouleur
            // 
            this.txtCouleur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCouleur.Name = "txtCouleur";
            this.txtCouleur.TabIndex = 31;
            // 
            // labLongueurCable
            // 
            this.labLongueurCable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLongueurCable.AutoSize = true;
            this.labLongueurCable.Name = "labLongueurCable";
            this.labLongueurCable.TabIndex = 32;
            this.labLongueurCable.Text = "Longueur câble";
            // 
            // txtLongueurCable
            // 
            this.txtLongueurCable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLongueurCable.Name = "txtLongueurCable";
            this.txtLongueurCable.TabIndex = 33;
            // 
            // labCoefTaille
            // 
            this.labCoefTaille.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labCoefTaille.AutoSize = true;
            this.labCoefTaille.Name = "labCoefTaille";
            this.labCoefTaille.TabIndex = 34;
            this.labCoefTaille.Text = "Coef. taille";
            // 
            // txtCoefTaille
            // 
            this.txtCoefTaille.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCoefTaille.Name = "txtCoefTaille";
            this.txtCoefTaille.TabIndex = 35;
            // 
            // labNbPiecePack
            // 
            this.labNbPiecePack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labNbPiecePack.AutoSize = true;
            this.labNbPiecePack.Name = "labNbPiecePack";
            this.labNbPiecePack.TabIndex = 36;
            this.labNbPiecePack.Text = "Pièces par pack";
            // 
            // txtNbPiecePack
            // 
            this.txtNbPiecePack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNbPiecePack.Name = "txtNbPiecePack";
            this.txtNbPiecePack.TabIndex = 37;
            // 
            // labNbPointCable
            // 
            this.labNbPointCable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labNbPointCable.AutoSize = true;
            this.labNbPointCable.Name = "labNbPointCable";
            this.labNbPointCable.TabIndex = 38;
            this.labNbPointCable.Text = "Points câble";
            // 
            // txtNbPointCable
            // 
            this.txtNbPointCable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNbPointCable.Name = "txtNbPointCable";
            this.txtNbPointCable.TabIndex = 39;
            // 
            // labNbEntrees
            // 
            this.labNbEntrees.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labNbEntrees.AutoSize = true;
            this.labNbEntrees.Name = "labNbEntrees";
            this.labNbEntrees.TabIndex = 40;
            this.labNbEntrees.Text = "Entrées";
            // 
            // txtNbEntrees
            // 
            this.txtNbEntrees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNbEntrees.Name = "txtNbEntrees";
            this.txtNbEntrees.TabIndex = 41;
            // 
            // labNbSorties
            // 
            this.labNbSorties.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labNbSorties.AutoSize = true;
            this.labNbSorties.Name = "labNbSorties";
            this.labNbSorties.TabIndex = 42;
            this.labNbSorties.Text = "Sorties";
            // 
            // txtNbSorties
            // 
            this.txtNbSorties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNbSorties.Name = "txtNbSorties";
            this.txtNbSorties.TabIndex = 43;
            // 
            // labFamille
            // 
            this.labFamille.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labFamille.AutoSize = true;
            this.labFamille.Name = "labFamille";
            this.labFamille.TabIndex = 44;
            this.labFamille.Text = "Famille";
            // 
            // txtFamille
            // 
            this.txtFamille.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFamille.Name = "txtFamille";
            this.txtFamille.TabIndex = 45;
            // 
            // labArticleIntegre
            // 
            this.labArticleIntegre.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labArticleIntegre.AutoSize = true;
            this.labArticleIntegre.Name = "labArticleIntegre";
            this.labArticleIntegre.TabIndex = 46;
            this.labArticleIntegre.Text = "Article intégré";
            // 
            // txtArticleIntegre
            // 
            this.txtArticleIntegre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtArticleIntegre.Name = "txtArticleIntegre";
            this.txtArticleIntegre.TabIndex = 47;
            // 
            // labImage
            // 
            this.labImage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labImage.AutoSize = true;
            this.labImage.Name = "labImage";
            this.labImage.TabIndex = 48;
            this.labImage.Text = "Image";
            // 
            // txtImage
            // 
            this.txtImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtImage.Name = "txtImage";
            this.txtImage.TabIndex = 49;
            // 
            // labImageDessin
            // 
            this.labImageDessin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labImageDessin.AutoSize = true;
            this.labImageDessin.Name = "labImageDessin";
            this.labImageDessin.TabIndex = 50;
            this.labImageDessin.Text = "Image dessin";
            // 
            // txtImageDessin
            // 
            this.txtImageDessin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtImageDessin.Name = "txtImageDessin";
            this.txtImageDessin.TabIndex = 51;
            // 
            // labPhotoSize
            // 
            this.labPhotoSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labPhotoSize.AutoSize = true;
            this.labPhotoSize.Name = "labPhotoSize";
            this.labPhotoSize.TabIndex = 52;
            this.labPhotoSize.Text = "Image schéma";
            // 
            // txtPhotoSize
            // 
            this.txtPhotoSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPhotoSize.Name = "txtPhotoSize";
            this.txtPhotoSize.TabIndex = 53;
            // 
            // labUrlSheet
            // 
            this.labUrlSheet.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labUrlSheet.AutoSize = true;
            this.labUrlSheet.Name = "labUrlSheet";
            this.labUrlSheet.TabIndex = 54;
            this.labUrlSheet.Text = "URL fiche";
            // 
            // txtUrlSheet
            // 
            this.txtUrlSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUrlSheet.Name = "txtUrlSheet";
            this.txtUrlSheet.TabIndex = 55;
            // 
            // labUrlInstruct
            // 
            this.labUrlInstruct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labUrlInstruct.AutoSize = true;
            this.labUrlInstruct.Name = "labUrlInstruct";
            this.labUrlInstruct.TabIndex = 56;
            this.labUrlInstruct.Text = "URL notice";
            // 
            // txtUrlInstruct
            // 
            this.txtUrlInstruct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtUrlInstruct.Name = "txtUrlInstruct";
            this.txtUrlInstruct.TabIndex = 57;
            // 
            // labImageAllume
            // 
            this.labImageAllume.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labImageAllume.AutoSize = true;
            this.labImageAllume.Name = "labImageAllume";
            this.labImageAllume.TabIndex = 62;
            this.labImageAllume.Text = "Image allumée";
            // 
            // txtImageAllume
            // 
            this.txtImageAllume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtImageAllume.Name = "txtImageAllume";
            this.txtImageAllume.TabIndex = 63;
            // 
            // labLinked
            // 
            this.labLinked.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLinked.AutoSize = true;
            this.labLinked.Name = "labLinked";
            this.labLinked.TabIndex = 58;
            this.labLinked.Text = "Articles liés (;)";
            // 
            // txtLinked
            // 
            this.txtLinked.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLinked.Name = "txtLinked";
            this.txtLinked.TabIndex = 59;
            // 
            // labLinkedInPack
            // 
            this.labLinkedInPack.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labLinkedInPack.AutoSize = true;
            this.labLinkedInPack.Name = "labLinkedInPack";
            this.labLinkedInPack.TabIndex = 60;
            this.labLinkedInPack.Text = "Articles du pack (;)";
            // 
            // txtLinkedInPack
            // 
            this.txtLinkedInPack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLinkedInPack.Name = "txtLinkedInPack";
            this.txtLinkedInPack.TabIndex = 61;
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(550, 456);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(88, 28);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(644, 456);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(88, 28);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Annuler";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormArticle
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(744, 496);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormArticle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Article";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label labRef;
        private System.Windows.Forms.TextBox txtRef;
        private System.Windows.Forms.Label labEAN13;
        private System.Windows.Forms.TextBox txtEAN13;
        private System.Windows.Forms.Label labLibFR;
        private System.Windows.Forms.TextBox txtLibFR;
        private System.Windows.Forms.Label labLibEN;
        private System.Windows.Forms.TextBox txtLibEN;
        private System.Windows.Forms.Label labLibES;
        private System.Windows.Forms.TextBox txtLibES;
        private System.Windows.Forms.Label labLibDE;
        private System.Windows.Forms.TextBox txtLibDE;
        private System.Windows.Forms.Label labLibIT;
        private System.Windows.Forms.TextBox txtLibIT;
        private System.Windows.Forms.Label labLibPT;
        private System.Windows.Forms.TextBox txtLibPT;
        private System.Windows.Forms.Label labLongueur;
        private System.Windows.Forms.TextBox txtLongueur;
        private System.Windows.Forms.Label labLargeur;
        private System.Windows.Forms.TextBox txtLargeur;
        private System.Windows.Forms.Label labHauteur;
        private System.Windows.Forms.TextBox txtHauteur;
        private System.Windows.Forms.Label labPoids;
        private System.Windows.Forms.TextBox txtPoids;
        private System.Windows.Forms.Label labPuissance;
        private System.Windows.Forms.TextBox txtPuissance;
        private System.Windows.Forms.Label labPuissanceMax;
        private System.Windows.Forms.TextBox txtPuissanceMax;
        private System.Windows.Forms.Label labPrix;
        private System.Windows.Forms.TextBox txtPrix;
        private System.Windows.Forms.Label labCouleur;
        private System.Windows.Forms.TextBox txtCouleur;
        private System.Windows.Forms.Label labLongueurCable;
        private System.Windows.Forms.TextBox txtLongueurCable;
        private System.Windows.Forms.Label labCoefTaille;
        private System.Windows.Forms.TextBox txtCoefTaille;
        private System.Windows.Forms.Label labNbPiecePack;
        private System.Windows.Forms.TextBox txtNbPiecePack;
        private System.Windows.Forms.Label labNbPointCable;
        private System.Windows.Forms.TextBox txtNbPointCable;
        private System.Windows.Forms.Label labNbEntrees;
        private System.Windows.Forms.TextBox txtNbEntrees;
        private System.Windows.Forms.Label labNbSorties;
        private System.Windows.Forms.TextBox txtNbSorties;
        private System.Windows.Forms.Label labFamille;
        private System.Windows.Forms.TextBox txtFamille;
        private System.Windows.Forms.Label labArticleIntegre;
        private System.Windows.Forms.TextBox txtArticleIntegre;
        private System.Windows.Forms.Label labImage;
        private System.Windows.Forms.TextBox txtImage;
        private System.Windows.Forms.Label labImageDessin;
        private System.Windows.Forms.TextBox txtImageDessin;
        private System.Windows.Forms.Label labPhotoSize;
        private System.Windows.Forms.TextBox txtPhotoSize;
        private System.Windows.Forms.Label labUrlSheet;
        private System.Windows.Forms.TextBox txtUrlSheet;
        private System.Windows.Forms.Label labUrlInstruct;
        private System.Windows.Forms.TextBox txtUrlInstruct;
        private System.Windows.Forms.Label labImageAllume;
        private System.Windows.Forms.TextBox txtImageAllume;
        private System.Windows.Forms.Label labLinked;
        private System.Windows.Forms.TextBox txtLinked;
        private System.Windows.Forms.Label labLinkedInPack;
        private System.Windows.Forms.TextBox txtLinkedInPack;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
