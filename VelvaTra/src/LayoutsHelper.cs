/*
 * Saves and restores DevExpress layouts as XML files in Core.Instance.LayoutPath. Each file is
 * named after a control plus ".xml", so a splitter named splitMain uses splitMain.xml.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using VelvaTra.Components;
using System.IO;

namespace VelvaTra
{
    class LayoutsHelper
    {
        public static void SaveLayout(SplitContainerControl spliter)
        {
            string layoutName = spliter.Name;
            layoutName += ".xml";
            spliter.SaveLayoutToXml(Path.Combine(Core.Instance.LayoutPath, layoutName));
        }

        /// <summary>
        /// The file name comes from the caller, so it must equal gridView.Name for LoadLayout to
        /// find it.
        /// </summary>
        public static void SaveLayout(ComponentGridView gridView, string layoutName)
        {
            layoutName += ".xml";
            gridView.SaveLayoutToXml(Path.Combine(Core.Instance.LayoutPath, layoutName));
        }

        public static void LoadLayout(SplitContainerControl spliter)
        {
            // A missing file is skipped and any read or parse error is swallowed, leaving the
            // current layout; saves have no such guard.
            try
            {
                string layoutName = spliter.Name;
                layoutName += ".xml";
                if (File.Exists(Path.Combine(Core.Instance.LayoutPath, layoutName)))
                {
                    spliter.RestoreLayoutFromXml(Path.Combine(Core.Instance.LayoutPath, layoutName));
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reads the file named after the grid view's Name, the name its layout is saved under.
        /// </summary>
        public static void LoadLayout(ComponentGridView gridView)
        {
            try
            {
                string layoutName = gridView.Name;
                layoutName += ".xml";
                if (File.Exists(Path.Combine(Core.Instance.LayoutPath, layoutName)))
                {
                    gridView.RestoreLayoutFromXml(Path.Combine(Core.Instance.LayoutPath, layoutName));
                }
            }
            catch 
            { 
            }
        }
    }
}
