// The text-mode Android host: starts the app's launcher activity, runs one command at a time and prints the screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace AndroidHost
{
    public class Host
    {
        readonly Assembly app;
        readonly string dataDir;
        Device device;
        int toastMark, intentMark, logMark;

        public Host(Assembly app, string dataDir)
        {
            this.app = app;
            this.dataDir = Path.GetFullPath(dataDir);
            Directory.CreateDirectory(this.dataDir);
        }

        public Activity Current => device?.Top;
        public bool Exited => device == null || device.Exited;
        public Device Device => device;

        public void Start()
        {
            device?.Stop();
            device = new Device(app, dataDir);
            var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("no MainLauncher activity");
            device.StartActivity(device.App, new Intent(device.App, launcher));
            device.WaitIdle();
        }

        public void Stop() => device?.Stop();

        public string Execute(string command)
        {
            toastMark = device.Toasts.Count; intentMark = device.OutsideIntents.Count; logMark = device.Log.Count;
            string error = null;
            try { error = Run(command.Trim()); }
            catch (Exception e) { error = (e as TargetInvocationException)?.InnerException?.Message ?? e.Message; }
            device.WaitIdle();
            return (error != null ? "! " + error + "\n" : "") + Screen;
        }

        string Run(string command)
        {
            var parts = command.Split(new[] { ' ' }, 2);
            string verb = parts[0], rest = parts.Length > 1 ? parts[1].Trim() : "";
            var args = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (verb == "quit") { device.Stop(); return null; }
            if (verb == "wait") { System.Threading.Thread.Sleep((int)(double.Parse(args[0], System.Globalization.CultureInfo.InvariantCulture) * 1000)); return null; }
            if (verb == "network" || verb == "playservices")
            {
                if (args.Length != 1 || args[0] != "on" && args[0] != "off") return "usage: " + verb + " on|off";
                if (verb == "network") device.Network = args[0] == "on"; else device.PlayServices = args[0] == "on";
                return null;
            }
            if (device.Exited) return "the app has exited";
            string result = null;
            device.Run(() => result = OnUi(verb, rest, args));
            return result;
        }

        string OnUi(string verb, string rest, string[] args)
        {
            switch (verb)
            {
                case "click": return View<View>(args[0], v => v.PerformClick());
                case "type": return View<TextView>(args[0], v => v.Text = rest.Length > args[0].Length ? rest.Substring(args[0].Length + 1) : "");
                case "check": return View<CompoundButton>(args[0], v => v.PerformClick());
                case "select": return View<Spinner>(args[0], v => v.SetSelection(int.Parse(args[1])));
                case "item": return View<AdapterView>(args[0], v =>
                {
                    int pos = int.Parse(args[1]);
                    var row = v.Row(pos);
                    if (args.Length > 2) row.FindViewById(device.ResourceId("Id", args[2]))?.PerformClick();
                    else v.PerformItemClick(row, pos, v.RawAdapter.GetItemId(pos));
                });
                case "expand": return View<ExpandableListView>(args[0], v => v.TapGroup(int.Parse(args[1])));
                case "child": return View<ExpandableListView>(args[0], v => v.TapChild(int.Parse(args[1]), int.Parse(args[2])));
                case "back":
                    var top = TopDialog();
                    if (top != null) { if (top.Cancelable) top.Cancel(); return null; }
                    device.Top?.OnBackPressed();
                    return null;
                case "dialog":
                    var d = TopDialog();
                    if (d == null) return "no dialog";
                    return d.Press(rest) ? null : "no button " + rest;
                case "start":
                    var type = app.GetTypes().FirstOrDefault(t => t.Name == args[0] && typeof(Activity).IsAssignableFrom(t));
                    if (type == null) return "no activity " + args[0];
                    var intent = new Intent(device.App, type).AddFlags(ActivityFlags.NewTask);
                    foreach (var kv in args.Skip(1).Select(a => a.Split(new[] { '=' }, 2)))
                        intent.PutExtra(kv[0], kv.Length > 1 ? kv[1] : "");
                    device.Launch(intent);
                    return null;
                case "push":
                    var p = rest.Split('|');
                    if (p.Length != 3 && p.Length != 1) return "usage: push TYPE[|TITLE|BODY]";
                    var msg = new Firebase.Messaging.RemoteMessage(new Dictionary<string, string> { ["NotifyType"] = p[0] }, p.Length == 3 ? p[1] : null, p.Length == 3 ? p[2] : null);
                    return Service<Firebase.Messaging.FirebaseMessagingService>(s => s.OnMessageReceived(msg));
                case "token":
                    Firebase.Iid.FirebaseInstanceId.Instance.Token = args.Length > 0 ? args[0] : "fcm-" + Guid.NewGuid().ToString("N");
                    return Service<Firebase.Iid.FirebaseInstanceIdService>(s => s.OnTokenRefresh());
                case "open-notification":
                    Notification n;
                    lock (device.Notifications) n = device.Notifications.ElementAtOrDefault(int.Parse(args[0]) - 1);
                    if (n == null) return "no notification " + args[0];
                    if (n.AutoCancel) lock (device.Notifications) device.Notifications.Remove(n);
                    n.ContentIntent?.Send();
                    return null;
                case "scan":
                    return device.Answer(new Intent().PutExtra("SCAN_RESULT", rest)) ? null : "no scanner open";
                case "pick":
                    return device.Answer(new Intent().SetData(Android.Net.Uri.Parse(rest.Contains(":") ? rest : "file://" + Path.GetFullPath(rest)))) ? null : "no chooser open";
                case "page-link": return Web(w => w.Navigate(rest));
                case "page-download": return Web(w => w.StartDownload(args[0], args.Length > 1 ? args[1] : "application/octet-stream"));
                case "page-file-chooser": return Web(w => w.WebChromeClient.OnShowFileChooser(w, new Chosen(device), null));
                case "page-fullscreen":
                    return Web(w => { if (args[0] == "on") w.WebChromeClient.OnShowCustomView(new View(w.Context), null); else w.WebChromeClient.OnHideCustomView(); });
                default: return "unknown command " + verb;
            }
        }

        Dialog TopDialog() { lock (device.Dialogs) return device.Dialogs.LastOrDefault(); }

        string View<T>(string id, Action<T> act) where T : View
        {
            int n = device.ResourceId("Id", id);
            if (n == 0) return "no id " + id;
            var dialog = TopDialog();   // a dialog that is showing takes the taps
            var v = dialog != null ? dialog.View?.FindViewById(n) : device.Top?.FindViewById(n);
            if (!(v is T t)) return v != null ? id + " is a " + v.GetType().Name : dialog != null ? "a dialog covers " + id : "no view " + id + " on screen";
            act(t);
            return null;
        }

        string Web(Action<WebView> act)
        {
            var pages = device.Top?.ContentView?.All().OfType<WebView>().Where(x => x.Url != null).ToList();
            var w = pages?.FirstOrDefault(x => x.Shown) ?? pages?.FirstOrDefault();   // a full-screen video covers its page
            if (w == null) return "no web page shown";
            if (TopDialog() != null) return "a dialog covers the page";
            act(w);
            return null;
        }

        string Service<T>(Action<T> act)
        {
            var t = app.GetTypes().FirstOrDefault(x => typeof(T).IsAssignableFrom(x) && !x.IsAbstract);
            if (t == null) return "the app has no " + typeof(T).Name;
            act((T)Activator.CreateInstance(t));
            return null;
        }

        // The value that a page's file chooser receives.
        sealed class Chosen : Java.Lang.Object, IValueCallback
        {
            readonly Device d;
            public Chosen(Device d) { this.d = d; }
            public void OnReceiveValue(Java.Lang.Object value) { lock (d.Log) d.Log.Add("page file chooser got: " + (value?.ToString() ?? "nothing")); }
        }

        public string Screen
        {
            get
            {
                var sb = new StringBuilder();
                if (device == null) return "";
                device.Run(() =>
                {
                    var top = device.Top;
                    if (top != null)
                    {
                        sb.Append("== ").Append(top.GetType().Name).Append(" ==\n");
                        top.ContentView?.Dump(sb, "");
                    }
                    lock (device.Dialogs) foreach (var d in device.Dialogs) d.Dump(sb);
                });
                lock (device.Toasts) foreach (var t in device.Toasts.Skip(toastMark)) sb.Append("toast: ").Append(t).Append('\n');
                lock (device.Notifications) for (int i = 0; i < device.Notifications.Count; i++) sb.Append("notification ").Append(i + 1).Append(": ").Append(device.Notifications[i]).Append('\n');
                foreach (var i in device.OutsideIntents.Skip(intentMark)) sb.Append("sent: ").Append(i).Append('\n');
                lock (device.Log) foreach (var l in device.Log.Skip(logMark)) sb.Append(string.Join("\n", l.Split('\n').Take(4))).Append('\n');
                if (device.Exited) sb.Append("(app exited)\n");
                return sb.ToString();
            }
        }
    }
}
