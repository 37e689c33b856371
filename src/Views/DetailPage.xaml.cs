using System.Linq;
using IxvaVia.Models;
using IxvaVia.ViewModels;
using Xamarin.Forms;

namespace IxvaVia.Views
{
    public partial class DetailPage : ContentPage
    {
        /// <summary>
        /// Shows a speaker and the sessions of the loaded schedule that name the speaker's ID in
        /// one of the four presenter slots.
        /// </summary>
        public DetailPage(Data data)
        {
            InitializeComponent();
            BindingContext = data;
            ListViewSessions.ItemsSource = EventViewModel.Schedules
                .Where(s => s.firstID == data.ID || s.secID == data.ID || s.thirdID == data.ID || s.fourID == data.ID)
                .ToList();
        }
    }
}
