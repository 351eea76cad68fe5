/*
 * Exercises the maintenance window's time sync, network check, startup cleanup, DNS repair and log
 * viewer buttons through Ui. It checks their alerts, the files they write or delete, and that the
 * buttons are enabled again afterwards. Time sync needs a local NTP server: StartNtp launches it
 * with chronyd, and the test kills that process id in finally. Files such as SetLocalTime.log, the
 * startup batch files, the NLog logs and DLLS/log.txt are prepared or locked before clicking. They
 * are checked after Ui.Run returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NLog;
using PosCommons.UI;
using Xunit;

namespace Tests
{
    /// <summary>维护窗口的系统功能：时间同步、网络检查、启动项优化、日志查看</summary>
    public class SystemJobsTests
    {
        private static SoundButton Button(Form win, string name)
        {
            return Ui.Find<SoundButton>(win, name);
        }

        /// <summary>chrony 在 127.0.0.1 上提供本机时间（-x：从不设置时钟）</summary>
        private static int StartNtp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "log-tests-chrony");
            Directory.CreateDirectory(dir);
            string pidFile = Path.Combine(dir, "chronyd.pid");
            File.WriteAllText(Path.Combine(dir, "chrony.conf"), "port 123\nbindaddress 127.0.0.1\nallow 127.0.0.1\nlocal stratum 10\ncmdport 0\npidfile " + pidFile + "\n");
            // chronyd detaches into the background, so WaitForExit returns once the launcher
            // exits. The pid file, awaited for up to 5000 ms, shows the daemon is up, and the 500
            // ms sleep gives it time to start answering.
            Process.Start(new ProcessStartInfo("chronyd", "-x -f " + Path.Combine(dir, "chrony.conf")) { UseShellExecute = false }).WaitForExit();
            Assert.True(Ui.WaitFor(() => File.Exists(pidFile), 5000));
            Thread.Sleep(500);
            return int.Parse(File.ReadAllText(pidFile).Trim());
        }

        [Fact]
        public void TimeSyncHandsTheNtpTimeToSetLocalTimeAndWarnsWithoutAnswer()
        {
            // Deleting the log first means its last line can only come from this run.
            File.Delete("SetLocalTime.log");
            int ntp = StartNtp();
            try
            {
                Ui.Run(() =>
                {
                    Log.operationWin win = Ui.OpenMaintenanceWindow();
                    Ui.Click(Button(win, "soundButton8"));
                    Assert.Contains("执行成功，在线业务可正常使用，如果故障依旧，请联系POS当地管理员！", Ui.Alerts());
                    Assert.True(Button(win, "soundButton8").Enabled);
                });
            }
            finally
            {
                Process.GetProcessById(ntp).Kill();
            }
            // The last line is the time handed to SetLocalTime. Because the server serves this
            // machine's clock, that time must be within 10 seconds of now.
            DateTime recorded = DateTime.Parse(File.ReadAllLines("SetLocalTime.log").Last());
            Assert.True(Math.Abs((recorded - DateTime.Now).TotalSeconds) < 10, recorded.ToString());

            // The pause after the kill lets the server go away, so the second sync gets no answer.
            Thread.Sleep(500);
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Button(win, "soundButton8"));
                Assert.Contains("同步失败，请检查网络！", Ui.Alerts());
            });
        }

        [Fact]
        public void NetworkCheckListsEveryAddressAndBackHidesThePanel()
        {
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Button(win, "soundButton11"));
                ListView list = Ui.Find<ListView>(win, "listView1");
                Assert.True(Ui.Find<Panel>(win, "panel1").Visible);
                // Rows are expected in this order, with the address in sub-item 1 and the status
                // in sub-item 2.
                Assert.Equal(new[] { "127.0.0.1", "ngl.pos-backend.example", "etl.pos-backend.example", "mq.pos-backend.example", "eis.pos-backend.example", "api.pos-backend.example" },
                    list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray());
                Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Equal("正常", i.SubItems[2].Text));
                // soundButton3 stays disabled while panel1 is shown and is enabled again once
                // soundButton12 hides the panel.
                Assert.False(Button(win, "soundButton3").Enabled);

                Ui.Click(Button(win, "soundButton12"));
                Assert.False(Ui.Find<Panel>(win, "panel1").Visible);
                Assert.True(Button(win, "soundButton3").Enabled);
            });
        }

        [Fact]
        public void StartupCleanupDeletesTheStartupBatchFiles()
        {
            string folder = @"C:\Users\Administrator\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Startup\";
            // Creates both batch files under the literal startup path, so the cleanup has
            // something to delete.
            Ui.Shell("touch '" + folder + "runservice.bat' '" + folder + "install.bat'");
            Assert.True(File.Exists(folder + "install.bat"));
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Button(win, "soundButton10"));
                Assert.Contains("执行成功，启动项清理成功！", Ui.Alerts());
            });
            Assert.False(File.Exists(folder + "runservice.bat"));
            Assert.False(File.Exists(folder + "install.bat"));
        }

        [Fact]
        public void DnsRepairThatCannotRunItsBatchLeavesTheWindowUsable()
        {
            // netsh 与 .bat 只有 Windows 才有：这里的作业按代码本身的 catch 失败
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Button(win, "soundButton7"));
                Assert.True(Button(win, "soundButton4").Enabled);
            });
        }

        [Fact]
        public void InfoLogViewerShowsTodaysLogAndClosingEnablesTheButtons()
        {
            // Flush writes the marker into today's log before the viewer reads it.
            LogManager.GetLogger("SystemJobsTests").Info("日志查看测试标记");
            LogManager.Flush();
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                string shown = null;
                // LogForm is modal, so the handler reads its text and clicks Return from inside
                // its loop. shown stays null if the form never appeared.
                Ui.WhenOpen<log.LogForm>(f => { shown = f.textBox1.Text; Ui.Click(Ui.Find<SoundButton>(f, "btnReturn")); });
                Ui.Click(Button(win, "soundButton14"));
                Assert.Contains("日志查看测试标记", shown);
                Assert.True(Button(win, "soundButton14").Enabled);
            });
        }

        [Fact]
        public void DebugLogViewerEnablesTheButtonsWhenTheLogCannotBeRead()
        {
            // Flushing first writes pending log lines before the file is locked.
            LogManager.Flush();
            string debugLog = "Logs/pos_dalmedex_Debug_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            // FileShare.None holds the file exclusively, so the viewer's read fails and no LogForm
            // may open.
            using (new FileStream(debugLog, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
            {
                Ui.Run(() =>
                {
                    Log.operationWin win = Ui.OpenMaintenanceWindow();
                    Ui.Click(Button(win, "soundButton15"));
                    Assert.Null(Ui.OpenForm<log.LogForm>());
                    Assert.True(Button(win, "soundButton4").Enabled);
                });
            }
        }

        [Fact]
        public void PaymentLogViewerWarnsWhenMissingAndRemovesALogOverThreeMegabytes()
        {
            Directory.CreateDirectory("DLLS");
            File.Delete("DLLS/log.txt");
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Button(win, "soundButton13"));
                Assert.Contains("未找到移动支付日志文件，请尝试重新支付！", Ui.Alerts());
            });

            // 4 * 1024 * 1024 = 4,194,304 bytes, which is above the three megabytes the viewer
            // accepts, so it should delete the file.
            File.WriteAllBytes("DLLS/log.txt", new byte[4 * 1024 * 1024]);
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Button(win, "soundButton13"));
                Assert.Contains("日志文件过大无法打开，已自动清理，请尝试重新支付！", Ui.Alerts());
                Assert.True(Button(win, "soundButton13").Enabled);
            });
            Assert.False(File.Exists("DLLS/log.txt"));
        }
    }
}
