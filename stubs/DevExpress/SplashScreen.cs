// 替身：DevExpress 的 SplashScreenManager 与 WaitForm（等待窗体）。
// ShowWaitForm 在所属窗体的界面线程上创建并显示给定类型的等待窗体。
using System;
using System.Windows.Forms;

namespace DevExpress.XtraWaitForm
{
    public class WaitForm : Form
    {
        public virtual void SetCaption(string caption) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    using DevExpress.XtraWaitForm;

    public class SplashScreenManager
    {
        private readonly Form parentForm;
        private readonly Type waitFormType;
        private WaitForm waitForm;

        /// <summary>
        /// The two fade flags are ignored here. The DevExpress manager fades the form in and out
        /// when they are set.
        /// </summary>
        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            this.parentForm = parentForm;
            this.waitFormType = waitFormType;
        }

        public bool IsSplashFormVisible
        {
            get { return waitForm != null && !waitForm.IsDisposed && waitForm.Visible; }
        }

        public void ShowWaitForm()
        {
            // This stub creates and shows the form on the owner's UI thread. DevExpress runs its
            // wait form on a separate thread.
            OnUiThread(() =>
            {
                waitForm = (WaitForm)Activator.CreateInstance(waitFormType);
                waitForm.TopMost = true;
                waitForm.Show();
                Application.DoEvents();
            });
        }

        public void SetWaitFormCaption(string caption)
        {
            OnUiThread(() =>
            {
                if (waitForm != null) waitForm.SetCaption(caption);
                Application.DoEvents();
            });
        }

        public void CloseWaitForm()
        {
            OnUiThread(() =>
            {
                if (waitForm != null) waitForm.Close();
                waitForm = null;
            });
        }

        private void OnUiThread(Action action)
        {
            if (parentForm != null && parentForm.IsHandleCreated && parentForm.InvokeRequired)
                parentForm.Invoke(action);
            else
                action();
        }
    }
}
