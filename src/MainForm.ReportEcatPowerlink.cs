/*
 * Turns EtherCAT items, POWERLINK devices and POWERLINK items into indented, multi-line text
 * blocks for a report. Each builder starts a new StringBuilder, adds one header line and then
 * fixed-width label lines, and returns the builder for the caller to use. The EtherCAT builder
 * picks its sections by item type: inputs, outputs, or profile-object details. For profile objects
 * it looks up the profile name in profileMapping, which is shared form state.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {

        private StringBuilder BuildECATitemString(ECATitem item)
        {
            StringBuilder itemString = new StringBuilder();
            // objSubindexLen holds two counts: the low byte is the number of input subindexes and
            // the next byte is the number of outputs. For example, 0x0302 gives 2 inputs and 3
            // outputs.
            int objSubinInCnt = item.objSubindexLen & 0xff;
            int objSubOutCnt = (item.objSubindexLen & 0xff00) >> 8;
            itemString.AppendLine(" ETHERCAT ITEM " + item.itemID.ToString());
            // Only types from Data through Diagnostic print a Type line here. Profile types above
            // Diagnostic print their own Type line further down, using profileMapping.
            if (((int)ECATitem.ItemType.Data <= item.type) && (item.type <= (int)ECATitem.ItemType.Diagnostic))
            {
                String typeStr = ECATitem.GetItemTypeString((ECATitem.ItemType)item.type);
                itemString.AppendLine("   Type:                          " + typeStr);
            }
            // Data and Diagnostic items have inputs, and these fill subindex entries 0 through
            // objSubinInCnt-1.
            if((item.type == (int)ECATitem.ItemType.Data) || (item.type == (int)ECATitem.ItemType.Diagnostic))
            {
                itemString.AppendLine("   Inputs (" + item.getInputName() + ")");
                for (int n = 0; n < objSubinInCnt; n++)
                {
                    itemString.AppendLine("      Subindex " + (n + 1).ToString() + " (" + item.subindex[n].name + ")");
                    itemString.AppendLine("         Data Type: " + ECATitem.GetDataTypeString((ECATitem.DataType)item.subindex[n].dataType));
                    if (ECATitem.IsArrayType((ECATitem.DataType)item.subindex[n].dataType))
                    {
                        itemString.AppendLine("         Array Length: " + item.subindex[n].arrLen.ToString());
                    }
                    // GetSubindexSize is given n as the position among the inputs, together with
                    // the Input direction.
                    itemString.AppendLine("         Size: " + item.GetSubindexSize(n, ECATitem.DataDirection.Input).ToString() + " bit(s)");
                }
            }
            if((item.type == (int)ECATitem.ItemType.Data) || (item.type == (int)ECATitem.ItemType.Configuration))
            {
                itemString.AppendLine("   Outputs (" + item.getOutputName() + ")");
                // Outputs come right after the inputs in the same subindex array, so the loop
                // starts at objSubinInCnt. With 2 inputs and 3 outputs it reads entries 2, 3 and 4
                // and prints them as Subindex 1 to 3.
                for (int n = objSubinInCnt; n < (objSubinInCnt + objSubOutCnt); n++)
                {
                    itemString.AppendLine("      Subindex " + (n-objSubinInCnt + 1).ToString() + " (" + item.subindex[n].name + ")");
                    itemString.AppendLine("         Data Type: " + ECATitem.GetDataTypeString((ECATitem.DataType)item.subindex[n].dataType));
                    if (ECATitem.IsArrayType((ECATitem.DataType)item.subindex[n].dataType))
                    {
                        itemString.AppendLine("         Array Length: " + item.subindex[n].arrLen.ToString());
                    }
                    // The name and data type are read by absolute array position, but the size is
                    // requested by the position counted from the first output, n-objSubinInCnt.
                    itemString.AppendLine("         Size: " + item.GetSubindexSize(n-objSubinInCnt, ECATitem.DataDirection.Output).ToString() + " bit(s)");
                }
            }
            // Types above Diagnostic are treated as profile objects. getProfileIndex picks the
            // profileMapping entry whose name is shown as the type.
            if (item.type > (int)ECATitem.ItemType.Diagnostic)
            {
                itemString.AppendLine("   Type:                          " + profileMapping[item.getProfileIndex()].profileName);
                itemString.AppendLine("   Name:                          " + item.objName);
                itemString.AppendLine("   Datatype:                      " + ECATitem.GetObjectDatatypeString((ECATitem.ObjectDatatype)item.datatype));
                // The index is shown in hex with at least two digits, such as 0x1A. Wider values
                // print all their digits.
                itemString.AppendLine("   Index:                         " + String.Format("0x{0:X2}", item.index));
                // Profile objects list the objSubindexLen subindexes they use, as the tree does.
                for (int n = 0; n < item.objSubindexLen; n++)
                {
                    itemString.AppendLine("      Subindex " + (n + 1).ToString() + " (" + item.subindex[n].name + ")");
                    // Codes above NUM_OF_FIXED_DATATYPES are turned into a displayable data type
                    // by getEnumDatatypeIndex. Only fixed types can print an Array Length line.
                    if (item.subindex[n].dataType > ECATitem.NUM_OF_FIXED_DATATYPES)
                    {
                        itemString.AppendLine("         Data Type: " + ECATitem.GetDataTypeString((ECATitem.DataType)item.getEnumDatatypeIndex(n)));
                    } 
                    else
                    {
                        itemString.AppendLine("         Data Type: " + ECATitem.GetDataTypeString((ECATitem.DataType)item.subindex[n].dataType));
                        if (ECATitem.IsArrayType((ECATitem.DataType)item.subindex[n].dataType))
                        {
                            itemString.AppendLine("         Array Length: " + item.subindex[n].arrLen.ToString());
                        }
                    }
                    // Profile subindexes are not split into inputs and outputs, so the size is
                    // requested with direction None and the plain position n.
                    itemString.AppendLine("         Size: " + item.GetSubindexSize(n, ECATitem.DataDirection.None).ToString() + " bit(s)");
                    // itemInfo is added after the 0x prefix exactly as stored, so it should
                    // already be hex text.
                    itemString.AppendLine("         Data: 0x" + item.subindex[n].itemInfo);
                    itemString.AppendLine("         Access Flags: " + item.subindex[n].accessFlags.ToString());
                }
            }
            return itemString;
        }

        /// <summary>
        /// Prints the device's identity fields one per line, each value starting at the same
        /// column.
        /// </summary>
        private StringBuilder BuildPLINKdeviceString(PLINKdevice dev)
        {
            StringBuilder devString = new StringBuilder();
            devString.AppendLine(" POWERLINK DEVICE " + dev.deviceID.ToString());
            devString.AppendLine("   Vendor ID:                     " + dev.vendorID.ToString());
            devString.AppendLine("   Product Code:                  " + dev.productCode.ToString());
            devString.AppendLine("   Device Name:                   " + dev.deviceName);
            devString.AppendLine("   Hardware Version:              " + dev.hwVersion);
            devString.AppendLine("   Software Version:              " + dev.swVersion);
            devString.AppendLine("   Revision Number:               " + dev.revNo.ToString());
            devString.AppendLine("   Serial Number:                 " + dev.serialNumber.ToString());
            return devString;
        }

        private StringBuilder BuildPLINKitemString(PLINKitem item)
        {
            StringBuilder itemString = new StringBuilder();
            String textValue;
            itemString.AppendLine(" POWERLINK ITEM " + item.itemID.ToString());
            // item.type is cast to PLINKitem.ItemType without a range check, unlike the EtherCAT
            // builder. GetItemTypeString therefore gets whatever value is stored.
            textValue = PLINKitem.GetItemTypeString((PLINKitem.ItemType)item.type);
            itemString.AppendLine("   Type:                          " + textValue);
            // textValue is reused for each field. The input and output quantities are each
            // followed by a Size line, and both Size lines show the same itemSize.
            textValue = item.InQuantity.ToString();
            itemString.AppendLine("   Input Quantity:                " + textValue);
            textValue = item.itemSize.ToString();
            itemString.AppendLine("   Size:                          " + textValue);
            textValue = item.OutQuantity.ToString();
            itemString.AppendLine("   Output Quantity:               " + textValue);
            textValue = item.itemSize.ToString();
            itemString.AppendLine("   Size:                          " + textValue);
            return itemString;
        }
    }
}
