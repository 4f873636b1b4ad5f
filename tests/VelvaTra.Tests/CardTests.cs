/*
 * Drives the item card end to end through the main window. Each test opens MainForm on a fresh
 * database and writes categories and items straight through AppDBContext. It then reloads the
 * category tree, focuses the second category and registers a TestApp.OnModal handler before the
 * AddNew or Edit call that opens the card. The handler fills editors and clicks buttons by control
 * name. Afterwards the test checks the collected message texts, the stored rows, the files in the
 * picture and attachment folders, and the shared grid view of Core.Instance.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using VelvaTra.Card;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.Import;
using Xunit;

namespace VelvaTra.Tests
{
    public class CardTests
    {
        /// <summary>The main window on a fresh database, after an earlier start (no wizard), with no category yet.</summary>
        private static MainForm OpenMain()
        {
            TestApp.Start();
            new Information().CreateLog();
            new Information();
            return TestApp.OpenMain();
        }

        /// <summary>Stores two categories and the items, reloads the tree as its Refresh button does and focuses the second category, Známky (id 2).</summary>
        private static void AddCategories(MainForm main, params ItemEntity[] items)
        {
            // The context is disposed before the tree reloads, so the rows are saved before
            // LoadCategoryTree reads them.
            using (AppDBContext db = new())
            {
                // On the fresh database the two categories get ids 1 and 2 in this order. The
                // tests rely on that: passed items use CategoryId 2, and the card's category
                // editor is expected to hold 2.
                db.Category.Add(new CategoryEntity { Name = "Mince", CreateDate = DateTime.Now });
                db.Category.Add(new CategoryEntity { Name = "Známky", CreateDate = DateTime.Now });
                // Items are saved in the same SaveChanges as the categories; with none passed,
                // AddRange adds nothing.
                db.Items.AddRange(items);
                db.SaveChanges();
            }
            // The rows were written past the window, so the tree must be reloaded before its nodes
            // exist to be focused.
            main.LoadCategoryTree();
            TreeList tree = TestApp.Find<TreeList>(main, "treeCategory");
            // Nodes[1] is the second node, Známky. Focusing it is what later makes AddNew
            // preselect category 2 and Edit open the item stored there.
            tree.FocusedNode = (TreeListNode)tree.Nodes[1];
        }

        /// <summary>
        /// This is read anew from Core.Instance on each use, so assertions see the grid of the
        /// window the current test opened.
        /// </summary>
        private static GridView Grid => Core.Instance.BaseDataGridView.gvBaseDataView;

        [Fact]
        public void NewItemNeedsACategoryAndANameAndIsShownInTheGrid()
        {
            MainForm main = OpenMain();
            // This runs before any category exists, so it only yields the first expected message.
            // No card opens, and no modal handler is registered yet.
            main.AddNew();
            AddCategories(main);
            object category = null;
            // This is registered before the second AddNew, which opens the card form that this
            // handler drives.
            TestApp.OnModal(form =>
            {
                // The value is read before anything is typed, to show that the card preselects the
                // focused tree category.
                category = TestApp.Find<ImageComboBoxEdit>(form, "edCategoryId").EditValue;
                // Saving with an empty name is refused with the second expected message and leaves
                // the card open. That is why the name can still be filled and saved again.
                TestApp.Click(form, "btSave");
                TestApp.Find<TextEdit>(form, "edName").Text = "Tolar";
                TestApp.Click(form, "btSave");
            });
            main.AddNew();

            Assert.Equal(new[] { "Vyberte kategorii do které chcete vložit předmět.", "Vyplňte povinné položky." }, TestApp.Messages);
            // EditValue is an object, so the boxed 2 is compared with the id of Známky.
            Assert.Equal(2, category);
            using AppDBContext db = new();
            ItemEntity item = db.Items.Single();
            Assert.Equal(("Tolar", 2), (item.Name, item.CategoryId));
            // The one-minute window only proves that CreateDate was set at save time, without
            // depending on exact timing.
            Assert.True(item.CreateDate > DateTime.Now.AddMinutes(-1));
            // The new item at grid row 0 shows that the grid was refreshed after the card closed.
            Assert.Equal(item.Id, ((ItemEntity)Grid.GetRow(0)).Id);
            main.Dispose();
        }

        [Fact]
        public void EditShowsTheStoredValuesAndSavesThemIntoTheChosenCategory()
        {
            MainForm main = OpenMain();
            // With nothing in the grid yet, Edit only reports that no row is selected. This is the
            // single message the test expects.
            main.Edit();
            // The item lies in category 2, so focusing Známky puts it in the grid as the row Edit
            // opens.
            AddCategories(main, new ItemEntity { Name = "Tolar", CategoryId = 2, Price = 12.5, AcquisitionMethod = 2, CreateDate = DateTime.Now });
            string shown = null;
            TestApp.OnModal(form =>
            {
                // The three shown texts are joined with | so that one assertion checks the name,
                // the price and the acquisition method.
                shown = string.Join("|", TestApp.Find<TextEdit>(form, "edName").Text, TestApp.Find<TextEdit>(form, "edPrice").Text, TestApp.Find<ImageComboBoxEdit>(form, "edAcquisitionMethod").Text);
                TestApp.Find<TextEdit>(form, "edName").Text = "Tolar 1780";
                // Switching to category 1 moves the item out of the focused category Známky.
                TestApp.Find<ImageComboBoxEdit>(form, "edCategoryId").EditValue = 1;
                TestApp.Click(form, "btSave");
            });
            main.Edit();

            Assert.Equal(new[] { "Není vybrán žádný řádek k editaci." }, TestApp.Messages);
            // 12.5 is concatenated under the current culture, so the expected text matches
            // whatever decimal separator the editor shows. Výměna is the shown text for the stored
            // method 2.
            Assert.Equal("Tolar|" + 12.5 + "|Výměna", shown);
            using AppDBContext db = new();
            ItemEntity item = db.Items.Single();
            Assert.Equal(("Tolar 1780", 1, 12.5, 2), (item.Name, item.CategoryId, item.Price, item.AcquisitionMethod));
            Assert.True(item.ModifyDate > DateTime.Now.AddMinutes(-1));
            // After the move to category 1, the grid for Známky has no data row at handle 0.
            Assert.False(Grid.IsDataRow(0));
            main.Dispose();
        }

        [Fact]
        public void ListsOfferTheValuesOfTheirListInOrder()
        {
            MainForm main = OpenMain();
            // The lists are written before the card opens, so the card reads them from the
            // database.
            using (AppDBContext db = new())
            {
                ListEntity list1 = new() { FldName = "List1", ListCode = "List1", TblName = "Item", CreateDate = DateTime.Now };
                ListEntity list2 = new() { FldName = "List2", ListCode = "List2", TblName = "Item", CreateDate = DateTime.Now };
                db.ListFields.AddRange(list1, list2);
                // This first SaveChanges assigns list1.Id and list2.Id, which the value rows below
                // need as ListId.
                db.SaveChanges();
                // Stříbro is added before Zlato but has the higher Order, so the card must offer
                // Zlato first.
                db.ListFieldValues.Add(new ListFieldValueEntity { ListId = list1.Id, Value = "Stříbro", Order = 2, CreateDate = DateTime.Now });
                db.ListFieldValues.Add(new ListFieldValueEntity { ListId = list1.Id, Value = "Zlato", Order = 1, CreateDate = DateTime.Now });
                db.ListFieldValues.Add(new ListFieldValueEntity { ListId = list2.Id, Value = "Kulatá", Order = 1, CreateDate = DateTime.Now });
                db.SaveChanges();
            }
            AddCategories(main);
            string offered = null;
            TestApp.OnModal(form =>
            {
                // Each combo's items are joined with commas, and the three combos with |. No list
                // is stored for edList3, so its part is empty and the string ends in |.
                offered = string.Join("|", new[] { "edList1", "edList2", "edList3" }.Select(name => string.Join(",", TestApp.Find<ComboBoxEdit>(form, name).Properties.Items.Cast<object>())));
                TestApp.Find<TextEdit>(form, "edName").Text = "Tolar";
                TestApp.Find<ComboBoxEdit>(form, "edList1").SelectedItem = "Stříbro";
                TestApp.Click(form, "btSave");
            });
            main.AddNew();

            // List1 gives "Zlato,Stříbro" in Order 1, 2; List2 gives "Kulatá"; edList3 gives
            // nothing.
            Assert.Equal("Zlato,Stříbro|Kulatá|", offered);
            using AppDBContext check = new();
            Assert.Equal("Stříbro", check.Items.Single().List1);
            main.Dispose();
        }

        [Fact]
        public void PicturesAndAttachmentsOfANewItemGoIntoItsFolders()
        {
            MainForm main = OpenMain();
            // The sources stay outside the item folders, so the checks below can tell the copies
            // in PicturePath and AttachmentPath apart from them.
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CardSource");
            Directory.CreateDirectory(source);
            // The same bytes are written to both picture files; only their names tell them apart
            // in the checks.
            byte[] png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");
            File.WriteAllBytes(Path.Combine(source, "lic.png"), png);
            File.WriteAllBytes(Path.Combine(source, "rub.png"), png);
            File.WriteAllText(Path.Combine(source, "certifikat.txt"), "c");
            File.WriteAllText(Path.Combine(source, "faktura.txt"), "f");
            AddCategories(main);
            string firstMain = null;
            TestApp.OnModal(form =>
            {
                Card01 card = TestApp.Find<Card01>(form, "card01");
                TabControl tabs = TestApp.Find<TabControl>(form, "tabCard");
                GridView pictures = (GridView)TestApp.Find<GridControl>(form, "gridPictures").MainView;
                GridView attachments = (GridView)TestApp.Find<GridControl>(form, "gridAttachments").MainView;
                TestApp.Find<TextEdit>(form, "edName").Text = "Tolar";
                // Adding a picture to an unsaved card already stores the item: the query just
                // below finds its row before btSave is clicked.
                card.AddPicture(Path.Combine(source, "lic.png"));
                card.AddPicture(Path.Combine(source, "rub.png"));
                using (AppDBContext db = new())
                {
                    // The first picture added became the main image, so firstMain is later
                    // expected to be the item id joined with lic.png.
                    firstMain = db.Items.Single().MainImagePath;
                }
                // Tab index 1 holds the pictures grid, whose buttons act on its focused row.
                tabs.SelectedIndex = 1;
                // Row 1 is rub.png, the second picture added. Making it the default moves
                // MainImagePath to it.
                pictures.FocusedRowHandle = 1;
                TestApp.Click(form, "btDefaultPicture");
                // Row 1 is focused again before ceReportPrint is unticked, so the change lands on
                // rub.png, the picture later found with ReportPrint false.
                pictures.FocusedRowHandle = 1;
                TestApp.Find<CheckEdit>(form, "ceReportPrint").Checked = false;
                pictures.FocusedRowHandle = 0;
                // The Yes answer is queued before the click whose confirmation it answers.
                // Removing row 0, lic.png, deletes both its row and its file.
                TestApp.Press("Yes");
                TestApp.Click(form, "btRemovePicture");

                card.AddAttachment(Path.Combine(source, "certifikat.txt"));
                card.AddAttachment(Path.Combine(source, "faktura.txt"));
                // Tab 2 holds the attachments. Row 0 is certifikat.txt, the first added; it is
                // removed with its file, which leaves faktura.txt.
                tabs.SelectedIndex = 2;
                attachments.FocusedRowHandle = 0;
                TestApp.Press("Yes");
                TestApp.Click(form, "btRemoveAttachment");
                TestApp.Click(form, "btSave");
            });
            main.AddNew();

            using AppDBContext check = new();
            ItemEntity item = check.Items.Single();
            string id = item.Id.ToString();
            // Paths are stored relative to the folders, as item id plus file name. The file checks
            // resolve them against PicturePath and AttachmentPath.
            Assert.Equal(Path.Combine(id, "lic.png"), firstMain);
            Assert.Equal(Path.Combine(id, "rub.png"), item.MainImagePath);
            PictureEntity picture = check.Pictures.Single();
            Assert.Equal((Path.Combine(id, "rub.png"), true, false), (picture.ImagePath, picture.Default, picture.ReportPrint));
            Assert.True(File.Exists(Path.Combine(Core.Instance.PicturePath, id, "rub.png")));
            Assert.False(File.Exists(Path.Combine(Core.Instance.PicturePath, id, "lic.png")));
            AttachmentEntity attachment = check.Attachments.Single();
            Assert.Equal(("faktura.txt", Path.Combine(id, "faktura.txt")), (attachment.Name, attachment.AttachmentPath));
            Assert.True(File.Exists(Path.Combine(Core.Instance.AttachmentPath, id, "faktura.txt")));
            Assert.False(File.Exists(Path.Combine(Core.Instance.AttachmentPath, id, "certifikat.txt")));
            main.Dispose();
        }

        [Fact]
        public void ARenamedCaptionIsStoredAndShownByTheCardTheGridAndTheImport()
        {
            MainForm main = OpenMain();
            AddCategories(main, new ItemEntity { Name = "Tolar", CategoryId = 2, CreateDate = DateTime.Now });
            string caption = null;
            TestApp.OnModal(form =>
            {
                // The inner handler is registered first because the double click below opens the
                // rename prompt while the card is itself modal.
                TestApp.OnModal(ask =>
                {
                    TestApp.Find<TextEdit>(ask, "teLabel").Text = "Název";
                    TestApp.Click(ask, "btOK");
                });
                ComponentLabel label = TestApp.Find<ComponentLabel>(form, "lbName");
                // OnDoubleClick is protected on Control, so reflection is used to raise the event
                // the label reacts to.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
                caption = label.Text;
                // The card is closed without saving; the caption was already stored by the prompt.
                form.Close();
            });
            main.Edit();

            Assert.Equal("Název", caption);
            // The shared grid's Name column and a newly built import field definition both show
            // Název, as the card label does.
            Assert.Equal("Název", Grid.Columns["Name"].Caption);
            Assert.Equal("Název", new ImportFieldDefinition("Name").Caption);
            using AppDBContext db = new();
            LabelEntity stored = db.Labels.Single();
            // The stored label keys the caption by table Item, field Name and language CZ.
            Assert.Equal(("Item", "Name", "CZ", "Název"), (stored.Table, stored.Field, stored.Language, stored.Text));
            main.Dispose();
        }
    }
}
