using System;
using System.IO;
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
        readonly string path = Path.Combine(Path.GetTempPath(), "mainform-test-" + Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            form.Dispose();
            File.Delete(path);
        }

        Database Load(string file)
        {
            Database loaded = null;
            bool ok = true;
            TestSupport.AnswerMessageBoxes(() => ok = form.LoadDatabase(file, out loaded), DialogResult.OK);
            return ok ? loaded : null;
        }

        void SaveAs(string file)
        {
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

            Assert.True(form.db.Equals(Load(path)));

            MainForm other = new MainForm();
            Assert.True((bool)TestSupport.Call(other, "openDatabase", path));
            Assert.Equal("7", TestSupport.Get<TreeView>(other, "DeviceTreeView").Nodes[(int)ProtocolType.ModbusTCP].Nodes[0].Text.Split(' ')[0]);
            Assert.Contains(Path.GetFileName(path), other.Text);
            other.Dispose();
        }

        [Fact]
        public void OlderDatabaseIsConvertedAndLaterOrUnreadableOneRefused()
        {
            form.db.MBdevices.Add(new MBdevice { deviceID = 4 });
            SaveAs(path);
            File.WriteAllText(path, File.ReadAllText(path).Replace(">v1.8.0<", ">v1.4.0<"));
            Database old = Load(path);
            Assert.NotNull(old);
            Assert.Equal(4u, old.MBdevices[0].deviceID);
            Assert.Contains(">v1.8.0<", File.ReadAllText(path));

            File.WriteAllText(path, File.ReadAllText(path).Replace(">v1.8.0<", ">v1.9.0<"));
            Assert.Null(Load(path));
            File.WriteAllText(path, "<Database><DBversion>v1.8.0</DBversion><MBdevices><oops");
            Assert.Null(Load(path));
            Assert.Null(Load(path + ".missing"));
        }

        [Fact]
        public void DeviceInBasketIsKeptOnDeleteAndFreeDeviceRemoved()
        {
            form.db.PNdevices.Add(new PNdevice { deviceID = 1 });
            form.db.PNdevices.Add(new PNdevice { deviceID = 2 });
            form.db.PNbaskets.Add(new Basket { basketID = 9, deviceID = 1 });

            TestSupport.AnswerMessageBoxes(() => TestSupport.Call(form, "deleteDevice", ProtocolType.Profinet, 1u), DialogResult.Yes);
            TestSupport.AnswerMessageBoxes(() => TestSupport.Call(form, "deleteDevice", ProtocolType.Profinet, 2u), DialogResult.Yes);

            Assert.Single(form.db.PNdevices);
            Assert.Equal(1u, form.db.PNdevices[0].deviceID);
        }

        [Fact]
        public void ReportHoldsTheRecords()
        {
            form.db.PLINKdevices.Add(new PLINKdevice { deviceID = 12, deviceName = "Drive12" });
            form.db.MBitems.Add(new MBitem { itemID = 34 });
            string report = File.ReadAllText((string)TestSupport.Call(form, "GenerateDatabaseReport"));
            Assert.Contains("Drive12", report);
            Assert.Contains("34", report);
            Assert.Contains("Has Not Been Exported Yet", report);
        }

        [Fact]
        public void TryStrParseReadsHexAndDecimalAndReportsEachFault()
        {
            DisplayFormat df;
            object value;
            Assert.Equal(ParseResult.Success, form.TryStrParse("0x1F", typeof(ushort), out df, out value));
            Assert.Equal(DisplayFormat.Hex, df);
            Assert.Equal((ushort)31, (ushort)value);
            Assert.Equal(ParseResult.Success, form.TryStrParse("255", typeof(byte), out df, out value));
            Assert.Equal(DisplayFormat.Decimal, df);
            Assert.Equal((byte)255, (byte)value);
            Assert.Equal(ParseResult.OutOfRange, form.TryStrParse("256", typeof(byte), out df, out value));
            Assert.Equal(ParseResult.OutOfRange, form.TryStrParse("0x100000000", typeof(uint), out df, out value));
            Assert.Equal(ParseResult.EmptyString, form.TryStrParse("", typeof(uint), out df, out value));
            Assert.Equal(ParseResult.NoHexChars, form.TryStrParse("0x", typeof(uint), out df, out value));
            Assert.Equal(ParseResult.InvalidHexChar, form.TryStrParse("0x1G", typeof(uint), out df, out value));
            Assert.Equal(ParseResult.InvalidDecimalChar, form.TryStrParse("-1", typeof(uint), out df, out value));
        }
    }
}
