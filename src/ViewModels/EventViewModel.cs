/*
 * Loads schedule entries from the JSON service and sorts them into four day groups plus one flat
 * list. ExecuteGetSchedules clears the shared Schedules list and each group, awaits the service,
 * then files each entry by its DayDate text. It then appends the four groups to grouped in
 * Thursday-to-Sunday order. Schedules is static, so every instance shares and refills the same
 * list. IsBusy blocks a second load while one is running, and any exception shows an alert instead
 * of propagating.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using IxvaVia.Models;
using IxvaVia.Services;
using System.Collections.ObjectModel;
using MvvmHelpers;

namespace IxvaVia.ViewModels
{
    public class EventViewModel : BaseViewModel
    {
        static ObservableCollection<Schedule> schedules;
        public static ObservableCollection<Schedule> Schedules
        {
            get
            {
                // Created lazily on first access, so callers never see null.
                return schedules ?? (schedules = new ObservableCollection<Schedule>());
            }
        }

        Schedule[] events;
        JsonService jsonService { get; } = new JsonService();

        public ObservableCollection<DaySchedule> grouped { get; set; } = new ObservableCollection<DaySchedule>();
        public DaySchedule thuGrouped = new DaySchedule { Days = "Thursday, June 20" };
        public DaySchedule friGrouped = new DaySchedule { Days = "Friday, June 21" };
        public DaySchedule satGrouped = new DaySchedule { Days = "Saturday, June 22" };
        public DaySchedule sunGrouped = new DaySchedule { Days = "Sunday, June 23" };

        public Schedule[] Events
        {
            get
            {
                return events;
            }

            set
            {
                events = value;
                OnPropertyChanged("Events");
            }

        }
        ICommand getSchedules;
        public ICommand GetSchedulesCommand => getSchedules ?? (getSchedules = new Command(async () => await ExecuteGetSchedules()));

        public async Task ExecuteGetSchedules()
        {
            // A call made while a load is running returns at once, so repeated commands don't
            // start overlapping loads.
            if (IsBusy) return;

            IsBusy = true;

            try
            {
                // Clearing first keeps a reload from duplicating entries; if the fetch then fails,
                // the lists stay empty.
                Schedules.Clear();

                thuGrouped.Clear();
                friGrouped.Clear();
                satGrouped.Clear();
                sunGrouped.Clear();
                grouped.Clear();

                var items = await jsonService.GetSchedulesAsync();
                Events = items;

                // An entry whose DayDate matches none of the four names, such as "Monday", skips
                // every group but still lands in Schedules.
                foreach (var temp in Events)
                {
                    if (temp.DayDate == "Thursday")
                    {
                        thuGrouped.Add(temp);
                    }
                    else if (temp.DayDate == "Friday")
                    {
                        friGrouped.Add(temp);
                    }
                    else if (temp.DayDate == "Saturday")
                    {
                        satGrouped.Add(temp);

                    }
                    else if (temp.DayDate == "Sunday")
                    {
                        sunGrouped.Add(temp);
                    }
                    Schedules.Add(temp);
                }

                // Groups are appended even when empty, so a successful load always leaves exactly
                // four sections.
                grouped.Add(thuGrouped);
                grouped.Add(friGrouped);
                grouped.Add(satGrouped);
                grouped.Add(sunGrouped);
            }
            catch (Exception)
            {
                await Application.Current.MainPage.DisplayAlert("Schedule not loaded", "The schedule could not be loaded. Please check your connection.", "Ok");
            }
            finally
            {
                // Resetting here also covers the error path; otherwise every later load would
                // return early.
                IsBusy = false;
            }
        }
        public EventViewModel()
        {

        }
    }
}
