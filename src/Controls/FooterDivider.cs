namespace IxvaVia.Controls
{
    /// <summary>
    /// The thin line below a card's body, drawn as the header's.
    /// </summary>
    public class FooterDivider : HeaderDivider
    {
    }
}
