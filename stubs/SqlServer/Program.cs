// SqlServer stand-in: a stand-in for Microsoft SQL Server, used to run the Marry site here, where
// SQL Server can't be had. It listens on 127.0.0.1:<port> and speaks the part of the TDS protocol
// (MS-TDS 7.4) that Mono's System.Data.SqlClient uses — PRELOGIN without encryption, LOGIN7 (any
// login and database), SQL batches, RPC sp_executesql with typed parameters, attention, connection
// reset — and runs the statements on SQLite, after rewriting the T-SQL the project sends
// (Rewriter.cs: TOP → LIMIT, @@Identity, getdate(), datediff, newid(), convert, isnull, dbo.,
// IDENTITY and other DDL). Results come back typed from SQLite's declared column types.
// Each client connection has its own SQLite connection to the one shared database file.
//
// Usage: dotnet SqlServer.dll <port> <sqlite-db-file> [init.sql ...]
//   When the db file does not exist it is created by running each init script (T-SQL,
//   statements separated by GO lines or ';') through the same rewriting.
//   SQLSERVER_STANDIN_LOG=1 prints every batch and its rewritten statements to stderr.
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;
using SqlServerStandIn;

if (args.Length < 2 || !int.TryParse(args[0], out int port))
{
    Console.Error.WriteLine("usage: SqlServer <port> <sqlite-db-file> [init.sql ...]");
    return 2;
}
string dbPath = Path.GetFullPath(args[1]);
SQLitePCL.Batteries_V2.Init();

if (!File.Exists(dbPath))
{
    Directory.CreateDirectory(Path.GetDirectoryName(dbPath)!);
    string error = null;
    using (var conn = new SqliteConnection($"Data Source={dbPath};Pooling=False"))
    {
        conn.Open();
        using (var wal = conn.CreateCommand()) { wal.CommandText = "PRAGMA journal_mode=WAL"; wal.ExecuteNonQuery(); }
        foreach (var script in args.Skip(2))
        {
            foreach (var st in Rewriter.Split(File.ReadAllText(script)))
            {
                try { using var cmd = conn.CreateCommand(); cmd.CommandText = st.Sql; cmd.ExecuteNonQuery(); }
                catch (SqliteException e) { error = $"{script}: {e.Message}\n  in: {st.Sql}"; break; }
            }
            if (error != null) break;
        }
    }
    if (error != null)
    {
        foreach (var f in new[] { dbPath, dbPath + "-wal", dbPath + "-shm" }) File.Delete(f);
        Console.Error.WriteLine("SqlServer stand-in: creating the database failed: " + error);
        return 1;
    }
    Console.WriteLine($"SqlServer stand-in: created {dbPath} from {string.Join(", ", args.Skip(2))}");
}

var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SqlServer stand-in: listening on 127.0.0.1:{port}, database {dbPath}");
int next = 50;
while (true)
{
    var sock = listener.AcceptSocket();
    sock.NoDelay = true;
    var session = new Session(sock, dbPath, Interlocked.Increment(ref next));
    new Thread(session.Run) { IsBackground = true }.Start();
}
