/*
 * Edits a copy of one PROFINET device in a dialog: the device passed in is copied into dev, and
 * the result is read from dev after the dialog returns OK. Each text box has a TextChanged handler
 * that validates the text. On success it writes the parsed value into dev, paints the box, sets or
 * clears that box's own error provider and records the outcome in one boolean flag. A worker
 * thread, started on Load, polls all the flags and enables CommitBut through Control.Invoke only
 * while every flag is true. On close, dev is compared with a second copy taken at open, the user
 * is asked before changes are dropped, and the worker is stopped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class PNdeviceForm : Form
    {
        /// <summary>
        /// Used for the duplicate device ID lookup, for numeric parsing and for the default device.
        /// It must be set before populateControls runs, because the handlers that call into it are
        /// triggered there.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// The working copy that the opener reads after an OK result. Handlers write a field into
        /// it only when the text is accepted, so each field holds the last accepted value.
        /// LoadDefaultBut_Click replaces this object, so read it after the dialog closes rather
        /// than keeping an earlier reference.
        /// </summary>
        public PNdevice dev;
        /// <summary>
        /// The baseline that FormClosing compares dev against, and the source of the original ID
        /// for the Edit-mode duplicate check. It stays a separate object until CommitBut_Click
        /// points it at dev.
        /// </summary>
        private PNdevice oldDev;
        /// <summary>
        /// Chooses the title, the button text, whether LoadDefaultBut is shown, and whether and
        /// when DeviceIdTB_TextChanged looks for a duplicate ID.
        /// </summary>
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        /// <summary>
        /// Every handler paints its box with one of these two colours on each run: the error colour
        /// together with a false flag, or white together with a true flag. The colour therefore
        /// matches the flag after each run.
        /// </summary>
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool deviceIDok;
        /// <summary>
        /// These flags, together with deviceIDok above, number eighteen, one per text box. Each is
        /// written only by its own box's TextChanged handler on the UI thread and is read by
        /// validate on the worker thread. All start false, so Commit stays disabled until every box
        /// has been accepted.
        /// </summary>
        bool vendorIDok;
        bool devIDok;
        bool profileIDok;
        bool profileTypeOK;
        bool moduleIDok;
        bool submoduleIDok;
        bool majRevOK;
        bool minRevOK;
        bool internalRevOK;
        bool revCounterOK;
        bool deviceTypeOK;
        bool orderIDok;
        bool enterpriseIDok;
        bool sysDescOK;
        bool internalInterfaceDescOK;
        bool port1InterfaceDescOK;
        bool port2InterfaceDescOK;
        /// <summary>
        /// Created in the constructor, started in PNdeviceForm_Load and aborted in
        /// PNdeviceForm_FormClosing. A Thread is a foreground thread by default, so validate's
        /// endless loop would keep running after the form closes if it were not stopped.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider DeviceIdEP;
        /// <summary>
        /// One provider per text box, created in InitErrorProviders. Handlers call SetError with a
        /// message on failure and Clear on success; Clear affects only the box bound to that
        /// provider.
        /// </summary>
        private ErrorProvider VendorIdEP;
        private ErrorProvider DevIdEP;
        private ErrorProvider ProfileIdEP;
        private ErrorProvider ProfileTypeEP;
        private ErrorProvider ModuleIdEP;
        private ErrorProvider SubmoduleIdEP;
        private ErrorProvider MajRevEP;
        private ErrorProvider MinRevEP;
        private ErrorProvider InternalRevEP;
        private ErrorProvider RevCounterEP;
        private ErrorProvider DeviceTypeEP;
        private ErrorProvider OrderIdEP;
        private ErrorProvider EnterpriseIdEP;
        private ErrorProvider SysDescEP;
        private ErrorProvider InternalInterfaceDescEP;
        private ErrorProvider Port1InterfaceDescEP;
        private ErrorProvider Port2InterfaceDescEP;

        /// <summary>
        /// The device is copied twice so dev and oldDev are distinct objects. With a single shared
        /// copy, every edit to dev would also change the baseline, and FormClosing would never see
        /// unsaved changes.
        /// </summary>
        public PNdeviceForm(DialogMode mode, PNdevice device, MainForm frm)
        {
            // Creates the text boxes and buttons that InitErrorProviders, the mode switch and
            // populateControls all touch, so it must run before them.
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // dev is the working object the handlers edit; oldDev is the baseline for the
            // unsaved-changes check and the duplicate ID check.
            dev = new PNdevice(device); // create copy of the device
            oldDev = new PNdevice(device);
            this.mode = mode;       // working mode - add / edit / default
            // Error providers, mode and mainForm must all exist before populateControls, because
            // setting each Text raises its TextChanged handler.
            InitErrorProviders();   // setup error providers

            // A mode other than these three leaves the title and button text set in the designer.
            // LoadDefaultBut is hidden only in SetDefault mode.
            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add Profinet Device";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit Profinet Device";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default Profinet Device";
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }
            // Because the handlers run here, the flags reflect the incoming device before the
            // worker starts. A complete, valid record therefore enables Commit on the first poll.
            populateControls(dev);   // populate the controls with the values of the given device

            // configure threads - we validate continuously to determine commit button state
            Validater = new System.Threading.Thread(validate);
        }

        /// <summary>
        /// The parameter named dev hides the field of the same name. The boxes show this argument's
        /// values, but the handlers that the assignments trigger write into the field. Both callers
        /// pass the field itself, which keeps the two in step.
        /// </summary>
        private void populateControls(PNdevice dev)
        {
            // fill controls with values
            DeviceIdTB.Text = dev.deviceID.ToString();

            // The display format stored on the device picks the text form. X2 pads to at least two
            // hex digits: a vendorID of 42 shows as 0x2A, 5 shows as 0x05 and 4660 shows as
            // 0x1234. In decimal, 42 shows as 42.
            if (dev.vendorIdDF == DisplayFormat.Hex)
                VendorIdTB.Text = String.Format("0x{0:X2}", dev.vendorID); // hex
            else
                VendorIdTB.Text = dev.vendorID.ToString(); // decimal

            if (dev.devIdDF == DisplayFormat.Hex)
                DevIdTB.Text = String.Format("0x{0:X2}", dev.devID); // hex
            else
                DevIdTB.Text = dev.devID.ToString(); // decimal

            if (dev.profileIdDF == DisplayFormat.Hex)
                ProfileIdTB.Text = String.Format("0x{0:X2}", dev.profileID); // hex
            else
                ProfileIdTB.Text = dev.profileID.ToString(); // decimal

            if (dev.profileTypeDF == DisplayFormat.Hex)
                ProfileTypeTB.Text = String.Format("0x{0:X2}", dev.profileType); // hex
            else
                ProfileTypeTB.Text = dev.profileType.ToString(); // decimal

            // moduleID is a UInt32, and X2 sets only a minimum width, so larger values keep all
            // their digits: 70000 shows as 0x11170.
            if (dev.moduleIdDF == DisplayFormat.Hex)
                ModuleIdTB.Text = String.Format("0x{0:X2}", dev.moduleID); // hex
            else
                ModuleIdTB.Text = dev.moduleID.ToString(); // decimal

            if (dev.submoduleIdDF == DisplayFormat.Hex)
                SubmoduleIdTB.Text = String.Format("0x{0:X2}", dev.submoduleID); // hex
            else
                SubmoduleIdTB.Text = dev.submoduleID.ToString(); // decimal

            // The revision fields are bytes, so the hex form is two digits at most: 10 shows as
            // 0x0A and 255 as 0xFF.
            if (dev.majRevDF == DisplayFormat.Hex)
                MajRevTB.Text = String.Format("0x{0:X2}", dev.majRev); // hex
            else
                MajRevTB.Text = dev.majRev.ToString(); // decimal

            if (dev.minRevDF == DisplayFormat.Hex)
                MinRevTB.Text = String.Format("0x{0:X2}", dev.minRev); // hex
            else
                MinRevTB.Text = dev.minRev.ToString(); // decimal

            if (dev.internalRevDF == DisplayFormat.Hex)
                InternalRevTB.Text = String.Format("0x{0:X2}", dev.internalRev); // hex
            else
                InternalRevTB.Text = dev.internalRev.ToString(); // decimal

            if (dev.revCounterDF == DisplayFormat.Hex)
                RevCounterTB.Text = String.Format("0x{0:X2}", dev.revCounter); // hex
            else
                RevCounterTB.Text = dev.revCounter.ToString(); // decimal

            // The enterprise ID is shown in hex only when its stored display format says so; the
            // value itself is a UInt32, so 70000 would show as 0x11170.
            if (dev.enterpriseIdDF == DisplayFormat.Hex)
                EnterpriseIdTB.Text = String.Format("0x{0:X2}", dev.enterpriseID); // hex
            else
                EnterpriseIdTB.Text = dev.enterpriseID.ToString(); // decimal

            // The string fields are copied without checks; their handlers apply the empty and
            // length rules once the text changes.
            DeviceTypeTB.Text = dev.deviceType;
            OrderIdTB.Text = dev.orderID;
            SysDescTB.Text = dev.sysDesc;
            InternalInterfaceDescTB.Text = dev.internalInterfaceDesc;
            Port1InterfaceDescTB.Text = dev.port1InterfaceDesc;
            Port2InterfaceDescTB.Text = dev.port2InterfaceDesc;

            // Setting a box to the empty text it already holds raises no TextChanged, so an empty
            // string is checked here to mark its box.
            if (DeviceTypeTB.Text == string.Empty)
                DeviceTypeTB_TextChanged(DeviceTypeTB, EventArgs.Empty);
            if (OrderIdTB.Text == string.Empty)
                OrderIdTB_TextChanged(OrderIdTB, EventArgs.Empty);
            if (SysDescTB.Text == string.Empty)
                SysDescTB_TextChanged(SysDescTB, EventArgs.Empty);
            if (InternalInterfaceDescTB.Text == string.Empty)
                InternalInterfaceDescTB_TextChanged(InternalInterfaceDescTB, EventArgs.Empty);
            if (Port1InterfaceDescTB.Text == string.Empty)
                Port1InterfaceDescTB_TextChanged(Port1InterfaceDescTB, EventArgs.Empty);
            if (Port2InterfaceDescTB.Text == string.Empty)
                Port2InterfaceDescTB_TextChanged(Port2InterfaceDescTB, EventArgs.Empty);
        }

        /// <summary>
        /// Every provider gets the same style: no blinking, with the icon at the middle right of
        /// its own box. Adding a text box needs a provider here, a flag, a TextChanged handler and
        /// a term in validate's condition.
        /// </summary>
        private void InitErrorProviders()
        {
            // common to all error providers
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // Each field has its own provider, because ErrorProvider.Clear removes the errors from
            // every control on that provider.
            DeviceIdEP = new ErrorProvider();
            // The alignment is set per control, so this provider places its icon beside DeviceIdTB
            // only.
            DeviceIdEP.SetIconAlignment(DeviceIdTB, iconAlignment);
            DeviceIdEP.BlinkStyle = blinkStyle;

            VendorIdEP = new ErrorProvider();
            VendorIdEP.SetIconAlignment(VendorIdTB, iconAlignment);
            VendorIdEP.BlinkStyle = blinkStyle;

            DevIdEP = new ErrorProvider();
            DevIdEP.SetIconAlignment(DevIdTB, iconAlignment);
            DevIdEP.BlinkStyle = blinkStyle;

            ProfileIdEP = new ErrorProvider();
            ProfileIdEP.SetIconAlignment(ProfileIdTB, iconAlignment);
            ProfileIdEP.BlinkStyle = blinkStyle;

            ProfileTypeEP = new ErrorProvider();
            ProfileTypeEP.SetIconAlignment(ProfileTypeTB, iconAlignment);
            ProfileTypeEP.BlinkStyle = blinkStyle;

            ModuleIdEP = new ErrorProvider();
            ModuleIdEP.SetIconAlignment(ModuleIdTB, iconAlignment);
            ModuleIdEP.BlinkStyle = blinkStyle;

            SubmoduleIdEP = new ErrorProvider();
            SubmoduleIdEP.SetIconAlignment(SubmoduleIdTB, iconAlignment);
            SubmoduleIdEP.BlinkStyle = blinkStyle;

            MajRevEP = new ErrorProvider();
            MajRevEP.SetIconAlignment(MajRevTB, iconAlignment);
            MajRevEP.BlinkStyle = blinkStyle;

            MinRevEP = new ErrorProvider();
            MinRevEP.SetIconAlignment(MinRevTB, iconAlignment);
            MinRevEP.BlinkStyle = blinkStyle;

            InternalRevEP = new ErrorProvider();
            InternalRevEP.SetIconAlignment(InternalRevTB, iconAlignment);
            InternalRevEP.BlinkStyle = blinkStyle;

            RevCounterEP = new ErrorProvider();
            RevCounterEP.SetIconAlignment(RevCounterTB, iconAlignment);
            RevCounterEP.BlinkStyle = blinkStyle;

            // The six string fields use the same setup as the numeric ones; their handlers differ
            // only in checking length instead of parsing.
            DeviceTypeEP = new ErrorProvider();
            DeviceTypeEP.SetIconAlignment(DeviceTypeTB, iconAlignment);
            DeviceTypeEP.BlinkStyle = blinkStyle;

            OrderIdEP = new ErrorProvider();
            OrderIdEP.SetIconAlignment(OrderIdTB, iconAlignment);
            OrderIdEP.BlinkStyle = blinkStyle;

            EnterpriseIdEP = new ErrorProvider();
            EnterpriseIdEP.SetIconAlignment(EnterpriseIdTB, iconAlignment);
            EnterpriseIdEP.BlinkStyle = blinkStyle;

            SysDescEP = new ErrorProvider();
            SysDescEP.SetIconAlignment(SysDescTB, iconAlignment);
            SysDescEP.BlinkStyle = blinkStyle;

            InternalInterfaceDescEP = new ErrorProvider();
            InternalInterfaceDescEP.SetIconAlignment(InternalInterfaceDescTB, iconAlignment);
            InternalInterfaceDescEP.BlinkStyle = blinkStyle;

            Port1InterfaceDescEP = new ErrorProvider();
            Port1InterfaceDescEP.SetIconAlignment(Port1InterfaceDescTB, iconAlignment);
            Port1InterfaceDescEP.BlinkStyle = blinkStyle;

            Port2InterfaceDescEP = new ErrorProvider();
            Port2InterfaceDescEP.SetIconAlignment(Port2InterfaceDescTB, iconAlignment);
            Port2InterfaceDescEP.BlinkStyle = blinkStyle;

        }

        /// <summary>
        /// Runs on the worker thread for as long as the form is open. Each pass reads all eighteen
        /// flags and marshals the enable or disable onto the UI thread, because control properties
        /// must be set on the thread that created the control. Invoke blocks until the UI thread
        /// has run the delegate, so at most one update is pending at a time.
        /// </summary>
        private void validate()
        {
            // The loop has no exit condition; it ends only when FormClosing aborts the thread.
            while (true)
            {
                // Commit is enabled only when every field flag is true.
                if (deviceIDok && vendorIDok && devIDok && profileIDok && profileTypeOK && moduleIDok &&
                    submoduleIDok && majRevOK && minRevOK && internalRevOK && revCounterOK && deviceTypeOK &&
                    orderIDok && enterpriseIDok && sysDescOK && internalInterfaceDescOK &&
                    port1InterfaceDescOK && port2InterfaceDescOK)
                {
                    // invoke a cross-thread call off the UI thread...
                    CommitBut.Invoke(new MethodInvoker(() =>
                    {
                        // The button's state is reassigned on every pass, even when it has not
                        // changed, so it follows the flags within about one sleep interval.
                        CommitBut.Enabled = true;
                    }));
                }
                else
                {
                    // invoke a cross-thread call off the UI thread...
                    CommitBut.Invoke(new MethodInvoker(() =>
                    {
                        // A single false flag lands here. For example, clearing OrderIdTB sets
                        // orderIDok false, and Commit is disabled on the next pass.
                        CommitBut.Enabled = false;
                    }));
                }
                // With a 50 ms sleep, the button is updated about twenty times a second, and a
                // flag change shows up after about 50 ms at most, plus the time the UI thread
                // takes to run the Invoke.
                System.Threading.Thread.Sleep(50);  // don't hammer the UI thread...
            }
        }

        #region CONTROL_VALIDATION_HANDLERS

        /// <summary>
        /// Nothing is validated here. The button can only be clicked while validate has it enabled,
        /// which means all eighteen flags were true at the last poll.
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
        /// Unlike the other numeric boxes, this one is parsed as plain decimal with UInt32.TryParse
        /// and has no hex display format. So "0x10" is rejected, "4294967295" is accepted, and
        /// "4294967296" fails as too large for UInt32.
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
                    // A non-negative result from findPNdevice is treated as a match. For example,
                    // in Add mode, typing 12 while a device 12 is already stored ends here. In
                    // Edit mode, typing back the ID the device had at open skips the lookup
                    // entirely.
                    if (mainForm.findPNdevice(dev.deviceID) >= 0)
                    {
                        DeviceIdTB.BackColor = TBerrorColor;
                        DeviceIdEP.SetError(DeviceIdTB, "A device with this ID already exists in the database. Please choose a different device ID.");
                        deviceIDok = false;
                        return;    // device Id exists in the database already.....
                    }
                }
            }

            // Reached for any parsable ID when the lookup was skipped or found no match.
            DeviceIdTB.BackColor = TBokColor;
            DeviceIdEP.Clear();
            deviceIDok = true;
        }

        /// <summary>
        /// This is the pattern for every numeric box except the device ID. An empty text is
        /// rejected at once. Otherwise mainForm.TryStrParse is given the text and the field's type,
        /// and its ParseResult selects an error message. Only Success writes the value into dev and
        /// sets the flag.
        /// </summary>
        private void VendorIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Vendor ID";

            // check to see if a Vendor ID has been specified
            if (VendorIdTB.Text == string.Empty)
            {
                VendorIdTB.BackColor = TBerrorColor;
                VendorIdEP.SetError(VendorIdTB, "A Vendor ID must be specified");
                vendorIDok = false;
                return;    // no Vendor ID - error
            }

            // check the Vendor ID is valid
            object parsedValue;
            // Because the display format is an out argument, dev.vendorIdDF is written on every
            // call, accepted or not. populateControls later uses it to choose between hex and
            // decimal text.
            paRes = mainForm.TryStrParse(VendorIdTB.Text, dev.vendorID.GetType(), out dev.vendorIdDF, out parsedValue);
            // Each case only picks a message, except Success. A result with no case of its own
            // falls through with the default message set above.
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
                    // The message gives the UInt16 limits, so it reads "between 0 and 65535".
                    errStr = "Vendor ID must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // This is an unboxing cast, which succeeds only if parsedValue holds exactly a
                    // UInt16. The field's own type is passed to TryStrParse for that reason.
                    dev.vendorID = (UInt16)parsedValue;
                    VendorIdTB.BackColor = TBokColor;
                    VendorIdEP.Clear();
                    vendorIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            VendorIdTB.BackColor = TBerrorColor;
            VendorIdEP.SetError(VendorIdTB, errStr);
            vendorIDok = false;
        }

        /// <summary>
        /// Same pattern as the Vendor ID handler, for the UInt16 devID and its display format
        /// devIdDF.
        /// </summary>
        private void DevIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid PROFINET Device ID";

            // check to see if a PROFINET Device ID has been specified
            if (DevIdTB.Text == string.Empty)
            {
                DevIdTB.BackColor = TBerrorColor;
                DevIdEP.SetError(DevIdTB, "A PROFINET Device ID must be specified");
                devIDok = false;
                return;    // no PROFINET Device ID - error
            }

            // check the PROFINET Device ID is valid
            object parsedValue;
            // The display format reported for this text is stored in dev.devIdDF even when the
            // parse fails.
            paRes = mainForm.TryStrParse(DevIdTB.Text, dev.devID.GetType(), out dev.devIdDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A PROFINET Device ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid PROFINET Device ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete PROFINET Device ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid PROFINET Device ID";
                    break;
                case ParseResult.OutOfRange:
                    // The message gives the UInt16 limits, 0 to 65535.
                    errStr = "PROFINET Device ID must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // The unboxing cast needs parsedValue to hold a UInt16, which matches the type
                    // passed in from dev.devID.
                    dev.devID = (UInt16)parsedValue;
                    DevIdTB.BackColor = TBokColor;
                    DevIdEP.Clear();
                    devIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            DevIdTB.BackColor = TBerrorColor;
            DevIdEP.SetError(DevIdTB, errStr);
            devIDok = false;
        }

        /// <summary>
        /// Same pattern for the UInt16 profileID and its display format profileIdDF.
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
                    // Values above 65535 fall outside the UInt16 range named in this message.
                    errStr = "Profile ID must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Only an accepted value reaches dev.profileID; a rejected text leaves the
                    // previous value in place.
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
        /// Same pattern for the UInt16 profileType and its display format profileTypeDF.
        /// </summary>
        private void ProfileTypeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Profile Type";

            // check to see if a Profile Type has been specified
            if (ProfileTypeTB.Text == string.Empty)
            {
                ProfileTypeTB.BackColor = TBerrorColor;
                ProfileTypeEP.SetError(ProfileTypeTB, "A Profile Type must be specified");
                profileTypeOK = false;
                return;    // no Profile Type - error
            }

            // check the Profile Type is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(ProfileTypeTB.Text, dev.profileType.GetType(), out dev.profileTypeDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Profile Type must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Profile Type - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Profile Type must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Profile Type";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Profile Type must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxed as UInt16, matching the type passed from dev.profileType.
                    dev.profileType = (UInt16)parsedValue;
                    ProfileTypeTB.BackColor = TBokColor;
                    ProfileTypeEP.Clear();
                    profileTypeOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            ProfileTypeTB.BackColor = TBerrorColor;
            ProfileTypeEP.SetError(ProfileTypeTB, errStr);
            profileTypeOK = false;
        }

        /// <summary>
        /// Same pattern, but moduleID is a UInt32, so the accepted range and the unboxing cast use
        /// UInt32.
        /// </summary>
        private void ModuleIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Module ID";

            // check to see if a Module ID has been specified
            if (ModuleIdTB.Text == string.Empty)
            {
                ModuleIdTB.BackColor = TBerrorColor;
                ModuleIdEP.SetError(ModuleIdTB, "A Module ID must be specified");
                moduleIDok = false;
                return;    // no Module ID - error
            }

            // check the Module ID is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(ModuleIdTB.Text, dev.moduleID.GetType(), out dev.moduleIdDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Module ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Module ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Module ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Module ID";
                    break;
                case ParseResult.OutOfRange:
                    // The message reads "between 0 and 4294967295", the UInt32 limits.
                    errStr = "Module ID must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxing to UInt32 matches the type passed from dev.moduleID; a cast to a
                    // different integer type here would throw.
                    dev.moduleID = (UInt32)parsedValue;
                    ModuleIdTB.BackColor = TBokColor;
                    ModuleIdEP.Clear();
                    moduleIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            ModuleIdTB.BackColor = TBerrorColor;
            ModuleIdEP.SetError(ModuleIdTB, errStr);
            moduleIDok = false;
        }

        /// <summary>
        /// Same pattern for the UInt32 submoduleID and its display format submoduleIdDF.
        /// </summary>
        private void SubmoduleIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Submodule ID";

            // check to see if a Submodule ID has been specified
            if (SubmoduleIdTB.Text == string.Empty)
            {
                SubmoduleIdTB.BackColor = TBerrorColor;
                SubmoduleIdEP.SetError(SubmoduleIdTB, "A Submodule ID must be specified");
                submoduleIDok = false;
                return;    // no Submodule ID - error
            }

            // check the Submodule ID is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(SubmoduleIdTB.Text, dev.submoduleID.GetType(), out dev.submoduleIdDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Submodule ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Submodule ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Submodule ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Submodule ID";
                    break;
                case ParseResult.OutOfRange:
                    // The range in this message is the UInt32 range, 0 to 4294967295.
                    errStr = "Submodule ID must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Stored only on Success, so dev.submoduleID lags the box while its text is
                    // invalid.
                    dev.submoduleID = (UInt32)parsedValue;
                    SubmoduleIdTB.BackColor = TBokColor;
                    SubmoduleIdEP.Clear();
                    submoduleIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            SubmoduleIdTB.BackColor = TBerrorColor;
            SubmoduleIdEP.SetError(SubmoduleIdTB, errStr);
            submoduleIDok = false;
        }

        /// <summary>
        /// Same pattern for the byte majRev. For example, 256 or 0x100 would be outside the byte
        /// range named in the OutOfRange message.
        /// </summary>
        private void MajRevTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Major Revision";

            // check to see if a Major Revision has been specified
            if (MajRevTB.Text == string.Empty)
            {
                MajRevTB.BackColor = TBerrorColor;
                MajRevEP.SetError(MajRevTB, "A Major Revision must be specified");
                majRevOK = false;
                return;    // no Major Revision - error
            }

            // check the Major Revision is valid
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
                    // The message gives the byte limits, 0 to 255.
                    errStr = "Major Revision must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxed as Byte, matching the type passed from dev.majRev.
                    dev.majRev = (Byte)parsedValue;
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
        /// Same pattern for the byte minRev and its display format minRevDF.
        /// </summary>
        private void MinRevTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Minor Revision";

            // check to see if a Minor Revision has been specified
            if (MinRevTB.Text == string.Empty)
            {
                MinRevTB.BackColor = TBerrorColor;
                MinRevEP.SetError(MinRevTB, "A Minor Revision must be specified");
                minRevOK = false;
                return;    // no Minor Revision - error
            }

            // check the Minor Revision is valid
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
                    errStr = "Minor Revision must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Only an accepted value reaches dev.minRev.
                    dev.minRev = (Byte)parsedValue;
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
        /// Same pattern for the byte internalRev and its display format internalRevDF.
        /// </summary>
        private void InternalRevTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Internal Revision";

            // check to see if an Internal Revision has been specified
            if (InternalRevTB.Text == string.Empty)
            {
                InternalRevTB.BackColor = TBerrorColor;
                InternalRevEP.SetError(InternalRevTB, "An Internal Revision must be specified");
                internalRevOK = false;
                return;    // no Internal Revision - error
            }

            // check the Internal Revision is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(InternalRevTB.Text, dev.internalRev.GetType(), out dev.internalRevDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "An Internal Revision must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Internal Revision - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Internal Revision must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Internal Revision";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Internal Revision must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxed as Byte, matching the type passed from dev.internalRev.
                    dev.internalRev = (Byte)parsedValue;
                    InternalRevTB.BackColor = TBokColor;
                    InternalRevEP.Clear();
                    internalRevOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            InternalRevTB.BackColor = TBerrorColor;
            InternalRevEP.SetError(InternalRevTB, errStr);
            internalRevOK = false;
        }

        /// <summary>
        /// Same pattern for the byte revCounter and its display format revCounterDF.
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
                    errStr = "Revision Counter must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Only an accepted value reaches dev.revCounter; a rejected text leaves the
                    // previous value.
                    dev.revCounter = (Byte)parsedValue;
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
        /// The string handlers accept any text from 1 to maxStrLength characters and copy it into
        /// dev unchanged. Here the limit is 240, so 240 characters are accepted and 241 are
        /// rejected. The hover hint in DeviceTypeTB_MouseEnter states the same limit and must be
        /// kept in step with it.
        /// </summary>
        private void DeviceTypeTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 240;

            // check to see if a Device Type has been specified
            if (DeviceTypeTB.Text == string.Empty)
            {
                DeviceTypeTB.BackColor = TBerrorColor;
                DeviceTypeEP.SetError(DeviceTypeTB, "A Device Type must be specified");
                deviceTypeOK = false;
                return;    // no Device Type - error
            }

            // Length is counted in UTF-16 chars, as String.Length does.
            if (DeviceTypeTB.Text.Length > maxStrLength)
            {
                DeviceTypeTB.BackColor = TBerrorColor;
                DeviceTypeEP.SetError(DeviceTypeTB, "Device Type cannot be longer than " + maxStrLength.ToString() + " characters");
                deviceTypeOK = false;
                // A rejected text leaves dev.deviceType at its last accepted value.
                return;
            }
            else
            {
                // valid - store the string
                dev.deviceType = DeviceTypeTB.Text;
                DeviceTypeTB.BackColor = TBokColor;
                DeviceTypeEP.Clear();
                deviceTypeOK = true;
            }
        }

        /// <summary>
        /// Same rule with a limit of 20 characters: 20 are accepted, 21 are rejected.
        /// </summary>
        private void OrderIdTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 20;

            // check to see if an Order ID has been specified
            if (OrderIdTB.Text == string.Empty)
            {
                OrderIdTB.BackColor = TBerrorColor;
                OrderIdEP.SetError(OrderIdTB, "An Order ID must be specified");
                orderIDok = false;
                return;    // no Order ID - error
            }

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
        /// Same numeric pattern for the UInt32 enterpriseID and its display format enterpriseIdDF.
        /// </summary>
        private void EnterpriseIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Enterprise ID";

            // check to see if an Enterprise ID has been specified
            if (EnterpriseIdTB.Text == string.Empty)
            {
                EnterpriseIdTB.BackColor = TBerrorColor;
                EnterpriseIdEP.SetError(EnterpriseIdTB, "An Enterprise ID must be specified");
                enterpriseIDok = false;
                return;    // no Enterprise ID - error
            }

            // check the Enterprise ID is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(EnterpriseIdTB.Text, dev.enterpriseID.GetType(), out dev.enterpriseIdDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "An Enterprise ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Enterprise ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Enterprise ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Enterprise ID";
                    break;
                case ParseResult.OutOfRange:
                    // The message gives the UInt32 limits, 0 to 4294967295.
                    errStr = "Enterprise ID must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxed as UInt32, matching the type passed from dev.enterpriseID.
                    dev.enterpriseID = (UInt32)parsedValue;
                    EnterpriseIdTB.BackColor = TBokColor;
                    EnterpriseIdEP.Clear();
                    enterpriseIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            EnterpriseIdTB.BackColor = TBerrorColor;
            EnterpriseIdEP.SetError(EnterpriseIdTB, errStr);
            enterpriseIDok = false;
        }

        /// <summary>
        /// Same string rule with a limit of 256 characters; 257 characters are rejected.
        /// </summary>
        private void SysDescTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 256;

            // check to see if a System Description has been specified
            if (SysDescTB.Text == string.Empty)
            {
                SysDescTB.BackColor = TBerrorColor;
                SysDescEP.SetError(SysDescTB, "A System Description must be specified");
                sysDescOK = false;
                return;    // no System Description - error
            }

            if (SysDescTB.Text.Length > maxStrLength)
            {
                SysDescTB.BackColor = TBerrorColor;
                SysDescEP.SetError(SysDescTB, "System Description cannot be longer than " + maxStrLength.ToString() + " characters");
                sysDescOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.sysDesc = SysDescTB.Text;
                SysDescTB.BackColor = TBokColor;
                SysDescEP.Clear();
                sysDescOK = true;
            }
        }

        /// <summary>
        /// Same string rule with a limit of 256 characters for the internal interface description.
        /// </summary>
        private void InternalInterfaceDescTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 256;

            // check to see if an Internal Interface Description has been specified
            if (InternalInterfaceDescTB.Text == string.Empty)
            {
                InternalInterfaceDescTB.BackColor = TBerrorColor;
                InternalInterfaceDescEP.SetError(InternalInterfaceDescTB, "An Internal Interface Description must be specified");
                internalInterfaceDescOK = false;
                return;    // no Internal Interface Description - error
            }

            if (InternalInterfaceDescTB.Text.Length > maxStrLength)
            {
                InternalInterfaceDescTB.BackColor = TBerrorColor;
                InternalInterfaceDescEP.SetError(InternalInterfaceDescTB, "Internal Interface Description cannot be longer than " + maxStrLength.ToString() + " characters");
                internalInterfaceDescOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.internalInterfaceDesc = InternalInterfaceDescTB.Text;
                InternalInterfaceDescTB.BackColor = TBokColor;
                InternalInterfaceDescEP.Clear();
                internalInterfaceDescOK = true;
            }
        }

        /// <summary>
        /// Same string rule with a limit of 256 characters for the port 1 description.
        /// </summary>
        private void Port1InterfaceDescTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 256;

            // check to see if a Port 1 Interface Description has been specified
            if (Port1InterfaceDescTB.Text == string.Empty)
            {
                Port1InterfaceDescTB.BackColor = TBerrorColor;
                Port1InterfaceDescEP.SetError(Port1InterfaceDescTB, "A Port 1 Interface Description must be specified");
                port1InterfaceDescOK = false;
                return;    // no Port 1 Interface Description - error
            }

            if (Port1InterfaceDescTB.Text.Length > maxStrLength)
            {
                Port1InterfaceDescTB.BackColor = TBerrorColor;
                Port1InterfaceDescEP.SetError(Port1InterfaceDescTB, "Port 1 Interface Description cannot be longer than " + maxStrLength.ToString() + " characters");
                port1InterfaceDescOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.port1InterfaceDesc = Port1InterfaceDescTB.Text;
                Port1InterfaceDescTB.BackColor = TBokColor;
                Port1InterfaceDescEP.Clear();
                port1InterfaceDescOK = true;
            }
        }

        /// <summary>
        /// Same string rule with a limit of 256 characters for the port 2 description.
        /// </summary>
        private void Port2InterfaceDescTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 256;

            // check to see if a Port 2 Interface Description has been specified
            if (Port2InterfaceDescTB.Text == string.Empty)
            {
                Port2InterfaceDescTB.BackColor = TBerrorColor;
                Port2InterfaceDescEP.SetError(Port2InterfaceDescTB, "A Port 2 Interface Description must be specified");
                port2InterfaceDescOK = false;
                return;    // no Port 2 Interface Description - error
            }

            if (Port2InterfaceDescTB.Text.Length > maxStrLength)
            {
                Port2InterfaceDescTB.BackColor = TBerrorColor;
                Port2InterfaceDescEP.SetError(Port2InterfaceDescTB, "Port 2 Interface Description cannot be longer than " + maxStrLength.ToString() + " characters");
                port2InterfaceDescOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.port2InterfaceDesc = Port2InterfaceDescTB.Text;
                Port2InterfaceDescTB.BackColor = TBokColor;
                Port2InterfaceDescEP.Clear();
                port2InterfaceDescOK = true;
            }
        }

        /// <summary>
        /// After dev is replaced, the handlers triggered by populateControls write into the new
        /// object. A box whose text already equals the default's raises no TextChanged, so it keeps
        /// its current flag and colour, which already describe that same text. In Add mode, the
        /// default's device ID goes through the same duplicate check as typed input.
        /// </summary>
        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            // The default is copied, ID included, so later edits leave the stored default alone;
            // oldDev still holds the values from when the dialog opened.
            dev = new PNdevice(mainForm.getDefaultPNdevice());
            // The boxes are refilled from the default, and each changed box is validated again.
            populateControls(dev);
        }

        #endregion

        /// <summary>
        /// Comparison uses PNdevice.Equals between dev and the baseline. After CommitBut_Click, the
        /// two are the same object.
        /// </summary>
        private void PNdeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes. Mono raises FormClosing as soon as a button
            // sets DialogResult, before its Click handler runs, so a close through Commit (OK) is
            // let through here; CancelBut closes through its DialogResult alone, which asks once.
            if ((this.DialogResult != DialogResult.OK) && (!dev.Equals(oldDev)))
                if (MessageBox.Show("Changes to this device will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // Cancelling returns before the abort below, so the worker keeps polling while
                    // the dialog stays open.
                    e.Cancel = true; // don't close the form - go back to whatever you were doing
                    return;
                }

            // abort the Validation thread if it's still running
            if (Validater.IsAlive)
                Validater.Abort();
        }

        /// <summary>
        /// A Thread can be started only once; Load runs once per form, so this Start is not
        /// repeated.
        /// </summary>
        private void PNdeviceForm_Load(object sender, EventArgs e)
        {
            // Control.Invoke needs the window handle, which exists only once the form is shown.
            Validater.Start();  // start validating user input
        }

        #region MOUSE_EVENTS

        /// <summary>
        /// One label serves every box. Each MouseEnter writes that box's hint, and each MouseLeave
        /// clears it, so only the hint for the box under the pointer is shown.
        /// </summary>
        private void DeviceIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration device ID";
        }

        /// <summary>
        /// Clearing on leave keeps a stale hint from staying on screen after the pointer moves
        /// away.
        /// </summary>
        private void DeviceIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void VendorIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "PROFINET Vendor ID";
        }

        private void VendorIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DevIdTB_MouseEnter(object sender, EventArgs e)
        {
            // The hover handlers only change the label; they do not touch flags, colours or error
            // providers.
            ErrorTipLabel.Text = "PROFINET Device ID assigned by the vendor";
        }

        private void DevIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ProfileIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Profile ID of the device";
        }

        private void ProfileIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ProfileTypeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Profile-specific type of the device";
        }

        private void ProfileTypeTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ModuleIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Module ID of the device access point";
        }

        private void ModuleIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void SubmoduleIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Submodule ID of the device access point";
        }

        private void SubmoduleIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void MajRevTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Major Revision of the software revision";
        }

        private void MajRevTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void MinRevTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Minor Revision of the software revision";
        }

        private void MinRevTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void InternalRevTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Internal Revision of the software revision";
        }

        private void InternalRevTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void RevCounterTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Revision Counter of the device";
        }

        private void RevCounterTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DeviceTypeTB_MouseEnter(object sender, EventArgs e)
        {
            // The 240 here repeats maxStrLength in DeviceTypeTB_TextChanged; change both together.
            ErrorTipLabel.Text = "Device Type (station type) - up to 240 characters";
        }

        private void DeviceTypeTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void OrderIdTB_MouseEnter(object sender, EventArgs e)
        {
            // The 20 here repeats maxStrLength in OrderIdTB_TextChanged; change both together.
            ErrorTipLabel.Text = "Order ID - up to 20 characters";
        }

        private void OrderIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void EnterpriseIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Enterprise number of the vendor (SNMP)";
        }

        private void EnterpriseIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void SysDescTB_MouseEnter(object sender, EventArgs e)
        {
            // The 256 here repeats maxStrLength in SysDescTB_TextChanged.
            ErrorTipLabel.Text = "System Description - up to 256 characters";
        }

        private void SysDescTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void InternalInterfaceDescTB_MouseEnter(object sender, EventArgs e)
        {
            // The 256 here repeats maxStrLength in InternalInterfaceDescTB_TextChanged.
            ErrorTipLabel.Text = "Internal Interface Description - up to 256 characters";
        }

        private void InternalInterfaceDescTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port1InterfaceDescTB_MouseEnter(object sender, EventArgs e)
        {
            // The 256 here repeats maxStrLength in Port1InterfaceDescTB_TextChanged.
            ErrorTipLabel.Text = "Port 1 Interface Description - up to 256 characters";
        }

        private void Port1InterfaceDescTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void Port2InterfaceDescTB_MouseEnter(object sender, EventArgs e)
        {
            // The 256 here repeats maxStrLength in Port2InterfaceDescTB_TextChanged.
            ErrorTipLabel.Text = "Port 2 Interface Description - up to 256 characters";
        }

        private void Port2InterfaceDescTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
