#region Using directives

using System;
using System.Windows.Forms;

#endregion


namespace IoConfigurationUtil
{
    public partial class AboutForm : Form
    {
        public AboutForm(Int32 permsFileErrorCode)
        {
            InitializeComponent();

            TitleLabel.Text += " (" + MainForm.TOOL_VERSION + ")";
            BinaryFileVersionLab.Text += MainForm.CONFIG_FILE_VERSION.ToString();

            // Zero leaves the label blank; only a nonzero code replaces it with that number.
            if (permsFileErrorCode != 0)
            {
                ObjExtsErrorCodeLab.Text = permsFileErrorCode.ToString();
            }
        }

        private void OkBut_Click(Object sender, EventArgs e)
        {
            Close();
        }
    }
}
