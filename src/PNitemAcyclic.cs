//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// An acyclic PROFINET item: a record index with its input and output sizes.
    /// </summary>
    public class PNitemAcyclic : PNitem
    {
        /// <summary>
        /// Ordering key read by PNitem.CompareTo. getConfigSize does not count it, so it is not
        /// part of the exported body size.
        /// </summary>
        public UInt32 itemID;
        public byte type;                   // Always ItemType.Acyclic
        public UInt16 index;                // Record index
        public UInt16 inputSize;
        public UInt16 outputSize;

        /// <summary>
        /// Each format records how its value was entered and is used to print it back, e.g. 16
        /// entered as 0x10 comes back as 0x10. Equals compares the formats too.
        /// </summary>
        public DisplayFormat indexDF;
        public DisplayFormat inputSizeDF;
        public DisplayFormat outputSizeDF;

        /// <summary>
        /// A new item starts with ID 1, all values 0 and decimal display.
        /// </summary>
        public PNitemAcyclic()
        {
            this.itemID = 1;
            this.type = (byte)ItemType.Acyclic;
            this.index = 0;
            this.inputSize = 0;
            this.outputSize = 0;
            this.indexDF = DisplayFormat.Decimal;
            this.inputSizeDF = DisplayFormat.Decimal;
            this.outputSizeDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// Copies every field, so the item form can edit the copy and a Cancel leaves the caller's
        /// item as it was.
        /// </summary>
        public PNitemAcyclic(PNitemAcyclic item)
        {
            this.itemID = item.itemID;
            this.type = item.type;
            this.index = item.index;
            this.inputSize = item.inputSize;
            this.outputSize = item.outputSize;
            this.indexDF = item.indexDF;
            this.inputSizeDF = item.inputSizeDF;
            this.outputSizeDF = item.outputSizeDF;
        }

        /// <summary>
        /// This overload is not an override of object.Equals. A null argument gives false. Because
        /// the display formats are compared, retyping 16 as 0x10 counts as a change in the form's
        /// closing check.
        /// </summary>
        public bool Equals(PNitemAcyclic item)
        {
            if (item == null) return false;

            if (this.itemID == item.itemID
                && this.type == item.type
                && this.index == item.index
                && this.inputSize == item.inputSize
                && this.outputSize == item.outputSize
                && this.indexDF == item.indexDF
                && this.inputSizeDF == item.inputSizeDF
                && this.outputSizeDF == item.outputSizeDF)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The type byte, 1 padding byte, the index and the two sizes: 8. itemID is not counted.
        /// </summary>
        public override uint getConfigSize()
        {
            // Each ushort gives 2 and the byte gives 1, so the total is 1 + 1 + 2 + 2 + 2 = 8.
            return (uint)(Marshal.SizeOf(this.type)
                + 1 // null
                + Marshal.SizeOf(this.index)
                + Marshal.SizeOf(this.inputSize)
                + Marshal.SizeOf(this.outputSize));
        }
    }
} //namespace
