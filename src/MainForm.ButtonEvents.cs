using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        #region Administrator methods
        private void DeleteDevBut_Click(object sender, EventArgs e)
        {
            //clause to break if there is no node selected, or the selected node is at the wrong depth for a device
            if (DeviceTreeView.SelectedNode == null) { return; } else if (DeviceTreeView.SelectedNode.Level != 1) { return; }

            ProtocolType protocol;
            // identify device protocol
            if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[0]) { protocol = ProtocolType.Profibus; }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[1]) { protocol = ProtocolType.Profinet; }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[2]) { protocol = ProtocolType.EtherNetIP; }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[3]) { protocol = ProtocolType.ModbusTCP; }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[4]) { protocol = ProtocolType.EtherCAT; }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[5]) { protocol = ProtocolType.POWERLINK; }
            else { return; /* Failed to identify protocol */ }

            // The protocol is taken from which root node is the parent, so the six root nodes must
            // stay in the order of the checks above. int.Parse throws on non-numeric text, and a
            // negative value wraps when cast, for example -1 becomes 4294967295.
            uint deviceID = (uint)int.Parse(DeviceTreeView.SelectedNode.Text);
            // Only the protocol and the ID from the node text reach deleteDevice, not the node
            // itself, so the node text must equal the device ID.
            deleteDevice(protocol, deviceID);
        }

        private void EditDevBut_Click(object sender, EventArgs e)
        {
            //clause to break if there is no node selected, or the selected node is at the wrong depth for a device
            if (DeviceTreeView.SelectedNode == null) { return; } else if (DeviceTreeView.SelectedNode.Level != 1) { return; }

            uint ID;
            // Unlike the delete handler, non-numeric or negative text is ignored here rather than
            // throwing.
            if (!uint.TryParse(DeviceTreeView.SelectedNode.Text, out ID)) { return; }
            // edit device protocol
            if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[0]) { editDevice(ProtocolType.Profibus, ID); }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[1]) { editDevice(ProtocolType.Profinet, ID); }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[2]) { editDevice(ProtocolType.EtherNetIP, ID); }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[3]) { editDevice(ProtocolType.ModbusTCP, ID); }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[4]) { editDevice(ProtocolType.EtherCAT, ID); }
            else if (DeviceTreeView.SelectedNode.Parent == DeviceTreeView.Nodes[5]) { editDevice(ProtocolType.POWERLINK, ID); }
            else { return; /* Failed to identify protocol  */ }
        }

        /// <summary>
        /// Only EtherNet/IP devices have an editable extension. Choosing the extension menu item on
        /// any other protocol does nothing.
        /// </summary>
        private void DevExtBut_Click(object sender, EventArgs e)
        {
            // clause to break if there is no node selected, or the selected node is at the wrong depth for a device
            if (DeviceTreeView.SelectedNode == null || DeviceTreeView.SelectedNode.Level != 1) { return; }

            // identify device protocol and edit devices extension if protocol is editable
            switch ((ProtocolType)DeviceTreeView.SelectedNode.Parent.Index)
            {
                case ProtocolType.Profibus: break;
                case ProtocolType.Profinet: break;
                // The case label comes from the parent's Index cast to ProtocolType, so the root
                // node order must match the enum order. The device is found by the selected node's
                // position, not its text, so this needs the tree order to match db.EIPdevices,
                // which updateEIPdeviceTreeView is expected to keep in line.
                case ProtocolType.EtherNetIP: setEIPdeviceExtension(db.EIPdevices[DeviceTreeView.SelectedNode.Index].deviceID); updateEIPdeviceTreeView(); break;
                case ProtocolType.ModbusTCP: break;
                case ProtocolType.EtherCAT: break;
                case ProtocolType.POWERLINK: break;
                default: break; /* Failed to identify protocol  */
            }
        }

        private void EditItemBut_Click(object sender, EventArgs e)
        {
            //clause to break if there is no node selected, or the selected node is at the wrong depth for a item
            if (ItemTreeView.SelectedNode == null) { return; } else if (ItemTreeView.SelectedNode.Level != 1) { return; }

            uint ID;
            // Item node text starts with the ID and a space, for example "12 Motor speed" gives
            // 12. Only the first word is parsed.
            if (!uint.TryParse(ItemTreeView.SelectedNode.Text.Split(' ').First(), out ID)) { return; }
            // edit item protocol
            if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[0]) { editItem(ProtocolType.Profibus, ID); }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[1]) { editItem(ProtocolType.Profinet, ID); }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[2]) { editItem(ProtocolType.EtherNetIP, ID); }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[3]) { editItem(ProtocolType.ModbusTCP, ID); }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[4]) { editItem(ProtocolType.EtherCAT, ID); }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[5]) { editItem(ProtocolType.POWERLINK, ID); }
            else { return; /* Failed to identify protocol  */ }
        }

        private void DeleteItemBut_Click(object sender, EventArgs e)
        {
            //clause to break if there is no node selected, or the selected node is at the wrong depth for a item
            if (ItemTreeView.SelectedNode == null) { return; } else if (ItemTreeView.SelectedNode.Level != 1) { return; }

            ProtocolType protocol;
            // identify item protocol
            if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[0]) { protocol = ProtocolType.Profibus; }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[1]) { protocol = ProtocolType.Profinet; }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[2]) { protocol = ProtocolType.EtherNetIP; }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[3]) { protocol = ProtocolType.ModbusTCP; }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[4]) { protocol = ProtocolType.EtherCAT; }
            else if (ItemTreeView.SelectedNode.Parent == ItemTreeView.Nodes[5]) { protocol = ProtocolType.POWERLINK; }
            else { return; /* Failed to identify protocol  */ }

            // This throws on non-numeric text, where the edit handler returns instead. The item
            // text must begin with the ID followed by a space.
            uint ID = (uint)int.Parse(ItemTreeView.SelectedNode.Text.Split(' ').First());
            deleteItem(protocol, ID);
        }

        private void saveAsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            saveFileAs();
        }

        private void closeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            closeDatabase();
        }

        /// <summary>
        /// The protocol is asked for in a dialog because an Add button has no selected protocol
        /// node. A false result means the user gave no protocol, so nothing is added.
        /// </summary>
        private void AddBasketBut_Click(object sender, EventArgs e)
        {
            ProtocolType protocol;
            if (!AskForProtocol(ObjectType.Basket, out protocol))
            {
                return;//failed to ask for protocol
            }
            addBasket(protocol);
        }

        private void DeleteBasketBut_Click(object sender, EventArgs e)
        {
            //clause to break if there is no node selected, or the selected node is at the wrong depth for a basket
            if (BasketTreeView.SelectedNode == null) { return; } else if (BasketTreeView.SelectedNode.Level != 1) { return; }

            ProtocolType protocol;
            // identify basket protocol
            if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[0]) { protocol = ProtocolType.Profibus; }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[1]) { protocol = ProtocolType.Profinet; }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[2]) { protocol = ProtocolType.EtherNetIP; }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[3]) { protocol = ProtocolType.ModbusTCP; }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[4]) { protocol = ProtocolType.EtherCAT; }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[5]) { protocol = ProtocolType.POWERLINK; }
            else { return; /* Failed to identify protocol  */ }

            // Basket node text is parsed whole, with no split, so basket nodes must show only the
            // ID.
            uint basketID = (uint)int.Parse(BasketTreeView.SelectedNode.Text);
            deleteBasket(protocol, basketID);
        }

        private void EditBasketBut_Click(object sender, EventArgs e)
        {
            //clause to break if there is no node selected, or the selected node is at the wrong depth for a basket
            if (BasketTreeView.SelectedNode == null) { return; } else if (BasketTreeView.SelectedNode.Level != 1) { return; }

            uint ID;
            // Basket nodes must show only the ID here too. Any other text makes this silently do
            // nothing.
            if (!uint.TryParse(BasketTreeView.SelectedNode.Text, out ID)) { return; }
            // edit basket protocol
            if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[0]) { editBasket(ProtocolType.Profibus, ID); }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[1]) { editBasket(ProtocolType.Profinet, ID); }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[2]) { editBasket(ProtocolType.EtherNetIP, ID); }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[3]) { editBasket(ProtocolType.ModbusTCP, ID); }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[4]) { editBasket(ProtocolType.EtherCAT, ID); }
            else if (BasketTreeView.SelectedNode.Parent == BasketTreeView.Nodes[5]) { editBasket(ProtocolType.POWERLINK, ID); }
            else { return; /* Failed to identify protocol  */ }
        }

        private void AddDevBut_Click(object sender, EventArgs e)
        {
            ProtocolType protocol;
            if (!AskForProtocol(ObjectType.Device, out protocol))
            {
                return;//failed to ask for protocol
            }
            addDevice(protocol);
        }

        private void AddItemBut_Click(object sender, EventArgs e)
        {
            ProtocolType protocol;
            if (!AskForProtocol(ObjectType.Item, out protocol))
            {
                return; /* failed to ask for protocol */
            }
            addItem(protocol);
        }
        #endregion Administrator methods

        #region Export stage methods
        /// <summary>
        /// The same menu item toggles between starting and ending export selection, depending on
        /// the current mode.
        /// </summary>
        private void selectObjectsToExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mode == MainForm.MainFormMode.Admin)
            {
                SelectObjectsForExport(); // Begin selecting objects to export
            }
            else
            {
                StopSelectingObjects(); // Stop selecting objects to export
            }
        }

        /// <summary>
        /// cancel dropdown, if in the process of exporting
        /// </summary>
        private void DeviceTreeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // While export selection is active, a protocol node cannot be expanded. This keeps the
            // selection at the protocol level, with children checked by AfterCheck.
            if (mode == MainForm.MainFormMode.ExportSelect) { e.Cancel = true; }
        }

        /// <summary>
        /// checks child nodes when parent selected and checked for easy selection
        /// </summary>
        private void DeviceTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (mode == MainForm.MainFormMode.ExportSelect)
            {
                // Setting child.Checked raises AfterCheck again for each child. Those children are
                // at level 1, so the cascade goes only one level deep and does not recurse.
                if (e.Node.Level == 0)  // first depth is a protocol node
                {
                    if (e.Node.Checked)
                    {
                        foreach (System.Windows.Forms.TreeNode child in e.Node.Nodes) { child.Checked = true; }    // check all child nodes
                    }
                    else
                    {
                        foreach (System.Windows.Forms.TreeNode child in e.Node.Nodes) { child.Checked = false; }   // uncheck all child nodes
                    }
                }
            }
        }
        #endregion Export stage methods

        #region Export stage methods
        /// <summary>
        /// cancel dropdown, if in the process of exporting
        /// </summary>
        private void ItemTreeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // This works the same way as the device tree: protocol nodes stay collapsed while
            // export selection is active.
            if (mode == MainForm.MainFormMode.ExportSelect) { e.Cancel = true; }
        }

        /// <summary>
        /// checks child nodes when parent selected and checked for easy selection
        /// </summary>
        private void ItemTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (mode == MainForm.MainFormMode.ExportSelect)
            {
                // The child events come in at level 1 and stop here, so checking the parent does
                // not loop.
                if (e.Node.Level == 0)  // first depth is a protocol node
                {
                    if (e.Node.Checked)
                    {
                        foreach (System.Windows.Forms.TreeNode child in e.Node.Nodes) { child.Checked = true; }    // check all child nodes
                    }
                    else
                    {
                        foreach (System.Windows.Forms.TreeNode child in e.Node.Nodes) { child.Checked = false; }   // uncheck all child nodes
                    }
                }
            }
        }
        #endregion

        #region Export stage methods
        /// <summary>
        /// cancel dropdown, if in the process of exporting
        /// </summary>
        private void BasketTreeView_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            // This works the same way as the device tree: protocol nodes stay collapsed while
            // export selection is active.
            if (mode == MainForm.MainFormMode.ExportSelect) { e.Cancel = true; }
        }

        /// <summary>
        /// checks child nodes when parent selected and checked for easy selection
        /// </summary>
        private void BasketTreeView_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (mode == MainForm.MainFormMode.ExportSelect)
            {
                // The child events come in at level 1 and stop here, so checking the parent does
                // not loop.
                if (e.Node.Level == 0)  // first depth is a protocol node
                {
                    if (e.Node.Checked)
                    {
                        foreach (System.Windows.Forms.TreeNode child in e.Node.Nodes) { child.Checked = true; }    // check all child nodes
                    }
                    else
                    {
                        foreach (System.Windows.Forms.TreeNode child in e.Node.Nodes) { child.Checked = false; }   // uncheck all child nodes
                    }
                }
            }
        }
        #endregion

        private void sRECconfigurationFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu passes null for both paths, and in GUI use Program.Use_Command_Line sets
            // how the export behaves.
            ExportSRECfile(Program.Use_Command_Line, null, null);
        }
        private void jTAGableConfigurationFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportElfFile(Program.Use_Command_Line, null, null);
        }
        private void bootloadableConfigurationFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportLoadFile(Program.Use_Command_Line, null, null);
        }
        private void binaryConfigurationFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportBinaryConfigFile(Program.Use_Command_Line, null);
        }

        /// <summary>
        /// save changes or prompt for new filename if currently open database is unsaved
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A newly constructed Database is the reference for "nothing to save". When db equals
            // it, closing goes ahead without a prompt.
            Database emptyDb = new Database();
            // if database is null or empty skip edit checks
            if (db == null) { return; } else if (db.Equals(emptyDb)) { return; }

            // if filename of currently open database is untitled, or does not exist
            if (dbPath == null)
            {
                // The database has never been saved to a path, so the only way to keep it is Save
                // As. Cancel, or closing the dialog, keeps the form open.
                switch (MessageBox.Show("The database has not been saved. Do you want to save it now?", "Warning", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.No: { break; }
                    case DialogResult.Yes: { saveFileAs(); break; }
                    case DialogResult.Cancel: { e.Cancel = true; break; }
                    default: { e.Cancel = true; break; }
                }
            }
            else // if filename is not "Untitled" save
            {
                Database dbTest;
                // To find unsaved changes, the file is read from disk again and compared with the
                // data in memory. This depends on Database.Equals comparing content.
                LoadDatabase(this.dbPath, out dbTest);
                if (!db.Equals(dbTest))
                {
                    switch (MessageBox.Show("Changes to the database have not been saved. Do you want to save the changes?", "Warning", MessageBoxButtons.YesNoCancel))
                    {
                        case DialogResult.No: { break; }
                        case DialogResult.Yes: { saveFile(); break; }
                        case DialogResult.Cancel: { e.Cancel = true; break; }
                        default: { e.Cancel = true; break; }
                    }
                }
            }
            // abort ExportValidator if binary file was not fully exported and the form really closes
            // (askToSaveChanges asks through here with CloseReason.None and keeps the form open)
            if (!e.Cancel && e.CloseReason != CloseReason.None && ExportValidator != null && ExportValidator.IsAlive)
            {
                ExportValidator.Abort();
            }
            // update lifecycle Id
            toolStripStatusGuid.Text = db.lifeCycleId.ToString();
        }

        private void importFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ImportFile();
        }

        private void DeviceTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click first selects the node under the cursor. The context menu handlers
                // read SelectedNode, not the click position.
                DeviceTreeView.SelectedNode = DeviceTreeView.GetNodeAt(e.X, e.Y);
                if (DeviceTreeView.SelectedNode != null)
                {
                    contextMenuTree = DeviceTreeView;
                    ObjectTreeViewContextMenu.Show(DeviceTreeView, e.Location);
                }
            }
        }
        private void ItemTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ItemTreeView.SelectedNode = ItemTreeView.GetNodeAt(e.X, e.Y);
                if (ItemTreeView.SelectedNode != null)
                {
                    contextMenuTree = ItemTreeView;
                    ObjectTreeViewContextMenu.Show(ItemTreeView, e.Location);
                }
            }
        }

        private void BasketTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                BasketTreeView.SelectedNode = BasketTreeView.GetNodeAt(e.X, e.Y);
                if (BasketTreeView.SelectedNode != null)
                {
                    contextMenuTree = BasketTreeView;
                    ObjectTreeViewContextMenu.Show(BasketTreeView, e.Location);
                }
            }
        }

        private void ObjectTreeViewContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string protocol = "", type = "";

            // get sender as treeview
            TreeView treeview;
            ContextMenuStrip cms = sender as ContextMenuStrip;
            // The context menu is blocked entirely during export selection, so the trees cannot be
            // edited then.
            if (mode == MainForm.MainFormMode.ExportSelect) { e.Cancel = true; return; }
            if (cms != null)
            {
                if (contextMenuTree != null)
                {
                    // contextMenuTree is the tree that was right-clicked;
                    // the MouseUp handlers set it, since Mono leaves SourceControl null for Show(control, point).
                    treeview = contextMenuTree;
                    if (treeview == null) { e.Cancel = true; return; /* not a treeview */ }
                }
                else { e.Cancel = true; return; /* not a control */ }
            }
            else { e.Cancel = true; return; /* not a ContextMenuStrip */ }

            // Level 0 is a protocol root and offers only Add. Level 1 is an object and offers
            // edit, duplicate and delete.
            if (treeview.SelectedNode.Level == 0)
            {
                addContextMenuItem.Visible = true;
                editContextMenuItem.Visible = false;
                duplicateContextMenuItem.Visible = false;
                deleteContextMenuItem.Visible = false;
                extensionsContextMenuItem.Visible = false;

                if (treeview.Equals(DeviceTreeView)) { type = GetObjectTypeString(ObjectType.Device); }
                else if (treeview.Equals(ItemTreeView)) { type = GetObjectTypeString(ObjectType.Item); }
                else if (treeview.Equals(BasketTreeView)) { type = GetObjectTypeString(ObjectType.Basket); }

                if (treeview.SelectedNode == treeview.Nodes[0]) { protocol = GetProtocolString(ProtocolType.Profibus); }
                else if (treeview.SelectedNode == treeview.Nodes[1]) { protocol = GetProtocolString(ProtocolType.Profinet); }
                else if (treeview.SelectedNode == treeview.Nodes[2]) { protocol = GetProtocolString(ProtocolType.EtherNetIP); }
                else if (treeview.SelectedNode == treeview.Nodes[3]) { protocol = GetProtocolString(ProtocolType.ModbusTCP); }
                else if (treeview.SelectedNode == treeview.Nodes[4]) { protocol = GetProtocolString(ProtocolType.EtherCAT); }
                else if (treeview.SelectedNode == treeview.Nodes[5]) { protocol = GetProtocolString(ProtocolType.POWERLINK); }

                // The Add text is left unchanged if the tree or the root is not one of the known
                // six.
                if (protocol != "" && type != "") { addContextMenuItem.Text = "Add " + protocol + " " + type; }
            }
            else if (treeview.SelectedNode.Level == 1)
            {
                addContextMenuItem.Visible = false;
                editContextMenuItem.Visible = true;
                duplicateContextMenuItem.Visible = true;
                deleteContextMenuItem.Visible = true;

                // Nodes[2] is the EtherNet/IP root, the only protocol whose devices have an
                // extension.
                if (treeview.Equals(DeviceTreeView) && treeview.SelectedNode.Parent == treeview.Nodes[2])
                {
                    extensionsContextMenuItem.Visible = true;
                }
                else
                {
                    extensionsContextMenuItem.Visible = false;
                }

                if (treeview.Equals(DeviceTreeView)) { type = GetObjectTypeString(ObjectType.Device); }
                else if (treeview.Equals(ItemTreeView)) { type = GetObjectTypeString(ObjectType.Item); }
                else if (treeview.Equals(BasketTreeView)) { type = GetObjectTypeString(ObjectType.Basket); }

                if (type != "")
                {
                    editContextMenuItem.Text = "Edit " + type;
                    duplicateContextMenuItem.Text = "Duplicate " + type;
                    deleteContextMenuItem.Text = "Delete " + type;
                }
            }
            else { e.Cancel = true; }
        }

        private void editContextMenuItem_Click(object sender, EventArgs e)
        {
            // get the sender as a treeview
            TreeView treeview;
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            if (item != null)
            {
                ContextMenuStrip strip = item.Owner as ContextMenuStrip;
                if (strip != null)
                {
                    // contextMenuTree is the tree that was right-clicked, since the
                    // single menu is shared by all three trees.
                    treeview = contextMenuTree;
                    if (treeview == null) { return; /* not a treeview */ }
                }
                else { return; /* not a ContextMenuStrip */ }
            }
            else { return; /* not a ToolStripDropDownItem */ }

            uint ID;
            // The ID is the first word of the node text, which covers both item text and plain ID
            // text.
            if (!uint.TryParse(treeview.SelectedNode.Text.Split(' ').First(), out ID)) { return; }

            // identify protocol
            ProtocolType protocol;
            if (treeview.SelectedNode.Parent == treeview.Nodes[0]) { protocol = ProtocolType.Profibus; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[1]) { protocol = ProtocolType.Profinet; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[2]) { protocol = ProtocolType.EtherNetIP; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[3]) { protocol = ProtocolType.ModbusTCP; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[4]) { protocol = ProtocolType.EtherCAT; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[5]) { protocol = ProtocolType.POWERLINK; }
            else { return; /* Failed to identify protocol */ }

            if (treeview.Equals(DeviceTreeView)) { editDevice(protocol, ID); }
            else if (treeview.Equals(ItemTreeView)) { editItem(protocol, ID); }
            else if (treeview.Equals(BasketTreeView)) { editBasket(protocol, ID); }
        }

        private void duplicateContextMenuItem_Click(object sender, EventArgs e)
        {
            // get the sender as a treeview
            TreeView treeview;
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            if (item != null)
            {
                ContextMenuStrip strip = item.Owner as ContextMenuStrip;
                if (strip != null)
                {
                    treeview = contextMenuTree;
                    if (treeview == null) { return; /* not a treeview */ }
                }
                else { return; /* not a ContextMenuStrip */ }
            }
            else { return; /* not a ToolStripDropDownItem */ }

            uint ID;
            if (!uint.TryParse(treeview.SelectedNode.Text.Split(' ').First(), out ID)) { return; }

            // identify protocol
            ProtocolType protocol;
            if (treeview.SelectedNode.Parent == treeview.Nodes[0]) { protocol = ProtocolType.Profibus; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[1]) { protocol = ProtocolType.Profinet; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[2]) { protocol = ProtocolType.EtherNetIP; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[3]) { protocol = ProtocolType.ModbusTCP; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[4]) { protocol = ProtocolType.EtherCAT; }
            else if (treeview.SelectedNode.Parent == treeview.Nodes[5]) { protocol = ProtocolType.POWERLINK; }
            else { return; /* Failed to identify protocol */ }

            // identify type of object
            ObjectType type;
            if (treeview.Equals(DeviceTreeView)) { type = ObjectType.Device; }
            else if (treeview.Equals(ItemTreeView)) { type = ObjectType.Item; }
            else if (treeview.Equals(BasketTreeView)) { type = ObjectType.Basket; }
            else { return; /* Cannot duplicate */ }

            // create NewIDselectForm and recive user input
            NewIDselectForm IDselectForm = new NewIDselectForm(protocol, type, this);
            // The user picks an ID for the copy. Closing the dialog any way other than Cancel
            // still goes on to use newID.
            if (IDselectForm.ShowDialog() == DialogResult.Cancel)
            {
                IDselectForm.Dispose();
                return; //NewIDselectForm is cancelled
            }
            uint newID = IDselectForm.newID;
            IDselectForm.Dispose();

            if (protocol == ProtocolType.Profibus)
            {
                if (type == ObjectType.Device)
                {
                    // duplicate profibus device with a new ID
                    PBdevice PBdev = new PBdevice(db.PBdevices[findPBdevice(ID)]);
                    PBdev.deviceID = newID;
                    db.PBdevices.Add(PBdev);
                    updatePBdeviceTreeView();
                }
                else if (type == ObjectType.Item)
                {
                    int i = findPBitem(ID);
                    // duplicate profibus item with a new ID
                    if (db.PBitems[i].GetType() == typeof(PBitemCyclic))
                    {
                        PBitemCyclic PBitm = new PBitemCyclic((PBitemCyclic)db.PBitems[i]);
                        PBitm.itemID = newID;
                        db.PBitems.Add(PBitm);
                    }
                    if (db.PBitems[i].GetType() == typeof(PBitemAcyclic))
                    {
                        PBitemAcyclic PBitm = new PBitemAcyclic((PBitemAcyclic)db.PBitems[i]);
                        PBitm.itemID = newID;
                        db.PBitems.Add(PBitm);
                    }
                    if (db.PBitems[i].GetType() == typeof(PBitemSerial))
                    {
                        PBitemSerial PBitm = new PBitemSerial((PBitemSerial)db.PBitems[i]);
                        PBitm.itemID = newID;
                        db.PBitems.Add(PBitm);
                    }
                    if (db.PBitems[i].GetType() == typeof(PBitemAlarm))
                    {
                        PBitemAlarm PBitm = new PBitemAlarm((PBitemAlarm)db.PBitems[i]);
                        PBitm.itemID = newID;
                        db.PBitems.Add(PBitm);
                    }

                    updatePBitemTreeView();
                }
                else if (type == ObjectType.Basket)
                {
                    // duplicate profibus basket with a new ID
                    Basket basket = new Basket(db.PBbaskets[findPBbasket(ID)]);
                    basket.basketID = newID;
                    db.PBbaskets.Add(basket);
                    updatePBbasketTreeView();
                }
            }
            else if (protocol == ProtocolType.Profinet)
            {
                if (type == ObjectType.Device)
                {
                    // duplicate profinet device with a new ID
                    PNdevice PNdev = new PNdevice(db.PNdevices[findPNdevice(ID)]);
                    PNdev.deviceID = newID;
                    db.PNdevices.Add(PNdev);
                    updatePNdeviceTreeView();
                }
                else if (type == ObjectType.Item)
                {
                    int i = findPNitem(ID);
                    // duplicate profinet item with a new ID
                    if (db.PNitems[i].GetType() == typeof(PNitemCyclic))
                    {
                        PNitemCyclic PNitm = new PNitemCyclic((PNitemCyclic)db.PNitems[i]);
                        PNitm.itemID = newID;
                        db.PNitems.Add(PNitm);
                    }
                    else if (db.PNitems[i].GetType() == typeof(PNitemAcyclic))
                    {
                        PNitemAcyclic PNitm = new PNitemAcyclic((PNitemAcyclic)db.PNitems[i]);
                        PNitm.itemID = newID;
                        db.PNitems.Add(PNitm);
                    }

                    updatePNitemTreeView();
                }
                else if (type == ObjectType.Basket)
                {
                    // duplicate profinet basket with a new ID
                    Basket basket = new Basket(db.PNbaskets[findPNbasket(ID)]);
                    basket.basketID = newID;
                    db.PNbaskets.Add(basket);
                    updatePNbasketTreeView();
                }
            }
            else if (protocol == ProtocolType.EtherNetIP)
            {
                if (type == ObjectType.Device)
                {
                    // duplicate ethernetip device with a new ID
                    EIPdevice originalDevice = getEIPdeviceRefByID(ID);     // Get reference to original device being copied
                    EIPdevice newDevice = new EIPdevice(originalDevice);    // Create device copy by value
                    newDevice.deviceID = newID;                             // Asign new ID to device

                    // if device is linked to an EIPextension (aka extension is not default)
                    if (originalDevice.extID != EIPdevice.NO_EXT_LINKED)
                    {
                        EipObjectExtension ext = getEipObjExtRefByID(originalDevice.extID); // Find EIPextension that belongs to original device

                        if (ext != null)    // found extension reference
                        {
                            EipObjectExtension dupedExt = new EipObjectExtension(ext); // create extension copy by value
                            db.EIPexts.Add(dupedExt); // Add new extension to database
                            // The copy's extension ID is the new device ID cut to 16 bits, for
                            // example 70000 becomes 4464. The device is then linked to that ID.
                            dupedExt.extID = (ushort)newID; // asign new extension ID to match ID
                            newDevice.extID = dupedExt.extID; // link newDevice to new extension
                        }
                        else // extension was not found, create pop-up error
                        {
                            // The device is still added even when this error shows, and it keeps
                            // the original extID, so it shares the original's extension.
                            MessageBox.Show("Failed to duplicate linked device extension.\nCouldn't find original extension in database.", "Device Duplication Error");
                        }
                    }
                    db.EIPdevices.Add(newDevice); // Finally, add new device to device list
                    updateEIPdeviceTreeView();  // Update tree view
                }
                else if (type == ObjectType.Item)
                {
                    int i = findEIPitem(ID);
                    // duplicate ethernetip item with a new ID
                    EIPitem EIPitm = new EIPitem(db.EIPitems[i]);
                    EIPitm.itemID = newID;
                    db.EIPitems.Add(EIPitm);
                    updateEIPitemTreeView();
                }
                else if (type == ObjectType.Basket)
                {
                    // duplicate etherentip basket with a new ID
                    Basket basket = new Basket(db.EIPbaskets[findEIPbasket(ID)]);
                    basket.basketID = newID;
                    db.EIPbaskets.Add(basket);
                    updateEIPbasketTreeView();
                }
            }
            else if (protocol == ProtocolType.ModbusTCP)
            {
                if (type == ObjectType.Device)
                {
                    // duplicate modbustcp device with a new ID
                    MBdevice MBdev = new MBdevice(db.MBdevices[findMBdevice(ID)]);
                    MBdev.deviceID = newID;
                    db.MBdevices.Add(MBdev);
                    updateMBdeviceTreeView();
                }
                else if (type == ObjectType.Item)
                {
                    int i = findMBitem(ID);
                    // duplicate modbustcp item with a new ID
                    MBitem MBitm = new MBitem(db.MBitems[i]);
                    MBitm.itemID = newID;
                    db.MBitems.Add(MBitm);
                    updateMBitemTreeView();
                }
                else if (type == ObjectType.Basket)
                {
                    // duplicate modbustcp basket with a new ID
                    Basket basket = new Basket(db.MBbaskets[findMBbasket(ID)]);
                    basket.basketID = newID;
                    db.MBbaskets.Add(basket);
                    updateMBbasketTreeView();
                }
            }
            else if (protocol == ProtocolType.EtherCAT)
            {
                if (type == ObjectType.Device)
                {
                    // duplicate ethercat device with a new ID
                    int i = findECATdevice(ID);
                    // ECATdeviceConfig is indexed in step with ECATdevices, so a copied device's
                    // profile configuration must be added with it to keep the two lists aligned.
                    ECATdevice ECATdev = new ECATdevice(db.ECATdevices[i]);
                    ECATdeviceProfileCongfiguration ECATprofileConfig = new ECATdeviceProfileCongfiguration(db.ECATdeviceConfig[i]);
                    ECATdev.deviceID = newID;
                    // Both adds must stay together so that matching indexes still pair each device
                    // with its configuration.
                    db.ECATdevices.Add(ECATdev);
                    db.ECATdeviceConfig.Add(ECATprofileConfig);
                    updateECATdeviceTreeView();
                }
                else if (type == ObjectType.Item)
                {
                    int i = findECATitem(ID);
                    // duplicate ethercat item with a new ID
                    ECATitem ECATitm = new ECATitem(db.ECATitems[i]);
                    ECATitm.itemID = newID;
                    db.ECATitems.Add(ECATitm);
                    updateECATitemTreeView();
                }
                else if (type == ObjectType.Basket)
                {
                    // duplicate ethercat basket with a new ID
                    Basket basket = new Basket(db.ECATbaskets[findECATbasket(ID)]);
                    basket.basketID = newID;
                    db.ECATbaskets.Add(basket);
                    updateECATbasketTreeView();
                }
            }
            else if (protocol == ProtocolType.POWERLINK)
            {
                if (type == ObjectType.Device)
                {
                    // duplicate powerlink device with a new ID
                    PLINKdevice PLINKdev = new PLINKdevice(db.PLINKdevices[findPLINKdevice(ID)]);
                    PLINKdev.deviceID = newID;
                    db.PLINKdevices.Add(PLINKdev);
                    updatePLINKdeviceTreeView();
                }
                else if (type == ObjectType.Item)
                {
                    int i = findPLINKitem(ID);
                    // duplicate powerlink item with a new ID
                    PLINKitem PLINKitm = new PLINKitem(db.PLINKitems[i]);
                    PLINKitm.itemID = newID;
                    db.PLINKitems.Add(PLINKitm);
                    updatePLINKitemTreeView();
                }
                else if (type == ObjectType.Basket)
                {
                    // duplicate powerlink basket with a new ID
                    Basket basket = new Basket(db.PLINKbaskets[findPLINKbasket(ID)]);
                    basket.basketID = newID;
                    db.PLINKbaskets.Add(basket);
                    updatePLINKbasketTreeView();
                }
            }
        }
    }
}
