/*
 * Lists the States table in a read-only grid and lets the user add, edit or delete a state. Every
 * change goes through a short-lived AppDBContext and then drops that state's entry from
 * Core.Instance.StateColor. After that the whole list is reloaded from the database, so the grid
 * never holds entities tracked by a live context.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using VelvaTra.Components;
using VelvaTra.Data;
using VelvaTra.Data.Entity;

namespace VelvaTra.Setting.Settings
{
    /// <summary>
    /// The states an item can be given: new, edit (also by a double click) and delete. The grid's
    /// Stavy menu reads them when it is built, so changes show there from the next start.
    /// </summary>
    internal class StateSetting : BaseSettingControl
    {
        private PanelControl panelButtons;
        private SimpleButton btNewState;
        private SimpleButton btEditState;
        private SimpleButton btDeleteState;
        private ComponentGridControl gridStates;
        private ComponentGridView gvStates;
        private GridColumn colName;
        private GridColumn colDescription;
        private GridColumn colColor;

        internal StateSetting()
        {
            InitializeComponent();
            LoadStates();
        }

        private void LoadStates()
        {
            gridStates.DataSource = null;
            using AppDBContext context = new();
            // ToList runs the query before the context is disposed at the end of the method, so
            // the grid gets plain detached objects.
            gridStates.DataSource = context.States.ToList();
        }

        private void btNewState_Click(object sender, EventArgs e)
        {
            ShowStateForm(0);
        }

        private void btEditState_Click(object sender, EventArgs e)
        {
            // When no row is focused the pattern fails and no form opens.
            if (gvStates.GetFocusedRow() is StateEntity state)
            {
                ShowStateForm(state.Id);
            }
        }

        private void btDeleteState_Click(object sender, EventArgs e)
        {
            if (gvStates.GetFocusedRow() is not StateEntity state)
            {
                return;
            }
            if (XtraMessageBox.Show(this, $"Opravdu odstranit stav {state.Name}?", "VelvaTra", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            using (AppDBContext context = new())
            {
                // The grid's object came from a disposed context, so the row is fetched again by
                // Id in this one; First throws if the row is already gone.
                context.States.Remove(context.States.First(s => s.Id == state.Id));
                context.SaveChanges();
            }
            Core.Instance.StateColor.Remove(state.Id);
            LoadStates();
        }

        private void ShowStateForm(int stateId)
        {
            using (StateForm form = new(stateId))
            {
                form.ShowDialog(this);
            }
            // The grid of items reads the colour again instead of the one it keeps.
            Core.Instance.StateColor.Remove(stateId);
            // Runs whatever the dialog returned, so a cancelled edit also reloads the list.
            LoadStates();
        }

        private void InitializeComponent()
        {
            panelButtons = new PanelControl();
            btNewState = new SimpleButton();
            btEditState = new SimpleButton();
            btDeleteState = new SimpleButton();
            gridStates = new ComponentGridControl();
            gvStates = new ComponentGridView();
            colName = new GridColumn();
            colDescription = new GridColumn();
            colColor = new GridColumn();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // panelButtons
            // 
            panelButtons.Controls.Add(btNewState);
            panelButtons.Controls.Add(btEditState);
            panelButtons.Controls.Add(btDeleteState);
            panelButtons.Dock = DockStyle.Top;
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(600, 34);
            // 
            // btNewState
            // 
            btNewState.Location = new Point(5, 5);
            btNewState.Name = "btNewState";
            btNewState.Size = new Size(90, 24);
            btNewState.Text = "Nový";
            btNewState.Click += btNewState_Click;
            // 
            // btEditState
            // 
            btEditState.Location = new Point(100, 5);
            btEditState.Name = "btEditState";
            btEditState.Size = new Size(90, 24);
            btEditState.Text = "Upravit";
            btEditState.Click += btEditState_Click;
            // 
            // btDeleteState
            // 
            btDeleteState.Location = new Point(195, 5);
            btDeleteState.Name = "btDeleteState";
            btDeleteState.Size = new Size(90, 24);
            btDeleteState.Text = "Odstranit";
            btDeleteState.Click += btDeleteState_Click;
            // 
            // gridStates
            // 
            gridStates.Dock = DockStyle.Fill;
            gridStates.Editable = false;
            gridStates.MainView = gvStates;
            gridStates.Name = "gridStates";
            // 
            // gvStates
            // 
            gvStates.Columns.AddRange(new GridColumn[] { colName, colDescription, colColor });
            gvStates.Name = "gvStates";
            gvStates.DoubleClick += btEditState_Click;
            // 
            // colName
            // 
            colName.Caption = "Název";
            colName.FieldName = "Name";
            colName.Name = "colName";
            colName.VisibleIndex = 0;
            colName.Width = 200;
            // 
            // colDescription
            // 
            colDescription.Caption = "Popis";
            colDescription.FieldName = "Description";
            colDescription.Name = "colDescription";
            colDescription.VisibleIndex = 1;
            colDescription.Width = 300;
            // 
            // colColor
            // 
            colColor.Caption = "Barva";
            colColor.FieldName = "Color";
            colColor.Name = "colColor";
            colColor.VisibleIndex = 2;
            colColor.Width = 80;
            // 
            // StateSetting
            // 
            Controls.Add(gridStates);
            Controls.Add(panelButtons);
            Name = "StateSetting";
            Size = new Size(600, 450);
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
