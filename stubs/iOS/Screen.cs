// Stand-in for the display and touch of the device: after each step on the main thread it sends
// Appearing and Disappearing as a renderer would, prints the page shown and reads commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    /// <summary>
    /// Drives the app from text lines. Run waits for the main loop to go idle and prints the
    /// visible page. Then, for each non-blank line until "quit" or the end of input, it posts
    /// Execute to the main loop, waits for idle and prints again. Visible picks the top modal page;
    /// otherwise it takes the shell section's top pushed page or its content, or a navigation
    /// page's current page. Sync compares that page with the last one shown and sends Disappearing
    /// to the old page before Appearing to the new. Alert holds one pending alert; "answer" clears
    /// it and resolves it true only when the reply matches Accept, ignoring case. "web" sends
    /// Navigating first, and changes Source and sends Navigated only if no handler cancelled.
    /// </summary>
    static class Screen
    {
        static Page shown;

        static readonly System.Reflection.PropertyInfo IsPlatformEnabled = typeof(VisualElement).GetProperty(
            "IsPlatformEnabled", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);

        internal static AlertArguments Alert;

        const string Help = "commands: tap <button text>, type <entry name> <text>, item <n>, back, answer <button>, web <address>, quit";

        /// <summary>
        /// Reads commands until quit or the end of the input, printing the page after each one.
        /// </summary>
        public static void Run(TextReader input)
        {
            MainLoop.WaitIdle();
            Show();
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                if (line == "quit")
                {
                    break;
                }
                MainLoop.Post(() => Console.WriteLine(Execute(line)));
                MainLoop.WaitIdle();
                Show();
            }
        }

        static void Show()
        {
            var done = new System.Threading.ManualResetEventSlim();
            MainLoop.Post(() => { Console.Write(Describe()); done.Set(); });
            done.Wait();
        }

        /// <summary>
        /// The page in front: the top modal page, else the shell's page on show.
        /// </summary>
        static Page Visible()
        {
            var main = Application.Current?.MainPage;
            if (main == null)
            {
                return null;
            }
            var modal = main.Navigation.ModalStack;
            var page = modal.Count > 0 ? modal[modal.Count - 1] : main;
            if (page is Shell shell)
            {
                var section = shell.CurrentItem?.CurrentItem;
                if (section == null)
                {
                    return null;
                }
                if (section.Stack.Count > 1)
                {
                    return section.Stack[section.Stack.Count - 1];
                }
                return ((IShellContentController)section.CurrentItem).GetOrCreateContent();
            }
            return page is NavigationPage navigation ? navigation.CurrentPage : page;
        }

        internal static void Sync()
        {
            var page = Visible();
            if (page == shown)
            {
                return;
            }
            var old = shown;
            shown = page;
            old?.SendDisappearing();
            if (page != null)
            {
                // As a renderer does: the page is on the display, so its alerts can show.
                IsPlatformEnabled.SetValue(page, true);
                page.SendAppearing();
            }
        }

        static IEnumerable<Element> Elements(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                if (child is VisualElement visual && !visual.IsVisible)
                {
                    continue;
                }
                yield return child;
                foreach (var inner in Elements(child))
                {
                    yield return inner;
                }
            }
        }

        static string Describe()
        {
            var text = new System.Text.StringBuilder("\n");
            if (Application.Current?.MainPage is Shell shell)
            {
                text.AppendLine(string.Join(" | ", shell.Items.Select((item, i) =>
                    i + " " + item.Title + (item == shell.CurrentItem ? "*" : "") + (item.IsEnabled ? "" : " (off)"))));
            }
            var page = Visible();
            if (page == null)
            {
                return text.ToString();
            }
            text.AppendLine("== " + (string.IsNullOrEmpty(page.Title) ? page.GetType().Name : page.Title) + " ==");
            var skip = new HashSet<Element>();
            foreach (var element in Elements(page))
            {
                if (element.Parent != null && skip.Contains(element.Parent))
                {
                    skip.Add(element);
                    continue;
                }
                switch (element)
                {
                    case StackLayout row when row.Orientation == StackOrientation.Horizontal:
                        // A row prints on one line, its cells apart.
                        text.AppendLine(string.Join(" | ", row.Children.Select(cell =>
                            string.Join(" ", new[] { cell }.Concat(Elements(cell)).OfType<Label>().Select(label => label.Text)))));
                        skip.Add(row);
                        break;
                    case Label label when !string.IsNullOrEmpty(label.Text):
                        text.AppendLine(label.Text);
                        break;
                    case Entry entry:
                        text.AppendLine("entry " + entry.StyleId + ": " + entry.Text);
                        break;
                    case Button button:
                        text.AppendLine("[" + button.Text + "]" + (button.IsEnabled ? "" : " (off)"));
                        break;
                    case WebView web:
                        text.AppendLine("web: " + (web.Source as UrlWebViewSource)?.Url);
                        break;
                }
            }
            if (Alert != null)
            {
                text.AppendLine("! " + Alert.Title + ": " + Alert.Message + "  [" + string.Join("] [", new[] { Alert.Accept, Alert.Cancel }.Where(b => b != null)) + "]");
            }
            return text.ToString();
        }

        static T Find<T>(Func<T, bool> match) where T : Element
        {
            var page = Visible();
            return page == null ? null : Elements(page).OfType<T>().FirstOrDefault(match);
        }

        static string Execute(string line)
        {
            var parts = line.Split(new[] { ' ' }, 2);
            var rest = parts.Length > 1 ? parts[1].Trim() : "";
            var main = Application.Current?.MainPage;
            switch (parts[0])
            {
                case "tap":
                    var button = Find<Button>(b => string.Equals(b.Text, rest, StringComparison.OrdinalIgnoreCase) && b.IsEnabled);
                    if (button == null)
                    {
                        return "no button " + rest;
                    }
                    ((IButtonController)button).SendClicked();
                    return "> tap " + rest;
                case "type":
                    var words = rest.Split(new[] { ' ' }, 2);
                    var entry = Find<Entry>(e => e.StyleId == words[0]);
                    if (entry == null)
                    {
                        return "no entry " + words[0];
                    }
                    entry.Text = words.Length > 1 ? words[1] : "";
                    return "> type " + words[0];
                case "item":
                    if (!(main is Shell shell) || !int.TryParse(rest, out var index) || index < 0 || index >= shell.Items.Count)
                    {
                        return "no item " + rest;
                    }
                    if (!shell.Items[index].IsEnabled)
                    {
                        return "item " + index + " is off";
                    }
                    shell.CurrentItem = shell.Items[index];
                    return "> item " + index;
                case "back":
                    if (main.Navigation.ModalStack.Count > 0)
                    {
                        main.Navigation.PopModalAsync();
                    }
                    else if (main is Shell backShell && backShell.CurrentItem.CurrentItem.Stack.Count > 1)
                    {
                        backShell.CurrentItem.CurrentItem.Navigation.PopAsync();
                    }
                    return "> back";
                case "answer":
                    var alert = Alert;
                    if (alert == null)
                    {
                        return "no alert";
                    }
                    Alert = null;
                    alert.SetResult(string.Equals(rest, alert.Accept, StringComparison.OrdinalIgnoreCase));
                    return "> answer " + rest;
                case "web":
                    var web = Find<WebView>(w => true);
                    if (web == null)
                    {
                        return "no web view";
                    }
                    var navigating = new WebNavigatingEventArgs(WebNavigationEvent.NewPage, new UrlWebViewSource { Url = rest }, rest);
                    ((IWebViewController)web).SendNavigating(navigating);
                    if (!navigating.Cancel)
                    {
                        web.Source = rest;
                        ((IWebViewController)web).SendNavigated(new WebNavigatedEventArgs(WebNavigationEvent.NewPage, web.Source, rest, WebNavigationResult.Success));
                    }
                    return "> web " + rest;
                default:
                    return Help;
            }
        }
    }
}
