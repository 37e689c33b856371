/*
 * Code-behind for a Xamarin.Forms page whose layout is defined in XAML.
 */
using System.ComponentModel;
using Xamarin.Forms;
using IxvaVia.ViewModels;

namespace IxvaVia.Views
{
    [DesignTimeVisible(true)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            // Builds the XAML-declared controls, which are null before this call.
            InitializeComponent();
        }
    }
}
