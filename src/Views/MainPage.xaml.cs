using System.Threading.Tasks;
using IxvaVia.Models;
using IxvaVia.ViewModels;
using Xamarin.Forms;

namespace IxvaVia.Views
{
    public partial class MainPage : FlyoutPage
    {
        /// <summary>
        /// The shared view models that the pages bind, made before EventsPage is built; App starts
        /// their loads.
        /// </summary>
        public static EventViewModel ev;
        public static SpeakerViewModel sp;

        public MainPage()
        {
            ev = new EventViewModel();
            sp = new SpeakerViewModel();

            InitializeComponent();
        }

        /// <summary>
        /// Shows the page of a menu entry, id being a DetailItemType value, and closes the menu.
        /// </summary>
        public Task NavigateFromMenu(int id)
        {
            Page page;
            switch ((DetailItemType)id)
            {
                case DetailItemType.Events: page = new EventsPage(); break;
                case DetailItemType.Speakers: page = new SpeakersPage(); break;
                case DetailItemType.Maps: page = new FloorMaps(); break;
                case DetailItemType.Comments: page = new CommentsPage(); break;
                case DetailItemType.Entertainers: page = new EntertainmentArtPage(); break;
                case DetailItemType.Sponsors: page = new SponsorsPage(); break;
                case DetailItemType.Committee: page = new CommitteePage(); break;
                case DetailItemType.AboutThisApp: page = new AboutPage(); break;
                default: return Task.CompletedTask;
            }

            Detail = new NavigationPage(page);
            IsPresented = false;
            return Task.CompletedTask;
        }
    }
}
