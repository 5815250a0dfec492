/*
 * Edits an EtherNet/IP device record and returns the edited working copy, dev, to the opener when
 * the dialog closes with OK. Each text box's TextChanged handler parses and range-checks its text.
 * It writes an accepted value into dev, marks a rejected one with a red background and an
 * ErrorProvider message, and records the outcome in its own OK flag. Combo handlers copy their
 * index into dev. A worker thread started on Load polls the flags every 50 ms and enables Commit
 * through Control.Invoke only while all are true. FormClosing compares dev with the oldDev
 * baseline, asks before discarding changes, then aborts the worker.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class EIPdeviceForm : Form
    {
        /// <summary>
        /// The opener. It supplies findEIPdevice for the duplicate device ID lookup, TryStrParse
        /// for every numeric box except the device ID, and db.defEIPdev for LoadDefaultBut_Click.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Working copy that every handler writes into through this field. LoadDefaultBut_Click
        /// replaces it with a new object, so a reference taken before that click no longer sees the
        /// edits that follow.
        /// </summary>
        public EIPdevice dev;
        /// <summary>
        /// Baseline for the unsaved-changes prompt in FormClosing. In Edit mode it also holds the
        /// ID a device may keep without failing the duplicate check. Only CommitBut_Click changes
        /// it after the constructor, by pointing it at dev.
        /// </summary>
        private EIPdevice oldDev;
        /// <summary>
        /// Selects the title and Commit text in the constructor. In DeviceIdTB_TextChanged it
        /// decides whether a device ID found in the database is an error.
        /// </summary>
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        /// <summary>
        /// TBokColor and TBerrorColor are the two backgrounds a text box can get from its handler.
        /// Each failing path sets the error color together with an ErrorProvider message and a
        /// false flag.
        /// </summary>
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool deviceIDok;
        /// <summary>
        /// The flags start false, and only their own box's handler changes them. They are written
        /// on the UI thread and read by validate on the worker thread, so a box whose handler has
        /// never accepted its text keeps Commit disabled.
        /// </summary>
        bool vendorIDok;
        bool deviceTypeOK;
        bool productCodeOK;
        bool majRevOK;
        bool minRevOK;
        bool productNameOK;
        bool ipAddrOK;
        bool subnetMaskOK;
        bool gatewayAddrOK;
        bool dns1AddrOK;
        bool dns2AddrOK;
        bool domainNameOK;
        bool hostnameOK;
        bool mcastTtlOK;
        bool maxMcastAddrsOK;
        bool mcastStartAddrOK;
        /// <summary>
        /// Worker that runs validate. It is built in the constructor, started in
        /// EIPdeviceForm_Load, and aborted in EIPdeviceForm_FormClosing when a close goes ahead.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider DeviceIdEP;
        private ErrorProvider VendorIdEP;
        private ErrorProvider DeviceTypeEP;
        private ErrorProvider ProductCodeEP;
        private ErrorProvider MajRevEP;
        private ErrorProvider MinRevEP;
        private ErrorProvider ProductNameEP;
        private ErrorProvider IpAddrEP;
        private ErrorProvider SubnetMaskEP;
        private ErrorProvider GatewayAddrEP;
        private ErrorProvider Dns1AddrEP;
        private ErrorProvider Dns2AddrEP;
        private ErrorProvider DomainNameEP;
        private ErrorProvider HostnameEP;
        private ErrorProvider McastTtlEP;
        private ErrorProvider MaxMcastAddrsEP;
        private ErrorProvider McastStartAddrEP;

        /// <summary>
        /// Makes two separate EIPdevice copies from device: the handlers edit dev while oldDev
        /// stays as opened. Field values reach the controls last, after the lists, providers and
        /// captions are ready. The worker thread is created here but not started until Load.
        /// </summary>
        public EIPdeviceForm(DialogMode mode, EIPdevice device, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // dev is the working object the handlers edit; oldDev is the baseline for the
            // unsaved-changes check and the device ID check.
            dev = new EIPdevice(device); // create copy of the device
            oldDev = new EIPdevice(device);
            this.mode = mode;       // working mode - add / edit / default
            // Items must be added before populateControls sets each SelectedIndex.
            InitControls();         // setup dropdown menu control lists etc.
            // Must run before populateControls. An empty or rejected value from device makes a
            // handler call SetError on its provider, and a provider not yet created would throw
            // NullReferenceException there.
            InitErrorProviders();   // setup error providers

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add EtherNet/IP Device";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit EtherNet/IP Device";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default EtherNet/IP Device";
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }
            // Each assignment in populateControls raises the control's validation handler, which
            // sets its OK flag and writes the parsed value back into dev.
            populateControls(dev);   // populate the controls with the values of the given EIPdevice object

            // configure threads - we validate continuously to determine commit button state
            Validater = new System.Threading.Thread(validate);
        }

        /// <summary>
        /// Labels are chosen by comparing with one member, so any other member of the enum gets the
        /// other label; e.g. every PortSpeed member other than Mbps100 reads "10 Mbps".
        /// Enum.GetValues lists members in order of value, so index and value agree only while each
        /// enum runs 0, 1, and so on with no gaps.
        /// </summary>
        private void InitControls()
        {
            // Each list holds its enum's values in order, so a combo index equals the stored
            // byte. The texts are those of the device tree.
            foreach (DHCP v in Enum.GetValues(typeof(DHCP)))
                DhcpCB.Items.Add(v == DHCP.Enabled ? "Enabled" : "Disabled");

            // One label per Enable member serves five combos, so AcdCB, McastAllocCB, both link
            // combos and DlrCB all store the same index-to-value mapping.
            foreach (Enable v in Enum.GetValues(typeof(Enable)))
            {
                string s = (v == Enable.True) ? "Enabled" : "Disabled";
                AcdCB.Items.Add(s);
                McastAllocCB.Items.Add(s);
                Port1LinkCB.Items.Add(s);
                Port2LinkCB.Items.Add(s);
                DlrCB.Items.Add(s);
            }

            // Both ports get identical lists, so a port 1 index and a port 2 index mean the same
            // speed.
            foreach (PortSpeed v in Enum.GetValues(typeof(PortSpeed)))
            {
                string s = (v == PortSpeed.Mbps100) ? "100 Mbps" : "10 Mbps";
                Port1SpeedCB.Items.Add(s);
                Port2SpeedCB.Items.Add(s);
            }

            // Any PortDuplex member other than Full is labelled Half.
            foreach (PortDuplex v in Enum.GetValues(typeof(PortDuplex)))
            {
                string s = (v == PortDuplex.Full) ? "Full" : "Half";
                Port1DuplexCB.Items.Add(s);
                Port2DuplexCB.Items.Add(s);
            }

            // Any AutoNegotiation member other than Auto is labelled Force.
            foreach (AutoNegotiation v in Enum.GetValues(typeof(AutoNegotiation)))
            {
                string s = (v == AutoNegotiation.Auto) ? "Auto" : "Force";
                Port1AutoNegCB.Items.Add(s);
                Port2AutoNegCB.Items.Add(s);
            }
        }

        /// <summary>
        /// Both callers pass the form's own dev. This matters because the handlers raised here
        /// write into the dev field, not into this parameter. Text boxes get text, which runs their
        /// checks; combos get a stored byte as SelectedIndex.
        /// </summary>
        private void populateControls(EIPdevice dev)
        {
            // fill controls with values
            DeviceIdTB.Text = dev.deviceID.ToString();

            // X2 gives at least two hex digits and never cuts digits off: vendor ID 1 shows as
            // 0x01 and 6699 as 0x1A2B. The DF field holds what TryStrParse reported on the last
            // parse, so each number comes back in that form.
            if (dev.vendorIdDF == DisplayFormat.Hex)
                VendorIdTB.Text = String.Format("0x{0:X2}", dev.vendorID); // hex
            else
                VendorIdTB.Text = dev.vendorID.ToString(); // decimal

            if (dev.deviceTypeDF == DisplayFormat.Hex)
                DeviceTypeTB.Text = String.Format("0x{0:X2}", dev.deviceType); // hex
            else
                DeviceTypeTB.Text = dev.deviceType.ToString(); // decimal

            if (dev.productCodeDF == DisplayFormat.Hex)
                ProductCodeTB.Text = String.Format("0x{0:X2}", dev.productCode); // hex
            else
                ProductCodeTB.Text = dev.productCode.ToString(); // decimal

            if (dev.majRevDF == DisplayFormat.Hex)
                MajRevTB.Text = String.Format("0x{0:X2}", dev.majRev); // hex
            else
                MajRevTB.Text = dev.majRev.ToString(); // decimal

            if (dev.minRevDF == DisplayFormat.Hex)
                MinRevTB.Text = String.Format("0x{0:X2}", dev.minRev); // hex
            else
                MinRevTB.Text = dev.minRev.ToString(); // decimal

            // An empty stored name fails the handler's empty check and leaves productNameOK false
            // until the user types one.
            ProductNameTB.Text = dev.productName;

            // The exporter writes each address uint little-endian, so its low byte is the first
            // octet; IPAddress(long) reads the value the same way.
            DhcpCB.SelectedIndex = dev.DHCPenabled;
            AcdCB.SelectedIndex = dev.ACDenabled;
            IpAddrTB.Text = new IPAddress(dev.IPaddr).ToString();
            SubnetMaskTB.Text = new IPAddress(dev.subnetMask).ToString();
            GatewayAddrTB.Text = new IPAddress(dev.gatewayAddr).ToString();
            Dns1AddrTB.Text = new IPAddress(dev.DNS1Addr).ToString();
            Dns2AddrTB.Text = new IPAddress(dev.DNS2Addr).ToString();
            // Strings go straight into the boxes, and the handlers then apply the non-empty and
            // length rules. A stored name longer than its limit therefore shows as an error on
            // open.
            DomainNameTB.Text = dev.domainName;
            HostnameTB.Text = dev.hostname;

            if (dev.mcastTtlDF == DisplayFormat.Hex)
                McastTtlTB.Text = String.Format("0x{0:X2}", dev.mcastTTL); // hex
            else
                McastTtlTB.Text = dev.mcastTTL.ToString(); // decimal

            McastAllocCB.SelectedIndex = dev.mcastAllocControl;

            if (dev.maxMcastAddrsDF == DisplayFormat.Hex)
                MaxMcastAddrsTB.Text = String.Format("0x{0:X2}", dev.maxMcastAddrs); // hex
            else
                MaxMcastAddrsTB.Text = dev.maxMcastAddrs.ToString(); // decimal

            // Converted to text the same way as the IP settings above.
            McastStartAddrTB.Text = new IPAddress(dev.mcastStartAddr).ToString();

            // SelectedIndex throws ArgumentOutOfRangeException for a stored byte equal to or above
            // its combo's item count. When the index changes, the combo's SelectedIndexChanged
            // handler copies the same byte back into dev.
            Port1SpeedCB.SelectedIndex = dev.port1Speed;
            Port2SpeedCB.SelectedIndex = dev.port2Speed;
            Port1DuplexCB.SelectedIndex = dev.port1Duplex;
            Port2DuplexCB.SelectedIndex = dev.port2Duplex;
            Port1AutoNegCB.SelectedIndex = dev.port1AutoNeg;
            Port2AutoNegCB.SelectedIndex = dev.port2AutoNeg;
            Port1LinkCB.SelectedIndex = dev.port1EthLinkAdminState;
            Port2LinkCB.SelectedIndex = dev.port2EthLinkAdminState;
            DlrCB.SelectedIndex = dev.DLRenabled;
        }

        /// <summary>
        /// Gives each text box its own provider, so the Clear call in one handler removes that
        /// box's icon and no other. All providers share NeverBlink and a middle-right icon;
        /// alignment is set per control, hence the repeated calls.
        /// </summary>
        private void InitErrorProviders()
        {
            // common to all error providers
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            DeviceIdEP = new ErrorProvider();
            DeviceIdEP.SetIconAlignment(DeviceIdTB, iconAlignment);
            DeviceIdEP.BlinkStyle = blinkStyle;

            VendorIdEP = new ErrorProvider();
            VendorIdEP.SetIconAlignment(VendorIdTB, iconAlignment);
            VendorIdEP.BlinkStyle = blinkStyle;

            DeviceTypeEP = new ErrorProvider();
            DeviceTypeEP.SetIconAlignment(DeviceTypeTB, iconAlignment);
            DeviceTypeEP.BlinkStyle = blinkStyle;

            ProductCodeEP = new ErrorProvider();
            ProductCodeEP.SetIconAlignment(ProductCodeTB, iconAlignment);
            ProductCodeEP.BlinkStyle = blinkStyle;

            MajRevEP = new ErrorProvider();
            MajRevEP.SetIconAlignment(MajRevTB, iconAlignment);
            MajRevEP.BlinkStyle = blinkStyle;

            MinRevEP = new ErrorProvider();
            MinRevEP.SetIconAlignment(MinRevTB, iconAlignment);
            MinRevEP.BlinkStyle = blinkStyle;

            ProductNameEP = new ErrorProvider();
            ProductNameEP.SetIconAlignment(ProductNameTB, iconAlignment);
            ProductNameEP.BlinkStyle = blinkStyle;

            IpAddrEP = new ErrorProvider();
            IpAddrEP.SetIconAlignment(IpAddrTB, iconAlignment);
            IpAddrEP.BlinkStyle = blinkStyle;

            SubnetMaskEP = new ErrorProvider();
            SubnetMaskEP.SetIconAlignment(SubnetMaskTB, iconAlignment);
            SubnetMaskEP.BlinkStyle = blinkStyle;

            GatewayAddrEP = new ErrorProvider();
            GatewayAddrEP.SetIconAlignment(GatewayAddrTB, iconAlignment);
            GatewayAddrEP.BlinkStyle = blinkStyle;

            Dns1AddrEP = new ErrorProvider();
            Dns1AddrEP.SetIconAlignment(Dns1AddrTB, iconAlignment);
            Dns1AddrEP.BlinkStyle = blinkStyle;

            Dns2AddrEP = new ErrorProvider();
            Dns2AddrEP.SetIconAlignment(Dns2AddrTB, iconAlignment);
            Dns2AddrEP.BlinkStyle = blinkStyle;

            DomainNameEP = new ErrorProvider();
            DomainNameEP.SetIconAlignment(DomainNameTB, iconAlignment);
            DomainNameEP.BlinkStyle = blinkStyle;

            HostnameEP = new ErrorProvider();
            HostnameEP.SetIconAlignment(HostnameTB, iconAlignment);
            HostnameEP.BlinkStyle = blinkStyle;

            McastTtlEP = new ErrorProvider();
            McastTtlEP.SetIconAlignment(McastTtlTB, iconAlignment);
            McastTtlEP.BlinkStyle = blinkStyle;

            MaxMcastAddrsEP = new ErrorProvider();
            MaxMcastAddrsEP.SetIconAlignment(MaxMcastAddrsTB, iconAlignment);
            MaxMcastAddrsEP.BlinkStyle = blinkStyle;

            McastStartAddrEP = new ErrorProvider();
            McastStartAddrEP.SetIconAlignment(McastStartAddrTB, iconAlignment);
            McastStartAddrEP.BlinkStyle = blinkStyle;
        }

        /// <summary>
        /// Worker loop with no exit of its own; FormClosing ends it with Abort. It reads the flags
        /// on the worker thread and hands each button change to the UI thread, because controls may
        /// only be touched from the thread that created them.
        /// </summary>
        private void validate()
        {
            // Invoke blocks until the UI thread has run the delegate, so each pass waits on the
            // UI. The state is posted on every pass even when unchanged, at most 20 times a second
            // given the 50 ms sleep.
            while (true)
            {
                // Commit is enabled only when every field flag is true.
                if (deviceIDok && vendorIDok && deviceTypeOK && productCodeOK && majRevOK && minRevOK && productNameOK &&
                    ipAddrOK && subnetMaskOK && gatewayAddrOK && dns1AddrOK && dns2AddrOK && domainNameOK && hostnameOK &&
                    mcastTtlOK && maxMcastAddrsOK && mcastStartAddrOK)
                {
                    // invoke a cross-thread call off the UI thread...
                    CommitBut.Invoke(new MethodInvoker(() =>
                    {
                        CommitBut.Enabled = true;
                    }));
                }
                else
                {
                    // invoke a cross-thread call off the UI thread...
                    CommitBut.Invoke(new MethodInvoker(() =>
                    {
                        CommitBut.Enabled = false;
                    }));
                }
                // A flag change reaches the button within one sleep plus one Invoke wait.
                System.Threading.Thread.Sleep(50);  // don't hammer the UI thread...
            }
        }

        /// <summary>
        /// Reads a dotted IPv4 address into the uint the device stores: the first octet goes into
        /// the low byte, the order in which the exporter writes it.
        /// </summary>
        private bool TryParseIPv4(string text, out UInt32 value)
        {
            IPAddress addr;
            value = 0;
            // Exactly four parts: IPAddress.TryParse also takes short forms such as "10.1".
            if (text.Split('.').Length != 4 || !IPAddress.TryParse(text, out addr) || addr.AddressFamily != AddressFamily.InterNetwork)
                return false;
            value = BitConverter.ToUInt32(addr.GetAddressBytes(), 0);
            return true;
        }

        /// <summary>
        /// Validates an address box and stores it in field; a missing or wrong address marks the
        /// box with its message and leaves field as it was.
        /// </summary>
        private bool checkAddress(TextBox box, ErrorProvider ep, string missing, string invalid, ref UInt32 field)
        {
            // Empty text is tested first so the message can tell a missing address from a
            // malformed one; TryParseIPv4 would reject both alike.
            UInt32 addr;
            if (box.Text == string.Empty || !TryParseIPv4(box.Text, out addr))
            {
                box.BackColor = TBerrorColor;
                ep.SetError(box, box.Text == string.Empty ? missing : invalid);
                return false;
            }
            field = addr;
            box.BackColor = TBokColor;
            // Clear drops every error this provider shows, which is only this box's because each
            // provider serves one box.
            ep.Clear();
            return true;
        }

        #region CONTROL_VALIDATION_HANDLERS

        /// <summary>
        /// Does no checking of its own: it relies on the worker having disabled the button while
        /// any flag was false. The state the worker last posted can lag a flag change by one
        /// polling pass.
        /// </summary>
        private void CommitBut_Click(object sender, EventArgs e)
        {
            // The baseline now refers to the working object, so the unsaved-changes check in
            // FormClosing does not interrupt the close.
            oldDev = dev; // commit the current device
            // CommitBut has DialogResult.OK in the designer, so the dialog returns OK and the
            // opener can read dev.
            this.Close();   // close form and return DialogResult.OK
        }

        /// <summary>
        /// Checks in order: empty, decimal UInt32, then duplicate; the first failure sets its
        /// message and returns. UInt32.TryParse writes straight into dev.deviceID and sets it to 0
        /// when the text fails, e.g. "12a" or "0x10". deviceIDok going false keeps that 0 from
        /// Commit. SetDefault mode skips the duplicate lookup.
        /// </summary>
        private void DeviceIdTB_TextChanged(object sender, EventArgs e)
        {
            // check to see if a device ID has been specified
            if (DeviceIdTB.Text == string.Empty)
            {
                DeviceIdTB.BackColor = TBerrorColor;
                DeviceIdEP.SetError(DeviceIdTB, "A device ID must be specified");
                deviceIDok = false;
                return;    // no device Id - error
            }

            // check the device ID is valid
            if (!UInt32.TryParse(DeviceIdTB.Text, out dev.deviceID))
            {
                DeviceIdTB.BackColor = TBerrorColor;
                DeviceIdEP.SetError(DeviceIdTB, "Invalid device ID");
                deviceIDok = false;
                return;    // device Id string not a valid decimal number
            }

            // is device already in database?
            if (mode != DialogMode.SetDefault)
            {
                // Add always checks for a duplicate. Edit checks only when the ID differs from the
                // one at open, so a device keeps its own ID without colliding with itself.
                if ((mode == DialogMode.Add) || ((mode == DialogMode.Edit) && (dev.deviceID != oldDev.deviceID)))
                {
                    // A result of 0 or more counts as found. Edit example: a device opened with ID
                    // 5 and retyped as 6 while 6 is in the database gets this error; typing 5
                    // again skips the lookup and passes.
                    if (mainForm.findEIPdevice(dev.deviceID) >= 0)
                    {
                        DeviceIdTB.BackColor = TBerrorColor;
                        DeviceIdEP.SetError(DeviceIdTB, "A device with this ID already exists in the database. Please choose a different device ID.");
                        deviceIDok = false;
                        return;    // device Id exists in the database already.....
                    }
                }
            }

            DeviceIdTB.BackColor = TBokColor;
            DeviceIdEP.Clear();
            deviceIDok = true;
        }

        /// <summary>
        /// Follows the pattern shared by the numeric boxes: an empty check, TryStrParse for the
        /// field's own type, a switch that turns each failure into a message, and a model limit on
        /// Success. Each case except an accepted Success breaks to the error tail at the end of the
        /// method.
        /// </summary>
        private void VendorIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid vendor ID";
            string rangeStr = "Vendor ID must be between " + EIPdevice.MIN_VENDOR_ID.ToString() + " and " + UInt16.MaxValue.ToString();

            // check to see if a vendor ID has been specified
            if (VendorIdTB.Text == string.Empty)
            {
                VendorIdTB.BackColor = TBerrorColor;
                VendorIdEP.SetError(VendorIdTB, "A vendor ID must be specified");
                vendorIDok = false;
                return;    // no vendor Id - error
            }

            // check the vendor ID is valid
            object parsedValue;
            // TryStrParse must assign its out arguments, so dev.vendorIdDF changes on every call,
            // failures included. populateControls reads it to choose 0x or decimal text.
            paRes = mainForm.TryStrParse(VendorIdTB.Text, dev.vendorID.GetType(), out dev.vendorIdDF, out parsedValue);
            // A result with no case here leaves errStr at its first text and also reaches the
            // error tail.
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Vendor ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Vendor ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Vendor ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Vendor ID";
                    break;
                case ParseResult.OutOfRange:
                    errStr = rangeStr;
                    break;
                // The cast unboxes, so parsedValue must be a boxed UInt16, which holds while the
                // type passed in is vendorID's. A value below MIN_VENDOR_ID breaks to the tail
                // with rangeStr, and dev.vendorID keeps its previous value. The parser's
                // OutOfRange case shows the same message.
                case ParseResult.Success:
                    // The type's range is checked by the parser; the model's lower limit here.
                    if ((UInt16)parsedValue < EIPdevice.MIN_VENDOR_ID)
                    {
                        errStr = rangeStr;
                        break;
                    }
                    dev.vendorID = (UInt16)parsedValue;
                    VendorIdTB.BackColor = TBokColor;
                    VendorIdEP.Clear();
                    vendorIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            VendorIdTB.BackColor = TBerrorColor;
            // Every failing case arrives here with dev.vendorID unchanged, although vendorIdDF
            // already holds the parser's report.
            VendorIdEP.SetError(VendorIdTB, errStr);
            vendorIDok = false;
        }

        /// <summary>
        /// Same steps as the vendor ID with no model limit: any value TryStrParse accepts for the
        /// type, 0 to 65535 as the message says, is stored.
        /// </summary>
        private void DeviceTypeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid device type";

            // check to see if a device type has been specified
            if (DeviceTypeTB.Text == string.Empty)
            {
                DeviceTypeTB.BackColor = TBerrorColor;
                DeviceTypeEP.SetError(DeviceTypeTB, "A device type must be specified");
                deviceTypeOK = false;
                return;    // no device type - error
            }

            // check the device type is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(DeviceTypeTB.Text, dev.deviceType.GetType(), out dev.deviceTypeDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A device type must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid device type - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete device type must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid device type";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Device type must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.deviceType = (UInt16)parsedValue;
                    DeviceTypeTB.BackColor = TBokColor;
                    DeviceTypeEP.Clear();
                    deviceTypeOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            DeviceTypeTB.BackColor = TBerrorColor;
            DeviceTypeEP.SetError(DeviceTypeTB, errStr);
            deviceTypeOK = false;
        }

        /// <summary>
        /// Same steps as the vendor ID, with EIPdevice.MIN_PRODUCT_CODE as the floor and the type's
        /// 65535 as the ceiling.
        /// </summary>
        private void ProductCodeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid product code";
            string rangeStr = "Product code must be between " + EIPdevice.MIN_PRODUCT_CODE.ToString() + " and " + UInt16.MaxValue.ToString();

            // check to see if a product code has been specified
            if (ProductCodeTB.Text == string.Empty)
            {
                ProductCodeTB.BackColor = TBerrorColor;
                ProductCodeEP.SetError(ProductCodeTB, "A Product Code must be specified");
                productCodeOK = false;
                return;    // no product code - error
            }

            // check the product code is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(ProductCodeTB.Text, dev.productCode.GetType(), out dev.productCodeDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A product code must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid product code - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete product code must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid product code";
                    break;
                case ParseResult.OutOfRange:
                    errStr = rangeStr;
                    break;
                case ParseResult.Success:
                    // A value the parser accepts can still fall below the model's floor. It then
                    // breaks with rangeStr, and dev.productCode keeps its old value.
                    if ((UInt16)parsedValue < EIPdevice.MIN_PRODUCT_CODE)
                    {
                        errStr = rangeStr;
                        break;
                    }
                    dev.productCode = (UInt16)parsedValue;
                    ProductCodeTB.BackColor = TBokColor;
                    ProductCodeEP.Clear();
                    productCodeOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            ProductCodeTB.BackColor = TBerrorColor;
            ProductCodeEP.SetError(ProductCodeTB, errStr);
            productCodeOK = false;
        }

        /// <summary>
        /// Both ends of the range come from the model here, so the message and the tip quote
        /// MIN_MAJ_REV and MAX_MAJ_REV. The parser's OutOfRange, based on the type, shows the same
        /// rangeStr.
        /// </summary>
        private void MajRevTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Major Revision";
            string rangeStr = "Major Revision must be between " + EIPdevice.MIN_MAJ_REV.ToString() + " and " + EIPdevice.MAX_MAJ_REV.ToString();

            // check to see if a major revision has been specified
            if (MajRevTB.Text == string.Empty)
            {
                MajRevTB.BackColor = TBerrorColor;
                MajRevEP.SetError(MajRevTB, "A Major Revision must be specified");
                majRevOK = false;
                return;    // no major revision - error
            }

            // check the major revision is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(MajRevTB.Text, dev.majRev.GetType(), out dev.majRevDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Major Revision must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Major Revision - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Major Revision must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Major Revision";
                    break;
                case ParseResult.OutOfRange:
                    errStr = rangeStr;
                    break;
                case ParseResult.Success:
                    // A Success value outside MIN_MAJ_REV to MAX_MAJ_REV breaks to the error tail;
                    // only a value inside both limits is stored.
                    if ((UInt16)parsedValue < EIPdevice.MIN_MAJ_REV || (UInt16)parsedValue > EIPdevice.MAX_MAJ_REV)
                    {
                        errStr = rangeStr;
                        break;
                    }
                    dev.majRev = (UInt16)parsedValue;
                    MajRevTB.BackColor = TBokColor;
                    MajRevEP.Clear();
                    majRevOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            MajRevTB.BackColor = TBerrorColor;
            MajRevEP.SetError(MajRevTB, errStr);
            majRevOK = false;
        }

        /// <summary>
        /// Same checks as the major revision, with MIN_MIN_REV and MAX_MIN_REV as the limits.
        /// </summary>
        private void MinRevTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Minor Revision";
            string rangeStr = "Minor Revision must be between " + EIPdevice.MIN_MIN_REV.ToString() + " and " + EIPdevice.MAX_MIN_REV.ToString();

            // check to see if a minor revision has been specified
            if (MinRevTB.Text == string.Empty)
            {
                MinRevTB.BackColor = TBerrorColor;
                MinRevEP.SetError(MinRevTB, "A Minor Revision must be specified");
                minRevOK = false;
                return;    // no minor revision - error
            }

            // check the minor revision is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(MinRevTB.Text, dev.minRev.GetType(), out dev.minRevDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Minor Revision must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Minor Revision - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Minor Revision must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Minor Revision";
                    break;
                case ParseResult.OutOfRange:
                    errStr = rangeStr;
                    break;
                case ParseResult.Success:
                    // Inclusive limits: a value equal to either bound passes.
                    if ((UInt16)parsedValue < EIPdevice.MIN_MIN_REV || (UInt16)parsedValue > EIPdevice.MAX_MIN_REV)
                    {
                        errStr = rangeStr;
                        break;
                    }
                    dev.minRev = (UInt16)parsedValue;
                    MinRevTB.BackColor = TBokColor;
                    MinRevEP.Clear();
                    minRevOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            MinRevTB.BackColor = TBerrorColor;
            MinRevEP.SetError(MinRevTB, errStr);
            minRevOK = false;
        }

        /// <summary>
        /// Only emptiness and length are checked, and any characters are kept. Length counts UTF-16
        /// code units, and a MAX_PRODUCT_NAME_LEN of N admits at most N - 1 of them.
        /// </summary>
        private void ProductNameTB_TextChanged(object sender, EventArgs e)
        {
            // The slot holds the terminating null as well.
            int maxStrLength = EIPdevice.MAX_PRODUCT_NAME_LEN - 1;

            // check to see if a product name has been specified
            if (ProductNameTB.Text == string.Empty)
            {
                ProductNameTB.BackColor = TBerrorColor;
                ProductNameEP.SetError(ProductNameTB, "A Product Name must be specified");
                productNameOK = false;
                return;    // no product name - error
            }

            // Exactly maxStrLength characters pass. One more fails, and dev.productName keeps its
            // previous text.
            if (ProductNameTB.Text.Length > maxStrLength)
            {
                ProductNameTB.BackColor = TBerrorColor;
                ProductNameEP.SetError(ProductNameTB, "Product Name cannot be longer than " + maxStrLength.ToString() + " characters");
                productNameOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.productName = ProductNameTB.Text;
                ProductNameTB.BackColor = TBokColor;
                ProductNameEP.Clear();
                productNameOK = true;
            }
        }

        /// <summary>
        /// dev.IPaddr changes only when the text parses; the flag takes checkAddress's result
        /// directly.
        /// </summary>
        private void IpAddrTB_TextChanged(object sender, EventArgs e)
        {
            ipAddrOK = checkAddress(IpAddrTB, IpAddrEP, "An IP Address must be specified",
                "Invalid IP Address - four numbers 0-255 separated by dots, e.g. 192.168.1.10", ref dev.IPaddr);
        }

        /// <summary>
        /// Parsed and stored in the same byte order as the IP address.
        /// </summary>
        private void SubnetMaskTB_TextChanged(object sender, EventArgs e)
        {
            subnetMaskOK = checkAddress(SubnetMaskTB, SubnetMaskEP, "A Subnet Mask must be specified",
                "Invalid Subnet Mask - four numbers 0-255 separated by dots, e.g. 255.255.255.0", ref dev.subnetMask);
        }

        private void GatewayAddrTB_TextChanged(object sender, EventArgs e)
        {
            gatewayAddrOK = checkAddress(GatewayAddrTB, GatewayAddrEP, "A Gateway Address must be specified",
                "Invalid Gateway Address - four numbers 0-255 separated by dots, e.g. 192.168.1.1", ref dev.gatewayAddr);
        }

        /// <summary>
        /// Both DNS boxes must hold an address: empty text fails, so an unused server is entered as
        /// 0.0.0.0.
        /// </summary>
        private void Dns1AddrTB_TextChanged(object sender, EventArgs e)
        {
            dns1AddrOK = checkAddress(Dns1AddrTB, Dns1AddrEP, "A DNS 1 Address must be specified",
                "Invalid DNS 1 Address - four numbers 0-255 separated by dots, 0.0.0.0 for none", ref dev.DNS1Addr);
        }

        private void Dns2AddrTB_TextChanged(object sender, EventArgs e)
        {
            dns2AddrOK = checkAddress(Dns2AddrTB, Dns2AddrEP, "A DNS 2 Address must be specified",
                "Invalid DNS 2 Address - four numbers 0-255 separated by dots, 0.0.0.0 for none", ref dev.DNS2Addr);
        }

        /// <summary>
        /// Same rules as the product name, with MAX_DOMAIN_NAME_LEN as the limit;
        /// DomainNameTB_MouseEnter quotes the same MAX - 1 figure.
        /// </summary>
        private void DomainNameTB_TextChanged(object sender, EventArgs e)
        {
            // The slot holds the terminating null as well.
            int maxStrLength = EIPdevice.MAX_DOMAIN_NAME_LEN - 1;

            // check to see if a domain name has been specified
            if (DomainNameTB.Text == string.Empty)
            {
                DomainNameTB.BackColor = TBerrorColor;
                DomainNameEP.SetError(DomainNameTB, "A Domain Name must be specified");
                domainNameOK = false;
                return;    // no domain name - error
            }

            if (DomainNameTB.Text.Length > maxStrLength)
            {
                DomainNameTB.BackColor = TBerrorColor;
                DomainNameEP.SetError(DomainNameTB, "Domain Name cannot be longer than " + maxStrLength.ToString() + " characters");
                domainNameOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.domainName = DomainNameTB.Text;
                DomainNameTB.BackColor = TBokColor;
                DomainNameEP.Clear();
                domainNameOK = true;
            }
        }

        /// <summary>
        /// Same rules as the domain name, with MAX_HOSTNAME_LEN as the limit; non-empty and length
        /// are the only content checks.
        /// </summary>
        private void HostnameTB_TextChanged(object sender, EventArgs e)
        {
            // The slot holds the terminating null as well.
            int maxStrLength = EIPdevice.MAX_HOSTNAME_LEN - 1;

            // check to see if a hostname has been specified
            if (HostnameTB.Text == string.Empty)
            {
                HostnameTB.BackColor = TBerrorColor;
                HostnameEP.SetError(HostnameTB, "A Hostname must be specified");
                hostnameOK = false;
                return;    // no hostname - error
            }

            if (HostnameTB.Text.Length > maxStrLength)
            {
                HostnameTB.BackColor = TBerrorColor;
                HostnameEP.SetError(HostnameTB, "Hostname cannot be longer than " + maxStrLength.ToString() + " characters");
                hostnameOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.hostname = HostnameTB.Text;
                HostnameTB.BackColor = TBokColor;
                HostnameEP.Clear();
                hostnameOK = true;
            }
        }

        /// <summary>
        /// Byte-typed: TryStrParse reports OutOfRange above 255 and the model supplies the floor,
        /// so the accepted range is MIN_MCAST_TTL to 255 inclusive.
        /// </summary>
        private void McastTtlTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Multicast TTL";
            string rangeStr = "Multicast TTL must be between " + EIPdevice.MIN_MCAST_TTL.ToString() + " and " + Byte.MaxValue.ToString();

            // check to see if a multicast TTL has been specified
            if (McastTtlTB.Text == string.Empty)
            {
                McastTtlTB.BackColor = TBerrorColor;
                McastTtlEP.SetError(McastTtlTB, "A Multicast TTL must be specified");
                mcastTtlOK = false;
                return;    // no multicast TTL - error
            }

            // check the multicast TTL is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(McastTtlTB.Text, dev.mcastTTL.GetType(), out dev.mcastTtlDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Multicast TTL must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Multicast TTL - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Multicast TTL must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Multicast TTL";
                    break;
                case ParseResult.OutOfRange:
                    errStr = rangeStr;
                    break;
                // Unboxes as Byte, so parsedValue must be a boxed Byte, which holds while the type
                // passed in is mcastTTL's.
                case ParseResult.Success:
                    if ((Byte)parsedValue < EIPdevice.MIN_MCAST_TTL)
                    {
                        errStr = rangeStr;
                        break;
                    }
                    dev.mcastTTL = (Byte)parsedValue;
                    McastTtlTB.BackColor = TBokColor;
                    McastTtlEP.Clear();
                    mcastTtlOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            McastTtlTB.BackColor = TBerrorColor;
            McastTtlEP.SetError(McastTtlTB, errStr);
            mcastTtlOK = false;
        }

        /// <summary>
        /// The range is 0 to MAX_MCAST_ADDRS: the type supplies the floor and the model only the
        /// ceiling, so 0 is accepted.
        /// </summary>
        private void MaxMcastAddrsTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Maximum Multicast Addresses";
            string rangeStr = "Maximum Multicast Addresses must be between " + UInt16.MinValue.ToString() + " and " + EIPdevice.MAX_MCAST_ADDRS.ToString();

            // check to see if a number has been specified
            if (MaxMcastAddrsTB.Text == string.Empty)
            {
                MaxMcastAddrsTB.BackColor = TBerrorColor;
                MaxMcastAddrsEP.SetError(MaxMcastAddrsTB, "Maximum Multicast Addresses must be specified");
                maxMcastAddrsOK = false;
                return;    // no number - error
            }

            // check the number is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(MaxMcastAddrsTB.Text, dev.maxMcastAddrs.GetType(), out dev.maxMcastAddrsDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "Maximum Multicast Addresses must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Maximum Multicast Addresses - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete number must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Maximum Multicast Addresses";
                    break;
                case ParseResult.OutOfRange:
                    errStr = rangeStr;
                    break;
                case ParseResult.Success:
                    // Only the upper limit is tested; a value equal to MAX_MCAST_ADDRS passes.
                    if ((UInt16)parsedValue > EIPdevice.MAX_MCAST_ADDRS)
                    {
                        errStr = rangeStr;
                        break;
                    }
                    dev.maxMcastAddrs = (UInt16)parsedValue;
                    MaxMcastAddrsTB.BackColor = TBokColor;
                    MaxMcastAddrsEP.Clear();
                    maxMcastAddrsOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            MaxMcastAddrsTB.BackColor = TBerrorColor;
            MaxMcastAddrsEP.SetError(MaxMcastAddrsTB, errStr);
            maxMcastAddrsOK = false;
        }

        /// <summary>
        /// Same parse and storage as the other addresses; the result goes into dev.mcastStartAddr.
        /// </summary>
        private void McastStartAddrTB_TextChanged(object sender, EventArgs e)
        {
            mcastStartAddrOK = checkAddress(McastStartAddrTB, McastStartAddrEP, "A Multicast Start Address must be specified",
                "Invalid Multicast Start Address - four numbers 0-255 separated by dots, e.g. 239.192.1.0", ref dev.mcastStartAddr);
        }

        // Each combo index is the stored value (see InitControls).
        private void DhcpCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Raised by the user, and by populateControls or LoadDefaultBut_Click when they change
            // the index. None of these combos has an OK flag, so they never hold Commit back.
            dev.DHCPenabled = (byte)DhcpCB.SelectedIndex;
        }

        private void AcdCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.ACDenabled = (byte)AcdCB.SelectedIndex;
        }

        private void McastAllocCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.mcastAllocControl = (byte)McastAllocCB.SelectedIndex;
        }

        private void Port1SpeedCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.port1Speed = (byte)Port1SpeedCB.SelectedIndex;
        }

        private void Port2SpeedCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.port2Speed = (byte)Port2SpeedCB.SelectedIndex;
        }

        private void Port1DuplexCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.port1Duplex = (byte)Port1DuplexCB.SelectedIndex;
        }

        private void Port2DuplexCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.port2Duplex = (byte)Port2DuplexCB.SelectedIndex;
        }

        private void Port1AutoNegCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.port1AutoNeg = (byte)Port1AutoNegCB.SelectedIndex;
        }

        private void Port2AutoNegCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.port2AutoNeg = (byte)Port2AutoNegCB.SelectedIndex;
        }

        private void Port1LinkCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.port1EthLinkAdminState = (byte)Port1LinkCB.SelectedIndex;
        }

        private void Port2LinkCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.port2EthLinkAdminState = (byte)Port2LinkCB.SelectedIndex;
        }

        private void DlrCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.DLRenabled = (byte)DlrCB.SelectedIndex;
        }

        /// <summary>
        /// Loads the stored default device into the form. The button is hidden in SetDefault mode,
        /// so it cannot be clicked there.
        /// </summary>
        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            // The default's device ID comes along, as with ECATdeviceForm's LoadWith, but the
            // extension link stays with this device: setEIPdeviceExtension owns extID.
            UInt16 extID = dev.extID;
            // A fresh copy replaces dev, and since every handler writes through the field, the
            // following edits go into it. oldDev is left as opened, so a close without Commit
            // compares the loaded default with the original device.
            dev = new EIPdevice(mainForm.db.defEIPdev);
            dev.extID = extID;
            // Re-running the handlers applies the Add and Edit duplicate test to the default's
            // device ID. In Add mode, a default whose ID is already in the database therefore
            // shows the duplicate error.
            populateControls(dev);
        }

        #endregion

        /// <summary>
        /// The prompt appears only when the dialog is not closing with OK and dev differs from
        /// oldDev by EIPdevice.Equals; a No answer cancels the close.
        /// </summary>
        private void EIPdeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes. Under Mono, Commit's DialogResult closes the
            // dialog before CommitBut_Click runs, so a close with OK is a commit.
            if ((this.DialogResult != DialogResult.OK) && (!dev.Equals(oldDev)))
                if (MessageBox.Show("Changes to this device will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true; // don't close the form - go back to whatever you were doing
                    // Returning here skips the abort, so the worker keeps polling for the dialog
                    // that stays open.
                    return;
                }

            // abort the Validation thread if it's still running
            if (Validater.IsAlive)
                Validater.Abort();
        }

        /// <summary>
        /// Thread.Start may be called once per thread object, and Load runs once, when the form is
        /// first shown.
        /// </summary>
        private void EIPdeviceForm_Load(object sender, EventArgs e)
        {
            // Control.Invoke needs the window handle, which exists only once the form is being
            // shown.
            Validater.Start();  // start validating user input
        }

        #region MOUSE_EVENTS

        /// <summary>
        /// Each MouseEnter handler writes a help line into ErrorTipLabel and its MouseLeave partner
        /// blanks it, so the label holds help only while the pointer rests on a control.
        /// </summary>
        private void DeviceIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration device ID";
        }

        private void DeviceIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void VendorIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "EtherNet/IP Vendor ID - Identity object attribute 1";
        }

        private void VendorIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DeviceTypeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Device Type - Identity object attribute 2";
        }

        private void DeviceTypeTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ProductCodeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Product Code within the vendor ID - Identity object attribute 3";
        }

        private void ProductCodeTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// Built from the same constants that MajRevTB_TextChanged checks against, so the tip and
        /// the check quote the same range.
        /// </summary>
        private void MajRevTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Major Revision (" + EIPdevice.MIN_MAJ_REV + "-" + EIPdevice.MAX_MAJ_REV + ") - Identity object attribute 4";
        }

        private void MajRevTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void MinRevTB_MouseEnter(object sender, EventArgs e)
        {
            // Names the same Identity object attribute as the major revision tip.
            ErrorTipLabel.Text = "Minor Revision (" + EIPdevice.MIN_MIN_REV + "-" + EIPdevice.MAX_MIN_REV + ") - Identity object attribute 4";
        }

        private void MinRevTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ProductNameTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Product Name - Identity object attribute 7";
        }

        private void ProductNameTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DhcpCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Obtain the IP settings by DHCP";
        }

        private void DhcpCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void AcdCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Address Conflict Detection";
        }

        private void AcdCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void IpAddrTB_MouseEnter(object sender, EventArgs e)
        {
            // The example has the four dotted parts that TryParseIPv4 requires.
            ErrorTipLabel.Text = "IP Address, e.g. 192.168.21.99";
        }

        private void IpAddrTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void SubnetMaskTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Subnet Mask, e.g. 255.255.255.0";
        }

        private void SubnetMaskTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void GatewayAddrTB_MouseEnter(object sender, EventArgs e)
        {
            // The none value offered here passes checkAddress like any other address.
            ErrorTipLabel.Text = "Default Gateway Address, 0.0.0.0 for none";
        }

        private void GatewayAddrTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Dns1AddrTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Primary DNS Server Address, 0.0.0.0 for none";
        }

        private void Dns1AddrTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Dns2AddrTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Secondary DNS Server Address, 0.0.0.0 for none";
        }

        private void Dns2AddrTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DomainNameTB_MouseEnter(object sender, EventArgs e)
        {
            // MAX_DOMAIN_NAME_LEN - 1 is the figure DomainNameTB_TextChanged enforces.
            ErrorTipLabel.Text = "Domain Name (up to " + (EIPdevice.MAX_DOMAIN_NAME_LEN - 1) + " characters)";
        }

        private void DomainNameTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void HostnameTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Hostname (up to " + (EIPdevice.MAX_HOSTNAME_LEN - 1) + " characters)";
        }

        private void HostnameTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void McastTtlTB_MouseEnter(object sender, EventArgs e)
        {
            // The 255 here is Byte.MaxValue, the ceiling in McastTtlTB_TextChanged's message.
            ErrorTipLabel.Text = "Multicast Time To Live (" + EIPdevice.MIN_MCAST_TTL + "-255)";
        }

        private void McastTtlTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void McastAllocCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Multicast Allocation Control - when disabled, the maximum addresses from the start address are used";
        }

        private void McastAllocCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void MaxMcastAddrsTB_MouseEnter(object sender, EventArgs e)
        {
            // Quotes the same ceiling that MaxMcastAddrsTB_TextChanged tests.
            ErrorTipLabel.Text = "Number of multicast addresses from the start address (up to " + EIPdevice.MAX_MCAST_ADDRS + ")";
        }

        private void MaxMcastAddrsTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void McastStartAddrTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "First multicast address, e.g. 239.192.1.0";
        }

        private void McastStartAddrTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port1SpeedCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Port 1 Speed";
        }

        private void Port1SpeedCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port2SpeedCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Port 2 Speed";
        }

        private void Port2SpeedCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port1DuplexCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Port 1 Duplex";
        }

        private void Port1DuplexCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port2DuplexCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Port 2 Duplex";
        }

        private void Port2DuplexCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port1AutoNegCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Port 1 Auto Negotiation - Force uses the speed and duplex set here";
        }

        private void Port1AutoNegCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port2AutoNegCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Port 2 Auto Negotiation - Force uses the speed and duplex set here";
        }

        private void Port2AutoNegCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// Describes the Enable index that Port1LinkCB_SelectedIndexChanged copies into
        /// dev.port1EthLinkAdminState.
        /// </summary>
        private void Port1LinkCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Port 1 Ethernet Link Admin State";
        }

        private void Port1LinkCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port2LinkCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Port 2 Ethernet Link Admin State";
        }

        private void Port2LinkCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DlrCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Device Level Ring";
        }

        private void DlrCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
