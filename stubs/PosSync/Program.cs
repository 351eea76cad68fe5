// 替身：POS 的数据同步程序 PosSync（本机无法获得）。提供命名管道 "syncAll"：
// 每个连上来的客户端收到一行同步结果（"True"）后连接关闭。
using System;
using System.IO;
using System.IO.Pipes;

namespace PosSync
{
    public static class Program
    {
        public static void Main()
        {
            while (true)
            {
                using (NamedPipeServerStream server = new NamedPipeServerStream("syncAll", PipeDirection.Out, NamedPipeServerStream.MaxAllowedServerInstances))
                {
                    server.WaitForConnection();
                    try
                    {
                        StreamWriter writer = new StreamWriter(server);
                        writer.WriteLine("True");
                        writer.Flush();
                    }
                    catch (IOException ex)
                    {
                        Console.Error.WriteLine("PosSync: " + ex.Message);
                    }
                }
            }
        }
    }
}
