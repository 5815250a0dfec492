//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// An acyclic PROFIBUS item, read/write or parameter access at an index.
    /// </summary>
    public class PBitemAcyclic : PBitem
    {
        public UInt32 itemID;
        public byte type;                   // Always ItemType.Acyclic
        public byte acyclicType;            // AcyclicType value
        public byte index;
        public byte inputSize;
        public byte outputSize;

        public DisplayFormat indexDF;
        public DisplayFormat inputSizeDF;
        public DisplayFormat outputSizeDF;

        /// <summary>
        /// The value is the position in the acyclic type combo.
        /// </summary>
        public enum AcyclicType
        {
            ReadWrite = 0,
            Parameter = 1
        }

        public PBitemAcyclic()
        {
            this.itemID = 1;
            this.type = (byte)ItemType.Acyclic;
            this.acyclicType = (byte)AcyclicType.ReadWrite;
            this.index = 0;
            this.inputSize = 0;
            this.outputSize = 0;
            this.indexDF = DisplayFormat.Decimal;
            this.inputSizeDF = DisplayFormat.Decimal;
            this.outputSizeDF = DisplayFormat.Decimal;
        }

        public PBitemAcyclic(PBitemAcyclic item)
        {
            this.itemID = item.itemID;
            this.type = item.type;
            this.acyclicType = item.acyclicType;
            this.index = item.index;
            this.inputSize = item.inputSize;
            this.outputSize = item.outputSize;
            this.indexDF = item.indexDF;
            this.inputSizeDF = item.inputSizeDF;
            this.outputSizeDF = item.outputSizeDF;
        }

        public bool Equals(PBitemAcyclic item)
        {
            if (item == null) return false;

            if (this.itemID == item.itemID
                && this.type == item.type
                && this.acyclicType == item.acyclicType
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
        /// Five single bytes with no padding: 5. itemID is not counted.
        /// </summary>
        public override uint getConfigSize()
        {
            return (uint)(Marshal.SizeOf(this.type)
                + Marshal.SizeOf(this.acyclicType)
                + Marshal.SizeOf(this.index)
                + Marshal.SizeOf(this.inputSize)
                + Marshal.SizeOf(this.outputSize));
        }
    }
} //namespace
