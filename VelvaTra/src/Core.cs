using Microsoft.Extensions.Caching.Memory;
using VelvaTra.DataView;

namespace VelvaTra
{
    /// <summary>
    /// The program's shared state: the login information, the language, the main window and its
    /// grid, the data folders and the caches of labels and state colours.
    /// </summary>
    internal class Core
    {
        public Core()
        {
            // Set first: the folders and the login screen below read it.
            Instance = this;
            string dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
            LayoutPath = Path.Combine(dataPath, "Layouts");
            PicturePath = Path.Combine(dataPath, "Pictures");
            AttachmentPath = Path.Combine(dataPath, "Attachments");
            Directory.CreateDirectory(LayoutPath);
            Directory.CreateDirectory(PicturePath);
            Directory.CreateDirectory(AttachmentPath);
            LoginSplashScreen = new LoginSplashScreen();
        }

        internal static Core Instance { get; private set; }

        internal Information Info { get; set; }
        internal bool SAMode { get; set; }
        internal string Language { get; set; }
        internal MainForm MainForm { get; set; }
        internal BaseDataGridView BaseDataGridView { get; set; }
        internal LoginSplashScreen LoginSplashScreen { get; }
        internal string LayoutPath { get; }
        internal string PicturePath { get; }
        internal string AttachmentPath { get; }

        /// <summary>Labels of the current language by "Table|Field".</summary>
        internal MemoryCache LabelCache { get; } = new MemoryCache(new MemoryCacheOptions());

        /// <summary>State colours by state id.</summary>
        internal MemoryCache StateColor { get; } = new MemoryCache(new MemoryCacheOptions());
    }
}
