// Stand-in for the Xamarin.Forms platform renderer (the part an iOS or Android app supplies):
// sets Device.PlatformServices and Device.Info so pages, bindings, navigation and animations run
// in a console process. LoadApplication shows an application as a platform does. Main-thread calls
// run inline, animations end at once, and page alerts are written to standard output and answered
// (y/n) from standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Stubs.FormsPlatform
{
    public static class ConsolePlatform
    {
        /// <summary>
        /// Starts the stand-in; runtimePlatform is what Device.RuntimePlatform reports (Device.Android, Device.iOS, ...).
        /// </summary>
        public static void Init(string runtimePlatform = Device.Android)
        {
            Device.PlatformServices = new PlatformServices(runtimePlatform);
            Device.Info = new ConsoleDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            MessagingCenter.Unsubscribe<Page, AlertArguments>(typeof(ConsolePlatform), Page.AlertSignalName);
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(ConsolePlatform), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"[alert] {alert.Title}: {alert.Message}");
                if (alert.Accept == null)
                {
                    alert.SetResult(false);
                    return;
                }
                Console.WriteLine($"[alert] {alert.Accept} (y) / {alert.Cancel} (n)?");
                alert.SetResult(string.Equals(Console.In.ReadLine()?.Trim(), "y", StringComparison.OrdinalIgnoreCase));
            });
        }

        static readonly PropertyInfo isPlatformEnabled =
            typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

        /// <summary>
        /// Shows the application, as a platform's LoadApplication does: every page and view in it, and
        /// every one added later, is marked as rendered, so that what waits for the renderer (alerts) runs.
        /// </summary>
        public static void LoadApplication(Application application)
        {
            application.DescendantAdded += (s, e) => Render(e.Element);
            application.ModalPushing += (s, e) => Render(e.Modal);
            Render(application.MainPage);
        }

        static void Render(Element element)
        {
            if (element is VisualElement visual)
                isPlatformEnabled.SetValue(visual, true);
            foreach (var child in ((IElementController)element)?.LogicalChildren ?? Enumerable.Empty<Element>())
                Render(child);
        }

        class PlatformServices : IPlatformServices
        {
            public PlatformServices(string runtimePlatform) => RuntimePlatform = runtimePlatform;

            public string RuntimePlatform { get; }
            public bool IsInvokeRequired => false;
            public OSAppTheme RequestedTheme => OSAppTheme.Light;
            public void BeginInvokeOnMainThread(Action action) => action();
            public Ticker CreateTicker() => new InstantTicker();
            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
            public string GetHash(string input) => GetMD5Hash(input);
            public string GetMD5Hash(string input) =>
                string.Concat(MD5.HashData(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            public Color GetNamedColor(string name) => Color.Default;

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small:
                    case NamedSize.Caption: return 12;
                    case NamedSize.Medium:
                    case NamedSize.Body: return 16;
                    case NamedSize.Large: return 20;
                    case NamedSize.Subtitle: return 18;
                    case NamedSize.Header: return 22;
                    case NamedSize.Title: return 24;
                    default: return 14;
                }
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
                new SizeRequest(new Size(0, 0));
            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
                throw new NotSupportedException("No network in the console platform.");
            public IIsolatedStorageFile GetUserStoreForApplication() =>
                throw new NotSupportedException("No isolated storage in the console platform.");
            public void OpenUriAction(Uri uri) => Console.WriteLine($"[open] {uri}");
            public void QuitApplication() { }

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => { if (!callback()) timer.Dispose(); }, null, interval, interval);
            }
        }

        /// <summary>
        /// No screen refresh here: every animation jumps to its end as soon as it starts.
        /// </summary>
        class InstantTicker : Ticker
        {
            protected override void EnableTimer() => SendFinish();
            protected override void DisableTimer() { }
        }

        class ConsoleDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1080, 1920);
            public override Size ScaledScreenSize => new Size(360, 640);
            public override double ScalingFactor => 3;
        }

        class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
