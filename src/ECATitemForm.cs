/*
 * Modal dialog that edits one EtherCAT item in two parallel forms, a modular-profile item and a
 * semi-profile item, with a combo box choosing which one is shown and committed. The constructor
 * works on copies of both passed items and keeps a second copy of each as the baseline that
 * FormClosing compares against to warn about unsaved changes. Once the form loads, two background
 * threads poll the controls: one every 50 ms enables the commit button and subindex spinners from
 * the user controls' validity flags, and the other every 200 ms refreshes the semi-profile total
 * object size. Both threads reach controls through Invoke and are aborted when a close goes ahead.
 * Commit normalizes the shown item before setting DialogResult.OK: it clears the unused direction,
 * packs the subindex counts, and for manufacturer items pads entries to byte boundaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public class ECATitemForm : Form
    {
        /// <summary>
        /// Caps a run of consecutive PAD entries scanned in one pass when an edited manufacturer
        /// item is checked for user-placed pads.
        /// </summary>
        public const int MAX_PAD_BITS = 8;
        internal MainForm mainForm;
        public ECATitem mdpItem;  // Item
        /// <summary>
        /// Baseline copy taken in the constructor; FormClosing compares mdpItem against it, and a
        /// successful commit points it at mdpItem itself.
        /// </summary>
        protected internal ECATitem mdpOldItem;
        public ECATitem sdpItem;
        /// <summary>
        /// Same role as mdpOldItem, for the semi-profile item.
        /// </summary>
        protected internal ECATitem sdpOldItem;

        internal DialogMode mode;
        private Color TBerrorColor = Color.Tomato;
        private Color TBokColor = Color.White;

        /// <summary>
        /// When set, FormClosing cancels one close and clears it; CommitBut_Click clears it at the
        /// start of every commit.
        /// </summary>
        private bool validationFailed = false;

        /// <summary>
        /// Polls validity flags every 50 ms; created in the constructor, started in
        /// ECATitemForm_Load and aborted in FormClosing unless the close is cancelled.
        /// </summary>
        private Thread Validater;
        /// <summary>
        /// Refreshes the semi-profile total size every 200 ms, with the same lifetime as Validater.
        /// </summary>
        internal Thread totalObjectSize;

        /// <summary>
        /// The ID sync writes into the caller's item objects before they are copied, so the profile
        /// shown first supplies the ID to the other. For example, a modular item with ID 5 also
        /// makes the semi item's ID 5.
        /// </summary>
        public ECATitemForm(DialogMode mode, ECATitem.ProfileType defaultProfileTypeToDisplay, ECATitem mdpItem, ECATitem sdpItem, MainForm frm)
        {
            InitializeComponent();

			// Sync the item ID between both profile items
            if (defaultProfileTypeToDisplay == ECATitem.ProfileType.ModularProfile)
                sdpItem.itemID = mdpItem.itemID;
            else
                mdpItem.itemID = sdpItem.itemID;

            // mainForm must be set before InitControls, because selecting an index there fires
            // ProfileTypeCB_SelectedIndexChanged, which reads mainForm's template path and profile
            // mapping.
            this.mainForm = frm;
            // Edits go into these copies, so a cancelled dialog leaves the caller's items
            // untouched apart from the ID sync above.
            this.mdpItem = new ECATitem(mdpItem);
            this.mdpOldItem = new ECATitem(mdpItem);

            this.sdpItem = new ECATitem(sdpItem);
            this.sdpOldItem = new ECATitem(sdpItem);
            this.mode = mode;

            InitControls(defaultProfileTypeToDisplay);

            switch(this.mode)
            {
                case DialogMode.Add:
                    this.Text = "Add EtherCAT Item";
                    CommitBut.Text = "Add";
                break;
                case DialogMode.Edit:
                    this.Text = "Edit EtherCAT Item";
                    CommitBut.Text = "Commit";
                break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default EtherCAT Item";
                    LoadDefaultBut.Visible = false;
                    CommitBut.Text = "Commit";
                break;
            }

            ModularProfileItemUC.parentItemForm = this;
            SemiProfileItemUC.parentItemForm = this;

            populateControls(mdpItem, sdpItem); // populate controls after parentItemForm has been set, so that the profile event handlers has access to the parent

            // Neither thread runs until ECATitemForm_Load starts both.
            Validater = new Thread(validate);

            totalObjectSize = new Thread(computeTotalObjectSize);
        }

        /// <summary>
        /// Fills the profile-type list and the semi-profile names and wires the semi-profile combo
        /// handlers; any exception is reported in a message box instead of ending construction.
        /// </summary>
        private void InitControls(ECATitem.ProfileType profileTypeToUse)
        {
            try
            {
                //___________profile type control__________
                ProfileTypeCB.Items.Clear();
                // Each enum value i becomes list entry i, so the combo index and the ProfileType
                // value are interchangeable, as every cast between them in this form assumes. This
                // holds only while the enum values run 0, 1, 2 and so on.
                for (int i = 0; i < Enum.GetNames(typeof(ECATitem.ProfileType)).Length; ++i)
                {
                    ProfileTypeCB.Items.Add(ECATitem.GetProfileTypeString((ECATitem.ProfileType)i));
                }
                // Setting the index fires ProfileTypeCB_SelectedIndexChanged. That handler shows
                // the matching user control and, for the semi profile with no template loaded,
                // asks for a template file.
                ProfileTypeCB.SelectedIndex = (int)profileTypeToUse;

                //_______________semi-profile controls__________

                SemiProfileItemUC.ProfileNameCB.Items.Clear();
                // Names come from mainForm.profileMapping in its order, so a name's combo position
                // is its position in that mapping.
                SemiProfileItemUC.ProfileNameCB.Items.AddRange(mainForm.profileMapping.Select(profile => profile.profileName).ToArray());
                SemiProfileItemUC.ObjectGroupCB.SelectionChangeCommitted += SemiProfileItemUC.SelectionChangeCommittedHandler;
                // Choosing a different profile name clears every subindex description of the
                // working item from slot 0 and returns the object group to its first entry.
                SemiProfileItemUC.ProfileNameCB.SelectionChangeCommitted += (sender, e) =>
                {
                    sdpItem.ResetSubindexDesc(0);
                    SemiProfileItemUC.ObjectGroupCB.SelectedIndex = 0;
                };
            }
            catch (Exception)
            {
                MessageBox.Show("Some problem occured while initializing. Please close and try again", "Unexpected Error");
            }
        }

        /// <summary>
        /// Copies the two items into the controls; only the first input, output and semi subindex
        /// are shown. If anything throws, such as an index outside a combo's range, the dialog
        /// falls back to the modular profile.
        /// </summary>
        private void populateControls(ECATitem mdpItem, ECATitem sdpItem)
        {
            try
            {
                //________modular profile controls___________
                ModularProfileItemUC.ItemIdTB.Text = mdpItem.itemID.ToString();
                ModularProfileItemUC.ItemTypeCB.SelectedIndex = mdpItem.type;
                ModularProfileItemUC.InputObjNameTB.Text = mdpItem.getInputName();
                ModularProfileItemUC.OutputObjNameTB.Text = mdpItem.getOutputName();
                ModularProfileItemUC.InputSubindexNameTB.Text = mdpItem.inputSubindices[0].name;
                ModularProfileItemUC.InputSubindexDataTypeCB.SelectedIndex = mdpItem.inputSubindices[0].dataType;
                ModularProfileItemUC.InputSubindexArrLenTB.Text = mdpItem.inputSubindices[0].arrLen.ToString();
                ModularProfileItemUC.OutputSubindexNameTB.Text = mdpItem.outputSubindices[0].name;
                ModularProfileItemUC.OutputSubindexDataTypeCB.SelectedIndex = mdpItem.outputSubindices[0].dataType;
                ModularProfileItemUC.OutputSubindexArrLenTB.Text = mdpItem.outputSubindices[0].arrLen.ToString();

                //_______________semi profile controls______________
                SemiProfileItemUC.ItemIdTB.Text = sdpItem.itemID.ToString();
                SemiProfileItemUC.ProfileNameCB.SelectedIndex = sdpItem.getProfileIndex();
                SemiProfileItemUC.ObjectGroupCB.SelectedIndex = sdpItem.GetObjectGroupFromIndex();
                SemiProfileItemUC.ObjectDatatypeCB.SelectedIndex = sdpItem.datatype;
                // The index is shown in hexadecimal with at least two digits, e.g. 0x1A00 as
                // "0x1A00" and 5 as "0x05".
                SemiProfileItemUC.ObjectIndexTB.Text = string.Format("0x{0:X2}", sdpItem.index);
                if ((SemiProfileItemUC.ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.EnumItems) || (SemiProfileItemUC.ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.ManufacturerItems))
                    SemiProfileItemUC.ObjectNameTB.Text = sdpItem.objName;

                // The module number is bits 4 to 11 of the index: e.g. 0x1A23 & 0xFF0 gives 0xA20,
                // and shifting right by 4 gives 0xA2, which is 162.
                if (SemiProfileItemUC.ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.ManufacturerItems) // if PDO entry
                    SemiProfileItemUC.ModuleNumNUD.Value = (sdpItem.index & 0xff0) >> 4;
                SemiProfileItemUC.SubindexNameTB.Text = sdpItem.subindex[0].name;
                // Data types at or above NUM_OF_FIXED_DATATYPES map to a combo position through
                // getEnumDatatypeIndex, and user PDO entries always show UINT32. Any other stored
                // type is used directly as the combo index.
                if (sdpItem.subindex[0].dataType >= ECATitem.NUM_OF_FIXED_DATATYPES)
                    SemiProfileItemUC.SubindexDatatypeCB.SelectedIndex = sdpItem.getEnumDatatypeIndex(0);
                else if (SemiProfileExtensionMethods.isPdo(sdpItem.index) && SemiProfileExtensionMethods.isUserPdo(sdpItem.index))       // if UPDO entry
                    SemiProfileItemUC.SubindexDatatypeCB.SelectedIndex = (int)ECATitem.DataType.UINT32;
                else
                    SemiProfileItemUC.SubindexDatatypeCB.SelectedIndex = sdpItem.subindex[0].dataType;
                // Only VISIBLESTRING info is shown as plain text; other info is shown with "0x"
                // put in front.
                if (sdpItem.subindex[0].dataType == (ushort)ECATitem.DataType.VISIBLESTRING)
                    SemiProfileItemUC.ItemInfoTB.Text = sdpItem.subindex[0].itemInfo;
                else
                    SemiProfileItemUC.ItemInfoTB.Text = "0x" + sdpItem.subindex[0].itemInfo;
                SemiProfileItemUC.ArrLenTB.Text = sdpItem.subindex[0].arrLen.ToString();
                SemiProfileItemUC.SetAccessFlagValue(sdpItem.subindex[0].accessFlags);
            }
            catch (Exception)
            {
                ProfileTypeCB.SelectedIndex = (int)ECATitem.ProfileType.ModularProfile;
            }
        }

        /// <summary>
        /// Runs until aborted, reading the profile selection through Invoke on each pass. A profile
        /// index outside both cases changes nothing before the next 50 ms sleep.
        /// </summary>
        private void validate()     // control validation thread
        {
            while(true)
            {
                switch((ECATitem.ProfileType)GetProfileCBindex())
                {
                    //_______________modular profile validation__________
                    case ECATitem.ProfileType.ModularProfile:

                        bool inputSubindexOK;
                        // Each modular subindex spinner is enabled only while all three checks for
                        // its side pass.
                        if (ModularProfileItemUC.inputSubindexNameOK.IsTrue() && ModularProfileItemUC.inputSubindexDataTypeOK.IsTrue() &&
                        ModularProfileItemUC.inputSubindexArrLenOK.IsTrue())
                        {
                            inputSubindexOK = true;
                            EnableSiNUD(ECATitem.DataDirection.Input, true);
                        }
                        else { inputSubindexOK = false; EnableSiNUD(ECATitem.DataDirection.Input, false); }

                        bool outputSubindexOK;
                        if (ModularProfileItemUC.outputSubindexNameOK.IsTrue() && ModularProfileItemUC.outputSubindexDataTypeOK.IsTrue() &&
                        ModularProfileItemUC.outputSubindexArrLenOK.IsTrue())
                        {
                            outputSubindexOK = true;
                            EnableSiNUD(ECATitem.DataDirection.Output, true);
                        }
                        else { outputSubindexOK = false; EnableSiNUD(ECATitem.DataDirection.Output, false); }

                        // The item type decides which sides must be valid. Data needs both input
                        // and output, Configuration only output and Diagnostic only input; any
                        // other value keeps Commit disabled.
                        switch((ECATitem.ItemType)mdpItem.type)
                        {
                            case ECATitem.ItemType.Data:
                                if(ModularProfileItemUC.itemIDok && ModularProfileItemUC.inputObjNameOK  &&
                                    ModularProfileItemUC.outputObjNameOK && inputSubindexOK && outputSubindexOK)
                                    EnableCommitBut(true);
                                else
                                    EnableCommitBut(false);
                                break;
                            case ECATitem.ItemType.Configuration:
                                if(ModularProfileItemUC.itemIDok && ModularProfileItemUC.outputObjNameOK && outputSubindexOK)
                                    EnableCommitBut(true);
                                else
                                    EnableCommitBut(false);
                                break;
                            case ECATitem.ItemType.Diagnostic:
                                if(ModularProfileItemUC.itemIDok && ModularProfileItemUC.inputObjNameOK && inputSubindexOK)
                                    EnableCommitBut(true);
                                else
                                    EnableCommitBut(false);
                                break;
                            default:
                                EnableCommitBut(false);
                                break;
                        }
                        break;

                        //__________semi profile validation_____________________

                    case ECATitem.ProfileType.SemiProfile:

                        // When the subindex checks pass but the data type is variable, the spinner
                        // keeps its current state instead of being enabled.
                        bool subindexOK;
                        if (SemiProfileItemUC.subindexObjNameOK && SemiProfileItemUC.subindexDatatypeOK &&
                            SemiProfileItemUC.subindexArrLenOK && SemiProfileItemUC.itemInfoOK)
                        {
                            subindexOK = true;
                            if (!SemiProfileItemUC.isDatatypeVariable)
                                EnableSiNUD(ECATitem.DataDirection.None, true);
                        }
                        else { subindexOK = false; EnableSiNUD(ECATitem.DataDirection.None, false); }

                        if (SemiProfileItemUC.itemIDok && subindexOK && SemiProfileItemUC.objectIndexOK && SemiProfileItemUC.objNameOK)
                            EnableCommitBut(true);
                        else
                            EnableCommitBut(false);
                            
                        break;

                }

                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// When called from a worker thread, it re-runs itself on the UI thread through a blocking
        /// Invoke and returns, so Enabled is only set on the UI thread.
        /// </summary>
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

        /// <summary>
        /// Input and Output select the modular spinners, and every other direction, None included,
        /// selects the semi-profile spinner. It marshals to the UI thread the same way as
        /// EnableCommitBut.
        /// </summary>
        private void EnableSiNUD(ECATitem.DataDirection dataDir, bool val)
        {
            NumericUpDown temp;
            if (dataDir == ECATitem.DataDirection.Input)
                temp = ModularProfileItemUC.InputSubindexNUD;
            else if (dataDir == ECATitem.DataDirection.Output)
                temp = ModularProfileItemUC.OutputSubindexNUD;
            else // dataDir == ECATitem.DataDirection.None
                temp = SemiProfileItemUC.SubindexNUD;

            if (temp.InvokeRequired)
            {
                temp.Invoke(new MethodInvoker(
                    () => EnableSiNUD(dataDir, val)
                    ));
                return;
            }

            temp.Enabled = val;
        }

        /// <summary>
        /// Normalizes whichever profile item is shown and leaves the other profile item as it is.
        /// </summary>
        private void CommitBut_Click(object sender, EventArgs e)
        {
            // An early return below leaves the dialog open, since DialogResult.OK is set only at
            // the end.
            validationFailed = false;

            switch((ECATitem.ProfileType)GetProfileCBindex())
            {
                //_________set modular profile_____________
                case ECATitem.ProfileType.ModularProfile:
                    // A Configuration item has no input side, so its object name becomes the
                    // output name alone and every input subindex is zeroed. Diagnostic below
                    // mirrors this for the output side, and Data keeps both sides.
                    if (mdpItem.type == (ushort)ECATitem.ItemType.Configuration)     // commit item without input data
                    {
                        mdpItem.objName = "" + mdpItem.getOutputName();  // Reset input name to nothing if there is no data (input object)
                        SemiProfileExtensionMethods.clearInputLen(mdpItem);
                        for (int i = 0; i < ECATitem.MAX_DATA_SUBINDICES; ++i)		// Reset input subindex data
                        {
                            mdpItem.inputSubindices[i].name = "";
                            mdpItem.inputSubindices[i].dataType = 0;
                            mdpItem.inputSubindices[i].arrLen = 0;
                        }
                    }
                    else if (mdpItem.type == (ushort)ECATitem.ItemType.Diagnostic)   // commit item without output data
                    {
                        mdpItem.objName = SemiProfileExtensionMethods.getInputName(mdpItem) + ""; // Reset output name to nothing if there is no data (output object)
                        SemiProfileExtensionMethods.clearOutputLen(mdpItem);
                        for (int i = 0; i < ECATitem.MAX_DATA_SUBINDICES; ++i)		// Reset output subindex data
                        {
                            mdpItem.outputSubindices[i].name = "";
                            mdpItem.outputSubindices[i].dataType = 0;
                            mdpItem.outputSubindices[i].arrLen = 0;
                        }
                    }
                    

                    // Taken after the clearing above, so these see the zeroed entries of the
                    // unused side.
                    ushort inputSubindices = (ushort)mdpItem.GetLastUsedSubindex(ECATitem.DataDirection.Input);
                    ushort outputSubindices = (ushort)mdpItem.GetLastUsedSubindex(ECATitem.DataDirection.Output);
                    if (inputSubindices + outputSubindices > ECATitem.MAX_DATA_SUBINDICES)
                    {
                        MessageBox.Show("Input and Output (combined subindices) should not exceed 64 and maximum input/output subindex is 49", "Index out of range");
                        return;
                    }
                    // The input count goes in the low byte and the output count in the high byte,
                    // e.g. 3 inputs and 2 outputs give 3 + (2 << 8) = 515, which is 0x0203.
                    mdpItem.objSubindexLen = (ushort)(inputSubindices + (outputSubindices << 8));
                    mdpItem.CombineInputOutputSubindexes(inputSubindices, outputSubindices);

                    // Cached lengths are cast to byte, so a string longer than 255 characters
                    // wraps, e.g. 300 becomes 44.
                    for (int i = 0; i < ECATitem.MAX_DATA_SUBINDICES; ++i)
                    {
                        mdpItem.subindex[i].itemInfoLen = (byte)mdpItem.subindex[i].itemInfo.Length;
                        mdpItem.subindex[i].nameLen = (byte)mdpItem.subindex[i].name.Length;
                    }

                    // The baseline now refers to the same object as mdpItem, so the Equals check
                    // in FormClosing finds no change and the close goes ahead without a prompt.
                    mdpOldItem = mdpItem;
                break;

                //_________ set semi-profile ________________
                case ECATitem.ProfileType.SemiProfile:
                    sdpItem.objNameLen = (byte)sdpItem.objName.Length;
                    // For these groups, every subindex after the last named one is reset before
                    // the item is stored.
                    if (SemiProfileItemUC.ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.EnumItems || SemiProfileItemUC.ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.CommunicationItems) // if manu or dictionary
                        sdpItem.ResetSubindexDesc(SemiProfileExtensionMethods.getMaxSubindexBySubName(sdpItem) + 1);
                    // Copy of the item as it was when the dialog opened; it is used to find which
                    // pads the user placed.
                    ECATitem previousSDPitem = new ECATitem(sdpOldItem);
                    // Pad repacking applies only to manufacturer items and never in SetDefault
                    // mode.
                    if (this.mode != DialogMode.SetDefault && SemiProfileItemUC.ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.ManufacturerItems)
                    {
                        int padLenFromModifiedItems = 0;
                        List<int> padEntries = new List<int>();
                        List<int> userPadIndexes = new List<int>();

                        // In Edit mode, the pads already in the stored item are sorted into two
                        // kinds. Pads that complete a byte are dropped and regenerated below; pads
                        // that leave the running bit total off a byte boundary are kept where the
                        // user placed them.
                        if (mode == DialogMode.Edit)
                        {
                            // Here padLenFromModifiedItems counts the old item's bits in slot
                            // order, with each PAD slot adding 1.
                            for (int i = 0; i < ECATitem.MAX_DATA_SUBINDICES; ++i)
                            {
                                if (previousSDPitem.subindex[i].dataType == (ushort)ECATitem.DataType.PAD)
                                {
                                    padEntries.Clear();

                                    // break the loop even when the subindex range is not reached, unless the next pdo object is immediately encountered
                                    for (int j = 0; (j < MAX_PAD_BITS) && (i < ECATitem.MAX_DATA_SUBINDICES); ++j, ++i)
                                    {
                                        // The inner loop stops at the first non-pad slot without
                                        // advancing i, so that slot's size is still added below.
                                        if (previousSDPitem.subindex[i].dataType != (ushort)ECATitem.DataType.PAD) break;
                                        else
                                        {
                                            padEntries.Add(i);
                                            ++padLenFromModifiedItems;
                                        }
                                    }
                                    // For example, 5 bits of data followed by 3 pads reach 8, so
                                    // those pads are dropped. 4 bits followed by 3 pads reach 7,
                                    // so those pads are kept.
                                    if ((padLenFromModifiedItems & 7) != 0)
                                        userPadIndexes.AddRange(padEntries);
                                }
                                // This bound guards the case where a pad run reached the last
                                // slot.
                                if (i < ECATitem.MAX_DATA_SUBINDICES)
                                    padLenFromModifiedItems += previousSDPitem.GetSubindexSize(i, ECATitem.DataDirection.None);
                            }
                            // remove the modified pad objects which are not corrected; a pad is known
                            // by its slot, since equal pads cannot be told apart by value
                            List<SubindexDesc> itemSubindices = sdpItem.subindex.Where((sub, slot) => sub.dataType != (ushort)ECATitem.DataType.PAD || userPadIndexes.Contains(slot)).ToList();

                            // The kept entries, in their original order, are moved to the front
                            // and the rest of the array is reset.
                            sdpItem.ResetSubindexDesc(0);
                            Array.Copy(itemSubindices.ToArray(), sdpItem.subindex, itemSubindices.Count);
                        }

                        // Entries are repacked so that none crosses a byte boundary. Before an
                        // entry wider than 8, the last used entry, or an entry that would cross
                        // the boundary, pad entries fill the running total up to the next multiple
                        // of 8. Every slot is walked, into room for up to 7 pads before each entry,
                        // and the item is refused if an entry or pad lands past the 64th slot.
                        ushort consumedBits = 0;
                        padLenFromModifiedItems = 0;
                        // Sized eight times the slot count so that padding can push entries past
                        // the end without overflowing the array. The check after the loop refuses
                        // anything that lands past MAX_DATA_SUBINDICES.
                        SubindexDesc[] newPdoEntries = new SubindexDesc[ECATitem.MAX_DATA_SUBINDICES * 8];

                        // consumedBits tracks the bits of entries narrower than 8 since the last
                        // fill. padLenFromModifiedItems is reused as the running bit total of the
                        // new layout.
                        for (int sub = 0, newSub = 0; sub < ECATitem.MAX_DATA_SUBINDICES;)
                        {
                            // Example with sizes 3 then 16: slot 0 fits, for a total of 3. Slot 1
                            // is wider than 8, so 5 pads fill new slots 1 to 5 (total 8) and the
                            // 16-bit entry goes to slot 6 (total 24). With sizes 5 then 4, 5 + 4 =
                            // 9 exceeds 8, so 3 pads go before the 4-bit entry.
                            if(sdpItem.GetSubindexSize(sub, ECATitem.DataDirection.None) > 8 || sub == sdpItem.GetLastUsedSubindex(ECATitem.DataDirection.None) ||
                                (sdpItem.GetSubindexSize(sub, ECATitem.DataDirection.None) <= 8 && (consumedBits % 8 + sdpItem.GetSubindexSize(sub, ECATitem.DataDirection.None)) > 8))
                            {
                                if((padLenFromModifiedItems&7)!=0)		// fills the remaining bits
                                {
                                    // Number of pads needed to reach the next multiple of 8, e.g.
                                    // a total of 13 gives (1 + 1) * 8 - 13 = 3.
                                    int pads = ((padLenFromModifiedItems >> 3) + 1) * 8 - padLenFromModifiedItems;
                                    for (int pad = 0; pad < pads; ++pad)
                                    {
                                        newPdoEntries[newSub + pad].name = "pad";
                                        newPdoEntries[newSub + pad].itemInfo = "0";
                                        newPdoEntries[newSub + pad].dataType = (ushort)ECATitem.DataType.PAD;
                                        newPdoEntries[newSub + pad].accessFlags = 0;
                                    }
                                    consumedBits = 0;
                                    padLenFromModifiedItems += pads;
                                    newSub += pads;
                                }
                            }

                            newPdoEntries[newSub] = sdpItem.subindex[sub];
                            padLenFromModifiedItems += sdpItem.GetSubindexSize(sub, ECATitem.DataDirection.None);
                            // Entries of 8 bits or more do not add to consumedBits; the fill above
                            // is what realigns the total before them.
                            if (sdpItem.GetSubindexSize(sub, ECATitem.DataDirection.None) < 8)
                                consumedBits += (ushort) sdpItem.GetSubindexSize(sub, ECATitem.DataDirection.None);

                            ++newSub;
                            ++sub;
                        }
                        // The test treats a dataType of 0 as an unused slot, so any other type
                        // beyond the first MAX_DATA_SUBINDICES slots means entries or pads
                        // overflowed.
                        if (newPdoEntries.Skip(ECATitem.MAX_DATA_SUBINDICES).Any(entry => entry.dataType != 0))
                        {
                            MessageBox.Show("The subindices and the pads they need should not exceed 64", "Index out of range");
                            return;
                        }
                        // The repacked layout replaces the item's subindices only after the
                        // overflow check passes.
                        sdpItem.subindex = newPdoEntries.Take(ECATitem.MAX_DATA_SUBINDICES).ToArray();
                    }
                    // Applies to every semi-profile commit, repacked or not, with the same byte
                    // cast as the modular case.
                    for (int i = 0; i < ECATitem.MAX_DATA_SUBINDICES; ++i)
                    {
                        sdpItem.subindex[i].itemInfoLen = (byte)sdpItem.subindex[i].itemInfo.Length;
                        sdpItem.subindex[i].nameLen = (byte)sdpItem.subindex[i].name.Length;
                    }
                    ushort subindexSize = (ushort)sdpItem.GetLastUsedSubindex(ECATitem.DataDirection.None);
                    sdpItem.objSubindexLen = subindexSize;

                    // As in the modular case, the baseline now is sdpItem itself.
                    sdpOldItem = sdpItem;

                break;
                default:
                    MessageBox.Show("Unrecognized ECAT profile type. Please choose a different one.", "Menu error");
                    return;
            }

            // Set here rather than on the button, since Mono closes the form for a button's
            // DialogResult before this handler runs.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so the form closes after this runs, and FormClosing
        /// compares the trimmed item against the baseline.
        /// </summary>
        private void CancelBut_Click(object sender, EventArgs e)
        {
            if (SemiProfileItemUC.ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.EnumItems || SemiProfileItemUC.ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.CommunicationItems) // if manu or dictionary
                sdpItem.ResetSubindexDesc(SemiProfileExtensionMethods.getMaxSubindexBySubName(sdpItem) + 1);
        }

        /// <summary>
        /// The default item fills the profile it belongs to, and the other profile item is reset to
        /// a new empty item of its type. The controls are then refilled from copies.
        /// </summary>
        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            ECATitem defaultItem = mainForm.getDefaultECATitem();
            if (defaultItem.isModularProfileItem())
            {
                mdpItem.LoadWith(defaultItem);
                sdpItem.LoadWith(new ECATitem(ECATitem.ProfileType.SemiProfile));
            }
            else
            {
                sdpItem.LoadWith(defaultItem);
                mdpItem.LoadWith(new ECATitem(ECATitem.ProfileType.ModularProfile));
            }

            // populate controls
            SemiProfileItemUC.SubindexNUD.Value = 1;
            populateControls(new ECATitem(mdpItem), new ECATitem(sdpItem));
        }

        /// <summary>
        /// Warns only about the profile that is currently shown; unsaved edits to the hidden
        /// profile item close without a prompt.
        /// </summary>
        private void ECATitemForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (validationFailed)
            {
                e.Cancel = true;
                validationFailed = false;       // reset the flag
                return;
            }

            switch ((ECATitem.ProfileType)GetProfileCBindex())
            {
                case ECATitem.ProfileType.ModularProfile:
                    if (!mdpItem.Equals(mdpOldItem))
                        if (MessageBox.Show("Changes to this item will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                            e.Cancel = true;
                    break;
                case ECATitem.ProfileType.SemiProfile:
                    if (!sdpItem.Equals(sdpOldItem))
                        if (MessageBox.Show("Changes to this item will be lost. Continue?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                            e.Cancel = true;
                    break;
                // An unknown selection blocks the close altogether.
                default:
                    MessageBox.Show("Unknown ECAT profile type selected. Select a different profile type.", "Application Error");
                    e.Cancel = true;
                    return;
            }

            // thread is aborted to handle situations when the Menu's close button is pressed; a
            // cancelled close leaves the dialog open, so its threads keep running
            if (e.Cancel)
                return;
            // Without this, the endless polling loops would keep running after the form closes.
            if (Validater.IsAlive)
                Validater.Abort();
            if (totalObjectSize.IsAlive)
                totalObjectSize.Abort();
        }

        /// <summary>
        /// A Thread can be started only once, so each form instance can go through Load only once.
        /// </summary>
        private void ECATitemForm_Load(object sender, EventArgs e)
        {
            Validater.Start();
            totalObjectSize.Start();
        }
        
        /// <summary>
        /// Worker threads read the selection through a synchronous Invoke that calls this method
        /// again on the UI thread and unboxes its result.
        /// </summary>
        private int GetProfileCBindex()
        {
            if (ProfileTypeCB.InvokeRequired)
                return (int)ProfileTypeCB.Invoke((Func<int>)this.GetProfileCBindex);
            return ProfileTypeCB.SelectedIndex;
        }

        /// <summary>
        /// Shows the user control for the chosen profile; for the semi profile it first makes sure
        /// a template is loaded.
        /// </summary>
        private void ProfileTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((ECATitem.ProfileType)ProfileTypeCB.SelectedIndex)
            {
                case ECATitem.ProfileType.ModularProfile:
                ModularProfileItemUC.Visible = true;
                SemiProfileItemUC.Visible = false;
                break;
                case ECATitem.ProfileType.SemiProfile:
				if (mainForm.templatePathSemiProfile == null)
				{
                    // If the user declines the file dialog, the selection reverts to the modular
                    // profile, which re-enters this handler and shows the modular control.
                    if (mainForm.templateFileSelector() == DialogResult.OK)
                    {
                        // Names are appended to whatever the list already holds, then the controls
                        // are refilled from copies of the working items.
                        SemiProfileItemUC.ProfileNameCB.Items.AddRange(mainForm.profileMapping.Select(profile => profile.profileName).ToArray());
                        populateControls(new ECATitem (mdpItem), new ECATitem(sdpItem));
                    }
                    else { ProfileTypeCB.SelectedIndex = (int)ECATitem.ProfileType.ModularProfile; return; }
				}
                ModularProfileItemUC.Visible = false;
                SemiProfileItemUC.Visible = true;
                break;
                default:
                MessageBox.Show("Error selecting profile type", "Profile Type Error");
                break;
            }
        }

        /// <summary>
        /// Runs until aborted and skips the modular profile. For enum and communication groups it
        /// sums the sizes of slots 0 through the last named subindex inclusive; for other groups it
        /// takes GetTotalSize.
        /// </summary>
        internal void computeTotalObjectSize()
        {
            uint currentBytesSize;
            while(true)
            {
                switch ((ECATitem.ProfileType)GetProfileCBindex())
                {
                    case ECATitem.ProfileType.ModularProfile: break;
                    case ECATitem.ProfileType.SemiProfile:
                    currentBytesSize = 0;
                    if (SemiProfileItemUC.GetObjectGroupIndex() == (int)ECATitem.ObjectGroup.EnumItems || SemiProfileItemUC.GetObjectGroupIndex() == (int)ECATitem.ObjectGroup.CommunicationItems)
                    {
                        // For example, a last named subindex of 2 sums slots 0, 1 and 2.
                        for (int i = 0; i <= sdpItem.getMaxSubindexBySubName(); ++i)
                            currentBytesSize += (uint) sdpItem.GetSubindexSize(i, ECATitem.DataDirection.None);
                    }
                    else
                    {
                        currentBytesSize = (uint)sdpItem.GetTotalSize(ECATitem.DataDirection.None);
                    }
                    SemiProfileItemUC.SetTotalObjectSize(currentBytesSize.ToString());

                        break;

                    default:
                    MessageBox.Show("Unknown ECAT profile type selected. Select a different profile type.", "Application Error");
                    break;
                }

                Thread.Sleep(200);
            }
        }

        // control info area control
        private void ProfileTypeCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Profile type this item will create";
        }

        private void ProfileTypeCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "";
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.CommitBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.LoadDefaultBut = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ProfileTypeCB = new System.Windows.Forms.ComboBox();
            this.ModularProfileItemUC = new IoConfigurationUtil.ModularECATProfileUC();
            this.SemiProfileItemUC = new IoConfigurationUtil.SemiECATProfileUC();
            this.statusStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 473);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(370, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // CommitBut
            // 
            this.CommitBut.Location = new System.Drawing.Point(282, 445);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(75, 23);
            this.CommitBut.TabIndex = 15;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            this.CommitBut.Click += new System.EventHandler(this.CommitBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(201, 445);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(75, 23);
            this.CancelBut.TabIndex = 14;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            this.CancelBut.Click += new System.EventHandler(this.CancelBut_Click);
            // 
            // LoadDefaultBut
            // 
            this.LoadDefaultBut.Location = new System.Drawing.Point(11, 445);
            this.LoadDefaultBut.Name = "LoadDefaultBut";
            this.LoadDefaultBut.Size = new System.Drawing.Size(106, 23);
            this.LoadDefaultBut.TabIndex = 13;
            this.LoadDefaultBut.Text = "Load Default Item";
            this.LoadDefaultBut.UseVisualStyleBackColor = true;
            this.LoadDefaultBut.Click += new System.EventHandler(this.LoadDefaultBut_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ProfileTypeCB);
            this.groupBox4.Location = new System.Drawing.Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(170, 47);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Profile Type";
            // 
            // ProfileTypeCB
            // 
            this.ProfileTypeCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProfileTypeCB.FormattingEnabled = true;
            this.ProfileTypeCB.Location = new System.Drawing.Point(6, 19);
            this.ProfileTypeCB.Name = "ProfileTypeCB";
            this.ProfileTypeCB.Size = new System.Drawing.Size(143, 21);
            this.ProfileTypeCB.TabIndex = 0;
            this.ProfileTypeCB.SelectedIndexChanged += new System.EventHandler(this.ProfileTypeCB_SelectedIndexChanged);
            this.ProfileTypeCB.MouseEnter += new System.EventHandler(this.ProfileTypeCB_MouseEnter);
            this.ProfileTypeCB.MouseLeave += new System.EventHandler(this.ProfileTypeCB_MouseLeave);
            // 
            // ModularProfileItemUC
            // 
            this.ModularProfileItemUC.Location = new System.Drawing.Point(12, 65);
            this.ModularProfileItemUC.Name = "ModularProfileItemUC";
            this.ModularProfileItemUC.Size = new System.Drawing.Size(358, 374);
            this.ModularProfileItemUC.TabIndex = 1;
            // 
            // SemiProfileItemUC
            // 
            this.SemiProfileItemUC.Location = new System.Drawing.Point(12, 10);
            this.SemiProfileItemUC.Name = "SemiProfileItemUC";
            this.SemiProfileItemUC.Size = new System.Drawing.Size(351, 453);
            this.SemiProfileItemUC.TabIndex = 1;
            // 
            // ECATitemForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(370, 495);
            this.ControlBox = false;
            this.Controls.Add(this.ModularProfileItemUC);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.LoadDefaultBut);
            this.Controls.Add(this.SemiProfileItemUC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ECATitemForm";
            this.ShowInTaskbar = false;
            this.Text = "EtherCAT Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ECATitemForm_FormClosing);
            this.Load += new System.EventHandler(this.ECATitemForm_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal ToolStripStatusLabel ErrorTipLabel;
        private Button CommitBut;
        private Button CancelBut;
        private GroupBox groupBox4;
        private ModularECATProfileUC ModularProfileItemUC;
        private SemiECATProfileUC SemiProfileItemUC;
        private StatusStrip statusStrip1;
        private Button LoadDefaultBut;
        internal ComboBox ProfileTypeCB;

        #endregion
    }
}
