using Xamarin.Forms;

namespace IxvaVia.Converters
{
    /// <summary>
    /// A presenter's or speaker's photo; a phone's renderer draws it round.
    /// </summary>
    public class RoundImage : Image
    {
    }
}
