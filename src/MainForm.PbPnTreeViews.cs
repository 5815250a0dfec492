/*
 * Rebuilds the Profibus and Profinet branches of three tree views (devices, items and baskets)
 * from the in-memory database, and deletes baskets for six protocols. Each update method sorts its
 * list in db, clears the children of one root node, then adds one child node per list entry with
 * property sub-nodes, so the order of nodes follows the order of the list. In all three trees,
 * root node 0 holds Profibus entries and root node 1 holds Profinet entries. deleteBasket asks the
 * user to confirm, removes the basket by index and then calls that protocol's basket refresh, so
 * the tree never keeps showing a removed entry. Each numeric field is shown in hex or decimal
 * according to its own display-format flag.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        // -----------------------------------------------
        // deleteBasket
        //------------------------------------------------
        private void deleteBasket(ProtocolType type, uint ID)
        {
            // Holds the position of the basket in its protocol's list. Each protocol-specific find
            // method fills it, and -1 means no basket with that ID exists.
            int i;
            // The protocol name is used only in the confirmation text. A null result ends the
            // method before any prompt, so nothing is shown and nothing is deleted.
            string protString = GetProtocolString(type);

            if (protString == null)
            {
                return;
            }

            // The question is built from the protocol name and the ID. For example, a Profinet
            // basket with ID 7 gives "Are you sure you want to delete Profinet basket 7?". Only an
            // answer of No returns here, and Yes continues to the deletion.
            if (MessageBox.Show("Are you sure you want to delete " + protString + " basket "
                + ID + "?", "Warning", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // Every case takes the same three steps: find the index, throw if it is missing, then
            // remove the basket and rebuild that protocol's basket tree. A type without a case
            // here does nothing, even though the user has already confirmed.
            switch (type)
            {
                case ProtocolType.Profibus:
                    i= this.findPBbasket(ID);
                    if (i == -1)
                    {
                        // The exception names ID as the bad argument. It reaches the caller after
                        // the user has answered Yes, and the basket list is left unchanged.
                        throw new ArgumentException("Selected basket could not be found in database.", "ID");
                    }
                    // Removing by index shifts every later basket down by one. The refresh that
                    // follows rebuilds the whole branch, so node positions line up with the list
                    // again.
                    db.PBbaskets.RemoveAt(i);
                    updatePBbasketTreeView();
                    break;

                case ProtocolType.Profinet:
                    i= this.findPNbasket(ID);
                    if (i == -1)
                    {
                        throw new ArgumentException("Selected basket could not be found in database.", "ID");
                    }
                    db.PNbaskets.RemoveAt(i);
                    updatePNbasketTreeView();
                    break;

                case ProtocolType.EtherNetIP:
                    i= this.findEIPbasket(ID);
                    if (i == -1)
                    {
                        throw new ArgumentException("Selected basket could not be found in database.", "ID");
                    }
                    db.EIPbaskets.RemoveAt(i);
                    updateEIPbasketTreeView();
                    break;

                case ProtocolType.ModbusTCP:
                    i= this.findMBbasket(ID);
                    if (i == -1)
                    {
                        throw new ArgumentException("Selected basket could not be found in database.", "ID");
                    }
                    db.MBbaskets.RemoveAt(i);
                    updateMBbasketTreeView();
                    break;

                case ProtocolType.EtherCAT:
                    i= this.findECATbasket(ID);
                    if (i == -1)
                    {
                        throw new ArgumentException("Selected basket could not be found in database.", "ID");
                    }
                    db.ECATbaskets.RemoveAt(i);
                    updateECATbasketTreeView();
                    break;

                case ProtocolType.POWERLINK:
                    i= this.findPLINKbasket(ID);
                    if (i == -1)
                    {
                        throw new ArgumentException("Selected basket could not be found in database.", "ID");
                    }
                    db.PLINKbaskets.RemoveAt(i);
                    updatePLINKbasketTreeView();
                    break;
                   
            }
        }
        //-----------------------------------------------------
 		// updatePBdeviceTreeView
		//-----------------------------------------------------
        private void updatePBdeviceTreeView()
        {
            // One buffer serves every formatted field. Each hex or decimal branch assigns it just
            // before the Add call that reads it.
            string valueText;
            // Sorting first makes device node i match db.PBdevices[i]. The Nodes[i] lookups in the
            // loop depend on this.
            this.sortPBdevices();
            // Only the children of the Profibus root are removed and the root itself stays, so
            // calling this method again never duplicates entries.
            this.DeviceTreeView.Nodes[0].Nodes.Clear();

            for (int i = 0; i < db.PBdevices.Count; i++)
            {
                // The device node shows its ID as text. The property lines below go under
                // Nodes[i], which is this new node because each pass of the loop adds exactly one
                // child.
                this.DeviceTreeView.Nodes[0].Nodes.Add(db.PBdevices[i].deviceID.ToString());

                // identNumber
                if (db.PBdevices[i].identNumberDF == DisplayFormat.Hex)
                {
                    // X2 pads to at least two uppercase hex digits and never cuts a value short.
                    // For example, 10 becomes "0x0A" and 4660 becomes "0x1234". The same rule
                    // applies to every hex field in this file.
                    valueText = String.Format("0x{0:X2}", db.PBdevices[i].identNumber);
                }
                else
                {
                    valueText = db.PBdevices[i].identNumber.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Identity Number: " + valueText);

                // manufacturerID
                if (db.PBdevices[i].manufacturerIdDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PBdevices[i].manufacturerID);
                }
                else
                {
                    valueText = db.PBdevices[i].manufacturerID.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Manufacturer ID: " + valueText);

                // orderID
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Order ID: " + db.PBdevices[i].orderID);

                // softwareRev
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Software Revision: " + db.PBdevices[i].softwareRev);

                // revCounter
                if (db.PBdevices[i].revCounterDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PBdevices[i].revCounter);
                }
                else
                {
                    valueText = db.PBdevices[i].revCounter.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Revision Counter: " + valueText);

                // profileID
                if (db.PBdevices[i].profileIdDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PBdevices[i].profileID);
                }
                else
                {
                    valueText = db.PBdevices[i].profileID.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Profile ID: " + valueText);

                // profileSpecificType
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Profile-Specific Type: " + db.PBdevices[i].profileSpecificType);

                // minSendTimeout
                if (db.PBdevices[i].minSendTimeoutDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PBdevices[i].minSendTimeout);
                }
                else
                {
                    valueText = db.PBdevices[i].minSendTimeout.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Minimum Send Timeout: " + valueText);

                // maxDataUnitLen
                if (db.PBdevices[i].maxDataUnitLenDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PBdevices[i].maxDataUnitLen);
                }
                else
                {
                    valueText = db.PBdevices[i].maxDataUnitLen.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Maximum Data Unit Length: " + valueText);

                // vendorName
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Vendor Name: " + db.PBdevices[i].vendorName);

                // hardwareReleaseString
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Hardware Release: " + db.PBdevices[i].HwRelease);

                // softwareReleaseString
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Software Release: " + db.PBdevices[i].SwRelease);

                // defaultAddr
                if (db.PBdevices[i].defaultAddrDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PBdevices[i].defaultAddr);
                }
                else
                {
                    valueText = db.PBdevices[i].defaultAddr.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Default Profibus Address: " + valueText);
            }
            // Expanding root 0 shows the device nodes. Each device's property nodes stay collapsed
            // until the user opens them.
            this.DeviceTreeView.Nodes[0].Expand();
        }

        //-----------------------------------------------------
 		// updatePBitemTreeView
		//-----------------------------------------------------
        private void updatePBitemTreeView()
        {
            String valueText;
            // This scratch buffer holds the hex text of one configuration byte per entry and has
            // room for 12. A cyclic item's configSize must therefore be at most 12 for the loop
            // below to stay in range. Entries left over from an earlier item may remain past
            // configSize, but they are never joined.
            String[] configBytesStringArray = new String[12];
            int k;

            // Sorting first keeps item node i lined up with db.PBitems[i]. Each branch below
            // relies on this when it addresses Nodes[i].
            this.sortPBitems();
            this.ItemTreeView.Nodes[0].Nodes.Clear();

            for (int i = 0; i < db.PBitems.Count; i++)
            {
                // cyclic
                if (db.PBitems[i].GetType() == typeof(PBitemCyclic))
                {
                    PBitemCyclic currItem = (PBitemCyclic)db.PBitems[i];
                    this.ItemTreeView.Nodes[0].Nodes.Add(currItem.itemID.ToString());

                    // Each item's sub-nodes start with a fixed type line that tells the user which
                    // branch produced them.
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Type: Cyclic");

                    // inputSize
                    if (currItem.inputSizeDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.inputSize);
                    }
                    else
                    {
                        valueText = currItem.inputSize.ToString();
                    }
                    // Sizes get a " byte(s)" suffix in both formats. For example, 16 in hex gives
                    // "Input Size: 0x10 byte(s)".
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Input Size: " + valueText + " byte(s)");

                    // outputSize
                    if (currItem.outputSizeDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.outputSize);
                    }
                    else
                    {
                        valueText = currItem.outputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Output Size: " + valueText + " byte(s)");

                    // configBytes
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Configuration Data Size: " + currItem.configSize.ToString() + " byte(s)");
                    for (k = 0; k < currItem.configSize; k++)
                    {
                         // Configuration bytes are shown as two hex digits each, with no 0x
                         // prefix.
                         configBytesStringArray[k] = String.Format("{0:X2}", currItem.configBytes[k]);
                    }
                    // Only the first configSize entries are joined, separated by single spaces.
                    // For example, bytes 0x13 and 0x23 with configSize 2 give "13 23". A
                    // configSize of 0 gives an empty string, which leaves "Configuration Data: ".
                    valueText = String.Join(" ", configBytesStringArray, 0, currItem.configSize);
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Configuration Data: " + valueText);
                }

                // acyclic
                else if (db.PBitems[i].GetType() == typeof(PBitemAcyclic))
                {
                    PBitemAcyclic currItem = (PBitemAcyclic)db.PBitems[i];
                    this.ItemTreeView.Nodes[0].Nodes.Add(currItem.itemID.ToString());

                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Type: Acyclic");

                    // index
                    if (currItem.indexDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.index);
                    }
                    else
                    {
                        valueText = currItem.index.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Index: " + valueText);

                    // acyclicType
                    switch ((PBitemAcyclic.AcyclicType)currItem.acyclicType)
                    {
                        case PBitemAcyclic.AcyclicType.ReadWrite:
                            valueText = "Read/Write";
                            break;
                        case PBitemAcyclic.AcyclicType.Parameter:
                            valueText = "Parameter";
                            break;
                        default:
                            valueText = "Unknown";
                            break;
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Acyclic Type: " + valueText);

                    // inputSize
                    if (currItem.inputSizeDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.inputSize);
                    }
                    else
                    {
                        valueText = currItem.inputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Input Size: " + valueText + " byte(s)");

                    // outputSize
                    if (currItem.outputSizeDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.outputSize);
                    }
                    else
                    {
                        valueText = currItem.outputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Output Size: " + valueText + " byte(s)");
                }
                //Serial type
                else if (db.PBitems[i].GetType() == typeof(PBitemSerial))
                {
                    PBitemSerial currItem = (PBitemSerial)db.PBitems[i];
                    this.ItemTreeView.Nodes[0].Nodes.Add(currItem.itemID.ToString());
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Type: Serial");
                    // The baud rate is always shown in decimal, and no display-format flag applies
                    // to it.
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Baud rate: " + currItem.defaultBaudRate.ToString());
                 }
                // Alarm type
                else if (db.PBitems[i].GetType() == typeof(PBitemAlarm))
                {
                    PBitemAlarm currItem = (PBitemAlarm)db.PBitems[i];
                    this.ItemTreeView.Nodes[0].Nodes.Add(currItem.itemID.ToString());

                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Type: Alarm");

                    //status type
                    switch ((PBitemAlarm.Type)currItem.status)
                    {
                        case PBitemAlarm.Type.Alarm:
                            valueText = "Alarm";
                            break;
                        case PBitemAlarm.Type.Status:
                            valueText = "Status";
                            break;
                        case PBitemAlarm.Type.ExtendedDiagnostics:
                            valueText = "Extended Diagnostics";
                            break;
                        default:
                            valueText = "Unknown";
                            break;
                    }
                     this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Status: " + valueText);

                    //AlarmType for alarm status (status=0)
                    if (currItem.status == 0)
                    {
                        switch ((PBitemAlarm.CI_AlarmType)currItem.alarmType)
                        {
                            case PBitemAlarm.CI_AlarmType.Diagnostic:
                                valueText = "Diagnostic";
                                break;
                            case PBitemAlarm.CI_AlarmType.ManufacturerSpecific:
                                valueText = "Manufacturer-Specific";
                                break;
                            case PBitemAlarm.CI_AlarmType.Process:
                                valueText = "Process";
                                break;
                            case PBitemAlarm.CI_AlarmType.Status:
                                valueText = "Status";
                                break;
                            case PBitemAlarm.CI_AlarmType.Update:
                                valueText = "Update";
                                break;
                            default:
                                valueText = "Unknown";
                                break;
                        }
                    }
                    else if (currItem.status == 1)
                    {
                        // Under status 1 only three alarm types have names. Diagnostic and
                        // Process, which have names under status 0, show "Unknown" here.
                        switch ((PBitemAlarm.CI_AlarmType)currItem.alarmType)
                        {
                             case PBitemAlarm.CI_AlarmType.Update:
                                valueText = "Status Message";
                                break;
                             case PBitemAlarm.CI_AlarmType.Status:
                                valueText = "Module Status";
                                break;
                            case PBitemAlarm.CI_AlarmType.ManufacturerSpecific:
                                valueText = "Manufacturer-Specific";
                                break;
                            default:
                                valueText = "Unknown";
                                break;
                        }
                    }
                    else if (currItem.status == 2)
                    {
                        // Under status 2 the alarm type is checked only against the raw number 3.
                        // Any other value shows "Unknown".
                        if (currItem.alarmType == 3)
                        {
                            valueText = "N/A";
                        }
                        else
                        {
                            valueText = "Unknown";
                        }
                    }
                    // When status is not 0, 1 or 2, none of the branches above assigns valueText.
                    // It then still holds the status label set by the earlier switch.
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Alarm Item Type: " + valueText);

                    //AdditionalAck
                     switch ((PBitemAlarm.AdditionalAck)currItem.additionalAck)
                    {
                        case PBitemAlarm.AdditionalAck.No:
                            valueText = "No";
                            break;
                        case PBitemAlarm.AdditionalAck.Yes:
                            valueText = "Yes";
                            break;
                        default:
                            valueText = "Unknown";
                            break;
                    }
                     this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Additional Acknowledge: " + valueText);

                     //Diagnostic User Data Size
                     this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Diagnostic User Data Size: " + currItem.diagnosticUserDataSize.ToString() + " byte(s)");
                    
                }
            }
            // Expanding root 0 shows the item nodes, while each item's details stay collapsed.
            this.ItemTreeView.Nodes[0].Expand();
        }

        //-----------------------------------------------------
 		// updatePBbasketTreeView
		//-----------------------------------------------------
        private void updatePBbasketTreeView()
        {
            // Sorting first keeps basket node i lined up with db.PBbaskets[i], which the nested
            // Nodes[i] lookups below depend on.
            this.sortPBbaskets();
            this.BasketTreeView.Nodes[0].Nodes.Clear();

            for (int i = 0; i < db.PBbaskets.Count; i++)
            {
                this.BasketTreeView.Nodes[0].Nodes.Add(db.PBbaskets[i].basketID.ToString());

                // Each basket node gets exactly two children in a fixed order: the device line at
                // index 0 and the "Items" container at index 1. This is why the inner loop
                // addresses the container as Nodes[1].
                this.BasketTreeView.Nodes[0].Nodes[i].Nodes.Add("Device: " + db.PBbaskets[i].deviceID.ToString());
                this.BasketTreeView.Nodes[0].Nodes[i].Nodes.Add("Items");

                // The items are listed in the basket's own order, which this method does not sort.
                // Child node k under "Items" matches items[k]. A basket with no items keeps an
                // empty "Items" node.
                for (int k = 0; k < db.PBbaskets[i].items.Count; k++)
                {
                    this.BasketTreeView.Nodes[0].Nodes[i].Nodes[1].Nodes.Add(db.PBbaskets[i].items[k].itemID.ToString());
                    // The location is shown in its default ToString form, with no display-format
                    // choice.
                    this.BasketTreeView.Nodes[0].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Location: " + db.PBbaskets[i].items[k].itemLocation.ToString());

                    // Info A and Info B are always shown in hex with a 0x prefix, whatever any
                    // display flag says. For example, 255 gives "Info A: 0xFF" and 5 gives "Info
                    // A: 0x05".
                    this.BasketTreeView.Nodes[0].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Info A: 0x" + String.Format("{0:X2}", db.PBbaskets[i].items[k].infoA));
                    this.BasketTreeView.Nodes[0].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Info B: 0x" + String.Format("{0:X2}", db.PBbaskets[i].items[k].infoB));
                }
            }
            // Only root 0 is expanded, so each basket's device and item lines stay collapsed.
            this.BasketTreeView.Nodes[0].Expand();
        }

        //-----------------------------------------------------
 		// updatePNdeviceTreeView
		//-----------------------------------------------------
        private void updatePNdeviceTreeView()
        {
            string valueText;
            // This method follows the Profibus device method step by step but works on root node
            // 1. Sorting keeps node i lined up with db.PNdevices[i].
            this.sortPNdevices();
            // Clearing only root 1's children leaves the Profibus branch under root 0 untouched.
            this.DeviceTreeView.Nodes[1].Nodes.Clear();

            for (int i = 0; i < db.PNdevices.Count; i++)
            {
                // Exactly one node is added per device, so Nodes[i] below refers to this node.
                this.DeviceTreeView.Nodes[1].Nodes.Add(db.PNdevices[i].deviceID.ToString());

                // vendorID
                if (db.PNdevices[i].vendorIdDF == DisplayFormat.Hex)
                {
                    // Each ID is formatted with X2, so a value of 42 in hex gives "Vendor ID:
                    // 0x2A" and values wider than one byte keep all their digits.
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].vendorID);
                }
                else
                {
                    valueText = db.PNdevices[i].vendorID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Vendor ID: " + valueText);

                // devID
                if (db.PNdevices[i].devIdDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].devID);
                }
                else
                {
                    valueText = db.PNdevices[i].devID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Device ID: " + valueText);

                // profileID
                if (db.PNdevices[i].profileIdDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].profileID);
                }
                else
                {
                    valueText = db.PNdevices[i].profileID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Profile ID: " + valueText);

                // profileType
                if (db.PNdevices[i].profileTypeDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].profileType);
                }
                else
                {
                    valueText = db.PNdevices[i].profileType.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Profile Type: " + valueText);

                // deviceType
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Device Type: " + db.PNdevices[i].deviceType);

                // orderID
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Order ID: " + db.PNdevices[i].orderID);

                // moduleID
                if (db.PNdevices[i].moduleIdDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].moduleID);
                }
                else
                {
                    valueText = db.PNdevices[i].moduleID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Module ID: " + valueText);

                // submoduleID
                if (db.PNdevices[i].submoduleIdDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].submoduleID);
                }
                else
                {
                    valueText = db.PNdevices[i].submoduleID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Submodule ID: " + valueText);

                // majRev
                if (db.PNdevices[i].majRevDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].majRev);
                }
                else
                {
                    valueText = db.PNdevices[i].majRev.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Major Revision: " + valueText);

                // minRev
                if (db.PNdevices[i].minRevDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].minRev);
                }
                else
                {
                    valueText = db.PNdevices[i].minRev.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Minor Revision: " + valueText);

                // internalRev
                if (db.PNdevices[i].internalRevDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].internalRev);
                }
                else
                {
                    valueText = db.PNdevices[i].internalRev.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Internal Revision: " + valueText);

                // revCounter
                if (db.PNdevices[i].revCounterDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].revCounter);
                }
                else
                {
                    valueText = db.PNdevices[i].revCounter.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Revision Counter: " + valueText);

                // sysDesc
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("System Description: " + db.PNdevices[i].sysDesc);

                // enterpriseID
                if (db.PNdevices[i].enterpriseIdDF == DisplayFormat.Hex)
                {
                    valueText = String.Format("0x{0:X2}", db.PNdevices[i].enterpriseID);
                }
                else
                {
                    valueText = db.PNdevices[i].enterpriseID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Enterprise ID: " + valueText);

                // internalInterfaceDesc
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Internal Interface: " + db.PNdevices[i].internalInterfaceDesc);

                // port1InterfaceDesc
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Port 1 Description: " + db.PNdevices[i].port1InterfaceDesc);

                // port2InterfaceDesc
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Port 2 Description: " + db.PNdevices[i].port2InterfaceDesc);
            }
            // Expanding root 1 shows the Profinet device nodes, while their details stay
            // collapsed.
            this.DeviceTreeView.Nodes[1].Expand();
        }

        //-----------------------------------------------------
 		// updatePNitemTreeView
		//-----------------------------------------------------
        private void updatePNitemTreeView()
        {
            string valueText;
            // Sorting keeps item node i lined up with db.PNitems[i] before root 1's children are
            // rebuilt.
            this.sortPNitems();
            this.ItemTreeView.Nodes[1].Nodes.Clear();

            for (int i = 0; i < db.PNitems.Count; i++)
            {
                // cyclic
                if (db.PNitems[i].GetType() == typeof(PNitemCyclic))
                {
                    PNitemCyclic currItem = (PNitemCyclic)db.PNitems[i];
                    this.ItemTreeView.Nodes[1].Nodes.Add(currItem.itemID.ToString());

                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Type: Cyclic");

                    // moduleID
                    if (currItem.moduleIdDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.moduleID);
                    }
                    else
                    {
                        valueText = currItem.moduleID.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Module ID: " + valueText);

                    // submoduleID
                    if (currItem.submoduleIdDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.submoduleID);
                    }
                    else
                    {
                        valueText = currItem.submoduleID.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Submodule ID: " + valueText);

                    // inputSize
                    if (currItem.inputSizeDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.inputSize);
                    }
                    else
                    {
                        valueText = currItem.inputSize.ToString();
                    }
                    // The byte(s) suffix follows the value in both formats. For example, 8 in
                    // decimal gives "Input Size: 8 byte(s)".
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Input Size: " + valueText + " byte(s)");

                    // outputSize
                    if (currItem.outputSizeDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.outputSize);
                    }
                    else
                    {
                        valueText = currItem.outputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Output Size: " + valueText + " byte(s)");

                    
                }

                // acyclic
                else if (db.PNitems[i].GetType() == typeof(PNitemAcyclic))
                {
                    PNitemAcyclic currItem = (PNitemAcyclic)db.PNitems[i];
                    this.ItemTreeView.Nodes[1].Nodes.Add(currItem.itemID.ToString());

                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Type: Acyclic");

                    // index
                    if (currItem.indexDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.index);
                    }
                    else
                    {
                        valueText = currItem.index.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Index: " + valueText);

                    // inputSize
                    if (currItem.inputSizeDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.inputSize);
                    }
                    else
                    {
                        valueText = currItem.inputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Input Size: " + valueText + " byte(s)");

                    // outputSize
                    if (currItem.outputSizeDF == DisplayFormat.Hex)
                    {
                        valueText = String.Format("0x{0:X2}", currItem.outputSize);
                    }
                    else
                    {
                        valueText = currItem.outputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Output Size: " + valueText + " byte(s)");
                }
            }
            // Expanding root 1 shows the Profinet item nodes.
            this.ItemTreeView.Nodes[1].Expand();
        }

        //-----------------------------------------------------
 		// updatePNbasketTreeView
		//-----------------------------------------------------
        private void updatePNbasketTreeView()
        {
            // Sorting keeps basket node i lined up with db.PNbaskets[i]. Only root 1 is rebuilt,
            // so the Profibus baskets under root 0 stay as they are.
            this.sortPNbaskets();
            this.BasketTreeView.Nodes[1].Nodes.Clear();

            for (int i = 0; i < db.PNbaskets.Count; i++)
            {
                this.BasketTreeView.Nodes[1].Nodes.Add(db.PNbaskets[i].basketID.ToString());

                // As in the Profibus tree, index 0 is the device line and index 1 is the "Items"
                // container that the inner loop fills.
                this.BasketTreeView.Nodes[1].Nodes[i].Nodes.Add("Device: " + db.PNbaskets[i].deviceID.ToString());
                this.BasketTreeView.Nodes[1].Nodes[i].Nodes.Add("Items");

                for (int k = 0; k < db.PNbaskets[i].items.Count; k++)
                {
                    this.BasketTreeView.Nodes[1].Nodes[i].Nodes[1].Nodes.Add(db.PNbaskets[i].items[k].itemID.ToString());
                    this.BasketTreeView.Nodes[1].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Location: " + db.PNbaskets[i].items[k].itemLocation.ToString());

                    // Info values are always shown in hex with a 0x prefix and at least two
                    // digits, the same as for Profibus baskets.
                    this.BasketTreeView.Nodes[1].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Info A: 0x" + String.Format("{0:X2}", db.PNbaskets[i].items[k].infoA));
                    this.BasketTreeView.Nodes[1].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Info B: 0x" + String.Format("{0:X2}", db.PNbaskets[i].items[k].infoB));
                }
            }
            // Only root 1 is expanded, and the nested item details stay collapsed.
            this.BasketTreeView.Nodes[1].Expand();
        }
    }
}
