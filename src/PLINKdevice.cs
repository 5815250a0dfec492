//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Identity of one POWERLINK device. Equals, the copy constructor and getConfigSize must each
    /// be updated when a field is added.
    /// </summary>
    public class PLINKdevice
    {
        public UInt32 deviceID;         // Assigned for each device
        public UInt32 vendorID;
        public UInt32 productCode;
        public UInt32 revNo;            // Revision number
        public UInt32 serialNumber;
        public string deviceName;       // 32 Max Chars
        public string hwVersion;        // 8 Max Chars
        public string swVersion;        // 8 Max Chars

        public DisplayFormat vendorIdDF;
        public DisplayFormat productCodeDF;
        public DisplayFormat revNoDF;
        public DisplayFormat serialNumberDF;

        public PLINKdevice()
        {
            this.deviceID = 1;
            this.vendorID = 0;
            this.productCode = 0;
            this.revNo = 0;
            this.serialNumber = 0;
            this.deviceName = "";
            this.hwVersion = "";
            this.swVersion = "";
            this.vendorIdDF = DisplayFormat.Decimal;
            this.productCodeDF = DisplayFormat.Decimal;
            this.revNoDF = DisplayFormat.Decimal;
            this.serialNumberDF = DisplayFormat.Decimal;
        }

        public PLINKdevice(PLINKdevice dev)
        {
            this.deviceID = dev.deviceID;
            this.vendorID = dev.vendorID;
            this.productCode = dev.productCode;
            this.revNo = dev.revNo;
            this.serialNumber = dev.serialNumber;
            this.deviceName = dev.deviceName;
            this.hwVersion = dev.hwVersion;
            this.swVersion = dev.swVersion;
            this.vendorIdDF = dev.vendorIdDF;
            this.productCodeDF = dev.productCodeDF;
            this.revNoDF = dev.revNoDF;
            this.serialNumberDF = dev.serialNumberDF;
        }

        /// <summary>
        /// Every field is compared, display formats included.
        /// </summary>
        public bool Equals(PLINKdevice dev)
        {
            if (dev == null) return false;

            if (this.deviceID == dev.deviceID &&
                this.vendorID == dev.vendorID &&
                this.productCode == dev.productCode &&
                this.revNo == dev.revNo &&
                this.serialNumber == dev.serialNumber &&
                this.deviceName == dev.deviceName &&
                this.hwVersion == dev.hwVersion &&
                this.swVersion == dev.swVersion &&
                this.vendorIdDF == dev.vendorIdDF &&
                this.productCodeDF == dev.productCodeDF &&
                this.revNoDF == dev.revNoDF &&
                this.serialNumberDF == dev.serialNumberDF)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Four UInt32 values and the string slots 32 + 8 + 8: 64. deviceID is not counted.
        /// </summary>
        public uint getConfigSize()
        {
            return (uint)(Marshal.SizeOf(this.vendorID)
                + Marshal.SizeOf(this.productCode)
                + Marshal.SizeOf(this.revNo)
                + Marshal.SizeOf(this.serialNumber)
                + 32 // deviceName
                + 8 // hwVersion
                + 8); // swVersion
        }
    }
} //namespace
