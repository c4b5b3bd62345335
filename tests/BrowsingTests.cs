using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace BeltaTro.Tests
{
    /// <summary>
    /// Regex.Matches counts non-overlapping matches. Each view is one screen line, so a pattern
    /// that matches once per line counts views.
    /// </summary>
    public class BrowsingTests : DeviceTest
    {
        private static int Count(string screen, string pattern) => Regex.Matches(screen, pattern).Count;

        [Fact]
        public void GettingAroundShowsTheFirstPageAndHamburgerGoesHome()
        {
            var screen = Do("tap gettingAround");

            Assert.Contains("== PageActivity: About Zenletix's building ==", screen);
            Assert.Contains("TextView \"Zenletix's is the world's specialist insurance and reinsurance market.\"", screen);
            // Only link buttons have text starting with "> ", so this counts the page's seven
            // links and no other buttons.
            Assert.Equal(7, Count(screen, "Button \"> "));
            Assert.Contains("== IndexActivity ==", Do("tap hamburger"));
        }

        [Fact]
        public void ALinkOpensItsPageTheVisitorFormAWebAddressOrAnEmail()
        {
            Assert.Contains("== PageActivity: Our facilities ==", Do("tap services"));
            Assert.Contains("== VisitorActivity ==", Do("tap Register a visitor"));
            // Back returns to "Our facilities", and that page holds the link to the meeting rooms
            // page.
            Assert.Contains("== PageActivity: Meeting rooms and events ==", Do("back", "tap Meeting rooms and events"));
            Assert.Contains("[to another app] android.intent.action.VIEW https://venuehireatlloyds.com", Do("tap Venue Hire Website"));
            Assert.Contains("[to another app] android.intent.action.SEND message/rfc822 android.intent.extra.EMAIL=lloydsroombookings@syvaza.com android.intent.extra.SUBJECT=Booking query",
                Do("tap Email Room Bookings"));
        }

        [Fact]
        public void TheMapLinksShowTheEntrancesAndTheToilets()
        {
            // "tap 10" picks the tenth view in depth-first order, containers included. If a view
            // is added to or removed from the layout before it, the number points elsewhere.
            var entrances = Do("tap gettingAround", "tap Building information", "tap 10");
            Assert.Contains("TextView #lblTitle \"Entrances\"", entrances);
            Assert.Contains("ImageView @drawable/mapEntrances", entrances);

            // Back returns to the building information page, where the thirteenth view is the
            // toilets link.
            var toilets = Do("back", "tap 13");
            Assert.Contains("TextView #lblTitle \"Toilets\"", toilets);
            Assert.Contains("ImageView @drawable/mapToilets", toilets);
            Assert.Contains("== IndexActivity ==", Do("tap btnBack"));
        }

        [Fact]
        public void UsefulNumbersShowsItsImageAndNineNumbers()
        {
            var screen = Do("tap contacts");

            Assert.Contains("TextView #lblTitle \"Useful numbers\"", screen);
            Assert.Contains("ImageView @drawable/useful_numbers", screen);
            // Screen shows each line break as " / ". This matches a name followed by a line of
            // only digits and spaces before the closing quote.
            Assert.Equal(9, Count(screen, @"TextView "".* / [0-9 ]+"""));
        }

        [Fact]
        public void FindUsHandsTheMapAndTheEmailToOtherApps()
        {
            Assert.Contains("TextView #pageTitle \"Find us\"", Do("tap where"));
            Assert.Contains("[to another app] android.intent.action.VIEW https://www.google.com/maps/place/", Do("tap 5"));
            Assert.Contains("android.intent.extra.EMAIL=enquiries@syvaza.com android.intent.extra.SUBJECT=General Enquiry", Do("tap Email us"));
        }

        [Fact]
        public void SearchListsThePagesThatHoldTheTermAndOpensThem()
        {
            // An empty search term leaves the app on the home screen.
            Assert.Contains("== IndexActivity ==", Do("tap searchButton"));

            var results = Do("type searchText wifi", "tap searchButton");
            Assert.Contains("TextView #lblTitle \"Search Results\"", results);
            Assert.Contains("Button \"> WiFi\"", results);
            // Find also matches "> WiFi", so the link's bare title is enough.
            Assert.Contains("== PageActivity: WiFi ==", Do("tap WiFi"));
        }

        [Theory]
        [InlineData("fault", "Report a building fault", "ReportActivity")]
        [InlineData("guests", "Register a visitor", "VisitorActivity")]
        [InlineData("Tube", "Find us", "FindActivity")]
        public void ASearchResultOpensItsOwnScreenAlone(string term, string result, string activity)
        {
            Assert.Contains($"== {activity}", Do($"type searchText {term}", "tap searchButton", $"tap {result}"));
            // Back lands on the results, so the result's screen opened straight over them with no
            // page in between.
            Assert.Contains("== SearchActivity ==", Do("back"));
        }
    }
}
