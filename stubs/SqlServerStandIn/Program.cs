// SQL Server stand-in (stubs/SqlServerStandIn). SQL Server cannot be had on these machines, so this
// console program stands in for the ERP's database host: it listens on 127.0.0.1 (--port, 1433 by
// default), speaks enough TDS for System.Data.SqlClient to log in without encryption, run SQL batches,
// RPC calls (sp_executesql with parameters, stored procedures by name) and transactions, and hands
// every statement to SQLite: one file <data>/<database>.db per database name (--data, ./data by default),
// USE switching between them. It answers with the columns and rows SQLite returns, the rows affected,
// or a SQL Server-style error carrying SQLite's message; it invents no result and creates no table.
//   dotnet run --project stubs/SqlServerStandIn -- --port 1433 --data ./data
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 1433;
            string data = "data";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
                else { Console.Error.WriteLine("usage: SqlServerStandIn [--port 1433] [--data <folder>]"); return 2; }
            }
            data = Path.GetFullPath(data);
            Directory.CreateDirectory(data);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in on 127.0.0.1:{port}, databases in {data}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Session(client, data).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
