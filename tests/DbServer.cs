/*
 * Starts the SqlServer.exe program on port 14331 with a temp database file deleted first, so the
 * program builds the tables again from schema.sql and seed.sql. It then waits until the port
 * accepts connections. As an xUnit collection fixture, one instance serves every class marked
 * [Collection("db")], which xUnit runs one after another, and the process is killed when the
 * collection is done. The static helpers set the login model and send SQL through the program's
 * DataBase class.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using PosCommons.Database;
using PosCommons.Model.UserModel;
using Xunit;

namespace Tests
{
    /// <summary>测试用的 SQL Server 替身：新的数据库文件（schema.sql 与 seed.sql），端口见 tests.dll.config</summary>
    public class DbServer : IDisposable
    {
        public const int Port = 14331;
        private readonly Process process;

        public DbServer()
        {
            string dbFile = Path.Combine(Path.GetTempPath(), "log-tests-" + Port + ".db");
            File.Delete(dbFile);
            // The database path is quoted on the command line in case the temp path contains
            // spaces.
            process = Process.Start(new ProcessStartInfo("mono", "SqlServer.exe " + Port + " \"" + dbFile + "\"") { UseShellExecute = false });
            // Up to 100 tries 100 ms apart, about 10 s plus connect time. Each try opens and at
            // once closes a connection, and the constructor returns on the first success.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new TimeoutException("SqlServer stand-in did not start");
        }

        /// <summary>登录为示例门店的收银员（如 POS 登录时所做）</summary>
        public static void Login(string storeId = "S001", string role = "CASHIER")
        {
            UserLoginModel.PRODUCT_STORE_ID = storeId;
            UserLoginModel.PARTY_ID = "10001";
            UserLoginModel.ROLE_TYPE_ID = role;
        }

        public static int Exec(string sql)
        {
            return new DataBase().update(sql);
        }

        /// <summary>
        /// Convert.ToInt64 turns a null result into 0.
        /// </summary>
        public static long Count(string sql)
        {
            return Convert.ToInt64(new DataBase().ExecuteScalar(sql, null));
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.Dispose();
        }
    }

    /// <summary>
    /// Empty marker class: ICollectionFixture&lt;DbServer&gt; tells xUnit to create one DbServer
    /// for the db collection and dispose it afterwards.
    /// </summary>
    [CollectionDefinition("db")]
    public class DbCollection : ICollectionFixture<DbServer>
    {
    }
}
