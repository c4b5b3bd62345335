/*
 * Serves as the launcher screen and main menu. On start it sets the theme, starts App Center
 * analytics and crash reporting, and calls GlobalVariables.CreateApp. It then wires each menu
 * button to an intent. Most buttons open PageActivity with a fixed PageNumber; the others open the
 * report, call, find and search screens.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using BeltaTro.Droid.Model;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace BeltaTro.Droid
{
    [Activity(MainLauncher = true, Icon = "@mipmap/icon")]
    public class IndexActivity : Android.App.Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // The theme is set before SetContentView so the inflated views pick it up.
            SetTheme(Android.Resource.Style.ThemeHolo);




            AppCenter.Start("<APP_CENTER_SECRET>",
                typeof(Analytics), typeof(Crashes));
            AppCenter.Start("<APP_CENTER_SECRET>",
                typeof(Analytics), typeof(Crashes));
            // This runs in the launcher activity, before any button can open an activity that
            // reads GlobalVariables.Pages.
            GlobalVariables.CreateApp();

            // RequestFeature must come before SetContentView, or Android throws.
            Window.RequestFeature(WindowFeatures.NoTitle);

            SetContentView(Resource.Layout.index);


            var gettingAround = FindViewById<Button>(Resource.Id.gettingAround);
            var services = FindViewById<Button>(Resource.Id.services);
            var reportButton = FindViewById<Button>(Resource.Id.report);
            var security = FindViewById<Button>(Resource.Id.security);
            var contacts = FindViewById<Button>(Resource.Id.contacts);
            var where = FindViewById<Button>(Resource.Id.where);
            var txtSearch = FindViewById<EditText>(Resource.Id.searchText);
            var searchButton = FindViewById<Button>(Resource.Id.searchButton);

            // An empty search box starts nothing; otherwise the typed text travels to
            // SearchActivity as the SearchText extra.
            searchButton.Click += delegate
            {
                if (!string.IsNullOrEmpty(txtSearch.Text))
                {
                    var page = new Intent(this, typeof(SearchActivity));
                    page.PutExtra("SearchText", txtSearch.Text);
                    // Click handlers already run on the UI thread, so RunOnUiThread executes the
                    // start immediately.
                    RunOnUiThread(() => { StartActivity(page); });
                }
            };

            gettingAround.Click += delegate
            {
                var page = new Intent(this, typeof(PageActivity));
                // PageActivity treats 0 as a list index, not an Id, so this opens the first entry
                // of GlobalVariables.Pages.
                page.PutExtra("PageNumber", 0);
                RunOnUiThread(() => { StartActivity(page); });
            };

            services.Click += delegate
            {
                var page = new Intent(this, typeof(PageActivity));
                // Non-zero numbers are matched against page Ids in PageActivity, here Id 4.
                page.PutExtra("PageNumber", 4);
                RunOnUiThread(() => { StartActivity(page); });
            };

            reportButton.Click += delegate
            {
                var page = new Intent(this, typeof(Resources.ReportActivity));
                RunOnUiThread(() => { StartActivity(page); });
            };

            security.Click += delegate
            {
                var page = new Intent(this, typeof(PageActivity));
                page.PutExtra("PageNumber", 14);
                RunOnUiThread(() => { StartActivity(page); });
            };

            contacts.Click += delegate
            {
                var page = new Intent(this, typeof(CallActivity));
                page.PutExtra("PageNumber", 16);
                RunOnUiThread(() => { StartActivity(page); });
            };

            where.Click += delegate
            {
                // No extra is passed because FindActivity always shows page Id 15.
                var page = new Intent(this, typeof(FindActivity));
                RunOnUiThread(() => { StartActivity(page); });
            };
        }
    }
}
