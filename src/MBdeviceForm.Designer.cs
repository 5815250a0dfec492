namespace IoConfigurationUtil
{
    partial class MBdeviceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DeviceIdTB = new System.Windows.Forms.TextBox();
            this.SlaveIdTB = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.AddtnlDataTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.KeepalivePeriodTB = new System.Windows.Forms.TextBox();
            this.WatchdogPeriodTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LoadDefaultBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.CommitBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DeviceIdTB);
            this.groupBox1.Controls.Add(this.SlaveIdTB);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(479, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 101;
            this.label1.Text = "Device Id";
            // 
            // DeviceIdTB
            // 
            this.DeviceIdTB.Location = new System.Drawing.Point(12, 33);
            this.DeviceIdTB.Name = "DeviceIdTB";
            this.DeviceIdTB.Size = new System.Drawing.Size(82, 20);
            this.DeviceIdTB.TabIndex = 0;
            this.DeviceIdTB.TextChanged += new System.EventHandler(this.DeviceIdTB_TextChanged);
            this.DeviceIdTB.MouseEnter += new System.EventHandler(this.DeviceIdTB_MouseEnter);
            this.DeviceIdTB.MouseLeave += new System.EventHandler(this.DeviceIdTB_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 102;
            this.label2.Text = "Slave ID";
            // 
            // SlaveIdTB
            // 
            this.SlaveIdTB.Location = new System.Drawing.Point(116, 33);
            this.SlaveIdTB.Name = "SlaveIdTB";
            this.SlaveIdTB.Size = new System.Drawing.Size(82, 20);
            this.SlaveIdTB.TabIndex = 1;
            this.SlaveIdTB.TextChanged += new System.EventHandler(this.SlaveIdTB_TextChanged);
            this.SlaveIdTB.MouseEnter += new System.EventHandler(this.SlaveIdTB_MouseEnter);
            this.SlaveIdTB.MouseLeave += new System.EventHandler(this.SlaveIdTB_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.AddtnlDataTB);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(12, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(235, 63);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Slave ID Data";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 103;
            this.label3.Text = "Additional Data";
            // 
            // AddtnlDataTB
            // 
            this.AddtnlDataTB.Location = new System.Drawing.Point(9, 32);
            this.AddtnlDataTB.Name = "AddtnlDataTB";
            this.AddtnlDataTB.Size = new System.Drawing.Size(205, 20);
            this.AddtnlDataTB.TabIndex = 2;
            this.AddtnlDataTB.TextChanged += new System.EventHandler(this.AddtnlDataTB_TextChanged);
            this.AddtnlDataTB.MouseEnter += new System.EventHandler(this.AddtnlDataTB_MouseEnter);
            this.AddtnlDataTB.MouseLeave += new System.EventHandler(this.AddtnlDataTB_MouseLeave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.KeepalivePeriodTB);
            this.groupBox3.Controls.Add(this.WatchdogPeriodTB);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(253, 82);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(238, 63);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Connection Timing";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 104;
            this.label4.Text = "Keepalive (s)";
            // 
            // KeepalivePeriodTB
            // 
            this.KeepalivePeriodTB.Location = new System.Drawing.Point(9, 32);
            this.KeepalivePeriodTB.Name = "KeepalivePeriodTB";
            this.KeepalivePeriodTB.Size = new System.Drawing.Size(95, 20);
            this.KeepalivePeriodTB.TabIndex = 3;
            this.KeepalivePeriodTB.TextChanged += new System.EventHandler(this.KeepalivePeriodTB_TextChanged);
            this.KeepalivePeriodTB.MouseEnter += new System.EventHandler(this.KeepalivePeriodTB_MouseEnter);
            this.KeepalivePeriodTB.MouseLeave += new System.EventHandler(this.KeepalivePeriodTB_MouseLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(119, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 105;
            this.label5.Text = "Watchdog (s)";
            // 
            // WatchdogPeriodTB
            // 
            this.WatchdogPeriodTB.Location = new System.Drawing.Point(122, 32);
            this.WatchdogPeriodTB.Name = "WatchdogPeriodTB";
            this.WatchdogPeriodTB.Size = new System.Drawing.Size(95, 20);
            this.WatchdogPeriodTB.TabIndex = 4;
            this.WatchdogPeriodTB.TextChanged += new System.EventHandler(this.WatchdogPeriodTB_TextChanged);
            this.WatchdogPeriodTB.MouseEnter += new System.EventHandler(this.WatchdogPeriodTB_MouseEnter);
            this.WatchdogPeriodTB.MouseLeave += new System.EventHandler(this.WatchdogPeriodTB_MouseLeave);
            // 
            // LoadDefaultBut
            // 
            this.LoadDefaultBut.Location = new System.Drawing.Point(12, 152);
            this.LoadDefaultBut.Name = "LoadDefaultBut";
            this.LoadDefaultBut.Size = new System.Drawing.Size(113, 23);
            this.LoadDefaultBut.TabIndex = 5;
            this.LoadDefaultBut.Text = "Load Default Device";
            this.LoadDefaultBut.UseVisualStyleBackColor = true;
            this.LoadDefaultBut.Click += new System.EventHandler(this.LoadDefaultBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(335, 152);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 6;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // CommitBut
            // 
            this.CommitBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommitBut.Location = new System.Drawing.Point(416, 152);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 7;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            this.CommitBut.Click += new System.EventHandler(this.CommitBut_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 187);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(505, 22);
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // MBdeviceForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(505, 209);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.LoadDefaultBut);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBdeviceForm";
            this.ShowInTaskbar = false;
            this.Text = "Modbus/TCP Device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBdeviceForm_FormClosing);
            this.Load += new System.EventHandler(this.MBdeviceForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DeviceIdTB;
        private System.Windows.Forms.TextBox SlaveIdTB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox AddtnlDataTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox KeepalivePeriodTB;
        private System.Windows.Forms.TextBox WatchdogPeriodTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button LoadDefaultBut;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.Button CommitBut;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ErrorTipLabel;
    }
}
