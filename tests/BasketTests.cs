/*
 * Drives BasketForm the way the Baskets tab does, by calling MainForm's private addBasket and
 * editBasket through TestSupport.Call and then setting the dialog's controls by name. Each test
 * first puts devices, items and baskets straight into form.db, so the dialog lists them when it
 * opens. After the dialog closes, the test checks the basket records left in the database. The
 * tests cover adding items from the chosen protocol's list, IDs wider than 16 bits, EtherCAT rules
 * staying out of a Profibus basket, and EtherCAT baskets whose device does or does not offer their
 * items.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// Adding and editing a basket through BasketForm, as the Baskets tab does.
    /// </summary>
    public class BasketTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of the class for each test, so every test starts from its own
        /// empty MainForm, and Dispose releases it afterwards.
        /// </summary>
        readonly MainForm form = new MainForm();

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void BasketIsAddedWithADeviceAndItsProtocolsItems()
        {
            // Only the Modbus TCP lists are filled, so these are the only device and items the
            // ModbusTCP dialog can offer.
            form.db.MBdevices.Add(new MBdevice { deviceID = 3 });
            form.db.MBitems.Add(new MBitem { itemID = 5 });
            form.db.MBitems.Add(new MBitem { itemID = 6 });
            TestSupport.DriveModal<BasketForm>(() => TestSupport.Call(form, "addBasket", ProtocolType.ModbusTCP), dialog =>
            {
                TestSupport.Get<TextBox>(dialog, "BasketIdTB").Text = "8";
                TestSupport.Get<ComboBox>(dialog, "DevicesCB").SelectedIndex = 0;
                TestSupport.Get<Button>(dialog, "AddAllBut").PerformClick();
                // ClickWhenEnabled must report a click, so Commit has to be enabled once an ID, a
                // device and items are chosen; otherwise the test fails here rather than on the
                // empty basket list.
                Assert.True(TestSupport.ClickWhenEnabled(TestSupport.Get<Button>(dialog, "CommitBut")));
            });
            Basket basket = Assert.Single(form.db.MBbaskets);
            Assert.Equal(8u, basket.basketID);
            Assert.Equal(3u, basket.deviceID);
            // The stored basket keeps the items in the order AddAllBut listed them, 5 then 6.
            Assert.Equal(new uint[] { 5, 6 }, basket.items.ConvertAll(item => item.itemID).ToArray());
        }

        [Fact]
        public void BasketKeepsDeviceAndItemIDsAbove16Bits()
        {
            // Both IDs are above 65535, so cutting them to 16 bits would show up: 70000 would
            // become 4464 and 70001 would become 4465.
            form.db.PBdevices.Add(new PBdevice { deviceID = 70000 });
            form.db.PBitems.Add(new PBitemCyclic { itemID = 70001 });
            TestSupport.DriveModal<BasketForm>(() => TestSupport.Call(form, "addBasket", ProtocolType.Profibus), dialog =>
            {
                TestSupport.Get<TextBox>(dialog, "BasketIdTB").Text = "9";
                TestSupport.Get<ComboBox>(dialog, "DevicesCB").SelectedIndex = 0;
                TestSupport.Get<ListBox>(dialog, "AvailItemsLB").SelectedIndex = 0;
                TestSupport.Get<Button>(dialog, "AddBut").PerformClick();
                Assert.True(TestSupport.ClickWhenEnabled(TestSupport.Get<Button>(dialog, "CommitBut")));
            });
            Basket basket = Assert.Single(form.db.PBbaskets);
            Assert.Equal(70000u, basket.deviceID);
            Assert.Equal(70001u, Assert.Single(basket.items).itemID);
        }

        [Fact]
        public void EtherCATlocationRulesStayOutOfOtherProtocolsBaskets()
        {
            // an EtherCAT template device and profile object share their IDs with Profibus ones
            form.db.ECATdevices.Add(new ECATdevice { deviceID = 1, deviceProfile = 1 });
            // Gives the EtherCAT SEMI device a configuration entry and the template one profile,
            // so the EtherCAT rules have data to act on if they are wrongly applied to the
            // Profibus basket.
            form.db.ECATdeviceConfig.Add(new ECATdeviceProfileCongfiguration());
            form.db.ECATitems.Add(new ECATitem(ECATitem.ProfileType.SemiProfile) { itemID = 5, type = 3, index = 0x2130 });
            form.profileMapping.Add(new ECATsemiProfileWrapper());
            form.db.PBdevices.Add(new PBdevice { deviceID = 1 });
            form.db.PBitems.Add(new PBitemCyclic { itemID = 5 });
            Basket pbBasket = new Basket { basketID = 2, deviceID = 1 };
            pbBasket.items.Add(new Basket.BasketCase(5));
            form.db.PBbaskets.Add(pbBasket);
            bool locationEnabled = false;
            // editBasket takes the protocol and the basket ID as a uint, here the Profibus basket
            // 2 added above.
            TestSupport.DriveModal<BasketForm>(() => TestSupport.Call(form, "editBasket", ProtocolType.Profibus, 2u), dialog =>
            {
                TestSupport.Get<Button>(dialog, "AddAllBut").PerformClick();
                locationEnabled = TestSupport.Get<TextBox>(dialog, "LocationTB").Enabled;
                Assert.True(TestSupport.ClickWhenEnabled(TestSupport.Get<Button>(dialog, "CommitBut")));
            });
            // The location box state is read inside the dialog and checked here, once the dialog
            // has closed: it stays enabled, and the item's stored location is 1.
            Assert.True(locationEnabled);
            Assert.Equal(1, form.db.PBbaskets[0].items[0].itemLocation);
        }

        [Fact]
        public void EtherCATbasketOfTheSecondDeviceKeepsItsItems()
        {
            // the first device offers only modular items, the second also the manufacturer object 5
            form.db.ECATdevices.Add(new ECATdevice { deviceID = 1 });
            // Only device 2 has deviceProfile 1. Opening and committing without changes must keep
            // the basket on device 2 and not move it to the first device in the list.
            form.db.ECATdevices.Add(new ECATdevice { deviceID = 2, deviceProfile = 1 });
            form.db.ECATitems.Add(new ECATitem(ECATitem.ProfileType.SemiProfile) { itemID = 5, type = 3, index = 0x2130 });
            Basket basket = new Basket { basketID = 4, deviceID = 2 };
            basket.items.Add(new Basket.BasketCase(5));
            form.db.ECATbaskets.Add(basket);
            TestSupport.DriveModal<BasketForm>(() => TestSupport.Call(form, "editBasket", ProtocolType.EtherCAT, 4u), dialog =>
                Assert.True(TestSupport.ClickWhenEnabled(TestSupport.Get<Button>(dialog, "CommitBut"))));
            Assert.Equal(2u, form.db.ECATbaskets[0].deviceID);
            Assert.Equal(5u, Assert.Single(form.db.ECATbaskets[0].items).itemID);
        }

        [Fact]
        public void EtherCATbasketWhoseDeviceNoLongerOffersItsItemsOpensEmpty()
        {
            form.db.ECATdevices.Add(new ECATdevice { deviceID = 1 });
            form.db.ECATitems.Add(new ECATitem(ECATitem.ProfileType.SemiProfile) { itemID = 5, type = 3, index = 0x2130 });
            Basket basket = new Basket { basketID = 4, deviceID = 1 };
            basket.items.Add(new Basket.BasketCase(5));
            form.db.ECATbaskets.Add(basket);
            // The count starts at -1, so a drive action that never ran cannot pass as an empty
            // list.
            int count = -1;
            TestSupport.DriveModal<BasketForm>(() => TestSupport.Call(form, "editBasket", ProtocolType.EtherCAT, 4u), dialog =>
            {
                count = TestSupport.Get<ListBox>(dialog, "BasketItemsLB").Items.Count;
                // Any message box raised by Cancel is answered Yes, so the dialog closes instead
                // of waiting.
                TestSupport.AnswerMessageBoxes(() => TestSupport.Get<Button>(dialog, "CancelBut").PerformClick(), DialogResult.Yes);
            });
            Assert.Equal(0, count);
            // The dialog showed no items, but Cancel saved nothing, so the stored basket still has
            // item 5.
            Assert.Single(form.db.ECATbaskets[0].items);
        }
    }
}
