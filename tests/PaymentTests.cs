/*
 * Calls PaymentDll's payment, refund and couponPay and drives the payment windows. It then reads
 * the request text the payment library writes to DLLS/log.txt and checks fixed-width fields by
 * character offset. Amounts appear as 12-digit zero-padded cents, and text fields are padded right
 * with spaces to their width. The constructor runs before each test: it logs in, sets the
 * library's paid flag to 0 so calls come back unpaid, and deletes the log so LastRequest sees only
 * the current test's requests.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DevExpress.XtraEditors;
using PosCommons.UI;
using Xunit;

namespace Tests
{
    /// <summary>移动支付测试与支付库：请求的定长字段、米雅门店常量、对未支付应答的解析</summary>
    [Collection("db")]
    public class PaymentTests
    {
        [DllImport("APay.dll")]
        private static extern void APay_SetPaid(int paid);

        public PaymentTests()
        {
            DbServer.Login();
            APay_SetPaid(0);
            Directory.CreateDirectory("DLLS");
            File.Delete("DLLS/log.txt");
        }

        /// <summary>替身收到的最后一个请求（DLLS/log.txt）</summary>
        private static string LastRequest()
        {
            string log = File.ReadAllText("DLLS/log.txt", Encoding.UTF8);
            // The marker "请求:[" is four characters long, so +4 moves start to the first character
            // after the bracket. The request then runs up to the next "]\n".
            int start = log.LastIndexOf("请求:[") + 4;
            return log.Substring(start, log.IndexOf("]\n", start) - start);
        }

        /// <summary>
        /// Offsets count characters of the logged request string.
        /// </summary>
        private static string Field(string request, int offset, int length)
        {
            return request.Substring(offset, length);
        }

        [Fact]
        public void PaymentSendsTheFixedWidthRequestAndParsesTheUnpaidAnswer()
        {
            PaymentDll.paymentDll pay = new PaymentDll.paymentDll();
            // "12.34" is sent as 1234 cents padded to 12 digits, "000000001234". "12.50" lands at
            // offset 305 the same way.
            pay.payment("12.34", "PAY1", "ORDER1", "12.50", "NP", "280000000000000001", true, false, "11");
            string req = LastRequest();
            // Payment requests are 3150 characters long. Offset 0 holds the last argument (2
            // characters). Offsets 2, 17 and 32 are 15-wide fields, 47 is the 64-wide payment id,
            // and 111 is the 30-wide code. Offsets 141 and 305 are amounts, 153 is the 64-wide
            // order, 281 is a 12-wide flag, and 1085 is the 16-wide fifth argument.
            Assert.Equal(3150, req.Length);
            Assert.Equal("11", Field(req, 0, 2));
            Assert.Equal("MY0001".PadRight(15), Field(req, 2, 15));
            Assert.Equal("10001".PadRight(15), Field(req, 17, 15));
            Assert.Equal("S001".PadRight(15), Field(req, 32, 15));
            Assert.Equal("PAY1".PadRight(64), Field(req, 47, 64));
            Assert.Equal("280000000000000001".PadRight(30), Field(req, 111, 30));
            Assert.Equal("000000001234", Field(req, 141, 12));
            Assert.Equal("ORDER1".PadRight(64), Field(req, 153, 64));
            // The boolean pair (true, false) gives flag Q here; the later call with (false, true)
            // expects B.
            Assert.Equal("Q".PadRight(12), Field(req, 281, 12));
            Assert.Equal("000000001250", Field(req, 305, 12));
            Assert.Equal("NP".PadRight(16), Field(req, 1085, 16));
            // Offset 1101 holds 1 for payment and couponPay, and 0 for refund.
            Assert.Equal("1", Field(req, 1101, 1));

            Assert.Equal("100001", pay.myPayRep.reqId);
            Assert.Equal("NOTPAY", pay.myPayRep.orderStatus.Trim());
            Assert.Equal("支付失败：订单未支付", pay.myPayRep.reqDescribe.Trim());
            // tradeDate is expected to be today's date in yyyyMMdd form.
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd"), pay.myPayRep.tradeDate);
            Assert.Equal("000000001234", pay.myPayRep.originalAmount);

            // 京东：平台标志 B
            pay.payment("1", "PAY3", "ORDER3", "", "", "280000000000000001", false, true, "11");
            Assert.Equal("B".PadRight(12), Field(LastRequest(), 281, 12));
        }

        [Fact]
        public void RefundSendsTheOriginalOrderAndAmount()
        {
            PaymentDll.paymentDll pay = new PaymentDll.paymentDll();
            // "0.5" becomes 50 cents at offset 141. The original order THIRD9 goes to offset 217
            // and the fifth argument to offset 281. No payment code is sent, so offset 111 stays
            // blank.
            string answer = pay.refund("0.5", "PAY2", "ORDER2", "THIRD9", "000000000050", "12");
            string req = LastRequest();
            Assert.Equal("12", Field(req, 0, 2));
            Assert.Equal(new string(' ', 30), Field(req, 111, 30));
            Assert.Equal("000000000050", Field(req, 141, 12));
            Assert.Equal("THIRD9".PadRight(64), Field(req, 217, 64));
            Assert.Equal("000000000050", Field(req, 281, 12));
            Assert.Equal("0", Field(req, 1101, 1));
            // refund returns reqId followed by the order status padded to 30 characters.
            Assert.Equal("100001" + "NOTPAY".PadRight(30), answer);
        }

        [Theory]
        [InlineData(true, false, "B")]
        [InlineData(false, true, "Q")]
        [InlineData(false, false, "A")]
        public void CouponPayChoosesTheCodeCategory(bool isJD, bool isCoupon, string category)
        {
            PaymentDll.paymentDll pay = new PaymentDll.paymentDll();
            pay.couponPay("3", "COUPON1", "REF1", "LINE1", "CODE1", isJD, isCoupon, "11", "1");
            string req = LastRequest();
            // Coupon requests end at offset 1101, making them 1102 characters. The line id fills
            // the 64-wide id field, the coupon code fills the 30-wide code field, and "3" becomes
            // 300 cents.
            Assert.Equal(1102, req.Length);
            Assert.Equal("LINE1".PadRight(64), Field(req, 47, 64));
            Assert.Equal("CODE1".PadRight(30), Field(req, 111, 30));
            Assert.Equal("000000000300", Field(req, 141, 12));
            Assert.Equal("COUPON1".PadRight(64), Field(req, 153, 64));
            // isJD gives B, isCoupon gives Q, and neither gives A.
            Assert.Equal(category.PadRight(12), Field(req, 281, 12));
            Assert.Equal("1", Field(req, 1101, 1));
            Assert.Equal("NOTPAY", pay.couponPayRep.orderStatus.Trim());
        }

        [Fact]
        public void MobilePaymentTestPaysTheScannedCodeAndShowsTheAnswer()
        {
            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                // Both handlers are registered before the click. The dialogs are modal and Click
                // does not return until they close, so the timers answer them from inside the
                // modal loops.
                Ui.WhenOpen<Log.TestPayMethod>(f => Ui.Click(Ui.Find<SimpleButton>(f, "simpleButtonOK")));
                Ui.WhenOpen<Log.TestPayment>(f =>
                {
                    f.textBox_payCode.Text = "280000000000000001";
                    Ui.Click(Ui.Find<SimpleButton>(f, "simpleButtonOK"));
                });
                Ui.Click(Ui.Find<SoundButton>(win, "soundButton17"));
                Assert.Contains("支付失败：订单未支付", Ui.Alerts());
                // The test expects soundButton13 enabled after the failed payment.
                Assert.True(Ui.Find<SoundButton>(win, "soundButton13").Enabled);
            });
            string req = LastRequest();
            Assert.Equal("280000000000000001".PadRight(30), Field(req, 111, 30));
            // The request carries one cent, "000000000001", and the code typed into TestPayment.
            Assert.Equal("000000000001", Field(req, 141, 12));
        }

        [Theory]
        [InlineData("0", "付款金额不能为空！")]
        [InlineData("0.02", "移动支付金额不能超过仍需支付金额！")]
        public void PayMethodRejectsAnAmountThatCannotBePaid(string amount, string alert)
        {
            Ui.Run(() =>
            {
                Log.TestPayMethod form = new Log.TestPayMethod();
                form.Show();
                form.textBox_payAmount.Text = amount;
                Ui.Click(Ui.Find<SimpleButton>(form, "simpleButtonOK"));
                // Both amounts are refused with an alert. No TestPayment form opens, and
                // DialogResult stays None, so the form is not closed.
                Assert.Contains(alert, Ui.Alerts());
                Assert.Null(Ui.OpenForm<Log.TestPayment>());
                Assert.Equal(System.Windows.Forms.DialogResult.None, form.DialogResult);
            });
        }
    }
}
