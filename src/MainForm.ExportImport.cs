/*
 * Builds the form's tree views from the in-memory database and moves configuration data between
 * that database and files. Each tree-update method sorts one list, clears that protocol's branch
 * and rebuilds it, so the node at index i always matches list entry i. Each export method has a
 * generator write a temporary file, deletes any existing target and then moves the temporary file
 * into place. On the command line the target name comes from the database file name, in the
 * working directory, and no dialog appears. Selection mode adds checkboxes and starts a worker
 * thread that polls them through Invoke and enables Export; StopSelectingObjects ends it by
 * resetting the shared mode field.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Xml.Linq;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Updates the ECAT items' treeview based on the values in the in-memory database.
        /// </summary>
        private void updateECATitemTreeView()
        {
            // iter indexes both db.ECATitems and the top-level EtherCAT nodes; the two stay
            // aligned because the branch is cleared and nodes are appended in list order.
            int iter, j;
            string id;
            string itemType = string.Empty;

            // Sorting comes before the rebuild so the tree shows items in sorted order, and
            // itemNodes[iter] later refers to the node made for db.ECATitems[iter].
            sortECATitems();

            TreeNodeCollection itemNodes = ItemTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes;
            // Without the clear, new nodes would be appended after stale ones and itemNodes[iter]
            // would point at a node from the previous build.
            itemNodes.Clear();
            for (iter = 0; iter < db.ECATitems.Count; iter++)
            {
                id = db.ECATitems[iter].itemID.ToString();
                // objSubindexLen packs two counts: the low byte is the number of input subindices
                // and the next byte the number of outputs. For example, 0x0302 gives inputCount 2
                // and outputCount 3.
                int inputCount = db.ECATitems[iter].objSubindexLen & 0xFF;
                // Output subindices are stored after the inputs in the same subindex array, so the
                // output loop below starts at inputCount.
                int outputCount = (db.ECATitems[iter].objSubindexLen & 0xFF00) >> 8;

                // Modular-profile items show only their decimal ID. Other items also show it in
                // hex: id "18" is parsed back to 18 and displayed as "18 (0x12)".
                if (db.ECATitems[iter].isModularProfileItem())
                    itemNodes.Add(id);
                else itemNodes.Add(id + " (" + string.Format("0x{0:X2}", int.Parse(id)) + ")");

                // The node just added is at index iter because the collection was empty at the
                // start and gets one node per pass.
                TreeNodeCollection idSubNodes = itemNodes[iter].Nodes;

                //Display Basic Tab Content for Items
                if (db.ECATitems[iter].type >= (int)ECATitem.ItemType.Data
                    && db.ECATitems[iter].type <= (int)ECATitem.ItemType.Diagnostic)
                {
                    // Only type values from Data through Diagnostic get this basic Type line.
                    // Higher type values get their Type line from the profile metadata block
                    // below.
                    itemType = ECATitem.GetItemTypeString((ECATitem.ItemType)db.ECATitems[iter].type);
                    idSubNodes.Add("Type: " + itemType);
                }
                //Display Inputs tab content if item type has inputs
                if ((db.ECATitems[iter].type == (int)ECATitem.ItemType.Data
                    && db.ECATitems[iter].GetUsedSubindexCount(ECATitem.DataDirection.Input) != 0)
                    || db.ECATitems[iter].type == (int)ECATitem.ItemType.Diagnostic)
                {
                    // Diagnostic items always get an Inputs node, even with no input subindices.
                    // Data items get one only when GetUsedSubindexCount reports used inputs. The
                    // node just added is the last one, so Count - 1 retrieves it.
                    idSubNodes.Add(string.Format(@"Inputs ({0})", db.ECATitems[iter].getInputName()));
                    TreeNodeCollection inputSubIDsubNodes = idSubNodes[idSubNodes.Count - 1].Nodes;

                    // Visits subindex[0] through subindex[inputCount - 1], with 1-based labels;
                    // when inputCount is 0 the Inputs node stays empty.
                    for (j = 0; j < inputCount; j++)
                    {
                        inputSubIDsubNodes.Add("Subindex " + (j + 1).ToString() + " (" + db.ECATitems[iter].subindex[j].name + ")");
                        TreeNode inSubindexNode = inputSubIDsubNodes[inputSubIDsubNodes.Count - 1];
                        // Each subindex node gets its data type name, an array length line only
                        // for array types, and its size in bits.
                        inSubindexNode.Nodes.Add("Data Type: " + ECATitem.GetDataTypeString((ECATitem.DataType)db.ECATitems[iter].subindex[j].dataType));
                        if (ECATitem.IsArrayType((ECATitem.DataType)db.ECATitems[iter].subindex[j].dataType))
                            inSubindexNode.Nodes.Add("Array Length: " + db.ECATitems[iter].subindex[j].arrLen.ToString());
                        // For inputs, j is both the array position and the direction-relative
                        // index passed to GetSubindexSize.
                        inSubindexNode.Nodes.Add("Size: " + db.ECATitems[iter].GetSubindexSize(j, ECATitem.DataDirection.Input).ToString() + " bit(s)");
                    }
                }
                //Display Outputs tab content if item type has Outputs
                if ((db.ECATitems[iter].type == (int)ECATitem.ItemType.Data && db.ECATitems[iter].GetUsedSubindexCount(ECATitem.DataDirection.Output) != 0)
                    || db.ECATitems[iter].type == (int)ECATitem.ItemType.Configuration)
                {
                    // Configuration items always get an Outputs node; Data items get one only when
                    // they have used output subindices.
                    idSubNodes.Add(string.Format(@"Outputs ({0})", db.ECATitems[iter].getOutputName()));
                    TreeNodeCollection outputSubIDSubNodes = idSubNodes[idSubNodes.Count - 1].Nodes;

                    // With inputCount 2 and outputCount 3, j visits array positions 2, 3 and 4,
                    // labelled Subindex 1 to 3.
                    for (j = inputCount; j < inputCount + outputCount; j++)
                    {
                        outputSubIDSubNodes.Add("Subindex " + (j - inputCount + 1).ToString() + " (" + db.ECATitems[iter].subindex[j].name + ")");
                        TreeNode outSubindexNode = outputSubIDSubNodes[outputSubIDSubNodes.Count - 1];
                        outSubindexNode.Nodes.Add("Data Type: " + ECATitem.GetDataTypeString((ECATitem.DataType)db.ECATitems[iter].subindex[j].dataType));
                        if (ECATitem.IsArrayType((ECATitem.DataType)db.ECATitems[iter].subindex[j].dataType))
                            outSubindexNode.Nodes.Add("Array Length: " + db.ECATitems[iter].subindex[j].arrLen.ToString());
                        // GetSubindexSize takes the index within the output direction, so the
                        // input offset is subtracted again.
                        outSubindexNode.Nodes.Add("Size: " + db.ECATitems[iter].GetSubindexSize(j - inputCount, ECATitem.DataDirection.Output).ToString() + " bit(s)");
                    }
                }

                //Display Metdata content if item has them
                try
                {
                    // Type values above Diagnostic with a nonzero objSubindexLen are shown as
                    // profile objects. Here objSubindexLen is used whole as a subindex count, not
                    // split into input and output bytes. Any exception in this block ends the
                    // whole rebuild in the catch below.
                    if ((db.ECATitems[iter].type > (int)ECATitem.ItemType.Diagnostic) && db.ECATitems[iter].objSubindexLen != 0)
                    {
                        // The profile index from the item selects an entry in profileMapping, and
                        // that entry's profileName becomes the Type line.
                        itemType = profileMapping[db.ECATitems[iter].getProfileIndex()].profileName;
                        idSubNodes.Add("Type: " + itemType);
                        idSubNodes.Add("Name : " + db.ECATitems[iter].objName);
                        idSubNodes.Add("Datatype : " + ECATitem.GetObjectDatatypeString
                            ((ECATitem.ObjectDatatype)db.ECATitems[iter].datatype));
                        // X2 pads to at least two uppercase hex digits; wider values print in
                        // full, so an index of 8192 shows as 0x2000.
                        idSubNodes.Add("Index : " + string.Format(@"0x{0:X2}", db.ECATitems[iter].index));
                        idSubNodes.Add("Subindices");
                        TreeNodeCollection objSubindexSubNodes = idSubNodes[idSubNodes.Count - 1].Nodes;
                        for (j = 0; j < db.ECATitems[iter].objSubindexLen; j++)
                        {
                            objSubindexSubNodes.Add("Subindex " + (j + 1).ToString() + " (" + db.ECATitems[iter].subindex[j].name + ")");
                            TreeNode objSubindex = objSubindexSubNodes[objSubindexSubNodes.Count - 1];
                            // Data type codes at or above NUM_OF_FIXED_DATATYPES are first mapped
                            // through getEnumDatatypeIndex before naming. That branch adds no
                            // array length line.
                            if (db.ECATitems[iter].subindex[j].dataType >= ECATitem.NUM_OF_FIXED_DATATYPES)
                                objSubindex.Nodes.Add("Datatype : " + ECATitem.GetDataTypeString((ECATitem.DataType)db.ECATitems[iter].getEnumDatatypeIndex(j)));
                            else
                            {
                                objSubindex.Nodes.Add("Datatype : " + ECATitem.GetDataTypeString((ECATitem.DataType)db.ECATitems[iter].subindex[j].dataType));
                                if (ECATitem.IsArrayType((ECATitem.DataType)db.ECATitems[iter].subindex[j].dataType))
                                    objSubindex.Nodes.Add("Array Length: " + db.ECATitems[iter].subindex[j].arrLen.ToString());
                            }
                            // DataDirection.None is passed because j counts over all subindices of
                            // the object, not within one direction.
                            objSubindex.Nodes.Add("Size: " + db.ECATitems[iter].GetSubindexSize(j, ECATitem.DataDirection.None).ToString() + " bit(s)");

                            // BOOL data is shown as stored. Any other type gets a 0x prefix in
                            // front of the itemInfo text, so "1F" shows as "Data : 0x1F".
                            if (db.ECATitems[iter].subindex[j].dataType == (int)ECATitem.DataType.BOOL)
                            {
                                objSubindex.Nodes.Add("Data : " + db.ECATitems[iter].subindex[j].itemInfo);
                            }
                            else
                            {
                                objSubindex.Nodes.Add("Data : 0x" + db.ECATitems[iter].subindex[j].itemInfo);
                            }

                            objSubindex.Nodes.Add("Access Flags : " + db.ECATitems[iter].subindex[j].accessFlags);
                        }
                    }
                }
                catch (Exception)
                {
                    // Every failure in the metadata block is reported as a template file problem.
                    MessageBox.Show("Error while parsing item contents for display. " +
                        "Please check if template file path is correct, if unsure provide the path again", "Template File Error");
                    // Clears the whole EtherCAT item branch, including nodes built for earlier
                    // items, so no half-built tree remains. The return also skips the Expand
                    // below.
                    ItemTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes.Clear();
                    return;
                }
            }
            // Expands only the EtherCAT branch so the item IDs are visible; the sub-nodes stay
            // collapsed.
            ItemTreeView.Nodes[(int)ProtocolType.EtherCAT].Expand();

        }
        /// <summary>
        /// Updates the treeview control that lists all the baskets in the EtherCAT database
        /// </summary>
        private void updateECATbasketTreeView()
        {
            // Sorting first keeps basket node i aligned with db.ECATbaskets[i], which the indexed
            // node access below relies on.
            sortECATbaskets();

            // The branch is cleared before rebuilding so the indices used below start from zero.
            BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes.Clear();
            for (int i = 0; i < db.ECATbaskets.Count; i++)
            {
                // Each basket node gets exactly two children, Device at index 0 and Items at index
                // 1, so the item loop addresses Nodes[1].
                BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes.Add(db.ECATbaskets[i].basketID.ToString());
                BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes[i].Nodes.Add("Device: " + db.ECATbaskets[i].deviceID);
                BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes[i].Nodes.Add("Items");
                for (int j = 0; j < db.ECATbaskets[i].items.Count; j++)
                {
                    // Item node j under Items matches items[j] because items are appended in list
                    // order to an empty collection.
                    BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes[i].Nodes[1].Nodes.Add(db.ECATbaskets[i].items[j].itemID.ToString());
                    BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Location: " + db.ECATbaskets[i].items[j].itemLocation);
                    // Info A and Info B are shown in hex with at least two digits, so 5 shows as
                    // "0x05".
                    BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Info A: 0x" + string.Format(@"{0:X2}", db.ECATbaskets[i].items[j].infoA));
                    BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Info B: 0x" + string.Format(@"{0:X2}", db.ECATbaskets[i].items[j].infoB));
                }
            }
            // Expands the EtherCAT basket branch so the basket IDs are visible.
            BasketTreeView.Nodes[(int)ProtocolType.EtherCAT].Expand();
        }
        /// <summary>
        /// Updates the treeview control that lists all the PowerLink devices in the  database
        /// </summary>
        private void updatePLINKdeviceTreeView()
        {
            // Sorting first keeps device node i aligned with db.PLINKdevices[i] for the indexed
            // access below.
            sortPLINKdevices();

            // The branch is cleared so the indices used below start from zero.
            DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes.Clear();
            for (int i = 0; i < db.PLINKdevices.Count; i++)
            {
                DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes.Add(db.PLINKdevices[i].deviceID.ToString());
                string valueText;
                // Each of the four numeric fields has its own display-format flag. Hex gives 0x
                // and at least two uppercase digits; any other format gives decimal. For example,
                // a vendor ID of 26 shows as "0x1A" or "26".
                if (db.PLINKdevices[i].vendorIdDF == DisplayFormat.Hex)
                    valueText = string.Format(@"0x{0:X2}", db.PLINKdevices[i].vendorID);
                else valueText = db.PLINKdevices[i].vendorID.ToString();

                // valueText is reused for each field; every branch assigns it before it is added.
                DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Vendor ID: " + valueText);
                if (db.PLINKdevices[i].productCodeDF == DisplayFormat.Hex)
                    valueText = string.Format(@"0x{0:X2}", db.PLINKdevices[i].productCode);
                else valueText = db.PLINKdevices[i].productCode.ToString();

                DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Product Code: " + valueText);
                if (db.PLINKdevices[i].revNoDF == DisplayFormat.Hex)
                    valueText = string.Format(@"0x{0:X2}", db.PLINKdevices[i].revNo);
                else valueText = db.PLINKdevices[i].revNo.ToString();

                DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Revision Number: " + valueText);
                if (db.PLINKdevices[i].serialNumberDF == DisplayFormat.Hex)
                    valueText = string.Format(@"0x{0:X2}", db.PLINKdevices[i].serialNumber);
                else valueText = db.PLINKdevices[i].serialNumber.ToString();

                DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Serial Number: " + valueText);
                // Name and version strings are appended as stored, with no formatting.
                DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Device Name: " + db.PLINKdevices[i].deviceName);
                DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Hardware Version: " + db.PLINKdevices[i].hwVersion);
                DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Software Version: " + db.PLINKdevices[i].swVersion);
            }
            // Expands the POWERLINK device branch so each device ID is visible.
            DeviceTreeView.Nodes[(int)ProtocolType.POWERLINK].Expand();
        }
        /// <summary>
        /// Updates the treeview control that lists all the PowerLink items in the database
        /// </summary>
        private void updatePLINKitemTreeView()
        {
            // iter indexes both db.PLINKitems and the POWERLINK item nodes, which stay aligned
            // after the clear below.
            int iter;      //different counters and array placeholders

            string sizeText = string.Empty;
            string itemType = string.Empty;
            // Sorting before the rebuild makes PLitemNodes[iter] the node for db.PLINKitems[iter].
            sortPLINKitems();
            
            
            TreeNodeCollection PLitemNodes = ItemTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes;
            // PLitemNodes is the same collection that is reached through the full ItemTreeView
            // path further down.
            PLitemNodes.Clear();

            for (iter = 0; iter < db.PLINKitems.Count; iter++)
            {
                // Appending to the cleared collection puts this item's node at index iter.
                ItemTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes.Add(db.PLINKitems[iter].itemID.ToString());

                //Add to tree
                TreeNodeCollection idSubNodes = PLitemNodes[iter].Nodes;
                // The stored type is cast to the item type enum to get its name.
                itemType = PLINKitem.GetItemTypeString((PLINKitem.ItemType)db.PLINKitems[iter].type);
                idSubNodes.Add("Type: " + itemType);

                // Data Size is always shown in decimal bytes, whatever the display format.
                ItemTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[iter].Nodes.Add("Data Size: " + db.PLINKitems[iter].itemSize + " byte(s)");

                // In hex format a second Size line repeats itemSize in hex, so 16 adds "Size:
                // 0x10". Any other format adds no second line.
                if (db.PLINKitems[iter].sizeDF == DisplayFormat.Hex)
                {
                    sizeText = string.Format("0x{0:X2}", db.PLINKitems[iter].itemSize);
                    idSubNodes.Add("Size: " + sizeText);
                }

                // The input and output quantities are appended as stored.
                ItemTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[iter].Nodes.Add("Number of Inputs: " + db.PLINKitems[iter].InQuantity);
                ItemTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[iter].Nodes.Add("Number of Outputs: " + db.PLINKitems[iter].OutQuantity);
                
            }

            // Expands the POWERLINK item branch.
            ItemTreeView.Nodes[(int)ProtocolType.POWERLINK].Expand();
        }
        /// <summary>
        /// Updates the treeview control that lists all the PowerLink baskets in the database
        /// </summary>
        private void updatePLINKbasketTreeView()
        {
            // Sorting keeps basket node i aligned with db.PLINKbaskets[i].
            sortPLINKbaskets();

            BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes.Clear();
            for (int i = 0; i < db.PLINKbaskets.Count; i++)
            {
                // Each basket node gets exactly two children, Device at index 0 and Items at index
                // 1, so the inner loop adds item nodes under Nodes[1].
                BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes.Add(db.PLINKbaskets[i].basketID.ToString());
                BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Device: " + db.PLINKbaskets[i].deviceID.ToString());
                BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes.Add("Items");
                for (int j = 0; j < db.PLINKbaskets[i].items.Count; j++)
                {
                    // Item node j matches items[j] because items are appended in order to the new
                    // Items node.
                    BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes[1].Nodes.Add(db.PLINKbaskets[i].items[j].itemID.ToString());
                    BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Location: " + db.PLINKbaskets[i].items[j].itemLocation.ToString());
                    // Info values are shown in hex with at least two digits, as for EtherCAT
                    // baskets.
                    BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Info A: 0x" + string.Format(@"{0:X2}", db.PLINKbaskets[i].items[j].infoA));
                    BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Info B: 0x" + string.Format(@"{0:X2}", db.PLINKbaskets[i].items[j].infoB));
                }
            }
            // Expands the POWERLINK basket branch.
            BasketTreeView.Nodes[(int)ProtocolType.POWERLINK].Expand();
        }
        #region Exporting
        /// <summary>
        /// Puts the program back into normal mode by changing all controls and menu items
        /// </summary>
        private void StopSelectingObjects()
        {
            //Restore menu and tool strip
            selectObjectsToExportToolStripMenuItem.Text = "Select Objects to Export...";
            // Setting mode to Normal ends the CheckForCheckedObjects loop, whose final Invoke then
            // disables the export controls.
            mode = MainFormMode.Normal;
            SelectObjectsForExportBut.Enabled = true;
            StopSelectingBut.Enabled = false;
            ExportBut.Enabled = false;

            //Remove check boxes from treeviews, show + buttons
            DeviceTreeView.BeginUpdate();
            // Restores the plus/minus buttons and removes the checkboxes. BeginUpdate and
            // EndUpdate hold back redrawing until all changes are made.
            DeviceTreeView.ShowPlusMinus = true;
            DeviceTreeView.CheckBoxes = false;
            foreach (TreeNode node in DeviceTreeView.Nodes)
            {
                // Only the top-level protocol nodes are expanded; the nodes below keep whatever
                // state they had.
                node.Expand();
            }
            DeviceTreeView.EndUpdate();

            ItemTreeView.BeginUpdate();
            ItemTreeView.ShowPlusMinus = true;
            ItemTreeView.CheckBoxes = false;
            foreach (TreeNode node in ItemTreeView.Nodes)
            {
                node.Expand();
            }
            ItemTreeView.EndUpdate();

            BasketTreeView.BeginUpdate();
            BasketTreeView.ShowPlusMinus = true;
            BasketTreeView.CheckBoxes = false;
            foreach (TreeNode node in BasketTreeView.Nodes)
            {
                node.Expand();
            }
            BasketTreeView.EndUpdate();
        }
        /// <summary>
        /// Asks user to select a protocol by presenting the ProtocolSelectDialog
        /// </summary>
        /// <param name="objType">The type of object which requires the protocol</param>
        /// <param name="protocol">returns the protocol selected by the user</param>
        /// <returns>Whether a protocol was selected or not</returns>
        private bool AskForProtocol(ObjectType objType, out ProtocolType protocol)
        {
            // The dialog is given the object type and this form as its owner reference.
            ProtocolSelectForm protocolDialog = new ProtocolSelectForm(objType, this);
            // Any result other than Cancel counts as a selection.
            if (protocolDialog.ShowDialog() != DialogResult.Cancel)
            {
                // The chosen protocol is read before Dispose.
                protocol = protocolDialog.protocol;
                protocolDialog.Dispose();
                return true;
            }
            else
            {
                protocolDialog.Dispose();
                // The out parameter must be assigned on every path, so Profibus is set along with
                // the false result; callers go by the returned bool.
                protocol = ProtocolType.Profibus;
                return false;
            }
        }
        /// <summary>
        /// Returns the name of the protocol specified.
        /// </summary>
        /// <param name="type">Enumeration for a protocol type</param>
        /// <returns>Name of the protocol</returns>
        public string GetProtocolString(ProtocolType type)
        {
            // Each of the six protocol values maps to its name constant; any other value returns
            // null.
            if (type == ProtocolType.Profibus)
                return PB_NAME;
            else if (type == ProtocolType.Profinet)
                return PN_NAME;
            else if (type == ProtocolType.EtherNetIP)
                return EIP_NAME;
            else if (type == ProtocolType.ModbusTCP)
                return MB_NAME;
            else if (type == ProtocolType.EtherCAT)
                return ECAT_NAME;
            else if (type == ProtocolType.POWERLINK)
                return PLINK_NAME;
            else
                return null;
        }
        /// <summary>
        /// Returns the name of the object type specified.
        /// </summary>
        /// <param name="type">Enumeration for an object type</param>
        /// <returns>Name of the object type</returns>
        public string GetObjectTypeString(ObjectType type)
        {
            // Only Device, Item and Basket have names; any other value returns null.
            if (type == ObjectType.Device)
                return "Device";
            else if (type == ObjectType.Item)
                return "Item";
            else if (type == ObjectType.Basket)
                return "Basket";
            else
                return null;
        }
        /// <summary>
        /// Exports all the selected objects into a text format
        /// so users can view the configuration data in the database.
        /// </summary>
        private void ExportReportFile()
        {
            // The report is refused only when all eighteen device, item and basket lists are
            // empty; no dialog is shown then.
            if (db.PBdevices.Count == 0 && db.PBitems.Count == 0 && db.PBbaskets.Count == 0
                && db.PNdevices.Count == 0 && db.PNitems.Count == 0 && db.PNbaskets.Count == 0
                && db.EIPdevices.Count == 0 && db.EIPitems.Count == 0 && db.EIPbaskets.Count == 0
                && db.MBdevices.Count == 0 && db.MBitems.Count == 0 && db.MBbaskets.Count == 0
                && db.ECATdevices.Count == 0 && db.ECATitems.Count == 0 && db.ECATbaskets.Count == 0
                && db.PLINKdevices.Count == 0 && db.PLINKitems.Count == 0 && db.PLINKbaskets.Count == 0)
            {

                MessageBox.Show("There is nothing in the database to export into a report.", "Database Empty");
                return;
            }

            //Set up save file dialog
            SaveFileDialog saveDialog = new SaveFileDialog();
            // InitialDirectory is the literal text "My Documents", not a resolved special-folder
            // path.
            saveDialog.InitialDirectory = "My Documents";
            saveDialog.Filter = "TXT files (*.txt)|*.txt|All files (*.*)|*.*";
            saveDialog.FilterIndex = 0;
            saveDialog.Title = "Export Report File";

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // The report is generated only after the user picks a target. A null result means
                // generation failed, and nothing is written.
                string tempFile = GenerateDatabaseReport();
                if (tempFile == null)
                {
                    return;
                }
                // The existing target is deleted first because File.Move throws when the
                // destination exists. A failed delete shows the error and stops before the move.
                try { if (File.Exists(saveDialog.FileName)) { File.Delete(saveDialog.FileName); } }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Export Error"); return; }
                // If the move fails, the temporary report is deleted.
                try { File.Move(tempFile, saveDialog.FileName); }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Export Error"); File.Delete(tempFile); }
                saveDialog.Dispose();
            }
        }
        /// <summary>
        /// Exports all the selected objects into a binary configuration file.
        /// </summary>
        public void ExportBinaryConfigFile(bool Use_Command_Line, Database myDB)
        {
            // On the command line, GenerateBinaryConfigFile gets true and myDB, and the method
            // returns right after, with no dialog and no file move here.
            string tempFile = null;
            //if program is being run for command-line use, auto-generate the binary configuration file based on the input DB file
            if (Use_Command_Line)
            {
                tempFile = GenerateBinaryConfigFile(true, myDB);
                return;
            }
            //Set up save file dialog if not
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = "My Documents";
            saveDialog.Filter = "All files (*.*)|*.*";
            saveDialog.FilterIndex = 0;
            saveDialog.Title = "Export Binary Configuration File";

            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                // In interactive mode the generator is called only after the user has confirmed a
                // target.
                tempFile = GenerateBinaryConfigFile(false, myDB);
                if (tempFile == null)
                {
                    return;
                }
                try { 

                    // The existing target is deleted first because File.Move will not overwrite
                    // it.
                    if (File.Exists(saveDialog.FileName)) 
                        File.Delete(saveDialog.FileName); 
                }
                catch (Exception ex) { MessageBox.Show(ex.Message, "Export Error"); return; }
                // If the move fails, the temporary file is deleted after the error is shown.
                try { File.Move(tempFile, saveDialog.FileName); }
                catch (Exception ex) 
                {
                    MessageBox.Show(ex.Message, "Binary File Export Error"); File.Delete(tempFile);
                }
            }
            // Runs whether or not the user confirmed the dialog, so selection mode always ends
            // here.
            saveDialog.Dispose();

            //Make sure to set the mode back to normal mode
            StopSelectingObjects();
        }
        /// <summary>
        /// Creates a configuration load file based on the data in the currently loaded database
        /// </summary>
        /// <param name="Use_Command_Line">if program is called via command line parameters</param>
        /// <param name="myDB">the database to be used to create the configuration file</param>
        /// <param name="dbFilePath">to obtain the name of the database string for command line operation purposes</param>
        public void ExportLoadFile(bool Use_Command_Line, Database myDB, string dbFilePath)
        {
            // tempFile receives the path of the generated file, which is later moved to the final
            // name.
            string tempFile = null;

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = "My Documents";
            saveDialog.Filter = "LOAD Files (*.load)|*.load|All files (*.*)|*.*";
            saveDialog.FilterIndex = 0;
            saveDialog.Title = "Export Load File";
            //if program is called via command line, just save it
            if (Use_Command_Line)
            {
                // The target is the database file name without its directory, with the extension
                // replaced by LOAD_FILE_EXTENSION. Being relative, it resolves against the current
                // working directory; "C:\cfg\plant.xml" becomes "plant" plus that extension.
                string fileName = (Path.ChangeExtension(Path.GetFileNameWithoutExtension(dbFilePath), MainForm.LOAD_FILE_EXTENSION));
                tempFile = GenerateLoadFile(Use_Command_Line, myDB);
                if (tempFile == null) return;
                // No try/catch surrounds these file operations, so an IO exception here goes to
                // the caller.
                if (File.Exists(fileName)) File.Delete(fileName);
                File.Move(tempFile, fileName); return;
            }

            // Cancelling returns before StopSelectingObjects, so selection mode stays on.
            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                saveDialog.Dispose();
                return;
            }
            // The load file is generated only after a target is confirmed; null means generation
            // failed.
            tempFile = GenerateLoadFile(Use_Command_Line, myDB);
            if (tempFile == null)
            {
                return;
            }
            try
            {
                // The existing target is removed first so File.Move can succeed.
                if (File.Exists(saveDialog.FileName)) { File.Delete(saveDialog.FileName); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Export Error"); return; }
            try { File.Move(tempFile, saveDialog.FileName); }
            catch (Exception ex) 
            {
                // If the move fails, the temporary load file is deleted.
                MessageBox.Show(ex.Message, "Load File Export Error"); File.Delete(tempFile);
            }
            saveDialog.Dispose();

            // Selection mode ends only after a confirmed save, whether the move succeeded or not.
            StopSelectingObjects();
        }
        /// <summary>
        /// Exports the database to an ELF file, optionally with an accompanying batch file
        /// </summary>
        /// <param name="Use_Command_Line">if program is called via command line parameters</param>
        /// <param name="myDB">the database to be used to create the ELF file</param>
        /// <param name="dbFilePath">the database name to be employed if the program is called via command line parameters</param>
        public void ExportElfFile(bool Use_Command_Line, Database myDB, string dbFilePath)
        {
            string tempFile;
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = "My Documents";
            saveDialog.Filter = "ELF Files (*.elf)|*.elf|All files (*.*)|*.*";
            saveDialog.FilterIndex = 0;
            saveDialog.Title = "Export ELF File";

            //if program is called via command line ignore all dialogs and just save it
            if (Use_Command_Line)
            {
                // As for load files, the target is the database file name with ELF_FILE_EXTENSION,
                // in the current working directory.
                string fileName = (Path.ChangeExtension(Path.GetFileNameWithoutExtension(dbFilePath), MainForm.ELF_FILE_EXTENSION));
                tempFile = GenerateElfFile(Use_Command_Line, myDB);
                if (tempFile == null) return;
                // No try/catch surrounds these file operations, so an IO exception here goes to
                // the caller.
                if (File.Exists(fileName)) File.Delete(fileName);
                File.Move(tempFile, fileName);
                return;
            }

            // Cancelling returns without StopSelectingObjects, so selection mode stays on.
            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                saveDialog.Dispose();
                return;
            }

            tempFile = GenerateElfFile(Program.Use_Command_Line, myDB);

            if (tempFile == null)
                return;
            try
            {
                // The existing target is deleted first, since File.Move will not overwrite it.
                if (File.Exists(saveDialog.FileName))
                    File.Delete(saveDialog.FileName);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Export Error"); return; }
            try
            {
                File.Move(tempFile, saveDialog.FileName);
            }
            catch (Exception ex)
            {
                // If the move fails, the temporary file is removed. The return also skips the
                // batch file prompt and the remaining cleanup.
                MessageBox.Show(ex.Message, "ELF File Export Error"); File.Delete(tempFile);
                return;
            }

            //try to create batch file
            if (MessageBox.Show("Would you like to create an accompanying batch file?",
                                "Create Batch File?", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The batch prompt appears only after the ELF file has been moved into place.
                SaveFileDialog SaveBatDialog = new SaveFileDialog();
                SaveBatDialog.InitialDirectory = "My Documents";
                SaveBatDialog.Filter = "Batch Files (*.bat)|*.bat|All Files (*.*)|*.*";
                SaveBatDialog.FilterIndex = 0;
                SaveBatDialog.Title = "Export Batch File";
                if (SaveBatDialog.ShowDialog() == DialogResult.OK)
                {
                    //target export file name to exclude path
                    tempFile = GenerateBatchFileForElf(Path.GetFileName(saveDialog.FileName));
                    // GenerateBatchFileForElf gets only the ELF file name without its directory,
                    // so the batch file refers to it by that name. tempFile now holds the batch
                    // file's temporary path, and null skips writing.
                    if (tempFile != null)
                    {
                        try
                        {
                            // Only IOException is caught while deleting the old batch file, and it
                            // is reported as the file being in use before returning.
                            if (File.Exists(SaveBatDialog.FileName))
                                File.Delete(SaveBatDialog.FileName);
                        }
                        catch (System.IO.IOException)
                        {
                            MessageBox.Show("Another process is using the target file.",
                                "Export Error");
                            return;
                        }
                        try
                        {
                            // If the move fails, the temporary batch file is deleted.
                            File.Move(tempFile, SaveBatDialog.FileName);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message,
                                "Export error");
                            File.Delete(tempFile);
                        }
                    }
                    // The batch dialog is disposed on both branches.
                    SaveBatDialog.Dispose();
                }
                else
                {
                    SaveBatDialog.Dispose();
                }
            }
            
            // Selection mode ends after the ELF file, and any batch file, has been handled.
            saveDialog.Dispose();

            //Make sure to set the mode back to normal mode
            StopSelectingObjects();
        }
        #endregion

        #region Importing
        /// <summary>
        /// Imports a configuration file and overrides the current 
        /// configuration with the new configuration if accepted.
        /// </summary>
        private void ImportFile()
        {
            // tempFile will hold a binary configuration file built from the chosen file, whatever
            // its format.
            OpenFileDialog openDialog = new OpenFileDialog();
            string tempFile = null;
            string extension = null;
            bool ImportSuccess = false;

            //Open file dialog
            openDialog.InitialDirectory = "My Documents";
            // The first filter lists all files, so any extension can be picked.
            openDialog.Filter = "All Files (*.*)|*.*|LOAD Files (*.load)|*.load|ELF Files (*.elf)|*.elf";
            openDialog.FilterIndex = 0;
            openDialog.RestoreDirectory = true;
            openDialog.Title = "Import File";

            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                //convert load or ELF file to binary configuration if necessary
                extension = Path.GetExtension(openDialog.FileName);
                // The extension is lowercased before comparison. Load and ELF files are converted
                // to binary configuration; any other extension goes through CopyBinaryConfigFile.
                if (extension.ToLower() == MainForm.LOAD_FILE_EXTENSION)
                {
                    tempFile = ConvertLoadFileToBinaryConfig(openDialog.FileName);
                }
                else if (extension.ToLower() == MainForm.ELF_FILE_EXTENSION)
                {
                    tempFile = ConvertElfFileToBinaryConfig(openDialog.FileName);
                }
                else
                {
                    tempFile = CopyBinaryConfigFile(openDialog.FileName);
                }

                //check if file was read successfully
                if (tempFile == null)
                {
                    // A null path means the file could not be read or converted, so nothing is
                    // imported.
                    return;
                }

                //Check if there is something in the current Database
                if (db.Equals(new Database()) == false)
                {
                    //Ask for replace preferences if there is a duplicate
                    switch (MessageBox.Show(DUPLICATES_WARNING_MESSAGE, "Discard Duplicates?", MessageBoxButtons.YesNoCancel))
                    {
                        // Yes keeps the database's copy of any duplicate; No lets the imported
                        // file's copy replace it.
                        case System.Windows.Forms.DialogResult.Yes:
                            ImportSuccess = ImportBinaryConfigFile(tempFile, DuplicateFightWinner.Database);
                            break;
                        case System.Windows.Forms.DialogResult.No:
                            ImportSuccess = ImportBinaryConfigFile(tempFile, DuplicateFightWinner.ConfigFile);
                            break;
                        default:
                            // Cancel imports nothing; the temporary file is still deleted below.
                            break;//user must have selected Cancel, so import nothing
                    }
                }
                else
                {
                    //No need to ask, the database was empty on import
                    ImportSuccess = ImportBinaryConfigFile(tempFile, DuplicateFightWinner.ConfigFile);
                }
                // Tables and trees are refreshed only after a successful import. A failure in
                // updateDatatypeInfoTable shows a message, and updateTreeViews still runs.
                if (ImportSuccess)
                {
                    try
                    {
                        updateDatatypeInfoTable();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Unexpected error. Please provide the template file path again" +
                        " and check your configuration file contents", "Template File Error");
                    }
                    updateTreeViews();
                }
                //Get rid of temporary files
                if (File.Exists(tempFile))
                {
                    // The temporary file is deleted after success, failure and Cancel alike.
                    File.Delete(tempFile);
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets main form to allow selection of objects
        /// </summary>
        private void SelectObjectsForExport()
        {
            // Re-entry guard: while already selecting, a second worker thread is not started.
            if (mode == MainFormMode.ExportSelect)
                return;

            //Tell user there's nothing to export if there's nothing in the database
            if (db.PBdevices.Count == 0 && db.PBitems.Count == 0 && db.PBbaskets.Count == 0
                && db.PNdevices.Count == 0 && db.PNitems.Count == 0 && db.PNbaskets.Count == 0
                && db.EIPdevices.Count == 0 && db.EIPitems.Count == 0 && db.EIPbaskets.Count == 0
                && db.MBdevices.Count == 0 && db.MBitems.Count == 0 && db.MBbaskets.Count == 0
                && db.ECATdevices.Count == 0 && db.ECATitems.Count == 0 && db.ECATbaskets.Count == 0
                && db.PLINKdevices.Count == 0 && db.PLINKitems.Count == 0 && db.PLINKbaskets.Count == 0)
            {

                // With all eighteen lists empty, selection mode is not entered.
                MessageBox.Show("There is nothing in the database to export.", "Database Empty");
                return;
            }

            //Add check boxes to treeviews, hide + buttons
            DeviceTreeView.BeginUpdate();
            // Collapsing all and then expanding each top-level node leaves only the protocol nodes
            // and their direct object nodes visible.
            DeviceTreeView.CollapseAll();
            foreach (TreeNode node in DeviceTreeView.Nodes)
            {
                node.Expand();
            }
            // Hiding plus/minus stops users from expanding detail nodes, and checkboxes make the
            // object nodes selectable.
            DeviceTreeView.ShowPlusMinus = false;
            DeviceTreeView.CheckBoxes = true;
            DeviceTreeView.EndUpdate();

            ItemTreeView.BeginUpdate();
            ItemTreeView.CollapseAll();
            foreach (TreeNode node in ItemTreeView.Nodes)
            {
                node.Expand();
            }
            ItemTreeView.ShowPlusMinus = false;
            ItemTreeView.CheckBoxes = true;
            ItemTreeView.EndUpdate();

            BasketTreeView.BeginUpdate();
            BasketTreeView.CollapseAll();
            foreach (TreeNode node in BasketTreeView.Nodes)
            {
                node.Expand();
            }
            BasketTreeView.ShowPlusMinus = false;
            BasketTreeView.CheckBoxes = true;
            BasketTreeView.EndUpdate();

            //Modify menu and tool strip
            SelectObjectsForExportBut.Enabled = false;
            StopSelectingBut.Enabled = true;
            ExportBut.Enabled = true;
            // mode is set before the worker starts so that its loop condition is true on entry.
            mode = MainFormMode.ExportSelect;
            selectObjectsToExportToolStripMenuItem.Text = "Stop Selecting Objects";

            //Start thread to check for selected objects
            ExportValidator = new Thread(new ThreadStart(CheckForCheckedObjects));
            // The worker runs until StopSelectingObjects resets mode.
            ExportValidator.Start();
        }
        /// <summary>
        /// Checks for selected objects to export
        /// Should be invoked from another thread during object select mode
        /// </summary>
        private void CheckForCheckedObjects()
        {
            // mode is read from this worker thread without a lock; the Invoke calls of each pass
            // bring in the UI thread's change, which ends the loop.
            while (mode == MainFormMode.ExportSelect)
            {
                // check is reset on each pass, so unchecking every box disables Export again.
                bool check = false;
                // The trees belong to the UI thread, which rebuilds them, so they are read there.
                this.Invoke(new MethodInvoker(() =>
                {
                    //Check device nodes for checked boxes
                    foreach (TreeNode protocol in DeviceTreeView.Nodes)
                    {
                        // Only the direct children of each protocol node, the object nodes, are
                        // inspected; checks on deeper detail nodes are ignored.
                        foreach (TreeNode device in protocol.Nodes)
                        {
                            if (device.Checked)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (check)
                            break;
                    }
                    //Check item nodes for checked boxes
                    foreach (TreeNode protocol in ItemTreeView.Nodes)
                    {
                        foreach (TreeNode item in protocol.Nodes)
                        {
                            if (item.Checked)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (check)
                            break;
                    }
                    //Check basket nodes for checked boxes
                    foreach (TreeNode protocol in BasketTreeView.Nodes)
                    {
                        foreach (TreeNode basket in protocol.Nodes)
                        {
                            if (basket.Checked)
                            {
                                check = true;
                                break;
                            }
                        }
                        if (check)
                            break;
                    }
                }));
                //Set export enabled based on checks
                if (check && mode == MainFormMode.ExportSelect)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // mode is checked again on the UI thread so a stop that happened meanwhile
                        // is not overridden by re-enabling Export.
                        if (mode == MainFormMode.ExportSelect)
                        {
                            exportSelectedObjectsToolStripMenuItem.Enabled = true;
                            ExportBut.Enabled = true;
                        }
                    }));
                }
                else
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        if (mode == MainFormMode.ExportSelect)
                        {
                            exportSelectedObjectsToolStripMenuItem.Enabled = false;
                            ExportBut.Enabled = false;
                        }
                    }));
                }

                // Passes are spaced 25 ms apart, so the checkboxes are polled at most about 40
                // times a second.
                Thread.Sleep(25);
            }
            // After the loop ends, the export controls are disabled on the UI thread.
            this.Invoke(new MethodInvoker(() =>
            {
                exportSelectedObjectsToolStripMenuItem.Enabled = false;
                ExportBut.Enabled = false;
            }));
        }
        /// <summary>
        /// Saves the Object databse into an SREC file
        /// </summary>
        /// <param name="Use_Command_Line">if program is called via command line parameters</param>
        /// <param name="myDB">the database to be used to create the SREC file</param>
        /// <param name="dbFilePath">the database name to be employed if the program is called via command line parameters</param>
        public void ExportSRECfile(bool Use_Command_Line, Database myDB, string dbFilePath)
        {
            //temporary file to manipulate, ultimately copied onto desired directory/file
            string tempFile;

            //Set up save file dialog
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.InitialDirectory = "My Documents";
            saveDialog.Filter = "SREC Files (*.srec)|*.srec|All files (*.*)|*.*";
            saveDialog.FilterIndex = 0;
            saveDialog.Title = "Export SREC File";
            //if program is called via command line, just save it
            if (Use_Command_Line)
            {
                // The target is the database file name with ".srec", in the working directory;
                // "C:\cfg\plant.xml" becomes "plant.srec".
                string fileName = (Path.ChangeExtension(Path.GetFileNameWithoutExtension(dbFilePath), ".srec"));
                tempFile = GenerateSRECfile(Use_Command_Line, myDB);
                if (tempFile == null) return;
                // No try/catch surrounds these file operations, so an IO exception goes to the
                // caller.
                if (File.Exists(fileName)) File.Delete(fileName);
                File.Move(tempFile, fileName);
                return;
            }

            // Cancelling returns without StopSelectingObjects, so selection mode stays on.
            if (saveDialog.ShowDialog() != DialogResult.OK)
            {
                saveDialog.Dispose();
                return;
            }
            // The SREC data is generated only after a target is confirmed; null means generation
            // failed.
            tempFile = GenerateSRECfile(Use_Command_Line, myDB);
            if (tempFile == null)
            {
                return;
            }
            try
            {
                // The existing target is deleted first so File.Move can succeed.
                if (File.Exists(saveDialog.FileName)) { File.Delete(saveDialog.FileName); }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Export Error"); return; }
            // If the move fails, the temporary SREC file is deleted.
            try { File.Move(tempFile, saveDialog.FileName); }
            catch (Exception ex) { MessageBox.Show(ex.Message, "SREC File Export Error"); File.Delete(tempFile); }
            saveDialog.Dispose();



            //Make sure to set the mode back to normal mode
            StopSelectingObjects();
        }

        #region Helper Methods
        /// <summary>
        /// Check for vendor-specific object range as per module bus profile
        /// </summary>
        /// <param name="vsObjId">vendor-specific Object ID</param>
        /// <returns>Whether the ID lies in a vendor-specific range</returns>
        public bool isInVsObjRange(uint vsObjId)
        {
            //ranges from document ETG.2000
            if ((vsObjId >= 0x064 && vsObjId <= 0x0C7) || (vsObjId >= 0x300 && vsObjId <= 0x4FF))
                return true;

            // Two inclusive ranges are accepted, 0x064 to 0x0C7 and 0x300 to 0x4FF. An ID of
            // 0x0C8, between them, reaches this line and returns false.
            return false;
        }
        #endregion Helper Methods

        #region Event Handlers
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit closes the forms and ends the message loops.
            Application.Exit();
        }
        private void openToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The menu item and the toolbar button share openFile.
            openFile();
        }
        private void OpenDBbut_Click(object sender, EventArgs e)
        {
            openFile();
        }
        private void saveToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The menu item and the save button share saveFile.
            saveFile();
        }
        private void SaveDBbutton_Click(object sender, EventArgs e)
        {
            saveFile();
        }
        #endregion Event Handlers
    }
}
