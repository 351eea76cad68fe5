/*
 * Covers three maintenance window buttons: soundButton9 downloads back-office data through the
 * PosSync.exe program and its pipe, soundButton6 updates the POS version from files served over
 * HTTP, and soundButton18 prints a test receipt that is expected in receipt_spool.txt. The
 * download tests vary whether PosSync exists, runs and answers, then check the alerts, the log and
 * schedule tables and that the button is enabled again. The update test first fails without the
 * POS folder, then succeeds and compares the placed files with the served ones.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using PosCommons.Model.UserModel;
using PosCommons.UI;
using Xunit;

namespace Tests
{
    /// <summary>下载最新后台数据（PosSync 同步程序）、POS 版本更新、小票打印测试</summary>
    [Collection("db")]
    public class DataAndUpdateTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test here starts logged in as the
        /// S001 cashier even if an earlier test changed the login.
        /// </summary>
        public DataAndUpdateTests()
        {
            DbServer.Login();
        }

        private static Process StartPosSync()
        {
            // Started from the PosSync folder under the current directory. A fixed 1.5 s wait, not
            // a readiness check, gives the program time to open its pipe before the button is
            // clicked.
            Process p = Process.Start(new ProcessStartInfo("mono", "PosSync.exe") { UseShellExecute = false, WorkingDirectory = "PosSync" });
            Thread.Sleep(1500);
            return p;
        }

        [Fact]
        public void DownloadLogsTheRequestClearsTheScheduleAndSyncsThroughPosSync()
        {
            // Counted before the click because earlier tests in the collection may already have
            // added log rows; the test expects exactly one more.
            long before = DbServer.Count("SELECT COUNT(1) FROM DOWNLOAD_LOG WHERE PRODUCT_STORE_ID = 'S001' AND STATUS = '1'");
            // A pending schedule row that the download is expected to clear.
            DbServer.Exec("INSERT INTO SYNC_SCHEDULE (TABLE_NAME) VALUES ('PRODUCT')");
            Process sync = StartPosSync();
            try
            {
                Ui.Run(() =>
                {
                    Log.operationWin win = Ui.OpenMaintenanceWindow();
                    // 同步在界面线程上进行：按钮由界面线程恢复
                    int uiThread = Thread.CurrentThread.ManagedThreadId, enabledOn = 0;
                    // The handler keeps the thread of the last Enabled change, which after the
                    // wait below is the re-enabling. Comparing it with uiThread shows the button
                    // was restored on the UI thread.
                    Ui.Find<SoundButton>(win, "soundButton9").EnabledChanged += (s, e) => enabledOn = Thread.CurrentThread.ManagedThreadId;
                    Ui.Click(Ui.Find<SoundButton>(win, "soundButton9"));
                    Assert.True(Ui.WaitFor(() => Ui.Find<SoundButton>(win, "soundButton9").Enabled));
                    Assert.Equal(uiThread, enabledOn);
                    // No WForm may remain open once the download has finished.
                    Assert.Null(Ui.OpenForm<Log.WForm>());
                });
            }
            finally
            {
                // Killed in finally because the PosSync program loops forever waiting for new
                // clients.
                sync.Kill();
            }
            Assert.Equal(before + 1, DbServer.Count("SELECT COUNT(1) FROM DOWNLOAD_LOG WHERE PRODUCT_STORE_ID = 'S001' AND STATUS = '1'"));
            Assert.Equal(0, DbServer.Count("SELECT COUNT(1) FROM SYNC_SCHEDULE"));
        }

        [Fact]
        public void DownloadWarnsWhenPosSyncIsMissingAndAsksToStartItWhenItIsNotRunning()
        {
            // 代码按 BaseDirectory + "PosSync\\PosSync.exe" 找同步程序；xunit 的 AppDomain 的 BaseDirectory 没有结尾的 '/'，
            // 这里让该路径同样指向输出目录中的 PosSync（先没有它）
            string link = (AppDomain.CurrentDomain.BaseDirectory + "PosSync").Replace("//", "/");
            // Removes any link left by the second half of this test, so the first click finds no
            // PosSync program; -f keeps this quiet when no link exists.
            Ui.Shell("rm -f '" + link + "'");
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Ui.Find<SoundButton>(win, "soundButton9"));
                // Exactly one alert is expected, and soundButton4 must still be usable.
                Assert.Equal(new[] { "同步程序未运行" }, Ui.Alerts());
                Assert.True(Ui.Find<SoundButton>(win, "soundButton4").Enabled);
            });
            // With the link pointing at the PosSync folder, the program is found but not running,
            // so a question dialog is expected instead of an alert. The handler answers it with
            // btnCancel.
            Ui.Shell("ln -s '" + Path.GetFullPath("PosSync") + "' '" + link + "'");
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                string asked = null;
                Ui.WhenOpen<NewMessageDialog>(d => { asked = d.Controls.Find("lblMsg", true)[0].Text; Ui.Click(d.Controls.Find("btnCancel", true)[0]); });
                Ui.Click(Ui.Find<SoundButton>(win, "soundButton9"));
                Assert.Equal(new string[0], Ui.Alerts());
                Assert.Equal("同步程序未运行,是否启动同步程序?", asked);
                Assert.True(Ui.Find<SoundButton>(win, "soundButton9").Enabled);
            });
        }

        [Fact]
        public void DownloadWarnsWhenNoSyncPipeAnswers()
        {
            // 名为 PosSync 却不提供管道的进程
            string fake = Path.Combine(Path.GetTempPath(), "PosSync");
            // A copy of sleep named PosSync gives a running process of that name that opens no
            // syncAll pipe. It runs for 60 s and is killed in finally.
            Ui.Shell("cp /bin/sleep '" + fake + "'");
            Process process = Process.Start(new ProcessStartInfo(fake, "60") { UseShellExecute = false });
            try
            {
                Ui.Run(() =>
                {
                    Log.operationWin win = Ui.OpenMaintenanceWindow();
                    Ui.Click(Ui.Find<SoundButton>(win, "soundButton9"));
                    Assert.Contains("连接同步程序失败", Ui.Alerts());
                    Assert.Null(Ui.OpenForm<Log.WForm>());
                    Assert.True(Ui.Find<SoundButton>(win, "soundButton9").Enabled);
                });
            }
            finally
            {
                process.Kill();
            }
        }

        [Fact]
        public void VersionUpdateNeedsThePosFolderThenPutsTheServedUpdaterAndListBesideTheProgram()
        {
            string list = File.ReadAllText("UpdateList.xml");
            // The WebServer class runs inside this process and serves the UpdateServer folder on
            // port 18080; leaving the using block closes its listener.
            using (new WebServer.Program("UpdateServer", 18080))
            {
                // Points the update list setting at that server.
                DbServer.Exec("UPDATE SYSTEM_PARAMETER SET PARAM_VALUE = 'http://127.0.0.1:18080/' WHERE PARAM_NAME = 'UPDATE_LIST'");
                // Removes the POS folder so the first click must fail. The folder is created again
                // before the second click and in finally.
                Ui.Shell("rmdir 'D:\\BridaVik'");
                // Updater 的其他配置留下；上次失败留下的更长的文件被整个替换
                File.WriteAllText("UpdateList.xml", list.Replace("<Url>", "<Version>1.0</Version><Url>"));
                Directory.CreateDirectory("AutoUpdate");
                // A 4096-byte leftover inside the AutoUpdate folder; after the successful update
                // the folder itself is expected to be gone.
                File.WriteAllText("AutoUpdate/AutoUpdate.exe", new string('x', 4096));
                try
                {
                    Ui.Run(() =>
                    {
                        Log.operationWin win = Ui.OpenMaintenanceWindow();
                        Ui.Click(Ui.Find<SoundButton>(win, "soundButton6"));
                        Assert.Equal(new[] { "更新版本失败，请检查POS路径！" }, Ui.Alerts());
                        Assert.True(Ui.Find<SoundButton>(win, "soundButton6").Enabled);
                    });
                    XmlDocument xml = new XmlDocument();
                    xml.Load("UpdateList.xml");
                    // Even the failed attempt has written the server address into Url, while
                    // keeping the added Version.
                    Assert.Equal("http://127.0.0.1:18080/", xml.SelectSingleNode("//Url").InnerText);
                    Assert.Equal("1.0", xml.SelectSingleNode("//Version").InnerText);
                    Ui.Shell("mkdir -p 'D:\\BridaVik'");
                    // 窗口不显示（没有窗口句柄）：替换文件之后关闭 POS 程序的 Invoke 失败，测试进程不被结束
                    Ui.Run(() => Ui.Click(Ui.Find<SoundButton>(new Log.operationWin(new PosCommons.Moudule.BaseMainForm()), "soundButton6")));
                    // The updater and the list served from UpdateServer (OldUpdateList.xml) must
                    // now sit in the working directory with exactly the served content.
                    Assert.Equal(File.ReadAllText("UpdateServer/AutoUpdate.exe"), File.ReadAllText("AutoUpdate.exe"));
                    Assert.Equal(File.ReadAllText("UpdateServer/OldUpdateList.xml"), File.ReadAllText("UpdateList.xml"));
                    Assert.False(Directory.Exists("AutoUpdate"));
                }
                finally
                {
                    // Puts back the POS folder, the original list and the working directory,
                    // whether or not the asserts passed, so later tests see them as before.
                    Ui.Shell("mkdir -p 'D:\\BridaVik'");
                    File.WriteAllText("UpdateList.xml", list);
                    File.Delete("AutoUpdate.exe");
                }
            }
        }

        [Theory]
        [InlineData("1", "打印测试小票")]
        [InlineData("2", "销售测试单")]
        public void ReceiptPrintTestPrintsATestTicketOrThroughThePrintTemplateTheTestSaleOrder(string paperType, string printed)
        {
            // Static print settings: paper type 1 expects the test ticket text and 2 the test sale
            // order. Both stay set for later tests in the process.
            isPrintParameter.printPaperType = paperType;
            isPrintParameter.tbPrintName = "不打印";
            // Deleted first, so the wait below only succeeds on a file written by this click.
            File.Delete("receipt_spool.txt");
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Ui.Find<SoundButton>(win, "soundButton18"));
                Assert.True(Ui.WaitFor(() => File.Exists("receipt_spool.txt")));
            });
            // File.Exists turns true once the file is created, which can be before its text is
            // written, so a short pause comes before reading it.
            Thread.Sleep(200);
            string ticket = File.ReadAllText("receipt_spool.txt");
            Assert.Contains(printed, ticket);
            // The logged-in store id must appear on either kind of ticket.
            Assert.Contains("S001", ticket);
        }
    }
}
