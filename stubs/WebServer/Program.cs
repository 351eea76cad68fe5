// 替身：POS 的更新服务器与图片服务器，以及 whois.pconline.com.cn 的 IP 查询（本机无法获得）。
// 在 127.0.0.1:<端口> 上提供目录中的文件；在 whois.pconline.com.cn:80（hosts 指向 127.0.0.1）上对 /ip.jsp
// 以纯文本应答调用方的地址及其所在，按请求的来源地址得出：回环为本机，私有网段为局域网，其他为未知。
// 用法：mono WebServer.exe <目录> [端口，缺省 8080]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WebServer
{
    public class Program : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;

        public Program(string folder, int port)
        {
            this.folder = folder;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Prefixes.Add("http://whois.pconline.com.cn:80/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (new Program(args[0], args.Length > 1 ? int.Parse(args[1]) : 8080))
            {
                Console.WriteLine("WebServer stand-in serving " + Path.GetFullPath(args[0]) + " and whois.pconline.com.cn/ip.jsp");
                Thread.Sleep(Timeout.Infinite);
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                string name = context.Request.Url.AbsolutePath.TrimStart('/');
                string file = Path.Combine(folder, name);
                byte[] data = null;
                if (context.Request.Url.Host == "whois.pconline.com.cn")
                {
                    if (name == "ip.jsp")
                    {
                        IPAddress address = context.Request.RemoteEndPoint.Address;
                        data = Encoding.UTF8.GetBytes(address + " " + Where(address));
                        context.Response.ContentType = "text/plain; charset=utf-8";
                    }
                }
                else if (name.Length > 0 && File.Exists(file)) data = File.ReadAllBytes(file);
                if (data == null) context.Response.StatusCode = 404;
                else
                {
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                }
                context.Response.Close();
            }
        }

        private static string Where(IPAddress address)
        {
            if (IPAddress.IsLoopback(address)) return "本机";
            byte[] b = address.GetAddressBytes();
            if (address.AddressFamily == AddressFamily.InterNetwork && (b[0] == 10 || b[0] == 172 && b[1] >= 16 && b[1] < 32 || b[0] == 192 && b[1] == 168))
                return "局域网";
            return "未知";
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
