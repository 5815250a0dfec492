using System.Windows.Forms;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq.Expressions;

namespace IoConfigurationUtil
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Derives one EtherCAT object entry from a profile template item for module moduleNum. The
        /// entry is then filed as internal or user-visible. The module number is masked to 8 bits,
        /// so module numbers of 256 or more wrap around.
        /// </summary>
        private void addItemToDatabase(int devIndex, int profileIndex, ItemMappings item, int moduleNum, AddTo addTo)
        {
            ECATitem ecatItem = new ECATitem();

            

            if (item.isCDPobject)
            {
                // If the object is a CDP object take the object number we get from the semi profiles
                ecatItem.index = item.objectIndex;
            }
            else if (item.objectIndex.isPdo() && !item.objectIndex.isUserPdo())
            {
                // It is a PDO object that is not a user PDO
                // Keep the upper 8 bits of the index ex: object 0x1A00 --> 0x1A00
                // Set the lower 8 bits to twice the module number
                ecatItem.index = (ushort)((item.objectIndex & 0xFF00) | (((moduleNum << 1) & 0x00ff)));

            }
            else if (item.objectIndex.isPdo() && item.objectIndex.isUserPdo())
            {
                // Keep the upper 8 bits of the index ex: object 0x1A00 --> 0x1A00
                // Set the lower 8 bits to the appropriate user PDO based off of the module index
                // We can configure 2 user PDOs per module. We can modify the lower 8 bits by (module number *2 ) + 1
                ecatItem.index = (ushort)((item.objectIndex & 0xFF00) | ((((moduleNum << 1) + 1) & 0x00ff)));
            }
            else
            {
                // It is not a CDP or PDO object, keep the upper and lower 4 bits of its index
                // and place the module number (less than 256) in the middle 8 bits ex: A000 --> AXX0
                // where XX is the module number
                ecatItem.index = (ushort)((item.objectIndex & 0xF00F) | ((moduleNum & 0x00FF) << 4));
            }

            // The upper byte holds the semi-profile number (objectType) and the low byte is fixed
            // at ItemType.SemiProfile.
            ecatItem.type = (ushort)((item.objectType << 8) + (int)ECATitem.ItemType.SemiProfile);
            ecatItem.datatype = item.objectDatatype;
            ecatItem.itemID = ecatItem.index; // A little clunky but there are places where this will be used and we want to make sure it will stay consistent.
            ecatItem.objNameLen = (ushort)item.objectName.Length;
            ecatItem.objName = item.objectName;
            ecatItem.objSubindexLen = (ushort)item.subindices.Count;
            for (int i = 0; i < item.subindices.Count; i++)
            {
                // Each subindex is filled in place by reference. The target ecatItem.subindex
                // array must already hold at least as many slots as the template has subindices.
                populateSubindexData(ref ecatItem.subindex[i], item.subindices[i], profileIndex, moduleNum, devIndex, ecatItem.index);
            }

            // Internal objects are kept only when they are mandatory, and they are never shown as
            // user items.
            if (item.objectAccessLevel == "Internal")
            {
                if (item.isMandatory)
                {
                    db.internalECATitems.Add(ecatItem);
                }
            }
            else
            {
                // When adding to a basket, only mandatory objects are kept, and they go to the
                // internal list.
                if (addTo == AddTo.Basket)
                {
                    if (item.isMandatory)
                    {
                        db.internalECATitems.Add(ecatItem);
                    }
                }
                else
                {
                    // Duplicate item IDs are skipped, so two modules that map to the same index
                    // produce a single entry.
                    if (findECATitem(ecatItem.itemID) == -1)
                    {
                        db.ECATitems.Add(ecatItem);
                    }
                }
            }
        }

        /// <summary>
        /// Copies one template subindex into an object entry and resolves where its itemInfo value
        /// comes from. That source is either a literal, a profile field, or the alternate string of
        /// the device's chosen option for a control.
        /// </summary>
        internal void populateSubindexData(ref SubindexDesc SiDesc, ItemMappings.SubindexDesc templateSiDesc, int profileIndex, int moduleNum, int devIndex, ushort objIndex)
        {
            SiDesc.name = templateSiDesc.name;
            // Name and length are cast to a byte, so names longer than 255 characters wrap.
            SiDesc.nameLen = (byte)templateSiDesc.name.Length;
            
            SiDesc.accessFlags = templateSiDesc.accessFlags;
            SiDesc.arrLen = templateSiDesc.arrLen;
            if (templateSiDesc.dependentOnModules)
            {
                // Array length follows the device's module count instead of the template value.
                SiDesc.arrLen = getNumberOfModules(db.ECATdevices[devIndex]);
            }

            // Datatype strings containing "DT" are looked up by enum name. Any other string must
            // be a decimal number, or Convert throws.
            if (templateSiDesc.datatype.Contains("DT"))
            {
                SiDesc.dataType = templateSiDesc.datatype.getEnumIndex();
            }
            else
            {
                SiDesc.dataType = Convert.ToUInt16(templateSiDesc.datatype);
            }

            if (templateSiDesc.itemInfoLoc == "")
            {
                SiDesc.itemInfo = templateSiDesc.itemInfo;
                // A missing or zero ItemInfo is "0", which maps no object and is kept as it is.
                if (objIndex.isPdo() && templateSiDesc.itemInfo != "0")
                {
                    // We have a Pdo object we should make sure that we covert it appropriately
                    // Case 1: Object is a user PDO (i.e. 0x1600-0x1BFF) --> Increase the index on a per module basis
                    // Case 2: Object is a Non-user defined PDO (i.e. 0x1A00-0x1A0F) as seen on DT1
                    // Case 3: Object is a CDP --> None
                    UInt32 objectRef = Convert.ToUInt32(templateSiDesc.itemInfo.Substring(0, 4), 16);
                    int locationOfItemInProfile = findECATtemplateItemByIndex(objectRef, profileIndex);

                    // If we actually have the reference in the profile and are not dealing with a CDP object convert it
                    if (locationOfItemInProfile != -1 && !profileMapping[profileIndex].itemMappings[locationOfItemInProfile].isCDPobject)
                    {
                        // index and itemInfo are laid out as follows:
                        // index1(2 bytes) datatype(1 byte) subindices(1 byte) objName (n-bytes)
                        // itemInfo1(4 bytes) itemInfo2(4 bytes) itemInfo3(4 bytes)
                        // itemInfo1, hence the referred to index in the item info
                        SiDesc.itemInfo = string.Format("0x{0:X2}", (objectRef & 0xF00F) | ((moduleNum & 0x00FF) << 4)).Substring(2) + templateSiDesc.itemInfo.Substring(4);
                    }
                }
            }
            else if (templateSiDesc.itemInfoLoc.Contains("Profile"))
            {
                if (templateSiDesc.itemInfoLoc == "ProfileAlternateString")
                {
                    SiDesc.itemInfo = profileMapping[profileIndex].profileAltString;
                }
                else if (templateSiDesc.itemInfoLoc == "ProfileSDPNumber")
                {
                    SiDesc.itemInfo = profileMapping[profileIndex].profileSDPnumber;
                }
                else // Profile CDP Number
                {
                    SiDesc.itemInfo = profileMapping[profileIndex].profileCDPnumber;
                }
            }
            else
            {
                // If no control has this name, FirstOrDefault returns 0 and the first control is
                // used.
                int itemParamLoc = profileMapping[profileIndex].controlMappings.Where(ctrl => ctrl.controlName == templateSiDesc.itemInfoLoc).Select(ctrl => profileMapping[profileIndex].controlMappings.IndexOf(ctrl)).FirstOrDefault();
                // This looks up the option the device picked for this module and control. The
                // stored config value is used as an index into that control's entries.
                string alternateStr = profileMapping[profileIndex].controlMappings[itemParamLoc].entryMaps[db.ECATdeviceConfig[devIndex].config[moduleNum][itemParamLoc]].alternateStr;
                SiDesc.itemInfo = alternateStr;
            }
            // The length is cast to a byte, so itemInfo values longer than 255 characters wrap.
            SiDesc.itemInfoLen = (byte)SiDesc.itemInfo.Length;
        }

        /// <summary>
        /// Rebuilds profileMapping from the XML text of each semi-profile template. A template's
        /// position in the list becomes its profile number in object types.
        /// </summary>
        private void updateProfileConfigurationDictionary(List<string> profileTemplates)
        {
            profileMapping.Clear();
            string paramName;

            XElement root;
            IEnumerable<XElement> deviceConfigurations = null;
            IEnumerable<XElement> paramRules = null;
            IEnumerable<XElement> semiProfileItems = null;
            // These builders are reused across loop iterations, and each result is stored through
            // a copy constructor. The list builders are cleared at the start of every profile for
            // the same reason.
            ECATsemiProfileWrapper profileWrapper = new ECATsemiProfileWrapper();

            ControlMappings controlMap = new ControlMappings();
            List<ControlMappings> controlMaps = new List<ControlMappings>();

            ItemMappings itemMap = new ItemMappings();
            ItemMappings.SubindexDesc itemMapSubMap = new ItemMappings.SubindexDesc();
            List<ItemMappings> itemMaps = new List<ItemMappings>();

            List<string> deviceParam = new List<string>();
            List<string> paramVal = new List<string>();
            List<ItemMappings.Config> configMap;
            ControlMappings.Reset controlReset = new ControlMappings.Reset();
            ControlMappings.Enable controlEnable = new ControlMappings.Enable();
            ControlMappings.EnumMask controlEnumMask = new ControlMappings.EnumMask();
            List<ControlMappings.ControlRules> controlRules = new List<ControlMappings.ControlRules>();

            foreach (var semiProfileTemplate in profileTemplates)
            {
                // Invalid XML throws here, and a missing required element throws a
                // NullReferenceException when its Value is read.
                root = XElement.Parse(semiProfileTemplate);

                // Get the root device ProfileName element
                profileWrapper.profileName = root.Element("ProfileName").Value;

                // Populate local control maps
                if (root.Elements("DeviceConfiguration").Any())
                    deviceConfigurations = root.Elements("DeviceConfiguration");
                else
                    deviceConfigurations = null;

                // Populate local control rules
                if (root.Elements("ParamRule").Any())
                    paramRules = root.Elements("ParamRule");
                else
                    paramRules = null;


                // Populate local item maps
                if (root.Elements("ECAT_SemiProfItem").Any())
                    semiProfileItems = root.Elements("ECAT_SemiProfItem");
                else
                    semiProfileItems = null;


                controlMaps.Clear();
                foreach (var deviceConfig in deviceConfigurations ?? Enumerable.Empty<XElement>())
                {
                    controlMap.controlName = deviceConfig.Element("Name").Value;
                    controlMap.controlType = deviceConfig.Element("Type").Value;
                    controlMap.controlAlign = deviceConfig.Element("Align").Value;
                    controlMap.controlDescription = deviceConfig.Element("Description").Value;
                    controlMap.controlEnable = Convert.ToBoolean(deviceConfig.Element("Enable").Value);
                    controlMap.configurableOnlyOnce = Convert.ToBoolean(deviceConfig.Element("ConfigurableOnlyOnce").Value);

                    // controlMap is reused, so the previous control's entries are cleared first; only
                    // a ComboBox has entries of its own.
                    controlMap.entryMaps.Clear();
                    if (deviceConfig.Element("Type").Value == "ComboBox")
                    {
                        // Get the enumeration names and values
                        var nameAndValueList = from name in deviceConfig.Element("Enum").Elements()
                                               where name.Name.ToString().Contains("EnumName")
                                               select new { name = name.Value.ToString(), alternateStr = name.HasAttributes ? name.Attribute("alternateStr").Value : "" };
                        controlMap.entryMaps.AddRange(from name in nameAndValueList select new ControlMappings.ControlEntryMap { entryName = name.name, alternateStr = name.alternateStr });
                    }
                    controlMaps.Add(new ControlMappings(controlMap));
                }

                controlRules.Clear();
                foreach (var paramRule in paramRules ?? Enumerable.Empty<XElement>())
                {
                    paramName = paramRule.Element("RuleName").Value;

                    if (paramName == "EnumMask")
                    {
                        controlEnumMask.enumMaskVal = Convert.ToUInt16(paramRule.Element("EnumMaskVal").Value, 16);
                        controlEnumMask.operation = paramRule.Element("Operation").Value;
                        controlEnumMask.firstOperator = paramRule.Element("Operator1").Value;
                        controlEnumMask.secondOperator = paramRule.Element("Operator2").Value;
                        controlEnumMask.paramName = paramRule.Element("ParamName").Value;

                        controlRules.Add(new ControlMappings.EnumMask(controlEnumMask));
                    }
                    else if (paramName == "Enable")
                    {
                        controlEnable.operation = paramRule.Element("Operation").Value;
                        controlEnable.firstOperator = paramRule.Element("Operator1").Value;
                        controlEnable.secondOperator = paramRule.Element("Operator2").Value;
                        controlEnable.paramName = paramRule.Element("ParamName").Value;

                        controlRules.Add(new ControlMappings.Enable(controlEnable));
                    }
                    else // Reset
                    {
                        controlReset.paramName = paramRule.Element("ParamName").Value;
                        // controlReset is reused, so its names are cleared before this rule's are
                        // added; the copy constructor then gives the rule its own list.
                        controlReset.controlNames.Clear();
                        controlReset.controlNames.AddRange(from name in paramRule.Elements("Name") select name.Value);

                        controlRules.Add(new ControlMappings.Reset(controlReset));
                    }
                }



                itemMaps.Clear();
                foreach (var item in semiProfileItems ?? Enumerable.Empty<XElement>())
                {
                    // Get item name
                    itemMap.objectName = item.Element("Name").Value;

                    // Get item Index
                    itemMap.objectIndex = Convert.ToUInt16(item.Element("Index").Value, 16);

                    // Get item datatype saved as the index of the L5x datatype
                    itemMap.objectDatatype = item.Element("Datatype").Value.getObjectDatatype();

                    // Semi Profile number
                    itemMap.objectType = (byte)profileTemplates.FindIndex(delegate (string semiProfile) { return semiProfile == semiProfileTemplate; });

                    // Object group
                    itemMap.objectGroup = item.Element("Group").Value.getObjectGroup();

                    // Access Level
                    itemMap.objectAccessLevel = item.Element("Access").Value;

                    // Determines whether the object is Cip Device Profiled
                    itemMap.isCDPobject = item.Elements("IsCDPObject").Any();

                    // Determines whether an object has a size dependent on the number modules configured
                    itemMap.sizeDependentOnNumModules = item.Elements("SizeDependentOnNumModules").Any();

                    // A missing Mandatory element means the object is optional.
                    itemMap.isMandatory = (item.Elements("Mandatory").Any() ? Convert.ToBoolean(item.Element("Mandatory").Value) : false);

                    // Object Mutable Params
                    itemMap.config = new List<List<ItemMappings.Config>>();
                    if (item.Elements("Configurations").Any())
                    {
                        foreach (var config in item.Elements("Configurations"))
                        {
                            configMap = new List<ItemMappings.Config>();

                            deviceParam = config.Elements().Where(ele => ele.Name.ToString().Contains("ConfigParam")).Select(ele => ele.Value).ToList();
                            paramVal = config.Elements().Where(ele => ele.Name.ToString().Contains("ConfigValue")).Select(ele => ele.Value).ToList();

                            // Param and value elements are paired by position. Any extras on the
                            // longer side are dropped.
                            for (int i = 0; i < Math.Min(deviceParam.Count, paramVal.Count); i++)
                            {
                                configMap.Add(new ItemMappings.Config { controlParam = deviceParam[i], controlValue = paramVal[i] });
                            }

                            itemMap.config.Add(configMap);
                        }
                    }

                    itemMap.subindices.Clear();
                    // Every item must have a Subindexes element. Elements() never returns null, so
                    // the fallback is never used.
                    foreach (var subindex in item.Element("Subindexes").Elements() ?? Enumerable.Empty<XElement>())
                    {
                        itemMapSubMap.name = subindex.Element("Name").Value;
                        itemMapSubMap.datatype = subindex.Element("Datatype").Value.getSubindexDatatype();
                        itemMapSubMap.accessFlags = subindex.Elements("AccessFlags").Any() ? Convert.ToUInt16(subindex.Element("AccessFlags").Value) : (ushort)0;
                        itemMapSubMap.arrLen = subindex.Elements("ArrLen").Any() ? Convert.ToUInt16(subindex.Element("ArrLen").Value) : (ushort)0;
                        // An ArrLen element with any attribute marks the array length as enabled.
                        itemMapSubMap.arrLenEnable = subindex.Elements("ArrLen").Any() ? subindex.Element("ArrLen").HasAttributes : false;
                        itemMapSubMap.itemInfo = "0";
                        itemMapSubMap.itemInfoLoc = "";
                        if (subindex.Elements("ItemInfo").Any())
                        {
                            // An ItemInfo element with a Location child defers the value to a
                            // profile field or a control. Plain text is used as a literal.
                            if (subindex.Element("ItemInfo").HasElements)
                            {
                                itemMapSubMap.itemInfo = "0";
                                itemMapSubMap.itemInfoLoc = subindex.Element("ItemInfo").Element("Location").Value;
                            }
                            else
                            {
                                itemMapSubMap.itemInfoLoc = "";
                                itemMapSubMap.itemInfo = subindex.Element("ItemInfo").Value;
                                // The literal must parse as hex. Any value equal to zero is
                                // normalised to "0".
                                if (int.Parse(subindex.Element("ItemInfo").Value, System.Globalization.NumberStyles.AllowHexSpecifier) == 0)
                                {
                                    itemMapSubMap.itemInfo = "0";
                                }
                            }
                        }
                        itemMapSubMap.dependentOnModules = subindex.Elements("SizeDependentOnNumModules").Any();

                        // Finish by adding the subindex config to the list
                        itemMap.subindices.Add(new ItemMappings.SubindexDesc(itemMapSubMap));
                    }
                    itemMaps.Add(new ItemMappings(itemMap));

                }

                // Populate deviceProp object
                profileWrapper.profileName = root.Element("ProfileName").Value;
                profileWrapper.profileNumber = Convert.ToUInt16(root.Element("ProfileNumber").Value);
                profileWrapper.profileAltString = root.Element("ProfileAlternateString").Value;
                profileWrapper.profileSDPnumber = root.Element("ProfileSDPNumber").Value;
                profileWrapper.profileCDPnumber = root.Element("ProfileCDPNumber").Value;
                // Subprofiles must exist even if it is empty. Only its Member children are listed.
                profileWrapper.hasSubprofiles = root.Element("Subprofiles").Elements().Any();
                profileWrapper.subProfiles = root.Element("Subprofiles").Elements("Member").Select(member => member.Value).ToList();
                profileWrapper.controlMappings = controlMaps;
                profileWrapper.itemMappings = itemMaps;
                profileWrapper.controlRules = controlRules;

                // Add new semiprofile properties
                profileMapping.Add(new ECATsemiProfileWrapper(profileWrapper));
            }
        }
    }
}
