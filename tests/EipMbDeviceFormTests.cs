/*
 * Tests drive the EtherNet/IP and Modbus/TCP device editors and the EtherNet/IP object extension
 * editor through a fresh MainForm, then check what landed in form.db. Each test calls a MainForm
 * method by name through TestSupport.Call, handles the modal editor it opens inside a callback,
 * and asserts on the database only after that editor has closed. Fields are filled by setting
 * TextBox.Text, and buttons are pressed with PerformClick. Values that can only be read while the
 * editor is open are copied into locals inside the callback and checked afterwards.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// The EtherNet/IP and Modbus/TCP device editors and the EtherNet/IP object extension editor,
    /// opened the way MainForm opens them.
    /// </summary>
    public class EipMbDeviceFormTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test starts from its
        /// own MainForm and empty database.
        /// </summary>
        readonly MainForm form = new MainForm();

        /// <summary>
        /// Releases the MainForm after each test.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// Setting Text raises TextChanged, so any validation hooked to that event runs just as it
        /// would for typed input.
        /// </summary>
        static void Type(Form f, string box, string text)
        {
            TestSupport.Get<TextBox>(f, box).Text = text;
        }

        static void Click(Form f, string button)
        {
            TestSupport.Get<Button>(f, button).PerformClick();
        }

        /// <summary>
        /// Checks that commit is enabled before clicking it, so an editor that still rejects its
        /// input fails here and not at a later database assertion.
        /// </summary>
        static void Commit(Form f)
        {
            Assert.True(TestSupport.CommitEnabled(f));
            Click(f, "CommitBut");
        }

        /// <summary>
        /// Opens the editor by calling the named MainForm method with one argument, and expects
        /// DriveModal to report exactly 1.
        /// </summary>
        void Drive<T>(string method, object arg, Action<T> drive) where T : Form
        {
            Assert.Equal(1, TestSupport.DriveModal<T>(() => TestSupport.Call(form, method, arg), drive));
        }

        /// <summary>
        /// Same as the overload above, but also passes the ID of the existing device the method
        /// should open.
        /// </summary>
        void Drive<T>(string method, object arg, uint id, Action<T> drive) where T : Form
        {
            Assert.Equal(1, TestSupport.DriveModal<T>(() => TestSupport.Call(form, method, arg, id), drive));
        }

        [Fact]
        public void AddStoresWhatWasTyped()
        {
            // The "0x10" prefix is expected both to parse as 16 and to set the vendor ID display
            // format to Hex.
            Drive<EIPdeviceForm>("addDevice", ProtocolType.EtherNetIP, f =>
            {
                Type(f, "DeviceIdTB", "5");
                Type(f, "VendorIdTB", "0x10");
                Type(f, "IpAddrTB", "10.1.2.3");
                TestSupport.Get<ComboBox>(f, "Port2SpeedCB").SelectedIndex = (int)PortSpeed.Mbps10;
                Commit(f);
            });
            Drive<MBdeviceForm>("addDevice", ProtocolType.ModbusTCP, f =>
            {
                Type(f, "AddtnlDataTB", "Pump");
                Commit(f);
            });

            EIPdevice eip = form.db.EIPdevices.Single();
            Assert.Equal(5u, eip.deviceID);
            Assert.Equal(0x10, eip.vendorID);
            Assert.Equal(DisplayFormat.Hex, eip.vendorIdDF);
            // The exporter writes the uint little-endian, so the first octet is its low byte.
            Assert.Equal(new byte[] { 10, 1, 2, 3 }, BitConverter.GetBytes(eip.IPaddr));
            Assert.Equal((byte)PortSpeed.Mbps10, eip.port2Speed);
            // Only the additional data was typed for the Modbus device, so every other field keeps
            // the value the editor started with.
            MBdevice mb = form.db.MBdevices.Single();
            Assert.Equal("Pump", mb.addtnlData);
            Assert.Equal(6, mb.slaveIDlen);
        }

        /// <summary>
        /// Both protocols get a device and a basket with device ID 3, so the test can check that
        /// changing the ID also moves the basket to 8 or 9.
        /// </summary>
        [Fact]
        public void EditCarriesANewIdIntoTheBaskets()
        {
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 3 });
            form.db.EIPbaskets.Add(new Basket { basketID = 1, deviceID = 3 });
            form.db.MBdevices.Add(new MBdevice { deviceID = 3 });
            form.db.MBbaskets.Add(new Basket { basketID = 1, deviceID = 3 });

            Drive<EIPdeviceForm>("editDevice", ProtocolType.EtherNetIP, 3u, f =>
            {
                Type(f, "DeviceIdTB", "8");
                Type(f, "HostnameTB", "plc");
                Commit(f);
            });
            Drive<MBdeviceForm>("editDevice", ProtocolType.ModbusTCP, 3u, f =>
            {
                Type(f, "DeviceIdTB", "9");
                // The hex text "0x1E" is expected to be stored as 30.
                Type(f, "KeepalivePeriodTB", "0x1E");
                Commit(f);
            });

            Assert.Equal(8u, form.db.EIPbaskets[0].deviceID);
            Assert.Equal("plc", form.db.EIPdevices[0].hostname);
            Assert.Equal(9u, form.db.MBbaskets[0].deviceID);
            Assert.Equal(30, form.db.MBdevices[0].keepalivePeriod);
        }

        /// <summary>
        /// The second pair of editors types a different value and then presses Load Default. The
        /// default saved by the first pair must overwrite that value, so "Other" and 5 never reach
        /// the database.
        /// </summary>
        [Fact]
        public void SetDefaultIsWhatLoadDefaultFills()
        {
            Drive<EIPdeviceForm>("setDefaultDevice", ProtocolType.EtherNetIP, f =>
            {
                Type(f, "ProductNameTB", "Default PLC");
                Commit(f);
            });
            Drive<MBdeviceForm>("setDefaultDevice", ProtocolType.ModbusTCP, f =>
            {
                Type(f, "WatchdogPeriodTB", "90");
                Commit(f);
            });
            Drive<EIPdeviceForm>("addDevice", ProtocolType.EtherNetIP, f =>
            {
                Type(f, "ProductNameTB", "Other");
                Click(f, "LoadDefaultBut");
                Commit(f);
            });
            Drive<MBdeviceForm>("addDevice", ProtocolType.ModbusTCP, f =>
            {
                Type(f, "WatchdogPeriodTB", "5");
                Click(f, "LoadDefaultBut");
                Commit(f);
            });

            Assert.Equal("Default PLC", form.db.defEIPdev.productName);
            Assert.Equal("Default PLC", form.db.EIPdevices.Single().productName);
            Assert.Equal(90, form.db.MBdevices.Single().watchdogPeriod);
        }

        [Fact]
        public void DuplicateIdIsRefused()
        {
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 1 });
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 2 });
            form.db.MBdevices.Add(new MBdevice { deviceID = 1 });

            // Each cancel in this block follows an edit. The block runs under AnswerMessageBoxes
            // with Yes, so any dialog raised while cancelling gets a reply.
            TestSupport.AnswerMessageBoxes(() =>
            {
                Drive<EIPdeviceForm>("editDevice", ProtocolType.EtherNetIP, 2u, f =>
                {
                    // ID 1 belongs to the other device, so commit turns off. Going back to the
                    // device's own ID 2 turns it on again, because a device does not clash with
                    // itself.
                    Type(f, "DeviceIdTB", "1");
                    Assert.False(TestSupport.CommitEnabled(f));
                    Type(f, "DeviceIdTB", "2");
                    Assert.True(TestSupport.CommitEnabled(f));
                    Type(f, "DeviceIdTB", "1");
                    Click(f, "CancelBut");
                });
                // A new device starts with ID 1, which is taken.
                Drive<MBdeviceForm>("addDevice", ProtocolType.ModbusTCP, f =>
                {
                    Assert.False(TestSupport.CommitEnabled(f));
                    Click(f, "CancelBut");
                });
            }, DialogResult.Yes);

            // Both cancels left the data unchanged: the EIP IDs are still 1 and 2, and no Modbus
            // device was added.
            Assert.Equal(new uint[] { 1, 2 }, form.db.EIPdevices.Select(d => d.deviceID));
            Assert.Single(form.db.MBdevices);
        }

        [Fact]
        public void ValueOutOfRangeKeepsCommitDisabledAndCancelChangesNothing()
        {
            // The devices are built with only deviceID set, so the majRev, keepalivePeriod and
            // addtnlData values asserted at the end are the values these types start with.
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 1 });
            form.db.MBdevices.Add(new MBdevice { deviceID = 1 });

            TestSupport.AnswerMessageBoxes(() =>
            {
                Drive<EIPdeviceForm>("editDevice", ProtocolType.EtherNetIP, 1u, f =>
                {
                    Type(f, "MajRevTB", (EIPdevice.MAX_MAJ_REV + 1).ToString());
                    Assert.False(TestSupport.CommitEnabled(f));
                    Type(f, "MajRevTB", EIPdevice.MAX_MAJ_REV.ToString());
                    // The major revision is valid again, but a mask with three octets still keeps
                    // commit disabled.
                    Type(f, "SubnetMaskTB", "255.255.0");
                    Assert.False(TestSupport.CommitEnabled(f));
                    Click(f, "CancelBut");
                });
                Drive<MBdeviceForm>("editDevice", ProtocolType.ModbusTCP, 1u, f =>
                {
                    Type(f, "KeepalivePeriodTB", "0");
                    Assert.False(TestSupport.CommitEnabled(f));
                    // A keepalive of 1 is accepted, so the additional data length alone is what
                    // keeps commit disabled here.
                    Type(f, "KeepalivePeriodTB", "1");
                    Type(f, "AddtnlDataTB", new string('x', MBdevice.MAX_SLAVE_ID_LEN - 1));
                    Assert.False(TestSupport.CommitEnabled(f));
                    Click(f, "CancelBut");
                });
            }, DialogResult.Yes);

            Assert.Equal(1, form.db.EIPdevices[0].majRev);
            Assert.Equal(10, form.db.MBdevices[0].keepalivePeriod);
            Assert.Equal("Device Info", form.db.MBdevices[0].addtnlData);
        }

        [Fact]
        public void ExtensionMadeForAnEipDeviceReachesTheDatabase()
        {
            // Extensions are turned on before the editor is opened.
            form.objectExtensionsEnabled = true;
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 4 });

            // The device ID 4 is the only argument here, not a protocol.
            Drive<EIPobjExtForm>("setEIPdeviceExtension", 4u, f =>
            {
                Type(f, "VsObjectIdTB", "0x64");
                Click(f, "VsObjAddBut");
                Click(f, "CommitBut");
            });

            EipObjectExtension ext = (EipObjectExtension)form.db.EIPexts.Single();
            Assert.Equal(new uint[] { 0x64 }, ext.VSobjs);
            // The new extension takes the device's ID as its extID, and the device is linked to
            // it.
            Assert.Equal(4, ext.extID);
            Assert.Equal(4, form.db.EIPdevices[0].extID);
        }

        // Selects the QoS object's first instance, which has no services of its own.
        [Fact]
        public void ExtensionEditKeepsItsServicesApartFromTheStoredOneUntilCommit()
        {
            form.objectExtensionsEnabled = true;
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 4 });
            // The first session commits service 0x4B on the QoS instance. Its type is then changed
            // straight on the stored object, which the duplicate must carry over.
            Drive<EIPobjExtForm>("setEIPdeviceExtension", 4u, f =>
            {
                SelectInstance(f, "0x48", 0);
                Type(f, "InstServTB", "0x4B");
                Click(f, "InstServAddBut");
                Click(f, "CommitBut");
            });
            EipObjectExtension ext = (EipObjectExtension)form.db.EIPexts.Single();
            ext.type = 7;

            bool removable = false;
            // The second session adds 0x4C and cancels. The stored extension must still hold only
            // 0x4B, so the editor's changes stay separate from it until commit.
            TestSupport.AnswerMessageBoxes(() => Drive<EIPobjExtForm>("setEIPdeviceExtension", 4u, f =>
            {
                // the service the extension added can be removed again
                SelectInstance(f, "0x48", 0);
                removable = TestSupport.Get<Button>(f, "InstServRemBut").Enabled;
                Type(f, "InstServTB", "0x4C");
                Click(f, "InstServAddBut");
                Click(f, "CancelBut");
            }), DialogResult.Yes);

            Assert.True(removable);
            Assert.Equal(new byte[] { 0x4B }, ext.instExts.Single().services);

            // a duplicated device gets a copy of the extension, its type included
            TestSupport.Call(form, "updateEIPdeviceTreeView");
            TreeView devices = TestSupport.Get<TreeView>(form, "DeviceTreeView");
            devices.SelectedNode = devices.Nodes[(int)ProtocolType.EtherNetIP].Nodes[0];
            // Points contextMenuTree at the device tree, so the duplicate handler acts on the
            // selected EIP device.
            TestSupport.Set(form, "contextMenuTree", devices);
            TestSupport.DriveModal<NewIDselectForm>(() => TestSupport.Call(form, "duplicateContextMenuItem_Click",
                TestSupport.Get<ToolStripMenuItem>(form, "duplicateContextMenuItem"), EventArgs.Empty), f =>
            {
                Type(f, "NewIdTB", "8");
                Click(f, "OkBut");
            });
            // The copy registered under the new ID 8 must keep type 7. Adding a service to it must
            // leave the original's list at one entry, so the service lists are not shared.
            EipObjectExtension copy = form.getEipObjExtRefByID(8);
            Assert.Equal(7, copy.type);
            copy.instExts[0].services.Add(0x4D);
            Assert.Single(ext.instExts[0].services);
        }

        // Selects a class by its shown number and the instance at the given index.
        static void SelectInstance(EIPobjExtForm f, string cls, int instance)
        {
            ListBox classes = TestSupport.Get<ListBox>(f, "ClassLB");
            // IndexOf returns -1 for a class not in the list, which clears the selection instead
            // of throwing.
            classes.SelectedIndex = classes.Items.IndexOf(cls);
            TestSupport.Get<ListBox>(f, "InstanceLB").SelectedIndex = instance;
        }

        static string[] Shown(Form f, string list)
        {
            // Throws InvalidCastException if the list holds anything other than strings.
            return TestSupport.Get<ListBox>(f, list).Items.Cast<string>().ToArray();
        }

        [Fact]
        public void ExtensionOfTheDlrObjectOpensAfterDlrIsDisabled()
        {
            form.objectExtensionsEnabled = true;
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 4, DLRenabled = 1 });
            Drive<EIPobjExtForm>("setEIPdeviceExtension", 4u, f =>
            {
                SelectInstance(f, "0x47", 1);
                // Tab index 1 holds the attribute controls used below.
                TestSupport.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Type(f, "AttribServTB", "0x10");
                Click(f, "AttribServAddBut");
                Click(f, "CommitBut");
            });
            // DLR is turned off after the extension was committed. The class 0x47 extension must
            // still open with it.
            form.db.EIPdevices[0].DLRenabled = 0;

            string[] services = null;
            Drive<EIPobjExtForm>("setEIPdeviceExtension", 4u, f =>
            {
                SelectInstance(f, "0x47", 1);
                services = Shown(f, "AttribServLB");
                Click(f, "CommitBut");
            });

            // The list shows the base service 0x0E followed by the added 0x10, but the stored
            // extension keeps only 0x10.
            Assert.Equal(new[] { "0x0E", "0x10" }, services);
            Assert.Equal(new byte[] { 0x10 }, ((EipObjectExtension)form.db.EIPexts.Single()).attribExts.Single().services);
        }

        [Fact]
        public void ExtensionRemoveButtonsFollowTheSelection()
        {
            form.objectExtensionsEnabled = true;
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 4 });
            bool serviceRemovable = true, attribServiceRemovable = true;
            TestSupport.AnswerMessageBoxes(() => Drive<EIPobjExtForm>("setEIPdeviceExtension", 4u, f =>
            {
                // This service is added to whatever instance the editor selects first, not to the
                // QoS instance chosen next.
                Type(f, "InstServTB", "0x4B");
                Click(f, "InstServAddBut");
                // the QoS instance has no services to remove
                SelectInstance(f, "0x48", 0);
                serviceRemovable = TestSupport.Get<Button>(f, "InstServRemBut").Enabled;
                TestSupport.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Type(f, "AttribServTB", "0x10");
                Click(f, "AttribServAddBut");
                // a new attribute has no services yet
                Type(f, "AttributeTB", "20");
                // Adding attribute 20 selects it. It has no services yet, so its remove button
                // must be disabled.
                Click(f, "AttribAddBut");
                attribServiceRemovable = TestSupport.Get<Button>(f, "AttribServRemBut").Enabled;
                Click(f, "CancelBut");
            }), DialogResult.Yes);

            Assert.False(serviceRemovable);
            Assert.False(attribServiceRemovable);
        }

        [Fact]
        public void ClearExtensionsLeavesTheBaseObjectsAlone()
        {
            form.objectExtensionsEnabled = true;
            form.db.EIPdevices.Add(new EIPdevice { deviceID = 4 });
            string[] services = null, attributes = null;
            TestSupport.AnswerMessageBoxes(() => Drive<EIPobjExtForm>("setEIPdeviceExtension", 4u, f =>
            {
                Type(f, "InstServTB", "0x4B");
                Click(f, "InstServAddBut");
                TestSupport.Get<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Type(f, "AttributeTB", "20");
                Click(f, "AttribAddBut");
                // Clear removes both additions, so the basic instance of class 0x01 shows only its
                // base service and attributes.
                Click(f, "ClrExtsBut");
                SelectInstance(f, "0x01", 0);
                services = Shown(f, "InstServLB");
                attributes = Shown(f, "AttributeLB");
                Commit(f);
            }), DialogResult.Yes);

            Assert.Equal(new[] { "0x01" }, services);
            Assert.Equal(new[] { "1", "2", "3", "6", "7" }, attributes);
            // The commit stores nothing, so a cleared editor leaves no empty extension in the
            // database.
            Assert.Empty(form.db.EIPexts);
        }
    }
}
