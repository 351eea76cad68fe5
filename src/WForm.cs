/*
 * A wait form whose SetCaption hands the caption to the base class and also writes it into its own
 * labelCaption.
 */
using System;
using DevExpress.XtraWaitForm;

namespace Log
{
    /// <summary>
    /// 等待窗体
    /// </summary>
    public partial class WForm : WaitForm
    {
        public WForm()
        {
            InitializeComponent();
        }

        public override void SetCaption(string caption)
        {
            base.SetCaption(caption);
            this.labelCaption.Text = caption;
        }
    }
}
