using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

// A small HTTP server on 127.0.0.1 that answers every request with one text, and the proxy setting
// that points the game's addresses at it. Requests are kept as their first line and body.
public sealed class HttpServer : IDisposable
{
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    readonly IWebProxy savedProxy = HttpClient.DefaultProxy;
    public readonly List<string> requests = new List<string>();

    public HttpServer(string answer)
    {
        listener.Start();
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
        Task.Run(async () =>
        {
            while (true)
            {
                using TcpClient client = await listener.AcceptTcpClientAsync();
                using NetworkStream stream = client.GetStream();
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string first = await reader.ReadLineAsync(), line;
                int length = 0;
                while (!string.IsNullOrEmpty(line = await reader.ReadLineAsync()))
                    if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(line.Substring(15).Trim());
                char[] body = new char[length];
                for (int read = 0; read < length;) read += await reader.ReadAsync(body, read, length - read);
                lock (requests) requests.Add(first + "\n" + new string(body));
                byte[] text = Encoding.UTF8.GetBytes(answer);
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + text.Length + "\r\nConnection: close\r\n\r\n");
                await stream.WriteAsync(head);
                await stream.WriteAsync(text);
            }
        });
    }

    // With no server: the proxy points at a port nothing listens on.
    public static IDisposable None()
    {
        HttpServer s = new HttpServer("");
        s.listener.Stop();
        return s;
    }

    public void Dispose()
    {
        listener.Stop();
        HttpClient.DefaultProxy = savedProxy;
    }
}
