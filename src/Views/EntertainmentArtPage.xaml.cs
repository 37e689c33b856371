using Xamarin.Forms;
using IxvaVia.DataSet;

namespace IxvaVia.Views
{
    public partial class EntertainmentArtPage : ContentPage
    {
        /// <summary>
        /// The art comes straight from the static EntertainmentData.list, one image a row.
        /// </summary>
        public EntertainmentArtPage()
        {
            InitializeComponent();
            listView.ItemsSource = EntertainmentData.list;
        }
    }
}
