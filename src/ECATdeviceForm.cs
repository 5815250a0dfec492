/*
 * Edits one EtherCAT device record in a modal dialog opened in add, edit or set-default mode.
 * Edits go into a working device and profile configuration, while a second pair keeps the values
 * passed in as a baseline for change detection. Each input's change handler parses its text,
 * paints the box, sets or clears that field's ErrorProvider, writes a valid value into dev and
 * sets one of twelve flags. A background thread started on Load polls those flags every 50 ms and
 * enables the commit button only when all of them are true. Closing asks before discarding edits
 * unless the dialog result is OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class ECATdeviceForm : Form
    {
        /// <summary>
        /// Used for duplicate-ID lookup, string parsing, template selection, the default device and
        /// module counts.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Working copy that the change handlers write into; public so the caller can read the
        /// edited device after ShowDialog returns.
        /// </summary>
        public ECATdevice dev;
        /// <summary>
        /// Baseline for the unsaved-changes prompt and the profile reconfiguration check. In Edit
        /// mode it also decides whether a changed ID must be checked for duplicates.
        /// </summary>
        private ECATdevice oldDev;
        /// <summary>
        /// Working profile configuration; its rows are filled by ConfigureSPBut_Click and trimmed
        /// by CommitBut_Click.
        /// </summary>
        public ECATdeviceProfileCongfiguration devProfCfg;
        /// <summary>
        /// Baseline compared with devProfCfg when the form closes.
        /// </summary>
        private ECATdeviceProfileCongfiguration oldDevProfCfg;
        /// <summary>
        /// Chooses the title, the commit label, the duplicate-ID rules and when a semi-profile must
        /// be reconfigured.
        /// </summary>
        private DialogMode mode;
        /// <summary>
        /// Current module count; read by populateControls, passed to the module configuration
        /// dialog and used by CommitBut_Click as the number of module slots to keep.
        /// </summary>
        private UInt16 numberOfModules;
        /// <summary>
        /// Count at opening; in Edit and SetDefault mode a different count typed into
        /// NumberOfModulesTB forces reconfiguration. LoadDefaultBut_Click does not update it.
        /// </summary>
        private UInt16 numberOfModulesOld;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        /// <summary>
        /// Background restored when a field validates; TBerrorColor marks a failing field.
        /// </summary>
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool deviceIDok;
        bool vendorIDok;
        bool numOfModulesOK;
        bool productCodeOK;
        bool majRevOK;
        bool minRevOK;
        bool deviceNameOK;
        bool vendorNameOK;
        bool hwVersionOK;
        bool swVersionOK;
        bool bootVersionOK;
        /// <summary>
        /// This flag is set by the profile, module-count, configure and load-default handlers
        /// rather than by a text box of its own; the modular profile forces it true.
        /// </summary>
        bool profileConfigurationOK;
        /// <summary>
        /// Polling thread running validate; created in the constructor, started in
        /// ECATdeviceForm_Load and aborted in FormClosing.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider DeviceIdEP;
        /// <summary>
        /// Each field has its own provider, so clearing one field's error leaves the icons of the
        /// other fields in place.
        /// </summary>
        private ErrorProvider NumberOfModulesEP;
        private ErrorProvider VendorIdEP;
        private ErrorProvider ProductCodeEP;
        private ErrorProvider MajRevEP;
        private ErrorProvider MinRevEP;
        private ErrorProvider DeviceNameEP;
        private ErrorProvider VendorNameEP;
        private ErrorProvider HwVersionEP;
        private ErrorProvider SwVersionEP;
        private ErrorProvider BootloaderVersionEP;
        /// <summary>
        /// Bound to ConfigureSPBut rather than a text box, so its icon marks the configure button.
        /// </summary>
        private ErrorProvider ProfileConfigurationEP;

        public ECATdeviceForm(DialogMode mode, ECATdevice device, ECATdeviceProfileCongfiguration profCfg, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // Separate objects are built for the working and baseline pairs from the same
            // arguments, so edits to dev and devProfCfg leave oldDev and oldDevProfCfg holding the
            // values passed in.
            dev = new ECATdevice(device); // create copy of the device
            oldDev = new ECATdevice(device);
            devProfCfg = new ECATdeviceProfileCongfiguration(profCfg);
            oldDevProfCfg = new ECATdeviceProfileCongfiguration(profCfg);
            this.mode = mode;       // working mode - add / edit / default
            // Must be set before populateControls, which writes this field into NumberOfModulesTB.
            numberOfModules = frm.getNumberOfModules(dev);
            numberOfModulesOld = frm.getNumberOfModules(oldDev);
            // Must run before populateControls: setting DeviceProfileCB.SelectedIndex beyond the
            // item count throws ArgumentOutOfRangeException.
            InitControls();         // setup dropdown menu control lists etc.
            // Must also run before populateControls, because the change handlers it triggers call
            // SetError and Clear on these providers, which would otherwise still be null.
            InitErrorProviders();   // setup error providers

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add EtherCAT Device";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit EtherCAT Device";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default EtherCAT Device";
                    // Hidden only in SetDefault mode; in the other modes this button replaces the
                    // current edits with the stored default device.
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }
            // Passes the constructor argument rather than the field. Each Text assignment fires
            // its handler, which validates the value, writes it into the field dev and gives the
            // flags their first state; mode is already stored, so the handlers see it.
            populateControls(device);   // populate the controls with the values of the given ECATdevice object

            // configure threads - we validate continuously to determine commit button state
            Validater = new System.Threading.Thread(validate);
        }

        /// <summary>
        /// Items are added in enum value order starting at 0, so combo index i stands for
        /// (ProfileType)i. The casts between SelectedIndex and ProfileType in populateControls,
        /// CommitBut_Click and the profile handler rely on this order.
        /// </summary>
        private void InitControls()
        {
            // configure the profile type select control
            for (int i = 0; i < Enum.GetNames(typeof(ECATdevice.ProfileType)).Length; i++)
            {
                DeviceProfileCB.Items.Add(ECATdevice.GetDeviceProfileTypeString((ECATdevice.ProfileType)i));
            }
        }

        /// <summary>
        /// Each Text or SelectedIndex assignment raises the matching change handler, which
        /// re-validates and writes the value back into the field dev. An assignment equal to the
        /// current text or index raises no event, so that field's flag keeps its previous state.
        /// </summary>
        private void populateControls(ECATdevice dev)
        {
            // fill controls with values
            DeviceIdTB.Text = dev.deviceID.ToString();
            // Set before NumberOfModulesTB.Text so that the module-count handler reads the updated
            // dev.deviceProfile when it decides whether reconfiguration is needed.
            DeviceProfileCB.SelectedIndex = dev.deviceProfile;

            // Hex display uses a 0x prefix and at least two uppercase digits: a vendorID of 5
            // shows as 0x05 and 300 as 0x12C. The stored display format makes the value reappear
            // in the form it was typed.
            if (dev.vendorIdDF == DisplayFormat.Hex)
                VendorIdTB.Text = String.Format("0x{0:X2}", dev.vendorID); // hex
            else
                VendorIdTB.Text = dev.vendorID.ToString(); // decimal

            if (dev.productCodeDF == DisplayFormat.Hex)
                ProductCodeTB.Text = String.Format("0x{0:X2}", dev.productCode); // hex
            else
                ProductCodeTB.Text = dev.productCode.ToString(); // decimal

            DeviceNameTB.Text = dev.deviceName;
            VendorNameTB.Text = dev.vendorName;
            HwVersionTB.Text = dev.hwVersion;
            SwVersionTB.Text = dev.swVersion;
            BootVersionTB.Text = dev.bootloaderVersion;

            // Written from the field numberOfModules rather than from the argument, so callers set
            // that field first, as the constructor and LoadDefaultBut_Click do.
            NumberOfModulesTB.Text = numberOfModules.ToString();

            // The major and minor revisions follow the same hex-or-decimal rule as the vendor ID
            // and product code.
            if (dev.majRevDF == DisplayFormat.Hex)
                MajRevTB.Text = String.Format("0x{0:X2}", dev.majRev); // hex
            else
                MajRevTB.Text = dev.majRev.ToString(); // decimal

            if (dev.minRevDF == DisplayFormat.Hex)
                MinRevTB.Text = String.Format("0x{0:X2}", dev.minRev); // hex
            else
                MinRevTB.Text = dev.minRev.ToString(); // decimal
        }

        /// <summary>
        /// Providers are created in code and bound to their controls only for icon placement here;
        /// SetError later attaches the message and Clear removes it.
        /// </summary>
        private void InitErrorProviders()
        {
            // common to all error providers
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            // All icons sit to the right of their control and never blink, so an error stays
            // visible as a steady icon beside the tinted box.
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            DeviceIdEP = new ErrorProvider();
            DeviceIdEP.SetIconAlignment(DeviceIdTB, iconAlignment);
            DeviceIdEP.BlinkStyle = blinkStyle;

            NumberOfModulesEP = new ErrorProvider();
            NumberOfModulesEP.SetIconAlignment(NumberOfModulesTB, iconAlignment);
            NumberOfModulesEP.BlinkStyle = blinkStyle;

            VendorIdEP = new ErrorProvider();
            VendorIdEP.SetIconAlignment(VendorIdTB, iconAlignment);
            VendorIdEP.BlinkStyle = blinkStyle;

            ProductCodeEP = new ErrorProvider();
            ProductCodeEP.SetIconAlignment(ProductCodeTB, iconAlignment);
            ProductCodeEP.BlinkStyle = blinkStyle;

            MajRevEP = new ErrorProvider();
            MajRevEP.SetIconAlignment(MajRevTB, iconAlignment);
            MajRevEP.BlinkStyle = blinkStyle;

            MinRevEP = new ErrorProvider();
            MinRevEP.SetIconAlignment(MinRevTB, iconAlignment);
            MinRevEP.BlinkStyle = blinkStyle;

            DeviceNameEP = new ErrorProvider();
            DeviceNameEP.SetIconAlignment(DeviceNameTB, iconAlignment);
            DeviceNameEP.BlinkStyle = blinkStyle;

            VendorNameEP = new ErrorProvider();
            VendorNameEP.SetIconAlignment(VendorNameTB, iconAlignment);
            VendorNameEP.BlinkStyle = blinkStyle;

            HwVersionEP = new ErrorProvider();
            HwVersionEP.SetIconAlignment(HwVersionTB, iconAlignment);
            HwVersionEP.BlinkStyle = blinkStyle;

            SwVersionEP = new ErrorProvider();
            SwVersionEP.SetIconAlignment(SwVersionTB, iconAlignment);
            SwVersionEP.BlinkStyle = blinkStyle;

            BootloaderVersionEP = new ErrorProvider();
            BootloaderVersionEP.SetIconAlignment(BootVersionTB, iconAlignment);
            BootloaderVersionEP.BlinkStyle = blinkStyle;

            ProfileConfigurationEP = new ErrorProvider();
            ProfileConfigurationEP.SetIconAlignment(ConfigureSPBut, iconAlignment);
            ProfileConfigurationEP.BlinkStyle = blinkStyle;

        }

        /// <summary>
        /// Loops until the thread is aborted on close. It only reads flags written on the UI thread
        /// and marshals each Enabled change through Invoke, which blocks until the UI thread runs
        /// the delegate.
        /// </summary>
        private void validate()
        {
            while (true)
            {
                // All twelve flags must be true, so one failing field keeps Commit disabled; for
                // example, a fully valid form with an unconfigured semi-profile stays disabled
                // until ConfigureSPBut_Click completes.
                if (deviceIDok && vendorIDok && numOfModulesOK && productCodeOK && majRevOK && minRevOK && deviceNameOK && vendorNameOK && bootVersionOK && hwVersionOK && swVersionOK && profileConfigurationOK)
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
                // Each pass makes one Invoke, so the button follows a flag change within about 50
                // ms.
                System.Threading.Thread.Sleep(50);  // don't hammer the UI thread...
            }
        }

        #region CONTROL_VALIDATION_HANDLERS

        /// <summary>
        /// Trims module data to match the chosen profile, points the baselines at the working
        /// objects and closes. The button's DialogResult of OK is already set, so FormClosing skips
        /// the unsaved-changes prompt.
        /// </summary>
        private void CommitBut_Click(object sender, EventArgs e)
        {
            // delete unused module data for Semi-profile device.
            switch((ECATdevice.ProfileType)DeviceProfileCB.SelectedIndex)
            {
                case ECATdevice.ProfileType.ModularProfile:
                    // The modular profile keeps no module data: every configuration row from index
                    // 0 and every module slot are cleared.
                    devProfCfg.ClearProfileConfigurationData(0);
                    Array.Clear(dev.modules, 0, dev.modules.Length);
                    break;
                case ECATdevice.ProfileType.SemiProfile:
                    // A semi-profile keeps the first numberOfModules entries. With 3 modules,
                    // slots 3 through the end are cleared (count Length - 3) and slots 0 to 2
                    // survive.
                    devProfCfg.ClearProfileConfigurationData(numberOfModules);
                    Array.Clear(dev.modules, numberOfModules, (dev.modules.Length - numberOfModules));
                    break;
                default :
                    // Any other index lands here; after the message, execution continues to the
                    // commit below.
                    MessageBox.Show("Unknown ECAT device profile type selected. Select a different profile type.", "Application Error");
                    break;
            }
            
            // After this assignment, oldDev and dev refer to the same object, as do the two
            // configuration fields.
            oldDev = dev; // commit the current device
            oldDevProfCfg = devProfCfg;
            this.Close();   // close form and return DialogResult.OK
        }

        private void CancelBut_Click(object sender, EventArgs e)
        {
            // CancelBut has DialogResult.Cancel, which closes the form and answers Escape through
            // CancelButton. Closing still passes through the unsaved-changes prompt.
        }

        private void DeviceIdTB_TextChanged(object sender, EventArgs e)
        {
            // check to see if a devide ID has been specified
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
                // TryParse has already set dev.deviceID to 0 here. Input is decimal only, so text
                // such as 0x10, 12a or 4294967296 fails.
                DeviceIdTB.BackColor = TBerrorColor;
                DeviceIdEP.SetError(DeviceIdTB, "Invalid device ID");
                deviceIDok = false;
                return;    // device Id string not a valid decimal number
            }

            // is device already in database?
            if (mode != DialogMode.SetDefault)
            {
                // Add always checks for a duplicate. Edit checks only when the ID differs from the
                // one the dialog opened with, so a device keeping its own ID is not reported as
                // taken. SetDefault never checks.
                if ((mode == DialogMode.Add) || ((mode == DialogMode.Edit) && (dev.deviceID != oldDev.deviceID)))
                {
                    // A non-negative result is treated as the index of an existing entry with this
                    // ID.
                    if (mainForm.findECATdevice(dev.deviceID) >= 0)
                    {
                        DeviceIdTB.BackColor = TBerrorColor;
                        DeviceIdEP.SetError(DeviceIdTB, "A device with this ID already exists in the database. Please choose a different device ID.");
                        deviceIDok = false;
                        return;    // device Id exists in the database already.....
                    }
                }
            }

            // Reached by any ID that parsed and passed the duplicate rule for the current mode.
            DeviceIdTB.BackColor = TBokColor;
            DeviceIdEP.Clear();
            deviceIDok = true;
        }

        /// <summary>
        /// Unlike the device ID, the vendor ID goes through mainForm.TryStrParse, which also
        /// reports whether the text was hex or decimal. That format is written straight into
        /// dev.vendorIdDF for populateControls to reuse.
        /// </summary>
        private void VendorIdTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid vendor ID";

            // check to see if a vendor ID has been specified
            if (VendorIdTB.Text == string.Empty)
            {
                VendorIdTB.BackColor = TBerrorColor;
                VendorIdEP.SetError(VendorIdTB, "A vendor ID must be specified");
                vendorIDok = false;
                return;    // no vendor Id - error
            }

            // check the vendor ID is valid
            object parsedValue = dev.vendorID;
            // The target type comes from the field itself, so the parse range follows vendorID's
            // declared type. As an out argument, the display format is assigned even when parsing
            // fails.
            paRes = mainForm.TryStrParse(VendorIdTB.Text, dev.vendorID.GetType(), out dev.vendorIdDF, out parsedValue);
            switch (paRes) {
                case ParseResult.EmptyString:
                    errStr = "A Vendor ID must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Vendor ID - parse failed" ;
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character" ;
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character" ;
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Vendor ID must be specified" ;
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Vendor ID" ;
                    break;
                case ParseResult.OutOfRange:
                    // For UInt32, the message reads between 0 and 4294967295.
                    errStr = "Vendor ID must be between " + UInt32.MinValue.ToString() + " and "  + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // This unboxing cast succeeds only if TryStrParse boxed exactly a UInt32,
                    // which matches the type passed in.
                    dev.vendorID = (UInt32)parsedValue;
                    VendorIdTB.BackColor = TBokColor;
                    VendorIdEP.Clear();
                    vendorIDok = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            VendorIdTB.BackColor = TBerrorColor;
            // Every non-success result falls through to here with its message; a result not listed
            // above keeps the default text set at the top.
            VendorIdEP.SetError(VendorIdTB, errStr);
            vendorIDok = false;
        }

        /// <summary>
        /// Follows the same steps as the vendor ID handler, using productCode's type and its
        /// display-format field.
        /// </summary>
        private void ProductCodeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid product code";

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
            // parsedValue needs no initial value, because the out argument is always assigned by
            // the call.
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
                    errStr = "Invalid Device ID";
                    break;
                case ParseResult.OutOfRange:
                    // The product code is also UInt32, so the bounds read 0 and 4294967295.
                    errStr = "Product code must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Written only on success, so a failing entry leaves the last valid product
                    // code in dev while the cleared flag blocks commit.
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

        /// <summary>
        /// Length counts the raw text without trimming: 63 characters pass, 64 fail, and a lone
        /// space is accepted as a name.
        /// </summary>
        private void DeviceNameTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 63;

            // check to see if a device name has been specified
            if (DeviceNameTB.Text == string.Empty)
            {
                DeviceNameTB.BackColor = TBerrorColor;
                DeviceNameEP.SetError(DeviceNameTB, "A Device Name must be specified");
                deviceNameOK = false;
                return;    // no device name - error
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

        /// <summary>
        /// Same checks with a 31-character limit; while the box is invalid, dev.hwVersion keeps its
        /// last valid text.
        /// </summary>
        private void HwVersionTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 31;

            // check to see if a hardware version has been specified
            if (HwVersionTB.Text == string.Empty)
            {
                HwVersionTB.BackColor = TBerrorColor;
                HwVersionEP.SetError(HwVersionTB, "A Hardware Version must be specified");
                hwVersionOK = false;
                return;    // no hardware version - error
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

        /// <summary>
        /// Same 31-character rule, applied to the software version.
        /// </summary>
        private void SwVersionTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 31;

            // check to see if a software version has been specified
            if (SwVersionTB.Text == string.Empty)
            {
                SwVersionTB.BackColor = TBerrorColor;
                SwVersionEP.SetError(SwVersionTB, "A software version must be specified");
                swVersionOK = false;
                return;    // no software version - error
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

        /// <summary>
        /// Parsed against majRev's UInt16 type, so the OutOfRange message quotes 0 and 65535; the
        /// detected hex or decimal format goes into dev.majRevDF.
        /// </summary>
        private void MajRevTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Major Revision";

            // check to see if a major revision has been specified
            if (MajRevTB.Text == string.Empty)
            {
                MajRevTB.BackColor = TBerrorColor;
                MajRevEP.SetError(MajRevTB, "A Major Revision must be specified");
                majRevOK = false;
                return;    // no major revision - error
            }

            // check the major revision is valid
            object parsedValue = dev.majRev;
            paRes = mainForm.TryStrParse(MajRevTB.Text, dev.majRev.GetType(), out dev.majRevDF, out parsedValue);
            switch (paRes) {
                case ParseResult.EmptyString:
                    errStr = "A Major Revision must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Major Revision - parse failed" ;
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character" ;
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character" ;
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Major Revision must be specified" ;
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Major Revsion" ;
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Major Revision must be between " + UInt16.MinValue.ToString() + " and "  + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    // Unboxing cast that needs a boxed UInt16, matching the type passed to
                    // TryStrParse.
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
        /// Same rules as the major revision, writing into minRev and minRevDF.
        /// </summary>
        private void MinRevTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid Minor Revision";

            // check to see if a minor revision has been specified
            if (MinRevTB.Text == string.Empty)
            {
                MinRevTB.BackColor = TBerrorColor;
                MinRevEP.SetError(MinRevTB, "A Minor Revision must be specified");
                minRevOK = false;
                return;    // no minor revision - error
            }

            // check the minor revision is valid
            object parsedValue = dev.minRev;
            paRes = mainForm.TryStrParse(MinRevTB.Text, dev.minRev.GetType(), out dev.minRevDF, out parsedValue);
            switch (paRes) {
                case ParseResult.EmptyString:
                    errStr = "A Minor Revision must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid Minor Revision - parse failed" ;
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character" ;
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character" ;
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete Minor Revision must be specified" ;
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid Minor Revsion" ;
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Minor Revision must be between " + UInt16.MinValue.ToString() + " and "  + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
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
       /// Stores the selected index as the profile byte, then shows the module controls only for
       /// non-modular profiles and decides whether the module configuration must be redone.
       /// </summary>
       private void DeviceProfileCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            dev.deviceProfile = (byte)DeviceProfileCB.SelectedIndex;

            // The modular profile needs no module configuration, so any pending error on the
            // configure button is cleared and its flag is forced true.
            if (dev.deviceProfile == (byte)ECATdevice.ProfileType.ModularProfile)
            {
                //set visibility of number of modules controls
                ConfigureSPBut.Visible = false;
                NumberOfModulesTB.Visible = false;
                NumberOfModulesLabel.Visible = false;
                // Semi-profile data is cleared when CommitBut is clicked.
                ConfigureSPBut.BackColor = TBokColor;
                ProfileConfigurationEP.Clear();
                profileConfigurationOK = true;
            }
            else
            {
                // check if templates have been selected
                if (mainForm.templatePathSemiProfile == null)
                {
                    // Non-modular profiles need a semi-profile template path. If none is set, the
                    // user picks one; if that dialog is not confirmed, the selection resets to
                    // index 0 and the method returns before the controls change. The reset raises
                    // this handler again whenever index 0 differs from the current selection.
                    if (mainForm.templateFileSelector() != DialogResult.OK)
                    {
                        DeviceProfileCB.SelectedIndex = 0;
                        return;
                    }
                }

                //set visibility of number of modules controls
                ConfigureSPBut.Visible = true;
                NumberOfModulesTB.Visible = true;
                NumberOfModulesLabel.Visible = true;

                // clear old configutation data - force user to configure new modules
                if ((mode == DialogMode.Add) ||
                    (mode == DialogMode.SetDefault && !(dev.Equals(oldDev))) ||
                    (mode == DialogMode.Edit && !(dev.Equals(oldDev))))
                {
                    // Add always requires configuration. Edit and SetDefault require it only when
                    // the working device no longer equals the baseline under ECATdevice.Equals,
                    // checked after deviceProfile was updated above.
                    ConfigureSPBut.BackColor = TBerrorColor;
                    ProfileConfigurationEP.SetError(ConfigureSPBut, "Number of modules changed, please configure the modules to proceed.");
                    profileConfigurationOK = false;
                }
                else
                {
                    // An unchanged device in Edit or SetDefault mode keeps its existing
                    // configuration as valid.
                    profileConfigurationOK = true;
                }
            }
        }

        /// <summary>
        /// Same checks as the device name, including the 63-character limit and no trimming.
        /// </summary>
        private void VendorNameTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 63;

            // check to see if a vendor name has been specified
            if (VendorNameTB.Text == string.Empty)
            {
                VendorNameTB.BackColor = TBerrorColor;
                VendorNameEP.SetError(VendorNameTB, "A Vendor Name must be specified");
                vendorNameOK = false;
                return;    // no vendor name - error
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
        /// Same 31-character rule as the other version fields, stored in dev.bootloaderVersion.
        /// </summary>
        private void BootVersionTB_TextChanged(object sender, EventArgs e)
        {
            int maxStrLength = 31;

            // check to see if a bootloader version has been specified
            if (BootVersionTB.Text == string.Empty)
            {
                BootVersionTB.BackColor = TBerrorColor;
                BootloaderVersionEP.SetError(BootVersionTB, "A Bootloader Version must be specified");
                bootVersionOK = false;
                return;    // no bootloader version - error
            }

            if (BootVersionTB.Text.Length > maxStrLength)
            {
                BootVersionTB.BackColor = TBerrorColor;
                BootloaderVersionEP.SetError(BootVersionTB, "Bootloader Version cannot be longer than " + maxStrLength.ToString() + " characters");
                bootVersionOK = false;
                return;
            }
            else
            {
                // valid - store the string
                dev.bootloaderVersion = BootVersionTB.Text;
                BootVersionTB.BackColor = TBokColor;
                BootloaderVersionEP.Clear();
                bootVersionOK = true;
            }
        }

        /// <summary>
        /// The count is a plain decimal UInt16 that must lie within ECATdevice's minimum and
        /// maximum module constants. The range test runs after parsing, so very large text fails as
        /// invalid rather than as out of range.
        /// </summary>
        private void NumberOfModulesTB_TextChanged(object sender, EventArgs e)
        {
            // check to see if a number has been entered
            if (NumberOfModulesTB.Text == string.Empty)
            {
                NumberOfModulesTB.BackColor = TBerrorColor;
                NumberOfModulesEP.SetError(NumberOfModulesTB, "Number of Modules must be specified");
                numOfModulesOK = false;
                return;    // no number of modules - error
            }

            // check the number of modules is valid
            UInt16 num;
            // For example, 70000, -1 or 0x04 fail here.
            if (!UInt16.TryParse(NumberOfModulesTB.Text, out num))
            {
                NumberOfModulesTB.BackColor = TBerrorColor;
                NumberOfModulesEP.SetError(NumberOfModulesTB, "Invalid Number of Modules");
                numOfModulesOK = false;
                return;    // string not a valid decimal number
            }

            // check if the number is between 1 and 32 inclusive
            if (num < ECATdevice.MIN_NUMBER_OF_MODULES || num > ECATdevice.MAX_NUMBER_OF_MODULES)
            {
                NumberOfModulesTB.BackColor = TBerrorColor;
                NumberOfModulesEP.SetError(NumberOfModulesTB, "Number of modules should be in between (" + ECATdevice.MIN_NUMBER_OF_MODULES.ToString() + "-" + ECATdevice.MAX_NUMBER_OF_MODULES.ToString() + ")");
                numOfModulesOK = false;
                return;    // number out of range
            }

            // if all ok assign value
            numberOfModules = num;

            // clear old configutation data - force user to configure new modules
            if (dev.deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile)
            {
                // numberOfModules is already updated at this point. For a semi-profile, Add mode
                // requires reconfiguration on every valid change; Edit and SetDefault require it
                // only when the count differs from the opening count. Opened with 4, typing 6
                // clears the flag, and typing 4 again leaves it false until the configure,
                // load-default or modular-profile path sets it.
                if ((mode == DialogMode.Add) ||
                    (mode == DialogMode.SetDefault && (numberOfModules != numberOfModulesOld)) ||
                    (mode == DialogMode.Edit && (numberOfModules != numberOfModulesOld)))
                {
                    ConfigureSPBut.BackColor = TBerrorColor;
                    ProfileConfigurationEP.SetError(ConfigureSPBut, "Number of modules changed, please configure the modules to proceed.");
                    profileConfigurationOK = false;
                }
            }

            // The count itself is valid even when the profile configuration is not; numOfModulesOK
            // and profileConfigurationOK are set independently.
            NumberOfModulesTB.BackColor = TBokColor;
            NumberOfModulesEP.Clear();
            numOfModulesOK = true;
        }

        /// <summary>
        /// Opens the module configuration dialog on the working objects and the current count; any
        /// result other than Cancel copies its data back.
        /// </summary>
        private void ConfigureSPBut_Click(object sender, EventArgs e)
        {
            // create a new 'dialogue'
            ECATdeviceProfileConfigForm ecatProfConfigFrm = new ECATdeviceProfileConfigForm(dev, devProfCfg, mainForm, numberOfModules);
            if (ecatProfConfigFrm.ShowDialog() != DialogResult.Cancel)
                // closes and returns a DialogResult.OK
            {
                // store the result and disable the error provider
                // Fill modular profile data.
                for (int i = 0; i < dev.modules.Length; i++)
                {
                    // Copies element by element into the arrays this form already holds, so dev
                    // and devProfCfg stay the same objects. The loop covers every slot of
                    // dev.modules and MAX_PROFILE_CONFIG_SIZE entries per row, not just the first
                    // numberOfModules, which CommitBut_Click trims later.
                    dev.modules[i] = ecatProfConfigFrm.device.modules[i];
                    for (int j = 0; j < ECATdeviceProfileCongfiguration.MAX_PROFILE_CONFIG_SIZE; j++)
                        devProfCfg.config[i][j] = ecatProfConfigFrm.devProfCfg.config[i][j];
                }
                ConfigureSPBut.BackColor = TBokColor;
                ProfileConfigurationEP.Clear();
                profileConfigurationOK = true; // done
            }
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed here after its data has been read.
            ecatProfConfigFrm.Dispose();    // tidy up and re-claim resources
        }

        /// <summary>
        /// Loads the default device and configuration into the existing working objects, recomputes
        /// the count and repopulates the controls, which fires the handlers and revalidates each
        /// changed field.
        /// </summary>
        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            dev.LoadWith(mainForm.getDefaultECATdevice());
            devProfCfg.LoadWith(mainForm.getDefaultECATdeviceCfg());
            numberOfModules = mainForm.getNumberOfModules(dev);
            populateControls(dev);
            ConfigureSPBut.BackColor = TBokColor;
            ProfileConfigurationEP.Clear();
            // Set after populateControls so that it overrides the module-count handler, which may
            // clear it in Add mode; the loaded default configuration is treated as complete.
            profileConfigurationOK = true;
        }

        #endregion

        /// <summary>
        /// Runs for Commit, Cancel and Escape alike. With any result other than OK, it compares the
        /// working pair with the baselines and asks first; answering No cancels the close and
        /// leaves the polling thread running.
        /// </summary>
        private void ECATdeviceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes
            // Mono raises FormClosing for CommitBut's DialogResult.OK before CommitBut_Click runs
            if (DialogResult != DialogResult.OK && ((!dev.Equals(oldDev)) || (!devProfCfg.Equals(oldDevProfCfg))))
                if (MessageBox.Show("Changes to this devices will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true; // don't close the form - go back to whatever you were doing
                    return;
                }

            // abort the Validation thread if it's still running
            if (Validater.IsAlive)
                Validater.Abort();
        }

        /// <summary>
        /// The thread starts here rather than in the constructor because Invoke on CommitBut needs
        /// the button's window handle, which exists by the time Load is raised.
        /// </summary>
        private void ECATdeviceForm_Load(object sender, EventArgs e)
        {
            Validater.Start();  // start validating user input
        }

        #region MOUSE_EVENTS

        /// <summary>
        /// Each MouseEnter writes a one-line hint to the status strip label and the matching
        /// MouseLeave empties it. Validation errors never use this label; they appear only through
        /// the ErrorProviders.
        /// </summary>
        private void DeviceIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration device ID";
        }

        /// <summary>
        /// Leaving any hinted control empties the label rather than restoring an earlier text.
        /// </summary>
        private void DeviceIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void VendorIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "EtherCAT Vendor ID - displayed in CoE object 0x1018";
        }

        private void VendorIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void ProductCodeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "EtherCAT Product ID - displayed in CoE object 0x1018";
        }

        private void ProductCodeTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DeviceNameTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Device Name - displayed in CoE object 0x1008";
        }

        private void DeviceNameTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void HwVersionTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Hardware Version - displayed in CoE object 0x1009";
        }

        private void HwVersionTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void SwVersionTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Software Version - displayed in CoE object 0x100A";
        }

        private void SwVersionTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void MajRevTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Major Revision number - displayed in CoE object 0x1018";
        }

        private void MajRevTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void MinRevTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Minor Revision number - displayed in CoE object 0x1018";
        }

        private void MinRevTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// The combo box gets the same enter-and-leave pair as the text boxes.
        /// </summary>
        private void DeviceProfileCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Selects Profile Type for current device";
        }

        private void DeviceProfileCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        /// <summary>
        /// This is hint text only; NumberOfModulesTB_TextChanged enforces the accepted range using
        /// the ECATdevice constants.
        /// </summary>
        private void NumberOfModulesTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Number of Modules (Should be less than 32)";
        }

        private void NumberOfModulesTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void VendorNameTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Vendor Name - displayed in CoE object 0xF9F3";
        }

        private void VendorNameTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        
        /// <summary>
        /// A new input needs its own enter-and-leave pair like this one, plus the event hookup in
        /// InitializeComponent.
        /// </summary>
        private void BootVersionTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Bootloader Version - displayed in CoE object 0x100B";
        }

        private void BootVersionTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
