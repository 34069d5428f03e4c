// Stand-in for the Xamarin.Forms platform (the renderer; no Xamarin.Forms platform is served
// here): platform services, a main thread, alerts, and a plain console screen that prints the
// visible page and reads typed commands.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Terminal
{
    public static class Forms
    {
        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            MessagingCenter.Subscribe<Page, AlertArguments>(Device.PlatformServices, Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"[ALERTA] {alert.Title}: {alert.Message} [{alert.Cancel}]");
                // In this stub every alert is printed and answered as cancelled at once, unlike
                // the Android platform, which shows a dialog and waits for the user's choice.
                alert.SetResult(false);
            });
            new Thread(MainThread.Loop) { IsBackground = true }.Start();
        }

        public static void LoadApplication(Application application) => MainThread.Send(() =>
        {
            var shell = (Shell)application.MainPage;
            // As a Shell renderer does, create the page of the content in view.
            void ShowContent() => ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
            shell.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Shell.CurrentItem))
                    ShowContent();
            };
            ShowContent();
            application.SendStart();
        });
    }

    // The one thread that runs the pages' code, as a platform's UI thread does; it prints the
    // screen each time it falls idle after a change.
    class MainThread : SynchronizationContext
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly MainThread context = new MainThread();
        static Thread thread;

        public static bool IsCurrent => Thread.CurrentThread == thread;

        public static void Loop()
        {
            thread = Thread.CurrentThread;
            SetSynchronizationContext(context);
            foreach (var action in queue.GetConsumingEnumerable())
            {
                try { action(); }
                catch (Exception e) { Console.WriteLine(e); }
                if (queue.Count == 0)
                    Screen.Show();
            }
        }

        public static void Post(Action action) => queue.Add(action);

        public static void Send(Action action)
        {
            if (IsCurrent)
            {
                action();
                return;
            }
            using (var done = new ManualResetEventSlim())
            {
                Exception error = null;
                Post(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
                done.Wait();
                if (error != null)
                    throw error;
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Send(() => d(state));
    }

    class PlatformServices : IPlatformServices
    {
        static readonly List<Timer> timers = new List<Timer>();

        public bool IsInvokeRequired => !MainThread.IsCurrent;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Always light here, unlike the Android platform, which follows the device's theme
        /// setting.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainThread.Post(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => MainThread.Post(() =>
            {
                if (callback())
                    return;
                lock (timers)
                    timers.Remove(timer);
                timer.Dispose();
            }), null, interval, interval);
            lock (timers)
                timers.Add(timer);
        }

        public Ticker CreateTicker() => new FrameTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small or NamedSize.Caption => 12,
            NamedSize.Medium or NamedSize.Subtitle => 16,
            NamedSize.Large or NamedSize.Header => 20,
            NamedSize.Title => 24,
            _ => 14,
        };

        /// <summary>
        /// Gives an empty size for every view, unlike a real platform, which measures the native
        /// control.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest();

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// This member and the next three throw NotSupportedException here, unlike the Android
        /// platform, which hashes input, opens streams and provides isolated storage.
        /// </summary>
        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => Console.WriteLine("[ABRIR] " + uri);

        public void QuitApplication() => Environment.Exit(0);
    }

    class FrameTicker : Ticker
    {
        Timer timer;

        protected override void EnableTimer() => timer = new Timer(_ => MainThread.Post(() => SendSignals(16)), null, 0, 16);

        protected override void DisableTimer() => timer?.Dispose();
    }

    class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
