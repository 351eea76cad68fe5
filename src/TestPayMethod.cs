/*
 * Collects a payment amount from an on-screen keypad and hands it to a `TestPayment` dialog. The
 * caller fills the public fields and labels (method id, still-to-pay text) before showing the
 * form. On OK, the amount is checked against `labelText_stillPay`, then `TestPayment` is shown
 * modally and this form closes. Cancel closes it with a Cancel result. On close, a card reader
 * opened under `icdev` is released and the timer stopped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NLog;
using PosCommons.Model.ProductModel;
using PosCommons.UI;
using PosCommons;
using PosCommons.CommonMethod;
using PosCommons.Database;
using PosCommons.Card;
using PosCommons.Moudule;


namespace Log
{
    public partial class TestPayMethod : BaseForm
    {
        private byte[] snr = new byte[5];
        /// <summary>
        /// Only a positive value counts as an open device; `PayMethod_FormClosed` closes the reader
        /// only in that case.
        /// </summary>
        public int icdev;  //端口号

        private bool rs = false;//for exit

        Logger logger = LogManager.GetCurrentClassLogger();
        public string payMethodTypeId = null;//支付方式ID
        public List<SaleItem> itemList = new List<SaleItem>();
        public string stillPay = null;//仍需支付金额
        private int st;
        private List<DTL> dtlList = new List<DTL>();

        public decimal precardReturnAmount = 0;//易惠卡支付返回的积分抵现金额
        public string yckCuLeft = string.Empty;//储值剩余
        public string partyId = string.Empty;//会员id
        public string couponAmount;//优惠券金额
        public string couponCode = string.Empty;//优惠券编码
        public string saleOrderId = string.Empty;//销售订单ID
        public string couponNum;//优惠券数量
        public string isChange;//优惠券金额是否需要改变
        public decimal? preferentialRange{ get; set; }
        public string minAmount;//优惠券抵扣后的最小叠单金额
        public string partyIntegral;//会员的积分
        public string integralConsumePercent;//交易最大使用积分的百分比
        public string integralReturnPercent;//交易获取积分的比列

        private string success = "";

        public TestPayMethod()
        {
            InitializeComponent();
            if (Convert.ToDouble(stillPay) < 0)
            {
               simpleButton00.Text = "-";
            }
        }

        public TestPayMethod(string success)
        {
            InitializeComponent();
            this.success = success;
        }

        private void keyboardNumClick(object sender, EventArgs e)
        {
            // The keypad buttons have `AllowFocus` off, so focus stays on the input control and
            // the caption arrives there as typed keys. "00" sends two zero keystrokes and "."
            // sends the decimal point.
            SendKeys.Send(((SimpleButton)sender).Text);
        }

        private void simpleButtonBackSpace_Click(object sender, EventArgs e)
        {
            // Braces are `SendKeys` syntax for the Backspace key; the bare word would be typed
            // literally.
            SendKeys.Send("{BACKSPACE}");
        }

        //清除金额文本框的内容，重新付款	
        private void simpleButtonClear_Click(object sender, EventArgs e)
        {
            try
            {
                // After this reset the OK handler treats "0.00" as zero and rejects it until a new
                // amount is keyed in.
                textBox_payAmount.Text = "0.00";
            }
            catch (Exception ex)
            {
                logger.Error("TestPayMethod simpleButtonClear_Click:" + ex.Message+"获取导致当前异常的示例：" + ex.InnerException);
                Alert("系统异常,请稍后再试！", Form_Alert.enmType.Notice);
            }
        }

        //警告窗体
        public void Alert(string msg, Form_Alert.enmType type)
        {
            Form_Alert frmA = new Form_Alert();
            frmA.showAlert(msg, type);
        }

        //确定
        public void simpleButtonOK_Click(object sender, EventArgs e)
        {
            try
            {
                DataBase db = new DataBase();

                if (textBox_payAmount.Text=="" || Convert.ToDouble(textBox_payAmount.Text) == 0)
                {
                    Alert("付款金额不能为空！", Form_Alert.enmType.Notice);
                    return;
                }

                // For example, paying 50.00 against 30.00 still due is refused, while 30.00
                // against 30.00 passes.
                if (Convert.ToDouble(textBox_payAmount.Text) > Convert.ToDouble(labelText_stillPay.Text))
                {
                    Alert("移动支付金额不能超过仍需支付金额！", Form_Alert.enmType.Notice);
                    return;
                }

                // The OK result is set before the payment dialog opens, and this form closes only
                // after that dialog returns.
                this.DialogResult = DialogResult.OK;
                TestPayment test = new TestPayment();
                test.label_pay.Text = "移动支付测试";
                test.amountStr = textBox_payAmount.Text;
                test.payMethodTypeId = payMethodTypeId;
                test.payMethod = this.labelText_payMethod.Text;
                
                // Only the plain payment-code box is shown and enabled, and the member-code box is
                // hidden and disabled, so scanned input goes to the payment code.
                test.textBox_payCode.Visible = true;
                test.textBox_payCode.Enabled = true;

                test.textBox_MemberPayCode.Visible = false;
                test.textBox_MemberPayCode.Enabled = false;

                test.textBox_payCode.Focus();
                test.ShowDialog();
                this.Close();
            }
            catch (Exception ex)
            {
                logger.Error("TestPayMethod simpleButtonOK_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
                Alert("系统异常,请稍后再试！", Form_Alert.enmType.Notice);
            }
        }

        private void simpleButtonCanael_Click(object sender, EventArgs e)
        {
            try
            {
                // Gives the caller a Cancel result. The close then runs `PayMethod_FormClosed`,
                // which does the reader cleanup.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            catch (Exception ex)
            {
                logger.Error("TestPayMethod simpleButtonCanael_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        //查看优惠券的金额是否超过优惠券优惠范围
        private void textBox_payAmount_TextChanged(object sender, EventArgs e)
        {
            // The check applies only to the "PREFERENT_PAY" method. If `preferentialRange` is
            // null, the lifted comparison is false and no alert appears.
            if (this.payMethodTypeId == "PREFERENT_PAY")
            {
                if (this.textBox_payAmount.Text != "" && Convert.ToDecimal(this.textBox_payAmount.Text) > this.preferentialRange)
                {
                    Alert("优惠金额不能超过"+this.preferentialRange+"!", Form_Alert.enmType.Notice);
                }
            }
        }
       
        //定时器调用消息方法
        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void confirmBtn_Click(object sender, EventArgs e)
        {

            this.timer1.Enabled = true;
        }

        private void PayMethod_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // The catch repeats the same release before logging, so a failure part way still
                // attempts to close the reader and stop the timer.
                if (icdev > 0)
                {
                    CardHelper.rf_usbclose(icdev);
                    timer1.Stop();
                    rs = false;
                }
            }
            catch (Exception ex)
            {
                if (icdev > 0)
                {
                    CardHelper.rf_usbclose(icdev);
                    timer1.Stop();
                    rs = false;
                }
                logger.Error("TestPayMethod PayMethod_FormClosed:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }
    }
}
