namespace Log
{
    partial class MoreFeatures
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnSale = new System.Windows.Forms.Panel();
            this.tlpSale = new System.Windows.Forms.TableLayoutPanel();
            this.pnFin = new System.Windows.Forms.Panel();
            this.tlpFin = new System.Windows.Forms.TableLayoutPanel();
            this.pnWm = new System.Windows.Forms.Panel();
            this.tlpWm = new System.Windows.Forms.TableLayoutPanel();
            this.pnOther = new System.Windows.Forms.Panel();
            this.tlpOther = new System.Windows.Forms.TableLayoutPanel();
            this.returnBtn1 = new DevExpress.XtraEditors.SimpleButton();
            this.btn_bill1 = new DevExpress.XtraEditors.SimpleButton();
            this.receiveGoodsBtn1 = new DevExpress.XtraEditors.SimpleButton();
            this.callGoodsBtn1 = new DevExpress.XtraEditors.SimpleButton();
            this.takeOutBtn1 = new DevExpress.XtraEditors.SimpleButton();
            this.saleBtn1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnSale.SuspendLayout();
            this.pnFin.SuspendLayout();
            this.pnWm.SuspendLayout();
            this.pnOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(96, 93, 234);
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 45);
            this.lblTitle.TabIndex = 197;
            this.lblTitle.Text = " 更多功能";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnReturn
            // 
            this.btnReturn.AllowFocus = false;
            this.btnReturn.Appearance.BackColor = System.Drawing.Color.FromArgb(96, 93, 234);
            this.btnReturn.Appearance.BorderColor = System.Drawing.Color.FromArgb(96, 93, 234);
            this.btnReturn.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.btnReturn.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Appearance.Options.UseBackColor = true;
            this.btnReturn.Appearance.Options.UseBorderColor = true;
            this.btnReturn.Appearance.Options.UseFont = true;
            this.btnReturn.Appearance.Options.UseForeColor = true;
            this.btnReturn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.btnReturn.Image = global::Log.Properties.Resources.返回图标;
            this.btnReturn.Location = new System.Drawing.Point(600, 0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(200, 45);
            this.btnReturn.TabIndex = 196;
            this.btnReturn.TabStop = false;
            this.btnReturn.Text = "返回主页";
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.returnBtn1);
            this.panel1.Controls.Add(this.btn_bill1);
            this.panel1.Controls.Add(this.receiveGoodsBtn1);
            this.panel1.Controls.Add(this.callGoodsBtn1);
            this.panel1.Controls.Add(this.takeOutBtn1);
            this.panel1.Controls.Add(this.saleBtn1);
            this.panel1.Location = new System.Drawing.Point(0, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 441);
            this.panel1.TabIndex = 198;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.pnSale, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnFin, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnWm, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnOther, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(800, 441);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // pnSale
            // 
            this.pnSale.Controls.Add(this.tlpSale);
            this.pnSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnSale.Location = new System.Drawing.Point(15, 3);
            this.pnSale.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.pnSale.Name = "pnSale";
            this.pnSale.Size = new System.Drawing.Size(185, 435);
            this.pnSale.TabIndex = 0;
            // 
            // tlpSale
            // 
            this.tlpSale.ColumnCount = 2;
            this.tlpSale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSale.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpSale.Location = new System.Drawing.Point(0, 0);
            this.tlpSale.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSale.Name = "tlpSale";
            this.tlpSale.RowCount = 5;
            this.tlpSale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSale.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpSale.Size = new System.Drawing.Size(185, 435);
            this.tlpSale.TabIndex = 0;
            // 
            // pnFin
            // 
            this.pnFin.Controls.Add(this.tlpFin);
            this.pnFin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFin.Location = new System.Drawing.Point(405, 3);
            this.pnFin.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.pnFin.Name = "pnFin";
            this.pnFin.Size = new System.Drawing.Size(185, 435);
            this.pnFin.TabIndex = 1;
            // 
            // tlpFin
            // 
            this.tlpFin.ColumnCount = 2;
            this.tlpFin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFin.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpFin.Location = new System.Drawing.Point(0, 0);
            this.tlpFin.Margin = new System.Windows.Forms.Padding(0);
            this.tlpFin.Name = "tlpFin";
            this.tlpFin.RowCount = 5;
            this.tlpFin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFin.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpFin.Size = new System.Drawing.Size(185, 435);
            this.tlpFin.TabIndex = 1;
            // 
            // pnWm
            // 
            this.pnWm.Controls.Add(this.tlpWm);
            this.pnWm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnWm.Location = new System.Drawing.Point(210, 3);
            this.pnWm.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.pnWm.Name = "pnWm";
            this.pnWm.Size = new System.Drawing.Size(185, 435);
            this.pnWm.TabIndex = 2;
            // 
            // tlpWm
            // 
            this.tlpWm.ColumnCount = 2;
            this.tlpWm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpWm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpWm.Location = new System.Drawing.Point(0, 0);
            this.tlpWm.Margin = new System.Windows.Forms.Padding(0);
            this.tlpWm.Name = "tlpWm";
            this.tlpWm.RowCount = 5;
            this.tlpWm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpWm.Size = new System.Drawing.Size(185, 435);
            this.tlpWm.TabIndex = 1;
            // 
            // pnOther
            // 
            this.pnOther.Controls.Add(this.tlpOther);
            this.pnOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnOther.Location = new System.Drawing.Point(600, 3);
            this.pnOther.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.pnOther.Name = "pnOther";
            this.pnOther.Size = new System.Drawing.Size(185, 435);
            this.pnOther.TabIndex = 3;
            // 
            // tlpOther
            // 
            this.tlpOther.ColumnCount = 2;
            this.tlpOther.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOther.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOther.Location = new System.Drawing.Point(0, 0);
            this.tlpOther.Margin = new System.Windows.Forms.Padding(0);
            this.tlpOther.Name = "tlpOther";
            this.tlpOther.RowCount = 5;
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOther.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpOther.Size = new System.Drawing.Size(185, 435);
            this.tlpOther.TabIndex = 1;
            // 
            // returnBtn1
            // 
            this.returnBtn1.Appearance.BackColor = System.Drawing.Color.FromArgb(7, 137, 34);
            this.returnBtn1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(149, 187, 117);
            this.returnBtn1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.returnBtn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.returnBtn1.Appearance.Options.UseBackColor = true;
            this.returnBtn1.Appearance.Options.UseFont = true;
            this.returnBtn1.Appearance.Options.UseForeColor = true;
            this.returnBtn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.returnBtn1.Location = new System.Drawing.Point(402, 200);
            this.returnBtn1.Name = "returnBtn1";
            this.returnBtn1.Size = new System.Drawing.Size(140, 140);
            this.returnBtn1.TabIndex = 6;
            this.returnBtn1.Text = "顾客退货";
            // 
            // btn_bill1
            // 
            this.btn_bill1.Appearance.BackColor = System.Drawing.Color.FromArgb(1, 123, 199);
            this.btn_bill1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(62, 153, 212);
            this.btn_bill1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.btn_bill1.Appearance.ForeColor = System.Drawing.Color.White;
            this.btn_bill1.Appearance.Options.UseBackColor = true;
            this.btn_bill1.Appearance.Options.UseFont = true;
            this.btn_bill1.Appearance.Options.UseForeColor = true;
            this.btn_bill1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btn_bill1.Location = new System.Drawing.Point(547, 200);
            this.btn_bill1.Name = "btn_bill1";
            this.btn_bill1.Size = new System.Drawing.Size(140, 140);
            this.btn_bill1.TabIndex = 5;
            this.btn_bill1.Text = "结账";
            // 
            // receiveGoodsBtn1
            // 
            this.receiveGoodsBtn1.Appearance.BackColor = System.Drawing.Color.FromArgb(211, 71, 44);
            this.receiveGoodsBtn1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(230, 104, 62);
            this.receiveGoodsBtn1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.receiveGoodsBtn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.receiveGoodsBtn1.Appearance.Options.UseBackColor = true;
            this.receiveGoodsBtn1.Appearance.Options.UseFont = true;
            this.receiveGoodsBtn1.Appearance.Options.UseForeColor = true;
            this.receiveGoodsBtn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.receiveGoodsBtn1.Location = new System.Drawing.Point(112, 200);
            this.receiveGoodsBtn1.Margin = new System.Windows.Forms.Padding(0);
            this.receiveGoodsBtn1.Name = "receiveGoodsBtn1";
            this.receiveGoodsBtn1.Size = new System.Drawing.Size(140, 140);
            this.receiveGoodsBtn1.TabIndex = 4;
            this.receiveGoodsBtn1.Text = "门店收货";
            // 
            // callGoodsBtn1
            // 
            this.callGoodsBtn1.Appearance.BackColor = System.Drawing.Color.FromArgb(211, 71, 44);
            this.callGoodsBtn1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(230, 104, 62);
            this.callGoodsBtn1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.callGoodsBtn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.callGoodsBtn1.Appearance.Options.UseBackColor = true;
            this.callGoodsBtn1.Appearance.Options.UseFont = true;
            this.callGoodsBtn1.Appearance.Options.UseForeColor = true;
            this.callGoodsBtn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.callGoodsBtn1.Location = new System.Drawing.Point(257, 200);
            this.callGoodsBtn1.Name = "callGoodsBtn1";
            this.callGoodsBtn1.Size = new System.Drawing.Size(140, 140);
            this.callGoodsBtn1.TabIndex = 3;
            this.callGoodsBtn1.Text = "门店叫货";
            // 
            // takeOutBtn1
            // 
            this.takeOutBtn1.Appearance.BackColor = System.Drawing.Color.FromArgb(101, 60, 191);
            this.takeOutBtn1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(137, 106, 206);
            this.takeOutBtn1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.takeOutBtn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.takeOutBtn1.Appearance.Options.UseBackColor = true;
            this.takeOutBtn1.Appearance.Options.UseFont = true;
            this.takeOutBtn1.Appearance.Options.UseForeColor = true;
            this.takeOutBtn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.takeOutBtn1.Location = new System.Drawing.Point(402, 55);
            this.takeOutBtn1.Name = "takeOutBtn1";
            this.takeOutBtn1.Size = new System.Drawing.Size(285, 140);
            this.takeOutBtn1.TabIndex = 2;
            this.takeOutBtn1.Text = "外卖";
            // 
            // saleBtn1
            // 
            this.saleBtn1.Appearance.BackColor = System.Drawing.Color.FromArgb(7, 137, 34);
            this.saleBtn1.Appearance.BackColor2 = System.Drawing.Color.FromArgb(149, 187, 117);
            this.saleBtn1.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.saleBtn1.Appearance.ForeColor = System.Drawing.Color.White;
            this.saleBtn1.Appearance.Options.UseBackColor = true;
            this.saleBtn1.Appearance.Options.UseFont = true;
            this.saleBtn1.Appearance.Options.UseForeColor = true;
            this.saleBtn1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.saleBtn1.Location = new System.Drawing.Point(112, 55);
            this.saleBtn1.Margin = new System.Windows.Forms.Padding(0);
            this.saleBtn1.Name = "saleBtn1";
            this.saleBtn1.Size = new System.Drawing.Size(285, 140);
            this.saleBtn1.TabIndex = 0;
            this.saleBtn1.Text = "销售";
            // 
            // MoreFeatures
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MoreFeatures";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MoreFeatures";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MoreFeatures_Load);
            this.Resize += new System.EventHandler(this.MoreFeatures_Resize);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnSale.ResumeLayout(false);
            this.pnFin.ResumeLayout(false);
            this.pnWm.ResumeLayout(false);
            this.pnOther.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton btnReturn;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnSale;
        private System.Windows.Forms.TableLayoutPanel tlpSale;
        private System.Windows.Forms.Panel pnFin;
        private System.Windows.Forms.TableLayoutPanel tlpFin;
        private System.Windows.Forms.Panel pnWm;
        private System.Windows.Forms.TableLayoutPanel tlpWm;
        private System.Windows.Forms.Panel pnOther;
        private System.Windows.Forms.TableLayoutPanel tlpOther;
        private DevExpress.XtraEditors.SimpleButton returnBtn1;
        private DevExpress.XtraEditors.SimpleButton btn_bill1;
        private DevExpress.XtraEditors.SimpleButton receiveGoodsBtn1;
        private DevExpress.XtraEditors.SimpleButton callGoodsBtn1;
        private DevExpress.XtraEditors.SimpleButton takeOutBtn1;
        private DevExpress.XtraEditors.SimpleButton saleBtn1;
    }
}
