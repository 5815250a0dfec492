/*
 * Tests the EtherCAT parts of MainForm through its dialogs: devices with template profiles and
 * their per-module settings, modular and SEMI items, loading the template file, and the objects
 * built from that file. The constructor loads tests/data/template.bin through the private
 * LoadTemplate, which gives the profiles Encoder, Counter and Axis numbered 101 to 103. Data
 * resolves files next to this source file. Node and Texts read the main form's tree views, whose
 * root index follows ProtocolType, so 4 is EtherCAT. Message boxes are answered inside the helpers
 * so a dialog never waits for input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// EtherCAT devices with template profiles, modular and SEMI items, the template file and the
    /// objects made from it, through MainForm and its dialogs. tests/data/template.bin holds
    /// the profiles Encoder (101) and Counter (102).
    /// </summary>
    public class EcatTests : IDisposable
    {
        readonly MainForm form = new MainForm();

        static string Data(string name, [CallerFilePath] string src = "")
        {
            // CallerFilePath fills src with this source file's path at compile time, so tests/data
            // is found whatever the working directory is.
            return Path.Combine(Path.GetDirectoryName(src), "data", name);
        }

        public EcatTests()
        {
            // This runs before each test; a missing or refused template makes every test fail
            // here.
            Assert.True(LoadTemplate(Data("template.bin")));
            // SEMI devices and items take their template objects from this path.
            form.templatePathSemiProfile = Data("template.bin");
        }

        public void Dispose()
        {
            form.Dispose();
        }

        bool LoadTemplate(string file)
        {
            bool ok = false;
            // Any message box LoadTemplate raises is answered OK, so a load that reports a problem
            // returns its result instead of waiting.
            TestSupport.AnswerMessageBoxes(() => ok = (bool)TestSupport.Call(form, "LoadTemplate", file), DialogResult.OK);
            return ok;
        }

        static T Get<T>(object o, string name)
        {
            return TestSupport.Get<T>(o, name);
        }

        static void Commit(Control f)
        {
            // Reports failure if Commit never becomes enabled, so a click on a disabled button is
            // not taken as a successful commit.
            Assert.True(TestSupport.ClickWhenEnabled(Get<Button>(f, "CommitBut")), "Commit stays disabled");
        }

        /// <summary>
        /// Drives the dialog that open shows, and answers Yes when asked whether to create the
        /// template objects.
        /// </summary>
        static void Drive<T>(Action open, Action<T> drive) where T : Form
        {
            TestSupport.AnswerMessageBoxes(() => TestSupport.DriveModal(open, drive), DialogResult.Yes);
        }

        TreeNode Node(string tree, int protocolNode, string text)
        {
            // Nodes[protocolNode] is the protocol's root node; First throws if no child has the
            // given text.
            return Get<TreeView>(form, tree).Nodes[protocolNode].Nodes.Cast<TreeNode>().First(n => n.Text == text);
        }

        static IEnumerable<string> Texts(TreeNode node)
        {
            // Flattens every descendant's text depth-first, each parent before its children, so
            // nested setting lines can be searched.
            return node.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n.Text }.Concat(Texts(n)));
        }

        [Fact]
        public void TemplateLoadsItsProfilesAndAFileWithAWrongHashIsRefused()
        {
            // The order of the profile list is the order of the profiles in the file.
            Assert.Equal(new[] { "Encoder", "Counter", "Axis" }, form.profileMapping.Select(p => p.profileName));
            Assert.Equal(new ushort[] { 101, 102, 103 }, form.profileMapping.Select(p => p.profileNumber));
            // Reads the alternate text of entry 1 in the Encoder's first control mapping, as
            // parsed from the file.
            Assert.Equal("10", form.profileMapping[0].controlMappings[0].entryMaps[1].alternateStr);
            // each Reset rule names only its own controls
            Assert.Equal(new[] { "Preset", "Direction" }, form.profileMapping[1].controlRules.Cast<ControlMappings.Reset>().Select(r => string.Join(",", r.controlNames)));

            string bad = Path.GetTempFileName();
            byte[] bytes = File.ReadAllBytes(Data("template.bin"));
            // One character of the first profile's base64 text changes.
            bytes[100] = (byte)(bytes[100] == 'A' ? 'B' : 'A');
            // The byte is toggled between 'A' and 'B', so it always differs from the original.
            File.WriteAllBytes(bad, bytes);
            // Dropping one profile first makes it visible whether a refused file replaces or
            // reloads the list.
            form.profileMapping.RemoveAt(1);
            Assert.False(LoadTemplate(bad));
            // The list still has the two entries left before the load, so a refused file leaves
            // the current profiles as they were.
            Assert.Equal(2, form.profileMapping.Count);
            File.Delete(bad);
        }

        [Fact]
        public void TemplateDeviceIsAddedWithItsModuleConfigurationAndEdited()
        {
            Drive<ECATdeviceForm>(() => TestSupport.Call(form, "addDevice", ProtocolType.EtherCAT), f =>
            {
                Get<TextBox>(f, "DeviceIdTB").Text = "5";
                // SEMI is chosen by casting the profile type to the combo index, which assumes the
                // combo lists the types in enum order.
                Get<ComboBox>(f, "DeviceProfileCB").SelectedIndex = (int)ECATdevice.ProfileType.SemiProfile;
                Get<TextBox>(f, "NumberOfModulesTB").Text = "2";
                // The profile settings dialog is modal inside the device dialog, so it is driven
                // by a nested DriveModal.
                TestSupport.DriveModal<ECATdeviceProfileConfigForm>(() => Get<Button>(f, "ConfigureSPBut").PerformClick(), c =>
                {
                    GroupBox settings = Get<GroupBox>(c, "ProfileCfgGB");
                    ((ComboBox)settings.Controls["Resolution"]).SelectedIndex = 1;
                    ((CheckBox)settings.Controls["Diagnostics"]).CheckState = CheckState.Checked;
                    Commit(c);
                });
                Commit(f);
            });

            ECATdevice dev = form.db.ECATdevices.Single();
            // Both modules take the Encoder, 101, and the unused third slot stays 0.
            Assert.Equal(new ushort[] { 101, 101, 0 }, dev.modules.Take(3));
            // The first two bytes of the first configuration row hold the two settings chosen
            // above, both 1.
            Assert.Equal(new byte[] { 1, 1 }, form.db.ECATdeviceConfig[0].config[0].Take(2));
            // The objects the template makes: each module's own index, its setting as item info.
            Assert.Equal("10", form.db.ECATitems.Single(i => i.index == 0x6000).subindex[0].itemInfo);
            Assert.Equal("0C", form.db.ECATitems.Single(i => i.index == 0x6010).subindex[0].itemInfo);
            Assert.Equal("60100120", form.db.ECATitems.Single(i => i.index == 0x1A02).subindex[0].itemInfo);
            // The mask keeps the first and last hex digits, so any index 0x9xx0 matches, for
            // example 0x9010 & 0xF00F = 0x9000. Exactly one such object must exist.
            Assert.Single(form.db.ECATitems, i => (i.index & 0xF00F) == 0x9000);
            // Internal objects go to their own list; for this two-module device the 0xF050 object
            // has two subindices.
            Assert.Equal(2, form.db.internalECATitems.Single(i => i.index == 0xF050).objSubindexLen);

            // The device node is named by its ID, "5", under the EtherCAT root, index 4.
            List<string> shown = Texts(Node("DeviceTreeView", 4, "5")).ToList();
            Assert.Contains("Profile : Encoder", shown);
            Assert.Contains("Resolution : 16 bit", shown);
            Assert.Contains("Diagnostics : True", shown);
            // Item nodes show the ID in decimal and the index in hex; 24576 is 0x6000.
            Assert.Contains("Type: Encoder", Texts(Node("ItemTreeView", 4, "24576 (0x6000)")));

            Drive<ECATdeviceForm>(() => TestSupport.Call(form, "editDevice", ProtocolType.EtherCAT, 5u), f =>
            {
                TestSupport.DriveModal<ECATdeviceProfileConfigForm>(() => Get<Button>(f, "ConfigureSPBut").PerformClick(), c =>
                {
                    ((ComboBox)Get<GroupBox>(c, "ProfileCfgGB").Controls["Resolution"]).SelectedIndex = 2;
                    Commit(c);
                });
                Commit(f);
            });
            // Editing writes the new setting index, 2, back into the same configuration row, and
            // the tree is refreshed to show it.
            Assert.Equal(2, form.db.ECATdeviceConfig[0].config[0][0]);
            Assert.Contains("Resolution : 24 bit", Texts(Node("DeviceTreeView", 4, "5")));
        }

        [Fact]
        public void SubprofileModuleFollowsItsOwnProfilesRules()
        {
            // module 1 is an Axis, whose subprofile Counter module 2 takes
            ECATdevice dev = new ECATdevice { deviceProfile = 1 };
            // Module numbers are profile numbers: 103 is Axis and 102 is Counter.
            dev.modules[0] = 103;
            dev.modules[1] = 102;
            form.db.ECATdevices.Add(dev);
            // The SEMI device gets its configuration entry, which the settings dialog reads and
            // writes.
            form.db.ECATdeviceConfig.Add(new ECATdeviceProfileCongfiguration());
            Drive<ECATdeviceForm>(() => TestSupport.Call(form, "editDevice", ProtocolType.EtherCAT, 1u), f =>
            {
                TestSupport.DriveModal<ECATdeviceProfileConfigForm>(() => Get<Button>(f, "ConfigureSPBut").PerformClick(), c =>
                {
                    Get<NumericUpDown>(c, "ModulesNUD").Value = 2;
                    Get<ComboBox>(c, "ProfileCB").SelectedIndex = 0;
                    GroupBox settings = Get<GroupBox>(c, "ProfileCfgGB");
                    ((CheckBox)settings.Controls["Preset"]).CheckState = CheckState.Checked;
                    // Counter's Reset rule clears Preset when Direction changes
                    ((ComboBox)settings.Controls["Direction"]).SelectedIndex = 1;
                    // Preset has been cleared by the Direction change, before anything is
                    // committed.
                    Assert.False(((CheckBox)settings.Controls["Preset"]).Checked);
                    Commit(c);
                });
                Commit(f);
            });
            // Row 1 holds the committed settings, Preset's clearing included.
            Assert.Equal(new byte[] { 1, 0 }, form.db.ECATdeviceConfig[0].config[1].Take(2));
        }

        /// <summary>
        /// Adds device 1, a SEMI device with one Encoder module.
        /// </summary>
        void AddEncoderDevice()
        {
            ECATdevice dev = new ECATdevice { deviceProfile = 1 };
            dev.modules[0] = 101;
            form.db.ECATdevices.Add(dev);
            form.db.ECATdeviceConfig.Add(new ECATdeviceProfileCongfiguration());
        }

        [Fact]
        public void CancelInTheProfileConfigurationAsksBeforeChangedSettingsAreLost()
        {
            AddEncoderDevice();
            // Counts the message boxes the inner Cancel raises.
            int asked = 0;
            TestSupport.DriveModal<ECATdeviceForm>(() => TestSupport.Call(form, "editDevice", ProtocolType.EtherCAT, 1u), f =>
            {
                TestSupport.DriveModal<ECATdeviceProfileConfigForm>(() => Get<Button>(f, "ConfigureSPBut").PerformClick(), c =>
                {
                    ((ComboBox)Get<GroupBox>(c, "ProfileCfgGB").Controls["Resolution"]).SelectedIndex = 2;
                    // Cancel with a changed setting asks exactly once, and the answer Yes discards
                    // the change.
                    asked = TestSupport.AnswerMessageBoxes(() => Get<Button>(c, "CancelBut").PerformClick(), DialogResult.Yes);
                });
                // The outer Cancel runs with no message-box answerer, because nothing in the
                // device dialog was changed.
                Get<Button>(f, "CancelBut").PerformClick();
            });
            Assert.Equal(1, asked);
            // The stored Resolution setting is still 0, so the discarded change never reached the
            // database.
            Assert.Equal(0, form.db.ECATdeviceConfig[0].config[0][0]);
        }

        [Fact]
        public void LoadDefaultTakesTheDefaultDevicesModules()
        {
            AddEncoderDevice();
            // The default device is made a SEMI device with three Encoder modules.
            form.db.defECATdev.deviceProfile = 1;
            form.db.defECATdev.modules[0] = form.db.defECATdev.modules[1] = form.db.defECATdev.modules[2] = 101;
            Drive<ECATdeviceForm>(() => TestSupport.Call(form, "editDevice", ProtocolType.EtherCAT, 1u), f =>
            {
                Get<Button>(f, "LoadDefaultBut").PerformClick();
                // LoadDefault replaces the device's single module with the default's three, and
                // the module count box shows it.
                Assert.Equal("3", Get<TextBox>(f, "NumberOfModulesTB").Text);
                Commit(f);
            });
            // The fourth slot staying 0 shows the copy stops at the default's modules.
            Assert.Equal(new ushort[] { 101, 101, 101, 0 }, form.db.ECATdevices.Single().modules.Take(4));
        }

        [Fact]
        public void ModularDeviceIsAddedAndEdited()
        {
            Drive<ECATdeviceForm>(() => TestSupport.Call(form, "addDevice", ProtocolType.EtherCAT), f =>
            {
                // Only the ID is set, so the device keeps the modular profile a new device starts
                // with.
                Get<TextBox>(f, "DeviceIdTB").Text = "3";
                Commit(f);
            });
            Drive<ECATdeviceForm>(() => TestSupport.Call(form, "editDevice", ProtocolType.EtherCAT, 3u), f =>
            {
                Get<TextBox>(f, "DeviceNameTB").Text = "Drive";
                Commit(f);
            });
            Assert.Equal("Drive", form.db.ECATdevices.Single().deviceName);
            // The tree shows the modular profile for device 3 after the edit.
            Assert.Contains("Profile Type: Generic Modular Profile", Texts(Node("DeviceTreeView", 4, "3")));
        }

        [Fact]
        public void ModularItemIsAddedAndEdited()
        {
            Drive<ECATitemForm>(() => TestSupport.Call(form, "addItem", ProtocolType.EtherCAT), f =>
            {
                ModularECATProfileUC uc = Get<ModularECATProfileUC>(f, "ModularProfileItemUC");
                Get<TextBox>(uc, "ItemIdTB").Text = "7";
                // Choosing Diagnostic stores type 2, as checked at the end of the test.
                Get<ComboBox>(uc, "ItemTypeCB").SelectedIndex = (int)ECATitem.ItemType.Diagnostic;
                Get<TextBox>(uc, "InputSubindexNameTB").Text = "Temp";
                Get<ComboBox>(uc, "InputSubindexDataTypeCB").SelectedIndex = (int)ECATitem.DataType.UINT16;
                Commit(f);
            });
            Drive<ECATitemForm>(() => TestSupport.Call(form, "editItem", ProtocolType.EtherCAT, 7u), f =>
            {
                Get<TextBox>(Get<ModularECATProfileUC>(f, "ModularProfileItemUC"), "InputSubindexNameTB").Text = "Temperature";
                Commit(f);
            });
            // a second item may not take the same ID
            Drive<ECATitemForm>(() => TestSupport.Call(form, "addItem", ProtocolType.EtherCAT), f =>
            {
                ModularECATProfileUC uc = Get<ModularECATProfileUC>(f, "ModularProfileItemUC");
                Get<TextBox>(uc, "ItemIdTB").Text = "7";
                Get<TextBox>(uc, "InputSubindexNameTB").Text = "Again";
                // ID 7 is taken by the item added above, so Commit stays disabled and Cancel
                // closes the dialog.
                Assert.False(TestSupport.CommitEnabled(f));
                Get<Button>(f, "CancelBut").PerformClick();
            });
            ECATitem item = form.db.ECATitems.Single();
            Assert.Equal(2, item.type);
            Assert.Equal("Temperature", item.subindex[0].name);
            Assert.Equal((ushort)ECATitem.DataType.UINT16, item.subindex[0].dataType);
            // Subindex 0 is shown as "Subindex 1", numbered from one.
            Assert.Contains("Subindex 1 (Temperature)", Texts(Node("ItemTreeView", 4, "7")));
        }

        [Fact]
        public void ItemEditorKeepsValidatingWhenTheCloseIsCancelled()
        {
            TestSupport.DriveModal<ECATitemForm>(() => TestSupport.Call(form, "addItem", ProtocolType.EtherCAT), f =>
            {
                ModularECATProfileUC uc = Get<ModularECATProfileUC>(f, "ModularProfileItemUC");
                Get<TextBox>(uc, "ItemIdTB").Text = "7";
                Get<ComboBox>(uc, "ItemTypeCB").SelectedIndex = (int)ECATitem.ItemType.Diagnostic;
                Get<TextBox>(uc, "InputSubindexNameTB").Text = "Temp";
                Get<ComboBox>(uc, "InputSubindexDataTypeCB").SelectedIndex = (int)ECATitem.DataType.UINT16;
                Assert.True(TestSupport.CommitEnabled(f));
                // Answering No to the Cancel prompt keeps the dialog open; exactly one box is
                // raised.
                Assert.Equal(1, TestSupport.AnswerMessageBoxes(() => Get<Button>(f, "CancelBut").PerformClick(), DialogResult.No));
                Assert.True(f.Visible);
                // After the cancelled close, clearing the ID must still disable Commit.
                Get<TextBox>(uc, "ItemIdTB").Text = "";
                Assert.False(TestSupport.CommitEnabled(f));
                Get<TextBox>(uc, "ItemIdTB").Text = "7";
                Commit(f);
            });
            Assert.Equal(7u, form.db.ECATitems.Single().itemID);
        }

        /// <summary>
        /// Adds the SEMI item with ID and index 0x2000, its subindices of the given data types.
        /// </summary>
        void AddSemiItem(params ECATitem.DataType[] types)
        {
            // The ID and the index are both 0x2000, and objNameLen matches "Gains", which has 5
            // characters.
            ECATitem item = new ECATitem(ECATitem.ProfileType.SemiProfile) { itemID = 0x2000, type = 3, index = 0x2000, objName = "Gains", objNameLen = 5 };
            for (int i = 0; i < types.Length; i++)
            {
                item.subindex[i].dataType = (ushort)types[i];
                item.subindex[i].arrLen = 1;
                item.subindex[i].name = types[i] == ECATitem.DataType.PAD ? "pad" : "Gain";
            }
            // The subindex count is the number of types given, with the pads included.
            item.objSubindexLen = (ushort)types.Length;
            form.db.ECATitems.Add(item);
        }

        void RenameFirstSubindex(string name)
        {
            Drive<ECATitemForm>(() => TestSupport.Call(form, "editItem", ProtocolType.EtherCAT, 0x2000u), f =>
            {
                Get<TextBox>(Get<SemiECATProfileUC>(f, "SemiProfileItemUC"), "SubindexNameTB").Text = name;
                Commit(f);
            });
        }

        [Fact]
        public void EditedSemiItemKeepsItsOwnPadsWhereTheyAre()
        {
            ECATitem.DataType P = ECATitem.DataType.PAD, U = ECATitem.DataType.UINT16, B = ECATitem.DataType.BIT3;
            // the seven pads after BOOL fill a byte and are made again; the two after BIT3 are the user's
            ECATitem.DataType[] types = { ECATitem.DataType.BOOL, P, P, P, P, P, P, P, U, B, P, P, B, U };
            AddSemiItem(types);
            // The rename is the only change; committing it saves the whole item again.
            RenameFirstSubindex("First");
            ECATitem item = form.db.ECATitems.Single();
            // Every data type, pads included, stays at its own position after the save.
            Assert.Equal(types.Select(t => (ushort)t), item.subindex.Take(types.Length).Select(s => s.dataType));
            Assert.Equal("First", item.subindex[0].name);
        }

        [Fact]
        public void SemiItemWhosePadsFillThe64SubindicesIsKeptAndOneThatOverflowsIsRefused()
        {
            // 56 bytes and a BOOL take the 7 pads that fill slots 57 to 63
            AddSemiItem(Enumerable.Repeat(ECATitem.DataType.UINT8, 56).Concat(new[] { ECATitem.DataType.BOOL }).ToArray());
            // Runs the edit twice, so the pads made again on the first save are not added a second
            // time.
            for (int edit = 0; edit < 2; edit++)
            {
                RenameFirstSubindex("First" + edit);
                ECATitem item = form.db.ECATitems.Single();
                // 56 bytes, 1 BOOL and 7 pads come to exactly 64 subindices.
                Assert.Equal(64, item.objSubindexLen);
                Assert.Equal((ushort)ECATitem.DataType.BOOL, item.subindex[56].dataType);
                // Every subindex after the BOOL, from 57 on, is a pad.
                Assert.All(item.subindex.Skip(57), s => Assert.Equal((ushort)ECATitem.DataType.PAD, s.dataType));
            }

            // a BOOL before 62 UINT16 takes 7 pads, and 63 + 7 entries do not fit
            form.db.ECATitems.Clear();
            // There are 63 entries before the pads are added.
            AddSemiItem(new[] { ECATitem.DataType.BOOL }.Concat(Enumerable.Repeat(ECATitem.DataType.UINT16, 62)).ToArray());
            int refused = 0;
            TestSupport.DriveModal<ECATitemForm>(() => TestSupport.Call(form, "editItem", ProtocolType.EtherCAT, 0x2000u), f =>
            {
                Get<TextBox>(Get<SemiECATProfileUC>(f, "SemiProfileItemUC"), "SubindexNameTB").Text = "First";
                // Commit is enabled, but the save is refused with one message box, answered OK.
                refused = TestSupport.AnswerMessageBoxes(() => Assert.True(TestSupport.ClickWhenEnabled(Get<Button>(f, "CommitBut"))), DialogResult.OK);
                // The dialog stays open after the refusal; Cancel then closes it with Yes to the
                // unsaved-changes prompt.
                Assert.True(f.Visible);
                TestSupport.AnswerMessageBoxes(() => Get<Button>(f, "CancelBut").PerformClick(), DialogResult.Yes);
            });
            Assert.Equal(1, refused);
            // The stored item is unchanged, and its last used subindex is still 63.
            Assert.Equal(63, form.db.ECATitems.Single().GetLastUsedSubindex(ECATitem.DataDirection.None));
        }

        [Fact]
        public void SemiItemIsAddedInItsGroupRangeAndEdited()
        {
            Drive<ECATitemForm>(() => TestSupport.Call(form, "addItem", ProtocolType.EtherCAT), f =>
            {
                Get<ComboBox>(f, "ProfileTypeCB").SelectedIndex = (int)ECATitem.ProfileType.SemiProfile;
                SemiECATProfileUC uc = Get<SemiECATProfileUC>(f, "SemiProfileItemUC");
                Get<ComboBox>(uc, "ProfileNameCB").SelectedIndex = 1;
                Get<TextBox>(uc, "ItemIdTB").Text = "8208";
                Get<TextBox>(uc, "ObjectIndexTB").Text = "0x6010";
                // objectIndexOK is read straight from the control and is false for 0x6010.
                Assert.False(Get<bool>(uc, "objectIndexOK"));
                Get<TextBox>(uc, "ObjectIndexTB").Text = "0x2000";
                // The typed index is 0x2000 and the module number is 1; the stored index becomes
                // 0x2010, checked below.
                Get<NumericUpDown>(uc, "ModuleNumNUD").Value = 1;
                Get<TextBox>(uc, "ObjectNameTB").Text = "Gain";
                Get<ComboBox>(uc, "ObjectDatatypeCB").SelectedIndex = (int)ECATitem.ObjectDatatype.VARIABLE;
                Get<TextBox>(uc, "SubindexNameTB").Text = "Gain";
                Get<ComboBox>(uc, "SubindexDatatypeCB").SelectedIndex = (int)ECATitem.DataType.UINT16;
                // The "0x" prefix is dropped, so "64" is stored as the item info.
                Get<TextBox>(uc, "ItemInfoTB").Text = "0x64";
                Get<CheckBox>(uc, "WriteOpCB").Checked = true;
                Commit(f);
            });
            ECATitem item = form.db.ECATitems.Single();
            Assert.Equal(0x2010, item.index);
            // The profile index matches the choice in ProfileNameCB, 1, shown in the tree as
            // "Type: Counter".
            Assert.Equal(1, item.getProfileIndex());
            Assert.Equal("64", item.subindex[0].itemInfo);
            // The flags value comes from checking WriteOpCB.
            Assert.Equal(0x20, item.subindex[0].accessFlags);
            Assert.Equal(1, item.objSubindexLen);

            Drive<ECATitemForm>(() => TestSupport.Call(form, "editItem", ProtocolType.EtherCAT, 8208u), f =>
            {
                Get<TextBox>(Get<SemiECATProfileUC>(f, "SemiProfileItemUC"), "SubindexNameTB").Text = "Gain 2";
                Commit(f);
            });
            Assert.Equal("Gain 2", form.db.ECATitems.Single().subindex[0].name);
            // The item node is named by ID 8208 and index 0x2010, which are the same number.
            List<string> shown = Texts(Node("ItemTreeView", 4, "8208 (0x2010)")).ToList();
            Assert.Contains("Type: Counter", shown);
            Assert.Contains("Subindex 1 (Gain 2)", shown);
        }

        [Fact]
        public void RenumberedEnumIsFollowedByEverySubindexOfItsType()
        {
            // This item is the type that the other item's subindices use as their data type,
            // 0x800.
            form.db.ECATitems.Add(new ECATitem(ECATitem.ProfileType.SemiProfile) { itemID = 0x800, type = 3, index = 0x800, objName = "DT0800MODE08", objNameLen = 12 });
            ECATitem user = new ECATitem(ECATitem.ProfileType.SemiProfile) { itemID = 0x2000, type = 3, index = 0x2000, objSubindexLen = 2 };
            // Both subindices of the other item refer to the type's index, 0x800.
            user.subindex[0].dataType = user.subindex[1].dataType = 0x800;
            form.db.ECATitems.Add(user);
            // Rebuilds the data type table, so type 0x800 is known before the edit.
            TestSupport.Call(form, "updateDatatypeInfoTable");
            Drive<ECATitemForm>(() => TestSupport.Call(form, "editItem", ProtocolType.EtherCAT, 0x800u), f =>
            {
                SemiECATProfileUC uc = Get<SemiECATProfileUC>(f, "SemiProfileItemUC");
                // The type's index and name are changed together in one edit.
                Get<TextBox>(uc, "ObjectIndexTB").Text = "0x0801";
                Get<TextBox>(uc, "ObjectNameTB").Text = "DT0801MODE08";
                Commit(f);
            });
            Assert.Equal(0x801, form.db.ECATitems[0].index);
            // Every subindex that used the old type now refers to its new index, 0x801.
            Assert.Equal(new ushort[] { 0x801, 0x801 }, user.subindex.Take(2).Select(s => s.dataType));
        }

        [Fact]
        public void ExportedDeviceGetsItsMandatoryObjectsOnceEach()
        {
            ECATdevice dev = new ECATdevice { deviceProfile = 1 };
            // Two Encoder modules, with the first configuration row set to {2, 1} below.
            dev.modules[0] = dev.modules[1] = 101;
            ECATdeviceProfileCongfiguration cfg = new ECATdeviceProfileCongfiguration();
            cfg.config[0][0] = 2;
            cfg.config[0][1] = 1;
            form.db.ECATdevices.Add(dev);
            form.db.ECATdeviceConfig.Add(cfg);

            // Calling it twice must not add each mandatory object twice.
            for (int i = 0; i < 2; i++)
                TestSupport.Call(form, "createECATinternalItems", 0, new List<uint> { 0x1A00 });

            List<ECATitem> made = form.db.internalECATitems;
            // Four objects, in this order, each once.
            Assert.Equal(new ushort[] { 0x6000, 0xF050, 0x6010, 0x1A02 }, made.Select(i => i.index));
            Assert.Equal("18", made[0].subindex[0].itemInfo);
            // The 0xF050 object has one item info string per subindex, two in all.
            Assert.Equal(new[] { "00650001", "00650001" }, made[1].subindex.Take(made[1].objSubindexLen).Select(s => s.itemInfo));
        }

        [Fact]
        public void TemplateThatAnotherProgramReadsStillLoads()
        {
            // another reader lets the file be read but not written, as a read-only file does
            using (new FileStream(Data("template.bin"), FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.True(LoadTemplate(Data("template.bin")));
        }

        [Fact]
        public void TruncatedTemplateIsRefused()
        {
            string bad = Path.GetTempFileName();
            // Keeps only the first 3000 bytes of the template.
            File.WriteAllBytes(bad, File.ReadAllBytes(Data("template.bin")).Take(3000).ToArray());
            Assert.False(LoadTemplate(bad));
            // The three profiles loaded by the constructor are still there after the refused file.
            Assert.Equal(3, form.profileMapping.Count);
            File.Delete(bad);
        }

        [Fact]
        public void PdoSubindexWithoutItemInfoMapsNothing()
        {
            // the Encoder profile alone, its TxPDO entry without ItemInfo, built as make-template.py does
            string xml = File.ReadAllText(Data("template/encoder.xml")).Replace("<ItemInfo>60000120</ItemInfo>", "");
            // The XML is encoded as UTF-8, then as base64 text, then stored as ASCII bytes.
            byte[] body = System.Text.Encoding.ASCII.GetBytes(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(xml)));
            MemoryStream rest = new MemoryStream();
            BinaryWriter w = new BinaryWriter(rest);
            // BinaryWriter writes little-endian: the profile count 1, the number 101, a zero word,
            // the body length and then the body.
            w.Write(1u); w.Write((ushort)101); w.Write(0u); w.Write((uint)body.Length); w.Write(body);
            // The SHA-256 hash covers everything after it, so this edited XML is accepted, where
            // the changed byte in the first test was refused.
            byte[] hash = System.Security.Cryptography.SHA256.Create().ComputeHash(rest.ToArray());
            string file = Path.GetTempFileName();
            // The file is five header bytes, then the hash, then the rest.
            File.WriteAllBytes(file, new byte[] { 0, 0, 1, 0, 0 }.Concat(hash).Concat(rest.ToArray()).ToArray());
            // The load replaces the profiles with this single Encoder.
            Assert.True(LoadTemplate(file));
            File.Delete(file);

            AddEncoderDevice();
            // An empty list builds the device's objects with no extra indices.
            TestSupport.Call(form, "createECATinternalItems", 0, new List<uint>());
            // With no ItemInfo in the profile, the TxPDO entry holds "0".
            Assert.Equal("0", form.db.internalECATitems.Single(i => i.index == 0x1A00).subindex[0].itemInfo);
        }
    }
}
