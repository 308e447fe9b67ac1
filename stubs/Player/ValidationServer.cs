// Stands in for the maker's purchase-validation server (api-mobile.example): an HTTP server on loopback that
// answers the ping and refuses every validation, so no purchase is ever confirmed.
using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Player
{
    public sealed class ValidationServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();

        public ValidationServer(int port)
        {
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            _listener.Start();
            Task.Run(Serve);
        }

        public int Validations { get; private set; }

        public void Dispose() => _listener.Close();

        private async Task Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                string path = context.Request.Url.AbsolutePath;
                string body;
                if (path == "/api/ping")
                {
                    body = "{\"success\": true}";
                }
                else if (context.Request.HttpMethod == "POST" && path.StartsWith("/api/apps/") && path.EndsWith("/transactions/validate"))
                {
                    Validations++;
                    body = "{\"success\": true, \"valid\": false, \"error_msg\": \"transaction not found\"}";
                }
                else
                {
                    context.Response.StatusCode = 404;
                    body = "{\"success\": false, \"error_msg\": \"not found\"}";
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        }
    }
}
