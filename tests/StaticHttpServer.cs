using System;
using System.IO;
using System.Net;
using System.Threading;

namespace Tests
{
    /// <summary>127.0.0.1 上的静态 HTTP 服务器（更新服务器与图片服务器的替身），目录为临时文件夹</summary>
    public class StaticHttpServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "log-tests-http-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;

        public StaticHttpServer(int port)
        {
            Directory.CreateDirectory(Folder);
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string file = Path.Combine(Folder, context.Request.Url.AbsolutePath.TrimStart('/'));
                if (File.Exists(file))
                {
                    byte[] data = File.ReadAllBytes(file);
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                else context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Stop();
            Directory.Delete(Folder, true);
        }
    }
}
