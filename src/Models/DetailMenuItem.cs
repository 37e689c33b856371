namespace IxvaVia.Models
{
    /// <summary>
    /// One side-menu entry; Id picks the page that MainPage opens for it.
    /// </summary>
    public class DetailMenuItem
    {
        public DetailItemType Id { get; set; }
        public string Title { get; set; }
        public string ImageDetail { get; set; }
    }
}
