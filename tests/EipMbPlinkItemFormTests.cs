/*
 * Drives MainForm's add, edit and set-default commands for EtherNet/IP, Modbus/TCP and POWERLINK
 * items through their modal editor dialogs, then checks what ended up in the form's database. Each
 * test goes through Open, which calls the named MainForm method by reflection with the protocol
 * and any item ID. A callback then types into the dialog's controls, and Finish either commits or
 * cancels. xUnit creates a new instance of the class for each test method, so each test works on
 * its own MainForm, which Dispose releases afterwards.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// The EtherNet/IP, Modbus/TCP and POWERLINK item editors, opened as MainForm opens them.
    /// </summary>
    public class EipMbPlinkItemFormTests : IDisposable
    {
        /// <summary>
        /// The tests read the items they add at index 0 of this form's db lists.
        /// </summary>
        readonly MainForm form = new MainForm();

        public void Dispose()
        {
            form.Dispose();
        }

        static void Type(Form d, string box, string text)
        {
            TestSupport.Get<TextBox>(d, box).Text = text;
        }

        static void Pick(Form d, string combo, int index)
        {
            TestSupport.Get<ComboBox>(d, combo).SelectedIndex = index;
        }

        /// <summary>
        /// Lets the validation thread catch up, then clicks Commit, or Cancel (answering the
        /// unsaved-changes prompt) when Commit stays disabled. Returns whether Commit was enabled.
        /// </summary>
        static bool Finish(Form d)
        {
            // The condition never holds, so this call only pauses for its full time before
            // Commit's state is read.
            TestSupport.WaitFor(() => false, 300, 300);
            Button commit = TestSupport.Get<Button>(d, "CommitBut");
            bool enabled = commit.Enabled;
            // Commit's state is captured before the click because either button may close the
            // dialog, and any message box that appears is answered Yes.
            TestSupport.AnswerMessageBoxes(() => (enabled ? commit : TestSupport.Get<Button>(d, "CancelBut")).PerformClick(), DialogResult.Yes);
            return enabled;
        }

        /// <summary>
        /// T must be the dialog type the named method opens. The protocol always comes first among
        /// the arguments, and more carries any extra ones, such as the item ID 3u for editItem.
        /// </summary>
        void Open<T>(string method, ProtocolType type, Action<T> fill, bool commits = true, params object[] more) where T : Form
        {
            bool committed = false;
            // For example, editItem with more = { 3u } gives args = { type, 3u }. addItem and
            // setDefaultItem pass nothing extra, so args holds only the protocol.
            object[] args = new object[more.Length + 1];
            args[0] = type;
            more.CopyTo(args, 1);
            // DriveModal must return 1 for the call. committed is set inside the callback, so it
            // reflects whether Commit was clicked once the dialog has been handled.
            Assert.Equal(1, TestSupport.DriveModal<T>(() => TestSupport.Call(form, method, args), d => { fill(d); committed = Finish(d); }));
            // commits defaults to true, and the refusal cases pass false to assert that Commit
            // stayed disabled.
            Assert.Equal(commits, committed);
        }

        [Fact]
        public void AddedItemsKeepWhatWasTyped()
        {
            Open<EIPitemForm>("addItem", ProtocolType.EtherNetIP, d =>
            {
                // Picking the diagnostic type is what leaves ConsInstIdTB hidden below.
                Pick(d, "ItemTypeCB", (int)EIPitem.ItemType.Diagnostic);
                Type(d, "ItemIdTB", "5");
                Type(d, "ConsInstIdTB", "");        // hidden for a diagnostic item, so not needed
                Type(d, "ProdInstIdTB", "150");
                Type(d, "ProdSizeTB", "32");
            });
            Open<MBitemForm>("addItem", ProtocolType.ModbusTCP, d =>
            {
                TestSupport.Get<CheckBox>(d, "RegMirroringCB").Checked = true;
                // The test expects index 2 of RegOffsetModeCB to store 0xFFFE as regOffset, with
                // no offset typed.
                Pick(d, "RegOffsetModeCB", 2);
                // The 0x prefix is what makes bitOffsetDF come back as Hex below.
                Type(d, "BitOffsetTB", "0x10");
                Type(d, "InputSizeTB", "8");
                Type(d, "OutputSizeTB", "");        // hidden when mirrored
            });
            Open<PLINKitemForm>("addItem", ProtocolType.POWERLINK, d =>
            {
                Pick(d, "ItemTypeCB", (int)PLINKitem.ItemType.Diagnostic);
                Type(d, "ItemSizeTB", "0x20");
                Type(d, "InQuantityTB", "3");
            });

            EIPitem eip = form.db.EIPitems[0];
            // Each protocol's fields are compared as one array, so a failure shows all of them at
            // once.
            Assert.Equal(new uint[] { 5, 150, 32, (uint)EIPitem.ItemType.Diagnostic }, new uint[] { eip.itemID, eip.prodInstID, eip.prodSize, eip.type });
            MBitem mb = form.db.MBitems[0];
            Assert.Equal(new int[] { (int)ToggleState.Enabled, 0xFFFE, 0x10, (int)DisplayFormat.Hex, 8 }, new int[] { mb.regMirroring, mb.regOffset, mb.bitOffset, (int)mb.bitOffsetDF, mb.inputSize });
            PLINKitem plink = form.db.PLINKitems[0];
            // "0x20" in ItemSizeTB gives itemSize 0x20 and sizeDF Hex, in the same way as the
            // Modbus bit offset.
            Assert.Equal(new int[] { (int)PLINKitem.ItemType.Diagnostic, 0x20, (int)DisplayFormat.Hex, 3 }, new int[] { plink.type, plink.itemSize, (int)plink.sizeDF, plink.InQuantity });
        }

        [Fact]
        public void EditedItemsReplaceTheStoredOnesAndCancelChangesNothing()
        {
            // Each protocol gets an item with ID 3, and a Modbus basket refers to it. This gives
            // editItem something to load and lets the rename below be followed into the basket.
            form.db.EIPitems.Add(new EIPitem { itemID = 3 });
            form.db.MBitems.Add(new MBitem { itemID = 3 });
            form.db.PLINKitems.Add(new PLINKitem { itemID = 3 });
            form.db.MBbaskets.Add(new Basket { basketID = 1 });
            form.db.MBbaskets[0].items.Add(new Basket.BasketCase(3));
            // Keeps the stored object so the test can show that the edit puts a new object in the
            // list instead of changing this one.
            EIPitem before = form.db.EIPitems[0];

            // The trailing 3u is the ID of the item to edit.
            Open<EIPitemForm>("editItem", ProtocolType.EtherNetIP, d => Type(d, "ConsSizeTB", "1440"), true, 3u);
            // Renames the Modbus item to 4 and picks index 1 of BitOffsetModeCB, which the test
            // expects to store 0xFFFF.
            Open<MBitemForm>("editItem", ProtocolType.ModbusTCP, d => { Type(d, "ItemIdTB", "4"); Pick(d, "BitOffsetModeCB", 1); }, true, 3u);
            Open<PLINKitemForm>("editItem", ProtocolType.POWERLINK, d => Type(d, "OutQuantityTB", "9"), true, 3u);

            Assert.Equal(1440, form.db.EIPitems[0].consSize);
            // The old object still holds 2, the value a new EIPitem has when only itemID is set.
            Assert.Equal(2, before.consSize);
            Assert.Equal(new int[] { 4, 0xFFFF }, new int[] { (int)form.db.MBitems[0].itemID, form.db.MBitems[0].bitOffset });
            // The basket's reference followed the rename from 3 to 4.
            Assert.Equal(4u, form.db.MBbaskets[0].items[0].itemID);
            Assert.Equal(9, form.db.PLINKitems[0].OutQuantity);

            // a wrong value keeps Commit disabled, and closing then leaves the item as it was
            Open<PLINKitemForm>("editItem", ProtocolType.POWERLINK, d => { Type(d, "OutQuantityTB", "1"); Type(d, "ItemSizeTB", "0x1G"); }, false, 3u);
            // OutQuantity is still 9 from the earlier commit, not the 1 typed in the refused edit.
            Assert.Equal(9, form.db.PLINKitems[0].OutQuantity);
        }

        [Fact]
        public void DuplicateIdAndOutOfRangeValuesAreRefused()
        {
            form.db.EIPitems.Add(new EIPitem { itemID = 2 });
            form.db.EIPitems.Add(new EIPitem { itemID = 3 });
            form.db.MBitems.Add(new MBitem { itemID = 2 });
            form.db.PLINKitems.Add(new PLINKitem { itemID = 2 });

            // ID 2 is already taken in each list, so Commit stays disabled both for a new item and
            // for renaming item 3 to it.
            Open<EIPitemForm>("addItem", ProtocolType.EtherNetIP, d => Type(d, "ItemIdTB", "2"), false);
            Open<EIPitemForm>("editItem", ProtocolType.EtherNetIP, d => Type(d, "ItemIdTB", "2"), false, 3u);
            Open<MBitemForm>("addItem", ProtocolType.ModbusTCP, d => Type(d, "ItemIdTB", "2"), false);
            Open<PLINKitemForm>("addItem", ProtocolType.POWERLINK, d => Type(d, "ItemIdTB", "2"), false);
            // Neither refused EtherNet/IP dialog added or replaced an item.
            Assert.Equal(2, form.db.EIPitems.Count);

            // an assembly instance ID, and an offset that would read as "mapping disabled"
            Open<EIPitemForm>("addItem", ProtocolType.EtherNetIP, d => { Type(d, "ItemIdTB", "7"); Type(d, "ConsInstIdTB", "99"); }, false);
            // Modbus item 7 with offset 65535 is refused, which leaves only item 2 in the list.
            Open<MBitemForm>("addItem", ProtocolType.ModbusTCP, d => { Type(d, "ItemIdTB", "7"); Type(d, "RegOffsetTB", "65535"); }, false);
            Assert.Single(form.db.MBitems);
        }

        [Fact]
        public void SetDefaultItemIsStoredAndLoadedIntoANewItem()
        {
            // setDefaultItem writes into db.defEIPitem, db.defMBitem and db.defPLINKitem rather
            // than into the item lists.
            Open<EIPitemForm>("setDefaultItem", ProtocolType.EtherNetIP, d => Type(d, "ProdSizeTB", "64"));
            Open<MBitemForm>("setDefaultItem", ProtocolType.ModbusTCP, d => Pick(d, "SwapModeCB", (int)MBitem.SwapMode.Bits32));
            Open<PLINKitemForm>("setDefaultItem", ProtocolType.POWERLINK, d => Type(d, "InQuantityTB", "12"));
            Assert.Equal(64, form.db.defEIPitem.prodSize);
            Assert.Equal((byte)MBitem.SwapMode.Bits32, form.db.defMBitem.swapMode);
            Assert.Equal(12, form.db.defPLINKitem.InQuantity);

            // One action serves all three dialogs because it takes a Form. The ID is typed after
            // loading, so the new item gets ID 8 whatever the default holds.
            Action<Form> loadDefault = d => { TestSupport.Get<Button>(d, "LoadDefaultBut").PerformClick(); Type(d, "ItemIdTB", "8"); };
            Open<EIPitemForm>("addItem", ProtocolType.EtherNetIP, loadDefault);
            Open<MBitemForm>("addItem", ProtocolType.ModbusTCP, loadDefault);
            Open<PLINKitemForm>("addItem", ProtocolType.POWERLINK, loadDefault);
            // Each new item carries the field set as its default above, which shows LoadDefaultBut
            // copied the stored default into the dialog.
            Assert.Equal(64, form.db.EIPitems[0].prodSize);
            Assert.Equal((byte)MBitem.SwapMode.Bits32, form.db.MBitems[0].swapMode);
            Assert.Equal(12, form.db.PLINKitems[0].InQuantity);
        }
    }
}
