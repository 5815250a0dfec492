// TEMPORARY SCAFFOLD: lets the rest of the program compile until the real class is written. Delete this file when you write the real one.
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IoConfigurationUtil
{
    public class PLINKitemForm : Form
    {
        public PLINKitem item;
        public PLINKitemForm(DialogMode mode, PLINKitem item, MainForm mainForm) { throw new NotImplementedException(); }
    }
}
