// Part of the Xamarin.Forms platform stand-in: the console screen. It prints the visible page
// (its labels, buttons, entries and editors, and a card per item of a CollectionView) and reads
// commands: a route to go to, a button's text to tap, "N=text" for the N-th entry or editor,
// back, and quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Xamarin.Forms.Platform.Terminal
{
    public static class Screen
    {
        static string shown;

        public static Page Page
        {
            get
            {
                var main = Application.Current?.MainPage;
                return main?.Navigation.ModalStack.LastOrDefault() ?? (main as Shell)?.CurrentPage ?? main;
            }
        }

        public static string Text
        {
            get
            {
                var text = new StringBuilder();
                var page = Page;
                if (page != null)
                {
                    text.AppendLine($"==== {page.GetType().Name} ====");
                    Write(page, text, Fields(page));
                }
                return text.ToString();
            }
        }

        internal static void Show()
        {
            // A page in view is rendered, so the alerts it asked for go out.
            if (Page != null)
                Page.IsPlatformEnabled = true;
            var text = Text;
            if (text != shown)
                Console.Write(shown = text);
        }

        static void Write(Element element, StringBuilder text, List<InputView> fields)
        {
            switch (element)
            {
                case Label label when !string.IsNullOrEmpty(label.Text):
                    text.AppendLine(label.Text);
                    break;
                case Button button:
                    text.AppendLine($"[{button.Text}]");
                    break;
                case InputView input:
                    text.AppendLine($"{fields.IndexOf(input) + 1}: <{input.Text}>");
                    break;
                case ItemsView items when items.ItemsSource != null:
                    foreach (var item in items.ItemsSource)
                    {
                        var card = (View)items.ItemTemplate.CreateContent();
                        card.BindingContext = item;
                        text.AppendLine("----");
                        Write(card, text, fields);
                    }
                    break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Write(child, text, fields);
        }

        // The page's entries and editors, in the order they stand.
        static List<InputView> Fields(Element element) =>
            ((IElementController)element).LogicalChildren.SelectMany(Fields).Prepend(element as InputView).Where(e => e != null).ToList();

        // Runs one typed command on the main thread; false once the command is quit.
        public static bool Command(string line)
        {
            line = line.Trim();
            if (line == "quit")
                return false;
            MainThread.Send(() => Perform(line));
            return true;
        }

        static async void Perform(string line)
        {
            try
            {
                var page = Page;
                var button = Find(page, line);
                var fields = Fields(page);
                var field = line.Split('=', 2);
                if (button != null)
                    ((IButtonController)button).SendClicked();
                else if (field.Length == 2 && int.TryParse(field[0], out var n) && n > 0 && n <= fields.Count)
                    fields[n - 1].Text = field[1];
                else if (line == "back")
                {
                    var main = Application.Current.MainPage;
                    if (main.Navigation.ModalStack.Count > 0)
                        await main.Navigation.PopModalAsync();
                    else
                        main.SendBackButtonPressed();
                }
                else
                    await Shell.Current.GoToAsync(line);
            }
            catch (Exception e)
            {
                Console.WriteLine("[ERRO] " + e.Message);
            }
        }

        static Button Find(Element element, string text) =>
            element is Button button && button.Text == text ? button :
            ((IElementController)element).LogicalChildren.Select(child => Find(child, text)).FirstOrDefault(found => found != null);

        // Reads commands from the console until quit or the end of the input.
        public static void Run()
        {
            string line;
            while ((line = Console.ReadLine()) != null && Command(line))
            {
            }
        }
    }
}
