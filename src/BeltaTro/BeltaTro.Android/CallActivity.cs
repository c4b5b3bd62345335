/*
 * Builds a contact page from one entry of GlobalVariables.Pages, chosen by the "PageNumber" intent
 * extra. It shows the page title, then adds to the layout's globalContainer an image view for each
 * image element and then a tappable label for each phone number. The back button starts
 * IndexActivity. DpToPixels turns density-independent sizes into the pixel values that margins and
 * padding need.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using BeltaTro.Droid.Model;

namespace BeltaTro.Droid
{
    [Activity(Label = "CallActivity")]
    public class CallActivity : Activity
    {
        public PageViewModel Page { get { return _page; } set { _page = value; } }
        private PageViewModel _page { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // RequestFeature has to run before SetContentView, because Android refuses window
            // features once content has been added.
            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.call);

            var btnBack = FindViewById<ImageView>(Resource.Id.btnBack);
            btnBack.Click += (sender, e) =>
            {
                Intent page = new Intent(this, typeof(IndexActivity));
                StartActivity(page);
            };

            // A missing extra falls back to 16; SearchActivity also passes 16 explicitly when it
            // opens this page.
            int pageNo = Intent.GetIntExtra("PageNumber", 16);

            // A non-zero number is matched against page Ids, and Single throws unless exactly one
            // page has that Id. Zero instead takes the first page by list position, not by Id.
            if (pageNo != 0)
            {
                _page = GlobalVariables.Pages.Single(x => x.Id == pageNo);
            }
            else
            {
                _page = GlobalVariables.Pages[pageNo];
            }

            var lblTitle = FindViewById<TextView>(Resource.Id.lblTitle);
            lblTitle.Text = _page.Title;

            var globalContainer = FindViewById<LinearLayout>(Resource.Id.globalContainer);

            // Only image elements are drawn here; elements of any other type are skipped.
            foreach (Element element in _page.Elements)
            {
                if (element.Type == ElementType.Image)
                {
                    ImageView img = new ImageView(this);
                    img.SetImageResource(element.Image);
                    img.SetScaleType(ImageView.ScaleType.FitStart);
                    img.SetAdjustViewBounds(true);

                    LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                    // The 20dp bottom margin spaces the stacked items; on a screen with density
                    // 2.0 it becomes 40 pixels.
                    layoutParams.SetMargins(0, 0, 0, (int)DpToPixels(this, 20));

                    globalContainer.AddView(img, layoutParams);
                }
            }

            foreach (string num in _page.PhoneNumbers)
            {
                var lbl = new TextView(this);
                // Alpha 150 out of 255 makes the label background partly see-through.
                lbl.SetBackgroundColor(Color.Argb(150, 41, 41, 102));
                lbl.SetTextColor(Color.Argb(255, 255, 255, 255));
                lbl.SetTextSize(ComplexUnitType.Dip, 18);
                lbl.Gravity = GravityFlags.Center;
                lbl.Text = num;
                lbl.SetPadding(0, (int)DpToPixels(this, 10), 0, (int)DpToPixels(this, 10));
                lbl.SetLinkTextColor(Color.Argb(255, 255, 252, 178));
                // Linkify turns text that matches a phone-number pattern into a dial link,
                // coloured by the SetLinkTextColor call above.
                Android.Text.Util.Linkify.AddLinks(lbl, Android.Text.Util.MatchOptions.PhoneNumbers);
                LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                layoutParams.SetMargins(0, 0, 0, (int)DpToPixels(this, 20));
                globalContainer.AddView(lbl, layoutParams);
            }
        }

        /// <summary>
        /// ApplyDimension multiplies the dp value by the screen density, so 10dp at density 1.5
        /// gives 15.0; callers cast to int, which drops any fraction.
        /// </summary>
        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;

            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
