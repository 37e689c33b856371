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

        /// <summary>
        /// The loads start once MainPage is set, so a failed load can show its alert over it.
        /// </summary>
        protected override void OnStart()
        {
            Views.MainPage.ev.GetSchedulesCommand.Execute(null);
            Views.MainPage.sp.GetSpeakersCommand.Execute(null);
        }
    }
}
