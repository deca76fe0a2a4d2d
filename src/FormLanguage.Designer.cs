namespace Easy_Connect_Designer
{
    partial class FormLanguage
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
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rFI = new System.Windows.Forms.RadioButton();
            this.rRU = new System.Windows.Forms.RadioButton();
            this.rEL = new System.Windows.Forms.RadioButton();
            this.rJA = new System.Windows.Forms.RadioButton();
            this.rZH = new System.Windows.Forms.RadioButton();
            this.rAR = new System.Windows.Forms.RadioButton();
            this.rDA = new System.Windows.Forms.RadioButton();
            this.rCS = new System.Windows.Forms.RadioButton();
            this.rHR = new System.Windows.Forms.RadioButton();
            this.rTR = new System.Windows.Forms.RadioButton();
            this.rRO = new System.Windows.Forms.RadioButton();
            this.rPL = new System.Windows.Forms.RadioButton();
            this.rSV = new System.Windows.Forms.RadioButton();
            this.rNO = new System.Windows.Forms.RadioButton();
            this.rPT = new System.Windows.Forms.RadioButton();
            this.rIT = new System.Windows.Forms.RadioButton();
            this.rES = new System.Windows.Forms.RadioButton();
            this.rDE = new System.Windows.Forms.RadioButton();
            this.rNL = new System.Windows.Forms.RadioButton();
            this.rGB = new System.Windows.Forms.RadioButton();
            this.rFR = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(255, 310);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 28);
            this.button1.TabIndex = 1;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rFI);
            this.groupBox1.Controls.Add(this.rRU);
            this.groupBox1.Controls.Add(this.rEL);
            this.groupBox1.Controls.Add(this.rJA);
            this.groupBox1.Controls.Add(this.rZH);
            this.groupBox1.Controls.Add(this.rAR);
            this.groupBox1.Controls.Add(this.rDA);
            this.groupBox1.Controls.Add(this.rCS);
            this.groupBox1.Controls.Add(this.rHR);
            this.groupBox1.Controls.Add(this.rTR);
            this.groupBox1.Controls.Add(this.rRO);
            this.groupBox1.Controls.Add(this.rPL);
            this.groupBox1.Controls.Add(this.rSV);
            this.groupBox1.Controls.Add(this.rNO);
            this.groupBox1.Controls.Add(this.rPT);
            this.groupBox1.Controls.Add(this.rIT);
            this.groupBox1.Controls.Add(this.rES);
            this.groupBox1.Controls.Add(this.rDE);
            this.groupBox1.Controls.Add(this.rNL);
            this.groupBox1.Controls.Add(this.rGB);
            this.groupBox1.Controls.Add(this.rFR);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(331, 291);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // rFI
            // 
            this.rFI.AutoSize = true;
            this.rFI.Location = new System.Drawing.Point(32, 254);
            this.rFI.Name = "rFI";
            this.rFI.Size = new System.Drawing.Size(76, 17);
            this.rFI.TabIndex = 19;
            this.rFI.Text = "FI - Finnish";
            this.rFI.UseVisualStyleBackColor = true;
            // 
            // rRU
            // 
            this.rRU.AutoSize = true;
            this.rRU.Location = new System.Drawing.Point(194, 231);
            this.rRU.Name = "rRU";
            this.rRU.Size = new System.Drawing.Size(88, 17);
            this.rRU.TabIndex = 18;
            this.rRU.Text = "RU - Russian";
            this.rRU.UseVisualStyleBackColor = true;
            // 
            // rEL
            // 
            this.rEL.AutoSize = true;
            this.rEL.Location = new System.Drawing.Point(194, 207);
            this.rEL.Name = "rEL";
            this.rEL.Size = new System.Drawing.Size(76, 17);
            this.rEL.TabIndex = 17;
            this.rEL.Text = "EL - Greek";
            this.rEL.UseVisualStyleBackColor = true;
            // 
            // rJA
            // 
            this.rJA.AutoSize = true;
            this.rJA.Location = new System.Drawing.Point(194, 184);
            this.rJA.Name = "rJA";
            this.rJA.Size = new System.Drawing.Size(92, 17);
            this.rJA.TabIndex = 16;
            this.rJA.Text = "JA - Japanese";
            this.rJA.UseVisualStyleBackColor = true;
            // 
            // rZH
            // 
            this.rZH.AutoSize = true;
            this.rZH.Location = new System.Drawing.Point(194, 160);
            this.rZH.Name = "rZH";
            this.rZH.Size = new System.Drawing.Size(87, 17);
            this.rZH.TabIndex = 15;
            this.rZH.Text = "ZH - Chinese";
            this.rZH.UseVisualStyleBackColor = true;
            // 
            // rAR
            // 
            this.rAR.AutoSize = true;
            this.rAR.Location = new System.Drawing.Point(194, 136);
            this.rAR.Name = "rAR";
            this.rAR.Size = new System.Drawing.Size(79, 17);
            this.rAR.TabIndex = 14;
            this.rAR.Text = "AR - Arabic";
            this.rAR.UseVisualStyleBackColor = true;
            // 
            // rDA
            // 
            this.rDA.AutoSize = true;
            this.rDA.Location = new System.Drawing.Point(194, 113);
            this.rDA.Name = "rDA";
            this.rDA.Size = new System.Drawing.Size(82, 17);
            this.rDA.TabIndex = 13;
            this.rDA.Text = "DA - Danish";
            this.rDA.UseVisualStyleBackColor = true;
            // 
            // rCS
            // 
            this.rCS.AutoSize = true;
            this.rCS.Location = new System.Drawing.Point(194, 89);
            this.rCS.Name = "rCS";
            this.rCS.Size = new System.Drawing.Size(78, 17);
            this.rCS.TabIndex = 12;
            this.rCS.Text = "CS - Czech";
            this.rCS.UseVisualStyleBackColor = true;
            // 
            // rHR
            // 
            this.rHR.AutoSize = true;
            this.rHR.Location = new System.Drawing.Point(194, 66);
            this.rHR.Name = "rHR";
            this.rHR.Size = new System.Drawing.Size(89, 17);
            this.rHR.TabIndex = 11;
            this.rHR.Text = "HR - Croatian";
            this.rHR.UseVisualStyleBackColor = true;
            // 
            // rTR
            // 
            this.rTR.AutoSize = true;
            this.rTR.Location = new System.Drawing.Point(194, 42);
            this.rTR.Name = "rTR";
            this.rTR.Size = new System.Drawing.Size(84, 17);
            this.rTR.TabIndex = 10;
            this.rTR.Text = "TR - Turkish";
            this.rTR.UseVisualStyleBackColor = true;
            // 
            // rRO
            // 
            this.rRO.AutoSize = true;
            this.rRO.Location = new System.Drawing.Point(194, 19);
            this.rRO.Name = "rRO";
            this.rRO.Size = new System.Drawing.Size(98, 17);
            this.rRO.TabIndex = 9;
            this.rRO.Text = "RO - Romanian";
            this.rRO.UseVisualStyleBackColor = true;
            // 
            // rPL
            // 
            this.rPL.AutoSize = true;
            this.rPL.Location = new System.Drawing.Point(32, 231);
            this.rPL.Name = "rPL";
            this.rPL.Size = new System.Drawing.Size(80, 17);
            this.rPL.TabIndex = 8;
            this.rPL.Text = "PL - Poland";
            this.rPL.UseVisualStyleBackColor = true;
            // 
            // rSV
            // 
            this.rSV.AutoSize = true;
            this.rSV.Location = new System.Drawing.Point(32, 207);
            this.rSV.Name = "rSV";
            this.rSV.Size = new System.Drawing.Size(88, 17);
            this.rSV.TabIndex = 7;
            this.rSV.Text = "SV - Swedish";
            this.rSV.UseVisualStyleBackColor = true;
            // 
            // rNO
            // 
            this.rNO.AutoSize = true;
            this.rNO.Location = new System.Drawing.Point(32, 184);
            this.rNO.Name = "rNO";
            this.rNO.Size = new System.Drawing.Size(101, 17);
            this.rNO.TabIndex = 6;
            this.rNO.Text = "NO - Norwegian";
            this.rNO.UseVisualStyleBackColor = true;
            // 
            // rPT
            // 
            this.rPT.AutoSize = true;
            this.rPT.Location = new System.Drawing.Point(32, 160);
            this.rPT.Name = "rPT";
            this.rPT.Size = new System.Drawing.Size(102, 17);
            this.rPT.TabIndex = 5;
            this.rPT.Text = "PT - Portuguese";
            this.rPT.UseVisualStyleBackColor = true;
            // 
            // rIT
            // 
            this.rIT.AutoSize = true;
            this.rIT.Location = new System.Drawing.Point(32, 136);
            this.rIT.Name = "rIT";
            this.rIT.Size = new System.Drawing.Size(72, 17);
            this.rIT.TabIndex = 4;
            this.rIT.Text = "IT - Italian";
            this.rIT.UseVisualStyleBackColor = true;
            // 
            // rES
            // 
            this.rES.AutoSize = true;
            this.rES.Location = new System.Drawing.Point(32, 113);
            this.rES.Name = "rES";
            this.rES.Size = new System.Drawing.Size(86, 17);
            this.rES.TabIndex = 3;
            this.rES.Text = "ES - Spanish";
            this.rES.UseVisualStyleBackColor = true;
            // 
            // rDE
            // 
            this.rDE.AutoSize = true;
            this.rDE.Location = new System.Drawing.Point(32, 89);
            this.rDE.Name = "rDE";
            this.rDE.Size = new System.Drawing.Size(86, 17);
            this.rDE.TabIndex = 2;
            this.rDE.Text = "DE - German";
            this.rDE.UseVisualStyleBackColor = true;
            // 
            // rNL
            // 
            this.rNL.AutoSize = true;
            this.rNL.Location = new System.Drawing.Point(32, 66);
            this.rNL.Name = "rNL";
            this.rNL.Size = new System.Drawing.Size(108, 17);
            this.rNL.TabIndex = 1;
            this.rNL.Text = "NL - Neederlands";
            this.rNL.UseVisualStyleBackColor = true;
            this.rNL.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // rGB
            // 
            this.rGB.AutoSize = true;
            this.rGB.Location = new System.Drawing.Point(32, 42);
            this.rGB.Name = "rGB";
            this.rGB.Size = new System.Drawing.Size(83, 17);
            this.rGB.TabIndex = 0;
            this.rGB.Text = "EN - English";
            this.rGB.UseVisualStyleBackColor = true;
            // 
            // rFR
            // 
            this.rFR.AutoSize = true;
            this.rFR.Checked = true;
            this.rFR.Location = new System.Drawing.Point(32, 19);
            this.rFR.Name = "rFR";
            this.rFR.Size = new System.Drawing.Size(88, 17);
            this.rFR.TabIndex = 0;
            this.rFR.TabStop = true;
            this.rFR.Text = "FR - Français";
            this.rFR.UseVisualStyleBackColor = true;
            // 
            // FormLanguage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 348);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLanguage";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose your language :";
            this.Load += new System.EventHandler(this.FormLanguage_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rGB;
        private System.Windows.Forms.RadioButton rFR;
        private System.Windows.Forms.RadioButton rNL;
        private System.Windows.Forms.RadioButton rFI;
        private System.Windows.Forms.RadioButton rRU;
        private System.Windows.Forms.RadioButton rEL;
        private System.Windows.Forms.RadioButton rJA;
        private System.Windows.Forms.RadioButton rZH;
        private System.Windows.Forms.RadioButton rAR;
        private System.Windows.Forms.RadioButton rDA;
        private System.Windows.Forms.RadioButton rCS;
        private System.Windows.Forms.RadioButton rHR;
        private System.Windows.Forms.RadioButton rTR;
        private System.Windows.Forms.RadioButton rRO;
        private System.Windows.Forms.RadioButton rPL;
        private System.Windows.Forms.RadioButton rSV;
        private System.Windows.Forms.RadioButton rNO;
        private System.Windows.Forms.RadioButton rPT;
        private System.Windows.Forms.RadioButton rIT;
        private System.Windows.Forms.RadioButton rES;
        private System.Windows.Forms.RadioButton rDE;
    }
}
