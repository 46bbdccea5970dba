// Stand-in for the phone's platform: the Xamarin.Forms platform services, system resources,
// alerts and navigation that Android or iOS would give FentaFen.App, with a text screen.
// A line typed by the user is a tap or a key stroke (see Do). The tests use this class too.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using ZXing.Net.Mobile.Forms;

[assembly: Dependency(typeof(Phone.SystemResources))]

namespace Phone
{
    public class Handset
    {
        readonly TextWriter screen;
        readonly UiContext ui = new UiContext();
        readonly HashSet<Page> shown = new HashSet<Page>();
        AlertArguments pendingAlert;

        public Handset(TextWriter screen)
        {
            this.screen = screen;
            Device.PlatformServices = new PlatformServices();
            SynchronizationContext.SetSynchronizationContext(ui);
            // Only the alerts of this handset's app, the current one.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) =>
            {
                if (Application.Current == App)
                {
                    ShowAlert(alert);
                }
            });
            App = new FentaFen.App();
            var navigation = (NavigationPage)App.MainPage;
            navigation.IsPlatformEnabled = true;
            navigation.Pushed += (s, e) => Show();
            navigation.Popped += (s, e) => Show();
            Show();
            WaitIdle();
        }

        public FentaFen.App App { get; }

        public Page Top => App.MainPage.Navigation.NavigationStack.Last();

        /// <summary>Every alert shown so far, oldest first.</summary>
        public List<AlertArguments> Alerts { get; } = new List<AlertArguments>();

        /// <summary>
        /// One line from the user: the answer to a two-button alert (its accept text accepts), the
        /// code the camera read while the scanner is on top, or NAME [TEXT]: sets an Entry's text,
        /// selects a Picker's item, taps a Button or an image, flips a Switch.
        /// </summary>
        public void Do(string line)
        {
            SynchronizationContext.SetSynchronizationContext(ui);
            WaitIdle();
            var alert = Interlocked.Exchange(ref pendingAlert, null);
            if (alert != null)
            {
                alert.SetResult(line == alert.Accept);
            }
            else if (Top is ZXingScannerPage scanner)
            {
                scanner.ReportScan(line);
            }
            else
            {
                var name = line.Split(' ')[0];
                var text = line.Substring(name.Length).Trim();
                var view = Find(name);
                switch (view)
                {
                    case Entry entry: entry.Text = text; break;
                    case Picker picker when picker.Items.Contains(text): picker.SelectedIndex = picker.Items.IndexOf(text); break;
                    case Button button: ((IButtonController)button).SendClicked(); break;
                    case Switch toggle: toggle.IsToggled = !toggle.IsToggled; break;
                    case View tapped when tapped.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap:
                        tap.SendTapped(tapped);
                        break;
                    default: screen.WriteLine($"?? nothing to do with '{line}'"); break;
                }
            }
            WaitIdle();
        }

        /// <summary>The view on the top page that a user calls by this name.</summary>
        public View Find(string name) => Views(Top).FirstOrDefault(v => NamesOf(v).Contains(name));

        /// <summary>Waits until the app's async work is done or waits for an answer to an alert.</summary>
        void WaitIdle()
        {
            if (!SpinWait.SpinUntil(() => ui.Operations == 0 || pendingAlert != null, TimeSpan.FromSeconds(30)))
            {
                throw new TimeoutException("the app is still busy");
            }
        }

        void ShowAlert(AlertArguments alert)
        {
            Alerts.Add(alert);
            screen.WriteLine($"[{alert.Title}] {alert.Message}  ({string.Join(" / ", new[] { alert.Accept, alert.Cancel }.Where(b => b != null))})");
            if (alert.Accept == null)
            {
                alert.SetResult(false);
            }
            else
            {
                pendingAlert = alert;
            }
        }

        void Show()
        {
            var page = Top;
            page.IsPlatformEnabled = true;
            screen.WriteLine($"== {(string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title)} ==");
            var firstTime = shown.Add(page);
            foreach (var view in Views(page))
            {
                screen.WriteLine("  " + Describe(view));
                if (!firstTime)
                {
                    continue;
                }
                view.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == "Text" && (view is Label || view is Entry))
                    {
                        screen.WriteLine("  " + Describe(view));
                    }
                };
                if (view is Picker picker)
                {
                    ((System.Collections.Specialized.INotifyCollectionChanged)picker.Items).CollectionChanged += (s, e) => screen.WriteLine("  " + Describe(picker));
                }
            }
        }

        static IEnumerable<View> Views(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is Entry || child is Picker || child is Button || child is Switch || child is Label || child is Image)
                {
                    yield return (View)child;
                }
                foreach (var view in Views(child))
                {
                    yield return view;
                }
            }
        }

        static string[] NamesOf(View view) => new[] { view.StyleId, view.AutomationId, (view as Button)?.Text, ((view as Image)?.Source as FileImageSource)?.File }
            .Where(n => !string.IsNullOrEmpty(n)).ToArray();

        static string Describe(View view)
        {
            var name = NamesOf(view).FirstOrDefault() ?? "";
            switch (view)
            {
                case Entry entry: return $"Entry {name}: \"{entry.Text}\" ({entry.Placeholder})";
                case Picker picker: return $"Picker {name} ({picker.Title}): {string.Join(" | ", picker.Items)}; selected: {picker.SelectedItem}";
                case Switch toggle: return $"Switch {name}: {(toggle.IsToggled ? "on" : "off")}";
                case Button button: return $"Button {name} \"{button.Text}\"";
                case Label label: return $"Label {name}: \"{label.Text}\" {ColorName(label.TextColor)}";
                default: return $"Image {name}";
            }
        }

        static string ColorName(Color color) => typeof(Color).GetFields(BindingFlags.Public | BindingFlags.Static)
            .FirstOrDefault(f => f.FieldType == typeof(Color) && (Color)f.GetValue(null) == color)?.Name ?? (color.IsDefault ? "" : color.ToHex());
    }

    /// <summary>
    /// The app's main thread: continuations run on the thread pool with this context, and it
    /// counts the app's async void work still running, so the phone knows when the app is idle.
    /// </summary>
    class UiContext : SynchronizationContext
    {
        int operations;

        public int Operations => Volatile.Read(ref operations);

        public override void Post(SendOrPostCallback callback, object state) => ThreadPool.QueueUserWorkItem(_ =>
        {
            SetSynchronizationContext(this);
            callback(state);
        });

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted() => Interlocked.Decrement(ref operations);
    }

    class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public string RuntimePlatform => "Console";

        /// <summary>
        /// Runs the action at once on the calling thread, whereas the real platforms queue it to
        /// the UI thread.
        /// </summary>
        public void BeginInvokeOnMainThread(Action action) => action();

        public Ticker CreateTicker() => new ConsoleTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => input.GetHashCode().ToString("x");

        /// <summary>
        /// Not an MD5 digest as on the real platforms: it is String.GetHashCode in hex, which in
        /// .NET Core changes from one run to the next.
        /// </summary>
        public string GetMD5Hash(string input) => GetHash(input);

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => new[] { 14, 10, 12, 17, 22, 17, 14, 28, 20, 12 }[(int)size];

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Every view measures zero by zero here, while the real platforms measure the native view.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));

        /// <summary>
        /// Remote image streams never load here; the real platforms download the URI.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        /// <summary>
        /// Does nothing here, where the real platforms open the URI in the device's default app.
        /// </summary>
        public void OpenUriAction(Uri uri)
        {
        }

        public void QuitApplication() => Environment.Exit(0);

        /// <summary>
        /// The callback runs on a thread-pool thread, not on the main thread as with
        /// Device.StartTimer on a phone, and it can overlap itself if it runs longer than the
        /// interval.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }, null, interval, interval);
        }
    }

    class ConsoleTicker : Ticker
    {
        /// <summary>
        /// Never starts, so ticker-driven animations get no frames, unlike on a device.
        /// </summary>
        protected override void EnableTimer()
        {
        }

        protected override void DisableTimer()
        {
        }
    }

    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
