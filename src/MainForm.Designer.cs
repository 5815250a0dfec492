namespace IoConfigurationUtil
{
    partial class MainForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // The three trees start with the six protocol root nodes, in ProtocolType order: every
            // Nodes[0..5] lookup and every (ProtocolType)node.Index cast relies on it.
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode(PB_NAME);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode(PN_NAME);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode(EIP_NAME);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode(MB_NAME);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode(ECAT_NAME);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode(PLINK_NAME);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode(PB_NAME);
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode(PN_NAME);
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode(EIP_NAME);
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode(MB_NAME);
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode(ECAT_NAME);
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode(PLINK_NAME);
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode(PB_NAME);
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode(PN_NAME);
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode(EIP_NAME);
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode(MB_NAME);
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode(ECAT_NAME);
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode(PLINK_NAME);
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.closeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.importFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.templateFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.databaseReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectObjectsToExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSelectedObjectsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.binaryConfigurationFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jTAGableConfigurationFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bootloadableConfigurationFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sRECconfigurationFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.OpenDBbut = new System.Windows.Forms.ToolStripButton();
            this.SaveDBbutton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.AddBut = new System.Windows.Forms.ToolStripSplitButton();
            this.deviceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.itemToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.basketToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ImportBut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportDBreportBut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.SelectObjectsForExportBut = new System.Windows.Forms.ToolStripButton();
            this.StopSelectingBut = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ExportBut = new System.Windows.Forms.ToolStripSplitButton();
            this.exportBinaryFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportLOADFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportELFFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSRECFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TemplateFileBut = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.DeviceTabPage = new System.Windows.Forms.TabPage();
            this.DeviceTreeView = new System.Windows.Forms.TreeView();
            this.AddDevBut = new System.Windows.Forms.Button();
            this.EditDevBut = new System.Windows.Forms.Button();
            this.DeleteDevBut = new System.Windows.Forms.Button();
            this.DevExtBut = new System.Windows.Forms.Button();
            this.ItemTabPage = new System.Windows.Forms.TabPage();
            this.ItemTreeView = new System.Windows.Forms.TreeView();
            this.AddItemBut = new System.Windows.Forms.Button();
            this.EditItemBut = new System.Windows.Forms.Button();
            this.DeleteItemBut = new System.Windows.Forms.Button();
            this.BasketTabPage = new System.Windows.Forms.TabPage();
            this.BasketTreeView = new System.Windows.Forms.TreeView();
            this.AddBasketBut = new System.Windows.Forms.Button();
            this.EditBasketBut = new System.Windows.Forms.Button();
            this.DeleteBasketBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusGuidLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusGuid = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusExportTagLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusExportTag = new System.Windows.Forms.ToolStripStatusLabel();
            this.ObjectTreeViewContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.extensionsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.DeviceTabPage.SuspendLayout();
            this.ItemTabPage.SuspendLayout();
            this.BasketTabPage.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.ObjectTreeViewContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.exportToolStripMenuItem1,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(760, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem1,
            this.saveToolStripMenuItem1,
            this.saveAsToolStripMenuItem1,
            this.closeToolStripMenuItem1,
            this.importFileToolStripMenuItem,
            this.templateFileToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem1
            // 
            this.openToolStripMenuItem1.Name = "openToolStripMenuItem1";
            this.openToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.openToolStripMenuItem1.Text = "&Open...";
            this.openToolStripMenuItem1.Click += new System.EventHandler(this.openToolStripMenuItem1_Click);
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.saveToolStripMenuItem1.Text = "&Save";
            this.saveToolStripMenuItem1.Click += new System.EventHandler(this.saveToolStripMenuItem1_Click);
            // 
            // saveAsToolStripMenuItem1
            // 
            this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
            this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.saveAsToolStripMenuItem1.Text = "Save &As...";
            this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveAsToolStripMenuItem1_Click);
            // 
            // closeToolStripMenuItem1
            // 
            this.closeToolStripMenuItem1.Name = "closeToolStripMenuItem1";
            this.closeToolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.closeToolStripMenuItem1.Text = "&Close";
            this.closeToolStripMenuItem1.Click += new System.EventHandler(this.closeToolStripMenuItem1_Click);
            // 
            // importFileToolStripMenuItem
            // 
            this.importFileToolStripMenuItem.Name = "importFileToolStripMenuItem";
            this.importFileToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.importFileToolStripMenuItem.Text = "&Import File...";
            this.importFileToolStripMenuItem.Click += new System.EventHandler(this.importFileToolStripMenuItem_Click);
            // 
            // templateFileToolStripMenuItem
            // 
            this.templateFileToolStripMenuItem.Name = "templateFileToolStripMenuItem";
            this.templateFileToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.templateFileToolStripMenuItem.Text = "&Template File...";
            this.templateFileToolStripMenuItem.Click += new System.EventHandler(this.templateFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // defaultToolStripMenuItem
            // 
            this.defaultToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem2,
            this.itemToolStripMenuItem2});
            this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
            this.defaultToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.defaultToolStripMenuItem.Text = "&Default";
            // 
            // deviceToolStripMenuItem2
            // 
            this.deviceToolStripMenuItem2.Name = "deviceToolStripMenuItem2";
            this.deviceToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.deviceToolStripMenuItem2.Text = "&Device...";
            this.deviceToolStripMenuItem2.Click += new System.EventHandler(this.deviceToolStripMenuItem2_Click);
            // 
            // itemToolStripMenuItem2
            // 
            this.itemToolStripMenuItem2.Name = "itemToolStripMenuItem2";
            this.itemToolStripMenuItem2.Size = new System.Drawing.Size(152, 22);
            this.itemToolStripMenuItem2.Text = "&Item...";
            this.itemToolStripMenuItem2.Click += new System.EventHandler(this.itemToolStripMenuItem2_Click);
            // 
            // exportToolStripMenuItem1
            // 
            this.exportToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.databaseReportToolStripMenuItem,
            this.selectObjectsToExportToolStripMenuItem,
            this.exportSelectedObjectsToolStripMenuItem});
            this.exportToolStripMenuItem1.Name = "exportToolStripMenuItem1";
            this.exportToolStripMenuItem1.Size = new System.Drawing.Size(53, 20);
            this.exportToolStripMenuItem1.Text = "E&xport";
            // 
            // databaseReportToolStripMenuItem
            // 
            this.databaseReportToolStripMenuItem.Name = "databaseReportToolStripMenuItem";
            this.databaseReportToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.databaseReportToolStripMenuItem.Text = "Database &Report...";
            this.databaseReportToolStripMenuItem.Click += new System.EventHandler(this.databaseReportToolStripMenuItem_Click);
            // 
            // selectObjectsToExportToolStripMenuItem
            // 
            this.selectObjectsToExportToolStripMenuItem.Name = "selectObjectsToExportToolStripMenuItem";
            this.selectObjectsToExportToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.selectObjectsToExportToolStripMenuItem.Text = "Select Objects to Export...";
            this.selectObjectsToExportToolStripMenuItem.Click += new System.EventHandler(this.selectObjectsToExportToolStripMenuItem_Click);
            // 
            // exportSelectedObjectsToolStripMenuItem
            // 
            this.exportSelectedObjectsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.binaryConfigurationFileToolStripMenuItem,
            this.jTAGableConfigurationFileToolStripMenuItem,
            this.bootloadableConfigurationFileToolStripMenuItem,
            this.sRECconfigurationFileToolStripMenuItem});
            this.exportSelectedObjectsToolStripMenuItem.Enabled = false;
            this.exportSelectedObjectsToolStripMenuItem.Name = "exportSelectedObjectsToolStripMenuItem";
            this.exportSelectedObjectsToolStripMenuItem.Size = new System.Drawing.Size(210, 22);
            this.exportSelectedObjectsToolStripMenuItem.Text = "Export Selected Objects";
            // 
            // binaryConfigurationFileToolStripMenuItem
            // 
            this.binaryConfigurationFileToolStripMenuItem.Name = "binaryConfigurationFileToolStripMenuItem";
            this.binaryConfigurationFileToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.binaryConfigurationFileToolStripMenuItem.Text = "Binary Configuration File...";
            this.binaryConfigurationFileToolStripMenuItem.Click += new System.EventHandler(this.binaryConfigurationFileToolStripMenuItem_Click);
            // 
            // jTAGableConfigurationFileToolStripMenuItem
            // 
            this.jTAGableConfigurationFileToolStripMenuItem.Name = "jTAGableConfigurationFileToolStripMenuItem";
            this.jTAGableConfigurationFileToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.jTAGableConfigurationFileToolStripMenuItem.Text = "JTAG-able Configuration File (ELF)...";
            this.jTAGableConfigurationFileToolStripMenuItem.Click += new System.EventHandler(this.jTAGableConfigurationFileToolStripMenuItem_Click);
            // 
            // bootloadableConfigurationFileToolStripMenuItem
            // 
            this.bootloadableConfigurationFileToolStripMenuItem.Name = "bootloadableConfigurationFileToolStripMenuItem";
            this.bootloadableConfigurationFileToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.bootloadableConfigurationFileToolStripMenuItem.Text = "Bootloadable Configuration File (LOAD)...";
            this.bootloadableConfigurationFileToolStripMenuItem.Click += new System.EventHandler(this.bootloadableConfigurationFileToolStripMenuItem_Click);
            // 
            // sRECconfigurationFileToolStripMenuItem
            // 
            this.sRECconfigurationFileToolStripMenuItem.Name = "sRECconfigurationFileToolStripMenuItem";
            this.sRECconfigurationFileToolStripMenuItem.Size = new System.Drawing.Size(280, 22);
            this.sRECconfigurationFileToolStripMenuItem.Text = "SREC Configuration File...";
            this.sRECconfigurationFileToolStripMenuItem.Click += new System.EventHandler(this.sRECconfigurationFileToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem1.Text = "&About...";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem1_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenDBbut,
            this.SaveDBbutton,
            this.toolStripSeparator,
            this.AddBut,
            this.toolStripSeparator2,
            this.ImportBut,
            this.toolStripSeparator5,
            this.ExportDBreportBut,
            this.toolStripSeparator3,
            this.SelectObjectsForExportBut,
            this.StopSelectingBut,
            this.toolStripSeparator6,
            this.ExportBut,
            this.toolStripSeparator4,
            this.TemplateFileBut});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(760, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // OpenDBbut
            // 
            this.OpenDBbut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.OpenDBbut.Name = "OpenDBbut";
            this.OpenDBbut.Size = new System.Drawing.Size(40, 22);
            this.OpenDBbut.Text = "Open";
            this.OpenDBbut.ToolTipText = "Open a database";
            this.OpenDBbut.Click += new System.EventHandler(this.OpenDBbut_Click);
            // 
            // SaveDBbutton
            // 
            this.SaveDBbutton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SaveDBbutton.Name = "SaveDBbutton";
            this.SaveDBbutton.Size = new System.Drawing.Size(35, 22);
            this.SaveDBbutton.Text = "Save";
            this.SaveDBbutton.ToolTipText = "Save the database";
            this.SaveDBbutton.Click += new System.EventHandler(this.SaveDBbutton_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // AddBut
            // 
            this.AddBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.AddBut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deviceToolStripMenuItem1,
            this.itemToolStripMenuItem1,
            this.basketToolStripMenuItem});
            this.AddBut.Name = "AddBut";
            this.AddBut.Size = new System.Drawing.Size(84, 22);
            this.AddBut.Text = "Add Device";
            this.AddBut.ButtonClick += new System.EventHandler(this.AddBut_ButtonClick);
            // 
            // deviceToolStripMenuItem1
            // 
            this.deviceToolStripMenuItem1.Checked = true;
            this.deviceToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.deviceToolStripMenuItem1.Name = "deviceToolStripMenuItem1";
            this.deviceToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.deviceToolStripMenuItem1.Text = "Device";
            this.deviceToolStripMenuItem1.Click += new System.EventHandler(this.deviceToolStripMenuItem1_Click);
            // 
            // itemToolStripMenuItem1
            // 
            this.itemToolStripMenuItem1.Name = "itemToolStripMenuItem1";
            this.itemToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.itemToolStripMenuItem1.Text = "Item";
            this.itemToolStripMenuItem1.Click += new System.EventHandler(this.itemToolStripMenuItem1_Click);
            // 
            // basketToolStripMenuItem
            // 
            this.basketToolStripMenuItem.Name = "basketToolStripMenuItem";
            this.basketToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.basketToolStripMenuItem.Text = "Basket";
            this.basketToolStripMenuItem.Click += new System.EventHandler(this.basketToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // ImportBut
            // 
            this.ImportBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ImportBut.Name = "ImportBut";
            this.ImportBut.Size = new System.Drawing.Size(47, 22);
            this.ImportBut.Text = "Import";
            this.ImportBut.ToolTipText = "Import a configuration file";
            this.ImportBut.Click += new System.EventHandler(this.ImportBut_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // ExportDBreportBut
            // 
            this.ExportDBreportBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ExportDBreportBut.Name = "ExportDBreportBut";
            this.ExportDBreportBut.Size = new System.Drawing.Size(46, 22);
            this.ExportDBreportBut.Text = "Report";
            this.ExportDBreportBut.ToolTipText = "Export a database report";
            this.ExportDBreportBut.Click += new System.EventHandler(this.ExportDBreportBut_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // SelectObjectsForExportBut
            // 
            this.SelectObjectsForExportBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SelectObjectsForExportBut.Name = "SelectObjectsForExportBut";
            this.SelectObjectsForExportBut.Size = new System.Drawing.Size(42, 22);
            this.SelectObjectsForExportBut.Text = "Select";
            this.SelectObjectsForExportBut.ToolTipText = "Select objects to export";
            this.SelectObjectsForExportBut.Click += new System.EventHandler(this.SelectObjectsForExportBut_Click);
            // 
            // StopSelectingBut
            // 
            this.StopSelectingBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.StopSelectingBut.Enabled = false;
            this.StopSelectingBut.Name = "StopSelectingBut";
            this.StopSelectingBut.Size = new System.Drawing.Size(85, 22);
            this.StopSelectingBut.Text = "Stop Selecting";
            this.StopSelectingBut.ToolTipText = "Stop selecting objects to export";
            this.StopSelectingBut.Click += new System.EventHandler(this.StopSelectingBut_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // ExportBut
            // 
            this.ExportBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ExportBut.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportBinaryFileToolStripMenuItem,
            this.exportLOADFileToolStripMenuItem,
            this.exportELFFileToolStripMenuItem,
            this.exportSRECFileToolStripMenuItem});
            this.ExportBut.Enabled = false;
            this.ExportBut.Name = "ExportBut";
            this.ExportBut.Size = new System.Drawing.Size(122, 22);
            this.ExportBut.Text = "Export Binary File";
            this.ExportBut.ButtonClick += new System.EventHandler(this.ExportBut_ButtonClick);
            // 
            // exportBinaryFileToolStripMenuItem
            // 
            this.exportBinaryFileToolStripMenuItem.Checked = true;
            this.exportBinaryFileToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.exportBinaryFileToolStripMenuItem.Name = "exportBinaryFileToolStripMenuItem";
            this.exportBinaryFileToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exportBinaryFileToolStripMenuItem.Text = "Export Binary File";
            this.exportBinaryFileToolStripMenuItem.Click += new System.EventHandler(this.exportBinaryFileToolStripMenuItem_Click);
            // 
            // exportLOADFileToolStripMenuItem
            // 
            this.exportLOADFileToolStripMenuItem.Name = "exportLOADFileToolStripMenuItem";
            this.exportLOADFileToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exportLOADFileToolStripMenuItem.Text = "Export Load File";
            this.exportLOADFileToolStripMenuItem.Click += new System.EventHandler(this.exportLOADFileToolStripMenuItem_Click);
            // 
            // exportELFFileToolStripMenuItem
            // 
            this.exportELFFileToolStripMenuItem.Name = "exportELFFileToolStripMenuItem";
            this.exportELFFileToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exportELFFileToolStripMenuItem.Text = "Export ELF File";
            this.exportELFFileToolStripMenuItem.Click += new System.EventHandler(this.exportELFFileToolStripMenuItem_Click);
            // 
            // exportSRECFileToolStripMenuItem
            // 
            this.exportSRECFileToolStripMenuItem.Name = "exportSRECFileToolStripMenuItem";
            this.exportSRECFileToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exportSRECFileToolStripMenuItem.Text = "Export SREC File";
            this.exportSRECFileToolStripMenuItem.Click += new System.EventHandler(this.exportSRECFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // TemplateFileBut
            // 
            this.TemplateFileBut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TemplateFileBut.Name = "TemplateFileBut";
            this.TemplateFileBut.Size = new System.Drawing.Size(83, 22);
            this.TemplateFileBut.Text = "Template File";
            this.TemplateFileBut.ToolTipText = "Select the EtherCAT template file";
            this.TemplateFileBut.Click += new System.EventHandler(this.TemplateFileBut_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.DeviceTabPage);
            this.tabControl1.Controls.Add(this.ItemTabPage);
            this.tabControl1.Controls.Add(this.BasketTabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 49);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(760, 490);
            this.tabControl1.TabIndex = 2;
            // 
            // DeviceTabPage
            // 
            this.DeviceTabPage.Controls.Add(this.DeviceTreeView);
            this.DeviceTabPage.Controls.Add(this.AddDevBut);
            this.DeviceTabPage.Controls.Add(this.EditDevBut);
            this.DeviceTabPage.Controls.Add(this.DeleteDevBut);
            this.DeviceTabPage.Controls.Add(this.DevExtBut);
            this.DeviceTabPage.Location = new System.Drawing.Point(4, 22);
            this.DeviceTabPage.Name = "DeviceTabPage";
            this.DeviceTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.DeviceTabPage.Size = new System.Drawing.Size(752, 464);
            this.DeviceTabPage.TabIndex = 0;
            this.DeviceTabPage.Text = "Devices";
            this.DeviceTabPage.UseVisualStyleBackColor = true;
            // 
            // DeviceTreeView
            // 
            this.DeviceTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DeviceTreeView.HideSelection = false;
            this.DeviceTreeView.Location = new System.Drawing.Point(6, 6);
            this.DeviceTreeView.Name = "DeviceTreeView";
            treeNode1.Name = "PBdeviceNode";
            treeNode1.Text = PB_NAME;
            treeNode2.Name = "PNdeviceNode";
            treeNode2.Text = PN_NAME;
            treeNode3.Name = "EIPdeviceNode";
            treeNode3.Text = EIP_NAME;
            treeNode4.Name = "MBdeviceNode";
            treeNode4.Text = MB_NAME;
            treeNode5.Name = "ECATdeviceNode";
            treeNode5.Text = ECAT_NAME;
            treeNode6.Name = "PLINKdeviceNode";
            treeNode6.Text = PLINK_NAME;
            this.DeviceTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            this.DeviceTreeView.Size = new System.Drawing.Size(633, 452);
            this.DeviceTreeView.TabIndex = 0;
            this.DeviceTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.DeviceTreeView_AfterCheck);
            this.DeviceTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.DeviceTreeView_BeforeCollapse);
            this.DeviceTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.DeviceTreeView_BeforeExpand);
            this.DeviceTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.DeviceTreeView_AfterSelect);
            this.DeviceTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DeviceTreeView_MouseUp);
            // 
            // AddDevBut
            // 
            this.AddDevBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddDevBut.Location = new System.Drawing.Point(645, 6);
            this.AddDevBut.Name = "AddDevBut";
            this.AddDevBut.Size = new System.Drawing.Size(101, 23);
            this.AddDevBut.TabIndex = 1;
            this.AddDevBut.Text = "Add...";
            this.AddDevBut.UseVisualStyleBackColor = true;
            this.AddDevBut.Click += new System.EventHandler(this.AddDevBut_Click);
            // 
            // EditDevBut
            // 
            this.EditDevBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditDevBut.Location = new System.Drawing.Point(645, 35);
            this.EditDevBut.Name = "EditDevBut";
            this.EditDevBut.Size = new System.Drawing.Size(101, 23);
            this.EditDevBut.TabIndex = 2;
            this.EditDevBut.Text = "Edit...";
            this.EditDevBut.UseVisualStyleBackColor = true;
            this.EditDevBut.Click += new System.EventHandler(this.EditDevBut_Click);
            // 
            // DeleteDevBut
            // 
            this.DeleteDevBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteDevBut.Location = new System.Drawing.Point(645, 64);
            this.DeleteDevBut.Name = "DeleteDevBut";
            this.DeleteDevBut.Size = new System.Drawing.Size(101, 23);
            this.DeleteDevBut.TabIndex = 3;
            this.DeleteDevBut.Text = "Delete";
            this.DeleteDevBut.UseVisualStyleBackColor = true;
            this.DeleteDevBut.Click += new System.EventHandler(this.DeleteDevBut_Click);
            // 
            // DevExtBut
            // 
            this.DevExtBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DevExtBut.Enabled = false;
            this.DevExtBut.Location = new System.Drawing.Point(645, 93);
            this.DevExtBut.Name = "DevExtBut";
            this.DevExtBut.Size = new System.Drawing.Size(101, 23);
            this.DevExtBut.TabIndex = 4;
            this.DevExtBut.Text = "Extensions...";
            this.DevExtBut.UseVisualStyleBackColor = true;
            this.DevExtBut.Click += new System.EventHandler(this.DevExtBut_Click);
            // 
            // ItemTabPage
            // 
            this.ItemTabPage.Controls.Add(this.ItemTreeView);
            this.ItemTabPage.Controls.Add(this.AddItemBut);
            this.ItemTabPage.Controls.Add(this.EditItemBut);
            this.ItemTabPage.Controls.Add(this.DeleteItemBut);
            this.ItemTabPage.Location = new System.Drawing.Point(4, 22);
            this.ItemTabPage.Name = "ItemTabPage";
            this.ItemTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ItemTabPage.Size = new System.Drawing.Size(752, 464);
            this.ItemTabPage.TabIndex = 1;
            this.ItemTabPage.Text = "Items";
            this.ItemTabPage.UseVisualStyleBackColor = true;
            // 
            // ItemTreeView
            // 
            this.ItemTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemTreeView.HideSelection = false;
            this.ItemTreeView.Location = new System.Drawing.Point(6, 6);
            this.ItemTreeView.Name = "ItemTreeView";
            treeNode7.Name = "PBitemNode";
            treeNode7.Text = PB_NAME;
            treeNode8.Name = "PNitemNode";
            treeNode8.Text = PN_NAME;
            treeNode9.Name = "EIPitemNode";
            treeNode9.Text = EIP_NAME;
            treeNode10.Name = "MBitemNode";
            treeNode10.Text = MB_NAME;
            treeNode11.Name = "ECATitemNode";
            treeNode11.Text = ECAT_NAME;
            treeNode12.Name = "PLINKitemNode";
            treeNode12.Text = PLINK_NAME;
            this.ItemTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12});
            this.ItemTreeView.Size = new System.Drawing.Size(633, 452);
            this.ItemTreeView.TabIndex = 0;
            this.ItemTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.ItemTreeView_AfterCheck);
            this.ItemTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.ItemTreeView_BeforeCollapse);
            this.ItemTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.ItemTreeView_BeforeExpand);
            this.ItemTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ItemTreeView_MouseUp);
            // 
            // AddItemBut
            // 
            this.AddItemBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddItemBut.Location = new System.Drawing.Point(645, 6);
            this.AddItemBut.Name = "AddItemBut";
            this.AddItemBut.Size = new System.Drawing.Size(101, 23);
            this.AddItemBut.TabIndex = 1;
            this.AddItemBut.Text = "Add...";
            this.AddItemBut.UseVisualStyleBackColor = true;
            this.AddItemBut.Click += new System.EventHandler(this.AddItemBut_Click);
            // 
            // EditItemBut
            // 
            this.EditItemBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditItemBut.Location = new System.Drawing.Point(645, 35);
            this.EditItemBut.Name = "EditItemBut";
            this.EditItemBut.Size = new System.Drawing.Size(101, 23);
            this.EditItemBut.TabIndex = 2;
            this.EditItemBut.Text = "Edit...";
            this.EditItemBut.UseVisualStyleBackColor = true;
            this.EditItemBut.Click += new System.EventHandler(this.EditItemBut_Click);
            // 
            // DeleteItemBut
            // 
            this.DeleteItemBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteItemBut.Location = new System.Drawing.Point(645, 64);
            this.DeleteItemBut.Name = "DeleteItemBut";
            this.DeleteItemBut.Size = new System.Drawing.Size(101, 23);
            this.DeleteItemBut.TabIndex = 3;
            this.DeleteItemBut.Text = "Delete";
            this.DeleteItemBut.UseVisualStyleBackColor = true;
            this.DeleteItemBut.Click += new System.EventHandler(this.DeleteItemBut_Click);
            // 
            // BasketTabPage
            // 
            this.BasketTabPage.Controls.Add(this.BasketTreeView);
            this.BasketTabPage.Controls.Add(this.AddBasketBut);
            this.BasketTabPage.Controls.Add(this.EditBasketBut);
            this.BasketTabPage.Controls.Add(this.DeleteBasketBut);
            this.BasketTabPage.Location = new System.Drawing.Point(4, 22);
            this.BasketTabPage.Name = "BasketTabPage";
            this.BasketTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.BasketTabPage.Size = new System.Drawing.Size(752, 464);
            this.BasketTabPage.TabIndex = 2;
            this.BasketTabPage.Text = "Baskets";
            this.BasketTabPage.UseVisualStyleBackColor = true;
            // 
            // BasketTreeView
            // 
            this.BasketTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BasketTreeView.HideSelection = false;
            this.BasketTreeView.Location = new System.Drawing.Point(6, 6);
            this.BasketTreeView.Name = "BasketTreeView";
            treeNode13.Name = "PBbasketNode";
            treeNode13.Text = PB_NAME;
            treeNode14.Name = "PNbasketNode";
            treeNode14.Text = PN_NAME;
            treeNode15.Name = "EIPbasketNode";
            treeNode15.Text = EIP_NAME;
            treeNode16.Name = "MBbasketNode";
            treeNode16.Text = MB_NAME;
            treeNode17.Name = "ECATbasketNode";
            treeNode17.Text = ECAT_NAME;
            treeNode18.Name = "PLINKbasketNode";
            treeNode18.Text = PLINK_NAME;
            this.BasketTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode13,
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18});
            this.BasketTreeView.Size = new System.Drawing.Size(633, 452);
            this.BasketTreeView.TabIndex = 0;
            this.BasketTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.BasketTreeView_AfterCheck);
            this.BasketTreeView.BeforeCollapse += new System.Windows.Forms.TreeViewCancelEventHandler(this.BasketTreeView_BeforeCollapse);
            this.BasketTreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.BasketTreeView_BeforeExpand);
            this.BasketTreeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.BasketTreeView_MouseUp);
            // 
            // AddBasketBut
            // 
            this.AddBasketBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.AddBasketBut.Location = new System.Drawing.Point(645, 6);
            this.AddBasketBut.Name = "AddBasketBut";
            this.AddBasketBut.Size = new System.Drawing.Size(101, 23);
            this.AddBasketBut.TabIndex = 1;
            this.AddBasketBut.Text = "Add...";
            this.AddBasketBut.UseVisualStyleBackColor = true;
            this.AddBasketBut.Click += new System.EventHandler(this.AddBasketBut_Click);
            // 
            // EditBasketBut
            // 
            this.EditBasketBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EditBasketBut.Location = new System.Drawing.Point(645, 35);
            this.EditBasketBut.Name = "EditBasketBut";
            this.EditBasketBut.Size = new System.Drawing.Size(101, 23);
            this.EditBasketBut.TabIndex = 2;
            this.EditBasketBut.Text = "Edit...";
            this.EditBasketBut.UseVisualStyleBackColor = true;
            this.EditBasketBut.Click += new System.EventHandler(this.EditBasketBut_Click);
            // 
            // DeleteBasketBut
            // 
            this.DeleteBasketBut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DeleteBasketBut.Location = new System.Drawing.Point(645, 64);
            this.DeleteBasketBut.Name = "DeleteBasketBut";
            this.DeleteBasketBut.Size = new System.Drawing.Size(101, 23);
            this.DeleteBasketBut.TabIndex = 3;
            this.DeleteBasketBut.Text = "Delete";
            this.DeleteBasketBut.UseVisualStyleBackColor = true;
            this.DeleteBasketBut.Click += new System.EventHandler(this.DeleteBasketBut_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusGuidLabel,
            this.toolStripStatusGuid,
            this.toolStripStatusExportTagLabel,
            this.toolStripStatusExportTag});
            this.statusStrip1.Location = new System.Drawing.Point(0, 539);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(760, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusGuidLabel
            // 
            this.toolStripStatusGuidLabel.Name = "toolStripStatusGuidLabel";
            this.toolStripStatusGuidLabel.Size = new System.Drawing.Size(82, 17);
            this.toolStripStatusGuidLabel.Text = "Life Cycle ID:";
            // 
            // toolStripStatusGuid
            // 
            this.toolStripStatusGuid.Name = "toolStripStatusGuid";
            this.toolStripStatusGuid.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusExportTagLabel
            // 
            this.toolStripStatusExportTagLabel.Name = "toolStripStatusExportTagLabel";
            this.toolStripStatusExportTagLabel.Size = new System.Drawing.Size(148, 17);
            this.toolStripStatusExportTagLabel.Text = "Last Binary Export (UTC):";
            // 
            // toolStripStatusExportTag
            // 
            this.toolStripStatusExportTag.Name = "toolStripStatusExportTag";
            this.toolStripStatusExportTag.Size = new System.Drawing.Size(0, 17);
            // 
            // ObjectTreeViewContextMenu
            // 
            this.ObjectTreeViewContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addContextMenuItem,
            this.editContextMenuItem,
            this.duplicateContextMenuItem,
            this.deleteContextMenuItem,
            this.extensionsContextMenuItem});
            this.ObjectTreeViewContextMenu.Name = "ObjectTreeViewContextMenu";
            this.ObjectTreeViewContextMenu.Size = new System.Drawing.Size(181, 114);
            this.ObjectTreeViewContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ObjectTreeViewContextMenu_Opening);
            // 
            // addContextMenuItem
            // 
            this.addContextMenuItem.Name = "addContextMenuItem";
            this.addContextMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addContextMenuItem.Text = "Add";
            this.addContextMenuItem.Click += new System.EventHandler(this.addContextMenuItem_Click);
            // 
            // editContextMenuItem
            // 
            this.editContextMenuItem.Name = "editContextMenuItem";
            this.editContextMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editContextMenuItem.Text = "Edit";
            this.editContextMenuItem.Click += new System.EventHandler(this.editContextMenuItem_Click);
            // 
            // duplicateContextMenuItem
            // 
            this.duplicateContextMenuItem.Name = "duplicateContextMenuItem";
            this.duplicateContextMenuItem.Size = new System.Drawing.Size(180, 22);
            this.duplicateContextMenuItem.Text = "Duplicate";
            this.duplicateContextMenuItem.Click += new System.EventHandler(this.duplicateContextMenuItem_Click);
            // 
            // deleteContextMenuItem
            // 
            this.deleteContextMenuItem.Name = "deleteContextMenuItem";
            this.deleteContextMenuItem.Size = new System.Drawing.Size(180, 22);
            this.deleteContextMenuItem.Text = "Delete";
            this.deleteContextMenuItem.Click += new System.EventHandler(this.deleteContextMenuItem_Click);
            // 
            // extensionsContextMenuItem
            // 
            this.extensionsContextMenuItem.Name = "extensionsContextMenuItem";
            this.extensionsContextMenuItem.Size = new System.Drawing.Size(180, 22);
            this.extensionsContextMenuItem.Text = "Extensions...";
            this.extensionsContextMenuItem.Click += new System.EventHandler(this.extensionsContextMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 561);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.statusStrip1);
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(480, 360);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RapID Platform Configuration Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.DeviceTabPage.ResumeLayout(false);
            this.ItemTabPage.ResumeLayout(false);
            this.BasketTabPage.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ObjectTreeViewContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
