namespace Log
{
    partial class operationWin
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.soundButton6 = new PosCommons.UI.SoundButton();
            this.soundButton5 = new PosCommons.UI.SoundButton();
            this.soundButton4 = new PosCommons.UI.SoundButton();
            this.soundButton3 = new PosCommons.UI.SoundButton();
            this.soundButton2 = new PosCommons.UI.SoundButton();
            this.soundButton1 = new PosCommons.UI.SoundButton();
            this.soundButton7 = new PosCommons.UI.SoundButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.soundButton8 = new PosCommons.UI.SoundButton();
            this.label10 = new System.Windows.Forms.Label();
            this.soundButton9 = new PosCommons.UI.SoundButton();
            this.ssm = new DevExpress.XtraSplashScreen.SplashScreenManager(this, typeof(global::Log.WForm), true, true);
            this.soundButton10 = new PosCommons.UI.SoundButton();
            this.label11 = new System.Windows.Forms.Label();
            this.soundButton11 = new PosCommons.UI.SoundButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.soundButton12 = new PosCommons.UI.SoundButton();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.soundButton13 = new PosCommons.UI.SoundButton();
            this.soundButton14 = new PosCommons.UI.SoundButton();
            this.soundButton15 = new PosCommons.UI.SoundButton();
            this.soundButton16 = new PosCommons.UI.SoundButton();
            this.soundButton17 = new PosCommons.UI.SoundButton();
            this.soundButton18 = new PosCommons.UI.SoundButton();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // soundButton6
            // 
            this.soundButton6.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton6.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton6.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton6.Appearance.Options.UseBackColor = true;
            this.soundButton6.Appearance.Options.UseFont = true;
            this.soundButton6.Appearance.Options.UseForeColor = true;
            this.soundButton6.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton6.ImageIndex = 0;
            this.soundButton6.Location = new System.Drawing.Point(138, 51);
            this.soundButton6.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton6.Name = "soundButton6";
            this.soundButton6.Size = new System.Drawing.Size(132, 126);
            this.soundButton6.TabIndex = 140;
            this.soundButton6.TabStop = false;
            this.soundButton6.Text = "POS版本更新";
            this.soundButton6.Click += new System.EventHandler(this.soundButton6_Click);
            // 
            // soundButton5
            // 
            this.soundButton5.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton5.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.soundButton5.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton5.Appearance.Options.UseBackColor = true;
            this.soundButton5.Appearance.Options.UseFont = true;
            this.soundButton5.Appearance.Options.UseForeColor = true;
            this.soundButton5.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton5.ImageIndex = 0;
            this.soundButton5.Location = new System.Drawing.Point(3, 473);
            this.soundButton5.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton5.Name = "soundButton5";
            this.soundButton5.Size = new System.Drawing.Size(132, 126);
            this.soundButton5.TabIndex = 139;
            this.soundButton5.TabStop = false;
            this.soundButton5.Text = "域名配置";
            this.soundButton5.Visible = false;
            this.soundButton5.Click += new System.EventHandler(this.soundButton5_Click);
            // 
            // soundButton4
            // 
            this.soundButton4.Appearance.BackColor = System.Drawing.Color.FromArgb(181, 181, 181);
            this.soundButton4.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.soundButton4.Appearance.ForeColor = System.Drawing.Color.Black;
            this.soundButton4.Appearance.Options.UseBackColor = true;
            this.soundButton4.Appearance.Options.UseFont = true;
            this.soundButton4.Appearance.Options.UseForeColor = true;
            this.soundButton4.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton4.ImageIndex = 0;
            this.soundButton4.Location = new System.Drawing.Point(342, 512);
            this.soundButton4.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton4.Name = "soundButton4";
            this.soundButton4.Size = new System.Drawing.Size(140, 50);
            this.soundButton4.TabIndex = 138;
            this.soundButton4.TabStop = false;
            this.soundButton4.Text = "返  回";
            this.soundButton4.Click += new System.EventHandler(this.soundButton4_Click);
            // 
            // soundButton3
            // 
            this.soundButton3.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton3.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton3.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton3.Appearance.Options.UseBackColor = true;
            this.soundButton3.Appearance.Options.UseFont = true;
            this.soundButton3.Appearance.Options.UseForeColor = true;
            this.soundButton3.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton3.ImageIndex = 0;
            this.soundButton3.Location = new System.Drawing.Point(470, 195);
            this.soundButton3.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton3.Name = "soundButton3";
            this.soundButton3.Size = new System.Drawing.Size(132, 126);
            this.soundButton3.TabIndex = 137;
            this.soundButton3.TabStop = false;
            this.soundButton3.Text = "清理冗余数据";
            this.soundButton3.Click += new System.EventHandler(this.soundButton3_Click);
            // 
            // soundButton2
            // 
            this.soundButton2.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton2.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton2.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton2.Appearance.Options.UseBackColor = true;
            this.soundButton2.Appearance.Options.UseFont = true;
            this.soundButton2.Appearance.Options.UseForeColor = true;
            this.soundButton2.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton2.ImageIndex = 0;
            this.soundButton2.Location = new System.Drawing.Point(659, 471);
            this.soundButton2.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton2.Name = "soundButton2";
            this.soundButton2.Size = new System.Drawing.Size(132, 126);
            this.soundButton2.TabIndex = 136;
            this.soundButton2.TabStop = false;
            this.soundButton2.Text = "DNS配置";
            this.soundButton2.Visible = false;
            this.soundButton2.Click += new System.EventHandler(this.soundButton2_Click);
            // 
            // soundButton1
            // 
            this.soundButton1.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton1.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton1.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton1.Appearance.Options.UseBackColor = true;
            this.soundButton1.Appearance.Options.UseFont = true;
            this.soundButton1.Appearance.Options.UseForeColor = true;
            this.soundButton1.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton1.ImageIndex = 0;
            this.soundButton1.Location = new System.Drawing.Point(138, 474);
            this.soundButton1.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton1.Name = "soundButton1";
            this.soundButton1.Size = new System.Drawing.Size(132, 126);
            this.soundButton1.TabIndex = 135;
            this.soundButton1.TabStop = false;
            this.soundButton1.Text = "POS日志清理";
            this.soundButton1.Visible = false;
            this.soundButton1.Click += new System.EventHandler(this.soundButton1_Click);
            // 
            // soundButton7
            // 
            this.soundButton7.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton7.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton7.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton7.Appearance.Options.UseBackColor = true;
            this.soundButton7.Appearance.Options.UseFont = true;
            this.soundButton7.Appearance.Options.UseForeColor = true;
            this.soundButton7.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton7.ImageIndex = 0;
            this.soundButton7.Location = new System.Drawing.Point(302, 51);
            this.soundButton7.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton7.Name = "soundButton7";
            this.soundButton7.Size = new System.Drawing.Size(132, 126);
            this.soundButton7.TabIndex = 141;
            this.soundButton7.TabStop = false;
            this.soundButton7.Text = "DNS配置\r\n及清理";
            this.soundButton7.Click += new System.EventHandler(this.soundButton7_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(10, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 31);
            this.label1.TabIndex = 142;
            this.label1.Text = "系统修复：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(10, 242);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 32);
            this.label2.TabIndex = 143;
            this.label2.Text = "数据处理：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(147, 560);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 17);
            this.label3.TabIndex = 144;
            this.label3.Text = "建议一个月执行一次";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(476, 294);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 17);
            this.label4.TabIndex = 145;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(327, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 17);
            this.label5.TabIndex = 146;
            this.label5.Text = "随时可以点击";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(684, 560);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 17);
            this.label6.TabIndex = 147;
            this.label6.Text = "随时可以点击";
            this.label6.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(163, 145);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 17);
            this.label7.TabIndex = 148;
            this.label7.Text = "随时可以点击";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(40, 549);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 17);
            this.label8.TabIndex = 149;
            this.label8.Text = "随时可以点击";
            this.label8.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(495, 145);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 17);
            this.label9.TabIndex = 151;
            this.label9.Text = "随时可以点击";
            // 
            // soundButton8
            // 
            this.soundButton8.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton8.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton8.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton8.Appearance.Options.UseBackColor = true;
            this.soundButton8.Appearance.Options.UseFont = true;
            this.soundButton8.Appearance.Options.UseForeColor = true;
            this.soundButton8.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton8.ImageIndex = 0;
            this.soundButton8.Location = new System.Drawing.Point(470, 50);
            this.soundButton8.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton8.Name = "soundButton8";
            this.soundButton8.Size = new System.Drawing.Size(132, 126);
            this.soundButton8.TabIndex = 150;
            this.soundButton8.TabStop = false;
            this.soundButton8.Text = "时间同步";
            this.soundButton8.Click += new System.EventHandler(this.soundButton8_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(663, 294);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(80, 17);
            this.label10.TabIndex = 153;
            this.label10.Text = "随时可以点击";
            // 
            // soundButton9
            // 
            this.soundButton9.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton9.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton9.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton9.Appearance.Options.UseBackColor = true;
            this.soundButton9.Appearance.Options.UseFont = true;
            this.soundButton9.Appearance.Options.UseForeColor = true;
            this.soundButton9.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton9.ImageIndex = 0;
            this.soundButton9.Location = new System.Drawing.Point(632, 195);
            this.soundButton9.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton9.Name = "soundButton9";
            this.soundButton9.Size = new System.Drawing.Size(132, 126);
            this.soundButton9.TabIndex = 152;
            this.soundButton9.TabStop = false;
            this.soundButton9.Text = "下载最新\r\n后台数据";
            this.soundButton9.Click += new System.EventHandler(this.soundButton9_Click);
            // 
            // soundButton10
            // 
            this.soundButton10.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton10.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton10.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton10.Appearance.Options.UseBackColor = true;
            this.soundButton10.Appearance.Options.UseFont = true;
            this.soundButton10.Appearance.Options.UseForeColor = true;
            this.soundButton10.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton10.ImageIndex = 0;
            this.soundButton10.Location = new System.Drawing.Point(632, 51);
            this.soundButton10.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton10.Name = "soundButton10";
            this.soundButton10.Size = new System.Drawing.Size(132, 126);
            this.soundButton10.TabIndex = 154;
            this.soundButton10.TabStop = false;
            this.soundButton10.Text = "启动项优化";
            this.soundButton10.Click += new System.EventHandler(this.soundButton10_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(659, 145);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(80, 17);
            this.label11.TabIndex = 155;
            this.label11.Text = "随时可以点击";
            // 
            // soundButton11
            // 
            this.soundButton11.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton11.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton11.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton11.Appearance.Options.UseBackColor = true;
            this.soundButton11.Appearance.Options.UseFont = true;
            this.soundButton11.Appearance.Options.UseForeColor = true;
            this.soundButton11.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton11.ImageIndex = 0;
            this.soundButton11.Location = new System.Drawing.Point(632, 341);
            this.soundButton11.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton11.Name = "soundButton11";
            this.soundButton11.Size = new System.Drawing.Size(132, 126);
            this.soundButton11.TabIndex = 156;
            this.soundButton11.TabStop = false;
            this.soundButton11.Text = "检查网络\r\n是否正常";
            this.soundButton11.Click += new System.EventHandler(this.soundButton11_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.listView1);
            this.panel1.Controls.Add(this.soundButton12);
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 600);
            this.panel1.TabIndex = 180;
            // 
            // listView1
            // 
            this.listView1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(42, 48);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(708, 386);
            this.listView1.TabIndex = 159;
            this.listView1.UseCompatibleStateImageBehavior = false;
            // 
            // soundButton12
            // 
            this.soundButton12.Appearance.BackColor = System.Drawing.Color.FromArgb(181, 181, 181);
            this.soundButton12.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.soundButton12.Appearance.ForeColor = System.Drawing.Color.Black;
            this.soundButton12.Appearance.Options.UseBackColor = true;
            this.soundButton12.Appearance.Options.UseFont = true;
            this.soundButton12.Appearance.Options.UseForeColor = true;
            this.soundButton12.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton12.ImageIndex = 0;
            this.soundButton12.Location = new System.Drawing.Point(335, 471);
            this.soundButton12.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton12.Name = "soundButton12";
            this.soundButton12.Size = new System.Drawing.Size(140, 50);
            this.soundButton12.TabIndex = 158;
            this.soundButton12.TabStop = false;
            this.soundButton12.Text = "返  回";
            this.soundButton12.Click += new System.EventHandler(this.soundButton12_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(647, 438);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(104, 17);
            this.label12.TabIndex = 158;
            this.label12.Text = "检查耗时约半分钟";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(10, 392);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(125, 32);
            this.label13.TabIndex = 159;
            this.label13.Text = "日志查看：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // soundButton13
            // 
            this.soundButton13.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton13.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton13.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton13.Appearance.Options.UseBackColor = true;
            this.soundButton13.Appearance.Options.UseFont = true;
            this.soundButton13.Appearance.Options.UseForeColor = true;
            this.soundButton13.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton13.ImageIndex = 0;
            this.soundButton13.Location = new System.Drawing.Point(138, 341);
            this.soundButton13.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton13.Name = "soundButton13";
            this.soundButton13.Size = new System.Drawing.Size(132, 126);
            this.soundButton13.TabIndex = 160;
            this.soundButton13.TabStop = false;
            this.soundButton13.Text = "查看移动\r\n支付日志";
            this.soundButton13.Click += new System.EventHandler(this.soundButton13_Click);
            // 
            // soundButton14
            // 
            this.soundButton14.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton14.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton14.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton14.Appearance.Options.UseBackColor = true;
            this.soundButton14.Appearance.Options.UseFont = true;
            this.soundButton14.Appearance.Options.UseForeColor = true;
            this.soundButton14.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton14.ImageIndex = 0;
            this.soundButton14.Location = new System.Drawing.Point(302, 341);
            this.soundButton14.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton14.Name = "soundButton14";
            this.soundButton14.Size = new System.Drawing.Size(132, 126);
            this.soundButton14.TabIndex = 121;
            this.soundButton14.TabStop = false;
            this.soundButton14.Text = "查看POS\r\n常规日志";
            this.soundButton14.Click += new System.EventHandler(this.soundButton14_Click);
            // 
            // soundButton15
            // 
            this.soundButton15.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton15.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton15.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton15.Appearance.Options.UseBackColor = true;
            this.soundButton15.Appearance.Options.UseFont = true;
            this.soundButton15.Appearance.Options.UseForeColor = true;
            this.soundButton15.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton15.ImageIndex = 0;
            this.soundButton15.Location = new System.Drawing.Point(470, 341);
            this.soundButton15.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton15.Name = "soundButton15";
            this.soundButton15.Size = new System.Drawing.Size(132, 126);
            this.soundButton15.TabIndex = 162;
            this.soundButton15.TabStop = false;
            this.soundButton15.Text = "查看POS\r\n系统日志";
            this.soundButton15.Click += new System.EventHandler(this.soundButton15_Click);
            // 
            // soundButton16
            // 
            this.soundButton16.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton16.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton16.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton16.Appearance.Options.UseBackColor = true;
            this.soundButton16.Appearance.Options.UseFont = true;
            this.soundButton16.Appearance.Options.UseForeColor = true;
            this.soundButton16.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton16.ImageIndex = 0;
            this.soundButton16.Location = new System.Drawing.Point(518, 471);
            this.soundButton16.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton16.Name = "soundButton16";
            this.soundButton16.Size = new System.Drawing.Size(132, 126);
            this.soundButton16.TabIndex = 163;
            this.soundButton16.TabStop = false;
            this.soundButton16.Text = "查看POS\r\n报错日志";
            this.soundButton16.Visible = false;
            this.soundButton16.Click += new System.EventHandler(this.soundButton16_Click);
            // 
            // soundButton17
            // 
            this.soundButton17.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton17.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton17.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton17.Appearance.Options.UseBackColor = true;
            this.soundButton17.Appearance.Options.UseFont = true;
            this.soundButton17.Appearance.Options.UseForeColor = true;
            this.soundButton17.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton17.ImageIndex = 0;
            this.soundButton17.Location = new System.Drawing.Point(302, 195);
            this.soundButton17.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton17.Name = "soundButton17";
            this.soundButton17.Size = new System.Drawing.Size(132, 126);
            this.soundButton17.TabIndex = 181;
            this.soundButton17.TabStop = false;
            this.soundButton17.Text = "移动支付测试";
            this.soundButton17.Click += new System.EventHandler(this.soundButton17_Click);
            // 
            // soundButton18
            // 
            this.soundButton18.Appearance.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.soundButton18.Appearance.Font = new System.Drawing.Font("微软雅黑", 13F, System.Drawing.FontStyle.Bold);
            this.soundButton18.Appearance.ForeColor = System.Drawing.Color.White;
            this.soundButton18.Appearance.Options.UseBackColor = true;
            this.soundButton18.Appearance.Options.UseFont = true;
            this.soundButton18.Appearance.Options.UseForeColor = true;
            this.soundButton18.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.soundButton18.ImageIndex = 0;
            this.soundButton18.Location = new System.Drawing.Point(138, 195);
            this.soundButton18.Margin = new System.Windows.Forms.Padding(0);
            this.soundButton18.Name = "soundButton18";
            this.soundButton18.Size = new System.Drawing.Size(132, 126);
            this.soundButton18.TabIndex = 123;
            this.soundButton18.TabStop = false;
            this.soundButton18.Text = "小票打印测试";
            this.soundButton18.Click += new System.EventHandler(this.soundButton18_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(327, 294);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(80, 17);
            this.label14.TabIndex = 183;
            this.label14.Text = "随时可以点击";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(163, 292);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(80, 17);
            this.label15.TabIndex = 184;
            this.label15.Text = "随时可以点击";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.FromArgb(104, 131, 244);
            this.label16.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(494, 292);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(80, 17);
            this.label16.TabIndex = 185;
            this.label16.Text = "随时可以点击";
            // 
            // operationWin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.soundButton18);
            this.Controls.Add(this.soundButton17);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.soundButton10);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.soundButton9);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.soundButton8);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.soundButton11);
            this.Controls.Add(this.soundButton7);
            this.Controls.Add(this.soundButton6);
            this.Controls.Add(this.soundButton5);
            this.Controls.Add(this.soundButton4);
            this.Controls.Add(this.soundButton3);
            this.Controls.Add(this.soundButton2);
            this.Controls.Add(this.soundButton1);
            this.Controls.Add(this.soundButton16);
            this.Controls.Add(this.soundButton15);
            this.Controls.Add(this.soundButton14);
            this.Controls.Add(this.soundButton13);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "operationWin";
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "operationWin";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.operationWin_Load);
            this.Resize += new System.EventHandler(this.operationWin_Resize);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PosCommons.UI.SoundButton soundButton6;
        private PosCommons.UI.SoundButton soundButton5;
        private PosCommons.UI.SoundButton soundButton4;
        private PosCommons.UI.SoundButton soundButton3;
        private PosCommons.UI.SoundButton soundButton2;
        private PosCommons.UI.SoundButton soundButton1;
        private PosCommons.UI.SoundButton soundButton7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private PosCommons.UI.SoundButton soundButton8;
        private System.Windows.Forms.Label label10;
        private PosCommons.UI.SoundButton soundButton9;
        private PosCommons.UI.SoundButton soundButton10;
        private System.Windows.Forms.Label label11;
        private PosCommons.UI.SoundButton soundButton11;
        private System.Windows.Forms.Panel panel1;
        private PosCommons.UI.SoundButton soundButton12;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private PosCommons.UI.SoundButton soundButton13;
        private PosCommons.UI.SoundButton soundButton14;
        private PosCommons.UI.SoundButton soundButton15;
        private PosCommons.UI.SoundButton soundButton16;
        private PosCommons.UI.SoundButton soundButton17;
        private PosCommons.UI.SoundButton soundButton18;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraSplashScreen.SplashScreenManager ssm;
    }
}
