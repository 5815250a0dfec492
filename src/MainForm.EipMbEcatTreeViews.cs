/*
 * Rebuilds the Device, Item and Basket tree views of the main window from the project database for
 * three device families (EIP, MB and ECAT), each kept under a fixed root node: index 2 for EIP, 3
 * for MB and 4 for ECAT. Every update method follows the same order: sort the matching list in db,
 * clear the children of its root, append one node per entry with labelled child lines, then expand
 * the root. Because nodes are appended right after the clear, each node's position equals its list
 * index, and later lines reach children through Nodes[i] on that basis. The ECAT view also
 * resolves each module's profile through profileMapping and the saved per-module settings, and
 * drops the whole ECAT list behind a message box if any lookup throws.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class MainForm
    {
        /// <summary>
        /// Update the attributes of a device from the main program window
        /// </summary>
        private void updateEIPdeviceTreeView()
        {
            // Sorting comes first so the tree is built in the order of db.EIPdevices; the loop
            // below pairs tree index i with list index i.
            sortEIPdevices();

            // The EIP group is assumed to be the third root node of DeviceTreeView. Clearing it
            // before the loop is what makes Nodes[i] below point at the node just added for device
            // i; without it, old nodes would keep the low indexes and the child lines would land
            // under the wrong device.
            this.DeviceTreeView.Nodes[2].Nodes.Clear();            

            // iterate through each valid device, and add the information to the treeview
            for (int i = 0; i < this.db.EIPdevices.Count; ++i)
            {
                // add device itself
                this.DeviceTreeView.Nodes[2].Nodes.Add(this.db.EIPdevices[i].deviceID.ToString());
                // One buffer is reused for every formatted field; each branch below assigns it
                // before it is read, so no stale text carries over between fields.
                string valueText;

                // add device vendor ID
                if (this.db.EIPdevices[i].vendorIdDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.EIPdevices[i].vendorID);
                else
                    valueText = this.db.EIPdevices[i].vendorID.ToString();
                // The X2 format pads to at least two hex digits but never truncates: 5 shows as
                // 0x05, 255 as 0xFF and 4096 as 0x1000.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Vendor ID: " + valueText);

                // add device type
                if (this.db.EIPdevices[i].deviceTypeDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.EIPdevices[i].deviceType);
                else
                    valueText = this.db.EIPdevices[i].deviceType.ToString();
                // Device type follows the same rule: its own DisplayFormat flag picks hex or
                // decimal, independent of the other fields.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Device Type: " + valueText);

                // add product code
                if (this.db.EIPdevices[i].productCodeDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.EIPdevices[i].productCode);
                else
                    valueText = this.db.EIPdevices[i].productCode.ToString();
                // Product code text depends only on productCodeDF, so one device can show some
                // fields in hex and others in decimal.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Product Code: " + valueText);

                // add major revision
                if (this.db.EIPdevices[i].majRevDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.EIPdevices[i].majRev);
                else
                    valueText = this.db.EIPdevices[i].majRev.ToString();
                // Major revision is formatted by majRevDF alone; a value of 3 reads 0x03 in hex
                // mode and 3 in decimal mode.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Major Revision: " + valueText);

                // add minor revision
                if (this.db.EIPdevices[i].minRevDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.EIPdevices[i].minRev);
                else
                    valueText = this.db.EIPdevices[i].minRev.ToString();
                // Minor revision uses minRevDF the same way, giving a separate line below the
                // major revision.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Minor Revision: " + valueText);

                // add product name
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Product Name: " + this.db.EIPdevices[i].productName);

                // add dhcp enabled
                switch ((DHCP)this.db.EIPdevices[i].DHCPenabled)
                {
                    // The raw byte is cast to DHCP; C# allows a cast to an enum from any integer,
                    // so a value matching no member reaches the default case instead of throwing.
                    case DHCP.Disabled:
                        // A stored value equal to DHCP.Disabled gives this text.
                        valueText = "Disabled";
                        break;
                    // A stored value equal to DHCP.Enabled is the only other recognised state.
                    case DHCP.Enabled:
                        valueText = "Enabled";
                        break;
                    // Any other number shows as Unknown rather than being hidden, so the line is
                    // always present.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The DHCP line is added whatever the value, keeping the child order the same for
                // every device.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("DHCP: " + valueText);

                // add IP address
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("IP Address: " + new IPAddress(this.db.EIPdevices[i].IPaddr).ToString());

                // add subnet mask
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Subnet Mask: " + new IPAddress(this.db.EIPdevices[i].subnetMask).ToString());

                // add gateway IP address
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Gateway Address: " + new IPAddress(this.db.EIPdevices[i].gatewayAddr).ToString());

                // Each address field goes through System.Net.IPAddress, which renders the stored
                // value in the address's text form; the DNS lines have no display-format option.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("DNS1 Address: " + new IPAddress(this.db.EIPdevices[i].DNS1Addr).ToString());

                // The second DNS address is shown the same way as the first, directly after it.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("DNS2 Address: " + new IPAddress(this.db.EIPdevices[i].DNS2Addr).ToString());

                // Domain name and hostname are appended as stored strings, with no formatting or
                // fallback text.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Domain Name: " + this.db.EIPdevices[i].domainName);
                // Hostname is shown exactly as stored in the device.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Hostname: " + this.db.EIPdevices[i].hostname);

                // Multicast TTL always shows in decimal, since it has no DisplayFormat flag.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Multicast TTL: " + this.db.EIPdevices[i].mcastTTL.ToString());

                // The byte is cast to Enable, so False and True map to Disabled and Enabled, and
                // any other value to Unknown.
                switch ((Enable)this.db.EIPdevices[i].mcastAllocControl)
                {
                    // Enable.False is the stored value for this feature being off.
                    case Enable.False:
                        valueText = "Disabled";
                        break;
                    // Enable.True is the stored value for this feature being on.
                    case Enable.True:
                        valueText = "Enabled";
                        break;
                    // Values outside the two Enable members still produce a line, labelled
                    // Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // Added after the TTL line, before the address count, so the multicast fields stay
                // grouped together.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Multicast Allocation Control: " + valueText);

                // add max mcast addrs
                if (this.db.EIPdevices[i].maxMcastAddrsDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.EIPdevices[i].maxMcastAddrs);
                else
                    valueText = this.db.EIPdevices[i].maxMcastAddrs.ToString();
                // The maximum address count honours maxMcastAddrsDF like the identity fields
                // above.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Maximum Multicast Addresses: " + valueText);

                // The multicast start address is converted through IPAddress, as the interface
                // addresses are.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Multicast Start Address: " + new IPAddress(this.db.EIPdevices[i].mcastStartAddr).ToString());

                // The ACD flag is decoded with the same Enable mapping as multicast allocation
                // control.
                switch ((Enable)this.db.EIPdevices[i].ACDenabled)
                {
                    // Enable.False means ACD is off.
                    case Enable.False:
                        valueText = "Disabled";
                        break;
                    // Enable.True means ACD is on.
                    case Enable.True:
                        valueText = "Enabled";
                        break;
                    // Any other stored value is reported as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The ACD line closes the network settings before the per-port lines begin.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("ACD: " + valueText);

                // add port 1 speed
                switch ((PortSpeed)this.db.EIPdevices[i].port1Speed)
                {
                    // Only the two speeds in PortSpeed are recognised; any other byte, including
                    // one for a faster link, falls to Unknown.
                    case PortSpeed.Mbps10:
                        valueText = "10 Mbps";
                        break;
                    // PortSpeed.Mbps100 gives the 100 Mbps text.
                    case PortSpeed.Mbps100:
                        valueText = "100 Mbps";
                        break;
                    // Anything other than the two known speeds is shown as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // Port 1 and port 2 lines alternate by property (speed, duplex, negotiation), not
                // grouped by port.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Port 1 Speed: " + valueText);

                // add port 2 speed
                switch ((PortSpeed)this.db.EIPdevices[i].port2Speed)
                {
                    // Port 2 speed is decoded the same way as port 1.
                    case PortSpeed.Mbps10:
                        valueText = "10 Mbps";
                        break;
                    // PortSpeed.Mbps100 again gives the 100 Mbps text.
                    case PortSpeed.Mbps100:
                        valueText = "100 Mbps";
                        break;
                    // Unrecognised port 2 speeds show as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The port 2 speed line follows directly after port 1's.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Port 2 Speed: " + valueText);

                // add port 1 duplex
                switch ((PortDuplex)this.db.EIPdevices[i].port1Duplex)
                {
                    // Duplex bytes are mapped through PortDuplex; Half and Full are the only named
                    // cases.
                    case PortDuplex.Half:
                        valueText = "Half";
                        break;
                    // PortDuplex.Full gives the Full text.
                    case PortDuplex.Full:
                        valueText = "Full";
                        break;
                    // Any other duplex value shows as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The port 1 duplex line comes after both speed lines.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Port 1 Duplex: " + valueText);

                // add port 2 duplex
                switch ((PortDuplex)this.db.EIPdevices[i].port2Duplex)
                {
                    // Port 2 duplex uses the same PortDuplex mapping as port 1.
                    case PortDuplex.Half:
                        valueText = "Half";
                        break;
                    // PortDuplex.Full gives the Full text for port 2.
                    case PortDuplex.Full:
                        valueText = "Full";
                        break;
                    // Unrecognised port 2 duplex values show as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The port 2 duplex line completes the duplex pair.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Port 2 Duplex: " + valueText);

                // add port 1 auto neg
                switch ((AutoNegotiation)this.db.EIPdevices[i].port1AutoNeg)
                {
                    // AutoNegotiation.Force shows as Force; the negotiation byte is decoded
                    // independently of the speed and duplex bytes.
                    case AutoNegotiation.Force:
                        valueText = "Force";
                        break;
                    // AutoNegotiation.Auto shows as Auto.
                    case AutoNegotiation.Auto:
                        valueText = "Auto";
                        break;
                    // Any other negotiation value shows as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The port 1 negotiation line starts the negotiation pair.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Port 1 Auto Negotiation: " + valueText);

                // add port 2 auto neg
                switch ((AutoNegotiation)this.db.EIPdevices[i].port2AutoNeg)
                {
                    // Port 2 negotiation uses the same mapping as port 1.
                    case AutoNegotiation.Force:
                        valueText = "Force";
                        break;
                    // AutoNegotiation.Auto gives Auto for port 2.
                    case AutoNegotiation.Auto:
                        valueText = "Auto";
                        break;
                    // Unrecognised port 2 negotiation values show as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The port 2 negotiation line completes the negotiation pair.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Port 2 Auto Negotiation: " + valueText);


                // The link admin state of each port uses the Enable mapping: False is Disabled,
                // True is Enabled.
                switch ((Enable)this.db.EIPdevices[i].port1EthLinkAdminState)
                {
                    // Enable.False means the port 1 link admin state is off.
                    case Enable.False:
                        valueText = "Disabled";
                        break;
                    // Enable.True means the port 1 link admin state is on.
                    case Enable.True:
                        valueText = "Enabled";
                        break;
                    // Any other value shows as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The port 1 admin state line comes before port 2's.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Port 1 Eth Link Admin State: " + valueText);

                // Port 2 admin state is decoded exactly as port 1's.
                switch ((Enable)this.db.EIPdevices[i].port2EthLinkAdminState)
                {
                    // Enable.False means the port 2 link admin state is off.
                    case Enable.False:
                        valueText = "Disabled";
                        break;
                    // Enable.True means the port 2 link admin state is on.
                    case Enable.True:
                        valueText = "Enabled";
                        break;
                    // Any other value shows as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The port 2 admin state line follows port 1's.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("Port 2 Eth Link Admin State: " + valueText);
                
                // add DLR enabled
                switch ((Enable)this.db.EIPdevices[i].DLRenabled)
                {
                    // DLR is another Enable-coded byte; False shows as Disabled.
                    case Enable.False:
                        valueText = "Disabled";
                        break;
                    // Enable.True shows DLR as Enabled.
                    case Enable.True:
                        valueText = "Enabled";
                        break;
                    // Any other DLR value shows as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // DLR is the last fixed line; any extension subtree is appended after it.
                this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add("DLR: " + valueText);

                // Object Extension, if applicable
                if (this.db.EIPdevices[i].extID != EIPdevice.NO_EXT_LINKED)
                {
                    // The extension subtree is built detached and attached only at the end, so a
                    // failed lookup leaves no empty Extension Data node behind.
                    TreeNode extNode = new TreeNode("Extension Data");
                    // Resolves the linked extension by ID; a null result below means the ID
                    // matched nothing, and the device then gets no extension node at all.
                    EipObjectExtension extRef = this.getEipObjExtRefByID(this.db.EIPdevices[i].extID);

                    // Only a found extension produces output; otherwise the device's children end
                    // at the DLR line.
                    if (extRef != null)
                    {
                        // The parameter object flag is a plain bool here, so there is no Unknown
                        // case.
                        if (extRef.paramObjEnabled)
                            valueText = "Enabled";
                        else
                            valueText = "Disabled";

                        // Each later category is added only when its list is non-empty, so an
                        // extension can show just this one line.
                        extNode.Nodes.Add("Parameter Object: " + valueText);
                        // A header node is added only when there is at least one vendor-specific
                        // object to list under it.
                        if (extRef.VSobjs.Count > 0)
                        {
                            // This header is now extNode.LastNode, which the loop below relies on
                            // to place the object IDs under it.
                            extNode.Nodes.Add("Vendor-Specific Objects");
                            // Each entry becomes a hex leaf; X2 pads but does not truncate, so
                            // 0x64 stays 0x64 and 0x1234 shows all four digits.
                            foreach (UInt32 tempObjInd in extRef.VSobjs)
                            {
                                // The vendor-specific object ID is added as a hex leaf under the
                                // header.
                                extNode.LastNode.Nodes.Add(string.Format("0x{0:X2}", tempObjInd));
                            }
                        }

                        // Instance extensions get their own header, again only when the list is
                        // non-empty.
                        if (extRef.instExts.Count > 0)
                        {
                            // This header becomes extNode.LastNode for the loop below.
                            extNode.Nodes.Add("New Instance Services");
                            // Builds two levels: one node per class and instance under the header,
                            // and one leaf per service code beneath it.
                            foreach (EipObjectExtension.EipInstExtDesc instDesc in extRef.instExts)
                            {
                                // Class is shown in hex and instance in decimal; e.g. class 0x64,
                                // instance 1 reads "Class 0x64, Inst. 1 Services".
                                extNode.LastNode.Nodes.Add(string.Format("Class 0x{0:X2}, Inst. {1} Services", instDesc.classID, instDesc.instID));
                                // LastNode.LastNode is the class/instance node just added, so each
                                // service lands under its own descriptor; reordering these Adds
                                // would misplace them.
                                foreach (Byte service in instDesc.services)
                                {
                                    // Each service byte is added as a two-digit hex leaf.
                                    extNode.LastNode.LastNode.Nodes.Add(string.Format("0x{0:X2}", service));
                                }
                            }
                        }

                        // Attribute extensions use the same header, descriptor and service layout,
                        // with the attribute ID added to the descriptor text.
                        if (extRef.attribExts.Count > 0)
                        {
                            // This header becomes extNode.LastNode for the loop below.
                            extNode.Nodes.Add("New Attribute Services");
                            // Each attribute descriptor gets a node, and its services are nested
                            // beneath it.
                            foreach (EipObjectExtension.EipAttribExtDesc attribDesc in extRef.attribExts)
                            {
                                // Class is shown in hex; instance and attribute are shown in
                                // decimal.
                                extNode.LastNode.Nodes.Add(string.Format("Class 0x{0:X2}, Inst. {1}, Attrib. {2} Services", attribDesc.classID, attribDesc.instID, attribDesc.attribID));
                                // Services are added under the descriptor just created, reached
                                // through LastNode.LastNode.
                                foreach (Byte service in attribDesc.services)
                                {
                                    // Each service byte is added as a two-digit hex leaf.
                                    extNode.LastNode.LastNode.Nodes.Add(string.Format("0x{0:X2}", service));
                                }
                            }
                        }

                        // newAttribs entries are EipAttribExtDesc values too, and are rendered
                        // with the same descriptor format as attribExts.
                        if (extRef.newAttribs.Count > 0)
                        {
                            // This header becomes extNode.LastNode for the loop below.
                            extNode.Nodes.Add("New Attributes/Services");
                            // Each new attribute descriptor gets a node, and its services are
                            // nested beneath it.
                            foreach (EipObjectExtension.EipAttribExtDesc attribDesc in extRef.newAttribs)
                            {
                                // The descriptor text matches the attribute extension format
                                // above.
                                extNode.LastNode.Nodes.Add(string.Format("Class 0x{0:X2}, Inst. {1}, Attrib. {2} Services", attribDesc.classID, attribDesc.instID, attribDesc.attribID));
                                // Services are added under the descriptor just created.
                                foreach (Byte service in attribDesc.services)
                                {
                                    // Each service byte is added as a two-digit hex leaf.
                                    extNode.LastNode.LastNode.Nodes.Add(string.Format("0x{0:X2}", service));
                                }
                            }
                        }

                        // Attaching the finished subtree last keeps it as the final child of
                        // device i.
                        this.DeviceTreeView.Nodes[2].Nodes[i].Nodes.Add(extNode);
                    }
                }
            }

            // expand all device information nodes
            this.DeviceTreeView.Nodes[2].Expand();
        }

        /// <summary>
        /// Update the attributes of an item from the main program window
        /// </summary>
        private void updateEIPitemTreeView()
        {
            // Sorting db.EIPitems first keeps tree index i aligned with list index i in the loop
            // below.
            sortEIPitems();

            // Clears the EIP item group (root index 2 of ItemTreeView) so Nodes[i] refers to the
            // node for item i.
            this.ItemTreeView.Nodes[2].Nodes.Clear();

            // One node per item, labelled with its itemID.
            for (int i = 0; i < this.db.EIPitems.Count; ++i)
            {
                // Appended after the clear, so this node sits at index i.
                this.ItemTreeView.Nodes[2].Nodes.Add(this.db.EIPitems[i].itemID.ToString());
                // Reused for each field's formatted text.
                string valueText;

                // The type byte is cast to EIPitem.ItemType; values matching none of the five
                // named types fall to Unknown.
                switch ((EIPitem.ItemType)this.db.EIPitems[i].type)
                {
                    // ItemType.Accumulating shows as Accumulating.
                    case EIPitem.ItemType.Accumulating:
                        valueText = "Accumulating";
                        break;
                    // ItemType.Incrementing shows as Incrementing.
                    case EIPitem.ItemType.Incrementing:
                        valueText = "Incrementing";
                        break;
                    // ItemType.Unique shows as Unique.
                    case EIPitem.ItemType.Unique:
                        valueText = "Unique";
                        break;
                    // ItemType.Configuration shows as Configuration.
                    case EIPitem.ItemType.Configuration:
                        valueText = "Configuration";
                        break;
                    // ItemType.Diagnostic shows as Diagnostic.
                    case EIPitem.ItemType.Diagnostic:
                        valueText = "Diagnostic";
                        break;
                    // Any other type byte shows as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The type line is always present; the size lines below depend on it.
                this.ItemTreeView.Nodes[2].Nodes[i].Nodes.Add("Type: " + valueText);

                // Consumption fields apply to every named type except Diagnostic; an unknown type
                // gets neither this block nor the next, so its node holds only the Type line.
                if (this.db.EIPitems[i].type == (Byte)EIPitem.ItemType.Accumulating ||
                    this.db.EIPitems[i].type == (Byte)EIPitem.ItemType.Incrementing ||
                    this.db.EIPitems[i].type == (Byte)EIPitem.ItemType.Unique ||
                    this.db.EIPitems[i].type == (Byte)EIPitem.ItemType.Configuration)
                {
                    // The consume instance ID is shown in decimal.
                    this.ItemTreeView.Nodes[2].Nodes[i].Nodes.Add("Consume Instance ID: " + this.db.EIPitems[i].consInstID.ToString());
                    // Consumption size is labelled in bytes.
                    this.ItemTreeView.Nodes[2].Nodes[i].Nodes.Add("Consumption Data Size: " + this.db.EIPitems[i].consSize.ToString() + " byte(s)");
                }
                // Production fields apply to every named type except Configuration, so
                // Accumulating, Incrementing and Unique show both pairs, Configuration only
                // consumption and Diagnostic only production.
                if (this.db.EIPitems[i].type == (Byte)EIPitem.ItemType.Accumulating ||
                    this.db.EIPitems[i].type == (Byte)EIPitem.ItemType.Incrementing ||
                    this.db.EIPitems[i].type == (Byte)EIPitem.ItemType.Unique ||
                    this.db.EIPitems[i].type == (Byte)EIPitem.ItemType.Diagnostic)
                {
                    // The produce instance ID is shown in decimal.
                    this.ItemTreeView.Nodes[2].Nodes[i].Nodes.Add("Produce Instance ID: " + this.db.EIPitems[i].prodInstID.ToString());
                    // Production size is labelled in bytes.
                    this.ItemTreeView.Nodes[2].Nodes[i].Nodes.Add("Production Data Size: " + this.db.EIPitems[i].prodSize.ToString() + " byte(s)");
                }
            }

            // expand all item information nodes
            this.ItemTreeView.Nodes[2].Expand();
        }

        /// <summary>
        /// Update the attributes of a basket from the main program window
        /// </summary>
        private void updateEIPbasketTreeView()
        {
            // Sorting db.EIPbaskets first keeps tree index i aligned with list index i.
            sortEIPbaskets();

            // Clears the EIP basket group (root index 2 of BasketTreeView) before rebuilding.
            this.BasketTreeView.Nodes[2].Nodes.Clear();
            
            // One node per basket, with a Device line and an Items subtree.
            for (int i = 0; i < this.db.EIPbaskets.Count; ++i)
            {
                // Appended after the clear, so this node sits at index i.
                this.BasketTreeView.Nodes[2].Nodes.Add(this.db.EIPbaskets[i].basketID.ToString());
                // The Device line is the basket's first child (index 0), which puts the Items node
                // added next at index 1.
                this.BasketTreeView.Nodes[2].Nodes[i].Nodes.Add("Device: " + this.db.EIPbaskets[i].deviceID.ToString());

                // The inner loop reaches this header as Nodes[1]; adding any child before it would
                // shift that index.
                this.BasketTreeView.Nodes[2].Nodes[i].Nodes.Add("Items");
                // Each basket item becomes a node under Items, at index j, with its location and
                // two info values beneath it.
                for (int j = 0; j < this.db.EIPbaskets[i].items.Count; ++j)
                {
                    // Appended in loop order, so this item node sits at index j.
                    this.BasketTreeView.Nodes[2].Nodes[i].Nodes[1].Nodes.Add(this.db.EIPbaskets[i].items[j].itemID.ToString());
                    // Location is shown in decimal.
                    this.BasketTreeView.Nodes[2].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Location: " + this.db.EIPbaskets[i].items[j].itemLocation.ToString());
                    // The 0x prefix is concatenated outside the format, giving the same text as
                    // the "0x{0:X2}" pattern used elsewhere.
                    this.BasketTreeView.Nodes[2].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Info A: 0x" + string.Format("{0:X2}", this.db.EIPbaskets[i].items[j].infoA));
                    // Info B is formatted the same way as Info A.
                    this.BasketTreeView.Nodes[2].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Info B: 0x" + string.Format("{0:X2}", this.db.EIPbaskets[i].items[j].infoB));
                }
            }

            // expand all basket information nodes
            this.BasketTreeView.Nodes[2].Expand();
        }

        /// <summary>
        /// Update the attributes of a device from the main program window
        /// </summary>
        private void updateMBdeviceTreeView()
        {
            // MB devices follow the EIP pattern under root index 3, sorted first so tree and list
            // indexes match.
            sortMBdevices();

            // Clears root index 3 before rebuilding.
            this.DeviceTreeView.Nodes[3].Nodes.Clear();

            // One node per device, with slave ID, additional data and two period lines.
            for (int i = 0; i < this.db.MBdevices.Count; ++i)
            {
                // Appended after the clear, so this node sits at index i.
                this.DeviceTreeView.Nodes[3].Nodes.Add(this.db.MBdevices[i].deviceID.ToString());
                
                // Slave ID is always shown in hex, with no DisplayFormat option.
                this.DeviceTreeView.Nodes[3].Nodes[i].Nodes.Add("Slave ID: " + string.Format("0x{0:X2}", this.db.MBdevices[i].slaveID));

                // The additional data is appended as stored.
                this.DeviceTreeView.Nodes[3].Nodes[i].Nodes.Add("Slave ID Add'l Data: " + this.db.MBdevices[i].addtnlData);

                // Reused for each period's formatted text.
                string valueText;
                // The keepalive period honours its DisplayFormat.
                if (this.db.MBdevices[i].keepalivePeriodDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.MBdevices[i].keepalivePeriod);
                else
                    valueText = this.db.MBdevices[i].keepalivePeriod.ToString();
                // The "s" suffix is added in either format, so a hex value reads e.g. "0x0A
                // s"-style as "0x0As".
                this.DeviceTreeView.Nodes[3].Nodes[i].Nodes.Add("Keepalive period: " + valueText + "s");

                // The watchdog period is formatted the same way as the keepalive.
                if (this.db.MBdevices[i].watchdogPeriodDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.MBdevices[i].watchdogPeriod);
                else
                    valueText = this.db.MBdevices[i].watchdogPeriod.ToString();
                // The watchdog line also ends with an "s" suffix in both formats.
                this.DeviceTreeView.Nodes[3].Nodes[i].Nodes.Add("Watchdog period: " + valueText + "s");
            }

            // Expands the MB device group after rebuilding it.
            this.DeviceTreeView.Nodes[3].Expand();
        }

        /// <summary>
        /// Update the attributes of an item from the main program window
        /// </summary>
        private void updateMBitemTreeView()
        {
            // MB items are sorted first and rebuilt under ItemTreeView root index 3.
            sortMBitems();

            // Clears root index 3 before rebuilding.
            this.ItemTreeView.Nodes[3].Nodes.Clear();

            // One node per item, with swap mode, mirroring, offsets and sizes.
            for (int i = 0; i < this.db.MBitems.Count; ++i)
            {
                // Appended after the clear, so this node sits at index i.
                this.ItemTreeView.Nodes[3].Nodes.Add(this.db.MBitems[i].itemID.ToString());

                // Reused for each field's formatted text.
                string valueText;

                // The swap byte is cast to MBitem.SwapMode; four members are named and anything
                // else shows Unknown.
                switch ((MBitem.SwapMode)this.db.MBitems[i].swapMode)
                {
                    // SwapMode.Bits16 shows as 16-bit.
                    case MBitem.SwapMode.Bits16:
                        valueText = "16-bit";
                        break;
                    // SwapMode.Bits32 shows as 32-bit.
                    case MBitem.SwapMode.Bits32:
                        valueText = "32-bit";
                        break;
                    // SwapMode.Bits64 shows as 64-bit.
                    case MBitem.SwapMode.Bits64:
                        valueText = "64-bit";
                        break;
                    // SwapMode.None shows as None.
                    case MBitem.SwapMode.None:
                        valueText = "None";
                        break;
                    // Any other swap byte shows as Unknown.
                    default:
                        valueText = "Unknown";
                        break;
                }
                // The swap mode line is always the item's first child.
                this.ItemTreeView.Nodes[3].Nodes[i].Nodes.Add("Swap Mode: " + valueText);

                // Only a value equal to ToggleState.Enabled counts as enabled; every other byte is
                // shown as Disabled, not Unknown.
                if (this.db.MBitems[i].regMirroring == (byte)ToggleState.Enabled)
                    valueText = "Enabled";
                else
                    valueText = "Disabled";
                // The mirroring line is always shown, whatever the value.
                this.ItemTreeView.Nodes[3].Nodes[i].Nodes.Add("Register Mirroring: " + valueText);

                // Two reserved offsets are tested before the display format, so 0xFFFF and 0xFFFE
                // always show their text even in decimal mode; only other values are printed as
                // numbers.
                if (this.db.MBitems[i].regOffset == 0xFFFF)
                    valueText = "*Register space mapping disabled*";
                else if (this.db.MBitems[i].regOffset == 0xFFFE)
                    valueText = "*Auto addressing mode enabled*";
                else if (this.db.MBitems[i].regOffsetDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.MBitems[i].regOffset);
                else
                    valueText = this.db.MBitems[i].regOffset.ToString();
                // The register offset line follows the mirroring line.
                this.ItemTreeView.Nodes[3].Nodes[i].Nodes.Add("Register Offset: " + valueText);

                // The bit offset uses the same reserved values and precedence as the register
                // offset.
                if (this.db.MBitems[i].bitOffset == 0xFFFF)
                    valueText = "*Bit space mapping disabled*";
                else if (this.db.MBitems[i].bitOffset == 0xFFFE)
                    valueText = "*Auto addressing mode enabled*";
                else if (this.db.MBitems[i].bitOffsetDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.MBitems[i].bitOffset);
                else
                    valueText = this.db.MBitems[i].bitOffset.ToString();
                // The bit offset line follows the register offset line.
                this.ItemTreeView.Nodes[3].Nodes[i].Nodes.Add("Bit Offset: " + valueText);

                // With mirroring enabled a single combined line is shown, taken from inputSize;
                // outputSize is not displayed in that case.
                if (this.db.MBitems[i].regMirroring == (byte)ToggleState.Enabled)
                {
                    // The input size honours inputSizeDF.
                    if (this.db.MBitems[i].inputSizeDF == DisplayFormat.Hex)
                        valueText = string.Format("0x{0:X2}", this.db.MBitems[i].inputSize);
                    else
                        valueText = this.db.MBitems[i].inputSize.ToString();
                    // Combined input/output size, labelled in bytes.
                    this.ItemTreeView.Nodes[3].Nodes[i].Nodes.Add("Input/Output Size: " + valueText + " byte(s)");
                }
                else
                {
                    // Without mirroring, input and output sizes get separate lines, each with its
                    // own DisplayFormat.
                    if (this.db.MBitems[i].inputSizeDF == DisplayFormat.Hex)
                        valueText = string.Format("0x{0:X2}", this.db.MBitems[i].inputSize);
                    else
                        valueText = this.db.MBitems[i].inputSize.ToString();
                    // Input size, labelled in bytes.
                    this.ItemTreeView.Nodes[3].Nodes[i].Nodes.Add("Input size: " + valueText + " byte(s)");
                    
                    // The output size honours outputSizeDF.
                    if (this.db.MBitems[i].outputSizeDF == DisplayFormat.Hex)
                        valueText = string.Format("0x{0:X2}", this.db.MBitems[i].outputSize);
                    else
                        valueText = this.db.MBitems[i].outputSize.ToString();
                    // Output size, labelled in bytes.
                    this.ItemTreeView.Nodes[3].Nodes[i].Nodes.Add("Output size: " + valueText + " byte(s)");
                }
            }

            // Expands the MB item group after rebuilding it.
            this.ItemTreeView.Nodes[3].Expand();
        }

        /// <summary>
        /// Update the attributes of a basket from the main program window
        /// </summary>
        private void updateMBbasketTreeView()
        {
            // MB baskets mirror the EIP basket layout under root index 3.
            sortMBbaskets();

            // Clears root index 3 before rebuilding.
            this.BasketTreeView.Nodes[3].Nodes.Clear();

            // One node per basket, with a Device line and an Items subtree.
            for (int i = 0; i < this.db.MBbaskets.Count; ++i)
            {
                // Appended after the clear, so this node sits at index i.
                this.BasketTreeView.Nodes[3].Nodes.Add(this.db.MBbaskets[i].basketID.ToString());
                // The Device line is child 0, which leaves the Items header at index 1 for the
                // inner loop.
                this.BasketTreeView.Nodes[3].Nodes[i].Nodes.Add("Device: " + this.db.MBbaskets[i].deviceID.ToString());

                // The inner loop reaches this header as Nodes[1].
                this.BasketTreeView.Nodes[3].Nodes[i].Nodes.Add("Items");
                // Each basket item becomes a node at index j under Items.
                for (int j = 0; j < this.db.MBbaskets[i].items.Count; ++j)
                {
                    // Appended in loop order, so this item node sits at index j.
                    this.BasketTreeView.Nodes[3].Nodes[i].Nodes[1].Nodes.Add(this.db.MBbaskets[i].items[j].itemID.ToString());
                    // Location is shown in decimal.
                    this.BasketTreeView.Nodes[3].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Location: " + this.db.MBbaskets[i].items[j].itemLocation.ToString());
                    // Info values are shown as 0x followed by at least two hex digits.
                    this.BasketTreeView.Nodes[3].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Info A: 0x" + string.Format("{0:X2}", this.db.MBbaskets[i].items[j].infoA));
                    // Info B is formatted the same way as Info A.
                    this.BasketTreeView.Nodes[3].Nodes[i].Nodes[1].Nodes[j].Nodes.Add("Info B: 0x" + string.Format("{0:X2}", this.db.MBbaskets[i].items[j].infoB));
                }
            }

            // Expands the MB basket group after rebuilding it.
            this.BasketTreeView.Nodes[3].Expand();
        }

        /// <summary>
        /// Update the attributes of a device from the main program window
        /// </summary>
        private void updateECATdeviceTreeView()
        {
            // sort all of the ECAT devices that are in the project
            // based on a user-specific format (i.e. device ID ascending, device ID descending, etc.)
            sortECATdevices();

            // clear all ECAT devices in the tree view
            this.DeviceTreeView.Nodes[4].Nodes.Clear();

            // iterate through all ECAT devices in the database
            int deviceIndex = 0;
            // A while loop with the increment at the bottom, so the return in the catch block ends
            // the whole rebuild instead of moving on to the next device.
            while (deviceIndex < this.db.ECATdevices.Count)
            {
                // add device itself to the tree view
                this.DeviceTreeView.Nodes[4].Nodes.Add(this.db.ECATdevices[deviceIndex].deviceID.ToString());
                // valueString holds the decoded combo box entry; valueText holds the numeric
                // fields.
                string valueText, valueString;
                // Declared outside the try, but only assigned and used inside it.
                TreeNodeCollection moduleNodes;

                // add device profile type
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Profile Type: " + ECATdevice.GetDeviceProfileTypeString((ECATdevice.ProfileType)this.db.ECATdevices[deviceIndex].deviceProfile));
                
                // add additional config information according to the device profile type
                if (this.db.ECATdevices[deviceIndex].deviceProfile == (byte)(ECATdevice.ProfileType.SemiProfile))
                {
                    // Only SemiProfile devices get a module count line; getNumberOfModules also
                    // bounds the module loop below.
                    this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Number of Modules: " + getNumberOfModules(this.db.ECATdevices[deviceIndex]));
                }

                // add vendor ID
                if (this.db.ECATdevices[deviceIndex].vendorIdDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.ECATdevices[deviceIndex].vendorID);
                else
                    valueText = this.db.ECATdevices[deviceIndex].vendorID.ToString();
                // Vendor ID honours vendorIdDF as in the EIP view.
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Vendor ID: " + valueText);

                // add product code
                if (this.db.ECATdevices[deviceIndex].productCodeDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.ECATdevices[deviceIndex].productCode);
                else
                    valueText = this.db.ECATdevices[deviceIndex].productCode.ToString();
                // Product code honours productCodeDF.
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Product Code: " + valueText);

                // add device name
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Device Name: " + this.db.ECATdevices[deviceIndex].deviceName);

                // add vendor name
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Vendor Name: " + this.db.ECATdevices[deviceIndex].vendorName);

                // add hardware version
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Hardware Version: " + this.db.ECATdevices[deviceIndex].hwVersion);

                // add software version
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Software Version: " + this.db.ECATdevices[deviceIndex].swVersion);

                // add bootloader version
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Bootloader Version: " + this.db.ECATdevices[deviceIndex].bootloaderVersion);

                // add major revision
                if (this.db.ECATdevices[deviceIndex].majRevDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.ECATdevices[deviceIndex].majRev);
                else
                    valueText = this.db.ECATdevices[deviceIndex].majRev.ToString();
                // Major revision honours majRevDF.
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Major Revision: " + valueText);

                // add minor revision
                if (this.db.ECATdevices[deviceIndex].minRevDF == DisplayFormat.Hex)
                    valueText = string.Format("0x{0:X2}", this.db.ECATdevices[deviceIndex].minRev);
                else
                    valueText = this.db.ECATdevices[deviceIndex].minRev.ToString();
                // Minor revision honours minRevDF; this is the last fixed line before the module
                // section.
                this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes.Add("Minor Revision: " + valueText);

                // Every exception from the module section below is caught, including a null
                // profile match or an out-of-range setting index.
                try
                {
                    // add profile specific device configuration info
                    // skip if the device has no profile assigned as there are no additional configuration fields for display
                    if (this.db.ECATdevices[deviceIndex].deviceProfile != (byte)(ECATdevice.ProfileType.ModularProfile))
                    {
                        // add the top level 'Module Configurations' node and save the parent node pointer
                        TreeNodeCollection deviceNodes = this.DeviceTreeView.Nodes[4].Nodes[deviceIndex].Nodes;
                        // The module section is built for every profile value except
                        // ModularProfile.
                        deviceNodes.Add("Module Configurations");
                        // Nodes.Add appends, so the last child is the header just added.
                        moduleNodes = deviceNodes[deviceNodes.Count - 1].Nodes;

                        // iterate over the number of modules/channels configured for a given device
                        for (int moduleIndex = 0; moduleIndex < getNumberOfModules(this.db.ECATdevices[deviceIndex]); moduleIndex++)
                        {
                            // retrieve the profile from the profileMapping variable that is using user selected values from the tool
                            var moduleProfile = profileMapping.Where(profile => profile.profileNumber == db.ECATdevices[deviceIndex].modules[moduleIndex]).Select(profile => new { profileName = profile.profileName, controlDesc = profile.controlMappings }).FirstOrDefault();

                            // add the module/channel count node
                            moduleNodes.Add("Module : " + (moduleIndex + 1));
                            // The last child is the Module node just added; its settings are added
                            // beneath it.
                            TreeNodeCollection settingsNodes = moduleNodes[moduleNodes.Count - 1].Nodes;

                            // add the profile name
                            settingsNodes.Add("Profile : " + moduleProfile.profileName);
                            
                            // iterate over the number of configurations for a given profile and display all values in a treeview
                            for (int settingIndex = 0; settingIndex < moduleProfile.controlDesc.Count(); settingIndex++) {
                                // For comboboxes perform a reverse lookup with the value and pick the description string for display
                                if (moduleProfile.controlDesc[settingIndex].controlType == "ComboBox")
                                {
                                    // Perform a reverse lookup these values and display the selected configuration
                                    valueString = moduleProfile.controlDesc[settingIndex].entryMaps[db.ECATdeviceConfig[deviceIndex].config[moduleIndex][settingIndex]].entryName;
                                    // The stored setting is used as the key into entryMaps, and
                                    // the entry's name is shown; e.g. a stored 2 shows the name of
                                    // entry 2 rather than the number.
                                    settingsNodes.Add(moduleProfile.controlDesc[settingIndex].controlName + " : " + valueString);
                                }
                                else
                                {
                                    // Display the bit values as is
                                    settingsNodes.Add(moduleProfile.controlDesc[settingIndex].controlName + " : " + Convert.ToBoolean(db.ECATdeviceConfig[deviceIndex].config[moduleIndex][settingIndex]).ToString());
                                }
                            }
                            
                        }
                    }
                }
                // show message box if the device contents could not be parsed
                catch (Exception)
                {
                    // Reached if, for example, FirstOrDefault found no profile and profileName was
                    // read from null, or a config index fell outside entryMaps.
                    MessageBox.Show("Error while parsing device contents for display. Please check if template file path is correct, if unsure provide the path again", "Template File Error");
                    // Removes every ECAT device node, including those already built, so a failure
                    // leaves the group empty rather than partly filled.
                    this.DeviceTreeView.Nodes[4].Nodes.Clear();
                    // Returning here also skips the Expand call at the end of the method.
                    return;
                }

                // Only reached when the device was added without an exception.
                deviceIndex++;
            }
            // Expands the ECAT group only when every device was displayed.
            this.DeviceTreeView.Nodes[4].Expand();
        }
    }
}
