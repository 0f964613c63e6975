// Stand-in for SQL Server: a small TDS server that hands each request on to PostgreSQL.
// Usage: dotnet TdsBridge.dll [port]   (port also from ALTENIX_TDSPORT; default 1433; listens on 127.0.0.1 only)
// PostgreSQL connection settings come from PGHOST, PGPORT and PGUSER; the database is the login's, lower-cased.
using System.Net;
using System.Net.Sockets;
using System.Text;
using TdsBridge;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
int port = int.Parse(args.FirstOrDefault() ?? Environment.GetEnvironmentVariable("ALTENIX_TDSPORT") ?? "1433");
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"TdsBridge listening on 127.0.0.1:{port}");
while (true)
{
    var client = listener.AcceptTcpClient();
    client.NoDelay = true;
    new Thread(new Session(client).Run) { IsBackground = true }.Start();
}
