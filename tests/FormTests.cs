using System;
using System.Linq;
using netDumbster.smtp;
using Xunit;

namespace BeltaTro.Tests
{
    // The forms send through netDumbster, the SMTP server that SMTP_HOST and SMTP_PORT point them at.
    public class FormTests : DeviceTest, IDisposable
    {
        /// <summary>
        /// Each value comes back in the mail that AReportArrivesAsAMailAndClearsTheForm expects, so
        /// the two must change together.
        /// </summary>
        private static readonly string[] Report =
        {
            "tap report", "type txtName Ada Lovelace", "type txtEmail ada@example.org", "type txtLocation Gallery 7",
            "pick spinner Lifts and escalators", "type txtDescription Lift 3 is stuck"
        };

        /// <summary>
        /// "tap txtDate" must come before "date", because the date command needs the picker dialog
        /// open.
        /// </summary>
        private static readonly string[] Visitor =
        {
            "tap services", "tap Register a visitor", "type txtName Grace Hopper", "type txtPass 0123456", "type txtEmail grace@example.org",
            "tap txtDate", "date 2026-12-24", "type txtLocation Room 4.2", "type txtNumber 2", "type txtVisitors Alan Turing"
        };

        private readonly SimpleSmtpServer _server = SimpleSmtpServer.Start();

        public FormTests()
        {
            // Environment variables are shared by the whole process. Setting them per test works
            // only because tests run one at a time.
            Environment.SetEnvironmentVariable("SMTP_HOST", "127.0.0.1");
            // The port is read back from the server rather than assumed.
            Environment.SetEnvironmentVariable("SMTP_PORT", _server.Configuration.Port.ToString());
        }

        /// <summary>
        /// Stops the server after every test, so the next test starts its own.
        /// </summary>
        public void Dispose() => _server.Dispose();

        // Fills a form, but for the field left empty, and submits it.
        private string Submit(string[] form, string emptyField = null) =>
            Do(form.Where(command => !command.StartsWith($"type {emptyField} ")).Append("tap btnSubmit").ToArray());

        /// <summary>
        /// Single throws unless exactly one mail with one part arrived, so a repeated send fails
        /// the test.
        /// </summary>
        private string Mail() => _server.ReceivedEmail.Single().MessageParts.Single().BodyData;

        [Fact]
        public void AReportArrivesAsAMailAndClearsTheForm()
        {
            var screen = Submit(Report);

            Assert.Contains("[dialog] Success: Your report was submitted successfully, thank you. [OK]", screen);
            foreach (var field in new[] { "txtName", "txtEmail", "txtLocation", "txtDescription" })
                Assert.Contains($"EditText #{field} \"\"", screen);
            Assert.Equal("Building Fault Report (From Mobile App)", _server.ReceivedEmail.Single().Subject);
            Assert.Equal("<p>Reported By : Ada Lovelace (ada@example.org)</p><p>A fault has been reported for : Gallery 7</p><p>Fault type: Lifts and escalators</p>Description : Lift 3 is stuck</br>", Mail());
        }

        [Fact]
        public void AVisitorRegistrationArrivesAsAMailAndClearsTheForm()
        {
            var screen = Submit(Visitor);

            Assert.Contains("[dialog] Success: Your request was submitted successfully, thank you. [OK]", screen);
            foreach (var field in new[] { "txtName", "txtPass", "txtEmail", "txtDate", "txtLocation", "txtNumber", "txtVisitors" })
                Assert.Contains($"EditText #{field} \"\"", screen);
            Assert.Equal("Visitor Registration (From Mobile App)", _server.ReceivedEmail.Single().Subject);
            // The picker's 2026-12-24 arrives as 24/12/2026, day first.
            Assert.Equal("<p>Host: Grace Hopper (0123456)</p><p>Email: grace@example.org</p><p>Date: 24/12/2026</p><p>Location: Room 4.2</p><p>Visitors: 2<br /><br />Alan Turing</p>", Mail());
            // OK closes the success dialog.
            Assert.DoesNotContain("[dialog]", Do("tap OK"));
        }

        [Theory]
        [InlineData("report", "txtDescription")]
        [InlineData("visitor", "txtVisitors")]
        public void AFormWithAnEmptyFieldIsNotComplete(string form, string emptyField)
        {
            var screen = Submit(form == "report" ? Report : Visitor, emptyField);

            Assert.Contains("[dialog] Not Complete: Please complete all fields on the form. [OK]", screen);
            // An incomplete form must send nothing at all.
            Assert.Equal(0, _server.ReceivedEmailCount);
        }

        [Theory]
        [InlineData("report", "Your report could not be submitted")]
        [InlineData("visitor", "Your request could not be submitted")]
        public void AMailThatCannotBeSentIsAnError(string form, string message)
        {
            // Stopped before submitting, so the send fails.
            _server.Stop();

            Assert.Contains($"[dialog] Error: {message}", Submit(form == "report" ? Report : Visitor));
        }

        [Fact]
        public void TheReportFormOpensThePlanAndGoesHome()
        {
            Assert.Contains("[to another app] android.intent.action.VIEW http://content.example/resources/fault-reporting-plan.pdf", Do("tap report", "tap button1"));
            Assert.Contains("== IndexActivity ==", Do("tap imgHome"));
        }

        [Fact]
        public void TheVisitorFormsCalendarFillsTheDateMailsRoomBookingsAndGoesBack()
        {
            Assert.Contains("[dialog] Select visit date: ", Do("tap services", "tap Register a visitor", "tap btnCalendar"));
            Assert.Contains("EditText #txtDate \"24/12/2026\"", Do("date 2026-12-24"));
            Assert.Contains("android.intent.extra.EMAIL=roombookings@company.example android.intent.extra.SUBJECT=Visitor Booking", Do("tap btnHome"));
            Assert.Contains("== IndexActivity ==", Do("tap btnBack"));
        }
    }
}
