using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class MBdeviceForm : Form
    {
        private MainForm mainForm;
        /// <summary>
        /// This public field holds the edited device once the dialog returns OK.
        /// </summary>
        public MBdevice dev;
        private MBdevice oldDev;
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool deviceIDok;
        bool slaveIDok;
        bool addtnlDataOK;
        bool keepalivePeriodOK;
        bool watchdogPeriodOK;
        /// <summary>
        /// This thread is created in the constructor, started in Load and aborted in FormClosing.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider DeviceIdEP;
        private ErrorProvider SlaveIdEP;
        private ErrorProvider AddtnlDataEP;
        private ErrorProvider KeepalivePeriodEP;
        private ErrorProvider WatchdogPeriodEP;

        public MBdeviceForm(DialogMode mode, MBdevice device, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // dev is the working object the handlers edit; oldDev is the baseline for the
            // unsaved-changes check and the device ID check.
            dev = new MBdevice(device); // create copy of the device
            oldDev = new MBdevice(device);
            this.mode = mode;       // working mode - add / edit / default
            InitErrorProviders();   // setup error providers

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add Modbus/TCP Device";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit Modbus/TCP Device";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default Modbus/TCP Device";
                    // Hidden in SetDefault mode, where the entry being edited is the default
                    // itself.
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }
            // Each assignment in populateControls raises the control's validation handler, which
            // sets its OK flag and writes the parsed value back into dev.
            populateControls(dev);   // populate the controls with the values of the given MBdevice object

            // configure threads - we validate continuously to determine commit button state
            Validater = new System.Threading.Thread(validate);
        }

        private void populateControls(MBdevice dev)
        {
            // fill controls with values
            DeviceIdTB.Text = dev.deviceID.ToString();
            // The slave ID has no display format; the tree and the report show it in hex too.
            SlaveIdTB.Text = String.Format("0x{0:X2}", dev.slaveID);
            AddtnlDataTB.Text = dev.addtnlData;

            if (dev.keepalivePeriodDF == DisplayFormat.Hex)
                KeepalivePeriodTB.Text = String.Format("0x{0:X2}", dev.keepalivePeriod); // hex
            else
                KeepalivePeriodTB.Text = dev.keepalivePeriod.ToString(); // decimal

            if (dev.watchdogPeriodDF == DisplayFormat.Hex)
                WatchdogPeriodTB.Text = String.Format("0x{0:X2}", dev.watchdogPeriod); // hex
            else
                WatchdogPeriodTB.Text = dev.watchdogPeriod.ToString(); // decimal
        }

        private void InitErrorProviders()
        {
            // common to all error providers
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // Each field has its own provider, because ErrorProvider.Clear removes the errors from
            // every control on that provider. Sharing one would wipe the other fields' markers.
            DeviceIdEP = new ErrorProvider();
            DeviceIdEP.SetIconAlignment(DeviceIdTB, iconAlignment);
            DeviceIdEP.BlinkStyle = blinkStyle;

            SlaveIdEP = new ErrorProvider();
            SlaveIdEP.SetIconAlignment(SlaveIdTB, iconAlignment);
            SlaveIdEP.BlinkStyle = blinkStyle;

            AddtnlDataEP = new ErrorProvider();
            AddtnlDataEP.SetIconAlignment(AddtnlDataTB, iconAlignment);
            AddtnlDataEP.BlinkStyle = blinkStyle;

            KeepalivePeriodEP = new ErrorProvider();
            KeepalivePeriodEP.SetIconAlignment(KeepalivePeriodTB, iconAlignment);
            KeepalivePeriodEP.BlinkStyle = blinkStyle;

            WatchdogPeriodEP = new ErrorProvider();
            WatchdogPeriodEP.SetIconAlignment(WatchdogPeriodTB, iconAlignment);
            WatchdogPeriodEP.BlinkStyle = blinkStyle;
        }

        private void validate()
        {
            while (true)
            {
                // Commit is enabled only when every field flag is true.
                if (deviceIDok && slaveIDok && addtnlDataOK && keepalivePeriodOK && watchdogPeriodOK)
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
                System.Threading.Thread.Sleep(50);  // don't hammer the UI thread...
            }
        }

        #region CONTROL_VALIDATION_HANDLERS

        private void CommitBut_Click(object sender, EventArgs e)
        {
            // Nothing else recomputes the length: the exported slave ID data is the slave ID, the
            // run indicator and the additional data.
            dev.slaveIDlen = dev.addtnlData.Length + 2;
            // The baseline now refers to the working object, so the unsaved-changes check in
            // FormClosing does not interrupt the close.
            oldDev = dev; // commit the current device
            // CommitBut has DialogResult.OK in the designer, so the dialog returns OK and the
            // opener can read dev.
            this.Close();   // close form and return DialogResult.OK
        }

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
                    if (mainForm.findMBdevice(dev.deviceID) >= 0)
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

        private void SlaveIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid slave ID";
            // The slave ID is always shown in hex, so the format the text was typed in is not
            // kept.
            DisplayFormat df;

            // check to see if a slave ID has been specified
            if (SlaveIdTB.Text == string.Empty)
            {
                SlaveIdTB.BackColor = TBerrorColor;
                SlaveIdEP.SetError(SlaveIdTB, "A Slave ID must be specified");
                slaveIDok = false;
                return;    // no slave Id - error
            }

            // check the slave ID is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(SlaveIdTB.Text, dev.slaveID.GetType(), out df, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Slave ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Slave ID - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Slave ID must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Slave ID";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Slave ID must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.slaveID = (Byte)parsedValue;
                    SlaveIdTB.BackColor = TBokColor;
                    SlaveIdEP.Clear();
                    slaveIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            SlaveIdTB.BackColor = TBerrorColor;
            SlaveIdEP.SetError(SlaveIdTB, errStr);
            slaveIDok = false;
        }

        private void AddtnlDataTB_TextChanged(object sender, EventArgs e)
        {
            // The slave ID data also holds the slave ID and the run indicator.
            int maxStrLength = MBdevice.MAX_SLAVE_ID_LEN - 2;

            // check to see if additional data has been specified
            if (AddtnlDataTB.Text == string.Empty)
            {
                AddtnlDataTB.BackColor = TBerrorColor;
                AddtnlDataEP.SetError(AddtnlDataTB, "Additional Data must be specified");
                addtnlDataOK = false;
                return;    // no additional data - error
            }

            if (AddtnlDataTB.Text.Length > maxStrLength)
            {
                AddtnlDataTB.BackColor = TBerrorColor;
                AddtnlDataEP.SetError(AddtnlDataTB, "Additional Data cannot be longer than " + maxStrLength.ToString() + " characters");
                addtnlDataOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.addtnlData = AddtnlDataTB.Text;
                AddtnlDataTB.BackColor = TBokColor;
                AddtnlDataEP.Clear();
                addtnlDataOK = true;
            }
        }

        private void KeepalivePeriodTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid keepalive period";
            string rangeStr = "Keepalive Period must be between " + MBdevice.MIN_KEEPALIVE_PERIOD.ToString() + " and " + UInt16.MaxValue.ToString();

            // check to see if a keepalive period has been specified
            if (KeepalivePeriodTB.Text == string.Empty)
            {
                KeepalivePeriodTB.BackColor = TBerrorColor;
                KeepalivePeriodEP.SetError(KeepalivePeriodTB, "A Keepalive Period must be specified");
                keepalivePeriodOK = false;
                return;    // no keepalive period - error
            }

            // check the keepalive period is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(KeepalivePeriodTB.Text, dev.keepalivePeriod.GetType(), out dev.keepalivePeriodDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Keepalive Period must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Keepalive Period - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Keepalive Period must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Keepalive Period";
                    break;
                case ParseResult.OutOfRange:
                    errStr = rangeStr;
                    break;
                case ParseResult.Success:
                    // The type's range is checked by the parser; the model's lower limit here.
                    if ((UInt16)parsedValue < MBdevice.MIN_KEEPALIVE_PERIOD)
                    {
                        errStr = rangeStr;
                        break;
                    }
                    dev.keepalivePeriod = (UInt16)parsedValue;
                    KeepalivePeriodTB.BackColor = TBokColor;
                    KeepalivePeriodEP.Clear();
                    keepalivePeriodOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            KeepalivePeriodTB.BackColor = TBerrorColor;
            KeepalivePeriodEP.SetError(KeepalivePeriodTB, errStr);
            keepalivePeriodOK = false;
        }

        private void WatchdogPeriodTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid watchdog period";
            string rangeStr = "Watchdog Period must be between " + MBdevice.MIN_WATCHDOG_PERIOD.ToString() + " and " + UInt16.MaxValue.ToString();

            // check to see if a watchdog period has been specified
            if (WatchdogPeriodTB.Text == string.Empty)
            {
                WatchdogPeriodTB.BackColor = TBerrorColor;
                WatchdogPeriodEP.SetError(WatchdogPeriodTB, "A Watchdog Period must be specified");
                watchdogPeriodOK = false;
                return;    // no watchdog period - error
            }

            // check the watchdog period is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(WatchdogPeriodTB.Text, dev.watchdogPeriod.GetType(), out dev.watchdogPeriodDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Watchdog Period must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Watchdog Period - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Watchdog Period must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Watchdog Period";
                    break;
                case ParseResult.OutOfRange:
                    errStr = rangeStr;
                    break;
                case ParseResult.Success:
                    if ((UInt16)parsedValue < MBdevice.MIN_WATCHDOG_PERIOD)
                    {
                        errStr = rangeStr;
                        break;
                    }
                    dev.watchdogPeriod = (UInt16)parsedValue;
                    WatchdogPeriodTB.BackColor = TBokColor;
                    WatchdogPeriodEP.Clear();
                    watchdogPeriodOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            WatchdogPeriodTB.BackColor = TBerrorColor;
            WatchdogPeriodEP.SetError(WatchdogPeriodTB, errStr);
            watchdogPeriodOK = false;
        }

        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            // The default's device ID comes along, as with ECATdeviceForm's LoadWith.
            dev = new MBdevice(mainForm.getDefaultMBdevice());
            populateControls(dev);
        }

        #endregion

        private void MBdeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes. Under Mono, Commit's DialogResult closes the
            // dialog before CommitBut_Click runs, so a close with OK is a commit.
            if ((this.DialogResult != DialogResult.OK) && (!dev.Equals(oldDev)))
                if (MessageBox.Show("Changes to this device will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true; // don't close the form - go back to whatever you were doing
                    return;
                }

            // abort the Validation thread if it's still running
            if (Validater.IsAlive)
                Validater.Abort();
        }

        private void MBdeviceForm_Load(object sender, EventArgs e)
        {
            // Control.Invoke needs the window handle, which exists only once the form is being
            // shown.
            Validater.Start();  // start validating user input
        }

        #region MOUSE_EVENTS

        /// <summary>
        /// The MouseEnter handlers show a hint for the field in the status strip, and the
        /// MouseLeave handlers clear it.
        /// </summary>
        private void DeviceIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration device ID";
        }

        private void DeviceIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void SlaveIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Modbus Slave ID (0-255) - returned by Report Slave ID";
        }

        private void SlaveIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void AddtnlDataTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Additional data returned by Report Slave ID (up to " + (MBdevice.MAX_SLAVE_ID_LEN - 2) + " characters)";
        }

        private void AddtnlDataTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void KeepalivePeriodTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Keepalive message period in seconds";
        }

        private void KeepalivePeriodTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void WatchdogPeriodTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Watchdog timer timeout in seconds";
        }

        private void WatchdogPeriodTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
