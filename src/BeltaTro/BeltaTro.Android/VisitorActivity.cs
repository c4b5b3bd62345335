/*
 * Collects a visitor booking (host name and pass, date, email, location, number of visitors and
 * their names) and emails it as HTML over SMTP. A spinner shows while sending, then an alert gives
 * the result. The date can come from the calendar button's DatePickerDialog or from tapping the
 * field, which opens DatePickerFragment; both write dd/MM/yyyy into txtDate. The home button
 * instead hands a blank booking email to the device's mail app. DatePickerFragment wraps a dialog
 * that starts on today and converts the picker's zero-based month into a DateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using BeltaTro.Droid.Model;
using System.Net;
using System.Net.Mail;

namespace BeltaTro.Droid
{
    [Activity(Icon = "@mipmap/icon")]
    public class VisitorActivity : Activity
    {
        public PageViewModel Page { get { return _page; } set { _page = value; } }
        private PageViewModel _page { get; set; }
        private List<Button> _links;

        private EditText txtName;

        private EditText txtPass;

        private EditText txtDate;

        private EditText txtEmail;

        private EditText txtLocation;

        private EditText txtNumber;

        private EditText txtVisitors;

        /// <summary>
        /// A dialog built once and reused each time the calendar button is pressed; it is separate
        /// from the fragment used when the date field is tapped.
        /// </summary>
        private DatePickerDialog _dp;
        private ProgressDialog pgLoading;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Window.RequestFeature(WindowFeatures.NoTitle);
            SetContentView(Resource.Layout.visitor);

            _dp = new DatePickerDialog(this);

            _dp.SetTitle("Select visit date");
            // e.Date formatted as dd/MM/yyyy pads day and month to two digits, so day 5 of month 3
            // starts "05/03/".
            _dp.DateSet += (sender, e) => txtDate.Text = e.Date.ToString("dd/MM/yyyy");
            pgLoading = new ProgressDialog(this);
            pgLoading.SetProgressStyle(ProgressDialogStyle.Spinner);


            // Single throws unless exactly one page has Id 18.
            _page = GlobalVariables.Pages.Single(x => x.Id == 18);
            var btnSubmit = FindViewById<Button>(Resource.Id.btnSubmit);
            var btnCalendar = FindViewById<Button>(Resource.Id.btnCalendar);

            var btnHome = FindViewById<Button>(Resource.Id.btnHome);

            txtName = FindViewById<EditText>(Resource.Id.txtName);
            txtPass = FindViewById<EditText>(Resource.Id.txtPass);
            txtDate = FindViewById<EditText>(Resource.Id.txtDate);
            txtLocation = FindViewById<EditText>(Resource.Id.txtLocation);
            txtNumber = FindViewById<EditText>(Resource.Id.txtNumber);
            txtVisitors = FindViewById<EditText>(Resource.Id.txtVisitors);
            txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);

            var btnBack = FindViewById<ImageView>(Resource.Id.btnBack);
            btnBack.Click += (sender, e) =>
            {
                Intent page = new Intent(this, typeof(IndexActivity));
                StartActivity(page);
            };


            txtDate.Click += DateSelect_OnClick;

            btnSubmit.Click += Bn_ClickAsync;

            btnCalendar.Click += (sender, e) =>
            {
                _dp.Show();
            };

            btnHome.Click += (sender, e) =>
            {
                Intent emailIntent = new Intent(Android.Content.Intent.ActionSend);
                // The message/rfc822 type narrows the chooser to apps that handle email.
                emailIntent.SetType("message/rfc822");
                emailIntent.PutExtra(Android.Content.Intent.ExtraEmail, new string[] { "roombookings@company.example" });
                emailIntent.PutExtra(Android.Content.Intent.ExtraSubject, "Visitor Booking");

                // StartActivity throws when no installed app can handle the intent; the catch
                // keeps that from ending the activity.
                try
                {
                    StartActivity(emailIntent);
                }
                catch (Exception ex)
                {

                }
            };
        }



        void DateSelect_OnClick(object sender, EventArgs eventArgs)
        {
            DatePickerFragment frag = DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                txtDate.Text = time.ToString("dd/MM/yyyy");
            });
            frag.Show(FragmentManager, DatePickerFragment.TAG);
        }

        /// <summary>
        /// Shows the spinner first, then takes one of three branches: missing fields, send failure
        /// or success. Each branch hides the spinner before showing its alert.
        /// </summary>
        async void Bn_ClickAsync(object sender, EventArgs e)
        {
            RunOnUiThread(() =>
            {
                pgLoading.SetTitle("Sending request...");
                pgLoading.Show();
            });

            // All seven fields must be non-empty. IsNullOrEmpty does not trim, so a field holding
            // only spaces counts as filled.
            if (!string.IsNullOrEmpty(txtName.Text) && !string.IsNullOrEmpty(txtPass.Text) && !string.IsNullOrEmpty(txtLocation.Text) && !string.IsNullOrEmpty(txtVisitors.Text) && !string.IsNullOrEmpty(txtNumber.Text) && !string.IsNullOrEmpty(txtDate.Text) && !string.IsNullOrEmpty(txtEmail.Text))
            {
                // SubmitForm reports a send failure as false rather than throwing, which leads to
                // the error alert.
                var sendres = await SubmitForm();
                if(sendres == true) { 
                    var sb = new AlertDialog.Builder(this);
                    sb.SetTitle("Success");
                    sb.SetMessage("Your request was submitted successfully, thank you.");
                    sb.SetCancelable(true);
                    sb.SetPositiveButton("OK", HandleEventHandler);
                    RunOnUiThread(() =>
                    {
                        pgLoading.Hide();
                    });
                    AlertDialog ai = sb.Create();
                    ai.Show();
                    // Clearing the fields after success means pressing Submit again goes to the
                    // "Not Complete" branch instead of sending the same request twice.
                    txtName.Text = "";
                    txtEmail.Text = "";
                    txtLocation.Text = "";
                    txtDate.Text = "";
                    txtVisitors.Text = "";
                    txtNumber.Text = "";
                    txtPass.Text = "";
                }
                else
                {
                    var sb = new AlertDialog.Builder(this);
                    sb.SetTitle("Error");
                    sb.SetMessage("Your request could not be submitted at this time, please ensure you are connected to the internet.");
                    sb.SetCancelable(true);
                    sb.SetPositiveButton("OK", HandleEventHandler);
                    RunOnUiThread(() =>
                    {
                        pgLoading.Hide();
                    });
                    AlertDialog ai = sb.Create();
                    ai.Show();
                }
            }
            else
            {
                var sb = new AlertDialog.Builder(this);
                sb.SetTitle("Not Complete");
                sb.SetMessage("Please complete all fields on the form.");
                sb.SetCancelable(true);
                sb.SetPositiveButton("OK", HandleEventHandler);
                RunOnUiThread(() =>
                {
                    pgLoading.Hide();
                });
                AlertDialog ai = sb.Create();
                ai.Show();
            }
        }

        /// <summary>
        /// No work is needed on OK; the button closes the dialog.
        /// </summary>
        void HandleEventHandler(object sender, DialogClickEventArgs e)
        {
        }

        /// <summary>
        /// Builds an HTML body from the form fields and sends it with SmtpClient, returning true
        /// when the send completes. The body is attached only as a text/html alternate view.
        /// </summary>
        private async Task<bool> SubmitForm()
        {
            var mail = new MailMessage();
            mail.To.Add(new MailAddress("helpdesk@company.example", "Venue Helpdesk"));
            mail.From = new MailAddress("info@sendgrid.com", "Venue Mobile App");
            mail.Subject = "Visitor Registration (From Mobile App)";
            // HtmlEncode makes user text such as "<b>" show literally instead of being read as
            // markup.
            var body = String.Format("<p>Host: {0} ({1})</p>", WebUtility.HtmlEncode(txtName.Text), WebUtility.HtmlEncode(txtPass.Text));
            body += String.Format("<p>Email: {0}</p>", WebUtility.HtmlEncode(txtEmail.Text));
            body += String.Format("<p>Date: {0}</p>", WebUtility.HtmlEncode(txtDate.Text));
            body += String.Format("<p>Location: {0}</p>", WebUtility.HtmlEncode(txtLocation.Text));
            // Line breaks are replaced after encoding, so visitor names entered on separate lines
            // come out as "Ann<br />Bob" in the email.
            body += String.Format("<p>Visitors: {0}<br /><br />{1}</p>", WebUtility.HtmlEncode(txtNumber.Text), WebUtility.HtmlEncode(txtVisitors.Text).Replace(System.Environment.NewLine, "<br />"));
            mail.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(body, null, "text/html"));

            // Host and port come from environment variables when set, otherwise from the defaults.
            // The port is parsed outside the try block below, so a non-numeric SMTP_PORT throws
            // out of SubmitForm instead of producing false.
            var client = new SmtpClient(System.Environment.GetEnvironmentVariable("SMTP_HOST") ?? "smtp.sendgrid.net", Convert.ToInt32(System.Environment.GetEnvironmentVariable("SMTP_PORT") ?? "587"));
            var credentials = new NetworkCredential("SMTP_USERNAME", "SMTP_PASSWORD");
            client.Credentials = credentials;

            // Any exception during sending is turned into a false result.
            try
            {
                await client.SendMailAsync(mail);
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;

            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }
    }

    public class DatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Used both as the fragment tag when showing the dialog and as the log tag.
        /// </summary>
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();
        /// <summary>
        /// Starts as an empty delegate so OnDateSet can call it without a null check even before
        /// NewInstance sets a handler.
        /// </summary>
        Action<DateTime> _dateSelectedHandler = delegate { };

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            DatePickerFragment frag = new DatePickerFragment();
            frag._dateSelectedHandler = onDateSelected;
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Android date pickers count months from 0, so the current DateTime month is lowered
            // by one; month 3 becomes 2.
            DateTime currently = DateTime.Now;
            DatePickerDialog dialog = new DatePickerDialog(Activity,
                                                           this,
                                                           currently.Year,
                                                           currently.Month - 1,
                                                           currently.Day);
            return dialog;
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // Adds the one back to rebuild a DateTime; monthOfYear 0 becomes January.
            DateTime selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            Log.Debug(TAG, selectedDate.ToLongDateString());
            _dateSelectedHandler(selectedDate);
        }
    }
}
