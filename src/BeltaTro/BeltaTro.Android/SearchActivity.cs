/*
 * Searches the text of every element on every page for the trimmed "SearchText" extra, ignoring
 * case. It lists one button per matching page and reuses the call layout. Each button opens the
 * activity that belongs to its page Id, so the Id ranges in the click handler must stay in step
 * with how pages are numbered.
 */
using System;
using System.Collections.Generic;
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
using BeltaTro.Droid.Resources;

namespace BeltaTro.Droid
{
    [Activity(Label = "SearchActivity")]
    public class SearchActivity : Activity
    {
        public string Term { get { return _term; } set { _term = value; } }

        private string _term { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.call);

            // Trimming lets " lift " match "lift". A search that is only whitespace becomes empty,
            // and Contains with an empty string is true, so it lists every page that has any text
            // element.
            _term = Intent.GetStringExtra("SearchText").Trim();

            var btnBack = FindViewById<ImageView>(Resource.Id.btnBack);
            btnBack.Click += (sender, e) =>
            {
                Intent page = new Intent(this, typeof(IndexActivity));
                StartActivity(page);
            };

            var gcContainer = FindViewById<LinearLayout>(Resource.Id.globalContainer);

            var lblTitle = FindViewById<TextView>(Resource.Id.lblTitle);
            lblTitle.Text = "Search Results";

            List<PageViewModel> _foundPages = new List<PageViewModel>();

           // "fault" and "privacy" match page 17 even when no element contains those words. Single
           // throws if page 17 is missing.
           if(_term.ToLower() == "fault" || _term.ToLower() == "privacy")
           {
                _foundPages.Add(GlobalVariables.Pages.Single(x => x.Id == 17));
           } 

            foreach (PageViewModel _pg in GlobalVariables.Pages)
            {
                // A page is added once for every element that matches, so one page can appear
                // several times in _foundPages.
                foreach(Element el in _pg.Elements)
                {
                    // Elements with no text, such as images, are skipped before the comparison.
                    if(!string.IsNullOrEmpty(el.Text))
                    {
                        // Both sides are lowercased, so "Lift" finds an element containing "lift
                        // access".
                        if(el.Text.ToLower().Contains(_term.ToLower()))
                        {
                            _foundPages.Add(_pg);
                        }
                    }
                }
            }
            
            // Distinct drops the repeated entries of the same page, so a page matched by several
            // elements gets one button.
            foreach(PageViewModel _flp in _foundPages.Distinct())
            {
                var lnkButton = new Button(this);
                // Alpha 1 makes the button background almost fully transparent, so the page
                // background shows through.
                lnkButton.SetBackgroundColor(Color.Argb(1, 51, 51, 102));
                lnkButton.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
                lnkButton.SetTextColor(Color.Argb(255, 255, 252, 178));
                lnkButton.SetTextSize(ComplexUnitType.Dip, 18);
                lnkButton.SetAllCaps(false);
                lnkButton.Text = "> " + _flp.Title;
                lnkButton.Gravity = GravityFlags.Left;
                lnkButton.SetMaxHeight(100);
                lnkButton.SetPadding(0, 0, 0, 0);
                gcContainer.AddView(lnkButton);

                // Each loop pass gets its own _flp in C#, so each button's handler opens its own
                // page rather than the last one in the list.
                lnkButton.Click += (object sender, EventArgs args) => {
                    // Ids below 15 other than 0 open PageActivity with that Id. The Ids 15, 16, 17
                    // and 18 open Find, Call, Report and Visitor respectively. Any other Id leaves
                    // the button with no action.
                    if (_flp.Id != 0 && _flp.Id < 15)
                    {
                        Intent page = new Intent(this, typeof(PageActivity));
                        page.PutExtra("PageNumber", _flp.Id);
                       
                     RunOnUiThread(() => {
                        
                            StartActivity(page);                     
                        
                     }); 
                    }

                    if(_flp.Id == 18)
                    {
                        Intent page = new Intent(this, typeof(VisitorActivity));

                        RunOnUiThread(() => {

                            StartActivity(page);

                        });


                    }

                    if (_flp.Id == 16)
                    {
                        Intent page = new Intent(this, typeof(CallActivity));
                        page.PutExtra("PageNumber", 16);

                        RunOnUiThread(() => {

                            StartActivity(page);

                        });
                    }

                    if (_flp.Id == 15)
                    {
                        Intent page = new Intent(this, typeof(FindActivity));

                        RunOnUiThread(() => {

                            StartActivity(page);

                        });
                    }

                    if (_flp.Id == 17)
                    {
                        Intent page = new Intent(this, typeof(ReportActivity));

                        RunOnUiThread(() => {

                            StartActivity(page);

                        });
                    }
                };                    
                
            }
        }
    }
}
