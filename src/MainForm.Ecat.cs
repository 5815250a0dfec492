using System.Collections.Generic;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds db.internalECATitems with the objects that the template generates for the
        /// exported device at devIndex: the mandatory objects of each module's profile, filled from
        /// the device's profile configuration (createProfileObjectsFromTemplate with
        /// AddTo.Basket). The caller copies the list after each device. Objects whose ID is among
        /// ecatItemIDs are already exported as items, so they are left out and no ID is written
        /// twice.
        /// </summary>
        private void createECATinternalItems(int devIndex, List<uint> ecatItemIDs)
        {
            db.internalECATitems.Clear();
            createProfileObjectsFromTemplate(devIndex, AddTo.Basket);
            db.internalECATitems.RemoveAll(item => ecatItemIDs.Contains(item.itemID));
        }
    }
}
