namespace IxvaVia.Models
{
    /// <summary>
    /// One speaker of speakers.json; sessions name the speaker by ID.
    /// </summary>
    public class Data
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string ImageAddress { get; set; }
    }
}
