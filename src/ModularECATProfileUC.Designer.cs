namespace IoConfigurationUtil
{
    partial class ModularECATProfileUC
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
            this.OutputObjInfoGB = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.OutputSubindexDataTypeCB = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.OutputSubindexNameTB = new System.Windows.Forms.TextBox();
            this.OutputSubindexArrLenTB = new System.Windows.Forms.TextBox();
            this.OutputSubindexArrLenLab = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.OutputSubindexNUD = new System.Windows.Forms.NumericUpDown();
            this.OutputObjNameTB = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.InputObjInfoGB = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.InputSubindexDataTypeCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.InputSubindexNameTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.InputSubindexArrLenLab = new System.Windows.Forms.Label();
            this.InputSubindexArrLenTB = new System.Windows.Forms.TextBox();
            this.InputSubindexNUD = new System.Windows.Forms.NumericUpDown();
            this.InputObjNameTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ItemTypeCB = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ItemIdTB = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.TotalOutputSizeLab = new System.Windows.Forms.Label();
            this.TotalInputSizeLab = new System.Windows.Forms.Label();
            this.TotalOutputSizeTB = new System.Windows.Forms.TextBox();
            this.ItemSummaryGB = new System.Windows.Forms.GroupBox();
            this.TotalInputSizeTB = new System.Windows.Forms.TextBox();
            this.OutputObjInfoGB.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OutputSubindexNUD)).BeginInit();
            this.InputObjInfoGB.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputSubindexNUD)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ItemSummaryGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // OutputObjInfoGB
            // 
            this.OutputObjInfoGB.Controls.Add(this.groupBox3);
            this.OutputObjInfoGB.Controls.Add(this.OutputObjNameTB);
            this.OutputObjInfoGB.Controls.Add(this.label4);
            this.OutputObjInfoGB.Location = new System.Drawing.Point(176, 57);
            this.OutputObjInfoGB.Name = "OutputObjInfoGB";
            this.OutputObjInfoGB.Size = new System.Drawing.Size(170, 250);
            this.OutputObjInfoGB.TabIndex = 8;
            this.OutputObjInfoGB.TabStop = false;
            this.OutputObjInfoGB.Text = "Output Object Info";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.OutputSubindexDataTypeCB);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.OutputSubindexNameTB);
            this.groupBox3.Controls.Add(this.OutputSubindexArrLenTB);
            this.groupBox3.Controls.Add(this.OutputSubindexArrLenLab);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.OutputSubindexNUD);
            this.groupBox3.Location = new System.Drawing.Point(6, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(158, 181);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Output Subindex Info";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 94);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(146, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "Output Subindex Data Type";
            // 
            // OutputSubindexDataTypeCB
            // 
            this.OutputSubindexDataTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OutputSubindexDataTypeCB.FormattingEnabled = true;
            this.OutputSubindexDataTypeCB.Location = new System.Drawing.Point(6, 113);
            this.OutputSubindexDataTypeCB.Name = "OutputSubindexDataTypeCB";
            this.OutputSubindexDataTypeCB.Size = new System.Drawing.Size(131, 21);
            this.OutputSubindexDataTypeCB.TabIndex = 2;
            this.OutputSubindexDataTypeCB.SelectedIndexChanged += new System.EventHandler(this.OutputSubindexDataTypeCB_SelectedIndexChanged);
            this.OutputSubindexDataTypeCB.MouseEnter += new System.EventHandler(this.OutputSubindexDataTypeCB_MouseEnter);
            this.OutputSubindexDataTypeCB.MouseLeave += new System.EventHandler(this.OutputSubindexDataTypeCB_MouseLeave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Output Subindex";
            // 
            // OutputSubindexNameTB
            // 
            this.OutputSubindexNameTB.Location = new System.Drawing.Point(6, 71);
            this.OutputSubindexNameTB.Name = "OutputSubindexNameTB";
            this.OutputSubindexNameTB.Size = new System.Drawing.Size(131, 20);
            this.OutputSubindexNameTB.TabIndex = 1;
            this.OutputSubindexNameTB.Text = " ";
            this.OutputSubindexNameTB.TextChanged += new System.EventHandler(this.OutputSubindexNameTB_TextChanged);
            this.OutputSubindexNameTB.MouseEnter += new System.EventHandler(this.OutputSubindexNameTB_MouseEnter);
            this.OutputSubindexNameTB.MouseLeave += new System.EventHandler(this.OutputSubindexNameTB_MouseLeave);
            // 
            // OutputSubindexArrLenTB
            // 
            this.OutputSubindexArrLenTB.Location = new System.Drawing.Point(6, 153);
            this.OutputSubindexArrLenTB.Name = "OutputSubindexArrLenTB";
            this.OutputSubindexArrLenTB.Size = new System.Drawing.Size(131, 20);
            this.OutputSubindexArrLenTB.TabIndex = 3;
            this.OutputSubindexArrLenTB.TextChanged += new System.EventHandler(this.OutputSubindexArrLenTB_TextChanged);
            this.OutputSubindexArrLenTB.MouseEnter += new System.EventHandler(this.OutputSubindexArrLenTB_MouseEnter);
            this.OutputSubindexArrLenTB.MouseLeave += new System.EventHandler(this.OutputSubindexArrLenTB_MouseLeave);
            // 
            // OutputSubindexArrLenLab
            // 
            this.OutputSubindexArrLenLab.AutoSize = true;
            this.OutputSubindexArrLenLab.Location = new System.Drawing.Point(6, 137);
            this.OutputSubindexArrLenLab.Name = "OutputSubindexArrLenLab";
            this.OutputSubindexArrLenLab.Size = new System.Drawing.Size(91, 13);
            this.OutputSubindexArrLenLab.TabIndex = 3;
            this.OutputSubindexArrLenLab.Text = ARR_LEN_LAB_ARRAY_SETTING;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Output Subindex Name";
            // 
            // OutputSubindexNUD
            // 
            this.OutputSubindexNUD.Location = new System.Drawing.Point(6, 32);
            this.OutputSubindexNUD.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            this.OutputSubindexNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.OutputSubindexNUD.Name = "OutputSubindexNUD";
            this.OutputSubindexNUD.Size = new System.Drawing.Size(131, 20);
            this.OutputSubindexNUD.TabIndex = 0;
            this.OutputSubindexNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.OutputSubindexNUD.ValueChanged += new System.EventHandler(this.OutputSubindexNUD_ValueChanged);
            // 
            // OutputObjNameTB
            // 
            this.OutputObjNameTB.Location = new System.Drawing.Point(6, 32);
            this.OutputObjNameTB.Name = "OutputObjNameTB";
            this.OutputObjNameTB.Size = new System.Drawing.Size(143, 20);
            this.OutputObjNameTB.TabIndex = 0;
            this.OutputObjNameTB.Text = " ";
            this.OutputObjNameTB.TextChanged += new System.EventHandler(this.OutputObjNameTB_TextChanged);
            this.OutputObjNameTB.MouseEnter += new System.EventHandler(this.OutputObjNameTB_MouseEnter);
            this.OutputObjNameTB.MouseLeave += new System.EventHandler(this.OutputObjNameTB_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(104, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Output Object Name";
            // 
            // InputObjInfoGB
            // 
            this.InputObjInfoGB.Controls.Add(this.groupBox2);
            this.InputObjInfoGB.Controls.Add(this.InputObjNameTB);
            this.InputObjInfoGB.Controls.Add(this.label2);
            this.InputObjInfoGB.Location = new System.Drawing.Point(0, 56);
            this.InputObjInfoGB.Name = "InputObjInfoGB";
            this.InputObjInfoGB.Size = new System.Drawing.Size(170, 251);
            this.InputObjInfoGB.TabIndex = 7;
            this.InputObjInfoGB.TabStop = false;
            this.InputObjInfoGB.Text = "Input Object Info";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.InputSubindexDataTypeCB);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.InputSubindexNameTB);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.InputSubindexArrLenLab);
            this.groupBox2.Controls.Add(this.InputSubindexArrLenTB);
            this.groupBox2.Controls.Add(this.InputSubindexNUD);
            this.groupBox2.Location = new System.Drawing.Point(6, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(158, 182);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Input Subindex Info";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(136, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Input Subindex Data Type";
            // 
            // InputSubindexDataTypeCB
            // 
            this.InputSubindexDataTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InputSubindexDataTypeCB.FormattingEnabled = true;
            this.InputSubindexDataTypeCB.Location = new System.Drawing.Point(6, 113);
            this.InputSubindexDataTypeCB.Name = "InputSubindexDataTypeCB";
            this.InputSubindexDataTypeCB.Size = new System.Drawing.Size(131, 21);
            this.InputSubindexDataTypeCB.TabIndex = 2;
            this.InputSubindexDataTypeCB.SelectedIndexChanged += new System.EventHandler(this.InputSubindexDataTypeCB_SelectedIndexChanged);
            this.InputSubindexDataTypeCB.MouseEnter += new System.EventHandler(this.InputSubindexDataTypeCB_MouseEnter);
            this.InputSubindexDataTypeCB.MouseLeave += new System.EventHandler(this.InputSubindexDataTypeCB_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Input Subindex";
            // 
            // InputSubindexNameTB
            // 
            this.InputSubindexNameTB.Location = new System.Drawing.Point(6, 71);
            this.InputSubindexNameTB.Name = "InputSubindexNameTB";
            this.InputSubindexNameTB.Size = new System.Drawing.Size(131, 20);
            this.InputSubindexNameTB.TabIndex = 1;
            this.InputSubindexNameTB.Text = " ";
            this.InputSubindexNameTB.TextChanged += new System.EventHandler(this.InputSubindexNameTB_TextChanged);
            this.InputSubindexNameTB.MouseEnter += new System.EventHandler(this.InputSubindexNameTB_MouseEnter);
            this.InputSubindexNameTB.MouseLeave += new System.EventHandler(this.InputSubindexNameTB_MouseLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Input Subindex Name";
            // 
            // InputSubindexArrLenLab
            // 
            this.InputSubindexArrLenLab.AutoSize = true;
            this.InputSubindexArrLenLab.Location = new System.Drawing.Point(6, 137);
            this.InputSubindexArrLenLab.Name = "InputSubindexArrLenLab";
            this.InputSubindexArrLenLab.Size = new System.Drawing.Size(91, 13);
            this.InputSubindexArrLenLab.TabIndex = 5;
            this.InputSubindexArrLenLab.Text = ARR_LEN_LAB_ARRAY_SETTING;
            // 
            // InputSubindexArrLenTB
            // 
            this.InputSubindexArrLenTB.Location = new System.Drawing.Point(6, 153);
            this.InputSubindexArrLenTB.Name = "InputSubindexArrLenTB";
            this.InputSubindexArrLenTB.Size = new System.Drawing.Size(131, 20);
            this.InputSubindexArrLenTB.TabIndex = 3;
            this.InputSubindexArrLenTB.TextChanged += new System.EventHandler(this.InputSubindexArrLenTB_TextChanged);
            this.InputSubindexArrLenTB.MouseEnter += new System.EventHandler(this.InputSubindexArrLenTB_MouseEnter);
            this.InputSubindexArrLenTB.MouseLeave += new System.EventHandler(this.InputSubindexArrLenTB_MouseLeave);
            // 
            // InputSubindexNUD
            // 
            this.InputSubindexNUD.Location = new System.Drawing.Point(6, 32);
            this.InputSubindexNUD.Maximum = new decimal(new int[] { 49, 0, 0, 0 });
            this.InputSubindexNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.InputSubindexNUD.Name = "InputSubindexNUD";
            this.InputSubindexNUD.Size = new System.Drawing.Size(131, 20);
            this.InputSubindexNUD.TabIndex = 0;
            this.InputSubindexNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.InputSubindexNUD.ValueChanged += new System.EventHandler(this.InputSubindexNUD_ValueChanged);
            // 
            // InputObjNameTB
            // 
            this.InputObjNameTB.Location = new System.Drawing.Point(6, 32);
            this.InputObjNameTB.Name = "InputObjNameTB";
            this.InputObjNameTB.Size = new System.Drawing.Size(143, 20);
            this.InputObjNameTB.TabIndex = 0;
            this.InputObjNameTB.Text = " ";
            this.InputObjNameTB.TextChanged += new System.EventHandler(this.InputObjNameTB_TextChanged);
            this.InputObjNameTB.MouseEnter += new System.EventHandler(this.InputObjNameTB_MouseEnter);
            this.InputObjNameTB.MouseLeave += new System.EventHandler(this.InputObjNameTB_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Input Object Name";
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
            this.ItemTypeCB.MouseLeave += new System.EventHandler(this.ItemTypeCB_MouseLeave);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.ItemTypeCB);
            this.groupBox5.Location = new System.Drawing.Point(176, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(170, 47);
            this.groupBox5.TabIndex = 6;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Item Type";
            // 
            // ItemIdTB
            // 
            this.ItemIdTB.Location = new System.Drawing.Point(6, 19);
            this.ItemIdTB.Name = "ItemIdTB";
            this.ItemIdTB.Size = new System.Drawing.Size(143, 20);
            this.ItemIdTB.TabIndex = 0;
            this.ItemIdTB.TextChanged += new System.EventHandler(this.ItemIdTB_TextChanged);
            this.ItemIdTB.MouseEnter += new System.EventHandler(this.ItemIdTB_MouseEnter);
            this.ItemIdTB.MouseLeave += new System.EventHandler(this.ItemIdTB_MouseLeave);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ItemIdTB);
            this.groupBox1.Location = new System.Drawing.Point(0, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 47);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Item ID";
            // 
            // TotalOutputSizeLab
            // 
            this.TotalOutputSizeLab.AutoSize = true;
            this.TotalOutputSizeLab.Location = new System.Drawing.Point(174, 16);
            this.TotalOutputSizeLab.Name = "TotalOutputSizeLab";
            this.TotalOutputSizeLab.Size = new System.Drawing.Size(114, 13);
            this.TotalOutputSizeLab.TabIndex = 15;
            this.TotalOutputSizeLab.Text = "Total Output Size (bits)";
            // 
            // TotalInputSizeLab
            // 
            this.TotalInputSizeLab.AutoSize = true;
            this.TotalInputSizeLab.Location = new System.Drawing.Point(6, 16);
            this.TotalInputSizeLab.Name = "TotalInputSizeLab";
            this.TotalInputSizeLab.Size = new System.Drawing.Size(106, 13);
            this.TotalInputSizeLab.TabIndex = 15;
            this.TotalInputSizeLab.Text = "Total Input Size (bits)";
            // 
            // TotalOutputSizeTB
            // 
            this.TotalOutputSizeTB.Location = new System.Drawing.Point(176, 32);
            this.TotalOutputSizeTB.Name = "TotalOutputSizeTB";
            this.TotalOutputSizeTB.ReadOnly = true;
            this.TotalOutputSizeTB.Size = new System.Drawing.Size(164, 20);
            this.TotalOutputSizeTB.TabIndex = 1;
            // 
            // ItemSummaryGB
            // 
            this.ItemSummaryGB.Controls.Add(this.TotalOutputSizeLab);
            this.ItemSummaryGB.Controls.Add(this.TotalInputSizeLab);
            this.ItemSummaryGB.Controls.Add(this.TotalOutputSizeTB);
            this.ItemSummaryGB.Controls.Add(this.TotalInputSizeTB);
            this.ItemSummaryGB.Location = new System.Drawing.Point(0, 313);
            this.ItemSummaryGB.Name = "ItemSummaryGB";
            this.ItemSummaryGB.Size = new System.Drawing.Size(346, 58);
            this.ItemSummaryGB.TabIndex = 9;
            this.ItemSummaryGB.TabStop = false;
            this.ItemSummaryGB.Text = "Item Size Summary";
            // 
            // TotalInputSizeTB
            // 
            this.TotalInputSizeTB.Location = new System.Drawing.Point(6, 32);
            this.TotalInputSizeTB.Name = "TotalInputSizeTB";
            this.TotalInputSizeTB.ReadOnly = true;
            this.TotalInputSizeTB.Size = new System.Drawing.Size(164, 20);
            this.TotalInputSizeTB.TabIndex = 0;
            // 
            // ModularECATProfileUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.OutputObjInfoGB);
            this.Controls.Add(this.InputObjInfoGB);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.ItemSummaryGB);
            this.Name = "ModularECATProfileUC";
            this.Size = new System.Drawing.Size(351, 375);
            this.OutputObjInfoGB.ResumeLayout(false);
            this.OutputObjInfoGB.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OutputSubindexNUD)).EndInit();
            this.InputObjInfoGB.ResumeLayout(false);
            this.InputObjInfoGB.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InputSubindexNUD)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ItemSummaryGB.ResumeLayout(false);
            this.ItemSummaryGB.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox OutputObjInfoGB;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.ComboBox OutputSubindexDataTypeCB;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.TextBox OutputSubindexNameTB;
        internal System.Windows.Forms.TextBox OutputSubindexArrLenTB;
        private System.Windows.Forms.Label OutputSubindexArrLenLab;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.NumericUpDown OutputSubindexNUD;
        internal System.Windows.Forms.TextBox OutputObjNameTB;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox InputObjInfoGB;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.ComboBox InputSubindexDataTypeCB;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.TextBox InputSubindexNameTB;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label InputSubindexArrLenLab;
        internal System.Windows.Forms.TextBox InputSubindexArrLenTB;
        internal System.Windows.Forms.NumericUpDown InputSubindexNUD;
        internal System.Windows.Forms.TextBox InputObjNameTB;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox ItemTypeCB;
        private System.Windows.Forms.GroupBox groupBox5;
        internal System.Windows.Forms.TextBox ItemIdTB;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label TotalOutputSizeLab;
        private System.Windows.Forms.Label TotalInputSizeLab;
        private System.Windows.Forms.TextBox TotalOutputSizeTB;
        private System.Windows.Forms.GroupBox ItemSummaryGB;
        private System.Windows.Forms.TextBox TotalInputSizeTB;
    }
}
