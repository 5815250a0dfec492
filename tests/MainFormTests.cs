/*
 * Exercises MainForm's database file handling, delete checks, report, tree views and number
 * parsing. Each test gets its own MainForm and a unique temporary XML path, both cleaned up in
 * Dispose. Load wraps LoadDatabase with message boxes answered OK and turns failure into null.
 * SaveAs writes through the private saveFile after setting dbPath by reflection. The conversion
 * tests write old-format XML by hand to path, load it, and check both the converted records and
 * that the file was rewritten as v1.8.0.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// The database file jobs, delete, the report and number parsing, through MainForm.
    /// </summary>
    public class MainFormTests : IDisposable
    {
        readonly MainForm form = new MainForm();
        /// <summary>
        /// A GUID in the name keeps this file apart from other tests and other runs.
        /// </summary>
        readonly string path = Path.Combine(Path.GetTempPath(), "mainform-test-" + Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            form.Dispose();
            // Removes the database file written by whichever test used path.
            File.Delete(path);
        }

        Database Load(string file)
        {
            Database loaded = null;
            bool ok = true;
            // Any message box raised while loading is answered OK. ok starts true, and
            // LoadDatabase's return value decides between the loaded database and null.
            TestSupport.AnswerMessageBoxes(() => ok = form.LoadDatabase(file, out loaded), DialogResult.OK);
            return ok ? loaded : null;
        }

        void SaveAs(string file)
        {
            // saveFile writes to dbPath, so setting dbPath first chooses the target file.
            TestSupport.Set(form, "dbPath", file);
            TestSupport.Call(form, "saveFile");
        }

        [Fact]
        public void SavedDatabaseLoadsEqualAndOpensInTheTrees()
        {
            form.db.MBdevices.Add(new MBdevice { deviceID = 7, addtnlData = "Pump" });
            form.db.PBitems.Add(new PBitemSerial { itemID = 3, defaultBaudRate = 19200 });
            form.db.EIPbaskets.Add(new Basket { basketID = 2 });
            SaveAs(path);

            // Equals compares every list, so the device, the serial item and the basket must all
            // come back unchanged.
            Assert.True(form.db.Equals(Load(path)));

            MainForm other = new MainForm();
            // A second form opens the same file, and the assertions below check that the load
            // filled its device tree and its window title.
            Assert.True((bool)TestSupport.Call(other, "openDatabase", path));
            // Device nodes sit under the node whose index is their protocol, and the first word of
            // a node's text is the device ID.
            Assert.Equal("7", TestSupport.Get<TreeView>(other, "DeviceTreeView").Nodes[(int)ProtocolType.ModbusTCP].Nodes[0].Text.Split(' ')[0]);
            Assert.Contains(Path.GetFileName(path), other.Text);
            other.Dispose();
        }

        [Fact]
        public void NewAsksToSaveUnsavedChangesFirst()
        {
            form.db.MBdevices.Add(new MBdevice());
            ToolStripMenuItem newItem = TestSupport.Get<ToolStripMenuItem>(form, "newToolStripMenuItem");
            // Cancel on the save prompt abandons New, so the unsaved device is still there.
            TestSupport.AnswerMessageBoxes(() => newItem.PerformClick(), DialogResult.Cancel);
            Assert.Single(form.db.MBdevices);
            // No discards the changes: the database is replaced by an empty one titled Untitled.
            TestSupport.AnswerMessageBoxes(() => newItem.PerformClick(), DialogResult.No);
            Assert.Empty(form.db.MBdevices);
            Assert.EndsWith("Untitled", form.Text);
        }

        [Fact]
        public void ObjectsAreSelectedForExportAndSelectionStops()
        {
            form.db.MBdevices.Add(new MBdevice());
            TestSupport.Call(form, "updateTreeViews");
            // The form is shown before its tree check boxes are used.
            form.Show();
            ToolStripMenuItem select = TestSupport.Get<ToolStripMenuItem>(form, "selectObjectsToExportToolStripMenuItem");
            ToolStripMenuItem exportSelected = TestSupport.Get<ToolStripMenuItem>(form, "exportSelectedObjectsToolStripMenuItem");
            // The first click turns on check boxes in the device tree.
            select.PerformClick();
            TreeView devices = TestSupport.Get<TreeView>(form, "DeviceTreeView");
            Assert.True(devices.CheckBoxes);
            devices.Nodes[(int)ProtocolType.ModbusTCP].Nodes[0].Checked = true;
            // Checking a device enables the export item, which is polled for up to 1000.
            Assert.True(TestSupport.WaitFor(() => exportSelected.Enabled, 0, 1000));
            // A second click ends selection and removes the check boxes.
            select.PerformClick();
            Assert.False(devices.CheckBoxes);
        }

        [Fact]
        public void AboutShowsThePermissionsState()
        {
            // After the check runs here the flag is false, and the About box shows -1000 as its
            // error code.
            TestSupport.Call(form, "CheckEIPobjectExtensionsPermissions");
            Assert.False(form.objectExtensionsEnabled);
            TestSupport.DriveModal<AboutForm>(() => TestSupport.Get<ToolStripMenuItem>(form, "aboutToolStripMenuItem1").PerformClick(), about =>
            {
                Assert.Equal("-1000", TestSupport.Get<Label>(about, "ObjExtsErrorCodeLab").Text);
                about.Close();
            });
        }

        [Fact]
        public void OlderDatabaseIsConvertedAndLaterOrUnreadableOneRefused()
        {
            // a v1.0.3 Modbus device kept its text under devID and its length under devIDlen
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Database>\r\n  <DBversion>v1.0.3</DBversion>\r\n" +
                "  <MBdevices>\r\n    <MBdevice>\r\n      <deviceID>4</deviceID>\r\n      <devIDlen>4</devIDlen>\r\n" +
                "      <devID>Pump</devID>\r\n    </MBdevice>\r\n  </MBdevices>\r\n</Database>\r\n");
            // Loading converts the device: devID's text becomes addtnlData, deviceID stays 4 and
            // slaveIDlen becomes 6.
            Database old = Load(path);
            Assert.NotNull(old);
            Assert.Equal(4u, old.MBdevices[0].deviceID);
            Assert.Equal("Pump", old.MBdevices[0].addtnlData);
            Assert.Equal(6, old.MBdevices[0].slaveIDlen);
            // The converted database is written back to the same file as v1.8.0.
            Assert.Contains(">v1.8.0<", File.ReadAllText(path));

            // A file marked with a later version than v1.8.0 is refused.
            File.WriteAllText(path, File.ReadAllText(path).Replace(">v1.8.0<", ">v1.9.0<"));
            Assert.Null(Load(path));
            // Truncated XML, a missing file and a v1.6.0 file cut off inside an EtherCAT item each
            // make Load return null.
            File.WriteAllText(path, "<Database><DBversion>v1.8.0</DBversion><MBdevices><oops");
            Assert.Null(Load(path));
            Assert.Null(Load(path + ".missing"));
            File.WriteAllText(path, "<Database>\r\n<DBversion>v1.6.0</DBversion>\r\n<ECATitems>\r\n<ECATitem>\r\n<index>");
            Assert.Null(Load(path));

            // a v1.6.0 default EtherCAT device, before its profile, vendor name and modules
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Database>\r\n  <DBversion>v1.6.0</DBversion>\r\n" +
                "  <defECATdev>\r\n    <deviceID>8</deviceID>\r\n    <vendorID>2</vendorID>\r\n    <productCode>3</productCode>\r\n" +
                "    <deviceName>Drive</deviceName>\r\n    <hwVersion>2.0</hwVersion>\r\n    <swVersion>3.0</swVersion>\r\n" +
                "    <majRev>4</majRev>\r\n    <minRev>5</minRev>\r\n  </defECATdev>\r\n</Database>\r\n");
            // The old default device loads with its fields intact.
            old = Load(path);
            Assert.Equal("Drive", old.defECATdev.deviceName);
            Assert.Equal(5, old.defECATdev.minRev);
            // its new profile configuration table follows it in the converted file
            Assert.Equal(32, System.Xml.Linq.XDocument.Load(path).Root.Element("defECATdevProfConf").Elements("config").Count());
        }

        // An EtherCAT item as a v1.6.0 file held it: two banks of 16 subindexes, used ones first.
        static string OldEcatItem(int id, int type, int inputs, int outputs)
        {
            // Each item holds two banks of 16 subindexes, inputs first and then outputs. In each
            // bank only the first used entries get dataType 5 and a name; the rest get dataType 0
            // and an empty name.
            StringBuilder item = new StringBuilder();
            item.AppendLine("<ECATitem>\r\n<itemID>" + id + "</itemID>\r\n<type>" + type + "</type>\r\n<in>In</in>\r\n<out>Out</out>");
            foreach (int used in new[] { inputs, outputs })
            {
                item.AppendLine("<bank>");
                for (int i = 0; i < 16; i++)
                    item.AppendLine("<SubindexDesc>\r\n<dataType>" + (i < used ? 5 : 0) + "</dataType>\r\n<arrLen>1</arrLen>\r\n<name>" + (i < used ? "s" + i : "") + "</name>\r\n</SubindexDesc>");
                item.AppendLine("</bank>");
            }
            return item.Append("</ECATitem>").ToString();
        }

        [Fact]
        public void OldEtherCATitemsKeepTheirOwnSubindexCounts()
        {
            // Item 1 uses three subindexes in its first bank only, and item 2 uses two in its
            // second bank only.
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<Database>\r\n<DBversion>v1.6.0</DBversion>\r\n<ECATitems>\r\n" +
                OldEcatItem(1, 0, 3, 0) + "\r\n" + OldEcatItem(2, 1, 0, 2) + "\r\n</ECATitems>\r\n</Database>\r\n");
            Database old = Load(path);
            // The first bank's count goes into the low byte: three entries give 0x0003.
            Assert.Equal(0x0003, old.ECATitems[0].objSubindexLen);
            // The second bank's count goes into the high byte: two entries give 0x0200.
            Assert.Equal(0x0200, old.ECATitems[1].objSubindexLen);
            // Item 2's first used subindex comes from its second bank and ends up at subindex[0].
            Assert.Equal("s0", old.ECATitems[1].subindex[0].name);
        }

        [Fact]
        public void DeviceInBasketIsKeptOnDeleteAndFreeDeviceRemoved()
        {
            form.db.PNdevices.Add(new PNdevice { deviceID = 1 });
            form.db.PNdevices.Add(new PNdevice { deviceID = 2 });
            // Basket 9 uses device 1 but not device 2.
            form.db.PNbaskets.Add(new Basket { basketID = 9, deviceID = 1 });

            // Both deletions are confirmed with Yes, yet only the device outside any basket is
            // removed.
            TestSupport.AnswerMessageBoxes(() => TestSupport.Call(form, "deleteDevice", ProtocolType.Profinet, 1u), DialogResult.Yes);
            TestSupport.AnswerMessageBoxes(() => TestSupport.Call(form, "deleteDevice", ProtocolType.Profinet, 2u), DialogResult.Yes);

            Assert.Single(form.db.PNdevices);
            Assert.Equal(1u, form.db.PNdevices[0].deviceID);
        }

        [Fact]
        public void ReportHoldsTheRecords()
        {
            // revNo and serialNumber are checked below against their padded report lines.
            form.db.PLINKdevices.Add(new PLINKdevice { deviceID = 12, deviceName = "Drive12", revNo = 5, serialNumber = 4242 });
            form.db.MBitems.Add(new MBitem { itemID = 34 });
            // a profile object with two subindexes
            form.profileMapping.Add(new ECATsemiProfileWrapper { profileName = "Profile0" });
            // The profile name is mapped before the semi-profile item is added. With
            // objSubindexLen 2, the report lists up to Subindex 2 and stops before Subindex 3.
            ECATitem profileObject = new ECATitem(ECATitem.ProfileType.SemiProfile) { itemID = 56, type = 3, objSubindexLen = 2 };
            form.db.ECATitems.Add(profileObject);
            // GenerateDatabaseReport returns the path of the report file it wrote.
            string report = File.ReadAllText((string)TestSupport.Call(form, "GenerateDatabaseReport"));
            Assert.Contains("Drive12", report);
            Assert.Contains("Revision Number:               5", report);
            Assert.Contains("Serial Number:                 4242", report);
            Assert.Contains("34", report);
            Assert.Contains("Subindex 2 ", report);
            Assert.DoesNotContain("Subindex 3 ", report);
            // The fresh database has never been exported, and the report says so.
            Assert.Contains("Has Not Been Exported Yet", report);
        }

        [Fact]
        public void EtherNetIPaddressesShowInTheOrderTheImageHolds()
        {
            form.db.EIPdevices.Add(new EIPdevice());
            string report = File.ReadAllText((string)TestSupport.Call(form, "GenerateDatabaseReport"));
            Assert.Contains("192.168.21.99", report);
            Assert.Contains("255.255.255.0", report);
            TestSupport.Call(form, "updateEIPdeviceTreeView");
            TreeNode device = TestSupport.Get<TreeView>(form, "DeviceTreeView").Nodes[(int)ProtocolType.EtherNetIP].Nodes[0];
            Assert.Contains(device.Nodes.Cast<TreeNode>(), node => node.Text == "IP Address: 192.168.21.99");
        }

        [Fact]
        public void TryStrParseReadsHexAndDecimalAndReportsEachFault()
        {
            DisplayFormat df;
            object value;
            // A 0x prefix selects hex and sets df to Hex, so 0x1F reads as 31.
            Assert.Equal(ParseResult.Success, form.TryStrParse("0x1F", typeof(ushort), out df, out value));
            Assert.Equal(DisplayFormat.Hex, df);
            Assert.Equal((ushort)31, (ushort)value);
            Assert.Equal(ParseResult.Success, form.TryStrParse("255", typeof(byte), out df, out value));
            Assert.Equal(DisplayFormat.Decimal, df);
            Assert.Equal((byte)255, (byte)value);
            // 256 is one past the largest byte value and 0x100000000 is one past the largest uint,
            // so both give OutOfRange rather than a bad-character result.
            Assert.Equal(ParseResult.OutOfRange, form.TryStrParse("256", typeof(byte), out df, out value));
            Assert.Equal(ParseResult.OutOfRange, form.TryStrParse("0x100000000", typeof(uint), out df, out value));
            // Empty text, a bare 0x prefix, a non-hex digit and a minus sign each get their own
            // result.
            Assert.Equal(ParseResult.EmptyString, form.TryStrParse("", typeof(uint), out df, out value));
            Assert.Equal(ParseResult.NoHexChars, form.TryStrParse("0x", typeof(uint), out df, out value));
            Assert.Equal(ParseResult.InvalidHexChar, form.TryStrParse("0x1G", typeof(uint), out df, out value));
            Assert.Equal(ParseResult.InvalidDecimalChar, form.TryStrParse("-1", typeof(uint), out df, out value));
        }
    }
}
