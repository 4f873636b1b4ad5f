/*
 * Edits or creates one category in a modal dialog. The constructor reads every category once, to
 * fill the parent list without the category's own subtree and to preload its fields. On OK the
 * record is read again through a new context and saved. Icon names and stored indexes are matched
 * through the same key order of svgImageCollectionCat.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Setting.Settings
{
    /// <summary>
    /// A category's name, description, parent and icon. The icon is chosen by its name in
    /// MainForm.svgImageCollectionCat and stored as its position there (IconIndex).
    /// </summary>
    internal class CategoryForm : BaseForm
    {
        /// <summary>
        /// 0 means no saved category yet, so btOK_Click finds no record and adds one.
        /// </summary>
        private readonly int _categoryId;
        private ComponentLabel lbName;
        private ComponentLabel lbDescription;
        private ComponentLabel lbParent;
        private ComponentLabel lbIcon;
        private TextEdit teName;
        private MemoEdit meDescription;
        private ImageComboBoxEdit cbParent;
        private ComboBoxEdit cbIcon;
        private SimpleButton btOK;

        /// <summary>
        /// A categoryId of 0 opens the dialog for a new category under parentId (null = a
        /// top-level category). Any other id loads that category for editing.
        /// </summary>
        internal CategoryForm(int categoryId, int? parentId)
        {
            InitializeComponent();
            _categoryId = categoryId;
            EnableLayout = false;
            teName.BackColor = VelvaTraColor.RequieredColor;
            SvgImageCollection images = Core.Instance.MainForm.svgImageCollectionCat;
            cbIcon.Properties.Items.AddRange(images.Keys.ToList());

            using AppDBContext context = new();
            List<CategoryEntity> categories = context.Category.ToList();
            // A category cannot go under itself or under one of its subcategories.
            List<int> own = new() { categoryId };
            // own grows while it is walked, so each added id is visited too; editing 5, whose
            // children are 7 and 8, with 9 under 7, ends with own = [5, 7, 8, 9].
            for (int i = 0; i < own.Count; i++)
            {
                own.AddRange(categories.Where(c => c.ParentId == own[i]).Select(c => c.Id));
            }
            // Root carries a null value, which becomes a null ParentId on save.
            cbParent.Properties.Items.Add(new ImageComboBoxItem("Root", null));
            foreach (CategoryEntity c in categories.Where(c => !own.Contains(c.Id)))
            {
                cbParent.Properties.Items.Add(new ImageComboBoxItem($"{c.Name} ({c.Id})", c.Id));
            }

            CategoryEntity category = categories.FirstOrDefault(c => c.Id == categoryId);
            teName.EditValue = category?.Name;
            meDescription.EditValue = category?.Description;
            // parentId is used only for a new category; an edited category keeps its stored
            // parent.
            cbParent.EditValue = category == null ? parentId : category.ParentId;
            // An IconIndex that is null or outside the collection leaves no icon chosen.
            cbIcon.EditValue = category?.IconIndex is int index && index >= 0 && index < images.Count ? images.Keys.ElementAt(index) : null;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(teName.Text))
            {
                XtraMessageBox.Show(this, "Formulář není správně vyplněn.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            using AppDBContext context = new();
            // Loaded again in this context so the changes are tracked; with _categoryId 0 nothing
            // matches, and a new record is added.
            CategoryEntity category = context.Category.FirstOrDefault(c => c.Id == _categoryId);
            if (category == null)
            {
                category = new CategoryEntity { CreateDate = DateTime.Now };
                context.Category.Add(category);
            }
            category.Name = teName.Text;
            category.Description = meDescription.Text;
            category.ParentId = (int?)cbParent.EditValue;
            // The chosen name is mapped back to its position in the collection; when no icon is
            // chosen, null is stored.
            category.IconIndex = cbIcon.EditValue is string icon ? Core.Instance.MainForm.svgImageCollectionCat.IndexOf(icon) : null;
            context.SaveChanges();
            Close();
        }

        private void InitializeComponent()
        {
            lbName = new ComponentLabel();
            lbDescription = new ComponentLabel();
            lbParent = new ComponentLabel();
            lbIcon = new ComponentLabel();
            teName = new TextEdit();
            meDescription = new MemoEdit();
            cbParent = new ImageComboBoxEdit();
            cbIcon = new ComboBoxEdit();
            btOK = new SimpleButton();
            SuspendLayout();
            // 
            // lbName
            // 
            lbName.Field = "Name";
            lbName.Location = new Point(12, 15);
            lbName.Name = "lbName";
            lbName.Table = "Category";
            lbName.Text = "Název";
            // 
            // teName
            // 
            teName.Location = new Point(140, 12);
            teName.Name = "teName";
            teName.Size = new Size(280, 20);
            // 
            // lbDescription
            // 
            lbDescription.Field = "Description";
            lbDescription.Location = new Point(12, 41);
            lbDescription.Name = "lbDescription";
            lbDescription.Table = "Category";
            lbDescription.Text = "Popis";
            // 
            // meDescription
            // 
            meDescription.Location = new Point(140, 38);
            meDescription.Name = "meDescription";
            meDescription.Properties.MaxLength = 500;
            meDescription.Size = new Size(280, 60);
            // 
            // lbParent
            // 
            lbParent.Field = "ParentId";
            lbParent.Location = new Point(12, 107);
            lbParent.Name = "lbParent";
            lbParent.Table = "Category";
            lbParent.Text = "Nadřazená kategorie";
            // 
            // cbParent
            // 
            cbParent.Location = new Point(140, 104);
            cbParent.Name = "cbParent";
            cbParent.Size = new Size(280, 20);
            // 
            // lbIcon
            // 
            lbIcon.Field = "IconIndex";
            lbIcon.Location = new Point(12, 133);
            lbIcon.Name = "lbIcon";
            lbIcon.Table = "Category";
            lbIcon.Text = "Ikona";
            // 
            // cbIcon
            // 
            cbIcon.Location = new Point(140, 130);
            cbIcon.Name = "cbIcon";
            cbIcon.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbIcon.Size = new Size(280, 20);
            // 
            // btOK
            // 
            btOK.Location = new Point(345, 164);
            btOK.Name = "btOK";
            btOK.Size = new Size(75, 23);
            btOK.Text = "OK";
            btOK.Click += btOK_Click;
            // 
            // CategoryForm
            // 
            AcceptButton = btOK;
            ClientSize = new Size(432, 199);
            Controls.Add(lbName);
            Controls.Add(teName);
            Controls.Add(lbDescription);
            Controls.Add(meDescription);
            Controls.Add(lbParent);
            Controls.Add(cbParent);
            Controls.Add(lbIcon);
            Controls.Add(cbIcon);
            Controls.Add(btOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CategoryForm";
            Text = "Kategorie";
            ResumeLayout(false);
        }
    }
}
