using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;

using System.Windows.Forms;

namespace VelvaTra {

  partial class LoginSplashScreen {

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private LabelControl labelCopyright;
    private PictureEdit peLogo;
    private SimpleButton btLogin;
    private TextEdit teLogin;
    private TextEdit tePass;
    private LabelControl labelControl1;
    private LabelControl labelControl2;
    private ImageComboBoxEdit comboLanguage;
    private DevExpress.Utils.SvgImageCollection svgImageCollection1;
    private LabelControl labelControl3;
    private LabelControl labelControl5;
    private LabelControl labelControl6;
    private SimpleButton btActivate;
    private Panel pValidLicence;
    private SvgImageBox svgImageBox1;
    private Panel pInvalidLicence;
    private SvgImageBox svgImageBox2;
    private LabelControl lBadLoginInfo;
    private Panel panel2;
    private SimpleButton btStorno;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginSplashScreen));
      labelCopyright = new LabelControl();
      peLogo = new PictureEdit();
      btLogin = new SimpleButton();
      teLogin = new TextEdit();
      tePass = new TextEdit();
      labelControl1 = new LabelControl();
      labelControl2 = new LabelControl();
      comboLanguage = new ImageComboBoxEdit();
      svgImageCollection1 = new DevExpress.Utils.SvgImageCollection(components);
      labelControl3 = new LabelControl();
      labelControl5 = new LabelControl();
      labelControl6 = new LabelControl();
      btActivate = new SimpleButton();
      pValidLicence = new System.Windows.Forms.Panel();
      svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
      pInvalidLicence = new System.Windows.Forms.Panel();
      svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
      lBadLoginInfo = new LabelControl();
      panel2 = new System.Windows.Forms.Panel();
      btStorno = new SimpleButton();
      ((System.ComponentModel.ISupportInitialize)peLogo.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)teLogin.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)tePass.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)comboLanguage.Properties).BeginInit();
      ((System.ComponentModel.ISupportInitialize)svgImageCollection1).BeginInit();
      pValidLicence.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)svgImageBox1).BeginInit();
      pInvalidLicence.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)svgImageBox2).BeginInit();
      panel2.SuspendLayout();
      SuspendLayout();
      // 
      // labelCopyright
      // 
      labelCopyright.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      labelCopyright.Location = new System.Drawing.Point(7, 296);
      labelCopyright.Name = "labelCopyright";
      labelCopyright.Size = new System.Drawing.Size(47, 13);
      labelCopyright.TabIndex = 6;
      labelCopyright.Text = "Copyright";
      // 
      // peLogo
      // 
      peLogo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      peLogo.EditValue = resources.GetObject("peLogo.EditValue");
      peLogo.Location = new System.Drawing.Point(7, 10);
      peLogo.Name = "peLogo";
      peLogo.Properties.AllowFocused = false;
      peLogo.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      peLogo.Properties.Appearance.Options.UseBackColor = true;
      peLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      peLogo.Properties.ShowMenu = false;
      peLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
      peLogo.Size = new System.Drawing.Size(199, 60);
      peLogo.TabIndex = 8;
      // 
      // btLogin
      // 
      btLogin.Appearance.FontSizeDelta = 2;
      btLogin.Appearance.Options.UseFont = true;
      btLogin.Location = new System.Drawing.Point(266, 229);
      btLogin.Name = "btLogin";
      btLogin.Size = new System.Drawing.Size(101, 43);
      btLogin.TabIndex = 10;
      btLogin.Text = "Login";
      btLogin.Click += SimpleButton1_Click;
      // 
      // teLogin
      // 
      teLogin.Location = new System.Drawing.Point(111, 98);
      teLogin.Name = "teLogin";
      teLogin.Properties.Appearance.FontSizeDelta = 2;
      teLogin.Properties.Appearance.Options.UseFont = true;
      teLogin.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      teLogin.Size = new System.Drawing.Size(354, 24);
      teLogin.TabIndex = 11;
      // 
      // tePass
      // 
      tePass.Location = new System.Drawing.Point(111, 128);
      tePass.Name = "tePass";
      tePass.Properties.Appearance.FontSizeDelta = 2;
      tePass.Properties.Appearance.Options.UseFont = true;
      tePass.Properties.PasswordChar = '*';
      tePass.Size = new System.Drawing.Size(354, 24);
      tePass.TabIndex = 13;
      // 
      // labelControl1
      // 
      labelControl1.Appearance.FontSizeDelta = 2;
      labelControl1.Appearance.Options.UseFont = true;
      labelControl1.Location = new System.Drawing.Point(40, 101);
      labelControl1.Name = "labelControl1";
      labelControl1.Size = new System.Drawing.Size(33, 17);
      labelControl1.TabIndex = 14;
      labelControl1.Text = "Login";
      // 
      // labelControl2
      // 
      labelControl2.Appearance.FontSizeDelta = 2;
      labelControl2.Appearance.Options.UseFont = true;
      labelControl2.Location = new System.Drawing.Point(40, 131);
      labelControl2.Name = "labelControl2";
      labelControl2.Size = new System.Drawing.Size(32, 17);
      labelControl2.TabIndex = 15;
      labelControl2.Text = "Heslo";
      // 
      // comboLanguage
      // 
      comboLanguage.EditValue = "CZ";
      comboLanguage.Enabled = false;
      comboLanguage.Location = new System.Drawing.Point(266, 185);
      comboLanguage.Name = "comboLanguage";
      comboLanguage.Properties.Appearance.FontSizeDelta = 2;
      comboLanguage.Properties.Appearance.Options.UseFont = true;
      comboLanguage.Properties.AutoComplete = false;
      comboLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      comboLanguage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] { new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Čeština", "CZ", 0), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Polski", "PL", 2), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("English", "EN", 4), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Slovensky", "SK", 3), new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Deutsch", "DE", 1) });
      comboLanguage.Properties.LargeImages = svgImageCollection1;
      comboLanguage.Properties.SmallImages = svgImageCollection1;
      comboLanguage.Size = new System.Drawing.Size(199, 24);
      comboLanguage.TabIndex = 17;
      // 
      // svgImageCollection1
      // 
      svgImageCollection1.Add("cz", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageCollection1.cz"));
      svgImageCollection1.Add("de", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageCollection1.de"));
      svgImageCollection1.Add("pl", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageCollection1.pl"));
      svgImageCollection1.Add("sk", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageCollection1.sk"));
      svgImageCollection1.Add("us", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageCollection1.us"));
      // 
      // labelControl3
      // 
      labelControl3.Location = new System.Drawing.Point(88, 32);
      labelControl3.Name = "labelControl3";
      labelControl3.Size = new System.Drawing.Size(70, 13);
      labelControl3.TabIndex = 18;
      labelControl3.Text = "Licence aktivní";
      // 
      // labelControl5
      // 
      labelControl5.Location = new System.Drawing.Point(89, 30);
      labelControl5.Name = "labelControl5";
      labelControl5.Size = new System.Drawing.Size(63, 13);
      labelControl5.TabIndex = 20;
      labelControl5.Text = "labelControl5";
      // 
      // labelControl6
      // 
      labelControl6.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
      labelControl6.Appearance.Options.UseFont = true;
      labelControl6.Location = new System.Drawing.Point(89, 8);
      labelControl6.Name = "labelControl6";
      labelControl6.Size = new System.Drawing.Size(32, 13);
      labelControl6.TabIndex = 21;
      labelControl6.Text = "DEMO";
      // 
      // btActivate
      // 
      btActivate.Location = new System.Drawing.Point(126, 49);
      btActivate.Name = "btActivate";
      btActivate.Size = new System.Drawing.Size(75, 23);
      btActivate.TabIndex = 22;
      btActivate.Text = "Aktivovat";
      btActivate.Click += BtActivate_Click;
      // 
      // pValidLicence
      // 
      pValidLicence.BackColor = System.Drawing.Color.Transparent;
      pValidLicence.Controls.Add(svgImageBox1);
      pValidLicence.Controls.Add(labelControl3);
      pValidLicence.Location = new System.Drawing.Point(17, 187);
      pValidLicence.Name = "pValidLicence";
      pValidLicence.Size = new System.Drawing.Size(215, 80);
      pValidLicence.TabIndex = 23;
      // 
      // svgImageBox1
      // 
      svgImageBox1.Location = new System.Drawing.Point(14, 16);
      svgImageBox1.Name = "svgImageBox1";
      svgImageBox1.Size = new System.Drawing.Size(50, 50);
      svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
      svgImageBox1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox1.SvgImage");
      svgImageBox1.TabIndex = 0;
      svgImageBox1.Text = "svgImageBox1";
      // 
      // pInvalidLicence
      // 
      pInvalidLicence.BackColor = System.Drawing.Color.Transparent;
      pInvalidLicence.Controls.Add(svgImageBox2);
      pInvalidLicence.Controls.Add(labelControl6);
      pInvalidLicence.Controls.Add(btActivate);
      pInvalidLicence.Controls.Add(labelControl5);
      pInvalidLicence.Location = new System.Drawing.Point(17, 187);
      pInvalidLicence.Name = "pInvalidLicence";
      pInvalidLicence.Size = new System.Drawing.Size(215, 80);
      pInvalidLicence.TabIndex = 24;
      // 
      // svgImageBox2
      // 
      svgImageBox2.Location = new System.Drawing.Point(14, 16);
      svgImageBox2.Name = "svgImageBox2";
      svgImageBox2.Size = new System.Drawing.Size(50, 50);
      svgImageBox2.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
      svgImageBox2.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox2.SvgImage");
      svgImageBox2.TabIndex = 0;
      svgImageBox2.Text = "svgImageBox2";
      // 
      // lBadLoginInfo
      // 
      lBadLoginInfo.Appearance.FontStyleDelta = System.Drawing.FontStyle.Bold;
      lBadLoginInfo.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
      lBadLoginInfo.Appearance.Options.UseFont = true;
      lBadLoginInfo.Appearance.Options.UseForeColor = true;
      lBadLoginInfo.Location = new System.Drawing.Point(307, 279);
      lBadLoginInfo.Name = "lBadLoginInfo";
      lBadLoginInfo.Size = new System.Drawing.Size(109, 13);
      lBadLoginInfo.TabIndex = 25;
      lBadLoginInfo.Text = "Neplatné přihlášení";
      // 
      // panel2
      // 
      panel2.BackColor = System.Drawing.Color.White;
      panel2.BackgroundImage = (System.Drawing.Image)resources.GetObject("panel2.BackgroundImage");
      panel2.Controls.Add(btStorno);
      panel2.Controls.Add(lBadLoginInfo);
      panel2.Controls.Add(pInvalidLicence);
      panel2.Controls.Add(btLogin);
      panel2.Controls.Add(pValidLicence);
      panel2.Controls.Add(comboLanguage);
      panel2.Controls.Add(labelCopyright);
      panel2.Controls.Add(labelControl2);
      panel2.Controls.Add(peLogo);
      panel2.Controls.Add(labelControl1);
      panel2.Controls.Add(tePass);
      panel2.Controls.Add(teLogin);
      panel2.Dock = DockStyle.Fill;
      panel2.Location = new System.Drawing.Point(1, 1);
      panel2.Name = "panel2";
      panel2.Size = new System.Drawing.Size(498, 316);
      panel2.TabIndex = 26;
      // 
      // btStorno
      // 
      btStorno.Appearance.FontSizeDelta = 2;
      btStorno.Appearance.Options.UseFont = true;
      btStorno.Location = new System.Drawing.Point(372, 234);
      btStorno.Name = "btStorno";
      btStorno.Size = new System.Drawing.Size(92, 33);
      btStorno.TabIndex = 26;
      btStorno.Text = "Storno";
      btStorno.Click += BtStorno_Click;
      // 
      // LoginSplashScreen
      // 
      AcceptButton = btLogin;
      AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      CancelButton = btStorno;
      ClientSize = new System.Drawing.Size(500, 318);
      Controls.Add(panel2);
      Name = "LoginSplashScreen";
      Padding = new System.Windows.Forms.Padding(1);
      ShowInTaskbar = true;
      SplashImageOptions.Image = (System.Drawing.Image)resources.GetObject("LoginSplashScreen.SplashImageOptions.Image");
      Text = "SplashScreen1";
      ((System.ComponentModel.ISupportInitialize)peLogo.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)teLogin.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)tePass.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)comboLanguage.Properties).EndInit();
      ((System.ComponentModel.ISupportInitialize)svgImageCollection1).EndInit();
      pValidLicence.ResumeLayout(false);
      pValidLicence.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)svgImageBox1).EndInit();
      pInvalidLicence.ResumeLayout(false);
      pInvalidLicence.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)svgImageBox2).EndInit();
      panel2.ResumeLayout(false);
      panel2.PerformLayout();
      ResumeLayout(false);
    }

    #endregion
  }
}
