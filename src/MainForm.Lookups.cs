/*
 * Provides lookup, listing, default-retrieval and sorting helpers over the shared Database in db
 * for four device families: MB, PB, PLINK and PN. Each family repeats one pattern: find methods
 * scan a list and return an index or -1, basket scans collect the indexes of baskets that
 * reference a device or item, ID getters return string arrays in list order, and sort methods
 * reorder the lists in place by ID. Because the find methods return positions, an index taken
 * before a sort, add or remove can point at a different entry afterwards. The PB and PN item lists
 * hold several concrete item types, so their lookups branch on the exact runtime type. Enums for
 * form modes, button actions, database version status and duplicate handling, plus a small Node
 * class, are also declared here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Every method in this file reads db and its lists without a null check, so db must be
        /// assigned before any of them is called, or a NullReferenceException follows.
        /// </summary>
        public Database db;

        // use these methods from tab calls
        #region public methods

        #region Modbus
        public int findMBdevice(uint targetID)
        {
            // Linear scan in list order that returns the first matching index. If two devices
            // share an ID, only the earlier one is ever found. An empty list skips the loop and
            // falls through to -1.
            for (int d = 0; d < db.MBdevices.Count; d++)
            {
                if (db.MBdevices[d].deviceID == targetID)
                {
                    // Device on the list
                    return d;
                }
            }
            // -1 means not found, so callers must test for it before using the result as a list
            // index.
            return -1;
        }

        public int findMBitem(uint targetID)
        {
            // Same first-match scan as findMBdevice, but over the item list and matching on
            // itemID.
            for (int m = 0; m < db.MBitems.Count; m++)
            {
                if (db.MBitems[m].itemID == targetID)
                {
                    // Item on the list
                    return m;
                }
            }
            return -1;
        }

        public int findMBbasket(uint targetID)
        {
            // Matches on basketID. This is the basket's own identity, not the device it
            // references.
            for (int c = 0; c < db.MBbaskets.Count; c++)
            {
                if (db.MBbaskets[c].basketID == targetID)
                {
                    // Basket on the list
                    return c;
                }
            }
            return -1;
        }
        #endregion Modbus
        #region private methods

        #region Modbus
        /// <summary>
        /// Returns the index of every basket whose deviceID equals targetID, so one device can
        /// appear in several baskets. For example, baskets with deviceIDs [5, 7, 5] and target 5
        /// give [0, 2] and true. The out list is always new and is empty when nothing matches.
        /// </summary>
        private bool findMBdeviceInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            foundInBaskets = new List<int>();

            for (int c = 0; c < db.MBbaskets.Count; c++)
            {
                if (db.MBbaskets[c].deviceID == targetID)
                {
                    foundInBaskets.Add(c);
                }
            }

            // The return value is simply whether the list is non-empty. Callers can rely on it
            // matching foundInBaskets.Count > 0.
            if (foundInBaskets.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Collects the indexes of baskets whose item list contains an item with targetID. Baskets
        /// are visited in list order, so the result is ascending.
        /// </summary>
        private bool findMBitemInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            foundInBaskets = new List<int>();

            for (int c = 0; c < db.MBbaskets.Count; c++)
            {
                for (int i = 0; i < db.MBbaskets[c].items.Count; i++)
                {
                    if (db.MBbaskets[c].items[i].itemID == targetID)
                    {
                        foundInBaskets.Add(c);
                        // Stops scanning this basket after the first hit, so each basket index is
                        // added at most once. For example, basket 0 with items [3, 3] and basket 1
                        // with [4] give [0] for target 3, not [0, 0].
                        break;
                    }
                }
            }

            if (foundInBaskets.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion Modbus
        #endregion private methods

        // IO editor and Modbus:
        public MBdevice getDefaultMBdevice()
        {
            // Hands back the default device held in db as is. Nothing is built or looked up here.
            return db.defMBdev;
        }
        public MBitem getDefaultMBitem()
        {
            return db.defMBitem;
        }

        public string[] getMBdeviceIDs()
        {
            // The array is sized to the current count, and element i holds the ID of list entry i.
            // A position in this array therefore matches the index findMBdevice would return for
            // that ID, as long as the list is unchanged. An empty list gives an empty array.
            string[] devIDs = new string[db.MBdevices.Count];
            for (int i = 0; i < db.MBdevices.Count; i++)
            {
                devIDs[i] = db.MBdevices[i].deviceID.ToString();
            }
            return devIDs;
        }

        public string[] getMBitemIDs()
        {
            // Same as getMBdeviceIDs, but for items. IDs are written as plain decimal text.
            string[] itemIDs = new string[db.MBitems.Count];
            for (int i = 0; i < db.MBitems.Count; i++)
            {
                itemIDs[i] = db.MBitems[i].itemID.ToString();
            }
            return itemIDs;
        }

        #region private methods
        void sortMBdevices()
        {
            #region LIN
            // List.Sort is not stable, so entries with equal IDs may swap places. Any index saved
            // from a find method before this call can point to a different entry afterwards.
            db.MBdevices.Sort(delegate (MBdevice dev1, MBdevice dev2)
            {
                // Ascending numeric order on the unsigned IDs. For example, IDs 10, 2, 7 become 2,
                // 7, 10.
                return dev1.deviceID.CompareTo(dev2.deviceID);
            });
            #endregion
        }

        void sortMBitems()
        {
            #region LIN
            // Orders items ascending by itemID, with the same instability and index caveat as
            // sortMBdevices.
            db.MBitems.Sort(delegate (MBitem item1, MBitem item2)
            {
                return item1.itemID.CompareTo(item2.itemID);
            });
            #endregion
        }

        void sortMBbaskets()
        {
            #region LIN
            // Orders baskets ascending by basketID, which changes the indexes that the basket scan
            // methods report.
            db.MBbaskets.Sort(delegate (Basket basket1, Basket basket2)
            {
                return basket1.basketID.CompareTo(basket2.basketID);
            });
            #endregion
        }
        #endregion private methods

        // IO editor and Profibus:
        #region public methods
        // find device index
        public int findPBdevice(uint targetID)
        {
            // First-match linear scan over the PB devices, returning -1 when there is none.
            for (int d = 0; d < db.PBdevices.Count; d++)
            {
                if (db.PBdevices[d].deviceID == targetID)
                {
                    // Device on the list
                    return d;
                }
            }
            return -1;
        }

        // find item index
        public int findPBitem(uint targetID)
        {
            for (int p = 0; p < db.PBitems.Count; p++)
            {
                // The check compares exact runtime types, so an item whose type is not one of the
                // four listed here is passed over without matching. Each branch casts to read
                // itemID, because the list's element type is used only through these casts.
                if (db.PBitems[p].GetType() == typeof(PBitemCyclic))
                {
                    if (((PBitemCyclic)db.PBitems[p]).itemID == targetID)
                    {
                        return p;
                    }
                }
                else if (db.PBitems[p].GetType() == typeof(PBitemAcyclic))
                {
                    if (((PBitemAcyclic)db.PBitems[p]).itemID == targetID)
                    {
                        return p;
                    }
                }
                else if (db.PBitems[p].GetType() == typeof(PBitemSerial))
                {
                    if (((PBitemSerial)db.PBitems[p]).itemID == targetID)
                    {
                        return p;
                    }
                }
                else if (db.PBitems[p].GetType() == typeof(PBitemAlarm))
                {
                    if (((PBitemAlarm)db.PBitems[p]).itemID == targetID)
                    {
                        return p;
                    }
                }
            }
            // Reached when no item of a recognised type has targetID, including when the list is
            // empty.
            return -1;
        }

        // find basket index
        public int findPBbasket(uint targetID)
        {
            // Matches on basketID among the PB baskets.
            for (int b = 0; b < db.PBbaskets.Count; b++)
            {
                if (db.PBbaskets[b].basketID == targetID)
                {
                    // Basket on the list
                    return b;
                }
            }
            return -1;
        }
        #endregion
        #region private methods
        // find device in basket
        private bool findPBdeviceInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            // Collects every PB basket index whose deviceID equals targetID. The list is empty and
            // the result false when there is no match.
            foundInBaskets = new List<int>();

            for (int b = 0; b < db.PBbaskets.Count; b++)
            {
                if (db.PBbaskets[b].deviceID == targetID)
                {
                    foundInBaskets.Add(b);
                }
            }

            if (foundInBaskets.Count > 0)
            {
                return true;
            }

            return false;
        }

        //  find item in basket
        private bool findPBitemInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            // Reads itemID directly from basket items without type branching, unlike findPBitem on
            // db.PBitems.
            foundInBaskets = new List<int>();

            for (int b = 0; b < db.PBbaskets.Count; b++)
            {
                for (int i = 0; i < db.PBbaskets[b].items.Count; i++)
                {
                    if (db.PBbaskets[b].items[i].itemID == targetID)
                    {
                        foundInBaskets.Add(b);
                        // Records each basket at most once, even if it contains targetID several
                        // times.
                        break;
                    }
                }
            }

            if (foundInBaskets.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion
        // get default device and item
        public PBdevice getDefaultPBdevice()
        {
            return db.defPBdev;
        }
        /// <summary>
        /// Fills all four out parameters at once with the stored default for each item kind. The
        /// caller takes the one matching the kind it needs.
        /// </summary>
        public void getDefaultPBitem(out PBitemCyclic cycItem, out PBitemAcyclic acycItem, out PBitemSerial serItem, out PBitemAlarm alaItem)
        {
            cycItem = db.defCycPBitem;
            acycItem = db.defAcycPBitem;
            serItem = db.defSerPBitem;
            alaItem = db.defAlaPBitem;
        }

        public string[] getPBdeviceIDs()
        {
            string[] devIDs = new string[db.PBdevices.Count];
            for (int i = 0; i < db.PBdevices.Count; i++)
            {
                devIDs[i] = db.PBdevices[i].deviceID.ToString();
            }
            return devIDs;
        }

        public string[] getPBitemIDs()
        {
            // Element i holds the ID of PBitems[i], found by exact-type branching as in
            // findPBitem.
            string[] itemIDs = new string[db.PBitems.Count];
            for (int i = 0; i < db.PBitems.Count; i++)
            {
                if (db.PBitems[i].GetType() == typeof(PBitemCyclic))
                {
                    itemIDs[i] = ((PBitemCyclic)db.PBitems[i]).itemID.ToString();
                }
                else if (db.PBitems[i].GetType() == typeof(PBitemAcyclic))
                {
                    itemIDs[i] = ((PBitemAcyclic)db.PBitems[i]).itemID.ToString();
                }
                else if (db.PBitems[i].GetType() == typeof(PBitemSerial))
                {
                    itemIDs[i] = ((PBitemSerial)db.PBitems[i]).itemID.ToString();
                }
                else if (db.PBitems[i].GetType() == typeof(PBitemAlarm))
                {
                    itemIDs[i] = ((PBitemAlarm)db.PBitems[i]).itemID.ToString();
                }
                else
                    throw new ArgumentException("Unknown Profibus item type.");
            }
            return itemIDs;
        }

        #region private methods
        // sort devices
        void sortPBdevices()
        {
            #region LIN
            db.PBdevices.Sort(delegate (PBdevice dev1, PBdevice dev2)
            {
                return dev1.deviceID.CompareTo(dev2.deviceID);
            });
            #endregion
        }

        // sort items
        void sortPBitems()
        {
            #region LIN
            // The order comes from PBitem's own CompareTo rather than from an ID field read here.
            db.PBitems.Sort(delegate (PBitem item1, PBitem item2)
            {
                return item1.CompareTo(item2);
            });
            #endregion
        }

        // sort baskets
        void sortPBbaskets()
        {
            #region LIN
            db.PBbaskets.Sort(delegate (Basket basket1, Basket basket2)
            {
                return basket1.basketID.CompareTo(basket2.basketID);
            });
            #endregion
        }
        #endregion
        #region public methods
        public int findPLINKdevice(uint targetID)
        {
            // First-match scan over PLINK devices, returning the index or -1.
            for (int d = 0; d < db.PLINKdevices.Count; d++)
            {
                if (db.PLINKdevices[d].deviceID == targetID)
                {
                    // Device on the list
                    return d;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns the matching device object itself rather than its index. The result therefore
        /// still identifies the same device after the list is sorted. It returns null, not -1, when
        /// nothing matches.
        /// </summary>
        public PLINKdevice getPLINKdeviceRefByID(uint targetID)
        {
            foreach(PLINKdevice d in db.PLINKdevices)
            {
                if (d.deviceID == targetID)
                {
                    // Device on the list
                    return d;
                }
            }

            return null;
        }

        public int findPLINKitem(uint targetID)
        {
            for (int p = 0; p < db.PLINKitems.Count; p++)
            {
                // First-match scan over PLINK items by itemID.
                if (db.PLINKitems[p].itemID == targetID)
                {
                    // Item on the list
                    return p;
                }
            }
            return -1;
        }

        public int findPLINKbasket(uint targetID)
        {
            for (int b = 0; b < db.PLINKbaskets.Count; b++)
            {
                // Matches on the PLINK basket's own basketID.
                if (db.PLINKbaskets[b].basketID == targetID)
                {
                    // Basket on the list
                    return b;
                }
            }
            return -1;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Gathers every PLINK basket index referencing targetID as its device. An empty result
        /// means false.
        /// </summary>
        private bool findPLINKdeviceInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            foundInBaskets = new List<int>();

            for (int b = 0; b < db.PLINKbaskets.Count; b++)
            {
                if (db.PLINKbaskets[b].deviceID == targetID)
                {
                    foundInBaskets.Add(b);
                }
            }

            if (foundInBaskets.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gathers PLINK baskets whose item list contains targetID, in ascending index order.
        /// </summary>
        private bool findPLINKitemInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            foundInBaskets = new List<int>();

            for (int b = 0; b < db.PLINKbaskets.Count; b++)
            {
                for (int i = 0; i < db.PLINKbaskets[b].items.Count; i++)
                {
                    if (db.PLINKbaskets[b].items[i].itemID == targetID)
                    {
                        foundInBaskets.Add(b);
                        // Prevents the same basket index from being added twice when it holds the
                        // item more than once.
                        break;
                    }
                }
            }

            if (foundInBaskets.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion
        #region public methods
        public PLINKdevice getDefaultPLINKdevice()
        {
            // Returns the PLINK default device held in db.
            return db.defPLINKdev;
        }
        public PLINKitem getDefaultPLINKitem()
        {
            return db.defPLINKitem;
        }

        public string[] getPLINKdeviceIDs()
        {
            // Index-aligned with db.PLINKdevices, so position i corresponds to findPLINKdevice's
            // result for that ID.
            string[] devIDs = new string[db.PLINKdevices.Count];
            for (int i = 0; i < db.PLINKdevices.Count; i++)
            {
                devIDs[i] = db.PLINKdevices[i].deviceID.ToString();
            }
            return devIDs;
        }

        public string[] getPLINKitemIDs()
        {
            // Same as getPLINKdeviceIDs, but for items.
            string[] itemIDs = new string[db.PLINKitems.Count];
            for (int i = 0; i < db.PLINKitems.Count; i++)
            {
                itemIDs[i] = db.PLINKitems[i].itemID.ToString();
            }
            return itemIDs;
        }
        #endregion

        #region private methods
        void sortPLINKdevices()
        {
            // Unstable ascending sort by deviceID. Saved indexes become unreliable afterwards, but
            // references from getPLINKdeviceRefByID do not.
            db.PLINKdevices.Sort(delegate (PLINKdevice dev1, PLINKdevice dev2)
            {
                return dev1.deviceID.CompareTo(dev2.deviceID);
            });
        }

        void sortPLINKitems()
        {
            // Ascending by itemID.
            db.PLINKitems.Sort(delegate (PLINKitem item1, PLINKitem item2)
            {
                return item1.itemID.CompareTo(item2.itemID);
            });
        }

        void sortPLINKbaskets()
        {
            // Ascending by basketID.
            db.PLINKbaskets.Sort(delegate (Basket basket1, Basket basket2)
            {
                return basket1.basketID.CompareTo(basket2.basketID);
            });
        }
        #endregion

        #region public methods
        public int findPNdevice(uint targetID)
        {
            // First-match scan over PN devices, returning the index or -1.
            for (int d = 0; d < db.PNdevices.Count; d++)
            {
                if (db.PNdevices[d].deviceID == targetID)
                {
                    // Device on the list
                    return d;
                }
            }
            return -1;
        }

        public int findPNitem(uint targetID)
        {
            for (int p = 0; p < db.PNitems.Count; p++)
            {
                // Only the two exact types checked here can match. An item of any other type is
                // skipped, and the search may end in -1.
                if (db.PNitems[p].GetType() == typeof(PNitemCyclic))
                {
                    if (((PNitemCyclic)db.PNitems[p]).itemID == targetID)
                    {
                        return p;
                    }
                }
                else if (db.PNitems[p].GetType() == typeof(PNitemAcyclic))
                {
                    if (((PNitemAcyclic)db.PNitems[p]).itemID == targetID)
                    {
                        return p;
                    }
                }
            }
            return -1;
        }

        // find basket index
        public int findPNbasket(uint targetID)
        {
            // Matches on basketID among the PN baskets.
            for (int b = 0; b < db.PNbaskets.Count; b++)
            {
                if (db.PNbaskets[b].basketID == targetID)
                {
                    // basket on the list
                    return b;
                }
            }
            return -1;
        }
        #endregion
        #region private methods
        // find device in basket
        private bool findPNdeviceInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            // Collects all PN basket indexes whose deviceID equals targetID.
            foundInBaskets = new List<int>();

            for (int b = 0; b < db.PNbaskets.Count; b++)
            {
                if (db.PNbaskets[b].deviceID == targetID)
                {
                    foundInBaskets.Add(b);
                }
            }

            if (foundInBaskets.Count > 0)
            {
                return true;
            }

            return false;
        }

        //  find item in basket
        private bool findPNitemInBaskets(uint targetID, out List<int> foundInBaskets)
        {
            // Collects PN baskets containing targetID among their items, one entry per basket.
            foundInBaskets = new List<int>();

            for (int b = 0; b < db.PNbaskets.Count; b++)
            {
                for (int i = 0; i < db.PNbaskets[b].items.Count; i++)
                {
                    if (db.PNbaskets[b].items[i].itemID == targetID)
                    {
                        foundInBaskets.Add(b);
                        // Leaves this basket's inner loop after the first match, so the outer loop
                        // moves to the next basket.
                        break;
                    }
                }
            }

            if (foundInBaskets.Count > 0)
            {
                return true;
            }

            return false;
        }
        #endregion
        #region public methods
        // get default device and item
        public PNdevice getDefaultPNdevice()
        {
            // Returns the PN default device held in db.
            return db.defPNdev;
        }

        /// <summary>
        /// Returns both PN item defaults together. The caller uses the one for the item kind being
        /// created.
        /// </summary>
        public void getDefaultPNitem(out PNitemCyclic cycItem, out PNitemAcyclic acycItem)
        {
            cycItem = db.defCycPNitem;
            acycItem = db.defAcycPNitem;
        }

        public string[] getPNdeviceIDs()
        {
            string[] devIDs = new string[db.PNdevices.Count];
            for (int i = 0; i < db.PNdevices.Count; i++)
            {
                devIDs[i] = db.PNdevices[i].deviceID.ToString();
            }
            return devIDs;
        }

        public string[] getPNitemIDs()
        {
            // Position i holds the ID of PNitems[i], read through the matching exact-type cast.
            string[] itemIDs = new string[db.PNitems.Count];
            for (int i = 0; i < db.PNitems.Count; i++)
            {
                if (db.PNitems[i].GetType() == typeof(PNitemCyclic))
                {
                    itemIDs[i] = ((PNitemCyclic)db.PNitems[i]).itemID.ToString();
                }
                else if (db.PNitems[i].GetType() == typeof(PNitemAcyclic))
                {
                    itemIDs[i] = ((PNitemAcyclic)db.PNitems[i]).itemID.ToString();
                }
                else
                    throw new ArgumentException("Unknown Profinet item type.");
            }
            return itemIDs;
        }
        #endregion

        #region private methods
        // sort devices
        void sortPNdevices()
        {
            #region LIN
            // Unstable ascending sort by deviceID, which changes the indexes from findPNdevice.
            db.PNdevices.Sort(delegate (PNdevice dev1, PNdevice dev2)
            {
                return dev1.deviceID.CompareTo(dev2.deviceID);
            });
            #endregion
        }

        // sort items
        void sortPNitems()
        {
            #region LIN
            // The order is defined by PNitem's CompareTo, not by an ID compared here.
            db.PNitems.Sort(delegate (PNitem item1, PNitem item2)
            {
                return item1.CompareTo(item2);
            });
            #endregion
        }

        // sort baskets
        void sortPNbaskets()
        {
            #region LIN
            // Ascending by basketID.
            db.PNbaskets.Sort(delegate (Basket basket1, Basket basket2)
            {
                return basket1.basketID.CompareTo(basket2.basketID);
            });
            #endregion
        }
        #endregion
        #endregion public methods
        #region enums
        // Main form mode
        enum MainFormMode
        {
            /// <summary>
            /// Normal and Admin share the value 0, so at run time they are the same value and
            /// compare equal. ExportSelect is the only distinct second mode.
            /// </summary>
            Normal = 0,
            Admin = 0,
            ExportSelect = 1
        }

        // Add button actions
        enum AddButtonAction
        {
            /// <summary>
            /// Values run 0 to 2 in declaration order, with AddDevice as the default value of an
            /// unset field.
            /// </summary>
            AddDevice = 0,
            AddItem = 1,
            AddBasket = 2
        }

        // Export button actions
        enum ExportButtonAction
        {
            /// <summary>
            /// Four values, 0 to 3, with ExportBinary as the zero default.
            /// </summary>
            ExportBinary = 0,
            ExportLoad = 1,
            ExportELF = 2,
            ExportSREC = 3
        }

        // Database version
        enum DatabaseVersionStatus
        {
            /// <summary>
            /// Four states, with Earlier as 0, which is also what an unassigned field of this type
            /// holds.
            /// </summary>
            Earlier = 0,
            Current = 1,
            Later = 2,
            Error = 3
        }

        // duplicates error
        public enum DuplicateFightWinner
        {
            /// <summary>
            /// Database is 0, so a field of this type starts as Database unless it is set to
            /// ConfigFile.
            /// </summary>
            Database = 0,
            ConfigFile = 1
        }
        #endregion
        #region structs and classes

        // node
        public class Node
        {
            /// <summary>
            /// version is a byte, limited to 0 to 255, while ID and size are unsigned 32-bit
            /// values.
            /// </summary>
            public byte version;
            public uint ID;
            public uint size;

            /// <summary>
            /// Sets all three fields to zero, the same values the fields would hold without this
            /// constructor.
            /// </summary>
            public Node()
            {
                version = 0;
                ID = 0;
                size = 0;
            }
        }
        #endregion
    }
}
