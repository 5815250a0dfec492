namespace IoConfigurationUtil
{
    partial class AboutForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.OkBut = new System.Windows.Forms.Button();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.CopyrightLabel = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.BinaryFileVersionLab = new System.Windows.Forms.Label();
            this.ObjExtsErrorCodeLab = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // OkBut
            // 
            this.OkBut.Location = new System.Drawing.Point(471, 115);
            this.OkBut.Name = "OkBut";
            this.OkBut.Size = new System.Drawing.Size(75, 23);
            this.OkBut.TabIndex = 0;
            this.OkBut.Text = "OK";
            this.OkBut.UseVisualStyleBackColor = true;
            this.OkBut.Click += new System.EventHandler(this.OkBut_Click);
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Location = new System.Drawing.Point(198, 23);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(246, 13);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.Text = "DortaTor RapID Platform Configuration Tool";
            this.TitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CopyrightLabel
            // 
            this.CopyrightLabel.AutoSize = true;
            this.CopyrightLabel.Location = new System.Drawing.Point(198, 54);
            this.CopyrightLabel.Name = "CopyrightLabel";
            this.CopyrightLabel.Size = new System.Drawing.Size(148, 13);
            this.CopyrightLabel.TabIndex = 3;
            this.CopyrightLabel.Text = "(c) 2019 DortaTor, Inc.";
            this.CopyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(12, 6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(169, 111);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // BinaryFileVersionLab
            // 
            this.BinaryFileVersionLab.AutoSize = true;
            this.BinaryFileVersionLab.Location = new System.Drawing.Point(198, 86);
            this.BinaryFileVersionLab.Name = "BinaryFileVersionLab";
            this.BinaryFileVersionLab.Size = new System.Drawing.Size(99, 13);
            this.BinaryFileVersionLab.TabIndex = 3;
            this.BinaryFileVersionLab.Text = "Binary File Version: ";
            this.BinaryFileVersionLab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ObjExtsErrorCodeLab
            // 
            this.ObjExtsErrorCodeLab.AutoSize = true;
            this.ObjExtsErrorCodeLab.Location = new System.Drawing.Point(9, 120);
            this.ObjExtsErrorCodeLab.Name = "ObjExtsErrorCodeLab";
            this.ObjExtsErrorCodeLab.Size = new System.Drawing.Size(108, 13);
            this.ObjExtsErrorCodeLab.TabIndex = 3;
            this.ObjExtsErrorCodeLab.Text = "";
            this.ObjExtsErrorCodeLab.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.OkBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(558, 146);
            this.ControlBox = false;
            this.Controls.Add(this.ObjExtsErrorCodeLab);
            this.Controls.Add(this.BinaryFileVersionLab);
            this.Controls.Add(this.CopyrightLabel);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.OkBut);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.Text = "About";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button OkBut;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Label CopyrightLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label BinaryFileVersionLab;
        private System.Windows.Forms.Label ObjExtsErrorCodeLab;
    }
}
