// TEMPORARY SCAFFOLD: lets the rest of the program compile until the real class is written. Delete this file when you write the real one.
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IoConfigurationUtil
{
    public class ProtocolSelectForm : Form
    {
        public ProtocolType protocol;
        public ProtocolSelectForm(ObjectType objType, MainForm owner) { throw new NotImplementedException(); }
    }
    public class NewIDselectForm : Form
    {
        public uint newID;
        public NewIDselectForm(ProtocolType protocol, ObjectType objType, MainForm owner) { throw new NotImplementedException(); }
    }
}
