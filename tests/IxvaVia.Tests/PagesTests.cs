/*
 * Drives the app through StandInPlatform menu taps and checks what the informational pages render:
 * floor maps as HTML in web views, sponsor, art and committee pages as text lines, and the About
 * command handing its address to the platform.
 */
using System.Linq;
using FormsHost;
using IxvaVia.ViewModels;
using IxvaVia.Views;
using Xamarin.Forms;
using Xunit;

namespace IxvaVia.Tests
{
    public class PagesTests
    {
        [Fact]
        public void MapsShowsTheThreeFloorsAgainstTheBundledFiles()
        {
            var maps = Assert.IsType<FloorMaps>(StandInPlatform.TapMenu(Conference.Start(), "Maps"));

            // There is one child page per floor, and the loop indexes children 0 to 2, so floor 0
            // must show map0.png, floor 1 map1.png and floor 2 map2.png.
            Assert.Equal(3, maps.Children.Count);
            for (int floor = 0; floor < 3; floor++)
            {
                var html = (HtmlWebViewSource)maps.Children[floor].FindByName<WebView>("browser").Source;
                Assert.Contains($"<img src='map{floor}.png'/>", html.Html);
                // The base URL must match the platform's own, because the relative img src is
                // resolved against it.
                Assert.Equal(new StandInPlatform.BaseUrl().Get(), html.BaseUrl);
            }
        }

        [Fact]
        public void SponsorsEntertainmentArtAndCommitteeListTheirItems()
        {
            var app = Conference.Start();

            var sponsors = PageText.Lines(StandInPlatform.TapMenu(app, "Sponsors"));
            Assert.Contains("(image sponsor_harbor.png) | Harbor Signs Foundation", sponsors);
            Assert.Equal(4, sponsors.Count);

            var art = PageText.Lines(StandInPlatform.TapMenu(app, "Entertainment Art"));
            Assert.Equal(new[] { "== Entertainment Art", "(image art_storytelling.jpg)", "(image art_poetry.jpg)", "(image art_mural.jpg)" }, art);

            var committee = StandInPlatform.TapMenu(app, "Committee");
            // The title is compared with its two leading tabs, so trimming it would fail this
            // check.
            Assert.Equal("\t\tCommittee", committee.Title);
            Assert.Contains("Dana Whitfield | Chair", PageText.Lines(committee));
        }

        [Fact]
        public void AboutOpensItsAddressThroughThePlatform()
        {
            var about = StandInPlatform.TapMenu(Conference.Start(), "About This App");

            ((AboutViewModel)about.BindingContext).OpenWebCommand.Execute(null);

            // OpenedUris records each address the platform was asked to open, and Last picks the
            // one this command just sent.
            Assert.Equal("https://xamarin.com/platform", StandInPlatform.OpenedUris.Last().AbsoluteUri);
        }
    }
}
