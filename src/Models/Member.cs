namespace IxvaVia.Models
{
    /// <summary>
    /// A committee member, as CommitteeCellView shows one.
    /// </summary>
    public class Member
    {
        public string Name { get; set; }
        public string Role { get; set; }
    }
}
