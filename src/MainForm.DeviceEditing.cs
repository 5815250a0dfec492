/*
 * Handles editing, default-setting and deleting of devices, and adding of items, for six fieldbus
 * protocols. Each one works through a modal dialog whose result is written into the shared db
 * object only when the dialog is not cancelled. An edit or delete branch first finds the device's
 * list index with a find helper, then shows the form or checks basket references. It then patches
 * or guards basket entries, replaces or removes the list entry, and refreshes the matching tree
 * views. EtherCAT keeps its device list and its configuration list in parallel, and EtherNet/IP
 * devices can link by ID to an object extension kept in the separate EIPexts list.
 */
using System;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Schema;

namespace IoConfigurationUtil {
    /// <summary>
    /// The MainForm is the start-up form of the application. Most interfaces will be initialized from here
    /// </summary>
    public partial class MainForm : Form {
        /// <summary>
        /// Device editor method
        /// </summary>
        /// <param name="type">Protocol type of the device, e.g., "EtherNet/IP"</param>
        /// <param name="id">ID of the device to be edited</param>
        private void editDevice(ProtocolType type, UInt32 id) {
            // index is the position in the protocol's device list returned by the find helper (-1
            // when the ID is absent); i walks that protocol's basket list.
            Int32 index, i;
            DialogResult result;
            switch (type) {
                #region Profibus
                case ProtocolType.Profibus:
                    // An unknown ID shows an error and returns before any form is created, so the
                    // database is left exactly as it was.
                    index = findPBdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected Profibus device in database!", "Database Error");
                        return;
                    }
                    PBdeviceForm pbForm = new PBdeviceForm(DialogMode.Edit, this.db.PBdevices[index], this);
                    result = pbForm.ShowDialog();
                    // Any result other than Cancel commits. The basket loop compares against the
                    // id parameter, the device's ID before editing, so if the dialog changed it
                    // (say from 5 to 8) every basket that held 5 now holds 8 and keeps its link to
                    // the device.
                    if (result != DialogResult.Cancel) {
                        for (i = 0; i < this.db.PBbaskets.Count; i++) {
                            if (this.db.PBbaskets[i].deviceID == id)
                                this.db.PBbaskets[i].deviceID = pbForm.dev.deviceID;
                        }
                        // Baskets are patched and redrawn before the device entry at the same
                        // index is replaced with the form's dev.
                        updatePBbasketTreeView();
                        this.db.PBdevices[index] = pbForm.dev;
                        updatePBdeviceTreeView();
                    }
                    // A form shown with ShowDialog is not disposed when it closes, so each branch
                    // disposes it explicitly after its dev has been read.
                    pbForm.Dispose();
                    break;
                #endregion
                #region Profinet
                case ProtocolType.Profinet:
                    index = findPNdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected Profinet device in database!", "Database Error");
                        return;
                    }
                    PNdeviceForm pnForm = new PNdeviceForm(DialogMode.Edit, this.db.PNdevices[index], this);
                    result = pnForm.ShowDialog();
                    if (result != DialogResult.Cancel) {
                        for (i = 0; i < this.db.PNbaskets.Count; i++) {
                            if (this.db.PNbaskets[i].deviceID == id)
                                this.db.PNbaskets[i].deviceID = pnForm.dev.deviceID;
                        }
                        updatePNbasketTreeView();
                        this.db.PNdevices[index] = pnForm.dev;
                        updatePNdeviceTreeView();
                    }
                    pnForm.Dispose();
                    break;
                #endregion
                #region EtherNetIP
                case ProtocolType.EtherNetIP:
                    index = findEIPdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected EtherNet/IP device in database!", "Database error");
                        return;
                    }
                    EIPdeviceForm eipForm = new EIPdeviceForm(DialogMode.Edit, this.db.EIPdevices[index], this);
                    result = eipForm.ShowDialog();
                    if (result != DialogResult.Cancel) {
                        for (i = 0; i < this.db.EIPbaskets.Count; i++) {
                            if (this.db.EIPbaskets[i].deviceID == id)
                                this.db.EIPbaskets[i].deviceID = eipForm.dev.deviceID;
                        }
                        updateEIPbasketTreeView();
                        this.db.EIPdevices[index] = eipForm.dev;
                        updateEIPdeviceTreeView();
                    }
                    eipForm.Dispose();
                    break;
                #endregion
                #region Modbus/TCP
                case ProtocolType.ModbusTCP:
                    index = findMBdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected Modbus/TCP device in database!", "Database error");
                        return;
                    }
                    MBdeviceForm mbForm = new MBdeviceForm(DialogMode.Edit, this.db.MBdevices[index], this);
                    result = mbForm.ShowDialog();
                    if (result != DialogResult.Cancel) {
                        for (i = 0; i < this.db.MBbaskets.Count; i++) {
                            if (this.db.MBbaskets[i].deviceID == id)
                                this.db.MBbaskets[i].deviceID = mbForm.dev.deviceID;
                        }
                        updateMBbasketTreeView();
                        this.db.MBdevices[index] = mbForm.dev;
                        updateMBdeviceTreeView();
                    }
                    mbForm.Dispose();
                    break;
                #endregion
                #region EtherCAT
                case ProtocolType.EtherCAT:
                    index = findECATdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected EtherCAT device in database!", "Database error");
                        return;
                    }
                    // The form also receives the configuration entry at the same index, because
                    // ECATdeviceConfig is kept parallel to ECATdevices and index addresses both
                    // lists.
                    ECATdeviceForm ecatForm = new ECATdeviceForm(DialogMode.Edit, this.db.ECATdevices[index],
                        this.db.ECATdeviceConfig[index], this);
                    result = ecatForm.ShowDialog();
                    if (result != DialogResult.Cancel) {
                        for (i = 0; i < this.db.ECATbaskets.Count; i++) {
                            if (this.db.ECATbaskets[i].deviceID == id)
                                this.db.ECATbaskets[i].deviceID = ecatForm.dev.deviceID;
                        }
                        updateECATbasketTreeView();
                        this.db.ECATdevices[index] = ecatForm.dev;
                        // Both lists are written at the same index so the device and its profile
                        // configuration stay paired.
                        this.db.ECATdeviceConfig[index] = ecatForm.devProfCfg;
                        updateECATdeviceTreeView();
                    }
                    ecatForm.Dispose();
                    // This check runs after the form is disposed but reads only the saved result
                    // and the stored device. The template offer applies only to a committed edit
                    // that left the device as a semi profile.
                    if ((result != DialogResult.Cancel) && (this.db.ECATdevices[index].deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile)) {
                        // The count includes the device just edited, so a count of 1 means it is
                        // the only semi-profile device; with two or more, the question is skipped.
                        if (this.db.ECATdevices.Where<ECATdevice>(dev => dev.deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile).Count() == 1) {
                            if (MessageBox.Show("Do you want the tool to automatically create the objects with their respective object indexes ?", "Question", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                                // Objects are generated for the device at index into the database,
                                // and the datatype info table is refreshed so it reflects them.
                                createProfileObjectsFromTemplate(index, AddTo.Database);
                                updateDatatypeInfoTable();
                            }
                        }
                    }
                    // The item tree is refreshed on every EtherCAT path that got past the lookup,
                    // whether the dialog was cancelled or not.
                    updateECATitemTreeView();

                    break;
                #endregion
                #region POWERLINK
                case ProtocolType.POWERLINK:
                    index = findPLINKdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected POWERLINK device in database!", "Database error");
                        return;
                    }
                    PLINKdeviceForm plinkForm = new PLINKdeviceForm(DialogMode.Edit, this.db.PLINKdevices[index], this);
                    result = plinkForm.ShowDialog();
                    if (result != DialogResult.Cancel) {
                        for (i = 0; i < this.db.PLINKbaskets.Count; i++) {
                            if (this.db.PLINKbaskets[i].deviceID == id)
                                this.db.PLINKbaskets[i].deviceID = plinkForm.dev.deviceID;
                        }
                        updatePLINKbasketTreeView();
                        this.db.PLINKdevices[index] = plinkForm.dev;
                        updatePLINKdeviceTreeView();
                    }
                    plinkForm.Dispose();
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Default device setter method
        /// </summary>
        /// <param name="type">Protocol type of the device, e.g., "Profibus"</param>
        private void setDefaultDevice(ProtocolType type) {
            // Each branch opens the protocol's device form in SetDefault mode on the stored
            // default device and replaces it with the form's dev unless cancelled; no lookup,
            // basket patching or tree refresh happens here.
            switch (type) {
                #region Profibus
                case ProtocolType.Profibus:
                    PBdeviceForm pbForm = new PBdeviceForm(DialogMode.SetDefault, this.db.defPBdev, this);
                    if (pbForm.ShowDialog() != DialogResult.Cancel)
                        this.db.defPBdev = pbForm.dev;
                    pbForm.Dispose();
                    break;
                #endregion
                #region Profinet
                case ProtocolType.Profinet:
                    PNdeviceForm pnForm = new PNdeviceForm(DialogMode.SetDefault, this.db.defPNdev, this);
                    if (pnForm.ShowDialog() != DialogResult.Cancel)
                        this.db.defPNdev = pnForm.dev;
                    pnForm.Dispose();
                    break;
                #endregion
                #region EtherNetIP
                case ProtocolType.EtherNetIP:
                    EIPdeviceForm eipForm = new EIPdeviceForm(DialogMode.SetDefault, this.db.defEIPdev, this);
                    if (eipForm.ShowDialog() != DialogResult.Cancel)
                        this.db.defEIPdev = eipForm.dev;
                    eipForm.Dispose();
                    break;
                #endregion
                #region Modbus/TCP
                case ProtocolType.ModbusTCP:
                    MBdeviceForm mbForm = new MBdeviceForm(DialogMode.SetDefault, this.db.defMBdev, this);
                    if (mbForm.ShowDialog() != DialogResult.Cancel)
                        this.db.defMBdev = mbForm.dev;
                    mbForm.Dispose();
                    break;
                #endregion
                #region EtherCAT
                case ProtocolType.EtherCAT:
                    // EtherCAT's default is a pair, device plus profile configuration, and both
                    // are replaced together on commit.
                    ECATdeviceForm ecatForm = new ECATdeviceForm(DialogMode.SetDefault, this.db.defECATdev, this.db.defECATdevProfConf, this);
                    if (ecatForm.ShowDialog() != DialogResult.Cancel) {
                        this.db.defECATdev = ecatForm.dev;
                        this.db.defECATdevProfConf = ecatForm.devProfCfg;
                    }
                    ecatForm.Dispose();
                    break;
                #endregion
                #region POWERLINK
                case ProtocolType.POWERLINK:
                    PLINKdeviceForm plinkForm = new PLINKdeviceForm(DialogMode.SetDefault, this.db.defPLINKdev, this);
                    if (plinkForm.ShowDialog() != DialogResult.Cancel)
                        this.db.defPLINKdev = plinkForm.dev;
                    plinkForm.Dispose();
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Device deleter method
        /// </summary>
        /// <param name="type">Protocol type of the device, e.g., "EtherNet/IP"</param>
        /// <param name="id">ID of the device to be deleted</param>
        private void deleteDevice(ProtocolType type, UInt32 id) {
            Int32 index, i;
            List<Int32> baskets;
            String msg, protocol;
            // A protocol type with no string yields null and the method returns silently, before
            // the confirmation is shown.
            protocol = GetProtocolString(type);
            if (protocol == null) return;
            // Confirmation is asked before the device is looked up; answering No leaves the
            // database untouched.
            if (MessageBox.Show("Are you sure you want to delete " + protocol + " device " + id + "?", "Warning", MessageBoxButtons.YesNo) == DialogResult.No)
                return;
            switch (type) {
                #region Profibus
                case ProtocolType.Profibus:
                    index = findPBdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected Profibus device in database!", "Database Error");
                        return;
                    }
                    // baskets receives indexes into the basket list, not basket IDs. Deletion is
                    // refused while any basket still references the device.
                    if (findPBdeviceInBaskets(id, out baskets)) {
                        if (baskets.Count == 1)
                            msg = "Device " + id + " must be removed from basket " + this.db.PBbaskets[baskets[0]].basketID + 
                                " before it can be deleted.";
                        else {
                            // Builds an English list of basket IDs: for IDs 3, 7 and 9 the text
                            // reads "baskets 3, 7 and 9"; with two baskets the loop below runs
                            // zero times and gives "baskets 3 and 7".
                            msg = "Device " + id + " must be removed from baskets " + this.db.PBbaskets[baskets[0]].basketID;
                            // Only the middle entries get commas; the first is written above and
                            // the last is joined with "and" afterwards.
                            for (i = 1; i < baskets.Count - 1; i++) {
                                msg += ", " + this.db.PBbaskets[baskets[i]].basketID;
                            }
                            msg += " and " + this.db.PBbaskets[baskets[baskets.Count - 1]].basketID + " before it can be deleted.";
                        }
                        MessageBox.Show(msg, "Warning");
                        return;
                    } else {
                        // The basket view is refreshed, then the device is removed by index and
                        // the device view is refreshed.
                        updatePBbasketTreeView();
                        this.db.PBdevices.RemoveAt(index);
                        updatePBdeviceTreeView();
                    }
                    break;
                #endregion
                #region Profinet
                case ProtocolType.Profinet:
                    index = findPNdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected Profinet device in database!", "Database Error");
                        return;
                    }
                    if (findPNdeviceInBaskets(id, out baskets)) {
                        if (baskets.Count == 1)
                            msg = "Device " + id + " must be removed from basket " + this.db.PNbaskets[baskets[0]].basketID +
                                " before it can be deleted.";
                        else {
                            msg = "Device " + id + " must be removed from baskets " + this.db.PNbaskets[baskets[0]].basketID;
                            for (i = 1; i < baskets.Count - 1; i++) {
                                msg += ", " + this.db.PNbaskets[baskets[i]].basketID;
                            }
                            msg += " and " + this.db.PNbaskets[baskets[baskets.Count - 1]].basketID + " before it can be deleted.";
                        }
                        MessageBox.Show(msg, "Warning");
                        return;
                    } else {
                        updatePNbasketTreeView();
                        this.db.PNdevices.RemoveAt(index);
                        updatePNdeviceTreeView();
                    }
                    break;
                #endregion
                #region EtherNetIP
                case ProtocolType.EtherNetIP:
                    index = findEIPdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected EtherNet/IP device in database!", "Database Error");
                        return;
                    }
                    if (findEIPdeviceInBaskets(id, out baskets)) {
                        if (baskets.Count == 1)
                            msg = "Device " + id + " must be removed from basket " + this.db.EIPbaskets[baskets[0]].basketID +
                                " before it can be deleted.";
                        else {
                            msg = "Device " + id + " must be removed from baskets " + this.db.EIPbaskets[baskets[0]].basketID;
                            for (i = 1; i < baskets.Count - 1; i++) {
                                msg += ", " + this.db.EIPbaskets[baskets[i]].basketID;
                            }
                            msg += " and " + this.db.EIPbaskets[baskets[baskets.Count - 1]].basketID + " before it can be deleted.";
                        }
                        MessageBox.Show(msg, "Warning");
                        return;
                    } else {
                        updateEIPbasketTreeView();
                        // A linked extension is removed first; otherwise it would stay in EIPexts
                        // with no device pointing to it.
                        if (this.db.EIPdevices[index].extID != EIPdevice.NO_EXT_LINKED)
                            removeEIPobjExtByID(this.db.EIPdevices[index].extID);
                        this.db.EIPdevices.RemoveAt(index);
                        updateEIPdeviceTreeView();
                    }
                    break;
                #endregion
                #region ModbusTCP
                case ProtocolType.ModbusTCP:
                    index = findMBdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected Modbus/TCP device in database!", "Database Error");
                        return;
                    }
                    if (findMBdeviceInBaskets(id, out baskets)) {
                        if (baskets.Count == 1)
                            msg = "Device " + id + " must be removed from basket " + this.db.MBbaskets[baskets[0]].basketID +
                                " before it can be deleted.";
                        else {
                            msg = "Device " + id + " must be removed from baskets " + this.db.MBbaskets[baskets[0]].basketID;
                            for (i = 1; i < baskets.Count - 1; i++) {
                                msg += ", " + this.db.MBbaskets[baskets[i]].basketID;
                            }
                            msg += " and " + this.db.MBbaskets[baskets[baskets.Count - 1]].basketID + " before it can be deleted.";
                        }
                        MessageBox.Show(msg, "Warning");
                        return;
                    } else {
                        updateMBbasketTreeView();
                        this.db.MBdevices.RemoveAt(index);
                        updateMBdeviceTreeView();
                    }
                    break;
                #endregion
                #region EtherCAT
                case ProtocolType.EtherCAT:
                    index = findECATdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected EtherCAT device in database!", "Database Error");
                        return;
                    }
                    if (findECATdeviceInBaskets(id, out baskets)) {
                        if (baskets.Count == 1)
                            msg = "Device " + id + " must be removed from basket " + this.db.ECATbaskets[baskets[0]].basketID +
                                " before it can be deleted.";
                        else {
                            msg = "Device " + id + " must be removed from baskets " + this.db.ECATbaskets[baskets[0]].basketID;
                            for (i = 1; i < baskets.Count - 1; i++) {
                                msg += ", " + this.db.ECATbaskets[baskets[i]].basketID;
                            }
                            msg += " and " + this.db.ECATbaskets[baskets[baskets.Count - 1]].basketID + " before it can be deleted.";
                        }
                        MessageBox.Show(msg, "Warning");
                        return;
                    } else {
                        updateECATbasketTreeView();
                        this.db.ECATdevices.RemoveAt(index);
                        // Removing at the same index from both parallel lists keeps later devices
                        // paired with their configurations.
                        this.db.ECATdeviceConfig.RemoveAt(index);
                        updateECATdeviceTreeView();
                    }
                    break;
                #endregion
                #region POWERLINK
                case ProtocolType.POWERLINK:
                    index = findPLINKdevice(id);
                    if (index == -1) {
                        MessageBox.Show("Could not find selected POWERLINK device in database!", "Database Error");
                        return;
                    }
                    if (findPLINKdeviceInBaskets(id, out baskets)) {
                        if (baskets.Count == 1)
                            msg = "Device " + id + " must be removed from basket " + this.db.PLINKbaskets[baskets[0]].basketID +
                                " before it can be deleted.";
                        else {
                            msg = "Device " + id + " must be removed from baskets " + this.db.PLINKbaskets[baskets[0]].basketID;
                            for (i = 1; i < baskets.Count - 1; i++) {
                                msg += ", " + this.db.PLINKbaskets[baskets[i]].basketID;
                            }
                            msg += " and " + this.db.PLINKbaskets[baskets[baskets.Count - 1]].basketID + " before it can be deleted.";
                        }
                        MessageBox.Show(msg, "Warning");
                        return;
                    } else {
                        updatePLINKbasketTreeView();
                        this.db.PLINKdevices.RemoveAt(index);
                        updatePLINKdeviceTreeView();
                    }
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Opens the EtherNet/IP object-extension dialog for the device with this ID: it creates a
        /// new extension when none is linked, edits the linked one otherwise, and afterwards
        /// stores, keeps or removes it depending on whether the result is empty.
        /// </summary>
        private void setEIPdeviceExtension(UInt32 ID) {
            EIPdevice device;
            Int32 devindex = findEIPdevice(ID);

            // An unknown device ID returns without any message.
            if (devindex >= 0)
                device = this.db.EIPdevices[devindex];
            else
                return;
            EIPobjExtForm extForm; 
            EipObjectExtension ext;
            // With no extension linked, a fresh extension is edited in Add mode; the device's
            // DLRenabled flag is passed to the form alongside it.
            if (device.extID == EIPdevice.NO_EXT_LINKED) {
                ext = new EipObjectExtension();
                extForm = new EIPobjExtForm(DialogMode.Add, ext, device.DLRenabled, this);
            } else {
                // The linked extension is looked up by extID in EIPexts; -1 means the link points
                // at nothing, which is reported and aborts.
                Int32 extIndex = findEIPdevExt(device.extID, this.db.EIPexts);
                EIPextensionData extData;
                if (extIndex >= 0) {
                    extData = this.db.EIPexts[extIndex];
                    // The type test is exact, so only an object whose runtime type is
                    // EipObjectExtension itself is opened; any other type is reported as a
                    // mismatch.
                    if (extData.GetType() == typeof(EipObjectExtension)) {
                        ext = (EipObjectExtension)extData;
                        extForm = new EIPobjExtForm(DialogMode.Edit, ext, device.DLRenabled, this);
                    } else {
                        MessageBox.Show("There was a device extension type mismatch problem.\nThe extension cannot be opened for editing.",
                            "Extension Type Mismatch Error");
                        return;
                    }
                }
                else {
                    MessageBox.Show("Unable to locate device extension in database.", "Extension Not Found");
                    return;
                }
            }
            // Cancelling leaves the link and the extension list as they were.
            if(extForm.ShowDialog() == DialogResult.Cancel) {
                return;
            }
            if (device.extID == EIPdevice.NO_EXT_LINKED) {
                // A new extension that is still empty is never stored, and the device stays
                // unlinked.
                if (ext.IsEmpty()) {
                    return;
                }
                // The extension is added and takes the device's ID, cast to UInt16, as its own ID;
                // the device records the same value so that later lookups and removeEIPobjExtByID
                // find it (device 12 gives extension 12).
                db.EIPexts.Add(ext);                
                ext.extID = (UInt16)device.deviceID;
                device.extID = ext.extID;
            } else {
                // A linked extension that was emptied is removed and the device unlinked; a
                // non-empty one gets no write here, since ext refers to the object taken from
                // EIPexts.
                if (ext.IsEmpty()) {
                    removeEIPobjExtByID(device.extID);
                    device.extID = EIPdevice.NO_EXT_LINKED;
                }
            }
        }

        /// <summary>
        /// Item adder method
        /// </summary>
        /// <param name="type">Protocol type of the item, e.g., "EtherNet/IP"</param>
        private void addItem(ProtocolType type) {
            // Each branch opens the protocol's item form in Add mode on new item objects and
            // appends the form's result to the protocol's item list only when the dialog is not
            // cancelled.
            switch (type) {
                #region Profibus
                case ProtocolType.Profibus:
                    // The Profibus form starts on the Cyclic type and receives a fresh object for
                    // each of the four item kinds, so whichever kind the user picks already has an
                    // instance to fill.
                    PBitemForm pbForm = new PBitemForm(DialogMode.Add, PBitem.ItemType.Cyclic, new PBitemCyclic(), new PBitemAcyclic(), new PBitemSerial(), 
                        new PBitemAlarm(), this);
                    if (pbForm.ShowDialog() != DialogResult.Cancel) {
                        // The combo box index is cast straight to the enum, so the order of its
                        // entries must match the enum values (index 2 selects Serial). An index
                        // outside the cases shows a discard message, but the tree is still
                        // refreshed.
                        switch ((PBitem.ItemType)pbForm.ItemTypeCB.SelectedIndex) {
                            case PBitem.ItemType.Cyclic: this.db.PBitems.Add(pbForm.CyclicItem); break;
                            case PBitem.ItemType.Acyclic: this.db.PBitems.Add(pbForm.AcyclicItem); break;
                            case PBitem.ItemType.Serial: this.db.PBitems.Add(pbForm.SerialItem); break;
                            case PBitem.ItemType.Alarm: this.db.PBitems.Add(pbForm.AlarmItem); break;
                            default: MessageBox.Show("Unknown Profibus item type selected. Item discarded."); break;
                        }
                        updatePBitemTreeView();
                    }
                    pbForm.Dispose();
                    break;
                #endregion
                #region Profinet
                case ProtocolType.Profinet:
                    // Profinet offers two kinds, cyclic and acyclic, chosen the same way by combo
                    // index.
                    PNitemForm pnForm = new PNitemForm(DialogMode.Add, PNitem.ItemType.Cyclic, new PNitemCyclic(), new PNitemAcyclic(),  this);
                    if (pnForm.ShowDialog() != DialogResult.Cancel) {
                        switch ((PNitem.ItemType)pnForm.ItemTypeCB.SelectedIndex) {
                            case PNitem.ItemType.Cyclic: this.db.PNitems.Add(pnForm.CyclicItem); break;
                            case PNitem.ItemType.Acyclic: this.db.PNitems.Add(pnForm.AcyclicItem); break;
                            default: MessageBox.Show("Unknown Profinet item type selected. Item discarded."); break;
                        }
                        updatePNitemTreeView();
                    }
                    pnForm.Dispose();
                    break;
                #endregion
                #region EtherNetIP
                case ProtocolType.EtherNetIP:
                    // EtherNet/IP, Modbus/TCP and POWERLINK have a single item kind, so the form's
                    // item is added directly.
                    EIPitemForm eipForm = new EIPitemForm(DialogMode.Add, new EIPitem(), this);
                    if (eipForm.ShowDialog() != DialogResult.Cancel) {
                        this.db.EIPitems.Add(eipForm.item);
                        updateEIPitemTreeView();
                    }
                    eipForm.Dispose();
                    break;
                #endregion
                #region Modbus/TCP
                case ProtocolType.ModbusTCP:
                    MBitemForm mbForm = new MBitemForm(DialogMode.Add, new MBitem(), this);
                    if (mbForm.ShowDialog() != DialogResult.Cancel) {
                        this.db.MBitems.Add(mbForm.item);
                        updateMBitemTreeView();
                    }
                    mbForm.Dispose();
                    break;
                #endregion
                #region EtherCAT
                case ProtocolType.EtherCAT:
                    // The EtherCAT form starts in modular profile and holds one fresh item per
                    // profile type.
                    ECATitemForm eForm = new ECATitemForm(DialogMode.Add, ECATitem.ProfileType.ModularProfile, new ECATitem(ECATitem.ProfileType.ModularProfile),
                        new ECATitem(ECATitem.ProfileType.SemiProfile), this);
                    if (eForm.ShowDialog() != DialogResult.Cancel) {
                        // Combo index 0 selects the modular item; any other index selects the
                        // semi-profile item.
                        if (eForm.ProfileTypeCB.SelectedIndex == 0) {
                            this.db.ECATitems.Add(eForm.mdpItem);
                        } else {
                            this.db.ECATitems.Add(eForm.sdpItem);
                            // A semi-profile item whose index is an enum also registers an entry
                            // in the datatype info table.
                            if (eForm.sdpItem.index.isEnum()) {
                                // The base bit count is the last two characters of objName parsed
                                // as an integer: a name ending in "16" gives 16. A non-numeric
                                // ending throws FormatException, and a name shorter than two
                                // characters throws ArgumentOutOfRangeException, after the item
                                // has already been added to ECATitems.
                                Int32 basebits = Convert.ToInt32(eForm.sdpItem.objName.Substring(eForm.sdpItem.objName.Length - 2));
                                // DataTypeInfoTable is reached through the ECATitem type, so the
                                // entry goes into one table shared by all items.
                                ECATitem.DataTypeInfoTable.Add(new ECATitem.DataTypeInfo(basebits, eForm.sdpItem.objName));
                            }
                        }
                        updateECATitemTreeView();
                    }
                    eForm.Dispose();
                    break;
                #endregion
                #region POWERLINK
                case ProtocolType.POWERLINK:
                    // POWERLINK follows the same single-kind pattern and refreshes its own item
                    // tree.
                    PLINKitemForm pLinkForm = new PLINKitemForm(DialogMode.Add, new PLINKitem(), this);
                    if (pLinkForm.ShowDialog() != DialogResult.Cancel) {
                        this.db.PLINKitems.Add(pLinkForm.item);
                        updatePLINKitemTreeView();
                    }
                    pLinkForm.Dispose();
                    break;
                    #endregion
            }
        }
    }
}
