/*
 * Shows a block of text in a window titled Error, with a memo editor docked to fill the whole
 * client area and holding the text given to the constructor.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

namespace VelvaTra.Import
{
    public class ErrorForm : BaseForm
    {
        private IContainer components;
        private MemoEdit memoEdit1;

        public ErrorForm(string text)
        {
            // This must run first: memoEdit1 is only created here, so setting its Text before this
            // call would hit a null field.
            InitializeComponent();

            EnableLayout = false;
            memoEdit1.Text = text;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorForm));
            memoEdit1 = new MemoEdit();
            ((ISupportInitialize)memoEdit1.Properties).BeginInit();
            SuspendLayout();
            memoEdit1.Dock = DockStyle.Fill;
            memoEdit1.Location = new System.Drawing.Point(0, 0);
            memoEdit1.Name = "memoEdit1";
            memoEdit1.Size = new System.Drawing.Size(737, 385);
            memoEdit1.TabIndex = 0;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(737, 385);
            Controls.Add(memoEdit1);
            IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("ErrorForm.IconOptions.Icon")));
            Name = "ErrorForm";
            Text = "Error";
            ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
