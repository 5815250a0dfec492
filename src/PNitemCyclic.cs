//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// A cyclic PROFINET item: a module/submodule pair with its input and output sizes.
    /// </summary>
    public class PNitemCyclic : PNitem
    {
        /// <summary>
        /// Ordering key read by PNitem.CompareTo. The size sum below leaves it out.
        /// </summary>
        public UInt32 itemID;
        public byte type;                   // Always ItemType.Cyclic
        public UInt32 moduleID;
        public UInt32 submoduleID;
        public UInt16 inputSize;
        public UInt16 outputSize;

        /// <summary>
        /// Each format records whether its value was typed as hex or decimal. The form prints the
        /// value back with it, and Equals compares it.
        /// </summary>
        public DisplayFormat moduleIdDF;
        public DisplayFormat submoduleIdDF;
        public DisplayFormat inputSizeDF;
        public DisplayFormat outputSizeDF;

        /// <summary>
        /// A new item starts with ID 1, all IDs and sizes 0 and decimal display.
        /// </summary>
        public PNitemCyclic()
        {
            this.itemID = 1;
            this.type = (byte)ItemType.Cyclic;
            this.moduleID = 0;
            this.submoduleID = 0;
            this.inputSize = 0;
            this.outputSize = 0;
            this.moduleIdDF = DisplayFormat.Decimal;
            this.submoduleIdDF = DisplayFormat.Decimal;
            this.inputSizeDF = DisplayFormat.Decimal;
            this.outputSizeDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// Copies every field one by one. The item form keeps such copies as its working items and
        /// as its baselines for the unsaved-changes check.
        /// </summary>
        public PNitemCyclic(PNitemCyclic item)
        {
            this.itemID = item.itemID;
            this.type = item.type;
            this.moduleID = item.moduleID;
            this.submoduleID = item.submoduleID;
            this.inputSize = item.inputSize;
            this.outputSize = item.outputSize;
            this.moduleIdDF = item.moduleIdDF;
            this.submoduleIdDF = item.submoduleIdDF;
            this.inputSizeDF = item.inputSizeDF;
            this.outputSizeDF = item.outputSizeDF;
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals, so it runs only when the argument
        /// is typed PNitemCyclic. A null argument gives false. A change of display format alone
        /// makes the items unequal.
        /// </summary>
        public bool Equals(PNitemCyclic item)
        {
            if (item == null) return false;

            if (this.itemID == item.itemID
                && this.type == item.type
                && this.moduleID == item.moduleID
                && this.submoduleID == item.submoduleID
                && this.inputSize == item.inputSize
                && this.outputSize == item.outputSize
                && this.moduleIdDF == item.moduleIdDF
                && this.submoduleIdDF == item.submoduleIdDF
                && this.inputSizeDF == item.inputSizeDF
                && this.outputSizeDF == item.outputSizeDF)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The type byte and 3 padding bytes, the two IDs and the two sizes (output first in the
        /// export): 16. itemID is not counted.
        /// </summary>
        public override uint getConfigSize()
        {
            // 1 type byte + 3 padding + 4 + 4 for the two UInt32 IDs + 2 + 2 for the sizes = 16.
            // The padding places moduleID at byte offset 4.
            return (uint)(Marshal.SizeOf(this.type)
                + 3 // null
                + Marshal.SizeOf(this.moduleID)
                + Marshal.SizeOf(this.submoduleID)
                + Marshal.SizeOf(this.outputSize)
                + Marshal.SizeOf(this.inputSize));
        }
    }
} //namespace
