using System.Collections.ObjectModel;

namespace IxvaVia.Models
{
    /// <summary>
    /// One day's sessions; Days is the group header text.
    /// </summary>
    public class DaySchedule : ObservableCollection<Schedule>
    {
        public string Days { get; set; }
    }
}
