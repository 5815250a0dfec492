using System;
using System.Drawing;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Asks for the ID of a duplicated device, item or basket. The caller uses newID unchecked on
    /// any result but Cancel, so OK is offered only for a decimal UInt32 that no object of this
    /// protocol and type uses yet.
    /// </summary>
    public partial class NewIDselectForm : Form
    {
        /// <summary>
        /// This public field holds the new ID once the dialog returns OK.
        /// </summary>
        public uint newID;

        private MainForm mainForm;
        private ProtocolType protocol;
        private ObjectType objType;
        private bool newIDok;

        // TextBox colors
        Color TBerrorColor = Color.Tomato;
        Color TBokColor = Color.White;

        public NewIDselectForm(ProtocolType protocol, ObjectType objType, MainForm owner)
        {
            InitializeComponent();

            this.mainForm = owner;
            this.protocol = protocol;
            this.objType = objType;

            Text = "Duplicate " + owner.GetProtocolString(protocol) + " " + owner.GetObjectTypeString(objType);
            NewIdLabel.Text = "New " + owner.GetObjectTypeString(objType) + " ID";
            newIDok = false;
        }

        /// <summary>
        /// Returns whether an object of this form's protocol and type already has the ID.
        /// </summary>
        private bool isIDinUse(uint id)
        {
            switch (objType)
            {
                case ObjectType.Device:
                    switch (protocol)
                    {
                        case ProtocolType.Profibus: return mainForm.findPBdevice(id) >= 0;
                        case ProtocolType.Profinet: return mainForm.findPNdevice(id) >= 0;
                        case ProtocolType.EtherNetIP: return mainForm.findEIPdevice(id) >= 0;
                        case ProtocolType.ModbusTCP: return mainForm.findMBdevice(id) >= 0;
                        case ProtocolType.EtherCAT: return mainForm.findECATdevice(id) >= 0;
                        case ProtocolType.POWERLINK: return mainForm.findPLINKdevice(id) >= 0;
                    }
                    break;
                case ObjectType.Item:
                    switch (protocol)
                    {
                        case ProtocolType.Profibus: return mainForm.findPBitem(id) >= 0;
                        case ProtocolType.Profinet: return mainForm.findPNitem(id) >= 0;
                        case ProtocolType.EtherNetIP: return mainForm.findEIPitem(id) >= 0;
                        case ProtocolType.ModbusTCP: return mainForm.findMBitem(id) >= 0;
                        case ProtocolType.EtherCAT: return mainForm.findECATitem(id) >= 0;
                        case ProtocolType.POWERLINK: return mainForm.findPLINKitem(id) >= 0;
                    }
                    break;
                case ObjectType.Basket:
                    switch (protocol)
                    {
                        case ProtocolType.Profibus: return mainForm.findPBbasket(id) >= 0;
                        case ProtocolType.Profinet: return mainForm.findPNbasket(id) >= 0;
                        case ProtocolType.EtherNetIP: return mainForm.findEIPbasket(id) >= 0;
                        case ProtocolType.ModbusTCP: return mainForm.findMBbasket(id) >= 0;
                        case ProtocolType.EtherCAT: return mainForm.findECATbasket(id) >= 0;
                        case ProtocolType.POWERLINK: return mainForm.findPLINKbasket(id) >= 0;
                    }
                    break;
            }
            return false;
        }

        private void NewIdTB_TextChanged(object sender, EventArgs e)
        {
            if (NewIdTB.Text == string.Empty)
            {
                setIDerror("An ID must be specified.");
                return;    // no ID - error
            }

            if (!UInt32.TryParse(NewIdTB.Text, out newID))
            {
                setIDerror("Invalid ID");
                return;    // ID string not a valid decimal number
            }

            if (isIDinUse(newID))
            {
                setIDerror("This ID is already in use.");
                return;    // ID exists in the database already
            }

            NewIdTB.BackColor = TBokColor;
            ErrorTipLabel.Text = string.Empty;
            newIDok = true;
            OkBut.Enabled = true;
        }

        private void setIDerror(string message)
        {
            NewIdTB.BackColor = TBerrorColor;
            ErrorTipLabel.Text = message;
            newIDok = false;
            OkBut.Enabled = false;
        }

        private void OkBut_Click(object sender, EventArgs e)
        {
            if (!newIDok)
            {
                return;     // no usable ID entered yet
            }
            DialogResult = DialogResult.OK;
        }
    }
}
