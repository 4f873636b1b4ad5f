using VelvaTra.Setting;

namespace VelvaTra.Setting.ListSet
{
    partial class ListItemForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListItemForm));
            btOK = new DevExpress.XtraEditors.SimpleButton();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel1 = new TableLayoutPanel();
            componentLabel1 = new Components.ComponentLabel();
            spinOrder = new DevExpress.XtraEditors.SpinEdit();
            teValue = new DevExpress.XtraEditors.TextEdit();
            componentLabel2 = new Components.ComponentLabel();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)spinOrder.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teValue.Properties).BeginInit();
            SuspendLayout();
            // 
            // btOK
            // 
            btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btOK.Location = new System.Drawing.Point(343, 117);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(75, 23);
            btOK.TabIndex = 0;
            btOK.Text = "OK";
            btOK.Click += btOK_Click;
            // 
            // groupControl1
            // 
            groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupControl1.CaptionLocation = DevExpress.Utils.Locations.Top;
            groupControl1.Controls.Add(tableLayoutPanel1);
            groupControl1.Location = new System.Drawing.Point(6, 2);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(423, 108);
            groupControl1.TabIndex = 1;
            groupControl1.Text = "LIST";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 132F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(componentLabel1, 0, 0);
            tableLayoutPanel1.Controls.Add(spinOrder, 0, 3);
            tableLayoutPanel1.Controls.Add(teValue, 0, 1);
            tableLayoutPanel1.Controls.Add(componentLabel2, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(24, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(397, 105);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // componentLabel1
            // 
            componentLabel1.Field = "Value";
            componentLabel1.Location = new System.Drawing.Point(3, 3);
            componentLabel1.Margin = new Padding(3, 3, 3, 0);
            componentLabel1.Name = "componentLabel1";
            componentLabel1.Size = new System.Drawing.Size(26, 13);
            componentLabel1.TabIndex = 0;
            componentLabel1.Table = "ListFieldValue";
            componentLabel1.Text = "Value";
            // 
            // spinOrder
            // 
            spinOrder.Dock = DockStyle.Fill;
            spinOrder.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinOrder.Location = new System.Drawing.Point(3, 61);
            spinOrder.Name = "spinOrder";
            spinOrder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinOrder.Size = new System.Drawing.Size(126, 20);
            spinOrder.TabIndex = 3;
            // 
            // teValue
            // 
            tableLayoutPanel1.SetColumnSpan(teValue, 2);
            teValue.Dock = DockStyle.Fill;
            teValue.Location = new System.Drawing.Point(3, 19);
            teValue.Name = "teValue";
            teValue.Size = new System.Drawing.Size(391, 20);
            teValue.TabIndex = 1;
            // 
            // componentLabel2
            // 
            componentLabel2.Field = "Order";
            componentLabel2.Location = new System.Drawing.Point(3, 45);
            componentLabel2.Margin = new Padding(3, 3, 3, 0);
            componentLabel2.Name = "componentLabel2";
            componentLabel2.Size = new System.Drawing.Size(28, 13);
            componentLabel2.TabIndex = 2;
            componentLabel2.Table = "ListFieldValue";
            componentLabel2.Text = "Order";
            // 
            // ListItemForm
            // 
            AcceptButton = btOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(430, 151);
            Controls.Add(groupControl1);
            Controls.Add(btOK);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("ListItemForm.IconOptions.Icon");
            Margin = new Padding(48, 22, 48, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ListItemForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Hodnota seznamu";
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)spinOrder.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teValue.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit teValue;
        private Components.ComponentLabel componentLabel1;
        private DevExpress.XtraEditors.SpinEdit spinOrder;
        private Components.ComponentLabel componentLabel2;
        private TableLayoutPanel tableLayoutPanel1;
    }
}
