/*
 * Screen for reporting a building fault. The user fills in name, email, location and description,
 * and picks a fault type from a spinner. The spinner handler stores the chosen text in
 * selectedType, which the submit handler checks and SubmitForm later reads. On submit,
 * Bn_ClickAsync shows a progress dialog, validates the fields, awaits SubmitForm, then hides the
 * dialog and shows one of three alerts. SubmitForm sends the values as an HTML email over SMTP.
 * Another button opens a PDF in an external viewer, and the home icon goes to IndexActivity.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;
using BeltaTro.Droid;
using Android.Content;
using System.Net.Mail;
using System.Net;
using System.Threading.Tasks;

namespace BeltaTro.Droid.Resources
{
    [Activity(Label = "ReportActivity")]
    public class ReportActivity : Activity
    {
        EditText txtName, txtEmail, txtLocation, txtType, txtDescription;
        string selectedType;
        ProgressDialog pgLoading;
        
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // RequestFeature must run before SetContentView, because requesting a window feature
            // after content is added throws.
            Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);
            SetContentView (Resource.Layout.Report);
            // This single dialog instance is reused for every submission, and each branch of the
            // click handler shows and hides it.
            pgLoading = new ProgressDialog(this);
            pgLoading.SetProgressStyle(ProgressDialogStyle.Spinner);
            var bn = FindViewById<Button>(Resource.Id.btnSubmit);
            var btnReportPlan = FindViewById<Button>(Resource.Id.button1);
            var spinner = FindViewById<Spinner>(Resource.Id.spinner);
            txtName = FindViewById<EditText>(Resource.Id.txtName);
            txtEmail = FindViewById<EditText>(Resource.Id.txtEmail);
            txtLocation = FindViewById<EditText>(Resource.Id.txtLocation);
            txtType = FindViewById<EditText>(Resource.Id.txtType);
            txtDescription = FindViewById<EditText>(Resource.Id.txtDescription);
            var btnHome = FindViewById<ImageView>(Resource.Id.imgHome);
           

            btnHome.Click += delegate {
                var IndexActivity = new Intent(this, typeof(IndexActivity));
                StartActivity(IndexActivity);
            };
            spinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spinner_ItemSelected);

            var reportAdapter = ArrayAdapter.CreateFromResource(this, Resource.Array.report_options_array, Android.Resource.Layout.SimpleSpinnerItem);
            reportAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinner.Adapter = reportAdapter;

            // Only these four fields are limited to one line, so the description can span several
            // lines.
            txtName.SetSingleLine();
            txtEmail.SetSingleLine();
            txtLocation.SetSingleLine();
            txtType.SetSingleLine();

            bn.Click += Bn_ClickAsync;

            btnReportPlan.Click += delegate
            {
                Android.Net.Uri uri = Android.Net.Uri.Parse("http://content.example/resources/fault-reporting-plan.pdf");
                Intent intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
            };
        }


        private void spinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            var spinner = (Spinner)sender;
            // Keeps the display text of the chosen entry, for example position 2 gives the third
            // string of the array resource.
            selectedType = (string)spinner.GetItemAtPosition(e.Position);
        }

        private async void Bn_ClickAsync(object sender, EventArgs e)
        {
            // The dialog is shown before validation, so every branch below must hide it again.
            this.RunOnUiThread(() =>
            {
                pgLoading.SetTitle("Sending report...");
                pgLoading.Show();
            });
            // Whitespace-only text passes this check. A null selectedType, meaning no item has
            // been chosen yet, counts as incomplete.
            if (!string.IsNullOrEmpty(txtName.Text) && !string.IsNullOrEmpty(txtEmail.Text) && !string.IsNullOrEmpty(txtLocation.Text) && !string.IsNullOrEmpty(selectedType) && !string.IsNullOrEmpty(txtDescription.Text))
            {
                // After the await, execution continues on the UI context, so the alerts below are
                // built there.
                bool success = await SubmitForm();
                if (success)
                {
                    var alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Success");
                    alert.SetMessage("Your report was submitted successfully, thank you.");
                    alert.SetCancelable(true);
                    alert.SetPositiveButton("OK", HandleEventHandler);
                    this.RunOnUiThread(() =>
                    {
                        pgLoading.Hide();
                    });
                    Dialog dlg = alert.Create();
                    dlg.Show();
                    // Fields are cleared only on success. selectedType and the spinner keep their
                    // value, so the next report starts with the same type.
                    txtName.Text = "";
                    txtLocation.Text = "";
                    txtDescription.Text = "";
                    txtEmail.Text = "";
                    
                }
                else
                {
                    // On failure the entered text is left in place so the user can send again.
                    var alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Error");
                    alert.SetMessage("Your report could not be submitted at this time, please ensure you are connected to the internet.");
                    alert.SetCancelable(true);
                    alert.SetPositiveButton("OK", HandleEventHandler);
                    this.RunOnUiThread(() =>
                    {
                        pgLoading.Hide();
                    });
                    Dialog dlg = alert.Create();
                    dlg.Show();
                }
            }
            else
            {
                var alert = new AlertDialog.Builder(this);
                alert.SetTitle("Not Complete");
                alert.SetMessage("Please complete all fields on the form.");
                alert.SetCancelable(true);
                alert.SetPositiveButton("OK", HandleEventHandler);
                this.RunOnUiThread(() =>
                {
                    pgLoading.Hide();
                });
                Dialog dlg = alert.Create();
                dlg.Show();
            }
        }

        /// <summary>
        /// Left empty because the OK button only needs to close the alert, and AlertDialog closes
        /// itself on a button press.
        /// </summary>
        private void HandleEventHandler(object sender, DialogClickEventArgs e)
        {
           
        }

        /// <summary>
        /// Builds the message from the current field values and selectedType, and returns whether
        /// sending finished without an exception.
        /// </summary>
        async Task<bool> SubmitForm()
        {
            MailMessage message = new MailMessage();
            message.To.Add(new MailAddress("helpdesk@company.example", "Syvaza Helpdesk"));
            message.From = new MailAddress("info@sendgrid.com", "Zenletix's Mobile App");
            message.Subject = "Building Fault Report (From Mobile App)";
            // Each field becomes an HTML fragment. For example, name N and email E give
            // <p>Reported By : N (E)</p>.
            var Body = string.Format("<p>Reported By : {0} ({1})</p>", txtName.Text, txtEmail.Text);
            Body += string.Format("<p>A fault has been reported for : {0}</p>", txtLocation.Text);
            Body += string.Format("<p>Fault type: {0}</p>", selectedType);
            Body += string.Format("Description : {0}</br>", txtDescription.Text);
            // The text is attached only as an HTML alternate view, and no plain-text body is set.
            message.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(Body, null, "text/html"));
            // Host and port come from environment variables and fall back to the literal defaults
            // when unset. A non-numeric SMTP_PORT throws in Convert.ToInt32 here, outside the try,
            // so the exception reaches the await in Bn_ClickAsync instead of becoming false.
            SmtpClient client = new SmtpClient(System.Environment.GetEnvironmentVariable("SMTP_HOST") ?? "smtp.sendgrid.net", Convert.ToInt32(System.Environment.GetEnvironmentVariable("SMTP_PORT") ?? "587"));
            NetworkCredential networkCredential = new NetworkCredential("SMTP_USERNAME", "SMTP_PASSWORD");
            client.Credentials = networkCredential;

            // Any exception from sending, such as a lost connection, becomes false, which the
            // caller turns into the error alert.
            try
            {
                await client.SendMailAsync(message);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }




    }
}
