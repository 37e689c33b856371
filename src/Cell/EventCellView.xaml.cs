/*
 * Content view whose layout comes from its XAML markup, loaded on construction.
 */
using Xamarin.Forms;

namespace IxvaVia.Cell
{
	public partial class EventCellView : ContentView
	{
		public EventCellView()
		{
			InitializeComponent();
		}
	}
}
