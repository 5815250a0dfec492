using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class PLINKdeviceForm : Form
    {
        private MainForm mainForm;
        /// <summary>
        /// This public field holds the edited device once the dialog returns OK.
        /// </summary>
        public PLINKdevice dev;
        private PLINKdevice oldDev;
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool deviceIDok;
        bool vendorIDok;
        bool productCodeOK;
        bool revNoOK;
        bool serialNumberOK;
        bool deviceNameOK;
        bool hwVersionOK;
        bool swVersionOK;
        /// <summary>
        /// This thread is created in the constructor, started in Load and aborted in FormClosing.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider DeviceIdEP;
        private ErrorProvider VendorIdEP;
        private ErrorProvider ProductCodeEP;
        private ErrorProvider RevNoEP;
        private ErrorProvider SerialNumberEP;
        private ErrorProvider DeviceNameEP;
        private ErrorProvider HwVersionEP;
        private ErrorProvider SwVersionEP;

        public PLINKdeviceForm(DialogMode mode, PLINKdevice device, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // dev is the working object the handlers edit; oldDev is the baseline for the
            // unsaved-changes check and the duplicate ID check.
            dev = new PLINKdevice(device); // create copy of the device
            oldDev = new PLINKdevice(device);
            this.mode = mode;       // working mode - add / edit / default
            // Error providers, mode and mainForm must all exist before populateControls, because
            // setting each Text raises its TextChanged handler.
            InitErrorProviders();   // setup error providers

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add POWERLINK Device";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit POWERLINK Device";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default POWERLINK Device";
                    // Hidden in SetDefault mode, where the entry being edited is the default
                    // itself.
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }
            populateControls(dev);   // populate the controls with the values of the given device

            // configure threads - we validate continuously to determine commit button state
            Validater = new System.Threading.Thread(validate);
        }

        private void populateControls(PLINKdevice dev)
        {
            // fill controls with values
            DeviceIdTB.Text = dev.deviceID.ToString();

            if (dev.vendorIdDF == DisplayFormat.Hex)
                VendorIdTB.Text = String.Format("0x{0:X2}", dev.vendorID); // hex
            else
                VendorIdTB.Text = dev.vendorID.ToString(); // decimal

            if (dev.productCodeDF == DisplayFormat.Hex)
                ProductCodeTB.Text = String.Format("0x{0:X2}", dev.productCode); // hex
            else
                ProductCodeTB.Text = dev.productCode.ToString(); // decimal

            if (dev.revNoDF == DisplayFormat.Hex)
                RevNoTB.Text = String.Format("0x{0:X2}", dev.revNo); // hex
            else
                RevNoTB.Text = dev.revNo.ToString(); // decimal

            if (dev.serialNumberDF == DisplayFormat.Hex)
                SerialNumberTB.Text = String.Format("0x{0:X2}", dev.serialNumber); // hex
            else
                SerialNumberTB.Text = dev.serialNumber.ToString(); // decimal

            DeviceNameTB.Text = dev.deviceName;
            HwVersionTB.Text = dev.hwVersion;
            SwVersionTB.Text = dev.swVersion;

            // Setting a box to the empty text it already holds raises no TextChanged, so an empty
            // string is checked here to mark its box.
            if (DeviceNameTB.Text == string.Empty)
                DeviceNameTB_TextChanged(DeviceNameTB, EventArgs.Empty);
            if (HwVersionTB.Text == string.Empty)
                HwVersionTB_TextChanged(HwVersionTB, EventArgs.Empty);
            if (SwVersionTB.Text == string.Empty)
                SwVersionTB_TextChanged(SwVersionTB, EventArgs.Empty);
        }

        private void InitErrorProviders()
        {
            // common to all error providers
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // Each field has its own provider, because ErrorProvider.Clear removes the errors from
            // every control on that provider.
            DeviceIdEP = new ErrorProvider();
            DeviceIdEP.SetIconAlignment(DeviceIdTB, iconAlignment);
            DeviceIdEP.BlinkStyle = blinkStyle;

            VendorIdEP = new ErrorProvider();
            VendorIdEP.SetIconAlignment(VendorIdTB, iconAlignment);
            VendorIdEP.BlinkStyle = blinkStyle;

            ProductCodeEP = new ErrorProvider();
            ProductCodeEP.SetIconAlignment(ProductCodeTB, iconAlignment);
            ProductCodeEP.BlinkStyle = blinkStyle;

            RevNoEP = new ErrorProvider();
            RevNoEP.SetIconAlignment(RevNoTB, iconAlignment);
            RevNoEP.BlinkStyle = blinkStyle;

            SerialNumberEP = new ErrorProvider();
            SerialNumberEP.SetIconAlignment(SerialNumberTB, iconAlignment);
            SerialNumberEP.BlinkStyle = blinkStyle;

            DeviceNameEP = new ErrorProvider();
            DeviceNameEP.SetIconAlignment(DeviceNameTB, iconAlignment);
            DeviceNameEP.BlinkStyle = blinkStyle;

            HwVersionEP = new ErrorProvider();
            HwVersionEP.SetIconAlignment(HwVersionTB, iconAlignment);
            HwVersionEP.BlinkStyle = blinkStyle;

            SwVersionEP = new ErrorProvider();
            SwVersionEP.SetIconAlignment(SwVersionTB, iconAlignment);
            SwVersionEP.BlinkStyle = blinkStyle;

        }

        private void validate()
        {
            while (true)
            {
                // Commit is enabled only when every field flag is true.
                if (deviceIDok && vendorIDok && productCodeOK && revNoOK && serialNumberOK && deviceNameOK &&
                    hwVersionOK && swVersionOK)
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
                    if (mainForm.findPLINKdevice(dev.deviceID) >= 0)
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
            paRes = mainForm.TryStrParse(VendorIdTB.Text, dev.vendorID.GetType(), out dev.vendorIdDF, out parsedValue);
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
                    errStr = "Vendor ID must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.vendorID = (UInt32)parsedValue;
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

        private void ProductCodeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Product Code";

            // check to see if a Product Code has been specified
            if (ProductCodeTB.Text == string.Empty)
            {
                ProductCodeTB.BackColor = TBerrorColor;
                ProductCodeEP.SetError(ProductCodeTB, "A Product Code must be specified");
                productCodeOK = false;
                return;    // no Product Code - error
            }

            // check the Product Code is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(ProductCodeTB.Text, dev.productCode.GetType(), out dev.productCodeDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Product Code must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Product Code - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Product Code must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Product Code";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Product Code must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.productCode = (UInt32)parsedValue;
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

        private void RevNoTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Revision Number";

            // check to see if a Revision Number has been specified
            if (RevNoTB.Text == string.Empty)
            {
                RevNoTB.BackColor = TBerrorColor;
                RevNoEP.SetError(RevNoTB, "A Revision Number must be specified");
                revNoOK = false;
                return;    // no Revision Number - error
            }

            // check the Revision Number is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(RevNoTB.Text, dev.revNo.GetType(), out dev.revNoDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Revision Number must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Revision Number - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Revision Number must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Revision Number";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Revision Number must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.revNo = (UInt32)parsedValue;
                    RevNoTB.BackColor = TBokColor;
                    RevNoEP.Clear();
                    revNoOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            RevNoTB.BackColor = TBerrorColor;
            RevNoEP.SetError(RevNoTB, errStr);
            revNoOK = false;
        }

        private void SerialNumberTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Serial Number";

            // check to see if a Serial Number has been specified
            if (SerialNumberTB.Text == string.Empty)
            {
                SerialNumberTB.BackColor = TBerrorColor;
                SerialNumberEP.SetError(SerialNumberTB, "A Serial Number must be specified");
                serialNumberOK = false;
                return;    // no Serial Number - error
            }

            // check the Serial Number is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(SerialNumberTB.Text, dev.serialNumber.GetType(), out dev.serialNumberDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A Serial Number must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Serial Number - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Serial Number must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Serial Number";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Serial Number must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    dev.serialNumber = (UInt32)parsedValue;
                    SerialNumberTB.BackColor = TBokColor;
                    SerialNumberEP.Clear();
                    serialNumberOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            SerialNumberTB.BackColor = TBerrorColor;
            SerialNumberEP.SetError(SerialNumberTB, errStr);
            serialNumberOK = false;
        }

        private void DeviceNameTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 32;

            // check to see if a Device Name has been specified
            if (DeviceNameTB.Text == string.Empty)
            {
                DeviceNameTB.BackColor = TBerrorColor;
                DeviceNameEP.SetError(DeviceNameTB, "A Device Name must be specified");
                deviceNameOK = false;
                return;    // no Device Name - error
            }

            if (DeviceNameTB.Text.Length > maxStrLength)
            {
                DeviceNameTB.BackColor = TBerrorColor;
                DeviceNameEP.SetError(DeviceNameTB, "Device Name cannot be longer than " + maxStrLength.ToString() + " characters");
                deviceNameOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.deviceName = DeviceNameTB.Text;
                DeviceNameTB.BackColor = TBokColor;
                DeviceNameEP.Clear();
                deviceNameOK = true;
            }
        }

        private void HwVersionTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 8;

            // check to see if a Hardware Version has been specified
            if (HwVersionTB.Text == string.Empty)
            {
                HwVersionTB.BackColor = TBerrorColor;
                HwVersionEP.SetError(HwVersionTB, "A Hardware Version must be specified");
                hwVersionOK = false;
                return;    // no Hardware Version - error
            }

            if (HwVersionTB.Text.Length > maxStrLength)
            {
                HwVersionTB.BackColor = TBerrorColor;
                HwVersionEP.SetError(HwVersionTB, "Hardware Version cannot be longer than " + maxStrLength.ToString() + " characters");
                hwVersionOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.hwVersion = HwVersionTB.Text;
                HwVersionTB.BackColor = TBokColor;
                HwVersionEP.Clear();
                hwVersionOK = true;
            }
        }

        private void SwVersionTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 8;

            // check to see if a Software Version has been specified
            if (SwVersionTB.Text == string.Empty)
            {
                SwVersionTB.BackColor = TBerrorColor;
                SwVersionEP.SetError(SwVersionTB, "A Software Version must be specified");
                swVersionOK = false;
                return;    // no Software Version - error
            }

            if (SwVersionTB.Text.Length > maxStrLength)
            {
                SwVersionTB.BackColor = TBerrorColor;
                SwVersionEP.SetError(SwVersionTB, "Software Version cannot be longer than " + maxStrLength.ToString() + " characters");
                swVersionOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.swVersion = SwVersionTB.Text;
                SwVersionTB.BackColor = TBokColor;
                SwVersionEP.Clear();
                swVersionOK = true;
            }
        }

        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            // The default is copied, ID included, so later edits leave the stored default alone;
            // oldDev still holds the values from when the dialog opened.
            dev = new PLINKdevice(mainForm.getDefaultPLINKdevice());
            populateControls(dev);
        }

        #endregion

        private void PLINKdeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes. Mono raises FormClosing as soon as a button
            // sets DialogResult, before its Click handler runs, so a close through Commit (OK) is
            // let through here; CancelBut closes through its DialogResult alone, which asks once.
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

        private void PLINKdeviceForm_Load(object sender, EventArgs e)
        {
            // Control.Invoke needs the window handle, which exists only once the form is shown.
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

        private void VendorIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "POWERLINK Vendor ID - displayed in object 0x1018";
        }

        private void VendorIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ProductCodeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "POWERLINK Product Code - displayed in object 0x1018";
        }

        private void ProductCodeTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void RevNoTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Revision Number - displayed in object 0x1018";
        }

        private void RevNoTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void SerialNumberTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Serial Number - displayed in object 0x1018";
        }

        private void SerialNumberTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DeviceNameTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Device Name - displayed in object 0x1008 (up to 32 characters)";
        }

        private void DeviceNameTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void HwVersionTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Hardware Version - displayed in object 0x1009 (up to 8 characters)";
        }

        private void HwVersionTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void SwVersionTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Software Version - displayed in object 0x100A (up to 8 characters)";
        }

        private void SwVersionTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
