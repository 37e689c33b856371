namespace IxvaVia.Models
{
    /// <summary>
    /// One session of schedule.json; the property names are the JSON's. An ID of 0 means no
    /// presenter in that slot.
    /// </summary>
    public class Schedule
    {
        public string DayDate { get; set; }
        public string RoomNumber { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
        public string BrightOrDark { get; set; }
        public string FirstPresenter { get; set; }
        public string SecondPresenter { get; set; }
        public string ThirdPresenter { get; set; }
        public string FourthPresenter { get; set; }
        public string PreTitle { get; set; }
        public string Presentation { get; set; }
        public int firstID { get; set; }
        public int secID { get; set; }
        public int thirdID { get; set; }
        public int fourID { get; set; }
    }
}
