// Stand-in for the DevExpress tree list (a TreeView built from the data source's key and parent
// fields) and wizard (a panel that shows one page at a time with Back, Next/Finish and Close
// buttons). Written from this program's calls; styling members are plain properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// Setting TreeList.DataSource rebuilds every node. RefreshDataSource indexes records by key,
    /// hangs each under the node of its parent key and prunes by the filter box text. It then
    /// reselects the node whose key was focused before, or else the first root, while OnAfterSelect
    /// tracks the focused node and raises FocusedNodeChanged. WizardControl keeps one index into
    /// Pages: adding the first page selects it, SelectedPageIndex shows only that page, and Next on
    /// the last page finishes and closes the hosting form.
    /// </summary>
    public class TreeListNode : TreeNode
    {
        public object DataRecord { get; internal set; }
        public int Id { get; internal set; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
    }
}

namespace DevExpress.XtraTreeList
{
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowColumns { get; set; } = true;
    }

    /// <summary>
    /// Nodes made from the data source's records: KeyFieldName is a record's key, ParentFieldName
    /// its parent's key (a record whose parent is not in the data is a root), the text the values
    /// of the visible columns and the image ImageIndexFieldName. The auto filter row is a box above
    /// the tree: it shows the nodes whose text holds its text, with their parents.
    /// </summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private object _dataSource;
        private object _selectImageList;
        private TreeListNode _focused;
        private readonly TextBox _filterBox = new TextBox { Name = "treeFilter", Dock = DockStyle.Top, BackColor = Color.LightYellow };

        public TreeList()
        {
            HideSelection = false;
            _filterBox.TextChanged += (s, e) => { RefreshDataSource(); ExpandAll(); };
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Added after the tree, the box is docked first, so it stands above the tree.
            if (OptionsView.ShowAutoFilterRow && Parent != null && _filterBox.Parent == null)
            {
                Parent.Controls.Add(_filterBox);
            }
        }

        /// <summary>Removes the nodes whose text does not hold the filter text and that hold no node that does.</summary>
        private void Prune(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes.Cast<TreeNode>().ToList())
            {
                Prune(node.Nodes);
                if (node.Nodes.Count == 0 && node.Text.IndexOf(_filterBox.Text, StringComparison.CurrentCultureIgnoreCase) < 0)
                {
                    node.Remove();
                }
            }
        }

        public List<TreeListColumn> Columns { get; } = new List<TreeListColumn>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public string ImageIndexFieldName { get; set; }
        public object MenuManager { get; set; }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public object SelectImageList
        {
            get => _selectImageList;
            set
            {
                _selectImageList = value;
                if (value is ICollection images && ImageList == null)
                {
                    // The art is blank, so the list holds one empty image per entry.
                    ImageList list = new ImageList { ImageSize = new Size(16, 16) };
                    Bitmap blank = new Bitmap(16, 16);
                    for (int i = 0; i < images.Count; i++)
                    {
                        list.Images.Add(blank);
                    }
                    ImageList = list;
                }
            }
        }

        public object DataSource
        {
            get => _dataSource;
            set { _dataSource = value; RefreshDataSource(); }
        }

        private static object ValueOf(object record, string fieldName)
            => fieldName == null ? null : record?.GetType().GetProperty(fieldName)?.GetValue(record);

        public void RefreshDataSource()
        {
            List<object> records = _dataSource is IEnumerable list ? list.Cast<object>().ToList() : new List<object>();
            object focusedKey = _focused == null ? null : ValueOf(_focused.DataRecord, KeyFieldName);
            BeginUpdate();
            Nodes.Clear();
            _focused = null;
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            foreach (object record in records)
            {
                TreeListNode node = new TreeListNode { DataRecord = record, Text = TextOf(record) };
                object image = ValueOf(record, ImageIndexFieldName);
                if (image is int index)
                {
                    node.ImageIndex = index;
                    node.SelectedImageIndex = index;
                }
                object key = ValueOf(record, KeyFieldName);
                if (key != null)
                {
                    byKey[key] = node;
                }
            }
            int id = 0;
            foreach (TreeListNode node in byKey.Values.Concat(records.Where(r => ValueOf(r, KeyFieldName) == null).Select(r => new TreeListNode { DataRecord = r, Text = TextOf(r) })))
            {
                // Ids count over keyed records first and keyless ones after, and a duplicate key
                // keeps only its later record, so an Id can differ from the record's index in the
                // data source, which DevExpress uses as a bound node's Id.
                node.Id = id++;
                object parentKey = ValueOf(node.DataRecord, ParentFieldName);
                if (parentKey != null && byKey.TryGetValue(parentKey, out TreeListNode parent) && parent != node)
                {
                    parent.Nodes.Add(node);
                }
                else
                {
                    Nodes.Add(node);
                }
            }
            if (_filterBox.Text != "")
            {
                Prune(Nodes);
            }
            EndUpdate();
            if (focusedKey != null && byKey.TryGetValue(focusedKey, out TreeListNode again) && again.TreeView == this)
            {
                SelectedNode = again;
            }
            else if (Nodes.Count > 0)
            {
                SelectedNode = Nodes[0];
            }
        }

        private string TextOf(object record)
        {
            IEnumerable<TreeListColumn> columns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
            return string.Join("  ", columns.Select(c => Convert.ToString(ValueOf(record, c.FieldName))));
        }

        public TreeListNode FocusedNode
        {
            get => _focused;
            set => SelectedNode = value;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            TreeListNode old = _focused;
            _focused = e.Node as TreeListNode;
            if (old != _focused)
            {
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, _focused));
            }
        }

        public object GetDataRecordByNode(TreeListNode node) => node?.DataRecord;

        public IEnumerable<TreeListNode> AllNodes()
        {
            Stack<TreeNode> stack = new Stack<TreeNode>(Nodes.Cast<TreeNode>().Reverse());
            while (stack.Count > 0)
            {
                TreeNode node = stack.Pop();
                yield return (TreeListNode)node;
                foreach (TreeNode child in node.Nodes.Cast<TreeNode>().Reverse())
                {
                    stack.Push(child);
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }

    public class BaseWizardPage : Panel
    {
        public BaseWizardPage() { Dock = DockStyle.Fill; Visible = false; }
        public string DescriptionText { get; set; }
        public override string Text { get; set; }
    }

    public class WizardPage : BaseWizardPage
    {
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        public string IntroductionText { get; set; }
        public string ProceedText { get; set; }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        public string FinishText { get; set; }
        public string ProceedText { get; set; }
    }

    public class WizardPageCollection : List<BaseWizardPage>
    {
        internal WizardControl Owner;

        public new void AddRange(IEnumerable<BaseWizardPage> pages)
        {
            foreach (BaseWizardPage page in pages)
            {
                Add(page);
                Owner.AddPage(page);
            }
        }
    }

    /// <summary>Shows one page at a time; Back and Next move, Finish and Close close the form.</summary>
    public class WizardControl : Panel, ISupportInitialize
    {
        private readonly Panel _pagePanel = new Panel { Dock = DockStyle.Fill };
        private readonly Label _title = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold), Padding = new Padding(8) };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
        private readonly Button _cancel = new Button { Name = "btCancel", AutoSize = true };
        private readonly Button _next = new Button { Name = "btNext", AutoSize = true };
        private readonly Button _back = new Button { Name = "btBack", AutoSize = true };
        private readonly Button _help = new Button { Name = "btHelp", AutoSize = true, Visible = false };
        private int _index = -1;

        public WizardControl()
        {
            Pages = new WizardPageCollection { Owner = this };
            _buttons.Controls.AddRange(new Control[] { _cancel, _next, _back, _help });
            Controls.Add(_pagePanel);
            Controls.Add(_title);
            Controls.Add(_buttons);
            _back.Click += (s, e) => SelectedPageIndex = _index - 1;
            _next.Click += (s, e) =>
            {
                if (_index >= Pages.Count - 1)
                {
                    // A handler's Cancel is never read here, so the form closes even when it is
                    // set, unlike DevExpress, where setting it keeps the wizard open.
                    FinishClick?.Invoke(this, new CancelEventArgs());
                    CloseForm(DialogResult.OK);
                }
                else
                {
                    SelectedPageIndex = _index + 1;
                }
            };
            _cancel.Click += (s, e) =>
            {
                // As with Finish, a Cancel set by a handler does not stop the close here.
                CancelClick?.Invoke(this, new CancelEventArgs());
                CloseForm(DialogResult.Cancel);
            };
            CancelText = "Cancel";
            NextText = "Next >";
            PreviousText = "< Back";
            FinishText = "Finish";
        }

        public WizardPageCollection Pages { get; }
        public WizardStyle WizardStyle { get; set; }
        public string CancelText { get => _cancel.Text; set => _cancel.Text = value; }
        public string PreviousText { get => _back.Text; set => _back.Text = value; }
        public string HelpText { get => _help.Text; set => _help.Text = value; }
        public string NextText { get; set; }
        public string FinishText { get; set; }
        public Image Image { get; set; }
        public override string Text { get; set; }

        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event EventHandler SelectedPageChanged;

        /// <summary>
        /// A modal form ends with the result (Mono ignores Close on a modal form that it does not
        /// see as the active one, as when no window manager activates it); another form closes.
        /// </summary>
        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form != null && form.Modal)
            {
                form.DialogResult = result;
            }
            else
            {
                form?.Close();
            }
        }

        internal void AddPage(BaseWizardPage page)
        {
            _pagePanel.Controls.Add(page);
            if (_index < 0)
            {
                SelectedPageIndex = 0;
            }
        }

        public BaseWizardPage SelectedPage
        {
            get => _index >= 0 && _index < Pages.Count ? Pages[_index] : null;
            set => SelectedPageIndex = Pages.IndexOf(value);
        }

        public int SelectedPageIndex
        {
            get => _index;
            set
            {
                if (value < 0 || value >= Pages.Count)
                {
                    return;
                }
                _index = value;
                for (int i = 0; i < Pages.Count; i++)
                {
                    Pages[i].Visible = i == value;
                }
                _title.Text = Pages[value].Text;
                _back.Enabled = value > 0;
                _next.Text = value == Pages.Count - 1 ? FinishText : NextText;
                SelectedPageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public void BeginInit() { }
        public void EndInit() { SelectedPageIndex = Math.Max(0, _index); }
    }
}
