// Stand-in for Android.App of Mono.Android: the activities, dialogs and fragments that the app calls,
// and ActivityThread, the device's main thread: its looper, the back stack and what went to other apps.
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public string Theme { get; set; }
    }

    public class Activity : Context
    {
        public Intent Intent { get; private set; }
        public string Title { get; set; }
        public Window Window { get; } = new Window();
        public FragmentManager FragmentManager => new FragmentManager(this);
        public View ContentView { get; private set; }

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        internal void Create(Intent intent)
        {
            Intent = intent;
            OnCreate(null);
        }

        /// <summary>
        /// The theme is ignored in this stub, unlike Android, which applies it to the activity.
        /// </summary>
        public void SetTheme(int resid) { }

        public void SetContentView(int layoutResID) => ContentView = View.Inflate(this, layoutResID);

        // As on a device: null for a view that the layout lacks.
        public T FindViewById<T>(int id) where T : View => (T)ContentView?.FindViewById(id);

        public void RunOnUiThread(Action action) => ActivityThread.RunOnUiThread(action);

        public void StartActivity(Intent intent) => ActivityThread.StartActivity(intent);
    }

    public class Dialog
    {
        public Context Context { get; }
        public string Title { get; private set; }
        public string Message { get; protected set; }
        public readonly List<(string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new List<(string, EventHandler<DialogClickEventArgs>)>();

        public Dialog(Context context) => Context = context;

        public void SetTitle(string title) => Title = title;

        public void Show()
        {
            if (!ActivityThread.Dialogs.Contains(this)) ActivityThread.Dialogs.Add(this);
        }

        public void Hide() => ActivityThread.Dialogs.Remove(this);

        // A tap on one of its buttons: its handler runs, then the dialog closes.
        public void Click(string button)
        {
            Buttons.Find(b => b.Text == button).Handler?.Invoke(this, new DialogClickEventArgs());
            Hide();
        }
    }

    public class AlertDialog : Dialog
    {
        public AlertDialog(Context context) : base(context) { }

        public class Builder
        {
            private readonly AlertDialog _dialog;

            public Builder(Context context) => _dialog = new AlertDialog(context);

            public Builder SetTitle(string title)
            {
                _dialog.SetTitle(title);
                return this;
            }

            public Builder SetMessage(string message)
            {
                _dialog.Message = message;
                return this;
            }

            /// <summary>
            /// Ignored in this stub, so Back always closes the dialog; on Android a dialog set not
            /// cancelable stays open on the back key.
            /// </summary>
            public Builder SetCancelable(bool cancelable) => this;

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                _dialog.Buttons.Add((text, handler));
                return this;
            }

            public AlertDialog Create() => _dialog;
        }
    }

    public enum ProgressDialogStyle { Spinner, Horizontal }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        /// <summary>
        /// The style is ignored in this stub; Android draws a spinner or a horizontal bar to match.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }
    }

    public class DatePickerDialog : AlertDialog
    {
        public interface IOnDateSetListener
        {
            void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateTime Date { get; }

            public DateSetEventArgs(DateTime date) => Date = date;
        }

        public event EventHandler<DateSetEventArgs> DateSet;

        private DateTime _date;

        // The date that the picker shows; a person picks another before OK.
        public DateTime Date
        {
            get => _date;
            set
            {
                _date = value;
                Message = value.ToString("yyyy-MM-dd");
            }
        }

        public DatePickerDialog(Context context) : this(context, null, DateTime.Today.Year, DateTime.Today.Month - 1, DateTime.Today.Day) { }

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : base(context)
        {
            Date = new DateTime(year, month + 1, dayOfMonth);
            Buttons.Add(("Cancel", null));
            Buttons.Add(("OK", (sender, e) =>
            {
                listener?.OnDateSet(new DatePicker(context), Date.Year, Date.Month - 1, Date.Day);
                DateSet?.Invoke(this, new DateSetEventArgs(Date));
            }));
        }
    }

    public class FragmentManager
    {
        internal readonly Activity Activity;

        internal FragmentManager(Activity activity) => Activity = activity;
    }

    public class DialogFragment
    {
        public Activity Activity { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(Activity);

        public void Show(FragmentManager manager, string tag)
        {
            Activity = manager.Activity;
            OnCreateDialog(null).Show();
        }
    }

    // The device's main thread: one looper runs the app's code, RunOnUiThread actions and async continuations.
    public static class ActivityThread
    {
        public static readonly List<Activity> BackStack = new List<Activity>();
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<Intent> OtherApps = new List<Intent>();

        private static readonly Looper MainLooper = new Looper();
        private static Thread _uiThread;

        // Runs an action on this, the UI thread, and returns when it and all the work it started have finished.
        public static void Run(Action action) => MainLooper.Run(action);

        internal static void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == _uiThread) action();
            else Post(action);
        }

        internal static void Post(Action action) => MainLooper.Post(_ => action(), null);

        // An activity starts once the code that asked for it has returned; an intent with no class goes to another app.
        internal static void StartActivity(Intent intent)
        {
            // An intent with no class never throws in this stub; Android throws
            // ActivityNotFoundException when no installed app can handle it.
            if (intent.Component == null)
            {
                OtherApps.Add(intent);
                return;
            }
            Post(() =>
            {
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                BackStack.Add(activity);
                activity.Create(intent);
            });
        }

        // Starts the app afresh with its launcher activity.
        public static void Launch(Type activity)
        {
            BackStack.Clear();
            Dialogs.Clear();
            OtherApps.Clear();
            Content.Res.Resources.Load(activity.Assembly);
            Run(() => StartActivity(new Intent(null, activity)));
        }

        // The back key: it closes the open dialog, else the top activity.
        public static void Back()
        {
            if (Dialogs.Count > 0)
            {
                Dialogs.RemoveAt(Dialogs.Count - 1);
                return;
            }
            var top = BackStack[BackStack.Count - 1];
            BackStack.Remove(top);
            Dialogs.RemoveAll(d => d.Context == top);
        }

        private class Looper : SynchronizationContext
        {
            private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
            private int _operations;

            public override void Post(SendOrPostCallback d, object state) => _queue.Add(() => d(state));

            public override SynchronizationContext CreateCopy() => this;

            public override void OperationStarted() => Interlocked.Increment(ref _operations);

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref _operations);
                Post(_ => { }, null);
            }

            public void Run(Action action)
            {
                var previous = Current;
                SetSynchronizationContext(this);
                _uiThread = Thread.CurrentThread;
                try
                {
                    action();
                    while (_operations > 0 || _queue.Count > 0)
                    {
                        _queue.Take()();
                    }
                }
                finally
                {
                    SetSynchronizationContext(previous);
                }
            }
        }
    }
}
