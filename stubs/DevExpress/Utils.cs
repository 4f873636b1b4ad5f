// Stand-in for the DevExpress WinForms suite (utilities, images, appearance and start-up settings):
// written from this program's calls; styling members are plain properties.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils
{
    /// <summary>
    /// Most types here only hold what the program sets. SvgImageCollection keeps its entries in a
    /// list, and an SvgImage keeps only its source text or bytes, which SvgImageConverter wraps
    /// when a resource stores bytes.
    /// </summary>
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
        public bool UseBorderColor { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public int FontSizeDelta { get; set; }
        public FontStyle FontStyleDelta { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem
    {
    }

    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();
    }

    public class SvgImageInfo
    {
        public string Name { get; set; }
        public SvgImage Image { get; set; }
    }

    /// <summary>Images by name; an entry's index is its position.</summary>
    public class ImageCollection<TImage, TInfo> : Component, ISupportInitialize, IEnumerable<TInfo> where TInfo : SvgImageInfo, new() where TImage : SvgImage
    {
        private readonly List<TInfo> _items = new List<TInfo>();

        public void Add(string name, string uri)
        {
            _items.Add(new TInfo { Name = name, Image = new SvgImage(uri) });
        }

        public void Add(string name, TImage image)
        {
            _items.Add(new TInfo { Name = name, Image = image ?? new SvgImage(name) });
        }

        public int Count => _items.Count;

        public TImage this[int index] => (TImage)_items[index].Image;

        public TImage this[string name] => (TImage)_items.FirstOrDefault(i => i.Name == name)?.Image;

        public IEnumerable<string> Keys => _items.Select(i => i.Name);

        public int IndexOf(string name) => _items.FindIndex(i => i.Name == name);

        public void BeginInit() { }
        public void EndInit() { }
        public IEnumerator<TInfo> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    public class SvgImageCollection : ImageCollection<SvgImage, SvgImageInfo>
    {
        public SvgImageCollection() { }
        public SvgImageCollection(IContainer container) { container?.Add(this); }
        public Size ImageSize { get; set; } = new Size(16, 16);
    }

    public static class DeserializationSettings
    {
        /// <summary>
        /// The empty body registers nothing, unlike DevExpress, which adds the assembly to those
        /// trusted when deserializing.
        /// </summary>
        public static void RegisterTrustedAssembly(System.Reflection.Assembly assembly) { }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>Blank vector image: the art is a placeholder, so it renders as an empty bitmap.</summary>
    [TypeConverter(typeof(SvgImageConverter))]
    [Serializable]
    public class SvgImage
    {
        public SvgImage(string source) { Source = source; }
        public SvgImage(byte[] data) { Data = data; }

        public string Source { get; }
        public byte[] Data { get; }

        public Image Render(Size size) => new Bitmap(Math.Max(1, size.Width), Math.Max(1, size.Height));
    }

    public class SvgImageConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            => sourceType == typeof(byte[]) || base.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => value is byte[] bytes ? new SvgImage(bytes) : base.ConvertFrom(context, culture, value);
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public bool UseDefaultLookAndFeel { get; set; }
        public string SkinName { get; private set; }
        /// <summary>
        /// The palette is ignored and the skin only stored, unlike DevExpress, which applies both
        /// to its forms.
        /// </summary>
        public void SetSkinStyle(string skin, string palette) { SkinName = skin; }
    }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        /// <summary>
        /// Registers no skins, unlike DevExpress, which makes the bonus skins available by name.
        /// </summary>
        public static void Register() { }
    }
}

namespace DevExpress.XtraReports.Security
{
    public enum ExecutionMode { Unrestricted, Deny }

    public class ScriptPermissionManager
    {
        public ScriptPermissionManager(ExecutionMode mode) { Mode = mode; }
        public ExecutionMode Mode { get; }
        public static ScriptPermissionManager GlobalInstance { get; set; }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashImageOptions
    {
        public System.Drawing.Image Image { get; set; }
    }

    public class SplashScreen : DevExpress.XtraEditors.XtraForm
    {
        public SplashImageOptions SplashImageOptions { get; } = new SplashImageOptions();
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}
