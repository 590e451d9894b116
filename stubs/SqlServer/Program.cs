// Stand-in for Microsoft SQL Server, used because SQL Server can't be had on this machine.
// Listens on loopback TCP, speaks the part of TDS 7.4 that System.Data.SqlClient (Mono) uses,
// and runs the project's T-SQL on SQLite: one database name = one SQLite file in the data folder.
// Usage: SqlServer --port 14330 --data ./sqldata   (port 0 = any free port; the chosen one is printed)
using System.Net;
using System.Net.Sockets;
using System.Text;

int port = 14330;
string data = "sqldata";
for (int i = 0; i < args.Length; i += 2)
{
    string v = i + 1 < args.Length ? args[i + 1] : null;
    if (args[i] == "--port" && int.TryParse(v, out int p)) port = p;
    else if (args[i] == "--data" && v != null) data = v;
    else { Console.Error.WriteLine("usage: SqlServer [--port N] [--data DIR]"); return 2; }
}
Directory.CreateDirectory(data);
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
SQLitePCL.Batteries_V2.Init();
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}, data in {Path.GetFullPath(data)}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Session(client, data).Run()) { IsBackground = true }.Start();
}
