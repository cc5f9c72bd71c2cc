// Usage: mono PrinoRiaUpdatesService.exe [--port N (default 8099)] [--db PATH (default data/jaltevex.db, made from schema.sql + seed.sql when absent)]; the app then runs with http_proxy=http://127.0.0.1:N
using System;
using System.Threading;

namespace PrinoRiaUpdatesService
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = 8099;
            string db = "data/jaltevex.db";
            for (int i = 0; i + 1 < args.Length; i += 2)
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--db") db = args[i + 1];
            var server = new Server(db) { Log = Console.Out };
            Console.WriteLine("PrinoRiaUpdates replacement on 127.0.0.1:" + server.Start(port) + ", data " + db);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
