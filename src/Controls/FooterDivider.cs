using Xamarin.Forms;

namespace IxvaVia.Controls
{
    /// <summary>
    /// The thin line below a card's body.
    /// </summary>
    public class FooterDivider : BoxView
    {
        public FooterDivider()
        {
            HeightRequest = 1;
            Color = Color.LightGray;
        }
    }
}
