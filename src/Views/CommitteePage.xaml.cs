/*
 * Binds the committee list to static CommitteeData.list and sets the page title whenever the page
 * appears.
 */
using IxvaVia.DataSet;
using Xamarin.Forms;

namespace IxvaVia.Views
{
    public partial class CommitteePage : ContentPage
    {
        
        string title = "\t\tCommittee";
        public CommitteePage()
        {
            InitializeComponent();
            commiteeList.ItemsSource = CommitteeData.list;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The title includes the leading tab characters from the field.
            Title = title;
        }
    }
}
