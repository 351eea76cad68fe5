// 替身：PosCommons 的界面部分：SoundButton、提示窗 Form_Alert（几秒后自行关闭）、
// 模态对话框 NewMessageDialog（按样式显示按钮，返回所点按钮）、TipsDialog（second 秒后关闭）、绑定手机号窗体。
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PosCommons.UI
{
    public class SoundButton : SimpleButton
    {
    }

    /// <summary>对话框顶部的标题栏</summary>
    internal static class TitleBar
    {
        public static Label Create(string title)
        {
            return new Label { Name = "lblTitle", Text = title, Dock = DockStyle.Top, Height = 40, BackColor = Color.FromArgb(96, 93, 234), ForeColor = Color.White, Font = new Font("微软雅黑", 14F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
        }
    }

    public class Form_Alert : Form
    {
        public enum enmType { Success, Warning, Error, Notice }

        private readonly Label lblMsg = new Label();
        private readonly Timer timer1 = new Timer();

        public Form_Alert()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(400, 80);
            lblMsg.Name = "lblMsg";
            lblMsg.Dock = DockStyle.Fill;
            lblMsg.ForeColor = Color.White;
            lblMsg.Font = new Font("微软雅黑", 12F, FontStyle.Bold);
            lblMsg.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(lblMsg);
            timer1.Interval = 3000;
            timer1.Tick += (s, e) => { timer1.Stop(); Close(); };
        }

        public enmType Type { get; private set; }

        public void showAlert(string msg, enmType type)
        {
            Type = type;
            lblMsg.Text = msg;
            switch (type)
            {
                case enmType.Success: BackColor = Color.SeaGreen; break;
                case enmType.Warning: BackColor = Color.DarkOrange; break;
                case enmType.Error: BackColor = Color.DarkRed; break;
                default: BackColor = Color.RoyalBlue; break;
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);
            Show();
            timer1.Start();
        }
    }

    public class NewMessageDialog : Form
    {
        public enum MessageDialogStyle { Confirm, Warning, OnlyOkBtn, OneBtnOneInput, OkCancel }

        private NewMessageDialog(string title, MessageDialogStyle style, string msg)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(420, 240);
            BackColor = Color.White;
            Label lblMsg = new Label { Name = "lblMsg", Text = msg, Location = new Point(20, 50), Size = new Size(380, 90), Font = new Font("微软雅黑", 12F) };
            Controls.Add(lblMsg);
            Controls.Add(TitleBar.Create(title));
            if (style == MessageDialogStyle.OneBtnOneInput)
            {
                Controls.Add(new TextBox { Name = "txtInput", Location = new Point(20, 140), Size = new Size(380, 25) });
            }
            bool twoButtons = style == MessageDialogStyle.Confirm || style == MessageDialogStyle.OkCancel;
            AddButton("btnOk", "确定", DialogResult.OK, twoButtons ? 90 : 160);
            if (twoButtons) AddButton("btnCancel", "取消", DialogResult.Cancel, 230);
        }

        private void AddButton(string name, string text, DialogResult result, int left)
        {
            SimpleButton btn = new SimpleButton { Name = name, Text = text, Location = new Point(left, 180), Size = new Size(100, 40) };
            btn.Appearance.BackColor = Color.FromArgb(104, 131, 244);
            btn.Appearance.ForeColor = Color.White;
            btn.Click += (s, e) => { DialogResult = result; Close(); };
            Controls.Add(btn);
        }

        public static DialogResult showDialog(string title, MessageDialogStyle style, string msg)
        {
            using (NewMessageDialog dialog = new NewMessageDialog(title, style, msg))
            {
                return dialog.ShowDialog();
            }
        }
    }

    public class TipsDialog : Form
    {
        public static int second;
        public static TipsDialog dialog;
        public Timer timer1 = new Timer();

        private TipsDialog(string title, string msg)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            Size = new Size(420, 180);
            BackColor = Color.White;
            Controls.Add(new Label { Name = "lblMsg", Text = msg, Location = new Point(20, 60), Size = new Size(380, 100), Font = new Font("微软雅黑", 12F) });
            Controls.Add(TitleBar.Create(title));
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            second--;
            if (second <= 0)
            {
                timer1.Enabled = false;
                Close();
            }
        }

        public static void show(string title, string msg)
        {
            dialog = new TipsDialog(title, msg);
            dialog.Show();
        }
    }

    public class bindingPhone : Form
    {
        public bindingPhone()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Size = new Size(420, 200);
            BackColor = Color.White;
            Controls.Add(new Label { Text = "手机号：", Location = new Point(20, 70), AutoSize = true, Font = new Font("微软雅黑", 12F) });
            Controls.Add(new TextBox { Name = "txtPhone", Location = new Point(110, 68), Size = new Size(280, 25), MaxLength = 11 });
            Controls.Add(TitleBar.Create("绑定手机号"));
            SimpleButton btnReturn = new SimpleButton { Name = "btnReturn", Text = "返回", Location = new Point(160, 130), Size = new Size(100, 40) };
            btnReturn.Click += (s, e) => Close();
            Controls.Add(btnReturn);
        }
    }
}
