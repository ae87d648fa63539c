// Stand-in for the error and data collection server: an HttpListener on a free port of the
// loopback address given to it. It prints and records each request's method, path, query and
// body, and answers 200.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;

public class CollectServer
{
    /// <summary>
    /// Each request received, as "METHOD /path?query body".
    /// </summary>
    public readonly BlockingCollection<string> Requests = new BlockingCollection<string>();

    /// <summary>
    /// The server's address, ending in '/'.
    /// </summary>
    public readonly string Url;

    private readonly HttpListener listener = new HttpListener();

    public CollectServer(string address)
    {
        TcpListener probe = new TcpListener(IPAddress.Parse(address), 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://" + address + ":" + port + "/";
        listener.Prefixes.Add(Url);
        listener.Start();
        listener.BeginGetContext(OnRequest, null);
    }

    private void OnRequest(IAsyncResult result)
    {
        HttpListenerContext context = listener.EndGetContext(result);
        listener.BeginGetContext(OnRequest, null);
        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
        string request = context.Request.HttpMethod + " " + context.Request.Url.PathAndQuery + " " + body;
        Console.WriteLine("[collect server] " + request);
        Requests.Add(request);
        context.Response.StatusCode = 200;
        context.Response.Close();
    }
}
