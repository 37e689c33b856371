/*
 * Shows one schedule entry: up to four images placed in an AbsoluteLayout according to how many
 * are supplied, plus the presenter names, title and presentation text taken from the Schedule. The
 * constructor does all of the layout and text binding once. The lifecycle overrides call Parallax
 * on MainScroll and attach the scroll handler only while the page is visible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using IxvaVia.Converters;
using IxvaVia.Models;
using IxvaVia.ViewModels;
using Xamarin.Forms;
using IxvaVia.Services;


using Xamarin.Forms.Xaml;
namespace IxvaVia.Views
{
    [DesignTimeVisible(true)]
    [XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class EventsDetailPage : ContentPage
	{
        private string aTitle;

        public EventsDetailPage(Schedule schedule, List<string> images) 
        {
            InitializeComponent();

            // With an empty list, the image bounds and sources stay as the XAML defines them; a
            // null list throws here.
            if(images.Count != 0)
            {
                // Fewer images get larger bounds: one gets 250, two get 110, three get 100, and
                // four or more get 64.
                switch (images.Count)
                {
                    case 1:
                        AbsoluteLayout.SetLayoutBounds(Ifirst, new Rectangle(.5, .5, 250, 250));
                        break;
                
                    case 2:
                        AbsoluteLayout.SetLayoutBounds(Ifirst, new Rectangle(.13, .5, 110, 110));
                        AbsoluteLayout.SetLayoutBounds(Isecond, new Rectangle(.84, .5, 110, 110));
                        break;

                    case 3:
                        AbsoluteLayout.SetLayoutBounds(Ifirst, new Rectangle(.5, .1, 100, 100));
                        AbsoluteLayout.SetLayoutBounds(Isecond, new Rectangle(.8, .7, 100, 100));
                        AbsoluteLayout.SetLayoutBounds(Ithird, new Rectangle(.2, .7, 100, 100));
                        break;

                    // Four or more images all land here, and only the four image views are
                    // positioned.
                    default:
                        AbsoluteLayout.SetLayoutBounds(Ifirst, new Rectangle(.5, .15, 64, 64));
                        AbsoluteLayout.SetLayoutBounds(Isecond, new Rectangle(.78, .4, 64, 64));
                        AbsoluteLayout.SetLayoutBounds(Ithird, new Rectangle(.22, .4, 64, 64));
                        AbsoluteLayout.SetLayoutBounds(Ifour, new Rectangle(.5, .65, 64, 64));
                        break;
                }

                // Indexes above 3 match no case, so with six images only the first four are shown
                // and the rest are dropped.
                for(int i = 0; i < images.Count; i++)
                {
                    switch(i)
                    {
                        case 0: Ifirst.Source = images[i]; break;
                        case 1: Isecond.Source = images[i]; break;
                        case 2: Ithird.Source = images[i]; break;
                        case 3: Ifour.Source = images[i]; break;
                    }
                }
            }

            
            // The presenter and title strings are copied as they are, with no formatting or null
            // check.
            first.Text = schedule.FirstPresenter;
            second.Text = schedule.SecondPresenter;
            third.Text = schedule.ThirdPresenter;
            fourth.Text = schedule.FourthPresenter;
            title.Text = schedule.PreTitle;
            present.Text = schedule.Presentation;
        }

        
        /// <summary>
        /// Any scroll sets the page title, and nothing in this class changes it back.
        /// </summary>
        void MainScroll_Scrolled(object sender, Xamarin.Forms.ScrolledEventArgs e)
        {
            Title = "Presentation";
        }

        void Handle_Tapped(object sender, System.EventArgs e)
        {
        }



        /// <summary>
        /// Parallax is called again after every size allocation, not only when the page appears.
        /// </summary>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            MainScroll.Parallax();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Subscribed on every appearance and removed when the page disappears.
            MainScroll.Scrolled += MainScroll_Scrolled;
            MainScroll.Parallax();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            MainScroll.Scrolled -= MainScroll_Scrolled;
        }
    }
}
