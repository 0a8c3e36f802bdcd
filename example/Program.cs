using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

// The host's part: what the phone does for the app. It creates the application, starts the
// launcher activity (unless a share, a link, a message, a notification's tap or a report comes
// first), then runs the commands given as arguments (or one per line on standard input) and
// prints the screen after each.
static class Program
{
    static int Main(string[] args)
    {
        // This thread is the app's main thread, with the main looper (draining it makes it so):
        // what the app awaits on it goes on there, through its message queue, as on the phone.
        SynchronizationContext.SetSynchronizationContext(Application.SynchronizationContext);
        Android.OS.Looper.RunPending();
        // The phone's MMS service reaches the carrier's MMSC.
        Android.Telephony.SmsManager.MmscFetch = Com.Prilafen.Googlemmswrapper.MmsCarrier.Fetch;
        Android.Telephony.SmsManager.MmscSend = Com.Prilafen.Googlemmswrapper.MmsCarrier.Take;
        // The app may end the process itself (a reset does, in the middle of a command).
        AppDomain.CurrentDomain.ProcessExit += (s, e) => { if (Killed()) Console.WriteLine("[process ended]"); };
        var app = new Prilafen.Android.PrilafenApp(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
        // The launcher activity starts as the application's OnCreate returns, as on a phone,
        // whatever that left running.
        app.OnCreate();
        var commands = args.Length > 0 ? args : ReadLines();
        // A share, a tapped link, a message, a tapped notification or the radio's report as the
        // first command is what starts the app, as when it isn't running: the phone opens that
        // screen, or hands the message or report to the receivers, alone.
        var first = (commands.FirstOrDefault() ?? "").Split(' ')[0];
        if (!new[] { "share", "view", "sms", "mms", "notification", "sent" }.Contains(first))
            app.StartActivity(new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher));
        Settle();
        Print();
        foreach (var command in commands)
        {
            Console.WriteLine("> " + command);
            try
            {
                Run(command.Split(new[] { ' ' }, 3));
            }
            catch (Exception e)
            {
                Console.WriteLine("! " + e.GetType().Name + ": " + e.Message);
            }
            Settle();
            Print();
            // The app ended its process (a restart): on a phone the next start runs it again.
            if (Killed())
                break;
        }
        // The phone ends the app's process, whatever threads it left running.
        Environment.Exit(0);
        return 0;
    }

    static string[] ReadLines()
    {
        return Console.In.ReadToEnd().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
    }

    static Android.Telephony.SmsManager.Sent reported;

    // The menu item whose view the toolbar shows while its activity is on top and keeps that menu.
    static IMenuItem expanded;
    static Activity expandedIn;

    static View Expanded()
    {
        var top = Activity.Stack.LastOrDefault();
        if (expanded != null && top == expandedIn && top.OptionsMenu.FindItem(expanded.ItemId) != expanded)
        {
            // Its activity made its menu again: the toolbar collapses the item's view.
            CloseExpanded();
        }
        return expanded != null && top == expandedIn ? expanded.ActionView : null;
    }

    // The toolbar closes the item's view; a search field is emptied as it closes.
    static IMenuItem CloseExpanded()
    {
        var closing = expanded;
        (closing.ActionView as Android.Support.V7.Widget.SearchView)?.SetQuery("", false);
        expanded = null;
        return closing;
    }

    static void Run(string[] c)
    {
        var top = Activity.Stack.LastOrDefault();
        switch (c[0])
        {
            case "open":
                // From the screen on top or, with no screen left or behind the home screen, from the
                // phone's launcher.
                var open = new Intent(Application.Context, Application_FindType(c[1])).AddFlags(top == null || Activity.AtHome ? ActivityFlags.NewTask : 0);
                // Extras given as name=value.
                foreach (var extra in c.Length > 2 ? c[2].Split(' ') : new string[0])
                    open.PutExtra(extra.Split('=', 2)[0], extra.Split('=', 2)[1]);
                (top ?? Application.Context).StartActivity(open);
                break;
            case "home":
                Activity.Home();
                break;
            case "settings":
                // What a tap on the service's row in the services list (drawn by Java) runs.
                Prilafen.Android.Common.AndroidUtils.LaunchPluginSettings(Prilafen.Framework.ServiceManager.GetByName(c[1]), top);
                break;
            case "pause":
                // What Pause in the service's menu in the services list (drawn by Java) runs.
                Prilafen.Framework.ServiceManager.Abort(Prilafen.Framework.ServiceManager.GetByName(c[1]));
                break;
            case "start":
                // What Start in the service's menu in the services list runs.
                Prilafen.Framework.ServiceManager.Start(Prilafen.Framework.ServiceManager.GetByName(c[1]), true, 10);
                break;
            case "remove":
                // What Remove in the service's menu in the services list runs.
                var removed = Prilafen.Framework.ServiceManager.GetByName(c[1]);
                Prilafen.Framework.ServiceManager.Abort(removed);
                Prilafen.Framework.ServiceManager.Unregister(removed);
                Prilafen.Framework.ServiceManager.RegisteredServicesDatabase.SaveAllRegistered();
                break;
            case "personalize":
                // What Personalize in the service's menu in the services list runs.
                top.StartActivity(new Intent(top, typeof(Prilafen.Android.ServiceUserSettings)).PutExtra("guid", Prilafen.Framework.ServiceManager.GetByName(c[1]).Guid));
                break;
            case "add":
                // What a tap on a row of the add-service list (drawn by Java) runs: the screen's own
                // handler, given that row's entry from the screen's own list.
                var hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                var listed = (System.Threading.Tasks.Task)top.GetType().GetMethod("FetchAllPlugins", hidden).Invoke(top, null);
                while (!listed.IsCompleted)
                    Android.OS.Looper.RunPending();
                var entry = ((System.Collections.IEnumerable)listed.GetType().GetProperty("Result").GetValue(listed)).Cast<object>()
                    .First(e => (string)e.GetType().GetProperty("Name").GetValue(e) == c[1]);
                top.GetType().GetMethod("OnClick", hidden).Invoke(top, new[] { entry });
                break;
            case "tap":
                // "tap <id> <n>": the n-th view with that id (or kind) on screen, such as a row's part in a list;
                // otherwise the words name one view. A view that takes no tap passes it to its parent.
                var tapped = c.Length > 2 && int.TryParse(c[2], out var nth) ? All(c[1]).ElementAt(nth) : View(string.Join(" ", c.Skip(1)));
                while (!tapped.PerformClick() && tapped.Parent is View parent)
                    tapped = parent;
                break;
            case "hold":
                if (c.Length > 2)
                {
                    var held = (AdapterView)View(c[1]);
                    int row = Row(held, int.Parse(c[2]));
                    held.PerformItemLongClick(held.GetChildAt(row), row, row);
                }
                else
                    View(c[1]).PerformLongClick();
                break;
            case "touch":
                // A finger goes down on the view, or is lifted.
                View(c[1]).DispatchTouchEvent(MotionEvent.Obtain(0, 0, c[2] == "down" ? MotionEventActions.Down : MotionEventActions.Up, 0, 0, 0));
                break;
            case "scroll":
                // A finger scrolls the list to row n, the first of a screen of ten.
                ((AbsListView)View(c[1])).SetSelection(int.Parse(c[2]));
                break;
            case "paste":
                // The text field's Paste, from a long press on it.
                ((TextView)View(c[1])).OnTextContextMenuItem(Android.Resource.Id.Paste);
                break;
            case "pull":
                // A finger drawn down over the view.
                var pulled = View(c[1]);
                pulled.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, 0, 0));
                pulled.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Up, 0, 500, 0));
                break;
            case "type":
                var typed = View(c[1]);
                var keys = c.Length > 2 ? c[2] : "";
                // The cursor is after what was typed when the field's listeners hear it.
                if (typed is EditText edit)
                    edit.SetSelection(keys.Length, keys.Length);
                if (typed is Android.Support.V7.Widget.SearchView search)
                    search.SetQuery(keys, false);
                else
                    ((TextView)typed).Text = keys;
                break;
            case "item":
                int position = int.Parse(c[2]);
                if (!(View(c[1]) is AdapterView list))
                {
                    // Another view group: a tap on its n-th child, such as a button of a floating menu.
                    ((ViewGroup)View(c[1])).GetChildAt(position).PerformClick();
                    break;
                }
                // A spinner's row is picked from its drop-down.
                if (list is AbsSpinner spinner)
                {
                    spinner.SetSelection(position);
                    break;
                }
                position = Row(list, position);
                // A row that takes its own taps keeps them from the list, and a row its adapter
                // disables (a header) takes none from it, as on a phone.
                if (!list.GetChildAt(position).PerformClick() && !(list is AbsListView rowList && rowList.Adapter is BaseAdapter rows && !rows.IsEnabled(position)))
                    list.PerformItemClick(list.GetChildAt(position), position, position);
                break;
            case "page":
                // A swipe of the pager to its page n.
                ((Android.Support.V4.View.ViewPager)View(c[1])).CurrentItem = int.Parse(c[2]);
                break;
            case "menu":
                if (top.ContextMenu != null)
                {
                    // An open context menu's item, by its title.
                    var menu = top.ContextMenu;
                    var title = string.Join(" ", c.Skip(1));
                    var picked = Enumerable.Range(0, menu.Size()).Select(menu.GetItem).FirstOrDefault(i => i.TitleFormatted == title);
                    if (picked == null)
                        throw new ArgumentException("no context menu item " + title);
                    top.CloseContextMenu();
                    top.OnContextItemSelected(picked);
                    break;
                }
                var item = top.OptionsMenu.FindItem(IdOf(c[1]));
                // A hidden item can't be tapped.
                if (item == null || !item.IsVisible)
                    throw new ArgumentException("no menu item " + c[1]);
                top.OnOptionsItemSelected(item);
                // An item with a view of its own, such as a search field, opens it in the toolbar.
                if (item.ActionView != null)
                {
                    expanded = item;
                    expandedIn = top;
                }
                break;
            case "dialog":
                var alert = (AlertDialog)Dialogs().Last();
                // "dialog <n>": a tap on item n of the dialog's list.
                if (int.TryParse(c[1], out var which))
                    alert.PressItem(which);
                else
                    alert.Press(c[1] == "ok" ? DialogButtonType.Positive : c[1] == "cancel" ? DialogButtonType.Negative : DialogButtonType.Neutral);
                break;
            case "back":
                if (top == null)
                    break;
                var dialog = Dialogs().LastOrDefault();
                if (top.ContextMenu != null)
                    top.CloseContextMenu();
                else if (dialog != null && dialog.Cancelable)
                    dialog.Cancel();
                else if (dialog == null && Expanded() != null)
                    // Back first closes a view open in the toolbar, and the app hears it close.
                    CloseExpanded().CollapseActionView();
                else if (dialog == null)
                    top.OnBackPressed();
                break;
            case "sms":
                // A long text comes in parts, one PDU each, as the network delivers it.
                var pdus = Android.Telephony.SmsManager.Default.DivideMessage(c.Length > 2 ? c[2] : "")
                    .Select(part => Android.Telephony.SmsMessage.CreateDeliverPdu(c[1], part, DateTimeOffset.Now)).ToArray();
                ToSmsApps("android.provider.Telephony.SMS_DELIVER", "android.provider.Telephony.SMS_RECEIVED", intent =>
                {
                    intent.PutExtras(new Android.OS.Bundle());
                    intent.Extras.PutByteArrays("pdus", pdus);
                });
                break;
            case "mms":
                // The carrier's MMSC takes a message of one or more pictures for the phone (and, with
                // group MMS, for the other numbers after the sender's), and the network pushes its
                // notification.
                var between = c[1].Split(',');
                var push = Com.Prilafen.Googlemmswrapper.MmsCarrier.Offer(between[0], new[] { Host.SimNumber ?? "+15550100" }.Concat(between.Skip(1)), c[2].Split(' ').Select(file =>
                    new Com.Prilafen.Googlemmswrapper.MmsPart(Path.GetExtension(file), Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(Path.GetExtension(file).TrimStart('.')), File.ReadAllBytes(file), 0, 0)).ToArray());
                ToSmsApps("android.provider.Telephony.WAP_PUSH_DELIVER", "android.provider.Telephony.WAP_PUSH_RECEIVED", intent =>
                {
                    intent.SetType("application/vnd.wap.mms-message");
                    intent.PutExtra("data", push);
                });
                break;
            case "sim":
                // The SIM reports the phone's own number.
                Host.SimNumber = c[1];
                break;
            case "broadcast":
                // The phone's state changes as the broadcast tells (airplane mode, network, default
                // SMS app), then the phone sends it.
                var broadcast = new Intent(c[1]);
                foreach (var extra in c.Length > 2 ? c[2].Split(' ') : new string[0])
                {
                    var pair = extra.Split('=', 2);
                    if (bool.TryParse(pair[1], out var flag))
                        broadcast.PutExtra(pair[0], flag);
                    else
                        broadcast.PutExtra(pair[0], pair[1]);
                }
                if (c[1] == "android.net.wifi.WIFI_STATE_CHANGED")
                    ((Android.Net.Wifi.WifiManager)Application.Context.GetSystemService(Context.WifiService)).SetWifiEnabled(broadcast.GetStringExtra("wifi_state") == "3");
                else if (c[1] == Intent.ActionAirplaneModeChanged)
                    Android.Provider.Settings.System.PutInt(Application.Context.ContentResolver, Android.Provider.Settings.System.AirplaneModeOn, broadcast.GetBooleanExtra("state", false) ? 1 : 0);
                else if (c[1] == Android.Net.ConnectivityManager.ConnectivityAction)
                {
                    Android.Net.ConnectivityManager.SetConnected(!broadcast.GetBooleanExtra("noConnectivity", false));
                    Android.Net.ConnectivityManager.SetRoaming(broadcast.GetBooleanExtra("roaming", false));
                    // The broadcast tells of the phone's mobile network.
                    var network = ((Android.Net.ConnectivityManager)Application.Context.GetSystemService(Context.ConnectivityService)).GetNetworkInfo(Android.Net.ConnectivityType.Mobile);
                    broadcast.PutExtra(Android.Net.ConnectivityManager.ExtraNetworkInfo, network);
                }
                else if (c[1] == "android.provider.action.DEFAULT_SMS_PACKAGE_CHANGED")
                    Host.DefaultSmsPackage = broadcast.GetBooleanExtra("android.provider.extra.IS_DEFAULT_SMS_APP", true) ? null : "com.android.messaging";
                Application.Context.SendBroadcast(broadcast);
                break;
            case "pick":
                // A camera writes its photo where the app asked and answers without data.
                if (Activity.OutsideRequest?.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) is Android.Net.Uri output)
                {
                    File.Copy(c[1], output.Path, true);
                    Activity.AnswerOutside(Result.Ok, new Intent());
                    break;
                }
                // The phone's picker, which the app asked for a file, answers with this one.
                // A content: URI (a contact the contacts app picked) is given as is.
                var answer = new Intent().SetData(c[1].StartsWith("content:") ? Android.Net.Uri.Parse(c[1]) : FileUri(c[1]));
                // Several files picked at once come as the answer's clip, one item each.
                if (c.Length > 2)
                {
                    answer.ClipData = new ClipData("picked", new string[0], new ClipData.Item(answer.Data));
                    foreach (var file in c[2].Split(' '))
                        answer.ClipData.AddItem(new ClipData.Item(FileUri(file)));
                }
                Activity.AnswerOutside(Result.Ok, answer);
                break;
            case "sent":
                reported = Android.Telephony.SmsManager.Outbox.First();
                reported.ReportSent(c.Length < 2 || c[1] != "fail");
                break;
            case "delivered":
                reported.ReportDelivered();
                break;
            case "contact":
                // "contact <name> <number>[,<number>...] [picture file]"
                var number = c[2].Split(' ', 2);
                Host.AddContact(c[1], number[0], number.Length > 1 ? Path.GetFullPath(number[1]) : null);
                // The phone's contacts provider tells the observers of its contacts that they changed.
                Application.Context.ContentResolver.NotifyChange(Android.Provider.ContactsContract.Contacts.ContentUri, null);
                break;
            case "share":
                // Another app's share sheet, with this app picked: a file or a content uri goes as a
                // stream, several files as a list of streams, else text.
                var files = c[2].Split(' ');
                var share = new Intent(files.Length > 1 && files.All(File.Exists) ? Intent.ActionSendMultiple : Intent.ActionSend).SetType(c[1]);
                if (share.Action == Intent.ActionSendMultiple)
                    share.PutParcelableArrayListExtra(Intent.ExtraStream, files.Select(f => (Android.OS.IParcelable)FileUri(f)).ToList());
                else if (File.Exists(c[2]))
                    share.PutExtra(Intent.ExtraStream, FileUri(c[2]));
                else if (c[2].StartsWith("content://", StringComparison.Ordinal))
                    share.PutExtra(Intent.ExtraStream, Android.Net.Uri.Parse(c[2]));
                else
                    share.PutExtra(Intent.ExtraText, c[2]);
                Application.Context.StartActivity(share.AddFlags(ActivityFlags.NewTask));
                break;
            case "view":
                // A tapped link (sms:, smsto:); an app that starts it may give the text as sms_body.
                var view = new Intent(Intent.ActionView, Android.Net.Uri.Parse(c[1]));
                if (c.Length > 2)
                    view.PutExtra("sms_body", c[2]);
                Application.Context.StartActivity(view.AddFlags(ActivityFlags.NewTask));
                break;
            case "notification":
                // A tap on the newest notification the phone shows.
                NotificationManager.TapNewest();
                break;
            case "records":
                foreach (var r in Host.Records)
                    Console.WriteLine("  " + r);
                break;
            case "jni":
                // The last Java method the app called through a binding.
                Console.WriteLine("  " + JNIEnv.LastCall);
                break;
            case "wait":
                // Time passes on the phone: its main thread runs what comes in meanwhile.
                var until = DateTime.UtcNow.AddMilliseconds(int.Parse(c[1]));
                while (DateTime.UtcNow < until)
                {
                    Android.OS.Looper.RunPending();
                    Thread.Sleep(20);
                }
                break;
            default:
                throw new ArgumentException("unknown command " + c[0]);
        }
    }

    // A file as a phone's apps hand it on: a file: uri of its full path.
    static Android.Net.Uri FileUri(string file) => Android.Net.Uri.FromFile(new Java.IO.File(Path.GetFullPath(file)));

    // A phone gives the default SMS app the first broadcast, and every app the second.
    static void ToSmsApps(string deliver, string received, Action<Intent> fill)
    {
        foreach (var action in Host.DefaultSmsPackage == null ? new[] { deliver, received } : new[] { received })
        {
            var intent = new Intent(action);
            fill(intent);
            Application.Context.SendBroadcast(intent);
        }
    }

    static Type Application_FindType(string name)
    {
        return new[] { typeof(Prilafen.Android.PrilafenApp), typeof(Prilafen.Framework.Text.Android.TextSettings), typeof(Prilafen.Android.Common.AndroidUtils) }
            .SelectMany(t => t.Assembly.GetTypes()).First(t => t.Name == name && typeof(Activity).IsAssignableFrom(t));
    }

    static int IdOf(string name)
    {
        return (int)(typeof(Prilafen.Android.Resource.Id).GetField(name) ?? throw new ArgumentException("no id " + name)).GetValue(null);
    }

    /// <summary>The dialogs showing over the top activity; one of an activity below stays under it.</summary>
    static System.Collections.Generic.IEnumerable<Dialog> Dialogs()
    {
        return Dialog.Showing.Where(d => !(d.Context is Activity owner) || owner == Activity.Stack.LastOrDefault());
    }

    /// <summary>What a tap reaches: the dialog on top, else the top activity's window.</summary>
    static View Root()
    {
        return Dialogs().Any() ? Dialogs().Last().ContentView : Activity.Stack.Last().Window.DecorView;
    }

    /// <summary>The position of the list's n-th row on screen: rows the list hides don't count.</summary>
    static int Row(AdapterView list, int n)
    {
        return Enumerable.Range(0, list.ChildCount).Where(i => list.GetChildAt(i).Visibility == ViewStates.Visible).Skip(n).Cast<int?>().FirstOrDefault()
            ?? throw new ArgumentException("no row " + n + " on screen");
    }

    /// <summary>The action bar the screen on top shows, or null.</summary>
    static Android.Support.V7.App.ActionBar Bar()
    {
        var compat = Activity.Stack.LastOrDefault() as Android.Support.V7.App.AppCompatActivity;
        return compat != null && compat.SupportActionBar.IsShowing ? compat.SupportActionBar : null;
    }

    static View View(string idName)
    {
        var root = Root();
        var id = typeof(Prilafen.Android.Resource.Id).GetField(idName);
        // Only one on screen, such as the list of the pager's current page: a hidden view takes no tap.
        var view = root == null ? null : id != null ? All(idName).FirstOrDefault() : Named(root, idName);
        // Then the toolbar's open search field and the action bar's view (such as the open chat's title).
        if (view == null && !Dialogs().Any())
            view = new[] { Expanded(), Bar()?.CustomView }.Where(v => v != null).Select(v => Named(v, idName)).FirstOrDefault(v => v != null);
        if (view == null)
            throw new ArgumentException("no view " + idName + " on screen");
        return view;
    }

    /// <summary>The visible views with that id name, or of that kind when they have no id, on screen,
    /// in the order they are printed.</summary>
    static System.Collections.Generic.IEnumerable<View> All(string idName)
    {
        return Tree(Root()).Where(v => v.IdName == idName || (v.IdName == null && v.GetType().Name == idName));
    }

    static System.Collections.Generic.IEnumerable<View> Tree(View v)
    {
        if (v.Visibility != ViewStates.Visible)
            yield break;
        yield return v;
        if (v is ViewGroup g)
            for (int i = 0; i < g.ChildCount; i++)
                foreach (var d in Tree(g.GetChildAt(i)))
                    yield return d;
    }

    /// <summary>A view with no resource id, such as a preference's row, by the name the host gave it,
    /// or by its type, such as a dialog's only field, or else by its text (the views of a Forms page).</summary>
    static View Named(View v, string name)
    {
        if (v.IdName == name || (v.IdName == null && (v.GetType().Name == name || (v is TextView t && t.Text == name))))
            return v;
        var g = v as ViewGroup;
        for (int i = 0; g != null && i < g.ChildCount; i++)
            if (Named(g.GetChildAt(i), name) is View found)
                return found;
        return null;
    }

    /// <summary>Runs the UI loop until the app is idle: nothing due and nothing posted for a while;
    /// then the screen's views are measured, as a phone's layout pass does, and what that posts
    /// runs too.</summary>
    static void Settle()
    {
        RunUntilQuiet();
        if (Activity.Stack.LastOrDefault() is Activity top)
        {
            Measure(top.Window.DecorView);
            RunUntilQuiet();
        }
    }

    static void RunUntilQuiet()
    {
        var quiet = 0;
        while (quiet < 5)
        {
            quiet = Android.OS.Looper.RunPending() > 0 ? 0 : quiet + 1;
            Thread.Sleep(20);
        }
    }

    /// <summary>Measures a view on screen and those in it, each at the screen's width.</summary>
    static void Measure(View v)
    {
        if (v.Visibility == ViewStates.Gone)
            return;
        v.Measure(Android.Views.View.MeasureSpec.MakeMeasureSpec(Android.App.Application.Context.Resources.DisplayMetrics.WidthPixels, MeasureSpecMode.Exactly), Android.Views.View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
        if (v is ViewGroup g)
            for (int i = 0; i < g.ChildCount; i++)
                Measure(g.GetChildAt(i));
    }

    static bool Killed() => Host.Records.Any(r => r.StartsWith("process killed", StringComparison.Ordinal));

    static void Print()
    {
        var top = Activity.Stack.LastOrDefault();
        // Behind the phone's home screen the app shows nothing.
        Console.WriteLine("[" + (Activity.AtHome ? "home screen" : top == null ? "no activity" : top.GetType().Name) + "]");
        if (Activity.AtHome)
            return;
        if (top != null)
            Print(top.Window.DecorView, 1);
        var bar = Bar();
        var title = bar != null && bar.ShowsTitle ? bar.Title : null;
        if (bar != null && (bar.CustomView != null || !string.IsNullOrEmpty(title)))
        {
            Console.WriteLine("[action bar]" + (string.IsNullOrEmpty(title) ? "" : " " + title));
            if (bar.CustomView != null)
                Print(bar.CustomView, 1);
        }
        var toolbar = Expanded();
        if (toolbar != null)
        {
            Console.WriteLine("[toolbar]");
            Print(toolbar, 1);
        }
        if (top != null && top.ContextMenu != null)
        {
            Console.WriteLine("[context menu]");
            for (int i = 0; i < top.ContextMenu.Size(); i++)
                Console.WriteLine("  " + top.ContextMenu.GetItem(i).TitleFormatted);
        }
        foreach (var d in Dialogs())
        {
            Console.WriteLine("[dialog] " + d.Title + (d is AlertDialog a ? " " + a.Message : ""));
            foreach (var listed in (d as AlertDialog)?.Items ?? new string[0])
                Console.WriteLine("  " + listed);
            if (d.ContentView != null)
                Print(d.ContentView, 1);
        }
    }

    static void Print(View v, int depth)
    {
        if (v.Visibility != ViewStates.Visible)
            return;
        var line = new StringBuilder(new string(' ', depth * 2)).Append(v.GetType().Name);
        if (v.IdName != null)
            line.Append(" #").Append(v.IdName);
        if (v is TextView t && t.Text.Length > 0)
            line.Append(" \"").Append(t.Text).Append('"');
        if (v is CompoundButton b)
            line.Append(b.Checked ? " [x]" : " [ ]");
        if (v is Android.Webkit.WebView w && w.Url != null)
            line.Append(' ').Append(w.Url);
        Console.WriteLine(line);
        if (v is ViewGroup g)
            for (int i = 0; i < g.ChildCount; i++)
                Print(g.GetChildAt(i), depth + 1);
    }
}
