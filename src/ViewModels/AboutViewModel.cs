/*
 * Supplies the About screen's title and a command that opens a fixed web page in the device's
 * browser.
 */
#region

using System;
using System.Windows.Input;

using MvvmHelpers;
using Xamarin.Forms;

#endregion

namespace IxvaVia.ViewModels
{
	public class AboutViewModel : BaseViewModel
	{
		public AboutViewModel()
		{
			Title = "About";
			OpenWebCommand = new Command(() => Device.OpenUri(new Uri("https://xamarin.com/platform")));
		}

		public ICommand OpenWebCommand { get; }
	}
}
