//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Settings for one PROFIBUS device. Equals, the copy constructor and getConfigSize must each
    /// be updated when a field is added.
    /// </summary>
    public class PBdevice
    {
        public UInt32 deviceID;                 // Assigned for each device
        public UInt16 identNumber;              // PROFIBUS ident number
        public UInt16 manufacturerID;           // I&M0 manufacturer ID
        public string orderID;                  // 24 Max Chars
        public string softwareRev;              // 4 Max Chars
        public UInt16 revCounter;
        public UInt16 profileID;
        public string profileSpecificType;      // 4 Max Chars, space padded in the export
        public UInt16 minSendTimeout;
        public UInt16 maxDataUnitLen;
        public string vendorName;               // 32 Max Chars
        public string HwRelease;                // 32 Max Chars
        public string SwRelease;                // 32 Max Chars
        public byte defaultAddr;                // Default station address

        public DisplayFormat identNumberDF;
        public DisplayFormat manufacturerIdDF;
        public DisplayFormat revCounterDF;
        public DisplayFormat profileIdDF;
        public DisplayFormat minSendTimeoutDF;
        public DisplayFormat maxDataUnitLenDF;
        public DisplayFormat defaultAddrDF;

        #region Public methods

        public PBdevice()
        {
            this.deviceID = 1;
            this.identNumber = 0;
            this.manufacturerID = 0;
            this.orderID = "";
            this.softwareRev = "";
            this.revCounter = 0;
            this.profileID = 0;
            this.profileSpecificType = "";
            this.minSendTimeout = 0;
            this.maxDataUnitLen = 0;
            this.vendorName = "";
            this.HwRelease = "";
            this.SwRelease = "";
            this.defaultAddr = 0;

            this.identNumberDF = DisplayFormat.Decimal;
            this.manufacturerIdDF = DisplayFormat.Decimal;
            this.revCounterDF = DisplayFormat.Decimal;
            this.profileIdDF = DisplayFormat.Decimal;
            this.minSendTimeoutDF = DisplayFormat.Decimal;
            this.maxDataUnitLenDF = DisplayFormat.Decimal;
            this.defaultAddrDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// Field-by-field copy. Strings are immutable, so sharing their references keeps the copy
        /// independent.
        /// </summary>
        public PBdevice(PBdevice dev)
        {
            this.deviceID = dev.deviceID;
            this.identNumber = dev.identNumber;
            this.manufacturerID = dev.manufacturerID;
            this.orderID = dev.orderID;
            this.softwareRev = dev.softwareRev;
            this.revCounter = dev.revCounter;
            this.profileID = dev.profileID;
            this.profileSpecificType = dev.profileSpecificType;
            this.minSendTimeout = dev.minSendTimeout;
            this.maxDataUnitLen = dev.maxDataUnitLen;
            this.vendorName = dev.vendorName;
            this.HwRelease = dev.HwRelease;
            this.SwRelease = dev.SwRelease;
            this.defaultAddr = dev.defaultAddr;

            this.identNumberDF = dev.identNumberDF;
            this.manufacturerIdDF = dev.manufacturerIdDF;
            this.revCounterDF = dev.revCounterDF;
            this.profileIdDF = dev.profileIdDF;
            this.minSendTimeoutDF = dev.minSendTimeoutDF;
            this.maxDataUnitLenDF = dev.maxDataUnitLenDF;
            this.defaultAddrDF = dev.defaultAddrDF;
        }

        /// <summary>
        /// Every field is compared, display formats included.
        /// </summary>
        public bool Equals(PBdevice dev)
        {
            if (dev == null) return false;

            if (this.deviceID == dev.deviceID
                && this.identNumber == dev.identNumber
                && this.manufacturerID == dev.manufacturerID
                && this.orderID == dev.orderID
                && this.softwareRev == dev.softwareRev
                && this.revCounter == dev.revCounter
                && this.profileID == dev.profileID
                && this.profileSpecificType == dev.profileSpecificType
                && this.minSendTimeout == dev.minSendTimeout
                && this.maxDataUnitLen == dev.maxDataUnitLen
                && this.vendorName == dev.vendorName
                && this.HwRelease == dev.HwRelease
                && this.SwRelease == dev.SwRelease
                && this.defaultAddr == dev.defaultAddr
                && this.identNumberDF == dev.identNumberDF
                && this.manufacturerIdDF == dev.manufacturerIdDF
                && this.revCounterDF == dev.revCounterDF
                && this.profileIdDF == dev.profileIdDF
                && this.minSendTimeoutDF == dev.minSendTimeoutDF
                && this.maxDataUnitLenDF == dev.maxDataUnitLenDF
                && this.defaultAddrDF == dev.defaultAddrDF)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Fixed export size in bytes; deviceID is not counted. Strings take their full slots, and
        /// the default address is followed by 2 padding bytes and the device station byte: 144.
        /// </summary>
        public uint getConfigSize()
        {
            return (uint)(Marshal.SizeOf(this.identNumber)
                + Marshal.SizeOf(this.manufacturerID)
                + 24 // orderID
                + 4 // softwareRev
                + Marshal.SizeOf(this.revCounter)
                + Marshal.SizeOf(this.profileID)
                + 4 // profileSpecificType
                + Marshal.SizeOf(this.minSendTimeout)
                + Marshal.SizeOf(this.maxDataUnitLen)
                + 32 // vendorName
                + 32 // HwRelease
                + 32 // SwRelease
                + Marshal.SizeOf(this.defaultAddr)
                + 2 // null
                + 1); // device station
        }
    }
} //namespace
