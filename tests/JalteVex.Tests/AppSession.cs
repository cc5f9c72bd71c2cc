// Test fixture: the web-service replacement on a free port with a fresh database, and the app in the Android host with a fresh data folder.
using System;
using System.IO;
using System.Net;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace JalteVex.Tests
{
    public sealed class AppSession : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "jaltevex-" + Guid.NewGuid().ToString("N"));

        public AppSession()
        {
            Directory.CreateDirectory(dir);
            Service = new PrinoRiaUpdatesService.Server(Path.Combine(dir, "jaltevex.db"));
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + Service.Start(0));
            Restart();
        }

        public PrinoRiaUpdatesService.Server Service { get; }
        public AndroidHost.Host Host { get; private set; }
        public string Screen => Host.Screen;

        // Runs one host command and returns the screen after it.
        public string Do(string cmd) => Host.Execute(cmd);

        // Starts the app anew on the same device data (preferences survive), up to its landing page.
        public void Restart()
        {
            Host?.Stop();
            Host = new AndroidHost.Host(typeof(LoginActivity).Assembly, Path.Combine(dir, "device"));
            Host.Start();
        }

        public void Dispose()
        {
            Host?.Stop();
            Service.Dispose();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
