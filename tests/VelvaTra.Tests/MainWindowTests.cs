/*
 * Drives the main window through its test host against a seeded collection. It checks what the
 * category tree, item grid, detail pane, ribbon buttons, saved layout, first-start wizard and
 * About box show. StartWithCollection seeds the database, and each test then opens the main window
 * and reaches controls by name through TestApp.Find, so the names in these strings must match the
 * forms. Modal dialogs are answered by handlers registered with TestApp.OnModal, and message
 * answers are queued with TestApp.Press, before the click that raises them. Grid and Rows read the
 * view held by Core.Instance, so they are used only after a main window has been opened.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraWizard;
using VelvaTra.Card;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.DataView;
using Xunit;

namespace VelvaTra.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Starts on an empty Data folder with the categories Sbírka > Mince > Stříbrné and Sbírka >
        /// Známky, the state Zapůjčeno (#FF8000) and one item in each category but Sbírka.
        /// </summary>
        internal static void StartWithCollection()
        {
            // Must run before the context below is created, because the seeding assumes every
            // table starts from id 1.
            TestApp.Start();
            using AppDBContext context = new();
            // The state is only tracked here and is saved by the first SaveChanges in the loop, so
            // its id is 1, which Dukát's StateId refers to.
            context.States.Add(new StateEntity { Name = "Zapůjčeno", Color = "#FF8000" });
            // Saved one by one, so that the ids follow the order.
            foreach (object row in new object[]
            {
                new CategoryEntity { Name = "Sbírka", IconIndex = 3 },
                new CategoryEntity { Name = "Mince", ParentId = 1, IconIndex = 5 },
                new CategoryEntity { Name = "Známky", ParentId = 1 },
                new CategoryEntity { Name = "Stříbrné", ParentId = 2 },
                new ItemEntity { Name = "Dukát", CategoryId = 2, Count = 2, Number = "M-1", StateId = 1, MainImagePath = Path.Combine("1", "a.png") },
                new ItemEntity { Name = "Tolar", CategoryId = 4, Count = 1, AcquisitionMethod = 1 },
                new ItemEntity { Name = "Černá jednička", CategoryId = 3, Count = 3, AcquisitionMethod = 4 },
            })
            {
                context.Add(row);
                // Ids come out as Sbírka 1, Mince 2, Známky 3 and Stříbrné 4, so Tolar's
                // CategoryId 4 puts it under Stříbrné, and therefore under Mince, while Mince's
                // ParentId 1 hangs it under Sbírka.
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Focuses the first node whose text equals name, and First throws if none does. Focusing
        /// is what makes the grid load that category's items, as the asserts after each call show.
        /// </summary>
        internal static void FocusCategory(MainForm main, string name)
        {
            TreeList tree = TestApp.Find<TreeList>(main, "treeCategory");
            tree.FocusedNode = tree.AllNodes().First(n => n.Text == name);
        }

        /// <summary>
        /// Looked up on every access, so after the window is reopened it returns the new window's
        /// grid.
        /// </summary>
        internal static DataGridView Grid => TestApp.Find<DataGridView>(Core.Instance.BaseDataGridView, "gridControl1");

        /// <summary>The shown data rows (the grid's first row is the auto filter row).</summary>
        internal static DataGridViewRow[] Rows => Grid.Rows.Cast<DataGridViewRow>().Skip(1).Where(r => r.Visible).ToArray();

        /// <summary>
        /// The ribbon is cast to a ToolStrip and its item is found by name, and PerformClick runs
        /// the item's Click handlers as a user click would.
        /// </summary>
        internal static void ClickRibbon(MainForm main, string itemName)
            => ((ToolStrip)TestApp.Find<RibbonControl>(main, "ribbon")).Items[itemName].PerformClick();

        /// <summary>Calls a protected handler of a control, as the user's mouse or key would.</summary>
        internal static void Raise(Control control, string method, EventArgs e)
            => control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        [Fact]
        public void FocusingACategoryShowsItsItemsAndThoseOfItsSubcategories()
        {
            StartWithCollection();
            using MainForm main = TestApp.OpenMain();
            TreeList tree = TestApp.Find<TreeList>(main, "treeCategory");
            // The direct children of Sbírka are listed in the order they were seeded.
            Assert.Equal(new[] { "Mince", "Známky" }, tree.AllNodes().Where(n => n.Parent?.Text == "Sbírka").Select(n => n.Text));
            Assert.Equal("Mince", tree.AllNodes().Single(n => n.Text == "Stříbrné").Parent.Text);
            // The IconIndex stored on the category, 5 for Mince, becomes the node's ImageIndex.
            Assert.Equal(5, tree.AllNodes().Single(n => n.Text == "Mince").ImageIndex);

            FocusCategory(main, "Mince");

            // Mince holds Dukát directly and Tolar through Stříbrné, so both are listed, while
            // Černá jednička under Známky is not.
            Assert.Equal(new[] { "Dukát", "Tolar" }, Rows.Select(r => r.Cells["Name"].Value));
            Assert.Equal("Mince", TestApp.Find<Label>(Core.Instance.BaseDataGridView, "labelControl2").Text);
            // The count is 2, the rows shown including the subcategory's, not just the one item
            // whose CategoryId is Mince's id 2.
            Assert.Equal("Počet předmětů ve vybrané kategorii: 2", main.barStaticItem_itemCount.Caption);

            using (AppDBContext context = new())
            {
                // The category is added behind the window's back, so the tree shows it only after
                // the Refresh button reloads it.
                context.Category.Add(new CategoryEntity { Name = "Bankovky", ParentId = 1 });
                context.SaveChanges();
            }
            ClickRibbon(main, "barButtonItem_Refresh");
            Assert.Contains(tree.AllNodes(), n => n.Text == "Bankovky" && n.Parent.Text == "Sbírka");
        }

        [Fact]
        public void GridShowsTextsColoursRowsFiltersOnShownTextAndOpensTheCard()
        {
            StartWithCollection();
            using MainForm main = TestApp.OpenMain();
            // Sbírka is the root, so all three items are shown.
            FocusCategory(main, "Sbírka");
            DataGridView grid = Grid;

            DataGridViewRow dukat = Rows.Single(r => (string)r.Cells["Name"].Value == "Dukát");
            // Cells hold display text rather than stored values: the category name for id 2, and
            // the count with its unit, so Count 2 becomes 2 ks.
            Assert.Equal("Mince", dukat.Cells["CategoryId"].Value);
            Assert.Equal("2 ks", dukat.Cells["Count"].Value);
            Assert.Equal("Koupě", dukat.Cells["AcquisitionMethod"].Value);
            // Dukát's StateId 1 points to Zapůjčeno, whose #FF8000 becomes the row's back colour
            // 255, 128, 0.
            Assert.Equal(Color.FromArgb(255, 128, 0), dukat.DefaultCellStyle.BackColor);
            // Codes 1 and 4 are shown as Dar and Vlastní sběr. The texts are sorted because the
            // row order is not what is being checked.
            Assert.Equal(new[] { "Dar", "Vlastní sběr" }, Rows.Where(r => r != dukat).Select(r => r.Cells["AcquisitionMethod"].Value).OrderBy(t => t));
            Assert.False(grid.Columns["Id"].Visible || grid.Columns["StateId"].Visible || grid.Columns["Description"].Visible);

            // Selection is cleared first, so only the two rows picked by handle are counted.
            Core.Instance.BaseDataGridView.gvBaseDataView.ClearSelection();
            Core.Instance.BaseDataGridView.gvBaseDataView.SelectRow(0);
            Core.Instance.BaseDataGridView.gvBaseDataView.SelectRow(2);
            Assert.Equal(2, Core.Instance.BaseDataGridView.GetSelectedItems().Count);

            // The filter keeps the rows whose shown text holds it: "Dar" is the label of code 1.
            grid.Rows[0].Cells["AcquisitionMethod"].Value = "dar";
            // Row 0 is the filter row, so writing into it filters the rows. Lower-case dar still
            // matches Dar, so the match ignores case.
            Assert.Equal(new[] { "Tolar" }, Rows.Select(r => r.Cells["Name"].Value));

            Core.Instance.BaseDataGridView.gvBaseDataView.FocusedRowHandle = 1;
            bool cardShown = false;
            // The handler is registered before the double click because the card opens modally and
            // would otherwise block the test.
            TestApp.OnModal(form => { cardShown = form is ItemForm; form.Close(); });
            // OnCellDoubleClick is protected, so Raise invokes it by reflection for column 1, row
            // 2.
            Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, 2));
            Assert.True(cardShown);
        }

        [Fact]
        public void DetailPaneShowsTheMainPictureAndTheFilledFieldsWithTheirLabels()
        {
            StartWithCollection();
            // The picture is written where Dukát's MainImagePath 1/a.png resolves under the data
            // folder's Pictures directory.
            Directory.CreateDirectory(Path.Combine(TestApp.DataPath, "Pictures", "1"));
            using (Bitmap bitmap = new(8, 6))
            {
                bitmap.Save(Path.Combine(TestApp.DataPath, "Pictures", "1", "a.png"), System.Drawing.Imaging.ImageFormat.Png);
            }
            using (AppDBContext context = new())
            {
                // A CZ label for Item.Name replaces the field name in the pane. Number has no
                // label, so it keeps its raw name, as the assert below shows.
                context.Labels.Add(new LabelEntity { Table = "Item", Field = "Name", Language = "CZ", Text = "Název" });
                context.SaveChanges();
            }
            using MainForm main = TestApp.OpenMain();
            FocusCategory(main, "Mince");
            BaseDataGridView view = Core.Instance.BaseDataGridView;
            // Focus moves away and back, so the pane is filled by a focus change onto Dukát's row
            // 0.
            view.gvBaseDataView.FocusedRowHandle = 1;
            view.gvBaseDataView.FocusedRowHandle = 0;

            // The 8x6 bitmap saved above is loaded as the main picture.
            Assert.Equal(new Size(8, 6), TestApp.Find<PictureEdit>(view, "pictureMain").Image.Size);
            Assert.Equal("Název:", TestApp.Find<Label>(view, "labelName").Text);
            Assert.Equal("Dukát", TestApp.Find<Label>(view, "valueName").Text);
            Assert.Equal("Number:", TestApp.Find<Label>(view, "labelNumber").Text);
            // Dukát has no description, so no label for it is created.
            Assert.Empty(view.Controls.Find("labelDescription", true));

            // Tolar has no picture and no number, so focusing it clears the image and removes the
            // Number label.
            view.gvBaseDataView.FocusedRowHandle = 1;
            Assert.Null(TestApp.Find<PictureEdit>(view, "pictureMain").Image);
            Assert.Empty(view.Controls.Find("labelNumber", true));
        }

        [Fact]
        public void EachReloadSelectsARowOfTheNewListAndShowsRenamedCategories()
        {
            StartWithCollection();
            using MainForm main = TestApp.OpenMain();
            BaseDataGridView view = Core.Instance.BaseDataGridView;
            FocusCategory(main, "Mince");
            // Tolar, row 1, is focused before the reload, to show which row the reload selects
            // afterwards.
            view.gvBaseDataView.FocusedRowHandle = 1;
            using (AppDBContext context = new())
            {
                // The category is renamed straight in the database, so only a reload can show the
                // new name.
                context.Category.Single(c => c.Name == "Mince").Name = "Mince ČR";
                context.SaveChanges();
            }
            // Answers are queued before Delete: Yes confirms deleting the focused Tolar, and OK
            // closes the message that follows.
            TestApp.Press("Yes");
            TestApp.Press("OK");
            ClickRibbon(main, "barButtonItem_Delete");

            // After the reload the first row of the new list, Dukát, is selected, and its category
            // cell shows the new name.
            Assert.Equal("Dukát", view.SelectedItem.Name);
            Assert.Equal("Mince ČR", Rows.Single().Cells["CategoryId"].Value);
            FocusCategory(main, "Známky");
            Assert.Equal("Černá jednička", view.SelectedItem.Name);
            FocusCategory(main, "Stříbrné");
            // Stříbrné held only the deleted Tolar, so its empty list selects nothing.
            Assert.Null(view.SelectedItem);
            // After a load with no category, as Edit and Odstranit make with no category focused, a focused row is shown again.
            view.LoadData();
            // Setting the focused handle after the load is what makes SelectedItem follow the row
            // again.
            view.gvBaseDataView.FocusedRowHandle = 0;
            Assert.Equal("Dukát", view.SelectedItem.Name);
        }

        [Fact]
        public void ColumnWidthsOrderAndSplittersAreTheSameAfterARestart()
        {
            StartWithCollection();
            // Closed below rather than disposed in a using block, before a second window is opened
            // from the saved settings.
            MainForm main = TestApp.OpenMain();
            FocusCategory(main, "Sbírka");
            DataGridView grid = Grid;
            grid.Columns["Name"].Width = 222;
            // The Name header is dragged onto the first header.
            Rectangle name = grid.GetColumnDisplayRectangle(grid.Columns["Name"].Index, false);
            Rectangle first = grid.GetColumnDisplayRectangle(grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, false);
            // Both points lie at the horizontal middle of a header, 5 pixels below its top.
            Raise(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, name.X + name.Width / 2, name.Y + 5, 0));
            Raise(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, first.X + first.Width / 2, first.Y + 5, 0));
            // The inner SplitContainer is moved directly, and the outer control's SplitterPosition
            // that results is what gets compared after the restart.
            TestApp.Find<SplitContainerControl>(Core.Instance.BaseDataGridView, "baseDataSpliter").Controls.OfType<SplitContainer>().Single().SplitterDistance = 300;
            int detailWidth = TestApp.Find<SplitContainerControl>(Core.Instance.BaseDataGridView, "baseDataSpliter").SplitterPosition;
            TestApp.Find<SplitContainerControl>(main, "splitContainerControl_Base").SplitterPosition = 250;
            // Queued for the question that main.Close raises.
            TestApp.Press("Yes");
            main.Close();
            // The login shows the main window modally and never disposes it, so the program keeps no automatic grid layout.
            File.Delete(Path.Combine(Core.Instance.LayoutPath, "gvBase.xml"));

            using MainForm again = TestApp.OpenMain();
            FocusCategory(again, "Sbírka");
            // The restored values match: width 222, Name first among the visible columns, and both
            // splitter positions.
            Assert.Equal(222, Grid.Columns["Name"].Width);
            Assert.Equal("Name", Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).First().Name);
            Assert.Equal(detailWidth, TestApp.Find<SplitContainerControl>(Core.Instance.BaseDataGridView, "baseDataSpliter").SplitterPosition);
            Assert.Equal(250, TestApp.Find<SplitContainerControl>(again, "splitContainerControl_Base").SplitterPosition);
        }

        [Fact]
        public void FirstStartShowsTheWizardWhichMovesThroughItsPagesAndHelpOpensItAgain()
        {
            // Nothing is seeded, so this counts as a first start, and OpenMain shows the wizard
            // modally to the handler below.
            TestApp.Start();
            int[] pages = null;
            TestApp.OnModal(form =>
            {
                WizardControl wizard = TestApp.Find<WizardControl>(form, "wizardControl1");
                TestApp.Click(form, "btNext");
                TestApp.Click(form, "btNext");
                // Next, Next and Back from page 0 leave the wizard on page 1.
                TestApp.Click(form, "btBack");
                int afterBack = wizard.SelectedPageIndex;
                // Next is clicked until the last index, Pages.Count - 1. The assert expects 8, so
                // the wizard has nine pages.
                while (wizard.SelectedPageIndex < wizard.Pages.Count - 1)
                {
                    TestApp.Click(form, "btNext");
                }
                pages = new[] { afterBack, wizard.SelectedPageIndex };
                // This Next on the last page finishes the wizard, so OpenMain can go on.
                TestApp.Click(form, "btNext");
            });
            using MainForm main = TestApp.OpenMain();
            Assert.Equal(new[] { 1, 8 }, pages);

            DialogResult closedWith = DialogResult.None;
            TestApp.OnModal(form =>
            {
                // The Help button opens the same wizard, and Cancel closes it with
                // DialogResult.Cancel.
                TestApp.Click(form, "btCancel");
                closedWith = form.DialogResult;
            });
            ClickRibbon(main, "barButtonItem_Help");
            Assert.Equal(DialogResult.Cancel, closedWith);
        }

        [Fact]
        public void AboutShowsNameVersionAndDemoState()
        {
            TestApp.Start();
            using MainForm main = TestApp.OpenMain();
            string[] texts = null;
            TestApp.OnModal(form =>
            {
                // The texts are read inside the handler because btOK closes the form before
                // ClickRibbon returns.
                texts = new[] { "labelName", "labelVersion", "labelLicence" }.Select(n => TestApp.Find<Label>(form, n).Text).ToArray();
                TestApp.Click(form, "btOK");
            });
            ClickRibbon(main, "barButtonAbout");
            Assert.Equal(new[] { "VelvaTra - evidence sbírek", "Verze: 1.0.0.0", "Licence: DEMO verze" }, texts);
        }
    }
}
