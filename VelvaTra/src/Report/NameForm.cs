/*
 * Dialog that saves the layout of the report in `_xReport` as a new database record, under the
 * name the user types. When the save button is clicked, the layout is written as XML bytes and
 * stored with the name, the current time and the report's group. The form then closes. An empty
 * name shows a warning instead and keeps the form open.
 */
using DevExpress.XtraEditors;
using Microsoft.EntityFrameworkCore;
using VelvaTra;
using VelvaTra.Data.Entity;
using VelvaTra.Data;
using System;
using System.IO;
using System.Windows.Forms;

namespace VelvaTra.Report
{
    internal class NameForm : BaseForm
    {
        internal NameForm()
        {
            InitializeComponent();
            EnableLayout = false;
        }

        /// <summary>
        /// The caller must assign this before saving, because it supplies both the layout and the
        /// group.
        /// </summary>
        internal MINIReport _xReport;

        private System.ComponentModel.IContainer components;
        private TextEdit teName;
        private SimpleButton btSave;

        private void btSave_Click(object sender, EventArgs e)
        {
            // Only a null or empty name is rejected, so a whitespace-only name is still saved.
            if (!string.IsNullOrEmpty(teName.Text))
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    _xReport.SaveLayoutToXml(stream);
                    using (AppDBContext context = new AppDBContext())
                    {
                        ReportEntity report = new ReportEntity()
                        {
                            Layout = stream.ToArray(),
                            Name = teName.Text,
                            CreateDate = DateTime.Now,
                            Group = _xReport.GroupName
                        };
                        context.Add(report);
                        context.SaveChanges();
                        // Reached only after SaveChanges returns, so if saving throws, the form
                        // stays open.
                        Close();
                        return;
                    }
                }
            }
            else
            {
                XtraMessageBox.Show("Pro uložení sestavy je potřeba jí pojmenovat!", "VelvaTra", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Releases the designer-created components before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NameForm));
            teName = new TextEdit();
            btSave = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)teName.Properties).BeginInit();
            SuspendLayout();
            // 
            // teName
            // 
            teName.Location = new System.Drawing.Point(45, 27);
            teName.Name = "teName";
            teName.Size = new System.Drawing.Size(286, 20);
            teName.TabIndex = 0;
            // 
            // btSave
            // 
            btSave.Location = new System.Drawing.Point(335, 77);
            btSave.Name = "btSave";
            btSave.Size = new System.Drawing.Size(75, 23);
            btSave.TabIndex = 1;
            btSave.Text = "simpleButton1";
            btSave.Click += new EventHandler(btSave_Click);
            // 
            // NameForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(437, 117);
            Controls.Add(btSave);
            Controls.Add(teName);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("NameForm.IconOptions.Icon");
            MaximizeBox = false;
            MdiChildrenMinimizedAnchorBottom = false;
            Name = "NameForm";
            Text = "NameForm";
            ((System.ComponentModel.ISupportInitialize)teName.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
