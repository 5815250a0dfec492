/*
 * Loads and checks the profile template file, and builds a device's EtherCAT object entries from
 * the profile mappings. A template is chosen through a dialog and read by LoadTemplate, which
 * checks its version, hash length and SHA-256 hash before passing the decoded profile descriptions
 * to updateProfileConfigurationDictionary and recording the path in templatePathSemiProfile.
 * CheckTemplateFileRequirement asks for a template only when none has been loaded yet and the
 * imported or loaded data has non-modular items or semi-profile devices.
 * createProfileObjectsFromTemplate walks each module of a device through profileMapping and the
 * device's stored control values to decide which item mappings reach the database. The remaining
 * helpers map between profile numbers and positions, count modules, rebuild the enum data-type
 * table and check array sizes in db.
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
        /// Each module's profile number selects a profileMapping entry. Each item mapping of that
        /// profile is then either added through addItemToDatabase, subject to its config
        /// conditions, or, for later modules, merged into an existing CDP object as one more
        /// subindex.
        /// </summary>
        void createProfileObjectsFromTemplate(int devIndex, AddTo addTo)
        {
            // listIndex counts the conditions checked in the current config group and gotCount
            // counts how many of them matched; both are reset for each group.
            int foundIndex, listIndex = 0, gotCount = 0;
            // This is at least 1 even when every module slot is 0, so a device with no modules
            // still gets one pass.
            int numModules = getNumberOfModules(db.ECATdevices[devIndex]);
            // Holds the profile numbers of the device's module slots, zeros included, so that
            // among objects sharing an index only one from this device's profiles is picked.
            HashSet<ushort> devProfileSet = new HashSet<ushort>(db.ECATdevices[devIndex].modules);

            for (int moduleIndex = 0; moduleIndex < numModules; moduleIndex++)
            {
                int profileIndex = getProfileIndexFromNumber(db.ECATdevices[devIndex].modules[moduleIndex]);
                List<ControlMappings> profileControls = profileMapping[profileIndex].controlMappings;

                foreach (var item in profileMapping[profileIndex].itemMappings)
                {
                    // The first module adds CDP objects like any other item; each later module
                    // only extends them.
                    if ((moduleIndex > 0) && item.isCDPobject)
                    {
                        // CDP objects whose size does not grow with the module count were added by
                        // module 0 and are skipped here.
                        if (item.sizeDependentOnNumModules == false)
                            continue;

                        // internalECATitems is searched first. ECATitems is tried only when the
                        // index is missing there, and if neither list has it this module adds
                        // nothing.
                        foundIndex = db.internalECATitems.FindIndex(ele => ele.index == item.objectIndex && devProfileSet.Contains(getProfileNumberFromIndex(ele.getProfileIndex())));
                        if (foundIndex != -1)
                        {
                            // The subindex count becomes the module count, and slot moduleIndex is
                            // filled from the mapping's first subindex; on a 3-module device,
                            // module 2 writes subindex[2] and sets the length to 3.
                            db.internalECATitems[foundIndex].objSubindexLen = (ushort)numModules;
                            populateSubindexData(ref db.internalECATitems[foundIndex].subindex[moduleIndex], item.subindices[0], profileIndex, moduleIndex, devIndex, db.internalECATitems[foundIndex].index);
                        }
                        else
                        {
                            foundIndex = db.ECATitems.FindIndex(ele => ele.index == item.objectIndex && devProfileSet.Contains(getProfileNumberFromIndex(ele.getProfileIndex())));
                            if (foundIndex != -1)
                            {
                                db.ECATitems[foundIndex].objSubindexLen = (ushort)numModules;
                                populateSubindexData(ref db.ECATitems[foundIndex].subindex[moduleIndex], item.subindices[0], profileIndex, moduleIndex, devIndex, db.ECATitems[foundIndex].index);
                            }
                        }
                    }
                    else
                    {
                        // An item with no config groups is unconditional and is added once per
                        // module.
                        if (item.config.Count == 0)
                        {
                            addItemToDatabase(devIndex, profileIndex, item, moduleIndex, addTo);
                        }
                        else
                        {
                            // Each entry of item.config is a group of conditions that must all
                            // hold; the groups are alternatives and are tried in order.
                            foreach (var configs in item.config)
                            {
                                listIndex = 0;
                                gotCount = 0;

                                foreach (var config in configs)
                                {
                                    // Finds the control named by the condition in this profile's
                                    // control list, keeping its position, which is also the column
                                    // of the stored user value.
                                    var controlMappingsWithIndex = from ctrl in profileControls
                                                                   where ctrl.controlName == config.controlParam
                                                                   select new
                                                                   {
                                                                       mapIndex = profileControls.IndexOf(ctrl),
                                                                       type = ctrl.controlType,
                                                                       mappings = ctrl.entryMaps
                                                                   };
                                    var controlMapping = controlMappingsWithIndex.FirstOrDefault();

                                    // This is the stored setting for this module and control: for
                                    // a ComboBox, the selected entry's position in entryMaps; for
                                    // a CheckBox, zero or nonzero.
                                    byte currUsrVar = db.ECATdeviceConfig[devIndex].config[moduleIndex][controlMapping.mapIndex];
                                    if (controlMapping.type == "ComboBox" && controlMapping.mappings[currUsrVar].entryName == config.controlValue)
                                        gotCount++;
                                    // Convert.ToBoolean is true for any nonzero byte, and it
                                    // parses the condition text as "True" or "False" regardless of
                                    // case.
                                    if (controlMapping.type == "CheckBox" && Convert.ToBoolean(currUsrVar) == Convert.ToBoolean(config.controlValue))
                                        gotCount++;

                                    listIndex++;
                                }
                                // A group matches when every condition matched, so an empty group
                                // matches too; 2 of 2 matched adds the item, while 1 of 2 moves on
                                // to the next group.
                                if (gotCount == listIndex)
                                {
                                    addItemToDatabase(devIndex, profileIndex, item, moduleIndex, addTo);
                                    // Stops the item from being added twice when several groups
                                    // match.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Calls PopulateInputOutputSubindexes on the default item and then on each object in
        /// ECATitems; internalECATitems is not touched.
        /// </summary>
        void populateEthercatInternalMembers()
        {
            db.defECATitem.PopulateInputOutputSubindexes();
            foreach (var item in db.ECATitems)
            {
                item.PopulateInputOutputSubindexes();
            }
        }

        void updateDatatypeInfoTable()
        {
            // Holds each enum object index once, so duplicate objects with the same index add a
            // single table entry.
            List<ushort> loadedEnumIndexes = new List<ushort>();
            /* Remove all CDP enum entries before re-import */
            ECATitem.DataTypeInfoTable.RemoveAll(dt => dt.desc.Contains("DT"));

            foreach (var item in db.ECATitems.Where(item => item.index.isEnum()))
            {
                if (!loadedEnumIndexes.Contains(item.index))
                {
                    loadedEnumIndexes.Add(item.index);
                    // The entry's size is the bit length that getEnumBitLen reads from the
                    // object's name, and the name itself becomes the description.
                    ECATitem.DataTypeInfoTable.Add(new ECATitem.DataTypeInfo { baseSize = item.objName.getEnumBitLen(), desc = item.objName });
                }
            }

            /* Validate the subindexes having invalid datatypes */
            for (int objIterator = 0; objIterator < db.ECATitems.Count; objIterator++)
            {
                for (int subIterator = 0; subIterator < db.ECATitems[objIterator].subindex.Length; subIterator++)
                {
                    if (db.ECATitems[objIterator].subindex[subIterator].dataType.isEnum())
                    {
                        // A subindex typed with an enum index that no object in ECATitems defines
                        // is reset to data type 0; non-enum types are left unchanged.
                        if (!loadedEnumIndexes.Contains(db.ECATitems[objIterator].subindex[subIterator].dataType))
                            db.ECATitems[objIterator].subindex[subIterator].dataType = 0;
                    }
                }
            }
        }

        /// <summary>
        /// The button and the menu item both open the same template selection.
        /// </summary>
        private void TemplateFileBut_Click(object sender, EventArgs e)
        {
            templateFileSelector();
        }

        private void templateFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            templateFileSelector();
        }

        /// <summary>
        /// Returns OK only when the user picked a file and LoadTemplate accepted it; Cancel covers
        /// both a dismissed dialog and a rejected file.
        /// </summary>
        internal DialogResult templateFileSelector()
        {
            DialogResult result = DialogResult.Cancel;
            OpenFileDialog DBFileDialog = new OpenFileDialog();

            DBFileDialog.InitialDirectory = "My Documents";
            DBFileDialog.Filter = "All Files (*.*)|*.*";
            DBFileDialog.FilterIndex = 0;
            DBFileDialog.RestoreDirectory = true;
            DBFileDialog.Title = "Select Template File";

            // Because of the &&, LoadTemplate runs only after the dialog returns OK.
            if (DBFileDialog.ShowDialog() == DialogResult.OK && LoadTemplate(DBFileDialog.FileName))
            {
                result = DialogResult.OK;
                // The path is stored only for an accepted template, so a rejected file leaves any
                // earlier path in place.
                templatePathSemiProfile = DBFileDialog.FileName;
            }
            return result;
        }

        /// <summary>
        /// Expects a version byte, a 32-bit hash bit length, the stored hash, and a 32-bit profile
        /// count. Next come one record per profile (16-bit profile number, unused 32-bit field,
        /// 32-bit text length) and then the Base64 profile texts. Returns true only when the
        /// SHA-256 of the count, records and texts equals the stored hash.
        /// </summary>
        internal bool LoadTemplate(string filePath)
        {
            System.IO.FileStream fs_Template;
            System.IO.BinaryReader br_Template;
            System.Security.Cryptography.HashAlgorithm hashAlgo = new System.Security.Cryptography.SHA256Managed();
            byte[] fileHash, hashedData;
            uint[] descLen;
            uint descCount;
            string base64Text, descText;
            List<string> profileDescList = new List<string>();

            // Null and empty paths are rejected before any file is opened.
            if (filePath == null || filePath == String.Empty)
            {
                MessageBox.Show("Invalid file path.", "File Error");
                return false;
            }

            try
            {
                // Opening is kept separate from reading, so an open failure reports its own
                // message and has no reader to close.
                fs_Template = new System.IO.FileStream(filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            }
            catch (Exception excep)
            {
                MessageBox.Show("There was an error opening the template file.\n" + excep.Message, "Open Error");
                return false;
            }

            br_Template = new System.IO.BinaryReader(fs_Template);
            // A template that ends early or holds bad text throws while it is read; it is closed
            // and rejected as a file that cannot be opened is.
            try
            {
                // Each early return closes both the reader and the stream before leaving.
                if (br_Template.ReadByte() != TEMPLATE_FILE_VERSION)
                {
                    MessageBox.Show("Template file versions don't match.", "Version Error");
                    br_Template.Close();
                    fs_Template.Close();
                    return false;
                }
                if (br_Template.ReadUInt32() != TEMPLATE_FILE_HASH_BIT_LENGTH)
                {
                    MessageBox.Show("Hash algorithm not supported.", "Hash Error");
                    br_Template.Close();
                    fs_Template.Close();
                    return false;
                }
                // ReadBytes returns fewer bytes at the end of the file instead of throwing, and a
                // short hash then fails the comparison below.
                fileHash = br_Template.ReadBytes(TEMPLATE_FILE_HASH_SIZE);
                descCount = br_Template.ReadUInt32();
                descLen = new uint[descCount];
                for (int i = 0; i < descCount; i++)
                {
                    //module profile number
                    br_Template.ReadUInt16();
                    //module index start field not in use
                    br_Template.ReadUInt32();
                    // Only the text length is kept; the profile number and the unused field are
                    // read just to step past them.
                    descLen[i] = br_Template.ReadUInt32();
                }
                foreach (uint len in descLen)
                {
                    // The texts follow all the records, in record order. Each is read as UTF-8
                    // Base64 and then decoded, and bad Base64 throws into the catch below.
                    base64Text = System.Text.Encoding.UTF8.GetString(br_Template.ReadBytes((int)len));
                    descText = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(base64Text));
                    profileDescList.Add(descText);
                }

                //jump to after hash
                br_Template.BaseStream.Seek(37, System.IO.SeekOrigin.Begin);
                // The hashed length is the sum of the text lengths, plus one record size per
                // profile, plus the count field; texts of 100 and 60 bytes give 160 bytes, two
                // records and the count.
                hashedData = br_Template.ReadBytes(descLen.Sum(ele => (int)ele) + (int)descCount * TEMPLATE_FILE_PROFILE_CONFIG_SIZE + TEMPLATE_FILE_NUMBER_OF_PROFILES_SIZE);
                // The decoded descriptions are discarded if the hash differs, so nothing from a
                // mismatching file reaches the profile configuration.
                if (!hashAlgo.ComputeHash(hashedData).SequenceEqual(fileHash))
                {
                    MessageBox.Show("File hash doesn't match.", "Hash Error");
                    br_Template.Close();
                    fs_Template.Close();
                    return false;
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show("There was an error reading the template file.\n" + excep.Message, "Read Error");
                br_Template.Close();
                fs_Template.Close();
                return false;
            }

            br_Template.Close();
            fs_Template.Close();
            // Reached only after the version, hash length and hash all passed.
            updateProfileConfigurationDictionary(profileDescList);
            return true;
        }

        public int getProfileIndexFromNumber(UInt16 profileNumber)
        {
            // Returns the position of the first profile with this number; an unknown number also
            // yields 0, the same result as the first profile.
            return profileMapping.Where(profile => profile.profileNumber == profileNumber).Select(profile => profileMapping.IndexOf(profile)).FirstOrDefault();
        }

        public UInt16 getProfileNumberFromIndex(int profileIndex)
        {
            // An index outside profileMapping yields profile number 0.
            return profileMapping.Where(profile => profileMapping.IndexOf(profile) == profileIndex).Select(profile => profile.profileNumber).FirstOrDefault();
        }

        /// <summary>
        /// Counts nonzero module slots, so {5, 7, 0, 0} gives 2, and returns 1 when all slots are
        /// 0.
        /// </summary>
        public UInt16 getNumberOfModules(ECATdevice dev)
        {
            UInt16 count = 0;
            foreach (ushort mod in dev.modules)
            {
                if (mod != 0)
                    count++;
            }
            return (count == 0) ? (UInt16)1 : count;
        }

        /// <summary>
        /// Once a template path is set, no prompt appears. Configuration imports are cleared if no
        /// template is accepted, profile loads replace db with an empty Database, and other file
        /// types pass through.
        /// </summary>
        internal void CheckTemplateFileRequirement(ImportFileType fileType)
        {
            switch (fileType)
            {
                case ImportFileType.Configuration:
                    if (templatePathSemiProfile == null)
                    {
                        if (importedEcatItems.Any(item => !item.isModularProfileItem()) || importedEcatDevices.Any(dev => dev.deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile))
                        {
                            if (templateFileSelector() != DialogResult.OK)
                            {
                                MessageBox.Show("Import aborted. Please provide a valid template file and import again", "Import Error");
                                // All four import lists are emptied together so that no partial
                                // import is left for later steps.
                                importedEcatBaskets.Clear();
                                importedEcatDevices.Clear();
                                importedEcatDeviceConfigs.Clear();
                                importedEcatItems.Clear();
                            }
                        }
                    }
                    break;
                case ImportFileType.Profile:
                    if (templatePathSemiProfile == null)
                    {
                        // The default item and default device are checked as well as the lists, so
                        // a database whose only non-modular parts are its defaults still needs a
                        // template.
                        if (!db.defECATitem.isModularProfileItem() || (db.ECATitems.Any(item => !item.isModularProfileItem()) || db.defECATdev.deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile || db.ECATdevices.Any(dev => dev.deviceProfile == (byte)ECATdevice.ProfileType.SemiProfile)))
                        {
                            if (templateFileSelector() != DialogResult.OK)
                            {
                                MessageBox.Show("Can't open the database file. Please provide a valid template file and import again", "Database Error");
                                db = new Database();
                            }
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Returns false at the first mismatch, whether between db's array sizes and the fixed
        /// maxima or between stored lengths and the data they describe.
        /// </summary>
        bool CheckDatabaseConsistency()
        {
            if (db == null)
                return false;

            if (db.defECATitem.subindex.Length != ECATitem.MAX_DATA_SUBINDICES)
                return false;

            // Devices and their configs are paired by position, so both lists must be the same
            // length, and the default configuration needs MAX_NUMBER_OF_MODULES rows of
            // MAX_PROFILE_CONFIG_SIZE entries each.
            if (db.ECATdevices.Count != db.ECATdeviceConfig.Count || db.defECATdev.modules.Length != ECATdevice.MAX_NUMBER_OF_MODULES || db.defECATdevProfConf.config.GetLength(0) != ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES || db.defECATdevProfConf.config.Any(confArr => confArr.Length != ECATdeviceProfileCongfiguration.MAX_PROFILE_CONFIG_SIZE))
                return false;

            for (int i = 0; i < db.ECATitems.Count; i++)
            {
                int nameLen = db.ECATitems[i].objNameLen;
                // The name length is stored as two byte-sized parts that are added together;
                // 0x0305 means 5 + 3 = 8 characters.
                if (((nameLen & 0xFF) + ((nameLen & 0xFF00) >> 8) != db.ECATitems[i].objName.Length) || (db.ECATitems[i].subindex.Length != ECATitem.MAX_DATA_SUBINDICES))
                    return false;

                // Each subindex's stored info and name lengths must equal the lengths of its
                // actual strings.
                if (db.ECATitems[i].subindex.Any(subindex => (subindex.itemInfoLen != subindex.itemInfo.Length) || (subindex.nameLen != subindex.name.Length)))
                    return false;
            }

            for (int i = 0; i < db.ECATdevices.Count; i++)
            {
                // Each device needs the full module array and one config row per module, the shape
                // that createProfileObjectsFromTemplate indexes as config[moduleIndex][mapIndex].
                if ((db.ECATdevices[i].modules.Length != ECATdevice.MAX_NUMBER_OF_MODULES) || (db.ECATdeviceConfig[i].config.GetLength(0) != ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES))
                    return false;

                if (db.ECATdeviceConfig[i].config.Any(confArr => confArr.Length != ECATdeviceProfileCongfiguration.MAX_PROFILE_CONFIG_SIZE))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, before the base form releases
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
