/*
 * Code-behind for a content view whose layout comes from its paired XAML file.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using IxvaVia.Converters;

namespace IxvaVia.Cell
{
    public partial class ImageCellView : ContentView
    {
        public ImageCellView()
        {
            InitializeComponent();
        }
    }
}
