using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    public partial class EIPitemForm : Form
    {
        private MainForm mainForm;
        /// <summary>
        /// This public field holds the edited item once the dialog returns OK.
        /// </summary>
        public EIPitem item;
        private EIPitem oldItem;
        private DialogMode mode;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        // flags to control the state of form validation
        bool itemIDok;
        bool consInstIDok;
        bool consSizeOK;
        bool prodInstIDok;
        bool prodSizeOK;
        /// <summary>
        /// This thread is created in the constructor, started in Load and aborted in FormClosing.
        /// </summary>
        System.Threading.Thread Validater;

        // error providers
        private ErrorProvider ItemIdEP;
        private ErrorProvider ConsInstIdEP;
        private ErrorProvider ConsSizeEP;
        private ErrorProvider ProdInstIdEP;
        private ErrorProvider ProdSizeEP;

        public EIPitemForm(DialogMode mode, EIPitem item, MainForm frm)
        {
            InitializeComponent();
            mainForm = frm;         // store a reference to the main form to invoke methods later
            // The dialog edits its own copy, so Cancel leaves the caller's item untouched. oldItem
            // is the baseline for the ID check and the unsaved-changes prompt.
            this.item = new EIPitem(item);
            oldItem = new EIPitem(item);
            this.mode = mode;       // working mode - add / edit / default
            InitControls();         // setup dropdown menu control lists etc.
            InitErrorProviders();   // setup error providers

            switch (mode)   // change the form text properties to indicate working mode
            {
                case DialogMode.Add:
                    this.Text = "Add EtherNet/IP Item";
                    CommitBut.Text = "Add";
                    break;
                case DialogMode.Edit:
                    this.Text = "Edit EtherNet/IP Item";
                    CommitBut.Text = "Commit";
                    break;
                case DialogMode.SetDefault:
                    this.Text = "Set Default EtherNet/IP Item";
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
            // The combo index is the stored type byte, so the entries follow the enum values 0..4.
            for (int i = 0; i < Enum.GetNames(typeof(EIPitem.ItemType)).Length; i++)
            {
                ItemTypeCB.Items.Add(((EIPitem.ItemType)i).ToString());
            }
        }

        private void populateControls(EIPitem item)
        {
            // The values are read before any box is filled, because each TextChanged handler
            // writes its parsed value back into the working item.
            UInt32 itemID = item.itemID;
            byte type = item.type;
            UInt16 consInstID = item.consInstID, consSize = item.consSize, prodInstID = item.prodInstID, prodSize = item.prodSize;

            ItemIdTB.Text = itemID.ToString();
            ItemTypeCB.SelectedIndex = type;
            ConsInstIdTB.Text = consInstID.ToString();
            ConsSizeTB.Text = consSize.ToString();
            ProdInstIdTB.Text = prodInstID.ToString();
            ProdSizeTB.Text = prodSize.ToString();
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

            ConsInstIdEP = new ErrorProvider();
            ConsInstIdEP.SetIconAlignment(ConsInstIdTB, iconAlignment);
            ConsInstIdEP.BlinkStyle = blinkStyle;

            ConsSizeEP = new ErrorProvider();
            ConsSizeEP.SetIconAlignment(ConsSizeTB, iconAlignment);
            ConsSizeEP.BlinkStyle = blinkStyle;

            ProdInstIdEP = new ErrorProvider();
            ProdInstIdEP.SetIconAlignment(ProdInstIdTB, iconAlignment);
            ProdInstIdEP.BlinkStyle = blinkStyle;

            ProdSizeEP = new ErrorProvider();
            ProdSizeEP.SetIconAlignment(ProdSizeTB, iconAlignment);
            ProdSizeEP.BlinkStyle = blinkStyle;
        }

        /// <summary>
        /// The consumption fields count for Accumulating, Incrementing, Unique and Configuration
        /// items, the production fields for Accumulating, Incrementing, Unique and Diagnostic
        /// items, as in the database report.
        /// </summary>
        private static bool usesConsumption(byte type)
        {
            return type <= (byte)EIPitem.ItemType.Configuration;
        }

        private static bool usesProduction(byte type)
        {
            return type <= (byte)EIPitem.ItemType.Unique || type == (byte)EIPitem.ItemType.Diagnostic;
        }

        private void validate()
        {
            while (true)
            {
                byte type = item.type;
                // Fields the type does not use are hidden and do not hold Commit back.
                bool ok = itemIDok && type <= (byte)EIPitem.ItemType.Diagnostic &&
                    (!usesConsumption(type) || (consInstIDok && consSizeOK)) &&
                    (!usesProduction(type) || (prodInstIDok && prodSizeOK));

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
                if (mainForm.findEIPitem(item.itemID) >= 0)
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
            item.type = (byte)ItemTypeCB.SelectedIndex;
            // show only the connection fields the selected type uses
            ConsumptionGB.Visible = usesConsumption(item.type);
            ProductionGB.Visible = usesProduction(item.type);
        }

        /// <summary>
        /// The instance IDs and sizes carry no display format; they are decimal only, like the
        /// database report shows them.
        /// </summary>
        private void ConsInstIdTB_TextChanged(object sender, EventArgs e)
        {
            UInt16 num;

            // check to see if an instance ID has been specified
            if (ConsInstIdTB.Text == string.Empty)
            {
                ConsInstIdTB.BackColor = TBerrorColor;
                ConsInstIdEP.SetError(ConsInstIdTB, "A consumption instance ID must be specified");
                consInstIDok = false;
                return;
            }

            // check the instance ID is a number within its bounds
            if (!UInt16.TryParse(ConsInstIdTB.Text, out num) || num < EIPitem.MIN_INSTANCE_ID || num > EIPitem.MAX_INSTANCE_ID)
            {
                ConsInstIdTB.BackColor = TBerrorColor;
                ConsInstIdEP.SetError(ConsInstIdTB, "Consumption instance ID must be between " + EIPitem.MIN_INSTANCE_ID.ToString() + " and " + EIPitem.MAX_INSTANCE_ID.ToString());
                consInstIDok = false;
                return;
            }

            item.consInstID = num;
            ConsInstIdTB.BackColor = TBokColor;
            ConsInstIdEP.Clear();
            consInstIDok = true;
        }

        private void ConsSizeTB_TextChanged(object sender, EventArgs e)
        {
            UInt16 num;

            // check to see if a size has been specified
            if (ConsSizeTB.Text == string.Empty)
            {
                ConsSizeTB.BackColor = TBerrorColor;
                ConsSizeEP.SetError(ConsSizeTB, "A consumption data size must be specified");
                consSizeOK = false;
                return;
            }

            // check the size is a number within its bounds
            if (!UInt16.TryParse(ConsSizeTB.Text, out num) || num > EIPitem.MAX_CONS_PROD_SIZE)
            {
                ConsSizeTB.BackColor = TBerrorColor;
                ConsSizeEP.SetError(ConsSizeTB, "Consumption data size must be between 0 and " + EIPitem.MAX_CONS_PROD_SIZE.ToString());
                consSizeOK = false;
                return;
            }

            item.consSize = num;
            ConsSizeTB.BackColor = TBokColor;
            ConsSizeEP.Clear();
            consSizeOK = true;
        }

        private void ProdInstIdTB_TextChanged(object sender, EventArgs e)
        {
            UInt16 num;

            // check to see if an instance ID has been specified
            if (ProdInstIdTB.Text == string.Empty)
            {
                ProdInstIdTB.BackColor = TBerrorColor;
                ProdInstIdEP.SetError(ProdInstIdTB, "A production instance ID must be specified");
                prodInstIDok = false;
                return;
            }

            // check the instance ID is a number within its bounds
            if (!UInt16.TryParse(ProdInstIdTB.Text, out num) || num < EIPitem.MIN_INSTANCE_ID || num > EIPitem.MAX_INSTANCE_ID)
            {
                ProdInstIdTB.BackColor = TBerrorColor;
                ProdInstIdEP.SetError(ProdInstIdTB, "Production instance ID must be between " + EIPitem.MIN_INSTANCE_ID.ToString() + " and " + EIPitem.MAX_INSTANCE_ID.ToString());
                prodInstIDok = false;
                return;
            }

            item.prodInstID = num;
            ProdInstIdTB.BackColor = TBokColor;
            ProdInstIdEP.Clear();
            prodInstIDok = true;
        }

        private void ProdSizeTB_TextChanged(object sender, EventArgs e)
        {
            UInt16 num;

            // check to see if a size has been specified
            if (ProdSizeTB.Text == string.Empty)
            {
                ProdSizeTB.BackColor = TBerrorColor;
                ProdSizeEP.SetError(ProdSizeTB, "A production data size must be specified");
                prodSizeOK = false;
                return;
            }

            // check the size is a number within its bounds
            if (!UInt16.TryParse(ProdSizeTB.Text, out num) || num > EIPitem.MAX_CONS_PROD_SIZE)
            {
                ProdSizeTB.BackColor = TBerrorColor;
                ProdSizeEP.SetError(ProdSizeTB, "Production data size must be between 0 and " + EIPitem.MAX_CONS_PROD_SIZE.ToString());
                prodSizeOK = false;
                return;
            }

            item.prodSize = num;
            ProdSizeTB.BackColor = TBokColor;
            ProdSizeEP.Clear();
            prodSizeOK = true;
        }

        private void LoadDefaultBut_Click(object sender, EventArgs e)
        {
            // The default is copied whole, ID included, as the EtherCAT item editor does; the ID
            // box then checks it against the database.
            item = new EIPitem(mainForm.db.defEIPitem);
            populateControls(item);
        }

        #endregion

        private void EIPitemForm_FormClosing(object sender, FormClosingEventArgs e)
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

        private void EIPitemForm_Load(object sender, EventArgs e)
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
            ErrorTipLabel.Text = "Connection type of this item";
        }

        private void ConsInstIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Instance ID of the consumed (outbound) data, " + EIPitem.MIN_INSTANCE_ID.ToString() + " to " + EIPitem.MAX_INSTANCE_ID.ToString();
        }

        private void ConsSizeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Consumed data size in bytes, not including pad and run/idle bytes";
        }

        private void ProdInstIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Instance ID of the produced (incoming) data, normally the consumption instance ID + 1";
        }

        private void ProdSizeTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Produced data size in bytes, not including pad bytes";
        }

        private void Control_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }
        #endregion
    }
}
