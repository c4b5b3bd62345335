/*
 * Builds, in memory, the fixed set of content pages the Android app displays, and keeps them in
 * one shared static list. CreateApp replaces that list with a new one and appends seventeen
 * PageViewModel objects, each with a title, a hand-set Id and an ordered list of Element items.
 * Elements are leaders, paragraphs, images or links. A link leads either to another page, by
 * naming that page's Id in ToPage, or outward through a Uri or an Email with a Subject. Pages
 * stays null until CreateApp has run, so it must be called before anything reads the list.
 */
using BeltaTro.Droid.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BeltaTro.Droid
{
  /// <summary>
  /// Holds no instance state. Everything lives in the static Pages property, which is shared by
  /// every caller in the process.
  /// </summary>
  public static  class GlobalVariables
    {

		/// <summary>
		/// Starts as null and gets its value only from CreateApp or from outside code using the
		/// public setter. Pages should be found by their Id property, not by position, because the
		/// two drift apart further down the list.
		/// </summary>
		public static List<PageViewModel> Pages { get; set; } = null;
	
		
		/// <summary>
		/// Each page follows the same steps: construct it with a title (and a Type for one page),
		/// append its elements in display order, set its Id, then add it to Pages. A second call
		/// builds a fresh list and drops the reference to the old one. Page objects already held
		/// elsewhere stay as they were and are not updated.
		/// </summary>
		public static void CreateApp()
		{
			
			// Assigning a new list before adding anything keeps repeated calls from stacking
			// duplicate pages onto an earlier list.
			Pages = new List<PageViewModel>();


			// This is the page given Id 1; it acts as a hub linking to other pages and to outside
			// resources. Calling Elements.Add straight after construction relies on PageViewModel
			// supplying a non-null Elements collection.
			var aboutSyvaza = new PageViewModel() {
				Title = "About Zenletix's building"				
			};
			// A Leader element carries only Text. Throughout the file it opens a section and is
			// followed by Paragraph or Link elements.
			aboutSyvaza.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Zenletix's is the world's specialist insurance and reinsurance market."});
			// ToPage holds a page Id, not a list position. Id 2 is the building information page,
			// which sits at index 1; index 2 holds the page with Id 3. The value is stored as a
			// plain integer, and nothing here checks that a page with that Id exists.
			aboutSyvaza.Elements.Add(new Element() { Type = ElementType.Link, Text = "Building information", ToPage = 2 });
			// Here the link carries a Uri instead of ToPage. Each Link in the file sets exactly
			// one kind of destination: ToPage, Uri, Email (with Subject), or Image on the two map
			// links.
			aboutSyvaza.Elements.Add(new Element() { Type = ElementType.Link, Text = "Navigating the room", Uri = "http://content.docs-host.example/library/resource-efb90c95-9aab-e811-8109-901b0e3097d4.pdf" });
			aboutSyvaza.Elements.Add(new Element() { Type = ElementType.Link, Text = "About Zenletix's", Uri = "https://www.syvaza.com/about-syvaza" });
			// Targets Id 3, the corporate responsibility page built further down.
			aboutSyvaza.Elements.Add(new Element() { Type = ElementType.Link, Text = "Corporate responsibility", ToPage = 3 });
			// Points at the same Id 2 as the building information link. The accessibility text is
			// a section inside that page, under its own Leader, rather than a separate page.
			aboutSyvaza.Elements.Add(new Element() { Type = ElementType.Link, Text = "Accessibility", ToPage = 2 });
			aboutSyvaza.Elements.Add(new Element() { Type = ElementType.Link, Text = "Tours", Uri = "https://www.syvaza.com/about-syvaza/for-visitors/tours" });
			// Targets Id 12, the page titled Security, whose last section is the lost property
			// block with its email link.
			aboutSyvaza.Elements.Add(new Element() { Type = ElementType.Link, Text = "Lost property", ToPage = 12 });
			
			// Ids are plain literals written once per page. Their uniqueness, and whether every
			// ToPage value in the file finds a match, depend only on these assignments.
			aboutSyvaza.Id = 1;

			Pages.Add(aboutSyvaza);		



			var buildingInformation = new PageViewModel()
			{
				Title = "Building information"
			};
			// The page is split into sections, each a Leader followed by Paragraph elements and
			// sometimes a Link.
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Entrances and lifts"});
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Tower 1 – located in the corner between Lime Street and Leadenhall Street .This lift goes from Upper Basement to Gallery 12." });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Tower 3 – On Lime Street. From Upper Basement to Gallery 9." });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Tower 5 - On Leadenhall Street by Starbucks .From Upper Basement to Gallery 12." });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Concourse – On Lime street down the staircase." });
			// This Link sets Image but no Uri, ToPage or Email. A second link with the same "Map"
			// text, under the toilets section, carries a different Image value.
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Link, Text = "Map", Image = 2130837616 });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Toilets" });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Toilets are located on all floors. We have gender neutral toilets on most of our floors and these facilities are accessible." });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Link, Text = "Map", Image = 2130837632 });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Accessibility" });
			// The following four paragraphs each start with "- " so they read as a list. Their
			// order on screen follows insertion order, because List keeps elements in the order
			// they were added.
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "For accessible access to the building:" });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "- Use the ramp at Tower 1 which leads to lower ground." });	
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "- Ring the bell on the emergency door and a member of our team will assist you." });				
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "- At Reception you will be able to collect a building pass and an access pass which will allow the lifts to stop at lower ground." });
			buildingInformation.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "- A member of our team will show you to the nearest lift." });
			// Id 2, stored at index 1. Up to the page with Id 6, every Id is its index plus one.
			buildingInformation.Id = 2;
			Pages.Add(buildingInformation);



			var corporateresponsibility = new PageViewModel() {
				Title = "Corporate responsibility"
			};		
			corporateresponsibility.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Waste management" });
			// Image elements set only Image and leave Text unset.
			corporateresponsibility.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837607 });
			corporateresponsibility.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "At Zenletix’s we are continually making progress in waste management. The team  has worked incredibility hard in managing the tons of waste that we all produce. Did you know that 85% of our waste from our UK offices is recycled with no waste going to landfill – our general waste is taken to Kent where it is used as fuel for power generation." });
			corporateresponsibility.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "We have created recycling points with signage and images to help building users recycle waste correctly:" });
			corporateresponsibility.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837629 });
			corporateresponsibility.Elements.Add(new Element() { Type = ElementType.Leader, Text = "War on plastics" });	
			corporateresponsibility.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "We have completely removed all plastics from cleaning and catering departments. We encourage building users to use their  own food container and a reusable cup -  talk to a member of the coffee house for more details." });

			corporateresponsibility.Id = 3;
			Pages.Add(corporateresponsibility);


			// The page held in blank is titled "Our facilities" and gets Id 4. Its links target
			// Ids 5, 6, 18 and 8 to 13, so each of those pages must keep the Id assigned below.
			var blank = new PageViewModel() { Title = "Our facilities" };
            blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "Eating and drinking", ToPage = 5 });
			blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "Zenletix's shop", ToPage = 6 });
			// Id 18 is the visitor registration page, the last one added. The link can still name
			// it before it exists, because ToPage is only a stored number that nothing resolves
			// during construction.
			blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "Register a visitor", ToPage = 18 });
			blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "Meeting rooms and events", ToPage = 8 });
			blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "Cloakroom and bike shed", ToPage = 9 });
			blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "Health and safety", ToPage = 10 });
			blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "Wellbeing", ToPage = 11 });
			blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "Security", ToPage = 12 });
			blank.Elements.Add(new Element() { Type = ElementType.Link, Text = "WiFi", ToPage = 13 });

			blank.Id = 4;
			Pages.Add(blank);


			var eatingAndDrinking = new PageViewModel()
			{
				Title = "Eating and Drinking"
			};	
			// Id 5, the first page in this group that begins with an Image element instead of a
			// Leader.
			eatingAndDrinking.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837608 });
			eatingAndDrinking.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Visit our Coffee House on Lower Ground and relax over a fresh baked pastry and coffee." });			
			// FindPhone is set to false only on paragraphs whose text holds opening times, years
			// or a standard's number. Paragraphs that contain phone numbers leave FindPhone at
			// whatever PageViewModel's Element defaults to.
			eatingAndDrinking.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "The Coffee House is open from 07.30 until 17.00.", FindPhone = false });
			eatingAndDrinking.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "The Food Hall is open from 11.30 until 14.00", FindPhone = false });
			// An outward Uri link placed between two paragraphs. It shows that links can sit
			// mid-page, not only at the end.
			eatingAndDrinking.Elements.Add(new Element() { Type = ElementType.Link, Text = "Our lunch menu", Uri = "https://www.syvaza.com/~/media/files/about/building-services/menu.pdf" });
			eatingAndDrinking.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "And why not enjoy a lovely drink in one of the Square Mile's most popular drinking and dining venues - One Under Lime." });
			eatingAndDrinking.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "One Under Lime has got something for everyone!" });
			eatingAndDrinking.Elements.Add(new Element() { Type = ElementType.Link, Text = "One Under Lime", Uri = "http://oneunderlime.co" });
			eatingAndDrinking.Id = 5;
			Pages.Add(eatingAndDrinking);


			var shop = new PageViewModel()
			{
				Title = "Zenletix's shop"
			};	
			shop.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837631 });
			shop.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Drawing on Zenletix’s strong corporate identity, tradition and architecture, the shop sells as selection of innovative executive gifts and quality business accessories." });
			shop.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Opening times are 09.30 until 17.30", FindPhone = false });
			shop.Elements.Add(new Element() { Type = ElementType.Link, Text = "Zenletix's shop", Uri = "http://www.lloydsshop.com" });
			shop.Id = 6;
			Pages.Add(shop);


			var meetingRooms = new PageViewModel()
			{
				Title = "Meeting rooms and events"
			};
			meetingRooms.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837617 });
			meetingRooms.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Unique events in a City of London landmark" });
			meetingRooms.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "A collection of rooms available combining history and tradition with modern, flexible spaces in an icon of modern architecture." });
			meetingRooms.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "For meetings up to 20 people contact Room Bookings." });
			// An Email link always carries a Subject in this file. Different links can share an
			// Email value and differ only by Subject.
			meetingRooms.Elements.Add(new Element() { Type = ElementType.Link, Text = "Email Room Bookings", Email = "lloydsroombookings@syvaza.com", Subject = "Booking query" });

			meetingRooms.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "For larger meetings and events contact Venue Hire."});
			meetingRooms.Elements.Add(new Element() { Type = ElementType.Link, Text = "Venue Hire Website", Uri = "https://venuehireatlloyds.com" });
			meetingRooms.Elements.Add(new Element() { Type = ElementType.Link, Text = "Email Venue Hire", Email = "catering@syvaza.com", Subject = "Booking query" });
			// Id 8 sits at index 6 because no page in the list is given Id 7. From here to the end
			// of the list, each Id is its index plus two: for example, Id 12 is at index 10 and Id
			// 18 is at index 16.
			meetingRooms.Id = 8;
			Pages.Add(meetingRooms);


			var cloakroom = new PageViewModel()
			{
				Title = "Cloakroom and bike shed"
			};	
			// Marked FindPhone = false, matching the other paragraphs that hold opening hours.
			cloakroom.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Our cloakroom is located on the Upper basement. You can leave your coat here and collect it on departure. This area is open from 07.00 until 19.00. Items are left at your own risk", FindPhone = false });
			cloakroom.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Lockers" });
			cloakroom.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Permanent lockers are available in the building, to obtain a locker or to be added to a waiting list contact the helpdesk." });
			// The Subject tells this request apart from the feedback link on page 14, which uses
			// the same Email value.
			cloakroom.Elements.Add(new Element() { Type = ElementType.Link, Text = "Request a permanent locker", Email = "lloydshelpdesk@syvaza.com", Subject= "Locker request" });
			cloakroom.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "If you no longer need the lockers please return the key to the helpdesk." });
			cloakroom.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Temporary lockers are available from the Event Desk for daily use only." });
			cloakroom.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Cycle parking" });
			cloakroom.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Cycle parking facilities are available for Corporation and building Tenants at Lower Ground level adjacent to Tower 5 lifts and One Under Lime. To use the cycle parking facilities email security." });
			// The same Email value appears again on the lost property link of page 12, where only
			// the Subject differs.
			cloakroom.Elements.Add(new Element() { Type = ElementType.Link, Text = "Request cycle parking", Email = "security86@syvaza.com", Subject = "Cycle parking request" });
			cloakroom.Id = 9;
			Pages.Add(cloakroom);


			var healthAndSafety = new PageViewModel()
			{
				Title = "Health and safety"
			};	
			healthAndSafety.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837613 });
			healthAndSafety.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Your safety is important to us" });
			// FindPhone is false here because the digits in the text are a year and a standard's
			// number.
			healthAndSafety.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "In 2016 Zenletix’s achieved re-accreditation to BS OHSAS 18001:2007, it is the nationally recognised standard for Occupational Health and Safety that identifies Zenletix’s as a safe environment to work in.", FindPhone = false});
			healthAndSafety.Elements.Add(new Element() { Type = ElementType.Link, Text = "Zenletix's health and safety guide", Uri = "http://content.docs-host.example/library/resource-bd2f0c19-9bab-e811-8109-901b0e3097d4.pdf" });
			// This paragraph contains a phone number and does not set FindPhone.
			healthAndSafety.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "For further information, please contact the Facilities Helpdesk on 020 7946 0001." });
			healthAndSafety.Id = 10;
			Pages.Add(healthAndSafety);


			var wellbeing = new PageViewModel()
			{
				Title = "Wellbeing"
			};	
			wellbeing.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837635 });
			wellbeing.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Wellbeing Centre" });
			wellbeing.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Zenletix’s cares about the wellbeing of individuals and the following services are available at the Wellbeing Centre located in the Upper Basement." });
			wellbeing.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Nurse service available by appointment only. To make an appointment contact the booking line on 020 7946 0002."});
			wellbeing.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Health response service including physiotherapy, acupuncture, nutritional advice, osteopath by appointment only.To make an appointment contact the booking line on 020 7946 0003."});
			wellbeing.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Claire's Hairdressers" });		
			// Opening hours again, so FindPhone = false. The paragraph right after holds a phone
			// number and leaves it unset.
			wellbeing.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Claire's Hairdressers is located on the Upper Basement. Opening times are 08.30 to 17.00, Tuesday to Friday.", FindPhone = false});
			wellbeing.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "To book an appointment call 020 7946 0004." });
			wellbeing.Id = 11;
			Pages.Add(wellbeing);


			// The variable additionalServices holds the page titled Security with Id 12. It is the
			// target of both the Security link on page 4 and the lost property link on page 1.
			var additionalServices = new PageViewModel()
			{
				Title = "Security"
			};		
			additionalServices.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837630 });
			additionalServices.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Protecting our people, the public and our assets in an ever-changing environment." });
			// FindPhone is set before Text in this initializer; the other paragraphs set it after
			// Text.
			additionalServices.Elements.Add(new Element() { Type = ElementType.Paragraph, FindPhone = false, Text = "In 2018 Zenletix’s were awarded the prestigious 'Secured Environments' accreditation by the City of London Police."});
			// Holds phone numbers, so FindPhone is left unset, like the other paragraphs that
			// carry a number.
			additionalServices.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "IMPORTANT: We invite all building users to report anything suspicious to 020 7946 0005. In case of emergency call 999 or 101."});
			additionalServices.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Access to Zenletix's" });
			additionalServices.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "All visitors are required to produce photographic ID in order to be issued with a visitor's pass." });
			additionalServices.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Passes are to be displayed at all times and returned on departure." });
			additionalServices.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Bags may be search upon arrival." });
			additionalServices.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Pass holders visiting the Zenletix's building should dress to generally accepted City standard." });
			
			additionalServices.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Lost property" });
			additionalServices.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "To contact lost property contact 020 7946 0006 or use the link below." });
			additionalServices.Elements.Add(new Element() { Type = ElementType.Link, Text = "Email lost property", Email = "security86@syvaza.com", Subject = "Lost property"});
			// Id 12, stored at index 10.
			additionalServices.Id = 12; 
			Pages.Add(additionalServices);

			var wifi = new PageViewModel()
			{
				Title = "WiFi"
			};
			wifi.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837636 });
			// The WiFi page has only an image and paragraphs, with no Leader and no links.
			wifi.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Zenletix's has a wireless network that is available throughout the Lime Street building." });
			wifi.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "If you are a Zenletix's pass holder you can access a network called 'Syvaza_Wifi'. The username and password are your pass number. If your Zenletix's pass number is 6 digits please add a leading 0." });
			wifi.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Visitors to the building can access a separate network called 'Syvaza_guest_Wi-Fi'." });

			wifi.Id = 13;
			Pages.Add(wifi);


			// Feedback gets Id 14. No ToPage in this file names Id 1, 4, 14, 15, 16 or 17.
			var feedback = new PageViewModel()
			{
				Title = "Feedback",				
			};
			feedback.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837609 });
			feedback.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Have your say" });
			feedback.Elements.Add(new Element() { Type = ElementType.Leader, Text = "Your feedback is very important to us, it helps us to improve our service." });
			feedback.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Please click on the link below to complete our survey, it will only take you a few minutes!" }); ;
			// The survey link is a Uri link, and the helpdesk link below it is an Email link.
			// Together they give two ways out from the same page.
			feedback.Elements.Add(new Element() { Type = ElementType.Link, Text = "Corporate real estate survey", Uri = "https://www.surveymonkey.co.uk/r/CorporateRealEstate2018" });
			feedback.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "If you would like to share any feedback please contact the Helpdesk" });
			feedback.Elements.Add(new Element() { Type = ElementType.Link, Text = "Leave feedback", Email = "lloydshelpdesk@syvaza.com" , Subject = "Feedback"});
			


			feedback.Id = 14;
			Pages.Add(feedback);



			// This is the only page that sets Type, here to PageType.Map. Every other page keeps
			// PageViewModel's default Type.
			var gettingStarterd = new PageViewModel() { Title = "Find us" , Type = PageType.Map };
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837615 });
			// This Leader holds a postal line rather than a section heading.
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Leader, Text = "1 Sample Street, London EC0 0AA" });
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Leader, Text = "By Tube" });
			// Environment.NewLine breaks a single Paragraph into two lines, so both directions
			// stay one element. The two interpolated literals are joined with +.
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = $"Bank - use Exit 4 (for Leadenhall Street){Environment.NewLine}" +
				$"Monument - use Exit for East Cheap and then to Gracechurch Street"});
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Leader, Text = "By Taxi" });
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = $"Access Lime Street via Leadenhall Street." });
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Leader, Text = "By Bus" });
			// Four display lines come from four literals. The second literal ends in a space so
			// the phrase it shares with the third keeps its word gap. Only the literals containing
			// Environment.NewLine start new lines.
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = $"Bus 25 (Accessible){Environment.NewLine}" +
				$"Stop Z - St Mary Axe towards St " +
				$"Paul's Cathedral{Environment.NewLine}" +
				$"Stop LR towards Whitechapel" });
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Leader, Text = "General enquiries" });
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Tel: 020 7946 0007" });
			// Email link with its own Subject, closing the page's contact section.
			gettingStarterd.Elements.Add(new Element() { Type = ElementType.Link, Text = "Email us", Email = "enquiries@syvaza.com", Subject = "General Enquiry" });

			gettingStarterd.Id = 15;
			Pages.Add(gettingStarterd);


			// Id 16 holds one Image element and then fills PhoneNumbers instead of Elements. This
			// relies on PageViewModel supplying a non-null PhoneNumbers collection.
			var faqs = new PageViewModel() { Title = "Useful numbers"  };
			faqs.Elements.Add(new Element() { Type = ElementType.Image, Image = 2130837628 });

			// Each entry packs a label and a number into one string, with Environment.NewLine
			// between them: the label sits on the first line and the number on the second.
			faqs.PhoneNumbers.Add($"Building Emergency{Environment.NewLine}020 7946 0005");
			faqs.PhoneNumbers.Add($"Emergency{Environment.NewLine}999");
			faqs.PhoneNumbers.Add($"Police Emergency{Environment.NewLine}101");
			faqs.PhoneNumbers.Add($"Switchboard{Environment.NewLine}020 7946 0007");
			faqs.PhoneNumbers.Add($"Facilities Helpdesk{Environment.NewLine}020 7946 0001");
			faqs.PhoneNumbers.Add($"Reception{Environment.NewLine}020 7946 0008");
			faqs.PhoneNumbers.Add($"Room Bookings{Environment.NewLine}020 7946 0009");
			faqs.PhoneNumbers.Add($"IT Helpdesk{Environment.NewLine}020 7946 0010");
			faqs.PhoneNumbers.Add($"Wellbeing Centre{Environment.NewLine}020 7946 0003");
			
			faqs.Id = 16;
			Pages.Add(faqs);

		
			// Id 17 has only a title. Its Elements list is left empty and its Type is left at the
			// default.
			var reportAFaultPage = new PageViewModel()
			{
				Title = "Report a building fault"				
			};
			reportAFaultPage.Id = 17;
			Pages.Add(reportAFaultPage);




			// Id 18 is added last and sits at index 16. It is the page that the "Register a
			// visitor" link on page 4 points to.
			var visitorregistrationpage = new PageViewModel()
			{
				Title = "Register a visitor"
			};
			visitorregistrationpage.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "To pre-register your visitors please complete the form below." });
			// The guest limit of eight appears only as text. Nothing in this code counts or
			// restricts guests.
			visitorregistrationpage.Elements.Add(new Element() { Type = ElementType.Paragraph, Text = "Reminder: A Zenletix's pass holder can sign a maximum of 8 guests. If you need to sign in more than 8 guests please email using the link below." });
			// An Email link whose Subject marks requests for more guests. It shares its Email
			// value with the room bookings link on page 8.
			visitorregistrationpage.Elements.Add(new Element() { Type = ElementType.Link, Text = "More than 8 guests?", Email = "lloydsroombookings@syvaza.com" , Subject = "Visitor Request"});

			visitorregistrationpage.Id = 18;
			Pages.Add(visitorregistrationpage);






		}

	}
}
