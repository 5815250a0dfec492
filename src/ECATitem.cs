/*
 * Describes one EtherCAT CoE object: its index, kind, packed name and subindex-count fields, and
 * up to MAX_DATA_SUBINDICES subindex descriptors. Subindices live in a combined array, which
 * XmlSerializer writes, and in input and output arrays that are skipped by serialization.
 * PopulateInputOutputSubindexes and CombineInputOutputSubindexes convert between the two layouts
 * using the low and high bytes of objSubindexLen. Static tables map the AccessFlags and DataType
 * enums to bit values, names and base sizes, and the size methods use them to compute process-data
 * sizes and the serialized byte size of the item.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml.Serialization;


namespace IoConfigurationUtil
{
    /// <summary>
    /// Holds one object's header fields and three fixed-length subindex arrays. Lookups into the
    /// static tables index them directly by enum value, so each table's order must match its enum's
    /// order.
    /// </summary>
    public class ECATitem
    {
        // Constants
        public const int OBJECT_NAME_STR_LEN = 128;           // OBJECT_NAME_STR_LEN
        public const int OBJECT_INPUT_NAME_STR_LEN = 64;      // OBJECT_INPUT_NAME_STR_LEN
        public const int OBJECT_OUTPUT_NAME_STR_LEN = 64;     // OBJECT_OUTPUT_NAME_STR_LEN
        public const int SUBINDEX_NAME_STR_LEN = 128;         // SUBINDEX_NAME_STR_LEN
        public const int SUBINDEX_DATA_LEN = 255;             // SUBINDEX_DATA_LEN
        public const int MAX_DATA_SUBINDICES = 64;            // Max number of subindices an item can have.
        public const int MAX_ITEM_DATA_SIZE = 17408;          // MAX_ITEM_DATA_SIZE
        public const byte ECAT_ITEM_VERSION = 2;              // Current version of ECATitem class

        public static readonly int NUM_OF_MDP_ITEM_TYPES = 3;
        /// <summary>
        /// Counts the DataType names, which is 30. DataTypeInfoTable starts with 30 entries in the
        /// same order, so positions below this count are the fixed types. Any entries at or beyond
        /// this position are searched by GetSubindexSize and getEnumDatatypeIndex.
        /// </summary>
        public static readonly int NUM_OF_FIXED_DATATYPES = Enum.GetNames(typeof(DataType)).Length;

        /// <summary>
        /// Selects which subindex array a method reads: Input uses inputSubindices, Output uses
        /// outputSubindices, and None uses the combined subindex array.
        /// </summary>
        public enum DataDirection
        {
            Input,
            Output,
            None
        };

        /// <summary>
        /// Indexed by the AccessFlags enum value, so entry n holds the bit 1 &lt;&lt; n. For
        /// example, WRITEOP = 5 gives 0x20. An enum value outside 0..12 makes the lookup throw
        /// IndexOutOfRangeException.
        /// </summary>
        private static readonly AccessFlagInfo[] AccessFlagInfoTable =
        {
            new AccessFlagInfo(0x1,    "READ PREOP"),
            new AccessFlagInfo(0x2,    "READ SAFEOP"),
            new AccessFlagInfo(0x4,    "READ OP"),
            new AccessFlagInfo(0x8,    "WRITE PREOP"),
            new AccessFlagInfo(0x10,   "WRITE SAFEOP"),
            new AccessFlagInfo(0x20,   "WRITE OP"),
            new AccessFlagInfo(0x40,   "RXPDO MAPPING"),
            new AccessFlagInfo(0x80,   "TXPDO MAPPING"),
            new AccessFlagInfo(0x100,  "BACKUP"),
            new AccessFlagInfo(0x200,  "SETTINGS"),
            new AccessFlagInfo(0x400,  "SAFE INPUTS"),
            new AccessFlagInfo(0x800,  "SAFE OUTPUTS"),
            new AccessFlagInfo(0x1000, "SAFE PARAMETER")
        };

        // IEC 61131-3 table
        internal static List<DataTypeInfo> DataTypeInfoTable = new List<DataTypeInfo>
        {
            new DataTypeInfo(8,  "UNUSED"),
            new DataTypeInfo(8,  "INT8"),
            new DataTypeInfo(16, "INT16"),
            new DataTypeInfo(32, "INT32"),
            new DataTypeInfo(64, "INT64"),

            new DataTypeInfo(8,  "UINT8"),
            new DataTypeInfo(16, "UINT16"),
            new DataTypeInfo(32, "UINT32"),
            new DataTypeInfo(64, "UINT64"),

            new DataTypeInfo(32, "REAL32"),

            new DataTypeInfo(8,  "BITARR8"),
            new DataTypeInfo(16, "BITARR16"),
            new DataTypeInfo(32, "BITARR32"),

            new DataTypeInfo(8,  "INT8ARR"),
            new DataTypeInfo(16, "INT16ARR"),
            new DataTypeInfo(32, "INT32ARR"),

            new DataTypeInfo(8,  "UINT8ARR"),
            new DataTypeInfo(16, "UINT16ARR"),
            new DataTypeInfo(32, "UINT32ARR"),

            new DataTypeInfo(8,  "VISIBLESTRING"),

            new DataTypeInfo(1,   "PAD"),
            new DataTypeInfo(1,   "BOOL"),

            new DataTypeInfo(1,   "BIT1"),
            new DataTypeInfo(2,   "BIT2"),
            new DataTypeInfo(3,   "BIT3"),
            new DataTypeInfo(4,   "BIT4"),
            new DataTypeInfo(5,   "BIT5"),
            new DataTypeInfo(6,   "BIT6"),
            new DataTypeInfo(7,   "BIT7"),
            new DataTypeInfo(8,   "BIT8")
        };

        
        public enum ItemType
        {
            Data,            
            Configuration,
            Diagnostic,
            SemiProfile
        };

        public enum ProfileType
        {
            ModularProfile,
            SemiProfile
        }
        // *** Object Datatypes ***
        public enum ObjectDatatype 
        { 
            RECORD, 
            VARIABLE, 
            ARRAY, 
            COMMAND,
            ENUM
        };

        // *** Object Groups ***
        public enum ObjectGroup
        {
            ManufacturerItems,
            EnumItems,
            InputItems,
            OutputItems,
            ConfigurationItems,
            InformationItems,
            ExceptionItems,
            CommandItems,
            CommunicationItems,
        }

        // "Variables"
        public SubindexDesc[] subindex = new SubindexDesc[MAX_DATA_SUBINDICES]; // Array of structures holding subindex information.
        /// <summary>
        /// XmlSerializer skips this array and outputSubindices, so only the combined subindex array
        /// is written to XML. The split arrays can be rebuilt from it with
        /// PopulateInputOutputSubindexes.
        /// </summary>
        [XmlIgnore]
        public SubindexDesc[] inputSubindices = new SubindexDesc[MAX_DATA_SUBINDICES];
        [XmlIgnore]
        public SubindexDesc[] outputSubindices = new SubindexDesc[MAX_DATA_SUBINDICES];

        // item related data fields
        public uint itemID;
        public byte datatype;           // IECVAR_*
        public UInt16 type;             // Enum object: Input or Output Object/Configuration/Diagnostic 
        public UInt16 index;            // Object index
        /// <summary>
        /// Packs the output name length into the high byte and the input name length into the low
        /// byte. The defaults "Input Object" (12) and "Output Object" (13) give (13 &lt;&lt; 8) +
        /// 12 = 0x0D0C.
        /// </summary>
        public UInt16 objNameLen;       // First byte: string length of input name | Second byte: string length of output name
        public String objName;          // "Input Name" + "Output Name"
        /// <summary>
        /// Packed the same way as objNameLen. For example, 0x0302 means 2 input subindices followed
        /// by 3 output subindices in the combined array.
        /// </summary>
        public UInt16 objSubindexLen;   // First byte: number of subindexes for input variable | Second byte: number of subindexes for output variable 

        // Enum type
        public enum AccessFlags
        {
            /// <summary>
            /// Each value is a position in AccessFlagInfoTable, not the bit itself;
            /// GetAccessFlagValue turns it into the bit.
            /// </summary>
            READPREOP = 0,   // (0x1)	Access allowed in PREOP
            READSAFEOP = 1,  // (0x2)	Access allowed in SAFEOP
            READOP = 2,	     // (0x4)	Access allowed in OP
            WRITEPREOP = 3,  // (0x8)	Access write allowed in PREOP
            WRITESAFEOP = 4, // (0x10)	Access write in SAFEOP
            WRITEOP = 5,     // (0x20)	Access write in OP	
            RXPDOMAPPING = 6,// (0x40)	Can be RXPDO mapped
            TXPDOMAPPING = 7,// (0x80)	Can be TXPDO mapped
            BACKUP = 8,      // (0x100) Value will be backup
            SETTINGS = 9,    // (0x200) Value will be in settings store
            SAFEINPUTS = 10, // (0x400) Safe inputs
            SAFEOUTPUTS = 11,// (0x800) Safe outputs
            SAFEPARAMETER = 12,  // (0x1000) Safe Parameter Object
        };

        // CoE base data types
        // IEC 61131-3 table.
        public enum DataType
        {
            /// <summary>
            /// Values run from 0 to 29 in the same order as DataTypeInfoTable. UNUSED (0) is how
            /// every size and count method recognises an empty subindex slot.
            /// </summary>
            UNUSED = 0x0,
            INT8, 
            INT16, 
            INT32, 
            INT64, 
            UINT8, 
            UINT16, 
            UINT32, 
            UINT64, 
            REAL32, 
            BITARR8, 
            BITARR16, 
            BITARR32, 
            INT8ARR, 
            INT16ARR, 
            INT32ARR, 
            UINT8ARR, 
            UINT16ARR, 
            UINT32ARR, 
            VISIBLESTRING, 
            PAD, 
            BOOL, 
            BIT1, 
            BIT2, 
            BIT3, 
            BIT4, 
            BIT5, 
            BIT6, 
            BIT7, 
            BIT8,
        };

        /// <summary>
        /// Pairs a flag bit with its display text for AccessFlagInfoTable.
        /// </summary>
        struct AccessFlagInfo
        {
            public int flagValue;
            public string desc;

            public AccessFlagInfo(int value, string description)
            {
                flagValue = value;
                desc = description;
            }
        };

        // Struct
        internal struct DataTypeInfo
        {
            /// <summary>
            /// Size in the table's units, where INT8 is 8, BOOL is 1 and BIT3 is 3. GetSubindexSize
            /// returns values in these same units.
            /// </summary>
            public int baseSize;
            public string desc;

            public DataTypeInfo(int size, string description)
            {
                baseSize = size;
                desc = description;
            }
        };

        
        /// <summary>
        /// Sets a modular-profile default with placeholder input and output names and no
        /// subindices. Every slot in all three arrays is cleared to UNUSED, with arrLen 0 and
        /// itemInfo "0" of length 1. getSubindexSize counts an itemInfo of "0" as zero characters.
        /// </summary>
        public ECATitem()
            : base()
        {
            // Initialize defaults
            itemID = 1;
            type = 0;
            datatype = 0;
            index = 0;
            objName = "Input Object" + "Output Object"; 
            // Masking each length with 0xFF keeps it within its own byte of the packed value.
            objNameLen = (UInt16)((("Output Object".Length & 0xFF) << 8) + ("Input Object".Length & 0xFF));
            objSubindexLen = 0;

            // Same per-slot defaults as ResetSubindexDesc(0), applied to all three arrays.
            for (int i = 0; i < MAX_DATA_SUBINDICES; i++)
            {
                subindex[i].dataType = inputSubindices[i].dataType = outputSubindices[i].dataType = 0;
                subindex[i].arrLen = inputSubindices[i].arrLen = outputSubindices[i].arrLen= 0;
                subindex[i].accessFlags = inputSubindices[i].accessFlags = outputSubindices[i].accessFlags = 0;
                subindex[i].itemInfoLen = inputSubindices[i].itemInfoLen = outputSubindices[i].itemInfoLen = 1;
                subindex[i].itemInfo = inputSubindices[i].itemInfo = outputSubindices[i].itemInfo = "0";

                subindex[i].nameLen = inputSubindices[i].nameLen = outputSubindices[i].nameLen  = 0;
                subindex[i].name = inputSubindices[i].name = outputSubindices[i].name = "";
            }
        }

        /// <summary>
        /// Only the header fields differ by profile. Modular gets the same values as the
        /// parameterless constructor. SEMI gets index 0x2000, type SemiProfile and a single name.
        /// If the profile matches neither branch, those fields keep their zero or null defaults.
        /// </summary>
        public ECATitem(ProfileType profileToInitialize)
            : base()
        {
            itemID = 1;

            if (profileToInitialize == ProfileType.ModularProfile)
            {
                // Initialize defaults
                index = 0;
                type = 0;
                datatype = 0;
                objNameLen = (UInt16)((("Output Object".Length & 0xFF) << 8) + ("Input Object".Length & 0xFF));
                objName = "Input Object" + "Output Object"; 
            }
            if (profileToInitialize == ProfileType.SemiProfile)
            {
                // Initialize defaults
                index = 0x2000;
                type = (UInt16)ItemType.SemiProfile;
                datatype = 0;
                // "Object Name" is 11 characters and fits in the low byte. getConfigSize therefore
                // reads it as an 11-character input name and a 0-character output name.
                objNameLen = (UInt16)"Object Name".Length;
                objName = "Object Name"; 
            }
            
            objSubindexLen = 0;

            for (int i = 0; i < MAX_DATA_SUBINDICES; i++)
            {
                subindex[i].dataType = inputSubindices[i].dataType = outputSubindices[i].dataType = 0;
                subindex[i].arrLen = inputSubindices[i].arrLen = outputSubindices[i].arrLen = 0;
                subindex[i].accessFlags = inputSubindices[i].accessFlags = outputSubindices[i].accessFlags = 0;
                subindex[i].itemInfoLen = inputSubindices[i].itemInfoLen = outputSubindices[i].itemInfoLen = 1;
                subindex[i].itemInfo = inputSubindices[i].itemInfo = outputSubindices[i].itemInfo = "0";

                subindex[i].nameLen = inputSubindices[i].nameLen = outputSubindices[i].nameLen = 0;
                subindex[i].name = inputSubindices[i].name = outputSubindices[i].name = "";
            }
        }

        /// <summary>
        /// Copies field by field from item, including all three subindex arrays; LoadWith does the
        /// same into an existing instance. A null item throws NullReferenceException when its first
        /// field is read.
        /// </summary>
        public ECATitem(ECATitem item)
            :base()
        {
            itemID = item.itemID;
            type = item.type;
            datatype = item.datatype;
            index = item.index;
            objNameLen = item.objNameLen;
            objName = item.objName;
            objSubindexLen = item.objSubindexLen;

            for (int i = 0; i < MAX_DATA_SUBINDICES; i++)
            {
                this.subindex[i].dataType = item.subindex[i].dataType;
                this.subindex[i].arrLen  = item.subindex[i].arrLen;
                this.subindex[i].accessFlags = item.subindex[i].accessFlags;
                this.subindex[i].itemInfoLen = item.subindex[i].itemInfoLen;
                this.subindex[i].itemInfo = item.subindex[i].itemInfo;
                this.subindex[i].nameLen = item.subindex[i].nameLen;
                this.subindex[i].name = item.subindex[i].name;

                this.inputSubindices[i].dataType = item.inputSubindices[i].dataType;
                this.inputSubindices[i].arrLen = item.inputSubindices[i].arrLen;
                this.inputSubindices[i].accessFlags = item.inputSubindices[i].accessFlags;
                this.inputSubindices[i].itemInfoLen = item.inputSubindices[i].itemInfoLen;
                this.inputSubindices[i].itemInfo = item.inputSubindices[i].itemInfo;
                this.inputSubindices[i].nameLen = item.inputSubindices[i].nameLen;
                this.inputSubindices[i].name = item.inputSubindices[i].name;

                this.outputSubindices[i].dataType = item.outputSubindices[i].dataType;
                this.outputSubindices[i].arrLen = item.outputSubindices[i].arrLen;
                this.outputSubindices[i].accessFlags = item.outputSubindices[i].accessFlags;
                this.outputSubindices[i].itemInfoLen = item.outputSubindices[i].itemInfoLen;
                this.outputSubindices[i].itemInfo = item.outputSubindices[i].itemInfo;
                this.outputSubindices[i].nameLen = item.outputSubindices[i].nameLen;
                this.outputSubindices[i].name = item.outputSubindices[i].name;
            }
        }

        //Compare this object with the object passed
        public bool Equals(ECATitem item)
        {
            // This overload is chosen only when the argument's static type is ECATitem. A call
            // through object uses the inherited Equals instead.
            if (item == null) return false;

            // objNameLen, objSubindexLen, itemInfoLen and the split input and output arrays are
            // not compared. Two items that differ only in those are reported equal.
            if (this.itemID != item.itemID || this.type != item.type || this.index != item.index
               || this.datatype != item.datatype || this.objName != item.objName)
                return false;

            // All MAX_DATA_SUBINDICES slots of the combined array are compared, including unused
            // ones, so leftover data in an unused slot can make two items unequal.
            for (int i = 0; i < MAX_DATA_SUBINDICES; i++)
            {
                // object name, object type, objec access rights, data type, data size, arrLength
                if ((this.subindex[i].name != item.subindex[i].name) || (this.subindex[i].nameLen != item.subindex[i].nameLen)
                    || (this.subindex[i].accessFlags != item.subindex[i].accessFlags)
                    || (this.subindex[i].dataType != item.subindex[i].dataType) || (this.subindex[i].itemInfo != item.subindex[i].itemInfo)
                    || (this.subindex[i].arrLen != item.subindex[i].arrLen))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns display text for each known enum value, or "Unknown" for any value cast in from
        /// outside the enum. The three string methods that follow work the same way.
        /// </summary>
        public static string GetProfileTypeString(ProfileType profileType)
        {
            string typeStr = string.Empty;

            switch (profileType)
            {
                case ProfileType.ModularProfile:
                    typeStr = "Generic Modular Profile";
                    break;
                case ProfileType.SemiProfile:
                    typeStr = "SEMI Profile";
                    break;
                default:
                    typeStr = "Unknown";
                    break;
            }

            return typeStr;
        }

        public static string GetObjectDatatypeString(ObjectDatatype objectDatatype)
        {
            string objectTypeStr = string.Empty;

            switch (objectDatatype)
            {
                case ObjectDatatype.RECORD:
                    objectTypeStr = "RECORD";
                    break;
                case ObjectDatatype.VARIABLE:
                    objectTypeStr = "VARIABLE";
                    break;
                case ObjectDatatype.ARRAY:
                    objectTypeStr = "ARRAY";
                    break;
                case ObjectDatatype.COMMAND:
                    objectTypeStr = "COMMAND";
                    break;
                case ObjectDatatype.ENUM:
                    objectTypeStr = "ENUM";
                    break;
                default:
                    objectTypeStr = "Unknown";
                    break;
            }

            return objectTypeStr;
        }
        public static string GetObjectGroupString(ObjectGroup objectGroup)
        {
            string objectGroupStr = string.Empty;

            switch (objectGroup)
            {
                case ObjectGroup.ManufacturerItems:
                    objectGroupStr = "Manufacturer Items";
                    break;
                case ObjectGroup.EnumItems:
                    objectGroupStr = "Enum Items";
                    break;
                case ObjectGroup.InputItems:
                    objectGroupStr = "Input Items";
                    break;
                case ObjectGroup.OutputItems:
                    objectGroupStr = "Output Items";
                    break;
                case ObjectGroup.ConfigurationItems:
                    objectGroupStr = "Configuration Items";
                    break;
                case ObjectGroup.InformationItems:
                    objectGroupStr = "Information Items";
                    break;
                case ObjectGroup.ExceptionItems:
                    objectGroupStr = "Exception Handling Items";
                    break;
                case ObjectGroup.CommandItems:
                    objectGroupStr = "Command Items";
                    break;
                case ObjectGroup.CommunicationItems:
                    objectGroupStr = "Communication Items";
                    break;
                default:
                    objectGroupStr = "Unknown";
                    break;
            }


            return objectGroupStr;
        }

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
                case ItemType.SemiProfile:
                    itemTypeStr = "Semi Profile";
                    break;
                default:
                    itemTypeStr = "Unknown";
                    break;
            }

            return itemTypeStr;
        }

        /// <summary>
        /// The lookup is only valid for AccessFlags values 0..12, which match AccessFlagInfoTable
        /// positions.
        /// </summary>
        public static int GetAccessFlagValue(AccessFlags accessFlag)
        {
            return AccessFlagInfoTable[(int)accessFlag].flagValue;
        }

        public static string GetAccessFlagString(AccessFlags accessFlag)
        {
            return AccessFlagInfoTable[(int)accessFlag].desc;
        }

        /// <summary>
        /// Indexes DataTypeInfoTable by the enum's integer value. A value at or beyond the table's
        /// Count throws ArgumentOutOfRangeException.
        /// </summary>
        public static string GetDataTypeString(DataType dataType)
        {
            return DataTypeInfoTable[(int)dataType].desc;
        }

        /// <summary>
        /// Returns the table's base size, for example 16 for UINT16 and 1 for BOOL.
        /// </summary>
        public static int GetDataTypeBaseSize(DataType dataType)
        {
            return DataTypeInfoTable[(int)dataType].baseSize;
        }

        /// <summary>
        /// Computes one slot's size from the array chosen by direction. An index outside
        /// 0..MAX_DATA_SUBINDICES-1 throws IndexOutOfRangeException.
        /// </summary>
        public int GetSubindexSize(int subindex, DataDirection direction)
        {
            SubindexDesc subindexDesc;
            if (direction == DataDirection.Input)
            {
                subindexDesc = inputSubindices[subindex];
            }
            else if (direction == DataDirection.Output)
            {
                subindexDesc = outputSubindices[subindex];
            }
            else
            {
                subindexDesc = this.subindex[subindex];
            }

            // Array types, VISIBLESTRING and UNUSED are sized as base size × arrLen. For example,
            // UINT16ARR with arrLen 4 gives 16 × 4 = 64. UNUSED has base size 8, so an empty slot
            // adds 0 only while its arrLen is 0.
            if (ECATitem.IsArrayType((DataType)subindexDesc.dataType) || subindexDesc.dataType == 0)
            {
                return GetDataTypeBaseSize((DataType)subindexDesc.dataType) * subindexDesc.arrLen;
            }
            else if(subindexDesc.dataType > ECATitem.NUM_OF_FIXED_DATATYPES){
                // Each entry's desc is converted with getEnumIndex and compared to the stored
                // dataType. The first match returns that entry's base size.
                for (int i = ECATitem.NUM_OF_FIXED_DATATYPES; i < ECATitem.DataTypeInfoTable.Count; i++)
                {
                    if (ECATitem.DataTypeInfoTable[i].desc.getEnumIndex() == subindexDesc.dataType)
                    {
                        return GetDataTypeBaseSize((DataType)i);
                    }
                }
            }
            // Scalar fixed types return their base size directly, for example INT32 gives 32. A
            // dataType beyond the table that matched no entry reaches this line and makes the
            // lookup throw.
            return GetDataTypeBaseSize((DataType)subindexDesc.dataType);
        }


        /// <summary>
        /// VISIBLESTRING counts as an array here, so its size scales with arrLen. BITARR8/16/32 do
        /// not count, so they are sized as single scalars.
        /// </summary>
        public static bool IsArrayType(DataType dataType)
        {
            switch (dataType)
            {
                case DataType.INT8ARR:
                case DataType.INT16ARR:
                case DataType.INT32ARR:
                case DataType.UINT8ARR:
                case DataType.UINT16ARR:
                case DataType.UINT32ARR:
                case DataType.VISIBLESTRING:
                    return true;
                default:
                    return false;
            }
        }

        // Determine the group that the object will be placed into based on the object's index
        public int GetObjectGroupFromIndex()
        {
            int objectGroup;

            // Reads the object's index as an int and tests the ranges in order; the first match
            // wins. For example, 0x6010 gives InputItems, 0xF805 gives ConfigurationItems, and
            // 0x0400 falls through to the final else.
            int index = this.index;
            if(index >= 0x1000 && index <= 0x1FFF){
                objectGroup = (int)ObjectGroup.CommunicationItems; 
            }
            else if(index >= 0x2000 && index <= 0x5FFF){
                objectGroup = (int)ObjectGroup.ManufacturerItems;  
            }
            else if(index >= 0x800 && index <= 0xFFF){
                objectGroup = (int)ObjectGroup.EnumItems;
            }
            else if((index >= 0x6000 && index <= 0x6FFF) || (index >= 0xF600 && index <= 0xF6FF))
            {
                objectGroup = (int)ObjectGroup.InputItems;  
            }
            else if((index >= 0x7000 && index <= 0x7FFF) || (index >= 0xF700 && index <= 0xF7FF))
            {
                objectGroup = (int)ObjectGroup.OutputItems; 
            }
            else if((index >= 0x8000 && index <= 0x8FFF) || (index >= 0xF800 && index <= 0xF8FF))
            {
                objectGroup = (int)ObjectGroup.ConfigurationItems; 
            }
            else if((index >= 0x9000 && index <= 0x9FFF) || (index >= 0xF900 && index <= 0xF9FF))
            {
                objectGroup = (int)ObjectGroup.InformationItems;  
            }
            else if(index >= 0xF380 && index <= 0xF3FF)
            {
                objectGroup = (int)ObjectGroup.ExceptionItems;  
            }
            else if(index >= 0xFB00 && index <= 0xFBFF)
            {
                objectGroup = (int)ObjectGroup.CommandItems; 
            }
            else 
            {
                // Any index outside the listed ranges, such as 0x0000–0x07FF, 0xA000–0xF37F or
                // 0xFC00 and above, is grouped with ManufacturerItems, the same group as
                // 0x2000–0x5FFF.
                objectGroup = (int)ObjectGroup.ManufacturerItems;
            }

            return objectGroup;
        }


        /// <summary>
        /// Clears slots from startIndex to the end in all three arrays to the constructor's
        /// defaults. A startIndex of MAX_DATA_SUBINDICES or more does nothing, and a negative one
        /// throws on the first access.
        /// </summary>
        public void ResetSubindexDesc(int startIndex)
        {
            for (int i = startIndex; i < MAX_DATA_SUBINDICES; i++)
            {
                subindex[i].dataType = inputSubindices[i].dataType = outputSubindices[i].dataType = 0;
                subindex[i].arrLen = inputSubindices[i].arrLen = outputSubindices[i].arrLen = 0;
                subindex[i].accessFlags = inputSubindices[i].accessFlags = outputSubindices[i].accessFlags = 0;
                subindex[i].itemInfoLen = inputSubindices[i].itemInfoLen = outputSubindices[i].itemInfoLen = 1;
                subindex[i].itemInfo = inputSubindices[i].itemInfo = outputSubindices[i].itemInfo = "0";

                subindex[i].nameLen = inputSubindices[i].nameLen = outputSubindices[i].nameLen = 0;
                subindex[i].name = inputSubindices[i].name = outputSubindices[i].name = "";
            }
        }

        /// <summary>
        /// Overwrites every header field and every slot of all three arrays from item, matching the
        /// copy constructor but reusing this instance.
        /// </summary>
        public void LoadWith(ECATitem item)
        {
            itemID = item.itemID;
            type = item.type;
            index = item.index;
            datatype = item.datatype;
            objNameLen = item.objNameLen;
            objName = item.objName;
            objSubindexLen = item.objSubindexLen;

            for (int i = 0; i < MAX_DATA_SUBINDICES; i++)
            {
                subindex[i].dataType = item.subindex[i].dataType;
                subindex[i].arrLen = item.subindex[i].arrLen;
                subindex[i].accessFlags = item.subindex[i].accessFlags;
                subindex[i].itemInfoLen = item.subindex[i].itemInfoLen;
                subindex[i].itemInfo = item.subindex[i].itemInfo;
                subindex[i].nameLen = item.subindex[i].nameLen;
                subindex[i].name = item.subindex[i].name;

                inputSubindices[i].dataType = item.inputSubindices[i].dataType;
                inputSubindices[i].arrLen = item.inputSubindices[i].arrLen;
                inputSubindices[i].accessFlags = item.inputSubindices[i].accessFlags;
                inputSubindices[i].itemInfoLen = item.inputSubindices[i].itemInfoLen;
                inputSubindices[i].itemInfo = item.inputSubindices[i].itemInfo;
                inputSubindices[i].nameLen = item.inputSubindices[i].nameLen;
                inputSubindices[i].name = item.inputSubindices[i].name;

                outputSubindices[i].dataType = item.outputSubindices[i].dataType;
                outputSubindices[i].arrLen = item.outputSubindices[i].arrLen;
                outputSubindices[i].accessFlags = item.outputSubindices[i].accessFlags;
                outputSubindices[i].itemInfoLen = item.outputSubindices[i].itemInfoLen;
                outputSubindices[i].itemInfo = item.outputSubindices[i].itemInfo;
                outputSubindices[i].nameLen = item.outputSubindices[i].nameLen;
                outputSubindices[i].name = item.outputSubindices[i].name;     
            }
        }

        /// <summary>
        /// Get number of subindices that are not unused
        /// </summary>
        /// <param name="dataDir">Direction of data</param>
        /// <returns>Number of subindices</returns>
        public int GetUsedSubindexCount(DataDirection dataDir)
        {
            // Counts every slot whose dataType is not UNUSED, wherever it sits. For example, with
            // used slots 0 and 3 the result is 2, while GetLastUsedSubindex returns 4.
            int numOfSubindexes = 0;
            if (dataDir == DataDirection.Input)
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                {
                    if (inputSubindices[subindex].dataType != (ushort)DataType.UNUSED)
                        numOfSubindexes++;
                }
            }
            else if (dataDir == DataDirection.Output)
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                {
                    if (outputSubindices[subindex].dataType != (ushort)DataType.UNUSED)
                        numOfSubindexes++;
                }
            }
            else
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                {
                    if (this.subindex[subindex].dataType != (ushort)DataType.UNUSED)
                        numOfSubindexes++;
                }
            }

            return numOfSubindexes;
        }

        /// <summary>
        /// Get the last used subindex of all subindices that are not unused
        /// </summary>
        /// <param name="dataDir">Direction of data</param>
        /// <returns>Last used subindex</returns>
        public int GetLastUsedSubindex(DataDirection dataDir)
        {
            // Starts at -1 so that an array with no used slot can be told apart from one where
            // only slot 0 is used.
            int lastUsedSubindex = -1;
            if (dataDir == DataDirection.Input)
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                {
                    if ((inputSubindices[subindex].dataType) != (ushort)DataType.UNUSED)
                        lastUsedSubindex = subindex;
                }
            }
            else if (dataDir == DataDirection.Output)
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                {
                    if ((outputSubindices[subindex].dataType) != (ushort)DataType.UNUSED)
                        lastUsedSubindex = subindex;
                }
            }
            else
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                {
                    if (this.subindex[subindex].dataType != (ushort)DataType.UNUSED)
                        lastUsedSubindex = subindex;
                }
            }

            // Returns the position after the highest used slot, which counts any gaps before it.
            // Used slots 0 and 3 give 4, a single used slot 0 gives 1, and no used slots give 0.
            if (lastUsedSubindex == -1)
                return 0; // No subindex is used
            else
                return lastUsedSubindex + 1; // + 1 because subindex count start from 0
        }

        /// <summary>
        /// Get the total size of all subindices (excluding the ones that are not used) combined
        /// </summary>
        /// <param name="dataDir">Data direction.</param>
        /// <returns>Size of all subindexes of direction (aka the entire item - excluding item name string size, item name string size and object access permission </returns>
        public int GetTotalSize(DataDirection dataDir)
        {
            // Sums GetSubindexSize over all MAX_DATA_SUBINDICES slots of the chosen array, not
            // just the first few. Empty slots add nothing only while their arrLen stays 0.
            int totalSize = 0;
            if (dataDir == DataDirection.Input)
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                    totalSize += GetSubindexSize(subindex, ECATitem.DataDirection.Input);
            }
            else if (dataDir == DataDirection.Output)
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                    totalSize += GetSubindexSize(subindex, ECATitem.DataDirection.Output);
            }
            else
            {
                for (int subindex = 0; subindex < MAX_DATA_SUBINDICES; subindex++)
                    totalSize += GetSubindexSize(subindex, ECATitem.DataDirection.None);
            }

            return totalSize;
        }

        // Seperate subindices into their respective input and output subindices if item is a modular profile item
        public void PopulateInputOutputSubindexes()
        {
            // Runs only when isModularProfileItem reports true; for other items the split arrays
            // are left untouched.
            if(this.isModularProfileItem()){
                int i, j;
                // The low byte of objSubindexLen is the input count and the high byte is the
                // output count. With 0x0302, combined slots 0–1 go to the input array and slots
                // 2–4 go to outputSubindices 0–2.
                UInt16 inputCount = (UInt16)(objSubindexLen & 0xFF);
                UInt16 outputCount = (UInt16)((objSubindexLen & 0xFF00)>>8);

                j = 0;
                for (i = 0; i < inputCount; i++)
                {
                    inputSubindices[j].dataType = subindex[i].dataType;
                    inputSubindices[j].arrLen = subindex[i].arrLen;
                    inputSubindices[j].accessFlags = subindex[i].accessFlags;
                    inputSubindices[j].itemInfoLen = subindex[i].itemInfoLen;
                    inputSubindices[j].itemInfo = subindex[i].itemInfo;
                    inputSubindices[j].nameLen = subindex[i].nameLen;
                    inputSubindices[j].name = subindex[i].name;
                    j++;
                }

                j = 0;
                // The output subindices start in the combined array right after the last input
                // subindex, and each one is written to the output array from position 0. Slots
                // past either count in the split arrays keep whatever they held before.
                for (i = inputCount; i < inputCount + outputCount; i++)
                {
                    outputSubindices[j].dataType = subindex[i].dataType;
                    outputSubindices[j].arrLen = subindex[i].arrLen;
                    outputSubindices[j].accessFlags = subindex[i].accessFlags;
                    outputSubindices[j].itemInfoLen = subindex[i].itemInfoLen;
                    outputSubindices[j].itemInfo = subindex[i].itemInfo;
                    outputSubindices[j].nameLen = subindex[i].nameLen;
                    outputSubindices[j].name = subindex[i].name;
                    j++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the combined array as iCount input slots followed by oCount output slots,
        /// starting at position 0. objSubindexLen is not changed, so a caller must pack the counts
        /// itself to match. Slots after iCount + oCount keep their old contents. A sum above
        /// MAX_DATA_SUBINDICES throws IndexOutOfRangeException.
        /// </summary>
        public void CombineInputOutputSubindexes(int iCount, int oCount)
        {
            int i, j = 0;
            for (i = 0; i < iCount; i++)
            {
                this.subindex[j] = this.inputSubindices[i];
                j++;
            }
            // j continues from where the input loop stopped, which places the outputs directly
            // after the inputs, as PopulateInputOutputSubindexes expects.
            for (i = 0; i < oCount; i++)
            {
                this.subindex[j] = this.outputSubindices[i];
                j++;
            }
        }

        //get the coresponding enum DataType from the current subindex, only to be used with EnumType Subindices
        public int getEnumDatatypeIndex(int subindex)
        {
            // Searches only the table entries at or beyond the fixed types, comparing each entry's
            // desc through getEnumIndex with the slot's dataType in the combined array.
            for (int i = ECATitem.NUM_OF_FIXED_DATATYPES; i < ECATitem.DataTypeInfoTable.Count; i++)
            {
                if (ECATitem.DataTypeInfoTable[i].desc.getEnumIndex() == this.subindex[subindex].dataType)
                {
                    return i;
               }
            }
            // -1 means no table entry matched. A caller must check for it before using the result
            // as a table position.
            return -1;
        }

        /// <summary>
        /// Computes the serialized byte size of the first inputLength + outputLength slots of the
        /// combined array. Both branches walk that same range, the modular one as two consecutive
        /// loops. Each slot adds Marshal.SizeOf of its five numeric fields, plus the itemInfo and
        /// name character counts, plus one byte for each of the two strings.
        /// </summary>
        public UInt32 getSubindexSize(UInt16 size)
        {
            UInt16 inputLength, outputLength;
            UInt32 subindexSize = 0;
            inputLength = (UInt16)(objSubindexLen & 0xFF);
            outputLength = (UInt16)((objSubindexLen & 0xFF00) >> 8);

            UInt32 infoLen, result;
            if (this.isModularProfileItem())
            {
                for (int i = 0; i < inputLength; i++)
                {

                    infoLen = this.subindex[i].itemInfoLen;
                    //count the length of itemInfo correctly
                    if (UInt32.TryParse(this.subindex[i].itemInfo, out result))
                    {
                        // An itemInfo that parses as the number 0, such as the default "0", counts
                        // as zero characters even though its itemInfoLen is 1, leaving only the
                        // extra byte. Any other value counts its full itemInfoLen.
                        if (result == 0)
                        {
                            infoLen = 0;
                        }
                    }
                    // Marshal.SizeOf on a boxed primitive returns that type's unmanaged size. For
                    // example, a name "Temp" with nameLen 4 adds 4 + 1 on top of the fixed field
                    // sizes.
                    subindexSize += (UInt32)
                             (Marshal.SizeOf(this.subindex[i].dataType) +
                              Marshal.SizeOf(this.subindex[i].arrLen) +
                              Marshal.SizeOf(this.subindex[i].accessFlags) +
                              Marshal.SizeOf(this.subindex[i].itemInfoLen) +
                              infoLen + 1 +  // Uint8LenString
                              Marshal.SizeOf(this.subindex[i].nameLen) + 
                              this.subindex[i].nameLen + 1 // Uint8LenString
                             );
                }

                // Continues directly after the input slots, so the two loops together cover slots
                // 0 to inputLength + outputLength − 1.
                for (int i = inputLength; i < inputLength + outputLength; i++)
                {
                    infoLen = this.subindex[i].itemInfoLen;
                    //count the length of itemInfo correctly
                    if (UInt32.TryParse(this.subindex[i].itemInfo, out result))
                    {
                        if (result == 0)
                        {
                            infoLen = 0;
                        }
                    }
                    subindexSize += (UInt32)
                             (Marshal.SizeOf(this.subindex[i].dataType) +
                              Marshal.SizeOf(this.subindex[i].arrLen) +
                              Marshal.SizeOf(this.subindex[i].accessFlags) +
                              Marshal.SizeOf(this.subindex[i].itemInfoLen) +
                              infoLen + 1 +  // Uint8LenString
                              Marshal.SizeOf(this.subindex[i].nameLen) +
                              this.subindex[i].nameLen + 1 // Uint8LenString
                             );
                }
            }
            else
            {                
                // For a non-modular item the counts are added and read as one run, matching the
                // single-name layout set up for the SEMI profile.
                for (int i = 0; i < inputLength + outputLength; i++)
                {              
                    infoLen = this.subindex[i].itemInfoLen;
                    //count the length of itemInfo correctly
                    if (UInt32.TryParse(this.subindex[i].itemInfo, out result))
                    {
                        if (result == 0)
                        {
                            infoLen = 0;
                        }
                    }
                    subindexSize += (UInt32)
                             (Marshal.SizeOf(this.subindex[i].dataType) +
                              Marshal.SizeOf(this.subindex[i].arrLen) +
                              Marshal.SizeOf(this.subindex[i].accessFlags) +
                              Marshal.SizeOf(this.subindex[i].itemInfoLen) +
                              infoLen + 1 +  // Uint8LenString
                              Marshal.SizeOf(this.subindex[i].nameLen) +
                              this.subindex[i].nameLen + 1 // Uint8LenString
                             );
                }
            }
            return subindexSize;
        }

        /// <summary>
        /// Computes the item's serialized byte size. type, index and objSubindexLen are 2 bytes
        /// each and datatype is 1 byte, which gives 9 fixed bytes together with objNameLen. The two
        /// name lengths unpacked from objNameLen and one extra byte are then added, followed by the
        /// subindex total.
        /// </summary>
        public UInt32 getConfigSize()
        {
            UInt16 inputLength, outputLength;

            inputLength = (UInt16)(objNameLen & 0xFF);
            outputLength = (UInt16)((objNameLen & 0xFF00) >> 8);

            // For the default modular item this is 9 + 12 + 13 + 1 = 35. With objSubindexLen 0 the
            // subindex total adds nothing, since neither loop runs.
            return (UInt32)(
                Marshal.SizeOf(type) + Marshal.SizeOf(index) + Marshal.SizeOf(datatype) + Marshal.SizeOf(objNameLen) +
                inputLength + outputLength + 1 + Marshal.SizeOf(objSubindexLen) + getSubindexSize(objSubindexLen)
                );
        }
        
    }
}
