/*
 * Code-behind for a content view built entirely from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxvaVia.Cell
{
    public partial class SponsorCellView : ContentView
    {
        public SponsorCellView()
        {
            InitializeComponent();
        }
    }
}
