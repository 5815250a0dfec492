namespace IoConfigurationUtil
{
    partial class SemiECATProfileUC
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
            this.ItemIdTB = new System.Windows.Forms.TextBox();
            this.ObjectInfoGB = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ProfileNameCB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ObjectGroupCB = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ObjectDatatypeCB = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.ObjectIndexTB = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ObjectNameTB = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ModuleNumNUD = new System.Windows.Forms.NumericUpDown();
            this.SubindexInfoGB = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SubindexNUD = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.SubindexNameTB = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.SubindexDatatypeCB = new System.Windows.Forms.ComboBox();
            this.ArrLenLab = new System.Windows.Forms.Label();
            this.ArrLenTB = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.ItemInfoTB = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TotalObjectSizeTB = new System.Windows.Forms.TextBox();
            this.AccessFlagsGB = new System.Windows.Forms.GroupBox();
            this.ReadPreopCB = new System.Windows.Forms.CheckBox();
            this.ReadSafeopCB = new System.Windows.Forms.CheckBox();
            this.ReadOpCB = new System.Windows.Forms.CheckBox();
            this.WritePreopCB = new System.Windows.Forms.CheckBox();
            this.WriteSafeopCB = new System.Windows.Forms.CheckBox();
            this.WriteOpCB = new System.Windows.Forms.CheckBox();
            this.RxPdoMappingCB = new System.Windows.Forms.CheckBox();
            this.TxPdoMappingCB = new System.Windows.Forms.CheckBox();
            this.BackupCB = new System.Windows.Forms.CheckBox();
            this.SettingsCB = new System.Windows.Forms.CheckBox();
            this.SafeInputsCB = new System.Windows.Forms.CheckBox();
            this.SafeOutputsCB = new System.Windows.Forms.CheckBox();
            this.SafeParameterCB = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.ObjectInfoGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleNumNUD)).BeginInit();
            this.SubindexInfoGB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubindexNUD)).BeginInit();
            this.AccessFlagsGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ItemIdTB);
            this.groupBox1.Location = new System.Drawing.Point(176, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(170, 47);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Item ID";
            // 
            // ItemIdTB
            // 
            this.ItemIdTB.Location = new System.Drawing.Point(6, 19);
            this.ItemIdTB.Name = "ItemIdTB";
            this.ItemIdTB.Size = new System.Drawing.Size(143, 20);
            this.ItemIdTB.TabIndex = 0;
            this.ItemIdTB.Text = " ";
            this.ItemIdTB.TextChanged += new System.EventHandler(this.ItemIdTB_TextChanged);
            this.ItemIdTB.MouseEnter += new System.EventHandler(this.ItemIdTB_MouseEnter);
            this.ItemIdTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // ObjectInfoGB
            // 
            this.ObjectInfoGB.Controls.Add(this.label1);
            this.ObjectInfoGB.Controls.Add(this.ProfileNameCB);
            this.ObjectInfoGB.Controls.Add(this.label2);
            this.ObjectInfoGB.Controls.Add(this.ObjectGroupCB);
            this.ObjectInfoGB.Controls.Add(this.label3);
            this.ObjectInfoGB.Controls.Add(this.ObjectDatatypeCB);
            this.ObjectInfoGB.Controls.Add(this.label4);
            this.ObjectInfoGB.Controls.Add(this.ObjectIndexTB);
            this.ObjectInfoGB.Controls.Add(this.label5);
            this.ObjectInfoGB.Controls.Add(this.ObjectNameTB);
            this.ObjectInfoGB.Controls.Add(this.label6);
            this.ObjectInfoGB.Controls.Add(this.ModuleNumNUD);
            this.ObjectInfoGB.Location = new System.Drawing.Point(0, 56);
            this.ObjectInfoGB.Name = "ObjectInfoGB";
            this.ObjectInfoGB.Size = new System.Drawing.Size(170, 258);
            this.ObjectInfoGB.TabIndex = 1;
            this.ObjectInfoGB.TabStop = false;
            this.ObjectInfoGB.Text = "Object Info";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Profile";
            // 
            // ProfileNameCB
            // 
            this.ProfileNameCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProfileNameCB.FormattingEnabled = true;
            this.ProfileNameCB.Location = new System.Drawing.Point(6, 32);
            this.ProfileNameCB.Name = "ProfileNameCB";
            this.ProfileNameCB.Size = new System.Drawing.Size(143, 21);
            this.ProfileNameCB.TabIndex = 0;
            this.ProfileNameCB.SelectedIndexChanged += new System.EventHandler(this.ProfileNameCB_SelectedIndexChanged);
            this.ProfileNameCB.SelectionChangeCommitted += new System.EventHandler(this.ProfileNameCB_SelectionChangeCommitted);
            this.ProfileNameCB.MouseEnter += new System.EventHandler(this.ProfileNameCB_MouseEnter);
            this.ProfileNameCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Object Group";
            // 
            // ObjectGroupCB
            // 
            this.ObjectGroupCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ObjectGroupCB.FormattingEnabled = true;
            this.ObjectGroupCB.Location = new System.Drawing.Point(6, 72);
            this.ObjectGroupCB.Name = "ObjectGroupCB";
            this.ObjectGroupCB.Size = new System.Drawing.Size(143, 21);
            this.ObjectGroupCB.TabIndex = 1;
            this.ObjectGroupCB.SelectedIndexChanged += new System.EventHandler(this.ObjectGroupCB_SelectedIndexChanged);
            this.ObjectGroupCB.MouseEnter += new System.EventHandler(this.ObjectGroupCB_MouseEnter);
            this.ObjectGroupCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Object Datatype";
            // 
            // ObjectDatatypeCB
            // 
            this.ObjectDatatypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ObjectDatatypeCB.FormattingEnabled = true;
            this.ObjectDatatypeCB.Location = new System.Drawing.Point(6, 112);
            this.ObjectDatatypeCB.Name = "ObjectDatatypeCB";
            this.ObjectDatatypeCB.Size = new System.Drawing.Size(143, 21);
            this.ObjectDatatypeCB.TabIndex = 2;
            this.ObjectDatatypeCB.SelectedIndexChanged += new System.EventHandler(this.ObjectDatatypeCB_SelectedIndexChanged);
            this.ObjectDatatypeCB.MouseEnter += new System.EventHandler(this.ObjectDatatypeCB_MouseEnter);
            this.ObjectDatatypeCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Object Index";
            // 
            // ObjectIndexTB
            // 
            this.ObjectIndexTB.Location = new System.Drawing.Point(6, 152);
            this.ObjectIndexTB.Name = "ObjectIndexTB";
            this.ObjectIndexTB.Size = new System.Drawing.Size(143, 20);
            this.ObjectIndexTB.TabIndex = 3;
            this.ObjectIndexTB.Text = " ";
            this.ObjectIndexTB.TextChanged += new System.EventHandler(this.ObjectIndexTB_TextChanged);
            this.ObjectIndexTB.MouseEnter += new System.EventHandler(this.ObjectIndexTB_MouseEnter);
            this.ObjectIndexTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Object Name";
            // 
            // ObjectNameTB
            // 
            this.ObjectNameTB.Location = new System.Drawing.Point(6, 191);
            this.ObjectNameTB.Name = "ObjectNameTB";
            this.ObjectNameTB.Size = new System.Drawing.Size(143, 20);
            this.ObjectNameTB.TabIndex = 4;
            this.ObjectNameTB.Text = " ";
            this.ObjectNameTB.TextChanged += new System.EventHandler(this.ObjectNameTB_TextChanged);
            this.ObjectNameTB.MouseEnter += new System.EventHandler(this.ObjectNameTB_MouseEnter);
            this.ObjectNameTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 214);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Module Number";
            // 
            // ModuleNumNUD
            // 
            this.ModuleNumNUD.Location = new System.Drawing.Point(6, 230);
            this.ModuleNumNUD.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.ModuleNumNUD.Name = "ModuleNumNUD";
            this.ModuleNumNUD.Size = new System.Drawing.Size(143, 20);
            this.ModuleNumNUD.TabIndex = 5;
            this.ModuleNumNUD.ValueChanged += new System.EventHandler(this.ModuleNumNUD_ValueChanged);
            this.ModuleNumNUD.MouseEnter += new System.EventHandler(this.ModuleNumNUD_MouseEnter);
            this.ModuleNumNUD.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // SubindexInfoGB
            // 
            this.SubindexInfoGB.Controls.Add(this.label7);
            this.SubindexInfoGB.Controls.Add(this.SubindexNUD);
            this.SubindexInfoGB.Controls.Add(this.label8);
            this.SubindexInfoGB.Controls.Add(this.SubindexNameTB);
            this.SubindexInfoGB.Controls.Add(this.label9);
            this.SubindexInfoGB.Controls.Add(this.SubindexDatatypeCB);
            this.SubindexInfoGB.Controls.Add(this.ArrLenLab);
            this.SubindexInfoGB.Controls.Add(this.ArrLenTB);
            this.SubindexInfoGB.Controls.Add(this.label10);
            this.SubindexInfoGB.Controls.Add(this.ItemInfoTB);
            this.SubindexInfoGB.Controls.Add(this.label11);
            this.SubindexInfoGB.Controls.Add(this.TotalObjectSizeTB);
            this.SubindexInfoGB.Location = new System.Drawing.Point(176, 56);
            this.SubindexInfoGB.Name = "SubindexInfoGB";
            this.SubindexInfoGB.Size = new System.Drawing.Size(170, 258);
            this.SubindexInfoGB.TabIndex = 2;
            this.SubindexInfoGB.TabStop = false;
            this.SubindexInfoGB.Text = "Subindex Info";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Subindex";
            // 
            // SubindexNUD
            // 
            this.SubindexNUD.Location = new System.Drawing.Point(6, 32);
            this.SubindexNUD.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.SubindexNUD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.SubindexNUD.Name = "SubindexNUD";
            this.SubindexNUD.Size = new System.Drawing.Size(143, 20);
            this.SubindexNUD.TabIndex = 0;
            this.SubindexNUD.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.SubindexNUD.ValueChanged += new System.EventHandler(this.SubindexNUD_ValueChanged);
            this.SubindexNUD.MouseEnter += new System.EventHandler(this.SubindexNUD_MouseEnter);
            this.SubindexNUD.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 56);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(77, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Subindex Name";
            // 
            // SubindexNameTB
            // 
            this.SubindexNameTB.Location = new System.Drawing.Point(6, 72);
            this.SubindexNameTB.Name = "SubindexNameTB";
            this.SubindexNameTB.Size = new System.Drawing.Size(143, 20);
            this.SubindexNameTB.TabIndex = 1;
            this.SubindexNameTB.Text = " ";
            this.SubindexNameTB.TextChanged += new System.EventHandler(this.SubindexNameTB_TextChanged);
            this.SubindexNameTB.MouseEnter += new System.EventHandler(this.SubindexNameTB_MouseEnter);
            this.SubindexNameTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(102, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Subindex Data Type";
            // 
            // SubindexDatatypeCB
            // 
            this.SubindexDatatypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubindexDatatypeCB.FormattingEnabled = true;
            this.SubindexDatatypeCB.Location = new System.Drawing.Point(6, 112);
            this.SubindexDatatypeCB.Name = "SubindexDatatypeCB";
            this.SubindexDatatypeCB.Size = new System.Drawing.Size(143, 21);
            this.SubindexDatatypeCB.TabIndex = 2;
            this.SubindexDatatypeCB.SelectedIndexChanged += new System.EventHandler(this.SubindexDatatypeCB_SelectedIndexChanged);
            this.SubindexDatatypeCB.MouseEnter += new System.EventHandler(this.SubindexDatatypeCB_MouseEnter);
            this.SubindexDatatypeCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // ArrLenLab
            // 
            this.ArrLenLab.AutoSize = true;
            this.ArrLenLab.Location = new System.Drawing.Point(6, 136);
            this.ArrLenLab.Name = "ArrLenLab";
            this.ArrLenLab.Size = new System.Drawing.Size(91, 13);
            this.ArrLenLab.TabIndex = 9;
            this.ArrLenLab.Text = ARR_LEN_LAB_ARRAY_SETTING;
            // 
            // ArrLenTB
            // 
            this.ArrLenTB.Location = new System.Drawing.Point(6, 152);
            this.ArrLenTB.Name = "ArrLenTB";
            this.ArrLenTB.Size = new System.Drawing.Size(143, 20);
            this.ArrLenTB.TabIndex = 3;
            this.ArrLenTB.Text = " ";
            this.ArrLenTB.TextChanged += new System.EventHandler(this.ArrLenTB_TextChanged);
            this.ArrLenTB.MouseEnter += new System.EventHandler(this.ArrLenTB_MouseEnter);
            this.ArrLenTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 175);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Item Info";
            // 
            // ItemInfoTB
            // 
            this.ItemInfoTB.Location = new System.Drawing.Point(6, 191);
            this.ItemInfoTB.Name = "ItemInfoTB";
            this.ItemInfoTB.Size = new System.Drawing.Size(143, 20);
            this.ItemInfoTB.TabIndex = 4;
            this.ItemInfoTB.Text = " ";
            this.ItemInfoTB.TextChanged += new System.EventHandler(this.ItemInfoTB_TextChanged);
            this.ItemInfoTB.MouseEnter += new System.EventHandler(this.ItemInfoTB_MouseEnter);
            this.ItemInfoTB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 214);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Total Object Size (bits)";
            // 
            // TotalObjectSizeTB
            // 
            this.TotalObjectSizeTB.Location = new System.Drawing.Point(6, 230);
            this.TotalObjectSizeTB.Name = "TotalObjectSizeTB";
            this.TotalObjectSizeTB.ReadOnly = true;
            this.TotalObjectSizeTB.Size = new System.Drawing.Size(143, 20);
            this.TotalObjectSizeTB.TabIndex = 5;
            // 
            // AccessFlagsGB
            // 
            this.AccessFlagsGB.Controls.Add(this.ReadPreopCB);
            this.AccessFlagsGB.Controls.Add(this.ReadSafeopCB);
            this.AccessFlagsGB.Controls.Add(this.ReadOpCB);
            this.AccessFlagsGB.Controls.Add(this.WritePreopCB);
            this.AccessFlagsGB.Controls.Add(this.WriteSafeopCB);
            this.AccessFlagsGB.Controls.Add(this.WriteOpCB);
            this.AccessFlagsGB.Controls.Add(this.RxPdoMappingCB);
            this.AccessFlagsGB.Controls.Add(this.TxPdoMappingCB);
            this.AccessFlagsGB.Controls.Add(this.BackupCB);
            this.AccessFlagsGB.Controls.Add(this.SettingsCB);
            this.AccessFlagsGB.Controls.Add(this.SafeInputsCB);
            this.AccessFlagsGB.Controls.Add(this.SafeOutputsCB);
            this.AccessFlagsGB.Controls.Add(this.SafeParameterCB);
            this.AccessFlagsGB.Location = new System.Drawing.Point(0, 318);
            this.AccessFlagsGB.Name = "AccessFlagsGB";
            this.AccessFlagsGB.Size = new System.Drawing.Size(346, 112);
            this.AccessFlagsGB.TabIndex = 3;
            this.AccessFlagsGB.TabStop = false;
            this.AccessFlagsGB.Text = "Subindex Access Flags";
            // 
            // ReadPreopCB
            // 
            this.ReadPreopCB.AutoSize = true;
            this.ReadPreopCB.Location = new System.Drawing.Point(6, 16);
            this.ReadPreopCB.Name = "ReadPreopCB";
            this.ReadPreopCB.Size = new System.Drawing.Size(100, 17);
            this.ReadPreopCB.TabIndex = 0;
            this.ReadPreopCB.UseVisualStyleBackColor = true;
            this.ReadPreopCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.ReadPreopCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.ReadPreopCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // ReadSafeopCB
            // 
            this.ReadSafeopCB.AutoSize = true;
            this.ReadSafeopCB.Location = new System.Drawing.Point(6, 34);
            this.ReadSafeopCB.Name = "ReadSafeopCB";
            this.ReadSafeopCB.Size = new System.Drawing.Size(100, 17);
            this.ReadSafeopCB.TabIndex = 1;
            this.ReadSafeopCB.UseVisualStyleBackColor = true;
            this.ReadSafeopCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.ReadSafeopCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.ReadSafeopCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // ReadOpCB
            // 
            this.ReadOpCB.AutoSize = true;
            this.ReadOpCB.Location = new System.Drawing.Point(6, 52);
            this.ReadOpCB.Name = "ReadOpCB";
            this.ReadOpCB.Size = new System.Drawing.Size(100, 17);
            this.ReadOpCB.TabIndex = 2;
            this.ReadOpCB.UseVisualStyleBackColor = true;
            this.ReadOpCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.ReadOpCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.ReadOpCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // WritePreopCB
            // 
            this.WritePreopCB.AutoSize = true;
            this.WritePreopCB.Location = new System.Drawing.Point(6, 70);
            this.WritePreopCB.Name = "WritePreopCB";
            this.WritePreopCB.Size = new System.Drawing.Size(100, 17);
            this.WritePreopCB.TabIndex = 3;
            this.WritePreopCB.UseVisualStyleBackColor = true;
            this.WritePreopCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.WritePreopCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.WritePreopCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // WriteSafeopCB
            // 
            this.WriteSafeopCB.AutoSize = true;
            this.WriteSafeopCB.Location = new System.Drawing.Point(6, 88);
            this.WriteSafeopCB.Name = "WriteSafeopCB";
            this.WriteSafeopCB.Size = new System.Drawing.Size(100, 17);
            this.WriteSafeopCB.TabIndex = 4;
            this.WriteSafeopCB.UseVisualStyleBackColor = true;
            this.WriteSafeopCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.WriteSafeopCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.WriteSafeopCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // WriteOpCB
            // 
            this.WriteOpCB.AutoSize = true;
            this.WriteOpCB.Location = new System.Drawing.Point(120, 16);
            this.WriteOpCB.Name = "WriteOpCB";
            this.WriteOpCB.Size = new System.Drawing.Size(100, 17);
            this.WriteOpCB.TabIndex = 5;
            this.WriteOpCB.UseVisualStyleBackColor = true;
            this.WriteOpCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.WriteOpCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.WriteOpCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // RxPdoMappingCB
            // 
            this.RxPdoMappingCB.AutoSize = true;
            this.RxPdoMappingCB.Location = new System.Drawing.Point(120, 34);
            this.RxPdoMappingCB.Name = "RxPdoMappingCB";
            this.RxPdoMappingCB.Size = new System.Drawing.Size(100, 17);
            this.RxPdoMappingCB.TabIndex = 6;
            this.RxPdoMappingCB.UseVisualStyleBackColor = true;
            this.RxPdoMappingCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.RxPdoMappingCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.RxPdoMappingCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // TxPdoMappingCB
            // 
            this.TxPdoMappingCB.AutoSize = true;
            this.TxPdoMappingCB.Location = new System.Drawing.Point(120, 52);
            this.TxPdoMappingCB.Name = "TxPdoMappingCB";
            this.TxPdoMappingCB.Size = new System.Drawing.Size(100, 17);
            this.TxPdoMappingCB.TabIndex = 7;
            this.TxPdoMappingCB.UseVisualStyleBackColor = true;
            this.TxPdoMappingCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.TxPdoMappingCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.TxPdoMappingCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // BackupCB
            // 
            this.BackupCB.AutoSize = true;
            this.BackupCB.Location = new System.Drawing.Point(120, 70);
            this.BackupCB.Name = "BackupCB";
            this.BackupCB.Size = new System.Drawing.Size(100, 17);
            this.BackupCB.TabIndex = 8;
            this.BackupCB.UseVisualStyleBackColor = true;
            this.BackupCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.BackupCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.BackupCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // SettingsCB
            // 
            this.SettingsCB.AutoSize = true;
            this.SettingsCB.Location = new System.Drawing.Point(120, 88);
            this.SettingsCB.Name = "SettingsCB";
            this.SettingsCB.Size = new System.Drawing.Size(100, 17);
            this.SettingsCB.TabIndex = 9;
            this.SettingsCB.UseVisualStyleBackColor = true;
            this.SettingsCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.SettingsCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.SettingsCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // SafeInputsCB
            // 
            this.SafeInputsCB.AutoSize = true;
            this.SafeInputsCB.Location = new System.Drawing.Point(234, 16);
            this.SafeInputsCB.Name = "SafeInputsCB";
            this.SafeInputsCB.Size = new System.Drawing.Size(100, 17);
            this.SafeInputsCB.TabIndex = 10;
            this.SafeInputsCB.UseVisualStyleBackColor = true;
            this.SafeInputsCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.SafeInputsCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.SafeInputsCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // SafeOutputsCB
            // 
            this.SafeOutputsCB.AutoSize = true;
            this.SafeOutputsCB.Location = new System.Drawing.Point(234, 34);
            this.SafeOutputsCB.Name = "SafeOutputsCB";
            this.SafeOutputsCB.Size = new System.Drawing.Size(100, 17);
            this.SafeOutputsCB.TabIndex = 11;
            this.SafeOutputsCB.UseVisualStyleBackColor = true;
            this.SafeOutputsCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.SafeOutputsCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.SafeOutputsCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // SafeParameterCB
            // 
            this.SafeParameterCB.AutoSize = true;
            this.SafeParameterCB.Location = new System.Drawing.Point(234, 52);
            this.SafeParameterCB.Name = "SafeParameterCB";
            this.SafeParameterCB.Size = new System.Drawing.Size(100, 17);
            this.SafeParameterCB.TabIndex = 12;
            this.SafeParameterCB.UseVisualStyleBackColor = true;
            this.SafeParameterCB.CheckedChanged += new System.EventHandler(this.AccessFlagCB_CheckedChanged);
            this.SafeParameterCB.MouseEnter += new System.EventHandler(this.AccessFlagCB_MouseEnter);
            this.SafeParameterCB.MouseLeave += new System.EventHandler(this.Control_MouseLeave);
            // 
            // SemiECATProfileUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.AccessFlagsGB);
            this.Controls.Add(this.SubindexInfoGB);
            this.Controls.Add(this.ObjectInfoGB);
            this.Controls.Add(this.groupBox1);
            this.Name = "SemiECATProfileUC";
            this.Size = new System.Drawing.Size(351, 453);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ObjectInfoGB.ResumeLayout(false);
            this.ObjectInfoGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ModuleNumNUD)).EndInit();
            this.SubindexInfoGB.ResumeLayout(false);
            this.SubindexInfoGB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubindexNUD)).EndInit();
            this.AccessFlagsGB.ResumeLayout(false);
            this.AccessFlagsGB.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        internal System.Windows.Forms.TextBox ItemIdTB;
        private System.Windows.Forms.GroupBox ObjectInfoGB;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.ComboBox ProfileNameCB;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ComboBox ObjectGroupCB;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.ComboBox ObjectDatatypeCB;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox ObjectIndexTB;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.TextBox ObjectNameTB;
        private System.Windows.Forms.Label label6;
        internal System.Windows.Forms.NumericUpDown ModuleNumNUD;
        private System.Windows.Forms.GroupBox SubindexInfoGB;
        private System.Windows.Forms.Label label7;
        internal System.Windows.Forms.NumericUpDown SubindexNUD;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.TextBox SubindexNameTB;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.ComboBox SubindexDatatypeCB;
        private System.Windows.Forms.Label ArrLenLab;
        internal System.Windows.Forms.TextBox ArrLenTB;
        private System.Windows.Forms.Label label10;
        internal System.Windows.Forms.TextBox ItemInfoTB;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox TotalObjectSizeTB;
        private System.Windows.Forms.GroupBox AccessFlagsGB;
        private System.Windows.Forms.CheckBox ReadPreopCB;
        private System.Windows.Forms.CheckBox ReadSafeopCB;
        private System.Windows.Forms.CheckBox ReadOpCB;
        private System.Windows.Forms.CheckBox WritePreopCB;
        private System.Windows.Forms.CheckBox WriteSafeopCB;
        private System.Windows.Forms.CheckBox WriteOpCB;
        private System.Windows.Forms.CheckBox RxPdoMappingCB;
        private System.Windows.Forms.CheckBox TxPdoMappingCB;
        private System.Windows.Forms.CheckBox BackupCB;
        private System.Windows.Forms.CheckBox SettingsCB;
        private System.Windows.Forms.CheckBox SafeInputsCB;
        private System.Windows.Forms.CheckBox SafeOutputsCB;
        private System.Windows.Forms.CheckBox SafeParameterCB;
    }
}
