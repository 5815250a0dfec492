// TEMPORARY SCAFFOLD: lets the rest of the program compile until the real class is written. Delete this file when you write the real one.
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IoConfigurationUtil
{
    public partial class MainForm
    {
        private void createECATinternalItems(int devIndex, List<uint> ecatItemIDs) { throw new NotImplementedException(); }
    }
}
