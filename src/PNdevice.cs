//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Settings for one PROFINET device. Equals, the copy constructor and getConfigSize must each
    /// be updated when a field is added.
    /// </summary>
    public class PNdevice
    {
        public UInt32 deviceID;                 // Assigned for each device
        public UInt16 vendorID;
        public UInt16 devID;
        public UInt16 profileID;
        public UInt16 profileType;
        public UInt32 moduleID;
        public UInt32 submoduleID;
        public byte majRev;
        public byte minRev;
        public byte internalRev;
        public byte revCounter;
        public string deviceType;               // 240 Max Chars
        public string orderID;                  // 20 Max Chars
        public UInt32 enterpriseID;
        public string sysDesc;                  // 256 Max Chars
        public string internalInterfaceDesc;    // 256 Max Chars
        public string port1InterfaceDesc;       // 256 Max Chars
        public string port2InterfaceDesc;       // 256 Max Chars

        public DisplayFormat vendorIdDF;
        public DisplayFormat devIdDF;
        public DisplayFormat profileIdDF;
        public DisplayFormat profileTypeDF;
        public DisplayFormat moduleIdDF;
        public DisplayFormat submoduleIdDF;
        public DisplayFormat majRevDF;
        public DisplayFormat minRevDF;
        public DisplayFormat internalRevDF;
        public DisplayFormat revCounterDF;
        public DisplayFormat enterpriseIdDF;

        #region Public methods

        public PNdevice()
        {
            this.deviceID = 1;
            this.vendorID = 0;
            this.devID = 0;
            this.profileID = 0;
            this.profileType = 0;
            this.moduleID = 0;
            this.submoduleID = 0;
            this.majRev = 0;
            this.minRev = 0;
            this.internalRev = 0;
            this.revCounter = 0;
            this.deviceType = "";
            this.orderID = "";
            this.enterpriseID = 0;
            this.sysDesc = "";
            this.internalInterfaceDesc = "";
            this.port1InterfaceDesc = "";
            this.port2InterfaceDesc = "";

            this.vendorIdDF = DisplayFormat.Decimal;
            this.devIdDF = DisplayFormat.Decimal;
            this.profileIdDF = DisplayFormat.Decimal;
            this.profileTypeDF = DisplayFormat.Decimal;
            this.moduleIdDF = DisplayFormat.Decimal;
            this.submoduleIdDF = DisplayFormat.Decimal;
            this.majRevDF = DisplayFormat.Decimal;
            this.minRevDF = DisplayFormat.Decimal;
            this.internalRevDF = DisplayFormat.Decimal;
            this.revCounterDF = DisplayFormat.Decimal;
            this.enterpriseIdDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// Field-by-field copy. Strings are immutable, so sharing their references keeps the copy
        /// independent.
        /// </summary>
        public PNdevice(PNdevice dev)
        {
            this.deviceID = dev.deviceID;
            this.vendorID = dev.vendorID;
            this.devID = dev.devID;
            this.profileID = dev.profileID;
            this.profileType = dev.profileType;
            this.moduleID = dev.moduleID;
            this.submoduleID = dev.submoduleID;
            this.majRev = dev.majRev;
            this.minRev = dev.minRev;
            this.internalRev = dev.internalRev;
            this.revCounter = dev.revCounter;
            this.deviceType = dev.deviceType;
            this.orderID = dev.orderID;
            this.enterpriseID = dev.enterpriseID;
            this.sysDesc = dev.sysDesc;
            this.internalInterfaceDesc = dev.internalInterfaceDesc;
            this.port1InterfaceDesc = dev.port1InterfaceDesc;
            this.port2InterfaceDesc = dev.port2InterfaceDesc;

            this.vendorIdDF = dev.vendorIdDF;
            this.devIdDF = dev.devIdDF;
            this.profileIdDF = dev.profileIdDF;
            this.profileTypeDF = dev.profileTypeDF;
            this.moduleIdDF = dev.moduleIdDF;
            this.submoduleIdDF = dev.submoduleIdDF;
            this.majRevDF = dev.majRevDF;
            this.minRevDF = dev.minRevDF;
            this.internalRevDF = dev.internalRevDF;
            this.revCounterDF = dev.revCounterDF;
            this.enterpriseIdDF = dev.enterpriseIdDF;
        }

        /// <summary>
        /// Every field is compared, display formats included.
        /// </summary>
        public bool Equals(PNdevice dev)
        {
            if (dev == null) return false;

            if (this.deviceID == dev.deviceID
                && this.vendorID == dev.vendorID
                && this.devID == dev.devID
                && this.profileID == dev.profileID
                && this.profileType == dev.profileType
                && this.moduleID == dev.moduleID
                && this.submoduleID == dev.submoduleID
                && this.majRev == dev.majRev
                && this.minRev == dev.minRev
                && this.internalRev == dev.internalRev
                && this.revCounter == dev.revCounter
                && this.deviceType == dev.deviceType
                && this.orderID == dev.orderID
                && this.enterpriseID == dev.enterpriseID
                && this.sysDesc == dev.sysDesc
                && this.internalInterfaceDesc == dev.internalInterfaceDesc
                && this.port1InterfaceDesc == dev.port1InterfaceDesc
                && this.port2InterfaceDesc == dev.port2InterfaceDesc
                && this.vendorIdDF == dev.vendorIdDF
                && this.devIdDF == dev.devIdDF
                && this.profileIdDF == dev.profileIdDF
                && this.profileTypeDF == dev.profileTypeDF
                && this.moduleIdDF == dev.moduleIdDF
                && this.submoduleIdDF == dev.submoduleIdDF
                && this.majRevDF == dev.majRevDF
                && this.minRevDF == dev.minRevDF
                && this.internalRevDF == dev.internalRevDF
                && this.revCounterDF == dev.revCounterDF
                && this.enterpriseIdDF == dev.enterpriseIdDF)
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
        /// Fixed export size in bytes; deviceID is not counted. Strings take their full slots:
        /// 24 for the numbers before the strings, 260 for device type and order ID, 4 for the
        /// enterprise ID and 1024 for the four descriptions, 1308 in all.
        /// </summary>
        public uint getConfigSize()
        {
            return (uint)(Marshal.SizeOf(this.vendorID)
                + Marshal.SizeOf(this.devID)
                + Marshal.SizeOf(this.profileID)
                + Marshal.SizeOf(this.profileType)
                + Marshal.SizeOf(this.moduleID)
                + Marshal.SizeOf(this.submoduleID)
                + Marshal.SizeOf(this.majRev)
                + Marshal.SizeOf(this.minRev)
                + Marshal.SizeOf(this.internalRev)
                + Marshal.SizeOf(this.revCounter)
                + 240 // deviceType
                + 20 // orderID
                + Marshal.SizeOf(this.enterpriseID)
                + 256 // sysDesc
                + 256 // internalInterfaceDesc
                + 256 // port1InterfaceDesc
                + 256); // port2InterfaceDesc
        }
    }
} //namespace
