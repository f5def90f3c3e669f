// Stand-in for the game's ad-config server (not the real one): answers
// GET /getdata/<Account>.php?ID=<game> with the plan stored for that account and game in
// plans.txt, and 404 for anything else. It also takes the absolute URLs that a client sends
// through it as its http_proxy, so the address in dataFetchScript can stay as it is.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

public static class AdConfigServer
{
    static void Main(string[] args)
    {
        var port = args.Length > 0 ? int.Parse(args[0]) : 8080;
        var listener = Start(port, Path.Combine(AppContext.BaseDirectory, "plans.txt"));
        Console.WriteLine("Ad-config server on " + listener.LocalEndpoint);
        Task.Delay(-1).Wait();
    }

    /// <summary>Serves on 127.0.0.1:port (0 picks a free port) until the process ends.</summary>
    public static TcpListener Start(int port, string plansFile)
    {
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Task.Run(async () =>
        {
            while (true)
            {
                var client = await listener.AcceptTcpClientAsync();
                _ = Task.Run(() => Answer(client, plansFile));
            }
        });
        return listener;
    }

    static void Answer(TcpClient client, string plansFile)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var request = (reader.ReadLine() ?? "").Split(' ');
            var length = 0;
            for (var header = reader.ReadLine(); !string.IsNullOrEmpty(header); header = reader.ReadLine())
                if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(header.Substring(15));
            reader.Read(new char[length], 0, length); // so that closing does not reset the connection
            var plan = request.Length == 3 && request[0] == "GET" ? Plan(request[1], plansFile) : null;
            var body = plan ?? "Not Found";
            var reply = (plan == null ? "HTTP/1.1 404 Not Found" : "HTTP/1.1 200 OK") + "\r\nContent-Type: text/plain\r\nContent-Length: "
                + Encoding.UTF8.GetByteCount(body) + "\r\nConnection: close\r\n\r\n" + body;
            var bytes = Encoding.UTF8.GetBytes(reply);
            stream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>The plan for a request target such as /getdata/demo.php?ID=fps, or null.</summary>
    static string Plan(string target, string plansFile)
    {
        var path = Uri.TryCreate(target, UriKind.Absolute, out var url) ? url.PathAndQuery : target;
        var m = Regex.Match(path, @"^/getdata/([^/?]+)\.php\?ID=([^&]+)$");
        if (!m.Success) return null;
        var (account, game) = (Uri.UnescapeDataString(m.Groups[1].Value), Uri.UnescapeDataString(m.Groups[2].Value));
        return File.ReadLines(plansFile)
            .Select(line => line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
            .Where(f => f.Length == 3 && !f[0].StartsWith("#") && f[0] == account && f[1] == game)
            .Select(f => f[2]).FirstOrDefault();
    }
}
