/*
 * Shows the speaker list from SpeakerViewModel.Lists and pushes a DetailPage for whichever row is
 * tapped.
 */
using System;

using Xamarin.Forms;
using IxvaVia.Models;
using IxvaVia.ViewModels;

namespace IxvaVia.Views
{
    public partial class SpeakersPage : ContentPage
    {
        public SpeakersPage()
        {
            InitializeComponent();
            // Reuses the object from MainPage instead of creating one, so this page shares its
            // state.
            BindingContext = MainPage.sp;
            ListViewSpeakers.ItemsSource = SpeakerViewModel.Lists;
            // Subscribed once; clears the selection so the row does not stay highlighted after
            // returning.
            ListViewSpeakers.ItemSelected += (s, ea) =>
            {
                if (ListViewSpeakers.SelectedItem != null)
                {
                    ListViewSpeakers.SelectedItem = null;
                }
            } ;
            ListViewSpeakers.ItemTapped += async (sender, e) =>
            {
                // The cast assumes every tapped row is a Data; any other item type throws here.
                var data = (Data)e.Item;
                await Navigation.PushAsync(new DetailPage(data));
            } ;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }
    }
}
