/*
 * A user control for editing one modular item held by the owning form: an item ID, an item type,
 * and input and output objects, each with a name and a list of subindices that each have a name, a
 * data type and a length. Each control's change handler validates the entry, writes accepted
 * values straight into parentItemForm.mdpItem, tints the box and sets a per-field error icon, and
 * records the outcome in a per-field OK flag. The subindex spinners pick which element of the
 * input or output subindex array the other boxes edit. Changing a spinner reloads those boxes,
 * which re-raises their own handlers, and they validate the reloaded values and write them back.
 * The item type choice decides which panels are shown. Mouse enter and leave handlers show a hint
 * in the owning form's tip label and clear it again.
 */
using System;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class ModularECATProfileUC : UserControl
    {
        /// <summary>
        /// Caption for the length label when the selected data type is an array, so the number
        /// means an element count. HandleSubindexDataInfoChange swaps it with the caption below,
        /// and the designer starts both labels with this one.
        /// </summary>
        private const string ARR_LEN_LAB_ARRAY_SETTING = "Length (elements)";
        /// <summary>
        /// Caption used when the subindex data type index is 0, so the same box holds a size in
        /// bytes rather than an element count.
        /// </summary>
        private const string ARR_LEN_LAB_UNUSED_SETTING = "Size (bytes)";
        
        /// <summary>
        /// A bool held in a class so that a handler can pick the input or output flag into a local
        /// variable and still update the field through it. Copying a plain bool field into a local
        /// would only change the copy.
        /// </summary>
        internal class WrappedBool
        {
            bool val;
            public WrappedBool(bool initialVal)
            {
                val = initialVal;
            }
            public void Set(bool newVal)
            {
                val = newVal;
            }
            public bool IsTrue()
            {
                return val;
            }
        }

        /// <summary>
        /// Zero-based index of the input subindex being edited: spinner value 1..49 gives 0..48.
        /// Every handler recomputes it from the spinner before indexing the array.
        /// </summary>
        private uint inputSubindex;
        private uint outputSubindex;
        
        /// <summary>
        /// Owning form that holds the item being edited, the dialog mode, the tip label and the
        /// main form. Every event handler dereferences it, so it must be set before the user or
        /// code changes any control.
        /// </summary>
        internal ECATitemForm parentItemForm;

        /// <summary>
        /// Validity flags, one per edited field. Each handler sets its flag to true only after the
        /// value passes every check and, where the field is stored, after it has been written to
        /// the item.
        /// </summary>
        internal bool itemIDok = false;
        internal bool inputObjNameOK = false;
        internal bool outputObjNameOK = false;

        /// <summary>
        /// The subindex flags are WrappedBool so that the shared input/output helpers can choose
        /// one by direction and set it through a local reference.
        /// </summary>
        internal WrappedBool inputSubindexNameOK = new WrappedBool(false);
        internal WrappedBool inputSubindexDataTypeOK = new WrappedBool(false);
        internal WrappedBool inputSubindexArrLenOK = new WrappedBool(false);

        internal WrappedBool outputSubindexNameOK = new WrappedBool(false);
        internal WrappedBool outputSubindexDataTypeOK = new WrappedBool(false);
        internal WrappedBool outputSubindexArrLenOK = new WrappedBool(false);

        /// <summary>
        /// One error provider per validated control. Separate providers let each field show and
        /// clear its own icon without touching the icons of the others.
        /// </summary>
        private ErrorProvider ItemIdEP;
        private ErrorProvider InputObjNameEP;
        private ErrorProvider OutputObjNameEP;
        private ErrorProvider InputSubindexNameEP;
        private ErrorProvider InputSubindexDataTypeEP;
        private ErrorProvider InputSubindexArrLenEP;
        private ErrorProvider OutputSubindexNameEP;
        private ErrorProvider OutputSubindexDataTypeEP;
        private ErrorProvider OutputSubindexArrLenEP;

        private System.Drawing.Color TBerrorColor = System.Drawing.Color.Tomato;
        private System.Drawing.Color TBokColor = System.Drawing.Color.White;
        
        /// <summary>
        /// InitializeComponent must run first, because the two init methods fill and configure the
        /// controls it creates.
        /// </summary>
        public ModularECATProfileUC()
        {
            InitializeComponent();
            InitControls();
            InitErrorProviders();
        }

        /// <summary>
        /// Fills the combo boxes so that the list position equals the enum value. Handlers cast
        /// SelectedIndex straight to ItemType or store it as the data type number, so the order of
        /// these items must stay the same.
        /// </summary>
        private void InitControls()
        {
            for (int i = 0; i < ECATitem.NUM_OF_MDP_ITEM_TYPES; i++)
            {
                ItemTypeCB.Items.Add(ECATitem.GetItemTypeString((ECATitem.ItemType)i));
            }

            for (int i = 0; i < Enum.GetNames(typeof(ECATitem.DataType)).Length; i++)
            {
                InputSubindexDataTypeCB.Items.Add(ECATitem.GetDataTypeString((ECATitem.DataType)i));
                OutputSubindexDataTypeCB.Items.Add(ECATitem.GetDataTypeString((ECATitem.DataType)i));
            }
        }

        /// <summary>
        /// Icons sit to the right of their control and never blink. Each provider is tied to one
        /// control, and the handlers only ever set or clear that one.
        /// </summary>
        private void InitErrorProviders()
        {
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            ItemIdEP = new ErrorProvider();
            ItemIdEP.SetIconAlignment(ItemIdTB, iconAlignment);
            ItemIdEP.BlinkStyle = blinkStyle;

            InputObjNameEP = new ErrorProvider();
            InputObjNameEP.SetIconAlignment(InputObjNameTB, iconAlignment);
            InputObjNameEP.BlinkStyle = blinkStyle;

            OutputObjNameEP = new ErrorProvider();
            OutputObjNameEP.SetIconAlignment(OutputObjNameTB, iconAlignment);
            OutputObjNameEP.BlinkStyle = blinkStyle;

            InputSubindexNameEP = new ErrorProvider();
            InputSubindexNameEP.SetIconAlignment(InputSubindexNameTB, iconAlignment);
            InputSubindexNameEP.BlinkStyle = blinkStyle;

            InputSubindexDataTypeEP = new ErrorProvider();
            InputSubindexDataTypeEP.SetIconAlignment(InputSubindexDataTypeCB, iconAlignment);
            InputSubindexDataTypeEP.BlinkStyle = blinkStyle;

            InputSubindexArrLenEP = new ErrorProvider();
            InputSubindexArrLenEP.SetIconAlignment(InputSubindexArrLenTB, iconAlignment);
            InputSubindexArrLenEP.BlinkStyle = blinkStyle;

            OutputSubindexNameEP = new ErrorProvider();
            OutputSubindexNameEP.SetIconAlignment(OutputSubindexNameTB, iconAlignment);
            OutputSubindexNameEP.BlinkStyle = blinkStyle;

            OutputSubindexDataTypeEP = new ErrorProvider();
            OutputSubindexDataTypeEP.SetIconAlignment(OutputSubindexDataTypeCB, iconAlignment);
            OutputSubindexDataTypeEP.BlinkStyle = blinkStyle;

            OutputSubindexArrLenEP = new ErrorProvider();
            OutputSubindexArrLenEP.SetIconAlignment(OutputSubindexArrLenTB, iconAlignment);
            OutputSubindexArrLenEP.BlinkStyle = blinkStyle;
        }

        /// <summary>
        /// Casts the list position to ItemType, stores the type in the item and shows only the
        /// panels that apply. Data shows input and output, Configuration shows output only, and
        /// Diagnostic shows input only. Any other value hides everything, reports the error and
        /// forces the selection back to 0, which raises this handler again whenever 0 is not
        /// already selected.
        /// </summary>
        private void ItemTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((ECATitem.ItemType)ItemTypeCB.SelectedIndex)
            {
                case ECATitem.ItemType.Data:
                    parentItemForm.mdpItem.type = (ushort)ECATitem.ItemType.Data;
                    ItemSummaryGB.Visible = true;
                    InputObjInfoGB.Visible = true;
                    OutputObjInfoGB.Visible = true;
                    TotalInputSizeLab.Visible = true;
                    TotalInputSizeTB.Visible = true;
                    TotalOutputSizeLab.Visible = true;
                    TotalOutputSizeTB.Visible = true;
                    break;
                case ECATitem.ItemType.Configuration:
                    parentItemForm.mdpItem.type = (ushort)ECATitem.ItemType.Configuration;
                    ItemSummaryGB.Visible = true;
                    InputObjInfoGB.Visible = false;
                    OutputObjInfoGB.Visible = true;
                    TotalInputSizeLab.Visible = false;
                    TotalInputSizeTB.Visible = false;
                    TotalOutputSizeLab.Visible = true;
                    TotalOutputSizeTB.Visible = true;
                    break;
                case ECATitem.ItemType.Diagnostic:
                    parentItemForm.mdpItem.type = (ushort)ECATitem.ItemType.Diagnostic;
                    ItemSummaryGB.Visible = true;
                    InputObjInfoGB.Visible = true;
                    OutputObjInfoGB.Visible = false;
                    TotalInputSizeLab.Visible = true;
                    TotalInputSizeTB.Visible = true;
                    TotalOutputSizeLab.Visible = false;
                    TotalOutputSizeTB.Visible = false;
                    break;
                default:
                    ItemSummaryGB.Visible = false;
                    InputObjInfoGB.Visible = false;
                    OutputObjInfoGB.Visible = false;
                    TotalInputSizeLab.Visible = false;
                    TotalInputSizeTB.Visible = false;
                    TotalOutputSizeLab.Visible = false;
                    TotalOutputSizeTB.Visible = false;
                    parentItemForm.ErrorTipLabel.Text = "Invalid item type selected";
                    MessageBox.Show("Invalid item type selected");
                    ItemTypeCB.SelectedIndex = 0;
                    break;
            }
        }
        
        /// <summary>
        /// Validation order: empty, then not a 32-bit unsigned number, then duplicate. The first
        /// failure sets the error state and returns.
        /// </summary>
        private void ItemIdTB_TextChanged(object sender, EventArgs e)
        {
            if (ItemIdTB.Text == string.Empty)
            {
                ItemIdTB.BackColor = TBerrorColor;
                ItemIdEP.SetError(ItemIdTB, "An item ID must be specified.");
                itemIDok = false;
                return;
            }
            // TryParse writes straight into mdpItem.itemID, so a failed parse leaves the item ID
            // at 0 rather than at its earlier value.
            if (!(UInt32.TryParse(ItemIdTB.Text, out parentItemForm.mdpItem.itemID)))
            {
                ItemIdTB.BackColor = TBerrorColor;
                ItemIdEP.SetError(ItemIdTB, "Invalid Item ID.");
                itemIDok = false;
                return;
            }
            // SetDefault skips the duplicate check. Add always checks. Edit checks only when
            // the ID differs from mdpOldItem, so an item keeping its own ID is not reported as a
            // duplicate of itself.
            if (parentItemForm.mode != DialogMode.SetDefault)
            {
                if ( (parentItemForm.mode == DialogMode.Add)
                  || ((parentItemForm.mode == DialogMode.Edit) && (parentItemForm.mdpItem.itemID != parentItemForm.mdpOldItem.itemID))
                   )
                {
                    // A non-negative result from the main form's lookup is treated as an existing
                    // item with that ID.
                    if (parentItemForm.mainForm.findECATitem(parentItemForm.mdpItem.itemID) >= 0)
                    {
                        ItemIdTB.BackColor = TBerrorColor;
                        ItemIdEP.SetError(ItemIdTB, "An item with that ID already exists in the database.");
                        itemIDok = false;
                        return;
                    }
                }
            }
            ItemIdTB.BackColor = TBokColor;
            ItemIdEP.Clear();
            itemIDok = true;
        }

        /// <summary>
        /// Input and output object names are stored joined in one string. objNameLen keeps the
        /// input length in its low byte and the output length in its high byte. The 63-character
        /// limit keeps each length well inside one byte.
        /// </summary>
        private void InputObjNameTB_TextChanged(object sender, EventArgs e)
        {
            if (InputObjNameTB.Text.Length > 63)
            {
                InputObjNameTB.BackColor = TBerrorColor;
                InputObjNameEP.SetError(InputObjNameTB, "Input Object Name cannot be longer than " + 63 + " characters");
                inputObjNameOK = false;
                return;
            }
            // The output part is read before objName is rebuilt, so it is taken from the current
            // stored name. Example: input "Temp" and output "Ctrl" give objName "TempCtrl" and
            // objNameLen 0x0404.
            string outputName = parentItemForm.mdpItem.getOutputName();
            parentItemForm.mdpItem.objNameLen = (ushort)((parentItemForm.mdpItem.objNameLen & 0xFF00) | InputObjNameTB.Text.Length);
            parentItemForm.mdpItem.objName = InputObjNameTB.Text + outputName;
            InputObjNameTB.BackColor = TBokColor;
            InputObjNameEP.Clear();
            inputObjNameOK = true;
        }

        /// <summary>
        /// Loads the chosen input subindex into the edit boxes. Each assignment raises that box's
        /// own handler, which revalidates the value and writes it back to the same array element.
        /// Setting SelectedIndex to the value it already has raises no event, so the data type
        /// check runs then only through the length box.
        /// </summary>
        private void InputSubindexNUD_ValueChanged(object sender, EventArgs e)
        {
            inputSubindex = (uint)InputSubindexNUD.Value - 1;
            InputSubindexNameTB.Text = parentItemForm.mdpItem.inputSubindices[inputSubindex].name;
            InputSubindexArrLenTB.Text = parentItemForm.mdpItem.inputSubindices[inputSubindex].arrLen.ToString();
            InputSubindexDataTypeCB.SelectedIndex = parentItemForm.mdpItem.inputSubindices[inputSubindex].dataType;
        }

        private void InputSubindexNameTB_TextChanged(object sender, EventArgs e)
        {
            // The index is recomputed from the spinner, because this handler can fire while the
            // spinner handler is still loading boxes for a new subindex.
            inputSubindex = (uint)InputSubindexNUD.Value - 1;
            HandleSubindexNameChange(ECATitem.DataDirection.Input, ref parentItemForm.mdpItem.inputSubindices[inputSubindex]);
        }
        
        /// <summary>
        /// Shared by both directions. The descriptor comes by ref to the array element, so the name
        /// assignment lands in the stored item. A name over 63 characters keeps the previous stored
        /// name and marks the field as invalid.
        /// </summary>
        private void HandleSubindexNameChange(ECATitem.DataDirection SiDataDir, ref SubindexDesc SiDesc)
        {
            TextBox NameTB;
            ErrorProvider NameEP; 
            WrappedBool NameOK;
            if (SiDataDir == ECATitem.DataDirection.Input)
            {
                NameTB = InputSubindexNameTB;
                NameEP = InputSubindexNameEP;
                NameOK = inputSubindexNameOK;
            }
            else
            {
                NameTB = OutputSubindexNameTB;
                NameEP = OutputSubindexNameEP;
                NameOK = outputSubindexNameOK;
            }
            if (NameTB.Text.Length > 63)
            {
                NameTB.BackColor = TBerrorColor;
                NameEP.SetError(NameTB, "Subindex name cannot be longer than " + 63 + " characters");
                NameOK.Set(false);
                return;
            }
            SiDesc.name = NameTB.Text;
            NameTB.BackColor = TBokColor;
            NameEP.Clear();
            NameOK.Set(true);

        }

        /// <summary>
        /// The new type index is stored before the helper runs, because the helper reads
        /// SiDesc.dataType to choose its length rules.
        /// </summary>
        private void InputSubindexDataTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            inputSubindex = (uint)InputSubindexNUD.Value - 1;
            parentItemForm.mdpItem.inputSubindices[inputSubindex].dataType = (ushort)InputSubindexDataTypeCB.SelectedIndex;
            HandleSubindexDataInfoChange(ECATitem.DataDirection.Input, ref parentItemForm.mdpItem.inputSubindices[inputSubindex]);
        }
        
        private void InputSubindexArrLenTB_TextChanged(object sender, EventArgs e)
        {
            inputSubindex = (uint)InputSubindexNUD.Value - 1;
            HandleSubindexDataInfoChange(ECATitem.DataDirection.Input, ref parentItemForm.mdpItem.inputSubindices[inputSubindex]);
        }

        /// <summary>
        /// Validates the length box against the descriptor's data type, then recomputes the total
        /// size for the given direction. Array types need 1..65535 elements, with base size times
        /// length at most MAX_ITEM_DATA_SIZE. Data type 0 takes a byte size that may be 0. Other
        /// types hide the box and force the length to 1. Example: an array type with base size 4
        /// and length 100 gives 400, which is compared with MAX_ITEM_DATA_SIZE. arrLen is only
        /// written after every check passes, so a rejected entry leaves the last accepted length in
        /// the item.
        /// </summary>
        private void HandleSubindexDataInfoChange(ECATitem.DataDirection SiDataDir, ref SubindexDesc SiDesc)
        {
            ComboBox DataTypeCB;
            TextBox ArrLenTB;
            Label ArrLenLab;
            ErrorProvider ArrLenEP;
            ErrorProvider DataTypeEP;
            WrappedBool ArrLenOK, DataTypeOK;
            TextBox TotalSizeTB;

            if (SiDataDir == ECATitem.DataDirection.Input)
            {
                DataTypeCB = InputSubindexDataTypeCB;
                ArrLenTB = InputSubindexArrLenTB;
                ArrLenLab = InputSubindexArrLenLab;
                ArrLenEP = InputSubindexArrLenEP;
                DataTypeEP = InputSubindexDataTypeEP; 
                ArrLenOK = inputSubindexArrLenOK;
                DataTypeOK = inputSubindexDataTypeOK;
                TotalSizeTB = TotalInputSizeTB;
            }
            else
            {
                DataTypeCB = OutputSubindexDataTypeCB;
                ArrLenTB = OutputSubindexArrLenTB;
                ArrLenLab = OutputSubindexArrLenLab;
                ArrLenEP = OutputSubindexArrLenEP;
                DataTypeEP = OutputSubindexDataTypeEP;
                ArrLenOK = outputSubindexArrLenOK;
                DataTypeOK = outputSubindexDataTypeOK;
                TotalSizeTB = TotalOutputSizeTB;
            }
            
            ushort arrLen;
            if (ECATitem.IsArrayType((ECATitem.DataType)SiDesc.dataType))
            {
                ArrLenTB.Visible = true;
                ArrLenLab.Visible = true;
                ArrLenLab.Text = ARR_LEN_LAB_ARRAY_SETTING;

                if (ArrLenTB.Text == string.Empty)
                {
                    ArrLenTB.BackColor = TBerrorColor;
                    ArrLenEP.SetError(ArrLenTB, "An array length must be specified");
                    ArrLenOK.Set(false);
                    return;
                }
                // UInt16.TryParse rejects negative numbers, values above 65535 and non-digit text,
                // so each of those lands here.
                if (!(UInt16.TryParse(ArrLenTB.Text, out arrLen)))
                {
                    ArrLenTB.BackColor = TBerrorColor;
                    ArrLenEP.SetError(ArrLenTB, "Invalid array length");
                    ArrLenOK.Set(false);
                    return;
                }
                if (arrLen == 0)
                {
                    string errStr = "Arrays must contain at least one element.";
                    ArrLenTB.BackColor = TBerrorColor;
                    ArrLenEP.SetError(ArrLenTB, errStr);
                    ArrLenOK.Set(false);
                    return;
                }
                // This checks the subindex alone. The limit for all subindices together is checked
                // after the switch.
                if (ECATitem.GetDataTypeBaseSize((ECATitem.DataType)SiDesc.dataType) * arrLen >
                    ECATitem.MAX_ITEM_DATA_SIZE)
                {
                    string errStr = "A subindex of this size would exceed the maximum size for the entire item ("
                        + ECATitem.MAX_ITEM_DATA_SIZE + " bytes).\nPlease choose a smaller subindex size.";
                    ArrLenTB.BackColor = TBerrorColor;
                    ArrLenEP.SetError(ArrLenTB, errStr);
                    ArrLenOK.Set(false);
                    return;
                }
                SiDesc.arrLen = arrLen;
            }
            else if (SiDesc.dataType == 0)
            {
                ArrLenTB.Visible = true;
                ArrLenLab.Visible = true;
                ArrLenLab.Text = ARR_LEN_LAB_UNUSED_SETTING;

                if (ArrLenTB.Text == string.Empty)
                {
                    ArrLenTB.BackColor = TBerrorColor;
                    ArrLenEP.SetError(ArrLenTB, "A subindex length must be specified");
                    ArrLenOK.Set(false);
                    return;
                }
                if (!(UInt16.TryParse(ArrLenTB.Text, out arrLen)))
                {
                    ArrLenTB.BackColor = TBerrorColor;
                    ArrLenEP.SetError(ArrLenTB, "Invalid subindex length");
                    ArrLenOK.Set(false);
                    return;
                }
                // This branch has no zero check, so a size of 0 bytes is accepted here, unlike the
                // array branch.
                if (ECATitem.GetDataTypeBaseSize((ECATitem.DataType)SiDesc.dataType) * arrLen >
                    ECATitem.MAX_ITEM_DATA_SIZE)
                {
                    string errStr = "A subindex of this size would exceed the maximum size for the entire item ("
                        + ECATitem.MAX_ITEM_DATA_SIZE + " bytes).\nPlease choose a smaller subindex size.";
                    ArrLenTB.BackColor = TBerrorColor;
                    ArrLenEP.SetError(ArrLenTB, errStr);
                    ArrLenOK.Set(false);
                    return;
                }
                SiDesc.arrLen = arrLen;
            }
            else
            {
                ArrLenTB.Visible = false;
                ArrLenLab.Visible = false;
                SiDesc.arrLen = 1;
            }

            // The total covers every subindex in this direction, including the arrLen just stored.
            // A failure in one of the branches above returns before this point, so the total box
            // is left unchanged.
            int totalSize = parentItemForm.mdpItem.GetTotalSize(SiDataDir);
            TotalSizeTB.Text = totalSize.ToString();
            // An oversized total is flagged on the data type combo rather than on the length box.
            // This path returns before the length flag is set, so that flag keeps its earlier
            // value.
            if (totalSize > ECATitem.MAX_ITEM_DATA_SIZE)
            {
                string errStr = "The size of this subindex combinded with the other subindices in this item\n "
                    + "exceeds the maximum size of an item (" + ECATitem.MAX_ITEM_DATA_SIZE + ")";
                DataTypeCB.BackColor = TBerrorColor;
                DataTypeEP.SetError(DataTypeCB, errStr);
                DataTypeOK.Set(false);
                return;
            }
            else
            {
                DataTypeCB.BackColor = TBokColor;
                DataTypeEP.Clear();
                DataTypeOK.Set(true);
                
            }
            ArrLenTB.BackColor = TBokColor;
            ArrLenEP.Clear();
            ArrLenOK.Set(true);
            return;
        }

        /// <summary>
        /// Mirror of the input name handler, writing the high byte. Shift binds tighter than OR, so
        /// a 5-character output name with a 4-character input name gives 0x0504. The input part is
        /// read before objName is rebuilt.
        /// </summary>
        private void OutputObjNameTB_TextChanged(object sender, EventArgs e)
        {
            if (OutputObjNameTB.Text.Length > 63)
            {
                OutputObjNameTB.BackColor = TBerrorColor;
                OutputObjNameEP.SetError(OutputObjNameTB, "Output Object Name cannot be longer than " + 63 + " characters");
                outputObjNameOK = false;
                return;
            }
            string inputName = parentItemForm.mdpItem.getInputName();
            parentItemForm.mdpItem.objNameLen = (ushort)((parentItemForm.mdpItem.objNameLen & 0xFF ) | OutputObjNameTB.Text.Length << 8);
            parentItemForm.mdpItem.objName = inputName + OutputObjNameTB.Text;
            OutputObjNameTB.BackColor = TBokColor;
            OutputObjNameEP.Clear();
            outputObjNameOK = true;
        }

        /// <summary>
        /// Same loading sequence as the input spinner handler, applied to the output subindex array
        /// and its boxes.
        /// </summary>
        private void OutputSubindexNUD_ValueChanged(object sender, EventArgs e)
        {
            outputSubindex = (uint)OutputSubindexNUD.Value - 1;
            OutputSubindexNameTB.Text = parentItemForm.mdpItem.outputSubindices[outputSubindex].name;
            OutputSubindexArrLenTB.Text = parentItemForm.mdpItem.outputSubindices[outputSubindex].arrLen.ToString();
            OutputSubindexDataTypeCB.SelectedIndex = parentItemForm.mdpItem.outputSubindices[outputSubindex].dataType;
        }

        private void OutputSubindexNameTB_TextChanged(object sender, EventArgs e)
        {
            outputSubindex = (uint)OutputSubindexNUD.Value - 1;
            HandleSubindexNameChange(ECATitem.DataDirection.Output, ref parentItemForm.mdpItem.outputSubindices[outputSubindex]);
        }

        /// <summary>
        /// Stores the type first so the shared helper applies the length rules of the new type.
        /// </summary>
        private void OutputSubindexDataTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            outputSubindex = (uint)OutputSubindexNUD.Value - 1;
            parentItemForm.mdpItem.outputSubindices[outputSubindex].dataType = (ushort)OutputSubindexDataTypeCB.SelectedIndex;
            HandleSubindexDataInfoChange(ECATitem.DataDirection.Output, ref parentItemForm.mdpItem.outputSubindices[outputSubindex]);
        }
        private void OutputSubindexArrLenTB_TextChanged(object sender, EventArgs e)
        {
            outputSubindex = (uint)OutputSubindexNUD.Value - 1;
            HandleSubindexDataInfoChange(ECATitem.DataDirection.Output, ref parentItemForm.mdpItem.outputSubindices[outputSubindex]);
        }

        /// <summary>
        /// The hover handlers below reuse the owning form's ErrorTipLabel as a hint line. Each
        /// enter handler writes a fixed hint and each leave handler clears the label.
        /// </summary>
        private void ItemIdTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Configuration item ID";
        }

        private void ItemIdTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void ItemTypeCB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Object type this item will create";
        }

        private void ItemTypeCB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void InputObjNameTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Name of the object that represents this item's input data";
        }

        private void InputObjNameTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void InputSubindexNameTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Name of the data represented by the selected subindex";
        }

        private void InputSubindexNameTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void InputSubindexDataTypeCB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Data type of the selected subindex";
        }

        private void InputSubindexDataTypeCB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void InputSubindexArrLenTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Number of elements in this array";
        }

        private void InputSubindexArrLenTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void OutputObjNameTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Name of the object that represents this item's output data";
        }

        private void OutputObjNameTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void OutputSubindexNameTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Name of the data represented by the selected subindex";
        }

        private void OutputSubindexNameTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void OutputSubindexDataTypeCB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Data type of the selected subindex";
        }

        private void OutputSubindexDataTypeCB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

        private void OutputSubindexArrLenTB_MouseEnter(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = "Number of elements in this array";
        }

        private void OutputSubindexArrLenTB_MouseLeave(object sender, EventArgs e)
        {
            parentItemForm.ErrorTipLabel.Text = string.Empty;
        }

    }
}
