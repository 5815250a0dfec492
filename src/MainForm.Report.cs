/*
 * Formats the program's fieldbus configuration as plain-text report sections, one method per kind
 * of object: PROFIBUS, PROFINET, EtherNet/IP, Modbus/TCP and EtherCAT devices and items, plus
 * baskets for any of these protocols or POWERLINK. Each Build method starts a fresh StringBuilder,
 * writes a header line naming the protocol and ID, then indented "label: value" lines, and returns
 * the builder. Numeric fields paired with a DisplayFormat flag print as 0x-prefixed uppercase hex
 * when the flag is Hex, otherwise as decimal. Coded fields go through a switch with an "Unknown"
 * fallback. The EtherNet/IP device section fetches linked extension data through
 * getEipObjExtRefByID. The EtherCAT device section reads the shared profileMapping list alongside
 * a separate per-device configuration.
 */
using System;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;

namespace IoConfigurationUtil {
    public partial class MainForm : System.Windows.Forms.Form {

        /// <summary>
        /// Holds the profile descriptions for EtherCAT semi-profile devices. BuildECATdeviceString
        /// indexes this list with the value returned by getProfileIndexFromNumber, so it must be
        /// filled before such a device is reported; an index outside the list makes the List
        /// indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public List<ECATsemiProfileWrapper> profileMapping = new List<ECATsemiProfileWrapper>();

        #region Configuration Generation Methods

        /// <summary>
        /// Writes the PROFIBUS device fields in a fixed order. Each numeric field that has its own
        /// DisplayFormat flag is formatted independently, so one report can mix hex and decimal
        /// values. Order ID, software revision and profile-specific type have no flag and always
        /// print through ToString.
        /// </summary>
        private StringBuilder BuildPBdeviceString(PBdevice dev) {

            // Each call builds its own report, so the device, item and basket sections can be
            // combined in whatever order is wanted.
            StringBuilder report = new StringBuilder();
            // Reused for every formatted field; each if/else or switch assigns it before the
            // following AppendLine reads it, so no stale value carries over between fields.
            string displayFormatString;

            // Header lines start with one space and field lines with three, and the labels are
            // padded to one shared width so that the values line up in a column.
            report.AppendLine(" PROFIBUS DEVICE " + dev.deviceID.ToString());

            // X2 sets a minimum of two hex digits and never truncates. For example, 10 prints as
            // 0x0A, and 300 prints as 0x12C in hex mode or 300 in decimal mode.
            if (dev.identNumberDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.identNumber);
            else
                displayFormatString = dev.identNumber.ToString();
            report.AppendLine("   Identity Number:               " + displayFormatString);

            if (dev.manufacturerIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.manufacturerID);
            else
                displayFormatString = dev.manufacturerID.ToString();
            report.AppendLine("   Manufacturer ID:               " + displayFormatString);

            // No DisplayFormat flag is checked here, so these two values always print in their
            // default ToString form.
            report.AppendLine("   Order ID:                      " + dev.orderID.ToString());
            report.AppendLine("   Software Revision:             " + dev.softwareRev.ToString());

            if (dev.revCounterDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.revCounter);
            else
                displayFormatString = dev.revCounter.ToString();
            report.AppendLine("   Revision Counter:              " + displayFormatString);

            if (dev.profileIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.profileID);
            else
                displayFormatString = dev.profileID.ToString();
            report.AppendLine("   Profile ID:                    " + displayFormatString);

            report.AppendLine("   Profile-Specific Type:         " + dev.profileSpecificType.ToString());

            if (dev.minSendTimeoutDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.minSendTimeout);
            else
                displayFormatString = dev.minSendTimeout.ToString();
            report.AppendLine("   Minimum Send Timeout:          " + displayFormatString);

            if (dev.maxDataUnitLenDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.maxDataUnitLen);
            else
                displayFormatString = dev.maxDataUnitLen.ToString();
            report.AppendLine("   Maximum Data Unit Length:      " + displayFormatString);

            // These text fields are concatenated as they are; under C# string concatenation a null
            // value prints as nothing after the label.
            report.AppendLine("   Vendor Name:                   " + dev.vendorName);
            report.AppendLine("   Hardware Release:              " + dev.HwRelease);
            report.AppendLine("   Software Release:              " + dev.SwRelease);

            if (dev.defaultAddrDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.defaultAddr);
            else
                displayFormatString = dev.defaultAddr.ToString();
            report.AppendLine("   Default Profibus Address:      " + displayFormatString);

            return report;
        }

        /// <summary>
        /// Reports a PROFIBUS cyclic item. The two sizes follow their own DisplayFormat flags,
        /// while the configuration size is always decimal and the configuration bytes are always
        /// bare two-digit uppercase hex.
        /// </summary>
        private StringBuilder BuildPBitemCyclicString(PBitemCyclic item) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;
            // Holds the hex text of each configuration byte; only the first configSize slots are
            // ever written.
            string[] configByteTexts = new string[12];

            report.AppendLine(" PROFIBUS ITEM " + item.itemID.ToString());
            report.AppendLine("   Type:                          Cyclic");

            if (item.inputSizeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.inputSize);
            else
                displayFormatString = item.inputSize.ToString();
            // The unit suffix is added after the number in both formats, so hex mode gives text
            // such as "0x10 byte(s)".
            report.AppendLine("   Input Size:                    " + displayFormatString + " byte(s)");

            if (item.outputSizeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.outputSize);
            else
                displayFormatString = item.outputSize.ToString();
            report.AppendLine("   Output Size:                   " + displayFormatString + " byte(s)");

            // Printed in decimal whatever flags the item holds, and it also sets how many
            // configuration bytes the loop below formats.
            report.AppendLine("   Configuration Data Size:       " + item.configSize.ToString() + " byte(s)");
            // configSize must not exceed 12, the length of configByteTexts, or this loop throws
            // IndexOutOfRangeException. configBytes must also hold at least configSize entries. A
            // configSize of 0 skips the loop and leaves the Configuration Data line empty after
            // its label.
            for (int i = 0; i < item.configSize; i++)
                configByteTexts[i] = string.Format("{0:X2}", item.configBytes[i]);
            // Only the first configSize slots are joined, so any unused slots at the end of
            // configByteTexts are never read. For example, bytes 0x13 and 0x23 give "13 23", with no
            // 0x prefix on each byte.
            displayFormatString = string.Join(" ", configByteTexts, 0, item.configSize);
            report.AppendLine("   Configuration Data:            " + displayFormatString);

            return report;
        }

        /// <summary>
        /// Reports a PROFIBUS acyclic item: its index, its acyclic type as text, then the input and
        /// output sizes, each number following its own DisplayFormat flag.
        /// </summary>
        private StringBuilder BuildPBitemAcyclicString(PBitemAcyclic item) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" PROFIBUS ITEM " + item.itemID.ToString());
            report.AppendLine("   Type:                          Acyclic");

            if (item.indexDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.index);
            else
                displayFormatString = item.index.ToString();
            report.AppendLine("   Index:                         " + displayFormatString);

            // The raw acyclicType is cast to the enum; any value that matches neither named member
            // falls to the default branch, so the report shows "Unknown" instead of the number.
            switch ((PBitemAcyclic.AcyclicType)item.acyclicType) {
                case PBitemAcyclic.AcyclicType.ReadWrite:
                    displayFormatString = "Read/Write";
                    break;
                case PBitemAcyclic.AcyclicType.Parameter:
                    displayFormatString = "Parameter";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Acyclic Type:                  " + displayFormatString);

            // The size lines are written in the same way as in the cyclic item report.
            if (item.inputSizeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.inputSize);
            else
                displayFormatString = item.inputSize.ToString();
            report.AppendLine("   Input Size:                    " + displayFormatString + " byte(s)");

            if (item.outputSizeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.outputSize);
            else
                displayFormatString = item.outputSize.ToString();
            report.AppendLine("   Output Size:                   " + displayFormatString + " byte(s)");

            return report;
        }

        /// <summary>
        /// A serial item reports only its ID and default baud rate. The rate prints through
        /// ToString with no unit and no DisplayFormat check.
        /// </summary>
        private StringBuilder BuildPBitemSerialString(PBitemSerial item) {

            StringBuilder report = new StringBuilder();

            report.AppendLine(" PROFIBUS ITEM " + item.itemID.ToString());
            report.AppendLine("   Type:                          Serial");

            report.AppendLine("   Baud rate:                     " + item.defaultBaudRate.ToString());

            return report;
        }

        /// <summary>
        /// Reports a PROFIBUS alarm item in four lines: status text, alarm item type, additional
        /// acknowledge and diagnostic user data size. The meaning of alarmType depends on the raw
        /// status value, so the same alarmType code can print different text.
        /// </summary>
        private StringBuilder BuildPBitemAlarmString(PBitemAlarm item) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" PROFIBUS ITEM " + item.itemID.ToString());
            report.AppendLine("   Type:                          Alarm");

            // Only the status line goes through the enum; the alarm item type below branches on
            // the raw status numbers 0, 1 and 2 instead.
            switch ((PBitemAlarm.Type)item.status) {
                case PBitemAlarm.Type.Alarm:
                    displayFormatString = "Alarm";
                    break;
                case PBitemAlarm.Type.Status:
                    displayFormatString = "Status";
                    break;
                case PBitemAlarm.Type.ExtendedDiagnostics:
                    displayFormatString = "Extended Diagnostics";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Status:                        " + displayFormatString);

            // With status 0 all five named alarm types have text. Any other alarmType code prints
            // "Unknown".
            if (item.status == 0) {
                switch ((PBitemAlarm.CI_AlarmType)item.alarmType) {
                    case PBitemAlarm.CI_AlarmType.Diagnostic:
                        displayFormatString = "Diagnostic";
                        break;
                    case PBitemAlarm.CI_AlarmType.ManufacturerSpecific:
                        displayFormatString = "Manufacturer-Specific";
                        break;
                    case PBitemAlarm.CI_AlarmType.Process:
                        displayFormatString = "Process";
                        break;
                    case PBitemAlarm.CI_AlarmType.Status:
                        displayFormatString = "Status";
                        break;
                    case PBitemAlarm.CI_AlarmType.Update:
                        displayFormatString = "Update";
                        break;
                    default:
                        displayFormatString = "Unknown";
                        break;
                }
            } else if (item.status == 1) {
                // With status 1 the same codes are renamed: Update prints "Status Message" and
                // Status prints "Module Status". Diagnostic and Process have no case here, so they
                // fall to "Unknown".
                switch ((PBitemAlarm.CI_AlarmType)item.alarmType) {
                    case PBitemAlarm.CI_AlarmType.Update:
                        displayFormatString = "Status Message";
                        break;
                    case PBitemAlarm.CI_AlarmType.Status:
                        displayFormatString = "Module Status";
                        break;
                    case PBitemAlarm.CI_AlarmType.ManufacturerSpecific:
                        displayFormatString = "Manufacturer-Specific";
                        break;
                    default:
                        displayFormatString = "Unknown";
                        break;
                }
            } else if (item.status == 2) {
                // With status 2 the alarm type is not shown at all; "N/A" is printed whatever
                // alarmType holds.
                displayFormatString = "N/A";
            } else {
                displayFormatString = "Unknown";
            }
            report.AppendLine("   Alarm Item Type:               " + displayFormatString);

            // additionalAck is mapped to Yes or No; any other stored value prints "Unknown".
            switch ((PBitemAlarm.AdditionalAck)item.additionalAck) {
                case PBitemAlarm.AdditionalAck.No:
                    displayFormatString = "No";
                    break;
                case PBitemAlarm.AdditionalAck.Yes:
                    displayFormatString = "Yes";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Additional Acknowledge:        " + displayFormatString);

            // Always decimal; this item has no DisplayFormat flag for the size.
            report.AppendLine("   Diagnostic User Data Size:     " + item.diagnosticUserDataSize.ToString() + " byte(s)");

            return report;
        }

        /// <summary>
        /// Reports a basket for any of the six listed protocols. The protocol only chooses the
        /// header wording, and every protocol then gets the same device and item lines.
        /// </summary>
        private StringBuilder BuildBasketString(Basket basket, ProtocolType protocol) {

            StringBuilder report = new StringBuilder();

            if (protocol == ProtocolType.Profibus)
                report.AppendLine(" PROFIBUS BASKET " + basket.basketID.ToString());
            else if (protocol == ProtocolType.Profinet)
                report.AppendLine(" PROFINET BASKET " + basket.basketID.ToString());
            else if (protocol == ProtocolType.EtherNetIP)
                report.AppendLine(" ETHERNET/IP BASKET " + basket.basketID.ToString());
            else if (protocol == ProtocolType.ModbusTCP)
                report.AppendLine(" MODBUS/TCP BASKET " + basket.basketID.ToString());
            else if (protocol == ProtocolType.EtherCAT)
                report.AppendLine(" ETHERCAT BASKET " + basket.basketID.ToString());
            else if (protocol == ProtocolType.POWERLINK)
                report.AppendLine(" POWERLINK BASKET " + basket.basketID.ToString());
            else
                return report;

            // The device ID prints through ToString with no DisplayFormat choice.
            report.AppendLine("   Device:                        " + basket.deviceID.ToString());
            report.AppendLine("   Items");
            // Items are listed in list order. An empty list leaves only the "Items" heading.
            for (int i = 0; i < basket.items.Count; i++) {
                // Item lines are indented six spaces and their fields nine, which nests them
                // visibly under the basket.
                report.AppendLine("      Item " + basket.items[i].itemID.ToString());
                report.AppendLine("         Location:                " + basket.items[i].itemLocation.ToString());
                // Info A and Info B are always hex with a literal 0x prefix, whatever format the
                // rest of the report uses. For example, 5 prints as 0x05.
                report.AppendLine("         Info A:                  0x" + string.Format("{0:X2}", basket.items[i].infoA));
                report.AppendLine("         Info B:                  0x" + string.Format("{0:X2}", basket.items[i].infoB));
            }

            return report;
        }

        /// <summary>
        /// Writes the PROFINET device identity, revision and interface fields in a fixed order.
        /// Each numeric field follows its own DisplayFormat flag; device type, order ID, system
        /// description and the three interface descriptions are text appended as they are.
        /// </summary>
        private StringBuilder BuildPNdeviceString(PNdevice dev) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" PROFINET DEVICE " + dev.deviceID.ToString());

            if (dev.vendorIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.vendorID);
            else
                displayFormatString = dev.vendorID.ToString();
            report.AppendLine("   Vendor ID:                     " + displayFormatString);

            if (dev.devIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.devID);
            else
                displayFormatString = dev.devID.ToString();
            report.AppendLine("   Device ID:                     " + displayFormatString);

            if (dev.profileIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.profileID);
            else
                displayFormatString = dev.profileID.ToString();
            report.AppendLine("   Profile ID:                    " + displayFormatString);

            if (dev.profileTypeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.profileType);
            else
                displayFormatString = dev.profileType.ToString();
            report.AppendLine("   Profile Type:                  " + displayFormatString);

            // These two are text fields, so no format choice applies to them.
            report.AppendLine("   Device Type:                   " + dev.deviceType);
            report.AppendLine("   Order ID:                      " + dev.orderID);

            if (dev.moduleIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.moduleID);
            else
                displayFormatString = dev.moduleID.ToString();
            report.AppendLine("   Module ID:                     " + displayFormatString);

            if (dev.submoduleIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.submoduleID);
            else
                displayFormatString = dev.submoduleID.ToString();
            report.AppendLine("   Submodule ID:                  " + displayFormatString);

            // The major, minor and internal revisions and the revision counter are formatted
            // separately, so their flags can differ.
            if (dev.majRevDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.majRev);
            else
                displayFormatString = dev.majRev.ToString();
            report.AppendLine("   Major Revision:                " + displayFormatString);

            if (dev.minRevDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.minRev);
            else
                displayFormatString = dev.minRev.ToString();
            report.AppendLine("   Minor Revision:                " + displayFormatString);

            if (dev.internalRevDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.internalRev);
            else
                displayFormatString = dev.internalRev.ToString();
            report.AppendLine("   Internal Revision:             " + displayFormatString);

            if (dev.revCounterDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.revCounter);
            else
                displayFormatString = dev.revCounter.ToString();
            report.AppendLine("   Revision Counter:              " + displayFormatString);

            // The system description and the three interface description lines print stored text
            // with no formatting.
            report.AppendLine("   System Description:            " + dev.sysDesc);

            if (dev.enterpriseIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.enterpriseID);
            else
                displayFormatString = dev.enterpriseID.ToString();
            report.AppendLine("   Enterprise ID:                 " + displayFormatString);

            report.AppendLine("   Internal Interface:            " + dev.internalInterfaceDesc);
            report.AppendLine("   Port 1 Description:            " + dev.port1InterfaceDesc);
            report.AppendLine("   Port 2 Description:            " + dev.port2InterfaceDesc);

            return report;
        }

        /// <summary>
        /// Reports a PROFINET cyclic item: module and submodule IDs, then input and output sizes,
        /// each following its own DisplayFormat flag.
        /// </summary>
        private StringBuilder BuildPNitemCyclicString(PNitemCyclic item) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" PROFINET ITEM " + item.itemID.ToString());
            report.AppendLine("   Type:                          Cyclic");

            if (item.moduleIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.moduleID);
            else
                displayFormatString = item.moduleID.ToString();
            report.AppendLine("   Module ID:                     " + displayFormatString);

            if (item.submoduleIdDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.submoduleID);
            else
                displayFormatString = item.submoduleID.ToString();
            report.AppendLine("   Submodule ID:                  " + displayFormatString);

            if (item.inputSizeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.inputSize);
            else
                displayFormatString = item.inputSize.ToString();
            report.AppendLine("   Input Size:                    " + displayFormatString + " byte(s)");

            if (item.outputSizeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.outputSize);
            else
                displayFormatString = item.outputSize.ToString();
            report.AppendLine("   Output Size:                   " + displayFormatString + " byte(s)");

            return report;
        }

        /// <summary>
        /// Reports a PROFINET acyclic item. Unlike the PROFIBUS acyclic report, it has no acyclic
        /// type line; it shows only the index and the two sizes.
        /// </summary>
        private StringBuilder BuildPNitemAcyclicString(PNitemAcyclic item) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" PROFINET ITEM " + item.itemID.ToString());
            report.AppendLine("   Type:                          Acyclic");

            if (item.indexDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.index);
            else
                displayFormatString = item.index.ToString();
            report.AppendLine("   Index:                         " + displayFormatString);

            if (item.inputSizeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.inputSize);
            else
                displayFormatString = item.inputSize.ToString();
            report.AppendLine("   Input Size:                    " + displayFormatString + " byte(s)");

            if (item.outputSizeDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.outputSize);
            else
                displayFormatString = item.outputSize.ToString();
            report.AppendLine("   Output Size:                   " + displayFormatString + " byte(s)");

            return report;
        }

        /// <summary>
        /// Reports an EtherNet/IP device: identity numbers in decimal, network settings as dotted
        /// addresses, coded settings as text, then an optional extension section. Coded fields map
        /// their two known values to words and print "Unknown" for anything else.
        /// </summary>
        private StringBuilder BuildEIPdeviceString(EIPdevice dev) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" ETHERNET/IP DEVICE " + dev.deviceID.ToString());

            // None of these identity values has a DisplayFormat flag; all print in decimal through
            // ToString.
            report.AppendLine("   Vendor ID:                     " + dev.vendorID.ToString());
            report.AppendLine("   Device Type:                   " + dev.deviceType.ToString());
            report.AppendLine("   Product Code:                  " + dev.productCode.ToString());
            report.AppendLine("   Major Revision:                " + dev.majRev.ToString());
            report.AppendLine("   Minor Revision:                " + dev.minRev.ToString());

            report.AppendLine("   Product Name:                  " + dev.productName);

            // The stored DHCPenabled value is cast to the DHCP enum; only its Disabled and Enabled
            // members have text.
            switch ((DHCP)dev.DHCPenabled) {
                case DHCP.Disabled:
                    displayFormatString = "Disabled";
                    break;
                case DHCP.Enabled:
                    displayFormatString = "Enabled";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   DHCP:                          " + displayFormatString);

            // The first octet is the low byte, as the image holds the address. For example,
            // 1662363840 prints as 192.168.21.99.
            report.AppendLine("   IP Address:                    " + new IPAddress(dev.IPaddr).ToString());
            // The subnet mask, gateway, DNS and multicast start addresses go through the same
            // IPAddress conversion as the IP address above, so they share its byte order.
            report.AppendLine("   Subnet Mask:                   " + new IPAddress(dev.subnetMask).ToString());
            report.AppendLine("   Gateway Address:               " + new IPAddress(dev.gatewayAddr).ToString());

            report.AppendLine("   DNS1 Address:                  " + new IPAddress(dev.DNS1Addr).ToString());
            report.AppendLine("   DNS2 Address:                  " + new IPAddress(dev.DNS2Addr).ToString());
            report.AppendLine("   Domain Name:                   " + dev.domainName);
            report.AppendLine("   Hostname:                      " + dev.hostname);

            // The multicast TTL and, below, the maximum multicast address count print as plain
            // decimal numbers.
            report.AppendLine("   Multicast TTL:                 " + dev.mcastTTL.ToString());

            // Fields read through the Enable enum print as "Disabled" or "Enabled" and not as
            // False or True.
            switch ((Enable)dev.mcastAllocControl) {
                case Enable.False:
                    displayFormatString = "Disabled";
                    break;
                case Enable.True:
                    displayFormatString = "Enabled";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Multicast Allocation Control:  " + displayFormatString);

            report.AppendLine("   Maximum Multicast Addresses:   " + dev.maxMcastAddrs.ToString());
            report.AppendLine("   Multicast Start Address:       " + new IPAddress(dev.mcastStartAddr).ToString());

            switch ((Enable)dev.ACDenabled) {
                case Enable.False:
                    displayFormatString = "Disabled";
                    break;
                case Enable.True:
                    displayFormatString = "Enabled";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   ACD:                           " + displayFormatString);

            // Only 10 and 100 Mbps are named; any other speed code, including the one for port 2
            // below, prints "Unknown".
            switch ((PortSpeed)dev.port1Speed) {
                case PortSpeed.Mbps10:
                    displayFormatString = "10 Mbps";
                    break;
                case PortSpeed.Mbps100:
                    displayFormatString = "100 Mbps";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Port 1 Speed:                  " + displayFormatString);

            switch ((PortSpeed)dev.port2Speed) {
                case PortSpeed.Mbps10:
                    displayFormatString = "10 Mbps";
                    break;
                case PortSpeed.Mbps100:
                    displayFormatString = "100 Mbps";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Port 2 Speed:                  " + displayFormatString);

            // Duplex, auto-negotiation and link admin state are each shown separately for port 1
            // and port 2, using the same mapping for both ports.
            switch ((PortDuplex)dev.port1Duplex) {
                case PortDuplex.Half:
                    displayFormatString = "Half";
                    break;
                case PortDuplex.Full:
                    displayFormatString = "Full";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Port 1 Duplex:                 " + displayFormatString);

            switch ((PortDuplex)dev.port2Duplex) {
                case PortDuplex.Half:
                    displayFormatString = "Half";
                    break;
                case PortDuplex.Full:
                    displayFormatString = "Full";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Port 2 Duplex:                 " + displayFormatString);

            switch ((AutoNegotiation)dev.port1AutoNeg) {
                case AutoNegotiation.Force:
                    displayFormatString = "Force";
                    break;
                case AutoNegotiation.Auto:
                    displayFormatString = "Auto";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Port 1 Auto Negotiation:       " + displayFormatString);

            switch ((AutoNegotiation)dev.port2AutoNeg) {
                case AutoNegotiation.Force:
                    displayFormatString = "Force";
                    break;
                case AutoNegotiation.Auto:
                    displayFormatString = "Auto";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Port 2 Auto Negotiation:       " + displayFormatString);

            switch ((Enable)dev.port1EthLinkAdminState) {
                case Enable.False:
                    displayFormatString = "Disabled";
                    break;
                case Enable.True:
                    displayFormatString = "Enabled";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Port 1 Eth Link Admin State:   " + displayFormatString);

            switch ((Enable)dev.port2EthLinkAdminState) {
                case Enable.False:
                    displayFormatString = "Disabled";
                    break;
                case Enable.True:
                    displayFormatString = "Enabled";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Port 2 Eth Link Admin State:   " + displayFormatString);

            // DLR uses the same Enable mapping as ACD and the link admin states.
            switch ((Enable)dev.DLRenabled) {
                case Enable.False:
                    displayFormatString = "Disabled";
                    break;
                case Enable.True:
                    displayFormatString = "Enabled";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   DLR:                           " + displayFormatString);

            // The extension section is written only when extID differs from the NO_EXT_LINKED
            // value; otherwise the report ends after the DLR line.
            if (dev.extID != EIPdevice.NO_EXT_LINKED) {

                // The extension is looked up by its ID, and its result decides whether the
                // extension section can be written.
                EipObjectExtension ext = getEipObjExtRefByID(dev.extID);

                // A failed lookup does not throw. The message is appended without indentation and
                // the method returns early, so the device lines already written stay in the report
                // and no extension lines follow.
                if (ext == null) {
                    report.AppendLine("Failed to retrieve extension data from database!");
                    return report;
                }

                report.AppendLine("   Extension Data");

                // The parameter object setting is a bool and is always printed, even when every
                // list below is empty.
                if (ext.paramObjEnabled) {
                    displayFormatString = "Enabled";
                } else {
                    displayFormatString = "Disabled";
                }
                report.AppendLine("      Parameter Object:           " + displayFormatString);

                // Each list section and its heading appear only when that list has entries, so an
                // extension with empty lists shows just the Extension Data heading and the
                // Parameter Object line.
                if (ext.VSobjs.Count > 0) {
                    report.AppendLine("      Vendor-Specific Objects");
                    foreach (uint vsobj in ext.VSobjs) {
                        // Each vendor-specific object number prints in hex on its own line, with a
                        // minimum of two digits.
                        report.AppendLine("         " + string.Format("0x{0:X2}", vsobj));
                    }
                }

                if (ext.instExts.Count > 0) {
                    report.AppendLine("      New Instance Services");
                    // Each entry prints the class ID in hex and the instance ID in decimal, then
                    // its service codes one per line, indented deeper. For example, class 100 and
                    // instance 1 print as "Class 0x64, Inst. 1 Services".
                    foreach (EipObjectExtension.EipInstExtDesc inst in ext.instExts) {
                        report.AppendLine("         " + string.Format("Class 0x{0:X2}, Inst. {1} Services", inst.classID, inst.instID));
                        foreach (byte serv in inst.services) {
                            report.AppendLine("            " + string.Format("0x{0:X2}", serv));
                        }
                    }
                }

                if (ext.attribExts.Count > 0) {
                    report.AppendLine("      New Attribute Services");
                    // Attribute entries add the attribute ID in decimal after the instance, and
                    // their service codes are listed beneath them as for instance entries.
                    foreach (EipObjectExtension.EipAttribExtDesc attrib in ext.attribExts) {
                        report.AppendLine("         " + string.Format("Class 0x{0:X2}, Inst. {1}, Attrib. {2} Services", attrib.classID, attrib.instID, attrib.attribID));
                        foreach (byte serv in attrib.services) {
                            report.AppendLine("            " + string.Format("0x{0:X2}", serv));
                        }
                    }
                }

                // New attributes use the same entry type and the same line text as the attribute
                // services above; only the section heading tells the two apart.
                if (ext.newAttribs.Count > 0) {
                    report.AppendLine("      New Attributes/Services");
                    foreach (EipObjectExtension.EipAttribExtDesc newAttrib in ext.newAttribs) {
                        report.AppendLine("         " + string.Format("Class 0x{0:X2}, Inst. {1}, Attrib. {2} Services", newAttrib.classID, newAttrib.instID, newAttrib.attribID));
                        foreach (byte serv in newAttrib.services) {
                            report.AppendLine("            " + string.Format("0x{0:X2}", serv));
                        }
                    }
                }
            }

            return report;
        }

        /// <summary>
        /// Reports an EtherNet/IP item. The item type decides which of the consume and produce
        /// blocks appear, so the number of lines varies with the type.
        /// </summary>
        private StringBuilder BuildEIPitemString(EIPitem item) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" ETHERNET/IP ITEM " + item.itemID.ToString());

            // The raw type is cast to the enum for the type line, and values outside the five
            // named types print "Unknown".
            switch ((EIPitem.ItemType)item.type) {
                case EIPitem.ItemType.Accumulating:
                    displayFormatString = "Accumulating";
                    break;
                case EIPitem.ItemType.Incrementing:
                    displayFormatString = "Incrementing";
                    break;
                case EIPitem.ItemType.Unique:
                    displayFormatString = "Unique";
                    break;
                case EIPitem.ItemType.Configuration:
                    displayFormatString = "Configuration";
                    break;
                case EIPitem.ItemType.Diagnostic:
                    displayFormatString = "Diagnostic";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Type:                          " + displayFormatString);

            // The consume block is written for Accumulating, Incrementing, Unique and
            // Configuration items. A Diagnostic item skips it, and so does any unrecognised type.
            if (item.type == (uint)EIPitem.ItemType.Accumulating || item.type == (uint)EIPitem.ItemType.Incrementing || item.type == (uint)EIPitem.ItemType.Unique || item.type == (uint)EIPitem.ItemType.Configuration) {
                report.AppendLine("   Consume Instance ID:           " + item.consInstID.ToString());
                report.AppendLine("   Consumption Data Size:         " + item.consSize.ToString() + " byte(s)");
            }

            // The produce block is written for Accumulating, Incrementing, Unique and Diagnostic
            // items. So a Configuration item shows only consume data, a Diagnostic item only
            // produce data, and an unrecognised type shows neither.
            if (item.type == (uint)EIPitem.ItemType.Accumulating || item.type == (uint)EIPitem.ItemType.Incrementing || item.type == (uint)EIPitem.ItemType.Unique || item.type == (uint)EIPitem.ItemType.Diagnostic) {
                report.AppendLine("   Produce Instance ID:           " + item.prodInstID.ToString());
                report.AppendLine("   Production Data Size:          " + item.prodSize.ToString() + " byte(s)");
            }

            return report;
        }

        /// <summary>
        /// Reports a Modbus/TCP device: slave ID, additional slave ID data, and the keepalive and
        /// watchdog periods.
        /// </summary>
        private StringBuilder BuildMBdeviceString(MBdevice dev) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" MODBUS/TCP DEVICE " + dev.deviceID.ToString());

            // The slave ID is always hex with a 0x prefix; it has no DisplayFormat flag.
            report.AppendLine("   Slave ID:                      " + string.Format("0x{0:X2}", dev.slaveID));
            report.AppendLine("   Slave ID Add'l Data:           " + dev.addtnlData);

            if (dev.keepalivePeriodDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.keepalivePeriod);
            else
                displayFormatString = dev.keepalivePeriod.ToString();
            // The "s" suffix is appended in both formats, so 30 prints as "30s" in decimal mode
            // and as "0x1Es" in hex mode.
            report.AppendLine("   Keepalive period:              " + displayFormatString + "s");

            if (dev.watchdogPeriodDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", dev.watchdogPeriod);
            else
                displayFormatString = dev.watchdogPeriod.ToString();
            report.AppendLine("   Watchdog period:               " + displayFormatString + "s");

            return report;
        }

        /// <summary>
        /// Reports a Modbus/TCP item: swap mode, register mirroring, register and bit offsets, and
        /// sizes. The size lines depend on whether mirroring is on.
        /// </summary>
        private StringBuilder BuildMBitemString(MBitem item) {

            StringBuilder report = new StringBuilder();
            string displayFormatString;

            report.AppendLine(" MODBUS/TCP ITEM " + item.itemID.ToString());

            switch ((MBitem.SwapMode)item.swapMode) {
                case MBitem.SwapMode.Bits16:
                    displayFormatString = "16-bit";
                    break;
                case MBitem.SwapMode.Bits32:
                    displayFormatString = "32-bit";
                    break;
                case MBitem.SwapMode.Bits64:
                    displayFormatString = "64-bit";
                    break;
                case MBitem.SwapMode.None:
                    displayFormatString = "None";
                    break;
                default:
                    displayFormatString = "Unknown";
                    break;
            }
            report.AppendLine("   Swap Mode:                     " + displayFormatString);

            // Only the exact value 1 counts as enabled; any other stored value, 0 or not, prints
            // "Disabled".
            if (item.regMirroring == 1)
                displayFormatString = "Enabled";
            else
                displayFormatString = "Disabled";
            report.AppendLine("   Register Mirroring:            " + displayFormatString);

            // The two special offsets are checked before the DisplayFormat flag, so they never
            // print as numbers. For example, 65535 prints as "*Register space mapping disabled*"
            // and 65534 as "*Auto addressing mode enabled*" in either format mode.
            if (item.regOffset == 0xFFFF)
                displayFormatString = "*Register space mapping disabled*";
            else if (item.regOffset == 0xFFFE)
                displayFormatString = "*Auto addressing mode enabled*";
            else if (item.regOffsetDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.regOffset);
            else
                displayFormatString = item.regOffset.ToString();
            report.AppendLine("   Register Offset:               " + displayFormatString);

            // The bit offset uses the same two special values and the same order of checks as the
            // register offset.
            if (item.bitOffset == 0xFFFF)
                displayFormatString = "*Bit space mapping disabled*";
            else if (item.bitOffset == 0xFFFE)
                displayFormatString = "*Auto addressing mode enabled*";
            else if (item.bitOffsetDF == DisplayFormat.Hex)
                displayFormatString = string.Format("0x{0:X2}", item.bitOffset);
            else
                displayFormatString = item.bitOffset.ToString();
            report.AppendLine("   Bit Offset:                    " + displayFormatString);

            // With mirroring on, one combined size line is written from inputSize and its flag,
            // and outputSize is not shown at all.
            if (item.regMirroring == 1) {
                if (item.inputSizeDF == DisplayFormat.Hex)
                    displayFormatString = string.Format("0x{0:X2}", item.inputSize);
                else
                    displayFormatString = item.inputSize.ToString();
                report.AppendLine("   Input/Output size:             " + displayFormatString + " byte(s)");
            } else {
                // With mirroring off, input and output sizes get separate lines, each following
                // its own DisplayFormat flag.
                if (item.inputSizeDF == DisplayFormat.Hex)
                    displayFormatString = string.Format("0x{0:X2}", item.inputSize);
                else
                    displayFormatString = item.inputSize.ToString();
                report.AppendLine("   Input size:                    " + displayFormatString + " byte(s)");
                if (item.outputSizeDF == DisplayFormat.Hex)
                    displayFormatString = string.Format("0x{0:X2}", item.outputSize);
                else
                    displayFormatString = item.outputSize.ToString();
                report.AppendLine("   Output size:                   " + displayFormatString + " byte(s)");
            }

            return report;
        }

        /// <summary>
        /// Reports an EtherCAT device. For a semi-profile device it also lists each module with its
        /// profile name and one line per profile control, reading display names from profileMapping
        /// and the stored values from devCfg.
        /// </summary>
        private StringBuilder BuildECATdeviceString(ECATdevice dev, ECATdeviceProfileCongfiguration devCfg) {

            StringBuilder report = new StringBuilder();

            // The column width is the length of this space-only literal. Each control line puts
            // width minus the control name's length spaces after the colon, so the values line up.
            // A control name longer than the width gives a negative count, and new string then
            // throws ArgumentOutOfRangeException.
            int maxProfileControlNameLength = "                               ".Length;

            report.AppendLine(" ETHERCAT DEVICE " + dev.deviceID.ToString());

            // The raw deviceProfile byte is cast to the ProfileType enum and turned into text by
            // ECATdevice.GetDeviceProfileTypeString.
            report.AppendLine("   Device Type:                   " + ECATdevice.GetDeviceProfileTypeString((ECATdevice.ProfileType)dev.deviceProfile));

            // Vendor ID, product code and the revisions have no DisplayFormat flag and always
            // print in decimal.
            report.AppendLine("   Vendor ID:                     " + dev.vendorID.ToString());
            report.AppendLine("   Product Code:                  " + dev.productCode.ToString());

            report.AppendLine("   Device Name:                   " + dev.deviceName);
            report.AppendLine("   Vendor Name:                   " + dev.vendorName);
            report.AppendLine("   Hardware Version:              " + dev.hwVersion);
            report.AppendLine("   Software Version:              " + dev.swVersion);
            report.AppendLine("   Bootloader Version:            " + dev.bootloaderVersion);
            report.AppendLine("   Major Revision:                " + dev.majRev.ToString());
            report.AppendLine("   Minor Revision:                " + dev.minRev.ToString());

            // Only semi-profile devices get module lines; every other profile type ends after the
            // minor revision.
            if (dev.deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile) {
                // The loop condition calls getNumberOfModules again on every pass. For each index
                // m below that count, dev.modules and devCfg.config must both have an entry m.
                for (int m = 0; m < getNumberOfModules(dev); m++) {

                    // The module's stored profile number is turned into a position in
                    // profileMapping, and that position is used for the profile name and every
                    // control of this module.
                    int profileIndex = getProfileIndexFromNumber(dev.modules[m]);

                    // Modules are numbered from 1 in the report while m counts from 0, so the
                    // first module prints as "Module: 1".
                    report.AppendLine("      " + string.Format("Module: {0}", (m + 1)));
                    report.AppendLine("         Profile Name:                   " + profileMapping[profileIndex].profileName);

                    // One line per control mapping, in mapping order. devCfg.config[m][i] is the
                    // stored value for control i of module m, so each config row needs at least as
                    // many entries as the profile has controls.
                    for (int i = 0; i < profileMapping[profileIndex].controlMappings.Count; i++) {
                        string controlName = profileMapping[profileIndex].controlMappings[i].controlName;
                        // The control type is compared to "ComboBox" with an exact, case-sensitive
                        // match. For a combo box the stored value indexes entryMaps, so a value of
                        // 2 prints the name of the third entry.
                        if (profileMapping[profileIndex].controlMappings[i].controlType == "ComboBox") {
                            string entryName = profileMapping[profileIndex].controlMappings[i].entryMaps[devCfg.config[m][i]].entryName;
                            // The format string is assembled at run time: the control name, a
                            // colon, the padding spaces, then the value, which keeps every value
                            // in the same column.
                            report.AppendLine("         " + string.Format("{0}:" + new string(' ', maxProfileControlNameLength - controlName.Length) + "{1}", controlName, entryName));
                        } else {
                            // Every other control type prints its stored value through
                            // Convert.ToBoolean, so 0 prints False and any non-zero number prints
                            // True.
                            report.AppendLine("         " + string.Format("{0}:" + new string(' ', maxProfileControlNameLength - controlName.Length) + "{1}", controlName, Convert.ToBoolean(devCfg.config[m][i])));
                        }
                    }
                }
            }

            // The builder is returned once the module loop has run to the end, or straight away
            // for devices that are not semi-profile.
            return report;
        }
        #endregion
    }

}
