/*
 * Holds the identity and configuration of one EtherCAT device: identifying numbers, name and
 * version strings, revision numbers, display formats for four numeric fields, and a fixed array of
 * 32 module profile numbers. The default constructor fills in placeholder values. The copy
 * constructor and LoadWith copy every field, writing the modules element by element so two
 * instances never share one array. Equals compares all fields, and getConfigSize computes a fixed
 * byte count for a stored layout that leaves out deviceID and the display formats.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace IoConfigurationUtil
{
    public class ECATdevice
    {
        public const int MIN_NUMBER_OF_MODULES = 1;
        /// <summary>
        /// Sizes the modules array. The copy loops read dev.modules up to this count, so a source
        /// with a shorter array throws IndexOutOfRangeException, and getConfigSize multiplies by
        /// this count.
        /// </summary>
        public const int MAX_NUMBER_OF_MODULES = 32; // Must always be this value
        /// <summary>
        /// These string limits serve only as fixed byte slots in getConfigSize. Nothing here
        /// enforces them on the string fields.
        /// </summary>
        public const int MAX_DEVICE_NAME_STR_LEN = 64;
        public const int MAX_VENDOR_NAME_STR_LEN = 64;
        public const int MAX_HW_VERSION_STR_LEN = 32;
        public const int MAX_SW_VERSION_STR_LEN = 32;
        public const int MAX_BOOTLOADER_VERSION_STR_LEN = 32;
        public const byte ECAT_DEVICE_VERSION = 1;

        public uint deviceID;
        /// <summary>
        /// Holds a ProfileType value cast to byte. Callers cast it back before passing it to
        /// GetDeviceProfileTypeString.
        /// </summary>
        public byte deviceProfile;
        public uint vendorID;
        public uint productCode;
        public string deviceName;
        public string vendorName;
        public string hwVersion;
        public string swVersion;
        public string bootloaderVersion;
        public ushort majRev;
        public ushort minRev;
        /// <summary>
        /// These four formats describe how the matching numbers are shown. Equals compares them,
        /// but getConfigSize does not count them.
        /// </summary>
        public DisplayFormat vendorIdDF;
        public DisplayFormat productCodeDF;
        public DisplayFormat majRevDF;
        public DisplayFormat minRevDF;
        /// <summary>
        /// With XmlSerializer, each array entry is written as a ProfileNumber element of type
        /// UInt16 inside the modules element.
        /// </summary>
        [XmlArrayItem(ElementName="ProfileNumber", Type=typeof(UInt16))]
        public ushort[] modules = new ushort[MAX_NUMBER_OF_MODULES];

        /// <summary>
        /// With no explicit values, ModularProfile is 0 and SemiProfile is 1, so a default
        /// deviceProfile byte of 0 means ModularProfile.
        /// </summary>
        public enum ProfileType
        {
            ModularProfile,
            SemiProfile
        }

        public ECATdevice() 
        {
            this.deviceID = 0x1;
            this.deviceProfile = (byte)ProfileType.ModularProfile;
            this.vendorID = 0x0;
            this.productCode = 0x0;
            this.deviceName = "EtherCAT Device Name";
            this.vendorName = "EtherCAT Vendor Name";
            this.hwVersion = "1.0";
            this.swVersion = "1.0";
            this.bootloaderVersion = "1.0";
            this.majRev = 0x1;
            this.minRev = 0x1;
            for (Int32 i = 0; i < MAX_NUMBER_OF_MODULES; i++)
            {
                this.modules[i] = 0x0;
            }
            vendorIdDF = DisplayFormat.Hex;
            productCodeDF = DisplayFormat.Hex;
            majRevDF = DisplayFormat.Decimal;
            minRevDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// Strings are copied by reference, which is harmless because strings are immutable. The
        /// module numbers go into this instance's own array. A null dev throws
        /// NullReferenceException.
        /// </summary>
        public ECATdevice(ECATdevice dev)
        {
            this.deviceID = dev.deviceID;
            this.deviceProfile = dev.deviceProfile;
            this.vendorID = dev.vendorID;
            this.productCode = dev.productCode;
            this.deviceName = dev.deviceName;
            this.vendorName = dev.vendorName;
            this.hwVersion = dev.hwVersion;
            this.swVersion = dev.swVersion;
            this.bootloaderVersion = dev.bootloaderVersion;
            this.majRev = dev.majRev;
            this.minRev = dev.minRev;
            for (Int32 i = 0; i < MAX_NUMBER_OF_MODULES; i++)
            {
                this.modules[i] = dev.modules[i];
            }
            this.vendorIdDF = dev.vendorIdDF;
            this.productCodeDF = dev.productCodeDF;
            this.majRevDF = dev.majRevDF;
            this.minRevDF = dev.minRevDF;
        }

        /// <summary>
        /// Any value outside the two members, such as (ProfileType)5, falls through to "Unknown".
        /// </summary>
        public static String GetDeviceProfileTypeString(ProfileType profileType)
        {
            String retVal = String.Empty;
            switch (profileType)
            {
                case ProfileType.ModularProfile:
                {
                    retVal = "Generic Modular Profile";
                    break;
                }
                case ProfileType.SemiProfile:
                {
                    retVal = "SEMI Profile";
                    break;
                }
                default:
                {
                    retVal = "Unknown";
                    break;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Overwrites this instance in place with the same fields as the copy constructor, so other
        /// code holding a reference to this object sees the new values.
        /// </summary>
        public void LoadWith(ECATdevice dev)
        {
            this.deviceID = dev.deviceID;
            this.deviceProfile = dev.deviceProfile;
            this.vendorID = dev.vendorID;
            this.productCode = dev.productCode;
            this.deviceName = dev.deviceName;
            this.vendorName = dev.vendorName;
            this.hwVersion = dev.hwVersion;
            this.swVersion = dev.swVersion;
            this.bootloaderVersion = dev.bootloaderVersion;
            this.majRev = dev.majRev;
            this.minRev = dev.minRev;
            this.vendorIdDF = dev.vendorIdDF;
            this.productCodeDF = dev.productCodeDF;
            this.majRevDF = dev.majRevDF;
            this.minRevDF = dev.minRevDF;
            for (Int32 i = 0; i < MAX_NUMBER_OF_MODULES; i++)
            {
                this.modules[i] = dev.modules[i];
            }
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals, so object.Equals, the == operator
        /// and GetHashCode still use reference semantics.
        /// </summary>
        public bool Equals(ECATdevice dev)
        {
            if (dev == null)
            {
                return false;
            }

            // String == compares by content. SequenceEqual checks length and each element in
            // order, so module lists that differ only in order are unequal.
            if (this.deviceID == dev.deviceID &&
                this.deviceProfile == dev.deviceProfile &&
                this.vendorID == dev.vendorID &&
                this.productCode == dev.productCode &&
                this.deviceName == dev.deviceName &&
                this.vendorName == dev.vendorName &&
                this.hwVersion == dev.hwVersion &&
                this.swVersion == dev.swVersion &&
                this.bootloaderVersion == dev.bootloaderVersion &&
                this.majRev == dev.majRev &&
                this.minRev == dev.minRev &&
                this.vendorIdDF == dev.vendorIdDF &&
                this.productCodeDF == dev.productCodeDF &&
                this.majRevDF == dev.majRevDF &&
                this.minRevDF == dev.minRevDF &&
                this.modules.SequenceEqual(dev.modules))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //uint deviceID - Not Saved
        //byte deviceProfile
        //uint vendorID
        //uint productCode
        //string deviceName
        //string vendorName
        //string hwVersion
        //string swVersion
        //string bootloaderVersion
        //ushort majRev
        //ushort minRev
        //ushort[] modules
        public UInt32 getConfigSize()
        {           
            // Marshal.SizeOf on the boxed primitives gives uint 4, byte 1 and ushort 2, with no
            // padding added. Example: 4 + 1 + 4 + (64+64+32+32+32) + 2 + 2 + 32*2 = 301 bytes.
            return ((UInt32)System.Runtime.InteropServices.Marshal.SizeOf(this.vendorID) +
                   (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(this.deviceProfile) +
                   (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(this.productCode) +
                   (UInt32)MAX_DEVICE_NAME_STR_LEN + (UInt32)MAX_VENDOR_NAME_STR_LEN + (UInt32)MAX_HW_VERSION_STR_LEN + (UInt32)MAX_SW_VERSION_STR_LEN + (UInt32)MAX_BOOTLOADER_VERSION_STR_LEN +
                   (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(this.majRev) +
                   (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(this.minRev) + (UInt32)MAX_NUMBER_OF_MODULES * (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(modules[0]));             
        }
    }
}
