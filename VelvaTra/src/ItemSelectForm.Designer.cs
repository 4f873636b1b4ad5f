namespace VelvaTra
{
    partial class ItemSelectForm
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemSelectForm));
            btOK = new DevExpress.XtraEditors.SimpleButton();
            gridControl1 = new VelvaTra.Components.ComponentGridControl(components);
            gvItemSelect = new VelvaTra.Components.ComponentGridView(components);
            repositoryItemTextCategory = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextCount = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gvItemSelect).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextCategory).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextCount).BeginInit();
            SuspendLayout();
            // 
            // btOK
            // 
            btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btOK.Location = new System.Drawing.Point(766, 438);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(75, 23);
            btOK.TabIndex = 0;
            btOK.Text = "Vybrat";
            btOK.Click += btOK_Click;
            // 
            // gridControl1
            // 
            gridControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridControl1.AutomaticLayoutManagement = true;
            gridControl1.Editable = false;
            gridControl1.LayoutName = null;
            gridControl1.Location = new System.Drawing.Point(3, 2);
            gridControl1.MainView = gvItemSelect;
            gridControl1.Name = "gridControl1";
            gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemTextCategory, repositoryItemTextCount });
            gridControl1.ShowAutoFilterRow = true;
            gridControl1.Size = new System.Drawing.Size(847, 427);
            gridControl1.TabIndex = 1;
            gridControl1.TableName = "Item";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gvItemSelect });
            // 
            // gvItemSelect
            // 
            gvItemSelect.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            gvItemSelect.Appearance.FocusedCell.Options.UseBackColor = true;
            gvItemSelect.Appearance.FocusedRow.BackColor = System.Drawing.Color.RoyalBlue;
            gvItemSelect.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.RoyalBlue;
            gvItemSelect.Appearance.FocusedRow.ForeColor = System.Drawing.Color.White;
            gvItemSelect.Appearance.FocusedRow.Options.UseBackColor = true;
            gvItemSelect.Appearance.FocusedRow.Options.UseForeColor = true;
            gvItemSelect.Appearance.SelectedRow.BackColor = System.Drawing.Color.RoyalBlue;
            gvItemSelect.Appearance.SelectedRow.Options.UseBackColor = true;
            gvItemSelect.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            gvItemSelect.Appearance.VertLine.Options.UseBackColor = true;
            gvItemSelect.GridControl = gridControl1;
            gvItemSelect.Name = "gvItemSelect";
            gvItemSelect.OptionsBehavior.Editable = false;
            gvItemSelect.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvItemSelect.OptionsSelection.MultiSelect = true;
            gvItemSelect.OptionsView.ColumnAutoWidth = false;
            gvItemSelect.OptionsView.ShowAutoFilterRow = true;
            gvItemSelect.OptionsView.ShowGroupPanel = false;
            gvItemSelect.RowClick += gvItemSelect_RowClick;
            gvItemSelect.DoubleClick += gvItemSelect_DoubleClick;
            // 
            // repositoryItemTextCategory
            // 
            repositoryItemTextCategory.AutoHeight = false;
            repositoryItemTextCategory.Name = "repositoryItemTextCategory";
            // 
            // repositoryItemTextCount
            // 
            repositoryItemTextCount.AutoHeight = false;
            repositoryItemTextCount.Name = "repositoryItemTextCount";
            // 
            // ItemSelectForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(854, 470);
            Controls.Add(gridControl1);
            Controls.Add(btOK);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("ItemSelectForm.IconOptions.Icon");
            Name = "ItemSelectForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Vyberte položky";
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gvItemSelect).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextCategory).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextCount).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btOK;
        private VelvaTra.Components.ComponentGridControl gridControl1;
        private VelvaTra.Components.ComponentGridView gvItemSelect;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextCategory;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextCount;
    }
}
