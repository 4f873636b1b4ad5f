using DevExpress.XtraGrid.Views.Base;
using VelvaTra.Components;

namespace VelvaTra.Setting.ListSet
{
    partial class ListSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListSetting));
            barManager1 = new DevExpress.XtraBars.BarManager(components);
            bar1 = new DevExpress.XtraBars.Bar();
            barButtonItem_New = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            comboListList = new DevExpress.XtraEditors.ComboBoxEdit();
            gridControl1 = new ComponentGridControl(components);
            gvListList = new ComponentGridView(components);
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboListList.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvListList).BeginInit();
            SuspendLayout();
            // 
            // barManager1
            // 
            barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] { bar1 });
            barManager1.DockControls.Add(barDockControlTop);
            barManager1.DockControls.Add(barDockControlBottom);
            barManager1.DockControls.Add(barDockControlLeft);
            barManager1.DockControls.Add(barDockControlRight);
            barManager1.Form = this;
            barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { barButtonItem_New, barButtonItem3 });
            barManager1.MaxItemId = 3;
            // 
            // bar1
            // 
            bar1.BarName = "Tools";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] { new DevExpress.XtraBars.LinkPersistInfo(barButtonItem_New), new DevExpress.XtraBars.LinkPersistInfo(barButtonItem3) });
            bar1.OptionsBar.DrawBorder = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.Text = "Tools";
            // 
            // barButtonItem_New
            // 
            barButtonItem_New.Caption = "Nová hodnota";
            barButtonItem_New.Id = 0;
            barButtonItem_New.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_New.ImageOptions.SvgImage");
            barButtonItem_New.Name = "barButtonItem_New";
            barButtonItem_New.ItemClick += barButtonItem_New_ItemClick;
            // 
            // barButtonItem3
            // 
            barButtonItem3.Caption = "Odstranit";
            barButtonItem3.Id = 2;
            barButtonItem3.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem3.ImageOptions.SvgImage");
            barButtonItem3.Name = "barButtonItem3";
            barButtonItem3.ItemClick += barButtonItem3_ItemClick;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new System.Drawing.Point(0, 0);
            barDockControlTop.Manager = barManager1;
            barDockControlTop.Size = new System.Drawing.Size(710, 24);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new System.Drawing.Point(0, 456);
            barDockControlBottom.Manager = barManager1;
            barDockControlBottom.Size = new System.Drawing.Size(710, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new System.Drawing.Point(0, 24);
            barDockControlLeft.Manager = barManager1;
            barDockControlLeft.Size = new System.Drawing.Size(0, 432);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new System.Drawing.Point(710, 24);
            barDockControlRight.Manager = barManager1;
            barDockControlRight.Size = new System.Drawing.Size(0, 432);
            // 
            // comboListList
            // 
            comboListList.Location = new System.Drawing.Point(70, 32);
            comboListList.MenuManager = barManager1;
            comboListList.Name = "comboListList";
            comboListList.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboListList.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboListList.Size = new System.Drawing.Size(247, 20);
            comboListList.TabIndex = 5;
            comboListList.SelectedIndexChanged += comboListList_SelectedIndexChanged;
            // 
            // gridControl1
            // 
            gridControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl1.AutomaticLayoutManagement = true;
            gridControl1.Editable = false;
            gridControl1.LayoutName = "gvListList";
            gridControl1.Location = new System.Drawing.Point(5, 58);
            gridControl1.MainView = gvListList;
            gridControl1.MenuManager = barManager1;
            gridControl1.Name = "gridControl1";
            gridControl1.ShowAutoFilterRow = true;
            gridControl1.Size = new System.Drawing.Size(702, 395);
            gridControl1.TabIndex = 6;
            gridControl1.TableName = null;
            gridControl1.ViewCollection.AddRange(new BaseView[] { gvListList });
            // 
            // gvListList
            // 
            gvListList.Appearance.FocusedCell.BackColor = Color.Transparent;
            gvListList.Appearance.FocusedCell.Options.UseBackColor = true;
            gvListList.Appearance.FocusedRow.BackColor = Color.RoyalBlue;
            gvListList.Appearance.FocusedRow.BackColor2 = Color.RoyalBlue;
            gvListList.Appearance.FocusedRow.ForeColor = Color.White;
            gvListList.Appearance.FocusedRow.Options.UseBackColor = true;
            gvListList.Appearance.FocusedRow.Options.UseForeColor = true;
            gvListList.Appearance.SelectedRow.BackColor = Color.RoyalBlue;
            gvListList.Appearance.SelectedRow.Options.UseBackColor = true;
            gvListList.Appearance.VertLine.BackColor = Color.Transparent;
            gvListList.Appearance.VertLine.Options.UseBackColor = true;
            gvListList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2 });
            gvListList.GridControl = gridControl1;
            gvListList.Name = "gvListList";
            gvListList.OptionsBehavior.Editable = false;
            gvListList.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvListList.OptionsView.ColumnAutoWidth = false;
            gvListList.OptionsView.ShowAutoFilterRow = true;
            gvListList.OptionsView.ShowGroupPanel = false;
            gvListList.FocusedRowChanged += gvListList_FocusedRowChanged;
            gvListList.DoubleClick += gvListList_DoubleClick;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Hodnota";
            gridColumn1.FieldName = "Value";
            gridColumn1.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 293;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Pořadí";
            gridColumn2.FieldName = "Order";
            gridColumn2.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            gridColumn2.Name = "gridColumn2";
            gridColumn2.UnboundDataType = typeof(int);
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 52;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 35);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(43, 13);
            labelControl1.TabIndex = 7;
            labelControl1.Text = "Seznamy";
            // 
            // ListSetting
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(labelControl1);
            Controls.Add(gridControl1);
            Controls.Add(comboListList);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ListSetting";
            Size = new System.Drawing.Size(710, 456);
            ((System.ComponentModel.ISupportInitialize)barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboListList.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvListList).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_New;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private ComponentGridControl gridControl1;
        private ComponentGridView gvListList;
        private DevExpress.XtraEditors.ComboBoxEdit comboListList;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    }
}
