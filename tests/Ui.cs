/*
 * Helpers the UI tests use. Run executes a test body on a fresh STA thread; Find, Click and
 * WhenOpen act on that thread's forms; OpenForm and Alerts read back what is open. Click raises
 * the event synchronously, so a modal dialog opened by the handler blocks until something closes
 * it. That is why WhenOpen must be registered before the click. The assembly attribute turns off
 * parallel test runs, because the tests share the working directory, the image folder and the
 * database.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>界面测试的辅助：在 STA 线程上运行，像用户一样点击，等待窗体</summary>
    public static class Ui
    {
        public static void Run(Action action)
        {
            Exception error = null;
            // Each call gets a new thread. Exceptions are caught inside it because an exception on
            // that thread would not reach the test.
            Thread thread = new Thread(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    // Every open form is disposed, even after a failure, so the next Run starts
                    // with none. The ToList copy is needed because disposing removes forms from
                    // OpenForms while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            // The apartment state must be set before Start, and Windows Forms needs an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Capture rethrows on the test thread while keeping the original stack trace.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>在工作目录中运行 shell 命令（按字面名建立或删除 Windows 路径的替身文件与目录）</summary>
        public static void Shell(string command)
        {
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("/bin/sh") { UseShellExecute = false, RedirectStandardInput = true });
            p.StandardInput.WriteLine(command);
            // Closing stdin ends the shell's input, so it exits after running the command.
            p.StandardInput.Close();
            p.WaitForExit();
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>等待条件成立，期间处理消息</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The condition is checked once more after the deadline, so a success at the last
            // moment still counts.
            return condition();
        }

        /// <summary>像主程序那样打开维护窗口</summary>
        public static Log.operationWin OpenMaintenanceWindow()
        {
            Log.operationWin win = new Log.operationWin(new PosCommons.Moudule.BaseMainForm());
            win.Show();
            return win;
        }

        public static T OpenForm<T>() where T : Form
        {
            // The last live match is the most recently opened form of that type; the result is
            // null when none is open.
            return Application.OpenForms.OfType<T>().LastOrDefault(f => !f.IsDisposed);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants. Single throws when the name matches no control or more
            // than one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>点击控件（与用户点击一样触发 Click 事件）</summary>
        public static void Click(Control control)
        {
            // OnClick is protected, so reflection calls it to raise Click on any control type,
            // including PictureBox.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>当名为 T 的窗体打开时（含模态窗体）对它做 answer</summary>
        public static void WhenOpen<T>(Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks on this thread's message loop, including a modal
            // dialog's loop, so it can reach a form shown with ShowDialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = OpenForm<T>();
                if (form == null || !form.Visible) return;
                // The timer is stopped and disposed before answer runs, so answer is called once
                // even if it opens another modal loop.
                timer.Stop();
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>当前显示的提示窗的文字</summary>
        public static string[] Alerts()
        {
            // Each open, undisposed Form_Alert contributes its lblMsg text.
            return Application.OpenForms.OfType<PosCommons.UI.Form_Alert>().Where(f => !f.IsDisposed)
                .Select(f => f.Controls.Find("lblMsg", true)[0].Text).ToArray();
        }
    }
}
