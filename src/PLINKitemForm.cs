using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class PLINKitemForm : Form
    {
        private MainForm mainForm;
        /// <summary>
        /// This public field holds the edited item once the dialog returns OK.
        /// </summary>
        public PLINKitem item;
        private PLINKitem oldItem;
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool itemIDok;
        bool itemSizeOK;
        bool inQuantityOK;
        bool outQuantityOK;
        /// <summary>
        /// This thread is created in the constructor, started in Load and aborted in FormClosing.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider ItemIdEP;
        private ErrorProvider ItemSizeEP;
        private ErrorProvider InQuantityEP;
        private ErrorProvider OutQuantityEP;

        public PLINKitemForm(DialogMode mode, PLINKitem item, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // The dialog edits its own copy, so Cancel leaves the caller's item untouched. oldItem
            // is the baseline for the ID check and the unsaved-changes prompt.
            this.item = new PLINKitem(item);
            oldItem = new PLINKitem(item);
            this.mode = mode;       // working mode - add / edit / default
            InitControls();         // setup dropdown menu control lists etc.
            InitErrorProviders();   // setup error providers

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add POWERLINK Item";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit POWERLINK Item";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default POWERLINK Item";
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
            // The combo index is the stored type, so the entries follow the enum values from 0.
            for (int i = 0; i < Enum.GetNames(typeof(PLINKitem.ItemType)).Length; i++)
            {
                ItemTypeCB.Items.Add(PLINKitem.GetItemTypeString((PLINKitem.ItemType)i));
            }
        }

        private void populateControls(PLINKitem item)
        {
            // The values are read before any control is set, because each handler writes back
            // into the working item.
            PLINKitem values = new PLINKitem(item);

            ItemIdTB.Text = values.itemID.ToString();
            ItemTypeCB.SelectedIndex = values.type;

            if (values.sizeDF == DisplayFormat.Hex)
                ItemSizeTB.Text = String.Format("0x{0:X2}", values.itemSize); // hex
            else
                ItemSizeTB.Text = values.itemSize.ToString(); // decimal

            InQuantityTB.Text = values.InQuantity.ToString();
            OutQuantityTB.Text = values.OutQuantity.ToString();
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

            ItemSizeEP = new ErrorProvider();
            ItemSizeEP.SetIconAlignment(ItemSizeTB, iconAlignment);
            ItemSizeEP.BlinkStyle = blinkStyle;

            InQuantityEP = new ErrorProvider();
            InQuantityEP.SetIconAlignment(InQuantityTB, iconAlignment);
            InQuantityEP.BlinkStyle = blinkStyle;

            OutQuantityEP = new ErrorProvider();
            OutQuantityEP.SetIconAlignment(OutQuantityTB, iconAlignment);
            OutQuantityEP.BlinkStyle = blinkStyle;
        }

        private void validate()
        {
            while (true)
            {
                bool ok = itemIDok && itemSizeOK && inQuantityOK && outQuantityOK;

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
                if (mainForm.findPLINKitem(item.itemID) >= 0)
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

        private void ItemTypeCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            item.type = (UInt16)ItemTypeCB.SelectedIndex;
        }

        private void ItemSizeTB_TextChanged(object sender, EventArgs e)
        {
            ParseResult paRes;
            string errStr = "Invalid size";

            // check to see if a size has been specified
            if (ItemSizeTB.Text == string.Empty)
            {
                ItemSizeTB.BackColor = TBerrorColor;
                ItemSizeEP.SetError(ItemSizeTB, "A data size must be specified");
                itemSizeOK = false;
                return;    // no size - error
            }

            // check the size is valid
            object parsedValue;
            paRes = mainForm.TryStrParse(ItemSizeTB.Text, item.itemSize.GetType(), out item.sizeDF, out parsedValue);
            switch (paRes)
            {
                case ParseResult.EmptyString:
                    errStr = "A data size must be specified";
                    break;
                case ParseResult.Fail:
                    errStr = "Invalid data size - parse failed";
                    break;
                case ParseResult.InvalidDecimalChar:
                    errStr = "Invalid decimal character";
                    break;
                case ParseResult.InvalidHexChar:
                    errStr = "Invalid hexadecimal character";
                    break;
                case ParseResult.NoHexChars:
                    errStr = "A complete data size must be specified";
                    break;
                case ParseResult.NullArg:
                    errStr = "Invalid data size";
                    break;
                case ParseResult.OutOfRange:
                    errStr = "Data size must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString();
                    break;
                case ParseResult.Success:
                    item.itemSize = (UInt16)parsedValue;
                    ItemSizeTB.BackColor = TBokColor;
                    ItemSizeEP.Clear();
                    itemSizeOK = true;
                    return;
            }

            // validation failure - indicate reasons to user...
            ItemSizeTB.BackColor = TBerrorColor;
            ItemSizeEP.SetError(ItemSizeTB, errStr);
            itemSizeOK = false;
        }

        /// <summary>
        /// The quantities carry no display format; they are decimal only, like the item tree
        /// shows them.
        /// </summary>
        private void InQuantityTB_TextChanged(object sender, EventArgs e)
        {
            // check to see if a quantity has been specified
            if (InQuantityTB.Text == string.Empty)
            {
                InQuantityTB.BackColor = TBerrorColor;
                InQuantityEP.SetError(InQuantityTB, "A number of inputs must be specified");
                inQuantityOK = false;
                return;
            }

            // check the quantity is valid
            UInt16 num;
            if (!UInt16.TryParse(InQuantityTB.Text, out num))
            {
                InQuantityTB.BackColor = TBerrorColor;
                InQuantityEP.SetError(InQuantityTB, "Number of inputs must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString());
                inQuantityOK = false;
                return;
            }

            item.InQuantity = num;
            InQuantityTB.BackColor = TBokColor;
            InQuantityEP.Clear();
            inQuantityOK = true;
        }

        private void OutQuantityTB_TextChanged(object sender, EventArgs e)
        {
            // check to see if a quantity has been specified
            if (OutQuantityTB.Text == string.Empty)
            {
                OutQuantityTB.BackColor = TBerrorColor;
                OutQuantityEP.SetError(OutQuantityTB, "A number of outputs must be specified");
                outQuantityOK = false;
                return;
            }

            // check the quantity is valid
            UInt16 num;
            if (!UInt16.TryParse(OutQuantityTB.Text, out num))
            {
                OutQuantityTB.BackColor = TBerrorColor;
                OutQuantityEP.SetError(OutQuantityTB, "Number of outputs must be between " + UInt16.MinValue.ToString() + " and " + UInt16.MaxValue.ToString());
                outQuantityOK = false;
                return;
            }

            item.OutQuantity = num;
            OutQuantityTB.BackColor = TBokColor;
            OutQuantityEP.Clear();
            outQuantityOK = true;
        }

        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            // The default is copied whole, ID included, as the EtherCAT item editor does; the ID
            // box then checks it against the database.
            item = new PLINKitem(mainForm.getDefaultPLINKitem());
            populateControls(item);
        }

        #endregion

        private void PLINKitemForm_FormClosing(object sender, FormClosingEventArgs e)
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

        private void PLINKitemForm_Load(object sender, EventArgs e)
        {
            // Control.Invoke needs the window handle, which exists only once the form is shown.
            Validater.Start();  // start validating user input
        }

        #region MOUSE_EVENTS

        private void ItemIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration item ID";
        }

        private void ItemTypeCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Type of this item";
        }

        private void ItemSizeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Data size of this item in bytes";
        }

        private void InQuantityTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Number of inputs of this item";
        }

        private void OutQuantityTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Number of outputs of this item";
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
