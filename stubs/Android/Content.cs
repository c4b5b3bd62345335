// Stand-in for Mono.Android's Android.Content, .Content.Res, .OS, .Net, .Graphics, .Util and .Text.Util:
// the members that the app calls. Resources reads the app's own Resource class and its resource files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Graphics;
using Android.Util;
using Android.Widget;

namespace Android.Content
{
    public class Context
    {
        public Res.Resources Resources { get; } = new Res.Resources();
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";

        public System.Type Component { get; }
        public string Action { get; }
        public Net.Uri Data { get; }
        public string Type { get; private set; }
        public readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent(Context packageContext, System.Type type) => Component = type;

        public Intent(string action, Net.Uri uri = null)
        {
            Action = action;
            Data = uri;
        }

        public Intent PutExtra(string name, object value)
        {
            Extras[name] = value;
            return this;
        }

        /// <summary>
        /// A value of another type throws here; Android logs it and gives the default.
        /// </summary>
        public int GetIntExtra(string name, int defaultValue) => Extras.TryGetValue(name, out var value) ? (int)value : defaultValue;

        public string GetStringExtra(string name) => Extras.TryGetValue(name, out var value) ? (string)value : null;

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }
    }

    public class DialogClickEventArgs : EventArgs { }
}

// The app only names these two: a namespace is known to it once it holds a type.
namespace Android.Content.PM
{
    internal class PackageManager { }
}

namespace Android.Runtime
{
    internal class JNIEnv { }
}

namespace Android.Content.Res
{
    public class Resources
    {
        private static Dictionary<int, string> _names = new Dictionary<int, string>();
        private static Dictionary<string, XElement> _values = new Dictionary<string, XElement>();

        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public Color GetColor(int id) => Color.ParseColor(Value(id).Value);

        // The resource files, copied beside the app: Resources/layout and Resources/values.
        internal static string Folder => Path.Combine(AppContext.BaseDirectory, "Resources");

        // Takes the ids from the app's Resource class, as aapt made them, and the values from its files.
        public static void Load(Assembly app)
        {
            var resource = app.GetTypes().Single(type => type.Name == "Resource" && type.DeclaringType == null);
            _names = resource.GetNestedTypes()
                .SelectMany(type => type.GetFields().Select(field => (Id: (int)field.GetValue(null), Name: type.Name.ToLowerInvariant() + "/" + field.Name)))
                .ToDictionary(entry => entry.Id, entry => entry.Name);
            _values = Directory.GetFiles(Path.Combine(Folder, "values"), "*.xml")
                .SelectMany(file => XDocument.Load(file).Root.Elements())
                .Where(element => element.Attribute("name") != null)
                .GroupBy(element => (element.Name.LocalName switch { "string-array" => "array", "item" => (string)element.Attribute("type"), var type => type }) + "/" + element.Attribute("name").Value)
                .ToDictionary(group => group.Key, group => group.First());
        }

        // "layout/Report", "id/txtName", "drawable/basement_map"
        public static string NameOf(int id) => _names.TryGetValue(id, out var name) ? name : null;

        internal static int IdOf(string name) => _names.Single(entry => entry.Value == name).Key;

        internal static XElement Value(int id) => _values[NameOf(id)];
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Net
{
    public class Uri
    {
        private readonly string _uri;

        private Uri(string uri) => _uri = uri;

        public static Uri Parse(string uriString) => new Uri(uriString);

        public override string ToString() => _uri;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public byte A, R, G, B;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color { A = (byte)alpha, R = (byte)red, G = (byte)green, B = (byte)blue };

        // "#RRGGBB" or "#AARRGGBB"
        internal static Color ParseColor(string colorString)
        {
            var value = Convert.ToUInt32(colorString.TrimStart('#'), 16);
            if (colorString.Length == 7) value |= 0xFF000000;
            return Argb((int)(value >> 24), (int)(value >> 16) & 0xFF, (int)(value >> 8) & 0xFF, (int)value & 0xFF);
        }
    }

    public class Typeface
    {
        public static readonly Typeface Default = new Typeface();
    }

    public enum TypefaceStyle { Normal, Bold }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px, Dip, Sp, Pt }

    public class DisplayMetrics
    {
        /// <summary>
        /// Fixed at 1 in this stub, so 10 dp gives 10 px; on a device it follows the screen, giving
        /// 20 px at density 2.
        /// </summary>
        public float Density { get; } = 1f;
    }

    public static class TypedValue
    {
        // The app asks only for Dip.
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) => value * metrics.Density;
    }

    public static class Log
    {
        public static void Debug(string tag, string msg) => System.Diagnostics.Debug.WriteLine(msg, tag);
    }
}

namespace Android.Text.Util
{
    public enum MatchOptions { PhoneNumbers = 4 }

    // No phone to dial here: the text stays as it is.
    public static class Linkify
    {
        public static bool AddLinks(TextView text, MatchOptions mask) => false;
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }

        public static class Style
        {
            public const int ThemeHolo = 16973931;
        }
    }
}
