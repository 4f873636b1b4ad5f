/*
 * Main window of the application: a ribbon form with a category tree and a shared item grid placed
 * in the right-hand panel of a split container. The constructor creates that grid and publishes it
 * on Core.Instance, where every command here reaches it. Initialize fills the tree, the grid and
 * the report gallery while _dataLoad suppresses tree focus handling. Later, focusing a tree node
 * stores _selectedCategory and reloads the grid. Item commands open modal dialogs and reload the
 * grid for that category afterwards. OnShown may run a first-run wizard and then restores the
 * splitter layout, which closing saves again.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using VelvaTra.Data;
using VelvaTra.Card;
using VelvaTra.Data.Entity;
using VelvaTra.DataView;
using VelvaTra.Event;
using VelvaTra.ExportImportItem;
using VelvaTra.Report;
using ReportLayout = VelvaTra.Report.ReportLayout;
using VelvaTra.Setting;
using VelvaTra.Setting.Settings;
using VelvaTra.Wizard;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace VelvaTra
{
    /// <summary>
    /// Main form
    /// </summary>
    public partial class MainForm : RibbonForm
    {
        /// <summary>
        /// Category whose items the grid shows. Only treeCategory_FocusedNodeChanged sets it, so it
        /// stays null until the user focuses a node after Initialize, and AddNew refuses to run
        /// while it is null.
        /// </summary>
        private CategoryEntity _selectedCategory;
        /// <summary>
        /// True only while Initialize runs, so tree focus changes raised during loading neither set
        /// _selectedCategory nor load grid data.
        /// </summary>
        private bool _dataLoad;

        private System.ComponentModel.IContainer components;
        private RibbonControl ribbon;
        private RibbonPage ribbonPage1;
        private RibbonPageGroup ribbonPageGroup1;
        private RibbonStatusBar ribbonStatusBar;
        private SplitContainerControl splitContainerControl_Base;
        private TreeList treeCategory;
        private BarButtonItem barButtonItem_New;
        private TreeListColumn colName;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barButtonItem_Setting;
        private BarButtonItem barButtonItem_Edit;
        private BarButtonItem barButtonItem_Delete;
        private BarButtonItem barButtonItem_Copy;
        private BarButtonItem barButtonItem_Print;
        private BarButtonItem barButtonItem_Import;
        private BarButtonItem barButtonItem_ExportXLSX;
        private BarButtonItem barButton_Move;
        private RibbonGalleryBarItem ribbonGalleryBarItem1;
        private BarButtonItem barButtonItem_Refresh;
        internal BarStaticItem barStaticItem_itemCount;
        internal SvgImageCollection svgImageCollectionCat;
        internal SvgImageCollection svgImage_SharedImages;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private BarButtonItem barButtonItem_Help;
        private RibbonGalleryBarItem ribbonGalleryReports;
        private RibbonPageGroup ribbonPageGroup4;
        private BarButtonItem barButton_Export;
        private BarButtonItem barButton_Import;
        private BarButtonItem barButtonAbout;

        /// <summary>
        /// The grid is created in code and stored on Core.Instance before any other method runs,
        /// because LoadBaseView and every item command reach it only through
        /// Core.Instance.BaseDataGridView.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Core.Instance.BaseDataGridView = new BaseDataGridView()
            {
                Dock = DockStyle.Fill
            };
            Core.Instance.BaseDataGridView.Parent = splitContainerControl_Base.Panel2;
        }

        internal void Initialize()
        {
            _dataLoad = true;
            LoadCategoryTree();
            LoadBaseView();
            LoadReportsToGallery();
            Version appVersion = Assembly.GetExecutingAssembly().GetName().Version;
            Text = Text + " - " + appVersion.ToString();
            // Cleared only after all loading, so from here on each tree focus change drives a grid
            // reload.
            _dataLoad = false;
        }

        /// <summary>
        /// Read-only access to the focused category; callers must allow for null.
        /// </summary>
        internal CategoryEntity SelectedCategory
        {
            get
            {
                return _selectedCategory;
            }
        }

        /// <summary>
        /// A null Info.First is treated as a first run: the wizard is shown modally and the tree
        /// reloaded so it reflects what was stored meanwhile. The splitter layout is restored on
        /// every show, after the wizard.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (Core.Instance.Info.First == null)
            {
                using MainWizard wizard = new MainWizard();
                wizard.ShowDialog(this);
                LoadCategoryTree();
            }
            LoadLayout();
        }

        /// <summary>
        /// Answering No sets e.Cancel and keeps the form open. On Yes the layout is saved outside
        /// the try, then WriteEnd and CreateDonFile run in that order; an exception from either is
        /// only shown as a message and closing still proceeds.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (XtraMessageBox.Show(this, "Opravdu ukončit VelvaTra?", "VelvaTra", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                SaveLayouts();
                //record turn off
                try
                {
                    Core.Instance.Info.WriteEnd();
                    Core.Instance.Info.CreateDonFile();
                }
                catch (Exception ex)
                {
                    XtraMessageBox.Show(ex.Message);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void LoadBaseView()
        {
            Core.Instance.BaseDataGridView.Initialize();
        }

        /// <summary>
        /// The context lives only for this call, so ToList materializes all categories before it is
        /// disposed and the tree binds to a plain list. Callers are Initialize, OnShown, the
        /// settings dialog and Refresh; ExpandAll opens every level each time.
        /// </summary>
        internal void LoadCategoryTree()
        {
            using (AppDBContext dBContext = new AppDBContext())
            {
                treeCategory.DataSource = dBContext.Category.ToList();
                treeCategory.SelectImageList = Core.Instance.MainForm.svgImageCollectionCat;
                treeCategory.ExpandAll();
            }
        }

        private void barButtonItem_New_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddNew();
        }

        /// <summary>
        /// Needs a focused category. The card is built with 0 instead of an existing item Id as
        /// Edit does, initialized with null, then given the category Id before the modal ItemForm
        /// opens. The grid is reloaded after the dialog closes, whatever the user did.
        /// </summary>
        public void AddNew()
        {
            if (_selectedCategory is null)
            {
                XtraMessageBox.Show(this, @"Vyberte kategorii do které chcete vložit předmět.", @"VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Card01 control = new Card01(0)
            {
                Dock = DockStyle.Fill
            };
            // The wait cursor covers card initialization only and is restored before the dialog
            // opens.
            Cursor = Cursors.WaitCursor;
            control.Initialize(null);
            control.SetCategory(_selectedCategory.Id);
            Cursor = Cursors.Default;

            using ItemForm itemForm = new ItemForm(control);
            itemForm.Initialize();
            itemForm.ShowDialog(this);
            Core.Instance.BaseDataGridView.LoadData(_selectedCategory);
        }

        /// <summary>
        /// Driven by the grid's selected item rather than the tree, so it works without a selected
        /// category and never calls SetCategory. The reload afterwards uses _selectedCategory,
        /// which may be null.
        /// </summary>
        public void Edit()
        {
            if (Core.Instance.BaseDataGridView.SelectedItem is null)
            {
                XtraMessageBox.Show(this, @"Není vybrán žádný řádek k editaci.", @"VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Card01 control = new Card01(Core.Instance.BaseDataGridView.SelectedItem.Id)
            {
                Dock = DockStyle.Fill
            };
            Cursor = Cursors.WaitCursor;
            control.Initialize(null);
            using ItemForm itemForm = new ItemForm(control);
            itemForm.Initialize();
            // Unlike AddNew, the cursor is reset only after ItemForm.Initialize, so the wait
            // cursor also covers form setup.
            Cursor = Cursors.Default;
            itemForm.ShowDialog(this);
            Core.Instance.BaseDataGridView.LoadData(_selectedCategory);
        }

        /// <summary>
        /// Deletion is delegated entirely to the grid; the reload then refreshes the current
        /// category's rows.
        /// </summary>
        public void DeleteItem()
        {
            Core.Instance.BaseDataGridView.DeleteItems();
            Core.Instance.BaseDataGridView.LoadData(_selectedCategory);
        }

        /// <summary>
        /// Opens the report form modally for the Item report group, passing null as the second
        /// argument.
        /// </summary>
        public void Print()
        {
                using (ReportForm form = new ReportForm())
                {
                    form.Initialize(ReportGroupEnum.Item, null);
                    form.ShowDialog(this);
                }
            
        }



        /// <summary>
        /// Only the split container's layout is persisted through LayoutsHelper; it is loaded in
        /// OnShown and saved in OnFormClosing.
        /// </summary>
        private void LoadLayout()
        {
            LayoutsHelper.LoadLayout(splitContainerControl_Base);
        }

        private void SaveLayouts()
        {
            LayoutsHelper.SaveLayout(splitContainerControl_Base);
        }

        /// <summary>
        /// The tree is reloaded after the settings dialog closes regardless of its result.
        /// </summary>
        private void barButtonItem_Setting_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (SettingForm form = new SettingForm())
            {
                form.ShowDialog(this);
                Core.Instance.MainForm.LoadCategoryTree();
            }
        }

        /// <summary>
        /// A cancelled folder dialog leaves SelectedPath empty and ends without exporting. The file
        /// name carries the current local time to the second, so two exports to one folder within
        /// the same second get the same name. The grid view is exported data-aware with text export
        /// mode.
        /// </summary>
        private void barButtonItem_ExportXLSX_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.ShowDialog(this);
                if (string.IsNullOrEmpty(fbd.SelectedPath))
                {
                    return;
                }
                string fname = Path.Combine(fbd.SelectedPath,  "Export_položek_" + DateTime.Now.ToString("dd_MM_yyyy_HH_mm_ss") + ".xlsx");
                XlsxExportOptionsEx xlsxExportOptions = new XlsxExportOptionsEx() { ExportType = DevExpress.Export.ExportType.DataAware, TextExportMode = TextExportMode.Text };

                Core.Instance.BaseDataGridView.gvBaseDataView.ExportToXlsx(fname, xlsxExportOptions);
                XtraMessageBox.Show(this, "Export dokončen. " + fname, @"VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void barButtonItem_Delete_ItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteItem();
        }

        /// <summary>
        /// Reloads only the category tree; the grid keeps its current rows.
        /// </summary>
        private void barButtonItem_Refresh_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadCategoryTree();
        }

        /// <summary>
        /// Skipped during Initialize. A null node clears the selection without reloading, so the
        /// grid keeps its previous rows. Otherwise the bound record is cast to CategoryEntity (null
        /// for any other type) and the grid reloads for it.
        /// </summary>
        private void treeCategory_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            if (_dataLoad)
            {
                return;
            }
            if (e.Node is null)
            {
                _selectedCategory = null;
                return;
            }
            _selectedCategory = treeCategory.GetDataRecordByNode(e.Node) as CategoryEntity;
            Core.Instance.BaseDataGridView.LoadData(_selectedCategory);
        }

        private void barButtonItem_Copy_ItemClick(object sender, ItemClickEventArgs e)
        {
            Core.Instance.BaseDataGridView.CopyItem();
        }

        private void barButtonItem_Edit_ItemClick(object sender, ItemClickEventArgs e)
        {
            Edit();
        }

        #region Toolbar

        private void btTEST_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (AppDBContext dBContext = new AppDBContext())
            {
                var q = dBContext.Items.Where(x => x.Id == 1).FirstOrDefault();
                if (q == null)
                    return;
                for (int i = 0; i<5000; i++)
                {
                    q.Id = 0;
                    dBContext.Items.Add(q);
                    dBContext.SaveChanges();
                }

            }

        }

        /// <summary>
        /// Help reopens the first-run wizard; unlike OnShown, the tree is not reloaded afterwards.
        /// </summary>
        private void barButtonItem_Help_ItemClick(object sender, ItemClickEventArgs e)
        {
            using MainWizard wizard = new MainWizard();
            wizard.ShowDialog(this);
        }

        /// <summary>
        /// The import control is parented to the BaseForm, so disposing the form at the end of the
        /// using also disposes the control.
        /// </summary>
        private void barButtonItem_Import_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (BaseForm form = new BaseForm(@"ImportForm", @"Import"))
            {
                BaseControl control = new Import.ImportMainControl();
                control.Parent = form;
                control.Dock = DockStyle.Fill;
                form.ShowDialog(this);
            }
        }

        private void barButtonItem_Print_ItemClick(object sender, ItemClickEventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Only reports whose Group string equals the Item enum's name are added. Each gallery item
        /// keeps its ReportEntity in Tag so the click handler can reach the stored layout bytes.
        /// All entries go into the gallery's first group, which must already exist.
        /// </summary>
        private void LoadReportsToGallery()
        {
            using (AppDBContext dBContext = new AppDBContext())
            {
                foreach (ReportEntity report in dBContext.Reports.Where(report => report.Group == ReportGroupEnum.Item.ToString()).ToList())
                {
                    GalleryItem item = new GalleryItem
                    {
                        Caption = report.Name,
                        Tag = report
                    };
                    item.ImageOptions.SvgImage = svgImage_SharedImages["printlayoutview"];
                    item.ImageOptions.SvgImageSize = new Size(45, 45);
                    item.ItemClick += GItem_ItemClick;
                    ribbonGalleryReports.Gallery.Groups[0].Items.Add(item);
                }
            }
        }

        /// <summary>
        /// The currently selected grid items are turned into a data source by DataReportPreparer.
        /// The layout is then loaded from the report entity's stored bytes through a MemoryStream,
        /// and the preview opens on that report.
        /// </summary>
        private void GItem_ItemClick(object sender, GalleryItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            ReportEntity? reportEntity = e.Item.Tag as ReportEntity;
            MINIReport report = new MINIReport();
            var items = Core.Instance.BaseDataGridView.GetSelectedItems();
            var data = new ReportLayout.DataReportPreparer().PrepareData(items);
            using (MemoryStream ms = new MemoryStream(reportEntity.Layout))
            {
                report.DataSource = data;
                report.LoadLayout(ms);
                report.ShowPreview();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The movements dialog gets a fixed 800x600 size, is centered on screen, and has
        /// EnableLayout turned off before the events control is docked into it.
        /// </summary>
        private void barButton_Move_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (BaseForm form = new BaseForm(@"Pohyby", @"Pohyby"))
            {
                form.Text = @"Pohyby";
                form.Size = new Size(800, 600);
                form.EnableLayout = false;
                form.StartPosition = FormStartPosition.CenterScreen;
                BaseControl control = new EventsMainControl();
                control.Parent = form;
                control.Dock = DockStyle.Fill;
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// The export form receives the grid's selected items before it opens; the wait cursor
        /// covers that preparation only.
        /// </summary>
        private void barButton_Export_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            using (ExportItemForm exportItemform = new ExportItemForm())
            {
                exportItemform.Initialize(Core.Instance.BaseDataGridView.GetSelectedItems());
                Cursor = Cursors.Default;
                exportItemform.ShowDialog(this);
            }
        }

        /// <summary>
        /// The wait cursor covers only the import form's construction and is reset before the
        /// dialog opens.
        /// </summary>
        private void barButton_Import_ItemClick(object sender, ItemClickEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            using (ImportItemForm importItemForm = new ImportItemForm())
            {
                Cursor = Cursors.Default;
                importItemForm.ShowDialog(this);
            }
        }

        #endregion Toolbar

        private void barButtonAbout_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (AboutForm form = new AboutForm())
            {
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Designer components are disposed only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
