namespace IoConfigurationUtil
{
    partial class PLINKitemForm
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
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ItemSizeTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.InQuantityTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.OutQuantityTB = new System.Windows.Forms.TextBox();
            this.CommitBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.LoadDefaultBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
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
            this.groupBox1.Size = new System.Drawing.Size(290, 63);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.ItemSizeTB);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.InQuantityTB);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.OutQuantityTB);
            this.groupBox2.Location = new System.Drawing.Point(12, 81);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(290, 63);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Data";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Size (bytes)";
            // 
            // ItemSizeTB
            // 
            this.ItemSizeTB.Location = new System.Drawing.Point(9, 32);
            this.ItemSizeTB.Name = "ItemSizeTB";
            this.ItemSizeTB.Size = new System.Drawing.Size(66, 20);
            this.ItemSizeTB.TabIndex = 0;
            this.ItemSizeTB.TextChanged += new System.EventHandler(this.ItemSizeTB_TextChanged);
            this.ItemSizeTB.MouseEnter += new System.EventHandler(this.ItemSizeTB_MouseEnter);
            this.ItemSizeTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(97, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Input Quantity";
            // 
            // InQuantityTB
            // 
            this.InQuantityTB.Location = new System.Drawing.Point(100, 32);
            this.InQuantityTB.Name = "InQuantityTB";
            this.InQuantityTB.Size = new System.Drawing.Size(66, 20);
            this.InQuantityTB.TabIndex = 1;
            this.InQuantityTB.TextChanged += new System.EventHandler(this.InQuantityTB_TextChanged);
            this.InQuantityTB.MouseEnter += new System.EventHandler(this.InQuantityTB_MouseEnter);
            this.InQuantityTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(188, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Output Quantity";
            // 
            // OutQuantityTB
            // 
            this.OutQuantityTB.Location = new System.Drawing.Point(191, 32);
            this.OutQuantityTB.Name = "OutQuantityTB";
            this.OutQuantityTB.Size = new System.Drawing.Size(66, 20);
            this.OutQuantityTB.TabIndex = 2;
            this.OutQuantityTB.TextChanged += new System.EventHandler(this.OutQuantityTB_TextChanged);
            this.OutQuantityTB.MouseEnter += new System.EventHandler(this.OutQuantityTB_MouseEnter);
            this.OutQuantityTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // CommitBut
            // 
            this.CommitBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommitBut.Location = new System.Drawing.Point(227, 153);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 4;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(146, 153);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 3;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // LoadDefaultBut
            // 
            this.LoadDefaultBut.Location = new System.Drawing.Point(12, 153);
            this.LoadDefaultBut.Name = "LoadDefaultBut";
            this.LoadDefaultBut.Size = new System.Drawing.Size(106, 23);
            this.LoadDefaultBut.TabIndex = 2;
            this.LoadDefaultBut.Text = "Load Default Item";
            this.LoadDefaultBut.UseVisualStyleBackColor = true;
            this.LoadDefaultBut.Click += new System.EventHandler(this.LoadDefaultBut_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 185);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(314, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // PLINKitemForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(314, 207);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.LoadDefaultBut);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PLINKitemForm";
            this.ShowInTaskbar = false;
            this.Text = "POWERLINK Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PLINKitemForm_FormClosing);
            this.Load += new System.EventHandler(this.PLINKitemForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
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
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ItemSizeTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox InQuantityTB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox OutQuantityTB;
        private System.Windows.Forms.Button CommitBut;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.Button LoadDefaultBut;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ErrorTipLabel;
    }
}
