//  CLASSIFICATION: UNCLASSIFIED
using System;
using System.Runtime.InteropServices;

namespace IoConfigurationUtil
{
    /// <summary>
    /// EIPdevice holds the settings of one EtherNet/IP device: identity, addressing, multicast,
    /// port and DLR settings, and display formats. It offers a copy constructor, field-by-field
    /// Equals, and a fixed configuration size.
    /// </summary>
    public class EIPdevice
    {
        /// <summary>
        /// This version constant is not read by any code in this class.
        /// </summary>
        public const byte EIP_DEVICE_VERSION = 2;
        public const int MAX_MCAST_ADDRS = 16;
        /// <summary>
        /// The three string length limits are also the fixed byte widths that getConfigSize
        /// reserves for productName, domainName and hostname, whatever the strings' actual lengths.
        /// </summary>
        public const int MAX_PRODUCT_NAME_LEN = 33;
        public const int MAX_DOMAIN_NAME_LEN = 49;
        public const int MAX_HOSTNAME_LEN = 65;
        public const int MIN_VENDOR_ID = 1;
        public const int MIN_PRODUCT_CODE = 1;
        public const int MIN_MAJ_REV = 1;
        public const int MAX_MAJ_REV = 128;
        public const int MIN_MIN_REV = 1;
        public const int MAX_MIN_REV = 999;
        public const int MIN_MCAST_TTL = 1;
        /// <summary>
        /// 0xFFFF in extID means no extension is linked. The default constructor uses it, so a new
        /// device has no extension.
        /// </summary>
        public const UInt16 NO_EXT_LINKED = 0xFFFF;

        public UInt32 deviceID;                 // Assigned for each device
        public UInt16 vendorID;                 // Unique identifier for device manufacturer
        public UInt16 deviceType;               // Device category, where PLC = 0
        public UInt16 productCode;              // Unique identifier for a specific device (product) within a vendor ID
        public UInt16 majRev;                   // Product version
        public UInt16 minRev;                   // Product revision - INDEXED PER PRODUCT CODE
        public string productName;              // 33 Max Chars
        public byte DHCPenabled;                // Boolean value - 1 = enabled
        public UInt32 IPaddr;                   // Unsigned long, bit shift 24
        public UInt32 subnetMask;               // Unsigned long, bit shift 24
        public UInt32 gatewayAddr;              // Unsigned long, bit shift 24
        public UInt32 DNS1Addr;                 // Unsigned long, bit shift 24
        public UInt32 DNS2Addr;                 // Unsigned long, bit shift 24
        public string domainName;               // 49 Max Chars
        public string hostname;                 // 65 Max Chars
        public byte mcastTTL;                   // Multicast time to live - Values must be in (0,255]
        public byte mcastAllocControl;          // Boolean value - 1 = Static, 2 = Dynamic
                                                // Static mode uses specified number and start IP
                                                // Dynamic mode uses as many as necessary
        public UInt16 maxMcastAddrs;            // Used when mcastAllocControl = 0 - number of multicast addresses to use starting at start IP
        public UInt32 mcastStartAddr;           // Used when mcastAllocControl = 0 - starting multicast IP address to use
        public byte ACDenabled;                 // Boolean value - 1 = enabled
        public byte port1Speed;                 // 0 = 10 MBPS, 1 = 100 MBPS
        public byte port1Duplex;                // 1 = full duplex, 0 = half duplex
        public byte port1AutoNeg;               // 1 = enabled, 0 = disabled
        public byte port1EthLinkAdminState;     // 1 = enabled / on, 0 = disabled / off
        public byte port2Speed;                 // 0 = 10 MBPS, 1 = 100 MBPS
        public byte port2Duplex;                // 1 = full duplex, 0 = half duplex
        public byte port2AutoNeg;               // 1 = enabled, 0 = disabled
        public byte port2EthLinkAdminState;     // 1 = enabled / on, 0 = disabled / off
        public byte DLRenabled;                 // 1 = enabled, 0 = disabled
        public UInt16 extID;                    // 0xFFFF = no extension device

        public DisplayFormat vendorIdDF;
        public DisplayFormat deviceTypeDF;
        public DisplayFormat productCodeDF;
        public DisplayFormat majRevDF;
        public DisplayFormat minRevDF;
        public DisplayFormat mcastTtlDF;
        public DisplayFormat maxMcastAddrsDF;

        #region Public methods

        /// <summary>
        /// The defaults give a complete device record. A caller is expected to overwrite deviceID,
        /// because every new device starts with deviceID 1.
        /// </summary>
        public EIPdevice()
        {
            this.deviceID = 1;
            this.vendorID = 1060;
            this.deviceType = 12;
            this.productCode = 1;
            this.majRev = 1;
            this.minRev = 1;
            this.productName = "Test Product";
            // The enum values are cast to byte to match the byte-typed fields.
            this.DHCPenabled = (byte)DHCP.Enabled;
            this.IPaddr = 1662363840;
            this.subnetMask = 16777215;
            this.gatewayAddr = 0;
            this.DNS1Addr = 0;
            this.DNS2Addr = 0;
            this.domainName = "domain";
            this.hostname = "hostname";
            this.mcastTTL = 1;
            // A new device starts with mcastAllocControl 0 and maxMcastAddrs at MAX_MCAST_ADDRS
            // (16).
            this.mcastAllocControl = 0; // 0 = static
            this.maxMcastAddrs = MAX_MCAST_ADDRS;
            this.mcastStartAddr = 114927;
            this.ACDenabled = (byte)Enable.True;
            this.port1Speed = (byte)PortSpeed.Mbps100;
            this.port2Speed = (byte)PortSpeed.Mbps100;
            this.port1Duplex = (byte)PortDuplex.Full;
            this.port2Duplex = (byte)PortDuplex.Full;
            this.port1AutoNeg = (byte)AutoNegotiation.Auto;
            this.port2AutoNeg = (byte)AutoNegotiation.Auto;
            this.port1EthLinkAdminState = (byte)Enable.True;
            this.port2EthLinkAdminState = (byte)Enable.True;
            this.DLRenabled = (byte)Enable.False;
            // extID starts as NO_EXT_LINKED, so no extension entry is tied to a new device.
            this.extID = NO_EXT_LINKED;

            // Every display format starts as Decimal. Equals compares them, so changing only a
            // display format makes two devices unequal.
            this.vendorIdDF = DisplayFormat.Decimal;
            this.deviceTypeDF = DisplayFormat.Decimal;
            this.productCodeDF = DisplayFormat.Decimal;
            this.majRevDF = DisplayFormat.Decimal;
            this.minRevDF = DisplayFormat.Decimal;
            this.mcastTtlDF = DisplayFormat.Decimal;
            this.maxMcastAddrsDF = DisplayFormat.Decimal;
        }

        /// <summary>
        /// The copy constructor copies every field, including the display formats. The string
        /// fields share the source's immutable string instances, so assigning a new string to the
        /// copy does not change the source. Passing null throws a NullReferenceException.
        /// </summary>
        public EIPdevice(EIPdevice dev)
        {
            this.deviceID = dev.deviceID;
            this.vendorID = dev.vendorID;
            this.deviceType = dev.deviceType;
            this.productCode = dev.productCode;
            this.majRev = dev.majRev;
            this.minRev = dev.minRev;
            this.productName = dev.productName;
            this.DHCPenabled = dev.DHCPenabled;
            this.IPaddr = dev.IPaddr;
            this.subnetMask = dev.subnetMask;
            this.gatewayAddr = dev.gatewayAddr;
            this.DNS1Addr = dev.DNS1Addr;
            this.DNS2Addr = dev.DNS2Addr;
            this.domainName = dev.domainName;
            this.hostname = dev.hostname;
            this.mcastTTL = dev.mcastTTL;
            this.mcastAllocControl = dev.mcastAllocControl;
            this.maxMcastAddrs = dev.maxMcastAddrs;
            this.mcastStartAddr = dev.mcastStartAddr;
            this.ACDenabled = dev.ACDenabled;
            this.port1Speed = dev.port1Speed;
            this.port2Speed = dev.port2Speed;
            this.port1Duplex = dev.port1Duplex;
            this.port2Duplex = dev.port2Duplex;
            this.port1AutoNeg = dev.port1AutoNeg;
            this.port2AutoNeg = dev.port2AutoNeg;
            this.port1EthLinkAdminState = dev.port1EthLinkAdminState;
            this.port2EthLinkAdminState = dev.port2EthLinkAdminState;
            this.DLRenabled = dev.DLRenabled;
            this.extID = dev.extID;

            this.vendorIdDF = dev.vendorIdDF;
            this.deviceTypeDF = dev.deviceTypeDF;
            this.productCodeDF = dev.productCodeDF;
            this.majRevDF = dev.majRevDF;
            this.minRevDF = dev.minRevDF;
            this.mcastTtlDF = dev.mcastTtlDF;
            this.maxMcastAddrsDF = dev.maxMcastAddrsDF;
        }

        /// <summary>
        /// Equals requires every field to match, display formats included. The strings are compared
        /// with ==, which compares their contents, and two null strings count as equal.
        /// </summary>
        public bool Equals(EIPdevice dev)
        {
            if (dev == null) return false;

            // The chain uses &&, so it stops at the first field that differs.
            if (this.ACDenabled == dev.ACDenabled
                && this.deviceID == dev.deviceID
                && this.deviceType == dev.deviceType
                && this.DHCPenabled == dev.DHCPenabled
                && this.DNS1Addr == dev.DNS1Addr
                && this.DNS2Addr == dev.DNS2Addr
                && this.domainName == dev.domainName
                && this.gatewayAddr == dev.gatewayAddr
                && this.hostname == dev.hostname
                && this.IPaddr == dev.IPaddr
                && this.majRev == dev.majRev
                && this.maxMcastAddrs == dev.maxMcastAddrs
                && this.mcastAllocControl == dev.mcastAllocControl
                && this.mcastStartAddr == dev.mcastStartAddr
                && this.mcastTTL == dev.mcastTTL
                && this.minRev == dev.minRev
                && this.port1AutoNeg == dev.port1AutoNeg
                && this.port1Duplex == dev.port1Duplex
                && this.port1EthLinkAdminState == dev.port1EthLinkAdminState
                && this.port1Speed == dev.port1Speed
                && this.port2AutoNeg == dev.port2AutoNeg
                && this.port2Duplex == dev.port2Duplex
                && this.port2EthLinkAdminState == dev.port2EthLinkAdminState
                && this.port2Speed == dev.port2Speed
                && this.productCode == dev.productCode
                && this.productName == dev.productName
                && this.subnetMask == dev.subnetMask
                && this.vendorID == dev.vendorID
                && this.vendorIdDF == dev.vendorIdDF
                && this.deviceTypeDF == dev.deviceTypeDF
                && this.productCodeDF == dev.productCodeDF
                && this.majRevDF == dev.majRevDF
                && this.minRevDF == dev.minRevDF
                && this.mcastTtlDF == dev.mcastTtlDF
                && this.maxMcastAddrsDF == dev.maxMcastAddrsDF
                && this.DLRenabled == dev.DLRenabled
                && this.extID == dev.extID)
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
        /// Marshal.SizeOf measures each field's type, not its value, and the string widths are
        /// constants. The result is therefore the same for every device: 204 bytes. That is 12 for
        /// the leading 2 and five UInt16 fields, 2 for DHCPenabled and its padding byte, 20 for
        /// five addresses, 6 port bytes, 4 for the multicast TTL, allocation and count fields, 2
        /// for ACDenabled and its padding byte, 2 admin states, 4 for mcastStartAddr, 147 of string
        /// space, 3 for the last padding bytes and DLRenabled, and 2 for extID. deviceID is not
        /// part of the sum.
        /// </summary>
        public uint getConfigSize()
        {
            return (uint)(2 // null
                + Marshal.SizeOf(this.vendorID)
                + Marshal.SizeOf(this.deviceType)
                + Marshal.SizeOf(this.productCode)
                + Marshal.SizeOf(this.majRev)
                + Marshal.SizeOf(this.minRev)
                + Marshal.SizeOf(this.DHCPenabled)
                + 1 // null
                + Marshal.SizeOf(this.IPaddr)
                + Marshal.SizeOf(this.subnetMask)
                + Marshal.SizeOf(this.gatewayAddr)
                + Marshal.SizeOf(this.DNS1Addr)
                + Marshal.SizeOf(this.DNS2Addr)
                + Marshal.SizeOf(this.port1Speed)
                + Marshal.SizeOf(this.port2Speed)
                + Marshal.SizeOf(this.port1Duplex)
                + Marshal.SizeOf(this.port2Duplex)
                + Marshal.SizeOf(this.port1AutoNeg)
                + Marshal.SizeOf(this.port2AutoNeg)
                + Marshal.SizeOf(this.mcastTTL)
                + Marshal.SizeOf(this.mcastAllocControl)
                + Marshal.SizeOf(this.maxMcastAddrs)
                + Marshal.SizeOf(this.ACDenabled)
                + 1 // null
                + Marshal.SizeOf(this.port1EthLinkAdminState)
                + Marshal.SizeOf(this.port2EthLinkAdminState)
                + Marshal.SizeOf(this.mcastStartAddr)
                + MAX_PRODUCT_NAME_LEN
                + MAX_DOMAIN_NAME_LEN
                + MAX_HOSTNAME_LEN
                + 1 // null
                + Marshal.SizeOf(this.DLRenabled)
                + 1 // null
                + Marshal.SizeOf(this.extID));
        }
    }
} //namespace
//  CLASSIFICATION: UNCLASSIFIED
