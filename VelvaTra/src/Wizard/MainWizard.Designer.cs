namespace VelvaTra.Wizard
{
    partial class MainWizard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWizard));
            wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            labelControl22 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit10 = new DevExpress.XtraEditors.PictureEdit();
            labelControl21 = new DevExpress.XtraEditors.LabelControl();
            labelControl20 = new DevExpress.XtraEditors.LabelControl();
            labelControl19 = new DevExpress.XtraEditors.LabelControl();
            svgImageBox7 = new DevExpress.XtraEditors.SvgImageBox();
            wizardPage2 = new DevExpress.XtraWizard.WizardPage();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            svgImageBox2 = new DevExpress.XtraEditors.SvgImageBox();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            btOpenCategorySettings = new DevExpress.XtraEditors.SimpleButton();
            wizardPage3 = new DevExpress.XtraWizard.WizardPage();
            labelControl23 = new DevExpress.XtraEditors.LabelControl();
            svgImageBox3 = new DevExpress.XtraEditors.SvgImageBox();
            pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            wizardPage4 = new DevExpress.XtraWizard.WizardPage();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            svgImageBox4 = new DevExpress.XtraEditors.SvgImageBox();
            wizardPage5 = new DevExpress.XtraWizard.WizardPage();
            svgImageBox6 = new DevExpress.XtraEditors.SvgImageBox();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit8 = new DevExpress.XtraEditors.PictureEdit();
            svgImageBox5 = new DevExpress.XtraEditors.SvgImageBox();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit9 = new DevExpress.XtraEditors.PictureEdit();
            wizardPage6 = new DevExpress.XtraWizard.WizardPage();
            svgImageBox9 = new DevExpress.XtraEditors.SvgImageBox();
            svgImageBox8 = new DevExpress.XtraEditors.SvgImageBox();
            pictureEdit12 = new DevExpress.XtraEditors.PictureEdit();
            labelControl26 = new DevExpress.XtraEditors.LabelControl();
            labelControl25 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit11 = new DevExpress.XtraEditors.PictureEdit();
            labelControl24 = new DevExpress.XtraEditors.LabelControl();
            wizardPage7 = new DevExpress.XtraWizard.WizardPage();
            labelControl28 = new DevExpress.XtraEditors.LabelControl();
            pictureEdit13 = new DevExpress.XtraEditors.PictureEdit();
            pictureEdit14 = new DevExpress.XtraEditors.PictureEdit();
            labelControl27 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)wizardControl1).BeginInit();
            wizardControl1.SuspendLayout();
            welcomeWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit2.Properties).BeginInit();
            wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).BeginInit();
            completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit10.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox7).BeginInit();
            wizardPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).BeginInit();
            wizardPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit4.Properties).BeginInit();
            wizardPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox4).BeginInit();
            wizardPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit8.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit9.Properties).BeginInit();
            wizardPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit12.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit11.Properties).BeginInit();
            wizardPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit13.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit14.Properties).BeginInit();
            SuspendLayout();
            // 
            // wizardControl1
            // 
            wizardControl1.CancelText = "Zavřít";
            wizardControl1.Controls.Add(welcomeWizardPage1);
            wizardControl1.Controls.Add(wizardPage1);
            wizardControl1.Controls.Add(completionWizardPage1);
            wizardControl1.Controls.Add(wizardPage2);
            wizardControl1.Controls.Add(wizardPage3);
            wizardControl1.Controls.Add(wizardPage4);
            wizardControl1.Controls.Add(wizardPage5);
            wizardControl1.Controls.Add(wizardPage6);
            wizardControl1.Controls.Add(wizardPage7);
            wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            wizardControl1.FinishText = "&Hotovo";
            wizardControl1.HelpText = "&Nápověda";
            wizardControl1.Name = "wizardControl1";
            wizardControl1.NextText = "&Další >";
            wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] { welcomeWizardPage1, wizardPage1, wizardPage2, wizardPage3, wizardPage4, wizardPage5, wizardPage6, wizardPage7, completionWizardPage1 });
            wizardControl1.PreviousText = "< &Zpět";
            wizardControl1.Size = new System.Drawing.Size(914, 625);
            wizardControl1.Text = "Vítejte v VelvaTra - systému evidence sbírek pro sběratele.";
            wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            // 
            // welcomeWizardPage1
            // 
            welcomeWizardPage1.Controls.Add(labelControl7);
            welcomeWizardPage1.Controls.Add(pictureEdit2);
            welcomeWizardPage1.Name = "welcomeWizardPage1";
            welcomeWizardPage1.Size = new System.Drawing.Size(854, 458);
            welcomeWizardPage1.Text = "Vítejte v VelvaTra";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 20F);
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Location = new System.Drawing.Point(270, 257);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new System.Drawing.Size(515, 33);
            labelControl7.TabIndex = 1;
            labelControl7.Text = "Průvodce základním nastavením a funkcemi";
            // 
            // pictureEdit2
            // 
            pictureEdit2.EditValue = resources.GetObject("pictureEdit2.EditValue");
            pictureEdit2.Location = new System.Drawing.Point(1, 3);
            pictureEdit2.Name = "pictureEdit2";
            pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit2.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit2.Size = new System.Drawing.Size(454, 322);
            pictureEdit2.TabIndex = 0;
            // 
            // wizardPage1
            // 
            wizardPage1.Controls.Add(labelControl8);
            wizardPage1.Controls.Add(labelControl6);
            wizardPage1.Controls.Add(labelControl5);
            wizardPage1.Controls.Add(labelControl4);
            wizardPage1.Controls.Add(labelControl3);
            wizardPage1.Controls.Add(labelControl2);
            wizardPage1.Controls.Add(svgImageBox1);
            wizardPage1.Controls.Add(pictureEdit1);
            wizardPage1.Controls.Add(labelControl1);
            wizardPage1.Name = "wizardPage1";
            wizardPage1.Size = new System.Drawing.Size(854, 458);
            wizardPage1.Text = "Základní nastavení kategorií";
            // 
            // labelControl8
            // 
            labelControl8.Location = new System.Drawing.Point(463, 247);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new System.Drawing.Size(167, 13);
            labelControl8.TabIndex = 9;
            labelControl8.Text = "- Přesuny položek mezi kategoriemi";
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(463, 228);
            labelControl6.Name = "labelControl6";
            labelControl6.Size = new System.Drawing.Size(81, 13);
            labelControl6.TabIndex = 8;
            labelControl6.Text = "- Snadné hledání";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(463, 209);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new System.Drawing.Size(230, 13);
            labelControl5.TabIndex = 7;
            labelControl5.Text = "- Možnost editace kategorií v průběhu používání";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(463, 190);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(209, 13);
            labelControl4.TabIndex = 6;
            labelControl4.Text = "- Neomezený počet kategorií a podkategorií";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(414, 78);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(330, 13);
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Máte na výběr z více jak 1500 ikon pro zpřehlednění vašich kategorií.";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(414, 59);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(311, 13);
            labelControl2.TabIndex = 3;
            labelControl2.Text = "Vytvořte strukturu přesně jak potřebujete, nejste ničím omezeni.";
            // 
            // svgImageBox1
            // 
            svgImageBox1.Location = new System.Drawing.Point(366, 59);
            svgImageBox1.Name = "svgImageBox1";
            svgImageBox1.Size = new System.Drawing.Size(42, 37);
            svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox1.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox1.SvgImage");
            svgImageBox1.TabIndex = 2;
            svgImageBox1.Text = "svgImageBox1";
            // 
            // pictureEdit1
            // 
            pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
            pictureEdit1.Location = new System.Drawing.Point(16, 59);
            pictureEdit1.Name = "pictureEdit1";
            pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit1.Size = new System.Drawing.Size(306, 281);
            pictureEdit1.TabIndex = 1;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(16, 14);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(695, 16);
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Pro správný chod je potřeba vytvořit strukturu (v VelvaTra kategorie) která bude určovat základní rozřazení vaší sbírky.";
            // 
            // completionWizardPage1
            // 
            completionWizardPage1.Controls.Add(labelControl22);
            completionWizardPage1.Controls.Add(pictureEdit10);
            completionWizardPage1.Controls.Add(labelControl21);
            completionWizardPage1.Controls.Add(labelControl20);
            completionWizardPage1.Controls.Add(labelControl19);
            completionWizardPage1.Controls.Add(svgImageBox7);
            completionWizardPage1.Name = "completionWizardPage1";
            completionWizardPage1.Size = new System.Drawing.Size(854, 458);
            completionWizardPage1.Text = "Tisk";
            // 
            // labelControl22
            // 
            labelControl22.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl22.Location = new System.Drawing.Point(311, 153);
            labelControl22.Name = "labelControl22";
            labelControl22.Size = new System.Drawing.Size(420, 26);
            labelControl22.TabIndex = 14;
            labelControl22.Text = "Pokud vyberete report označení jako seznam vytiskne se seznam. Pokud vyberete tisk karty vytisknou se jednotlivé karty.";
            // 
            // pictureEdit10
            // 
            pictureEdit10.EditValue = resources.GetObject("pictureEdit10.EditValue");
            pictureEdit10.Location = new System.Drawing.Point(330, 230);
            pictureEdit10.Name = "pictureEdit10";
            pictureEdit10.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit10.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit10.Size = new System.Drawing.Size(522, 190);
            pictureEdit10.TabIndex = 13;
            // 
            // labelControl21
            // 
            labelControl21.Location = new System.Drawing.Point(311, 95);
            labelControl21.Name = "labelControl21";
            labelControl21.Size = new System.Drawing.Size(118, 13);
            labelControl21.TabIndex = 12;
            labelControl21.Text = "2) Klikněte na ikonu tisku";
            // 
            // labelControl20
            // 
            labelControl20.Location = new System.Drawing.Point(311, 73);
            labelControl20.Name = "labelControl20";
            labelControl20.Size = new System.Drawing.Size(262, 13);
            labelControl20.TabIndex = 11;
            labelControl20.Text = "1) Označte položky v seznamu (pomocí Ctrl nebo Shift)";
            // 
            // labelControl19
            // 
            labelControl19.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl19.Appearance.Options.UseFont = true;
            labelControl19.Location = new System.Drawing.Point(16, 14);
            labelControl19.Name = "labelControl19";
            labelControl19.Size = new System.Drawing.Size(235, 16);
            labelControl19.TabIndex = 10;
            labelControl19.Text = "Víte, že jde tisknout více karet najednou?";
            // 
            // svgImageBox7
            // 
            svgImageBox7.Location = new System.Drawing.Point(16, 49);
            svgImageBox7.Name = "svgImageBox7";
            svgImageBox7.Size = new System.Drawing.Size(142, 144);
            svgImageBox7.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox7.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox7.SvgImage");
            svgImageBox7.TabIndex = 9;
            svgImageBox7.Text = "svgImageBox7";
            // 
            // wizardPage2
            // 
            wizardPage2.Controls.Add(labelControl13);
            wizardPage2.Controls.Add(svgImageBox2);
            wizardPage2.Controls.Add(labelControl12);
            wizardPage2.Controls.Add(labelControl11);
            wizardPage2.Controls.Add(labelControl10);
            wizardPage2.Controls.Add(pictureEdit3);
            wizardPage2.Controls.Add(labelControl9);
            wizardPage2.Controls.Add(btOpenCategorySettings);
            wizardPage2.Name = "wizardPage2";
            wizardPage2.Size = new System.Drawing.Size(854, 458);
            wizardPage2.Text = "Kategorie";
            // 
            // labelControl13
            // 
            labelControl13.Location = new System.Drawing.Point(657, 233);
            labelControl13.Name = "labelControl13";
            labelControl13.Size = new System.Drawing.Size(202, 13);
            labelControl13.TabIndex = 13;
            labelControl13.Text = "Pro vložení na hlavní úroveň vyberte Root";
            // 
            // svgImageBox2
            // 
            svgImageBox2.Location = new System.Drawing.Point(611, 218);
            svgImageBox2.Name = "svgImageBox2";
            svgImageBox2.Size = new System.Drawing.Size(39, 41);
            svgImageBox2.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox2.SvgImage");
            svgImageBox2.TabIndex = 12;
            svgImageBox2.Text = "svgImageBox2";
            // 
            // labelControl12
            // 
            labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl12.Appearance.Options.UseFont = true;
            labelControl12.Location = new System.Drawing.Point(626, 120);
            labelControl12.Name = "labelControl12";
            labelControl12.Size = new System.Drawing.Size(39, 13);
            labelControl12.TabIndex = 11;
            labelControl12.Text = "Postup";
            // 
            // labelControl11
            // 
            labelControl11.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl11.Location = new System.Drawing.Point(626, 139);
            labelControl11.Name = "labelControl11";
            labelControl11.Size = new System.Drawing.Size(244, 39);
            labelControl11.TabIndex = 10;
            labelControl11.Text = "1) Klikněte na Obrazy ve stromě\r\n2) Klikněte na ikonu pro vytvoření nové kategorie\r\n3) Vyplňte okno podle obrázku\r\n";
            // 
            // labelControl10
            // 
            labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl10.Location = new System.Drawing.Point(626, 31);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(233, 39);
            labelControl10.TabIndex = 9;
            labelControl10.Text = "V příkladu na obrázku vložíme novou kategorii pod kategorii Obrazy. Nová kategorie se bude jmenovat Zahraniční a bude mít ikonku planetky.";
            // 
            // pictureEdit3
            // 
            pictureEdit3.EditValue = resources.GetObject("pictureEdit3.EditValue");
            pictureEdit3.Location = new System.Drawing.Point(10, 31);
            pictureEdit3.Name = "pictureEdit3";
            pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit3.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit3.Size = new System.Drawing.Size(610, 410);
            pictureEdit3.TabIndex = 8;
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Location = new System.Drawing.Point(16, 14);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new System.Drawing.Size(371, 16);
            labelControl9.TabIndex = 7;
            labelControl9.Text = "Přejděte do nastavení kategorií a nastavte si strukturu vaší sbírky";
            // 
            // btOpenCategorySettings
            // 
            btOpenCategorySettings.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btOpenCategorySettings.ImageOptions.SvgImage");
            btOpenCategorySettings.Location = new System.Drawing.Point(634, 360);
            btOpenCategorySettings.Name = "btOpenCategorySettings";
            btOpenCategorySettings.Size = new System.Drawing.Size(216, 53);
            btOpenCategorySettings.TabIndex = 6;
            btOpenCategorySettings.Text = "Otevřít nastavení kategorií";
            btOpenCategorySettings.Click += btOpenCategorySettings_Click;
            // 
            // wizardPage3
            // 
            wizardPage3.Controls.Add(labelControl23);
            wizardPage3.Controls.Add(svgImageBox3);
            wizardPage3.Controls.Add(pictureEdit4);
            wizardPage3.Controls.Add(labelControl14);
            wizardPage3.Name = "wizardPage3";
            wizardPage3.Size = new System.Drawing.Size(854, 458);
            wizardPage3.Text = "Import z excelu";
            // 
            // labelControl23
            // 
            labelControl23.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl23.Location = new System.Drawing.Point(699, 110);
            labelControl23.Name = "labelControl23";
            labelControl23.Size = new System.Drawing.Size(171, 52);
            labelControl23.TabIndex = 11;
            labelControl23.Text = "Každá kategorie má své unikátní Id (naleznete ho v nastavení kategorií). Toto Id použijte pro import do konkrétní kategorie.";
            // 
            // svgImageBox3
            // 
            svgImageBox3.Location = new System.Drawing.Point(699, 36);
            svgImageBox3.Name = "svgImageBox3";
            svgImageBox3.Size = new System.Drawing.Size(63, 68);
            svgImageBox3.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox3.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox3.SvgImage");
            svgImageBox3.TabIndex = 10;
            svgImageBox3.Text = "svgImageBox3";
            // 
            // pictureEdit4
            // 
            pictureEdit4.EditValue = resources.GetObject("pictureEdit4.EditValue");
            pictureEdit4.Location = new System.Drawing.Point(16, 36);
            pictureEdit4.Name = "pictureEdit4";
            pictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit4.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit4.Size = new System.Drawing.Size(677, 422);
            pictureEdit4.TabIndex = 9;
            // 
            // labelControl14
            // 
            labelControl14.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl14.Appearance.Options.UseFont = true;
            labelControl14.Location = new System.Drawing.Point(16, 14);
            labelControl14.Name = "labelControl14";
            labelControl14.Size = new System.Drawing.Size(384, 16);
            labelControl14.TabIndex = 8;
            labelControl14.Text = "Vestavěný import z formátu EXCEL vám usnadní převod vaší sbírky.";
            // 
            // wizardPage4
            // 
            wizardPage4.Controls.Add(labelControl15);
            wizardPage4.Controls.Add(pictureEdit7);
            wizardPage4.Controls.Add(pictureEdit6);
            wizardPage4.Controls.Add(pictureEdit5);
            wizardPage4.Controls.Add(labelControl16);
            wizardPage4.Controls.Add(svgImageBox4);
            wizardPage4.Name = "wizardPage4";
            wizardPage4.Size = new System.Drawing.Size(854, 458);
            wizardPage4.Text = "Přejmenování položek";
            // 
            // labelControl15
            // 
            labelControl15.Location = new System.Drawing.Point(164, 49);
            labelControl15.Name = "labelControl15";
            labelControl15.Size = new System.Drawing.Size(227, 13);
            labelControl15.TabIndex = 12;
            labelControl15.Text = "Stačí 2x kliknout na text který chcete změnit ...";
            // 
            // pictureEdit7
            // 
            pictureEdit7.EditValue = resources.GetObject("pictureEdit7.EditValue");
            pictureEdit7.Location = new System.Drawing.Point(16, 217);
            pictureEdit7.Name = "pictureEdit7";
            pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit7.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit7.Size = new System.Drawing.Size(414, 251);
            pictureEdit7.TabIndex = 11;
            // 
            // pictureEdit6
            // 
            pictureEdit6.EditValue = resources.GetObject("pictureEdit6.EditValue");
            pictureEdit6.Location = new System.Drawing.Point(341, 255);
            pictureEdit6.Name = "pictureEdit6";
            pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit6.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit6.Size = new System.Drawing.Size(477, 162);
            pictureEdit6.TabIndex = 10;
            // 
            // pictureEdit5
            // 
            pictureEdit5.EditValue = resources.GetObject("pictureEdit5.EditValue");
            pictureEdit5.Location = new System.Drawing.Point(176, 99);
            pictureEdit5.Name = "pictureEdit5";
            pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit5.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit5.Size = new System.Drawing.Size(477, 162);
            pictureEdit5.TabIndex = 9;
            // 
            // labelControl16
            // 
            labelControl16.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl16.Appearance.Options.UseFont = true;
            labelControl16.Location = new System.Drawing.Point(16, 14);
            labelControl16.Name = "labelControl16";
            labelControl16.Size = new System.Drawing.Size(274, 16);
            labelControl16.TabIndex = 8;
            labelControl16.Text = "Víte, že jdou přejmenovat položky na formuláři?";
            // 
            // svgImageBox4
            // 
            svgImageBox4.Location = new System.Drawing.Point(16, 49);
            svgImageBox4.Name = "svgImageBox4";
            svgImageBox4.Size = new System.Drawing.Size(142, 144);
            svgImageBox4.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox4.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox4.SvgImage");
            svgImageBox4.TabIndex = 0;
            svgImageBox4.Text = "svgImageBox4";
            // 
            // wizardPage5
            // 
            wizardPage5.Controls.Add(svgImageBox6);
            wizardPage5.Controls.Add(labelControl18);
            wizardPage5.Controls.Add(pictureEdit8);
            wizardPage5.Controls.Add(svgImageBox5);
            wizardPage5.Controls.Add(labelControl17);
            wizardPage5.Controls.Add(pictureEdit9);
            wizardPage5.Name = "wizardPage5";
            wizardPage5.Size = new System.Drawing.Size(854, 458);
            wizardPage5.Text = "Export - Import";
            // 
            // svgImageBox6
            // 
            svgImageBox6.Location = new System.Drawing.Point(16, 257);
            svgImageBox6.Name = "svgImageBox6";
            svgImageBox6.Size = new System.Drawing.Size(76, 77);
            svgImageBox6.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox6.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox6.SvgImage");
            svgImageBox6.TabIndex = 14;
            svgImageBox6.Text = "svgImageBox6";
            // 
            // labelControl18
            // 
            labelControl18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl18.Location = new System.Drawing.Point(98, 281);
            labelControl18.Name = "labelControl18";
            labelControl18.Size = new System.Drawing.Size(216, 26);
            labelControl18.TabIndex = 13;
            labelControl18.Text = "Můžete specifikovat zda součástí exportu budou přílohy a obrázky";
            // 
            // pictureEdit8
            // 
            pictureEdit8.EditValue = resources.GetObject("pictureEdit8.EditValue");
            pictureEdit8.Location = new System.Drawing.Point(183, 49);
            pictureEdit8.Name = "pictureEdit8";
            pictureEdit8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit8.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit8.Size = new System.Drawing.Size(496, 170);
            pictureEdit8.TabIndex = 11;
            // 
            // svgImageBox5
            // 
            svgImageBox5.Location = new System.Drawing.Point(16, 49);
            svgImageBox5.Name = "svgImageBox5";
            svgImageBox5.Size = new System.Drawing.Size(142, 144);
            svgImageBox5.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox5.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox5.SvgImage");
            svgImageBox5.TabIndex = 10;
            svgImageBox5.Text = "svgImageBox5";
            // 
            // labelControl17
            // 
            labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl17.Appearance.Options.UseFont = true;
            labelControl17.Location = new System.Drawing.Point(16, 14);
            labelControl17.Name = "labelControl17";
            labelControl17.Size = new System.Drawing.Size(714, 16);
            labelControl17.TabIndex = 9;
            labelControl17.Text = "Vyměnujete si předměty s jinými sběrateli? Pokud máte VelvaTra můžete si usnadnit zadávání pomocí Exportu a Importu .";
            // 
            // pictureEdit9
            // 
            pictureEdit9.EditValue = resources.GetObject("pictureEdit9.EditValue");
            pictureEdit9.Location = new System.Drawing.Point(337, 225);
            pictureEdit9.Name = "pictureEdit9";
            pictureEdit9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit9.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit9.Size = new System.Drawing.Size(533, 233);
            pictureEdit9.TabIndex = 12;
            // 
            // wizardPage6
            // 
            wizardPage6.Controls.Add(svgImageBox9);
            wizardPage6.Controls.Add(svgImageBox8);
            wizardPage6.Controls.Add(pictureEdit12);
            wizardPage6.Controls.Add(labelControl26);
            wizardPage6.Controls.Add(labelControl25);
            wizardPage6.Controls.Add(pictureEdit11);
            wizardPage6.Controls.Add(labelControl24);
            wizardPage6.Name = "wizardPage6";
            wizardPage6.Size = new System.Drawing.Size(854, 458);
            wizardPage6.Text = "Vyhledávání položek";
            // 
            // svgImageBox9
            // 
            svgImageBox9.Location = new System.Drawing.Point(241, 334);
            svgImageBox9.Name = "svgImageBox9";
            svgImageBox9.Size = new System.Drawing.Size(36, 35);
            svgImageBox9.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox9.SvgImage");
            svgImageBox9.TabIndex = 15;
            svgImageBox9.Text = "svgImageBox9";
            // 
            // svgImageBox8
            // 
            svgImageBox8.Location = new System.Drawing.Point(468, 93);
            svgImageBox8.Name = "svgImageBox8";
            svgImageBox8.Size = new System.Drawing.Size(36, 35);
            svgImageBox8.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImageBox8.SvgImage");
            svgImageBox8.TabIndex = 14;
            svgImageBox8.Text = "svgImageBox8";
            // 
            // pictureEdit12
            // 
            pictureEdit12.EditValue = resources.GetObject("pictureEdit12.EditValue");
            pictureEdit12.Location = new System.Drawing.Point(283, 186);
            pictureEdit12.Name = "pictureEdit12";
            pictureEdit12.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit12.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit12.Size = new System.Drawing.Size(587, 257);
            pictureEdit12.TabIndex = 13;
            // 
            // labelControl26
            // 
            labelControl26.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl26.Location = new System.Drawing.Point(13, 322);
            labelControl26.Name = "labelControl26";
            labelControl26.Size = new System.Drawing.Size(222, 52);
            labelControl26.TabIndex = 12;
            labelControl26.Text = "2) Vyberte nějakou položku a stiskněte Ctrl+ F. Do zobrazeného boxu napište co hledáte. Valvavik projde všechny texty ve vybrané skupině a zvýrazní je.";
            // 
            // labelControl25
            // 
            labelControl25.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl25.Location = new System.Drawing.Point(509, 98);
            labelControl25.Name = "labelControl25";
            labelControl25.Size = new System.Drawing.Size(348, 26);
            labelControl25.TabIndex = 11;
            labelControl25.Text = "1) Nad každou tabulkou v systému je 'Filtrační řádek' kam lze napsat jakýkoliv text očekávaný v daném sloupci ...";
            // 
            // pictureEdit11
            // 
            pictureEdit11.EditValue = resources.GetObject("pictureEdit11.EditValue");
            pictureEdit11.Location = new System.Drawing.Point(-141, 36);
            pictureEdit11.Name = "pictureEdit11";
            pictureEdit11.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit11.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit11.Size = new System.Drawing.Size(603, 216);
            pictureEdit11.TabIndex = 10;
            // 
            // labelControl24
            // 
            labelControl24.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl24.Appearance.Options.UseFont = true;
            labelControl24.Location = new System.Drawing.Point(16, 14);
            labelControl24.Name = "labelControl24";
            labelControl24.Size = new System.Drawing.Size(411, 16);
            labelControl24.TabIndex = 9;
            labelControl24.Text = "Víte, že máte hned několik možností jak vyhledat položky ve vaší sbírce?";
            // 
            // wizardPage7
            // 
            wizardPage7.Controls.Add(labelControl28);
            wizardPage7.Controls.Add(pictureEdit13);
            wizardPage7.Controls.Add(pictureEdit14);
            wizardPage7.Controls.Add(labelControl27);
            wizardPage7.Name = "wizardPage7";
            wizardPage7.Size = new System.Drawing.Size(854, 458);
            wizardPage7.Text = "Pohyby";
            // 
            // labelControl28
            // 
            labelControl28.Location = new System.Drawing.Point(42, 70);
            labelControl28.Name = "labelControl28";
            labelControl28.Size = new System.Drawing.Size(237, 13);
            labelControl28.TabIndex = 13;
            labelControl28.Text = "Evidujte pohyby, tiskněte sestavy, exportujte ...";
            // 
            // pictureEdit13
            // 
            pictureEdit13.EditValue = resources.GetObject("pictureEdit13.EditValue");
            pictureEdit13.Location = new System.Drawing.Point(314, 36);
            pictureEdit13.Name = "pictureEdit13";
            pictureEdit13.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit13.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit13.Size = new System.Drawing.Size(546, 154);
            pictureEdit13.TabIndex = 11;
            // 
            // pictureEdit14
            // 
            pictureEdit14.EditValue = resources.GetObject("pictureEdit14.EditValue");
            pictureEdit14.Location = new System.Drawing.Point(2, 123);
            pictureEdit14.Name = "pictureEdit14";
            pictureEdit14.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEdit14.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            pictureEdit14.Size = new System.Drawing.Size(882, 604);
            pictureEdit14.TabIndex = 12;
            // 
            // labelControl27
            // 
            labelControl27.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            labelControl27.Appearance.Options.UseFont = true;
            labelControl27.Location = new System.Drawing.Point(16, 14);
            labelControl27.Name = "labelControl27";
            labelControl27.Size = new System.Drawing.Size(477, 16);
            labelControl27.TabIndex = 10;
            labelControl27.Text = "Víte, že má MINI evidenci pohybů? Půjčujete své předměty? Mějte to pod kontrolou!";
            // 
            // MainWizard
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(914, 625);
            Controls.Add(wizardControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MainWizard";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Vítejte!";
            ((System.ComponentModel.ISupportInitialize)wizardControl1).EndInit();
            wizardControl1.ResumeLayout(false);
            welcomeWizardPage1.ResumeLayout(false);
            welcomeWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit2.Properties).EndInit();
            wizardPage1.ResumeLayout(false);
            wizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit1.Properties).EndInit();
            completionWizardPage1.ResumeLayout(false);
            completionWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit10.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox7).EndInit();
            wizardPage2.ResumeLayout(false);
            wizardPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit3.Properties).EndInit();
            wizardPage3.ResumeLayout(false);
            wizardPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit4.Properties).EndInit();
            wizardPage4.ResumeLayout(false);
            wizardPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox4).EndInit();
            wizardPage5.ResumeLayout(false);
            wizardPage5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox6).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit8.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox5).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit9.Properties).EndInit();
            wizardPage6.ResumeLayout(false);
            wizardPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)svgImageBox9).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox8).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit12.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit11.Properties).EndInit();
            wizardPage7.ResumeLayout(false);
            wizardPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureEdit13.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureEdit14.Properties).EndInit();
            ResumeLayout(false);
        }

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraWizard.WizardPage wizardPage2;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.SimpleButton btOpenCategorySettings;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox2;
        private DevExpress.XtraWizard.WizardPage wizardPage3;
        private DevExpress.XtraEditors.PictureEdit pictureEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraWizard.WizardPage wizardPage4;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox4;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.PictureEdit pictureEdit7;
        private DevExpress.XtraEditors.PictureEdit pictureEdit6;
        private DevExpress.XtraEditors.PictureEdit pictureEdit5;
        private DevExpress.XtraWizard.WizardPage wizardPage5;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox5;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.PictureEdit pictureEdit9;
        private DevExpress.XtraEditors.PictureEdit pictureEdit8;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox6;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox7;
        private DevExpress.XtraEditors.PictureEdit pictureEdit10;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox3;
        private DevExpress.XtraWizard.WizardPage wizardPage6;
        private DevExpress.XtraEditors.PictureEdit pictureEdit11;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.PictureEdit pictureEdit12;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox8;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox9;
        private DevExpress.XtraWizard.WizardPage wizardPage7;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.PictureEdit pictureEdit13;
        private DevExpress.XtraEditors.PictureEdit pictureEdit14;
        private DevExpress.XtraEditors.LabelControl labelControl28;
    }
}
