using IxvaVia.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxvaVia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapsPage : ContentPage
    {
        /// <summary>
        /// Static, so every MapsPage shares one value; each new page overwrites it with its own
        /// floor's label.
        /// </summary>
        public static string name;
        public MapsPage(int floor)
        {
            InitializeComponent();

            BindingContext = this;

            // Build an HTML page showing the map image of the given floor
            HtmlWebViewSource htmlSource = new HtmlWebViewSource();
            // The image is given as a relative file name, which the web view resolves against the
            // platform's base address of the bundled files, where map{floor}.png lies.
            htmlSource.BaseUrl = DependencyService.Get<IBaseUrl>().Get();
            htmlSource.Html = $@"<html><body>";
            htmlSource.Html += $@"<img src='map{floor}.png'/> </ body > </ html >";
            name = $@"SDC {floor} floor";

            browser.Source = htmlSource;
        }
    }
}
