/*
 * Tests the grid operations of the main window on a prepared collection: deleting, copying,
 * setting and clearing states from the popup menu, and exporting the shown columns to Excel.
 * Helpers from MainWindowTests start the collection, open categories and click ribbon buttons.
 * Select maps item names to grid row handles, AddFiles gives item 1 real files and rows, and
 * PopupItem walks the grid's private popup menu by captions. Confirmations are answered by queuing
 * Yes and OK before the action that raises them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using MiniExcelLibs;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.DataView;
using Xunit;
using static VelvaTra.Tests.MainWindowTests;

namespace VelvaTra.Tests
{
    public class ItemOperationsTests
    {
        /// <summary>
        /// This is read from Core.Instance on each use, so it is the grid of the window open in the
        /// current test.
        /// </summary>
        private static BaseDataGridView View => Core.Instance.BaseDataGridView;

        /// <summary>Selects the rows with the given item names and focuses the first of them.</summary>
        private static void Select(params string[] names)
        {
            // A name's index in Rows is used directly as its row handle, so Rows must follow the
            // grid's row order.
            int[] handles = names.Select(n => Array.FindIndex(Rows, r => (string)r.Cells["Name"].Value == n)).ToArray();
            View.gvBaseDataView.FocusedRowHandle = handles[0];
            // Clearing after the focus step leaves exactly the named rows selected.
            View.gvBaseDataView.ClearSelection();
            foreach (int handle in handles)
            {
                View.gvBaseDataView.SelectRow(handle);
            }
        }

        /// <summary>Gives an item a picture and an attachment, as files in its folders and as rows.</summary>
        private static void AddFiles(int itemId)
        {
            // The rows below store relative paths, item id then file name, matching the folders
            // created here.
            Directory.CreateDirectory(Path.Combine(Core.Instance.PicturePath, itemId.ToString()));
            Directory.CreateDirectory(Path.Combine(Core.Instance.AttachmentPath, itemId.ToString()));
            File.WriteAllText(Path.Combine(Core.Instance.PicturePath, itemId.ToString(), "a.png"), "png");
            File.WriteAllText(Path.Combine(Core.Instance.AttachmentPath, itemId.ToString(), "doc.txt"), "doc");
            using AppDBContext context = new();
            context.Pictures.Add(new PictureEntity { ItemId = itemId, ImagePath = Path.Combine(itemId.ToString(), "a.png"), Default = true });
            context.Attachments.Add(new AttachmentEntity { ItemId = itemId, AttachmentPath = Path.Combine(itemId.ToString(), "doc.txt"), Name = "Certifikát" });
            context.SaveChanges();
        }

        /// <summary>A button of the grid's popup menu, found by its captions as the user finds it.</summary>
        private static BarItem PopupItem(params string[] captions)
        {
            // The menu is a private field of BaseDataGridView, so it is read by reflection from
            // the shared view.
            PopupMenu popup = (PopupMenu)typeof(BaseDataGridView).GetField("popupMenu1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(View);
            IEnumerable<BarItem> items = popup.LinksPersistInfo.Select(l => l.Item);
            BarItem item = null;
            foreach (string caption in captions)
            {
                // Each caption must match exactly one item at its level, and a BarSubItem's items
                // become the next level. For example, ("Stavy", "Zapůjčeno") picks the submenu and
                // then its entry.
                item = items.Single(i => i.Caption == caption);
                items = (item as BarSubItem)?.Items;
            }
            return item;
        }

        [Fact]
        public void DeleteRemovesTheSelectedItemsWithTheirPicturesAndAttachments()
        {
            StartWithCollection();
            AddFiles(1);
            using MainForm main = TestApp.OpenMain();
            FocusCategory(main, "Sbírka");
            // With no row selected, the ribbon Delete only reports it; this is checked before any
            // answer is queued.
            View.gvBaseDataView.ClearSelection();
            ClickRibbon(main, "barButtonItem_Delete");
            Assert.Equal("Není vybrán žádný řádek k odstranění.", TestApp.Messages.Last());

            Select("Dukát", "Černá jednička");
            // Yes answers the delete confirmation and OK the message that follows; both are queued
            // before the click.
            TestApp.Press("Yes");
            TestApp.Press("OK");
            ClickRibbon(main, "barButtonItem_Delete");

            Assert.Equal("2 záznamů bylo odstraněno.", TestApp.Messages.Last());
            Assert.Equal(new[] { "Tolar" }, Rows.Select(r => r.Cells["Name"].Value));
            using AppDBContext context = new();
            Assert.Equal(new[] { "Tolar" }, context.Items.Select(i => i.Name).ToArray());
            Assert.Empty(context.Pictures);
            Assert.Empty(context.Attachments);
            // Item 1, which holds the files from AddFiles, is among the deleted items, so both of
            // its folders are removed.
            Assert.False(Directory.Exists(Path.Combine(Core.Instance.PicturePath, "1")));
            Assert.False(Directory.Exists(Path.Combine(Core.Instance.AttachmentPath, "1")));
        }

        [Fact]
        public void CopyStoresACopyWithItsFilesAndACopyOfTheCopyWorksToo()
        {
            StartWithCollection();
            AddFiles(1);
            using MainForm main = TestApp.OpenMain();
            // A click into the auto filter row leaves no item focused.
            Grid.CurrentCell = Grid.Rows[0].Cells["Name"];
            ClickRibbon(main, "barButtonItem_Copy");
            // This first message is the one that Skip(1) leaves out of the final check.
            Assert.Equal("Není vybrán žádný řádek ke zkopírování.", TestApp.Messages.Last());

            FocusCategory(main, "Mince");
            Select("Dukát");
            TestApp.Press("Yes");
            TestApp.Press("OK");
            // Ctrl+C is raised through the grid's key handler, the keyboard route to the same
            // copy.
            Raise(Grid, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
            // The first copy is named with the prefix "Kopie - ", and copying it adds the prefix a
            // second time.
            Select("Kopie - Dukát");
            TestApp.Press("Yes");
            TestApp.Press("OK");
            ClickRibbon(main, "barButtonItem_Copy");

            // Each copy asks once (Ctrl+C, then the ribbon).
            Assert.Equal(new[] { "Opravdu zkopírovat vybraný záznam?", "Záznam byl zkopírován.", "Opravdu zkopírovat vybraný záznam?", "Záznam byl zkopírován." }, TestApp.Messages.Skip(1));
            using AppDBContext context = new();
            ItemEntity copy = context.Items.Single(i => i.Name == "Kopie - Kopie - Dukát");
            // Copies keep their source's category; with Dukát that makes three items in category
            // 2.
            Assert.Equal(3, context.Items.Count(i => i.CategoryId == 2));
            string picture = context.Pictures.Single(p => p.ItemId == copy.Id).ImagePath;
            string attachment = context.Attachments.Single(a => a.ItemId == copy.Id).AttachmentPath;
            // The copy of the copy gets its own files under its new id, with the same content
            // AddFiles wrote for item 1.
            Assert.Equal(Path.Combine(copy.Id.ToString(), "a.png"), picture);
            Assert.Equal(picture, copy.MainImagePath);
            Assert.Equal("png", File.ReadAllText(Path.Combine(Core.Instance.PicturePath, picture)));
            Assert.Equal("doc", File.ReadAllText(Path.Combine(Core.Instance.AttachmentPath, attachment)));
        }

        [Fact]
        public void StateFromThePopupMenuSetsItselfOnTheSelectedItemsAndClears()
        {
            StartWithCollection();
            using MainForm main = TestApp.OpenMain();
            FocusCategory(main, "Sbírka");
            Select("Tolar", "Černá jednička");

            // PerformClick runs the submenu entry's handler just as a menu click would.
            PopupItem("Stavy", "Zapůjčeno").PerformClick();

            using (AppDBContext context = new())
            {
                Assert.Equal(new int?[] { 1, 1, 1 }, context.Items.OrderBy(i => i.Id).Select(i => i.StateId).ToArray());
            }
            // Every shown row now has the back colour that rows with a state get.
            Assert.All(Rows, r => Assert.Equal(Color.FromArgb(255, 128, 0), r.DefaultCellStyle.BackColor));

            Select("Dukát", "Tolar");
            PopupItem("Stavy", "Vymazat stav").PerformClick();

            using (AppDBContext context = new())
            {
                Assert.Equal(new int?[] { null, null, 1 }, context.Items.OrderBy(i => i.Id).Select(i => i.StateId).ToArray());
            }
            // Only the row that still holds a state keeps that colour after the clear.
            Assert.Equal(new[] { "Černá jednička" }, Rows.Where(r => r.DefaultCellStyle.BackColor == Color.FromArgb(255, 128, 0)).Select(r => r.Cells["Name"].Value));
        }

        [Fact]
        public void ExportWritesTheShownTextsOfTheVisibleColumnsIntoTheChosenFolder()
        {
            StartWithCollection();
            // The folder starts empty, so the Cancel step can be checked by it staying empty.
            string folder = Path.Combine(TestApp.DataPath, "Export");
            Directory.CreateDirectory(folder);
            using MainForm main = TestApp.OpenMain();
            FocusCategory(main, "Mince");

            // Cancelling the folder dialog ends the export with no file written.
            TestApp.OnModal(form => form.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick());
            ClickRibbon(main, "barButtonItem_ExportXLSX");
            Assert.Empty(Directory.GetFiles(folder));

            // The folder dialog's form belongs to the FolderBrowserDialog that the handler made.
            TestApp.OnModal(form =>
            {
                // The dialog form keeps its FolderBrowserDialog in a private owner field. Setting
                // SelectedPath there and closing with OK has the same effect as choosing a folder.
                FolderBrowserDialog dialog = (FolderBrowserDialog)form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                dialog.SelectedPath = folder;
                form.DialogResult = DialogResult.OK;
            });
            // OK answers the message shown after the file is written.
            TestApp.Press("OK");
            ClickRibbon(main, "barButtonItem_ExportXLSX");

            string file = Directory.GetFiles(folder).Single();
            Assert.StartsWith("Export_položek_", Path.GetFileName(file));
            List<IDictionary<string, object>> rows = MiniExcel.Query(file, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
            Assert.Equal(new[] { "Dukát", "Tolar" }, rows.Select(r => r["Name"]));
            // The cells hold shown texts rather than stored values: CategoryId gives category
            // names, Count adds its unit and AcquisitionMethod gives its text.
            Assert.Equal(new[] { "Mince", "Stříbrné" }, rows.Select(r => r["CategoryId"]));
            Assert.Equal("2 ks", rows[0]["Count"]);
            Assert.Equal("Dar", rows[1]["AcquisitionMethod"]);
            // Columns hidden in the grid, such as Id and Description, are not written to the file.
            Assert.False(rows[0].ContainsKey("Id") || rows[0].ContainsKey("Description"));
        }
    }
}
