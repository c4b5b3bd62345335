/*
 * Shows one full-width map image with a matching title, chosen by the "MapNumber" intent extra,
 * inside the layout's globalContainer. The back button returns to IndexActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using BeltaTro.Droid.Model;

namespace BeltaTro.Droid
{
    [Activity(Label = "ImageActivity")]
    public class ImageActivity : Activity
    {

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.image);

            var btnBack = FindViewById<ImageView>(Resource.Id.btnBack);
            btnBack.Click += (sender, e) =>
            {
                Intent page = new Intent(this, typeof(IndexActivity));
                StartActivity(page);
            };

            int mapNumber = Intent.GetIntExtra("MapNumber", 0);
            var img = new ImageView(this);
            var lblTitle = FindViewById<TextView>(Resource.Id.lblTitle);
            // Only 1 selects the entrances map. Any other value gives the toilets map, including a
            // missing extra, which reads as 0.
            if (mapNumber == 1)
            {
                img.SetImageResource(Resource.Drawable.mapEntrances);
                lblTitle.Text = "Entrances";
            }
            else
            {
                img.SetImageResource(Resource.Drawable.mapToilets);
                lblTitle.Text = "Toilets";
            }
            img.SetScaleType(ImageView.ScaleType.FitStart);
            // FitStart combined with AdjustViewBounds scales the image to the container width and
            // lets its height follow the image's aspect ratio.
            img.SetAdjustViewBounds(true);

            var gcContainer = FindViewById<LinearLayout>(Resource.Id.globalContainer);

            LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
            // Leaves a 10dp gap below the map.
            layoutParams.SetMargins(0, 0, 0, (int)DpToPixels(this, 10));

            gcContainer.AddView(img, layoutParams);
        }

        /// <summary>
        /// Converts dp to pixels by scaling with the screen density, for example 10dp at density
        /// 2.0 gives 20.0.
        /// </summary>
        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;

            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
