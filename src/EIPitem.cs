using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// An EIP item, used to configure the connections
    /// </summary>
    public class EIPitem
    {
        /// <summary>
        /// Maximum instance ID for an EIP item connection, and the bounds of a valid input/output/config item connection
        /// </summary>
        public const Int32 MAX_INSTANCE_ID = 65535;
        /// <summary>
        /// Minimum instance ID for a connection. Anything below 100 is assumed to be an
        /// assembly connection
        /// </summary>
        public const Int32 MIN_INSTANCE_ID = 100;
        /// <summary>
        /// Maximum consumer/producer IO size
        /// </summary>
        public const Int32 MAX_CONS_PROD_SIZE = 1440;

        /// <summary>
        /// The current version of the EIP item, used when saving to a file,
        /// this is to keep up with any changes that may need done, rather than
        /// modfiying the EIPitem class in files, and means older files can still
        /// be used without much of a hassle
        /// </summary>
        public const byte EIP_ITEM_VERSION = 0;

        /// <summary>
        /// The ID of the item, used to either lookup in EIPitem enum
        /// or for custom connections
        /// </summary>
        public UInt32 itemID;
        /// <summary>
        /// Describes the connection type of the IO, if it is Incremental, or
        /// Config, etc. Used with the custom connection table
        /// </summary>
        public byte type;
        /// <summary>
        /// The instance ID of the consumption (outbound) IO, 101-65535 are
        /// reserved for producer IO
        /// </summary>
        public UInt16 consInstID;
        /// <summary>
        /// Consumption IO size, NOT INCLUDING PAD/RUN/IDLE BYTES
        /// </summary>
        public UInt16 consSize;
        /// <summary>
        /// The instance ID of the production (incoming) IO, 100+ are
        /// reserved for consumer IO. Should follow the producer IO (EIPitem.consInstId+1)
        /// </summary>
        public UInt16 prodInstID;
        /// <summary>
        /// Production IO size, NOT INCLUDING PAD/RUN/IDLE BYTES
        /// </summary>
        public UInt16 prodSize;

        /// <summary>
        /// An enum describing the type of IO connection, if the default ODVA
        /// connections are used, this is either AccumulatingConsIO or 
        /// IncrementingConsIO. Otherwise it should be used for custom IO
        /// </summary>
        public enum ItemType
        {
            /// <summary>
            /// An Accumulating ODVA IO connection - transferring M0-M7 network safety I/O data
            /// </summary>
            Accumulating = 0x00,
            /// <summary>
            /// An incrementing ODVA IO connection - transferring M0-M7 network safety I/O data
            /// </summary>
            Incrementing = 0x01,
            /// <summary>
            /// An 'unique' or otherwise custom-defined IO connection
            /// </summary>
            Unique = 0x02,
            /// <summary>
            /// A configuration assembly item, sets the target IO device's configuration
            /// </summary>
            Configuration = 0x03,
            /// <summary>
            /// A diagnostic connection, read periodically by the origin IO device using an unconnected 
            /// message, to get data from the target IO device
            /// </summary>
            Diagnostic = 0x04
        };

     
        /// <summary>
        /// Create an EIPitem
        /// </summary>
        public EIPitem()
        {
            this.itemID = 1; //by default, it is the ODVA
            this.type = (byte)ItemType.Accumulating; //default to this
            // Starts the consumer instance at the lowest non-assembly ID (100), so the producer
            // default below follows it as consInstID + 1.
            this.consInstID = EIPitem.MIN_INSTANCE_ID; //not used for ODVA items
            // Sizes exclude pad and run/idle bytes, so the I/O allocation view shows 4 more bytes
            // than this value.
            this.consSize = 2; // 2 byte pad, but in I/O allocation view, you have to add 4 bytes, for run/idle bytes
            // Kept at consInstID + 1 so a default item matches the rule that the producer instance
            // follows the consumer instance.
            this.prodInstID = 101; //not used for ODVA items
            this.prodSize = 2; //2 byte TCTS
        }

        /// <summary>
        /// Copy Constructor for the EIP Item
        /// </summary>
        /// <param name="item">The item to copy</param>
        public EIPitem(EIPitem item)
        {
            // Every field is a value type, so the new item shares no state with the source. A null
            // source throws when its first field is read.
            this.itemID = item.itemID;
            this.consInstID = item.consInstID;
            this.consSize = item.consSize;
            this.prodInstID = item.prodInstID;
            this.prodSize = item.prodSize;
            this.type = item.type;
        }

        /// <summary>
        /// Compare two EIPitems
        /// </summary>
        /// <param name="item">The other item to compare</param>
        /// <returns>True on equals, false otherwise</returns>
        public bool Equals(EIPitem item)
        {
            // A null item is never equal, so callers can compare against a missing item without
            // checking first.
            if (item == null) return false;

            // All six stored fields must match, so two items with the same itemID but different
            // sizes or instances are treated as different connections.
            if ((this.itemID == item.itemID) &&
                (this.type == item.type) &&
                (this.consInstID == item.consInstID) &&
                (this.consSize == item.consSize) &&
                (this.prodInstID == item.prodInstID) &&
                (this.prodSize == item.prodSize))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the byte size of this EIP item
        /// </summary>
        /// <returns>The size of the EIPitem in memory</returns>
        public UInt32 getConfigSize()
        {
            // Sums the stored size of each field: 1 byte for type, the fixed 1, and 2 bytes for
            // each of the four UInt16 fields, which always gives 10. itemID is not part of the
            // sum, so a change to which fields are stored must be mirrored here.
            return (UInt32)(Marshal.SizeOf(this.type) +
                1 +
                Marshal.SizeOf(this.consInstID) +
                Marshal.SizeOf(this.consSize) +
                Marshal.SizeOf(this.prodInstID) +
                Marshal.SizeOf(this.prodSize));
        }
    }; //EIPitem structure


}
