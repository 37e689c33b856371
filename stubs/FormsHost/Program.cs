// The start command of the stand-in platform: starts the app, taps each menu entry named on the
// command line in turn and prints the page shown; with no names it prints the start page.
//   dotnet run --project stubs/FormsHost -- [menu entry titles]
using System;
using Xamarin.Forms;

namespace FormsHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var app = StandInPlatform.Start();
            if (args.Length == 0)
                Print(((NavigationPage)((FlyoutPage)app.MainPage).Detail).CurrentPage);
            foreach (var title in args)
            {
                try
                {
                    Print(StandInPlatform.TapMenu(app, title));
                }
                catch (ArgumentException e)
                {
                    Console.Error.WriteLine(e.Message);
                    return 1;
                }
            }
            return 0;
        }

        static void Print(Page page)
        {
            foreach (var line in PageText.Lines(page))
                Console.WriteLine(line);
            Console.WriteLine();
        }
    }
}
