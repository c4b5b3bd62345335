/*
 * Builds one fixed content page, the one with Id 15 in GlobalVariables.Pages, as a vertical stack
 * of views created at runtime. OnCreate finds the page and sets its title, then walks its elements
 * in order. Each element becomes a styled TextView, a tappable ImageView or a link Button,
 * appended to the mainView layout. FormatForLead, FormatForParagraph and DpToPixels supply text
 * styling and spacing. Taps leave the page through intents: the hamburger goes back to
 * IndexActivity, images open a map location, and links open another page, a URI or an email
 * composer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using BeltaTro.Droid.Model;

namespace BeltaTro.Droid
{
    [Activity(
        Label = "FindActivity",
        Theme = "@style/Theme.AppCompat.NoActionBar")]
    public class FindActivity : Android.App.Activity
    {
        /// <summary>
        /// Reads and writes the same private _page that OnCreate assigns, so any value set before
        /// OnCreate runs is replaced by page 15.
        /// </summary>
        public PageViewModel Page
        {
            get { return _page; }
            set { _page = value; }
        }

        private PageViewModel _page { get; set; }
        private List<Button> _links;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // RequestFeature has to run before SetContentView; Android throws once content has
            // been added to the window.
            Window.RequestFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.find);

            // Single throws InvalidOperationException when no page, or more than one, has Id 15,
            // so the activity starts only if exactly one page matches.
            _page = GlobalVariables.Pages.Single(x => x.Id == 15);


            Title = _page.Title;
            _links = new List<Button>();


            // Every element view below is appended to this container in the order of
            // _page.Elements.
            var pageElements = FindViewById<LinearLayout>(Resource.Id.mainView);
            var hamburgerButton = FindViewById<ImageView>(Resource.Id.hamburger);
            hamburgerButton.Click += delegate
            {
                var main = new Intent(this, typeof(IndexActivity));

                StartActivity(main);
            };

            var title = FindViewById<TextView>(Resource.Id.pageTitle);
            title.Text = _page.Title;

            // The type checks are separate ifs, so an element whose Type is none of the four adds
            // no view.
            foreach (var e in _page.Elements)
            {
                if (e.Type == ElementType.Leader)
                {
                    var t = new TextView(this);

                    t = FormatForLead(t, e.Text);
                    var p = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent);
                    // A 10 dp bottom gap is converted to whole pixels; on a display with density
                    // 3.0 that is 30 px.
                    p.SetMargins(0, 0, 0, (int) DpToPixels(this, 10));

                    pageElements.AddView(t, p);
                }

                if (e.Type == ElementType.Paragraph)
                {
                    var t = new TextView(this);

                    // The appended newline leaves a blank line under each paragraph, which stands
                    // in for the margin set to zero below.
                    t = FormatForParagraph(t, e.Text + System.Environment.NewLine);
                    var p = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent);
                    p.SetMargins(0, 0, 0, 0);

                    pageElements.AddView(t, p);
                }

                if (e.Type == ElementType.Image)
                {
                    var t = new ImageView(this);
                    t.SetImageResource(e.Image);
                    t.SetScaleType(ImageView.ScaleType.FitStart);
                    t.SetAdjustViewBounds(true);


                    var p = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent);
                    p.SetMargins(0, 0, 0, (int) DpToPixels(this, 10));

                    pageElements.AddView(t, p);

                    // The tap ignores e.Image and always opens the same map location through an
                    // ACTION_VIEW intent, which Android passes to a maps app or browser.
                    t.Click += delegate(object sender, EventArgs args)
                    {
                        var uri =
                            Android.Net.Uri.Parse(
                                "https://www.google.com/maps/place/Example+Tower,+London/@51.5126854,-0.0866379,16z");
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    };
                }


                if (e.Type == ElementType.Link)
                {
                    var t = new Button(this);
                    // An alpha of 1 out of 255 leaves the background almost fully transparent.
                    t.SetBackgroundColor(Color.Argb(1, 51, 51, 102));
                    t.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                    t.SetTextColor(Color.Argb(255, 255, 252, 178));
                    t.SetTextSize(Android.Util.ComplexUnitType.Dip, 18f);
                    t.SetAllCaps(false);
                    t.Text = "> " + e.Text;
                    t.Gravity = GravityFlags.Left;
                    // SetMaxHeight and the 30 top margin below are raw pixels, unlike the dp-based
                    // sizes elsewhere.
                    t.SetMaxHeight(100);

                    var p = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent,
                        ViewGroup.LayoutParams.WrapContent);
                    p.SetMargins(0, 30, 0, 0);

                    pageElements.AddView(t, p);

                    // In C# each foreach iteration has its own e, so every handler acts on the
                    // element its button was built from.
                    t.Click += delegate(object sender, EventArgs args)
                    {
                        // A non-zero ToPage takes priority, then a non-empty Uri; only when both
                        // are absent does the tap compose an email.
                        if (e.ToPage != 0)
                        {
                            Intent page = new Intent(this, typeof(PageActivity));
                            page.PutExtra("PageNumber", e.ToPage);
                            RunOnUiThread(() => { StartActivity(page); });
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(e.Uri))
                            {
                                var uri = Android.Net.Uri.Parse(e.Uri);
                                var intent = new Intent(Intent.ActionView, uri);
                                StartActivity(intent);
                            }
                            else
                            {
                                var email = new Intent(Intent.ActionSend);
                                // The message/rfc822 type limits the chooser to apps that handle
                                // email.
                                email.SetType("message/rfc822");
                                email.PutExtra(Intent.ExtraEmail, new[] {e.Email});
                                email.PutExtra(Intent.ExtraSubject, e.Subject);

                                // StartActivity throws ActivityNotFoundException when no app can
                                // handle the intent; it is caught, so the tap then does nothing.
                                try
                                {
                                    StartActivity(email);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Text is set before Linkify runs because AddLinks scans the text already in the view;
        /// detected phone numbers become tappable and take the link colour. The size is 8 points,
        /// not dp.
        /// </summary>
        public TextView FormatForParagraph(TextView view, string text)
        {
            view.Text = text;
            view.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
            view.SetTextSize(Android.Util.ComplexUnitType.Pt, 8);
            view.SetTextColor(Resources.GetColor(Resource.Color.text));
            view.SetLinkTextColor(Color.Argb(255, 255, 252, 178));
            var opts = Android.Text.Util.MatchOptions.PhoneNumbers;

            Android.Text.Util.Linkify.AddLinks(view, opts);

            return view;
        }

        /// <summary>
        /// Styles a heading line with bold text at 9 points in the lead colour, and returns the
        /// same view it was given.
        /// </summary>
        public TextView FormatForLead(TextView view, string text)
        {
            view.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
            view.SetTextSize(Android.Util.ComplexUnitType.Pt, 9);
            view.SetTextColor(Resources.GetColor(Resource.Color.lead));
            view.Text = text;

            return view;
        }

        /// <summary>
        /// ApplyDimension scales dp by the display density; for example, 10 dp at density 2.0
        /// returns 20.0. Callers cast the result to int, which truncates any fraction.
        /// </summary>
        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;
            return Android.Util.TypedValue.ApplyDimension(Android.Util.ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
