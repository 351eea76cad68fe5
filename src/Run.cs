/*
 * Plugin entry point. showLog opens Log.operationWin for the host's main form and then hides that
 * form. Any exception along the way is logged through NLog, with its message and inner exception,
 * and is not passed back to the caller.
 */
using System;
using NLog;
using PosCommons.Moudule;

namespace log
{
    /// <summary>
    /// 插件入口：DllInvoke.Invoke("log.dll", "log.Run", "showLog", new object[] { 主窗体 })
    /// </summary>
    public class Run
    {
        private Logger logger = LogManager.GetCurrentClassLogger();

        public void showLog(BaseMainForm frm)
        {
            try
            {
                Log.operationWin win = new Log.operationWin(frm);
                win.Show();
                frm.Visible = false;
            }
            catch (Exception ex)
            {
                logger.Error("showLog:" + ex.Message + "获取导致当前异常的示例：" + (ex.InnerException == null ? "" : ex.InnerException.ToString()));
            }
        }
    }
}
