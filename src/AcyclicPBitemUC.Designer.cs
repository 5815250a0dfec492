namespace IoConfigurationUtil
{
    partial class AcyclicPBitemUC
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.AcyclicTypeCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.OutputSizeTB = new System.Windows.Forms.TextBox();
            this.IndexTB = new System.Windows.Forms.TextBox();
            this.InputSizeTB = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.AcyclicTypeCB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.OutputSizeTB);
            this.groupBox1.Controls.Add(this.IndexTB);
            this.groupBox1.Controls.Add(this.InputSizeTB);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(603, 59);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Acyclic Item Information";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Acyclic Type";
            // 
            // AcyclicTypeCB
            // 
            this.AcyclicTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AcyclicTypeCB.FormattingEnabled = true;
            this.AcyclicTypeCB.Location = new System.Drawing.Point(6, 31);
            this.AcyclicTypeCB.Name = "AcyclicTypeCB";
            this.AcyclicTypeCB.Size = new System.Drawing.Size(94, 21);
            this.AcyclicTypeCB.TabIndex = 0;
            this.AcyclicTypeCB.SelectedIndexChanged += new System.EventHandler(this.AcyclicTypeCB_SelectedIndexChanged);
            this.AcyclicTypeCB.MouseEnter += new System.EventHandler(this.AcyclicTypeCB_MouseEnter);
            this.AcyclicTypeCB.MouseLeave += new System.EventHandler(this.AcyclicTypeCB_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(361, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Output Size (bytes)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(121, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Index";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(239, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Input Size (bytes)";
            // 
            // OutputSizeTB
            // 
            this.OutputSizeTB.Location = new System.Drawing.Point(364, 32);
            this.OutputSizeTB.Name = "OutputSizeTB";
            this.OutputSizeTB.Size = new System.Drawing.Size(100, 20);
            this.OutputSizeTB.TabIndex = 3;
            this.OutputSizeTB.TextChanged += new System.EventHandler(this.OutputSizeTB_TextChanged);
            this.OutputSizeTB.MouseLeave += new System.EventHandler(this.OutputSizeTB_MouseLeave);
            this.OutputSizeTB.MouseEnter += new System.EventHandler(this.OutputSizeTB_MouseEnter);
            // 
            // IndexTB
            // 
            this.IndexTB.Location = new System.Drawing.Point(121, 32);
            this.IndexTB.Name = "IndexTB";
            this.IndexTB.Size = new System.Drawing.Size(100, 20);
            this.IndexTB.TabIndex = 1;
            this.IndexTB.TextChanged += new System.EventHandler(this.IndexTB_TextChanged);
            this.IndexTB.MouseLeave += new System.EventHandler(this.IndexTB_MouseLeave);
            this.IndexTB.MouseEnter += new System.EventHandler(this.IndexTB_MouseEnter);
            // 
            // InputSizeTB
            // 
            this.InputSizeTB.Location = new System.Drawing.Point(242, 32);
            this.InputSizeTB.Name = "InputSizeTB";
            this.InputSizeTB.Size = new System.Drawing.Size(100, 20);
            this.InputSizeTB.TabIndex = 2;
            this.InputSizeTB.TextChanged += new System.EventHandler(this.InputSizeTB_TextChanged);
            this.InputSizeTB.MouseLeave += new System.EventHandler(this.InputSizeTB_MouseLeave);
            this.InputSizeTB.MouseEnter += new System.EventHandler(this.InputSizeTB_MouseEnter);
            // 
            // AcyclicPBitemUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "AcyclicPBitemUC";
            this.Size = new System.Drawing.Size(609, 65);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox IndexTB;
        public System.Windows.Forms.TextBox InputSizeTB;
        public System.Windows.Forms.TextBox OutputSizeTB;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox AcyclicTypeCB;
    }
}
