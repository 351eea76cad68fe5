// 替身：SQL Server（本机无法获得）。在 127.0.0.1 上监听，按 Mono 的 System.Data.SqlClient 所用的 TDS 协议应答
// （不加密的 prelogin、login、SQL 批处理、sp_executesql、事务请求），把每条语句改写后在 SQLite 数据库文件上执行。
// 用法：mono SqlServer.exe <端口> <数据库文件>；文件不存在时先执行程序目录下的 db/schema.sql 与 db/seed.sql。
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: SqlServer.exe <port> <database file>");
                return 2;
            }
            int port = int.Parse(args[0]);
            string dbFile = Path.GetFullPath(args[1]);
            if (!File.Exists(dbFile))
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "db");
                using (SqliteConnection conn = Open(dbFile))
                {
                    foreach (string script in new[] { "schema.sql", "seed.sql" })
                    {
                        foreach (string statement in SqlTranslator.Translate(File.ReadAllText(Path.Combine(dir, script))))
                        {
                            using (SqliteCommand cmd = new SqliteCommand(statement, conn)) cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + port + ", database " + dbFile);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(() => new TdsSession(client, dbFile).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }

        public static SqliteConnection Open(string dbFile)
        {
            SqliteConnection conn = new SqliteConnection("Data Source=" + dbFile + ";Version=3;Default Timeout=10");
            conn.Open();
            return conn;
        }
    }
}
