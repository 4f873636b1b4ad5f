/*
 * Tests the settings window's sections: categories in the tree, list values, and states. StartMain
 * builds the main window and registers it on Core.Instance without showing it, and category icon
 * indexes are compared against its icon collection. OpenSetting then shows SettingForm at one
 * section. Modal dialogs are filled by handlers registered before the click that opens them,
 * answers to messages are queued with TestApp.Press, and outcomes are checked in the database, the
 * grids and TestApp.Messages.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.DataView;
using VelvaTra.Detail;
using VelvaTra.Setting;
using VelvaTra.Setting.Settings;
using Xunit;

namespace VelvaTra.Tests
{
    public class SettingsTests
    {
        /// <summary>A fresh program with its main window made as after the login (not shown).</summary>
        private static MainForm StartMain()
        {
            TestApp.Start();
            Core.Instance.Language = "CZ";
            MainForm main = new();
            // Registered on Core.Instance before Initialize runs.
            Core.Instance.MainForm = main;
            main.Initialize();
            return main;
        }

        /// <summary>The settings shown at a section, as the ribbon button and the wizard open them.</summary>
        private static SettingForm OpenSetting(SettingSection section)
        {
            SettingForm form = new();
            form.Show();
            // The section is opened only after the form is shown.
            form.OpenSetting(section);
            return form;
        }

        private static TreeListNode Node(TreeList tree, string name)
            => tree.AllNodes().First(n => ((CategoryEntity)n.DataRecord).Name == name);

        private static void FillCategory(Form form, string name, string icon = null)
        {
            TestApp.Find<TextBox>(form, "teName").Text = name;
            // The icon is optional, and without one the combo is left unchanged.
            if (icon != null)
            {
                TestApp.Find<ComboBox>(form, "cbIcon").SelectedItem = icon;
            }
            TestApp.Click(form, "btOK");
        }

        [Fact]
        public void CategoriesAreAddedEditedAndDeletedInTheTree()
        {
            using MainForm main = StartMain();
            using SettingForm form = OpenSetting(SettingSection.Category);
            TreeList tree = TestApp.Find<TreeList>(form, "treeCategory");

            // A category created under Root is top-level, with a null ParentId.
            tree.FocusedNode = Node(tree, "Root");
            TestApp.OnModal(f => FillCategory(f, "Mince", "grid"));
            TestApp.Click(form, "btNewCategory");
            tree.FocusedNode = Node(tree, "Mince");
            TestApp.OnModal(f => FillCategory(f, "Evropa"));
            TestApp.Click(form, "btNewCategory");
            tree.FocusedNode = Node(tree, "Evropa");
            TestApp.OnModal(f => FillCategory(f, "Evropské mince"));
            // The edit renames Evropa and keeps its parent, Mince.
            TestApp.Click(form, "btEditCategory");

            using (AppDBContext db = new())
            {
                CategoryEntity coins = db.Category.Single(c => c.Name == "Mince");
                Assert.Null(coins.ParentId);
                // The chosen icon name is stored as its index in the main window's collection.
                Assert.Equal(main.svgImageCollectionCat.IndexOf("grid"), coins.IconIndex);
                Assert.Equal(coins.Id, db.Category.Single(c => c.Name == "Evropské mince").ParentId);
                // The node text is the name, two spaces, then the id.
                Assert.Equal($"Mince  {coins.Id}", Node(tree, "Mince").Text);
                Assert.Same(Node(tree, "Root"), Node(tree, "Mince").Parent);
            }

            tree.FocusedNode = Node(tree, "Evropské mince");
            TestApp.Press("Yes");
            TestApp.Click(form, "btDeleteCategory");
            using AppDBContext context = new();
            // Deleting Evropské mince leaves only Mince.
            Assert.Equal(new[] { "Mince" }, context.Category.Select(c => c.Name).ToArray());
        }

        [Fact]
        public void CategoryWithSubcategoryOrItemIsNotDeletedAndCannotMoveUnderItsOwnBranch()
        {
            using MainForm main = StartMain();
            using (AppDBContext db = new())
            {
                // Saved step by step, so Evropa can use Mince's generated id and Dukát can use
                // Evropa's.
                CategoryEntity coins = new() { Name = "Mince", CreateDate = DateTime.Now };
                db.Category.Add(coins);
                db.SaveChanges();
                CategoryEntity europe = new() { Name = "Evropa", ParentId = coins.Id, CreateDate = DateTime.Now };
                db.Category.Add(europe);
                db.SaveChanges();
                db.Items.Add(new ItemEntity { Name = "Dukát", CategoryId = europe.Id, CreateDate = DateTime.Now });
                db.SaveChanges();
            }
            using SettingForm form = OpenSetting(SettingSection.Category);
            TreeList tree = TestApp.Find<TreeList>(form, "treeCategory");

            tree.FocusedNode = Node(tree, "Mince");
            // Neither delete asks a question. Each only shows its message, for subcategories first
            // and then for items.
            TestApp.Click(form, "btDeleteCategory");
            tree.FocusedNode = Node(tree, "Evropa");
            TestApp.Click(form, "btDeleteCategory");
            tree.FocusedNode = Node(tree, "Mince");
            string[] parents = null;
            TestApp.OnModal(f =>
            {
                // Only Root is offered as a parent for Mince, since Mince itself and Evropa under
                // it are left out.
                parents = TestApp.Find<ComboBox>(f, "cbParent").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                f.Close();
            });
            TestApp.Click(form, "btEditCategory");

            Assert.Equal(new[] { "Kategorii nelze odstranit, obsahuje podkategorie.", "Kategorii nelze odstranit, obsahuje předměty." }, TestApp.Messages);
            Assert.Equal(new[] { "Root" }, parents);
            using AppDBContext context = new();
            Assert.Equal(2, context.Category.Count());
        }

        [Fact]
        public void ListValuesAreAddedEditedAndDeletedWithTheirOrder()
        {
            using MainForm main = StartMain();
            // The first login creates the lists List1 to List5.
            using (FirstLoginSettingForm login = new())
            {
                login.Show();
                TestApp.Find<TextBox>(login, "teLogin").Text = "jan";
                TestApp.Find<TextBox>(login, "tePass").Text = "tajne";
                TestApp.Click(login, "btOK");
            }
            using SettingForm form = OpenSetting(SettingSection.Lists);
            ComboBox lists = TestApp.Find<ComboBox>(form, "comboListList");
            // The entry is matched by its text, and the values added below belong to List2.
            lists.SelectedItem = lists.Items.Cast<object>().Single(i => i.ToString() == "List2");

            bool stayedOpen = false;
            TestApp.OnModal(f =>
            {
                // The first OK on the empty form is refused, and the form stays visible.
                TestApp.Click(f, "btOK");
                stayedOpen = f.Visible;
                TestApp.Find<TextBox>(f, "teValue").Text = "Zlato";
                TestApp.Find<NumericUpDown>(f, "spinOrder").Text = "2";
                TestApp.Click(f, "btOK");
            });
            TestApp.Find<ToolStrip>(form, "Tools").Items["barButtonItem_New"].PerformClick();
            DataGridView grid = TestApp.Find<DataGridView>(form, "gridControl1");
            // Row 0 is the auto filter row.
            grid.CurrentCell = grid.Rows[1].Cells["Value"];
            int editForms = 0;
            TestApp.OnModal(f =>
            {
                editForms++;
                TestApp.Find<TextBox>(f, "teValue").Text = "Stříbro";
                TestApp.Click(f, "btOK");
            });
            // One double click opens one form.
            TestApp.OnModal(f => { editForms++; f.Close(); });
            // Invoked by reflection because the handler is protected, for column 1 of row 1, the
            // new value's row.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 1) });

            Assert.Equal(1, editForms);
            Assert.True(stayedOpen);
            Assert.Equal(new[] { "Formulář není správně vyplněn." }, TestApp.Messages);
            Assert.Equal("Stříbro", grid.Rows[1].Cells["Value"].Value);
            using (AppDBContext db = new())
            {
                ListFieldValueEntity value = db.ListFieldValues.Single();
                // The value belongs to List2 and keeps order 2 after the edit.
                Assert.Equal(db.ListFields.Single(l => l.FldName == "List2").Id, value.ListId);
                Assert.Equal(("Stříbro", 2), (value.Value, value.Order));
            }

            grid.CurrentCell = grid.Rows[1].Cells["Value"];
            ToolStripItem delete = TestApp.Find<ToolStrip>(form, "Tools").Items["barButtonItem3"];
            // The double click's spare handler closes the first question: nothing is deleted.
            delete.PerformClick();
            // Two rows remain: the filter row and the value.
            Assert.Equal(2, grid.Rows.Count);
            TestApp.Press("Yes");
            delete.PerformClick();
            Assert.Equal(1, grid.Rows.Count);
            using AppDBContext context = new();
            Assert.Empty(context.ListFieldValues);
        }

        [Fact]
        public void StatesAreAddedEditedAndDeletedAndListedInTheGridMenuFromTheNextStart()
        {
            using MainForm main = StartMain();
            using SettingForm form = OpenSetting(SettingSection.States);
            TestApp.OnModal(f =>
            {
                TestApp.Find<TextBox>(f, "teName").Text = "Zapůjčeno";
                // Without a colour the form is not complete.
                TestApp.Click(f, "btOK");
                ((StateForm)f).SetColor(Color.FromArgb(255, 128, 0));
                TestApp.Click(f, "btOK");
            });
            TestApp.Click(form, "btNewState");
            DataGridView grid = TestApp.Find<DataGridView>(form, "gridStates");
            // Row 0 holds the new state.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            TestApp.OnModal(f =>
            {
                TestApp.Find<TextBox>(f, "teName").Text = "Půjčeno";
                TestApp.Find<TextBox>(f, "meDescription").Text = "U přítele";
                TestApp.Click(f, "btOK");
            });
            // Name and description change, and the colour stays as it was.
            TestApp.Click(form, "btEditState");

            Assert.Equal(new[] { "Formulář není správně vyplněn." }, TestApp.Messages);
            using (AppDBContext db = new())
            {
                StateEntity state = db.States.Single();
                Assert.Equal(("Půjčeno", "U přítele", "#FF8000"), (state.Name, state.Description, state.Color));
            }
            using (BaseDataGridView next = new())
            {
                // A newly built BaseDataGridView fills its state menu from the database, so the
                // edited state is listed there. The private field is read by reflection.
                BarSubItem menu = (BarSubItem)typeof(BaseDataGridView).GetField("barSubItemUserState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(next);
                Assert.Contains("Půjčeno", menu.Items.Select(i => i.Caption));
            }

            grid.CurrentCell = grid.Rows[0].Cells[0];
            TestApp.Press("Yes");
            TestApp.Click(form, "btDeleteState");
            using AppDBContext context = new();
            // Deleting the only state leaves the table empty.
            Assert.Empty(context.States);
        }
    }
}
