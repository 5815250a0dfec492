/*
 * Opens the Profibus, Profinet and POWERLINK device dialogs through MainForm's private addDevice,
 * editDevice and setDefaultDevice, then types into text boxes found by name. The tests check
 * whether Commit is enabled, what each ErrorProvider reports, and which device records are left in
 * form.db. Pb, Pn and Plink build devices whose required strings are already filled in, so an edit
 * starts valid and only the value a test changes decides the outcome.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// The Profibus, Profinet and POWERLINK device editors, opened as MainForm opens them.
    /// </summary>
    public class DeviceFormTests : IDisposable
    {
        /// <summary>
        /// A fresh MainForm is made for each test, because xUnit makes a new instance of the class
        /// per test.
        /// </summary>
        readonly MainForm form = new MainForm();

        public void Dispose()
        {
            form.Dispose();
        }

        static PBdevice Pb(uint id)
        {
            return new PBdevice { deviceID = id, orderID = "O", softwareRev = "V1", profileSpecificType = "T", vendorName = "V", HwRelease = "H", SwRelease = "S" };
        }

        static PNdevice Pn(uint id)
        {
            return new PNdevice { deviceID = id, deviceType = "D", orderID = "O", sysDesc = "S", internalInterfaceDesc = "I", port1InterfaceDesc = "P1", port2InterfaceDesc = "P2" };
        }

        static PLINKdevice Plink(uint id)
        {
            return new PLINKdevice { deviceID = id, deviceName = "N", hwVersion = "H", swVersion = "S" };
        }

        // Message boxes are answered Yes, so a failed check, which closes the dialog, cannot hang
        // on the unsaved-changes prompt.
        static void Drive<T>(Action open, Action<T> drive) where T : Form
        {
            TestSupport.AnswerMessageBoxes(() => TestSupport.DriveModal(open, drive), DialogResult.Yes);
        }

        static void Type(Form f, string box, string text)
        {
            TestSupport.Get<TextBox>(f, box).Text = text;
        }

        static void Click(Form f, string button)
        {
            TestSupport.Get<Button>(f, button).PerformClick();
        }

        static void Commit(Form f)
        {
            // PerformClick does nothing on a disabled button, so the assertion makes a blocked
            // commit fail here and not later on the stored records.
            Assert.True(TestSupport.CommitEnabled(f));
            Click(f, "CommitBut");
        }

        static string Error(Form f, string box, string provider)
        {
            // GetError returns an empty string when the box has no error, so any other text means
            // a message is shown.
            return TestSupport.Get<ErrorProvider>(f, provider).GetError(TestSupport.Get<TextBox>(f, box));
        }

        [Fact]
        public void AddedProfibusDeviceIsStoredAsTyped()
        {
            Drive<PBdeviceForm>(() => TestSupport.Call(form, "addDevice", ProtocolType.Profibus), f =>
            {
                Assert.Equal("Add Profibus Device", f.Text);
                Assert.False(TestSupport.CommitEnabled(f));     // a new device has empty strings
                Assert.NotEqual("", Error(f, "OrderIdTB", "OrderIdEP"));
                // The "0x" prefix makes the value be read as hex, and the stored display format
                // follows it.
                Type(f, "IdentNumberTB", "0x0A12");
                Type(f, "DefaultAddrTB", "126");
                Type(f, "OrderIdTB", "6ES7 123");
                foreach (string box in new[] { "SoftwareRevTB", "ProfileSpecificTypeTB", "VendorNameTB", "HwReleaseTB", "SwReleaseTB" })
                    Type(f, box, "V1");
                Commit(f);
            });

            PBdevice dev = Assert.Single(form.db.PBdevices);
            Assert.Equal(0x0A12, dev.identNumber);
            // identNumberDF records that the number was typed in hex, as checked next to its
            // value.
            Assert.Equal(DisplayFormat.Hex, dev.identNumberDF);
            Assert.Equal(126, dev.defaultAddr);
            Assert.Equal("6ES7 123", dev.orderID);
        }

        [Fact]
        public void EditedProfinetDeviceIdIsCarriedIntoItsBasket()
        {
            // Two devices exist, so typing the other device's ID gives a duplicate while editing
            // device 1.
            form.db.PNdevices.Add(Pn(1));
            form.db.PNdevices.Add(Pn(2));
            form.db.PNbaskets.Add(new Basket { basketID = 3, deviceID = 1 });

            Drive<PNdeviceForm>(() => TestSupport.Call(form, "editDevice", ProtocolType.Profinet, 1u), f =>
            {
                Assert.True(TestSupport.CommitEnabled(f));
                // While editing, an ID taken by another device disables Commit, just as it does
                // when adding.
                Type(f, "DeviceIdTB", "2");         // another device's ID
                Assert.False(TestSupport.CommitEnabled(f));
                Type(f, "DeviceIdTB", "5");
                Type(f, "MajRevTB", "0x02");
                Commit(f);
            });

            // The basket made for device 1 now points to the device's new ID, 5.
            Assert.Equal(5u, form.db.PNbaskets[0].deviceID);
            // The edited device is found by its new ID, because its old ID 1 is gone.
            PNdevice dev = form.db.PNdevices.Find(d => d.deviceID == 5);
            Assert.Equal(2, dev.majRev);
            Assert.Equal(DisplayFormat.Hex, dev.majRevDF);
        }

        [Fact]
        public void PowerlinkDefaultIsSetThenLoadedIntoANewDevice()
        {
            Drive<PLINKdeviceForm>(() => TestSupport.Call(form, "setDefaultDevice", ProtocolType.POWERLINK), f =>
            {
                // The default editor hides LoadDefault, since there is nothing to load the default
                // from.
                Assert.False(TestSupport.Get<Button>(f, "LoadDefaultBut").Visible);
                Type(f, "DeviceIdTB", "4");
                Type(f, "VendorIdTB", "0x1234");
                Type(f, "DeviceNameTB", "Drive");
                Type(f, "HwVersionTB", "1");
                Type(f, "SwVersionTB", "2");
                Commit(f);
            });
            // Committing in SetDefault mode writes to db.defPLINKdev and does not add a device.
            Assert.Equal(0x1234u, form.db.defPLINKdev.vendorID);

            Drive<PLINKdeviceForm>(() => TestSupport.Call(form, "addDevice", ProtocolType.POWERLINK), f =>
            {
                // LoadDefault fills every field from the default set above, including ID 4.
                Click(f, "LoadDefaultBut");
                Commit(f);
            });
            PLINKdevice dev = Assert.Single(form.db.PLINKdevices);
            Assert.Equal(4u, dev.deviceID);
            Assert.Equal("Drive", dev.deviceName);
            // The new device is a separate object from the default, so later edits to one do not
            // reach the other.
            Assert.NotSame(form.db.defPLINKdev, dev);
        }

        [Fact]
        public void DuplicateIdIsRefusedWhenAdding()
        {
            form.db.PLINKdevices.Add(Plink(1));

            Drive<PLINKdeviceForm>(() => TestSupport.Call(form, "addDevice", ProtocolType.POWERLINK), f =>
            {
                foreach (string box in new[] { "DeviceNameTB", "HwVersionTB", "SwVersionTB" })
                    Type(f, box, "X");
                Assert.False(TestSupport.CommitEnabled(f));     // the new device's ID 1 is taken
                // The ErrorProvider on the ID box says why Commit stays disabled.
                Assert.Contains("already exists", Error(f, "DeviceIdTB", "DeviceIdEP"));
                // A free ID is enough to enable Commit again, because the other boxes already hold
                // text.
                Type(f, "DeviceIdTB", "2");
                Commit(f);
            });

            Assert.Equal(2, form.db.PLINKdevices.Count);
        }

        [Fact]
        public void OutOfRangeValueKeepsCommitDisabledAndCancelKeepsTheDevice()
        {
            form.db.PBdevices.Add(Pb(1));

            Drive<PBdeviceForm>(() => TestSupport.Call(form, "editDevice", ProtocolType.Profibus, 1u), f =>
            {
                Type(f, "VendorNameTB", "Changed");
                Type(f, "DefaultAddrTB", "256");
                Assert.False(TestSupport.CommitEnabled(f));
                // The allowed range is 0 to 255, so 256 is the first value over it and the message
                // gives both limits.
                Assert.Equal("Default Profibus Address must be between 0 and 255", Error(f, "DefaultAddrTB", "DefaultAddrEP"));
                Click(f, "CancelBut");              // asks about the unsaved change; answered Yes
            });

            // The stored record still equals a freshly built Pb(1), so neither the new vendor name
            // nor the bad address reached it.
            Assert.True(form.db.PBdevices[0].Equals(Pb(1)));
        }
    }
}
