/*
 * A form whose only handled event is its return button. The button closes the form with
 * DialogResult.Cancel, so a caller using ShowDialog sees a cancel result.
 */
using System;
using System.Windows.Forms;

namespace log
{
    /// <summary>
    /// 日志查看窗体
    /// </summary>
    public partial class LogForm : PosCommons.Moudule.BaseForm
    {
        public LogForm()
        {
            InitializeComponent();
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
