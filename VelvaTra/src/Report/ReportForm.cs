/*
 * Lists the saved report layouts of one report group and lets the user preview, design or delete
 * them. Initialize must run before any button is used, because it sets the group and the items to
 * print that the later actions read. Each action opens its own short-lived AppDBContext and then
 * reloads the grid.
 */
using DevExpress.XtraEditors;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;
using VelvaTra.Report.ReportLayout;

namespace VelvaTra.Report
{
    /// <summary>The reports of a group: preview one with the items, design a new one, delete one.</summary>
    public class ReportForm : BaseForm
    {
        /// <summary>
        /// Set by Initialize; its enum name is the value compared with each report's Group column.
        /// </summary>
        private ReportGroupEnum _group;
        private List<ItemEntity> _items;

        private System.ComponentModel.IContainer components;
        private ComponentGridControl gridReports;
        private ComponentGridView gvReports;
        private PanelControl panelButtons;
        private SimpleButton btPreview;
        private SimpleButton btNew;
        private SimpleButton btDelete;

        public ReportForm()
        {
            InitializeComponent();
        }

        /// <summary>Lists the group's reports; null items = the items selected in the grid.</summary>
        internal void Initialize(ReportGroupEnum group, List<ItemEntity> items)
        {
            _group = group;
            // When no items are passed, the main data grid's current selection is used.
            _items = items ?? Core.Instance.BaseDataGridView.GetSelectedItems();
            LoadReports();
        }

        private void LoadReports()
        {
            using AppDBContext context = new();
            // The enum is turned into its name before the query, so the filter compares strings
            // with the stored Group value.
            string group = _group.ToString();
            gridReports.DataSource = context.Reports.Where(r => r.Group == group).ToList();
            // Layout holds the raw layout bytes and Group is the same on every row, so neither
            // column is shown.
            gvReports.Columns["Layout"].Visible = false;
            gvReports.Columns["Group"].Visible = false;
            gvReports.Columns["Name"].Caption = "Název";
            gvReports.Columns["CreateDate"].Caption = "Vytvořeno";
        }

        private ReportEntity SelectedReport()
        {
            // GetFocusedRow gives null when no row is focused; the user is told here, so callers
            // only return on null.
            ReportEntity report = gvReports.GetFocusedRow() as ReportEntity;
            if (report == null)
            {
                XtraMessageBox.Show(this, "Není vybrána žádná sestava.", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return report;
        }

        private void btPreview_Click(object sender, EventArgs e)
        {
            ReportEntity reportEntity = SelectedReport();
            if (reportEntity == null)
            {
                return;
            }
            MINIReport report = new();
            using MemoryStream stream = new(reportEntity.Layout);
            report.LoadLayout(stream);
            // The data is a list of ItemReportData, the same row type the designer receives in
            // btNew_Click, so the field bindings of a saved layout match it.
            report.DataSource = new DataReportPreparer().PrepareData(_items);
            report.ShowPreview();
        }

        private void btNew_Click(object sender, EventArgs e)
        {
            MINIReport report = new() { GroupName = _group.ToString() };
            if (report.ShowDesignerDialog(typeof(ItemReportData)) != DialogResult.OK)
            {
                return;
            }
            using (NameForm form = new())
            {
                form._xReport = report;
                form.ShowDialog(this);
            }
            LoadReports();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            ReportEntity report = SelectedReport();
            if (report == null || XtraMessageBox.Show(this, $"Opravdu odstranit sestavu {report.Name}?", "VelvaTra", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            using (AppDBContext context = new())
            {
                // The report is a grid row read by an earlier context; Remove attaches it to this
                // context as deleted, so SaveChanges deletes it by its key.
                context.Reports.Remove(report);
                context.SaveChanges();
            }
            LoadReports();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gridReports = new ComponentGridControl(components);
            gvReports = new ComponentGridView(components);
            panelButtons = new PanelControl();
            btPreview = new SimpleButton();
            btNew = new SimpleButton();
            btDelete = new SimpleButton();
            SuspendLayout();
            // 
            // gridReports
            // 
            gridReports.Dock = DockStyle.Fill;
            gridReports.Editable = false;
            gridReports.MainView = gvReports;
            gridReports.Name = "gridReports";
            gridReports.ViewCollection.Add(gvReports);
            gvReports.GridControl = gridReports;
            gvReports.Name = "gvReports";
            // 
            // panelButtons
            // 
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(500, 40);
            panelButtons.Controls.Add(btPreview);
            panelButtons.Controls.Add(btNew);
            panelButtons.Controls.Add(btDelete);
            // 
            // btPreview
            // 
            btPreview.Location = new Point(8, 8);
            btPreview.Name = "btPreview";
            btPreview.Size = new Size(100, 23);
            btPreview.Text = "Náhled";
            btPreview.Click += btPreview_Click;
            // 
            // btNew
            // 
            btNew.Location = new Point(116, 8);
            btNew.Name = "btNew";
            btNew.Size = new Size(100, 23);
            btNew.Text = "Nová sestava";
            btNew.Click += btNew_Click;
            // 
            // btDelete
            // 
            btDelete.Location = new Point(224, 8);
            btDelete.Name = "btDelete";
            btDelete.Size = new Size(100, 23);
            btDelete.Text = "Odstranit";
            btDelete.Click += btDelete_Click;
            // 
            // ReportForm
            // 
            ClientSize = new Size(500, 350);
            Controls.Add(gridReports);
            Controls.Add(panelButtons);
            Name = "ReportForm";
            Text = "Tisk";
            ResumeLayout(false);
        }
    }
}
