/*
 * Header view that colours its label container by medal tier when the label's binding context
 * changes.
 */
using Xamarin.Forms;

namespace IxvaVia.Cell
{
	public partial class GroupHeaderView : ContentView
	{
		public GroupHeaderView()
		{
			InitializeComponent();
            // Exact, case-sensitive text match, so "gold" gets no colour.
            headerLabel.BindingContextChanged += (sender, e) => {
                switch(headerLabel.Text)
                {
                    case "Gold":
                        headerLabelContainer.BackgroundColor = Color.Gold;
                        break;
                    case "Silver":
                        headerLabelContainer.BackgroundColor = Color.Silver;
                        break;
                    case "Bronze":
                        // Color has no bronze constant, so a hex value is used.
                        headerLabelContainer.BackgroundColor = Color.FromHex("#CD7F32");
                        break;
                    // Other text leaves any earlier tier colour in place.
                    default:
                        break;
                }
            };
		}
	}
}
