// 示例：代替 POS 主程序的部分。按配置设置登录用户与打印参数（POS 登录时所做），然后显示更多功能；
// 本插件由更多功能的 btn_log 按钮经 DllInvoke 打开，与 POS 主程序的调用方式相同。
using System;
using System.Configuration;
using System.Windows.Forms;
using PosCommons.Model.UserModel;

namespace PosHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Copies the store, party and role IDs from App.config into static fields, as the POS
            // does at login. A key missing from appSettings leaves its field null.
            UserLoginModel.PRODUCT_STORE_ID = ConfigurationManager.AppSettings["PRODUCT_STORE_ID"];
            UserLoginModel.PARTY_ID = ConfigurationManager.AppSettings["PARTY_ID"];
            UserLoginModel.ROLE_TYPE_ID = ConfigurationManager.AppSettings["ROLE_TYPE_ID"];
            // The print parameters come from the same config and are all assigned before any form
            // is created.
            isPrintParameter.printPaperType = ConfigurationManager.AppSettings["printPaperType"];
            isPrintParameter.tbPrintName = ConfigurationManager.AppSettings["tbPrintName"];
            isPrintParameter.tbPrintTypeName = ConfigurationManager.AppSettings["tbPrintTypeName"];
            isPrintParameter.scPrintName = ConfigurationManager.AppSettings["scPrintName"];
            isPrintParameter.scPrintId = ConfigurationManager.AppSettings["scPrintId"];
            // Application.Run blocks until this form closes, so every static value above has to be
            // set before this call.
            Application.Run(new Log.MoreFeatures());
        }
    }
}
