using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class PNitemForm : Form
    {
        internal MainForm mainForm;
        /// <summary>
        /// The dialog edits copies of both items; the caller reads the one that matches ItemTypeCB
        /// (SetDefault reads both) once the dialog returns OK. CyclicPNitemUC writes straight
        /// into CyclicItem.
        /// </summary>
        public PNitemCyclic CyclicItem;
        public PNitemAcyclic AcyclicItem;
        // baselines for the unsaved-changes check in FormClosing
        private PNitemCyclic oldCyclicItem;
        private PNitemAcyclic oldAcyclicItem;
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool itemIDok;
        bool indexOK;
        bool inputSizeOK;
        bool outputSizeOK;

        /// <summary>
        /// This thread is created in the constructor, started in Load and aborted in FormClosing.
        /// </summary>
        private Thread Validater;

        // error providers
        private ErrorProvider ItemIdEP;
        private ErrorProvider IndexEP;
        private ErrorProvider InputSizeEP;
        private ErrorProvider OutputSizeEP;

        public PNitemForm(DialogMode mode, PNitem.ItemType show, PNitemCyclic cycItem, PNitemAcyclic acycItem, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;
            this.mode = mode;

            // The dialog edits its own copies, so Cancel leaves the caller's items untouched. Both
            // share the ID of the item shown, because the caller reads itemID from whichever kind
            // is selected when the dialog closes.
            CyclicItem = new PNitemCyclic(cycItem);
            AcyclicItem = new PNitemAcyclic(acycItem);
            if (show == PNitem.ItemType.Acyclic)
                CyclicItem.itemID = AcyclicItem.itemID;
            else
                AcyclicItem.itemID = CyclicItem.itemID;

            oldCyclicItem = new PNitemCyclic(CyclicItem);
            oldAcyclicItem = new PNitemAcyclic(AcyclicItem);

            // The combo index is cast to PNitem.ItemType by the callers, so the order follows the
            // enum: Cyclic, Acyclic.
            ItemTypeCB.Items.AddRange(new string[] { "Cyclic", "Acyclic" });
            InitErrorProviders();

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add Profinet Item";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit Profinet Item";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default Profinet Item";
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }

            // The hosted control's handlers dereference parentItemForm, so it is set before any
            // of its boxes is filled.
            CyclicItemUC.parentItemForm = this;

            ItemTypeCB.SelectedIndex = (int)show;
            populateControls();

            // configure threads - we validate continuously to determine commit button state
            Validater = new Thread(validate);
        }

        private void InitErrorProviders()
        {
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // Each field has its own provider, because Clear() removes every error on a provider.
            ItemIdEP = new ErrorProvider();
            ItemIdEP.SetIconAlignment(ItemIdTB, iconAlignment);
            ItemIdEP.BlinkStyle = blinkStyle;

            IndexEP = new ErrorProvider();
            IndexEP.SetIconAlignment(IndexTB, iconAlignment);
            IndexEP.BlinkStyle = blinkStyle;

            InputSizeEP = new ErrorProvider();
            InputSizeEP.SetIconAlignment(InputSizeTB, iconAlignment);
            InputSizeEP.BlinkStyle = blinkStyle;

            OutputSizeEP = new ErrorProvider();
            OutputSizeEP.SetIconAlignment(OutputSizeTB, iconAlignment);
            OutputSizeEP.BlinkStyle = blinkStyle;
        }

        private static string FormatValue(DisplayFormat df, uint value)
        {
            if (df == DisplayFormat.Hex)
                return String.Format("0x{0:X2}", value); // hex
            return value.ToString(); // decimal
        }

        /// <summary>
        /// Setting each Text raises its TextChanged handler, which parses the value back into the
        /// working copy and sets the matching OK flag.
        /// </summary>
        private void populateControls()
        {
            ItemIdTB.Text = CyclicItem.itemID.ToString();

            // cyclic item
            CyclicItemUC.ModuleIdTB.Text = FormatValue(CyclicItem.moduleIdDF, CyclicItem.moduleID);
            CyclicItemUC.SubmoduleIdTB.Text = FormatValue(CyclicItem.submoduleIdDF, CyclicItem.submoduleID);
            CyclicItemUC.InputSizeTB.Text = FormatValue(CyclicItem.inputSizeDF, CyclicItem.inputSize);
            CyclicItemUC.OutputSizeTB.Text = FormatValue(CyclicItem.outputSizeDF, CyclicItem.outputSize);

            // acyclic item
            IndexTB.Text = FormatValue(AcyclicItem.indexDF, AcyclicItem.index);
            InputSizeTB.Text = FormatValue(AcyclicItem.inputSizeDF, AcyclicItem.inputSize);
            OutputSizeTB.Text = FormatValue(AcyclicItem.outputSizeDF, AcyclicItem.outputSize);
        }

        private void validate()
        {
            while (true)
            {
                bool itemOK;
                switch ((PNitem.ItemType)GetItemTypeCBindex())
                {
                    case PNitem.ItemType.Cyclic:
                        itemOK = CyclicItemUC.moduleIDok && CyclicItemUC.submoduleIDok && CyclicItemUC.inputSizeOK && CyclicItemUC.outputSizeOK;
                        break;
                    case PNitem.ItemType.Acyclic:
                        itemOK = indexOK && inputSizeOK && outputSizeOK;
                        break;
                    default:
                        itemOK = false;
                        break;
                }
                EnableCommitBut(itemIDok && itemOK);
                System.Threading.Thread.Sleep(50);  // don't hammer the UI thread...
            }
        }

        /// <summary>
        /// This is called from the validation thread. Invoke blocks the caller until the UI
        /// thread returns the index.
        /// </summary>
        private int GetItemTypeCBindex()
        {
            if (ItemTypeCB.InvokeRequired)
                return (int)ItemTypeCB.Invoke((Func<int>)this.GetItemTypeCBindex);
            return ItemTypeCB.SelectedIndex;
        }

        private void EnableCommitBut(bool val)
        {
            if (CommitBut.InvokeRequired)
            {
                CommitBut.Invoke(new MethodInvoker(
                    () => EnableCommitBut(val)
                    ));
                return;
            }

            CommitBut.Enabled = val;
        }

        #region CONTROL_VALIDATION_HANDLERS

        private void CommitBut_Click(object sender, EventArgs e)
        {
            // The baselines now refer to the working items, so FormClosing does not ask.
            oldCyclicItem = CyclicItem;
            oldAcyclicItem = AcyclicItem;
            // Mono closes a dialog as soon as a button's DialogResult is set, before its Click
            // handler runs, so Commit sets the result here once the baselines are in place.
            // Cancel closes through its own DialogResult.
            this.DialogResult = DialogResult.OK;
        }

        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            PNitemCyclic defCyc;
            PNitemAcyclic defAcyc;
            mainForm.getDefaultPNitem(out defCyc, out defAcyc);
            // As in the other editors the default's ID is loaded too; the ID check runs again.
            CyclicItem = new PNitemCyclic(defCyc);
            AcyclicItem = new PNitemAcyclic(defAcyc);
            if (ItemTypeCB.SelectedIndex == (int)PNitem.ItemType.Acyclic)
                CyclicItem.itemID = AcyclicItem.itemID;
            else
                AcyclicItem.itemID = CyclicItem.itemID;
            populateControls();
        }

        private void ItemTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            CyclicItemUC.Visible = (ItemTypeCB.SelectedIndex == (int)PNitem.ItemType.Cyclic);
            AcyclicGB.Visible = (ItemTypeCB.SelectedIndex == (int)PNitem.ItemType.Acyclic);
        }

        private void ItemIdTB_TextChanged(object sender, EventArgs e)
        {
            uint id;
            // check to see if an item ID has been specified
            if (ItemIdTB.Text == string.Empty)
            {
                ItemIdTB.BackColor = TBerrorColor;
                ItemIdEP.SetError(ItemIdTB, "An item ID must be specified");
                itemIDok = false;
                return;
            }

            // check the item ID is valid
            if (!UInt32.TryParse(ItemIdTB.Text, out id))
            {
                ItemIdTB.BackColor = TBerrorColor;
                ItemIdEP.SetError(ItemIdTB, "Invalid item ID");
                itemIDok = false;
                return;
            }
            CyclicItem.itemID = id;
            AcyclicItem.itemID = id;

            // is the item already in database? Edit checks only a changed ID, so an item keeps
            // its own ID; SetDefault never checks.
            if ((mode == DialogMode.Add) || ((mode == DialogMode.Edit) && (id != oldCyclicItem.itemID)))
            {
                if (mainForm.findPNitem(id) >= 0)
                {
                    ItemIdTB.BackColor = TBerrorColor;
                    ItemIdEP.SetError(ItemIdTB, "An item with this ID already exists in the database. Please choose a different item ID.");
                    itemIDok = false;
                    return;
                }
            }

            ItemIdTB.BackColor = TBokColor;
            ItemIdEP.Clear();
            itemIDok = true;
        }

        /// <summary>
        /// The three acyclic values are all ushort, so one parser serves them. It returns the
        /// error text, or null when the value was stored.
        /// </summary>
        private string ParseUInt16(TextBox tb, string name, out DisplayFormat df, out ushort value)
        {
            object parsedValue;
            value = 0;
            switch (mainForm.TryStrParse(tb.Text, typeof(UInt16), out df, out parsedValue))
            {
                case ParseResult.EmptyString:
                    return name + " must be specified";
                case ParseResult.Fail:
                    return "Invalid " + name.ToLower() + " - parse failed";
                case ParseResult.InvalidDecimalChar:
                    return "Invalid decimal character";
                case ParseResult.InvalidHexChar:
                    return "Invalid hexadecimal character";
                case ParseResult.NoHexChars:
                    return "A complete " + name.ToLower() + " must be specified";
                case ParseResult.OutOfRange:
                    return name + " must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                case ParseResult.Success:
                    value = (ushort)parsedValue;
                    return null;
                default:
                    return "Invalid " + name.ToLower();
            }
        }

        /// <summary>
        /// Marks the box by the parse result and returns whether it is valid.
        /// </summary>
        private bool ShowParseResult(TextBox tb, ErrorProvider ep, string errStr)
        {
            if (errStr == null)
            {
                tb.BackColor = TBokColor;
                ep.Clear();
                return true;
            }
            tb.BackColor = TBerrorColor;
            ep.SetError(tb, errStr);
            return false;
        }

        private void IndexTB_TextChanged(object sender, EventArgs e)
        {
            DisplayFormat df;
            ushort value;
            string errStr = ParseUInt16(IndexTB, "Index", out df, out value);
            // On failure the item keeps its last valid value and display format.
            if (errStr == null)
            {
                AcyclicItem.index = value;
                AcyclicItem.indexDF = df;
            }
            indexOK = ShowParseResult(IndexTB, IndexEP, errStr);
        }

        private void InputSizeTB_TextChanged(object sender, EventArgs e)
        {
            DisplayFormat df;
            ushort value;
            string errStr = ParseUInt16(InputSizeTB, "Input Size", out df, out value);
            if (errStr == null)
            {
                AcyclicItem.inputSize = value;
                AcyclicItem.inputSizeDF = df;
            }
            inputSizeOK = ShowParseResult(InputSizeTB, InputSizeEP, errStr);
        }

        private void OutputSizeTB_TextChanged(object sender, EventArgs e)
        {
            DisplayFormat df;
            ushort value;
            string errStr = ParseUInt16(OutputSizeTB, "Output Size", out df, out value);
            if (errStr == null)
            {
                AcyclicItem.outputSize = value;
                AcyclicItem.outputSizeDF = df;
            }
            outputSizeOK = ShowParseResult(OutputSizeTB, OutputSizeEP, errStr);
        }

        #endregion

        private void PNitemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes
            if (!CyclicItem.Equals(oldCyclicItem) || !AcyclicItem.Equals(oldAcyclicItem))
                if (MessageBox.Show("Changes to this item will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true; // don't close the form - go back to whatever you were doing
                    return;
                }

            // abort the Validation thread if it's still running
            if (Validater.IsAlive)
                Validater.Abort();
        }

        private void PNitemForm_Load(object sender, EventArgs e)
        {
            // Invoke needs the window handle, which exists once the form is being shown.
            Validater.Start();  // start validating user input
        }

        #region MOUSE_EVENTS

        private void ItemIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration item ID";
        }

        private void ItemTypeCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Kind of Profinet item";
        }

        private void IndexTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "The record index used by the controller to address the data";
        }

        private void InputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "The number of bytes available for the controller to read at this index";
        }

        private void OutputSizeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "The number of bytes available for the controller to write at this index";
        }

        /// <summary>
        /// Leaving any control clears the hint.
        /// </summary>
        private void Control_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "";
        }

        #endregion
    }
}
