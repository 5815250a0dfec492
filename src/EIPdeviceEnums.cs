//  CLASSIFICATION: UNCLASSIFIED

namespace IoConfigurationUtil
{
    // Values of the byte fields of EIPdevice (see the comments on its fields). The fields stay
    // bytes, and the trees and the report cast them to these enums to print them.

    /// <summary>
    /// EIPdevice.DHCPenabled.
    /// </summary>
    public enum DHCP : byte
    {
        Disabled = 0,
        Enabled = 1
    }

    /// <summary>
    /// EIPdevice.mcastAllocControl, ACDenabled, port1/port2EthLinkAdminState and DLRenabled.
    /// </summary>
    public enum Enable : byte
    {
        False = 0,
        True = 1
    }

    /// <summary>
    /// EIPdevice.port1Speed and port2Speed.
    /// </summary>
    public enum PortSpeed : byte
    {
        Mbps10 = 0,
        Mbps100 = 1
    }

    /// <summary>
    /// EIPdevice.port1Duplex and port2Duplex.
    /// </summary>
    public enum PortDuplex : byte
    {
        Half = 0,
        Full = 1
    }

    /// <summary>
    /// EIPdevice.port1AutoNeg and port2AutoNeg.
    /// </summary>
    public enum AutoNegotiation : byte
    {
        Force = 0,
        Auto = 1
    }

    /// <summary>
    /// On/off byte settings such as MBitem.regMirroring, where only 1 counts as enabled.
    /// </summary>
    public enum ToggleState : byte
    {
        Disabled = 0,
        Enabled = 1
    }
} //namespace
