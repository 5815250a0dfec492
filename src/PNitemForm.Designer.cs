namespace IoConfigurationUtil
{
    partial class PNitemForm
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
            this.ItemIdTB = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ItemTypeCB = new System.Windows.Forms.ComboBox();
            this.CyclicItemUC = new IoConfigurationUtil.CyclicPNitemUC();
            this.AcyclicGB = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.IndexTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.InputSizeTB = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.OutputSizeTB = new System.Windows.Forms.TextBox();
            this.CommitBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.LoadDefaultBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.AcyclicGB.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ItemIdTB);
            this.groupBox1.Location = new System.Drawing.Point(15, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(130, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Item ID";
            // 
            // ItemIdTB
            // 
            this.ItemIdTB.Location = new System.Drawing.Point(6, 19);
            this.ItemIdTB.Name = "ItemIdTB";
            this.ItemIdTB.Size = new System.Drawing.Size(100, 20);
            this.ItemIdTB.TabIndex = 0;
            this.ItemIdTB.TextChanged += new System.EventHandler(this.ItemIdTB_TextChanged);
            this.ItemIdTB.MouseEnter += new System.EventHandler(this.ItemIdTB_MouseEnter);
            this.ItemIdTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ItemTypeCB);
            this.groupBox2.Location = new System.Drawing.Point(151, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(170, 47);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Item Type";
            // 
            // ItemTypeCB
            // 
            this.ItemTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ItemTypeCB.FormattingEnabled = true;
            this.ItemTypeCB.Location = new System.Drawing.Point(6, 19);
            this.ItemTypeCB.Name = "ItemTypeCB";
            this.ItemTypeCB.Size = new System.Drawing.Size(143, 21);
            this.ItemTypeCB.TabIndex = 0;
            this.ItemTypeCB.SelectedIndexChanged += new System.EventHandler(this.ItemTypeCB_SelectedIndexChanged);
            this.ItemTypeCB.MouseEnter += new System.EventHandler(this.ItemTypeCB_MouseEnter);
            this.ItemTypeCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // CyclicItemUC
            // 
            this.CyclicItemUC.Location = new System.Drawing.Point(12, 65);
            this.CyclicItemUC.Name = "CyclicItemUC";
            this.CyclicItemUC.Size = new System.Drawing.Size(556, 70);
            this.CyclicItemUC.TabIndex = 2;
            // 
            // AcyclicGB
            // 
            this.AcyclicGB.Controls.Add(this.label1);
            this.AcyclicGB.Controls.Add(this.IndexTB);
            this.AcyclicGB.Controls.Add(this.label2);
            this.AcyclicGB.Controls.Add(this.InputSizeTB);
            this.AcyclicGB.Controls.Add(this.label3);
            this.AcyclicGB.Controls.Add(this.OutputSizeTB);
            this.AcyclicGB.Location = new System.Drawing.Point(15, 68);
            this.AcyclicGB.Name = "AcyclicGB";
            this.AcyclicGB.Size = new System.Drawing.Size(466, 60);
            this.AcyclicGB.TabIndex = 3;
            this.AcyclicGB.TabStop = false;
            this.AcyclicGB.Text = "Acyclic Item Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Index";
            // 
            // IndexTB
            // 
            this.IndexTB.Location = new System.Drawing.Point(6, 32);
            this.IndexTB.Name = "IndexTB";
            this.IndexTB.Size = new System.Drawing.Size(93, 20);
            this.IndexTB.TabIndex = 0;
            this.IndexTB.TextChanged += new System.EventHandler(this.IndexTB_TextChanged);
            this.IndexTB.MouseEnter += new System.EventHandler(this.IndexTB_MouseEnter);
            this.IndexTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(117, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Input Size (bytes)";
            // 
            // InputSizeTB
            // 
            this.InputSizeTB.Location = new System.Drawing.Point(120, 32);
            this.InputSizeTB.Name = "InputSizeTB";
            this.InputSizeTB.Size = new System.Drawing.Size(93, 20);
            this.InputSizeTB.TabIndex = 1;
            this.InputSizeTB.TextChanged += new System.EventHandler(this.InputSizeTB_TextChanged);
            this.InputSizeTB.MouseEnter += new System.EventHandler(this.InputSizeTB_MouseEnter);
            this.InputSizeTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(231, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Output Size (bytes)";
            // 
            // OutputSizeTB
            // 
            this.OutputSizeTB.Location = new System.Drawing.Point(234, 32);
            this.OutputSizeTB.Name = "OutputSizeTB";
            this.OutputSizeTB.Size = new System.Drawing.Size(93, 20);
            this.OutputSizeTB.TabIndex = 2;
            this.OutputSizeTB.TextChanged += new System.EventHandler(this.OutputSizeTB_TextChanged);
            this.OutputSizeTB.MouseEnter += new System.EventHandler(this.OutputSizeTB_MouseEnter);
            this.OutputSizeTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // CommitBut
            // 
            this.CommitBut.Location = new System.Drawing.Point(483, 136);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 6;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            this.CommitBut.Click += new System.EventHandler(this.CommitBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(402, 136);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 5;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // LoadDefaultBut
            // 
            this.LoadDefaultBut.Location = new System.Drawing.Point(15, 136);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 168);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(570, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // PNitemForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(570, 190);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.LoadDefaultBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.AcyclicGB);
            this.Controls.Add(this.CyclicItemUC);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PNitemForm";
            this.ShowInTaskbar = false;
            this.Text = "Profinet Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PNitemForm_FormClosing);
            this.Load += new System.EventHandler(this.PNitemForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.AcyclicGB.ResumeLayout(false);
            this.AcyclicGB.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox ItemIdTB;
        private System.Windows.Forms.GroupBox groupBox2;
        internal System.Windows.Forms.ComboBox ItemTypeCB;
        private CyclicPNitemUC CyclicItemUC;
        private System.Windows.Forms.GroupBox AcyclicGB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox IndexTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox InputSizeTB;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox OutputSizeTB;
        private System.Windows.Forms.Button CommitBut;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.Button LoadDefaultBut;
        private System.Windows.Forms.StatusStrip statusStrip1;
        internal System.Windows.Forms.ToolStripStatusLabel ErrorTipLabel;
    }
}
