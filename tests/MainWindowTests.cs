/*
 * Drives MainForm through TestSupport's reflection helpers in three tests. The first shows the
 * form and checks that the device, item and basket trees each start with the six protocol roots.
 * The second runs AskForProtocol against its chooser dialog. The third seeds two Modbus TCP items,
 * right-clicks the first in the item tree and duplicates it under a new ID. Each test gets its own
 * MainForm, disposed afterwards.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IoConfigurationUtil.Tests
{
    /// <summary>
    /// The main window's layout, the protocol chooser and the duplicate command's ID dialog.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        readonly MainForm form = new MainForm();

        public void Dispose()
        {
            // Message boxes shown while the form is disposed are answered No, so teardown never
            // waits on a prompt.
            TestSupport.AnswerMessageBoxes(() => form.Dispose(), DialogResult.No);
        }

        [Fact]
        public void WindowOpensWithTheSixProtocolRootsInEachTree()
        {
            form.Show();
            // Assert.Equal compares the root texts as sequences, so each tree must list the
            // protocols in exactly this order.
            string[] roots = { MainForm.PB_NAME, MainForm.PN_NAME, MainForm.EIP_NAME, MainForm.MB_NAME, MainForm.ECAT_NAME, MainForm.PLINK_NAME };
            foreach (string tree in new[] { "DeviceTreeView", "ItemTreeView", "BasketTreeView" })
            {
                TreeView view = TestSupport.Get<TreeView>(form, tree);
                Assert.Equal(roots, view.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        [Fact]
        public void ProtocolChooserReturnsThePickedProtocolAndNoneBeforeAPick()
        {
            // The second slot receives the picked protocol, because reflection writes a ref or out
            // argument back into the array.
            object[] args = { ObjectType.Item, null };
            bool chosen = false;
            TestSupport.DriveModal<ProtocolSelectForm>(() => chosen = (bool)TestSupport.Call(form, "AskForProtocol", args), dialog =>
            {
                Button ok = TestSupport.Get<Button>(dialog, "OkBut");
                ok.PerformClick();
                // A click with nothing picked must leave DialogResult at None, so the dialog stays
                // open.
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                // The combo index is taken from the enum value, so the list is expected to follow
                // ProtocolType's order.
                TestSupport.Get<ComboBox>(dialog, "ProtocolCB").SelectedIndex = (int)ProtocolType.EtherCAT;
                ok.PerformClick();
            });
            Assert.True(chosen);
            Assert.Equal(ProtocolType.EtherCAT, (ProtocolType)args[1]);
        }

        [Fact]
        public void DuplicateRefusesAUsedIdAndAddsTheCopyUnderTheNewOne()
        {
            // Item 5 carries an inputSize of 12 so the copy can be shown to come from it.
            form.db.MBitems.Add(new MBitem { itemID = 5, inputSize = 12 });
            form.db.MBitems.Add(new MBitem { itemID = 6 });
            // The items were added straight to db, so the tree is rebuilt by hand before it is
            // clicked.
            TestSupport.Call(form, "updateMBitemTreeView");
            form.Show();
            TestSupport.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            TreeView items = TestSupport.Get<TreeView>(form, "ItemTreeView");
            // Node 0 under the Modbus TCP root is item 5; the click lands 2 pixels inside its box.
            Rectangle node = items.Nodes[(int)ProtocolType.ModbusTCP].Nodes[0].Bounds;
            // The handler is called directly with a right-button event instead of a real mouse
            // message.
            TestSupport.Call(form, "ItemTreeView_MouseUp", items, new MouseEventArgs(MouseButtons.Right, 1, node.X + 2, node.Y + 2, 0));
            ToolStripMenuItem duplicate = TestSupport.Get<ToolStripMenuItem>(form, "duplicateContextMenuItem");
            Assert.True(duplicate.Visible);

            TestSupport.DriveModal<NewIDselectForm>(() => duplicate.PerformClick(), dialog =>
            {
                TextBox id = TestSupport.Get<TextBox>(dialog, "NewIdTB");
                Button ok = TestSupport.Get<Button>(dialog, "OkBut");
                // ID 6 is already used, so OK must leave the dialog open.
                id.Text = "6";
                ok.PerformClick();
                Assert.Equal(DialogResult.None, dialog.DialogResult);
                id.Text = "9";
                ok.PerformClick();
            });

            // The copy is appended after the existing items, under ID 9.
            Assert.Equal(new uint[] { 5, 6, 9 }, form.db.MBitems.Select(i => i.itemID));
            Assert.Equal(12, form.db.MBitems[2].inputSize);
            Assert.Equal("9", items.Nodes[(int)ProtocolType.ModbusTCP].Nodes[2].Text);
        }
    }
}
