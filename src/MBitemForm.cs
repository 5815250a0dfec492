using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class MBitemForm : Form
    {
        /// <summary>
        /// Offset values with a meaning of their own, as the database report prints them: the
        /// space is not mapped, or it is addressed automatically. They are chosen from the mapping
        /// list, never typed.
        /// </summary>
        private const UInt16 MAPPING_DISABLED = 0xFFFF;
        private const UInt16 AUTO_ADDRESSING = 0xFFFE;

        private MainForm mainForm;
        /// <summary>
        /// This public field holds the edited item once the dialog returns OK.
        /// </summary>
        public MBitem item;
        private MBitem oldItem;
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool itemIDok;
        bool regOffsetOK;
        bool bitOffsetOK;
        bool inputSizeOK;
        bool outputSizeOK;
        /// <summary>
        /// This thread is created in the constructor, started in Load and aborted in FormClosing.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider ItemIdEP;
        private ErrorProvider RegOffsetEP;
        private ErrorProvider BitOffsetEP;
        private ErrorProvider InputSizeEP;
        private ErrorProvider OutputSizeEP;

        public MBitemForm(DialogMode mode, MBitem item, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // The dialog edits its own copy, so Cancel leaves the caller's item untouched. oldItem
            // is the baseline for the ID check and the unsaved-changes prompt.
            this.item = new MBitem(item);
            oldItem = new MBitem(item);
            this.mode = mode;       // working mode - add / edit / default
            InitControls();         // setup dropdown menu control lists etc.
            InitErrorProviders();   // setup error providers

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add Modbus/TCP Item";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit Modbus/TCP Item";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default Modbus/TCP Item";
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }
            populateControls(this.item);   // populate the controls with the values of the item

            // configure threads - we validate continuously to determine commit button state
            Validater = new System.Threading.Thread(validate);
        }

        private void InitControls()
        {
            // The position in this array is the MBitem.SwapMode value stored as swapMode.
            SwapModeCB.Items.AddRange(new string[] { "None", "16-bit", "32-bit", "64-bit" });

            // Position 0 takes the typed offset; 1 and 2 store MAPPING_DISABLED and AUTO_ADDRESSING.
            RegOffsetModeCB.Items.AddRange(new string[] { "Offset", "Mapping disabled", "Auto addressing" });
            BitOffsetModeCB.Items.AddRange(new string[] { "Offset", "Mapping disabled", "Auto addressing" });
        }

        private static int offsetMode(UInt16 offset)
        {
            if (offset == MAPPING_DISABLED)
                return 1;
            if (offset == AUTO_ADDRESSING)
                return 2;
            return 0;
        }

        private static string formatValue(UInt16 value, DisplayFormat df)
        {
            if (df == DisplayFormat.Hex)
                return String.Format("0x{0:X2}", value); // hex
            return value.ToString(); // decimal
        }

        private void populateControls(MBitem item)
        {
            // The values are read before any control is set, because each handler writes back
            // into the working item.
            MBitem values = new MBitem(item);

            ItemIdTB.Text = values.itemID.ToString();
            SwapModeCB.SelectedIndex = values.swapMode;
            RegMirroringCB.Checked = (values.regMirroring == (byte)ToggleState.Enabled);

            // A special offset selects its list entry and leaves the offset box empty.
            RegOffsetModeCB.SelectedIndex = offsetMode(values.regOffset);
            RegOffsetTB.Text = (offsetMode(values.regOffset) == 0) ? formatValue(values.regOffset, values.regOffsetDF) : string.Empty;
            BitOffsetModeCB.SelectedIndex = offsetMode(values.bitOffset);
            BitOffsetTB.Text = (offsetMode(values.bitOffset) == 0) ? formatValue(values.bitOffset, values.bitOffsetDF) : string.Empty;

            InputSizeTB.Text = formatValue(values.inputSize, values.inputSizeDF);
            OutputSizeTB.Text = formatValue(values.outputSize, values.outputSizeDF);
        }

        private void InitErrorProviders()
        {
            // common to all error providers
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // Each field has its own provider, because ErrorProvider.Clear removes the errors from
            // every control on that provider.
            ItemIdEP = new ErrorProvider();
            ItemIdEP.SetIconAlignment(ItemIdTB, iconAlignment);
            ItemIdEP.BlinkStyle = blinkStyle;

            RegOffsetEP = new ErrorProvider();
            RegOffsetEP.SetIconAlignment(RegOffsetTB, iconAlignment);
            RegOffsetEP.BlinkStyle = blinkStyle;

            BitOffsetEP = new ErrorProvider();
            BitOffsetEP.SetIconAlignment(BitOffsetTB, iconAlignment);
            BitOffsetEP.BlinkStyle = blinkStyle;

            InputSizeEP = new ErrorProvider();
            InputSizeEP.SetIconAlignment(InputSizeTB, iconAlignment);
            InputSizeEP.BlinkStyle = blinkStyle;

            OutputSizeEP = new ErrorProvider();
            OutputSizeEP.SetIconAlignment(OutputSizeTB, iconAlignment);
            OutputSizeEP.BlinkStyle = blinkStyle;
        }

        private void validate()
        {
            while (true)
            {
                // With register mirroring the input size serves both directions, so the hidden
                // output size does not hold Commit back.
                bool ok = itemIDok && regOffsetOK && bitOffsetOK && inputSizeOK &&
                    (outputSizeOK || item.regMirroring == (byte)ToggleState.Enabled);

                // invoke a cross-thread call off the UI thread...
                CommitBut.Invoke(new MethodInvoker(() =>
                {
                    CommitBut.Enabled = ok;
                }));
                System.Threading.Thread.Sleep(50);  // don't hammer the UI thread...
            }
        }

        #region CONTROL_VALIDATION_HANDLERS

        private void ItemIdTB_TextChanged(object sender, EventArgs e)
        {
            // check to see if an item ID has been specified
            if (ItemIdTB.Text == string.Empty)
            {
                ItemIdTB.BackColor = TBerrorColor;
                ItemIdEP.SetError(ItemIdTB, "An item ID must be specified");
                itemIDok = false;
                return;    // no item Id - error
            }

            // check the item ID is valid
            if (!UInt32.TryParse(ItemIdTB.Text, out item.itemID))
            {
                ItemIdTB.BackColor = TBerrorColor;
                ItemIdEP.SetError(ItemIdTB, "Invalid item ID");
                itemIDok = false;
                return;    // item Id string not a valid decimal number
            }

            // is item already in database? Edit checks only when the ID differs from the one at
            // open; SetDefault never checks.
            if ((mode == DialogMode.Add) || ((mode == DialogMode.Edit) && (item.itemID != oldItem.itemID)))
            {
                if (mainForm.findMBitem(item.itemID) >= 0)
                {
                    ItemIdTB.BackColor = TBerrorColor;
                    ItemIdEP.SetError(ItemIdTB, "An item with this ID already exists in the database. Please choose a different item ID.");
                    itemIDok = false;
                    return;    // item Id exists in the database already.....
                }
            }

            ItemIdTB.BackColor = TBokColor;
            ItemIdEP.Clear();
            itemIDok = true;
        }

        private void SwapModeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            item.swapMode = (byte)SwapModeCB.SelectedIndex;
        }

        private void RegMirroringCB_CheckedChanged(object sender, EventArgs e)
        {
            item.regMirroring = (byte)(RegMirroringCB.Checked ? ToggleState.Enabled : ToggleState.Disabled);
            // A mirrored register space has one size for input and output, stored as the input
            // size, as the item tree shows it.
            InputSizeLabel.Text = RegMirroringCB.Checked ? "Input/Output Size (bytes)" : "Input Size (bytes)";
            OutputSizeLabel.Visible = !RegMirroringCB.Checked;
            OutputSizeTB.Visible = !RegMirroringCB.Checked;
        }

        private void RegOffsetModeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (RegOffsetModeCB.SelectedIndex)
            {
                case 1:
                    item.regOffset = MAPPING_DISABLED;
                    break;
                case 2:
                    item.regOffset = AUTO_ADDRESSING;
                    break;
                default:
                    // the typed offset counts again
                    RegOffsetTB.Enabled = true;
                    RegOffsetTB_TextChanged(RegOffsetTB, EventArgs.Empty);
                    return;
            }
            RegOffsetTB.Enabled = false;
            RegOffsetTB.BackColor = TBokColor;
            RegOffsetEP.Clear();
            regOffsetOK = true;
        }

        private void BitOffsetModeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (BitOffsetModeCB.SelectedIndex)
            {
                case 1:
                    item.bitOffset = MAPPING_DISABLED;
                    break;
                case 2:
                    item.bitOffset = AUTO_ADDRESSING;
                    break;
                default:
                    // the typed offset counts again
                    BitOffsetTB.Enabled = true;
                    BitOffsetTB_TextChanged(BitOffsetTB, EventArgs.Empty);
                    return;
            }
            BitOffsetTB.Enabled = false;
            BitOffsetTB.BackColor = TBokColor;
            BitOffsetEP.Clear();
            bitOffsetOK = true;
        }

        private void RegOffsetTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid register offset";

            // the box only counts when an offset is to be typed
            if (RegOffsetModeCB.SelectedIndex != 0)
                return;

            // check to see if a register offset has been specified
            if (RegOffsetTB.Text == string.Empty)
            {
                RegOffsetTB.BackColor = TBerrorColor;
                RegOffsetEP.SetError(RegOffsetTB, "A register offset must be specified");
                regOffsetOK = false;
                return;    // no register offset - error
            }

            // check the register offset is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(RegOffsetTB.Text, item.regOffset.GetType(), out item.regOffsetDF, out parsedValue);
            // The two top values are the special offsets, which are chosen from the list instead.
            if (paRes == ParseResult.Success && (UInt16)parsedValue >= AUTO_ADDRESSING)
                paRes = ParseResult.OutOfRange;
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A register offset must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid register offset - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete register offset must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid register offset";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Register offset must be between " + UInt16.MinValue.ToString() + " and " + (AUTO_ADDRESSING - 1).ToString();
                    break;
                case ParseResult.Success:
                    item.regOffset = (UInt16)parsedValue;
                    RegOffsetTB.BackColor = TBokColor;
                    RegOffsetEP.Clear();
                    regOffsetOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            RegOffsetTB.BackColor = TBerrorColor;
            RegOffsetEP.SetError(RegOffsetTB, errStr);
            regOffsetOK = false;
        }

        private void BitOffsetTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid bit offset";

            // the box only counts when an offset is to be typed
            if (BitOffsetModeCB.SelectedIndex != 0)
                return;

            // check to see if a bit offset has been specified
            if (BitOffsetTB.Text == string.Empty)
            {
                BitOffsetTB.BackColor = TBerrorColor;
                BitOffsetEP.SetError(BitOffsetTB, "A bit offset must be specified");
                bitOffsetOK = false;
                return;    // no bit offset - error
            }

            // check the bit offset is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(BitOffsetTB.Text, item.bitOffset.GetType(), out item.bitOffsetDF, out parsedValue);
            // The two top values are the special offsets, which are chosen from the list instead.
            if (paRes == ParseResult.Success && (UInt16)parsedValue >= AUTO_ADDRESSING)
                paRes = ParseResult.OutOfRange;
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A bit offset must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid bit offset - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete bit offset must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid bit offset";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Bit offset must be between " + UInt16.MinValue.ToString() + " and " + (AUTO_ADDRESSING - 1).ToString();
                    break;
                case ParseResult.Success:
                    item.bitOffset = (UInt16)parsedValue;
                    BitOffsetTB.BackColor = TBokColor;
                    BitOffsetEP.Clear();
                    bitOffsetOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            BitOffsetTB.BackColor = TBerrorColor;
            BitOffsetEP.SetError(BitOffsetTB, errStr);
            bitOffsetOK = false;
        }

        private void InputSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid input size";

            // check to see if an input size has been specified
            if (InputSizeTB.Text == string.Empty)
            {
                InputSizeTB.BackColor = TBerrorColor;
                InputSizeEP.SetError(InputSizeTB, "An input size must be specified");
                inputSizeOK = false;
                return;    // no input size - error
            }

            // check the input size is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(InputSizeTB.Text, item.inputSize.GetType(), out item.inputSizeDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "An input size must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid input size - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete input size must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid input size";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Input size must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    item.inputSize = (UInt16)parsedValue;
                    InputSizeTB.BackColor = TBokColor;
                    InputSizeEP.Clear();
                    inputSizeOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            InputSizeTB.BackColor = TBerrorColor;
            InputSizeEP.SetError(InputSizeTB, errStr);
            inputSizeOK = false;
        }

        private void OutputSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid output size";

            // check to see if an output size has been specified
            if (OutputSizeTB.Text == string.Empty)
            {
                OutputSizeTB.BackColor = TBerrorColor;
                OutputSizeEP.SetError(OutputSizeTB, "An output size must be specified");
                outputSizeOK = false;
                return;    // no output size - error
            }

            // check the output size is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(OutputSizeTB.Text, item.outputSize.GetType(), out item.outputSizeDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "An output size must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid output size - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete output size must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid output size";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Output size must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    item.outputSize = (UInt16)parsedValue;
                    OutputSizeTB.BackColor = TBokColor;
                    OutputSizeEP.Clear();
                    outputSizeOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            OutputSizeTB.BackColor = TBerrorColor;
            OutputSizeEP.SetError(OutputSizeTB, errStr);
            outputSizeOK = false;
        }

        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            // The default is copied whole, ID included, as the EtherCAT item editor does; the ID
            // box then checks it against the database.
            item = new MBitem(mainForm.getDefaultMBitem());
            populateControls(item);
        }

        #endregion

        private void MBitemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes. Commit and Cancel close the dialog through
            // their DialogResult alone (Mono closes it as soon as the button sets it, before any
            // Click handler would run), and Commit keeps the changes, so it is not asked.
            if ((DialogResult != DialogResult.OK) && !item.Equals(oldItem))
                if (MessageBox.Show("Changes to this item will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true; // don't close the form - go back to whatever you were doing
                    return;
                }

            // abort the Validation thread if it's still running
            if (Validater.IsAlive)
                Validater.Abort();
        }

        private void MBitemForm_Load(object sender, EventArgs e)
        {
            // Control.Invoke needs the window handle, which exists only once the form is shown.
            Validater.Start();  // start validating user input
        }

        #region MOUSE_EVENTS

        private void ItemIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration item ID";
        }

        private void SwapModeCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Byte swapping applied to the register data";
        }

        private void RegMirroringCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Input and output registers share one register space of one size";
        }

        private void RegOffsetModeCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Map the item at a register offset, leave the register space unmapped, or address it automatically";
        }

        private void RegOffsetTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Register offset of this item";
        }

        private void BitOffsetModeCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Map the item at a bit offset, leave the bit space unmapped, or address it automatically";
        }

        private void BitOffsetTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Bit offset of this item";
        }

        private void InputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Input data size in bytes";
        }

        private void OutputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Output data size in bytes";
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
