/*
 * Checks that each menu entry replaces the detail with its own page and closes the menu, starting
 * from the events list.
 */
using System;
using FormsHost;
using IxvaVia.Views;
using Xamarin.Forms;
using Xunit;

namespace IxvaVia.Tests
{
    public class StartAndMenuTests
    {
        [Fact]
        public void EachMenuEntryShowsItsPageAsTheDetail()
        {
            var app = Conference.Start();
            var main = Assert.IsType<MainPage>(app.MainPage);
            Assert.IsType<EventsPage>(((NavigationPage)main.Detail).CurrentPage);

            // Events comes last, so the loop also covers returning to the start page after the
            // other entries.
            var entries = new (string, Type)[]
            {
                ("Speakers", typeof(SpeakersPage)), ("Maps", typeof(FloorMaps)),
                ("Comments", typeof(CommentsPage)), ("Entertainment Art", typeof(EntertainmentArtPage)),
                ("Sponsors", typeof(SponsorsPage)), ("Committee", typeof(CommitteePage)),
                ("About This App", typeof(AboutPage)), ("Events", typeof(EventsPage)),
            };
            foreach (var (title, type) in entries)
            {
                // Opening the menu first lets the IsPresented check below prove that the tap
                // closed it.
                main.IsPresented = true;
                var page = StandInPlatform.TapMenu(app, title);
                Assert.IsType(type, page);
                // The tapped page must become the current page of the detail NavigationPage, not
                // merely be returned.
                Assert.Same(page, ((NavigationPage)main.Detail).CurrentPage);
                Assert.False(main.IsPresented);
            }
        }
    }
}
