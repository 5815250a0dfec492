// TEMPORARY SCAFFOLD: lets the rest of the program compile until the real class is written. Delete this file when you write the real one.
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
namespace IoConfigurationUtil
{
    public class SemiECATProfileUC : UserControl
    {
        internal ECATitemForm parentItemForm;
        internal TextBox ArrLenTB, ItemIdTB, ItemInfoTB, ObjectIndexTB, ObjectNameTB, SubindexNameTB;
        internal NumericUpDown ModuleNumNUD, SubindexNUD;
        internal ComboBox ObjectDatatypeCB, ObjectGroupCB, ProfileNameCB, SubindexDatatypeCB;
        internal bool isDatatypeVariable, itemIDok, itemInfoOK, objNameOK, objectIndexOK, subindexArrLenOK, subindexDatatypeOK, subindexObjNameOK;
        internal int GetObjectGroupIndex() { throw new NotImplementedException(); }
        internal void SetTotalObjectSize(string s) { throw new NotImplementedException(); }
        internal void SetAccessFlagValue(ushort v) { throw new NotImplementedException(); }
        internal void SelectionChangeCommittedHandler(object sender, EventArgs e) { throw new NotImplementedException(); }
    }
}
