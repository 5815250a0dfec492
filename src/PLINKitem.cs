//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// A POWERLINK item: a number of inputs and outputs of one size.
    /// </summary>
    public class PLINKitem
    {
        /// <summary>
        /// Copied by the copy constructor and compared by Equals like every other field, but
        /// getConfigSize leaves it out of the sum.
        /// </summary>
        public UInt32 itemID;
        public UInt16 type;             // ItemType value
        public UInt16 itemSize;         // Data size in bytes
        public UInt16 InQuantity;       // Number of inputs
        public UInt16 OutQuantity;      // Number of outputs

        /// <summary>
        /// Part of Equals, so two items whose values match but whose size display format differs
        /// count as unequal.
        /// </summary>
        public DisplayFormat sizeDF;

        public enum ItemType
        {
            Data = 0,
            Configuration = 1,
            Diagnostic = 2
        }

        /// <summary>
        /// A new item starts with ID 1, type Data, zero size and quantities, and decimal display.
        /// </summary>
        public PLINKitem()
        {
            this.itemID = 1;
            this.type = (UInt16)ItemType.Data;
            this.itemSize = 0;
            this.InQuantity = 0;
            this.OutQuantity = 0;
            this.sizeDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// Every field is a value type, so the new item shares no state with the source; a null
        /// argument throws on the first read.
        /// </summary>
        public PLINKitem(PLINKitem item)
        {
            this.itemID = item.itemID;
            this.type = item.type;
            this.itemSize = item.itemSize;
            this.InQuantity = item.InQuantity;
            this.OutQuantity = item.OutQuantity;
            this.sizeDF = item.sizeDF;
        }

        /// <summary>
        /// Compares all six fields, and a null argument gives false rather than throwing.
        /// </summary>
        public bool Equals(PLINKitem item)
        {
            if (item == null) return false;

            if (this.itemID == item.itemID &&
                this.type == item.type &&
                this.itemSize == item.itemSize &&
                this.InQuantity == item.InQuantity &&
                this.OutQuantity == item.OutQuantity &&
                this.sizeDF == item.sizeDF)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Values outside the enum yield "Unknown".
        /// </summary>
        public static string GetItemTypeString(ItemType itemType)
        {
            string itemTypeStr = string.Empty;

            switch (itemType)
            {
                case ItemType.Data:
                    itemTypeStr = "Process Data";
                    break;
                case ItemType.Configuration:
                    itemTypeStr = "Configuration";
                    break;
                case ItemType.Diagnostic:
                    itemTypeStr = "Diagnostic";
                    break;
                default:
                    itemTypeStr = "Unknown";
                    break;
            }

            return itemTypeStr;
        }

        /// <summary>
        /// Four UInt16 values: 8. itemID is not counted.
        /// </summary>
        public UInt32 getConfigSize()
        {
            // Marshal.SizeOf measures each boxed UInt16 as 2 bytes, so the sum is 2+2+2+2 whatever
            // values the fields hold.
            return (UInt32)(Marshal.SizeOf(this.type) +
                Marshal.SizeOf(this.itemSize) +
                Marshal.SizeOf(this.InQuantity) +
                Marshal.SizeOf(this.OutQuantity));
        }
    }
} //namespace
