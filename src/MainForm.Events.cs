/*
 * Routes the main form's user actions (right-click menus on the device, item and basket trees, the
 * Add and Export split buttons, menu entries, form load and tree selection) to the operations that
 * add, delete, set defaults, export or import. The context-menu handlers work on the tree stored
 * in contextMenuTree and find the protocol from where the selected node sits among the six
 * top-level protocol nodes. Each split button remembers its last chosen entry in AddButAction or
 * ExportButAction, so a click on the button face repeats that entry. While mode is ExportSelect,
 * the trees refuse to collapse.
 */
using System.Windows.Forms;
using System;
using System.Linq;
using System.IO;
using System.Linq.Expressions;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        #region Context menu events
        /// <summary>
        /// Runs only when the sender is a ToolStripDropDownItem owned by a ContextMenuStrip and
        /// contextMenuTree is set; in every other case it returns without doing anything. The tree
        /// is taken from contextMenuTree, not from the menu itself.
        /// </summary>
        private void addContextMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            TreeView treeview;
            if (item != null)
            {
                ContextMenuStrip owner = item.Owner as ContextMenuStrip;
                if (owner != null)
                {
                    treeview = contextMenuTree;
                    if (treeview == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            ProtocolType protocol;
            // Adding needs one of the six protocol root nodes selected; roots 0 to 5 map to
            // Profibus, Profinet, EtherNetIP, ModbusTCP, EtherCAT and POWERLINK. Any other
            // selection, such as a device node under a root, ends the handler here.
            if (treeview.SelectedNode == treeview.Nodes[0])
            {
                protocol = ProtocolType.Profibus;
            }
            else if (treeview.SelectedNode == treeview.Nodes[1])
            {
                protocol = ProtocolType.Profinet;
            }
            else if (treeview.SelectedNode == treeview.Nodes[2])
            {
                protocol = ProtocolType.EtherNetIP;
            }
            else if (treeview.SelectedNode == treeview.Nodes[3])
            {
                protocol = ProtocolType.ModbusTCP;
            }
            else if (treeview.SelectedNode == treeview.Nodes[4])
            {
                protocol = ProtocolType.EtherCAT;
            }
            else if (treeview.SelectedNode == treeview.Nodes[5])
            {
                protocol = ProtocolType.POWERLINK;
            }
            else
            {
                return;
            }

            // The protocol is then handed to the add method of whichever of the three trees was
            // right-clicked; a tree that is none of them is ignored.
            if (treeview.Equals(DeviceTreeView))
            {
                addDevice(protocol);
                return;
            }
            if (treeview.Equals(ItemTreeView))
            {
                addItem(protocol);
                return;
            }
            if (treeview.Equals(BasketTreeView))
            {
                addBasket(protocol);
                return;
            }
        }

        /// <summary>
        /// Deletes the object whose node was right-clicked, after the same sender, owner and
        /// contextMenuTree checks as the add handler.
        /// </summary>
        private void deleteContextMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            TreeView treeview;
            uint objectID;
            if (item != null)
            {
                ContextMenuStrip owner = item.Owner as ContextMenuStrip;
                if (owner != null)
                {
                    treeview = contextMenuTree;
                    if (treeview == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // The first space-separated word of the node text must parse as an unsigned ID; for
            // example "12 Drive" gives 12. A protocol root, whose text has no leading number,
            // stops here.
            if (!uint.TryParse(treeview.SelectedNode.Text.Split(' ').First(), out objectID))
            {
                return;
            }


            ProtocolType protocol;
            // Unlike adding, deletion looks at the parent of the selected node, so only nodes
            // directly under a protocol root can be deleted.
            if (treeview.SelectedNode.Parent == treeview.Nodes[0])
            {
                protocol = ProtocolType.Profibus;
            }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[1])
            {
                protocol = ProtocolType.Profinet;
            }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[2])
            {
                protocol = ProtocolType.EtherNetIP;
            }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[3])
            {
                protocol = ProtocolType.ModbusTCP;
            }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[4])
            {
                protocol = ProtocolType.EtherCAT;
            }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[5])
            {
                protocol = ProtocolType.POWERLINK;
            }
            else
            {
                return;
            }

            if (treeview.Equals(DeviceTreeView))
            {
                deleteDevice(protocol, objectID);
                return;
            }
            if (treeview.Equals(ItemTreeView))
            {
                deleteItem(protocol, objectID);
                return;
            }
            if (treeview.Equals(BasketTreeView))
            {
                deleteBasket(protocol, objectID);
                return;
            }
        }

        /// <summary>
        /// Opens the extension editor for a device; only EtherNet/IP devices do anything here.
        /// </summary>
        private void extensionsContextMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            TreeView treeview;
            int deviceIndex;
            if (item != null)
            {
                ContextMenuStrip owner = item.Owner as ContextMenuStrip;
                if (owner != null)
                {
                    treeview = contextMenuTree;
                    if (treeview == null)
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // Only direct children of a protocol root in the device tree qualify; protocol roots
            // and nodes in the other trees return.
            if (!treeview.Equals(DeviceTreeView) || treeview.SelectedNode.Level != 1)
            {
                return;
            }

            // The root's index is cast straight to ProtocolType, so the roots are relied on to sit
            // in enum order; an index that matches no protocol case reaches the default branch and
            // its message.
            int protocolIndex = treeview.SelectedNode.Parent.Index;
            ProtocolType protocol = (ProtocolType)protocolIndex;

            // The node's position under its root is used as the index into db.EIPdevices, so the
            // tree's order has to match that list.
            deviceIndex = treeview.SelectedNode.Index;
            switch (protocol)
            {
                case ProtocolType.Profibus:
                    break;
                case ProtocolType.Profinet:
                    break;
                case ProtocolType.EtherNetIP:
                    // The extension is edited by device ID, then the EtherNet/IP tree is rebuilt
                    // to show the change.
                    setEIPdeviceExtension(db.EIPdevices[deviceIndex].deviceID);
                    updateEIPdeviceTreeView();
                    break;
                case ProtocolType.ModbusTCP:
                    break;
                case ProtocolType.EtherCAT:
                    break;
                case ProtocolType.POWERLINK:
                    break;
                default:
                    MessageBox.Show("Unknown device protocol. Can't edit device extension.", "Unknown Protocol");
                    return;
            }

        }
        #endregion

        #region Menu strip events
        /// <summary>
        /// Shares ExportReportFile with the report button further down.
        /// </summary>
        private void databaseReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportReportFile();
        }
        #endregion

        #region New button events
        /// <summary>
        /// Picking an entry makes it the Add button's action (check marks and label) and then runs
        /// it at once. If the protocol prompt is cancelled, the new action stays selected but
        /// nothing is added.
        /// </summary>
        private void deviceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddButAction = AddButtonAction.AddDevice;
            deviceToolStripMenuItem1.Checked = true;
            itemToolStripMenuItem1.Checked = false;
            basketToolStripMenuItem.Checked = false;
            AddBut.Text = "Add Device";

            ProtocolType protocol;
            if (!AskForProtocol(ObjectType.Device, out protocol))
            {
                return;
            }
            addDevice(protocol);
        }

        private void itemToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddButAction = AddButtonAction.AddItem;
            deviceToolStripMenuItem1.Checked = false;
            itemToolStripMenuItem1.Checked = true;
            basketToolStripMenuItem.Checked = false;
            AddBut.Text = "Add Item";

            ProtocolType protocol;
            if (!AskForProtocol(ObjectType.Item, out protocol))
            {
                return;
            }
            addItem(protocol);
        }

        private void basketToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddButAction = AddButtonAction.AddBasket;
            deviceToolStripMenuItem1.Checked = false;
            itemToolStripMenuItem1.Checked = false;
            basketToolStripMenuItem.Checked = true;
            AddBut.Text = "Add Basket";

            ProtocolType protocol;
            if (!AskForProtocol(ObjectType.Basket, out protocol))
            {
                return;
            }
            addBasket(protocol);
        }

        /// <summary>
        /// Repeats whichever action was last picked from the drop-down; a cancelled protocol prompt
        /// adds nothing.
        /// </summary>
        private void AddBut_ButtonClick(object sender, EventArgs e)
        {
            ProtocolType protocol;
            switch (AddButAction)
            {
                case AddButtonAction.AddDevice:
                    if (!AskForProtocol(ObjectType.Device, out protocol))
                    {
                        return;
                    }
                    addDevice(protocol);
                    break;
                case AddButtonAction.AddItem:
                    if (!AskForProtocol(ObjectType.Item, out protocol))
                    {
                        return;
                    }
                    addItem(protocol);
                    break;
                case AddButtonAction.AddBasket:
                    if (!AskForProtocol(ObjectType.Basket, out protocol))
                    {
                        return;
                    }
                    addBasket(protocol);
                    break;
            }
        }

        /// <summary>
        /// "New" is carried out by closing the current database.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeDatabase();
        }
        #endregion

        #region Default button events
        /// <summary>
        /// Default entries prompt for a protocol like the New entries but do not change the Add
        /// button's action.
        /// </summary>
        private void deviceToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProtocolType protocol;
            if (!AskForProtocol(ObjectType.Device, out protocol))
            {
                return;
            }
            setDefaultDevice(protocol);
        }

        private void itemToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            ProtocolType protocol;
            if (!AskForProtocol(ObjectType.Item, out protocol))
            {
                return;
            }
            setDefaultItem(protocol);
        }
        #endregion

        #region Form events
        private void MainForm_Load(object sender, EventArgs e)
        {
            // We want to make sure that the tree views are loaded the first time that this form is
            // created.

            TabPage tabStartPage = tabControl1.SelectedTab;
            // Selecting each tab in turn makes every tree page show once on load; the tab the form
            // started on is then selected again.
            tabControl1.SelectedTab = DeviceTabPage;
            tabControl1.SelectedTab = ItemTabPage;
            tabControl1.SelectedTab = BasketTabPage;
            tabControl1.SelectedTab = tabStartPage;

            // Begin by confirming the permissions of the user
            CheckEIPobjectExtensionsPermissions();

        }

        /// <summary>
        /// In ExportSelect mode every collapse is cancelled, so the device tree stays open while
        /// objects are picked for export; the item and basket handlers below behave the same way.
        /// </summary>
        private void DeviceTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (this.mode == MainFormMode.ExportSelect)
            {
                e.Cancel = true;
            }
        }

        private void ItemTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (this.mode == MainFormMode.ExportSelect)
            {
                e.Cancel = true;
            }
        }

        private void BasketTreeView_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            if (this.mode == MainFormMode.ExportSelect)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The About dialog is given permissionsFileErrorCode, and it is disposed by hand because a
        /// form shown with ShowDialog is not disposed when it closes.
        /// </summary>
        private void aboutToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AboutForm AboutScreen = new AboutForm(permissionsFileErrorCode);
            AboutScreen.ShowDialog();
            AboutScreen.Dispose();
        }

        private void ExportDBreportBut_Click(object sender, EventArgs e)
        {
            ExportReportFile();
        }

        private void SelectObjectsForExportBut_Click(object sender, EventArgs e)
        {
            SelectObjectsForExport();
        }

        private void StopSelectingBut_Click(object sender, EventArgs e)
        {
            StopSelectingObjects();
        }

        #endregion

        #region Export button events
        /// <summary>
        /// Like the Add entries, each export entry sets itself as the Export button's action and
        /// label and exports at once. Program.Use_Command_Line is passed through, and the other
        /// arguments are null.
        /// </summary>
        private void exportBinaryFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportButAction = ExportButtonAction.ExportBinary;
            exportBinaryFileToolStripMenuItem.Checked = true;
            exportLOADFileToolStripMenuItem.Checked = false;
            exportELFFileToolStripMenuItem.Checked = false;
            exportSRECFileToolStripMenuItem.Checked = false;
            ExportBut.Text = "Export Binary File";
            ExportBinaryConfigFile(Program.Use_Command_Line, null);
        }
        private void exportLOADFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportButAction = ExportButtonAction.ExportLoad;
            exportBinaryFileToolStripMenuItem.Checked = false;
            exportLOADFileToolStripMenuItem.Checked = true;
            exportELFFileToolStripMenuItem.Checked = false;
            exportSRECFileToolStripMenuItem.Checked = false;
            ExportBut.Text = "Export Load File";
            ExportLoadFile(Program.Use_Command_Line, null, null);
        }
        private void exportELFFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportButAction = ExportButtonAction.ExportELF;
            exportBinaryFileToolStripMenuItem.Checked = false;
            exportLOADFileToolStripMenuItem.Checked = false;
            exportELFFileToolStripMenuItem.Checked = true;
            exportSRECFileToolStripMenuItem.Checked = false;
            ExportBut.Text = "Export ELF File";
            ExportElfFile(Program.Use_Command_Line, null, null);
        }
        private void exportSRECFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportButAction = ExportButtonAction.ExportSREC;
            exportBinaryFileToolStripMenuItem.Checked = false;
            exportLOADFileToolStripMenuItem.Checked = false;
            exportELFFileToolStripMenuItem.Checked = false;
            exportSRECFileToolStripMenuItem.Checked = true;
            ExportBut.Text = "Export SREC File";
            ExportSRECfile(Program.Use_Command_Line, null, null);
        }

        /// <summary>
        /// Repeats the last chosen export; a value that matches none of the four actions does
        /// nothing.
        /// </summary>
        private void ExportBut_ButtonClick(object sender, EventArgs e)
        {
            // Check all known inputs from export button selection
            if (ExportButAction == ExportButtonAction.ExportBinary)
            {
                ExportBinaryConfigFile(Program.Use_Command_Line, null);
            }
            else if (ExportButAction == ExportButtonAction.ExportLoad)
            {
                ExportLoadFile(Program.Use_Command_Line, null, null);
            }
            else if (ExportButAction == ExportButtonAction.ExportELF)
            {
                ExportElfFile(Program.Use_Command_Line, null, null);
            }
            else if (ExportButAction == ExportButtonAction.ExportSREC)
            {
                ExportSRECfile(Program.Use_Command_Line, null, null);
            }
        }
        #endregion

        private void ImportBut_Click(object sender, EventArgs e)
        {
            ImportFile();
        }

        /// <summary>
        /// DevExtBut is enabled only for a device node one level under the EtherNet/IP root while
        /// objectExtensionsEnabled is true. Any other selection, including a protocol root,
        /// disables it.
        /// </summary>
        private void DeviceTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if(DeviceTreeView.SelectedNode.Level == 1)
            {
                if(DeviceTreeView.SelectedNode.Parent.Index == (int)ProtocolType.EtherNetIP && objectExtensionsEnabled)
                {
                    DevExtBut.Enabled = true;
                    return;
                }
            }
            DevExtBut.Enabled = false;
        }
    }
}
