/*
 * Shows an item's card in three tabs: field editors built by reflection over ItemEntity, the
 * item's pictures and its attachments. Initialize must run first, because it creates the editors
 * that SetCategory and Save use and loads both file lists. Save writes the editors back through
 * ReadValue and, for a new item, takes the stored id into _itemId. Adding a file to a new item
 * runs Save first, because the file is copied into a folder named after the item id and its row
 * points to the item. Every database step opens its own context, and each list is reloaded after a
 * change.
 */
using System.Reflection;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Card
{
    /// <summary>
    /// The item card: an editor under its caption for each field of the item, the item's pictures and
    /// its attachments. An id of 0 is a new item, stored by the first Save or before its first file.
    /// </summary>
    public class Card01 : BaseControl
    {
        /// <summary>The fields without an editor: Save keeps the dates, the pictures keep MainImagePath.</summary>
        private static readonly string[] NoEditor = { nameof(ItemEntity.Id), nameof(ItemEntity.CreateDate), nameof(ItemEntity.ModifyDate), nameof(ItemEntity.MainImagePath) };
        /// <summary>
        /// These fields get a 60-pixel multi-line editor instead of a one-line text editor.
        /// </summary>
        private static readonly string[] MemoFields = { nameof(ItemEntity.Description), nameof(ItemEntity.Anotation), nameof(ItemEntity.UnformatString) };

        /// <summary>The acquisition methods by their code, as BaseDataGridView shows them.</summary>
        private static readonly string[] AcquisitionMethods = { "Koupě", "Dar", "Výměna", "Ostatní", "Vlastní sběr" };

        /// <summary>
        /// Starts as the id given to the constructor; Save replaces 0 with the new item's id.
        /// </summary>
        private int _itemId;
        /// <summary>
        /// Editors keyed by ItemEntity property name, filled by Initialize; Save walks this to know
        /// which properties to write.
        /// </summary>
        private readonly Dictionary<string, Control> _editors = new();
        private readonly TableLayoutPanel tlpFields;
        private readonly ComponentGridControl gridPictures;
        private readonly ComponentGridView gvPictures;
        private readonly PictureEdit pePicture;
        private readonly CheckEdit ceReportPrint;
        private readonly ComponentGridControl gridAttachments;
        private readonly ComponentGridView gvAttachments;
        /// <summary>
        /// The picture on the focused row of gvPictures, or null; set only by its focus handler and
        /// cleared whenever the list reloads.
        /// </summary>
        private PictureEntity _selectedPicture;
        /// <summary>
        /// The attachment on the focused row of gvAttachments, or null, kept the same way as the
        /// picture.
        /// </summary>
        private AttachmentEntity _selectedAttachment;

        public Card01(int itemId)
        {
            _itemId = itemId;
            Name = "card01";

            // With two columns, each label added by Initialize goes in the fixed 150-pixel column,
            // and its editor beside it takes the rest of the width.
            tlpFields = new TableLayoutPanel { Name = "tlpFields", Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 2 };
            tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            tlpFields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            TabPage pageFields = new("Předmět") { Name = "pageFields" };
            pageFields.Controls.Add(tlpFields);

            gvPictures = new ComponentGridView { Name = "gvPictures" };
            gvPictures.FocusedRowChanged += GvPictures_FocusedRowChanged;
            gridPictures = new ComponentGridControl { Name = "gridPictures", Dock = DockStyle.Left, Width = 320, Editable = false, MainView = gvPictures };
            pePicture = new PictureEdit { Name = "pePicture", Dock = DockStyle.Fill };
            ceReportPrint = new CheckEdit { Name = "ceReportPrint", Text = "Tisknout v sestavě", AutoSize = true, Margin = new Padding(8, 7, 3, 3) };
            ceReportPrint.CheckedChanged += CeReportPrint_CheckedChanged;
            TabPage pagePictures = new("Obrázky") { Name = "pagePictures" };
            // The Fill picture is added before the Left grid and the Top buttons, so those two
            // take their space first and the picture fills what is left.
            pagePictures.Controls.Add(pePicture);
            pagePictures.Controls.Add(gridPictures);
            pagePictures.Controls.Add(ButtonPanel(
                NewButton("btAddPicture", "Přidat obrázek", BtAddPicture_Click),
                NewButton("btRemovePicture", "Odebrat", BtRemovePicture_Click),
                NewButton("btDefaultPicture", "Nastavit jako výchozí", BtDefaultPicture_Click),
                ceReportPrint));

            gvAttachments = new ComponentGridView { Name = "gvAttachments" };
            gvAttachments.FocusedRowChanged += GvAttachments_FocusedRowChanged;
            gridAttachments = new ComponentGridControl { Name = "gridAttachments", Dock = DockStyle.Fill, Editable = false, MainView = gvAttachments };
            TabPage pageAttachments = new("Přílohy") { Name = "pageAttachments" };
            // Same order here: the Fill grid comes first, so the Top button panel keeps its
            // height.
            pageAttachments.Controls.Add(gridAttachments);
            pageAttachments.Controls.Add(ButtonPanel(
                NewButton("btAddAttachment", "Přidat přílohu", BtAddAttachment_Click),
                NewButton("btRemoveAttachment", "Odebrat", BtRemoveAttachment_Click)));

            TabControl tabCard = new() { Name = "tabCard", Dock = DockStyle.Fill };
            tabCard.TabPages.AddRange(new[] { pageFields, pagePictures, pageAttachments });
            Controls.Add(tabCard);
        }

        private static SimpleButton NewButton(string name, string text, EventHandler click)
        {
            SimpleButton button = new() { Name = name, Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>
        /// A Top-docked, auto-sized flow panel that lines the given controls up from left to right.
        /// </summary>
        private static FlowLayoutPanel ButtonPanel(params Control[] controls)
        {
            FlowLayoutPanel panel = new() { Dock = DockStyle.Top, AutoSize = true };
            panel.Controls.AddRange(controls);
            return panel;
        }

        /// <summary>Makes the editors and shows the item's values, pictures and attachments (a new item's defaults).</summary>
        internal void Initialize(object data)
        {
            using AppDBContext context = new();
            // A new item shows the defaults of a fresh ItemEntity; a stored id that is not found
            // makes First throw.
            ItemEntity item = _itemId == 0 ? new ItemEntity() : context.Items.First(i => i.Id == _itemId);
            // Every public property outside NoEditor gets a label and an editor, in the order
            // GetProperties returns them.
            foreach (PropertyInfo property in typeof(ItemEntity).GetProperties().Where(p => !NoEditor.Contains(p.Name)))
            {
                // Every editor CreateEditor returns is set here and read by Save and ReadValue
                // through IEditValue.
                Control editor = CreateEditor(property, context);
                editor.Name = "ed" + property.Name;
                editor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                ((IEditValue)editor).EditValue = property.GetValue(item);
                // Save's number error quotes this label's Text, finding the label again by its
                // "lb" name.
                tlpFields.Controls.Add(new ComponentLabel { Name = "lb" + property.Name, Table = "Item", Field = property.Name, Text = property.Name, Anchor = AnchorStyles.Left });
                tlpFields.Controls.Add(editor);
                _editors[property.Name] = editor;
            }
            // Marks the one field that Save requires.
            _editors[nameof(ItemEntity.Name)].BackColor = VelvaTraColor.RequieredColor;
            LoadPictures();
            LoadAttachments();
        }

        private static Control CreateEditor(PropertyInfo property, AppDBContext context)
        {
            switch (property.Name)
            {
                case nameof(ItemEntity.CategoryId):
                    // Categories have no empty entry, so a category can't be cleared here; StateId
                    // below gets an empty entry whose value null clears the state.
                    return NewLookUp(context.Category.ToList().Select(c => new ImageComboBoxItem(c.Name, c.Id)));
                case nameof(ItemEntity.StateId):
                    return NewLookUp(new[] { new ImageComboBoxItem("", null) }.Concat(context.States.ToList().Select(s => new ImageComboBoxItem(s.Name, s.Id))));
                case nameof(ItemEntity.AcquisitionMethod):
                    // The index is the code, so "Dar" is stored as 1 and "Vlastní sběr" as 4.
                    return NewLookUp(AcquisitionMethods.Select((name, code) => new ImageComboBoxItem(name, code)));
                case nameof(ItemEntity.List1) or nameof(ItemEntity.List2) or nameof(ItemEntity.List3) or nameof(ItemEntity.List4) or nameof(ItemEntity.List5):
                    // The values of the list whose FldName is the field, in their order.
                    ComboBoxEdit combo = new();
                    // If no list has this FldName, the combo has no values.
                    ListEntity list = context.ListFields.FirstOrDefault(l => l.FldName == property.Name);
                    if (list != null)
                    {
                        combo.Properties.Items.AddRange(context.ListFieldValues.Where(v => v.ListId == list.Id).OrderBy(v => v.Order).Select(v => v.Value).ToList());
                    }
                    return combo;
            }
            if (MemoFields.Contains(property.Name))
            {
                return new MemoEdit { Height = 60 };
            }
            // Nullable bool and DateTime fields are unwrapped so they get the same editors as
            // plain ones.
            Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            if (type == typeof(bool))
            {
                return new CheckEdit();
            }
            if (type == typeof(DateTime))
            {
                return new DateEdit();
            }
            // Count. The nullable numbers get a text editor, in which empty stays null.
            if (property.PropertyType == typeof(int))
            {
                return new SpinEdit();
            }
            return new TextEdit();
        }

        private static ImageComboBoxEdit NewLookUp(IEnumerable<ImageComboBoxItem> items)
        {
            ImageComboBoxEdit lookUp = new();
            lookUp.Properties.Items.AddRange(items.ToList());
            return lookUp;
        }

        /// <summary>
        /// Works only after Initialize has created the editors; the category is stored only by a
        /// later Save.
        /// </summary>
        internal void SetCategory(int categoryId)
        {
            ((IEditValue)_editors[nameof(ItemEntity.CategoryId)]).EditValue = categoryId;
        }

        /// <summary>Stores the editors' values: a new item with CreateDate, a stored one with ModifyDate. Name is required.</summary>
        internal bool Save()
        {
            // A name of only spaces counts as missing too, and then nothing is stored.
            if (string.IsNullOrWhiteSpace(_editors[nameof(ItemEntity.Name)].Text))
            {
                XtraMessageBox.Show(this, "Vyplňte povinné položky.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            using AppDBContext context = new();
            // A stored item is read into this context so that SaveChanges updates it; a new one
            // gets its CreateDate only here.
            ItemEntity item = _itemId == 0 ? new ItemEntity { CreateDate = DateTime.Now } : context.Items.First(i => i.Id == _itemId);
            foreach (KeyValuePair<string, Control> editor in _editors)
            {
                PropertyInfo property = typeof(ItemEntity).GetProperty(editor.Key);
                try
                {
                    // Each value is converted to the property's type with nullables unwrapped, so
                    // "12" typed for an int? field becomes 12.
                    property.SetValue(item, ReadValue(editor.Value, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType));
                }
                catch (FormatException)
                {
                    // Text such as "abc" in a number field ends the save here, before SaveChanges,
                    // so none of the values is stored; the message names the field by its label.
                    XtraMessageBox.Show(this, $"Položka {tlpFields.Controls["lb" + editor.Key].Text} musí být číslo.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            if (_itemId == 0)
            {
                context.Items.Add(item);
            }
            else
            {
                item.ModifyDate = DateTime.Now;
            }
            context.SaveChanges();
            // SaveChanges gives a new item its key, so after the first save the card works with
            // the stored item, and a later Save updates it instead of adding another.
            _itemId = item.Id;
            return true;
        }

        /// <summary>The editor's value as the field's type; empty text is null.</summary>
        private static object ReadValue(Control editor, Type type)
        {
            object value = ((IEditValue)editor).EditValue;
            // Empty text is null for every type; any other text is kept as it is for string
            // fields.
            if (value is string text && (text == "" || type == typeof(string)))
            {
                return text == "" ? null : text;
            }
            // Anything else goes through Convert.ChangeType: a SpinEdit's decimal 3 becomes int 3,
            // while "4x" for a number field throws the FormatException that Save reports.
            return value == null ? null : Convert.ChangeType(value, type);
        }

        /// <summary>Copies the file into the item's folder under root; returns the stored path, relative to root.</summary>
        private string CopyToItemFolder(string root, string fileName)
        {
            string name = Path.GetFileName(fileName);
            // For item 42, "D:\in\cat.jpg" is copied to root\42\cat.jpg and "42\cat.jpg" is
            // returned.
            Directory.CreateDirectory(Path.Combine(root, _itemId.ToString()));
            string path = Path.Combine(_itemId.ToString(), name);
            // A file of the same name already in the item's folder is overwritten.
            File.Copy(fileName, Path.Combine(root, path), true);
            return path;
        }

        private void LoadPictures()
        {
            using AppDBContext context = new();
            // The list is read whole and the context is closed, so its rows are tracked by no
            // context; later changes attach them with Update or Remove.
            gridPictures.DataSource = context.Pictures.Where(p => p.ItemId == _itemId).ToList();
            gvPictures.Columns.ForEach(c => c.Visible = c.FieldName is nameof(PictureEntity.ImagePath) or nameof(PictureEntity.Default));
            gvPictures.Columns[nameof(PictureEntity.ImagePath)].Caption = "Soubor";
            gvPictures.Columns[nameof(PictureEntity.Default)].Caption = "Výchozí";
            // The selection is cleared before focusing row 0, which selects and shows the first
            // picture through GvPictures_FocusedRowChanged; with no rows nothing stays selected.
            _selectedPicture = null;
            pePicture.EditValue = null;
            ceReportPrint.Checked = false;
            gvPictures.FocusedRowHandle = 0;
        }

        private void GvPictures_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            _selectedPicture = gvPictures.GetRow(e.FocusedRowHandle) as PictureEntity;
            // The stored path is relative to Core's PicturePath; File.Exists is false for null or
            // a missing file, so both cases show no picture.
            string file = _selectedPicture == null ? null : Path.Combine(Core.Instance.PicturePath, _selectedPicture.ImagePath);
            pePicture.EditValue = File.Exists(file) ? File.ReadAllBytes(file) : null;
            // Setting Checked runs CeReportPrint_CheckedChanged, which stops there because the two
            // values already agree.
            ceReportPrint.Checked = _selectedPicture?.ReportPrint ?? false;
        }

        private void BtAddPicture_Click(object sender, EventArgs e)
        {
            using OpenFileDialog dialog = new() { Filter = "Obrázky|*.jpg;*.jpeg;*.png;*.bmp;*.gif|Všechny soubory|*.*" };
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                AddPicture(dialog.FileName);
            }
        }

        /// <summary>Copies the image into the item's picture folder; the item's first picture becomes its default and main picture.</summary>
        internal void AddPicture(string fileName)
        {
            // A new item is saved first so the file has an item id for its folder and row; if Save
            // fails, nothing is copied.
            if (_itemId == 0 && !Save())
            {
                return;
            }
            string path = CopyToItemFolder(Core.Instance.PicturePath, fileName);
            using AppDBContext context = new();
            // Checked before the new row is added; the picture row and the item's MainImagePath
            // are then written in one SaveChanges.
            bool first = !context.Pictures.Any(p => p.ItemId == _itemId);
            // New pictures are printed in the report until their box is cleared.
            context.Pictures.Add(new PictureEntity { CreateDate = DateTime.Now, ImagePath = path, ItemId = _itemId, Default = first, ReportPrint = true });
            if (first)
            {
                context.Items.First(i => i.Id == _itemId).MainImagePath = path;
            }
            context.SaveChanges();
            LoadPictures();
        }

        private void BtDefaultPicture_Click(object sender, EventArgs e)
        {
            if (_selectedPicture == null)
            {
                return;
            }
            using AppDBContext context = new();
            // All of the item's pictures are loaded so that exactly the selected one ends up with
            // Default set.
            foreach (PictureEntity picture in context.Pictures.Where(p => p.ItemId == _itemId).ToList())
            {
                picture.Default = picture.Id == _selectedPicture.Id;
            }
            // MainImagePath is kept equal to the default picture's path.
            context.Items.First(i => i.Id == _itemId).MainImagePath = _selectedPicture.ImagePath;
            context.SaveChanges();
            LoadPictures();
        }

        private void CeReportPrint_CheckedChanged(object sender, EventArgs e)
        {
            // This also stops the call that follows when the focus handler or LoadPictures sets
            // Checked, so only a changed value for a selected picture is written.
            if (_selectedPicture == null || _selectedPicture.ReportPrint == ceReportPrint.Checked)
            {
                return;
            }
            _selectedPicture.ReportPrint = ceReportPrint.Checked;
            using AppDBContext context = new();
            // The selected picture is a row from the reloaded list and no context tracks it;
            // Update attaches it and writes all its columns.
            context.Pictures.Update(_selectedPicture);
            context.SaveChanges();
        }

        private void BtRemovePicture_Click(object sender, EventArgs e)
        {
            if (_selectedPicture == null || XtraMessageBox.Show(this, "Opravdu odebrat vybraný obrázek?", "VelvaTra", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            using AppDBContext context = new();
            // Remove attaches the untracked row and marks it for deletion.
            context.Pictures.Remove(_selectedPicture);
            // A removed default passes to the first picture left; with none left the item has no main picture.
            if (_selectedPicture.Default)
            {
                // The removal is only pending until SaveChanges, so this query still finds the
                // removed row in the database and has to exclude its Id.
                PictureEntity next = context.Pictures.FirstOrDefault(p => p.ItemId == _itemId && p.Id != _selectedPicture.Id);
                if (next != null)
                {
                    next.Default = true;
                }
                context.Items.First(i => i.Id == _itemId).MainImagePath = next?.ImagePath;
            }
            context.SaveChanges();
            // The file is deleted only after its row is gone; File.Delete of a file that isn't
            // there does not throw.
            File.Delete(Path.Combine(Core.Instance.PicturePath, _selectedPicture.ImagePath));
            LoadPictures();
        }

        private void LoadAttachments()
        {
            using AppDBContext context = new();
            // Reloaded the same way as the pictures, showing each attachment's name and creation
            // date.
            gridAttachments.DataSource = context.Attachments.Where(a => a.ItemId == _itemId).ToList();
            gvAttachments.Columns.ForEach(c => c.Visible = c.FieldName is nameof(AttachmentEntity.Name) or nameof(AttachmentEntity.CreateDate));
            gvAttachments.Columns[nameof(AttachmentEntity.Name)].Caption = "Název";
            gvAttachments.Columns[nameof(AttachmentEntity.CreateDate)].Caption = "Datum vytvoření";
            // The selection is cleared, then focusing row 0 selects the first attachment through
            // GvAttachments_FocusedRowChanged.
            _selectedAttachment = null;
            gvAttachments.FocusedRowHandle = 0;
        }

        private void GvAttachments_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The as cast gives null for a handle with no row, and the remove button then does
            // nothing.
            _selectedAttachment = gvAttachments.GetRow(e.FocusedRowHandle) as AttachmentEntity;
        }

        private void BtAddAttachment_Click(object sender, EventArgs e)
        {
            using OpenFileDialog dialog = new();
            // The dialog has no filter, so any file can be attached.
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                AddAttachment(dialog.FileName);
            }
        }

        /// <summary>Copies the file into the item's attachment folder and stores it under its name.</summary>
        internal void AddAttachment(string fileName)
        {
            // Same rule as for pictures: a new item must be saved before anything is copied.
            if (_itemId == 0 && !Save())
            {
                return;
            }
            string path = CopyToItemFolder(Core.Instance.AttachmentPath, fileName);
            using AppDBContext context = new();
            // Name is the original file name; AttachmentPath is the copy's path relative to Core's
            // AttachmentPath.
            context.Attachments.Add(new AttachmentEntity { CreateDate = DateTime.Now, AttachmentPath = path, ItemId = _itemId, Name = Path.GetFileName(fileName) });
            context.SaveChanges();
            LoadAttachments();
        }

        private void BtRemoveAttachment_Click(object sender, EventArgs e)
        {
            if (_selectedAttachment == null || XtraMessageBox.Show(this, "Opravdu odebrat vybranou přílohu?", "VelvaTra", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            using AppDBContext context = new();
            // The row goes first, then the copied file, as for pictures.
            context.Attachments.Remove(_selectedAttachment);
            context.SaveChanges();
            File.Delete(Path.Combine(Core.Instance.AttachmentPath, _selectedAttachment.AttachmentPath));
            LoadAttachments();
        }
    }
}
