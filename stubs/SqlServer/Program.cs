// Stand-in for SQL Server (for the project's own tests and runs): a small TDS server on 127.0.0.1
// that hands every statement and procedure call on to MariaDB. Settings: settings.ini beside the
// program, or the file named as the first argument.
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class Program
{
    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        string path = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.ini");
        var cfg = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var raw in File.ReadAllLines(path))
        {
            string line = raw.Trim();
            int eq = line.IndexOf('=');
            if (line.Length == 0 || line[0] is '#' or ';' || eq < 0) continue;
            cfg[line[..eq].Trim()] = line[(eq + 1)..].Trim();
        }
        if (!cfg.TryGetValue("mariadb", out var mariaDb))
        {
            Console.Error.WriteLine($"{path}: no mariadb= line");
            return 2;
        }
        var listener = new TcpListener(IPAddress.Parse(cfg.GetValueOrDefault("listen_address", "127.0.0.1")),
            int.Parse(cfg.GetValueOrDefault("listen_port", "1433")));
        listener.Start();
        while (true)
        {
            try
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(() => new Session(client, mariaDb).Run()) { IsBackground = true }.Start();
            }
            catch (SocketException e) { Console.Error.WriteLine("accept: " + e.Message); }
        }
    }
}
