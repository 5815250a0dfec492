//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// A serial PROFIBUS item, holding the default baud rate.
    /// </summary>
    public class PBitemSerial : PBitem
    {
        public UInt32 itemID;
        public byte type;                   // Always ItemType.Serial
        public UInt32 defaultBaudRate;

        public PBitemSerial()
        {
            this.itemID = 1;
            this.type = (byte)ItemType.Serial;
            this.defaultBaudRate = 0;
        }

        public PBitemSerial(PBitemSerial item)
        {
            this.itemID = item.itemID;
            this.type = item.type;
            this.defaultBaudRate = item.defaultBaudRate;
        }

        public bool Equals(PBitemSerial item)
        {
            if (item == null) return false;

            if (this.itemID == item.itemID
                && this.type == item.type
                && this.defaultBaudRate == item.defaultBaudRate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The type byte, 3 padding bytes and the baud rate: 8. itemID is not counted.
        /// </summary>
        public override uint getConfigSize()
        {
            return (uint)(Marshal.SizeOf(this.type)
                + 3 // null
                + Marshal.SizeOf(this.defaultBaudRate));
        }
    }
} //namespace
