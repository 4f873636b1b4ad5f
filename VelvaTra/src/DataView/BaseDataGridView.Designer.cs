namespace VelvaTra.DataView
{
    partial class BaseDataGridView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseDataGridView));
            this.baseDataSpliter = new DevExpress.XtraEditors.SplitContainerControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.gridControl1 = new VelvaTra.Components.ComponentGridControl(this.components);
            this.gvBaseDataView = new VelvaTra.Components.ComponentGridView(this.components);
            this.repositoryItemTextCategory = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextCount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemTextEditAcquisition = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barButtonNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemUserState = new DevExpress.XtraBars.BarSubItem();
            this.barButtonDeleteState = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Copy = new DevExpress.XtraBars.BarButtonItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.baseDataSpliter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDataSpliter.Panel1)).BeginInit();
            this.baseDataSpliter.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baseDataSpliter.Panel2)).BeginInit();
            this.baseDataSpliter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBaseDataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditAcquisition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // baseDataSpliter
            // 
            this.baseDataSpliter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseDataSpliter.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.baseDataSpliter.Location = new System.Drawing.Point(0, 0);
            this.baseDataSpliter.Name = "baseDataSpliter";
            this.baseDataSpliter.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.baseDataSpliter.Panel1.Text = "Panel1";
            this.baseDataSpliter.Panel2.Text = "Panel2";
            this.baseDataSpliter.Size = new System.Drawing.Size(882, 542);
            this.baseDataSpliter.SplitterPosition = 332;
            this.baseDataSpliter.TabIndex = 0;
            this.baseDataSpliter.SplitterPositionChanged += new System.EventHandler(this.BaseDataSpliter_SplitterPositionChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.5F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.5F));
            this.tableLayoutPanel1.Controls.Add(this.groupControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.gridControl1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(540, 542);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl1.Appearance.Options.UseBackColor = true;
            this.groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl1.CaptionLocation = DevExpress.Utils.Locations.Left;
            this.tableLayoutPanel1.SetColumnSpan(this.groupControl1, 2);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.labelControl1);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(534, 34);
            this.groupControl1.TabIndex = 1;
            this.groupControl1.Text = "groupControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.FontSizeDelta = 2;
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(141, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(10, 17);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "--";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(6, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(119, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Nacházíte se ve skupině:";
            // 
            // gridControl1
            // 
            this.gridControl1.AutomaticLayoutManagement = true;
            this.tableLayoutPanel1.SetColumnSpan(this.gridControl1, 2);
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Editable = false;
            this.gridControl1.LayoutName = "gvBase";
            this.gridControl1.Location = new System.Drawing.Point(3, 43);
            this.gridControl1.MainView = this.gvBaseDataView;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextCategory,
            this.repositoryItemTextCount,
            this.repositoryItemTextEditAcquisition});
            this.gridControl1.ShowAutoFilterRow = true;
            this.gridControl1.Size = new System.Drawing.Size(534, 496);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.TableName = "Item";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvBaseDataView});
            // 
            // gvBaseDataView
            // 
            this.gvBaseDataView.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.gvBaseDataView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gvBaseDataView.Appearance.FocusedRow.BackColor = System.Drawing.Color.RoyalBlue;
            this.gvBaseDataView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.RoyalBlue;
            this.gvBaseDataView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            this.gvBaseDataView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvBaseDataView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvBaseDataView.Appearance.SelectedRow.BackColor = System.Drawing.Color.RoyalBlue;
            this.gvBaseDataView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvBaseDataView.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.gvBaseDataView.Appearance.VertLine.Options.UseBackColor = true;
            this.gvBaseDataView.GridControl = this.gridControl1;
            this.gvBaseDataView.Name = "gvBaseDataView";
            this.gvBaseDataView.OptionsBehavior.Editable = false;
            this.gvBaseDataView.OptionsLayout.LayoutVersion = "2";
            this.gvBaseDataView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvBaseDataView.OptionsSelection.MultiSelect = true;
            this.gvBaseDataView.OptionsView.ColumnAutoWidth = false;
            this.gvBaseDataView.OptionsView.ShowAutoFilterRow = true;
            this.gvBaseDataView.OptionsView.ShowGroupPanel = false;
            this.gvBaseDataView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.GvBaseDataView_RowClick);
            this.gvBaseDataView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.GvBaseDataView_RowStyle);
            this.gvBaseDataView.ColumnWidthChanged += new DevExpress.XtraGrid.Views.Base.ColumnEventHandler(this.GvBaseDataView_ColumnWidthChanged);
            this.gvBaseDataView.ColumnPositionChanged += new System.EventHandler(this.GvBaseDataView_ColumnPositionChanged);
            this.gvBaseDataView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GvBaseDataView_FocusedRowChanged);
            this.gvBaseDataView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GvBaseDataView_KeyDown);
            this.gvBaseDataView.DoubleClick += new System.EventHandler(this.GvBaseDataView_DoubleClick);
            // 
            // repositoryItemTextCategory
            // 
            this.repositoryItemTextCategory.Appearance.Options.UseTextOptions = true;
            this.repositoryItemTextCategory.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.repositoryItemTextCategory.AutoHeight = false;
            this.repositoryItemTextCategory.Name = "repositoryItemTextCategory";
            // 
            // repositoryItemTextCount
            // 
            this.repositoryItemTextCount.AutoHeight = false;
            this.repositoryItemTextCount.Name = "repositoryItemTextCount";
            // 
            // repositoryItemTextEditAcquisition
            // 
            this.repositoryItemTextEditAcquisition.AutoHeight = false;
            this.repositoryItemTextEditAcquisition.Name = "repositoryItemTextEditAcquisition";
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonEdit),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonPrint),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemUserState),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Copy)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // barButtonNew
            // 
            this.barButtonNew.Caption = "Nový předmět";
            this.barButtonNew.Id = 0;
            this.barButtonNew.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonNew.ImageOptions.SvgImage")));
            this.barButtonNew.Name = "barButtonNew";
            // 
            // barButtonEdit
            // 
            this.barButtonEdit.Caption = "Upravit";
            this.barButtonEdit.Id = 1;
            this.barButtonEdit.Name = "barButtonEdit";
            // 
            // barButtonDelete
            // 
            this.barButtonDelete.Caption = "Odstranit";
            this.barButtonDelete.Id = 2;
            this.barButtonDelete.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonDelete.ImageOptions.SvgImage")));
            this.barButtonDelete.Name = "barButtonDelete";
            // 
            // barButtonPrint
            // 
            this.barButtonPrint.Caption = "Tisk";
            this.barButtonPrint.Id = 3;
            this.barButtonPrint.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonPrint.ImageOptions.SvgImage")));
            this.barButtonPrint.Name = "barButtonPrint";
            // 
            // barSubItemUserState
            // 
            this.barSubItemUserState.Caption = "Stavy";
            this.barSubItemUserState.Id = 5;
            this.barSubItemUserState.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeleteState)});
            this.barSubItemUserState.Name = "barSubItemUserState";
            // 
            // barButtonDeleteState
            // 
            this.barButtonDeleteState.Caption = "Vymazat stav";
            this.barButtonDeleteState.Id = 6;
            this.barButtonDeleteState.Name = "barButtonDeleteState";
            // 
            // barButtonItem_Copy
            // 
            this.barButtonItem_Copy.Caption = "Kopírovat";
            this.barButtonItem_Copy.Id = 7;
            this.barButtonItem_Copy.Name = "barButtonItem_Copy";
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonNew,
            this.barButtonEdit,
            this.barButtonDelete,
            this.barButtonPrint,
            this.barButtonItem1,
            this.barSubItemUserState,
            this.barButtonDeleteState,
            this.barButtonItem_Copy});
            this.barManager1.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(882, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 542);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(882, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 542);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(882, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 542);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 4;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // BaseDataGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.baseDataSpliter);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "BaseDataGridView";
            this.Size = new System.Drawing.Size(882, 542);
            ((System.ComponentModel.ISupportInitialize)(this.baseDataSpliter.Panel1)).EndInit();
            this.baseDataSpliter.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.baseDataSpliter.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.baseDataSpliter)).EndInit();
            this.baseDataSpliter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvBaseDataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditAcquisition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SplitContainerControl baseDataSpliter;
        private VelvaTra.Components.ComponentGridControl gridControl1;
        internal VelvaTra.Components.ComponentGridView gvBaseDataView;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonNew;
        private DevExpress.XtraBars.BarButtonItem barButtonEdit;
        private DevExpress.XtraBars.BarButtonItem barButtonDelete;
        private DevExpress.XtraBars.BarButtonItem barButtonPrint;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem barSubItemUserState;
        private DevExpress.XtraBars.BarButtonItem barButtonDeleteState;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextCategory;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextCount;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Copy;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditAcquisition;
    }
}
