// Stand-in for a phone's Xamarin.Forms platform. No phone platform runs on this machine, so this
// does what Forms.Init and a head project do: it sets the platform services, registers the app's
// platform services, starts App and, as a platform does when the screen changes, sends the pages
// that leave and show their Disappearing and Appearing. It draws nothing; alerts and opened
// addresses are printed. What the app's loads post back to the main thread runs while Start
// waits for them.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using IxvaVia;
using IxvaVia.Interfaces;
using IxvaVia.Models;
using IxvaVia.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    public static class StandInPlatform
    {
        public static readonly List<string> Alerts = new List<string>();
        public static readonly List<Uri> OpenedUris = new List<Uri>();
        static readonly HashSet<NavigationPage> hooked = new HashSet<NavigationPage>();
        static readonly object alertSubscriber = new object();

        /// <summary>
        /// Starts the app as a head project does and waits for the schedule and speakers to load.
        /// </summary>
        public static App Start()
        {
            Device.PlatformServices = new PlatformServices();
            Device.Info = new StandInDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            DependencyService.Register<IBaseUrl, BaseUrl>();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(alertSubscriber, Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(alertSubscriber, Page.AlertSignalName, (page, alert) =>
            {
                Alerts.Add(alert.Title);
                Console.WriteLine($"ALERT {alert.Title}: {alert.Message}");
                alert.SetResult(false);
            });

            var mainThread = new MainThread();
            var caller = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(mainThread);
            var app = new App();
            Application.Current = app;
            app.SendStart();
            var main = (FlyoutPage)app.MainPage;
            main.PropertyChanging += (s, e) => { if (e.PropertyName == nameof(FlyoutPage.Detail)) Hide(main.Detail); };
            main.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(FlyoutPage.Detail)) Show(main.Detail); };
            Show(main);

            var deadline = DateTime.Now.AddSeconds(30);
            while ((MainPage.ev.IsBusy || MainPage.sp.IsBusy) && DateTime.Now < deadline)
                mainThread.RunNext();
            SynchronizationContext.SetSynchronizationContext(caller);
            return app;
        }

        /// <summary>
        /// Taps a side-menu entry by its title, as a finger selects it in MenuPage's list, and
        /// returns the page then shown.
        /// </summary>
        public static Page TapMenu(App app, string title)
        {
            var main = (FlyoutPage)app.MainPage;
            var menu = main.Flyout.FindByName<ListView>("ListViewMenu");
            var entry = menu.ItemsSource.OfType<DetailMenuItem>().FirstOrDefault(item => item.Title == title)
                ?? throw new ArgumentException($"no menu entry \"{title}\"");
            menu.SelectedItem = entry;
            return ((NavigationPage)main.Detail).CurrentPage;
        }

        static void Show(Page page)
        {
            page.IsPlatformEnabled = true;
            page.SendAppearing();
            if (page is FlyoutPage flyout)
            {
                Show(flyout.Flyout);
                Show(flyout.Detail);
            }
            else if (page is NavigationPage nav)
            {
                if (hooked.Add(nav))
                {
                    nav.Pushed += (s, e) => { Hide(nav.Navigation.NavigationStack.Reverse().Skip(1).First()); Show(e.Page); };
                    nav.Popped += (s, e) => { Hide(e.Page); Show(nav.CurrentPage); };
                }
                Show(nav.CurrentPage);
            }
            else if (page is CarouselPage carousel)
            {
                foreach (var child in carousel.Children)
                    child.IsPlatformEnabled = true;
                if (carousel.CurrentPage != null)
                    Show(carousel.CurrentPage);
            }
        }

        static void Hide(Page page)
        {
            page.SendDisappearing();
            if (page is NavigationPage nav)
                Hide(nav.CurrentPage);
        }

        class PlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => action();

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => { if (!callback()) timer.Dispose(); }, null, interval, interval);
            }

            public void OpenUriAction(Uri uri)
            {
                OpenedUris.Add(uri);
                Console.WriteLine($"OPEN {uri}");
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 12;
                    case NamedSize.Medium: return 16;
                    case NamedSize.Large: return 20;
                    default: return 14;
                }
            }

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();
            public Color GetNamedColor(string name) => Color.Default;
            public Ticker CreateTicker() => throw new NotSupportedException();
            public string GetHash(string input) => throw new NotSupportedException();
            public string GetMD5Hash(string input) => throw new NotSupportedException();
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();
            public void QuitApplication() => throw new NotSupportedException();
        }

        /// <summary>
        /// The phone's main thread: what the app's awaits post here runs after the code that
        /// started them, as a phone's UI thread runs it.
        /// </summary>
        class MainThread : SynchronizationContext
        {
            readonly BlockingCollection<Action> posted = new BlockingCollection<Action>();

            public override void Post(SendOrPostCallback callback, object state) => posted.Add(() => callback(state));

            public void RunNext()
            {
                if (posted.TryTake(out var action, 10))
                    action();
            }
        }

        class StandInDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        class SystemResources : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>
        /// The app's bundled files lie in this program's own folder.
        /// </summary>
        public class BaseUrl : IBaseUrl
        {
            public string Get() => new Uri(AppContext.BaseDirectory).AbsoluteUri;
        }
    }
}
