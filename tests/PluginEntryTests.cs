/*
 * Loads log.dll through DllInvoke the way a host program would, calling log.Run.showLog with a
 * shown BaseMainForm. It checks that the maintenance window replaces the host on screen, with 13
 * visible and enabled SimpleButton direct children. It then checks that soundButton4 disposes the
 * window and shows the host again. No login is done for this test.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PosCommons.Moudule;
using PosCommons.Moudule.DLL;
using Xunit;

namespace Tests
{
    public class PluginEntryTests
    {
        [Fact]
        public void HostCallOpensMaintenanceWindowAndBackShowsHostAgain()
        {
            Ui.Run(() =>
            {
                BaseMainForm host = new BaseMainForm();
                host.Show();
                DllInvoke.Invoke("log.dll", "log.Run", "showLog", new object[] { host }, out object result);

                Log.operationWin win = Ui.OpenForm<Log.operationWin>();
                Assert.NotNull(win);
                Assert.True(win.Visible);
                Assert.False(host.Visible);
                var buttons = win.Controls.OfType<SimpleButton>().Where(b => b.Visible).ToList();
                Assert.Equal(13, buttons.Count);
                Assert.All(buttons, b => Assert.True(b.Enabled));

                Ui.Click(Ui.Find<SimpleButton>(win, "soundButton4"));
                Assert.True(host.Visible);
                Assert.True(win.IsDisposed);
            });
        }
    }
}
