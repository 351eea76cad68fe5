namespace Log
{
    partial class TestPayment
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
            this.label_pay = new System.Windows.Forms.Label();
            this.textBox_payCode = new System.Windows.Forms.TextBox();
            this.textBox_MemberPayCode = new System.Windows.Forms.TextBox();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCanael = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_pay
            // 
            this.label_pay.BackColor = System.Drawing.Color.FromArgb(96, 93, 234);
            this.label_pay.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.label_pay.ForeColor = System.Drawing.Color.White;
            this.label_pay.Location = new System.Drawing.Point(0, 0);
            this.label_pay.Margin = new System.Windows.Forms.Padding(0);
            this.label_pay.Name = "label_pay";
            this.label_pay.Size = new System.Drawing.Size(400, 45);
            this.label_pay.TabIndex = 0;
            this.label_pay.Text = "请扫描付款码";
            this.label_pay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_payCode
            // 
            this.textBox_payCode.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.textBox_payCode.Location = new System.Drawing.Point(25, 70);
            this.textBox_payCode.MaxLength = 30;
            this.textBox_payCode.Name = "textBox_payCode";
            this.textBox_payCode.Size = new System.Drawing.Size(350, 36);
            this.textBox_payCode.TabIndex = 1;
            this.textBox_payCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_payCode_KeyDown);
            // 
            // textBox_MemberPayCode
            // 
            this.textBox_MemberPayCode.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.textBox_MemberPayCode.Location = new System.Drawing.Point(25, 70);
            this.textBox_MemberPayCode.MaxLength = 30;
            this.textBox_MemberPayCode.Name = "textBox_MemberPayCode";
            this.textBox_MemberPayCode.Size = new System.Drawing.Size(350, 36);
            this.textBox_MemberPayCode.TabIndex = 2;
            this.textBox_MemberPayCode.Visible = false;
            // 
            // simpleButtonOK
            // 
            this.simpleButtonOK.AllowFocus = false;
            this.simpleButtonOK.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButtonOK.Appearance.Options.UseFont = true;
            this.simpleButtonOK.Location = new System.Drawing.Point(200, 130);
            this.simpleButtonOK.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Size = new System.Drawing.Size(200, 70);
            this.simpleButtonOK.TabIndex = 3;
            this.simpleButtonOK.Text = "确定";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCanael
            // 
            this.simpleButtonCanael.AllowFocus = false;
            this.simpleButtonCanael.Appearance.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.simpleButtonCanael.Appearance.Options.UseFont = true;
            this.simpleButtonCanael.Location = new System.Drawing.Point(0, 130);
            this.simpleButtonCanael.Margin = new System.Windows.Forms.Padding(0);
            this.simpleButtonCanael.Name = "simpleButtonCanael";
            this.simpleButtonCanael.Size = new System.Drawing.Size(200, 70);
            this.simpleButtonCanael.TabIndex = 4;
            this.simpleButtonCanael.Text = "返      回";
            this.simpleButtonCanael.Click += new System.EventHandler(this.simpleButtonCanael_Click);
            // 
            // TestPayment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 200);
            this.Controls.Add(this.simpleButtonCanael);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.textBox_MemberPayCode);
            this.Controls.Add(this.textBox_payCode);
            this.Controls.Add(this.label_pay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TestPayment";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TestPayment";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Label label_pay;
        public System.Windows.Forms.TextBox textBox_payCode;
        public System.Windows.Forms.TextBox textBox_MemberPayCode;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCanael;
    }
}
