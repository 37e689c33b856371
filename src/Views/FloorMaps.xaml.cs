/*
 * Builds a swipeable carousel of three MapsPage instances, created with indexes 0, 1 and 2.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxvaVia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorMaps : CarouselPage
    {
        public FloorMaps()
        {
            InitializeComponent();

            // The order of adding sets the swipe order, so index 0 appears first.
            Children.Add(new MapsPage(0));
            Children.Add(new MapsPage(1));
            Children.Add(new MapsPage(2));
           
        }
    }
}
