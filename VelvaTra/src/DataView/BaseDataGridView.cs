/*
 * Shows the items of a category and all its subcategories in a multi-select grid, with a detail
 * pane beside it and a context menu to create, edit, delete, print and copy items and to set their
 * state. LoadData queries the items, binds them, styles the columns and focuses the remembered row
 * again. The focus and click handlers keep the selected item and the detail pane in step. Copy,
 * delete and state changes each open their own database context, write, and then call LoadData to
 * rebind. Initialize must run before LoadData, and the _dataLoad flag stops the focus and splitter
 * handlers from reacting while the code itself moves focus or restores layouts.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.UI;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using Microsoft.Win32;
using VelvaTra.Card;
using VelvaTra.Data.Entity;
using VelvaTra.Data;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace VelvaTra.DataView
{
    public partial class BaseDataGridView : UserControl
    {
        /// <summary>
        /// Set while the code changes the grid or splitter itself. FocusedRowChanged and
        /// SplitterPositionChanged return early while it is true; the column width and position
        /// handlers do not check it.
        /// </summary>
        private bool _dataLoad;
        /// <summary>
        /// Stays null until Initialize runs. LoadData and the row handlers call it without a null
        /// check.
        /// </summary>
        private BaseDataDetailView? _detailView;
        /// <summary>
        /// Tracks the row last focused or clicked. It is null when a non-data row is focused or
        /// clicked, and the copy and double-click actions do nothing useful without it.
        /// </summary>
        private ItemEntity _selectedItem;
        /// <summary>
        /// A grid row handle, not an item Id. FocusedRowChanged stores it and LoadData uses it to
        /// focus the same position after a rebind.
        /// </summary>
        private int _focusedRowIndex = 0;
        /// <summary>
        /// Maps a category Id to its entity so the category column does not query the database on
        /// every repaint.
        /// </summary>
        private readonly MemoryCache _categoryCache;

        public BaseDataGridView()
        {
            InitializeComponent();

            // The cache must exist before LoadData, which compacts it, and before the category
            // column first paints.
            _categoryCache = new MemoryCache(new MemoryCacheOptions());

            // The menu buttons are wired here rather than in the designer.
            barButtonNew.ItemClick += BarButtonNew_ItemClick;
            barButtonEdit.ItemClick += BarButtonEdit_ItemClick;
            barButtonDelete.ItemClick += BarButtonDelete_ItemClick;
            barButtonPrint.ItemClick += BarButtonPrint_ItemClick;
            barButtonDeleteState.ItemClick += BarButtonDeleteState_ItemClick;
            barButtonItem_Copy.ItemClick += BarButtonItem_Copy_ItemClick;
            // These custom texts only apply to columns whose ColumnEdit is one of these repository
            // items, which LoadData sets.
            repositoryItemTextCategory.CustomDisplayText += RepositoryItemTextCategory_CustomDisplayText;
            repositoryItemTextCount.CustomDisplayText += RepositoryItemTextCount_CustomDisplayText;
            repositoryItemTextEditAcquisition.CustomDisplayText += RepositoryItemTextEditAcquisition_CustomDisplayText;

            // The state submenu is filled once, from the states in the database at construction
            // time.
            LoadUserState();
            groupControl1.BackColor = Color.FromArgb(78, 109, 156);

            // Restoring the splitter position raises SplitterPositionChanged. With the flag set,
            // that handler does not save the layout straight back while it is being loaded.
            _dataLoad = true;
            LayoutsHelper.LoadLayout(baseDataSpliter);
            LayoutsHelper.LoadLayout(gvBaseDataView);
            _dataLoad = false;

        }

        /// <summary>
        /// Turns the stored acquisition code into its caption. It matches on the value's string
        /// form, so a stored int 2 compares as "2". Codes other than 0 to 4 keep the grid's default
        /// text.
        /// </summary>
        private void RepositoryItemTextEditAcquisition_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Null and database nulls keep the default display text.
            if (e.Value == null || e.Value == DBNull.Value)
                return;

            switch (e.Value.ToString())
            {
                case "0":
                    e.DisplayText = "Koupě";
                    break;
                case "1":
                    e.DisplayText = "Dar";
                    break;
                case "2":
                    e.DisplayText = "Výměna";
                    break;
                case "3":
                    e.DisplayText = "Ostatní";
                    break;
                case "4":
                    e.DisplayText = "Vlastní sběr";
                    break;
            }
        }

        /// <summary>
        /// Returns null until Initialize has run.
        /// </summary>
        public BaseDataDetailView? BaseDataDetailView
        {
            get { return _detailView; }
        }

        /// <summary>
        /// Inserts a copy of the selected item named with a prefix, then copies its picture and
        /// attachment files into folders named after the new Id and adds matching rows. Afterwards
        /// the grid is reloaded on the original item's category.
        /// </summary>
        internal void CopyItem()
        {
            if (_selectedItem == null)
            {
                XtraMessageBox.Show(this, "Není vybrán žádný řádek ke zkopírování.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Any answer other than Yes, including Cancel and closing the box, ends the copy.
            if (XtraMessageBox.Show(this, "Opravdu zkopírovat vybraný záznam?", "VelvaTra", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // item is the same object as _selectedItem. The original Id is saved first because
            // item.Id is reset to 0 below, and the picture and attachment queries still need it.
            int origItemId = _selectedItem.Id;
            var item = _selectedItem;
            using (var context = new AppDBContext())
            {
                // The category is read before the insert so the reload at the end can show the
                // category the item came from.
                CategoryEntity cat = context.Category.FirstOrDefault(cat => cat.Id == item.CategoryId);

                item.Id = 0;
                item.Name = "Kopie - " + item.Name;
                // With Id reset to 0 the entity is added as a new row. SaveChanges gives it the
                // new Id that the folder and relative paths below use.
                context.Add(item);
                context.SaveChanges();

                // piktogramy
                IQueryable<PictureEntity> items = context.Pictures.Where(pic => pic.ItemId == origItemId);
                // Counts pictures processed, whether or not their copy succeeded. Only the picture
                // at position 0 becomes the default and the main image, so if the first copy
                // fails, no copied picture gets either flag.
                int counter = 0;
                foreach (var img in items)
                {
                    string sourcePath = Path.Combine(Core.Instance.PicturePath, img.ImagePath);
                    string destDir = Path.Combine(Core.Instance.PicturePath, item.Id.ToString());
                    // CreateDirectory does nothing if the folder already exists, so running it
                    // once per picture is harmless.
                    Directory.CreateDirectory(destDir);

                    FileInfo photoInfo = new FileInfo(sourcePath);

                    string dest = Path.Combine(destDir, photoInfo.Name);
                    // The stored path is relative to the picture root: a new item 42 with photo
                    // a.jpg gets Path.Combine("42", "a.jpg").
                    string imgPath = Path.Combine(item.Id.ToString(), photoInfo.Name);
                    try
                    {
                        // Overwrites a file of the same name in the target folder. A missing
                        // source file throws here and is reported by the catch below, and the loop
                        // continues with the next picture.
                        File.Copy(sourcePath, dest, true);
                        PictureEntity pic = new PictureEntity
                        {
                            CreateDate = DateTime.Now,
                            Default = counter == 0,
                            ImagePath = imgPath,
                            ItemId = item.Id,
                            ReportPrint = true,
                        };

                        // The first picture also becomes the copy's main image, stored in the same
                        // relative form as ImagePath.
                        if (counter == 0)
                        {
                            item.MainImagePath = imgPath;
                            context.Update(item);
                        }

                        context.Add(pic);
                        // Each picture is saved on its own, so pictures copied before a failure
                        // are kept.
                        context.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(this, "Nepodařilo se zkopírovat obrázek. " + ex.Message, "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    counter++;
                }

                // přílohy
                IQueryable<AttachmentEntity> attachments = context.Attachments.Where(att => att.ItemId == origItemId);
                // Attachments follow the same pattern as pictures, keeping the original display
                // name and storing the path relative to the attachment root.
                foreach (var attach in attachments)
                {
                    string sourcePath = Path.Combine(Core.Instance.AttachmentPath, attach.AttachmentPath);
                    string destDir = Path.Combine(Core.Instance.AttachmentPath, item.Id.ToString());
                    Directory.CreateDirectory(destDir);

                    FileInfo attachInfo = new FileInfo(sourcePath);

                    string dest = Path.Combine(destDir, attachInfo.Name);
                    string attachPath = Path.Combine(item.Id.ToString(), attachInfo.Name);

                    try
                    {
                        File.Copy(sourcePath, dest, true);
                        AttachmentEntity newAttachment = new AttachmentEntity
                        {
                            CreateDate = DateTime.Now,
                            AttachmentPath = attachPath,
                            ItemId = item.Id,
                            Name = attach.Name,
                        };

                        context.Add(newAttachment);
                        context.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(this, "Nepodařilo se zkopírovat přílohu. " + ex.Message, "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                // The reload goes through the shared instance in Core rather than this control's
                // own LoadData.
                Core.Instance.BaseDataGridView.LoadData(cat);
                XtraMessageBox.Show(this, "Záznam byl zkopírován.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void BarButtonItem_Copy_ItemClick(object sender, ItemClickEventArgs e)
        {
            CopyItem();
        }

        /// <summary>
        /// Adds a unit suffix, so a count of 3 shows as "3 ks". Null values keep the default text.
        /// </summary>
        private void RepositoryItemTextCount_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value == null || e.Value == DBNull.Value)
                return;

            e.DisplayText = e.Value.ToString() + " ks";
        }

        /// <summary>
        /// Shows a category's name in place of its Id, reading the cache first and the database on
        /// a miss.
        /// </summary>
        private void RepositoryItemTextCategory_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            if (e.Value == null || e.Value == DBNull.Value)
                return;

            // Only boxed int values are looked up. Any other type keeps the default text.
            if (e.Value is int)
            {
                int categoryId = Convert.ToInt32(e.Value);
                if (_categoryCache.TryGetValue(categoryId, out CategoryEntity category))
                {
                    e.DisplayText = category.Name;
                    return;
                }

                // A fresh context per cache miss, so the first paint after a reload may run one
                // query for each distinct category shown.
                using (var context = new AppDBContext())
                {
                    var cat = context.Category.FirstOrDefault(cat => cat.Id == categoryId);
                    if (cat == null)
                        return;

                    // The cache is emptied at each LoadData, so a renamed category shows its new
                    // name from the next reload. Unknown ids are not cached and are queried again
                    // on every repaint.
                    _categoryCache.Set(categoryId, cat);

                    e.DisplayText = cat.Name;
                }
            }
        }

        /// <summary>
        /// Clears the state of every selected item, then rebinds the grid on the main form's
        /// selected category.
        /// </summary>
        private void BarButtonDeleteState_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<ItemEntity> items = GetSelectedItems();

            using AppDBContext context = new AppDBContext();
            foreach (ItemEntity item in items)
            {
                // Grid rows come from a context that is already disposed, so each item is fetched
                // again by Id in this context before changing it. Ids no longer in the database
                // are skipped.
                var i = context.Items.FirstOrDefault(i => i.Id == item.Id);
                if (i == null)
                    continue;

                i.StateId = null;
                context.Update(i);
            }
            // All changes are saved together, so either every selected item loses its state or
            // none does.
            context.SaveChanges();
            LoadData(Core.Instance.MainForm.SelectedCategory);
        }

        /// <summary>
        /// Adds one submenu button per state row, with the state entity in Tag, which
        /// StateMenuItem_ItemClick reads back.
        /// </summary>
        private void LoadUserState()
        {
            using (var context = new AppDBContext())
            {
                var states = context.States.ToList();
                foreach (var state in states)
                {
                    // Creating the item with barManager1 registers it with the manager that owns
                    // the popup menu.
                    BarButtonItem btn = new BarButtonItem(barManager1, state.Name);
                    btn.Tag = state;
                    btn.ItemClick += StateMenuItem_ItemClick;

                    barSubItemUserState.AddItem(btn);
                }

            }
        }

        /// <summary>
        /// Gives every selected item the state stored in the clicked button's Tag, then rebinds the
        /// grid.
        /// </summary>
        private void StateMenuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            List<ItemEntity> items = GetSelectedItems();
            // The Tag is always set to a StateEntity in LoadUserState, which is where these
            // buttons come from.
            StateEntity state = e.Item.Tag as StateEntity;

            using AppDBContext context = new AppDBContext();
            foreach (ItemEntity item in items)
            {
                var i = context.Items.FirstOrDefault(i => i.Id == item.Id);
                if (i == null)
                    continue;

                i.StateId = state.Id;
                context.Update(i);
            }
            context.SaveChanges();
            LoadData(Core.Instance.MainForm.SelectedCategory);
        }

        /// <summary>
        /// Asks once, then deletes each selected item's picture rows, attachment rows and the
        /// folders named after its Id, then the item row itself.
        /// </summary>
        public void DeleteItems()
        {
            // The wait cursor is reset on every exit path: empty selection, declined prompt,
            // folder errors and the end.
            this.Cursor = Cursors.WaitCursor;
            int[] selectedRows = gvBaseDataView.GetSelectedRows();

            // GetSelectedRows returns an empty array when nothing is selected.
            if (selectedRows.Count() == 0)
            {
                this.Cursor = Cursors.Default;
                XtraMessageBox.Show(this, "Není vybrán žádný řádek k odstranění.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            if (XtraMessageBox.Show(this, $"Opravdu odstranit {selectedRows.Count()} záznamů? Doporučujeme záznam vyřadit z evidence. Při odstranění dojde k nevratnému odstranění samotného záznamu a všech jeho příloh a fotografií.", "VelvaTra", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            foreach (int rowHandle in selectedRows)
            {
                // Rows that are not data rows give null and are skipped, but are still counted in
                // the final message.
                var item = (ItemEntity)gvBaseDataView.GetRow(rowHandle);
                if (item == null)
                    continue;

                // One context and one SaveChanges per item, so items handled before a failure stay
                // deleted.
                using (var context = new AppDBContext())
                {
                    // nahledy
                    List<PictureEntity> rows = context.Pictures.Where(p => p.ItemId == item.Id).ToList();
                    context.Pictures.RemoveRange(rows);
                    try
                    {
                        string path = Path.Combine(Core.Instance.PicturePath, item.Id.ToString());
                        // Deletes the folder recursively. A missing folder throws, and the catch
                        // lets the item's rows still be removed.
                        Directory.Delete(path, true);
                    }
                    catch
                    {
                        this.Cursor = Cursors.Default;
                    }

                    // prilohy
                    List<AttachmentEntity> rowAttch = context.Attachments.Where(p => p.ItemId == item.Id).ToList();
                    context.Attachments.RemoveRange(rowAttch);
                    try
                    {
                        string path = Path.Combine(Core.Instance.AttachmentPath, item.Id.ToString());
                        Directory.Delete(path, true);
                    }
                    catch
                    {
                        this.Cursor = Cursors.Default;
                    }

                    // zaznam
                    var itemEntity = context.Items.FirstOrDefault(x => x.Id == item.Id);
                    // RemoveRange is given the single fetched entity.
                    context.Items.RemoveRange(itemEntity);

                    context.SaveChanges();
                }
            }
            // Reloaded once after the loop: a reload inside it would renumber the row handles
            // that the loop still reads.
            LoadData(Core.Instance.MainForm.SelectedCategory);
            this.Cursor = Cursors.Default;
            XtraMessageBox.Show(this, $"{selectedRows.Count()} záznamů bylo odstraněno.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Printing, editing and creating new items are handled by the main form.
        /// </summary>
        private void BarButtonPrint_ItemClick(object sender, ItemClickEventArgs e)
        {
            Core.Instance.MainForm.Print();
        }

        private void BarButtonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteItems();
            // DeleteItems already reloads on the same category, so this rebinds a second time,
            // including when the deletion was declined.
            LoadData(Core.Instance.MainForm.SelectedCategory);
        }

        private void BarButtonEdit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Core.Instance.MainForm.Edit();
        }

        private void BarButtonNew_ItemClick(object sender, ItemClickEventArgs e)
        {
            Core.Instance.MainForm.AddNew();
        }

        /// <summary>
        /// The detail view is created only here. LoadData, FocusedRowChanged and RowClick use it, so
        /// this must run before any data is loaded or a row can be focused or clicked.
        /// </summary>
        internal void Initialize()
        {
            _dataLoad = true;
            _detailView = new BaseDataDetailView { Dock = DockStyle.Fill };
            _detailView.Parent = baseDataSpliter.Panel2;
            _dataLoad = false;
        }

        internal ItemEntity SelectedItem
        {
            get
            {
                return _selectedItem;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Binds the items of the given category and all its subcategories, or every item when
        /// category is null, and updates the item count on the main form.
        /// </summary>
        internal void LoadData(CategoryEntity category = null)
        {
            _dataLoad = true;
            // Compact with 1.0 removes all entries, so category names are read from the database
            // again after every reload.
            _categoryCache.Compact(1.0);
            using (var context = new VelvaTra.Data.AppDBContext())
            {
                if (category == null)
                {
                    List<ItemEntity> allData = context.Items.ToList();

                    // The grid's data source is set to null before the new list is assigned, so
                    // the grid takes the new list even when the previous source was a list as
                    // well.
                    gridControl1.DataSource = null;
                    gridControl1.DataSource = allData;

                    Core.Instance.MainForm.barStaticItem_itemCount.Caption = "Počet předmětů ve vybrané kategorii: " + allData.Count.ToString();

                }
                else
                {
                    // The whole category table is loaded once and the subtree is walked in memory,
                    // avoiding one query per level.
                    List<int> allCategoryIds = GetAllCategoryIds(category.Id, context.Category.ToList());

                    // Contains on a local list is translated by the query into an IN over the
                    // collected Ids.
                    var fetch = context.Items.Where(it => allCategoryIds.Contains(it.CategoryId)).ToList();
                    Core.Instance.MainForm.barStaticItem_itemCount.Caption = "Počet předmětů ve vybrané kategorii: " + fetch.Count.ToString();

                    gridControl1.DataSource = null;
                    gridControl1.DataSource = fetch;

                    // Column editors, hidden columns and the caption are set only in this branch.
                    // A load with no category keeps whatever columns and editors the grid has.
                    // Each name must match a property of ItemEntity.
                    gvBaseDataView.Columns["CategoryId"].ColumnEdit = repositoryItemTextCategory;
                    gvBaseDataView.Columns["CategoryId"].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                    gvBaseDataView.Columns["CategoryId"].AppearanceCell.Options.UseTextOptions = true;

                    gvBaseDataView.Columns["Count"].ColumnEdit = repositoryItemTextCount;
                    gvBaseDataView.Columns["Count"].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                    gvBaseDataView.Columns["Count"].AppearanceCell.Options.UseTextOptions = true;

                    gvBaseDataView.Columns["AcquisitionMethod"].ColumnEdit = repositoryItemTextEditAcquisition;
                    gvBaseDataView.Columns["AcquisitionMethod"].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
                    gvBaseDataView.Columns["AcquisitionMethod"].AppearanceCell.Options.UseTextOptions = true;

                    gvBaseDataView.Columns["Id"].Visible = false;
                    gvBaseDataView.Columns["StateId"].Visible = false;
                    gvBaseDataView.Columns["Description"].Visible = false;

                    gvBaseDataView.Columns["CreateDate"].Caption = "Datum vytvoření";

                    // Filtering and sorting by display text make the category, count and
                    // acquisition columns filter and sort by the shown names rather than the
                    // stored numbers.
                    gvBaseDataView.Columns.ForEach(col =>
                    {
                        col.FilterMode = ColumnFilterMode.DisplayText;
                        col.SortMode = ColumnSortMode.DisplayText;
                    });

                    // The header label is updated only when a category is given, so a null load
                    // leaves the previous name in place.
                    labelControl2.Text = category.Name;
                }

                // The remembered row is focused again where the new list still has it, else its
                // last row. The row may already be focused, so that no change event fires: the
                // selected item and the detail pane are set here, and an empty list selects nothing.
                int rowHandle = Math.Min(_focusedRowIndex, gvBaseDataView.DataRowCount - 1);
                gvBaseDataView.FocusedRowHandle = rowHandle;
                gvBaseDataView.SelectRow(rowHandle);
                _selectedItem = (ItemEntity)gvBaseDataView.GetFocusedRow();
                _detailView.LoadData(_selectedItem);
                _dataLoad = false;
            }
        }

        /// <summary>
        /// Depth-first list of a category and all its descendants. With 1 having children 2 and 3,
        /// and 3 having child 4, the result is [1, 2, 3, 4]. Parent links are followed without a
        /// visited set, so they must form a tree.
        /// </summary>
        private List<int> GetAllCategoryIds(int categoryId, List<CategoryEntity> allCategories)
        {
            List<int> result = new List<int> { categoryId };
            var subCategories = allCategories.Where(c => c.ParentId == categoryId).ToList();
            foreach (var sub in subCategories)
            {
                result.AddRange(GetAllCategoryIds(sub.Id, allCategories));
            }
            return result;
        }


        /// <summary>
        /// Returns the bound items of all selected rows in the grid's selection order.
        /// </summary>
        internal List<ItemEntity> GetSelectedItems()
        {
            List<ItemEntity> retItems = new List<ItemEntity>();
            int[] selectedRows = gvBaseDataView.GetSelectedRows();
            foreach (int rowHandle in selectedRows)
            {
                retItems.Add((ItemEntity)gvBaseDataView.GetRow(rowHandle));
            }
            return retItems;
        }

        /// <summary>
        /// Saves the splitter position whenever the user moves it, except during layout loading and
        /// Initialize.
        /// </summary>
        private void BaseDataSpliter_SplitterPositionChanged(object sender, EventArgs e)
        {
            if (_dataLoad)
                return;

            LayoutsHelper.SaveLayout(baseDataSpliter);
        }

        /// <summary>
        /// Keeps the selected item, the remembered row handle and the detail pane in step with
        /// keyboard or programmatic focus changes.
        /// </summary>
        private void GvBaseDataView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (_dataLoad)
                return;

            // Group and filter rows clear the selected item but leave the remembered handle and
            // the detail pane as they were.
            if (!gvBaseDataView.IsDataRow(e.FocusedRowHandle))
            {
                _selectedItem = null;
                return;
            }

            // MultiSelect is on, so without this the previously focused row would stay selected as
            // focus moves.
            gvBaseDataView.UnselectRow(e.PrevFocusedRowHandle);
            _focusedRowIndex = e.FocusedRowHandle;
            _selectedItem = (ItemEntity)gvBaseDataView.GetRow(e.FocusedRowHandle);
            _detailView.LoadData(_selectedItem);
        }

        /// <summary>
        /// Opens the item in a modal form and then reloads the grid on that item's category, so
        /// edits show once the form closes.
        /// </summary>
        private void GvBaseDataView_DoubleClick(object sender, EventArgs e)
        {
            if (_selectedItem == null)
                return;

            // Card01 loads the item by Id. The wait cursor covers its initialisation, which runs
            // before the form is shown.
            Card01 card01 = new Card01(_selectedItem.Id) { Dock = DockStyle.Fill };
            this.Cursor = Cursors.WaitCursor;
            card01.Initialize(null);
            this.Cursor = Cursors.Default;

            using ItemForm form = new ItemForm(card01);
            form.Initialize();
            form.ShowDialog(this);

            using (var context = new VelvaTra.Data.AppDBContext())
            {
                // _selectedItem is read after the modal form closes. The reload uses its category
                // Id, not the main form's selected category.
                CategoryEntity category = context.Category.FirstOrDefault(x => x.Id == _selectedItem.CategoryId);
                Core.Instance.BaseDataGridView.LoadData(category);
            }

        }

        /// <summary>
        /// A right click opens the context menu at the click point. Any click on a data row also
        /// updates the selected item and the detail pane, whether or not focus changed.
        /// </summary>
        private void GvBaseDataView_RowClick(object sender, RowClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // e.Location is relative to the grid control, so it is turned into screen
                // coordinates for the popup.
                popupMenu1.ShowPopup(gridControl1.PointToScreen(e.Location));
            }

            if (gvBaseDataView.IsDataRow(e.RowHandle))
            {
                _selectedItem = (ItemEntity)gvBaseDataView.GetRow(e.RowHandle);
                _detailView.LoadData(_selectedItem);
            }
            else
            {
                _selectedItem = null;
            }
        }

        /// <summary>
        /// Parses "RRGGBB" or "AARRGGBB", with or without a leading #. "#FF8000" gives red 255,
        /// green 128, blue 0, with full opacity. "80FF8000" gives alpha 128 and the same colour.
        /// Other lengths throw, and non-hex digits make Convert.ToInt32 throw.
        /// </summary>
        public static Color HexToColor(string hex)
        {
            hex = hex.TrimStart('#');

            if (hex.Length == 6)
            {
                return Color.FromArgb(
                       Convert.ToInt32(hex.Substring(0, 2), 16),
                       Convert.ToInt32(hex.Substring(2, 2), 16),
                       Convert.ToInt32(hex.Substring(4, 2), 16));
            }
            else if (hex.Length == 8)
            {
                return Color.FromArgb(
                    Convert.ToInt32(hex.Substring(0, 2), 16),
                    Convert.ToInt32(hex.Substring(2, 2), 16),
                    Convert.ToInt32(hex.Substring(4, 2), 16),
                    Convert.ToInt32(hex.Substring(6, 2), 16));
            }
            else
            {
                throw new ArgumentException("Neplatný HEX formát.");
            }
        }

        /// <summary>
        /// Paints each data row in the colour of its state, reading the shared colour cache in Core
        /// first and the States table on a miss.
        /// </summary>
        private void GvBaseDataView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            // Negative handles belong to the auto filter row and to group rows, which are not
            // styled.
            if (e.RowHandle >= 0)
            {
                object val = view.GetRowCellValue(e.RowHandle, view.Columns["StateId"]);
                if (val != DBNull.Value && val != null)
                {
                    int stId = Convert.ToInt32(val);
                    Color c;
                    if (Core.Instance.StateColor.TryGetValue(stId, out c))
                    {
                        e.Appearance.BackColor = c;
                        return;
                    }

                    // A state Id with no row in the database is not cached, so it is queried again
                    // on every repaint of that row.
                    using (var context = new AppDBContext())
                    {
                        var state = context.States.FirstOrDefault(stat => stat.Id == stId);
                        if (state != null)
                        {
                            // A state colour in an unsupported format throws here, while the row
                            // is being painted.
                            Color ret = HexToColor(state.Color);
                            Core.Instance.StateColor.Set(stId, ret);
                            e.Appearance.BackColor = ret;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+C copies the selected item and Delete deletes the selected rows. Ctrl+C is checked
        /// first and marked handled so the grid does not run its own copy as well.
        /// </summary>
        private void GvBaseDataView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.C)
            {
                CopyItem();
                e.Handled = true;
                return;
            }

            if (e.KeyCode == Keys.Delete)
            {
                DeleteItems();
            }
        }

        /// <summary>
        /// The layout is saved on every width or position change, including changes made while data
        /// is being loaded.
        /// </summary>
        private void GvBaseDataView_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            LayoutsHelper.SaveLayout(gvBaseDataView, "gvBaseDataView");
        }

        private void GvBaseDataView_ColumnPositionChanged(object sender, EventArgs e)
        {
            LayoutsHelper.SaveLayout(gvBaseDataView, "gvBaseDataView");
        }
    }
}
