using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Edits a SEMI profile object, parentItemForm.sdpItem, and its subindex[] entries. The item
    /// form fills ProfileNameCB and wires ObjectGroupCB.SelectionChangeCommitted itself. The form's
    /// worker threads call GetObjectGroupIndex and SetTotalObjectSize, and read the validity flags.
    /// </summary>
    public partial class SemiECATProfileUC : UserControl
    {
        /// <summary>
        /// Shown when the data type is an array type: the field holds an element count.
        /// </summary>
        private const string ARR_LEN_LAB_ARRAY_SETTING = "Length (elements)";
        /// <summary>
        /// Shown when the data type index is 0: the field holds a size rather than an element
        /// count.
        /// </summary>
        private const string ARR_LEN_LAB_UNUSED_SETTING = "Size (bytes)";

        /// <summary>
        /// First index of each object group, in ObjectGroup order. The ranges are those of
        /// ECATitem.GetObjectGroupFromIndex.
        /// </summary>
        private static readonly ushort[] ObjectGroupFirstIndex = { 0x2000, 0x0800, 0x6000, 0x7000, 0x8000, 0x9000, 0xF380, 0xFB00, 0x1000 };

        internal ECATitemForm parentItemForm;

        /// <summary>
        /// Each flag records whether its field passed its last validation. All start false, so a
        /// field that has never been edited counts as invalid. They are plain bools because the
        /// form's validation thread only reads them.
        /// </summary>
        internal bool itemIDok = false;
        internal bool objectIndexOK = false;
        internal bool objNameOK = false;
        internal bool subindexObjNameOK = false;
        internal bool subindexDatatypeOK = false;
        internal bool subindexArrLenOK = false;
        internal bool itemInfoOK = false;
        /// <summary>
        /// True for a VARIABLE object. It has one subindex, so SubindexNUD stays disabled.
        /// </summary>
        internal bool isDatatypeVariable = false;

        /// <summary>
        /// The access-flag boxes in ECATitem.AccessFlags order.
        /// </summary>
        private CheckBox[] AccessFlagCBs;
        /// <summary>
        /// Set while the boxes show a stored value, so that their handlers do not write it back.
        /// </summary>
        private bool loadingAccessFlags = false;
        /// <summary>
        /// Set while ModuleNumNUD follows an index typed by the user, so that the index text is
        /// not rewritten while it is being typed.
        /// </summary>
        private bool updatingModuleNum = false;

        private ErrorProvider ItemIdEP;
        private ErrorProvider ObjectIndexEP;
        private ErrorProvider ObjectNameEP;
        private ErrorProvider SubindexNameEP;
        private ErrorProvider SubindexDatatypeEP;
        private ErrorProvider ArrLenEP;
        private ErrorProvider ItemInfoEP;

        private System.Drawing.Color TBerrorColor = System.Drawing.Color.Tomato;
        private System.Drawing.Color TBokColor = System.Drawing.Color.White;

        public SemiECATProfileUC()
        {
            InitializeComponent();
            InitControls();
            InitErrorProviders();
        }

        private void InitControls()
        {
            // Entries are added in enum order, so a SelectedIndex is the enum value. The form sets
            // ObjectGroupCB.SelectedIndex from GetObjectGroupFromIndex.
            for (int i = 0; i < Enum.GetNames(typeof(ECATitem.ObjectGroup)).Length; i++)
                ObjectGroupCB.Items.Add(ECATitem.GetObjectGroupString((ECATitem.ObjectGroup)i));
            for (int i = 0; i < Enum.GetNames(typeof(ECATitem.ObjectDatatype)).Length; i++)
                ObjectDatatypeCB.Items.Add(ECATitem.GetObjectDatatypeString((ECATitem.ObjectDatatype)i));

            // One entry per row of the datatype table: the fixed types, whose position is the
            // stored dataType, then the enum objects known so far.
            foreach (ECATitem.DataTypeInfo dataTypeInfo in ECATitem.DataTypeInfoTable)
                SubindexDatatypeCB.Items.Add(dataTypeInfo.desc);

            AccessFlagCBs = new CheckBox[] { ReadPreopCB, ReadSafeopCB, ReadOpCB, WritePreopCB, WriteSafeopCB, WriteOpCB,
                RxPdoMappingCB, TxPdoMappingCB, BackupCB, SettingsCB, SafeInputsCB, SafeOutputsCB, SafeParameterCB };
            for (int i = 0; i < AccessFlagCBs.Length; i++)
                AccessFlagCBs[i].Text = ECATitem.GetAccessFlagString((ECATitem.AccessFlags)i);
        }

        private void InitErrorProviders()
        {
            // Errors are shown by a steady icon plus the Tomato back colour, not by blinking.
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            ItemIdEP = new ErrorProvider();
            ItemIdEP.SetIconAlignment(ItemIdTB, iconAlignment);
            ItemIdEP.BlinkStyle = blinkStyle;

            ObjectIndexEP = new ErrorProvider();
            ObjectIndexEP.SetIconAlignment(ObjectIndexTB, iconAlignment);
            ObjectIndexEP.BlinkStyle = blinkStyle;

            ObjectNameEP = new ErrorProvider();
            ObjectNameEP.SetIconAlignment(ObjectNameTB, iconAlignment);
            ObjectNameEP.BlinkStyle = blinkStyle;

            SubindexNameEP = new ErrorProvider();
            SubindexNameEP.SetIconAlignment(SubindexNameTB, iconAlignment);
            SubindexNameEP.BlinkStyle = blinkStyle;

            SubindexDatatypeEP = new ErrorProvider();
            SubindexDatatypeEP.SetIconAlignment(SubindexDatatypeCB, iconAlignment);
            SubindexDatatypeEP.BlinkStyle = blinkStyle;

            ArrLenEP = new ErrorProvider();
            ArrLenEP.SetIconAlignment(ArrLenTB, iconAlignment);
            ArrLenEP.BlinkStyle = blinkStyle;

            ItemInfoEP = new ErrorProvider();
            ItemInfoEP.SetIconAlignment(ItemInfoTB, iconAlignment);
            ItemInfoEP.BlinkStyle = blinkStyle;
        }

        /// <summary>
        /// Called from the form's size thread every 200 ms. Invoke blocks the caller until the UI
        /// thread returns the index.
        /// </summary>
        internal int GetObjectGroupIndex()
        {
            if (ObjectGroupCB.InvokeRequired)
                return (int)ObjectGroupCB.Invoke((Func<int>)this.GetObjectGroupIndex);
            return ObjectGroupCB.SelectedIndex;
        }

        /// <summary>
        /// Called from the form's size thread with the object size in bits.
        /// </summary>
        internal void SetTotalObjectSize(string size)
        {
            if (TotalObjectSizeTB.InvokeRequired)
            {
                TotalObjectSizeTB.Invoke(new MethodInvoker(
                    () => SetTotalObjectSize(size)
                    ));
                return;
            }
            TotalObjectSizeTB.Text = size;
        }

        /// <summary>
        /// Ticks the box of every flag set in accessFlags. Bits without a box stay in the stored
        /// value, because the box handlers change only their own bit.
        /// </summary>
        internal void SetAccessFlagValue(ushort accessFlags)
        {
            loadingAccessFlags = true;
            for (int i = 0; i < AccessFlagCBs.Length; i++)
                AccessFlagCBs[i].Checked = (accessFlags & ECATitem.GetAccessFlagValue((ECATitem.AccessFlags)i)) != 0;
            loadingAccessFlags = false;
        }

        /// <summary>
        /// The user committed another object group: the object moves to the first index of that
        /// group. The form attaches this handler to ObjectGroupCB.
        /// </summary>
        internal void SelectionChangeCommittedHandler(object sender, EventArgs e)
        {
            if (parentItemForm == null || ObjectGroupCB.SelectedIndex < 0)
                return;
            ObjectIndexTB.Text = string.Format("0x{0:X2}", ObjectGroupFirstIndex[ObjectGroupCB.SelectedIndex]);
        }

        private void ItemIdTB_TextChanged(object sender, EventArgs e)
        {
            // The form sets the text before it sets parentItemForm; the value is checked again
            // once populateControls runs with the parent set.
            if (parentItemForm == null)
                return;
            if (ItemIdTB.Text == string.Empty)
            {
                ItemIdTB.BackColor = TBerrorColor;
                ItemIdEP.SetError(ItemIdTB, "An item ID must be specified.");
                itemIDok = false;
                return;
            }
            if (!(UInt32.TryParse(ItemIdTB.Text, out parentItemForm.sdpItem.itemID)))
            {
                ItemIdTB.BackColor = TBerrorColor;
                ItemIdEP.SetError(ItemIdTB, "Invalid Item ID.");
                itemIDok = false;
                return;
            }
            // SetDefault skips the duplicate check. Add and Create always check. Edit checks only
            // when the ID differs from sdpOldItem, so an item keeping its own ID is not reported
            // as a duplicate of itself.
            if ((parentItemForm.mode == DialogMode.Add) || (parentItemForm.mode == DialogMode.Create)
                || ((parentItemForm.mode == DialogMode.Edit) && (parentItemForm.sdpItem.itemID != parentItemForm.sdpOldItem.itemID)))
            {
                if (parentItemForm.mainForm.findECATitem(parentItemForm.sdpItem.itemID) >= 0)
                {
                    ItemIdTB.BackColor = TBerrorColor;
                    ItemIdEP.SetError(ItemIdTB, "An item with that ID already exists in the database.");
                    itemIDok = false;
                    return;
                }
            }
            ItemIdTB.BackColor = TBokColor;
            ItemIdEP.Clear();
            itemIDok = true;
        }

        private void ProfileNameCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (parentItemForm == null || ProfileNameCB.SelectedIndex < 0)
                return;
            // The profile's position in profileMapping goes in the upper byte and the low byte is
            // 3, as addItemToDatabase makes them; getProfileIndex reads it back.
            parentItemForm.sdpItem.type = (ushort)((ProfileNameCB.SelectedIndex << 8) + (int)ECATitem.ItemType.SemiProfile);
            // An index is unique per profile, so it is checked again for the new one.
            ValidateObjectIndex();
        }

        private void ProfileNameCB_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (parentItemForm == null)
                return;
            // The form clears the subindexes when the user commits another profile. They are
            // cleared here as well, whichever of the two handlers runs first, so that the controls
            // show the cleared entries.
            parentItemForm.sdpItem.ResetSubindexDesc(0);
            SubindexNUD.Value = 1;
            LoadSubindex(0);
        }

        private void ObjectGroupCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only manufacturer objects carry a module number in their index. Only manufacturer
            // and enum objects are named here (the form fills the name for those two groups); the
            // other groups keep the name they have.
            ModuleNumNUD.Enabled = (ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.ManufacturerItems);
            ObjectNameTB.ReadOnly = !((ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.ManufacturerItems)
                || (ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.EnumItems));
            if (parentItemForm == null)
                return;
            if (ObjectNameTB.ReadOnly)
                ObjectNameTB.Text = parentItemForm.sdpItem.objName;
            // The index must lie in the group's range, and an enum name depends on the group.
            ValidateObjectIndex();
        }

        private void ObjectDatatypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (parentItemForm == null || ObjectDatatypeCB.SelectedIndex < 0)
                return;
            parentItemForm.sdpItem.datatype = (byte)ObjectDatatypeCB.SelectedIndex;
            // A VARIABLE has a single subindex, so the selector goes back to the first one. The
            // form's validation thread never enables it again while this flag is set.
            isDatatypeVariable = (ObjectDatatypeCB.SelectedIndex == (int)ECATitem.ObjectDatatype.VARIABLE);
            if (isDatatypeVariable)
            {
                SubindexNUD.Value = 1;
                SubindexNUD.Enabled = false;
            }
        }

        private void ObjectIndexTB_TextChanged(object sender, EventArgs e)
        {
            ValidateObjectIndex();
        }

        /// <summary>
        /// Parses the index (hex as shown, or decimal) and stores it. The index must lie in the
        /// selected group's range and must not be used by another object of the same profile.
        /// </summary>
        private void ValidateObjectIndex()
        {
            if (parentItemForm == null)
                return;
            DisplayFormat df;
            object value;
            if (parentItemForm.mainForm.TryStrParse(ObjectIndexTB.Text, typeof(ushort), out df, out value) != ParseResult.Success)
            {
                ObjectIndexTB.BackColor = TBerrorColor;
                ObjectIndexEP.SetError(ObjectIndexTB, "Invalid object index. Enter it in hex, e.g. 0x2000.");
                objectIndexOK = false;
                return;
            }
            parentItemForm.sdpItem.index = (ushort)value;

            // The module number sits in bits 4 to 11 of a manufacturer object's index.
            if (ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.ManufacturerItems)
            {
                updatingModuleNum = true;
                ModuleNumNUD.Value = (parentItemForm.sdpItem.index & 0xFF0) >> 4;
                updatingModuleNum = false;
            }
            // An enum object's name carries its index.
            ValidateObjectName();

            string errStr = null;
            if (ObjectGroupCB.SelectedIndex >= 0 && parentItemForm.sdpItem.GetObjectGroupFromIndex() != ObjectGroupCB.SelectedIndex)
                errStr = "The object index is outside the range of the selected object group.";
            // Same rule as the item ID: SetDefault never checks, Edit only when the index or the
            // profile changed.
            else if (((parentItemForm.mode == DialogMode.Add) || (parentItemForm.mode == DialogMode.Create)
                || ((parentItemForm.mode == DialogMode.Edit) && ((parentItemForm.sdpItem.index != parentItemForm.sdpOldItem.index)
                    || (parentItemForm.sdpItem.type != parentItemForm.sdpOldItem.type))))
                && parentItemForm.mainForm.findECATprofileItemByIndex(parentItemForm.sdpItem.index, parentItemForm.sdpItem.type) >= 0)
                errStr = "An object with this index already exists in this profile.";
            if (errStr != null)
            {
                ObjectIndexTB.BackColor = TBerrorColor;
                ObjectIndexEP.SetError(ObjectIndexTB, errStr);
                objectIndexOK = false;
                return;
            }
            ObjectIndexTB.BackColor = TBokColor;
            ObjectIndexEP.Clear();
            objectIndexOK = true;
        }

        private void ModuleNumNUD_ValueChanged(object sender, EventArgs e)
        {
            if (parentItemForm == null || updatingModuleNum)
                return;
            // The new index goes through the index box, which checks and stores it.
            ushort index = (ushort)((parentItemForm.sdpItem.index & 0xF00F) | ((int)ModuleNumNUD.Value << 4));
            ObjectIndexTB.Text = string.Format("0x{0:X2}", index);
        }

        private void ObjectNameTB_TextChanged(object sender, EventArgs e)
        {
            ValidateObjectName();
        }

        private void ValidateObjectName()
        {
            if (parentItemForm == null)
                return;
            // A name the user cannot edit is kept as it is.
            if (ObjectNameTB.ReadOnly)
            {
                ObjectNameTB.BackColor = System.Drawing.SystemColors.Control;
                ObjectNameEP.Clear();
                objNameOK = true;
                return;
            }
            string errStr = null;
            if (ObjectNameTB.Text.Length > ECATitem.OBJECT_NAME_STR_LEN - 1)
                errStr = "Object Name cannot be longer than " + (ECATitem.OBJECT_NAME_STR_LEN - 1) + " characters";
            // An enum's name is its datatype name: getEnumIndex reads the index from the 4 hex
            // digits after "DT", and the last two digits are the bit length (getEnumBitLen).
            else if (ObjectGroupCB.SelectedIndex == (int)ECATitem.ObjectGroup.EnumItems
                && !(Regex.IsMatch(ObjectNameTB.Text, "^DT[0-9A-Fa-f]{4}.*[0-9]{2}$") && ObjectNameTB.Text.getEnumIndex() == parentItemForm.sdpItem.index))
                errStr = "An enum name is DT, the object index in 4 hex digits, any text and the bit length in 2 digits, e.g. DT0800MODE08";
            if (errStr != null)
            {
                ObjectNameTB.BackColor = TBerrorColor;
                ObjectNameEP.SetError(ObjectNameTB, errStr);
                objNameOK = false;
                return;
            }
            // objNameLen is set from the name on commit.
            parentItemForm.sdpItem.objName = ObjectNameTB.Text;
            ObjectNameTB.BackColor = TBokColor;
            ObjectNameEP.Clear();
            objNameOK = true;
        }

        private void SubindexNUD_ValueChanged(object sender, EventArgs e)
        {
            if (parentItemForm == null)
                return;
            // The up-down value is 1-based and the array is 0-based.
            LoadSubindex((int)SubindexNUD.Value - 1);
        }

        /// <summary>
        /// Shows subindex si as the form's populateControls shows the first one. Setting the
        /// controls raises their handlers, which check the values and write them back to the same
        /// subindex. The data type is set after the length and the item info, because its handler
        /// checks both boxes again.
        /// </summary>
        private void LoadSubindex(int si)
        {
            SubindexDesc desc = parentItemForm.sdpItem.subindex[si];
            SubindexNameTB.Text = desc.name;
            ArrLenTB.Text = desc.arrLen.ToString();
            if (desc.dataType == (ushort)ECATitem.DataType.VISIBLESTRING)
                ItemInfoTB.Text = desc.itemInfo;
            else
                ItemInfoTB.Text = "0x" + desc.itemInfo;
            if (desc.dataType >= ECATitem.NUM_OF_FIXED_DATATYPES)
                SubindexDatatypeCB.SelectedIndex = parentItemForm.sdpItem.getEnumDatatypeIndex(si);
            else if (SemiProfileExtensionMethods.isPdo(parentItemForm.sdpItem.index) && SemiProfileExtensionMethods.isUserPdo(parentItemForm.sdpItem.index))
                SubindexDatatypeCB.SelectedIndex = (int)ECATitem.DataType.UINT32;
            else
                SubindexDatatypeCB.SelectedIndex = desc.dataType;
            SetAccessFlagValue(desc.accessFlags);
        }

        private void SubindexNameTB_TextChanged(object sender, EventArgs e)
        {
            if (parentItemForm == null)
                return;
            if (SubindexNameTB.Text.Length > ECATitem.SUBINDEX_NAME_STR_LEN - 1)
            {
                SubindexNameTB.BackColor = TBerrorColor;
                SubindexNameEP.SetError(SubindexNameTB, "Subindex name cannot be longer than " + (ECATitem.SUBINDEX_NAME_STR_LEN - 1) + " characters");
                subindexObjNameOK = false;
                return;
            }
            // nameLen is set from the name on commit.
            parentItemForm.sdpItem.subindex[(int)SubindexNUD.Value - 1].name = SubindexNameTB.Text;
            SubindexNameTB.BackColor = TBokColor;
            SubindexNameEP.Clear();
            subindexObjNameOK = true;
        }

        private void SubindexDatatypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (parentItemForm == null)
                return;
            int si = (int)SubindexNUD.Value - 1;
            // -1 comes from getEnumDatatypeIndex for an enum that is not in the table.
            if (SubindexDatatypeCB.SelectedIndex < 0)
            {
                SubindexDatatypeCB.BackColor = TBerrorColor;
                SubindexDatatypeEP.SetError(SubindexDatatypeCB, "A data type must be selected");
                subindexDatatypeOK = false;
                return;
            }
            // Fixed types are stored as their position; enum types as their object index.
            ushort dataType = (SubindexDatatypeCB.SelectedIndex < ECATitem.NUM_OF_FIXED_DATATYPES)
                ? (ushort)SubindexDatatypeCB.SelectedIndex
                : ECATitem.DataTypeInfoTable[SubindexDatatypeCB.SelectedIndex].desc.getEnumIndex();
            // A scalar type chosen in place of another holds one element. A stored length is kept
            // while the type stays the same.
            if (dataType != parentItemForm.sdpItem.subindex[si].dataType && dataType != 0 && !ECATitem.IsArrayType((ECATitem.DataType)dataType))
                parentItemForm.sdpItem.subindex[si].arrLen = 1;
            parentItemForm.sdpItem.subindex[si].dataType = dataType;
            HandleSubindexDataInfoChange(si);
            // VISIBLESTRING keeps its item info as text, the other types as hex.
            ValidateItemInfo();
        }

        private void ArrLenTB_TextChanged(object sender, EventArgs e)
        {
            if (parentItemForm == null)
                return;
            HandleSubindexDataInfoChange((int)SubindexNUD.Value - 1);
        }

        /// <summary>
        /// As in ModularECATProfileUC: array types need a count of at least 1, type 0 takes a size
        /// (0 is accepted), and every other type is scalar and hides the length field. arrLen is
        /// written only after every check passes.
        /// </summary>
        private void HandleSubindexDataInfoChange(int si)
        {
            ushort dataType = parentItemForm.sdpItem.subindex[si].dataType;
            if (ECATitem.IsArrayType((ECATitem.DataType)dataType) || dataType == 0)
            {
                ArrLenTB.Visible = true;
                ArrLenLab.Visible = true;
                ArrLenLab.Text = (dataType == 0) ? ARR_LEN_LAB_UNUSED_SETTING : ARR_LEN_LAB_ARRAY_SETTING;

                ushort arrLen = 0;
                string errStr = null;
                if (ArrLenTB.Text == string.Empty)
                    errStr = "An array length must be specified";
                else if (!(UInt16.TryParse(ArrLenTB.Text, out arrLen)))
                    errStr = "Invalid array length";
                else if (arrLen == 0 && dataType != 0)
                    errStr = "Arrays must contain at least one element.";
                else if (ECATitem.GetDataTypeBaseSize((ECATitem.DataType)dataType) * arrLen > ECATitem.MAX_ITEM_DATA_SIZE)
                    errStr = "A subindex of this size would exceed the maximum size for the entire item ("
                        + ECATitem.MAX_ITEM_DATA_SIZE + " bytes).\nPlease choose a smaller subindex size.";
                if (errStr != null)
                {
                    ArrLenTB.BackColor = TBerrorColor;
                    ArrLenEP.SetError(ArrLenTB, errStr);
                    subindexArrLenOK = false;
                    return;
                }
                parentItemForm.sdpItem.subindex[si].arrLen = arrLen;
            }
            else
            {
                ArrLenTB.Visible = false;
                ArrLenLab.Visible = false;
            }

            // The form's size thread shows the total; here it only has to fit in an item.
            if (parentItemForm.sdpItem.GetTotalSize(ECATitem.DataDirection.None) > ECATitem.MAX_ITEM_DATA_SIZE)
            {
                SubindexDatatypeCB.BackColor = TBerrorColor;
                SubindexDatatypeEP.SetError(SubindexDatatypeCB, "The size of this subindex combined with the other subindices in this item\n "
                    + "exceeds the maximum size of an item (" + ECATitem.MAX_ITEM_DATA_SIZE + ")");
                subindexDatatypeOK = false;
                return;
            }
            SubindexDatatypeCB.BackColor = TBokColor;
            SubindexDatatypeEP.Clear();
            subindexDatatypeOK = true;
            ArrLenTB.BackColor = TBokColor;
            ArrLenEP.Clear();
            subindexArrLenOK = true;
        }

        private void ItemInfoTB_TextChanged(object sender, EventArgs e)
        {
            ValidateItemInfo();
        }

        /// <summary>
        /// VISIBLESTRING data is stored as typed. Any other data is hex with the 0x prefix, as the
        /// form shows it, and is stored without the prefix.
        /// </summary>
        private void ValidateItemInfo()
        {
            if (parentItemForm == null)
                return;
            int si = (int)SubindexNUD.Value - 1;
            string info = ItemInfoTB.Text;
            string errStr = null;
            if (parentItemForm.sdpItem.subindex[si].dataType != (ushort)ECATitem.DataType.VISIBLESTRING)
            {
                if (!info.StartsWith("0x", StringComparison.OrdinalIgnoreCase) || info.Length == 2 || !info.Substring(2).All(Uri.IsHexDigit))
                    errStr = "Item info must be a hex value with the 0x prefix, e.g. 0x0";
                else
                    info = info.Substring(2);
            }
            // itemInfoLen is one byte.
            if (errStr == null && info.Length > ECATitem.SUBINDEX_DATA_LEN)
                errStr = "Item info cannot be longer than " + ECATitem.SUBINDEX_DATA_LEN + " characters";
            if (errStr != null)
            {
                ItemInfoTB.BackColor = TBerrorColor;
                ItemInfoEP.SetError(ItemInfoTB, errStr);
                itemInfoOK = false;
                return;
            }
            // itemInfoLen is set from the text on commit.
            parentItemForm.sdpItem.subindex[si].itemInfo = info;
            ItemInfoTB.BackColor = TBokColor;
            ItemInfoEP.Clear();
            itemInfoOK = true;
        }

        private void AccessFlagCB_CheckedChanged(object sender, EventArgs e)
        {
            if (parentItemForm == null || loadingAccessFlags)
                return;
            // Each box sets or clears only its own bit of the selected subindex's flags.
            int flag = ECATitem.GetAccessFlagValue((ECATitem.AccessFlags)Array.IndexOf(AccessFlagCBs, sender));
            int si = (int)SubindexNUD.Value - 1;
            if (((CheckBox)sender).Checked)
                parentItemForm.sdpItem.subindex[si].accessFlags |= (ushort)flag;
            else
                parentItemForm.sdpItem.subindex[si].accessFlags &= (ushort)~flag;
        }

        /// <summary>
        /// Hover handlers put a hint in the parent form's ErrorTipLabel, and Control_MouseLeave
        /// clears it.
        /// </summary>
        private void ShowTip(string tip)
        {
            if (parentItemForm != null)
                parentItemForm.ErrorTipLabel.Text = tip;
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            ShowTip(string.Empty);
        }

        private void ItemIdTB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Configuration item ID");
        }

        private void ProfileNameCB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Semi profile this object belongs to");
        }

        private void ObjectGroupCB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Object group; choosing one moves the object to the group's first index");
        }

        private void ObjectDatatypeCB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Datatype of the object");
        }

        private void ObjectIndexTB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Object index, in hex (e.g. 0x2000)");
        }

        private void ObjectNameTB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Name of the object");
        }

        private void ModuleNumNUD_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Module number, held in bits 4 to 11 of the object index");
        }

        private void SubindexNUD_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Subindex shown below");
        }

        private void SubindexNameTB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Name of the data represented by the selected subindex");
        }

        private void SubindexDatatypeCB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Data type of the selected subindex");
        }

        private void ArrLenTB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Number of elements in this array");
        }

        private void ItemInfoTB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Data of the selected subindex: hex with 0x, or text for a VISIBLESTRING");
        }

        private void AccessFlagCB_MouseEnter(object sender, EventArgs e)
        {
            ShowTip("Access rights of the selected subindex");
        }
    }
}
