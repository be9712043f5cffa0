// Stand-in for Xamarin.Forms.Forms of Xamarin.Forms.Platform.iOS: Init puts this machine's platform
// services (runtime "iOS", a main loop on its own thread, timers) into Xamarin.Forms.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        static bool initialized;

        public static void Init()
        {
            if (initialized)
            {
                return;
            }
            initialized = true;
            MainLoop.Start();
            MainLoop.AfterAction = Screen.Sync;
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Screen), Page.AlertSignalName, (page, alert) => Screen.Alert = alert);
            Device.PlatformServices = new PlatformServices();
            // The idiom is always Phone here, while on iOS Xamarin.Forms takes it from the device,
            // so an iPad gives Tablet.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
        }
    }

    /// <summary>
    /// The main thread: runs posted actions one at a time, with a synchronization context so that
    /// awaits in handlers come back to it, and tells the screen after each one.
    /// </summary>
    static class MainLoop
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static Thread thread;
        static long lastActivity;
        static int running;

        /// <summary>
        /// Runs after each action on the main thread; the text screen brings its page up to date here.
        /// </summary>
        internal static Action AfterAction;

        public static bool IsMainThread => Thread.CurrentThread == thread;

        internal static void Start()
        {
            if (thread != null)
            {
                return;
            }
            thread = new Thread(Run) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public static void Post(Action action)
        {
            Interlocked.Exchange(ref lastActivity, Environment.TickCount64);
            queue.Add(action);
        }

        /// <summary>
        /// Waits until nothing has run on the main thread for the given quiet time.
        /// </summary>
        public static void WaitIdle(int quietMilliseconds = 300)
        {
            while (queue.Count > 0 || Volatile.Read(ref running) > 0
                || Environment.TickCount64 - Interlocked.Read(ref lastActivity) < quietMilliseconds)
            {
                Thread.Sleep(20);
            }
        }

        static void Run()
        {
            SynchronizationContext.SetSynchronizationContext(new LoopContext());
            foreach (var action in queue.GetConsumingEnumerable())
            {
                Interlocked.Increment(ref running);
                try
                {
                    action();
                    AfterAction?.Invoke();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("unhandled: " + e);
                }
                finally
                {
                    Interlocked.Exchange(ref lastActivity, Environment.TickCount64);
                    Interlocked.Decrement(ref running);
                }
            }
        }

        class LoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread)
                {
                    d(state);
                    return;
                }
                var done = new ManualResetEventSlim();
                MainLoop.Post(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => !MainLoop.IsMainThread;

        public string RuntimePlatform => Device.iOS;

        /// <summary>
        /// Always Light in this stub, unlike iOS, where the theme follows the system appearance.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainLoop.Post(action);

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => MainLoop.Post(() =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }), null, interval, interval);
        }

        public Ticker CreateTicker() => new LoopTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            var hash = MD5.HashData(Encoding.UTF8.GetBytes(input));
            return Convert.ToHexString(hash).ToLowerInvariant();
        }

        /// <summary>
        /// Every name gives Color.Default here, unlike iOS, which answers system colors for the
        /// names it knows.
        /// </summary>
        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Every named size is 14 here, whereas iOS maps each NamedSize to its own font size.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;

        /// <summary>
        /// Every view measures 0 by 0 in this stub, unlike iOS, which measures the native control.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(0, 0));

        public async Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            using (var client = new HttpClient())
            {
                var bytes = await client.GetByteArrayAsync(uri, cancellationToken);
                return new MemoryStream(bytes);
            }
        }

        /// <summary>
        /// Throws here, where iOS returns the app's isolated storage.
        /// </summary>
        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// Only prints the address, unlike iOS, which opens it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine("open " + uri);

        public void QuitApplication() => Environment.Exit(0);
    }

    class LoopTicker : Ticker
    {
        Timer timer;

        protected override void EnableTimer()
        {
            timer = new Timer(_ => MainLoop.Post(() => SendSignals()), null, 16, 16);
        }

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
