using Xamarin.Forms;

namespace IxvaVia.Controls
{
    /// <summary>
    /// The thin line between a card's caption and its body.
    /// </summary>
    public class HeaderDivider : BoxView
    {
        public HeaderDivider()
        {
            HeightRequest = 1;
            Color = Color.LightGray;
        }
    }
}
