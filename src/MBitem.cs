//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    //Represents a Modbus/TCP item
    public class MBitem
    {
        /// <summary>
        /// Stays 1 after the default constructor, and the copy constructor and Equals both carry
        /// it, but getConfigSize leaves it out of the byte count.
        /// </summary>
        public uint itemID;                 //numeric item ID for this item
        public byte swapMode;               //SwapMode value
        public byte regMirroring;           //ToggleState value - 1 = enabled
        // 0xFFFF = mapping disabled, 0xFFFE = auto addressing
        public ushort regOffset;
        public ushort bitOffset;
        // sizes in bytes; with mirroring on, inputSize is the shared input/output size
        public ushort inputSize;
        public ushort outputSize;

        //Display format for these numbers
        public DisplayFormat regOffsetDF;
        public DisplayFormat bitOffsetDF;
        public DisplayFormat inputSizeDF;
        public DisplayFormat outputSizeDF;

        /// <summary>
        /// Stored in swapMode as a byte, so the field holds only 0 to 3 when set through this enum.
        /// </summary>
        public enum SwapMode
        {
            None = 0,
            Bits16 = 1,
            Bits32 = 2,
            Bits64 = 3
        }

        public MBitem()//default ctor
        {
            itemID = 1;
            swapMode = (byte)SwapMode.None;
            regMirroring = (byte)ToggleState.Disabled;
            regOffset = 0;
            bitOffset = 0;
            inputSize = 0;
            outputSize = 0;
            regOffsetDF = DisplayFormat.Decimal;
            bitOffsetDF = DisplayFormat.Decimal;
            inputSizeDF = DisplayFormat.Decimal;
            outputSizeDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// Copies field by field. Passing null throws NullReferenceException on the first read.
        /// </summary>
        public MBitem(MBitem item) //copy
        {
            itemID = item.itemID;
            swapMode = item.swapMode;
            regMirroring = item.regMirroring;
            regOffset = item.regOffset;
            bitOffset = item.bitOffset;
            inputSize = item.inputSize;
            outputSize = item.outputSize;
            regOffsetDF = item.regOffsetDF;
            bitOffsetDF = item.bitOffsetDF;
            inputSizeDF = item.inputSizeDF;
            outputSizeDF = item.outputSizeDF;
        }

        /// <summary>
        /// Every field is compared, display formats included.
        /// </summary>
        public Boolean Equals(MBitem item)
        {
            // Null never equals an item.
            if (item == null)
            {
                return false;
            }
            // This overloads Object.Equals rather than overriding it, so List.Contains, IndexOf
            // and dictionary lookups still compare references.
            if (this.itemID == item.itemID &&
                this.swapMode == item.swapMode &&
                this.regMirroring == item.regMirroring &&
                this.regOffset == item.regOffset &&
                this.bitOffset == item.bitOffset &&
                this.inputSize == item.inputSize &&
                this.outputSize == item.outputSize &&
                this.regOffsetDF == item.regOffsetDF &&
                this.bitOffsetDF == item.bitOffsetDF &&
                this.inputSizeDF == item.inputSizeDF &&
                this.outputSizeDF == item.outputSizeDF)
            {
                return true;
            }
            else return false;
        }

        //returns total Modbus item data size
        public uint getConfigSize()
        {
            // swap mode, mirroring, 2 padding bytes and four ushorts: 12. itemID is not counted.
            return (uint)(Marshal.SizeOf(swapMode) + Marshal.SizeOf(regMirroring) + 2
                + Marshal.SizeOf(regOffset) + Marshal.SizeOf(bitOffset)
                + Marshal.SizeOf(inputSize) + Marshal.SizeOf(outputSize));
        }
    }
}
