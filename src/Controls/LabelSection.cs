using Xamarin.Forms;

namespace IxvaVia.Controls
{
    /// <summary>
    /// The caption of a card's section.
    /// </summary>
    public class LabelSection : Label
    {
        public LabelSection()
        {
            FontAttributes = FontAttributes.Bold;
            Margin = new Thickness(16, 8);
        }
    }
}
