namespace VelvaTra.Detail
{
    partial class DetailForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DetailForm));
            svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            teActivcationKey = new DevExpress.XtraEditors.TextEdit();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            teAC = new DevExpress.XtraEditors.TextEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            btA = new DevExpress.XtraEditors.SimpleButton();
            textEdit1 = new DevExpress.XtraEditors.TextEdit();
            btPrepareEmail = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teActivcationKey.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)teAC.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
            SuspendLayout();
            // 
            // svgImageBox1
            // 
            svgImageBox1.Location = new System.Drawing.Point(6, -1);
            svgImageBox1.Name = "svgImageBox1";
            svgImageBox1.Size = new System.Drawing.Size(92, 93);
            svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox1.SvgImage");
            svgImageBox1.TabIndex = 0;
            svgImageBox1.Text = "svgImageBox1";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.FontSizeDelta = 3;
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(104, 12);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(283, 18);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Aktivace je platná vždy na konkrétní stanici!";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(23, 111);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(75, 13);
            labelControl2.TabIndex = 2;
            labelControl2.Text = "Klč pro aktivaci:";
            // 
            // teActivcationKey
            // 
            teActivcationKey.Location = new System.Drawing.Point(108, 103);
            teActivcationKey.Name = "teActivcationKey";
            teActivcationKey.Properties.Appearance.FontSizeDelta = 2;
            teActivcationKey.Properties.Appearance.Options.UseFont = true;
            teActivcationKey.Properties.ReadOnly = true;
            teActivcationKey.Size = new System.Drawing.Size(227, 24);
            teActivcationKey.TabIndex = 3;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(108, 135);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(227, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Pro aktivaci zašlete aktivační klíč výrobcům SW.";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(23, 165);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(67, 13);
            labelControl4.TabIndex = 5;
            labelControl4.Text = "Aktivační kód:";
            // 
            // teAC
            // 
            teAC.Location = new System.Drawing.Point(108, 157);
            teAC.Name = "teAC";
            teAC.Properties.Appearance.FontSizeDelta = 2;
            teAC.Properties.Appearance.Options.UseFont = true;
            teAC.Size = new System.Drawing.Size(227, 24);
            teAC.TabIndex = 6;
            // 
            // labelControl5
            // 
            labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl5.Location = new System.Drawing.Point(104, 39);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(326, 26);
            labelControl5.TabIndex = 7;
            labelControl5.Text = "Odešlete nám e-mailem 'Klíč pro aktivaci'. Po obdržení aktivačního kodu vložte do pole Aktivační kod.";
            // 
            // btA
            // 
            btA.Location = new System.Drawing.Point(355, 155);
            btA.Name = "btA";
            btA.Size = new System.Drawing.Size(92, 66);
            btA.TabIndex = 8;
            btA.Text = "Aktivovat";
            btA.Click += btActivate_Click;
            // 
            // textEdit1
            // 
            textEdit1.EditValue = "Kontaktní email: info@vendor.example";
            textEdit1.Location = new System.Drawing.Point(108, 71);
            textEdit1.Name = "textEdit1";
            textEdit1.Properties.ReadOnly = true;
            textEdit1.Size = new System.Drawing.Size(322, 20);
            textEdit1.TabIndex = 9;
            // 
            // btPrepareEmail
            // 
            btPrepareEmail.Location = new System.Drawing.Point(355, 102);
            btPrepareEmail.Name = "btPrepareEmail";
            btPrepareEmail.Size = new System.Drawing.Size(92, 28);
            btPrepareEmail.TabIndex = 10;
            btPrepareEmail.Text = "Připravit e-mail";
            btPrepareEmail.Click += btPrepareEmail_Click;
            // 
            // DetailForm
            // 
            AcceptButton = btA;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(459, 233);
            Controls.Add(btPrepareEmail);
            Controls.Add(textEdit1);
            Controls.Add(btA);
            Controls.Add(labelControl5);
            Controls.Add(teAC);
            Controls.Add(labelControl4);
            Controls.Add(labelControl3);
            Controls.Add(teActivcationKey);
            Controls.Add(labelControl2);
            Controls.Add(labelControl1);
            Controls.Add(svgImageBox1);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("DetailForm.IconOptions.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DetailForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Aktivace VelvaTra";
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)teActivcationKey.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)teAC.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit teActivcationKey;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit teAC;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SimpleButton btA;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.SimpleButton btPrepareEmail;
    }
}
