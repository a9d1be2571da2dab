// SQL Server stand-in (stub, not part of EksportImport): listens on loopback for TDS and runs the
// statements on a SQLite file.
// Usage: mono SqlServerStandIn.exe [--port 1433] database.sqlite [script.sql ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 1433;
            List<string> files = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else files.Add(args[i]);
            }
            if (files.Count == 0)
            {
                Console.Error.WriteLine("usage: SqlServerStandIn.exe [--port N] database.sqlite [script.sql ...]");
                return 2;
            }
            Engine engine = new Engine(files[0]);
            for (int i = 1; i < files.Count; i++) engine.RunScript(File.ReadAllText(files[i]));
            TdsServer server = new TdsServer(engine, port);
            server.Start();
            Console.WriteLine("SQL Server stand-in listening on localhost:" + port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
