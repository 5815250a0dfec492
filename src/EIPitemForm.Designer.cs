namespace IoConfigurationUtil
{
    partial class EIPitemForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.ItemIdTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ItemTypeCB = new System.Windows.Forms.ComboBox();
            this.ConsumptionGB = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ConsInstIdTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ConsSizeTB = new System.Windows.Forms.TextBox();
            this.ProductionGB = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ProdInstIdTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ProdSizeTB = new System.Windows.Forms.TextBox();
            this.CommitBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.LoadDefaultBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.ConsumptionGB.SuspendLayout();
            this.ProductionGB.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ItemIdTB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.ItemTypeCB);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(270, 63);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Item Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Item ID";
            // 
            // ItemIdTB
            // 
            this.ItemIdTB.Location = new System.Drawing.Point(9, 32);
            this.ItemIdTB.Name = "ItemIdTB";
            this.ItemIdTB.Size = new System.Drawing.Size(82, 20);
            this.ItemIdTB.TabIndex = 0;
            this.ItemIdTB.TextChanged += new System.EventHandler(this.ItemIdTB_TextChanged);
            this.ItemIdTB.MouseEnter += new System.EventHandler(this.ItemIdTB_MouseEnter);
            this.ItemIdTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(113, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Type";
            // 
            // ItemTypeCB
            // 
            this.ItemTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ItemTypeCB.FormattingEnabled = true;
            this.ItemTypeCB.Location = new System.Drawing.Point(116, 32);
            this.ItemTypeCB.Name = "ItemTypeCB";
            this.ItemTypeCB.Size = new System.Drawing.Size(127, 21);
            this.ItemTypeCB.TabIndex = 1;
            this.ItemTypeCB.SelectedIndexChanged += new System.EventHandler(this.ItemTypeCB_SelectedIndexChanged);
            this.ItemTypeCB.MouseEnter += new System.EventHandler(this.ItemTypeCB_MouseEnter);
            this.ItemTypeCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // ConsumptionGB
            // 
            this.ConsumptionGB.Controls.Add(this.label3);
            this.ConsumptionGB.Controls.Add(this.ConsInstIdTB);
            this.ConsumptionGB.Controls.Add(this.label4);
            this.ConsumptionGB.Controls.Add(this.ConsSizeTB);
            this.ConsumptionGB.Location = new System.Drawing.Point(12, 81);
            this.ConsumptionGB.Name = "ConsumptionGB";
            this.ConsumptionGB.Size = new System.Drawing.Size(270, 63);
            this.ConsumptionGB.TabIndex = 1;
            this.ConsumptionGB.TabStop = false;
            this.ConsumptionGB.Text = "Consumption (Outbound) Connection";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Instance ID";
            // 
            // ConsInstIdTB
            // 
            this.ConsInstIdTB.Location = new System.Drawing.Point(9, 32);
            this.ConsInstIdTB.Name = "ConsInstIdTB";
            this.ConsInstIdTB.Size = new System.Drawing.Size(82, 20);
            this.ConsInstIdTB.TabIndex = 0;
            this.ConsInstIdTB.TextChanged += new System.EventHandler(this.ConsInstIdTB_TextChanged);
            this.ConsInstIdTB.MouseEnter += new System.EventHandler(this.ConsInstIdTB_MouseEnter);
            this.ConsInstIdTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(113, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Data Size (bytes)";
            // 
            // ConsSizeTB
            // 
            this.ConsSizeTB.Location = new System.Drawing.Point(116, 32);
            this.ConsSizeTB.Name = "ConsSizeTB";
            this.ConsSizeTB.Size = new System.Drawing.Size(82, 20);
            this.ConsSizeTB.TabIndex = 1;
            this.ConsSizeTB.TextChanged += new System.EventHandler(this.ConsSizeTB_TextChanged);
            this.ConsSizeTB.MouseEnter += new System.EventHandler(this.ConsSizeTB_MouseEnter);
            this.ConsSizeTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // ProductionGB
            // 
            this.ProductionGB.Controls.Add(this.label5);
            this.ProductionGB.Controls.Add(this.ProdInstIdTB);
            this.ProductionGB.Controls.Add(this.label6);
            this.ProductionGB.Controls.Add(this.ProdSizeTB);
            this.ProductionGB.Location = new System.Drawing.Point(12, 150);
            this.ProductionGB.Name = "ProductionGB";
            this.ProductionGB.Size = new System.Drawing.Size(270, 63);
            this.ProductionGB.TabIndex = 2;
            this.ProductionGB.TabStop = false;
            this.ProductionGB.Text = "Production (Incoming) Connection";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Instance ID";
            // 
            // ProdInstIdTB
            // 
            this.ProdInstIdTB.Location = new System.Drawing.Point(9, 32);
            this.ProdInstIdTB.Name = "ProdInstIdTB";
            this.ProdInstIdTB.Size = new System.Drawing.Size(82, 20);
            this.ProdInstIdTB.TabIndex = 0;
            this.ProdInstIdTB.TextChanged += new System.EventHandler(this.ProdInstIdTB_TextChanged);
            this.ProdInstIdTB.MouseEnter += new System.EventHandler(this.ProdInstIdTB_MouseEnter);
            this.ProdInstIdTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(113, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Data Size (bytes)";
            // 
            // ProdSizeTB
            // 
            this.ProdSizeTB.Location = new System.Drawing.Point(116, 32);
            this.ProdSizeTB.Name = "ProdSizeTB";
            this.ProdSizeTB.Size = new System.Drawing.Size(82, 20);
            this.ProdSizeTB.TabIndex = 1;
            this.ProdSizeTB.TextChanged += new System.EventHandler(this.ProdSizeTB_TextChanged);
            this.ProdSizeTB.MouseEnter += new System.EventHandler(this.ProdSizeTB_MouseEnter);
            this.ProdSizeTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // CommitBut
            // 
            this.CommitBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommitBut.Location = new System.Drawing.Point(207, 222);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 5;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(126, 222);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 4;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // LoadDefaultBut
            // 
            this.LoadDefaultBut.Location = new System.Drawing.Point(12, 222);
            this.LoadDefaultBut.Name = "LoadDefaultBut";
            this.LoadDefaultBut.Size = new System.Drawing.Size(106, 23);
            this.LoadDefaultBut.TabIndex = 3;
            this.LoadDefaultBut.Text = "Load Default Item";
            this.LoadDefaultBut.UseVisualStyleBackColor = true;
            this.LoadDefaultBut.Click += new System.EventHandler(this.LoadDefaultBut_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 254);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(294, 22);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // EIPitemForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(294, 276);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ConsumptionGB);
            this.Controls.Add(this.ProductionGB);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.LoadDefaultBut);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EIPitemForm";
            this.ShowInTaskbar = false;
            this.Text = "EtherNet/IP Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EIPitemForm_FormClosing);
            this.Load += new System.EventHandler(this.EIPitemForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ConsumptionGB.ResumeLayout(false);
            this.ConsumptionGB.PerformLayout();
            this.ProductionGB.ResumeLayout(false);
            this.ProductionGB.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ItemIdTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ItemTypeCB;
        private System.Windows.Forms.GroupBox ConsumptionGB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ConsInstIdTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox ConsSizeTB;
        private System.Windows.Forms.GroupBox ProductionGB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox ProdInstIdTB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox ProdSizeTB;
        private System.Windows.Forms.Button CommitBut;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.Button LoadDefaultBut;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ErrorTipLabel;
    }
}
