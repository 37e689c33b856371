using Xamarin.Forms;

namespace IxvaVia.Controls
{
    /// <summary>
    /// A card: a frame that holds one view, with rounded corners (CornerRadius).
    /// </summary>
    public class CardView : Frame
    {
    }
}
