namespace Easy_Connect_Designer
{
    partial class FormDesignArt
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDesignArt));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtLib = new System.Windows.Forms.TextBox();
            this.groupOptions = new System.Windows.Forms.GroupBox();
            this.cbOption = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.txtPuiss = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.buttonInstruction = new System.Windows.Forms.Button();
            this.buttonProductSheet = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.picDesc = new System.Windows.Forms.PictureBox();
            this.pictArt = new System.Windows.Forms.PictureBox();
            this.groupBox1.SuspendLayout();
            this.groupOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictArt)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonInstruction);
            this.groupBox1.Controls.Add(this.buttonProductSheet);
            this.groupBox1.Controls.Add(this.txtPuiss);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.picDesc);
            this.groupBox1.Controls.Add(this.txtRef);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 69);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(369, 219);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtRef
            // 
            this.txtRef.BackColor = System.Drawing.SystemColors.Control;
            this.txtRef.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRef.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(59, 18);
            this.txtRef.Name = "txtRef";
            this.txtRef.ReadOnly = true;
            this.txtRef.Size = new System.Drawing.Size(66, 20);
            this.txtRef.TabIndex = 17;
            this.txtRef.TabStop = false;
            this.txtRef.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Ref :";
            // 
            // txtLib
            // 
            this.txtLib.BackColor = System.Drawing.SystemColors.Control;
            this.txtLib.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLib.Font = new System.Drawing.Font("Calibri", 15.75F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLib.Location = new System.Drawing.Point(13, 12);
            this.txtLib.Multiline = true;
            this.txtLib.Name = "txtLib";
            this.txtLib.ReadOnly = true;
            this.txtLib.Size = new System.Drawing.Size(562, 57);
            this.txtLib.TabIndex = 19;
            this.txtLib.TabStop = false;
            this.txtLib.Text = "Désignation";
            // 
            // groupOptions
            // 
            this.groupOptions.Controls.Add(this.cbOption);
            this.groupOptions.Location = new System.Drawing.Point(13, 293);
            this.groupOptions.Name = "groupOptions";
            this.groupOptions.Size = new System.Drawing.Size(562, 55);
            this.groupOptions.TabIndex = 34;
            this.groupOptions.TabStop = false;
            this.groupOptions.Text = "Option";
            this.groupOptions.Enter += new System.EventHandler(this.groupOptions_Enter);
            // 
            // cbOption
            // 
            this.cbOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOption.FormattingEnabled = true;
            this.cbOption.Location = new System.Drawing.Point(17, 19);
            this.cbOption.Name = "cbOption";
            this.cbOption.Size = new System.Drawing.Size(526, 21);
            this.cbOption.TabIndex = 33;
            this.cbOption.SelectedIndexChanged += new System.EventHandler(this.cbOption_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(387, 354);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(95, 29);
            this.button1.TabIndex = 35;
            this.button1.Text = "Ok";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(488, 354);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(87, 29);
            this.button2.TabIndex = 36;
            this.button2.Text = "Annuler";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // txtPuiss
            // 
            this.txtPuiss.BackColor = System.Drawing.SystemColors.Control;
            this.txtPuiss.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPuiss.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPuiss.Location = new System.Drawing.Point(79, 52);
            this.txtPuiss.Multiline = true;
            this.txtPuiss.Name = "txtPuiss";
            this.txtPuiss.ReadOnly = true;
            this.txtPuiss.Size = new System.Drawing.Size(42, 32);
            this.txtPuiss.TabIndex = 28;
            this.txtPuiss.TabStop = false;
            this.txtPuiss.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(15, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 32);
            this.label8.TabIndex = 27;
            this.label8.Text = "Puissance :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonInstruction
            // 
            this.buttonInstruction.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.fond_btn_pdf;
            this.buttonInstruction.FlatAppearance.BorderSize = 0;
            this.buttonInstruction.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonInstruction.Location = new System.Drawing.Point(12, 157);
            this.buttonInstruction.Name = "buttonInstruction";
            this.buttonInstruction.Size = new System.Drawing.Size(116, 49);
            this.buttonInstruction.TabIndex = 30;
            this.buttonInstruction.Text = "Instruction Use";
            this.buttonInstruction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonInstruction.UseVisualStyleBackColor = true;
            this.buttonInstruction.Click += new System.EventHandler(this.buttonInstruction_Click);
            // 
            // buttonProductSheet
            // 
            this.buttonProductSheet.BackgroundImage = global::Easy_Connect_Designer.Properties.Resources.fond_btn_pdf;
            this.buttonProductSheet.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonProductSheet.Location = new System.Drawing.Point(12, 101);
            this.buttonProductSheet.Name = "buttonProductSheet";
            this.buttonProductSheet.Size = new System.Drawing.Size(115, 49);
            this.buttonProductSheet.TabIndex = 29;
            this.buttonProductSheet.Text = "Product Sheet";
            this.buttonProductSheet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonProductSheet.UseVisualStyleBackColor = true;
            this.buttonProductSheet.Click += new System.EventHandler(this.buttonProductSheet_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Easy_Connect_Designer.Properties.Resources.fond_btn;
            this.pictureBox1.Location = new System.Drawing.Point(12, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(115, 48);
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            // 
            // picDesc
            // 
            this.picDesc.Location = new System.Drawing.Point(139, 19);
            this.picDesc.Name = "picDesc";
            this.picDesc.Size = new System.Drawing.Size(227, 187);
            this.picDesc.TabIndex = 25;
            this.picDesc.TabStop = false;
            // 
            // pictArt
            // 
            this.pictArt.Location = new System.Drawing.Point(387, 87);
            this.pictArt.Name = "pictArt";
            this.pictArt.Size = new System.Drawing.Size(187, 187);
            this.pictArt.TabIndex = 0;
            this.pictArt.TabStop = false;
            // 
            // FormDesignArt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(587, 391);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupOptions);
            this.Controls.Add(this.txtLib);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictArt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDesignArt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormDesignArt";
            this.Load += new System.EventHandler(this.FormDesignArt_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictArt)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pictArt;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtRef;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtLib;
        private System.Windows.Forms.GroupBox groupOptions;
        private System.Windows.Forms.ComboBox cbOption;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.PictureBox picDesc;
        private System.Windows.Forms.Button buttonInstruction;
        private System.Windows.Forms.Button buttonProductSheet;
        private System.Windows.Forms.TextBox txtPuiss;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
