/*
 * A modal dialog for adding a Profibus device, editing one, or setting the stored default device.
 * It copies the given device into a working object, fills one text box per field, and checks each
 * box whenever its text changes. A handler that accepts its text writes the value into the working
 * copy, sets that field's ok flag, restores the white background and clears the field's error
 * icon; a handler that rejects the text clears the flag, colours the box and shows a message. A
 * background thread reads all fourteen flags every 50 ms and enables the commit button through
 * Invoke only when every flag is true. Numeric fields go through the main form's TryStrParse,
 * which also records whether the number was typed as hex or decimal so it is shown back the same
 * way. The thread starts in the Load handler and is aborted in FormClosing, which first asks
 * before throwing away changes made since the dialog opened.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class PBdeviceForm : Form
    {
        /// <summary>
        /// Owner form, used here for three things: the duplicate device-ID lookup, the shared
        /// TryStrParse number parser and the stored default device.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Working device that every accepting TextChanged handler writes into. It is public so the
        /// opener can read the edited values after the dialog returns OK. LoadDefaultBut_Click
        /// replaces it with a new object.
        /// </summary>
        public PBdevice dev;
        /// <summary>
        /// Baseline compared with dev in FormClosing. In Edit mode its ID is the one the device may
        /// keep without failing the duplicate check. Commit points it at dev.
        /// </summary>
        private PBdevice oldDev;
        /// <summary>
        /// Decides the window title, the commit button text and whether the duplicate device-ID
        /// check runs.
        /// </summary>
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        /// <summary>
        /// A box shows the error colour exactly while its flag below is false, and this colour once
        /// its handler accepts the text.
        /// </summary>
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool deviceIDok;
        /// <summary>
        /// One flag per text box, all starting false, so the commit button stays disabled until
        /// each box's handler has accepted its text. Each flag is written on the UI thread by its
        /// own handler and read by the validate loop on the Validater thread.
        /// </summary>
        bool identNumberOK;
        bool manufacturerIDok;
        bool orderIDok;
        bool softwareRevOK;
        bool revCounterOK;
        bool profileIDok;
        bool profileSpecificTypeOK;
        bool minSendTimeoutOK;
        bool maxDataUnitLenOK;
        bool vendorNameOK;
        bool hwReleaseOK;
        bool swReleaseOK;
        bool defaultAddrOK;
        /// <summary>
        /// Background thread that runs validate. It is created in the constructor, started in the
        /// Load handler and aborted in FormClosing.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider DeviceIdEP;
        /// <summary>
        /// One ErrorProvider per text box, each created in InitErrorProviders. A handler calls
        /// SetError with its message when it rejects the text and Clear when it accepts it.
        /// </summary>
        private ErrorProvider IdentNumberEP;
        private ErrorProvider ManufacturerIdEP;
        private ErrorProvider OrderIdEP;
        private ErrorProvider SoftwareRevEP;
        private ErrorProvider RevCounterEP;
        private ErrorProvider ProfileIdEP;
        private ErrorProvider ProfileSpecificTypeEP;
        private ErrorProvider MinSendTimeoutEP;
        private ErrorProvider MaxDataUnitLenEP;
        private ErrorProvider VendorNameEP;
        private ErrorProvider HwReleaseEP;
        private ErrorProvider SwReleaseEP;
        private ErrorProvider DefaultAddrEP;

        /// <summary>
        /// Builds the dialog for the given mode. frm must be non-null, because the numeric handlers
        /// raised by populateControls call mainForm.TryStrParse while the constructor is still
        /// running.
        /// </summary>
        public PBdeviceForm(DialogMode mode, PBdevice device, MainForm frm)
        {
            // Creates the designer controls. The error providers and populateControls both use
            // these controls, so this call must come first.
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // dev is the working object the handlers edit; oldDev is the baseline for the
            // unsaved-changes check and the duplicate ID check.
            dev = new PBdevice(device); // create copy of the device
            oldDev = new PBdevice(device);
            this.mode = mode;       // working mode - add / edit / default
            // Error providers, mode and mainForm must all exist before populateControls, because
            // setting each Text raises its TextChanged handler.
            InitErrorProviders();   // setup error providers

            // A mode value outside these three leaves the designer's title and button text
            // unchanged. Only SetDefault hides LoadDefaultBut.
            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add Profibus Device";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit Profibus Device";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default Profibus Device";
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }
            // Filling the boxes raises their TextChanged handlers. As a result, the ok flags and
            // error marks reflect the incoming device before the form is shown, and each handler
            // writes its parsed value back into dev.
            populateControls(dev);   // populate the controls with the values of the given device

            // configure threads - we validate continuously to determine commit button state
            Validater = new System.Threading.Thread(validate);
        }

        /// <summary>
        /// Writes each field of dev into its box, showing numbers in the display format recorded
        /// for that field. At both call sites the parameter is the same object as the field dev, so
        /// the handlers raised here write back into the object being shown.
        /// </summary>
        private void populateControls(PBdevice dev)
        {
            // fill controls with values
            DeviceIdTB.Text = dev.deviceID.ToString();

            // The DF fields are written by TryStrParse, so a number typed as hex is shown again as
            // hex. X2 pads to at least two hex digits: 5 becomes 0x05 and 2603 becomes 0xA2B.
            if (dev.identNumberDF == DisplayFormat.Hex)
                IdentNumberTB.Text = String.Format("0x{0:X2}", dev.identNumber); // hex
            else
                IdentNumberTB.Text = dev.identNumber.ToString(); // decimal

            if (dev.manufacturerIdDF == DisplayFormat.Hex)
                ManufacturerIdTB.Text = String.Format("0x{0:X2}", dev.manufacturerID); // hex
            else
                ManufacturerIdTB.Text = dev.manufacturerID.ToString(); // decimal

            if (dev.revCounterDF == DisplayFormat.Hex)
                RevCounterTB.Text = String.Format("0x{0:X2}", dev.revCounter); // hex
            else
                RevCounterTB.Text = dev.revCounter.ToString(); // decimal

            if (dev.profileIdDF == DisplayFormat.Hex)
                ProfileIdTB.Text = String.Format("0x{0:X2}", dev.profileID); // hex
            else
                ProfileIdTB.Text = dev.profileID.ToString(); // decimal

            if (dev.minSendTimeoutDF == DisplayFormat.Hex)
                MinSendTimeoutTB.Text = String.Format("0x{0:X2}", dev.minSendTimeout); // hex
            else
                MinSendTimeoutTB.Text = dev.minSendTimeout.ToString(); // decimal

            if (dev.maxDataUnitLenDF == DisplayFormat.Hex)
                MaxDataUnitLenTB.Text = String.Format("0x{0:X2}", dev.maxDataUnitLen); // hex
            else
                MaxDataUnitLenTB.Text = dev.maxDataUnitLen.ToString(); // decimal

            if (dev.defaultAddrDF == DisplayFormat.Hex)
                DefaultAddrTB.Text = String.Format("0x{0:X2}", dev.defaultAddr); // hex
            else
                DefaultAddrTB.Text = dev.defaultAddr.ToString(); // decimal

            // String fields are copied as they are. A string longer than its handler's limit
            // leaves its box marked as an error until the text is shortened.
            OrderIdTB.Text = dev.orderID;
            SoftwareRevTB.Text = dev.softwareRev;
            ProfileSpecificTypeTB.Text = dev.profileSpecificType;
            VendorNameTB.Text = dev.vendorName;
            HwReleaseTB.Text = dev.HwRelease;
            SwReleaseTB.Text = dev.SwRelease;

            // Setting a box to the empty text it already holds raises no TextChanged, so an empty
            // string is checked here to mark its box.
            if (OrderIdTB.Text == string.Empty)
                OrderIdTB_TextChanged(OrderIdTB, EventArgs.Empty);
            // Only the string boxes need this check, because the numeric fields always format to a
            // non-empty string.
            if (SoftwareRevTB.Text == string.Empty)
                SoftwareRevTB_TextChanged(SoftwareRevTB, EventArgs.Empty);
            if (ProfileSpecificTypeTB.Text == string.Empty)
                ProfileSpecificTypeTB_TextChanged(ProfileSpecificTypeTB, EventArgs.Empty);
            if (VendorNameTB.Text == string.Empty)
                VendorNameTB_TextChanged(VendorNameTB, EventArgs.Empty);
            if (HwReleaseTB.Text == string.Empty)
                HwReleaseTB_TextChanged(HwReleaseTB, EventArgs.Empty);
            if (SwReleaseTB.Text == string.Empty)
                SwReleaseTB_TextChanged(SwReleaseTB, EventArgs.Empty);
        }

        /// <summary>
        /// Creates and configures one ErrorProvider per text box. Each icon sits at the middle
        /// right of its box and never blinks.
        /// </summary>
        private void InitErrorProviders()
        {
            // common to all error providers
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // Each field has its own provider, because ErrorProvider.Clear removes the errors from
            // every control on that provider.
            DeviceIdEP = new ErrorProvider();
            // The alignment is set for the same box that later receives SetError from this
            // provider. Any new field needs its own provider set up the same way.
            DeviceIdEP.SetIconAlignment(DeviceIdTB, iconAlignment);
            DeviceIdEP.BlinkStyle = blinkStyle;

            IdentNumberEP = new ErrorProvider();
            IdentNumberEP.SetIconAlignment(IdentNumberTB, iconAlignment);
            IdentNumberEP.BlinkStyle = blinkStyle;

            ManufacturerIdEP = new ErrorProvider();
            ManufacturerIdEP.SetIconAlignment(ManufacturerIdTB, iconAlignment);
            ManufacturerIdEP.BlinkStyle = blinkStyle;

            OrderIdEP = new ErrorProvider();
            OrderIdEP.SetIconAlignment(OrderIdTB, iconAlignment);
            OrderIdEP.BlinkStyle = blinkStyle;

            SoftwareRevEP = new ErrorProvider();
            SoftwareRevEP.SetIconAlignment(SoftwareRevTB, iconAlignment);
            SoftwareRevEP.BlinkStyle = blinkStyle;

            RevCounterEP = new ErrorProvider();
            RevCounterEP.SetIconAlignment(RevCounterTB, iconAlignment);
            RevCounterEP.BlinkStyle = blinkStyle;

            ProfileIdEP = new ErrorProvider();
            ProfileIdEP.SetIconAlignment(ProfileIdTB, iconAlignment);
            ProfileIdEP.BlinkStyle = blinkStyle;

            ProfileSpecificTypeEP = new ErrorProvider();
            ProfileSpecificTypeEP.SetIconAlignment(ProfileSpecificTypeTB, iconAlignment);
            ProfileSpecificTypeEP.BlinkStyle = blinkStyle;

            MinSendTimeoutEP = new ErrorProvider();
            MinSendTimeoutEP.SetIconAlignment(MinSendTimeoutTB, iconAlignment);
            MinSendTimeoutEP.BlinkStyle = blinkStyle;

            MaxDataUnitLenEP = new ErrorProvider();
            MaxDataUnitLenEP.SetIconAlignment(MaxDataUnitLenTB, iconAlignment);
            MaxDataUnitLenEP.BlinkStyle = blinkStyle;

            VendorNameEP = new ErrorProvider();
            VendorNameEP.SetIconAlignment(VendorNameTB, iconAlignment);
            VendorNameEP.BlinkStyle = blinkStyle;

            HwReleaseEP = new ErrorProvider();
            HwReleaseEP.SetIconAlignment(HwReleaseTB, iconAlignment);
            HwReleaseEP.BlinkStyle = blinkStyle;

            SwReleaseEP = new ErrorProvider();
            SwReleaseEP.SetIconAlignment(SwReleaseTB, iconAlignment);
            SwReleaseEP.BlinkStyle = blinkStyle;

            DefaultAddrEP = new ErrorProvider();
            DefaultAddrEP.SetIconAlignment(DefaultAddrTB, iconAlignment);
            DefaultAddrEP.BlinkStyle = blinkStyle;

        }

        /// <summary>
        /// Body of the Validater thread. Every 50 ms it reads the fourteen flags and sets
        /// CommitBut.Enabled on the UI thread. Invoke waits until the UI thread has run the
        /// delegate, so each pass is one full round trip. The button is set on every pass, even
        /// when its state has not changed.
        /// </summary>
        private void validate()
        {
            // The loop has no exit condition. The thread ends only when FormClosing aborts it.
            while (true)
            {
                // Commit is enabled only when every field flag is true.
                if (deviceIDok && identNumberOK && manufacturerIDok && orderIDok && softwareRevOK &&
                    revCounterOK && profileIDok && profileSpecificTypeOK && minSendTimeoutOK &&
                    maxDataUnitLenOK && vendorNameOK && hwReleaseOK && swReleaseOK && defaultAddrOK)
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
                // The button can lag the last keystroke by roughly 50 ms plus the time Invoke
                // takes to return.
                System.Threading.Thread.Sleep(50);  // don't hammer the UI thread...
            }
        }

        #region CONTROL_VALIDATION_HANDLERS

        /// <summary>
        /// This handler can run only while the button is enabled, which means every ok flag was
        /// true on the most recent validate pass.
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
        /// Accepts a decimal UInt32 that is not already in the main form's list when the mode is
        /// Add, or when the mode is Edit and the ID has changed. Parsing writes straight into
        /// dev.deviceID. UInt32.TryParse sets its result to zero on failure, so a rejected entry
        /// such as 0x10 (hex is not read here) or 4294967296 (overflow) leaves the ID at 0.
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
                    // A non-negative result from findPBdevice counts as a match. In Edit mode,
                    // typing the original ID back skips this lookup and is accepted.
                    if (mainForm.findPBdevice(dev.deviceID) >= 0)
                    {
                        DeviceIdTB.BackColor = TBerrorColor;
                        DeviceIdEP.SetError(DeviceIdTB, "A device with this ID already exists in the database. Please choose a different device ID.");
                        deviceIDok = false;
                        return;    // device Id exists in the database already.....
                    }
                }
            }

            // In SetDefault mode any parseable ID reaches this point, because that mode never
            // looks the ID up.
            DeviceIdTB.BackColor = TBokColor;
            DeviceIdEP.Clear();
            deviceIDok = true;
        }

        /// <summary>
        /// All numeric handlers follow this shape. They reject empty text, parse through
        /// TryStrParse for the field's own type, and store the value and set the flag on Success;
        /// any other result shows the message chosen for it. Because the format is an out argument,
        /// TryStrParse assigns dev.identNumberDF on every call, so a rejected entry can still
        /// change the stored display format.
        /// </summary>
        private void IdentNumberTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            // Fallback message for any ParseResult value not listed in the switch.
            string errStr = "Invalid Identity Number";

            // check to see if an Identity Number has been specified
            if (IdentNumberTB.Text == string.Empty)
            {
                IdentNumberTB.BackColor = TBerrorColor;
                IdentNumberEP.SetError(IdentNumberTB, "An Identity Number must be specified");
                identNumberOK = false;
                return;    // no Identity Number - error
            }

            // check the Identity Number is valid
            object parsedValue;
            // GetType on the UInt16 field passes typeof(UInt16), which tells TryStrParse which
            // type and range to parse for.
            paRes = mainForm.TryStrParse(IdentNumberTB.Text, dev.identNumber.GetType(), out dev.identNumberDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "An Identity Number must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Identity Number - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Identity Number must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Identity Number";
                    break;
                case ParseResult.OutOfRange:
                    // With UInt16 bounds the message reads between 0 and 65535.
                    errStr = "Identity Number must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxing requires parsedValue to hold exactly a UInt16. A boxed value of any
                    // other numeric type throws InvalidCastException here.
                    dev.identNumber = (UInt16)parsedValue;
                    IdentNumberTB.BackColor = TBokColor;
                    IdentNumberEP.Clear();
                    identNumberOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            IdentNumberTB.BackColor = TBerrorColor;
            // Every rejected result ends here. dev.identNumber keeps its last accepted value while
            // the flag is cleared.
            IdentNumberEP.SetError(IdentNumberTB, errStr);
            identNumberOK = false;
        }

        /// <summary>
        /// Same parse-and-flag flow as IdentNumberTB_TextChanged, for the UInt16 manufacturer ID.
        /// Its display format goes into dev.manufacturerIdDF, which populateControls reads.
        /// </summary>
        private void ManufacturerIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Manufacturer ID";

            // check to see if a Manufacturer ID has been specified
            if (ManufacturerIdTB.Text == string.Empty)
            {
                ManufacturerIdTB.BackColor = TBerrorColor;
                ManufacturerIdEP.SetError(ManufacturerIdTB, "A Manufacturer ID must be specified");
                manufacturerIDok = false;
                return;    // no Manufacturer ID - error
            }

            // check the Manufacturer ID is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(ManufacturerIdTB.Text, dev.manufacturerID.GetType(), out dev.manufacturerIdDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Manufacturer ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Manufacturer ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Manufacturer ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Manufacturer ID";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Manufacturer ID must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.manufacturerID = (UInt16)parsedValue;
                    ManufacturerIdTB.BackColor = TBokColor;
                    ManufacturerIdEP.Clear();
                    manufacturerIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            ManufacturerIdTB.BackColor = TBerrorColor;
            ManufacturerIdEP.SetError(ManufacturerIdTB, errStr);
            manufacturerIDok = false;
        }

        /// <summary>
        /// Accepts 1 to 24 characters: 24 passes and 25 is rejected. Length counts UTF-16 code
        /// units, so a character outside the Basic Multilingual Plane counts as two.
        /// </summary>
        private void OrderIdTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 24;

            // check to see if an Order ID has been specified
            if (OrderIdTB.Text == string.Empty)
            {
                OrderIdTB.BackColor = TBerrorColor;
                OrderIdEP.SetError(OrderIdTB, "An Order ID must be specified");
                orderIDok = false;
                return;    // no Order ID - error
            }

            // While the text is too long, dev.orderID keeps the last accepted value, so dev and
            // the box disagree until the text is fixed. The commit button stays disabled in the
            // meantime.
            if (OrderIdTB.Text.Length > maxStrLength)
            {
                OrderIdTB.BackColor = TBerrorColor;
                OrderIdEP.SetError(OrderIdTB, "Order ID cannot be longer than " + maxStrLength.ToString() + " characters");
                orderIDok = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.orderID = OrderIdTB.Text;
                OrderIdTB.BackColor = TBokColor;
                OrderIdEP.Clear();
                orderIDok = true;
            }
        }

        /// <summary>
        /// Same length rule as the order ID, with a 4-character limit: 1.2 and 1.20 pass, 1.200 is
        /// rejected.
        /// </summary>
        private void SoftwareRevTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 4;

            // check to see if a Software Revision has been specified
            if (SoftwareRevTB.Text == string.Empty)
            {
                SoftwareRevTB.BackColor = TBerrorColor;
                SoftwareRevEP.SetError(SoftwareRevTB, "A Software Revision must be specified");
                softwareRevOK = false;
                return;    // no Software Revision - error
            }

            if (SoftwareRevTB.Text.Length > maxStrLength)
            {
                SoftwareRevTB.BackColor = TBerrorColor;
                SoftwareRevEP.SetError(SoftwareRevTB, "Software Revision cannot be longer than " + maxStrLength.ToString() + " characters");
                softwareRevOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.softwareRev = SoftwareRevTB.Text;
                SoftwareRevTB.BackColor = TBokColor;
                SoftwareRevEP.Clear();
                softwareRevOK = true;
            }
        }

        /// <summary>
        /// Same flow as the identity number, for the UInt16 revision counter and dev.revCounterDF.
        /// </summary>
        private void RevCounterTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Revision Counter";

            // check to see if a Revision Counter has been specified
            if (RevCounterTB.Text == string.Empty)
            {
                RevCounterTB.BackColor = TBerrorColor;
                RevCounterEP.SetError(RevCounterTB, "A Revision Counter must be specified");
                revCounterOK = false;
                return;    // no Revision Counter - error
            }

            // check the Revision Counter is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(RevCounterTB.Text, dev.revCounter.GetType(), out dev.revCounterDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Revision Counter must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Revision Counter - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Revision Counter must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Revision Counter";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Revision Counter must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.revCounter = (UInt16)parsedValue;
                    RevCounterTB.BackColor = TBokColor;
                    RevCounterEP.Clear();
                    revCounterOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            RevCounterTB.BackColor = TBerrorColor;
            RevCounterEP.SetError(RevCounterTB, errStr);
            revCounterOK = false;
        }

        /// <summary>
        /// Same flow for the UInt16 profile ID. A rejected entry leaves dev.profileID at its
        /// previous accepted value, while dev.profileIdDF has still been written by the parser.
        /// </summary>
        private void ProfileIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Profile ID";

            // check to see if a Profile ID has been specified
            if (ProfileIdTB.Text == string.Empty)
            {
                ProfileIdTB.BackColor = TBerrorColor;
                ProfileIdEP.SetError(ProfileIdTB, "A Profile ID must be specified");
                profileIDok = false;
                return;    // no Profile ID - error
            }

            // check the Profile ID is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(ProfileIdTB.Text, dev.profileID.GetType(), out dev.profileIdDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Profile ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Profile ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Profile ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Profile ID";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Profile ID must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.profileID = (UInt16)parsedValue;
                    ProfileIdTB.BackColor = TBokColor;
                    ProfileIdEP.Clear();
                    profileIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            ProfileIdTB.BackColor = TBerrorColor;
            ProfileIdEP.SetError(ProfileIdTB, errStr);
            profileIDok = false;
        }

        /// <summary>
        /// String field limited to 4 characters, checked the same way as the software revision.
        /// </summary>
        private void ProfileSpecificTypeTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 4;

            // check to see if a Profile-Specific Type has been specified
            if (ProfileSpecificTypeTB.Text == string.Empty)
            {
                ProfileSpecificTypeTB.BackColor = TBerrorColor;
                ProfileSpecificTypeEP.SetError(ProfileSpecificTypeTB, "A Profile-Specific Type must be specified");
                profileSpecificTypeOK = false;
                return;    // no Profile-Specific Type - error
            }

            if (ProfileSpecificTypeTB.Text.Length > maxStrLength)
            {
                ProfileSpecificTypeTB.BackColor = TBerrorColor;
                ProfileSpecificTypeEP.SetError(ProfileSpecificTypeTB, "Profile-Specific Type cannot be longer than " + maxStrLength.ToString() + " characters");
                profileSpecificTypeOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.profileSpecificType = ProfileSpecificTypeTB.Text;
                ProfileSpecificTypeTB.BackColor = TBokColor;
                ProfileSpecificTypeEP.Clear();
                profileSpecificTypeOK = true;
            }
        }

        /// <summary>
        /// Same flow for the UInt16 minimum send timeout. The parsed number is stored as typed,
        /// with no scaling.
        /// </summary>
        private void MinSendTimeoutTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Minimum Send Timeout";

            // check to see if a Minimum Send Timeout has been specified
            if (MinSendTimeoutTB.Text == string.Empty)
            {
                MinSendTimeoutTB.BackColor = TBerrorColor;
                MinSendTimeoutEP.SetError(MinSendTimeoutTB, "A Minimum Send Timeout must be specified");
                minSendTimeoutOK = false;
                return;    // no Minimum Send Timeout - error
            }

            // check the Minimum Send Timeout is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(MinSendTimeoutTB.Text, dev.minSendTimeout.GetType(), out dev.minSendTimeoutDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Minimum Send Timeout must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Minimum Send Timeout - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Minimum Send Timeout must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Minimum Send Timeout";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Minimum Send Timeout must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.minSendTimeout = (UInt16)parsedValue;
                    MinSendTimeoutTB.BackColor = TBokColor;
                    MinSendTimeoutEP.Clear();
                    minSendTimeoutOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            MinSendTimeoutTB.BackColor = TBerrorColor;
            MinSendTimeoutEP.SetError(MinSendTimeoutTB, errStr);
            minSendTimeoutOK = false;
        }

        /// <summary>
        /// Same flow for the UInt16 maximum data unit length and dev.maxDataUnitLenDF.
        /// </summary>
        private void MaxDataUnitLenTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Maximum Data Unit Length";

            // check to see if a Maximum Data Unit Length has been specified
            if (MaxDataUnitLenTB.Text == string.Empty)
            {
                MaxDataUnitLenTB.BackColor = TBerrorColor;
                MaxDataUnitLenEP.SetError(MaxDataUnitLenTB, "A Maximum Data Unit Length must be specified");
                maxDataUnitLenOK = false;
                return;    // no Maximum Data Unit Length - error
            }

            // check the Maximum Data Unit Length is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(MaxDataUnitLenTB.Text, dev.maxDataUnitLen.GetType(), out dev.maxDataUnitLenDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Maximum Data Unit Length must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Maximum Data Unit Length - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Maximum Data Unit Length must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Maximum Data Unit Length";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Maximum Data Unit Length must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.maxDataUnitLen = (UInt16)parsedValue;
                    MaxDataUnitLenTB.BackColor = TBokColor;
                    MaxDataUnitLenEP.Clear();
                    maxDataUnitLenOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            MaxDataUnitLenTB.BackColor = TBerrorColor;
            MaxDataUnitLenEP.SetError(MaxDataUnitLenTB, errStr);
            maxDataUnitLenOK = false;
        }

        /// <summary>
        /// Accepts 1 to 32 characters for the vendor name. Whitespace counts as text, so a name of
        /// 32 spaces passes both checks.
        /// </summary>
        private void VendorNameTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 32;

            // check to see if a Vendor Name has been specified
            if (VendorNameTB.Text == string.Empty)
            {
                VendorNameTB.BackColor = TBerrorColor;
                VendorNameEP.SetError(VendorNameTB, "A Vendor Name must be specified");
                vendorNameOK = false;
                return;    // no Vendor Name - error
            }

            if (VendorNameTB.Text.Length > maxStrLength)
            {
                VendorNameTB.BackColor = TBerrorColor;
                VendorNameEP.SetError(VendorNameTB, "Vendor Name cannot be longer than " + maxStrLength.ToString() + " characters");
                vendorNameOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.vendorName = VendorNameTB.Text;
                VendorNameTB.BackColor = TBokColor;
                VendorNameEP.Clear();
                vendorNameOK = true;
            }
        }

        /// <summary>
        /// Same 32-character rule for the hardware release, stored in dev.HwRelease.
        /// </summary>
        private void HwReleaseTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 32;

            // check to see if a Hardware Release has been specified
            if (HwReleaseTB.Text == string.Empty)
            {
                HwReleaseTB.BackColor = TBerrorColor;
                HwReleaseEP.SetError(HwReleaseTB, "A Hardware Release must be specified");
                hwReleaseOK = false;
                return;    // no Hardware Release - error
            }

            if (HwReleaseTB.Text.Length > maxStrLength)
            {
                HwReleaseTB.BackColor = TBerrorColor;
                HwReleaseEP.SetError(HwReleaseTB, "Hardware Release cannot be longer than " + maxStrLength.ToString() + " characters");
                hwReleaseOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.HwRelease = HwReleaseTB.Text;
                HwReleaseTB.BackColor = TBokColor;
                HwReleaseEP.Clear();
                hwReleaseOK = true;
            }
        }

        /// <summary>
        /// Same 32-character rule for the software release, which is a separate field from the
        /// 4-character software revision above.
        /// </summary>
        private void SwReleaseTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 32;

            // check to see if a Software Release has been specified
            if (SwReleaseTB.Text == string.Empty)
            {
                SwReleaseTB.BackColor = TBerrorColor;
                SwReleaseEP.SetError(SwReleaseTB, "A Software Release must be specified");
                swReleaseOK = false;
                return;    // no Software Release - error
            }

            if (SwReleaseTB.Text.Length > maxStrLength)
            {
                SwReleaseTB.BackColor = TBerrorColor;
                SwReleaseEP.SetError(SwReleaseTB, "Software Release cannot be longer than " + maxStrLength.ToString() + " characters");
                swReleaseOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.SwRelease = SwReleaseTB.Text;
                SwReleaseTB.BackColor = TBokColor;
                SwReleaseEP.Clear();
                swReleaseOK = true;
            }
        }

        /// <summary>
        /// Same flow as the identity number, but for a Byte. The range message reads between 0 and
        /// 255, and the unboxing below needs a boxed Byte.
        /// </summary>
        private void DefaultAddrTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Default Profibus Address";

            // check to see if a Default Profibus Address has been specified
            if (DefaultAddrTB.Text == string.Empty)
            {
                DefaultAddrTB.BackColor = TBerrorColor;
                DefaultAddrEP.SetError(DefaultAddrTB, "A Default Profibus Address must be specified");
                defaultAddrOK = false;
                return;    // no Default Profibus Address - error
            }

            // check the Default Profibus Address is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(DefaultAddrTB.Text, dev.defaultAddr.GetType(), out dev.defaultAddrDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Default Profibus Address must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Default Profibus Address - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Default Profibus Address must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Default Profibus Address";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Default Profibus Address must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.defaultAddr = (Byte)parsedValue;
                    DefaultAddrTB.BackColor = TBokColor;
                    DefaultAddrEP.Clear();
                    defaultAddrOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            DefaultAddrTB.BackColor = TBerrorColor;
            DefaultAddrEP.SetError(DefaultAddrTB, errStr);
            defaultAddrOK = false;
        }

        /// <summary>
        /// Replaces the working device with the stored default and refills every box, which reruns
        /// the handlers against the new dev. The duplicate check then runs on the default's ID. In
        /// Add mode, the ID box turns red if the list already holds that ID.
        /// </summary>
        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            // The default is copied, ID included, so later edits leave the stored default alone;
            // oldDev still holds the values from when the dialog opened.
            dev = new PBdevice(mainForm.getDefaultPBdevice());
            // A box whose text already equals the new value raises no TextChanged. Such a box
            // keeps the flag and error mark it had before.
            populateControls(dev);
        }

        #endregion

        /// <summary>
        /// Asks before closing when the dialog is not closing with OK and dev differs from oldDev
        /// according to PBdevice.Equals. If the form closes before Load has run, the thread was
        /// never started, IsAlive is false and Abort is skipped.
        /// </summary>
        private void PBdeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes. Mono raises FormClosing as soon as a button
            // sets DialogResult, before its Click handler runs, so a close through Commit (OK) is
            // let through here; CancelBut closes through its DialogResult alone, which asks once.
            if ((this.DialogResult != DialogResult.OK) && (!dev.Equals(oldDev)))
                if (MessageBox.Show("Changes to this device will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // The method returns before the Abort below, so validation keeps running for
                    // the form that stays open.
                    e.Cancel = true; // don't close the form - go back to whatever you were doing
                    return;
                }

            // abort the Validation thread if it's still running
            if (Validater.IsAlive)
                Validater.Abort();
        }

        /// <summary>
        /// Starting the thread here, rather than in the constructor, also means validate's first
        /// pass sees the flags already set by populateControls.
        /// </summary>
        private void PBdeviceForm_Load(object sender, EventArgs e)
        {
            // Control.Invoke needs the window handle, which exists only once the form is shown.
            Validater.Start();  // start validating user input
        }

        #region MOUSE_EVENTS

        /// <summary>
        /// The hover hints are the only writers of ErrorTipLabel in this form. Each MouseEnter sets
        /// the text and the matching MouseLeave clears it.
        /// </summary>
        private void DeviceIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration device ID";
        }

        /// <summary>
        /// Every leave handler empties the label instead of restoring an earlier hint.
        /// </summary>
        private void DeviceIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void IdentNumberTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "PROFIBUS Ident Number of the device";
        }

        private void IdentNumberTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ManufacturerIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Manufacturer ID - reported in the identification data";
        }

        private void ManufacturerIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// The 24 in this hint matches maxStrLength in OrderIdTB_TextChanged, so changing one means
        /// changing the other.
        /// </summary>
        private void OrderIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Order ID - reported in the identification data, up to 24 characters";
        }

        private void OrderIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// The 4 in this hint matches the limit in SoftwareRevTB_TextChanged.
        /// </summary>
        private void SoftwareRevTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Software Revision - reported in the identification data, up to 4 characters";
        }

        private void SoftwareRevTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void RevCounterTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Revision Counter - reported in the identification data";
        }

        private void RevCounterTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ProfileIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Profile ID - reported in the identification data";
        }

        private void ProfileIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// The 4 in this hint matches the limit in ProfileSpecificTypeTB_TextChanged.
        /// </summary>
        private void ProfileSpecificTypeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Profile-Specific Type - reported in the identification data, up to 4 characters";
        }

        private void ProfileSpecificTypeTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void MinSendTimeoutTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Minimum Send Timeout of the device";
        }

        private void MinSendTimeoutTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void MaxDataUnitLenTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Maximum Data Unit Length of the device";
        }

        private void MaxDataUnitLenTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// The 32 in this hint and the next two matches the limits in the vendor name, hardware
        /// release and software release handlers.
        /// </summary>
        private void VendorNameTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Vendor Name (up to 32 characters)";
        }

        private void VendorNameTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void HwReleaseTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Hardware Release (up to 32 characters)";
        }

        private void HwReleaseTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void SwReleaseTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Software Release (up to 32 characters)";
        }

        private void SwReleaseTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// This hint gives no range. The handler accepts any Byte value from 0 to 255.
        /// </summary>
        private void DefaultAddrTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Default PROFIBUS station address of the device";
        }

        private void DefaultAddrTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
