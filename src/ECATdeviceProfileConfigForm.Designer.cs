namespace IoConfigurationUtil
{
    partial class ECATdeviceProfileConfigForm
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
            this.CommitBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CancelBut = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ModulesNUD = new System.Windows.Forms.NumericUpDown();
            this.ProfileCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ProfileCfgGB = new System.Windows.Forms.GroupBox();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModulesNUD)).BeginInit();
            this.SuspendLayout();
            // 
            // CommitBut
            // 
            this.CommitBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommitBut.Location = new System.Drawing.Point(312, 141);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 9;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            this.CommitBut.Click += new System.EventHandler(this.CommitBut_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 171);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(399, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(230, 141);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 8;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            this.CancelBut.Click += new System.EventHandler(this.CancelBut_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ModulesNUD);
            this.groupBox1.Controls.Add(this.ProfileCB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 76);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Profile Mapping";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Modules";
            // 
            // ModulesNUD
            // 
            this.ModulesNUD.Location = new System.Drawing.Point(9, 37);
            this.ModulesNUD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ModulesNUD.Name = "ModulesNUD";
            this.ModulesNUD.Size = new System.Drawing.Size(164, 20);
            this.ModulesNUD.TabIndex = 0;
            this.ModulesNUD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ModulesNUD.ValueChanged += new System.EventHandler(this.ModulesNUD_ValueChanged);
            // 
            // ProfileCB
            // 
            this.ProfileCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProfileCB.FormattingEnabled = true;
            this.ProfileCB.Location = new System.Drawing.Point(205, 37);
            this.ProfileCB.Name = "ProfileCB";
            this.ProfileCB.Size = new System.Drawing.Size(164, 21);
            this.ProfileCB.TabIndex = 1;
            this.ProfileCB.SelectedIndexChanged += new System.EventHandler(this.ProfileCB_SelectedIndexChanged);
            this.ProfileCB.MouseEnter += new System.EventHandler(this.ProfileCB_MouseEnter);
            this.ProfileCB.MouseLeave += new System.EventHandler(this.ProfileCB_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(202, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 11;
            this.label2.Text = "Profile";
            // 
            // ProfileCfgGB
            // 
            this.ProfileCfgGB.AutoSize = true;
            this.ProfileCfgGB.Location = new System.Drawing.Point(11, 94);
            this.ProfileCfgGB.Name = "ProfileCfgGB";
            this.ProfileCfgGB.Size = new System.Drawing.Size(376, 41);
            this.ProfileCfgGB.TabIndex = 1;
            this.ProfileCfgGB.TabStop = false;
            this.ProfileCfgGB.Text = "Profile Specific Configurations";
            // 
            // ECATdeviceProfileConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 193);
            this.ControlBox = false;
            this.Controls.Add(this.ProfileCfgGB);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CommitBut);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ECATdeviceProfileConfigForm";
            this.Text = "EtherCAT Device Profile Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ECATdeviceProfileConfigForm_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModulesNUD)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button CommitBut;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.ToolStripStatusLabel ErrorTipLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown ModulesNUD;
        private System.Windows.Forms.ComboBox ProfileCB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox ProfileCfgGB;
    }
}
