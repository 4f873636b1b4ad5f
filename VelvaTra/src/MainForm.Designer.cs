namespace VelvaTra;

partial class MainForm
{
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
        barButtonItem_New = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem_Setting = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem_Edit = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem_Delete = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem_Copy = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem_Print = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem_Import = new DevExpress.XtraBars.BarButtonItem();
        barButtonItem_ExportXLSX = new DevExpress.XtraBars.BarButtonItem();
        barButton_Move = new DevExpress.XtraBars.BarButtonItem();
        ribbonGalleryBarItem1 = new DevExpress.XtraBars.RibbonGalleryBarItem();
        barButtonItem_Refresh = new DevExpress.XtraBars.BarButtonItem();
        barStaticItem_itemCount = new DevExpress.XtraBars.BarStaticItem();
        barButtonItem_Help = new DevExpress.XtraBars.BarButtonItem();
        ribbonGalleryReports = new DevExpress.XtraBars.RibbonGalleryBarItem();
        barButton_Export = new DevExpress.XtraBars.BarButtonItem();
        barButton_Import = new DevExpress.XtraBars.BarButtonItem();
        barButtonAbout = new DevExpress.XtraBars.BarButtonItem();
        ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
        ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
        ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
        splitContainerControl_Base = new DevExpress.XtraEditors.SplitContainerControl();
        treeCategory = new DevExpress.XtraTreeList.TreeList();
        colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
        svgImage_SharedImages = new DevExpress.Utils.SvgImageCollection(components);
        svgImageCollectionCat = new DevExpress.Utils.SvgImageCollection(components);
        ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl_Base).BeginInit();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl_Base.Panel1).BeginInit();
        splitContainerControl_Base.Panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)splitContainerControl_Base.Panel2).BeginInit();
        splitContainerControl_Base.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)treeCategory).BeginInit();
        ((System.ComponentModel.ISupportInitialize)repositoryItemPictureEdit1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)svgImage_SharedImages).BeginInit();
        ((System.ComponentModel.ISupportInitialize)svgImageCollectionCat).BeginInit();
        SuspendLayout();
        // 
        // ribbon
        // 
        ribbon.ExpandCollapseItem.Id = 0;
        ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon.ExpandCollapseItem, barButtonItem_New, barButtonItem_Setting, barButtonItem_Edit, barButtonItem_Delete, barButtonItem_Copy, barButtonItem_Print, barButtonItem_Import, barButtonItem_ExportXLSX, barButton_Move, ribbonGalleryBarItem1, barButtonItem_Refresh, barStaticItem_itemCount, barButtonItem_Help, ribbonGalleryReports, barButton_Export, barButton_Import, barButtonAbout });
        ribbon.Location = new System.Drawing.Point(0, 0);
        ribbon.MaxItemId = 20;
        ribbon.Name = "ribbon";
        ribbon.OptionsCustomizationForm.FormIcon = (System.Drawing.Icon)resources.GetObject("resource.FormIcon");
        ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage1 });
        ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
        ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
        ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
        ribbon.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
        ribbon.Size = new System.Drawing.Size(952, 158);
        ribbon.StatusBar = ribbonStatusBar;
        // 
        // barButtonItem_New
        // 
        barButtonItem_New.Caption = "Nová karta";
        barButtonItem_New.Id = 1;
        barButtonItem_New.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_New.ImageOptions.SvgImage");
        barButtonItem_New.Name = "barButtonItem_New";
        barButtonItem_New.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
        toolTipItem1.Text = "Otevře formulář pro zadání nové položky";
        superToolTip1.Items.Add(toolTipItem1);
        barButtonItem_New.SuperTip = superToolTip1;
        barButtonItem_New.ItemClick += barButtonItem_New_ItemClick;
        // 
        // barButtonItem_Setting
        // 
        barButtonItem_Setting.Caption = "Nastavení";
        barButtonItem_Setting.Id = 2;
        barButtonItem_Setting.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Setting.ImageOptions.SvgImage");
        barButtonItem_Setting.Name = "barButtonItem_Setting";
        barButtonItem_Setting.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
        toolTipItem2.Text = "Otevře nastavení programu";
        superToolTip2.Items.Add(toolTipItem2);
        barButtonItem_Setting.SuperTip = superToolTip2;
        barButtonItem_Setting.ItemClick += barButtonItem_Setting_ItemClick;
        // 
        // barButtonItem_Edit
        // 
        barButtonItem_Edit.Caption = "Editovat";
        barButtonItem_Edit.Id = 4;
        barButtonItem_Edit.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Edit.ImageOptions.SvgImage");
        barButtonItem_Edit.Name = "barButtonItem_Edit";
        barButtonItem_Edit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
        toolTipItem3.Text = "Otevře kartu pro editaci";
        superToolTip3.Items.Add(toolTipItem3);
        barButtonItem_Edit.SuperTip = superToolTip3;
        barButtonItem_Edit.ItemClick += barButtonItem_Edit_ItemClick;
        // 
        // barButtonItem_Delete
        // 
        barButtonItem_Delete.Caption = "Odstranit";
        barButtonItem_Delete.Id = 5;
        barButtonItem_Delete.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Delete.ImageOptions.SvgImage");
        barButtonItem_Delete.Name = "barButtonItem_Delete";
        barButtonItem_Delete.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
        toolTipItem4.Text = "Odstraní kartu se všemi detaily";
        superToolTip4.Items.Add(toolTipItem4);
        barButtonItem_Delete.SuperTip = superToolTip4;
        barButtonItem_Delete.ItemClick += barButtonItem_Delete_ItemClick;
        // 
        // barButtonItem_Copy
        // 
        barButtonItem_Copy.Caption = "Kopírovat";
        barButtonItem_Copy.Id = 6;
        barButtonItem_Copy.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Copy.ImageOptions.SvgImage");
        barButtonItem_Copy.Name = "barButtonItem_Copy";
        barButtonItem_Copy.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
        toolTipItem5.Text = "Zkopíruje aktuálně vybranou položku";
        superToolTip5.Items.Add(toolTipItem5);
        barButtonItem_Copy.SuperTip = superToolTip5;
        barButtonItem_Copy.ItemClick += barButtonItem_Copy_ItemClick;
        // 
        // barButtonItem_Print
        // 
        barButtonItem_Print.Caption = "Tisk";
        barButtonItem_Print.Id = 7;
        barButtonItem_Print.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Print.ImageOptions.SvgImage");
        barButtonItem_Print.Name = "barButtonItem_Print";
        barButtonItem_Print.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
        toolTipItem6.Text = "Vytiskne data karet";
        superToolTip6.Items.Add(toolTipItem6);
        barButtonItem_Print.SuperTip = superToolTip6;
        barButtonItem_Print.ItemClick += barButtonItem_Print_ItemClick;
        // 
        // barButtonItem_Import
        // 
        barButtonItem_Import.Caption = "Importovat";
        barButtonItem_Import.Id = 8;
        barButtonItem_Import.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Import.ImageOptions.SvgImage");
        barButtonItem_Import.Name = "barButtonItem_Import";
        barButtonItem_Import.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
        toolTipItem7.Text = "Import položek z Excelu";
        superToolTip7.Items.Add(toolTipItem7);
        barButtonItem_Import.SuperTip = superToolTip7;
        barButtonItem_Import.ItemClick += barButtonItem_Import_ItemClick;
        // 
        // barButtonItem_ExportXLSX
        // 
        barButtonItem_ExportXLSX.Caption = "Export (.xlsx)";
        barButtonItem_ExportXLSX.Id = 9;
        barButtonItem_ExportXLSX.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_ExportXLSX.ImageOptions.SvgImage");
        barButtonItem_ExportXLSX.Name = "barButtonItem_ExportXLSX";
        barButtonItem_ExportXLSX.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
        toolTipItem8.Text = "Vyexportuje aktuálně zobrazená data do excelu";
        superToolTip8.Items.Add(toolTipItem8);
        barButtonItem_ExportXLSX.SuperTip = superToolTip8;
        barButtonItem_ExportXLSX.ItemClick += barButtonItem_ExportXLSX_ItemClick;
        // 
        // barButton_Move
        // 
        barButton_Move.Caption = "Pohyby";
        barButton_Move.Id = 10;
        barButton_Move.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButton_Move.ImageOptions.SvgImage");
        barButton_Move.Name = "barButton_Move";
        barButton_Move.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
        toolTipItem9.Text = "Otevře agendu pro pohyby / akce pro položky";
        superToolTip9.Items.Add(toolTipItem9);
        barButton_Move.SuperTip = superToolTip9;
        barButton_Move.ItemClick += barButton_Move_ItemClick;
        // 
        // ribbonGalleryBarItem1
        // 
        ribbonGalleryBarItem1.Caption = "ribbonGalleryBarItem1";
        ribbonGalleryBarItem1.Gallery.ShowItemText = true;
        ribbonGalleryBarItem1.Id = 11;
        ribbonGalleryBarItem1.Name = "ribbonGalleryBarItem1";
        // 
        // barButtonItem_Refresh
        // 
        barButtonItem_Refresh.Caption = "Refresh";
        barButtonItem_Refresh.Id = 12;
        barButtonItem_Refresh.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Refresh.ImageOptions.SvgImage");
        barButtonItem_Refresh.Name = "barButtonItem_Refresh";
        barButtonItem_Refresh.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
        toolTipItem10.Text = "Obnoví seznam a znovu načte položky";
        superToolTip10.Items.Add(toolTipItem10);
        barButtonItem_Refresh.SuperTip = superToolTip10;
        barButtonItem_Refresh.ItemClick += barButtonItem_Refresh_ItemClick;
        // 
        // barStaticItem_itemCount
        // 
        barStaticItem_itemCount.Caption = "barStaticItem1";
        barStaticItem_itemCount.Id = 13;
        barStaticItem_itemCount.Name = "barStaticItem_itemCount";
        // 
        // barButtonItem_Help
        // 
        barButtonItem_Help.Caption = "Help";
        barButtonItem_Help.Id = 15;
        barButtonItem_Help.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonItem_Help.ImageOptions.SvgImage");
        barButtonItem_Help.Name = "barButtonItem_Help";
        barButtonItem_Help.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
        DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
        toolTipItem11.Text = "Pruvodce funkcemi a nápověda";
        superToolTip11.Items.Add(toolTipItem11);
        barButtonItem_Help.SuperTip = superToolTip11;
        barButtonItem_Help.ItemClick += barButtonItem_Help_ItemClick;
        // 
        // ribbonGalleryReports
        // 
        ribbonGalleryReports.Caption = "ribbonGalleryBarItem2";
        DevExpress.XtraBars.Ribbon.GalleryItemGroup galleryItemGroup1 = new DevExpress.XtraBars.Ribbon.GalleryItemGroup();
        galleryItemGroup1.Caption = "Group2";
        ribbonGalleryReports.Gallery.Groups.AddRange(new DevExpress.XtraBars.Ribbon.GalleryItemGroup[] { galleryItemGroup1 });
        ribbonGalleryReports.Gallery.ImageSize = new System.Drawing.Size(32, 32);
        ribbonGalleryReports.Gallery.ShowItemText = true;
        ribbonGalleryReports.Id = 16;
        ribbonGalleryReports.ImageOptions.SvgImageSize = new System.Drawing.Size(45, 45);
        ribbonGalleryReports.Name = "ribbonGalleryReports";
        // 
        // barButton_Export
        // 
        barButton_Export.Caption = "Export";
        barButton_Export.Id = 17;
        barButton_Export.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButton_Export.ImageOptions.SvgImage");
        barButton_Export.Name = "barButton_Export";
        barButton_Export.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
        toolTipItem12.Text = "Export vybraných předmětů pro jiný MINI";
        superToolTip12.Items.Add(toolTipItem12);
        barButton_Export.SuperTip = superToolTip12;
        barButton_Export.ItemClick += barButton_Export_ItemClick;
        // 
        // barButton_Import
        // 
        barButton_Import.Caption = "Import";
        barButton_Import.Id = 18;
        barButton_Import.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButton_Import.ImageOptions.SvgImage");
        barButton_Import.Name = "barButton_Import";
        barButton_Import.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
        toolTipItem13.Text = "Import předmětů z jiného MINI";
        superToolTip13.Items.Add(toolTipItem13);
        barButton_Import.SuperTip = superToolTip13;
        barButton_Import.ItemClick += barButton_Import_ItemClick;
        // 
        // barButtonAbout
        // 
        barButtonAbout.Caption = "O programu";
        barButtonAbout.Id = 19;
        barButtonAbout.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("barButtonAbout.ImageOptions.SvgImage");
        barButtonAbout.Name = "barButtonAbout";
        barButtonAbout.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
        DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
        toolTipItem14.Text = "Informace o programu";
        superToolTip14.Items.Add(toolTipItem14);
        barButtonAbout.SuperTip = superToolTip14;
        barButtonAbout.ItemClick += barButtonAbout_ItemClick;
        // 
        // ribbonPage1
        // 
        ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup2, ribbonPageGroup4 });
        ribbonPage1.Name = "ribbonPage1";
        ribbonPage1.Text = "Evidence";
        // 
        // ribbonPageGroup1
        // 
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_New);
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_Copy);
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_Edit);
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_Delete);
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_Import);
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_ExportXLSX);
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_Refresh);
        ribbonPageGroup1.ItemLinks.Add(barButtonItem_Print);
        ribbonPageGroup1.Name = "ribbonPageGroup1";
        ribbonPageGroup1.Text = "KARTY / SEZNAM";
        // 
        // ribbonPageGroup2
        // 
        ribbonPageGroup2.ItemLinks.Add(barButtonItem_Setting);
        ribbonPageGroup2.ItemLinks.Add(barButton_Move);
        ribbonPageGroup2.ItemLinks.Add(barButton_Export);
        ribbonPageGroup2.ItemLinks.Add(barButton_Import);
        ribbonPageGroup2.ItemLinks.Add(barButtonAbout);
        ribbonPageGroup2.ItemLinks.Add(barButtonItem_Help);
        ribbonPageGroup2.Name = "ribbonPageGroup2";
        ribbonPageGroup2.Text = "VOLBY";
        // 
        // ribbonPageGroup4
        // 
        ribbonPageGroup4.ItemLinks.Add(ribbonGalleryReports);
        ribbonPageGroup4.Name = "ribbonPageGroup4";
        ribbonPageGroup4.Text = "REPORTS";
        // 
        // ribbonStatusBar
        // 
        ribbonStatusBar.ItemLinks.Add(barStaticItem_itemCount);
        ribbonStatusBar.Location = new System.Drawing.Point(0, 647);
        ribbonStatusBar.Name = "ribbonStatusBar";
        ribbonStatusBar.Ribbon = ribbon;
        ribbonStatusBar.Size = new System.Drawing.Size(952, 24);
        // 
        // splitContainerControl_Base
        // 
        splitContainerControl_Base.Dock = System.Windows.Forms.DockStyle.Fill;
        splitContainerControl_Base.Location = new System.Drawing.Point(0, 158);
        splitContainerControl_Base.Name = "splitContainerControl_Base";
        // 
        // splitContainerControl_Base.Panel1
        // 
        splitContainerControl_Base.Panel1.Controls.Add(treeCategory);
        splitContainerControl_Base.Panel1.Text = "Panel1";
        splitContainerControl_Base.Panel2.Text = "Panel2";
        splitContainerControl_Base.Size = new System.Drawing.Size(952, 489);
        splitContainerControl_Base.SplitterPosition = 301;
        splitContainerControl_Base.TabIndex = 2;
        // 
        // treeCategory
        // 
        treeCategory.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colName });
        treeCategory.Dock = System.Windows.Forms.DockStyle.Fill;
        treeCategory.ImageIndexFieldName = "IconIndex";
        treeCategory.KeyFieldName = "Id";
        treeCategory.Location = new System.Drawing.Point(0, 0);
        treeCategory.MenuManager = ribbon;
        treeCategory.Name = "treeCategory";
        treeCategory.OptionsBehavior.Editable = false;
        treeCategory.OptionsView.ShowAutoFilterRow = true;
        treeCategory.ParentFieldName = "ParentId";
        treeCategory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemPictureEdit1 });
        treeCategory.Size = new System.Drawing.Size(301, 489);
        treeCategory.TabIndex = 0;
        treeCategory.FocusedNodeChanged += treeCategory_FocusedNodeChanged;
        // 
        // colName
        // 
        colName.Caption = "Název";
        colName.FieldName = "Name";
        colName.Name = "colName";
        colName.Visible = true;
        colName.VisibleIndex = 0;
        // 
        // repositoryItemPictureEdit1
        // 
        repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
        repositoryItemPictureEdit1.SvgImageSize = new System.Drawing.Size(15, 15);
        // 
        // svgImage_SharedImages
        // 
        svgImage_SharedImages.Add("open", "image://svgimages/actions/open.svg");
        svgImage_SharedImages.Add("cz", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImage_SharedImages.cz"));
        svgImage_SharedImages.Add("de", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImage_SharedImages.de"));
        svgImage_SharedImages.Add("sk", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImage_SharedImages.sk"));
        svgImage_SharedImages.Add("us", (DevExpress.Utils.Svg.SvgImage)resources.GetObject("svgImage_SharedImages.us"));
        svgImage_SharedImages.Add("printlayoutview", "image://svgimages/richedit/printlayoutview.svg");
        svgImage_SharedImages.Add("employeesummary", "image://svgimages/outlook inspired/employeesummary.svg");
        // 
        // svgImageCollectionCat
        // 
        svgImageCollectionCat.Add("cleartablestyle", "image://svgimages/actions/cleartablestyle.svg");
        svgImageCollectionCat.Add("new", "image://svgimages/actions/new.svg");
        svgImageCollectionCat.Add("newtablestyle", "image://svgimages/actions/newtablestyle.svg");
        svgImageCollectionCat.Add("open", "image://svgimages/actions/open.svg");
        svgImageCollectionCat.Add("open2", "image://svgimages/actions/open2.svg");
        svgImageCollectionCat.Add("up", "image://svgimages/actions/up.svg");
        svgImageCollectionCat.Add("alignhorizontalbottom", "image://svgimages/align/alignhorizontalbottom.svg");
        svgImageCollectionCat.Add("alignhorizontalcenter", "image://svgimages/align/alignhorizontalcenter.svg");
        svgImageCollectionCat.Add("alignhorizontaltop", "image://svgimages/align/alignhorizontaltop.svg");
        svgImageCollectionCat.Add("alignverticalcenter", "image://svgimages/align/alignverticalcenter.svg");
        svgImageCollectionCat.Add("alignverticalleft", "image://svgimages/align/alignverticalleft.svg");
        svgImageCollectionCat.Add("alignverticalright", "image://svgimages/align/alignverticalright.svg");
        svgImageCollectionCat.Add("bo_address", "image://svgimages/business objects/bo_address.svg");
        svgImageCollectionCat.Add("bo_appearance", "image://svgimages/business objects/bo_appearance.svg");
        svgImageCollectionCat.Add("bo_appointment", "image://svgimages/business objects/bo_appointment.svg");
        svgImageCollectionCat.Add("bo_attention", "image://svgimages/business objects/bo_attention.svg");
        svgImageCollectionCat.Add("bo_audit_changehistory", "image://svgimages/business objects/bo_audit_changehistory.svg");
        svgImageCollectionCat.Add("bo_category", "image://svgimages/business objects/bo_category.svg");
        svgImageCollectionCat.Add("bo_contact", "image://svgimages/business objects/bo_contact.svg");
        svgImageCollectionCat.Add("bo_contract", "image://svgimages/business objects/bo_contract.svg");
        svgImageCollectionCat.Add("bo_country_v92", "image://svgimages/business objects/bo_country_v92.svg");
        svgImageCollectionCat.Add("bo_country", "image://svgimages/business objects/bo_country.svg");
        svgImageCollectionCat.Add("bo_customer", "image://svgimages/business objects/bo_customer.svg");
        svgImageCollectionCat.Add("bo_dashboard", "image://svgimages/business objects/bo_dashboard.svg");
        svgImageCollectionCat.Add("bo_department", "image://svgimages/business objects/bo_department.svg");
        svgImageCollectionCat.Add("bo_document", "image://svgimages/business objects/bo_document.svg");
        svgImageCollectionCat.Add("bo_employee", "image://svgimages/business objects/bo_employee.svg");
        svgImageCollectionCat.Add("bo_fileattachment", "image://svgimages/business objects/bo_fileattachment.svg");
        svgImageCollectionCat.Add("bo_folder", "image://svgimages/business objects/bo_folder.svg");
        svgImageCollectionCat.Add("bo_invoice", "image://svgimages/business objects/bo_invoice.svg");
        svgImageCollectionCat.Add("bo_kpi_definition", "image://svgimages/business objects/bo_kpi_definition.svg");
        svgImageCollectionCat.Add("bo_kpi_scorecard", "image://svgimages/business objects/bo_kpi_scorecard.svg");
        svgImageCollectionCat.Add("bo_lead", "image://svgimages/business objects/bo_lead.svg");
        svgImageCollectionCat.Add("bo_list", "image://svgimages/business objects/bo_list.svg");
        svgImageCollectionCat.Add("bo_localization", "image://svgimages/business objects/bo_localization.svg");
        svgImageCollectionCat.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
        svgImageCollectionCat.Add("bo_note", "image://svgimages/business objects/bo_note.svg");
        svgImageCollectionCat.Add("bo_notifications", "image://svgimages/business objects/bo_notifications.svg");
        svgImageCollectionCat.Add("bo_opportunity", "image://svgimages/business objects/bo_opportunity.svg");
        svgImageCollectionCat.Add("bo_order_item", "image://svgimages/business objects/bo_order_item.svg");
        svgImageCollectionCat.Add("bo_order", "image://svgimages/business objects/bo_order.svg");
        svgImageCollectionCat.Add("bo_organization", "image://svgimages/business objects/bo_organization.svg");
        svgImageCollectionCat.Add("bo_person", "image://svgimages/business objects/bo_person.svg");
        svgImageCollectionCat.Add("bo_phone", "image://svgimages/business objects/bo_phone.svg");
        svgImageCollectionCat.Add("bo_pivotchart", "image://svgimages/business objects/bo_pivotchart.svg");
        svgImageCollectionCat.Add("bo_position_v92", "image://svgimages/business objects/bo_position_v92.svg");
        svgImageCollectionCat.Add("bo_position", "image://svgimages/business objects/bo_position.svg");
        svgImageCollectionCat.Add("bo_price_item", "image://svgimages/business objects/bo_price_item.svg");
        svgImageCollectionCat.Add("bo_price", "image://svgimages/business objects/bo_price.svg");
        svgImageCollectionCat.Add("bo_product_group", "image://svgimages/business objects/bo_product_group.svg");
        svgImageCollectionCat.Add("bo_product", "image://svgimages/business objects/bo_product.svg");
        svgImageCollectionCat.Add("bo_project", "image://svgimages/business objects/bo_project.svg");
        svgImageCollectionCat.Add("bo_quote", "image://svgimages/business objects/bo_quote.svg");
        svgImageCollectionCat.Add("bo_report", "image://svgimages/business objects/bo_report.svg");
        svgImageCollectionCat.Add("bo_resume", "image://svgimages/business objects/bo_resume.svg");
        svgImageCollectionCat.Add("bo_role", "image://svgimages/business objects/bo_role.svg");
        svgImageCollectionCat.Add("bo_rules", "image://svgimages/business objects/bo_rules.svg");
        svgImageCollectionCat.Add("bo_sale_item", "image://svgimages/business objects/bo_sale_item.svg");
        svgImageCollectionCat.Add("bo_sale", "image://svgimages/business objects/bo_sale.svg");
        svgImageCollectionCat.Add("bo_security_permission_action", "image://svgimages/business objects/bo_security_permission_action.svg");
        svgImageCollectionCat.Add("bo_security_permission_member", "image://svgimages/business objects/bo_security_permission_member.svg");
        svgImageCollectionCat.Add("bo_security_permission_model", "image://svgimages/business objects/bo_security_permission_model.svg");
        svgImageCollectionCat.Add("bo_security_permission_navigate", "image://svgimages/business objects/bo_security_permission_navigate.svg");
        svgImageCollectionCat.Add("bo_security_permission_object", "image://svgimages/business objects/bo_security_permission_object.svg");
        svgImageCollectionCat.Add("bo_security_permission_type", "image://svgimages/business objects/bo_security_permission_type.svg");
        svgImageCollectionCat.Add("bo_security_permission", "image://svgimages/business objects/bo_security_permission.svg");
        svgImageCollectionCat.Add("bo_scheduler", "image://svgimages/business objects/bo_scheduler.svg");
        svgImageCollectionCat.Add("bo_skull", "image://svgimages/business objects/bo_skull.svg");
        svgImageCollectionCat.Add("bo_state", "image://svgimages/business objects/bo_state.svg");
        svgImageCollectionCat.Add("bo_statemachine", "image://svgimages/business objects/bo_statemachine.svg");
        svgImageCollectionCat.Add("bo_task", "image://svgimages/business objects/bo_task.svg");
        svgImageCollectionCat.Add("bo_transition", "image://svgimages/business objects/bo_transition.svg");
        svgImageCollectionCat.Add("bo_unknown", "image://svgimages/business objects/bo_unknown.svg");
        svgImageCollectionCat.Add("bo_user", "image://svgimages/business objects/bo_user.svg");
        svgImageCollectionCat.Add("bo_validation", "image://svgimages/business objects/bo_validation.svg");
        svgImageCollectionCat.Add("bo_vendor", "image://svgimages/business objects/bo_vendor.svg");
        svgImageCollectionCat.Add("bo_workflowdefinition", "image://svgimages/business objects/bo_workflowdefinition.svg");
        svgImageCollectionCat.Add("deletecomment", "image://svgimages/comments/deletecomment.svg");
        svgImageCollectionCat.Add("nextcomment", "image://svgimages/comments/nextcomment.svg");
        svgImageCollectionCat.Add("previouscomment", "image://svgimages/comments/previouscomment.svg");
        svgImageCollectionCat.Add("barcode", "image://svgimages/content/barcode.svg");
        svgImageCollectionCat.Add("checkbox", "image://svgimages/content/checkbox.svg");
        svgImageCollectionCat.Add("addcalculatedfield", "image://svgimages/dashboards/addcalculatedfield.svg");
        svgImageCollectionCat.Add("addquery", "image://svgimages/dashboards/addquery.svg");
        svgImageCollectionCat.Add("alignmentbottomcenter", "image://svgimages/dashboards/alignmentbottomcenter.svg");
        svgImageCollectionCat.Add("alignmentbottomleft", "image://svgimages/dashboards/alignmentbottomleft.svg");
        svgImageCollectionCat.Add("alignmentbottomright", "image://svgimages/dashboards/alignmentbottomright.svg");
        svgImageCollectionCat.Add("alignmentcentercenter", "image://svgimages/dashboards/alignmentcentercenter.svg");
        svgImageCollectionCat.Add("alignmentcenterleft", "image://svgimages/dashboards/alignmentcenterleft.svg");
        svgImageCollectionCat.Add("alignmentcenterright", "image://svgimages/dashboards/alignmentcenterright.svg");
        svgImageCollectionCat.Add("alignmenttopcenter", "image://svgimages/dashboards/alignmenttopcenter.svg");
        svgImageCollectionCat.Add("alignmenttopleft", "image://svgimages/dashboards/alignmenttopleft.svg");
        svgImageCollectionCat.Add("alignmenttopright", "image://svgimages/dashboards/alignmenttopright.svg");
        svgImageCollectionCat.Add("arrangeincolumns", "image://svgimages/dashboards/arrangeincolumns.svg");
        svgImageCollectionCat.Add("arrangeinrows", "image://svgimages/dashboards/arrangeinrows.svg");
        svgImageCollectionCat.Add("autoarrange", "image://svgimages/dashboards/autoarrange.svg");
        svgImageCollectionCat.Add("autoexpand", "image://svgimages/dashboards/autoexpand.svg");
        svgImageCollectionCat.Add("autofittocontents", "image://svgimages/dashboards/autofittocontents.svg");
        svgImageCollectionCat.Add("autofittogrid", "image://svgimages/dashboards/autofittogrid.svg");
        svgImageCollectionCat.Add("automaticupdates", "image://svgimages/dashboards/automaticupdates.svg");
        svgImageCollectionCat.Add("bandedrows", "image://svgimages/dashboards/bandedrows.svg");
        svgImageCollectionCat.Add("boundimage", "image://svgimages/dashboards/boundimage.svg");
        svgImageCollectionCat.Add("cards", "image://svgimages/dashboards/cards.svg");
        svgImageCollectionCat.Add("clearfilter", "image://svgimages/dashboards/clearfilter.svg");
        svgImageCollectionCat.Add("clip", "image://svgimages/dashboards/clip.svg");
        svgImageCollectionCat.Add("columnheaders", "image://svgimages/dashboards/columnheaders.svg");
        svgImageCollectionCat.Add("columntotalsposition", "image://svgimages/dashboards/columntotalsposition.svg");
        svgImageCollectionCat.Add("convertto", "image://svgimages/dashboards/convertto.svg");
        svgImageCollectionCat.Add("crossdatasourcefiltering", "image://svgimages/dashboards/crossdatasourcefiltering.svg");
        svgImageCollectionCat.Add("currency", "image://svgimages/dashboards/currency.svg");
        svgImageCollectionCat.Add("dashboarddesigner", "image://svgimages/dashboards/dashboarddesigner.svg");
        svgImageCollectionCat.Add("datalabels", "image://svgimages/dashboards/datalabels.svg");
        svgImageCollectionCat.Add("datalabelsposition", "image://svgimages/dashboards/datalabelsposition.svg");
        svgImageCollectionCat.Add("defaultmap", "image://svgimages/dashboards/defaultmap.svg");
        svgImageCollectionCat.Add("delete", "image://svgimages/dashboards/delete.svg");
        svgImageCollectionCat.Add("deletedatasource", "image://svgimages/dashboards/deletedatasource.svg");
        svgImageCollectionCat.Add("deletequery", "image://svgimages/dashboards/deletequery.svg");
        svgImageCollectionCat.Add("displayitemaspage", "image://svgimages/dashboards/displayitemaspage.svg");
        svgImageCollectionCat.Add("doughnut", "image://svgimages/dashboards/doughnut.svg");
        svgImageCollectionCat.Add("drilldown", "image://svgimages/dashboards/drilldown.svg");
        svgImageCollectionCat.Add("duplicate", "image://svgimages/dashboards/duplicate.svg");
        svgImageCollectionCat.Add("edit", "image://svgimages/dashboards/edit.svg");
        svgImageCollectionCat.Add("editcolors", "image://svgimages/dashboards/editcolors.svg");
        svgImageCollectionCat.Add("editconnection", "image://svgimages/dashboards/editconnection.svg");
        svgImageCollectionCat.Add("editdatasource", "image://svgimages/dashboards/editdatasource.svg");
        svgImageCollectionCat.Add("editdatetimeperiods", "image://svgimages/dashboards/editdatetimeperiods.svg");
        InitializeComponentPart2();
        InitializeComponentPart3();
        InitializeComponentPart4();
        InitializeComponentPart5();
        InitializeComponentPart6();
        InitializeComponentPart7();
        InitializeComponentPart8();
    }
}
