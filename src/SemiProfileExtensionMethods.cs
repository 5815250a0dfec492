/*
 * Extension helpers decode the packed name fields of an ECATitem, classify 16-bit indices by
 * numeric range, read numbers and names from fixed positions in strings, and map display strings
 * back to enum positions. objNameLen packs two byte-sized lengths that split objName into an input
 * name followed by an output name.
 */
using System;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public static class SemiProfileExtensionMethods
    {
        public static string getInputName(this ECATitem item)
        {
            // The low byte is the input name length, taken from the start of objName; objNameLen
            // 0x0305 gives the first 5 characters.
            return item.objName.Substring(0, item.objNameLen & 0xFF);
        }

        public static string getOutputName(this ECATitem item)
        {
            // The high byte is the output name length, starting right after the input name;
            // objNameLen 0x0305 gives 3 characters from offset 5.
            return item.objName.Substring(item.objNameLen & 0xFF, (item.objNameLen & 0xFF00) >> 8);
        }

        public static void clearInputLen(this ECATitem item)
        {
            // Zeroes only the input length and keeps the output length in the high byte.
            item.objNameLen = (ushort)(item.objNameLen & 0xFF00);
        }

        public static void clearOutputLen(this ECATitem item)
        {
            item.objNameLen = (ushort)(item.objNameLen & 0x00FF);
        }

        public static bool isEnum(this ushort index)
        {
            return (index >= 0x0800) && (index <= 0x0FFF);
        }

        public static int getEnumBitLen(this string name)
        {
            // Reads the last two characters as a decimal number; a name shorter than two
            // characters or ending in non-digits throws.
            return Convert.ToInt32(name.Substring(name.Length - 2));
        }

        public static bool isManufacturer(this ushort index)
        {
            return (index >= 0x2000) && (index <= 0x5FFF);
        }

        public static bool isPdo(this ushort index)
        {
            return
                ((index >= 0x1A00) && (index <= 0x1BFF)) ||
                ((index >= 0x1600) && (index <= 0x17FF));
        }

        public static bool isUserPdo(this ushort index)
        {
            // True for any index with bit 0 set, since the two masks together leave only that bit,
            // and also for the two listed values.
            return ((index & 0x00FF & 0x0001) != 0) || (index == 0x1BFF) || (index == 0x17FF);
        }

        public static ushort getEnumIndex(this string name)
        {
            // The four hex digits at offsets 2 to 5 form the index; "0801" there gives 0x0801,
            // which isEnum accepts.
            return (ushort)Convert.ToInt32(name.Substring(2, 4), 16);
        }

        public static string getEnumName(this string extendedName)
        {
            return extendedName.Substring(16);
        }

        public static int getProfileIndex(this ECATitem item)
        {
            // Bits 8 to 14 of type; a type of 0x0312 gives profile index 3.
            return (item.type & 0x7F00) >> 8;
        }

        public static bool isModularProfileItem(this ECATitem item)
        {
            return (item.type >= 0) && (item.type <= 2);
        }

        public static int getMaxSubindexBySubName(this ECATitem item)
        {
            // Every slot is scanned rather than stopping at the first empty name, so the result is
            // the highest named subindex even past gaps, or -1 when none is named.
            int maxSubindex = -1;

            for(int i = 0; i < ECATitem.MAX_DATA_SUBINDICES; i++)
            {
                if (item.subindex[i].name != "")
                    maxSubindex = i;
            }

            return maxSubindex;
        }

        public static byte getObjectGroup(this string objGroup)
        {
            for (byte i = 0; i < Enum.GetNames(typeof(ECATitem.ObjectGroup)).Length; i++)
            {
                if (ECATitem.GetObjectGroupString((ECATitem.ObjectGroup)i) == objGroup)
                    return i;
            }

            // 0 is also the position of the first enum member, so an unmatched string looks the
            // same as a match on it.
            return 0;
        }

        public static byte getObjectDatatype(this string objDatatype)
        {
            for (byte i = 0; i < Enum.GetNames(typeof(ECATitem.ObjectDatatype)).Length; i++)
            {
                if (ECATitem.GetObjectDatatypeString((ECATitem.ObjectDatatype)i) == objDatatype)
                    return i;
            }

            return 0;
        }

        public static string getSubindexDatatype(this string datatype)
        {
            for (int i = 0; i < Enum.GetNames(typeof(ECATitem.DataType)).Length; i++)
            {
                if (ECATitem.GetDataTypeString((ECATitem.DataType)i) == datatype)
                    return i.ToString();
            }
            
            // Unlike the byte lookups, a match returns the enum position as a decimal string and a
            // miss returns the input unchanged.
            return datatype;
        }

    }
}
