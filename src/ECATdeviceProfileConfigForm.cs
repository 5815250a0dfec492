using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IoConfigurationUtil
{
    public partial class ECATdeviceProfileConfigForm : Form
    {
        /** EtherCAT Slave Controller have one or two modules */
        public const int FIRST_MODULE = 1;
        public const int SECOND_MODULE = 2;

        /** ComboBox can have up to 16 items for current releases */
        public const int MAX_NUMBER_OF_ITEMS_COMBOBOX = 16;

        /// <summary>
        /// The first row of both columns starts 20 px down inside ProfileCfgGB.
        /// </summary>
        public const int INITIAL_HEIGHT_OFFSET = 20;
        public const int PROFILE_CONFIG_GROUPBOX_HEIGHT_OFFSET = 100;
        public const int CANCEL_BUTTON_HEIGHT_OFFSET = 8;
        public const int COMMIT_BUTTON_HEIGHT_OFFSET = 8;
        public const int LABEL_HEIGHT_OFFSET = 3;
        public const int COMBOBOX_HEIGHT_OFFSET = 8;
        public const int CHECKBOX_HEIGHT_OFFSET = 19;

        public MainForm mainform;
        public ECATdevice device, oldDevice;
        public ECATdeviceProfileCongfiguration devProfCfg, oldDevProfCfg;

        public ECATsemiProfileWrapper curProfileDatabase;
        public bool runHandler;

        // Handles Sub Profiles Drop-down Behavior
        public bool disableProfileCB;
        public int curDeviceNumOfModules;
        public int curSelectedProfileIndex;
        public int curModuleNumber;

        public ECATdeviceProfileConfigForm(ECATdevice dev, ECATdeviceProfileCongfiguration profCfg, MainForm frm, ushort numberOfModules)
        {
            this.InitializeComponent();
            this.mainform = frm;
            // device and devProfCfg are edited; oldDevice and oldDevProfCfg are the baseline the
            // closing check compares against.
            this.device = new ECATdevice(dev);
            this.oldDevice = new ECATdevice(dev);
            this.devProfCfg = new ECATdeviceProfileCongfiguration(profCfg);
            this.oldDevProfCfg = new ECATdeviceProfileCongfiguration(profCfg);
            this.curProfileDatabase = new ECATsemiProfileWrapper();

            // Handler Flag
            this.runHandler = true;

            // Taken from module 1's hasSubprofiles. When true, ProfileCB stays enabled for modules
            // 2 and up and lists module 1's subprofiles.
            this.disableProfileCB = false;
            this.curDeviceNumOfModules = numberOfModules;
            // ModulesNUD starts at 1. Module numbers are 1-based, and rows are indexed by the
            // value minus 1.
            this.curModuleNumber = (int)this.ModulesNUD.Value;
            this.initAndPopulateControls();
        }

        private void initAndPopulateControls()
        {
            foreach (ECATsemiProfileWrapper profile in mainform.profileMapping)
            {
                ProfileCB.Items.Add(profile.profileName);
            }

            // When a profile is changed, reset all devProfCfg parameters of selected module
            // so that state from different profile configuration does not reside in Device Configuration
            this.ProfileCB.SelectionChangeCommitted += (sender, e) =>
            {
                // SelectionChangeCommitted is raised only for a selection made by the user, so the
                // SelectedIndex assignments elsewhere in this form do not wipe the module's bytes.
                // Only the first 8 bytes of the module's row are cleared.
                const int PROF_CFG_PARAM_LEN = 8; // each module has 8 bytes parameter length   
                for (int i = 0; i < PROF_CFG_PARAM_LEN; i++)
                    this.devProfCfg.config[(int)(this.ModulesNUD.Value) - 1][i] = 0;
            };

            // Sets initial Profile Index dropdown to match the profile of the first module
            ProfileCB.SelectedIndex = mainform.getProfileIndexFromNumber(device.modules[0]);

            this.ModulesNUD.Maximum = curDeviceNumOfModules; // Set maximum number for module number choosing

            populateProfileCfgGBControls(); // Loads initial control data for ECAT slave: 1st Primary and 2nd Merged Module
        }

        // Cancels operation so that nothing is written to the Device Profile Configuration
        private void CancelBut_Click(object sender, EventArgs e)
        {
            // CancelBut's DialogResult closes the form
        }

        // Commits all changes related to Device Profile Configuration
        private void CommitBut_Click(object sender, EventArgs e)
        {
            // Makes the baselines the same objects as the working copies, so the closing check
            // treats both as unchanged and closes without asking.
            this.oldDevice = this.device;
            this.oldDevProfCfg = this.devProfCfg;
            this.Close();
        }

        private void ProfileCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cache DropDown List data
            int currentModule = (int)ModulesNUD.Value - 1; // decimal to integer as array index
            string selectedProfile = ProfileCB.GetItemText(ProfileCB.SelectedItem);

            ECATsemiProfileWrapper profile = mainform.profileMapping.Where(profile2 => profile2.profileName == selectedProfile).FirstOrDefault();
            this.device.modules[currentModule] = profile.profileNumber;
            curProfileDatabase = profile;

            // Controls in ProfileCfgGb change based on selected module and drop-down list (ProfileCB)
            ProfileCfgGB.Controls.Clear();
            // Masking must follow building and come before loading, because loading selects items
            // by text from the masked lists.
            addControls(profile);

            // profileMapping holds control rule and data
            // applyRuleEnumMask masks unnecesarry drop-down list items
            this.applyRuleEnumMask();

            populateProfileCfgGBControls();

            foreach (Object control in ProfileCfgGB.Controls)
            {
                // A stored byte with no matching item leaves a combobox unselected; the first
                // remaining item is picked so that rules and parsing see a value.
                if (control is ComboBox && (control as ComboBox).SelectedIndex < 0)
                {
                    (control as ComboBox).SelectedIndex = 0;
                }
            }

            // Rules run only after every combobox has a selection, so conditions compare real
            // indices.
            applySecondaryRules(sender);

            // After APPLY rules, copy state of allowed comboBox control to device representation: ECATdeviceProfileConfiguration
            correctAndParseControlData();

            #region Handle Sub Profiles Drop-down Behavior: Enable/Disable ProfileType Drop-down and Set Module Profiles

            if (this.ModulesNUD.Value == FIRST_MODULE)
            {
                //Module 1 determines whether disableProfileCB for ProfileType Drop-down will be enabled/disabled
                this.disableProfileCB = this.curProfileDatabase.hasSubprofiles;

                // disableProfileCB disables ProfileType Drop-down, therefore both module profiles must be set to same type
                // Synchronize Module 2 profile with Module 1
                if (!this.disableProfileCB)
                {
                    // Sets Module 2 to be the same as Module 1

                    // Condition for Sync Module 2 with Module 1
                    if (this.curDeviceNumOfModules > 1)
                    {
                        // Clear previous module profile
                        if (this.device.modules[0] != this.device.modules[1])
                        {
                            // When module 2 had a different profile, every row is rebuilt for
                            // module 1's profile: once-only parameters take row 0's value and all
                            // others are set to 0. These loops need config to have at least 32
                            // rows, each at least controlMappings.Count bytes long.
                            for (int profID = 0; profID < this.curProfileDatabase.controlMappings.Count; profID++)
                            {
                                for (int moduleInd = 0; moduleInd < ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES; moduleInd++)
                                {
                                    if (this.curProfileDatabase.controlMappings[profID].configurableOnlyOnce)
                                        this.devProfCfg.config[moduleInd][profID] = this.devProfCfg.config[0][profID];
                                    else
                                        this.devProfCfg.config[moduleInd][profID] = 0;
                                }
                            }
                        }

                        // Only the first curDeviceNumOfModules profile numbers change, while
                        // configuration rows are written for all 32.
                        for (int moduleInd = 0; moduleInd < curDeviceNumOfModules; moduleInd++)
                        {
                            this.device.modules[moduleInd] = this.device.modules[0];
                        }

                        // Runs even when the profiles already matched, so once-only parameters in
                        // every row follow module 1.
                        for (int profID = 0; profID < this.curProfileDatabase.controlMappings.Count; profID++)
                        {
                            for (int moduleInd = 0; moduleInd < ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES; moduleInd++)
                            {
                                if (this.curProfileDatabase.controlMappings[profID].configurableOnlyOnce)
                                    this.devProfCfg.config[moduleInd][profID] = this.devProfCfg.config[0][profID];
                            }
                        }
                    }
                }
                else
                {
                    if (this.curDeviceNumOfModules > 1)
                    {
                        // Module 2 keeps its profile only if it is one of module 1's subprofiles.
                        // Otherwise every later module gets the first subprofile and has its first
                        // 8 bytes cleared.
                        ECATsemiProfileWrapper subProfile = mainform.profileMapping.Where(profile2 => profile2.profileNumber == device.modules[1]).FirstOrDefault();

                        // Module 2 is not Sub-Profile of Module 1, use actual Module 1 configuration
                        if (subProfile == null || !(this.curProfileDatabase.subProfiles.Contains(subProfile.profileName)))
                        {
                            // Sets Module 2 to first subprofile of Module 1
                            int firstSubprofileIndex = mainform.profileMapping.Where(profile2 => profile2.profileName == this.curProfileDatabase.subProfiles[0])
                                .Select(profile2 => mainform.profileMapping.IndexOf(profile2)).FirstOrDefault();

                            // firstSubprofileIndex is the position in profileMapping of module 1's first
                            // subprofile; a name not in the mapping gives 0, the first profile.
                            for (int module = 1; module < curDeviceNumOfModules; module++)
                            {
                                this.device.modules[module] = mainform.getProfileNumberFromIndex(firstSubprofileIndex);

                                // Clear Module 2 parameters
                                const int PROF_CFG_PARAM_LEN = 8; // each module has 8 bytes parameter length   
                                for (int i = 0; i < PROF_CFG_PARAM_LEN; i++)
                                    this.devProfCfg.config[module][i] = 0;
                            }
                        }
                    }
                }
            }
            #endregion
        }

        // Adds controls to the GroupBox that represents Profile Specific Configurations
        private void addControls(ECATsemiProfileWrapper profileDatabase)
        {
            const int DEFAULT_YCOORD_LEFT = ECATdeviceProfileConfigForm.INITIAL_HEIGHT_OFFSET;
            const int DEFAULT_YCOORD_RIGHT = ECATdeviceProfileConfigForm.INITIAL_HEIGHT_OFFSET;

            Control co;

            int ycoordLeft = DEFAULT_YCOORD_LEFT, ycoordRight = DEFAULT_YCOORD_RIGHT;
            // "Left" is only a fallback so an empty mapping list is not indexed.
            string defaultControlAlignment = profileDatabase.controlMappings.Count != 0 ?
                profileDatabase.controlMappings[0].controlAlign : "Left";

            for (int i = 0; i < profileDatabase.controlMappings.Count; i++)
            {
                // Get maximum height of Column to position next control
                if (defaultControlAlignment == profileDatabase.controlMappings[i].controlAlign)
                    ycoordLeft = ycoordRight = Math.Max(ycoordLeft, ycoordRight);

                if (profileDatabase.controlMappings[i].controlType == "ComboBox")
                {
                    // Add LabelControl
                    co = new Label();
                    co.Text = profileDatabase.controlMappings[i].controlName;
                    co.AutoSize = true; // Width of Name Control should be from text length
                    this.ProfileCfgGB.Controls.Add(co);
                    this.setAlignmentandUpdatesCoordinates(co, profileDatabase.controlMappings[i].controlAlign, ref ycoordLeft, ref ycoordRight);

                    // Add ComboBox Control
                    co = new ComboBox();
                    // Rules, lookups and parsing find this control through Controls[controlName],
                    // so the name must match the mapping and be unique within the profile.
                    co.Name = profileDatabase.controlMappings[i].controlName; // Set Name,        To identify on EnumMask
                    co.Size = new Size(ProfileCB.Size.Width, ProfileCB.Size.Height);  // Set size, Size is the same as ProfileCB

                    // Items keep entryMaps order, so before masking an item's index equals its
                    // stored byte.
                    (co as ComboBox).Items.AddRange(profileDatabase.controlMappings[i].entryMaps.Select(enums => enums.entryName).ToArray()); // Append controls
                    (co as ComboBox).DropDownStyle = ComboBoxStyle.DropDownList; // Don't allow modification of drop-down items
                    co.MouseEnter += MouseEnter_EventHandler;                // Set hover 
                    co.MouseLeave += MouseLeave_EventHandler;
                    (co as ComboBox).SelectedIndexChanged += ProfileCfgGB_CommonHandler; // Handles selection change in ComboBox

                    this.ProfileCfgGB.Controls.Add(co);
                    this.setAlignmentandUpdatesCoordinates(co, profileDatabase.controlMappings[i].controlAlign, ref ycoordLeft, ref ycoordRight);
                }

                if (profileDatabase.controlMappings[i].controlType == "CheckBox")
                {
                    // Add Checkbox Control
                    co = new CheckBox();
                    co.Name = profileDatabase.controlMappings[i].controlName;
                    co.Text = profileDatabase.controlMappings[i].controlName; // CheckBox uses text property as name

                    co.MouseEnter += MouseEnter_EventHandler;
                    co.MouseLeave += MouseLeave_EventHandler;
                    (co as CheckBox).CheckStateChanged += ProfileCfgGB_CommonHandler;

                    this.ProfileCfgGB.Controls.Add(co);
                    this.setAlignmentandUpdatesCoordinates(co, profileDatabase.controlMappings[i].controlAlign, ref ycoordLeft, ref ycoordRight);
                }
            }

            // Set spacing below Profile Configuration Group according to controls created
            this.Height = ProfileCfgGB.Location.Y + ProfileCfgGB.Height + ECATdeviceProfileConfigForm.PROFILE_CONFIG_GROUPBOX_HEIGHT_OFFSET; 
            // ProfileCfgGB has AutoSize set in the designer. The buttons go 8 px below its bottom
            // edge, and the form height is that edge plus 100.
            this.Controls["CommitBut"].Top = ProfileCfgGB.Location.Y + ProfileCfgGB.Height + COMMIT_BUTTON_HEIGHT_OFFSET; // Set controls accordingly
            this.Controls["CancelBut"].Top = ProfileCfgGB.Location.Y + ProfileCfgGB.Height + CANCEL_BUTTON_HEIGHT_OFFSET;
        }

        /// <summary>
        /// Places the control in the column named by relPosition and moves that column's next y
        /// down by the control's height plus a per-type gap. Example: a combobox 21 high, as
        /// ProfileCB is in the designer, advances the column by 21 + 8 = 29. A value other than
        /// "Left" or "Right" leaves the control where it is and moves neither column.
        /// </summary>
        private void setAlignmentandUpdatesCoordinates(Control control, string relPosition, ref int ycoorLeft, ref int ycoorRight)
        {
            if (relPosition == "Left")
            {
                // Module Number is left aligned
                control.Left = this.ModulesNUD.Left;
                control.Top = ycoorLeft;

                if (control is Label)    ycoorLeft += control.Height + LABEL_HEIGHT_OFFSET;
                if (control is ComboBox) ycoorLeft += control.Height + COMBOBOX_HEIGHT_OFFSET;
                if (control is CheckBox) ycoorLeft += control.Height + CHECKBOX_HEIGHT_OFFSET;
            }

            if (relPosition == "Right")
            {
                // Profile Type is right aligned
                control.Left = ProfileCB.Left;
                control.Top = ycoorRight;

                if (control is Label)    ycoorRight += control.Height + LABEL_HEIGHT_OFFSET;
                if (control is ComboBox) ycoorRight += control.Height + COMBOBOX_HEIGHT_OFFSET;
                if (control is CheckBox) ycoorRight += control.Height + CHECKBOX_HEIGHT_OFFSET;
            }
        }

        // Hover Status Update
        private void MouseEnter_EventHandler(Object sender, EventArgs e)
        {
            string curControlName = this.ProfileCfgGB.GetChildAtPoint(this.ProfileCfgGB.PointToClient(Cursor.Position)).Name;
            string curControlDesc = curProfileDatabase.controlMappings.Where(ctrl => ctrl.controlName == curControlName).Select(ctrl => ctrl.controlDescription).FirstOrDefault();

            this.ErrorTipLabel.Text = curControlDesc;
        }

        // Hover Status Update
        private void MouseLeave_EventHandler(Object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "";
        }

        /// <summary>
        /// Removes the items excluded by the profile's EnumMask rules. It runs once, right after
        /// addControls, because mask bits refer to positions in the full entry list.
        /// </summary>
        private void applyRuleEnumMask()
        {
            // Rules come from the selected profile, which ProfileCB names; for modules 2 and up
            // it lists only subprofiles, so its position is no index into profileMapping.
            foreach (ControlMappings.ControlRules controlRules in this.curProfileDatabase.controlRules)
            {
                if (controlRules.GetType() == typeof(ControlMappings.EnumMask))
                {
                    ControlMappings.EnumMask enumMask = (ControlMappings.EnumMask)controlRules;
                    int lhs, rhs;

                    this.searchAndParseControlData(enumMask.firstOperator, enumMask.secondOperator, out lhs, out rhs);

                    // An operand that resolves to -1 skips the rule, so neither a literal "-1" nor
                    // a combobox with no selection ever satisfies a condition.
                    if (lhs != -1 && rhs != -1 && evaluateCondition(lhs, rhs, enumMask.operation))
                    {
                        int cnt = 0;

                        for (int i = 0; i < MAX_NUMBER_OF_ITEMS_COMBOBOX; i++)
                        {
                            // Shift binds tighter than &, so this tests bit i of the mask. A set
                            // bit keeps original item i and a clear bit removes it. Each removal
                            // moves later items down by one, so cnt turns the original position
                            // into the current one. Example: 0xFFFA clears bits 0 and 2, giving
                            // RemoveAt(0) then RemoveAt(1), which leaves original items 1 and 3 of
                            // the first four.
                            if ((enumMask.enumMaskVal & 1 << i) == 0)
                            {
                                (ProfileCfgGB.Controls[enumMask.paramName] as ComboBox).Items.RemoveAt(i - cnt);
                                cnt++;
                            }
                        }
                    }
                }
            }
        }

        // Returns true if the condition holds, false if it fails or the operation is unknown
        private bool evaluateCondition(int lhsVal, int rhsVal, String operation)
        {
            switch (operation)
            {
                case "GT":
                    return lhsVal > rhsVal;
                case "LT":
                    return lhsVal < rhsVal;
                case "EQ":
                    return lhsVal == rhsVal;
                case "NEQ":
                    return lhsVal != rhsVal;

                default:
                    return false;
            }
        }

        #region Search Specified Config Parameters From user-designed GUI Elements
        // Verifies whether operator is operand or reserved keyword/character
        private void searchAndParseControlData(string firstOp, string secondOp, out int lhs, out int rhs)
        {
            bool lhsParseable = false, rhsParseable = false;

            if (int.TryParse(firstOp, out lhs))      lhsParseable = true;
            if (int.TryParse(secondOp, out rhs))    rhsParseable = true;

            #region Search for any control items with specified names
            // If parameter is not a constant, then search for relative data
            //  lhs = -1    : name not found
            //  n != -1     : found control with such item name returns modified index or modified value (checkbox)
            if (!lhsParseable) 
            {
                // TryParse leaves the out value at 0 on failure, so it is set to -1 before the
                // name search; otherwise a failed search would look like the constant 0.
                lhs = -1;

                int retVal = this.searchControlData(firstOp);
                if (retVal != -1) lhs = retVal;
            }

            if (!rhsParseable) 
            {
                rhs = -1;

                int retVal = this.searchControlData(secondOp);
                if (retVal != -1) rhs = retVal;
            }
            #endregion  
        }

        //  -1 : name not found
        //  n != -1  : found control with such item name returns modified index
        private int searchControlData(string searchData)
        {
            // Search for configurable name item names
            if (searchData == "Number of Modules") return this.curDeviceNumOfModules;
            // "Module" is the 1-based module number from ModulesNUD.
            if (searchData == "Module")            return this.curModuleNumber;
            if (searchData == "Profile Type")      return this.curSelectedProfileIndex;

            // Search current UI control elements
            foreach (var co in ProfileCfgGB.Controls.Cast<Control>().Where(ctrl => ctrl is ComboBox)
                .Select(ctrl => new { name = ctrl.Name, selectedIndex = (ctrl as ComboBox).SelectedIndex, items = (ctrl as ComboBox).Items.Cast<string>().ToList() }))
            {
                // A control name returns its selected index, or -1 with no selection. An item text
                // returns that item's position in the current, possibly masked, list. Example:
                // operand "B" in a combobox whose remaining items are A, C, B gives 2. Comboboxes
                // are searched in control order and before checkboxes, so the first match wins.
                if (co.name == searchData)                      return co.selectedIndex;
                else if (co.items.Contains(searchData))         return co.items.FindIndex(sd => sd == searchData);
            }

            // For CheckBox UI control elements, use bool state and convert to UInt16
            foreach (var co in ProfileCfgGB.Controls.Cast<Control>().Where(ctrl => ctrl is CheckBox)
                .Select(ctrl => ctrl as CheckBox))
            {
                if (co.Name == searchData) return co.Checked ? 1 : 0;
            }

            return -1; // Search failed
        }
        #endregion

        private void ProfileCfgGB_CommonHandler(Object sender, EventArgs e)
        {
            // Enabled states go back to the database defaults first, because Enable rules only
            // ever turn controls on. Without this, a control enabled earlier would stay enabled
            // after its condition fails. This runs even while runHandler is false.
            this.initializeControlsWithDefaultBehavior();

            // runHandler is false while populateProfileCfgGBControls loads stored values, so those
            // changes neither run rules nor write back into devProfCfg.
            if (runHandler)
            {
                this.applySecondaryRules(sender);

                if (this.ModulesNUD.Value == FIRST_MODULE)
                {
                    // Module 1's row must hold the new values before they are copied to the other
                    // rows below.
                    correctAndParseControlData();

                    //Module 1 determines whether disableProfileCB for ProfileType Drop-down will be enabled/disabled
                    this.disableProfileCB = this.curProfileDatabase.hasSubprofiles;

                    // Once-only parameters are copied from row 0 to all 32 rows only when there
                    // are no subprofiles and modules 1 and 2 share a profile.
                    if (!this.disableProfileCB && this.curDeviceNumOfModules > 1 && this.device.modules[0] == this.device.modules[1])
                    {
                        for (int i = 0; i < this.curProfileDatabase.controlMappings.Count; i++)
                        {
                            if (this.curProfileDatabase.controlMappings[i].configurableOnlyOnce)
                            {
                                for (int j = 0; j < ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES; j++)
                                {
                                    this.devProfCfg.config[j][i] = this.devProfCfg.config[0][i];
                                }
                            }
                        }
                    }
                }

                correctAndParseControlData();
            }

            populateProfileCfgGBControls();
        }

        private void correctAndParseControlData()
        {
            int curModuleNum = (int)this.ModulesNUD.Value - 1; // decimal to integer as array index
            string selectedProfileName = ProfileCB.GetItemText(ProfileCB.SelectedItem);
            
            // Gets profile number from currently selected profile name
            // This obtains Profile Database index from the selected drop-down item
            int profileIndex = mainform.profileMapping.Where(profile => profile.profileName == selectedProfileName)
                .Select(profile => mainform.profileMapping.IndexOf(profile)).FirstOrDefault();
            // A name not found in profileMapping yields index 0, so the module takes the first
            // profile's number.
            this.device.modules[curModuleNum] = mainform.getProfileNumberFromIndex(profileIndex);

            for (int i = 0; i < curProfileDatabase.controlMappings.Count(); i++)
            {
                string controlName = curProfileDatabase.controlMappings[i].controlName;

                if (curProfileDatabase.controlMappings[i].controlType == "ComboBox")
                {
                    ComboBox cbox = (ComboBox)ProfileCfgGB.Controls[controlName];
                    string text = cbox.GetItemText(cbox.SelectedItem);

                    // The stored byte is the position in entryMaps, not in the combobox, so
                    // masked-out items do not shift stored values. If the text matches no entry,
                    // the byte is left as it was.
                    for (int j = 0; j < curProfileDatabase.controlMappings[i].entryMaps.Count(); j++)
                    {
                        if (text == curProfileDatabase.controlMappings[i].entryMaps[j].entryName)
                        {
                            this.devProfCfg.config[curModuleNum][i] = (byte)j;
                            break;
                        }
                    }
                }
                else // Has to be checkbox element
                {
                    CheckBox cbox = (CheckBox)ProfileCfgGB.Controls[controlName];
                    this.devProfCfg.config[curModuleNum][i] = Convert.ToByte(cbox.Checked);
                }
            }
        }

        private void applySecondaryRules(Object sender)
        {
            int curModuleNum = (int)this.ModulesNUD.Value - 1; // decimal to integer as array index

            foreach (ControlMappings.ControlRules controlRules in this.curProfileDatabase.controlRules)
            {
                // If first  rule parameter is True by default,
                // Then if  specified control might not be enabled

                #region Apply Enable Rule Type
                if (controlRules.GetType() == typeof(ControlMappings.Enable))
                {
                    ControlMappings.Enable enableRule = (ControlMappings.Enable)controlRules;

                    int lhs, rhs;

                    this.searchAndParseControlData(enableRule.firstOperator, enableRule.secondOperator, out lhs, out rhs);

                    // Enable rules can only turn a control on; turning it off comes from
                    // initializeControlsWithDefaultBehavior.
                    if (lhs != -1 && rhs != -1 && this.evaluateCondition(lhs, rhs, enableRule.operation))
                    {
                        ProfileCfgGB.Controls[enableRule.paramName].Enabled = true;
                    }
                }
                #endregion

                #region Apply Reset Rule Type
                if (controlRules.GetType() == typeof(ControlMappings.Reset))
                {
                    ControlMappings.Reset resetRule = (ControlMappings.Reset)controlRules;

                    // A Reset rule acts only when the combobox named by paramName raised the
                    // event. Each control listed in controlNames then goes to its first item or
                    // unchecked.
                    if (sender is ComboBox)
                    {
                        // If sender of event is the one to reset, check whether configOnly ComboBox control or not
                        if ((sender as ComboBox).Name == resetRule.paramName)
                        {
                            int cntIdx           = 0;
                            // If the triggering parameter is once-only, the reset bytes are
                            // cleared in all 32 module rows; otherwise only in the current
                            // module's row.
                            bool resetAllModules = curProfileDatabase.controlMappings.Where(ctrl => ctrl.controlName == resetRule.paramName)
                                                    .Select(ctrl => ctrl.configurableOnlyOnce).FirstOrDefault();

                            foreach(string controlName in resetRule.controlNames)
                            {
                                // The slot is the listed control's position in controlMappings; a
                                // name not in the list yields 0.
                                int resetSlot        = curProfileDatabase.controlMappings.Where(ctrl => ctrl.controlName == controlName)
                                                        .Select(ctrl => curProfileDatabase.controlMappings.IndexOf(ctrl)).FirstOrDefault();

                                #region Unchecked/Select First Item and Update Data Control
                                // When the value actually changes, setting it here raises that
                                // control's change event, which reenters
                                // ProfileCfgGB_CommonHandler while runHandler is true.
                                if (ProfileCfgGB.Controls[controlName] is ComboBox)
                                {
                                    (ProfileCfgGB.Controls[controlName] as ComboBox).SelectedIndex = 0;

                                    if(resetAllModules)
                                    {
                                        for(int j = 0; j < ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES; j++)
                                            this.devProfCfg.config[j][resetSlot] = 0;
                                    }
                                    else
                                        this.devProfCfg.config[curModuleNum][resetSlot] = 0;
                                }
                                else if (ProfileCfgGB.Controls[controlName] is CheckBox)
                                {
                                    (ProfileCfgGB.Controls[controlName] as CheckBox).Checked = false;

                                    if (resetAllModules)
                                    {
                                        for (int j = 0; j < ECATdeviceProfileCongfiguration.MAX_NUMBER_OF_MODULES; j++)
                                            this.devProfCfg.config[j][resetSlot] = 0;
                                    }
                                    else
                                        this.devProfCfg.config[curModuleNum][resetSlot] = 0;
                                }
                                #endregion

                                cntIdx++;
                            }
                        }
                    }
                }
                #endregion
            }
        }

        private void populateProfileCfgGBControls()
        {
            int moduleNum = (int)this.ModulesNUD.Value - 1; // decimal to integer as array index

            // Keeps ProfileCfgGB_CommonHandler from applying rules and parsing while stored values
            // are loaded into the controls; it is set back at the end.
            runHandler = false;

            #region Change Profile Drop-down to match module profile number
            string profName = this.mainform.profileMapping.Where(profile => profile.profileNumber == this.device.modules[moduleNum])
                .Select(profile => profile.profileName).FirstOrDefault();

            // For modules 2 and up ProfileCB may list only subprofiles, so a profile missing from
            // the list gives -1; ModulesNUD_ValueChanged then falls back to the first item.
            ProfileCB.SelectedIndex = ProfileCB.FindStringExact(profName);
            #endregion

            #region Change Controls Data to match selected module config parameters
            for (int cnt = 0; cnt < curProfileDatabase.controlMappings.Count(); cnt++)
            {
                string strVal = null;
                int intVal = this.devProfCfg.config[moduleNum][cnt];
                string controlName = curProfileDatabase.controlMappings[cnt].controlName;

                if (curProfileDatabase.controlMappings[cnt].controlType == "ComboBox")
                {
                    ComboBox cbox = (ComboBox)(ProfileCfgGB.Controls[controlName]);

                    // The stored byte is turned back into entry text and selected by text, because
                    // masking can make combobox positions differ from entryMaps positions.
                    // Example: with entries A, B, C, B masked and a stored 2, "C" is selected at
                    // combobox index 1. A byte past the last entry, or an entry that was masked
                    // out, leaves strVal null and the combobox with no selection.
                    for (int j = 0; j < curProfileDatabase.controlMappings[cnt].entryMaps.Count(); j++)
                    {
                        if (j == intVal)
                        {
                            strVal = curProfileDatabase.controlMappings[cnt].entryMaps[j].entryName;
                            break;
                        }
                    }

                    cbox.SelectedIndex = cbox.FindStringExact(strVal);
                }
                else // Has to be checkbox element
                {
                    CheckBox cbox = (CheckBox)ProfileCfgGB.Controls[controlName];
                    // Any nonzero byte checks the box.
                    cbox.Checked = Convert.ToBoolean(intVal);
                }
            }
            #endregion
            runHandler = true;
        }

        private void ModulesNUD_ValueChanged(object sender, EventArgs e)
        {
            this.curModuleNumber = (int)this.ModulesNUD.Value;

            // Without subprofiles every module follows module 1's profile, so ProfileCB is locked
            // for modules 2 and up. With subprofiles it lists only the current profile's
            // subprofiles.
            if (this.ModulesNUD.Value >= SECOND_MODULE && !this.disableProfileCB)
            {
                ProfileCB.Enabled = false;
            }
            else
            {
                ProfileCB.Enabled = true;
                ProfileCB.Items.Clear();

                ProfileCB.Items.AddRange(this.curProfileDatabase.subProfiles.ToArray()); // Append controls

            }
            // Module 1 always gets the whole database, replacing the list set above.
            if (this.ModulesNUD.Value == FIRST_MODULE)// Show whole Profile Database
            {
                ProfileCB.Items.Clear();

                ProfileCB.Items.AddRange(this.mainform.profileMapping.Select(profile => profile.profileName).ToArray()); // Append controls
            }

            this.populateProfileCfgGBControls();

            // Moving the index from -1 to 0 raises ProfileCB_SelectedIndexChanged, which rebuilds
            // the controls for that profile.
            if (ProfileCB.SelectedIndex < 0)
                ProfileCB.SelectedIndex = 0;

            this.initializeControlsWithDefaultBehavior();
            this.applySecondaryRules(sender);
            this.correctAndParseControlData();
        }

        #region Handling of user closed form
        // Prompt user whether changes should be saved or not
        // Prompt only to verify whether user forgot to use either function
        private void ECATdeviceProfileConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears when the device or the profile configuration differs from its
            // baseline.
            if (DialogResult != DialogResult.OK && (!this.device.Equals(this.oldDevice) || !this.devProfCfg.Equals(this.oldDevProfCfg)))
            {
                DialogResult dialogResult = MessageBox.Show("Changes to this device configuration will be lost. Continue?", "Warning", MessageBoxButtons.YesNo);

                if (dialogResult == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }

        // Sets all profile controls to default configuration as specified by the profile database
        private void initializeControlsWithDefaultBehavior()
        {
            foreach (ControlMappings control in curProfileDatabase.controlMappings)
            {
                // Every mapping needs a control of the same name in ProfileCfgGB, so this must run
                // only after addControls has built the controls for curProfileDatabase.
                ProfileCfgGB.Controls[control.controlName].Enabled = control.controlEnable;
            }
        }

        private void ProfileCB_MouseEnter(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "Selects Profile type for current module";
        }

        private void ProfileCB_MouseLeave(object sender, EventArgs e)
        {
            this.ErrorTipLabel.Text = "";
        }

        #endregion
    }
}
