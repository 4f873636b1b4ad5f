/*
 * Shows all categories as a tree built from Id and ParentId, with a synthetic Root node on top.
 * New and edited categories go through CategoryForm, and the tree is rebuilt from the database
 * after every change. Deletion is checked against the database, not against the tree.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Setting.Settings
{
    /// <summary>
    /// The categories as a tree under a Root node: new, edit and delete. Each node shows the
    /// category's name and its Id, which the Excel import uses.
    /// </summary>
    internal class CategorySetting : BaseSettingControl
    {
        private PanelControl panelButtons;
        private SimpleButton btNewCategory;
        private SimpleButton btEditCategory;
        private SimpleButton btDeleteCategory;
        private TreeList treeCategory;
        private TreeListColumn colName;
        private TreeListColumn colId;

        internal CategorySetting()
        {
            InitializeComponent();
            LoadTree();
        }

        internal void LoadTree()
        {
            using AppDBContext context = new();
            List<CategoryEntity> categories = context.Category.ToList();
            // The Root node has Id 0 and top-level categories (ParentId null) are shown under it.
            // The records are detached, so the 0 is never saved.
            categories.ForEach(c => c.ParentId ??= 0);
            // Root is inserted first, as the node that every ParentId 0 hangs under.
            categories.Insert(0, new CategoryEntity { Id = 0, Name = "Root" });
            treeCategory.DataSource = categories;
            treeCategory.ExpandAll();
        }

        /// <summary>
        /// The data record behind the focused node, Root included, or null when no node is focused.
        /// </summary>
        private CategoryEntity FocusedCategory => treeCategory.GetDataRecordByNode(treeCategory.FocusedNode) as CategoryEntity;

        private void btNewCategory_Click(object sender, EventArgs e)
        {
            // The new category goes under the focused node; under Root it is a top-level one.
            int? parentId = FocusedCategory?.Id;
            // With no focused node parentId is null too, so the category is top-level; focusing
            // category 6 gives parent 6, while focusing Root or nothing gives null.
            ShowCategoryForm(new CategoryForm(0, parentId == 0 ? null : parentId));
        }

        private void btEditCategory_Click(object sender, EventArgs e)
        {
            if (!CheckFocusedCategory())
            {
                return;
            }
            // CategoryForm ignores the parent argument for an existing category, so null is
            // passed.
            ShowCategoryForm(new CategoryForm(FocusedCategory.Id, null));
        }

        private void btDeleteCategory_Click(object sender, EventArgs e)
        {
            if (!CheckFocusedCategory())
            {
                return;
            }
            // Taken once from the tree; the checks below and the removal use only its Id.
            CategoryEntity category = FocusedCategory;
            using AppDBContext context = new();
            // Only direct children are checked, but any category that has children is refused, so
            // a subtree is never deleted in one step.
            if (context.Category.Any(c => c.ParentId == category.Id))
            {
                XtraMessageBox.Show(this, "Kategorii nelze odstranit, obsahuje podkategorie.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (context.Items.Any(i => i.CategoryId == category.Id))
            {
                XtraMessageBox.Show(this, "Kategorii nelze odstranit, obsahuje předměty.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (XtraMessageBox.Show(this, $"Opravdu odstranit kategorii {category.Name}?", "VelvaTra", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The tree record is not tracked by this context, so the category is loaded here by Id
            // and that instance is removed.
            context.Category.Remove(context.Category.First(c => c.Id == category.Id));
            context.SaveChanges();
            LoadTree();
        }

        /// <summary>Root is not a category: it can be neither edited nor deleted.</summary>
        private bool CheckFocusedCategory()
        {
            if (FocusedCategory is null || FocusedCategory.Id == 0)
            {
                XtraMessageBox.Show(this, "Vyberte kategorii.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The form is disposed after its modal run, and the tree is reloaded whether the form
        /// saved anything or was just closed.
        /// </summary>
        private void ShowCategoryForm(CategoryForm form)
        {
            using (form)
            {
                form.ShowDialog(this);
            }
            LoadTree();
        }

        private void InitializeComponent()
        {
            panelButtons = new PanelControl();
            btNewCategory = new SimpleButton();
            btEditCategory = new SimpleButton();
            btDeleteCategory = new SimpleButton();
            treeCategory = new TreeList();
            colName = new TreeListColumn();
            colId = new TreeListColumn();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(btNewCategory);
            panelButtons.Controls.Add(btEditCategory);
            panelButtons.Controls.Add(btDeleteCategory);
            panelButtons.Dock = DockStyle.Top;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(600, 34);
            // 
            // btNewCategory
            // 
            btNewCategory.Location = new Point(5, 5);
            btNewCategory.Name = "btNewCategory";
            btNewCategory.Size = new Size(90, 24);
            btNewCategory.Text = "Nová";
            btNewCategory.Click += btNewCategory_Click;
            // 
            // btEditCategory
            // 
            btEditCategory.Location = new Point(100, 5);
            btEditCategory.Name = "btEditCategory";
            btEditCategory.Size = new Size(90, 24);
            btEditCategory.Text = "Upravit";
            btEditCategory.Click += btEditCategory_Click;
            // 
            // btDeleteCategory
            // 
            btDeleteCategory.Location = new Point(195, 5);
            btDeleteCategory.Name = "btDeleteCategory";
            btDeleteCategory.Size = new Size(90, 24);
            btDeleteCategory.Text = "Odstranit";
            btDeleteCategory.Click += btDeleteCategory_Click;
            // 
            // treeCategory
            // 
            treeCategory.Columns.AddRange(new TreeListColumn[] { colName, colId });
            treeCategory.Dock = DockStyle.Fill;
            treeCategory.ImageIndexFieldName = "IconIndex";
            treeCategory.KeyFieldName = "Id";
            treeCategory.ParentFieldName = "ParentId";
            treeCategory.Name = "treeCategory";
            treeCategory.OptionsBehavior.Editable = false;
            treeCategory.SelectImageList = Core.Instance.MainForm.svgImageCollectionCat;
            // 
            // colName
            // 
            colName.Caption = "Název";
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 0;
            // 
            // colId
            // 
            colId.Caption = "Id";
            colId.FieldName = "Id";
            colId.Name = "colId";
            colId.Visible = true;
            colId.VisibleIndex = 1;
            // 
            // CategorySetting
            // 
            Controls.Add(treeCategory);
            Controls.Add(panelButtons);
            Name = "CategorySetting";
            Size = new Size(600, 450);
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
