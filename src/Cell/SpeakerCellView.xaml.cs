/*
 * Code-behind for a content view whose XAML is compiled at build time and loaded by
 * InitializeComponent.
 */
using IxvaVia.Converters;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxvaVia.Cell
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SpeakerCellView : ContentView
    {
        public SpeakerCellView()
        {
            InitializeComponent();
        }
    }
}
