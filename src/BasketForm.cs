using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Every handler indexes basket.items with BasketItemsLB.SelectedIndex, so the list box and the
    /// list must hold the same items in the same order. Each add, remove and move below changes
    /// both together.
    /// </summary>
    public class BasketForm : Form
    {
        MainForm mainForm;
        public Basket basket;
        Basket oldBasket;
        DialogMode mode;

        ProtocolType protocol;

        /// <summary>
        /// Commit is enabled only when all four flags are true and the basket has items. Each flag
        /// changes only in its own TextChanged handler. infoBok starts true, the others false.
        /// </summary>
        bool basketIdOK = false;
        bool locationOK = false;
        bool infoAok = false;
        bool infoBok = true;

        // Error color to use for validation problems with input controls
        Color TBerrorColor = Color.Tomato;
        // Default color of the input controls
        Color TBokColor = Color.White;

        /*
         * To constantly authenticate the input data on the GUI
         */ 
        Thread Validater;

        /*
         * There are two ways to edit a basket, add a new one or modify an existing one. The mode, which is one of the
         * enumerated values DialogMode.Add or DialogMode.Edit, determines which of the two actions we are doing.
         * frm is the IO Config Util main form object which is the parent form of this one.
         * The basket parameter is the basket to be edited. If we are adding a new basket basket is just a basket
         * initialized to some zeroed values; else it is the basket to be edited.
         * Finally, protocol defines the type of basket to be created.
         */
        public BasketForm(DialogMode mode, Basket basket, MainForm frm, ProtocolType protocol)
        {
            InitializeComponent();

            // Basket protocol
            switch (protocol)
            {
                // This list must match the switches in InitControls, populateControls and
                // BasketIdTB_TextChanged. A protocol accepted here but missing there would leave
                // the item arrays null in InitControls.
                case ProtocolType.Profibus:
                case ProtocolType.Profinet:
                case ProtocolType.EtherNetIP:
                case ProtocolType.ModbusTCP:
                case ProtocolType.EtherCAT:
                case ProtocolType.POWERLINK:
                    break;

                default:
                    throw new ArgumentException("Unsupported protocol basket type.", "protocol");
            }

            // Initialize private variables
            mainForm = frm;
            // this.basket has to exist before InitControls, because selecting a device there
            // fires DevicesCB_SelectedIndexChanged, which overwrites this.basket.deviceID (with the
            // first device's when its own is missing) and, for EtherCAT, drops items. That is why
            // populateControls is given the constructor argument: its deviceID still names the
            // basket's own device.
            this.basket = new Basket(basket);

            // Copy of the original basket
            oldBasket = new Basket(basket);

            // Must be set before InitControls, since both it and the DevicesCB handler it triggers
            // branch on protocol.
            this.protocol = protocol;

            // The dialog mode
            this.mode = mode;


            // Initialize the controls on the GUI
            InitControls();

			// Initialize the validation providers
            InitErrorProviders();

            // Order matters here. The error providers must already exist when populateControls
            // runs, because setting BasketIdTB.Text there fires BasketIdTB_TextChanged, which uses
            // BasketIdEP. mode must also be set by then, as that handler and populateControls both
            // read it.
            switch (mode)
            {
                case DialogMode.Add:
                    Text = "Add Basket";
                    CommitBut.Text = "Add";
                    break;

                case DialogMode.Edit:
                    Text = "Edit Basket";
                    CommitBut.Text = "Commit";
                    break;

                default:
                    throw new ArgumentException("Unrecognized DialogMode.", "mode");
            }

            // Bind the user controls to the input basket
            populateControls(basket);

            // Create the validation thread to continuously check the input data
            Validater = new Thread(validate);
        }       // END CONSTRUCTOR

        // Initialize all the controls on the basket form
        void InitControls()
        {
            string[] listOfDevices = null;
            string[] listOfItems = null;

            // The constructor has already rejected every other protocol, so one branch always
            // assigns both arrays before AddRange.
            switch (protocol)
            {
                // Populate the menu with all profibus devices that are currently inside the database
                case ProtocolType.Profibus:
                    listOfDevices = mainForm.getPBdeviceIDs();
                    listOfItems = mainForm.getPBitemIDs();
                    break;

                case ProtocolType.Profinet:
                    listOfDevices = mainForm.getPNdeviceIDs();
                    listOfItems = mainForm.getPNitemIDs();
                    break;

                case ProtocolType.EtherNetIP:
                    listOfDevices = mainForm.getEIPdeviceIDs();
                    listOfItems = mainForm.getEIPitemIDs();
                    break;

                case ProtocolType.ModbusTCP:
                    listOfDevices = mainForm.getMBdeviceIDs();
                    listOfItems = mainForm.getMBitemIDs();
                    break;

                case ProtocolType.EtherCAT:
                    listOfDevices = mainForm.getECATdeviceIDs();
                    listOfItems = mainForm.getECATitemIDs();
                    break;

                case ProtocolType.POWERLINK:
                    listOfDevices = mainForm.getPLINKdeviceIDs();
                    listOfItems = mainForm.getPLINKitemIDs();
                    break;
            }

            // add them to the drop down list
            DevicesCB.Items.AddRange(listOfDevices);

            // add available items to the list
            AvailItemsLB.Items.AddRange(listOfItems);

            // Select the basket's own device, or the first one when it is not in the list
            if (listOfDevices.Length != 0)
            {
                // Fires DevicesCB_SelectedIndexChanged, which sets basket.deviceID. For EtherCAT
                // it also replaces the list just loaded into AvailItemsLB with the items that
                // device allows, and drops the basket's other items.
                DevicesCB.SelectedIndex = Math.Max(0, Array.IndexOf(listOfDevices, basket.deviceID.ToString()));
            }

        }       // END InitControls()

        // Bind user controls to the user basket data
        void populateControls(Basket basket)
        {
            // A negative result leaves the first device selected. A found index is used directly
            // as the DevicesCB index, which relies on the find method counting in the same order
            // as the matching get...deviceIDs list.
            int device = -1;

            // Fires BasketIdTB_TextChanged. In Edit mode the ID still equals oldBasket's, so the
            // duplicate check is skipped for the basket's own ID.
            BasketIdTB.Text = basket.basketID.ToString();

            switch (protocol)
            {
                case (ProtocolType.Profibus):
                    ProtocolLab.Text = "Profibus";

                    device = mainForm.findPBdevice(basket.deviceID);
                    if (device >= 0)
                        DevicesCB.SelectedIndex = device;
                    break;

                case (ProtocolType.Profinet):
                    ProtocolLab.Text = "Profinet";

                    device = mainForm.findPNdevice(basket.deviceID);
                    if (device >= 0)
                        DevicesCB.SelectedIndex = device;
                    break;

                case (ProtocolType.EtherNetIP):
                    ProtocolLab.Text = "EtherNet/IP";

                    device = mainForm.findEIPdevice(basket.deviceID);
                    if(device >= 0)
                        DevicesCB.SelectedIndex = device;
                    break;

                case (ProtocolType.ModbusTCP):
                    ProtocolLab.Text = "Modbus/TCP";

                    device = mainForm.findMBdevice(basket.deviceID);
                    if (device >= 0)
                        DevicesCB.SelectedIndex = device;
                    break;

                case (ProtocolType.EtherCAT):
                    ProtocolLab.Text = "EtherCAT";

                    device = mainForm.findECATdevice(basket.deviceID);
                    if(device >= 0)
                        DevicesCB.SelectedIndex = device;
                    break;

                case (ProtocolType.POWERLINK):
                    ProtocolLab.Text = "POWERLINK";

                    device = mainForm.findPLINKdevice(basket.deviceID);
                    if (device >= 0)
                        DevicesCB.SelectedIndex = device;
                    break;
            }

            // Populate the basket items list box from this.basket, whose items an EtherCAT
            // device may have dropped
            if (BasketItemsLB.Items.Count == 0)
                for (int i = 0; i < this.basket.items.Count; i++)
                    BasketItemsLB.Items.Add(this.basket.items[i].itemID.ToString());

            // Selecting fires BasketItemsLB_SelectedIndexChanged, which loads location and info
            // into the text boxes and so runs their validators; until then locationOK and infoAok
            // stay false. The list above is filled only when empty because, for EtherCAT, the
            // device handler has already refilled it.
            if (mode == DialogMode.Edit && BasketItemsLB.Items.Count != 0)
                BasketItemsLB.SelectedIndex = 0;


        }       // END populateControls()

        // Initialize the validation error providers
        void InitErrorProviders()
        {
            ErrorBlinkStyle blinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight;

            BasketIdEP = new ErrorProvider();
            BasketIdEP.SetIconAlignment(BasketIdTB, iconAlignment);
            BasketIdEP.BlinkStyle = blinkStyle;

            LocationEP = new ErrorProvider();
            LocationEP.SetIconAlignment(LocationTB, iconAlignment);
            LocationEP.BlinkStyle = blinkStyle;

            InfoAep = new ErrorProvider();
            InfoAep.SetIconAlignment(InfoATB, iconAlignment);
            InfoAep.BlinkStyle = blinkStyle;

            InfoBep = new ErrorProvider();
            InfoBep.SetIconAlignment(InfoBTB, iconAlignment);
            InfoBep.BlinkStyle = blinkStyle;
        }       // END InitErrorProviders();


        // Constantly check the input data on the GUI for validity
        void validate()
        {
            // This loop never ends by itself; FormClosing aborts the thread. It rechecks the flags
            // about 20 times a second.
            while(true)
            {
                // Enable the commit button if and only if all inputs are OK AND basket items listbox is not empty
                if (basketIdOK && locationOK && infoAok && infoBok && BasketItemsLB.Items.Count != 0)
                    CommitBut.Invoke(new MethodInvoker(() => { CommitBut.Enabled = true; }));

                // Else disable the commit button
                else
                    CommitBut.Invoke(new MethodInvoker(() => { CommitBut.Enabled = false; }));

                // This presently constort task does not require to be ran very often
                Thread.Sleep(50);
            }
        }       // END validate()

        /* 
         * Solicitors and modifiers to the IoConfigUtil basket form
         */
        // Validate the content of the basket ID as it changes
        private void BasketIdTB_TextChanged(object sender, EventArgs e)
        {
            // The basket ID textbox box has nothing in it
            if (BasketIdTB.Text == string.Empty)
            {
                BasketIdTB.BackColor = TBerrorColor;
                BasketIdEP.SetError(BasketIdTB, "A basket ID must be specified.");
                basketIdOK = false;
                return;
            }
            // The contents of the text box do not parse
            else if (!UInt32.TryParse(BasketIdTB.Text, out basket.basketID))
            {
                // TryParse has already written into basket.basketID; a failed parse leaves it 0.
                BasketIdTB.BackColor = TBerrorColor;
                BasketIdEP.SetError(BasketIdTB, "Invalid basket ID");
                basketIdOK = false;
                return;
            }

            // Validate the ID, adding checks if we are editing a basket
            if (mode == DialogMode.Add || (mode == DialogMode.Edit && basket.basketID != oldBasket.basketID))
            {
                // Reached for every new ID in Add mode, and in Edit mode only when the ID differs
                // from the basket's own. The ID must not be found among this protocol's baskets.
                switch (protocol)
                {
                    // The basket ID already exists in the database
                    case ProtocolType.Profibus:
                        if (mainForm.findPBbasket(basket.basketID) >= 0)
                        {
                            BasketIdTB.BackColor = TBerrorColor;
                            BasketIdEP.SetError(
                                BasketIdTB, "A basket with that ID already exists in the database.");
                            basketIdOK = false;
                            return;
                        }
                        break;

                    // The basket ID already exists in the database
                    case ProtocolType.Profinet:
                        if (mainForm.findPNbasket(basket.basketID) >= 0)
                        {
                            BasketIdTB.BackColor = TBerrorColor;
                            BasketIdEP.SetError(
                                BasketIdTB, "A basket with that ID already exists in the database.");
                            basketIdOK = false;
                            return;
                        }
                        break;

                    // The basket ID already exists in the database
                    case ProtocolType.EtherNetIP:
                        if (mainForm.findEIPbasket(basket.basketID) >= 0)
                        {
                            BasketIdTB.BackColor = TBerrorColor;
                            BasketIdEP.SetError(
                                BasketIdTB, "A basket with that ID already exists in the database.");
                            basketIdOK = false;
                            return;
                        }
                        break;

                    // The basket ID already exists in the database
                    case ProtocolType.ModbusTCP:
                        if (mainForm.findMBbasket(basket.basketID) >= 0)
                        {
                            BasketIdTB.BackColor = TBerrorColor;
                            BasketIdEP.SetError(
                                BasketIdTB, "A basket with that ID already exists in the database.");
                            basketIdOK = false;
                            return;
                        }
                        break;

                    // The basket ID already exists in the database
                    case ProtocolType.EtherCAT:
                        if (mainForm.findECATbasket(basket.basketID) >= 0)
                        {
                            BasketIdTB.BackColor = TBerrorColor;
                            BasketIdEP.SetError(
                                BasketIdTB, "A basket with that ID already exists in the database.");
                            basketIdOK = false;
                            return;
                        }
                        break;

                    case ProtocolType.POWERLINK:
                        if (mainForm.findPLINKbasket(basket.basketID) >= 0)
                        {
                            BasketIdTB.BackColor = TBerrorColor;
                            BasketIdEP.SetError(
                                BasketIdTB, "A basket with that ID already exists in the database.");
                            basketIdOK = false;
                            return;
                        }
                        break;
                }
            }   

            // basketID is OK
            BasketIdTB.BackColor = TBokColor;
            BasketIdEP.Clear();
            basketIdOK = true;
        }       // END BasketIdTB_TextChanged()


        // Validate the content of the location text box
        private void LocationTB_TextChanged(object sender, EventArgs e)
        {
            int index = BasketItemsLB.SelectedIndex;

            // With no item selected, the text is stored nowhere and locationOK keeps its last
            // value.
            if (index == -1)
                return;

            // Check the validity of the entered data
            if (LocationTB.Text == string.Empty)
            {
                LocationTB.BackColor = TBerrorColor;
                LocationEP.SetError(LocationTB, "You must enter a location.");
                locationOK = false;
            }
            else if (!UInt16.TryParse(LocationTB.Text, out basket.items[index].itemLocation))
            {
                // Location must fit a UInt16 (0 to 65535). TryParse writes straight into the
                // selected item, leaving 0 on failure.
                LocationTB.BackColor = TBerrorColor;
                LocationEP.SetError(LocationTB, "Invalid location");
                locationOK = false;
            }
            else
            {
                LocationTB.BackColor = TBokColor;
                LocationEP.Clear();
                locationOK = true;
            }

        }       // END LocationTB_TextChanged()


        // Validate the content of the location Info A text box
        private void InfoATB_TextChanged(object sender, EventArgs e)
        {
            string hexStr = null;
            int index = BasketItemsLB.SelectedIndex;

            if (index == -1)
                return;
      
            // The field is not required to be filled. If it is, it must parse
            if (InfoATB.Text == string.Empty)
            {
                // An empty field is valid and stores 0.
                InfoATB.BackColor = TBokColor;
                InfoAep.Clear();
                infoAok = true;

                // Default value for InfoA is 0
                basket.items[index].infoA = 0;
                return;
            }
            else if(InfoATB.Text.Length >= 2 && InfoATB.Text.Substring(0,2) == "0x")
            {
                // Only a lowercase "0x" prefix is stripped, so "0X1F" keeps its prefix and fails
                // the hex parse below. Text without a prefix is read as hex too: "10" is 16.
                hexStr = InfoATB.Text.Substring(2);

                if (hexStr == string.Empty)
                {
                    InfoATB.BackColor = TBerrorColor;
                    InfoAep.SetError(InfoATB, "Incomplete hex string");
                    infoAok = false;
                    return;
                }
            }
            else
                hexStr = InfoATB.Text;

            // Check that we are not overflowing a uint
            if (hexStr.Length > 8)
            {
                // Counts digits, not value. At most 8 hex digits fit a UInt32: "FFFFFFFF" passes,
                // while a 9-digit string such as "100000000" is refused here before parsing.
                InfoATB.BackColor = TBerrorColor;
                InfoAep.SetError(InfoATB, "Info A cannot be greater than 0xFFFFFFFF.");
                infoAok = false;
                return;
            }

            // But we don't want to trow away the user string, so if it's valid string, process it
            // accordingly
            if (!UInt32.TryParse(hexStr, System.Globalization.NumberStyles.AllowHexSpecifier, null,
                out basket.items[BasketItemsLB.SelectedIndex].infoA))
            {
                InfoATB.BackColor = TBerrorColor;
                InfoAep.SetError(InfoATB, "Invalid hexadecimal string");
                infoAok = false;
            }
            else
            {
                InfoATB.BackColor = TBokColor;
                InfoAep.Clear();
                infoAok = true;
            }

        }       // END InfoATB_TextChanged()


        // Validate the content of the location Info B text box
        private void InfoBTB_TextChanged(object sender, EventArgs e)
        {
            string hexStr = null;

            if (BasketItemsLB.SelectedIndex == -1)
                return;

            // The field is not required to be filled. If it is, it must parse
            if (InfoBTB.Text == string.Empty)
            {
                InfoBTB.BackColor = TBokColor;
                InfoBep.Clear();
                infoBok = true;

                // Default value for InfoB is 0
                basket.items[BasketItemsLB.SelectedIndex].infoB = 0;

                return;
            }
            else if (InfoBTB.Text.Length >= 2 && InfoBTB.Text.Substring(0, 2) == "0x")
            {
                // Same rules as Info A: only a lowercase "0x" is stripped, empty stores 0, and at
                // most 8 hex digits are accepted.
                hexStr = InfoBTB.Text.Substring(2);

                if (hexStr == string.Empty)
                {
                    InfoBTB.BackColor = TBerrorColor;
                    InfoBep.SetError(InfoBTB, "Incomplete hex string");
                    infoBok = false;
                    return;
                }
            }
            else
                hexStr = InfoBTB.Text;

            // Check that we are not overflowing a uint
            if (hexStr.Length > 8)
            {
                InfoBTB.BackColor = TBerrorColor;
                InfoBep.SetError(InfoBTB, "Info B cannot be greater than 0xFFFFFFFF.");
                infoBok = false;
                return;
            }

            // But we don't want to trow away the user string, so if it's valid string, process it
            // accordingly
            if (!UInt32.TryParse(hexStr, System.Globalization.NumberStyles.AllowHexSpecifier, null,
                out basket.items[BasketItemsLB.SelectedIndex].infoB))
            {
                InfoBTB.BackColor = TBerrorColor;
                InfoBep.SetError(InfoBTB, "Invalid hexadecimal string");
                infoBok = false;
            }
            else
            {
                InfoBTB.BackColor = TBokColor;
                InfoBep.Clear();
                infoBok = true;
            }
        }       // END InfoBTB_TextChanged()


        // A new device from the Devices listbox was selected
        private void DevicesCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Device entries must be decimal numbers within UInt32 range, or Parse throws.
            basket.deviceID = UInt32.Parse(DevicesCB.SelectedItem.ToString());
            if (protocol == ProtocolType.EtherCAT)
            {
                // Both lists are cleared and rebuilt. Items the new device does not offer are
                // removed from basket.items, and BasketItemsLB is refilled from it so the two line
                // up again.
                AvailItemsLB.Items.Clear();
                BasketItemsLB.Items.Clear();

                int index = mainForm.findECATdevice(basket.deviceID);

                // Repopulate the list based on the new device selected
                AvailItemsLB.Items.AddRange(repopulateAvailableItemLB(index));

                // Input validation, delete items already placed into the basket not supported anymore
                basket.items.RemoveAll(
                    item => !AvailItemsLB.Items.Cast<string>().ToList().Contains(item.itemID.ToString()));

                // Repopulate the basket listbox
                BasketItemsLB.Items.AddRange(basket.items.Select(item => item.itemID.ToString()).ToArray());
            }
        }

        // Add an item to the Basket Items listbox and delete from the available items listbox
        private void AddBut_Click(object sender, EventArgs e)
        {
            // No item is selected, nothing to see here
            if (AvailItemsLB.SelectedIndex == -1)
                return;

            // Add the selected istem in the available items window to the basket
            basket.items.Add(new Basket.BasketCase(UInt32.Parse(AvailItemsLB.SelectedItem.ToString())));
            BasketItemsLB.Items.Add(AvailItemsLB.SelectedItem.ToString());

            // If the user has selected an EtherCAT device then also add all of the device's enum items to the basket
            if (protocol == ProtocolType.EtherCAT)
            {
                List<uint> enumitems = new List<uint>();
                // Parsed from the list box text, so available entries must be decimal item IDs.
                int index = mainForm.findECATitem((UInt32.Parse(AvailItemsLB.GetItemText(AvailItemsLB.SelectedItem))));

                // Collects every available item whose object index equals the data type of one of
                // this item's enum subindexes.
                foreach (SubindexDesc subindex in mainForm.db.ECATitems[index].subindex)
                {
                    if (subindex.dataType.isEnum())
                    {
                        foreach (string enumitem in AvailItemsLB.Items)
                        {
                            uint enumid = UInt32.Parse(enumitem);
                            index = mainForm.findECATitem(enumid);

                            if (mainForm.db.ECATitems[index].index == subindex.dataType)
                                enumitems.Add(enumid);
                        }
                    }
                }

                foreach (uint itemid in enumitems)
                {
                    // Don't add enums that are already added
                    if (basket.items.Any(item => item.itemID == itemid))
                        continue;

                    basket.items.Add(new Basket.BasketCase(itemid));

                    // Hmmm, overkill, but it's easier to do and should only be slightly slower AND all the
                    // location info will be correct
                    basket.items.Last().itemLocation = 0;

                    BasketItemsLB.Items.Add(itemid.ToString());
                }
                // Just to be safe...
                populateBasketItemsLocation();
            }
            // Make the added item the selected item
            BasketItemsLB.SelectedIndex = BasketItemsLB.Items.Count - 1;

        }       // END AddBut_Click()


        // Add all available items to the basket and clear the listbox
        private void AddAllBut_Click(object sender, EventArgs e)
        {
            // No items to add
            if (AvailItemsLB.Items.Count == 0)
                return;

            // Add all items to basket & update listbox
            basket.items.Clear();
            // The basket is rebuilt from scratch, so earlier locations, info values and order are
            // dropped. The new order follows AvailItemsLB.
            BasketItemsLB.Items.Clear();
            foreach (object item in AvailItemsLB.Items)
            {
                basket.items.Add(new Basket.BasketCase(UInt32.Parse(item.ToString())));
                BasketItemsLB.Items.Add(item.ToString());
            }

            // As after EtherCAT adds in AddBut_Click: every basket item found in the EtherCAT item
            // list and not modular gets a recomputed location, replacing any typed value.
            if (protocol == ProtocolType.EtherCAT)
                populateBasketItemsLocation();

            // Set the selected index the first item of the listbox
            BasketItemsLB.SelectedIndex = 0;

        }       // END AddAllBut_Click()


        // Remove an item from the Basket Items listbox
        private void RemoveBut_Click(object sender, EventArgs e)
        {
            int index = BasketItemsLB.SelectedIndex;
            if (index == -1)
                return;

            // Removed from both at the same index to keep them aligned.
            basket.items.RemoveAt(index);
            BasketItemsLB.Items.RemoveAt(index);

            // Unselect the text boxes if the listbox is empty
            if (BasketItemsLB.Items.Count != 0)
            {
                // Set focus to first device on list box if the user deleted the first one...
                if (index == 0)
                    BasketItemsLB.SelectedIndex = 0;

                else
                    BasketItemsLB.SelectedIndex = index - 1;
            }
            else
            {
                // With the list empty, the handlers return early and the flags keep their last
                // values. Commit stays disabled anyway because the basket is empty.
                LocationTB.Text = "";
                InfoATB.Text = "";
                InfoBTB.Text = "";
            }

        }       // END RemoveBut_Click()


        // The OK button...
        private void CommitBut_Click(object sender, EventArgs e)
        {
            // Makes FormClosing compare basket with itself, so a commit closes without the
            // lost-changes prompt. Callers read the result from the public basket field.
            oldBasket = basket;
            this.Close();

        }       // END CommitBut_Click()


        // The cancel button...
        private void CancelBut_Click(object sender, EventArgs e)
        {
            // CancelBut's DialogResult closes the form; Mono raises FormClosing before this handler

        }       // END CancelBut_Click


        // If the form is closed by clicking on the upper right hand corner X, implicitly cancel the operation
        private void BasketForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel and Commit both close through here. Commit first sets oldBasket to basket, so
            // this comparison does not prompt after a commit.
            if (DialogResult != System.Windows.Forms.DialogResult.OK && !(basket.Equals(oldBasket)))
                if (MessageBox.Show(
                    "Changes to this basket will be lost. Continue?", "Warning", MessageBoxButtons.YesNo)
                    == System.Windows.Forms.DialogResult.No)
                    e.Cancel = true;

            // The thread is aborted only when the close goes ahead. If the user answers No, the
            // form stays open and the checks keep running.
            if (!e.Cancel && Validater.IsAlive)
                Validater.Abort();
        }


        // The user selected a different item on the Basket Items listbox
        private void BasketItemsLB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Looked up for every protocol; only in an EtherCAT basket can the device disable
            // LocationTB below.
            int deviceIndex = mainForm.findECATdevice(basket.deviceID);

            // If we are on the first item on the listbox, remove the Move Up button.
            // Else if we are on the last one, remove the down button.
            // Else make sure both are visible.
            if (BasketItemsLB.Items.Count == 0)
            {
                MoveUpBut.Enabled = false;
                MoveDownBut.Enabled = false;
            }
            // If there is one item then it is both min and max
            else if (BasketItemsLB.Items.Count == 1)
            {
                MoveUpBut.Enabled = false;
                MoveDownBut.Enabled = false;
            }
            else if (BasketItemsLB.SelectedIndex == 0)
            {
                if (BasketItemsLB.Items.Count == 0)
                {
                    MoveUpBut.Enabled = false;
                    MoveDownBut.Enabled = false;
                }
                else
                {
                    MoveUpBut.Enabled = false;
                    MoveDownBut.Enabled = true;
                }
            }
            else if (BasketItemsLB.SelectedIndex == (BasketItemsLB.Items.Count - 1))
            {
                MoveDownBut.Enabled = false;
                MoveUpBut.Enabled = true;
            }
            else
            {
                MoveUpBut.Enabled = true;
                MoveDownBut.Enabled = true;
            }

            LocationTB.Enabled = true;
            // For a deviceProfile 1 EtherCAT device the location cannot be typed here; it is set
            // by populateBasketItemsLocation.
            if (protocol == ProtocolType.EtherCAT && deviceIndex != -1 && mainForm.db.ECATdevices[deviceIndex].deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile)
                LocationTB.Enabled = false;

            // Change GUI to show data about newely selected item
            if (BasketItemsLB.SelectedIndex != -1)
            {
                LocationTB.Text = basket.items[BasketItemsLB.SelectedIndex].itemLocation.ToString();

                // "X2" writes at least two uppercase hex digits with no prefix: 10 shows as "0A"
                // and 0x1234 as "1234". The Info handlers read unprefixed text as hex, so the
                // value survives the round trip. Setting each Text also runs its validator against
                // the new selection.
                InfoATB.Text = String.Format("{0:X2}", basket.items[BasketItemsLB.SelectedIndex].infoA);
                InfoBTB.Text = String.Format("{0:X2}", basket.items[BasketItemsLB.SelectedIndex].infoB);
            }

        }       // END BasketItemsLB_SelectedIndexChanged()


        // Move an item up on the list box
        private void MoveUpBut_Click(object sender, EventArgs e)
        {
            // Relies on MoveUpBut being disabled for the first entry, where the insert position
            // would be -1.
            if (BasketItemsLB.SelectedIndex == -1)
                return;

            int index = BasketItemsLB.SelectedIndex;
            // The item and its BasketCase are captured before removal, because removing the
            // selected entry clears the selection.
            object item = BasketItemsLB.SelectedItem;
            Basket.BasketCase tmpitem = basket.items[BasketItemsLB.SelectedIndex];

            BasketItemsLB.Items.RemoveAt(index);
            basket.items.RemoveAt(index);

            BasketItemsLB.Items.Insert(index - 1, item);
            basket.items.Insert(index - 1, tmpitem);

            // Reselecting fires BasketItemsLB_SelectedIndexChanged, which resets the move buttons
            // for the new position.
            BasketItemsLB.SelectedIndex = index - 1;
        }


        // Move an item down on the list box
        private void MoveDownBut_Click(object sender, EventArgs e)
        {
            // Relies on MoveDownBut being disabled for the last entry.
            if (BasketItemsLB.SelectedIndex == -1)
                return;

            int index = BasketItemsLB.SelectedIndex;
            object item = BasketItemsLB.SelectedItem;
            Basket.BasketCase tmpItem = basket.items[BasketItemsLB.SelectedIndex];

            BasketItemsLB.Items.RemoveAt(index);
            basket.items.RemoveAt(index);

            BasketItemsLB.Items.Insert(index + 1, item);
            basket.items.Insert(index + 1, tmpItem);

            BasketItemsLB.SelectedIndex = index + 1;
        }


        // This method will populate the BasketItemsLB with the locations of the items in the ios.
        // This will fill in the locations for you based upon what XML configuration the device would be in.
        void populateBasketItemsLocation()
        {
            // Sets itemLocation in place on the basket's items. Items not found by findECATitem
            // and modular profile items keep the location they already had.
            foreach (Basket.BasketCase basketItem in basket.items)
            {
                // Search the items-a-la-carte list
                int index = mainForm.findECATitem(basketItem.itemID);
                if (index != -1)
                {
                    // Modular profile items are skipped
                    if(!mainForm.db.ECATitems[index].isModularProfileItem())
                    {
                        // Compute its profile index
                        int profileIndex = mainForm.db.ECATitems[index].getProfileIndex();

                        // Search the profile mapping for the object index
                        ushort objIndex = mainForm.db.ECATitems[index].index;
                        // Finds the profile mapping entry for this object index. FirstOrDefault
                        // gives null when there is none, and then only the CDP override is
                        // skipped. That override has to follow the location computation so that a
                        // CDP object ends at 0 whatever its index gives.
                        var query =
                            from item in mainForm.profileMapping[profileIndex].itemMappings
                            where item.objectIndex == objIndex
                            select item;

                        var queryres = query.FirstOrDefault();

                        // User PDO items
                        if(mainForm.db.ECATitems[index].index.isPdo() && mainForm.db.ECATitems[index].index.isUserPdo())
                        {
                            // User PDOs get location (low byte - 1) / 2. For example, 0x1A05 gives
                            // (0x05 - 1) >> 1 = 2, so low bytes 0x01 and 0x02 give 0, and 0x03 and
                            // 0x04 give 1.
                            basketItem.itemLocation = (ushort)(((objIndex & 0x00FF) - 0x0001) >> 1);
                        }
                        // PDO table index starts from 0x0000 to 0x0FFF. Need to take the last 8 bits of it, then transform that
                        // into the corresponding user-defined entry index starting at 0x0001 to 2-byte/1-element hex numbers
                        // and convert that back into decimal
                        else if (mainForm.db.ECATitems[index].index.isPdo() && !mainForm.db.ECATitems[index].index.isUserPdo())
                        {
                            // Other PDOs get location low byte / 2. For example, 0x1604 gives 0x04
                            // >> 1 = 2.
                            basketItem.itemLocation = (ushort)((objIndex & 0x00FF) >> 1);
                        }
                        // This is a pretty straight-forward index -> location translation for non-PDO objects.
                        else
                        {
                            // Keeps bits 4 to 11 of the index and drops the top and lowest hex
                            // digits. For example, 0x2130 gives 0x130 >> 4 = 0x13 = 19.
                            basketItem.itemLocation = (ushort)((objIndex & 0x0FF0) >> 4);
                        }

                        // This is a CDP object. They have to have a location field of 0
                        if (queryres != null && queryres.isCDPobject)
                            basketItem.itemLocation = 0;
                    }
                }
            }   // END perform logic for every basket item
        }


        // Starts the validation thread when the form is loaded
        private void BasketForm_Load(object sender, EventArgs e)
        {
            // Started here rather than in the constructor because Invoke needs the form's window
            // handle, which exists by the time Load fires.
            Validater.Start();
        }


        // Context sensitive operations
        private void BasketIdTB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Configuration basket ID";
        }

        private void BasketIdTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void DevicesCB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Selects the device that will be placed in this basket";
        }

        private void DevicesCB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void AvailItemsLB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Available items in the database that can be added to this basket";
        }

        private void AvailItemsLB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void BasketItemsLB_MouseEnter(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = "Items currently in the basket";
        }

        private void BasketItemsLB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void LocationTB_MouseEnter(object sender, EventArgs e)
        {
            if (BasketItemsLB.SelectedIndex != -1)
                ErrorTipLabel.Text = "Location to which item " + BasketItemsLB.SelectedItem.ToString() + " should be added";
            else
                ErrorTipLabel.Text = "Location to which the selected item in the basket should be added";
        }

        private void LocationTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void InfoATB_MouseEnter(object sender, EventArgs e)
        {
            if (BasketItemsLB.SelectedIndex != -1)
                ErrorTipLabel.Text = "User information A for item " + BasketItemsLB.SelectedItem.ToString();
            else
                ErrorTipLabel.Text = "User information A for the selected item in the basket";
        }

        private void InfoATB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }

        private void InfoBTB_MouseEnter(object sender, EventArgs e)
        {
            if (BasketItemsLB.SelectedIndex != -1)
                ErrorTipLabel.Text = "User information B for item " + BasketItemsLB.SelectedItem.ToString();
            else
                ErrorTipLabel.Text = "User information B for the selected item in the basket";
        }

        private void InfoBTB_MouseLeave(object sender, EventArgs e)
        {
            ErrorTipLabel.Text = string.Empty;
        }



        /*
         * Logic methods
         */
        // Generates the list of EtherCAT items again for the given device
        private string[] repopulateAvailableItemLB(int index)
        {
            // -1 means the device was not found. The empty result leaves AvailItemsLB empty, and
            // the DevicesCB handler then drops every basket item.
            if (index == -1)
                return new string[] { };

            // Add those modules that are not pre-configured
            ECATdevice device = mainForm.db.ECATdevices[index];
            List<string> listOfItems = new List<string>();
            // A HashSet for the per-item profile number lookups below.
            HashSet<ushort> moduleList = new HashSet<ushort>(device.modules);

            // For this device profile we need to populate with all modular device profile items
            if (device.deviceProfile == (byte)ECATdevice.ProfileType.ModularProfile)
            {
                // Profile 0 offers only modular profile items. Any other profile offers
                // non-modular items that are enum or manufacturer objects, or whose profile number
                // is in device.modules.
                foreach (ECATitem ecatItem in mainForm.db.ECATitems)
                {
                    if (ecatItem.isModularProfileItem())
                        listOfItems.Add(ecatItem.itemID.ToString());
                }
            }
            // The device is some other device profile
            else
            {
                // Iterate through all items in the items-a-le database
                foreach (ECATitem ecatItem in mainForm.db.ECATitems.Where(item => !item.isModularProfileItem()))
                {
                    int profileIndex = ecatItem.getProfileIndex();
                    ushort profileNum = mainForm.getProfileNumberFromIndex(profileIndex);

                    // Allow the manufactuerer or enumeration types through
                    if ((ecatItem.index.isEnum()) || (ecatItem.index.isManufacturer()) ||
                        moduleList.Contains(profileNum))
                        listOfItems.Add(ecatItem.itemID.ToString());
                }
            }
            return listOfItems.ToArray();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        /*
         * Windows Form Designer generated code; Form initialization
         */
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BasketIdTB = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ProtocolLab = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.DevicesCB = new System.Windows.Forms.ComboBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.AvailItemsLB = new System.Windows.Forms.ListBox();
            this.AddBut = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ErrorTipLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.BasketItemsLB = new System.Windows.Forms.ListBox();
            this.RemoveBut = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.InfoBTB = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.InfoATB = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.LocationTB = new System.Windows.Forms.TextBox();
            this.MoveDownBut = new System.Windows.Forms.Button();
            this.MoveUpBut = new System.Windows.Forms.Button();
            this.CommitBut = new System.Windows.Forms.Button();
            this.CancelBut = new System.Windows.Forms.Button();
            this.AddAllBut = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BasketIdTB);
            this.groupBox1.Location = new System.Drawing.Point(12, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(101, 46);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Basket ID";
            // 
            // BasketIdTB
            // 
            this.BasketIdTB.Location = new System.Drawing.Point(6, 19);
            this.BasketIdTB.Name = "BasketIdTB";
            this.BasketIdTB.Size = new System.Drawing.Size(73, 20);
            this.BasketIdTB.TabIndex = 0;
            this.BasketIdTB.TextChanged += new System.EventHandler(this.BasketIdTB_TextChanged);
            this.BasketIdTB.MouseEnter += new System.EventHandler(this.BasketIdTB_MouseEnter);
            this.BasketIdTB.MouseLeave += new System.EventHandler(this.BasketIdTB_MouseLeave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ProtocolLab);
            this.groupBox2.Location = new System.Drawing.Point(231, 15);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(133, 46);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Protocol";
            // 
            // ProtocolLab
            // 
            this.ProtocolLab.AutoSize = true;
            this.ProtocolLab.Location = new System.Drawing.Point(6, 23);
            this.ProtocolLab.Name = "ProtocolLab";
            this.ProtocolLab.Size = new System.Drawing.Size(16, 13);
            this.ProtocolLab.TabIndex = 0;
            this.ProtocolLab.Text = "   ";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.DevicesCB);
            this.groupBox3.Location = new System.Drawing.Point(119, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(106, 46);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Device";
            // 
            // DevicesCB
            // 
            this.DevicesCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DevicesCB.FormattingEnabled = true;
            this.DevicesCB.Location = new System.Drawing.Point(6, 19);
            this.DevicesCB.Name = "DevicesCB";
            this.DevicesCB.Size = new System.Drawing.Size(94, 21);
            this.DevicesCB.TabIndex = 0;
            this.DevicesCB.SelectedIndexChanged += new System.EventHandler(this.DevicesCB_SelectedIndexChanged);
            this.DevicesCB.MouseEnter += new System.EventHandler(this.DevicesCB_MouseEnter);
            this.DevicesCB.MouseLeave += new System.EventHandler(this.DevicesCB_MouseLeave);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.AddAllBut);
            this.groupBox4.Controls.Add(this.AvailItemsLB);
            this.groupBox4.Controls.Add(this.AddBut);
            this.groupBox4.Location = new System.Drawing.Point(12, 67);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(160, 332);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Available Items";
            // 
            // AvailItemsLB
            // 
            this.AvailItemsLB.FormattingEnabled = true;
            this.AvailItemsLB.Location = new System.Drawing.Point(6, 19);
            this.AvailItemsLB.Name = "AvailItemsLB";
            this.AvailItemsLB.Size = new System.Drawing.Size(60, 303);
            this.AvailItemsLB.TabIndex = 0;
            this.AvailItemsLB.MouseEnter += new System.EventHandler(this.AvailItemsLB_MouseEnter);
            this.AvailItemsLB.MouseLeave += new System.EventHandler(this.AvailItemsLB_MouseLeave);
            // 
            // AddBut
            // 
            this.AddBut.Location = new System.Drawing.Point(72, 19);
            this.AddBut.Name = "AddBut";
            this.AddBut.Size = new System.Drawing.Size(80, 23);
            this.AddBut.TabIndex = 2;
            this.AddBut.Text = "Add";
            this.AddBut.UseVisualStyleBackColor = true;
            this.AddBut.Click += new System.EventHandler(this.AddBut_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ErrorTipLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 436);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(377, 22);
            this.statusStrip1.TabIndex = 4;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // ErrorTipLabel
            // 
            this.ErrorTipLabel.Name = "ErrorTipLabel";
            this.ErrorTipLabel.Size = new System.Drawing.Size(16, 17);
            this.ErrorTipLabel.Text = "   ";
            // 
            // BasketItemsLB
            // 
            this.BasketItemsLB.FormattingEnabled = true;
            this.BasketItemsLB.Location = new System.Drawing.Point(6, 19);
            this.BasketItemsLB.Name = "BasketItemsLB";
            this.BasketItemsLB.Size = new System.Drawing.Size(60, 303);
            this.BasketItemsLB.TabIndex = 0;
            this.BasketItemsLB.SelectedIndexChanged += new System.EventHandler(this.BasketItemsLB_SelectedIndexChanged);
            this.BasketItemsLB.MouseEnter += new System.EventHandler(this.BasketItemsLB_MouseEnter);
            this.BasketItemsLB.MouseLeave += new System.EventHandler(this.BasketItemsLB_MouseLeave);
            // 
            // RemoveBut
            // 
            this.RemoveBut.Location = new System.Drawing.Point(72, 77);
            this.RemoveBut.Name = "RemoveBut";
            this.RemoveBut.Size = new System.Drawing.Size(107, 23);
            this.RemoveBut.TabIndex = 3;
            this.RemoveBut.Text = "Remove";
            this.RemoveBut.UseVisualStyleBackColor = true;
            this.RemoveBut.Click += new System.EventHandler(this.RemoveBut_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox8);
            this.groupBox5.Controls.Add(this.groupBox7);
            this.groupBox5.Controls.Add(this.groupBox6);
            this.groupBox5.Controls.Add(this.MoveDownBut);
            this.groupBox5.Controls.Add(this.MoveUpBut);
            this.groupBox5.Controls.Add(this.RemoveBut);
            this.groupBox5.Controls.Add(this.BasketItemsLB);
            this.groupBox5.Location = new System.Drawing.Point(178, 67);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(186, 332);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Items In Basket";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.InfoBTB);
            this.groupBox8.Location = new System.Drawing.Point(72, 215);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(107, 45);
            this.groupBox8.TabIndex = 6;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Info B (hex)";
            // 
            // InfoBTB
            // 
            this.InfoBTB.Location = new System.Drawing.Point(6, 19);
            this.InfoBTB.Name = "InfoBTB";
            this.InfoBTB.Size = new System.Drawing.Size(79, 20);
            this.InfoBTB.TabIndex = 0;
            this.InfoBTB.TextChanged += new System.EventHandler(this.InfoBTB_TextChanged);
            this.InfoBTB.MouseEnter += new System.EventHandler(this.InfoBTB_MouseEnter);
            this.InfoBTB.MouseLeave += new System.EventHandler(this.InfoBTB_MouseLeave);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.InfoATB);
            this.groupBox7.Location = new System.Drawing.Point(72, 163);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(107, 46);
            this.groupBox7.TabIndex = 5;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Info A (hex)";
            // 
            // InfoATB
            // 
            this.InfoATB.Location = new System.Drawing.Point(6, 20);
            this.InfoATB.Name = "InfoATB";
            this.InfoATB.Size = new System.Drawing.Size(79, 20);
            this.InfoATB.TabIndex = 0;
            this.InfoATB.TextChanged += new System.EventHandler(this.InfoATB_TextChanged);
            this.InfoATB.MouseEnter += new System.EventHandler(this.InfoATB_MouseEnter);
            this.InfoATB.MouseLeave += new System.EventHandler(this.InfoATB_MouseLeave);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.LocationTB);
            this.groupBox6.Location = new System.Drawing.Point(72, 117);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(107, 40);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Location";
            // 
            // LocationTB
            // 
            this.LocationTB.Location = new System.Drawing.Point(6, 14);
            this.LocationTB.Name = "LocationTB";
            this.LocationTB.Size = new System.Drawing.Size(79, 20);
            this.LocationTB.TabIndex = 0;
            this.LocationTB.TextChanged += new System.EventHandler(this.LocationTB_TextChanged);
            this.LocationTB.MouseEnter += new System.EventHandler(this.LocationTB_MouseEnter);
            this.LocationTB.MouseLeave += new System.EventHandler(this.LocationTB_MouseLeave);
            // 
            // MoveDownBut
            // 
            this.MoveDownBut.Location = new System.Drawing.Point(72, 48);
            this.MoveDownBut.Name = "MoveDownBut";
            this.MoveDownBut.Size = new System.Drawing.Size(107, 23);
            this.MoveDownBut.TabIndex = 2;
            this.MoveDownBut.Text = "Move Down";
            this.MoveDownBut.UseVisualStyleBackColor = true;
            this.MoveDownBut.Click += new System.EventHandler(this.MoveDownBut_Click);
            // 
            // MoveUpBut
            // 
            this.MoveUpBut.Location = new System.Drawing.Point(72, 19);
            this.MoveUpBut.Name = "MoveUpBut";
            this.MoveUpBut.Size = new System.Drawing.Size(107, 23);
            this.MoveUpBut.TabIndex = 1;
            this.MoveUpBut.Text = "Move Up";
            this.MoveUpBut.UseVisualStyleBackColor = true;
            this.MoveUpBut.Click += new System.EventHandler(this.MoveUpBut_Click);
            // 
            // CommitBut
            // 
            this.CommitBut.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.CommitBut.Location = new System.Drawing.Point(291, 405);
            this.CommitBut.Name = "CommitBut";
            this.CommitBut.Size = new System.Drawing.Size(73, 23);
            this.CommitBut.TabIndex = 8;
            this.CommitBut.Text = "Commit";
            this.CommitBut.UseVisualStyleBackColor = true;
            this.CommitBut.Click += new System.EventHandler(this.CommitBut_Click);
            // 
            // CancelBut
            // 
            this.CancelBut.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelBut.Location = new System.Drawing.Point(212, 405);
            this.CancelBut.Name = "CancelBut";
            this.CancelBut.Size = new System.Drawing.Size(73, 23);
            this.CancelBut.TabIndex = 7;
            this.CancelBut.Text = "Cancel";
            this.CancelBut.UseVisualStyleBackColor = true;
            this.CancelBut.Click += new System.EventHandler(this.CancelBut_Click);
            // 
            // AddAllBut
            // 
            this.AddAllBut.Location = new System.Drawing.Point(72, 48);
            this.AddAllBut.Name = "AddAllBut";
            this.AddAllBut.Size = new System.Drawing.Size(80, 23);
            this.AddAllBut.TabIndex = 3;
            this.AddAllBut.Text = "Add All";
            this.AddAllBut.UseVisualStyleBackColor = true;
            this.AddAllBut.Click += new System.EventHandler(this.AddAllBut_Click);
            // 
            // BasketForm
            // 
            this.AcceptButton = this.CommitBut;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CancelBut;
            this.ClientSize = new System.Drawing.Size(377, 458);
            this.ControlBox = false;
            this.Controls.Add(this.CancelBut);
            this.Controls.Add(this.CommitBut);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BasketForm";
            this.ShowInTaskbar = false;
            this.Text = "BasketForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BasketForm_FormClosing);
            this.Load += new System.EventHandler(this.BasketForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        
        /*
         * Data for the the GUI form 
         */
        private IContainer components = null;
        private GroupBox groupBox1;
        private TextBox BasketIdTB;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel ErrorTipLabel;
        private ComboBox DevicesCB;
        private ListBox AvailItemsLB;
        private Button RemoveBut;
        private Button AddBut;
        private ListBox BasketItemsLB;
        private GroupBox groupBox5;
        private Button CommitBut;
        private Button CancelBut;
        private Label ProtocolLab;
        private Button MoveDownBut;
        private Button MoveUpBut;
        private TextBox InfoBTB;
        private TextBox InfoATB;
        private TextBox LocationTB;
        private GroupBox groupBox6;
        private GroupBox groupBox8;
        private GroupBox groupBox7;
        private Button AddAllBut;
        /// <summary>
        /// These four are created in InitErrorProviders, not in InitializeComponent.
        /// </summary>
        private ErrorProvider BasketIdEP;
        private ErrorProvider LocationEP;
        private ErrorProvider InfoAep;
        private ErrorProvider InfoBep;
    } // END Class declaration BasketForm
} // END namespace
