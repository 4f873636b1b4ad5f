using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Security;
using VelvaTra.Report.ReportLayout;

namespace VelvaTra
{
    /// <summary>
    /// Main entry point for the VelvaTra application.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application. Initializes the application settings, configuration, and starts the main form.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Initialize the BonusSkins
            BonusSkins.Register();
            // Initialize High DPI Support
            Application.SetHighDpiMode(HighDpiMode.PerMonitorV2);
            // Initialize Application Settings
            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws; false selects GDI
            // text rendering.
            Application.SetCompatibleTextRenderingDefault(false);   // Fix GDI +
            // Initialize All DevExpress Controls
            WindowsFormsSettings.SetPerMonitorDpiAware();
            // Set before any DevExpress control is built, so editors pick up the system message
            // box font.
            WindowsFormsSettings.DefaultFont = SystemFonts.MessageBoxFont;
            UserLookAndFeel.Default.UseDefaultLookAndFeel = false;
            WindowsFormsSettings.LoadApplicationSettings();
            UserLookAndFeel.Default.SetSkinStyle("The Bezier", "GloomGloom");
            // Deny script execution for all reports
            ScriptPermissionManager.GlobalInstance = new ScriptPermissionManager(ExecutionMode.Deny);
            // Enable all report's data types to be serialized
            DeserializationSettings.RegisterTrustedAssembly(typeof(ItemReportData).Assembly);
            // Run the application and begin the setup process
            new Core();
            // Needs Core.Instance to be set once the constructor above returns; the message loop
            // ends when the login splash form closes.
            Application.Run(Core.Instance.LoginSplashScreen);
        }
    }
}
