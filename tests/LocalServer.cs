/*
 * Serves the same bytes to each request from a background loop until Dispose closes the listener,
 * which makes GetContext throw and ends the loop.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace tests
{
    /// <summary>
    /// Serves one body to every request on a free loopback port, as a page or a file would be.
    /// </summary>
    sealed class LocalServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();

        public readonly string Url;

        public LocalServer(byte[] body)
        {
            // Binding to port 0 lets the system pick a free port, which is read and released
            // before HttpListener claims it under the prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(() => Serve(body));
        }

        void Serve(byte[] body)
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                // The length is set for HEAD requests as well, so net.Http.FileSize can read it
                // although no body is sent.
                context.Response.ContentLength64 = body.Length;
                if (context.Request.HttpMethod != "HEAD")
                {
                    context.Response.OutputStream.Write(body, 0, body.Length);
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
