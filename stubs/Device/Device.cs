// The device: a stand-in for the Android phone that the app runs on. It starts the app's MainLauncher activity,
// takes a person's commands from standard input and prints the screen after each one:
//   tap N|ID|TEXT   type ID TEXT   pick ID ITEM   date YYYY-MM-DD   back   quit
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content.Res;
using Android.Views;
using Android.Widget;
using Microsoft.AppCenter;

namespace Stubs
{
    public class Device
    {
        public static void Main()
        {
            var device = new Device();
            Console.WriteLine(device.Start());
            string line;
            while (device.Running && (line = Console.ReadLine()) != null && line.Trim() != "quit")
                Console.WriteLine(device.Command(line));
        }

        public bool Running => ActivityThread.BackStack.Count > 0;

        public string Start()
        {
            var launcher = Assembly.Load("BeltaTro.Android").GetTypes()
                .Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            ActivityThread.Launch(launcher);
            return "App Center started: " + string.Join(", ", AppCenter.Services) + Environment.NewLine + Screen();
        }

        public string Command(string line)
        {
            var words = line.Trim().Split(' ', 2);
            var argument = words.Length > 1 ? words[1] : "";
            var dialog = ActivityThread.Dialogs.LastOrDefault();
            try
            {
                switch (words[0])
                {
                    case "tap" when dialog != null:
                        if (!dialog.Buttons.Any(button => button.Text == argument)) throw new DeviceException("a dialog is open: tap one of its buttons, or back");
                        ActivityThread.Run(() => dialog.Click(argument));
                        break;
                    case "tap":
                        var view = Find<View>(argument);
                        ActivityThread.Run(() => view.PerformClick());
                        break;
                    case "type":
                        var field = argument.Split(' ', 2);
                        Find<EditText>(field[0]).Text = field.Length > 1 ? field[1] : "";
                        break;
                    case "pick":
                        var choice = argument.Split(' ', 2);
                        var spinner = Find<Spinner>(choice[0]);
                        var position = spinner.Adapter.Items.ToList().IndexOf(choice.Length > 1 ? choice[1] : "");
                        if (position < 0) throw new DeviceException("no such item: " + argument);
                        ActivityThread.Run(() => spinner.SetSelection(position));
                        break;
                    case "date":
                        var picker = dialog as DatePickerDialog ?? throw new DeviceException("no date picker is open");
                        if (!DateTime.TryParseExact(argument, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)) throw new DeviceException("not a date: " + argument);
                        picker.Date = date;
                        ActivityThread.Run(() => picker.Click("OK"));
                        break;
                    case "back":
                        ActivityThread.Back();
                        if (!Running) return "The app has closed.";
                        break;
                    default:
                        throw new DeviceException("commands: tap N|ID|TEXT, type ID TEXT, pick ID ITEM, date YYYY-MM-DD, back, quit");
                }
            }
            catch (DeviceException e)
            {
                return e.Message + Environment.NewLine + Screen();
            }
            return Screen();
        }

        // The top activity's views, numbered in order, its open dialogs, and what the last command sent to other apps.
        public string Screen()
        {
            var activity = ActivityThread.BackStack.Last();
            var screen = new StringBuilder($"== {activity.GetType().Name}{(activity.Title == null ? "" : ": " + activity.Title)} ==").AppendLine();
            var number = 0;
            foreach (var view in Views())
                screen.AppendLine($"{++number,3} {Describe(view)}");
            foreach (var dialog in ActivityThread.Dialogs)
                screen.AppendLine($"[dialog] {(dialog.Title == null ? "" : dialog.Title + ": ")}{dialog.Message} " + string.Join(" ", dialog.Buttons.Select(button => $"[{button.Text}]")));
            foreach (var intent in ActivityThread.OtherApps)
                screen.AppendLine("[to another app] " + string.Join(" ", new[] { intent.Action, intent.Data?.ToString(), intent.Type }.Where(part => part != null)
                    .Concat(intent.Extras.Select(extra => extra.Key + "=" + (extra.Value is string[] list ? string.Join(",", list) : extra.Value)))));
            ActivityThread.OtherApps.Clear();
            return screen.ToString();
        }

        private static string Describe(View view)
        {
            var text = view.GetType().Name;
            if (view.Id != 0) text += " #" + Resources.NameOf(view.Id).Substring("id/".Length);
            if (view is TextView label) text += $" \"{label.Text.TrimEnd().Replace(Environment.NewLine, " / ")}\"";
            if (view is ImageView image && image.ImageResource != 0) text += " @" + Resources.NameOf(image.ImageResource);
            if (view is Spinner spinner && spinner.Adapter != null)
                text += $" \"{spinner.GetItemAtPosition(spinner.SelectedItemPosition)}\" of: " + string.Join(" | ", spinner.Adapter.Items);
            return text;
        }

        private static IEnumerable<View> Views() => Walk(ActivityThread.BackStack.Last().ContentView);

        private static IEnumerable<View> Walk(View view) =>
            view == null ? Enumerable.Empty<View>() : new[] { view }.Concat((view as ViewGroup)?.Children.SelectMany(Walk) ?? Enumerable.Empty<View>());

        // A view by its number on the screen, its id or its text ("Map" finds "> Map").
        private static T Find<T>(string key) where T : View
        {
            var views = Views().ToList();
            var found = (int.TryParse(key, out var number) && number >= 1 && number <= views.Count ? views[number - 1] : null)
                ?? views.FirstOrDefault(view => view.Id != 0 && Resources.NameOf(view.Id) == "id/" + key)
                ?? views.OfType<TextView>().FirstOrDefault(view => view.Text == key || view.Text == "> " + key)
                ?? throw new DeviceException("no view " + key);
            return found as T ?? throw new DeviceException($"{key} is not a {typeof(T).Name}");
        }

        private class DeviceException : Exception
        {
            public DeviceException(string message) : base(message) { }
        }
    }
}
