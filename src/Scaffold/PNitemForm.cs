// TEMPORARY SCAFFOLD: lets the rest of the program compile until the real class is written. Delete this file when you write the real one.
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IoConfigurationUtil
{
    public class PNitemForm : Form
    {
        public PNitemCyclic CyclicItem; public PNitemAcyclic AcyclicItem;
        internal ComboBox ItemTypeCB; internal MainForm mainForm; internal ToolStripStatusLabel ErrorTipLabel;
        public PNitemForm(DialogMode mode, PNitem.ItemType show, PNitemCyclic c, PNitemAcyclic a, MainForm mainForm) { throw new NotImplementedException(); }
    }
}
