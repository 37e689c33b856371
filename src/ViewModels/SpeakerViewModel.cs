using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows.Input;
using IxvaVia.Models;
using IxvaVia.Services;
using MvvmHelpers;
using Xamarin.Forms;

namespace IxvaVia.ViewModels
{
    public class SpeakerViewModel : BaseViewModel
    {
        /// <summary>
        /// Static, so every SpeakerViewModel instance shares and refills the same speaker list.
        /// </summary>
        static ObservableCollection<Data> lists;
        public static ObservableCollection<Data> Lists
        {
            get
            {
                return lists ?? (lists = new ObservableCollection<Data>());
            }
        }

        JsonService jsonService { get; } = new JsonService();

        ICommand getSpeakers;
        public ICommand GetSpeakersCommand => getSpeakers ?? (getSpeakers = new Command(async () => await ExecuteGetSpeakers()));

        /// <summary>
        /// Refills the speaker list from a fresh fetch; a call made while one is running returns
        /// at once.
        /// </summary>
        public async Task ExecuteGetSpeakers()
        {
            if (IsBusy) return;

            IsBusy = true;

            try
            {
                Lists.Clear();

                var items = await jsonService.GetSpeakersAsync();
                foreach (var temp in items)
                {
                    Lists.Add(temp);
                }
            }
            catch (Exception)
            {
                await Application.Current.MainPage.DisplayAlert("Speakers not loaded", "The speakers could not be loaded. Please check your connection.", "Ok");
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
