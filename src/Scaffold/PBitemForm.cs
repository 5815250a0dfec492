// TEMPORARY SCAFFOLD: lets the rest of the program compile until the real class is written. Delete this file when you write the real one.
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IoConfigurationUtil
{
    public class PBitemForm : Form
    {
        public PBitemCyclic CyclicItem; public PBitemAcyclic AcyclicItem; public PBitemSerial SerialItem; public PBitemAlarm AlarmItem;
        internal ComboBox ItemTypeCB; internal MainForm mainForm; internal ToolStripStatusLabel ErrorTipLabel;
        public PBitemForm(DialogMode mode, PBitem.ItemType show, PBitemCyclic c, PBitemAcyclic a, PBitemSerial s, PBitemAlarm al, MainForm mainForm) { throw new NotImplementedException(); }
    }
}
