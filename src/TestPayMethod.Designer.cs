namespace Log
{
    partial class TestPayMethod
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.textBox_payAmount = new DevExpress.XtraEditors.TextEdit();
            this.label_payAmount = new System.Windows.Forms.Label();
            this.labelText_stillPay = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_stillPay = new System.Windows.Forms.Label();
            this.labelText_payMethod = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_payMethod = new System.Windows.Forms.Label();
            this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBackSpace = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClear = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonPoint = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton00 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton0 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCanael = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_payAmount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.textBox_payAmount);
            this.panel1.Controls.Add(this.label_payAmount);
            this.panel1.Controls.Add(this.labelText_stillPay);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label_stillPay);
            this.panel1.Controls.Add(this.labelText_payMethod);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label_payMethod);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 135);
            this.panel1.TabIndex = 0;
            // 
            // textBox_payAmount
            // 
            this.textBox_payAmount.EditValue = "0.01";
            this.textBox_payAmount.Enabled = false;
            this.textBox_payAmount.Location = new System.Drawing.Point(193, 85);
            this.textBox_payAmount.Name = "textBox_payAmount";
            this.textBox_payAmount.Properties.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.textBox_payAmount.Properties.Appearance.Options.UseFont = true;
            this.textBox_payAmount.Properties.AutoHeight = false;
            this.textBox_payAmount.Properties.Mask.EditMask = "n2";
            this.textBox_payAmount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textBox_payAmount.Properties.MaxLength = 7;
            this.textBox_payAmount.Size = new System.Drawing.Size(150, 39);
            this.textBox_payAmount.TabIndex = 10;
            // 
            // label_payAmount
            // 
            this.label_payAmount.AutoSize = true;
            this.label_payAmount.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.label_payAmount.Location = new System.Drawing.Point(53, 89);
            this.label_payAmount.Margin = new System.Windows.Forms.Padding(0);
            this.label_payAmount.Name = "label_payAmount";
            this.label_payAmount.Size = new System.Drawing.Size(123, 30);
            this.label_payAmount.TabIndex = 9;
            this.label_payAmount.Text = "付款金额：";
            // 
            // labelText_stillPay
            // 
            this.labelText_stillPay.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.labelText_stillPay.Location = new System.Drawing.Point(192, 48);
            this.labelText_stillPay.Name = "labelText_stillPay";
            this.labelText_stillPay.Size = new System.Drawing.Size(146, 26);
            this.labelText_stillPay.TabIndex = 8;
            this.labelText_stillPay.Text = "0.01";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(192, 69);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(146, 9);
            this.label5.TabIndex = 7;
            this.label5.Text = "——————————————";
            // 
            // label_stillPay
            // 
            this.label_stillPay.AutoSize = true;
            this.label_stillPay.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.label_stillPay.Location = new System.Drawing.Point(54, 48);
            this.label_stillPay.Margin = new System.Windows.Forms.Padding(0);
            this.label_stillPay.Name = "label_stillPay";
            this.label_stillPay.Size = new System.Drawing.Size(123, 30);
            this.label_stillPay.TabIndex = 6;
            this.label_stillPay.Text = "还需支付：";
            // 
            // labelText_payMethod
            // 
            this.labelText_payMethod.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.labelText_payMethod.Location = new System.Drawing.Point(192, 10);
            this.labelText_payMethod.Name = "labelText_payMethod";
            this.labelText_payMethod.Size = new System.Drawing.Size(146, 26);
            this.labelText_payMethod.TabIndex = 5;
            this.labelText_payMethod.Text = "移动支付测试";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(192, 31);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 9);
            this.label3.TabIndex = 4;
            this.label3.Text = "——————————————";
            // 
            // label_payMethod
            // 
            this.label_payMethod.AutoSize = true;
            this.label_payMethod.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.label_payMethod.Location = new System.Drawing.Point(54, 10);
            this.label_payMethod.Margin = new System.Windows.Forms.Padding(0);
            this.label_payMethod.Name = "label_payMethod";
            this.label_payMethod.Size = new System.Drawing.Size(123, 30);
            this.label_payMethod.TabIndex = 3;
            this.label_payMethod.Text = "支付方式：";
            // 
            // simpleButton7
            // 
            this.simpleButton7.AllowFocus = false;
            this.simpleButton7.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton7.Appearance.Options.UseFont = true;
            this.simpleButton7.Location = new System.Drawing.Point(0, 135);
            this.simpleButton7.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton7.Name = "simpleButton7";
            this.simpleButton7.Size = new System.Drawing.Size(100, 73);
            this.simpleButton7.TabIndex = 1;
            this.simpleButton7.Text = "7";
            this.simpleButton7.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton8
            // 
            this.simpleButton8.AllowFocus = false;
            this.simpleButton8.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton8.Appearance.Options.UseFont = true;
            this.simpleButton8.Location = new System.Drawing.Point(100, 135);
            this.simpleButton8.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton8.Name = "simpleButton8";
            this.simpleButton8.Size = new System.Drawing.Size(100, 73);
            this.simpleButton8.TabIndex = 2;
            this.simpleButton8.Text = "8";
            this.simpleButton8.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton9
            // 
            this.simpleButton9.AllowFocus = false;
            this.simpleButton9.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton9.Appearance.Options.UseFont = true;
            this.simpleButton9.Location = new System.Drawing.Point(200, 135);
            this.simpleButton9.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton9.Name = "simpleButton9";
            this.simpleButton9.Size = new System.Drawing.Size(100, 73);
            this.simpleButton9.TabIndex = 3;
            this.simpleButton9.Text = "9";
            this.simpleButton9.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButtonBackSpace
            // 
            this.simpleButtonBackSpace.AllowFocus = false;
            this.simpleButtonBackSpace.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButtonBackSpace.Appearance.Options.UseFont = true;
            this.simpleButtonBackSpace.Location = new System.Drawing.Point(300, 135);
            this.simpleButtonBackSpace.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonBackSpace.Name = "simpleButtonBackSpace";
            this.simpleButtonBackSpace.Size = new System.Drawing.Size(100, 73);
            this.simpleButtonBackSpace.TabIndex = 4;
            this.simpleButtonBackSpace.Text = "退格";
            this.simpleButtonBackSpace.Click += new System.EventHandler(this.simpleButtonBackSpace_Click);
            // 
            // simpleButtonClear
            // 
            this.simpleButtonClear.AllowFocus = false;
            this.simpleButtonClear.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButtonClear.Appearance.Options.UseFont = true;
            this.simpleButtonClear.Location = new System.Drawing.Point(300, 208);
            this.simpleButtonClear.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonClear.Name = "simpleButtonClear";
            this.simpleButtonClear.Size = new System.Drawing.Size(100, 73);
            this.simpleButtonClear.TabIndex = 8;
            this.simpleButtonClear.Text = "清空";
            this.simpleButtonClear.Click += new System.EventHandler(this.simpleButtonClear_Click);
            // 
            // simpleButton6
            // 
            this.simpleButton6.AllowFocus = false;
            this.simpleButton6.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton6.Appearance.Options.UseFont = true;
            this.simpleButton6.Location = new System.Drawing.Point(200, 208);
            this.simpleButton6.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton6.Name = "simpleButton6";
            this.simpleButton6.Size = new System.Drawing.Size(100, 73);
            this.simpleButton6.TabIndex = 7;
            this.simpleButton6.Text = "6";
            this.simpleButton6.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton5
            // 
            this.simpleButton5.AllowFocus = false;
            this.simpleButton5.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton5.Appearance.Options.UseFont = true;
            this.simpleButton5.Location = new System.Drawing.Point(100, 208);
            this.simpleButton5.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new System.Drawing.Size(100, 73);
            this.simpleButton5.TabIndex = 6;
            this.simpleButton5.Text = "5";
            this.simpleButton5.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton4
            // 
            this.simpleButton4.AllowFocus = false;
            this.simpleButton4.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton4.Appearance.Options.UseFont = true;
            this.simpleButton4.Location = new System.Drawing.Point(0, 208);
            this.simpleButton4.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new System.Drawing.Size(100, 73);
            this.simpleButton4.TabIndex = 5;
            this.simpleButton4.Text = "4";
            this.simpleButton4.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton3
            // 
            this.simpleButton3.AllowFocus = false;
            this.simpleButton3.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton3.Appearance.Options.UseFont = true;
            this.simpleButton3.Location = new System.Drawing.Point(200, 281);
            this.simpleButton3.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new System.Drawing.Size(100, 73);
            this.simpleButton3.TabIndex = 11;
            this.simpleButton3.Text = "3";
            this.simpleButton3.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton2
            // 
            this.simpleButton2.AllowFocus = false;
            this.simpleButton2.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton2.Appearance.Options.UseFont = true;
            this.simpleButton2.Location = new System.Drawing.Point(100, 281);
            this.simpleButton2.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(100, 73);
            this.simpleButton2.TabIndex = 10;
            this.simpleButton2.Text = "2";
            this.simpleButton2.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            this.simpleButton1.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Location = new System.Drawing.Point(0, 281);
            this.simpleButton1.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(100, 73);
            this.simpleButton1.TabIndex = 9;
            this.simpleButton1.Text = "1";
            this.simpleButton1.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButtonPoint
            // 
            this.simpleButtonPoint.AllowFocus = false;
            this.simpleButtonPoint.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButtonPoint.Appearance.Options.UseFont = true;
            this.simpleButtonPoint.Location = new System.Drawing.Point(200, 354);
            this.simpleButtonPoint.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonPoint.Name = "simpleButtonPoint";
            this.simpleButtonPoint.Size = new System.Drawing.Size(100, 73);
            this.simpleButtonPoint.TabIndex = 15;
            this.simpleButtonPoint.Text = ".";
            this.simpleButtonPoint.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton00
            // 
            this.simpleButton00.AllowFocus = false;
            this.simpleButton00.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton00.Appearance.Options.UseFont = true;
            this.simpleButton00.Location = new System.Drawing.Point(100, 354);
            this.simpleButton00.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton00.Name = "simpleButton00";
            this.simpleButton00.Size = new System.Drawing.Size(100, 73);
            this.simpleButton00.TabIndex = 14;
            this.simpleButton00.Text = "00";
            this.simpleButton00.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButton0
            // 
            this.simpleButton0.AllowFocus = false;
            this.simpleButton0.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButton0.Appearance.Options.UseFont = true;
            this.simpleButton0.Location = new System.Drawing.Point(0, 354);
            this.simpleButton0.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButton0.Name = "simpleButton0";
            this.simpleButton0.Size = new System.Drawing.Size(100, 73);
            this.simpleButton0.TabIndex = 13;
            this.simpleButton0.Text = "0";
            this.simpleButton0.Click += new System.EventHandler(this.keyboardNumClick);
            // 
            // simpleButtonCanael
            // 
            this.simpleButtonCanael.AllowFocus = false;
            this.simpleButtonCanael.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButtonCanael.Appearance.Options.UseFont = true;
            this.simpleButtonCanael.Location = new System.Drawing.Point(0, 427);
            this.simpleButtonCanael.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonCanael.Name = "simpleButtonCanael";
            this.simpleButtonCanael.Size = new System.Drawing.Size(300, 73);
            this.simpleButtonCanael.TabIndex = 17;
            this.simpleButtonCanael.Text = "返            回";
            this.simpleButtonCanael.Click += new System.EventHandler(this.simpleButtonCanael_Click);
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.AllowFocus = false;
            this.simpleButtonOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButtonOK.Appearance.Options.UseFont = true;
            this.simpleButtonOK.Location = new System.Drawing.Point(300, 281);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(100, 219);
            this.simpleButtonOK.TabIndex = 18;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // TestPayMethod
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 500);
            this.Controls.Add(this.simpleButtonCanael);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonPoint);
            this.Controls.Add(this.simpleButton00);
            this.Controls.Add(this.simpleButton0);
            this.Controls.Add(this.simpleButton3);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButtonClear);
            this.Controls.Add(this.simpleButton6);
            this.Controls.Add(this.simpleButton5);
            this.Controls.Add(this.simpleButton4);
            this.Controls.Add(this.simpleButtonBackSpace);
            this.Controls.Add(this.simpleButton9);
            this.Controls.Add(this.simpleButton8);
            this.Controls.Add(this.simpleButton7);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TestPayMethod";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TestPayMethod";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PayMethod_FormClosed);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBox_payAmount.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton7;
        private DevExpress.XtraEditors.SimpleButton simpleButton8;
        private DevExpress.XtraEditors.SimpleButton simpleButton9;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBackSpace;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClear;
        private DevExpress.XtraEditors.SimpleButton simpleButton6;
        private DevExpress.XtraEditors.SimpleButton simpleButton5;
        private DevExpress.XtraEditors.SimpleButton simpleButton4;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonPoint;
        private DevExpress.XtraEditors.SimpleButton simpleButton00;
        private DevExpress.XtraEditors.SimpleButton simpleButton0;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCanael;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_payMethod;
        private System.Windows.Forms.Label label_payAmount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_stillPay;
        public System.Windows.Forms.Label labelText_payMethod;
        public System.Windows.Forms.Label labelText_stillPay;
        public DevExpress.XtraEditors.TextEdit textBox_payAmount;
        private System.Windows.Forms.Timer timer1;
    }
}
