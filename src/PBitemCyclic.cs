//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// A cyclic PROFIBUS item: input and output sizes plus up to 12 configuration bytes.
    /// </summary>
    public class PBitemCyclic : PBitem
    {
        public UInt32 itemID;
        public byte type;                           // Always ItemType.Cyclic
        public byte inputSize;                      // Bytes read on device inputs
        public byte outputSize;                     // Bytes written to device outputs
        public byte configSize;                     // Number of configBytes in use, 0 to 12
        /// <summary>
        /// Always 12 long: the export writes the whole array, and only the first configSize
        /// entries are shown.
        /// </summary>
        public byte[] configBytes = new byte[12];

        public DisplayFormat inputSizeDF;
        public DisplayFormat outputSizeDF;

        public PBitemCyclic()
        {
            this.itemID = 1;
            this.type = (byte)ItemType.Cyclic;
            this.inputSize = 0;
            this.outputSize = 0;
            this.configSize = 0;
            this.inputSizeDF = DisplayFormat.Decimal;
            this.outputSizeDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// The configuration bytes are copied into a new array, so the copy shares no state with
        /// the source.
        /// </summary>
        public PBitemCyclic(PBitemCyclic item)
        {
            this.itemID = item.itemID;
            this.type = item.type;
            this.inputSize = item.inputSize;
            this.outputSize = item.outputSize;
            this.configSize = item.configSize;
            this.configBytes = (byte[])item.configBytes.Clone();
            this.inputSizeDF = item.inputSizeDF;
            this.outputSizeDF = item.outputSizeDF;
        }

        /// <summary>
        /// Every field is compared, all 12 configuration bytes and the display formats included.
        /// </summary>
        public bool Equals(PBitemCyclic item)
        {
            if (item == null) return false;

            if (this.itemID == item.itemID
                && this.type == item.type
                && this.inputSize == item.inputSize
                && this.outputSize == item.outputSize
                && this.configSize == item.configSize
                && this.configBytes.SequenceEqual(item.configBytes)
                && this.inputSizeDF == item.inputSizeDF
                && this.outputSizeDF == item.outputSizeDF)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// type, inputSize, outputSize and configSize, then the whole configBytes array: 16.
        /// itemID is not counted.
        /// </summary>
        public override uint getConfigSize()
        {
            return (uint)(Marshal.SizeOf(this.type)
                + Marshal.SizeOf(this.inputSize)
                + Marshal.SizeOf(this.outputSize)
                + Marshal.SizeOf(this.configSize)
                + this.configBytes.Length);
        }
    }
} //namespace
