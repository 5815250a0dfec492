/*
 * Builds the binary configuration export. It gathers the IDs of the selected devices, items and
 * baskets for six bus families (PB, PN, EIP, MB, ECAT, PLINK). In command-line mode it takes every
 * record of a supplied database; otherwise it takes the checked nodes of the three tree views. It
 * then writes them to a fixed file beside the executable. The file holds a header, then a table
 * with one 16-byte entry per record giving an ID word, a size and a running offset, then the
 * records' data in exactly the same order as the table. The ID lists built in the first half are
 * the only state the two writing passes share, so the order of each list fixes both its table
 * entries and its data.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns the full path of the written file. It returns null if any export-warning prompt
        /// is answered No or if creating the file throws an IOException. When Use_Command_Line is
        /// true, myDB replaces the form's db field before anything is read, so the assignment
        /// outlives this call. Otherwise myDB is never read, and the current db plus the tree-view
        /// check states decide what is exported.
        /// </summary>
        public string GenerateBinaryConfigFile(bool Use_Command_Line, Database myDB)
        {
            // Shared index: it walks the basket nodes in the GUI branch and later holds the ECAT
            // device index in the profile loop.
            int idx;
            // Running offset stored in each table entry. It starts at zero and grows by each
            // entry's size in table order, so an entry's offset is the sum of the sizes of all
            // entries before it, plus 256 for every ECAT device entry before it.
            uint configDataOffset = 0;
            // Size of the current table entry as returned by the record's getConfigSize; every
            // table loop reuses it.
            uint configDataSize;
            string fPath = "binaryConfig";
            // The export always lands in a file named binaryConfig in the executable's directory,
            // and FileMode.Create below overwrites whatever export was there.
            string curPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), fPath);

            // One ID list per bus and record kind. Device and item lists may collect the same ID
            // more than once, for example when a basket adds its device and items again, until the
            // Distinct pass below.
            List<uint> PBdeviceIDs = new List<uint>();
            List<uint> PNdeviceIDs = new List<uint>();
            List<uint> EIPdeviceIDs = new List<uint>();
            List<uint> MBdeviceIDs = new List<uint>();
            List<uint> ECATdeviceIDs = new List<uint>();
            List<uint> PLINKdeviceIDs = new List<uint>();

            List<uint> PBitemIDs = new List<uint>();
            List<uint> PNitemIDs = new List<uint>();
            List<uint> EIPitemIDs = new List<uint>();
            List<uint> MBitemIDs = new List<uint>();
            List<uint> ECATitemIDs = new List<uint>();
            List<uint> PLINKitemIDs = new List<uint>();

            List<uint> PBbasketIDs = new List<uint>();
            List<uint> PNbasketIDs = new List<uint>();
            List<uint> EIPbasketIDs = new List<uint>();
            List<uint> MBbasketIDs = new List<uint>();
            List<uint> ECATbasketIDs = new List<uint>();
            List<uint> PLINKbasketIDs = new List<uint>();

            // Filled only when objectExtensionsEnabled is set: one extID per selected EIP device
            // that has an extension linked. This list is not passed through Distinct.
            List<uint> extensionIDsEip = new List<uint>();

            // These items are written after the regular ECAT items, both in the table and in the
            // data section, and they are included in the header's entry count.
            List<ECATitem> generatedECATitems = new List<ECATitem>();  // Required to store items for EnDat22-/SSI-encoders

            // Command-line mode exports the whole database. GUI mode exports only what is checked
            // in the tree views, together with everything a checked basket refers to.
            if (Use_Command_Line == true)
            {
                // From here on, every db list indexed in this method belongs to myDB.
                db = myDB;          // Set our database file to that used when launching by command line

                // All devices of every bus are taken, in database order.
                foreach (PBdevice dev in db.PBdevices)
                    PBdeviceIDs.Add(dev.deviceID);
                foreach (PNdevice dev in db.PNdevices)
                    PNdeviceIDs.Add(dev.deviceID);
                foreach (EIPdevice dev in db.EIPdevices)
                    EIPdeviceIDs.Add(dev.deviceID);
                foreach (MBdevice dev in db.MBdevices)
                    MBdeviceIDs.Add(dev.deviceID);
                foreach (ECATdevice dev in db.ECATdevices)
                    ECATdeviceIDs.Add(dev.deviceID);
                foreach (PLINKdevice dev in db.PLINKdevices)
                    PLINKdeviceIDs.Add(dev.deviceID);

                // Only PB items whose exact runtime type is one of the four cases below are
                // collected. GetType() == typeof compares exact types, so a class derived from one
                // of these four would not match.
                foreach (PBitem itm in db.PBitems)
                {
                    // Cyclic items are the first of the four recognized PB layouts; the data
                    // section later switches on the same four types.
                    if (itm.GetType() == typeof(PBitemCyclic))
                    {
                        PBitemCyclic item = (PBitemCyclic)itm;
                        PBitemIDs.Add(item.itemID);
                    }
                    if (itm.GetType() == typeof(PBitemAcyclic))
                    {
                        PBitemAcyclic item = (PBitemAcyclic)itm;
                        PBitemIDs.Add(item.itemID);
                    }
                    if (itm.GetType() == typeof(PBitemSerial))
                    {
                        PBitemSerial item = (PBitemSerial)itm;
                        PBitemIDs.Add(item.itemID);
                    }
                    if (itm.GetType() == typeof(PBitemAlarm))
                    {
                        PBitemAlarm item = (PBitemAlarm)itm;
                        PBitemIDs.Add(item.itemID);
                    }
                }
                // The same exact-type filter applies to PN items, but only the cyclic and acyclic
                // cases are recognized.
                foreach (PNitem itm in db.PNitems)
                {
                    if (itm.GetType() == typeof(PNitemCyclic))
                    {
                        PNitemCyclic item = (PNitemCyclic)itm;
                        PNitemIDs.Add(item.itemID);
                    }
                    if (itm.GetType() == typeof(PNitemAcyclic))
                    {
                        PNitemAcyclic item = (PNitemAcyclic)itm;
                        PNitemIDs.Add(item.itemID);
                    }
                }
                // EIP, MB, ECAT and PLINK items are taken without any type filter, in database
                // order.
                foreach (EIPitem itm in db.EIPitems)
                    EIPitemIDs.Add(itm.itemID);
                foreach (MBitem itm in db.MBitems)
                    MBitemIDs.Add(itm.itemID);
                foreach (ECATitem itm in db.ECATitems)
                    ECATitemIDs.Add(itm.itemID);
                foreach (PLINKitem itm in db.PLINKitems)
                    PLINKitemIDs.Add(itm.itemID);

                // Each basket adds its own ID, the ID of its device and the IDs of all its items.
                // The device and item IDs repeat ones already added above and are removed by
                // Distinct later.
                foreach (Basket bsk in db.PBbaskets)
                {
                    PBbasketIDs.Add(bsk.basketID);
                    PBdeviceIDs.Add(bsk.deviceID);
                    foreach (Basket.BasketCase bc in bsk.items)
                        PBitemIDs.Add(bc.itemID);
                }
                // Same basket expansion for PN baskets.
                foreach (Basket bsk in db.PNbaskets)
                {
                    PNbasketIDs.Add(bsk.basketID);
                    PNdeviceIDs.Add(bsk.deviceID);
                    foreach (Basket.BasketCase bc in bsk.items)
                        PNitemIDs.Add(bc.itemID);
                }
                // Same basket expansion for EIP baskets.
                foreach (Basket bsk in db.EIPbaskets)
                {
                    EIPbasketIDs.Add(bsk.basketID);
                    EIPdeviceIDs.Add(bsk.deviceID);
                    foreach (Basket.BasketCase bc in bsk.items)
                        EIPitemIDs.Add(bc.itemID);
                }
                // Same basket expansion for MB baskets.
                foreach (Basket bsk in db.MBbaskets)
                {
                    MBbasketIDs.Add(bsk.basketID);
                    MBdeviceIDs.Add(bsk.deviceID);
                    foreach (Basket.BasketCase bc in bsk.items)
                        MBitemIDs.Add(bc.itemID);
                }
                // Same basket expansion for ECAT baskets. Item IDs added here take part in the
                // generated-item step below through ECATitemIDs.
                foreach (Basket bsk in db.ECATbaskets)
                {
                    ECATbasketIDs.Add(bsk.basketID);
                    ECATdeviceIDs.Add(bsk.deviceID);
                    foreach (Basket.BasketCase bc in bsk.items)
                        ECATitemIDs.Add(bc.itemID);
                }
                // Same basket expansion for PLINK baskets.
                foreach (Basket bsk in db.PLINKbaskets)
                {
                    PLINKbasketIDs.Add(bsk.basketID);
                    PLINKdeviceIDs.Add(bsk.deviceID);
                    foreach (Basket.BasketCase bc in bsk.items)
                        PLINKitemIDs.Add(bc.itemID);
                }
            }
            else
            {
                // DeviceTreeView's top-level nodes are read by position. Index 0 feeds the PB
                // list, 1 PN, 2 EIP, 3 MB, 4 ECAT and 5 PLINK, so the tree must keep that order.
                // Each checked child node's Text must be a plain unsigned integer, or uint.Parse
                // throws FormatException.
                foreach (TreeNode n in DeviceTreeView.Nodes[0].Nodes)
                {
                    if (n.Checked == true)
                        PBdeviceIDs.Add(uint.Parse(n.Text));
                }
                // Checked PN device nodes.
                foreach (TreeNode n in DeviceTreeView.Nodes[1].Nodes)
                {
                    if (n.Checked == true)
                        PNdeviceIDs.Add(uint.Parse(n.Text));
                }
                // Checked EIP device nodes.
                foreach (TreeNode n in DeviceTreeView.Nodes[2].Nodes)
                {
                    if (n.Checked == true)
                        EIPdeviceIDs.Add(uint.Parse(n.Text));
                }
                // Checked MB device nodes.
                foreach (TreeNode n in DeviceTreeView.Nodes[3].Nodes)
                {
                    if (n.Checked == true)
                        MBdeviceIDs.Add(uint.Parse(n.Text));
                }
                // Checked ECAT device nodes.
                foreach (TreeNode n in DeviceTreeView.Nodes[4].Nodes)
                {
                    if (n.Checked == true)
                        ECATdeviceIDs.Add(uint.Parse(n.Text));
                }
                // Checked PLINK device nodes.
                foreach (TreeNode n in DeviceTreeView.Nodes[5].Nodes)
                {
                    if (n.Checked == true)
                        PLINKdeviceIDs.Add(uint.Parse(n.Text));
                }

                // ItemTreeView uses the same position-to-bus order as DeviceTreeView; only checked
                // nodes count.
                foreach (TreeNode n in ItemTreeView.Nodes[0].Nodes)
                {
                    if (n.Checked == true)
                        PBitemIDs.Add(uint.Parse(n.Text));
                }
                // Checked PN item nodes.
                foreach (TreeNode n in ItemTreeView.Nodes[1].Nodes)
                {
                    if (n.Checked == true)
                        PNitemIDs.Add(uint.Parse(n.Text));
                }
                // Checked EIP item nodes.
                foreach (TreeNode n in ItemTreeView.Nodes[2].Nodes)
                {
                    if (n.Checked == true)
                        EIPitemIDs.Add(uint.Parse(n.Text));
                }
                // Checked MB item nodes.
                foreach (TreeNode n in ItemTreeView.Nodes[3].Nodes)
                {
                    if (n.Checked == true)
                        MBitemIDs.Add(uint.Parse(n.Text));
                }
                // ECAT item node text can carry more after the number. Only the text before the
                // first space is parsed, so a node reading "12 Position" yields 12, while a node
                // with a leading space fails to parse.
                foreach (TreeNode n in ItemTreeView.Nodes[4].Nodes)
                {
                    if (n.Checked == true)
                        ECATitemIDs.Add(uint.Parse(n.Text.Split(' ').First()));    // Parse only the index part of the ECAT items
                }
                // Checked PLINK item nodes, parsed from the whole node text.
                foreach (TreeNode n in ItemTreeView.Nodes[5].Nodes)
                {
                    if (n.Checked == true)
                        PLINKitemIDs.Add(uint.Parse(n.Text));
                }

                // Basket nodes are matched to baskets by position, not by text: node idx under a
                // bus maps to entry idx of that bus's db basket list. The basket tree must
                // therefore list baskets in database order and must not have more nodes than the
                // list has baskets, or the indexing fails.
                for (idx = 0; idx < BasketTreeView.Nodes[0].Nodes.Count; idx++)
                {
                    if (BasketTreeView.Nodes[0].Nodes[idx].Checked == true)
                    {
                        // A checked basket also selects its device and all of its items, even when
                        // their own nodes in the other trees are unchecked.
                        PBbasketIDs.Add(db.PBbaskets[idx].basketID);
                        PBdeviceIDs.Add(db.PBbaskets[idx].deviceID);
                        foreach (Basket.BasketCase bc in db.PBbaskets[idx].items)
                            PBitemIDs.Add(bc.itemID);
                    }
                }
                // PN baskets, matched by position as above.
                for (idx = 0; idx < BasketTreeView.Nodes[1].Nodes.Count; idx++)
                {
                    if (BasketTreeView.Nodes[1].Nodes[idx].Checked == true)
                    {
                        PNbasketIDs.Add(db.PNbaskets[idx].basketID);
                        PNdeviceIDs.Add(db.PNbaskets[idx].deviceID);
                        foreach (Basket.BasketCase bc in db.PNbaskets[idx].items)
                            PNitemIDs.Add(bc.itemID);
                    }
                }
                // EIP baskets, matched by position as above.
                for (idx = 0; idx < BasketTreeView.Nodes[2].Nodes.Count; idx++)
                {
                    if (BasketTreeView.Nodes[2].Nodes[idx].Checked == true)
                    {
                        EIPbasketIDs.Add(db.EIPbaskets[idx].basketID);
                        EIPdeviceIDs.Add(db.EIPbaskets[idx].deviceID);
                        foreach (Basket.BasketCase bc in db.EIPbaskets[idx].items)
                            EIPitemIDs.Add(bc.itemID);
                    }
                }
                // MB baskets, matched by position as above.
                for (idx = 0; idx < BasketTreeView.Nodes[3].Nodes.Count; idx++)
                {
                    if (BasketTreeView.Nodes[3].Nodes[idx].Checked == true)
                    {
                        MBbasketIDs.Add(db.MBbaskets[idx].basketID);
                        MBdeviceIDs.Add(db.MBbaskets[idx].deviceID);
                        foreach (Basket.BasketCase bc in db.MBbaskets[idx].items)
                            MBitemIDs.Add(bc.itemID);
                    }
                }
                // ECAT baskets, matched by position as above.
                for (idx = 0; idx < BasketTreeView.Nodes[4].Nodes.Count; idx++)
                {
                    if (BasketTreeView.Nodes[4].Nodes[idx].Checked == true)
                    {
                        ECATbasketIDs.Add(db.ECATbaskets[idx].basketID);
                        ECATdeviceIDs.Add(db.ECATbaskets[idx].deviceID);
                        foreach (Basket.BasketCase bc in db.ECATbaskets[idx].items)
                            ECATitemIDs.Add(bc.itemID);
                    }
                }
                // PLINK baskets, matched by position as above.
                for (idx = 0; idx < BasketTreeView.Nodes[5].Nodes.Count; idx++)
                {
                    if (BasketTreeView.Nodes[5].Nodes[idx].Checked == true)
                    {
                        PLINKbasketIDs.Add(db.PLINKbaskets[idx].basketID);
                        PLINKdeviceIDs.Add(db.PLINKbaskets[idx].deviceID);
                        foreach (Basket.BasketCase bc in db.PLINKbaskets[idx].items)
                            PLINKitemIDs.Add(bc.itemID);
                    }
                }
            }

            // If any devices or items were added more than once, delete duplicates
            PBdeviceIDs = PBdeviceIDs.Distinct().ToList();
            // After this pass each device and item list holds each ID once. The basket ID lists
            // are left as collected.
            PNdeviceIDs = PNdeviceIDs.Distinct().ToList();
            EIPdeviceIDs = EIPdeviceIDs.Distinct().ToList();
            MBdeviceIDs = MBdeviceIDs.Distinct().ToList();
            ECATdeviceIDs = ECATdeviceIDs.Distinct().ToList();
            PLINKdeviceIDs = PLINKdeviceIDs.Distinct().ToList();
            // Item lists are deduplicated too. An item picked both directly and through a basket
            // therefore gets a single table entry and a single data record.
            PBitemIDs = PBitemIDs.Distinct().ToList();
            PNitemIDs = PNitemIDs.Distinct().ToList();
            EIPitemIDs = EIPitemIDs.Distinct().ToList();
            MBitemIDs = MBitemIDs.Distinct().ToList();
            ECATitemIDs = ECATitemIDs.Distinct().ToList();
            PLINKitemIDs = PLINKitemIDs.Distinct().ToList();


            // If object extensions are being used, locate those that correspond to the selected devices and add them to the list
            if (objectExtensionsEnabled)
            {
                // Each selected EIP device whose extID differs from EIPdevice.NO_EXT_LINKED adds
                // that extID, in device-list order. The extension records are written after all
                // device records.
                foreach (uint id in EIPdeviceIDs)
                {
                    EIPdevice dev = getEIPdeviceRefByID(id);
                    if (dev.extID != EIPdevice.NO_EXT_LINKED)
                        extensionIDsEip.Add(dev.extID);
                }
            }


            // Locate ECAT device profiles
            foreach (uint id in ECATdeviceIDs)
            {
                // A nonzero deviceProfile causes createECATinternalItems to regenerate
                // db.internalECATitems for that device. The list is copied into generatedECATitems right
                // after each call, so that items from every profiled device are kept.
                idx = findECATdevice(id);
                // Only devices whose profile is not ModularProfile get generated items.
                // createECATinternalItems receives the device index and the selected ECAT item
                // IDs. This loop runs before the warning prompts, so db.internalECATitems has
                // already been rebuilt even if the user then cancels.
                if (db.ECATdevices[idx].deviceProfile != (byte)ECATdevice.ProfileType.ModularProfile)
                {
                    createECATinternalItems(idx, ECATitemIDs);
                    foreach (ECATitem itm in db.internalECATitems)
                        generatedECATitems.Add(itm);
                }
            }


            // If any devices or items are missing, prompt before continuing
            if (PBdeviceIDs.Count == 0 && PBitemIDs.Count > 0)
            {
                // Each bus is checked for a half-empty selection: devices without items, or items
                // without devices. No prompt appears when both lists of a bus are empty or both
                // are non-empty. Answering No returns null before the output file is opened, which
                // leaves any earlier export untouched.
                if (MessageBox.Show("There are no Profibus devices selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // Second half of the Profibus check: devices selected but no items.
            if (PBdeviceIDs.Count > 0 && PBitemIDs.Count == 0)
            {
                if (MessageBox.Show("There are no Profibus items selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // Profinet: items selected but no devices.
            if (PNdeviceIDs.Count == 0 && PNitemIDs.Count > 0)
            {
                if (MessageBox.Show("There are no Profinet devices selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // Profinet: devices selected but no items.
            if (PNdeviceIDs.Count > 0 && PNitemIDs.Count == 0)
            {
                if (MessageBox.Show("There are no Profinet items selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // EtherNet/IP: items selected but no devices.
            if (EIPdeviceIDs.Count == 0 && EIPitemIDs.Count > 0)
            {
                if (MessageBox.Show("There are no EtherNet/IP devices selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // EtherNet/IP: devices selected but no items.
            if (EIPdeviceIDs.Count > 0 && EIPitemIDs.Count == 0)
            {
                if (MessageBox.Show("There are no EtherNet/IP items selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // Modbus/TCP: items selected but no devices.
            if (MBdeviceIDs.Count == 0 && MBitemIDs.Count > 0)
            {
                if (MessageBox.Show("There are no Modbus/TCP devices selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // Modbus/TCP: devices selected but no items.
            if (MBdeviceIDs.Count > 0 && MBitemIDs.Count == 0)
            {
                if (MessageBox.Show("There are no Modbus/TCP items selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // EtherCAT: items selected but no devices. Generated ECAT items are not part of this
            // test.
            if (ECATdeviceIDs.Count == 0 && ECATitemIDs.Count > 0)
            {
                if (MessageBox.Show("There are no EtherCAT devices selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // EtherCAT: devices selected but no items.
            if (ECATdeviceIDs.Count > 0 && ECATitemIDs.Count == 0)
            {
                if (MessageBox.Show("There are no EtherCAT items selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // POWERLINK: items selected but no devices.
            if (PLINKdeviceIDs.Count == 0 && PLINKitemIDs.Count > 0)
            {
                if (MessageBox.Show("There are no POWERLINK devices selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }
            // POWERLINK: devices selected but no items.
            if (PLINKdeviceIDs.Count > 0 && PLINKitemIDs.Count == 0)
            {
                if (MessageBox.Show("There are no POWERLINK items selected for export. Continue?", "Export Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                    return null;
            }


            // Open file for writing
            System.IO.FileStream output;
            // An IOException while creating the file is shown in a message box and ends the export
            // with null; nothing has been written at that point.
            try
            {
                output = new System.IO.FileStream(curPath, System.IO.FileMode.Create);
            }
            catch (System.IO.IOException e)
            {
                MessageBox.Show(e.Message, "Error");
                return null;
            }

            // BinaryWriter writes multi-byte values little-endian, so every field meant to be
            // big-endian is passed through ReverseBytes first. Single bytes are written unchanged.
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(output);

            // Begin output string section
            writer.Write(ReverseBytes(FLASH_CONFIG_MAGIC_NUMBER));

            // The header is the magic number, this CRC field and the entry count. The CRC field is
            // written as zero, and this method does not come back to overwrite it.
            writer.Write(ReverseBytes((uint)0));                            // Dummy CRC32

            // The entry count is the sum of all twenty list counts, one for each table loop below,
            // so it equals the number of 16-byte table entries. Example: 2 PB devices, 3 PB items
            // and 1 PB basket and nothing else give 6 entries, or 96 table bytes.
            writer.Write((uint)ReverseBytes((PBdeviceIDs.Count + PNdeviceIDs.Count + EIPdeviceIDs.Count + MBdeviceIDs.Count + ECATdeviceIDs.Count + PLINKdeviceIDs.Count +
                            PBitemIDs.Count + PNitemIDs.Count + EIPitemIDs.Count + MBitemIDs.Count + ECATitemIDs.Count + PLINKitemIDs.Count +
                            PBbasketIDs.Count + PNbasketIDs.Count + EIPbasketIDs.Count + MBbasketIDs.Count + ECATbasketIDs.Count + PLINKbasketIDs.Count +
                            generatedECATitems.Count + extensionIDsEip.Count)));    // Entry Count



            // Each table entry is 16 bytes, in this order: a record-type byte, one byte whose
            // value differs by loop (0, 1 or 2), two zero bytes, the big-endian ID word, the
            // big-endian 16-bit size, two padding bytes and the big-endian 32-bit offset.
            foreach (uint id in PBitemIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)0);
                writer.Write((short)0);
                // The ID word ORs a per-bus, per-kind prefix into the upper 16 bits with the
                // record ID in the lower 16, so PB item ID 5 becomes 0x10020005. An ID above
                // 0xFFFF would set bits inside the prefix.
                writer.Write(ReverseBytes(0x10020000u | id));                                              // ID Word
                // findPBitem turns the ID into an index into db.PBitems, and that object's
                // getConfigSize gives the bytes reserved for its record.
                configDataSize = db.PBitems[findPBitem(id)].getConfigSize();
                // Only the low 16 bits of the size are stored, while configDataOffset advances by
                // the full 32-bit value.
                writer.Write(ReverseBytes((ushort)configDataSize));                                         // Size
                writer.Write((ushort)0);                                                                    // Padding
                writer.Write(ReverseBytes(configDataOffset));                                               // Offset
                // Example: if the first two PB items report sizes 12 and 8, their offsets are 0
                // and 12, and the next entry starts at 20.
                configDataOffset += configDataSize;
            }
            // PN item entries continue the running offset from where the PB items ended.
            foreach (uint id in PNitemIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)0);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x20020000u | id));                                              // ID Word
                configDataSize = db.PNitems[findPNitem(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                         // Size
                writer.Write((ushort)0);                                                                    // Padding
                writer.Write(ReverseBytes(configDataOffset));                                               // Offset
                configDataOffset = configDataOffset + configDataSize;
            }
            // EIP item entries use prefix 0x3002 and 0 in the second byte.
            foreach (uint id in EIPitemIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)0);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x30020000u | id));                                              // ID Word
                configDataSize = db.EIPitems[findEIPitem(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                         // Size
                writer.Write((ushort)0);                                                                    // Padding
                writer.Write(ReverseBytes(configDataOffset));                                               // Offset
                configDataOffset += configDataSize;
            }
            // MB item entries carry 1 in the second byte. PB, PN, EIP and PLINK items carry 0, and
            // ECAT items carry 2.
            foreach (uint id in MBitemIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x40020000u | id));                                              // ID Word
                configDataSize = db.MBitems[findMBitem(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                         // Size
                writer.Write((ushort)0);                                                                    // Padding
                writer.Write(ReverseBytes(configDataOffset));                                               // Offset
                configDataOffset += configDataSize;
            }
            // Regular ECAT item entries use prefix 0x7002.
            foreach (uint id in ECATitemIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)2);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x70020000u | id));                                              // ID Word
                configDataSize = db.ECATitems[findECATitem(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                         // Size
                writer.Write((ushort)0);                                                                    // Padding
                writer.Write(ReverseBytes(configDataOffset));                                               // Offset
                configDataOffset += configDataSize;
            }
            // Generated ECAT items reuse the ECAT item prefix. Their ID and size come straight
            // from each generated object rather than from a db lookup. Their entries sit between
            // the regular ECAT items and the PLINK items, matching the data order.
            foreach (ECATitem generatedItem in generatedECATitems)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)2);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x70020000u | generatedItem.itemID));                             // ID Word
                configDataSize = generatedItem.getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                    // Size
                writer.Write((ushort)0);                                                               // Padding
                writer.Write(ReverseBytes(configDataOffset));                                          // Offset
                configDataOffset += configDataSize;
            }
            // PLINK item entries are the last item entries; the device entries follow.
            foreach (uint id in PLINKitemIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)0);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x80020000u | id));                                              // ID Word
                configDataSize = db.PLINKitems[findPLINKitem(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                         // Size
                writer.Write((ushort)0);                                                                    // Padding
                writer.Write(ReverseBytes(configDataOffset));                                               // Offset
                configDataOffset += configDataSize;
            }


            // Device entries follow all item entries, and their offsets continue from the running
            // total. PB and PN device entries write the zero field as a ushort rather than a
            // short, which gives the same two bytes.
            foreach (uint id in PBdeviceIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)0);
                writer.Write((ushort)0);
                writer.Write(ReverseBytes(0x10010000u | id));                                          // ID Word
                configDataSize = db.PBdevices[findPBdevice(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }
            // PN device entries use prefix 0x2001.
            foreach (uint id in PNdeviceIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)0);
                writer.Write((ushort)0);
                writer.Write(ReverseBytes(0x20010000u | id));                                              // ID Word
                configDataSize = db.PNdevices[findPNdevice(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                         // Size
                writer.Write((ushort)0);                                                                    // Padding
                writer.Write(ReverseBytes(configDataOffset));                                               // Offset
                configDataOffset += configDataSize;
            }
            // EIP device entries carry 2 in the second byte, MB and ECAT device entries carry 1,
            // and the other device entries carry 0.
            foreach (uint id in EIPdeviceIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)2);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x30010000u | id));                                          // ID Word
                configDataSize = db.EIPdevices[findEIPdevice(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }
            // MB device entries use prefix 0x4001.
            foreach (uint id in MBdeviceIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x40010000u | id));                                          // ID Word
                configDataSize = db.MBdevices[findMBdevice(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }
            foreach (uint id in ECATdeviceIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x70010000u | id));                                          // ID Word
                // Example: an ECAT device of size 100 at offset 500 moves the next offset to 856.
                // That leaves 256 bytes beyond getConfigSize for the per-module configuration
                // block written at the end of its record.
                configDataSize = db.ECATdevices[findECATdevice(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize + 256;                                               // The ECAT device profile module is allocated 256 bytes in the output
            }
            // PLINK device entries use prefix 0x8001 and close the device part of the table.
            foreach (uint id in PLINKdeviceIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)0);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x80010000u | id));                                          // ID Word
                configDataSize = db.PLINKdevices[findPLINKdevice(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }

            foreach (uint id in extensionIDsEip)                                                        // EtherNet/IP object extensions produce an item for each.
            {
                // Extension entries use prefix 0x3005 and take their size from the extension data
                // looked up by ID. Their records follow the PLINK device records in the data
                // section.
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)0);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x30050000u | id));                                          // ID Word
                configDataSize = getEipExtensionDataRefByID(id).getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }

            // Basket entries come last in the table, in bus order PB, PN, EIP, MB, ECAT, PLINK.
            // Every basket entry carries 1 in the second byte.
            foreach (uint id in PBbasketIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x10030000u | id));                                          // ID Word
                configDataSize = db.PBbaskets[findPBbasket(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }
            // PN basket entries use prefix 0x2003.
            foreach (uint id in PNbasketIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x20030000u | id));                                          // ID Word
                configDataSize = db.PNbaskets[findPNbasket(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }
            // EIP basket entries use prefix 0x3003.
            foreach (uint id in EIPbasketIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x30030000u | id));                                          // ID Word
                configDataSize = db.EIPbaskets[findEIPbasket(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }
            // MB basket entries use prefix 0x4003.
            foreach (uint id in MBbasketIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x40030000u | id));                                          // ID Word
                configDataSize = db.MBbaskets[findMBbasket(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }
            // ECAT basket entries use prefix 0x7003.
            foreach (uint id in ECATbasketIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x70030000u | id));                                          // ID Word
                configDataSize = db.ECATbaskets[findECATbasket(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }
            // PLINK basket entries use prefix 0x8003 and are the last table entries.
            foreach (uint id in PLINKbasketIDs)
            {
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_CONFIG_ID_ELEM);
                writer.Write((byte)1);
                writer.Write((short)0);
                writer.Write(ReverseBytes(0x80030000u | id));                                          // ID Word
                configDataSize = db.PLINKbaskets[findPLINKbasket(id)].getConfigSize();
                writer.Write(ReverseBytes((ushort)configDataSize));                                     // Size
                writer.Write((ushort)0);                                                                // Padding
                writer.Write(ReverseBytes(configDataOffset));                                           // Offset
                configDataOffset += configDataSize;
            }


            // Data section: records are written in the same list order as the table entries. For
            // each offset to land on its record, the bytes written for a record must add up to the
            // size stored in its table entry.
            foreach (uint id in PBitemIDs)
            {
                // Each recognized PB item type has its own layout, and the type byte always comes
                // first. Apart from the serial baud rate, PB item fields are written without
                // ReverseBytes.
                if (db.PBitems[findPBitem(id)].GetType() == typeof(PBitemCyclic))
                {
                    PBitemCyclic item = (PBitemCyclic)db.PBitems[findPBitem(id)];
                    writer.Write(item.type);
                    writer.Write(item.inputSize);
                    writer.Write(item.outputSize);
                    writer.Write(item.configSize);
                    writer.Write(item.configBytes);
                }
                else if (db.PBitems[findPBitem(id)].GetType() == typeof(PBitemAcyclic))
                {
                    PBitemAcyclic item = (PBitemAcyclic)db.PBitems[findPBitem(id)];
                    writer.Write(item.type);
                    writer.Write(item.acyclicType);
                    writer.Write(item.index);
                    writer.Write(item.inputSize);
                    writer.Write(item.outputSize);
                }
                else if (db.PBitems[findPBitem(id)].GetType() == typeof(PBitemSerial))
                {
                    PBitemSerial item = (PBitemSerial)db.PBitems[findPBitem(id)];
                    writer.Write(item.type);
                    // Three zero bytes (a ushort and a byte) sit between the type and the
                    // big-endian baud rate.
                    writer.Write((ushort)0);
                    writer.Write((byte)0);
                    writer.Write(ReverseBytes(item.defaultBaudRate));
                }
                else if (db.PBitems[findPBitem(id)].GetType() == typeof(PBitemAlarm))
                {
                    PBitemAlarm item = (PBitemAlarm)db.PBitems[findPBitem(id)];
                    writer.Write(item.type);
                    writer.Write(item.status);
                    writer.Write(item.alarmType);
                    writer.Write(item.additionalAck);
                    writer.Write(item.diagnosticUserDataSize);
                    // Three zero bytes (a ushort and a byte) close the alarm record.
                    writer.Write((ushort)0);
                    writer.Write((byte)0);
                }
                else
                {
                    // A PB item of any other runtime type stops the export with an
                    // ArgumentException. By then the header and the whole table are already in the
                    // file.
                    throw new System.ArgumentException("Item " + id.ToString() + " is not of a recognized type.");
                }
            }
            foreach (uint id in PNitemIDs)
            {
                // PN cyclic record: type, three padding bytes, then the big-endian module and
                // submodule IDs, then output size before input size. The acyclic record below puts
                // input before output.
                if (db.PNitems[findPNitem(id)].GetType() == typeof(PNitemCyclic))
                {
                    PNitemCyclic item = (PNitemCyclic)db.PNitems[findPNitem(id)];
                    writer.Write(item.type);
                    writer.Write((byte)0);                              // Padding
                    writer.Write((ushort)0);                            // Padding
                    writer.Write(ReverseBytes(item.moduleID));           // Use ReverseBytes to convert to Big Endian/network byte order
                    writer.Write(ReverseBytes(item.submoduleID));
                    writer.Write(ReverseBytes(item.outputSize));
                    writer.Write(ReverseBytes(item.inputSize));
                }
                else if (db.PNitems[findPNitem(id)].GetType() == typeof(PNitemAcyclic))
                {
                    // PN acyclic record: type, one padding byte, then the big-endian index, input
                    // size and output size.
                    PNitemAcyclic item = (PNitemAcyclic)db.PNitems[findPNitem(id)];
                    writer.Write(item.type);
                    writer.Write((byte)0);                              // Padding
                    writer.Write(ReverseBytes(item.index));              // Use ReverseBytes to convert to Big Endian/network byte order
                    writer.Write(ReverseBytes(item.inputSize));
                    writer.Write(ReverseBytes(item.outputSize));
                }
                else
                {
                    // An unrecognized PN item type stops the export the same way as for PB items.
                    throw new System.ArgumentException("Item " + id.ToString() + " is not of a recognized type.");
                }
            }
            foreach (uint id in EIPitemIDs)
            {
                // EIP item record: type, one padding byte, then consInstID and consSize, then
                // prodInstID and prodSize.
                EIPitem curItem = db.EIPitems[findEIPitem(id)];
                writer.Write(curItem.type);
                writer.Write((byte)0);                                  // Padding
                writer.Write(ReverseBytes(curItem.consInstID));      // Use ReverseBytes to convert to Big Endian/network byte order
                writer.Write(ReverseBytes(curItem.consSize));
                writer.Write(ReverseBytes(curItem.prodInstID));
                writer.Write(ReverseBytes(curItem.prodSize));
            }
            foreach (uint id in MBitemIDs)
            {
                // MB item record: swapMode and regMirroring as stored, two padding bytes, then the
                // big-endian offsets and sizes.
                MBitem curItem = db.MBitems[findMBitem(id)];
                writer.Write(curItem.swapMode);
                writer.Write(curItem.regMirroring);
                writer.Write((short)0);                                 // Padding
                writer.Write(ReverseBytes(curItem.regOffset));       // Use ReverseBytes to convert to Big Endian/network byte order
                writer.Write(ReverseBytes(curItem.bitOffset));
                writer.Write(ReverseBytes(curItem.inputSize));
                writer.Write(ReverseBytes(curItem.outputSize));
            }
            foreach (uint id in ECATitemIDs)
            {
                // ECAT item record: datatype, then big-endian type, index and objNameLen, the
                // object name as ASCII with one terminating zero byte, the big-endian
                // objSubindexLen, and one block per subindex. A null objName concatenates to a
                // lone terminator, and any non-ASCII character is encoded as '?'.
                ECATitem curItem = db.ECATitems[findECATitem(id)];
                writer.Write(curItem.datatype);
                writer.Write(ReverseBytes(curItem.type));
                writer.Write(ReverseBytes(curItem.index));
                writer.Write(ReverseBytes(curItem.objNameLen));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.objName + '\0'));
                writer.Write(ReverseBytes(curItem.objSubindexLen));
                uint infoValue;
                bool infoIsZero;
                // A type of 2 or less uses the split count. Example: objSubindexLen 0x0305 gives 5
                // standard subindices at positions 0 to 4 and 3 vendor-specific ones at positions
                // 5 to 7, so the subindex array needs at least 8 entries. Any larger type is
                // treated as a plain variable.
                if (curItem.type <= 2)
                {
                    ushort subindexLen = (ushort)(curItem.objSubindexLen & 0x00FF);                         // The high-order byte of objSubindexLen
                    ushort vsSubindexLen = (ushort)((curItem.objSubindexLen & 0xFF00) >> 8);                // contains the vendor-specific subindex count for records and DOMAIN objects.
                    for (int i = 0; i < subindexLen; i++)
                    {
                        // Each subindex block holds the big-endian dataType, arrLen and
                        // accessFlags, then a length and a zero-terminated itemInfo, then a length
                        // and a zero-terminated name. An absent string becomes a zero length and a
                        // single zero byte.
                        writer.Write(ReverseBytes(curItem.subindex[i].dataType));
                        writer.Write(ReverseBytes(curItem.subindex[i].arrLen));
                        writer.Write(ReverseBytes(curItem.subindex[i].accessFlags));
                        infoIsZero = false;
                        // itemInfo counts as empty when it is null or parses as the unsigned
                        // number 0, so "0" and "000" both give an empty entry. uint.TryParse
                        // returns false for null, which is why the separate null test below is
                        // needed.
                        if ((uint.TryParse(curItem.subindex[i].itemInfo, out infoValue)) && (infoValue == 0))
                            infoIsZero = true;
                        if ((curItem.subindex[i].itemInfo == null) | (infoIsZero == true))
                        {
                            writer.Write((byte)0);
                            // Concatenating the NUL character with an empty string gives a
                            // one-character string, so exactly one zero byte is written as the
                            // terminator.
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                        else
                        {
                            // itemInfoLen is written as stored, not recomputed from the itemInfo
                            // string that follows it.
                            writer.Write(curItem.subindex[i].itemInfoLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].itemInfo + '\0'));
                        }
                        // A null name writes a zero length and one zero byte. An empty but
                        // non-null name takes the first branch and writes its stored nameLen.
                        if (curItem.subindex[i].name != null)
                        {
                            writer.Write(curItem.subindex[i].nameLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].name + '\0'));
                        }
                        else
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                    }
                    // Now write vendor-specific subindices and associated data structures and strings
                    for (int i = subindexLen; i < (subindexLen + vsSubindexLen); i++)
                    {
                        // Vendor-specific subindices continue from position subindexLen and use
                        // the same block layout as the standard ones.
                        writer.Write(ReverseBytes(curItem.subindex[i].dataType));
                        writer.Write(ReverseBytes(curItem.subindex[i].arrLen));
                        writer.Write(ReverseBytes(curItem.subindex[i].accessFlags));
                        infoIsZero = false;
                        if ((uint.TryParse(curItem.subindex[i].itemInfo, out infoValue)) && (infoValue == 0))
                            infoIsZero = true;
                        // Same empty-info rule as for the standard subindices: null or numeric
                        // zero writes a zero length and one zero byte.
                        if ((curItem.subindex[i].itemInfo == null) | (infoIsZero == true))
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                        else
                        {
                            writer.Write(curItem.subindex[i].itemInfoLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].itemInfo + '\0'));
                        }
                        // Same name handling as for the standard subindices.
                        if (curItem.subindex[i].name != null)
                        {
                            writer.Write(curItem.subindex[i].nameLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].name + '\0'));
                        }
                        else
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                    }
                }
                else          // Plain VARIABLE object
                {
                    // For a plain variable the loop runs over the full objSubindexLen value, with
                    // the high byte included in the count.
                    for (int i = 0; i < curItem.objSubindexLen; i++)
                    {
                        writer.Write(ReverseBytes(curItem.subindex[i].dataType));
                        writer.Write(ReverseBytes(curItem.subindex[i].arrLen));
                        writer.Write(ReverseBytes(curItem.subindex[i].accessFlags));
                        infoIsZero = false;
                        if ((uint.TryParse(curItem.subindex[i].itemInfo, out infoValue)) && (infoValue == 0))
                            infoIsZero = true;
                        // Same empty-info rule as in the record branch.
                        if ((curItem.subindex[i].itemInfo == null) | (infoIsZero == true))
                        {
                            writer.Write((byte)0);
                                writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                        else
                        {
                            writer.Write(curItem.subindex[i].itemInfoLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].itemInfo + '\0'));
                        }
                        // Same name handling as in the record branch.
                        if (curItem.subindex[i].name != null)
                        {
                            writer.Write(curItem.subindex[i].nameLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].name + '\0'));
                        }
                        else
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                    }
                }
            }
            foreach (ECATitem curItem in generatedECATitems)    // This section writes the generated internal items
            {
                // Generated items use the same record layout as regular ECAT items and are written
                // directly after them, matching their table position.
                writer.Write(curItem.datatype);
                writer.Write(ReverseBytes(curItem.type));
                writer.Write(ReverseBytes(curItem.index));
                writer.Write(ReverseBytes(curItem.objNameLen));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.objName + '\0'));
                writer.Write(ReverseBytes(curItem.objSubindexLen));
                uint infoValue;
                bool infoIsZero;
                // The type is masked with ~ETHERCAT_UNMAPPED_ITEM_MASK before the test, so a type
                // of 2 or less with mask bits set still takes the split-count branch. The type
                // field written above keeps those bits.
                if ((curItem.type & ~ETHERCAT_UNMAPPED_ITEM_MASK) <= 2)
                {
                    ushort subindexLen = (ushort)(curItem.objSubindexLen & 0x00FF);                         // The high-order byte of objSubindexLen
                    ushort vsSubindexLen = (ushort)((curItem.objSubindexLen & 0xFF00) >> 8);                // contains the vendor-specific subindex count for records and DOMAIN objects.
                    for (int i = 0; i < subindexLen; i++)
                    {
                        // Standard subindex blocks of generated items, written with the same
                        // layout as regular ECAT items.
                        writer.Write(ReverseBytes(curItem.subindex[i].dataType));
                        writer.Write(ReverseBytes(curItem.subindex[i].arrLen));
                        writer.Write(ReverseBytes(curItem.subindex[i].accessFlags));
                        infoIsZero = false;
                        if ((uint.TryParse(curItem.subindex[i].itemInfo, out infoValue)) && (infoValue == 0))
                            infoIsZero = true;
                        if ((curItem.subindex[i].itemInfo == null) | (infoIsZero == true))
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                        else
                        {
                            writer.Write(curItem.subindex[i].itemInfoLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].itemInfo + '\0'));
                        }
                        if (curItem.subindex[i].name != null)
                        {
                            writer.Write(curItem.subindex[i].nameLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].name + '\0'));
                        }
                        else
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                    }
                    // Now write vendor-specific subindices and associated data structures and strings
                    for (int i = subindexLen; i < (subindexLen + vsSubindexLen); i++)
                    {
                        // Vendor-specific blocks of generated items start at position subindexLen.
                        writer.Write(ReverseBytes(curItem.subindex[i].dataType));
                        writer.Write(ReverseBytes(curItem.subindex[i].arrLen));
                        writer.Write(ReverseBytes(curItem.subindex[i].accessFlags));
                        infoIsZero = false;
                        if ((uint.TryParse(curItem.subindex[i].itemInfo, out infoValue)) && (infoValue == 0))
                            infoIsZero = true;
                        if ((curItem.subindex[i].itemInfo == null) | (infoIsZero == true))
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                        else
                        {
                            writer.Write(curItem.subindex[i].itemInfoLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].itemInfo + '\0'));
                        }
                        if (curItem.subindex[i].name != null)
                        {
                            writer.Write(curItem.subindex[i].nameLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].name + '\0'));
                        }
                        else
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                    }
                }
                else          // Plain VARIABLE object
                {
                    // Plain-variable generated items write one block per count in objSubindexLen.
                    for (int i = 0; i < curItem.objSubindexLen; i++)
                    {
                        writer.Write(ReverseBytes(curItem.subindex[i].dataType));
                        writer.Write(ReverseBytes(curItem.subindex[i].arrLen));
                        writer.Write(ReverseBytes(curItem.subindex[i].accessFlags));
                        infoIsZero = false;
                        if ((uint.TryParse(curItem.subindex[i].itemInfo, out infoValue)) && (infoValue == 0))
                            infoIsZero = true;
                        if ((curItem.subindex[i].itemInfo == null) | (infoIsZero == true))
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                        else
                        {
                            writer.Write(curItem.subindex[i].itemInfoLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].itemInfo + '\0'));
                        }
                        if (curItem.subindex[i].name != null)
                        {
                            writer.Write(curItem.subindex[i].nameLen);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes(curItem.subindex[i].name + '\0'));
                        }
                        else
                        {
                            writer.Write((byte)0);
                            writer.Write(System.Text.Encoding.ASCII.GetBytes('\0' + ""));
                        }
                    }
                }
            }
            foreach (uint id in PLINKitemIDs)
            {
                // PLINK item record: type, itemSize, InQuantity and OutQuantity, each passed
                // through ReverseBytes.
                PLINKitem curItem = db.PLINKitems[findPLINKitem(id)];
                writer.Write(ReverseBytes(curItem.type));       // Use ReverseBytes to convert to Big Endian/network byte order
                writer.Write(ReverseBytes(curItem.itemSize));

                writer.Write(ReverseBytes(curItem.InQuantity));
                writer.Write(ReverseBytes(curItem.OutQuantity));
            }



            // Device records follow all item records in the same bus order as the table. PB
            // strings are NUL-padded to fixed widths of 24, 4, 32, 32 and 32 bytes. PadRight never
            // shortens a string, so a longer value is written in full and shifts every later
            // field.
            foreach (uint id in PBdeviceIDs)
            {
                PBdevice curDev = db.PBdevices[findPBdevice(id)];
                writer.Write(ReverseBytes(curDev.identNumber));                                                         // Ident Number
                writer.Write(ReverseBytes(curDev.manufacturerID));                                                      // Manufacturer ID
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.orderID.PadRight(24, '\0')));                   // Order ID
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.softwareRev.PadRight(4, '\0')));                // Software Revision
                writer.Write(ReverseBytes(curDev.revCounter));                                                          // Revision Counter
                writer.Write(ReverseBytes(curDev.profileID));                                                           // Profile ID
                // PadRight(4) without a pad character pads with spaces, unlike the NUL padding of
                // the other strings.
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.profileSpecificType.PadRight(4)));              // Profile Specific Type
                writer.Write(ReverseBytes(curDev.minSendTimeout));                                                      // Min Send Timeout
                writer.Write(ReverseBytes(curDev.maxDataUnitLen));                                                      // Max Data Unit Length
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.vendorName.PadRight(32, '\0')));                // Vendor Name
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.HwRelease.PadRight(32, '\0')));                 // HW Release
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.SwRelease.PadRight(32, '\0')));                 // SW Release
                // defaultAddr is followed by three zero bytes (a short and a byte) that end the PB
                // device record.
                writer.Write(curDev.defaultAddr);           // 1-byte
                writer.Write((short)0);                                                                                 // Padding
                writer.Write((byte)0);                      // Device Station
            }
            foreach (uint id in PNdeviceIDs)
            {
                PNdevice curDev = db.PNdevices[findPNdevice(id)];
                // PN device record: big-endian IDs, the four revision fields as stored, then
                // NUL-padded strings of 240 and 20 bytes, the big-endian enterpriseID, and four
                // strings of 256 bytes each.
                writer.Write(ReverseBytes(curDev.vendorID));                                                            // Use ReverseBytes to convert to Big Endian/network byte order
                writer.Write(ReverseBytes(curDev.devID));
                writer.Write(ReverseBytes(curDev.profileID));
                writer.Write(ReverseBytes(curDev.profileType));
                writer.Write(ReverseBytes(curDev.moduleID));
                writer.Write(ReverseBytes(curDev.submoduleID));
                writer.Write(curDev.majRev);
                writer.Write(curDev.minRev);
                writer.Write(curDev.internalRev);
                writer.Write(curDev.revCounter);
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.deviceType.PadRight(240, '\0')));               // Device Type
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.orderID.PadRight(20, '\0')));                   // Order ID
                writer.Write(ReverseBytes(curDev.enterpriseID));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.sysDesc.PadRight(256, '\0')));                 // System Description
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.internalInterfaceDesc.PadRight(256, '\0')));    // Internal Interface Description
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.port1InterfaceDesc.PadRight(256, '\0')));       // Port 1 Interface Description
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.port2InterfaceDesc.PadRight(256, '\0')));       // Port 2 Interface Description
            }
            foreach (uint id in EIPdeviceIDs)
            {
                EIPdevice curDev = db.EIPdevices[findEIPdevice(id)];
                // Of the device records, only the EIP record begins with a record-type byte.
                writer.Write((byte)STORAGE_RECORD_TYPE.TYPE_EIP_DEVICE);
                writer.Write((byte)0);                                          // Padding
                writer.Write(ReverseBytes(curDev.vendorID));                    // Use ReverseBytes to convert to Big Endian/network byte order
                writer.Write(ReverseBytes(curDev.deviceType));
                writer.Write(ReverseBytes(curDev.productCode));
                writer.Write(ReverseBytes(curDev.majRev));
                writer.Write(ReverseBytes(curDev.minRev));
                writer.Write(curDev.DHCPenabled);
                writer.Write((byte)0);                                          // Padding

                // The address fields are written as stored, without ReverseBytes.
                writer.Write(curDev.IPaddr);
                writer.Write(curDev.subnetMask);
                writer.Write(curDev.gatewayAddr);
                writer.Write(curDev.DNS1Addr);
                writer.Write(curDev.DNS2Addr);

                writer.Write(curDev.port1Speed);
                writer.Write(curDev.port2Speed);
                writer.Write(curDev.port1Duplex);
                writer.Write(curDev.port2Duplex);
                writer.Write(curDev.port1AutoNeg);
                writer.Write(curDev.port2AutoNeg);
                writer.Write(curDev.mcastTTL);
                writer.Write(curDev.mcastAllocControl);

                // maxMcastAddrs is big-endian; the flag and state bytes around it are written as
                // stored.
                writer.Write(ReverseBytes(curDev.maxMcastAddrs));               // Use ReverseBytes to convert to Big Endian/network byte order
                writer.Write(curDev.ACDenabled);
                writer.Write((byte)0);                                          // Padding
                writer.Write(curDev.port1EthLinkAdminState);
                writer.Write(curDev.port2EthLinkAdminState);

                writer.Write(curDev.mcastStartAddr);
                // Product, domain and host names are NUL-padded to the EIPdevice maximum lengths;
                // as with PadRight elsewhere, longer strings are not cut.
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.productName.PadRight(EIPdevice.MAX_PRODUCT_NAME_LEN, '\0')));              // Product Name
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.domainName.PadRight(EIPdevice.MAX_DOMAIN_NAME_LEN, '\0')));               // Domain Name
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.hostname.PadRight(EIPdevice.MAX_HOSTNAME_LEN, '\0')));                  // Hostname
                writer.Write((byte)0);                                          // Padding
                writer.Write(curDev.DLRenabled);
                writer.Write((byte)0);                                          // Padding
                // extID closes the record. When extensions are enabled, this is also the value
                // that put the device's extension into extensionIDsEip.
                writer.Write(ReverseBytes(curDev.extID));
            }
            foreach (uint id in MBdeviceIDs)
            {
                MBdevice curDev = db.MBdevices[findMBdevice(id)];
                // MB device record: big-endian slaveIDlen, slaveID as stored, one 0xFF byte,
                // addtnlData NUL-padded to 30 bytes, then the big-endian keepalive and watchdog
                // periods.
                writer.Write(ReverseBytes(curDev.slaveIDlen));                          // Use ReverseBytes to convert to Big Endian/network byte order
                writer.Write(curDev.slaveID);
                writer.Write((byte)0xFF);                                               // Padding
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.addtnlData.PadRight(30, '\0')));
                writer.Write(ReverseBytes(curDev.keepalivePeriod));
                writer.Write(ReverseBytes(curDev.watchdogPeriod));
            }
            foreach (uint id in ECATdeviceIDs)
            {
                // One index from findECATdevice serves both db.ECATdeviceConfig and
                // db.ECATdevices. The two lists must stay parallel, with configuration i belonging
                // to device i.
                int i = findECATdevice(id);
                ECATdeviceProfileCongfiguration devCfg = db.ECATdeviceConfig[i];
                ECATdevice curDev = db.ECATdevices[i];
                // deviceProfile is the first byte. It is followed by big-endian IDs, NUL-padded
                // strings sized by the ECATdevice maximum lengths, and the big-endian revisions.
                writer.Write(curDev.deviceProfile);
                writer.Write(ReverseBytes(curDev.vendorID));                                        // Use ReverseBytes to convert to Big Endian/network byte order
                writer.Write(ReverseBytes(curDev.productCode));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.deviceName.PadRight(ECATdevice.MAX_DEVICE_NAME_STR_LEN, '\0')));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.vendorName.PadRight(ECATdevice.MAX_VENDOR_NAME_STR_LEN, '\0')));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.hwVersion.PadRight(ECATdevice.MAX_HW_VERSION_STR_LEN, '\0')));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.swVersion.PadRight(ECATdevice.MAX_SW_VERSION_STR_LEN, '\0')));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.bootloaderVersion.PadRight(ECATdevice.MAX_BOOTLOADER_VERSION_STR_LEN, '\0')));
                writer.Write(ReverseBytes(curDev.majRev));
                writer.Write(ReverseBytes(curDev.minRev));
                // Both loops are fixed at 32 modules, and the configuration holds 8 bytes per
                // module. curDev.modules must have at least 32 entries, and devCfg.config at least 32
                // rows of 8 bytes.
                for (int j = 0; j < ECATdevice.MAX_NUMBER_OF_MODULES; j++)                                                        // Write modules
                    writer.Write(ReverseBytes(curDev.modules[j]));
                // This 32-by-8 block is the 256 bytes the table adds to each ECAT device's offset
                // beyond getConfigSize.
                for (int j = 0; j < ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES; j++)                                                        // Write 8 octets of configuration data per module
                {
                    for (int k = 0; k < ECATdeviceProfileCongfiguration.MAX_PROFILE_CONFIG_SIZE; k++)
                        writer.Write(devCfg.config[j][k]);
                }
            }
            foreach (uint id in PLINKdeviceIDs)
            {
                PLINKdevice curDev = db.PLINKdevices[findPLINKdevice(id)];
                // PLINK device record: four big-endian numbers, then deviceName padded to 32
                // bytes, and hwVersion and swVersion padded to 8 bytes each.
                writer.Write(ReverseBytes(curDev.vendorID));
                writer.Write(ReverseBytes(curDev.productCode));
                writer.Write(ReverseBytes(curDev.revNo));
                writer.Write(ReverseBytes(curDev.serialNumber));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.deviceName.PadRight(32, '\0')));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.hwVersion.PadRight(8, '\0')));
                writer.Write(System.Text.Encoding.ASCII.GetBytes(curDev.swVersion.PadRight(8, '\0')));
            }
            foreach (uint id in extensionIDsEip)                                                            // EtherNet/IP object extensions produce an item for each.
            {                                                                                               // Each extension is handled separately.
                ushort counter;                                                                             // We need to ensure that ReverseBytes is applied to all multi-byte elements,
                EIPextensionData extData = getEipExtensionDataRefByID(id);                                 // since this is in Network Byte Order (Big Endian).
                // An EipObjectExtension record is a type byte, a padding byte and a big-endian
                // struct count, then a run of 18-byte structs. Each struct holds four 32-bit
                // fields, a service byte and a padding byte.
                if (extData.GetType() == typeof(EipObjectExtension))
                {
                    EipObjectExtension objExt = (EipObjectExtension)extData;
                    // counter comes from getStructCount. The loops below write one struct for the
                    // parameter object when it is enabled, one per vendor-specific class, and one
                    // per service of each instance, attribute and new-attribute descriptor.
                    counter = (ushort)objExt.getStructCount();
                    writer.Write((byte)objExt.type);
                    writer.Write((byte)0);                                                              // Padding
                    writer.Write(ReverseBytes(counter));
                    if (objExt.paramObjEnabled == true)                                                   // Parameter Object extension
                    {
                        // Parameter object struct: class 0x0F big-endian, two zero fields, one
                        // all-ones field and two zero bytes. Zero and 0xFFFFFFFF read the same in
                        // either byte order, so those fields need no ReverseBytes.
                        writer.Write(ReverseBytes((uint)0x0F));
                        writer.Write((uint)0);
                        writer.Write((uint)0);
                        writer.Write((uint)0xFFFFFFFF);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                    }
                    // Each vendor-specific class gets a struct laid out like the parameter object
                    // struct, with its class ID in the first field.
                    foreach (uint vsObjClass in objExt.VSobjs)                                                  // Vendor-Specific Object extensions
                    {
                        writer.Write(ReverseBytes(vsObjClass));
                        writer.Write((uint)0);
                        writer.Write((uint)0);
                        writer.Write((uint)0xFFFFFFFF);
                        writer.Write((byte)0);
                        writer.Write((byte)0);
                    }
                    foreach (EipObjectExtension.EipInstExtDesc instExt in objExt.instExts)                   // Instance Extensions
                    {
                        foreach (byte service in instExt.services)                                            // This section treats services and instance extensions as separate, so 
                        {                                                                               // each service must be handled separately.
                            // Example: an instance descriptor with two services yields two structs
                            // with the same class and instance IDs, 36 bytes in all.
                            writer.Write(ReverseBytes(instExt.classID));
                            writer.Write(ReverseBytes(instExt.instID));
                            writer.Write((uint)0xFFFFFFFF);
                            writer.Write((uint)0xFFFFFFFF);
                            writer.Write(service);
                            writer.Write((byte)0);
                        }
                    }
                    foreach (EipObjectExtension.EipAttribExtDesc attribExt in objExt.attribExts)              // Attribute Extensions
                    {
                        foreach (byte service in attribExt.services)                                            // This section treats services and instance extensions as separate, so 
                        {                                                                               // each service must be handled separately.
                            // Attribute structs put attribID in the third field, where instance
                            // structs have all ones.
                            writer.Write(ReverseBytes(attribExt.classID));
                            writer.Write(ReverseBytes(attribExt.instID));
                            writer.Write(ReverseBytes(attribExt.attribID));
                            writer.Write((uint)0xFFFFFFFF);
                            writer.Write(service);
                            writer.Write((byte)0);
                        }
                    }
                    foreach (EipObjectExtension.EipAttribExtDesc newAttrib in objExt.newAttribs)              // New Attribute Extensions
                    {
                        foreach (byte service in newAttrib.services)                                            // This section treats services and instance extensions as separate, so 
                        {                                                                               // each service must be handled separately.
                            // New-attribute structs match attribute structs byte for byte, because
                            // ReverseBytes leaves 0xFFFFFFFF unchanged.
                            writer.Write(ReverseBytes(newAttrib.classID));
                            writer.Write(ReverseBytes(newAttrib.instID));
                            writer.Write(ReverseBytes(newAttrib.attribID));
                            writer.Write(ReverseBytes((uint)0xFFFFFFFF));
                            writer.Write(service);
                            writer.Write((byte)0);
                        }
                    }
                }
            }


            // Basket records come last, one WriteBasket call each, in the same bus order as their
            // table entries.
            foreach (uint id in PBbasketIDs)
            {
                Basket curBasket = db.PBbaskets[findPBbasket(id)];
                WriteBasket(writer, curBasket);
            }
            // PN baskets.
            foreach (uint id in PNbasketIDs)
            {
                Basket curBasket = db.PNbaskets[findPNbasket(id)];
                WriteBasket(writer, curBasket);
            }
            // EIP baskets.
            foreach (uint id in EIPbasketIDs)
            {
                Basket curBasket = db.EIPbaskets[findEIPbasket(id)];
                WriteBasket(writer, curBasket);
            }
            // MB baskets.
            foreach (uint id in MBbasketIDs)
            {
                Basket curBasket = db.MBbaskets[findMBbasket(id)];
                WriteBasket(writer, curBasket);
            }
            // ECAT baskets.
            foreach (uint id in ECATbasketIDs)
            {
                Basket curBasket = db.ECATbaskets[findECATbasket(id)];
                WriteBasket(writer, curBasket);
            }
            // PLINK baskets, the final records of the file.
            foreach (uint id in PLINKbasketIDs)
            {
                Basket curBasket = db.PLINKbaskets[findPLINKbasket(id)];
                WriteBasket(writer, curBasket);
            }


            // Closing the writer flushes its buffered bytes and closes the underlying stream, so
            // the following output.Close has nothing left to do.
            writer.Close();
            output.Close();
            // stampBinaryExport runs only after a complete write; every early return skips it.
            stampBinaryExport();

            // The returned path is the fixed location built at the start of the method.
            return curPath;
        }
    }
}
