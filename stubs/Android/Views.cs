// Stand-in for Mono.Android's Android.Views and Android.Widget: the views that the app's layouts and code use,
// inflated from the app's own layout files. Looks (fonts, colours, sizes, margins) are not drawn: no screen here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Views
{
    public enum WindowFeatures { NoTitle = 1 }

    public enum GravityFlags { Left = 3, Center = 17 }

    public class Window
    {
        /// <summary>
        /// Always reports success. On Android, RequestFeature returns whether the feature is
        /// supported, and it throws once content has been added to the window.
        /// </summary>
        public bool RequestFeature(WindowFeatures featureId) => true;
    }

    public class View
    {
        private static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";

        public int Id { get; set; }
        public event EventHandler Click;

        public View(Context context) { }

        public void SetBackgroundColor(Color color) { }

        public void SetPadding(int left, int top, int right, int bottom) { }

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        internal virtual View FindViewById(int id) => Id == id ? this : null;

        // The layout file that has this id, with the views that it names, their ids and their text.
        internal static View Inflate(Context context, int resource)
        {
            var name = Resources.NameOf(resource);
            return Inflate(context, XDocument.Load(Path.Combine(Resources.Folder, name + ".xml")).Root);
        }

        private static View Inflate(Context context, XElement element)
        {
            var type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            var id = (string)element.Attribute(AndroidNamespace + "id");
            if (id != null) view.Id = Resources.IdOf("id/" + id.Substring(id.IndexOf('/') + 1));
            if (view is Widget.TextView text) text.Text = (string)element.Attribute(AndroidNamespace + "text") ?? "";
            foreach (var child in element.Elements()) ((ViewGroup)view).AddView(Inflate(context, child));
            return view;
        }
    }

    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public IReadOnlyList<View> Children => _children;

        public ViewGroup(Context context) : base(context) { }

        public void AddView(View child) => _children.Add(child);

        /// <summary>
        /// The layout parameters are dropped, so sizes and margins given here change nothing. On
        /// Android, the child is laid out by them.
        /// </summary>
        public void AddView(View child, LayoutParams @params) => _children.Add(child);

        internal override View FindViewById(int id) => base.FindViewById(id) ?? _children.Select(child => child.FindViewById(id)).FirstOrDefault(view => view != null);

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { }
        }
    }
}

namespace Android.Widget
{
    public class TextView : View
    {
        public string Text { get; set; } = "";
        public GravityFlags Gravity { get; set; }

        public TextView(Context context) : base(context) { }

        public void SetTypeface(Typeface tf, TypefaceStyle style) { }

        public void SetTextSize(ComplexUnitType unit, float size) { }

        public void SetTextColor(Color color) { }

        public void SetLinkTextColor(Color color) { }

        public void SetAllCaps(bool allCaps) { }

        public void SetMaxHeight(int maxPixels) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }

        public void SetSingleLine() { }
    }

    public class ImageView : View
    {
        public int ImageResource { get; private set; }

        public ImageView(Context context) : base(context) { }

        public void SetImageResource(int resId) => ImageResource = resId;

        public void SetScaleType(ScaleType scaleType) { }

        public void SetAdjustViewBounds(bool adjustViewBounds) { }

        public class ScaleType
        {
            public static readonly ScaleType FitStart = new ScaleType();
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }

        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public void SetMargins(int left, int top, int right, int bottom) { }
        }
    }

    public class DatePicker : View
    {
        public DatePicker(Context context) : base(context) { }
    }

    public class ArrayAdapter
    {
        public IReadOnlyList<string> Items { get; private set; }

        // The items of a string-array of the app's values.
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter { Items = Resources.Value(textArrayResId).Elements("item").Select(item => item.Value).ToList() };

        public void SetDropDownViewResource(int resource) { }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }

        public class ItemSelectedEventArgs : EventArgs
        {
            public int Position { get; }

            public ItemSelectedEventArgs(int position) => Position = position;
        }
    }

    public class Spinner : AdapterView
    {
        private ArrayAdapter _adapter;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public int SelectedItemPosition { get; private set; }

        public Spinner(Context context) : base(context) { }

        // As on a device, the first item is selected once the spinner is laid out with its adapter.
        public ArrayAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                ActivityThread.Post(() => SetSelection(0));
            }
        }

        /// <summary>
        /// This throws when no adapter is set, whereas Android's GetItemAtPosition gives null when
        /// there is no adapter.
        /// </summary>
        public object GetItemAtPosition(int position) => _adapter.Items[position];

        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
            // Raises ItemSelected on every call, even for the position already selected. Android
            // reports a selection only when it changes.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));
        }
    }
}
