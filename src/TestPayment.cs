/*
 * Reads a scanned payment code and sends one test charge through the payment library, using the
 * amount the caller put in amountStr before showing the form. The result description is shown in
 * an alert. The form then closes with OK whether or not the charge succeeded, while the cancel
 * button closes it with Cancel. If the call throws, the error is logged, an alert is shown and the
 * form stays open for another try.
 */
using System;
using System.Windows.Forms;
using NLog;
using PosCommons.Moudule;
using PosCommons.UI;

namespace Log
{
    /// <summary>
    /// 移动支付测试：扫描付款码并支付
    /// </summary>
    public partial class TestPayment : BaseForm
    {
        Logger logger = LogManager.GetCurrentClassLogger();
        public string amountStr = string.Empty;//付款金额
        public string payMethodTypeId = null;//支付方式ID
        public string payMethod = string.Empty;//支付方式

        public TestPayment()
        {
            InitializeComponent();
        }

        //警告窗体
        public void Alert(string msg, Form_Alert.enmType type)
        {
            Form_Alert frmA = new Form_Alert();
            frmA.showAlert(msg, type);
        }

        private void textBox_payCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same handler as the OK button, so a code can be submitted from the
            // text box without a click.
            if (e.KeyCode == Keys.Enter)
            {
                simpleButtonOK_Click(sender, e);
            }
        }

        //确定：按付款码支付
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                string payCode = textBox_payCode.Text.Trim();
                // An empty or whitespace-only code stops here with a notice and leaves the form
                // open.
                if (payCode == "")
                {
                    Alert("请扫描付款码！", Form_Alert.enmType.Notice);
                    return;
                }
                // Each id is a prefix plus 17 digits, from year down to milliseconds. DateTime.Now
                // is read separately for each id, so their digits can differ.
                string paymentId = "TP" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                string orderId = "TO" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                PaymentDll.paymentDll payDll = new PaymentDll.paymentDll();
                payDll.payment(amountStr, paymentId, orderId, amountStr, "", payCode, false, false, "11");
                // The description can carry trailing NUL characters or spaces, so both are
                // trimmed; a null description becomes empty alert text.
                string describe = (payDll.myPayRep.reqDescribe ?? "").Trim('\0', ' ');
                // Only the exact status SUCCESS, after trimming whitespace, counts as a success.
                // Any other or missing status is shown as an error.
                if ((payDll.myPayRep.orderStatus ?? "").Trim() == "SUCCESS")
                {
                    Alert(describe, Form_Alert.enmType.Success);
                }
                else
                {
                    Alert(describe, Form_Alert.enmType.Error);
                }
                // OK here only means a charge was attempted, not that it succeeded.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                logger.Error("TestPayment simpleButtonOK_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                Alert("系统异常,请稍后再试！", Form_Alert.enmType.Error);
            }
        }

        private void simpleButtonCanael_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
