namespace IoConfigurationUtil
{
    partial class EIPdeviceForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.VendorIdTB = new System.Windows.Forms.TextBox();
            this.DeviceTypeTB = new System.Windows.Forms.TextBox();
            this.ProductCodeTB = new System.Windows.Forms.TextBox();
            this.MajRevTB = new System.Windows.Forms.TextBox();
            this.MinRevTB = new System.Windows.Forms.TextBox();
            this.ProductNameTB = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DhcpCB = new System.Windows.Forms.ComboBox();
            this.AcdCB = new System.Windows.Forms.ComboBox();
            this.IpAddrTB = new System.Windows.Forms.TextBox();
            this.SubnetMaskTB = new System.Windows.Forms.TextBox();
            this.GatewayAddrTB = new System.Windows.Forms.TextBox();
            this.Dns1AddrTB = new System.Windows.Forms.TextBox();
            this.Dns2AddrTB = new System.Windows.Forms.TextBox();
            this.DomainNameTB = new System.Windows.Forms.TextBox();
            this.HostnameTB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.McastTtlTB = new System.Windows.Forms.TextBox();
            this.McastAllocCB = new System.Windows.Forms.ComboBox();
            this.MaxMcastAddrsTB = new System.Windows.Forms.TextBox();
            this.McastStartAddrTB = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.Port1SpeedCB = new System.Windows.Forms.ComboBox();
            this.Port2SpeedCB = new System.Windows.Forms.ComboBox();
            this.Port1DuplexCB = new System.Windows.Forms.ComboBox();
            this.Port2DuplexCB = new System.Windows.Forms.ComboBox();
            this.Port1AutoNegCB = new System.Windows.Forms.ComboBox();
            this.Port2AutoNegCB = new System.Windows.Forms.ComboBox();
            this.Port1LinkCB = new System.Windows.Forms.ComboBox();
            this.Port2LinkCB = new System.Windows.Forms.ComboBox();
            this.DlrCB = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.LoadDefaultBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.CommitBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DeviceIdTB);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(235, 63);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.VendorIdTB);
            this.groupBox2.Controls.Add(this.DeviceTypeTB);
            this.groupBox2.Controls.Add(this.ProductCodeTB);
            this.groupBox2.Controls.Add(this.MajRevTB);
            this.groupBox2.Controls.Add(this.MinRevTB);
            this.groupBox2.Controls.Add(this.ProductNameTB);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(12, 82);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(235, 207);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Product Information";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 102;
            this.label2.Text = "Vendor ID";
            // 
            // VendorIdTB
            // 
            this.VendorIdTB.Location = new System.Drawing.Point(9, 32);
            this.VendorIdTB.Name = "VendorIdTB";
            this.VendorIdTB.Size = new System.Drawing.Size(85, 20);
            this.VendorIdTB.TabIndex = 1;
            this.VendorIdTB.TextChanged += new System.EventHandler(this.VendorIdTB_TextChanged);
            this.VendorIdTB.MouseEnter += new System.EventHandler(this.VendorIdTB_MouseEnter);
            this.VendorIdTB.MouseLeave += new System.EventHandler(this.VendorIdTB_MouseLeave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 103;
            this.label3.Text = "Device Type";
            // 
            // DeviceTypeTB
            // 
            this.DeviceTypeTB.Location = new System.Drawing.Point(115, 32);
            this.DeviceTypeTB.Name = "DeviceTypeTB";
            this.DeviceTypeTB.Size = new System.Drawing.Size(84, 20);
            this.DeviceTypeTB.TabIndex = 2;
            this.DeviceTypeTB.TextChanged += new System.EventHandler(this.DeviceTypeTB_TextChanged);
            this.DeviceTypeTB.MouseEnter += new System.EventHandler(this.DeviceTypeTB_MouseEnter);
            this.DeviceTypeTB.MouseLeave += new System.EventHandler(this.DeviceTypeTB_MouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 104;
            this.label4.Text = "Product Code";
            // 
            // ProductCodeTB
            // 
            this.ProductCodeTB.Location = new System.Drawing.Point(9, 71);
            this.ProductCodeTB.Name = "ProductCodeTB";
            this.ProductCodeTB.Size = new System.Drawing.Size(85, 20);
            this.ProductCodeTB.TabIndex = 3;
            this.ProductCodeTB.TextChanged += new System.EventHandler(this.ProductCodeTB_TextChanged);
            this.ProductCodeTB.MouseEnter += new System.EventHandler(this.ProductCodeTB_MouseEnter);
            this.ProductCodeTB.MouseLeave += new System.EventHandler(this.ProductCodeTB_MouseLeave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 94);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(78, 13);
            this.label5.TabIndex = 105;
            this.label5.Text = "Major Revision";
            // 
            // MajRevTB
            // 
            this.MajRevTB.Location = new System.Drawing.Point(9, 110);
            this.MajRevTB.Name = "MajRevTB";
            this.MajRevTB.Size = new System.Drawing.Size(85, 20);
            this.MajRevTB.TabIndex = 4;
            this.MajRevTB.TextChanged += new System.EventHandler(this.MajRevTB_TextChanged);
            this.MajRevTB.MouseEnter += new System.EventHandler(this.MajRevTB_MouseEnter);
            this.MajRevTB.MouseLeave += new System.EventHandler(this.MajRevTB_MouseLeave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(113, 94);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 106;
            this.label6.Text = "Minor Revision";
            // 
            // MinRevTB
            // 
            this.MinRevTB.Location = new System.Drawing.Point(115, 110);
            this.MinRevTB.Name = "MinRevTB";
            this.MinRevTB.Size = new System.Drawing.Size(84, 20);
            this.MinRevTB.TabIndex = 5;
            this.MinRevTB.TextChanged += new System.EventHandler(this.MinRevTB_TextChanged);
            this.MinRevTB.MouseEnter += new System.EventHandler(this.MinRevTB_MouseEnter);
            this.MinRevTB.MouseLeave += new System.EventHandler(this.MinRevTB_MouseLeave);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 133);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 13);
            this.label7.TabIndex = 107;
            this.label7.Text = "Product Name";
            // 
            // ProductNameTB
            // 
            this.ProductNameTB.Location = new System.Drawing.Point(9, 149);
            this.ProductNameTB.Name = "ProductNameTB";
            this.ProductNameTB.Size = new System.Drawing.Size(205, 20);
            this.ProductNameTB.TabIndex = 6;
            this.ProductNameTB.TextChanged += new System.EventHandler(this.ProductNameTB_TextChanged);
            this.ProductNameTB.MouseEnter += new System.EventHandler(this.ProductNameTB_MouseEnter);
            this.ProductNameTB.MouseLeave += new System.EventHandler(this.ProductNameTB_MouseLeave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DhcpCB);
            this.groupBox3.Controls.Add(this.AcdCB);
            this.groupBox3.Controls.Add(this.IpAddrTB);
            this.groupBox3.Controls.Add(this.SubnetMaskTB);
            this.groupBox3.Controls.Add(this.GatewayAddrTB);
            this.groupBox3.Controls.Add(this.Dns1AddrTB);
            this.groupBox3.Controls.Add(this.Dns2AddrTB);
            this.groupBox3.Controls.Add(this.DomainNameTB);
            this.groupBox3.Controls.Add(this.HostnameTB);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label14);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Location = new System.Drawing.Point(253, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(238, 277);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "IPv4 Settings";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 13);
            this.label8.TabIndex = 108;
            this.label8.Text = "DHCP";
            // 
            // DhcpCB
            // 
            this.DhcpCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DhcpCB.FormattingEnabled = true;
            this.DhcpCB.Location = new System.Drawing.Point(9, 32);
            this.DhcpCB.Name = "DhcpCB";
            this.DhcpCB.Size = new System.Drawing.Size(95, 21);
            this.DhcpCB.TabIndex = 7;
            this.DhcpCB.SelectedIndexChanged += new System.EventHandler(this.DhcpCB_SelectedIndexChanged);
            this.DhcpCB.MouseEnter += new System.EventHandler(this.DhcpCB_MouseEnter);
            this.DhcpCB.MouseLeave += new System.EventHandler(this.DhcpCB_MouseLeave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(119, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(20, 13);
            this.label9.TabIndex = 109;
            this.label9.Text = "ACD";
            // 
            // AcdCB
            // 
            this.AcdCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AcdCB.FormattingEnabled = true;
            this.AcdCB.Location = new System.Drawing.Point(122, 32);
            this.AcdCB.Name = "AcdCB";
            this.AcdCB.Size = new System.Drawing.Size(95, 21);
            this.AcdCB.TabIndex = 8;
            this.AcdCB.SelectedIndexChanged += new System.EventHandler(this.AcdCB_SelectedIndexChanged);
            this.AcdCB.MouseEnter += new System.EventHandler(this.AcdCB_MouseEnter);
            this.AcdCB.MouseLeave += new System.EventHandler(this.AcdCB_MouseLeave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 55);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 13);
            this.label10.TabIndex = 110;
            this.label10.Text = "IP Address";
            // 
            // IpAddrTB
            // 
            this.IpAddrTB.Location = new System.Drawing.Point(9, 71);
            this.IpAddrTB.Name = "IpAddrTB";
            this.IpAddrTB.Size = new System.Drawing.Size(95, 20);
            this.IpAddrTB.TabIndex = 9;
            this.IpAddrTB.TextChanged += new System.EventHandler(this.IpAddrTB_TextChanged);
            this.IpAddrTB.MouseEnter += new System.EventHandler(this.IpAddrTB_MouseEnter);
            this.IpAddrTB.MouseLeave += new System.EventHandler(this.IpAddrTB_MouseLeave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(119, 55);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 111;
            this.label11.Text = "Subnet Mask";
            // 
            // SubnetMaskTB
            // 
            this.SubnetMaskTB.Location = new System.Drawing.Point(122, 71);
            this.SubnetMaskTB.Name = "SubnetMaskTB";
            this.SubnetMaskTB.Size = new System.Drawing.Size(95, 20);
            this.SubnetMaskTB.TabIndex = 10;
            this.SubnetMaskTB.TextChanged += new System.EventHandler(this.SubnetMaskTB_TextChanged);
            this.SubnetMaskTB.MouseEnter += new System.EventHandler(this.SubnetMaskTB_MouseEnter);
            this.SubnetMaskTB.MouseLeave += new System.EventHandler(this.SubnetMaskTB_MouseLeave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 94);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 13);
            this.label12.TabIndex = 112;
            this.label12.Text = "Gateway Address";
            // 
            // GatewayAddrTB
            // 
            this.GatewayAddrTB.Location = new System.Drawing.Point(9, 110);
            this.GatewayAddrTB.Name = "GatewayAddrTB";
            this.GatewayAddrTB.Size = new System.Drawing.Size(95, 20);
            this.GatewayAddrTB.TabIndex = 11;
            this.GatewayAddrTB.TextChanged += new System.EventHandler(this.GatewayAddrTB_TextChanged);
            this.GatewayAddrTB.MouseEnter += new System.EventHandler(this.GatewayAddrTB_MouseEnter);
            this.GatewayAddrTB.MouseLeave += new System.EventHandler(this.GatewayAddrTB_MouseLeave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(119, 94);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(72, 13);
            this.label13.TabIndex = 113;
            this.label13.Text = "DNS 1 Address";
            // 
            // Dns1AddrTB
            // 
            this.Dns1AddrTB.Location = new System.Drawing.Point(122, 110);
            this.Dns1AddrTB.Name = "Dns1AddrTB";
            this.Dns1AddrTB.Size = new System.Drawing.Size(95, 20);
            this.Dns1AddrTB.TabIndex = 12;
            this.Dns1AddrTB.TextChanged += new System.EventHandler(this.Dns1AddrTB_TextChanged);
            this.Dns1AddrTB.MouseEnter += new System.EventHandler(this.Dns1AddrTB_MouseEnter);
            this.Dns1AddrTB.MouseLeave += new System.EventHandler(this.Dns1AddrTB_MouseLeave);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 133);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(72, 13);
            this.label14.TabIndex = 114;
            this.label14.Text = "DNS 2 Address";
            // 
            // Dns2AddrTB
            // 
            this.Dns2AddrTB.Location = new System.Drawing.Point(9, 149);
            this.Dns2AddrTB.Name = "Dns2AddrTB";
            this.Dns2AddrTB.Size = new System.Drawing.Size(95, 20);
            this.Dns2AddrTB.TabIndex = 13;
            this.Dns2AddrTB.TextChanged += new System.EventHandler(this.Dns2AddrTB_TextChanged);
            this.Dns2AddrTB.MouseEnter += new System.EventHandler(this.Dns2AddrTB_MouseEnter);
            this.Dns2AddrTB.MouseLeave += new System.EventHandler(this.Dns2AddrTB_MouseLeave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 172);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 115;
            this.label15.Text = "Domain Name";
            // 
            // DomainNameTB
            // 
            this.DomainNameTB.Location = new System.Drawing.Point(9, 188);
            this.DomainNameTB.Name = "DomainNameTB";
            this.DomainNameTB.Size = new System.Drawing.Size(208, 20);
            this.DomainNameTB.TabIndex = 14;
            this.DomainNameTB.TextChanged += new System.EventHandler(this.DomainNameTB_TextChanged);
            this.DomainNameTB.MouseEnter += new System.EventHandler(this.DomainNameTB_MouseEnter);
            this.DomainNameTB.MouseLeave += new System.EventHandler(this.DomainNameTB_MouseLeave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 211);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(44, 13);
            this.label16.TabIndex = 116;
            this.label16.Text = "Hostname";
            // 
            // HostnameTB
            // 
            this.HostnameTB.Location = new System.Drawing.Point(9, 227);
            this.HostnameTB.Name = "HostnameTB";
            this.HostnameTB.Size = new System.Drawing.Size(208, 20);
            this.HostnameTB.TabIndex = 15;
            this.HostnameTB.TextChanged += new System.EventHandler(this.HostnameTB_TextChanged);
            this.HostnameTB.MouseEnter += new System.EventHandler(this.HostnameTB_MouseEnter);
            this.HostnameTB.MouseLeave += new System.EventHandler(this.HostnameTB_MouseLeave);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.McastTtlTB);
            this.groupBox4.Controls.Add(this.McastAllocCB);
            this.groupBox4.Controls.Add(this.MaxMcastAddrsTB);
            this.groupBox4.Controls.Add(this.McastStartAddrTB);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Location = new System.Drawing.Point(497, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(270, 102);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Multicast";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(67, 13);
            this.label17.TabIndex = 117;
            this.label17.Text = "Time To Live";
            // 
            // McastTtlTB
            // 
            this.McastTtlTB.Location = new System.Drawing.Point(9, 32);
            this.McastTtlTB.Name = "McastTtlTB";
            this.McastTtlTB.Size = new System.Drawing.Size(100, 20);
            this.McastTtlTB.TabIndex = 16;
            this.McastTtlTB.TextChanged += new System.EventHandler(this.McastTtlTB_TextChanged);
            this.McastTtlTB.MouseEnter += new System.EventHandler(this.McastTtlTB_MouseEnter);
            this.McastTtlTB.MouseLeave += new System.EventHandler(this.McastTtlTB_MouseLeave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(135, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(100, 13);
            this.label18.TabIndex = 118;
            this.label18.Text = "Allocation Control";
            // 
            // McastAllocCB
            // 
            this.McastAllocCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.McastAllocCB.FormattingEnabled = true;
            this.McastAllocCB.Location = new System.Drawing.Point(138, 32);
            this.McastAllocCB.Name = "McastAllocCB";
            this.McastAllocCB.Size = new System.Drawing.Size(100, 21);
            this.McastAllocCB.TabIndex = 17;
            this.McastAllocCB.SelectedIndexChanged += new System.EventHandler(this.McastAllocCB_SelectedIndexChanged);
            this.McastAllocCB.MouseEnter += new System.EventHandler(this.McastAllocCB_MouseEnter);
            this.McastAllocCB.MouseLeave += new System.EventHandler(this.McastAllocCB_MouseLeave);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 55);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(95, 13);
            this.label19.TabIndex = 119;
            this.label19.Text = "Maximum Addresses";
            // 
            // MaxMcastAddrsTB
            // 
            this.MaxMcastAddrsTB.Location = new System.Drawing.Point(9, 71);
            this.MaxMcastAddrsTB.Name = "MaxMcastAddrsTB";
            this.MaxMcastAddrsTB.Size = new System.Drawing.Size(100, 20);
            this.MaxMcastAddrsTB.TabIndex = 18;
            this.MaxMcastAddrsTB.TextChanged += new System.EventHandler(this.MaxMcastAddrsTB_TextChanged);
            this.MaxMcastAddrsTB.MouseEnter += new System.EventHandler(this.MaxMcastAddrsTB_MouseEnter);
            this.MaxMcastAddrsTB.MouseLeave += new System.EventHandler(this.MaxMcastAddrsTB_MouseLeave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(135, 55);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(72, 13);
            this.label20.TabIndex = 120;
            this.label20.Text = "Start Address";
            // 
            // McastStartAddrTB
            // 
            this.McastStartAddrTB.Location = new System.Drawing.Point(138, 71);
            this.McastStartAddrTB.Name = "McastStartAddrTB";
            this.McastStartAddrTB.Size = new System.Drawing.Size(100, 20);
            this.McastStartAddrTB.TabIndex = 19;
            this.McastStartAddrTB.TextChanged += new System.EventHandler(this.McastStartAddrTB_TextChanged);
            this.McastStartAddrTB.MouseEnter += new System.EventHandler(this.McastStartAddrTB_MouseEnter);
            this.McastStartAddrTB.MouseLeave += new System.EventHandler(this.McastStartAddrTB_MouseLeave);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.Port1SpeedCB);
            this.groupBox5.Controls.Add(this.Port2SpeedCB);
            this.groupBox5.Controls.Add(this.Port1DuplexCB);
            this.groupBox5.Controls.Add(this.Port2DuplexCB);
            this.groupBox5.Controls.Add(this.Port1AutoNegCB);
            this.groupBox5.Controls.Add(this.Port2AutoNegCB);
            this.groupBox5.Controls.Add(this.Port1LinkCB);
            this.groupBox5.Controls.Add(this.Port2LinkCB);
            this.groupBox5.Controls.Add(this.DlrCB);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.label23);
            this.groupBox5.Controls.Add(this.label24);
            this.groupBox5.Controls.Add(this.label25);
            this.groupBox5.Controls.Add(this.label26);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Location = new System.Drawing.Point(497, 120);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(270, 169);
            this.groupBox5.TabIndex = 4;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Ethernet Ports";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(108, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(33, 13);
            this.label21.TabIndex = 121;
            this.label21.Text = "Port 1";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(189, 16);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(33, 13);
            this.label22.TabIndex = 122;
            this.label22.Text = "Port 2";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 35);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(28, 13);
            this.label23.TabIndex = 123;
            this.label23.Text = "Speed";
            // 
            // Port1SpeedCB
            // 
            this.Port1SpeedCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port1SpeedCB.FormattingEnabled = true;
            this.Port1SpeedCB.Location = new System.Drawing.Point(108, 32);
            this.Port1SpeedCB.Name = "Port1SpeedCB";
            this.Port1SpeedCB.Size = new System.Drawing.Size(75, 21);
            this.Port1SpeedCB.TabIndex = 20;
            this.Port1SpeedCB.SelectedIndexChanged += new System.EventHandler(this.Port1SpeedCB_SelectedIndexChanged);
            this.Port1SpeedCB.MouseEnter += new System.EventHandler(this.Port1SpeedCB_MouseEnter);
            this.Port1SpeedCB.MouseLeave += new System.EventHandler(this.Port1SpeedCB_MouseLeave);
            // 
            // Port2SpeedCB
            // 
            this.Port2SpeedCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port2SpeedCB.FormattingEnabled = true;
            this.Port2SpeedCB.Location = new System.Drawing.Point(189, 32);
            this.Port2SpeedCB.Name = "Port2SpeedCB";
            this.Port2SpeedCB.Size = new System.Drawing.Size(75, 21);
            this.Port2SpeedCB.TabIndex = 21;
            this.Port2SpeedCB.SelectedIndexChanged += new System.EventHandler(this.Port2SpeedCB_SelectedIndexChanged);
            this.Port2SpeedCB.MouseEnter += new System.EventHandler(this.Port2SpeedCB_MouseEnter);
            this.Port2SpeedCB.MouseLeave += new System.EventHandler(this.Port2SpeedCB_MouseLeave);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 62);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(33, 13);
            this.label24.TabIndex = 124;
            this.label24.Text = "Duplex";
            // 
            // Port1DuplexCB
            // 
            this.Port1DuplexCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port1DuplexCB.FormattingEnabled = true;
            this.Port1DuplexCB.Location = new System.Drawing.Point(108, 59);
            this.Port1DuplexCB.Name = "Port1DuplexCB";
            this.Port1DuplexCB.Size = new System.Drawing.Size(75, 21);
            this.Port1DuplexCB.TabIndex = 22;
            this.Port1DuplexCB.SelectedIndexChanged += new System.EventHandler(this.Port1DuplexCB_SelectedIndexChanged);
            this.Port1DuplexCB.MouseEnter += new System.EventHandler(this.Port1DuplexCB_MouseEnter);
            this.Port1DuplexCB.MouseLeave += new System.EventHandler(this.Port1DuplexCB_MouseLeave);
            // 
            // Port2DuplexCB
            // 
            this.Port2DuplexCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port2DuplexCB.FormattingEnabled = true;
            this.Port2DuplexCB.Location = new System.Drawing.Point(189, 59);
            this.Port2DuplexCB.Name = "Port2DuplexCB";
            this.Port2DuplexCB.Size = new System.Drawing.Size(75, 21);
            this.Port2DuplexCB.TabIndex = 23;
            this.Port2DuplexCB.SelectedIndexChanged += new System.EventHandler(this.Port2DuplexCB_SelectedIndexChanged);
            this.Port2DuplexCB.MouseEnter += new System.EventHandler(this.Port2DuplexCB_MouseEnter);
            this.Port2DuplexCB.MouseLeave += new System.EventHandler(this.Port2DuplexCB_MouseLeave);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 89);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(89, 13);
            this.label25.TabIndex = 125;
            this.label25.Text = "Auto Negotiation";
            // 
            // Port1AutoNegCB
            // 
            this.Port1AutoNegCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port1AutoNegCB.FormattingEnabled = true;
            this.Port1AutoNegCB.Location = new System.Drawing.Point(108, 86);
            this.Port1AutoNegCB.Name = "Port1AutoNegCB";
            this.Port1AutoNegCB.Size = new System.Drawing.Size(75, 21);
            this.Port1AutoNegCB.TabIndex = 24;
            this.Port1AutoNegCB.SelectedIndexChanged += new System.EventHandler(this.Port1AutoNegCB_SelectedIndexChanged);
            this.Port1AutoNegCB.MouseEnter += new System.EventHandler(this.Port1AutoNegCB_MouseEnter);
            this.Port1AutoNegCB.MouseLeave += new System.EventHandler(this.Port1AutoNegCB_MouseLeave);
            // 
            // Port2AutoNegCB
            // 
            this.Port2AutoNegCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port2AutoNegCB.FormattingEnabled = true;
            this.Port2AutoNegCB.Location = new System.Drawing.Point(189, 86);
            this.Port2AutoNegCB.Name = "Port2AutoNegCB";
            this.Port2AutoNegCB.Size = new System.Drawing.Size(75, 21);
            this.Port2AutoNegCB.TabIndex = 25;
            this.Port2AutoNegCB.SelectedIndexChanged += new System.EventHandler(this.Port2AutoNegCB_SelectedIndexChanged);
            this.Port2AutoNegCB.MouseEnter += new System.EventHandler(this.Port2AutoNegCB_MouseEnter);
            this.Port2AutoNegCB.MouseLeave += new System.EventHandler(this.Port2AutoNegCB_MouseLeave);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 116);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(89, 13);
            this.label26.TabIndex = 126;
            this.label26.Text = "Link Admin State";
            // 
            // Port1LinkCB
            // 
            this.Port1LinkCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port1LinkCB.FormattingEnabled = true;
            this.Port1LinkCB.Location = new System.Drawing.Point(108, 113);
            this.Port1LinkCB.Name = "Port1LinkCB";
            this.Port1LinkCB.Size = new System.Drawing.Size(75, 21);
            this.Port1LinkCB.TabIndex = 26;
            this.Port1LinkCB.SelectedIndexChanged += new System.EventHandler(this.Port1LinkCB_SelectedIndexChanged);
            this.Port1LinkCB.MouseEnter += new System.EventHandler(this.Port1LinkCB_MouseEnter);
            this.Port1LinkCB.MouseLeave += new System.EventHandler(this.Port1LinkCB_MouseLeave);
            // 
            // Port2LinkCB
            // 
            this.Port2LinkCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port2LinkCB.FormattingEnabled = true;
            this.Port2LinkCB.Location = new System.Drawing.Point(189, 113);
            this.Port2LinkCB.Name = "Port2LinkCB";
            this.Port2LinkCB.Size = new System.Drawing.Size(75, 21);
            this.Port2LinkCB.TabIndex = 27;
            this.Port2LinkCB.SelectedIndexChanged += new System.EventHandler(this.Port2LinkCB_SelectedIndexChanged);
            this.Port2LinkCB.MouseEnter += new System.EventHandler(this.Port2LinkCB_MouseEnter);
            this.Port2LinkCB.MouseLeave += new System.EventHandler(this.Port2LinkCB_MouseLeave);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(6, 143);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(20, 13);
            this.label27.TabIndex = 127;
            this.label27.Text = "DLR";
            // 
            // DlrCB
            // 
            this.DlrCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DlrCB.FormattingEnabled = true;
            this.DlrCB.Location = new System.Drawing.Point(108, 140);
            this.DlrCB.Name = "DlrCB";
            this.DlrCB.Size = new System.Drawing.Size(75, 21);
            this.DlrCB.TabIndex = 28;
            this.DlrCB.SelectedIndexChanged += new System.EventHandler(this.DlrCB_SelectedIndexChanged);
            this.DlrCB.MouseEnter += new System.EventHandler(this.DlrCB_MouseEnter);
            this.DlrCB.MouseLeave += new System.EventHandler(this.DlrCB_MouseLeave);
            // 
            // LoadDefaultBut
            // 
            this.LoadDefaultBut.Location = new System.Drawing.Point(12, 297);
            this.LoadDefaultBut.Name = "LoadDefaultBut";
            this.LoadDefaultBut.Size = new System.Drawing.Size(113, 23);
            this.LoadDefaultBut.TabIndex = 29;
            this.LoadDefaultBut.Text = "Load Default Device";
            this.LoadDefaultBut.UseVisualStyleBackColor = true;
            this.LoadDefaultBut.Click += new System.EventHandler(this.LoadDefaultBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(611, 297);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 30;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            // 
            // CommitBut
            // 
            this.CommitBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommitBut.Location = new System.Drawing.Point(692, 297);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 31;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            this.CommitBut.Click += new System.EventHandler(this.CommitBut_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 330);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(779, 22);
            this.statusStrip1.TabIndex = 42;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // EIPdeviceForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(779, 352);
            this.ControlBox = false;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.LoadDefaultBut);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EIPdeviceForm";
            this.ShowInTaskbar = false;
            this.Text = "EtherNet/IP Device";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EIPdeviceForm_FormClosing);
            this.Load += new System.EventHandler(this.EIPdeviceForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DeviceIdTB;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox VendorIdTB;
        private System.Windows.Forms.TextBox DeviceTypeTB;
        private System.Windows.Forms.TextBox ProductCodeTB;
        private System.Windows.Forms.TextBox MajRevTB;
        private System.Windows.Forms.TextBox MinRevTB;
        private System.Windows.Forms.TextBox ProductNameTB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox DhcpCB;
        private System.Windows.Forms.ComboBox AcdCB;
        private System.Windows.Forms.TextBox IpAddrTB;
        private System.Windows.Forms.TextBox SubnetMaskTB;
        private System.Windows.Forms.TextBox GatewayAddrTB;
        private System.Windows.Forms.TextBox Dns1AddrTB;
        private System.Windows.Forms.TextBox Dns2AddrTB;
        private System.Windows.Forms.TextBox DomainNameTB;
        private System.Windows.Forms.TextBox HostnameTB;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox McastTtlTB;
        private System.Windows.Forms.ComboBox McastAllocCB;
        private System.Windows.Forms.TextBox MaxMcastAddrsTB;
        private System.Windows.Forms.TextBox McastStartAddrTB;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox Port1SpeedCB;
        private System.Windows.Forms.ComboBox Port2SpeedCB;
        private System.Windows.Forms.ComboBox Port1DuplexCB;
        private System.Windows.Forms.ComboBox Port2DuplexCB;
        private System.Windows.Forms.ComboBox Port1AutoNegCB;
        private System.Windows.Forms.ComboBox Port2AutoNegCB;
        private System.Windows.Forms.ComboBox Port1LinkCB;
        private System.Windows.Forms.ComboBox Port2LinkCB;
        private System.Windows.Forms.ComboBox DlrCB;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button LoadDefaultBut;
        private System.Windows.Forms.Button CancelBut;
        private System.Windows.Forms.Button CommitBut;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ErrorTipLabel;
    }
}
