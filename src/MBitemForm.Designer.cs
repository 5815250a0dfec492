namespace IoConfigurationUtil
{
    partial class MBitemForm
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
            this.SwapModeCB = new System.Windows.Forms.ComboBox();
            this.RegMirroringCB = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.RegOffsetModeCB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.RegOffsetTB = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.BitOffsetModeCB = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.BitOffsetTB = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.InputSizeLabel = new System.Windows.Forms.Label();
            this.InputSizeTB = new System.Windows.Forms.TextBox();
            this.OutputSizeLabel = new System.Windows.Forms.Label();
            this.OutputSizeTB = new System.Windows.Forms.TextBox();
            this.CommitBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.LoadDefaultBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ItemIdTB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SwapModeCB);
            this.groupBox1.Controls.Add(this.RegMirroringCB);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(296, 87);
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
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Swap Mode";
            // 
            // SwapModeCB
            // 
            this.SwapModeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SwapModeCB.FormattingEnabled = true;
            this.SwapModeCB.Location = new System.Drawing.Point(116, 32);
            this.SwapModeCB.Name = "SwapModeCB";
            this.SwapModeCB.Size = new System.Drawing.Size(90, 21);
            this.SwapModeCB.TabIndex = 1;
            this.SwapModeCB.SelectedIndexChanged += new System.EventHandler(this.SwapModeCB_SelectedIndexChanged);
            this.SwapModeCB.MouseEnter += new System.EventHandler(this.SwapModeCB_MouseEnter);
            this.SwapModeCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // RegMirroringCB
            // 
            this.RegMirroringCB.AutoSize = true;
            this.RegMirroringCB.Location = new System.Drawing.Point(9, 61);
            this.RegMirroringCB.Name = "RegMirroringCB";
            this.RegMirroringCB.Size = new System.Drawing.Size(128, 17);
            this.RegMirroringCB.TabIndex = 2;
            this.RegMirroringCB.Text = "Register Mirroring";
            this.RegMirroringCB.UseVisualStyleBackColor = true;
            this.RegMirroringCB.CheckedChanged += new System.EventHandler(this.RegMirroringCB_CheckedChanged);
            this.RegMirroringCB.MouseEnter += new System.EventHandler(this.RegMirroringCB_MouseEnter);
            this.RegMirroringCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.RegOffsetModeCB);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.RegOffsetTB);
            this.groupBox2.Location = new System.Drawing.Point(12, 105);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(296, 63);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Register Space";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Mapping";
            // 
            // RegOffsetModeCB
            // 
            this.RegOffsetModeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RegOffsetModeCB.FormattingEnabled = true;
            this.RegOffsetModeCB.Location = new System.Drawing.Point(9, 32);
            this.RegOffsetModeCB.Name = "RegOffsetModeCB";
            this.RegOffsetModeCB.Size = new System.Drawing.Size(120, 21);
            this.RegOffsetModeCB.TabIndex = 0;
            this.RegOffsetModeCB.SelectedIndexChanged += new System.EventHandler(this.RegOffsetModeCB_SelectedIndexChanged);
            this.RegOffsetModeCB.MouseEnter += new System.EventHandler(this.RegOffsetModeCB_MouseEnter);
            this.RegOffsetModeCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(150, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(88, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Register Offset";
            // 
            // RegOffsetTB
            // 
            this.RegOffsetTB.Location = new System.Drawing.Point(153, 32);
            this.RegOffsetTB.Name = "RegOffsetTB";
            this.RegOffsetTB.Size = new System.Drawing.Size(90, 20);
            this.RegOffsetTB.TabIndex = 1;
            this.RegOffsetTB.TextChanged += new System.EventHandler(this.RegOffsetTB_TextChanged);
            this.RegOffsetTB.MouseEnter += new System.EventHandler(this.RegOffsetTB_MouseEnter);
            this.RegOffsetTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.BitOffsetModeCB);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.BitOffsetTB);
            this.groupBox3.Location = new System.Drawing.Point(12, 174);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(296, 63);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Bit Space";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Mapping";
            // 
            // BitOffsetModeCB
            // 
            this.BitOffsetModeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BitOffsetModeCB.FormattingEnabled = true;
            this.BitOffsetModeCB.Location = new System.Drawing.Point(9, 32);
            this.BitOffsetModeCB.Name = "BitOffsetModeCB";
            this.BitOffsetModeCB.Size = new System.Drawing.Size(120, 21);
            this.BitOffsetModeCB.TabIndex = 0;
            this.BitOffsetModeCB.SelectedIndexChanged += new System.EventHandler(this.BitOffsetModeCB_SelectedIndexChanged);
            this.BitOffsetModeCB.MouseEnter += new System.EventHandler(this.BitOffsetModeCB_MouseEnter);
            this.BitOffsetModeCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(150, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Bit Offset";
            // 
            // BitOffsetTB
            // 
            this.BitOffsetTB.Location = new System.Drawing.Point(153, 32);
            this.BitOffsetTB.Name = "BitOffsetTB";
            this.BitOffsetTB.Size = new System.Drawing.Size(90, 20);
            this.BitOffsetTB.TabIndex = 1;
            this.BitOffsetTB.TextChanged += new System.EventHandler(this.BitOffsetTB_TextChanged);
            this.BitOffsetTB.MouseEnter += new System.EventHandler(this.BitOffsetTB_MouseEnter);
            this.BitOffsetTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.InputSizeLabel);
            this.groupBox4.Controls.Add(this.InputSizeTB);
            this.groupBox4.Controls.Add(this.OutputSizeLabel);
            this.groupBox4.Controls.Add(this.OutputSizeTB);
            this.groupBox4.Location = new System.Drawing.Point(12, 243);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(296, 63);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Data Size";
            // 
            // InputSizeLabel
            // 
            this.InputSizeLabel.AutoSize = true;
            this.InputSizeLabel.Location = new System.Drawing.Point(6, 16);
            this.InputSizeLabel.Name = "InputSizeLabel";
            this.InputSizeLabel.Size = new System.Drawing.Size(104, 13);
            this.InputSizeLabel.TabIndex = 0;
            this.InputSizeLabel.Text = "Input Size (bytes)";
            // 
            // InputSizeTB
            // 
            this.InputSizeTB.Location = new System.Drawing.Point(9, 32);
            this.InputSizeTB.Name = "InputSizeTB";
            this.InputSizeTB.Size = new System.Drawing.Size(90, 20);
            this.InputSizeTB.TabIndex = 0;
            this.InputSizeTB.TextChanged += new System.EventHandler(this.InputSizeTB_TextChanged);
            this.InputSizeTB.MouseEnter += new System.EventHandler(this.InputSizeTB_MouseEnter);
            this.InputSizeTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // OutputSizeLabel
            // 
            this.OutputSizeLabel.AutoSize = true;
            this.OutputSizeLabel.Location = new System.Drawing.Point(150, 16);
            this.OutputSizeLabel.Name = "OutputSizeLabel";
            this.OutputSizeLabel.Size = new System.Drawing.Size(110, 13);
            this.OutputSizeLabel.TabIndex = 0;
            this.OutputSizeLabel.Text = "Output Size (bytes)";
            // 
            // OutputSizeTB
            // 
            this.OutputSizeTB.Location = new System.Drawing.Point(153, 32);
            this.OutputSizeTB.Name = "OutputSizeTB";
            this.OutputSizeTB.Size = new System.Drawing.Size(90, 20);
            this.OutputSizeTB.TabIndex = 1;
            this.OutputSizeTB.TextChanged += new System.EventHandler(this.OutputSizeTB_TextChanged);
            this.OutputSizeTB.MouseEnter += new System.EventHandler(this.OutputSizeTB_MouseEnter);
            this.OutputSizeTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // CommitBut
            // 
            this.CommitBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommitBut.Location = new System.Drawing.Point(233, 315);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 6;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(152, 315);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 5;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // LoadDefaultBut
            // 
            this.LoadDefaultBut.Location = new System.Drawing.Point(12, 315);
            this.LoadDefaultBut.Name = "LoadDefaultBut";
            this.LoadDefaultBut.Size = new System.Drawing.Size(106, 23);
            this.LoadDefaultBut.TabIndex = 4;
            this.LoadDefaultBut.Text = "Load Default Item";
            this.LoadDefaultBut.UseVisualStyleBackColor = true;
            this.LoadDefaultBut.Click += new System.EventHandler(this.LoadDefaultBut_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 347);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(320, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // MBitemForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(320, 369);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.LoadDefaultBut);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBitemForm";
            this.ShowInTaskbar = false;
            this.Text = "Modbus/TCP Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBitemForm_FormClosing);
            this.Load += new System.EventHandler(this.MBitemForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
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
        private System.Windows.Forms.ComboBox SwapModeCB;
        private System.Windows.Forms.CheckBox RegMirroringCB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox RegOffsetModeCB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox RegOffsetTB;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox BitOffsetModeCB;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox BitOffsetTB;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label InputSizeLabel;
        private System.Windows.Forms.TextBox InputSizeTB;
        private System.Windows.Forms.Label OutputSizeLabel;
        private System.Windows.Forms.TextBox OutputSizeTB;
        private System.Windows.Forms.Button CommitBut;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.Button LoadDefaultBut;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ErrorTipLabel;
    }
}
