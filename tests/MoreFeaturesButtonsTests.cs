/*
 * Drives the MoreFeatures menu form, which each test opens and shows itself. btn_log must hide the
 * menu behind the maintenance window, and that window's soundButton4 must bring it back.
 * btn_transfer, btn_otherReport and btn_productUpDown must refuse with a message while a database
 * check fails, and btn_transfer must open its module once all checks pass. btn_phone must open
 * bindingPhone, btnReturn must dispose the menu, and btn_Image must need a colour printer.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PosCommons.Model.UserModel;
using PosCommons.UI;
using Xunit;

namespace Tests
{
    /// <summary>更多功能的按钮：打开模块前的检查，本插件的维护窗口，绑定手机号，图片打印，返回</summary>
    [Collection("db")]
    public class MoreFeaturesButtonsTests
    {
        public MoreFeaturesButtonsTests()
        {
            DbServer.Login();
        }

        private static Log.MoreFeatures Open()
        {
            Log.MoreFeatures form = new Log.MoreFeatures();
            form.Show();
            return form;
        }

        /// <summary>点击菜单按钮，返回其间弹出的对话框的文字（没有则为 null）并点确定</summary>
        private static string ClickAndAnswer(Form form, string button)
        {
            string message = null;
            Ui.WhenOpen<NewMessageDialog>(d => { message = d.Controls.Find("lblMsg", true)[0].Text; Ui.Click(d.Controls.Find("btnOk", true)[0]); });
            Ui.Click(Ui.Find<SimpleButton>(form, button));
            Ui.Pump(100);
            return message;
        }

        [Fact]
        public void LogButtonOpensTheMaintenanceWindowAndItsBackReturns()
        {
            Ui.Run(() =>
            {
                Log.MoreFeatures form = Open();
                Ui.Click(Ui.Find<SimpleButton>(form, "btn_log"));
                Log.operationWin win = Ui.OpenForm<Log.operationWin>();
                Assert.NotNull(win);
                // The menu is expected to be hidden, not closed, while the maintenance window is
                // open.
                Assert.False(form.Visible);
                Ui.Click(Ui.Find<SoundButton>(win, "soundButton4"));
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void ModuleChecksStopTheButtonWithTheirMessage()
        {
            try
            {
                Ui.Run(() =>
                {
                    Log.MoreFeatures form = Open();
                    // Three days without a day-end posting make btn_transfer refuse. The date is
                    // set back to today right afterwards, so the later checks reach their own
                    // conditions.
                    DbServer.Exec("UPDATE DAILY_POSTING SET POSTING_DATE = datetime('now', 'localtime', '-3 days')");
                    Assert.StartsWith("门店没有进行日结,上一次日结日期:", ClickAndAnswer(form, "btn_transfer"));
                    DbServer.Exec("UPDATE DAILY_POSTING SET POSTING_DATE = datetime('now', 'localtime')");

                    // Turning the sale report flag off blocks btn_otherReport. The final
                    // btn_transfer click still passes with this flag off and with TAKEAWAY_STORE
                    // empty, so the transfer check is expected not to depend on either.
                    DbServer.Exec("UPDATE PRODUCT_STORE SET IS_SALE_REPORT = 'N'");
                    Assert.Equal("该功能权限未开通！", ClickAndAnswer(form, "btn_otherReport"));

                    DbServer.Exec("DELETE FROM TAKEAWAY_STORE");
                    Assert.Equal("未配置外卖门店编码，请联系管理员！", ClickAndAnswer(form, "btn_productUpDown"));

                    // 检查都通过后由 DllInvoke 打开模块：POS 主程序的插件（替身窗口以 DLL 名与方法名为标题）
                    Assert.Null(ClickAndAnswer(form, "btn_transfer"));
                    Assert.Contains("Transfer.dll showProductStockTransferConfig", Application.OpenForms.Cast<Form>().Select(f => f.Text));
                    // The button is expected to be enabled again after the module opened.
                    Assert.True(Ui.Find<SimpleButton>(form, "btn_transfer").Enabled);
                });
            }
            finally
            {
                // Restores the three changed states whether or not the steps passed, for later
                // tests sharing the database.
                DbServer.Exec("UPDATE DAILY_POSTING SET POSTING_DATE = datetime('now', 'localtime')");
                DbServer.Exec("UPDATE PRODUCT_STORE SET IS_SALE_REPORT = 'Y'");
                // The NOT EXISTS guard adds the WM001 mapping only when the table is empty, so it
                // never duplicates a row that is still there.
                DbServer.Exec("INSERT INTO TAKEAWAY_STORE (PRODUCT_STORE_ID, PLAT_STORE_ID) SELECT 'S001', 'WM001' WHERE NOT EXISTS (SELECT 1 FROM TAKEAWAY_STORE)");
            }
        }

        [Fact]
        public void PhoneButtonOpensBindingPhoneAndReturnCloses()
        {
            Ui.Run(() =>
            {
                Log.MoreFeatures form = Open();
                bool opened = false;
                Ui.WhenOpen<bindingPhone>(f => { opened = true; f.Close(); });
                Ui.Click(Ui.Find<SimpleButton>(form, "btn_phone"));
                Assert.True(opened);
                Ui.Click(Ui.Find<SimpleButton>(form, "btnReturn"));
                // btnReturn is expected to dispose the menu form, not just hide it.
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void ImageButtonNeedsAColourPrinter()
        {
            Ui.Run(() =>
            {
                Log.MoreFeatures form = Open();
                isPrintParameter.scPrintName = "不打印";
                Ui.Click(Ui.Find<SimpleButton>(form, "btn_Image"));
                // TipsDialog.dialog holds the last dialog shown, so its label gives the message of
                // this click.
                Assert.Equal("该门店未配置指定彩色打印机，无法进行图片打印！", TipsDialog.dialog.Controls.Find("lblMsg", true)[0].Text);
                // TipsDialog.show does not start timer1, and each one-second tick lowers the
                // static second and closes the dialog at zero or below. Closing within 5000 ms
                // therefore means the form started the timer with second at about five or less.
                Assert.True(Ui.WaitFor(() => TipsDialog.dialog.IsDisposed, 5000));

                // With a named colour printer and its id, the PrintImage window opens instead.
                // These static values stay set after the test.
                isPrintParameter.scPrintName = "彩色打印机";
                isPrintParameter.scPrintId = "USB001";
                bool opened = false;
                Ui.WhenOpen<Log.PrintImage>(f => { opened = true; f.Close(); });
                Ui.Click(Ui.Find<SimpleButton>(form, "btn_Image"));
                Assert.True(opened);
            });
        }
    }
}
