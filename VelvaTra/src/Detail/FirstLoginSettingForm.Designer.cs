namespace VelvaTra.Detail
{
    partial class FirstLoginSettingForm
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirstLoginSettingForm));
            btOK = new DevExpress.XtraEditors.SimpleButton();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            teLogin = new DevExpress.XtraEditors.TextEdit();
            tePass = new DevExpress.XtraEditors.TextEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            btShowPassword = new DevExpress.XtraEditors.SimpleButton();
            svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)teLogin.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tePass.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).BeginInit();
            SuspendLayout();
            // 
            // btOK
            // 
            btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btOK.Location = new System.Drawing.Point(280, 189);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(75, 23);
            btOK.TabIndex = 1;
            btOK.Text = "OK";
            btOK.Click += btOK_Click;
            // 
            // groupControl1
            // 
            groupControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            groupControl1.AutoSize = true;
            groupControl1.CaptionLocation = DevExpress.Utils.Locations.Left;
            groupControl1.Controls.Add(tableLayoutPanel1);
            groupControl1.Location = new System.Drawing.Point(5, 78);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(358, 105);
            groupControl1.TabIndex = 2;
            groupControl1.Text = "LOGIN";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(teLogin, 0, 1);
            tableLayoutPanel1.Controls.Add(tePass, 0, 3);
            tableLayoutPanel1.Controls.Add(labelControl1, 0, 0);
            tableLayoutPanel1.Controls.Add(labelControl2, 0, 2);
            tableLayoutPanel1.Controls.Add(btShowPassword, 1, 3);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(24, 1);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 5;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Size = new System.Drawing.Size(332, 102);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // teLogin
            // 
            tableLayoutPanel1.SetColumnSpan(teLogin, 2);
            teLogin.Dock = System.Windows.Forms.DockStyle.Fill;
            teLogin.Location = new System.Drawing.Point(3, 22);
            teLogin.Name = "teLogin";
            teLogin.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            teLogin.Size = new System.Drawing.Size(326, 20);
            teLogin.TabIndex = 2;
            // 
            // tePass
            // 
            tePass.Dock = System.Windows.Forms.DockStyle.Fill;
            tePass.Location = new System.Drawing.Point(3, 67);
            tePass.Name = "tePass";
            tePass.Properties.PasswordChar = '*';
            tePass.Size = new System.Drawing.Size(276, 20);
            tePass.TabIndex = 3;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(3, 3);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(25, 13);
            labelControl1.TabIndex = 4;
            labelControl1.Text = "Login";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(3, 48);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(26, 13);
            labelControl2.TabIndex = 5;
            labelControl2.Text = "Heslo";
            // 
            // btShowPassword
            // 
            btShowPassword.Dock = System.Windows.Forms.DockStyle.Fill;
            btShowPassword.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            btShowPassword.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btShowPassword.ImageOptions.SvgImage");
            btShowPassword.ImageOptions.SvgImageSize = new System.Drawing.Size(22, 22);
            btShowPassword.Location = new System.Drawing.Point(285, 67);
            btShowPassword.Name = "btShowPassword";
            btShowPassword.Size = new System.Drawing.Size(44, 23);
            btShowPassword.TabIndex = 6;
            btShowPassword.Click += btShowPassword_Click;
            // 
            // svgImageBox1
            // 
            svgImageBox1.Location = new System.Drawing.Point(5, 0);
            svgImageBox1.Name = "svgImageBox1";
            svgImageBox1.Size = new System.Drawing.Size(80, 72);
            svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            svgImageBox1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox1.SvgImage");
            svgImageBox1.TabIndex = 3;
            svgImageBox1.Text = "svgImageBox1";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(91, 6);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(244, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Zatím nebylo nastaveno uživatelské jméno a heslo.";
            // 
            // labelControl4
            // 
            labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl4.Location = new System.Drawing.Point(91, 25);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(260, 26);
            labelControl4.TabIndex = 5;
            labelControl4.Text = "Nastavte svoje přihlašovací údaje a klikněte na OK. Budete automaticky přihlášeni.";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Location = new System.Drawing.Point(91, 59);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(243, 13);
            labelControl5.TabIndex = 6;
            labelControl5.Text = "Heslo jde pozdeji změnit, login měnit nelze.";
            // 
            // FirstLoginSettingForm
            // 
            AcceptButton = btOK;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(367, 224);
            Controls.Add(labelControl5);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(svgImageBox1);
            Controls.Add(groupControl1);
            Controls.Add(btOK);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("FirstLoginSettingForm.IconOptions.Icon");
            Margin = new System.Windows.Forms.Padding(48, 22, 48, 22);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FirstLoginSettingForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Nastavení příhlášení";
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)teLogin.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)tePass.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton btOK;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit teLogin;
        private DevExpress.XtraEditors.TextEdit tePass;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btShowPassword;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
    }
}
