//  CLASSIFICATION: UNCLASSIFIED
using System;

namespace IoConfigurationUtil
{
    /// <summary>
    /// One subindex of an EtherCAT object. It is a struct, so ECATitem's arrays hold the values
    /// themselves: assigning an element copies it, and editors change an element through ref.
    /// The export writes dataType, arrLen and accessFlags big-endian (8 fixed bytes with the two
    /// length bytes), then each string with a trailing NUL.
    /// </summary>
    public struct SubindexDesc
    {
        public UInt16 dataType;     // Index into ECATitem.DataTypeInfoTable
        public UInt16 arrLen;       // Number of elements for array types
        public UInt16 accessFlags;
        public byte itemInfoLen;    // Length of itemInfo
        public string itemInfo;
        public byte nameLen;        // Length of name
        public string name;
    }
} //namespace
