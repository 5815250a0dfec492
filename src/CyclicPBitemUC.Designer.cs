namespace IoConfigurationUtil
{
    partial class CyclicPBitemUC
    {
        private System.Windows.Forms.ErrorProvider InputSizeEP;
        private System.Windows.Forms.ErrorProvider OutputSizeEP;
        private System.Windows.Forms.ErrorProvider ConfigDataEP;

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
            this.ConfigDataTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.OutputSizeTB = new System.Windows.Forms.TextBox();
            this.InputSizeTB = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ConfigDataTB);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.OutputSizeTB);
            this.groupBox1.Controls.Add(this.InputSizeTB);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(603, 59);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cyclic Item Information";
            // 
            // ConfigDataTB
            // 
            this.ConfigDataTB.Location = new System.Drawing.Point(223, 32);
            this.ConfigDataTB.Name = "ConfigDataTB";
            this.ConfigDataTB.Size = new System.Drawing.Size(209, 20);
            this.ConfigDataTB.TabIndex = 3;
            this.ConfigDataTB.TextChanged += new System.EventHandler(this.ConfigDataTB_TextChanged);
            this.ConfigDataTB.MouseLeave += new System.EventHandler(this.ConfigDataTB_MouseLeave);
            this.ConfigDataTB.MouseEnter += new System.EventHandler(this.ConfigDataTB_MouseEnter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(220, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(121, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Configuration Data (hex)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(111, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Output Size";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Input Size";
            // 
            // OutputSizeTB
            // 
            this.OutputSizeTB.Location = new System.Drawing.Point(114, 32);
            this.OutputSizeTB.Name = "OutputSizeTB";
            this.OutputSizeTB.Size = new System.Drawing.Size(88, 20);
            this.OutputSizeTB.TabIndex = 1;
            this.OutputSizeTB.TextChanged += new System.EventHandler(this.OutputSizeTB_TextChanged);
            this.OutputSizeTB.MouseLeave += new System.EventHandler(this.OutputSizeTB_MouseLeave);
            this.OutputSizeTB.MouseEnter += new System.EventHandler(this.OutputSizeTB_MouseEnter);
            // 
            // InputSizeTB
            // 
            this.InputSizeTB.Location = new System.Drawing.Point(6, 32);
            this.InputSizeTB.Name = "InputSizeTB";
            this.InputSizeTB.Size = new System.Drawing.Size(88, 20);
            this.InputSizeTB.TabIndex = 0;
            this.InputSizeTB.TextChanged += new System.EventHandler(this.InputSizeTB_TextChanged);
            this.InputSizeTB.MouseLeave += new System.EventHandler(this.InputSizeTB_MouseLeave);
            this.InputSizeTB.MouseEnter += new System.EventHandler(this.InputSizeTB_MouseEnter);
            // 
            // CyclicPBitemUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "CyclicPBitemUC";
            this.Size = new System.Drawing.Size(609, 65);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox InputSizeTB;
        public System.Windows.Forms.TextBox OutputSizeTB;
        public System.Windows.Forms.TextBox ConfigDataTB;
    }
}
