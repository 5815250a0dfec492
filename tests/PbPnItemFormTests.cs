/*
 * Opens the Profibus and Profinet item editors through MainForm's private addItem, editItem and
 * setDefaultItem methods, fills their fields as a user would, and checks what lands in form.db.
 * DriveModal hands each editor over once it shows. Commit only works after the editors' validation
 * thread has enabled the button, so every commit waits for that first. Values are typed as decimal
 * or 0x hex, and the tests also check the display format recorded for them. After edits, items are
 * found again by findPBitem or findPNitem, so the asserts do not depend on where an edited item
 * ends up in the list.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// The Profibus and Profinet item editors, opened as MainForm opens them.
    /// </summary>
    public class PbPnItemFormTests : IDisposable
    {
        readonly MainForm form = new MainForm();

        public void Dispose()
        {
            form.Dispose();
        }

        static void Type(object owner, string box, string text)
        {
            TestSupport.Get<TextBox>(owner, box).Text = text;
        }

        static void Pick(object owner, string combo, int index)
        {
            TestSupport.Get<ComboBox>(owner, combo).SelectedIndex = index;
        }

        /// <summary>
        /// The editors' validation thread enables Commit; this waits until it shows the expected state.
        /// </summary>
        static bool CommitBecomes(Form dialog, bool enabled)
        {
            // Polls for at least 200 ms so a state the validation thread is about to change is not
            // taken at once, and gives up after 5 s, returning false.
            Button commit = TestSupport.Get<Button>(dialog, "CommitBut");
            return TestSupport.WaitFor(() => commit.Enabled == enabled, 200, 5000);
        }

        static void Commit(Form dialog)
        {
            // Fails the test if Commit never enables, instead of clicking a disabled button, which
            // would do nothing.
            Assert.True(CommitBecomes(dialog, true));
            TestSupport.Get<Button>(dialog, "CommitBut").PerformClick();
        }

        [Fact]
        public void ProfibusItemOfEachKindIsAddedAndEdited()
        {
            // One filler per ItemTypeCB index, in the order cyclic, acyclic, serial, alarm; the
            // loops and the asserts below rely on this order.
            Action<PBitemForm>[] fill =
            {
                f => { CyclicPBitemUC uc = TestSupport.Get<CyclicPBitemUC>(f, "CyclicItemUC");
                       // Input size is typed in hex and config data as space-separated hex bytes;
                       // the asserts expect 0x10 = 16, configSize 3 and bytes 01, A2, 03.
                       uc.InputSizeTB.Text = "0x10"; uc.OutputSizeTB.Text = "4"; uc.ConfigDataTB.Text = "01 a2 03"; },
                f => { AcyclicPBitemUC uc = TestSupport.Get<AcyclicPBitemUC>(f, "AcyclicItemUC");
                       uc.AcyclicTypeCB.SelectedIndex = 1; uc.IndexTB.Text = "5"; uc.InputSizeTB.Text = "2"; uc.OutputSizeTB.Text = "3"; },
                f => Type(f, "BaudRateTB", "19200"),
                f => { Pick(f, "StatusCB", 1); Pick(f, "AlarmTypeCB", 0); Pick(f, "AdditionalAckCB", 1); Type(f, "DiagUserDataSizeTB", "8"); },
            };
            for (int kind = 0; kind < 4; kind++)
            {
                // Each pass adds one item of that kind with ID 10 + kind, giving IDs 10 to 13 in
                // db order.
                TestSupport.DriveModal<PBitemForm>(() => TestSupport.Call(form, "addItem", ProtocolType.Profibus), f =>
                {
                    Pick(f, "ItemTypeCB", kind);
                    Type(f, "ItemIdTB", (10 + kind).ToString());
                    fill[kind](f);
                    Commit(f);
                });
            }

            PBitemCyclic cyc = (PBitemCyclic)form.db.PBitems[0];
            // All byte fields are compared in one array: ID 10, input 16, output 4, config size 3,
            // then the three config bytes.
            Assert.Equal(new byte[] { 10, 0x10, 4, 3, 1, 0xA2, 3 }, new byte[] { (byte)cyc.itemID, cyc.inputSize, cyc.outputSize, cyc.configSize,
                cyc.configBytes[0], cyc.configBytes[1], cyc.configBytes[2] });
            // Typing the value with 0x is expected to record hex as its display format.
            Assert.Equal(DisplayFormat.Hex, cyc.inputSizeDF);
            PBitemAcyclic acyc = (PBitemAcyclic)form.db.PBitems[1];
            Assert.Equal(new byte[] { 11, 1, 5, 2, 3 }, new byte[] { (byte)acyc.itemID, acyc.acyclicType, acyc.index, acyc.inputSize, acyc.outputSize });
            Assert.Equal(19200u, ((PBitemSerial)form.db.PBitems[2]).defaultBaudRate);
            PBitemAlarm alarm = (PBitemAlarm)form.db.PBitems[3];
            // AlarmTypeCB index 0 is expected to map to CI_AlarmType.Update.
            Assert.Equal(new byte[] { 13, 1, (byte)PBitemAlarm.CI_AlarmType.Update, 1, 8 },
                new byte[] { (byte)alarm.itemID, alarm.status, alarm.alarmType, alarm.additionalAck, alarm.diagnosticUserDataSize });

            // Edit: the serial item keeps its ID and gets a new baud rate, the others get a new ID.
            for (int kind = 0; kind < 4; kind++)
            {
                // The ID is cast to uint because Invoke does not convert a boxed int to a uint
                // parameter.
                TestSupport.DriveModal<PBitemForm>(() => TestSupport.Call(form, "editItem", ProtocolType.Profibus, (uint)(10 + kind)), f =>
                {
                    // The editor must reopen on the item's own kind.
                    Assert.Equal(kind, TestSupport.Get<ComboBox>(f, "ItemTypeCB").SelectedIndex);
                    if (kind == 2)
                        Type(f, "BaudRateTB", "9600");
                    else
                        Type(f, "ItemIdTB", (20 + kind).ToString());
                    Commit(f);
                });
            }
            // Items are looked up by their new IDs 20, 21 and 23, and the serial item by its kept
            // ID 12; fields not touched by the edit must survive it.
            Assert.Equal(3, ((PBitemCyclic)form.db.PBitems[form.findPBitem(20)]).configSize);
            Assert.Equal(5, ((PBitemAcyclic)form.db.PBitems[form.findPBitem(21)]).index);
            Assert.Equal(9600u, ((PBitemSerial)form.db.PBitems[form.findPBitem(12)]).defaultBaudRate);
            Assert.Equal(8, ((PBitemAlarm)form.db.PBitems[form.findPBitem(23)]).diagnosticUserDataSize);
        }

        [Fact]
        public void ProfinetItemOfEachKindIsAddedAndEdited()
        {
            TestSupport.DriveModal<PNitemForm>(() => TestSupport.Call(form, "addItem", ProtocolType.Profinet), f =>
            {
                CyclicPNitemUC uc = TestSupport.Get<CyclicPNitemUC>(f, "CyclicItemUC");
                Type(f, "ItemIdTB", "30");
                // Module ID is typed in hex and the rest in decimal; an input size of 300 shows
                // that Profinet sizes are not limited to a byte.
                uc.ModuleIdTB.Text = "0x1234"; uc.SubmoduleIdTB.Text = "7"; uc.InputSizeTB.Text = "300"; uc.OutputSizeTB.Text = "2";
                Commit(f);
            });
            TestSupport.DriveModal<PNitemForm>(() => TestSupport.Call(form, "addItem", ProtocolType.Profinet), f =>
            {
                // Index 1 is acyclic; its fields are text boxes on the form itself, not on a user
                // control.
                Pick(f, "ItemTypeCB", 1);
                Type(f, "ItemIdTB", "31"); Type(f, "IndexTB", "0x8000"); Type(f, "InputSizeTB", "4"); Type(f, "OutputSizeTB", "600");
                Commit(f);
            });
            PNitemCyclic cyc = (PNitemCyclic)form.db.PNitems[0];
            Assert.Equal(new uint[] { 30, 0x1234, 7, 300, 2 }, new uint[] { cyc.itemID, cyc.moduleID, cyc.submoduleID, cyc.inputSize, cyc.outputSize });
            Assert.Equal(DisplayFormat.Hex, cyc.moduleIdDF);
            PNitemAcyclic acyc = (PNitemAcyclic)form.db.PNitems[1];
            // Output size 600 and index 0x8000 both go past a byte.
            Assert.Equal(new uint[] { 31, 0x8000, 4, 600 }, new uint[] { acyc.itemID, acyc.index, acyc.inputSize, acyc.outputSize });
            Assert.Equal(DisplayFormat.Hex, acyc.indexDF);

            TestSupport.DriveModal<PNitemForm>(() => TestSupport.Call(form, "editItem", ProtocolType.Profinet, 30u), f =>
            {
                // Only the submodule changes; the item keeps ID 30.
                TestSupport.Get<CyclicPNitemUC>(f, "CyclicItemUC").SubmoduleIdTB.Text = "8";
                Commit(f);
            });
            TestSupport.DriveModal<PNitemForm>(() => TestSupport.Call(form, "editItem", ProtocolType.Profinet, 31u), f =>
            {
                // The acyclic item reopens at type index 1 and is moved to ID 32.
                Assert.Equal(1, TestSupport.Get<ComboBox>(f, "ItemTypeCB").SelectedIndex);
                Type(f, "ItemIdTB", "32");
                Commit(f);
            });
            Assert.Equal(8u, ((PNitemCyclic)form.db.PNitems[form.findPNitem(30)]).submoduleID);
            Assert.Equal(0x8000, ((PNitemAcyclic)form.db.PNitems[form.findPNitem(32)]).index);
        }

        [Fact]
        public void ProfinetDefaultItemsAreSet()
        {
            // One editor serves both default kinds: the cyclic field is set first, then the type
            // is switched to acyclic, and the single Commit is expected to store both defaults.
            TestSupport.DriveModal<PNitemForm>(() => TestSupport.Call(form, "setDefaultItem", ProtocolType.Profinet), f =>
            {
                TestSupport.Get<CyclicPNitemUC>(f, "CyclicItemUC").ModuleIdTB.Text = "99";
                Pick(f, "ItemTypeCB", 1);
                Type(f, "IndexTB", "17");
                Commit(f);
            });
            Assert.Equal(99u, form.db.defCycPNitem.moduleID);
            Assert.Equal(17, form.db.defAcycPNitem.index);
        }

        [Fact]
        public void ProfibusDefaultItemIsWhatLoadDefaultFills()
        {
            TestSupport.DriveModal<PBitemForm>(() => TestSupport.Call(form, "setDefaultItem", ProtocolType.Profibus), f =>
            {
                CyclicPBitemUC uc = TestSupport.Get<CyclicPBitemUC>(f, "CyclicItemUC");
                // This sets the Profibus default that LoadDefault reads in the next dialog.
                uc.InputSizeTB.Text = "7"; uc.ConfigDataTB.Text = "01";
                Commit(f);
            });
            TestSupport.DriveModal<PBitemForm>(() => TestSupport.Call(form, "addItem", ProtocolType.Profibus), f =>
            {
                // LoadDefault fills the editor from the stored default, so only the ID has to be
                // typed.
                TestSupport.Get<Button>(f, "LoadDefaultBut").PerformClick();
                Type(f, "ItemIdTB", "8");
                Commit(f);
            });
            // An input size of 7 can only have come from the default.
            Assert.Equal(7, ((PBitemCyclic)form.db.PBitems[form.findPBitem(8)]).inputSize);
        }

        [Fact]
        public void DuplicateIdIsRefusedAndCancelChangesNothing()
        {
            // Two serial items, IDs 5 and 6, are placed straight into db for editItem to find.
            form.db.PBitems.Add(new PBitemSerial { itemID = 5, defaultBaudRate = 9600 });
            form.db.PBitems.Add(new PBitemSerial { itemID = 6, defaultBaudRate = 9600 });
            // Cancelling after changes may prompt; every message box shown is answered Yes.
            TestSupport.AnswerMessageBoxes(() => TestSupport.DriveModal<PBitemForm>(
                () => TestSupport.Call(form, "editItem", ProtocolType.Profibus, 6u), f =>
                {
                    Type(f, "BaudRateTB", "1200");
                    Type(f, "ItemIdTB", "5");
                    // ID 5 belongs to the other item, so validation must disable Commit.
                    Assert.True(CommitBecomes(f, false));
                    TestSupport.Get<Button>(f, "CancelBut").PerformClick();
                }), DialogResult.Yes);
            // After the cancel, item 6 must keep both its ID and its 9600 baud rate, so neither
            // typed change may have reached db.
            Assert.Equal(6u, ((PBitemSerial)form.db.PBitems[1]).itemID);
            Assert.Equal(9600u, ((PBitemSerial)form.db.PBitems[1]).defaultBaudRate);
        }
    }
}
