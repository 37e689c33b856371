using IxvaVia.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxvaVia.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EventsPage : ContentPage
    {
        /// <summary>
        /// Collects the tapped session's presenter image addresses; OnAppearing clears it so each
        /// detail page gets only its own session's photos.
        /// </summary>
        public List<string> GetImage = new List<string>();
        public string img1;
        public string img2;
        public string img3;
        public string img4;

        public int id1;
        public int id2;
        public int id3;
        public int id4;
        public EventsPage()
        {
            InitializeComponent();

            // Binding and items both come from the shared MainPage.ev, so it must exist before this
            // page is built; the day groups fill in as the schedule loads.
            BindingContext = MainPage.ev;
            ListViewEvents.ItemsSource = MainPage.ev.grouped;
            

            // Subscribed once; clears the selection so the row does not stay highlighted after
            // returning.
            ListViewEvents.ItemSelected += (b, a) =>
            {
                if (a.SelectedItem != null)
                {
                    

                    ((ListView)b).SelectedItem = null;
                }
            };

            ListViewEvents.ItemTapped += async (o, e) =>
            {
               Schedule selectedEvent = (Schedule)e.Item;

                // Meal and program-book rows open no details page; the match is exact and
                // case-sensitive on FirstPresenter.
                if(selectedEvent.FirstPresenter != "LUNCH" && selectedEvent.FirstPresenter != "DINNER &" && selectedEvent.FirstPresenter != "Program Book")
                {
                   
                    id1 = selectedEvent.firstID;
                    id2 = selectedEvent.secID;
                    id3 = selectedEvent.thirdID;
                    id4 = selectedEvent.fourID;

                    // Speakers are visited in presenter order, firstID to fourID, so the images
                    // follow the presenters; an ID of 0 means no presenter in that slot.
                    foreach (Data data in ViewModels.SpeakerViewModel.Lists.OrderBy(d => Array.IndexOf(new[] { id1, id2, id3, id4 }, d.ID)))
                    {
                        if (id1 == data.ID && id1 != 0)
                        {
                            img1 = data.ImageAddress;
                            GetImage.Add(img1);
                        }

                        if (id2 == data.ID && id2 != 0)
                        {
                            img2 = data.ImageAddress;
                            GetImage.Add(img2);
                        }
                          

                        if (id3 == data.ID && id3 != 0)
                        {
                            img3 = data.ImageAddress;
                            GetImage.Add(img3);
                        }
                           
                        if (id4 == data.ID && id4 != 0)
                        {
                            img4 = data.ImageAddress;
                            GetImage.Add(img4);
                        }
                            
                    }
                    // The list passed here is the same instance that OnAppearing later clears when
                    // this page shows again.
                    await Navigation.PushAsync(new EventsDetailPage(selectedEvent, GetImage));
                } 
            };
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            GetImage.Clear();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
