using IxvaVia.Views;
using Xamarin.Forms;

namespace IxvaVia
{
    public partial class App : Application
    {
        /// <summary>
        /// The phone's head project creates the app; MenuPage needs MainPage as the main page.
        /// </summary>
        public App()
        {
            InitializeComponent();

            MainPage = new MainPage();
        }
    }
}
