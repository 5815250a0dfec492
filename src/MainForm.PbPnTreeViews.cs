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
            // Set in every case below; the value is the index of the matching basket in its list,
            // or -1 when no basket has the given ID.
            int i;
            string protString = GetProtocolString(type);

            // Without a display name for this protocol, the method returns quietly, with no prompt
            // and nothing removed.
            if (protString == null)
            {
                return;
            }

            // The dialog offers only Yes and No, so every answer other than No goes on to the
            // delete.
            if (MessageBox.Show("Are you sure you want to delete " + protString + " basket "
                + ID + "?", "Warning", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // A protocol with no case here is confirmed but leaves every list and tree unchanged.
            switch (type)
            {
                case ProtocolType.Profibus:
                    // The lookup runs after the user confirms, so a basket that has gone missing
                    // raises the exception only after the prompt was accepted.
                    i= this.findPBbasket(ID);
                    if (i == -1)
                    {
                        throw new ArgumentException("Selected basket could not be found in database.", "ID");
                    }
                    // RemoveAt shifts every later basket down by one, so saved indexes no longer
                    // point to the same baskets; the rebuild below rebuilds the tree from the
                    // list.
                    db.PBbaskets.RemoveAt(i);
                    // The Profibus basket tree is rebuilt from the list, so the deleted basket
                    // drops out of the view.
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
            string readString;
            // The list is sorted before the tree is cleared and rebuilt, so the child order in the
            // tree matches the list order and Nodes[i] refers to PBdevices[i].
            this.sortPBdevices();
            // Root node 0 holds the Profibus devices; the Profinet method uses root node 1 of the
            // same tree.
            this.DeviceTreeView.Nodes[0].Nodes.Clear();

            for (int i = 0; i < db.PBdevices.Count; i++)
            {
                // Exactly one child is added for each device, so the new node is always at index i
                // and Nodes[i] below refers to it.
                this.DeviceTreeView.Nodes[0].Nodes.Add(db.PBdevices[i].deviceID.ToString());

                // identNumber
                if (db.PBdevices[i].identNumberDF == DisplayFormat.Hex)
                {
                    // X2 pads to at least two hex digits but does not truncate: 5 shows as 0x05
                    // and 0x1A2B shows as 0x1A2B.
                    readString = String.Format("0x{0:X2}", db.PBdevices[i].identNumber);
                }
                else
                {
                    readString = db.PBdevices[i].identNumber.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Identity Number: " + readString);

                // manufacturerID
                if (db.PBdevices[i].manufacturerIdDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PBdevices[i].manufacturerID);
                }
                else
                {
                    readString = db.PBdevices[i].manufacturerID.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Manufacturer ID: " + readString);

                // orderID
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Order ID: " + db.PBdevices[i].orderID);

                // softwareRev
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Software Revision: " + db.PBdevices[i].softwareRev);

                // revCounter
                if (db.PBdevices[i].revCounterDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PBdevices[i].revCounter);
                }
                else
                {
                    readString = db.PBdevices[i].revCounter.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Revision Counter: " + readString);

                // profileID
                if (db.PBdevices[i].profileIdDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PBdevices[i].profileID);
                }
                else
                {
                    readString = db.PBdevices[i].profileID.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Profile ID: " + readString);

                // profileSpecificType
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Profile-Specific Type: " + db.PBdevices[i].profileSpecificType);

                // minSendTimeout
                if (db.PBdevices[i].minSendTimeoutDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PBdevices[i].minSendTimeout);
                }
                else
                {
                    readString = db.PBdevices[i].minSendTimeout.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Minimum Send Timeout: " + readString);

                // maxDataUnitLen
                if (db.PBdevices[i].maxDataUnitLenDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PBdevices[i].maxDataUnitLen);
                }
                else
                {
                    readString = db.PBdevices[i].maxDataUnitLen.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Maximum Data Unit Length: " + readString);

                // vendorName
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Vendor Name: " + db.PBdevices[i].vendorName);

                // hardwareReleaseString
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Hardware Release: " + db.PBdevices[i].HwRelease);

                // softwareReleaseString
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Software Release: " + db.PBdevices[i].SwRelease);

                // defaultAddr
                if (db.PBdevices[i].defaultAddrDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PBdevices[i].defaultAddr);
                }
                else
                {
                    readString = db.PBdevices[i].defaultAddr.ToString();
                }
                this.DeviceTreeView.Nodes[0].Nodes[i].Nodes.Add("Default Profibus Address: " + readString);
            }
            // The root is expanded after the rebuild so the refreshed devices are visible without
            // a click.
            this.DeviceTreeView.Nodes[0].Expand();
        }

        //-----------------------------------------------------
 		// updatePBitemTreeView
		//-----------------------------------------------------
        private void updatePBitemTreeView()
        {
            String readString;
            // Holds up to 12 formatted bytes; configSize must not exceed 12, or the fill loop
            // below throws an IndexOutOfRangeException.
            String[] configBytesStringArray = new String[12];
            // Index into the configuration bytes; it is reused each time a cyclic item is shown.
            int k;

            // Sorting before the rebuild keeps child node i matched with PBitems[i].
            this.sortPBitems();
            this.ItemTreeView.Nodes[0].Nodes.Clear();

            // Every item must be one of the four types below; otherwise no node is added for it,
            // and Nodes[i] for the next items points to the wrong node or past the end.
            for (int i = 0; i < db.PBitems.Count; i++)
            {
                // cyclic
                if (db.PBitems[i].GetType() == typeof(PBitemCyclic))
                {
                    PBitemCyclic currItem = (PBitemCyclic)db.PBitems[i];
                    this.ItemTreeView.Nodes[0].Nodes.Add(currItem.itemID.ToString());

                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Type: Cyclic");

                    // inputSize
                    if (currItem.inputSizeDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.inputSize);
                    }
                    else
                    {
                        readString = currItem.inputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Input Size: " + readString + " byte(s)");

                    // outputSize
                    if (currItem.outputSizeDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.outputSize);
                    }
                    else
                    {
                        readString = currItem.outputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Output Size: " + readString + " byte(s)");

                    // configBytes
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Configuration Data Size: " + currItem.configSize.ToString() + " byte(s)");
                    // Only the first configSize entries are filled, and the items remaining in the
                    // array from an earlier item are ignored by the Join below.
                    for (k = 0; k < (int)currItem.configSize; k++)
                    {
                         configBytesStringArray[k] = String.Format("{0:X2}", currItem.configBytes[k]);
                    }
                    // The Join is limited to configSize entries, so a size of zero gives an empty
                    // string.
                    readString = String.Join(" ", configBytesStringArray, 0, (int)currItem.configSize);
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Configuration Data: " + readString);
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
                        readString = String.Format("0x{0:X2}", currItem.index);
                    }
                    else
                    {
                        readString = currItem.index.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Index: " + readString);

                    // acyclicType
                    switch ((PBitemAcyclic.AcyclicType)currItem.acyclicType)
                    {
                        case PBitemAcyclic.AcyclicType.ReadWrite:
                            readString = "Read/Write";
                            break;
                        case PBitemAcyclic.AcyclicType.Parameter:
                            readString = "Parameter";
                            break;
                        default:
                            readString = "Unknown";
                            break;
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Acyclic Type: " + readString);

                    // inputSize
                    if (currItem.inputSizeDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.inputSize);
                    }
                    else
                    {
                        readString = currItem.inputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Input Size: " + readString + " byte(s)");

                    // outputSize
                    if (currItem.outputSizeDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.outputSize);
                    }
                    else
                    {
                        readString = currItem.outputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Output Size: " + readString + " byte(s)");
                }
                //Serial type
                else if (db.PBitems[i].GetType() == typeof(PBitemSerial))
                {
                    PBitemSerial currItem = (PBitemSerial)db.PBitems[i];
                    this.ItemTreeView.Nodes[0].Nodes.Add(currItem.itemID.ToString());
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Type: Serial");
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
                            readString = "Alarm";
                            break;
                        case PBitemAlarm.Type.Status:
                            readString = "Status";
                            break;
                        case PBitemAlarm.Type.ExtendedDiagnostics:
                            readString = "Extended Diagnostics";
                            break;
                        default:
                            readString = "Unknown";
                            break;
                    }
                     this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Status: " + readString);

                    //AlarmType for alarm status (status=0)
                    if (currItem.status == 0)
                    {
                        switch ((PBitemAlarm.CI_AlarmType)currItem.alarmType)
                        {
                            case PBitemAlarm.CI_AlarmType.Diagnostic:
                                readString = "Diagnostic";
                                break;
                            case PBitemAlarm.CI_AlarmType.ManufacturerSpecific:
                                readString = "Manufacturer-Specific";
                                break;
                            case PBitemAlarm.CI_AlarmType.Process:
                                readString = "Process";
                                break;
                            case PBitemAlarm.CI_AlarmType.Status:
                                readString = "Status";
                                break;
                            case PBitemAlarm.CI_AlarmType.Update:
                                readString = "Update";
                                break;
                            default:
                                readString = "Unknown";
                                break;
                        }
                    }
                    else if (currItem.status == 1)
                    {
                        // For status 1 only Update, Status and ManufacturerSpecific have labels
                        // here, and they read differently from the status 0 labels.
                        switch ((PBitemAlarm.CI_AlarmType)currItem.alarmType)
                        {
                             case PBitemAlarm.CI_AlarmType.Update:
                                readString = "Status Message";
                                break;
                             case PBitemAlarm.CI_AlarmType.Status:
                                readString = "Module Status";
                                break;
                            case PBitemAlarm.CI_AlarmType.ManufacturerSpecific:
                                readString = "Manufacturer-Specific";
                                break;
                            default:
                                readString = "Unknown";
                                break;
                        }
                    }
                    else if (currItem.status == 2)
                    {
                        // For status 2 only one alarmType value is accepted and is shown as "N/A";
                        // every other value is "Unknown".
                        if (currItem.alarmType == 3)
                        {
                            readString = "N/A";
                        }
                        else
                        {
                            readString = "Unknown";
                        }
                    }
                    this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Alarm Item Type: " + readString);

                    //AdditionalAck
                     switch ((PBitemAlarm.AdditionalAck)currItem.additionalAck)
                    {
                        case PBitemAlarm.AdditionalAck.No:
                            readString = "No";
                            break;
                        case PBitemAlarm.AdditionalAck.Yes:
                            readString = "Yes";
                            break;
                        default:
                            readString = "Unknown";
                            break;
                    }
                     this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Additional Acknowledge: " + readString);

                     //Diagnostic User Data Size
                     this.ItemTreeView.Nodes[0].Nodes[i].Nodes.Add("Diagnostic User Data Size: " + currItem.diagnosticUserDataSize.ToString() + " byte(s)");
                    
                }
            }
            // Expanded after the rebuild so the refreshed items are visible.
            this.ItemTreeView.Nodes[0].Expand();
        }

        //-----------------------------------------------------
 		// updatePBbasketTreeView
		//-----------------------------------------------------
        private void updatePBbasketTreeView()
        {
            // Sorting first keeps basket node i matched with PBbaskets[i].
            this.sortPBbaskets();
            this.BasketTreeView.Nodes[0].Nodes.Clear();

            for (int i = 0; i < db.PBbaskets.Count; i++)
            {
                this.BasketTreeView.Nodes[0].Nodes.Add(db.PBbaskets[i].basketID.ToString());

                // The device line is added first, so the "Items" node that follows is always child
                // 1 of the basket, which the inner loop relies on.
                this.BasketTreeView.Nodes[0].Nodes[i].Nodes.Add("Device: " + db.PBbaskets[i].deviceID.ToString());
                this.BasketTreeView.Nodes[0].Nodes[i].Nodes.Add("Items");

                // Each item adds exactly one node under "Items", so Nodes[k] refers to items[k];
                // an empty item list leaves "Items" with no children.
                for (int k = 0; k < db.PBbaskets[i].items.Count; k++)
                {
                    this.BasketTreeView.Nodes[0].Nodes[i].Nodes[1].Nodes.Add(db.PBbaskets[i].items[k].itemID.ToString());
                    this.BasketTreeView.Nodes[0].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Location: " + db.PBbaskets[i].items[k].itemLocation.ToString());

                    // The "0x" prefix is written by hand and the format adds no prefix, so Info A
                    // and Info B are always shown in hex, whatever display format is set.
                    this.BasketTreeView.Nodes[0].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Info A: 0x" + String.Format("{0:X2}", db.PBbaskets[i].items[k].infoA));
                    this.BasketTreeView.Nodes[0].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Info B: 0x" + String.Format("{0:X2}", db.PBbaskets[i].items[k].infoB));
                }
            }
            // Expanded after the rebuild so the refreshed baskets are visible.
            this.BasketTreeView.Nodes[0].Expand();
        }

        //-----------------------------------------------------
 		// updatePNdeviceTreeView
		//-----------------------------------------------------
        private void updatePNdeviceTreeView()
        {
            string readString;
            // Sorting first keeps device node i matched with PNdevices[i].
            this.sortPNdevices();
            // Root node 1 holds the Profinet devices; root node 0 holds the Profibus devices.
            this.DeviceTreeView.Nodes[1].Nodes.Clear();

            for (int i = 0; i < db.PNdevices.Count; i++)
            {
                this.DeviceTreeView.Nodes[1].Nodes.Add(db.PNdevices[i].deviceID.ToString());

                // vendorID
                if (db.PNdevices[i].vendorIdDF == DisplayFormat.Hex)
                {
                    // X2 sets a minimum of two digits, so wide IDs keep all their digits, for
                    // example 0x2A and 0x1234.
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].vendorID);
                }
                else
                {
                    readString = db.PNdevices[i].vendorID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Vendor ID: " + readString);

                // devID
                if (db.PNdevices[i].devIdDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].devID);
                }
                else
                {
                    readString = db.PNdevices[i].devID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Device ID: " + readString);

                // profileID
                if (db.PNdevices[i].profileIdDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].profileID);
                }
                else
                {
                    readString = db.PNdevices[i].profileID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Profile ID: " + readString);

                // profileType
                if (db.PNdevices[i].profileTypeDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].profileType);
                }
                else
                {
                    readString = db.PNdevices[i].profileType.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Profile Type: " + readString);

                // deviceType
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Device Type: " + db.PNdevices[i].deviceType);

                // orderID
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Order ID: " + db.PNdevices[i].orderID);

                // moduleID
                if (db.PNdevices[i].moduleIdDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].moduleID);
                }
                else
                {
                    readString = db.PNdevices[i].moduleID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Module ID: " + readString);

                // submoduleID
                if (db.PNdevices[i].submoduleIdDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].submoduleID);
                }
                else
                {
                    readString = db.PNdevices[i].submoduleID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Submodule ID: " + readString);

                // majRev
                if (db.PNdevices[i].majRevDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].majRev);
                }
                else
                {
                    readString = db.PNdevices[i].majRev.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Major Revision: " + readString);

                // minRev
                if (db.PNdevices[i].minRevDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].minRev);
                }
                else
                {
                    readString = db.PNdevices[i].minRev.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Minor Revision: " + readString);

                // internalRev
                if (db.PNdevices[i].internalRevDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].internalRev);
                }
                else
                {
                    readString = db.PNdevices[i].internalRev.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Internal Revision: " + readString);

                // revCounter
                if (db.PNdevices[i].revCounterDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].revCounter);
                }
                else
                {
                    readString = db.PNdevices[i].revCounter.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Revision Counter: " + readString);

                // sysDesc
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("System Description: " + db.PNdevices[i].sysDesc);

                // enterpriseID
                if (db.PNdevices[i].enterpriseIdDF == DisplayFormat.Hex)
                {
                    readString = String.Format("0x{0:X2}", db.PNdevices[i].enterpriseID);
                }
                else
                {
                    readString = db.PNdevices[i].enterpriseID.ToString();
                }
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Enterprise ID: " + readString);

                // internalInterfaceDesc
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Internal Interface: " + db.PNdevices[i].internalInterfaceDesc);

                // port1InterfaceDesc
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Port 1 Description: " + db.PNdevices[i].port1InterfaceDesc);

                // port2InterfaceDesc
                this.DeviceTreeView.Nodes[1].Nodes[i].Nodes.Add("Port 2 Description: " + db.PNdevices[i].port2InterfaceDesc);
            }
            // Expanded after the rebuild so the refreshed devices are visible.
            this.DeviceTreeView.Nodes[1].Expand();
        }

        //-----------------------------------------------------
 		// updatePNitemTreeView
		//-----------------------------------------------------
        private void updatePNitemTreeView()
        {
            string readString;
            // Sorting first keeps item node i matched with PNitems[i].
            this.sortPNitems();
            this.ItemTreeView.Nodes[1].Nodes.Clear();

            // Every item must be cyclic or acyclic; any other type adds no node, and Nodes[i] for
            // the items after it no longer refers to the right node.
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
                        readString = String.Format("0x{0:X2}", currItem.moduleID);
                    }
                    else
                    {
                        readString = currItem.moduleID.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Module ID: " + readString);

                    // submoduleID
                    if (currItem.submoduleIdDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.submoduleID);
                    }
                    else
                    {
                        readString = currItem.submoduleID.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Submodule ID: " + readString);

                    // inputSize
                    if (currItem.inputSizeDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.inputSize);
                    }
                    else
                    {
                        readString = currItem.inputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Input Size: " + readString + " byte(s)");

                    // outputSize
                    if (currItem.outputSizeDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.outputSize);
                    }
                    else
                    {
                        readString = currItem.outputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Output Size: " + readString + " byte(s)");

                    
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
                        readString = String.Format("0x{0:X2}", currItem.index);
                    }
                    else
                    {
                        readString = currItem.index.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Index: " + readString);

                    // inputSize
                    if (currItem.inputSizeDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.inputSize);
                    }
                    else
                    {
                        readString = currItem.inputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Input Size: " + readString + " byte(s)");

                    // outputSize
                    if (currItem.outputSizeDF == DisplayFormat.Hex)
                    {
                        readString = String.Format("0x{0:X2}", currItem.outputSize);
                    }
                    else
                    {
                        readString = currItem.outputSize.ToString();
                    }
                    this.ItemTreeView.Nodes[1].Nodes[i].Nodes.Add("Output Size: " + readString + " byte(s)");
                }
            }
            this.ItemTreeView.Nodes[1].Expand();
        }

        //-----------------------------------------------------
 		// updatePNbasketTreeView
		//-----------------------------------------------------
        private void updatePNbasketTreeView()
        {
            // Sorting first keeps basket node i matched with PNbaskets[i].
            this.sortPNbaskets();
            this.BasketTreeView.Nodes[1].Nodes.Clear();

            for (int i = 0; i < db.PNbaskets.Count; i++)
            {
                this.BasketTreeView.Nodes[1].Nodes.Add(db.PNbaskets[i].basketID.ToString());

                // The device line comes first, so "Items" is child 1 of each basket node.
                this.BasketTreeView.Nodes[1].Nodes[i].Nodes.Add("Device: " + db.PNbaskets[i].deviceID.ToString());
                this.BasketTreeView.Nodes[1].Nodes[i].Nodes.Add("Items");

                for (int k = 0; k < db.PNbaskets[i].items.Count; k++)
                {
                    this.BasketTreeView.Nodes[1].Nodes[i].Nodes[1].Nodes.Add(db.PNbaskets[i].items[k].itemID.ToString());
                    this.BasketTreeView.Nodes[1].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Location: " + db.PNbaskets[i].items[k].itemLocation.ToString());

                    // Info values are always shown in hex with a hand-written prefix, whatever
                    // display format is set.
                    this.BasketTreeView.Nodes[1].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Info A: 0x" + String.Format("{0:X2}", db.PNbaskets[i].items[k].infoA));
                    this.BasketTreeView.Nodes[1].Nodes[i].Nodes[1].Nodes[k].Nodes.Add("Info B: 0x" + String.Format("{0:X2}", db.PNbaskets[i].items[k].infoB));
                }
            }
            // Expanded after the rebuild so the refreshed baskets are visible.
            this.BasketTreeView.Nodes[1].Expand();
        }
    }
}
