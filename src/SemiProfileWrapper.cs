/*
 * In-memory model of a semi profile, rooted at ECATsemiProfileWrapper, which holds profile
 * identity fields, subprofile names and lists of control mappings, control rules and item
 * mappings. Apart from the ControlRules base, each class pairs a default constructor that sets
 * strings to empty and lists to new empty lists with a copy constructor. The copy constructors
 * rebuild every nested element through its own copy constructor, so a copy can be edited without
 * changing the source. Rules sit in one list as the ControlRules base type and are copied by
 * checking each entry's runtime type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System;

namespace IoConfigurationUtil
{
    /// <summary>
    /// Describes one UI control by name, type, alignment, enable state and description, plus the
    /// entries it maps to.
    /// </summary>
    public class ControlMappings
    {
        public string controlName;
        public string controlType;
        public string controlAlign;
        public bool controlEnable;
        public string controlDescription;
        public bool configurableOnlyOnce;
        public List<ControlEntryMap> entryMaps;

        public ControlMappings()
        {
            controlName = "";
            controlType = "";
            controlAlign = "";
            controlEnable = false;
            controlDescription = "";
            configurableOnlyOnce = false;
            entryMaps = new List<ControlEntryMap>();
        }

        /// <summary>
        /// Chaining to the default constructor creates entryMaps before the loop adds to it; each
        /// entry is rebuilt, so the copy shares no ControlEntryMap objects with the source.
        /// </summary>
        public ControlMappings(ControlMappings ctrl) : this()
        {
            controlName = ctrl.controlName;
            controlType = ctrl.controlType;
            controlAlign = ctrl.controlAlign;
            controlEnable = ctrl.controlEnable;
            controlDescription = ctrl.controlDescription;
            configurableOnlyOnce = ctrl.configurableOnlyOnce;

            for (int i = 0; i < ctrl.entryMaps.Count(); i++)
                entryMaps.Add(new ControlEntryMap(ctrl.entryMaps[i]));
        }

        /// <summary>
        /// Links the control to an entry by name, together with an alternate string.
        /// </summary>
        public class ControlEntryMap
        {
            public string entryName;
            public string alternateStr;

            public ControlEntryMap()
            {
                entryName = "";
                alternateStr = "";
            }

            public ControlEntryMap(ControlEntryMap map)
            {
                entryName = map.entryName;
                alternateStr = map.alternateStr;
            }
        }

        /// <summary>
        /// Common base that lets EnumMask, Enable and Reset rules be held in one list; it carries
        /// no data of its own.
        /// </summary>
        public class ControlRules
        {
            public ControlRules()
            {

            }

            /// <summary>
            /// Names the three rule kinds, matching the three subclasses declared below.
            /// </summary>
            public enum supportedRules
            {
                EnumMask,
                Enable,
                Reset
            }
        }

        /// <summary>
        /// Rule tied to a parameter by paramName, carrying a 16-bit mask value along with two
        /// operator strings and an operation string.
        /// </summary>
        public class EnumMask : ControlRules
        {
            public string paramName;
            public ushort enumMaskVal;
            public string firstOperator;
            public string secondOperator;
            public string operation;

            public EnumMask()
            {
                paramName = "";
                enumMaskVal = 0;
                firstOperator = "";
                secondOperator = "";
                operation = "";
            }

            public EnumMask(EnumMask rule)
            {
                paramName = rule.paramName;
                enumMaskVal = rule.enumMaskVal;
                firstOperator = rule.firstOperator;
                secondOperator = rule.secondOperator;
                operation = rule.operation;
            }
        }

        /// <summary>
        /// Same shape as EnumMask without the mask value.
        /// </summary>
        public class Enable : ControlRules
        {
            public string paramName;
            public string firstOperator;
            public string secondOperator;
            public string operation;

            public Enable()
            {
                paramName = "";
                firstOperator = "";
                secondOperator = "";
                operation = "";
            }

            public Enable(Enable rule)
            {
                paramName = rule.paramName;
                firstOperator = rule.firstOperator;
                secondOperator = rule.secondOperator;
                operation = rule.operation;
            }
        }

        /// <summary>
        /// Rule tied to a parameter by paramName, listing the names of other controls in
        /// controlNames.
        /// </summary>
        public class Reset : ControlRules
        {
            public string paramName;
            public List<string> controlNames;

            public Reset()
            {
                paramName = "";
                controlNames = new List<string>();
            }

            /// <summary>
            /// Chains to the default constructor so controlNames exists before names are added; the
            /// strings themselves can be shared because strings are immutable.
            /// </summary>
            public Reset(Reset rule) : this()
            {
                paramName = rule.paramName;
                for (int i = 0; i < rule.controlNames.Count; i++)
                    controlNames.Add(rule.controlNames[i]);
            }
        }
    }

    /// <summary>
    /// Describes one profile object by name, type, group and datatype codes, index, access level
    /// and flags, with its per-control configuration and subindex layout.
    /// </summary>
    public class ItemMappings
    {
        public string objectName;
        public byte objectType;
        public bool isCDPobject;
        public bool sizeDependentOnNumModules;
        public byte objectGroup;
        public byte objectDatatype;
        public ushort objectIndex;
        public string objectAccessLevel;
        public bool profileConfig;
        public bool isMandatory;
        /// <summary>
        /// A list of configuration groups, each group being a list of parameter and value pairs.
        /// </summary>
        public List<List<Config>> config;
        public List<SubindexDesc> subindices;

        public ItemMappings()
        {
            objectName = "";
            objectType = 0;
            objectGroup = 0;
            objectDatatype = 0;
            objectIndex = 0;
            isCDPobject = false;
            sizeDependentOnNumModules = false;
            // The only string field here whose default is not empty.
            objectAccessLevel = "Public";
            profileConfig = false;
            isMandatory = false;
            config = new List<List<Config>>();
            subindices = new List<SubindexDesc>();
        }

        public ItemMappings(ItemMappings maps) : this()
        {
            objectName = maps.objectName;
            objectType = maps.objectType;
            objectGroup = maps.objectGroup;
            objectDatatype = maps.objectDatatype;
            objectIndex = maps.objectIndex;
            isCDPobject = maps.isCDPobject;
            sizeDependentOnNumModules = maps.sizeDependentOnNumModules;
            objectAccessLevel = maps.objectAccessLevel;
            profileConfig = maps.profileConfig;
            isMandatory = maps.isMandatory;

            // Each inner list is rebuilt with new Config objects, so neither the outer list, the
            // inner lists nor their entries are shared with the source.
            for (int i = 0; i < maps.config.Count; ++i)
                this.config.Add(maps.config[i].Select(config => new Config(config)).ToList());

            for (int j = 0; j < maps.subindices.Count; j++)
                subindices.Add(new SubindexDesc(maps.subindices[j]));
        }

        public class Config
        {
            public string controlParam;
            public string controlValue;

            public Config()
            {
                controlParam = "";
                controlValue = "";
            }

            public Config(Config config)
            {
                controlParam = config.controlParam;
                controlValue = config.controlValue;
            }
        }

        /// <summary>
        /// One subindex: its datatype string, array length with an enable flag, access flags, info
        /// text and its location, name, and whether it depends on modules.
        /// </summary>
        public class SubindexDesc
        {
            public string datatype;
            public ushort arrLen;
            public ushort accessFlags;
            public string itemInfo;
            public string itemInfoLoc;
            public string name;
            public bool arrLenEnable;
            public bool dependentOnModules;

            public SubindexDesc()
            {
                datatype = "";
                arrLen = 0;
                accessFlags = 0;
                itemInfo = "";
                itemInfoLoc = "";
                name = "";
                arrLenEnable = false;
                dependentOnModules = false;
            }

            public SubindexDesc(SubindexDesc SiDesc)
            {
               datatype = SiDesc.datatype;
               arrLen = SiDesc.arrLen;
               accessFlags = SiDesc.accessFlags;
               itemInfo = SiDesc.itemInfo;
               itemInfoLoc = SiDesc.itemInfoLoc;
               name = SiDesc.name;
               arrLenEnable = SiDesc.arrLenEnable;
               dependentOnModules = SiDesc.dependentOnModules;
            }
        }
    }

    /// <summary>
    /// Root of a semi profile: name, number and alternate string, two profile number strings,
    /// subprofile names, and the control, rule and item lists.
    /// </summary>
    public class ECATsemiProfileWrapper
    {
        public string profileName;
        public ushort profileNumber;
        public string profileAltString;
        public string profileSDPnumber;
        public string profileCDPnumber;
        public bool hasSubprofiles;
        public List<string> subProfiles;
        public List<ControlMappings> controlMappings;
        public List<ControlMappings.ControlRules> controlRules;
        public List<ItemMappings> itemMappings;

        public ECATsemiProfileWrapper()
        {
            profileName = "";
            profileNumber = 0;
            profileAltString = "";
            profileSDPnumber = "";
            profileCDPnumber = "";
            hasSubprofiles = false;
            subProfiles = new List<string>();
            controlMappings = new List<ControlMappings>();
            controlRules = new List<ControlMappings.ControlRules>();
            itemMappings = new List<ItemMappings>();
        }

        /// <summary>
        /// Chaining to the default constructor makes all four lists exist before the loops below
        /// add to them.
        /// </summary>
        public ECATsemiProfileWrapper(ECATsemiProfileWrapper spWrap) : this()
        {
            profileName = spWrap.profileName;
            profileNumber = spWrap.profileNumber;
            profileAltString = spWrap.profileAltString;
            profileSDPnumber = spWrap.profileSDPnumber;
            profileCDPnumber = spWrap.profileCDPnumber;
            hasSubprofiles = spWrap.hasSubprofiles;

            for (int i = 0; i < spWrap.subProfiles.Count; i++)
                subProfiles.Add(spWrap.subProfiles[i]);

            for (int i = 0; i < spWrap.controlMappings.Count; i++)
                controlMappings.Add(new ControlMappings(spWrap.controlMappings[i]));

            // Rules are copied by exact runtime type; any entry that is neither EnumMask nor
            // Enable is cast to Reset, so the list must hold only these three types.
            for (int i = 0; i < spWrap.controlRules.Count; i++)
            {
                if (spWrap.controlRules[i].GetType() == typeof(ControlMappings.EnumMask))
                    controlRules.Add(new ControlMappings.EnumMask((ControlMappings.EnumMask)spWrap.controlRules[i]));
                else if (spWrap.controlRules[i].GetType() == typeof(ControlMappings.Enable))
                    controlRules.Add(new ControlMappings.Enable((ControlMappings.Enable)spWrap.controlRules[i]));
                else
                    controlRules.Add(new ControlMappings.Reset((ControlMappings.Reset)spWrap.controlRules[i]));
            }

            // Each item is deep-copied through the ItemMappings copy constructor, which also
            // rebuilds its config groups and subindices.
            for (int i = 0; i < spWrap.itemMappings.Count; i++)
                itemMappings.Add(new ItemMappings(spWrap.itemMappings[i]));
        }
    }
}
