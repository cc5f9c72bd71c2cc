// Usage: mono AndroidHost.exe APP.dll [--data DIR]; reads host commands (see README) from stdin and prints the screen after each.
using System;
using System.IO;
using System.Net;
using System.Reflection;

namespace AndroidHost
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1) { Console.Error.WriteLine("usage: AndroidHost.exe APP.dll [--data DIR]"); return 2; }
            string data = "data/device";
            for (int i = 1; i + 1 < args.Length; i += 2) if (args[i] == "--data") data = args[i + 1];
            var proxy = Environment.GetEnvironmentVariable("http_proxy");
            if (!string.IsNullOrEmpty(proxy)) WebRequest.DefaultWebProxy = new WebProxy(proxy);
            var dir = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                var f = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(f) ? Assembly.LoadFrom(f) : null;
            };
            var host = new Host(Assembly.LoadFrom(args[0]), data);
            host.Start();
            Console.Write(host.Screen);
            string line;
            while (!host.Exited && (line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "") continue;
                Console.WriteLine("> " + line);
                Console.Write(host.Execute(line));
                if (line.Trim() == "quit") break;
            }
            host.Stop();
            Environment.Exit(0);   // threads that the app left behind end with the host
            return 0;
        }
    }
}
