using System.ComponentModel;

using Xamarin.Forms;
using IxvaVia.DataSet;

namespace IxvaVia.Views
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [DesignTimeVisible(true)]
    public partial class SponsorsPage : ContentPage
    {
        /// <summary>
        /// Sponsors come straight from the static SponsorData.lists with no view model, so the page
        /// has no busy state or refresh.
        /// </summary>
        public SponsorsPage()
        {
            InitializeComponent();
            listView.ItemsSource = SponsorData.lists;
        }
    }
}
