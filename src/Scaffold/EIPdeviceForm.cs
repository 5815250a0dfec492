// TEMPORARY SCAFFOLD: lets the rest of the program compile until the real class is written. Delete this file when you write the real one.
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IoConfigurationUtil
{
    public class EIPdeviceForm : Form
    {
        public EIPdevice dev;
        public EIPdeviceForm(DialogMode mode, EIPdevice device, MainForm mainForm) { throw new NotImplementedException(); }
    }
}
