using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;

namespace VelvaTra
{
    partial class MainForm
    {
        private void InitializeComponentPart8()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.svgImageCollectionCat.Add("showallsubtotalsatbottompivottable", "image://svgimages/spreadsheet/showallsubtotalsatbottompivottable.svg");
            this.svgImageCollectionCat.Add("showallsubtotalsattoppivottable", "image://svgimages/spreadsheet/showallsubtotalsattoppivottable.svg");
            this.svgImageCollectionCat.Add("showcompactformpivottable", "image://svgimages/spreadsheet/showcompactformpivottable.svg");
            this.svgImageCollectionCat.Add("showdetail", "image://svgimages/spreadsheet/showdetail.svg");
            this.svgImageCollectionCat.Add("showformulas", "image://svgimages/spreadsheet/showformulas.svg");
            this.svgImageCollectionCat.Add("showhidecomments", "image://svgimages/spreadsheet/showhidecomments.svg");
            this.svgImageCollectionCat.Add("showoutlineformpivottable", "image://svgimages/spreadsheet/showoutlineformpivottable.svg");
            this.svgImageCollectionCat.Add("showranges", "image://svgimages/spreadsheet/showranges.svg");
            this.svgImageCollectionCat.Add("showtabularformpivottable", "image://svgimages/spreadsheet/showtabularformpivottable.svg");
            this.svgImageCollectionCat.Add("shrinkfont", "image://svgimages/spreadsheet/shrinkfont.svg");
            this.svgImageCollectionCat.Add("singlesheet", "image://svgimages/spreadsheet/singlesheet.svg");
            this.svgImageCollectionCat.Add("size", "image://svgimages/spreadsheet/size.svg");
            this.svgImageCollectionCat.Add("sort&filter", "image://svgimages/spreadsheet/sort&filter.svg");
            this.svgImageCollectionCat.Add("sortatoz", "image://svgimages/spreadsheet/sortatoz.svg");
            this.svgImageCollectionCat.Add("sortfields", "image://svgimages/spreadsheet/sortfields.svg");
            this.svgImageCollectionCat.Add("sortztoa", "image://svgimages/spreadsheet/sortztoa.svg");
            this.svgImageCollectionCat.Add("strikeout", "image://svgimages/spreadsheet/strikeout.svg");
            this.svgImageCollectionCat.Add("strikeoutdouble", "image://svgimages/spreadsheet/strikeoutdouble.svg");
            this.svgImageCollectionCat.Add("subtotal", "image://svgimages/spreadsheet/subtotal.svg");
            this.svgImageCollectionCat.Add("subtotalspivottable", "image://svgimages/spreadsheet/subtotalspivottable.svg");
            this.svgImageCollectionCat.Add("switchrowcolumns", "image://svgimages/spreadsheet/switchrowcolumns.svg");
            this.svgImageCollectionCat.Add("symbol", "image://svgimages/spreadsheet/symbol.svg");
            this.svgImageCollectionCat.Add("table", "image://svgimages/spreadsheet/table.svg");
            this.svgImageCollectionCat.Add("tableconverttorange", "image://svgimages/spreadsheet/tableconverttorange.svg");
            this.svgImageCollectionCat.Add("text", "image://svgimages/spreadsheet/text.svg");
            this.svgImageCollectionCat.Add("text2", "image://svgimages/spreadsheet/text2.svg");
            this.svgImageCollectionCat.Add("textthatcontains", "image://svgimages/spreadsheet/textthatcontains.svg");
            this.svgImageCollectionCat.Add("thickbottomborder", "image://svgimages/spreadsheet/thickbottomborder.svg");
            this.svgImageCollectionCat.Add("thickboxborder", "image://svgimages/spreadsheet/thickboxborder.svg");
            this.svgImageCollectionCat.Add("time", "image://svgimages/spreadsheet/time.svg");
            this.svgImageCollectionCat.Add("top10items", "image://svgimages/spreadsheet/top10items.svg");
            this.svgImageCollectionCat.Add("top10percent", "image://svgimages/spreadsheet/top10percent.svg");
            this.svgImageCollectionCat.Add("topalign", "image://svgimages/spreadsheet/topalign.svg");
            this.svgImageCollectionCat.Add("topandbottomborder", "image://svgimages/spreadsheet/topandbottomborder.svg");
            this.svgImageCollectionCat.Add("topanddoublebottomborder", "image://svgimages/spreadsheet/topanddoublebottomborder.svg");
            this.svgImageCollectionCat.Add("topandthickbottomborder", "image://svgimages/spreadsheet/topandthickbottomborder.svg");
            this.svgImageCollectionCat.Add("topborder", "image://svgimages/spreadsheet/topborder.svg");
            this.svgImageCollectionCat.Add("topbottomrules", "image://svgimages/spreadsheet/topbottomrules.svg");
            this.svgImageCollectionCat.Add("uncollated", "image://svgimages/spreadsheet/uncollated.svg");
            this.svgImageCollectionCat.Add("underlinedouble", "image://svgimages/spreadsheet/underlinedouble.svg");
            this.svgImageCollectionCat.Add("undo", "image://svgimages/spreadsheet/undo.svg");
            this.svgImageCollectionCat.Add("unfreezepanes", "image://svgimages/spreadsheet/unfreezepanes.svg");
            this.svgImageCollectionCat.Add("ungroup", "image://svgimages/spreadsheet/ungroup.svg");
            this.svgImageCollectionCat.Add("unlink", "image://svgimages/spreadsheet/unlink.svg");
            this.svgImageCollectionCat.Add("unmergecells", "image://svgimages/spreadsheet/unmergecells.svg");
            this.svgImageCollectionCat.Add("updownbars", "image://svgimages/spreadsheet/updownbars.svg");
            this.svgImageCollectionCat.Add("updownbarsnone", "image://svgimages/spreadsheet/updownbarsnone.svg");
            this.svgImageCollectionCat.Add("verticalmode", "image://svgimages/spreadsheet/verticalmode.svg");
            this.svgImageCollectionCat.Add("whitegreencolorscale", "image://svgimages/spreadsheet/whitegreencolorscale.svg");
            this.svgImageCollectionCat.Add("whiteredcolorscale", "image://svgimages/spreadsheet/whiteredcolorscale.svg");
            this.svgImageCollectionCat.Add("widemargins", "image://svgimages/spreadsheet/widemargins.svg");
            this.svgImageCollectionCat.Add("wraptext", "image://svgimages/spreadsheet/wraptext.svg");
            this.svgImageCollectionCat.Add("yellowdatabargradient", "image://svgimages/spreadsheet/yellowdatabargradient.svg");
            this.svgImageCollectionCat.Add("yellowdatabarsolid", "image://svgimages/spreadsheet/yellowdatabarsolid.svg");
            this.svgImageCollectionCat.Add("yellowgreencolorscale", "image://svgimages/spreadsheet/yellowgreencolorscale.svg");
            this.svgImageCollectionCat.Add("zoom", "image://svgimages/spreadsheet/zoom.svg");
            this.svgImageCollectionCat.Add("zoomout", "image://svgimages/spreadsheet/zoomout.svg");
            this.svgImageCollectionCat.Add("warning", "image://svgimages/status/warning.svg");
            this.svgImageCollectionCat.Add("sparkline", "image://svgimages/toolbox items/sparkline.svg");
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(952, 671);
            this.Controls.Add(this.splitContainerControl_Base);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("MainForm.IconOptions.Icon")));
            this.Name = "MainForm";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "VelvaTra";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Base.Panel1)).EndInit();
            this.splitContainerControl_Base.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Base.Panel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Base)).EndInit();
            this.splitContainerControl_Base.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImage_SharedImages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollectionCat)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
