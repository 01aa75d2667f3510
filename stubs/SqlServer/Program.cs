// Stand-in for Microsoft SQL Server (stubs/SqlServer): a TDS 7.4 listener on 127.0.0.1 that runs
// every statement it is sent on PostgreSQL 15; PostgreSQL does all storing, querying, locking and
// transactions. It also loads a T-SQL script into a database, the way sqlcmd would.
//   SqlServer --port 14330 --pg "Host=/tmp;Port=54330;Username=postgres"
//   SqlServer --pg "..." --load <database> <script.sql>     (batches split at GO lines)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 14330;
            string pg = "Host=/tmp;Port=54330;Username=postgres", loadDb = null, loadFile = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port") port = int.Parse(args[++i]);
                else if (args[i] == "--pg") pg = args[++i];
                else if (args[i] == "--load") { loadDb = args[++i]; loadFile = args[++i]; }
            }
            var server = new Server(pg);
            server.Init();
            if (loadDb != null) return Load(server, loadDb, loadFile);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + port);
            while (true)
            {
                var sock = listener.AcceptSocket();
                sock.NoDelay = true;
                new Thread(() => new TdsConnection(sock, server).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>Runs a T-SQL script in a database, creating the database first if it is missing.</summary>
        static int Load(Server server, string db, string file)
        {
            var sink = new ConsoleSink();
            using (var master = new Session(server, "master", "sa", "localhost", "loader") { Sink = sink })
            {
                master.RunBatch("IF DB_ID(@db) IS NULL CREATE DATABASE [" + db.Replace("]", "]]") + "]", new Dictionary<string, object> { ["@db"] = db });
            }
            if (sink.Errors > 0) return 1;
            using var s = new Session(server, db, "sa", "localhost", "loader") { Sink = sink };
            foreach (var batch in Regex.Split(File.ReadAllText(file), @"^\s*GO\s*(?:--.*)?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                if (batch.Trim() != "") s.RunBatch(batch, null);
            Console.WriteLine(file + ": " + sink.Errors + " error(s)");
            return sink.Errors > 0 ? 1 : 0;
        }
    }

    /// <summary>The loader's output: errors and messages to the console.</summary>
    sealed class ConsoleSink : ISink
    {
        public int Errors;
        public void Rows(Col[] cols, List<object[]> rows) => Console.WriteLine("(" + rows.Count + " rows: " + string.Join(", ", cols.Select(c => c.Name)) + ")");
        public void Done(ushort status, ushort curCmd, long count) { }
        public void Error(int number, string message, byte severity = 16) { Errors++; Console.Error.WriteLine("Msg " + number + ": " + message); }
        public void Info(string message) => Console.WriteLine(message);
        public void EnvChange(byte type, byte[] newValue, byte[] oldValue) { }
        public void EnvChange(byte type, string newValue, string oldValue) { }
    }
}
