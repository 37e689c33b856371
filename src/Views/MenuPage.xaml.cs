/*
 * Shows a fixed menu of app sections in ListViewMenu and hands each picked entry's Id, cast to
 * int, to MainPage.NavigateFromMenu. After each pick the selection is cleared, so the same entry
 * can be chosen again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using IxvaVia.Models;
using Xamarin.Forms;

namespace IxvaVia.Views
{
    [DesignTimeVisible(true)]
    public partial class MenuPage : ContentPage
    {
        /// <summary>
        /// Read on every use; the `as` cast gives null if the current main page is not a MainPage.
        /// </summary>
        MainPage RootPage => Application.Current.MainPage as MainPage;
        List<DetailMenuItem> menuItems;
        public MenuPage()
        {
            InitializeComponent();

            menuItems = new List<DetailMenuItem>
            {
                new DetailMenuItem { Id = DetailItemType.Events, Title="Events" , ImageDetail = "brivenor50icon_events.png"},
                new DetailMenuItem { Id = DetailItemType.Speakers, Title="Speakers" , ImageDetail = "brivenor50icon_speakers.png"},
                new DetailMenuItem { Id = DetailItemType.Maps, Title="Maps" , ImageDetail = "brivenor50icon_maps.png"},
                new DetailMenuItem { Id = DetailItemType.Comments, Title="Comments" , ImageDetail = "brivenor50icon_auction.png"},
                new DetailMenuItem { Id = DetailItemType.Entertainers, Title="Entertainment Art" , ImageDetail = "brivenor50icon_entertainers.png"},
                new DetailMenuItem { Id = DetailItemType.Sponsors, Title="Sponsors" , ImageDetail = "tab_sponsors.png"},
                new DetailMenuItem { Id = DetailItemType.Committee, Title="Committee" , ImageDetail = "brivenor50icon_committee.png"},
                new DetailMenuItem { Id = DetailItemType.AboutThisApp, Title="About This App" , ImageDetail = "menu_info.png"},
            };

            ListViewMenu.ItemsSource = menuItems;
            // Set before the ItemSelected handler is attached, so this first highlight does not
            // trigger navigation.
            ListViewMenu.SelectedItem = menuItems[0];
            ListViewMenu.ItemSelected += async (sender, e) =>
            {
                // Clearing the selection just below raises ItemSelected again with a null item,
                // and this return keeps that second event from navigating.
                if (e.SelectedItem == null)
                    return;

                var id =(int) ((DetailMenuItem)e.SelectedItem).Id;
                ((ListView)sender).SelectedItem = null;
                await RootPage.NavigateFromMenu(id);
            };
        }
    }
}
