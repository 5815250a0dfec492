namespace IoConfigurationUtil
{
    partial class CyclicPNitemUC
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OutputSizeTB = new System.Windows.Forms.TextBox();
            this.InputSizeTB = new System.Windows.Forms.TextBox();
            this.SubmoduleIdTB = new System.Windows.Forms.TextBox();
            this.ModuleIdTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OutputSizeTB);
            this.groupBox1.Controls.Add(this.InputSizeTB);
            this.groupBox1.Controls.Add(this.SubmoduleIdTB);
            this.groupBox1.Controls.Add(this.ModuleIdTB);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(466, 60);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cyclic Item Information";
            // 
            // OutputSizeTB
            // 
            this.OutputSizeTB.Location = new System.Drawing.Point(348, 32);
            this.OutputSizeTB.Name = "OutputSizeTB";
            this.OutputSizeTB.Size = new System.Drawing.Size(93, 20);
            this.OutputSizeTB.TabIndex = 3;
            this.OutputSizeTB.TextChanged += new System.EventHandler(this.OutputSizeTB_TextChanged);
            this.OutputSizeTB.MouseLeave += new System.EventHandler(this.OutputSizeTB_MouseLeave);
            this.OutputSizeTB.MouseEnter += new System.EventHandler(this.OutputSizeTB_MouseEnter);
            // 
            // InputSizeTB
            // 
            this.InputSizeTB.Location = new System.Drawing.Point(234, 32);
            this.InputSizeTB.Name = "InputSizeTB";
            this.InputSizeTB.Size = new System.Drawing.Size(93, 20);
            this.InputSizeTB.TabIndex = 2;
            this.InputSizeTB.TextChanged += new System.EventHandler(this.InputSizeTB_TextChanged);
            this.InputSizeTB.MouseLeave += new System.EventHandler(this.InputSizeTB_MouseLeave);
            this.InputSizeTB.MouseEnter += new System.EventHandler(this.InputSizeTB_MouseEnter);
            // 
            // SubmoduleIdTB
            // 
            this.SubmoduleIdTB.Location = new System.Drawing.Point(120, 32);
            this.SubmoduleIdTB.Name = "SubmoduleIdTB";
            this.SubmoduleIdTB.Size = new System.Drawing.Size(93, 20);
            this.SubmoduleIdTB.TabIndex = 1;
            this.SubmoduleIdTB.TextChanged += new System.EventHandler(this.SubmoduleIdTB_TextChanged);
            this.SubmoduleIdTB.MouseLeave += new System.EventHandler(this.SubmoduleIdTB_MouseLeave);
            this.SubmoduleIdTB.MouseEnter += new System.EventHandler(this.SubmoduleIdTB_MouseEnter);
            // 
            // ModuleIdTB
            // 
            this.ModuleIdTB.Location = new System.Drawing.Point(6, 32);
            this.ModuleIdTB.Name = "ModuleIdTB";
            this.ModuleIdTB.Size = new System.Drawing.Size(93, 20);
            this.ModuleIdTB.TabIndex = 0;
            this.ModuleIdTB.TextChanged += new System.EventHandler(this.ModuleIdTB_TextChanged);
            this.ModuleIdTB.MouseLeave += new System.EventHandler(this.ModuleIdTB_MouseLeave);
            this.ModuleIdTB.MouseEnter += new System.EventHandler(this.ModuleIdTB_MouseEnter);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(345, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Output Size (bytes)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(231, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Input Size (bytes)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(117, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Submodule ID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Module ID";
            // 
            // CyclicPNitemUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "CyclicPNitemUC";
            this.Size = new System.Drawing.Size(472, 66);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox SubmoduleIdTB;
        public System.Windows.Forms.TextBox ModuleIdTB;
        public System.Windows.Forms.TextBox OutputSizeTB;
        public System.Windows.Forms.TextBox InputSizeTB;
    }
}
