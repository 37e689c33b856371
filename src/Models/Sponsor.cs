namespace IxvaVia.Models
{
    /// <summary>
    /// SponsorCellView binds these lower-case names.
    /// </summary>
    public class Sponsor
    {
        public string sponImage { get; set; }
        public string brand { get; set; }
    }
}
