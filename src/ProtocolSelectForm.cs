using System;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Asks for the protocol of a device, item or basket. The caller takes any result but Cancel
    /// as a choice, so OK is offered only once a protocol is picked.
    /// </summary>
    public partial class ProtocolSelectForm : Form
    {
        /// <summary>
        /// This public field holds the chosen protocol once the dialog returns OK.
        /// </summary>
        public ProtocolType protocol;

        public ProtocolSelectForm(ObjectType objType, MainForm owner)
        {
            InitializeComponent();

            Text = "Select " + owner.GetObjectTypeString(objType) + " Protocol";

            // The list index is the ProtocolType value, as with the trees' root nodes.
            foreach (ProtocolType type in Enum.GetValues(typeof(ProtocolType)))
            {
                ProtocolCB.Items.Add(owner.GetProtocolString(type));
            }
        }

        private void ProtocolCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            OkBut.Enabled = (ProtocolCB.SelectedIndex >= 0);
        }

        private void OkBut_Click(object sender, EventArgs e)
        {
            if (ProtocolCB.SelectedIndex < 0)
            {
                return;     // no protocol picked yet
            }
            protocol = (ProtocolType)ProtocolCB.SelectedIndex;
            DialogResult = DialogResult.OK;
        }
    }
}
