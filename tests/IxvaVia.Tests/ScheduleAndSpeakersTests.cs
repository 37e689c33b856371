/*
 * Exercises the schedule and speaker screens: the start list grouped by day, row taps that push
 * session or speaker details, the parallax photo header, and the outcome when both loads fail.
 * Taps go through NotifyRowTapped with group and item indexes. Results are read from the detail
 * NavigationPage's current page and from static collections.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using FormsHost;
using IxvaVia.Controls;
using IxvaVia.Converters;
using IxvaVia.Models;
using IxvaVia.ViewModels;
using IxvaVia.Views;
using Xamarin.Forms;
using Xunit;

namespace IxvaVia.Tests
{
    public class ScheduleAndSpeakersTests
    {
        /// <summary>
        /// The casts throw if the main page or its detail is not the expected type, which fails the
        /// test early.
        /// </summary>
        static NavigationPage Detail(App app) => (NavigationPage)((MainPage)app.MainPage).Detail;

        /// <summary>
        /// Yields the image file name, or null when the source is missing or not a file source, so
        /// unfilled photo slots compare as null.
        /// </summary>
        static string Photo(Page page, string name) => (page.FindByName<RoundImage>(name).Source as FileImageSource)?.File;

        [Fact]
        public void StartPageGroupsTheSessionsByDayInCalendarOrder()
        {
            var app = Conference.Start();
            var list = Detail(app).CurrentPage.FindByName<ListView>("ListViewEvents");
            var groups = ((IEnumerable<DaySchedule>)list.ItemsSource).ToList();

            Assert.Equal(new[] { "Thursday, June 20", "Friday, June 21", "Saturday, June 22", "Sunday, June 23" }, groups.Select(g => g.Days));
            // Friday holds two sessions, and the second has no PreTitle.
            Assert.Equal(new[] { "Language First", null }, groups[1].Select(s => s.PreTitle));
            Assert.Equal("Closing", groups[3].Single().PreTitle);
            Assert.Equal(6, EventViewModel.Schedules.Count);
            // Grouping is checked apart from the static Schedules count: no grouped session may be
            // dated Monday.
            Assert.DoesNotContain(groups.SelectMany(g => g), s => s.DayDate == "Monday");
        }

        [Fact]
        public async Task TappingASessionOpensItsDetailsWithThePresentersPhotosInOrder()
        {
            var app = Conference.Start();
            var nav = Detail(app);
            var list = nav.CurrentPage.FindByName<ListView>("ListViewEvents");

            // Group 1, item 0 is Friday's first session.
            list.NotifyRowTapped(1, 0);
            var details = Assert.IsType<EventsDetailPage>(nav.CurrentPage);
            Assert.Equal("Bo Chan, Ann Lee", details.FindByName<Label>("Sname").FormattedText.ToString());
            Assert.Equal("Language First", details.FindByName<Label>("title").Text);
            Assert.Equal("Access in the first year.", details.FindByName<Label>("present").Text);
            // The two presenters fill the first two slots in the order they are listed, and the
            // third slot stays without a file.
            Assert.Equal(new[] { "chan.jpg", "lee.jpg", null }, new[] { "Ifirst", "Isecond", "Ithird" }.Select(n => Photo(details, n)));

            // The photos are the scroll view's header and follow each scroll at half its speed.
            details.FindByName<ParallaxScrollView>("MainScroll").SetScrolledPosition(0, 100);
            Assert.Equal(-50, details.FindByName<AbsoluteLayout>("Photos").TranslationY);

            await nav.PopAsync();
            // Friday's second session has a null PreTitle, and tapping it is expected to open
            // nothing, so the list page stays current.
            list.NotifyRowTapped(1, 1);
            Assert.IsType<EventsPage>(nav.CurrentPage);

            // Sunday's single session has one presenter, so only the first photo slot is filled.
            list.NotifyRowTapped(3, 0);
            details = Assert.IsType<EventsDetailPage>(nav.CurrentPage);
            Assert.Equal(new[] { "diaz.jpg", null }, new[] { "Ifirst", "Isecond" }.Select(n => Photo(details, n)));
        }

        [Fact]
        public void TappingASpeakerOpensTheSpeakersSessions()
        {
            var app = Conference.Start();
            var speakers = StandInPlatform.TapMenu(app, "Speakers");
            var list = speakers.FindByName<ListView>("ListViewSpeakers");
            Assert.Equal(new[] { "Ann Lee", "Bo Chan", "Cy Diaz" }, ((IEnumerable<Data>)list.ItemsSource).Select(d => d.Name));
            Assert.True(list.IsVisible);

            list.NotifyRowTapped(0);
            var detail = Assert.IsType<DetailPage>(Detail(app).CurrentPage);
            Assert.Equal("Ann Lee", detail.Title);
            var sessions = (IEnumerable<Schedule>)detail.FindByName<ListView>("ListViewSessions").ItemsSource;
            Assert.Equal(new[] { "Language First", "Discussion", "Farewell" }, sessions.Select(s => s.PreTitle));
        }

        [Fact]
        public void WithTheServerStoppedLoadingEndsNotBusyWithEmptyListsAndTheVisitorIsTold()
        {
            // DefaultProxy is process-wide, so every later default HttpClient request goes through
            // this proxy, and the test relies on that to make both loads fail.
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1");
            StandInPlatform.Alerts.Clear();
            var app = StandInPlatform.Start();

            // The alerts are sorted so the check does not depend on which load reports first.
            Assert.Equal(new[] { "Schedule not loaded", "Speakers not loaded" }, StandInPlatform.Alerts.OrderBy(a => a));

            Assert.False(MainPage.ev.IsBusy);
            Assert.False(MainPage.sp.IsBusy);
            Assert.Empty(EventViewModel.Schedules);
            Assert.Empty(MainPage.ev.grouped);
            Assert.Empty(SpeakerViewModel.Lists);
            // The speaker list stays visible even when nothing was loaded.
            Assert.True(StandInPlatform.TapMenu(app, "Speakers").FindByName<ListView>("ListViewSpeakers").IsVisible);
        }
    }
}
