using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class PBitemForm : Form
    {
        internal MainForm mainForm;
        /// <summary>
        /// The dialog edits copies of the four items; the caller reads the one that matches
        /// ItemTypeCB once the dialog returns OK. The hosted controls write straight into these.
        /// </summary>
        public PBitemCyclic CyclicItem;
        public PBitemAcyclic AcyclicItem;
        public PBitemSerial SerialItem;
        public PBitemAlarm AlarmItem;
        // baselines for the unsaved-changes check in FormClosing
        private PBitemCyclic oldCyclicItem;
        private PBitemAcyclic oldAcyclicItem;
        private PBitemSerial oldSerialItem;
        private PBitemAlarm oldAlarmItem;
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool itemIDok;
        bool baudRateOK;
        bool diagUserDataSizeOK;

        /// <summary>
        /// The alarm type values offered for the selected status, in combo order; the tree view
        /// (MainForm.PbPnTreeViews.cs) names the same values per status.
        /// </summary>
        private List<PBitemAlarm.CI_AlarmType> alarmTypeValues = new List<PBitemAlarm.CI_AlarmType>();

        /// <summary>
        /// This thread is created in the constructor, started in Load and aborted in FormClosing.
        /// </summary>
        private Thread Validater;

        // error providers
        private ErrorProvider ItemIdEP;
        private ErrorProvider BaudRateEP;
        private ErrorProvider DiagUserDataSizeEP;

        public PBitemForm(DialogMode mode, PBitem.ItemType show, PBitemCyclic cycItem, PBitemAcyclic acycItem, PBitemSerial serItem, PBitemAlarm alaItem, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;
            this.mode = mode;

            // The dialog edits its own copies, so Cancel leaves the caller's items untouched.
            CyclicItem = new PBitemCyclic(cycItem);
            AcyclicItem = new PBitemAcyclic(acycItem);
            SerialItem = new PBitemSerial(serItem);
            AlarmItem = new PBitemAlarm(alaItem);
            // All four kinds share the ID of the item shown, because the caller reads itemID from
            // whichever kind is selected when the dialog closes.
            SyncItemID(GetItemID(show));

            oldCyclicItem = new PBitemCyclic(CyclicItem);
            oldAcyclicItem = new PBitemAcyclic(AcyclicItem);
            oldSerialItem = new PBitemSerial(SerialItem);
            oldAlarmItem = new PBitemAlarm(AlarmItem);

            InitControls();
            InitErrorProviders();

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add Profibus Item";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit Profibus Item";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default Profibus Item";
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                    break;
            }

            // The hosted controls' handlers dereference parentItemForm, so it is set before any of
            // their boxes is filled.
            CyclicItemUC.parentItemForm = this;
            AcyclicItemUC.parentItemForm = this;

            ItemTypeCB.SelectedIndex = (int)show;
            populateControls();

            // configure threads - we validate continuously to determine commit button state
            Validater = new Thread(validate);
        }

        private void InitControls()
        {
            // The combo index is cast to PBitem.ItemType by the callers, so the order follows the
            // enum: Cyclic, Acyclic, Serial, Alarm.
            ItemTypeCB.Items.AddRange(new string[] { "Cyclic", "Acyclic", "Serial", "Alarm" });
            // The position in these arrays is the byte stored: status as PBitemAlarm.Type and
            // additionalAck as PBitemAlarm.AdditionalAck.
            StatusCB.Items.AddRange(new string[] { "Alarm", "Status", "Extended Diagnostics" });
            AdditionalAckCB.Items.AddRange(new string[] { "No", "Yes" });
        }

        private void InitErrorProviders()
        {
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            // Each field has its own provider, because Clear() removes every error on a provider.
            ItemIdEP = new ErrorProvider();
            ItemIdEP.SetIconAlignment(ItemIdTB, iconAlignment);
            ItemIdEP.BlinkStyle = blinkStyle;

            BaudRateEP = new ErrorProvider();
            BaudRateEP.SetIconAlignment(BaudRateTB, iconAlignment);
            BaudRateEP.BlinkStyle = blinkStyle;

            DiagUserDataSizeEP = new ErrorProvider();
            DiagUserDataSizeEP.SetIconAlignment(DiagUserDataSizeTB, iconAlignment);
            DiagUserDataSizeEP.BlinkStyle = blinkStyle;
        }

        private uint GetItemID(PBitem.ItemType type)
        {
            switch (type)
            {
                case PBitem.ItemType.Acyclic: return AcyclicItem.itemID;
                case PBitem.ItemType.Serial: return SerialItem.itemID;
                case PBitem.ItemType.Alarm: return AlarmItem.itemID;
                default: return CyclicItem.itemID;
            }
        }

        private void SyncItemID(uint id)
        {
            CyclicItem.itemID = id;
            AcyclicItem.itemID = id;
            SerialItem.itemID = id;
            AlarmItem.itemID = id;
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
            ItemIdTB.Text = GetItemID((PBitem.ItemType)ItemTypeCB.SelectedIndex).ToString();

            // cyclic item
            CyclicItemUC.InputSizeTB.Text = FormatValue(CyclicItem.inputSizeDF, CyclicItem.inputSize);
            CyclicItemUC.OutputSizeTB.Text = FormatValue(CyclicItem.outputSizeDF, CyclicItem.outputSize);
            string[] configBytes = new string[CyclicItem.configSize];
            for (int i = 0; i < CyclicItem.configSize; i++)
                configBytes[i] = CyclicItem.configBytes[i].ToString("X2");
            CyclicItemUC.ConfigDataTB.Text = String.Join(" ", configBytes);

            // acyclic item
            AcyclicItemUC.AcyclicTypeCB.SelectedIndex = AcyclicItem.acyclicType < AcyclicItemUC.AcyclicTypeCB.Items.Count ? AcyclicItem.acyclicType : -1;
            AcyclicItemUC.IndexTB.Text = FormatValue(AcyclicItem.indexDF, AcyclicItem.index);
            AcyclicItemUC.InputSizeTB.Text = FormatValue(AcyclicItem.inputSizeDF, AcyclicItem.inputSize);
            AcyclicItemUC.OutputSizeTB.Text = FormatValue(AcyclicItem.outputSizeDF, AcyclicItem.outputSize);

            // serial item
            BaudRateTB.Text = SerialItem.defaultBaudRate.ToString();

            // alarm item; the status selection also fills the alarm type choices
            StatusCB.SelectedIndex = AlarmItem.status < StatusCB.Items.Count ? AlarmItem.status : -1;
            FillAlarmTypeCB();
            AdditionalAckCB.SelectedIndex = AlarmItem.additionalAck < AdditionalAckCB.Items.Count ? AlarmItem.additionalAck : -1;
            DiagUserDataSizeTB.Text = AlarmItem.diagnosticUserDataSize.ToString();
        }

        /// <summary>
        /// Offers the alarm types that go with the selected status and selects the stored one
        /// when it is among them. Status 2 (extended diagnostics) has the one value 3, "N/A".
        /// </summary>
        private void FillAlarmTypeCB()
        {
            AlarmTypeCB.Items.Clear();
            alarmTypeValues.Clear();
            switch ((PBitemAlarm.Type)StatusCB.SelectedIndex)
            {
                case PBitemAlarm.Type.Alarm:
                    AlarmTypeCB.Items.AddRange(new string[] { "Diagnostic", "Process", "Status", "Update", "Manufacturer-Specific" });
                    alarmTypeValues.AddRange(new PBitemAlarm.CI_AlarmType[] { PBitemAlarm.CI_AlarmType.Diagnostic, PBitemAlarm.CI_AlarmType.Process,
                        PBitemAlarm.CI_AlarmType.Status, PBitemAlarm.CI_AlarmType.Update, PBitemAlarm.CI_AlarmType.ManufacturerSpecific });
                    break;
                case PBitemAlarm.Type.Status:
                    AlarmTypeCB.Items.AddRange(new string[] { "Status Message", "Module Status", "Manufacturer-Specific" });
                    alarmTypeValues.AddRange(new PBitemAlarm.CI_AlarmType[] { PBitemAlarm.CI_AlarmType.Update, PBitemAlarm.CI_AlarmType.Status,
                        PBitemAlarm.CI_AlarmType.ManufacturerSpecific });
                    break;
                case PBitemAlarm.Type.ExtendedDiagnostics:
                    AlarmTypeCB.Items.Add("N/A");
                    alarmTypeValues.Add((PBitemAlarm.CI_AlarmType)3);
                    break;
            }
            int index = alarmTypeValues.IndexOf((PBitemAlarm.CI_AlarmType)AlarmItem.alarmType);
            // A single choice is taken at once; otherwise a value the status does not offer
            // leaves the box empty until one is chosen.
            if (index < 0 && alarmTypeValues.Count == 1)
                index = 0;
            AlarmTypeCB.SelectedIndex = index;
        }

        private void validate()
        {
            while (true)
            {
                bool itemOK;
                switch ((PBitem.ItemType)GetComboIndex(ItemTypeCB))
                {
                    case PBitem.ItemType.Cyclic:
                        itemOK = CyclicItemUC.inputSizeOK && CyclicItemUC.outputSizeOK && CyclicItemUC.configDataOK;
                        break;
                    case PBitem.ItemType.Acyclic:
                        itemOK = AcyclicItemUC.indexOK && AcyclicItemUC.inputSizeOK && AcyclicItemUC.outputSizeOK &&
                            (GetComboIndex(AcyclicItemUC.AcyclicTypeCB) >= 0);
                        break;
                    case PBitem.ItemType.Serial:
                        itemOK = baudRateOK;
                        break;
                    case PBitem.ItemType.Alarm:
                        itemOK = diagUserDataSizeOK && (GetComboIndex(StatusCB) >= 0) && (GetComboIndex(AlarmTypeCB) >= 0) &&
                            (GetComboIndex(AdditionalAckCB) >= 0);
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
        private int GetComboIndex(ComboBox cb)
        {
            if (cb.InvokeRequired)
                return (int)cb.Invoke((Func<ComboBox, int>)GetComboIndex, cb);
            return cb.SelectedIndex;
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
            oldSerialItem = SerialItem;
            oldAlarmItem = AlarmItem;
            // Mono closes a dialog as soon as a button's DialogResult is set, before its Click
            // handler runs, so Commit sets the result here once the baselines are in place.
            // Cancel closes through its own DialogResult.
            this.DialogResult = DialogResult.OK;
        }

        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            PBitemCyclic defCyc;
            PBitemAcyclic defAcyc;
            PBitemSerial defSer;
            PBitemAlarm defAla;
            mainForm.getDefaultPBitem(out defCyc, out defAcyc, out defSer, out defAla);
            // As in the other editors the default's ID is loaded too; the ID check runs again.
            CyclicItem = new PBitemCyclic(defCyc);
            AcyclicItem = new PBitemAcyclic(defAcyc);
            SerialItem = new PBitemSerial(defSer);
            AlarmItem = new PBitemAlarm(defAla);
            SyncItemID(GetItemID((PBitem.ItemType)ItemTypeCB.SelectedIndex));
            populateControls();
        }

        private void ItemTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            CyclicItemUC.Visible = (ItemTypeCB.SelectedIndex == (int)PBitem.ItemType.Cyclic);
            AcyclicItemUC.Visible = (ItemTypeCB.SelectedIndex == (int)PBitem.ItemType.Acyclic);
            SerialGB.Visible = (ItemTypeCB.SelectedIndex == (int)PBitem.ItemType.Serial);
            AlarmGB.Visible = (ItemTypeCB.SelectedIndex == (int)PBitem.ItemType.Alarm);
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
            SyncItemID(id);

            // is the item already in database? Edit checks only a changed ID, so an item keeps
            // its own ID; SetDefault never checks.
            if ((mode == DialogMode.Add) || ((mode == DialogMode.Edit) && (id != oldCyclicItem.itemID)))
            {
                if (mainForm.findPBitem(id) >= 0)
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

        private void BaudRateTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid baud rate";
            DisplayFormat df;   // the baud rate has no display format of its own
            object parsedValue;

            paRes = mainForm.TryStrParse(BaudRateTB.Text, SerialItem.defaultBaudRate.GetType(), out df, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A baud rate must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid baud rate - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete baud rate must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid baud rate";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Baud rate must be between " + UInt32.MinValue.ToString() + " and " + UInt32.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    SerialItem.defaultBaudRate = (uint)parsedValue;
                    BaudRateTB.BackColor = TBokColor;
                    BaudRateEP.Clear();
                    baudRateOK = true;
                    return;
            }
            BaudRateTB.BackColor = TBerrorColor;
            BaudRateEP.SetError(BaudRateTB, errStr);
            baudRateOK = false;
        }

        private void DiagUserDataSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid diagnostic user data size";
            DisplayFormat df;   // the size has no display format of its own
            object parsedValue;

            paRes = mainForm.TryStrParse(DiagUserDataSizeTB.Text, AlarmItem.diagnosticUserDataSize.GetType(), out df, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A diagnostic user data size must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid diagnostic user data size - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete diagnostic user data size must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid diagnostic user data size";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Diagnostic user data size must be between " + Byte.MinValue.ToString() + " and " + Byte.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    AlarmItem.diagnosticUserDataSize = (byte)parsedValue;
                    DiagUserDataSizeTB.BackColor = TBokColor;
                    DiagUserDataSizeEP.Clear();
                    diagUserDataSizeOK = true;
                    return;
            }
            DiagUserDataSizeTB.BackColor = TBerrorColor;
            DiagUserDataSizeEP.SetError(DiagUserDataSizeTB, errStr);
            diagUserDataSizeOK = false;
        }

        private void StatusCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (StatusCB.SelectedIndex < 0)
                return;
            AlarmItem.status = (byte)StatusCB.SelectedIndex;
            FillAlarmTypeCB();
        }

        private void AlarmTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AlarmTypeCB.SelectedIndex < 0)
                return;
            AlarmItem.alarmType = (byte)alarmTypeValues[AlarmTypeCB.SelectedIndex];
        }

        private void AdditionalAckCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (AdditionalAckCB.SelectedIndex < 0)
                return;
            AlarmItem.additionalAck = (byte)AdditionalAckCB.SelectedIndex;
        }

        #endregion

        private void PBitemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ask before discarding unsaved changes
            if (!CyclicItem.Equals(oldCyclicItem) || !AcyclicItem.Equals(oldAcyclicItem) || !SerialItem.Equals(oldSerialItem) || !AlarmItem.Equals(oldAlarmItem))
                if (MessageBox.Show("Changes to this item will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true; // don't close the form - go back to whatever you were doing
                    return;
                }

            // abort the Validation thread if it's still running
            if (Validater.IsAlive)
                Validater.Abort();
        }

        private void PBitemForm_Load(object sender, EventArgs e)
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
            ErrorTipLabel.Text = "Kind of Profibus item";
        }

        private void BaudRateTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Default baud rate of the serial channel";
        }

        private void StatusCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Alarm, status or extended diagnostics";
        }

        private void AlarmTypeCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Type of alarm or status message";
        }

        private void AdditionalAckCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Whether the alarm needs an additional acknowledge";
        }

        private void DiagUserDataSizeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Number of diagnostic user data bytes";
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
