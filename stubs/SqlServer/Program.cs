// SqlServer: a small stand-in for Microsoft SQL Server, because SQL Server cannot be had on these machines.
// It speaks enough TDS 7.4 for Mono's managed System.Data.SqlClient (login without encryption, SQL batches,
// sp_executesql RPCs, transactions, attention) and hands the storage and the SQL engine to SQLite
// (Microsoft.Data.Sqlite), translating the T-SQL the project sends (see TSql.cs).
//
//   dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll --port 1433 --db data.sqlite [--script schema.sql]
//
// Listens on 127.0.0.1 only; one thread per client connection.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 1433;
            string file = null, script = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--db": file = args[i + 1]; break;
                    case "--script": script = args[i + 1]; break;
                    default: return Usage();
                }
            }
            if (file == null || args.Length % 2 != 0) return Usage();

            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            SQLitePCL.Batteries_V2.Init();
            var database = new Database(file);
            if (script != null)
            {
                using (var session = new DbSession(database))
                {
                    foreach (var r in session.Execute(File.ReadAllText(script)).Where(r => r.Error != null))
                    {
                        Console.Error.WriteLine("script: error " + r.Error.Number + ": " + r.Error.Message);
                        return 1;
                    }
                }
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1," + port + " (database " + file + ")");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(new TdsSession(client, database).Run) { IsBackground = true }.Start();
            }
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: SqlServer --db FILE [--port 1433] [--script schema.sql]");
            return 2;
        }
    }
}
