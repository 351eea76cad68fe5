/*
 * Maintenance window of the POS client. Each button runs one repair or diagnostic task on the UI
 * thread: trimming old logs and database rows, resetting DNS and the hosts file, refreshing the
 * updater, setting the clock from NTP, triggering a sync over a named pipe, pinging backend hosts,
 * viewing today's logs and sending test prints. Nearly every handler disables the same fifteen
 * buttons before its work and re-enables them afterwards. getPosDelayTime must fill posSaveDays
 * before deletePosSaveData reads it, and the print field carries a template from DoPrint to the
 * test print methods. setTag stores each control's original geometry, and resizes rescale from it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;
using NLog;
using System.Runtime.InteropServices;
using System.Xml;
using System.Net;
using System.Net.Sockets;
using Log;
using System.Threading;
using PosCommons.Model.Temp;
using System.IO;
using System.IO.Pipes;
using System.Net.NetworkInformation;
using PosCommons.Moudule;

namespace Log
{
    public partial class operationWin : PosCommons.Moudule.BaseForm
    {      
        /// <summary>
        /// Class-scoped NLog logger. Every catch block in this window writes the exception message
        /// plus the inner exception text through it, so failures that show no alert still leave a
        /// trace.
        /// </summary>
        private Logger logger = LogManager.GetCurrentClassLogger();

        #region DLL方法
        /// <summary>
        /// Window lookup by class name. RefreshTaskbarIcon chains it with FindWindowEx to walk down
        /// from the taskbar to the notification toolbar. Handles are kept as int, and a zero result
        /// means no match, which the later &gt; 0 tests rely on.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern int FindWindow(string lpszClass, string lpszWindow);
        [DllImport("user32.dll", EntryPoint = "FindWindowEx")]
        private static extern int FindWindowEx(int hwndParent, int hwndChildAfter, string lpszClass, string lpszWindow);
        /// <summary>
        /// Writes a Win32 RECT (left, top, right, bottom) into a Rectangle passed by ref, so the
        /// four ints land in X, Y, Width and Height. The loop bound in RefreshTaskbarIcon is built
        /// around this layout.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        private static extern int GetWindowRect(int hwnd, ref Rectangle lpRect);
        /// <summary>
        /// Synchronous message send, used only to deliver synthetic mouse moves to the tray
        /// toolbar.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int SendMessage(int hwnd, int wMsg, int wParam, int lParam);

        //更改时间
        [DllImport("kernel32.dll")]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);


        //网络连通状态
        [DllImport("winInet.dll")]
        private static extern bool InternetGetConnectedState(ref int dwFlag, int dwReserved);
        /// <summary>
        /// Bit flags tested against the value InternetGetConnectedState writes.
        /// LocalConnectionStatus reports a connection only when bit 1 or bit 2 is set.
        /// </summary>
        private const int INTERNET_CONNECTION_MODEM = 1;
        private const int INTERNET_CONNECTION_LAN = 2;
        #endregion
        /// <summary>
        /// Mouse-move message id that RefreshTaskbarIcon sends to the tray toolbar once per pixel.
        /// </summary>
        private static readonly int WM_MOUSEMOVE = 0x0200;


        /// <summary>
        /// Main POS window handed in by the second constructor. soundButton4_Click shows it again
        /// before closing this one, so that button relies on this constructor; the parameterless
        /// one leaves the field null.
        /// </summary>
        private PosCommons.Moudule.BaseMainForm form = null;
        private string updateResult = string.Empty;

        /// <summary>
        /// Retention in days for deletePosSaveData. It starts at 0, and 0 selects the branch that
        /// deletes synced rows regardless of age, so getPosDelayTime has to run first to load the
        /// store's value or its fallback of 10.
        /// </summary>
        public int posSaveDays = 0;

        /// <summary>
        /// Width and height of the form captured right after InitializeComponent, before the window
        /// is shown. operationWin_Resize divides the current size by these to get the scale
        /// factors.
        /// </summary>
        float x;//定义宽
        float y;//定义高


       


        /// <summary>
        /// Designer constructor: lays out the controls, records the baseline size, then stamps
        /// every control's Tag. The order matters, because setTag reads sizes that only exist once
        /// InitializeComponent has run.
        /// </summary>
        public operationWin()
        {
            InitializeComponent();
            x = this.Width;
            y = this.Height;
            setTag(this);
        }

        /// <summary>
        /// Constructor used when opening from the main POS window. It does the same setup as the
        /// parameterless one and also keeps frm so the back button can return to it.
        /// </summary>
        public operationWin(PosCommons.Moudule.BaseMainForm frm)
        {
            InitializeComponent();
            form = frm;
            x = this.Width;
            y = this.Height;
            setTag(this);
            
        }      
        #region 根据底层图片进行控件大小适应(test)

        //记录窗体和其中控件的初始大小与位置
        private void setTag(Control cons)
        {
            // Walks the control tree depth first. Each control's Tag becomes
            // width;height;left;top;fontSize; for example, a 132 x 126 button at (138, 51) with a
            // 13 pt font gives "132;126;138;51;13". These original values are the only input
            // setControls scales from, so repeated resizes never compound rounding.
            foreach (Control con in cons.Controls)
            {
                // The font size is written with the current culture and read back by
                // Convert.ToSingle with the same culture, so a size such as 15.75 round-trips. The
                // ';' separator never collides with a decimal mark.
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                if (con.Controls.Count > 0)
                {
                    setTag(con);
                }
            }
        }
       

        //根据窗体大小调整其中控件大小  
        private void setControls(float newx, float newy, Control cons)
        {
            // Rescales every tagged control from its stored original geometry: width and left use
            // newx, while height, top and font size use newy. Example with the form stretched from
            // 800 x 600 to 1600 x 900: newx = 2 and newy = 1.5. A 132 x 126 button at (138, 51)
            // becomes 264 x 189 at (276, 76), because Convert.ToInt32 rounds 76.5 to the even
            // neighbour. A 13 pt font becomes 19.5 pt.
            try
            {
                foreach (Control con in cons.Controls)
                {
                    // Controls without a Tag are skipped together with their children, since the
                    // recursion sits inside this check. Anything added after construction
                    // therefore keeps its size.
                    if (con.Tag != null)
                    {
                        string[] mytag = con.Tag.ToString().Split(new char[] { ';' });
                        con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);
                        con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);
                        con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);
                        con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);
                        Single currentSize = Convert.ToSingle(mytag[4]) * newy;
                        // A new Font is built each time because Font.Size is read-only; name,
                        // style and unit are carried over from the current font.
                        con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                        if (con.Controls.Count > 0)
                        {
                            setControls(newx, newy, con);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A parse or layout exception ends the walk at this level and is only logged.
                // Controls already processed keep their new geometry.
                logger.Error("setControls:"+ex.Message + "获取导致当前异常的示例：" + (ex.InnerException==null?"":ex.InnerException.ToString()));
            }
        }
        #endregion

        /// <summary>
        /// Fired on every size change. The factors are always relative to the baseline x and y, not
        /// to the previous size, so shrinking back restores the designer layout.
        /// </summary>
        private void operationWin_Resize(object sender, EventArgs e)
        {
            float newx = (this.Width) / x;
            float newy = (this.Height) / y;
            setControls(newx, newy, this);           
        }

        /// <summary>
        /// Returns to the main POS window. It shows and raises that window before closing this one,
        /// so a window stays visible throughout.
        /// </summary>
        private void soundButton4_Click(object sender, EventArgs e)
        {
            form.Visible = true;
            form.BringToFront();
            this.Close();
        }

        #region 日志清理
        /// <summary>
        /// Entry point for log clean-up; its button is hidden in the designer. The buttons are
        /// disabled first, and ClearFiles turns them back on after a successful pass.
        /// </summary>
        private void soundButton1_Click(object sender, EventArgs e)
        {
            soundButton8.Enabled = false;
            soundButton1.Enabled = false;
            soundButton3.Enabled = false;
            soundButton7.Enabled = false;
            soundButton9.Enabled = false;
            soundButton6.Enabled = false;
            soundButton10.Enabled = false;
            soundButton11.Enabled = false;
            soundButton4.Enabled = false;
            soundButton13.Enabled = false;
            soundButton14.Enabled = false;
            soundButton15.Enabled = false;
            soundButton16.Enabled = false;
            soundButton17.Enabled = false;
            soundButton18.Enabled = false;
            ClearFiles(null);

         }


        /// <summary>
        /// Runs only when the fixed POS install folder on drive D exists. It deletes every *.log
        /// under the Logs folder beside the executable, subfolders included, whose last write is
        /// more than three days before now. Example: run at noon, a file last written at 11:59
        /// three days earlier goes, while one written at 12:01 that day stays. The obj parameter is
        /// not read.
        /// </summary>
        private void ClearFiles(Object  obj)
        {
            try
            {
                //判断POS路径是否正确
                if (Directory.Exists(@"D:\BridaVik"))
                {                
                    string filePath = Path.Combine(Application.StartupPath, "Logs");
                    if (filePath != null)
                    {
                        DirectoryInfo folder = new DirectoryInfo(filePath);
                        if (folder != null)
                        {
                            // GetFiles throws if the Logs folder is missing. That exception, like
                            // one from a locked file in Delete, ends the loop and is caught and
                            // logged below, so some files may already be gone by then.
                            FileInfo[] files = folder.GetFiles("*.log", SearchOption.AllDirectories);
                            foreach (var f in files)
                            {
                                // The cut-off is recomputed for every file, so it moves forward
                                // slightly while the loop runs. The comparison uses LastWriteTime,
                                // whatever the variable name suggests.
                                DateTime createTime = f.LastWriteTime;
                                DateTime nowTime = DateTime.Now.AddDays(-3);
                                if (createTime < nowTime)
                                {
                                   f.Delete();
                                }
                            }
                        }
                    }
                    Alert("日志清理成功，系统响应更快了！", PosCommons.UI.Form_Alert.enmType.Success);              
                    soundButton8.Enabled = true;
                    soundButton1.Enabled = true;
                    soundButton3.Enabled = true;
                    soundButton7.Enabled = true;
                    soundButton9.Enabled = true;
                    soundButton6.Enabled = true;
                    soundButton10.Enabled = true;
                    soundButton11.Enabled = true;
                    soundButton4.Enabled = true;
                    soundButton13.Enabled = true;
                    soundButton14.Enabled = true;
                    soundButton15.Enabled = true;
                    soundButton16.Enabled = true;
                    soundButton17.Enabled = true;
                    soundButton18.Enabled = true;
                

                }
                else {

                    Alert("POS程序安装路径不正确，无法更新，请联系信息员！", PosCommons.UI.Form_Alert.enmType.Error);
                }
                            
            }
            catch (System.Exception ex)
            {
                logger.Error("soundButton1_Click:" + ex.Message + "获取导致当前异常的示例：" + (ex.InnerException == null ? "" : ex.InnerException.ToString()));
          
            }
        }
        #endregion

        #region 域名配置
        /// <summary>
        /// Opens the updateDNS dialog modally; its button is hidden in the designer.
        /// </summary>
        private void soundButton2_Click(object sender, EventArgs e)
        {
            updateDNS frmSH = new updateDNS();
            frmSH.TopLevel = true;
            frmSH.TopMost = false;
            frmSH.ShowDialog();
        }
        #endregion

        #region 清理冗余数据
        /// <summary>
        /// Clears old rows from the local database. getPosDelayTime must run before
        /// deletePosSaveData, because it sets posSaveDays, which chooses both the age cut-off and
        /// whether an age filter is used at all. Both calls run synchronously on the UI thread, and
        /// the buttons are re-enabled after either alert.
        /// </summary>
        private void soundButton3_Click(object sender, EventArgs e)
        {
            soundButton1.Enabled = false;
            soundButton3.Enabled = false;
            soundButton6.Enabled = false;
            soundButton8.Enabled = false;
            soundButton7.Enabled = false;
            soundButton9.Enabled = false;
            soundButton10.Enabled = false;
            soundButton11.Enabled = false;
            soundButton4.Enabled = false;
            soundButton13.Enabled = false;
            soundButton14.Enabled = false;
            soundButton15.Enabled = false;
            soundButton16.Enabled = false;
            soundButton17.Enabled = false;
            soundButton18.Enabled = false;
            getPosDelayTime();
            if (deletePosSaveData())
                Alert("历史数据清理成功，系统响应更快了！", PosCommons.UI.Form_Alert.enmType.Success);
            else
                Alert("历史数据清理失败，请联系管理员！", PosCommons.UI.Form_Alert.enmType.Error);
            soundButton1.Enabled = true;
            soundButton3.Enabled = true;
            soundButton6.Enabled = true;
            soundButton8.Enabled = true;
            soundButton7.Enabled = true;
            soundButton9.Enabled = true;
            soundButton10.Enabled = true;
            soundButton11.Enabled = true;
            soundButton4.Enabled = true;
            soundButton13.Enabled = true;
            soundButton14.Enabled = true;
            soundButton15.Enabled = true;
            soundButton16.Enabled = true;
            soundButton17.Enabled = true;
            soundButton18.Enabled = true;
        }

        /// <summary>
        /// Looks up the logged-in store's PRODUCT_STORE row and copies POS_SAVE_DAYS into
        /// posSaveDays. A null column, a negative value, no row, or any exception (including
        /// non-numeric text in Convert.ToInt32) falls back to 10. Examples: 30 gives 30, -5 gives
        /// 10, 0 gives 0. The returned string is always empty; the real result is the field.
        /// </summary>
        public  string getPosDelayTime()
        {
            string result = "";
            try
            {   
                PosCommons.Database.DataBase DB = new PosCommons.Database.DataBase();
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                sbSql.Append(@" SELECT * FROM PRODUCT_STORE where PRODUCT_STORE_ID=@PRODUCT_STORE_ID ");
                // A null store id is sent as DBNull, so the parameter is still supplied. Under the
                // default ANSI_NULLS setting, an equality test against NULL matches no row and the
                // fallback of 10 applies.
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@PRODUCT_STORE_ID", (object)PosCommons.Model.UserModel.UserLoginModel.PRODUCT_STORE_ID ?? DBNull.Value) };
                List<PosCommons.Model.Temp.ProductStore> list = DB.GetDataSql<PosCommons.Model.Temp.ProductStore>(sbSql.ToString(), parameters);
                if (list != null && list.Count > 0)
               {                 
                    if (list[0].POS_SAVE_DAYS != null)
                   {
                      if( Convert.ToInt32(list[0].POS_SAVE_DAYS)>=0)
                       {
                           posSaveDays = Convert.ToInt32(list[0].POS_SAVE_DAYS);
                       }                     
                       else
                       {
                           posSaveDays =10;
                       }
               }
                   else
                   {
                       posSaveDays = 10;
                   }
               }
               else
               {
                   posSaveDays = 10;
               }
                return result;
            }
            catch (Exception se)
            {
                 logger.Error("getPosDelayTime:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));
                 posSaveDays = 10;
                 return result;
            }
        }

        /// <summary>
        /// Builds one batch of DELETE statements and runs it in a single transaction on one
        /// connection. It returns true whenever no exception escapes, whether or not rows were
        /// removed, and false only after a logged exception. With posSaveDays 0, synced rows go
        /// regardless of age and several tables are emptied outright. Otherwise each table keeps
        /// rows younger than posSaveDays days.
        /// </summary>
        public bool deletePosSaveData()
        {
            try
            {
                System.Text.StringBuilder sbSql = new System.Text.StringBuilder();
                //1已同步  0未同步

                if (posSaveDays == 0 )
                {
                    // Zero-day branch: rows flagged IS_SYNC = '1' are removed with no date test.
                    // Tables that carry no sync flag here, such as the takeaway headers, OPR_LOG,
                    // USER_LOGIN_RECORD, the promo tables, SALE_POS_LOG and STORE_PRODUCT_PREDICT,
                    // are emptied completely.
                    sbSql.Append(@"DELETE FROM CHECKOUT_HEADER WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM CHECKOUT_ITEM WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_HEADER WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_ITEM WHERE   IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM PAYMENT WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_DISCOUNT WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_HEADER_HIS WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_ITEM_HIS WHERE   IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM PAYMENT_HIS WHERE   IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RETURN_ORDER_HEAD WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RETURN_ORDER_ITEM WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM REFUND_ORDER WHERE  IS_SYNC = '1';");
                    // Takeaway discount, product and user rows are deleted before
                    // TAKEAWAY_ORDER_HEADER because their EXISTS test joins to the header. Once
                    // the headers are gone, these child deletes would match nothing. The same
                    // parent-last order holds for PRODUCT_PROMO below.
                    sbSql.Append(@"DELETE TOD FROM TAKEAWAY_ORDER_DISCOUNT TOD WHERE EXISTS(SELECT PLAT_ORDER_ID  FROM TAKEAWAY_ORDER_HEADER TOH WHERE TOD.PLAT_ORDER_ID = TOH.PLAT_ORDER_ID);");
                    sbSql.Append(@"DELETE TOD FROM TAKEAWAY_ORDER_PRODUCT TOD WHERE EXISTS(SELECT PLAT_ORDER_ID  FROM TAKEAWAY_ORDER_HEADER TOH WHERE  TOD.PLAT_ORDER_ID = TOH.PLAT_ORDER_ID);");
                    sbSql.Append(@"DELETE TOD FROM TAKEAWAY_ORDER_USER TOD WHERE EXISTS(SELECT PLAT_ORDER_ID  FROM TAKEAWAY_ORDER_HEADER TOH WHERE  TOD.PLAT_ORDER_ID = TOH.PLAT_ORDER_ID);");
                    sbSql.Append(@"DELETE FROM TAKEAWAY_ORDER_HEADER   ;");
                    sbSql.Append(@"DELETE FROM REPLENISHMENT WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM REPLENISHMENT_ITEM WHERE   IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM STOCKTAKING_HEARD WHERE   IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM STOCKTAKING_ITEM WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RECEIVE_COMMAND_HEADER WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RECEIVE_COMMAND_ITEM WHERE   IS_SYNC = '1'");
                    sbSql.Append(@"DELETE FROM RECEIVE_HEADER WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RECEIVE_ITEM WHERE  IS_SYNC = '1';");
                    // Even in the zero-day branch the price-change rows keep an age test. With
                    // posSaveDays 0 the text becomes >= 0 + 1, so only rows whose FROM_DATE lies
                    // at least one day boundary back are deleted.
                    sbSql.Append(@"DELETE FROM PRODUCT_SALE_PRICE_CHANGE WHERE DATEDIFF(DAY, FROM_DATE, GETDATE()) >=  " + posSaveDays + "  + 1;");
                    sbSql.Append(@"DELETE FROM OPR_LOG  ;");
                    sbSql.Append(@"DELETE FROM USER_LOGIN_RECORD  ;");
                    sbSql.Append(@"DELETE PPT FROM PRODUCT_PROMO_TIME  PPT WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE   PP.PRODUCT_PROMO_ID = PPT.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE PPCPD FROM PRODUCT_PROMO_C_P_DETAIL PPCPD WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE   PP.PRODUCT_PROMO_ID = PPCPD.PRODUCT_PROMO_ID);");
                    sbSql.Append(@" DELETE PPC FROM PRODUCT_PROMO_CONDITIONS PPC WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE  PP.PRODUCT_PROMO_ID = PPC.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE PPG FROM PRODUCT_PROMO_GIFT_DETAIL PPG WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE   PP.PRODUCT_PROMO_ID = PPG.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE PPPD  FROM PRODUCT_PROMO_PRODUCT_DETAIL PPPD WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE   PP.PRODUCT_PROMO_ID = PPPD.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE PPSP FROM PRODUCT_PROMO_SPECIAL_PRODUCT PPSP WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE   PP.PRODUCT_PROMO_ID = PPSP.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE FROM PRODUCT_PROMO   ;");
                    sbSql.Append(@"DELETE FROM SALE_POS_LOG   ;");
                    sbSql.Append(@"DELETE FROM DELIVERY_DSTH_HEAD WHERE  IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM DELIVERY_DSTH_ITEM WHERE   IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM STORE_PRODUCT_PREDICT  ;");
                    sbSql.Append(@"DELETE FROM OPR_LOG  ;");
                    sbSql.Append(@"DELETE FROM DELIVERY_SCAN_RECORD WHERE  IS_SYNC = '1';");
                }
                else
                {

                    // DATEDIFF(DAY, ...) counts midnight boundaries, not 24-hour spans. With
                    // posSaveDays 7, a row stamped late on the 1st of a month is deleted from the
                    // first moment of the 8th, even though less than seven full days have passed.
                    // Wherever the IS_SYNC test appears, unsynced rows are kept at any age.
                    sbSql.Append(@"DELETE FROM CHECKOUT_HEADER WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM CHECKOUT_ITEM WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >= " + posSaveDays + "   AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_HEADER WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "   AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_ITEM WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "   AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM PAYMENT WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "    AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_DISCOUNT WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "   AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_HEADER_HIS WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM ORDER_ITEM_HIS WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM PAYMENT_HIS WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RETURN_ORDER_HEAD WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >= " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RETURN_ORDER_ITEM WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + " AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM REFUND_ORDER WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    // Takeaway age is measured from ORDER_START_TIME after CONVERT(DATETIME, ...).
                    // Each child table uses the same age test inside its EXISTS as the header
                    // delete further down, so a header and its children leave in the same run.
                    sbSql.Append(@"DELETE TOD FROM TAKEAWAY_ORDER_DISCOUNT TOD WHERE EXISTS(SELECT PLAT_ORDER_ID  FROM TAKEAWAY_ORDER_HEADER TOH WHERE DATEDIFF(DAY, CONVERT(DATETIME, TOH.ORDER_START_TIME), GETDATE()) >=  " + posSaveDays + "   AND TOD.PLAT_ORDER_ID = TOH.PLAT_ORDER_ID);");
                    sbSql.Append(@"DELETE TOD FROM TAKEAWAY_ORDER_PRODUCT TOD WHERE EXISTS(SELECT PLAT_ORDER_ID  FROM TAKEAWAY_ORDER_HEADER TOH WHERE DATEDIFF(DAY, CONVERT(DATETIME, TOH.ORDER_START_TIME), GETDATE()) >= " + posSaveDays + "   AND TOD.PLAT_ORDER_ID = TOH.PLAT_ORDER_ID);");
                    sbSql.Append(@"DELETE TOD FROM TAKEAWAY_ORDER_USER TOD WHERE EXISTS(SELECT PLAT_ORDER_ID  FROM TAKEAWAY_ORDER_HEADER TOH WHERE DATEDIFF(DAY, CONVERT(DATETIME, TOH.ORDER_START_TIME), GETDATE()) >=  " + posSaveDays + "   AND TOD.PLAT_ORDER_ID = TOH.PLAT_ORDER_ID);");
                    sbSql.Append(@"DELETE FROM TAKEAWAY_ORDER_HEADER WHERE DATEDIFF(DAY, CONVERT(DATETIME, ORDER_START_TIME), GETDATE()) >=  " + posSaveDays + " ;");
                    sbSql.Append(@"DELETE FROM REPLENISHMENT WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM REPLENISHMENT_ITEM WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM STOCKTAKING_HEARD WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM STOCKTAKING_ITEM WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RECEIVE_COMMAND_HEADER WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RECEIVE_COMMAND_ITEM WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1'");
                    sbSql.Append(@"DELETE FROM RECEIVE_HEADER WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM RECEIVE_ITEM WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    // The price-change cut-off is posSaveDays + 1, evaluated by SQL Server. With
                    // 7, only rows whose FROM_DATE is 8 or more day boundaries back are deleted,
                    // one day later than the other tables.
                    sbSql.Append(@"DELETE FROM PRODUCT_SALE_PRICE_CHANGE WHERE DATEDIFF(DAY, FROM_DATE, GETDATE()) >=  " + posSaveDays + "  + 1;");
                    sbSql.Append(@"DELETE FROM OPR_LOG WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + " ;");
                    // USER_LOGIN_RECORD ages by CREATE_TIME and DELIVERY_SCAN_RECORD by
                    // CREATED_TIME, rather than the CREATED_STAMP column used by most tables here.
                    sbSql.Append(@"DELETE FROM USER_LOGIN_RECORD WHERE DATEDIFF(DAY, CREATE_TIME, GETDATE()) >=  " + posSaveDays + " ;");
                    sbSql.Append(@"DELETE PPT FROM PRODUCT_PROMO_TIME  PPT WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE DATEDIFF(DAY, CONVERT(DATETIME, PP.THRU_DATE), GETDATE()) >=  " + posSaveDays + "   AND PP.PRODUCT_PROMO_ID = PPT.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE PPCPD FROM PRODUCT_PROMO_C_P_DETAIL PPCPD WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE DATEDIFF(DAY, CONVERT(DATETIME, PP.THRU_DATE), GETDATE()) >=  " + posSaveDays + "   AND PP.PRODUCT_PROMO_ID = PPCPD.PRODUCT_PROMO_ID);");
                    sbSql.Append(@" DELETE PPC FROM PRODUCT_PROMO_CONDITIONS PPC WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE DATEDIFF(DAY, CONVERT(DATETIME, PP.THRU_DATE), GETDATE()) >=  " + posSaveDays + "   AND PP.PRODUCT_PROMO_ID = PPC.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE PPG FROM PRODUCT_PROMO_GIFT_DETAIL PPG WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE DATEDIFF(DAY, CONVERT(DATETIME, PP.THRU_DATE), GETDATE()) >=  " + posSaveDays + "   AND PP.PRODUCT_PROMO_ID = PPG.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE PPPD  FROM PRODUCT_PROMO_PRODUCT_DETAIL PPPD WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE DATEDIFF(DAY, CONVERT(DATETIME, PP.THRU_DATE), GETDATE()) >=  " + posSaveDays + "  AND PP.PRODUCT_PROMO_ID = PPPD.PRODUCT_PROMO_ID);");
                    sbSql.Append(@"DELETE PPSP FROM PRODUCT_PROMO_SPECIAL_PRODUCT PPSP WHERE EXISTS(SELECT PRODUCT_PROMO_ID  FROM PRODUCT_PROMO PP WHERE DATEDIFF(DAY, CONVERT(DATETIME, PP.THRU_DATE), GETDATE()) >=  " + posSaveDays + "   AND PP.PRODUCT_PROMO_ID = PPSP.PRODUCT_PROMO_ID);");
                    // PRODUCT_PROMO ages from THRU_DATE, so a promotion is removed only after it
                    // has been over for posSaveDays day boundaries. Its detail tables above are
                    // matched through the same test and go with it.
                    sbSql.Append(@"DELETE FROM PRODUCT_PROMO WHERE DATEDIFF(DAY, THRU_DATE, GETDATE()) >=  " + posSaveDays + " ;");
                    sbSql.Append(@"DELETE FROM SALE_POS_LOG WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + " ;");
                    sbSql.Append(@"DELETE FROM DELIVERY_DSTH_HEAD WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM DELIVERY_DSTH_ITEM WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + "   AND IS_SYNC = '1';");
                    sbSql.Append(@"DELETE FROM STORE_PRODUCT_PREDICT WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + " ;");
                    sbSql.Append(@"DELETE FROM OPR_LOG WHERE DATEDIFF(DAY, CREATED_STAMP, GETDATE()) >=  " + posSaveDays + " ;");
                    sbSql.Append(@"DELETE FROM DELIVERY_SCAN_RECORD WHERE DATEDIFF(DAY, CREATED_TIME, GETDATE()) >=  " + posSaveDays + "  AND IS_SYNC = '1';");
                }
                // The connection and transaction are disposed by the using blocks. Disposing a
                // SqlTransaction that was not committed rolls it back, which is the outcome when
                // the batch reports no affected rows.
                PosCommons.Database.DataBase DB = new PosCommons.Database.DataBase();
                using (SqlConnection conn = DB.GetSqlConnection())
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    // The whole batch is sent in one updateData call. Only a positive count leads
                    // to Commit and DB.Close.
                    int count = DB.updateData(sbSql.ToString(), null, conn, tran);
                    if (count > 0)
                    {

                        tran.Commit();
                        DB.Close();
                    }
                }
                return true;
            }
            catch (Exception se)
            {
                   logger.Error("deletePosSaveData:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));
                   return false;
            }
        }
        #endregion


        #region POS版本更新
        /// <summary>
        /// Rewrites the //Url node of UpdateList.xml beside the executable, depending on which of
        /// three carrier names appears in the text from getOutMessage. The reply "500" is that
        /// method's failure marker and stops here with an alert. If no name matches, result stays
        /// false and the failure alert appears without the file being touched. The button is hidden
        /// in the designer.
        /// </summary>
        private void soundButton5_Click(object sender, EventArgs e)
        {
            string outMesaage = getOutMessage();
            if(outMesaage!=null && outMesaage.Length>0)
            {
                if(outMesaage == "500")
                {
                    Alert("获取本地运营商失败！", PosCommons.UI.Form_Alert.enmType.Error);
                    return;
                }
                try
                {                  
                    string message = string.Empty;
                    XmlFiles xmlrs =null;
                    string filePath =Application.StartupPath+"\\UpdateList.xml";                 
                    xmlrs= new XmlFiles(filePath);
                    bool result = false;
                  
                    // The checks run in this order, and only the first carrier name found is
                    // applied.
                    if (outMesaage.Contains("电信")) result = xmlrs.SetNodeValue("//Url", "http://203.0.113.11:81");
                    else if (outMesaage.Contains("联通")) result = xmlrs.SetNodeValue("//Url", "http://203.0.113.12:81");
                    else if (outMesaage.Contains("移动")) result = xmlrs.SetNodeValue("//Url", "http://203.0.113.13:81");
                    

                    if (result)
                    {
                        message = "执行成功，请重新登录POS程序，如果版本依旧无法更新，请联系POS当地管理员！";
                        Alert(message, PosCommons.UI.Form_Alert.enmType.Success);
                    }
                    else
                    {
                        message = "修改失败";
                        Alert(message, PosCommons.UI.Form_Alert.enmType.Error);
                    }
                }
                catch (Exception se)
                {
                    logger.Error("soundButton5_Click:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));
                    return;
                }
            }
            else
            {
                Alert("获取本地运营商失败！", PosCommons.UI.Form_Alert.enmType.Error);
            }
        }

        /// <summary>
        /// Posts an empty body to a fixed remote lookup service, using default credentials and the
        /// system default encoding, and returns the raw reply. On any failure it logs, shows a
        /// network alert and returns the marker "500". soundButton5_Click tests for that marker;
        /// DownFile only checks that the reply is non-empty.
        /// </summary>
        private string getOutMessage()
        {
            string returnStr = string.Empty;
           
            try
            {
                WebClient wc = new WebClient();
                wc.Credentials = CredentialCache.DefaultCredentials;
                wc.Headers.Set("User-Agent", "Microsoft Internet Explorer");
                wc.Encoding = System.Text.Encoding.Default;
                returnStr = wc.UploadString("http://whois.pconline.com.cn/ip.jsp", "");
            }
            catch (Exception se)
            {
                logger.Error("获取本地所属运营商失败:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));
                returnStr = "500";
                Alert("更新版本失败，请检查网络！", PosCommons.UI.Form_Alert.enmType.Error);
                return returnStr;
            }
            return returnStr;    
        }


        /// <summary>
        /// Runs DownFile synchronously with the buttons disabled. DownFile calls
        /// Application.DoEvents while reading, so clicks are processed mid-download, and disabling
        /// the buttons keeps them from starting another task. After a successful update the process
        /// exits inside DownFile, before the re-enabling below.
        /// </summary>
        private void soundButton6_Click(object sender, EventArgs e)
        {           
            soundButton1.Enabled = false;
            soundButton3.Enabled = false;
            soundButton7.Enabled = false;
            soundButton8.Enabled = false;
            soundButton9.Enabled = false;
            soundButton6.Enabled = false;
            soundButton10.Enabled = false;
            soundButton11.Enabled = false;
            soundButton4.Enabled = false;
            soundButton13.Enabled = false;
            soundButton14.Enabled = false;
            soundButton15.Enabled = false;
            soundButton16.Enabled = false;
            soundButton17.Enabled = false;
            soundButton18.Enabled = false;
            DownFile();
            soundButton6.Enabled = true;
            soundButton1.Enabled = true;
            soundButton3.Enabled = true;
            soundButton7.Enabled = true;
            soundButton8.Enabled = true;
            soundButton9.Enabled = true;
            soundButton10.Enabled = true;
            soundButton11.Enabled = true;
            soundButton4.Enabled = true;
            soundButton13.Enabled = true;
            soundButton14.Enabled = true;
            soundButton15.Enabled = true;
            soundButton16.Enabled = true;
            soundButton17.Enabled = true;
            soundButton18.Enabled = true;

        }       

       
        /// <summary>
        /// Refreshes the updater in three steps. It writes the UPDATE_LIST system parameter into
        /// the local UpdateList.xml, downloads AutoUpdate.exe and OldUpdateList.xml from that base
        /// address into an AutoUpdate subfolder, then swaps them over the copies beside the
        /// executable and shuts the POS down. The base address is joined directly to the file
        /// names, so it has to end with a separator.
        /// </summary>
        private void DownFile()
        {
            try
            {
                string outMesaage = getOutMessage();
                string saveFilePath = Application.StartupPath + @"\AutoUpdate";
                // CreateDirectory does nothing when the folder already exists, so repeated runs
                // reuse it.
                Directory.CreateDirectory(saveFilePath);

                //文件URl全集合
                List<downFile> downFileList = new List<downFile>(); 

                // The reply serves only as a non-empty gate. With an empty reply nothing is
                // downloaded, and the file check further down reports a path mismatch unless files
                // remain from an earlier run.
                if (outMesaage != null && outMesaage.Length > 0)
                {
                    // UPDATE_LIST comes from the system parameters. getXmlUrl writes it into the
                    // live UpdateList.xml before any download starts, so that change stays in
                    // place even if a download later fails.
                    string newDns = PosCommons.CommonMethod.SystemCommon.getStringSystemParam("UPDATE_LIST");
                    getXmlUrl(newDns);
                    //需要新增更新文件请在这边添加
                    downFileList.Add(new downFile() { serverFileUrl = newDns + "AutoUpdate.exe", localFileUrl = Application.StartupPath + "\\AutoUpdate\\AutoUpdate.exe" });

                    // The server's OldUpdateList.xml is saved locally as UpdateList.xml, the name
                    // the swap step below looks for.
                    downFileList.Add(new downFile() { serverFileUrl = newDns + "OldUpdateList.xml", localFileUrl = Application.StartupPath + "\\AutoUpdate\\UpdateList.xml" });
                }

                #region  遍历下载
                foreach (downFile dl in downFileList)
                {
                    // Each file is read whole into a buffer sized from ContentLength. A response
                    // without a length reports -1, and new byte[-1] throws, which ends in the
                    // outer catch with the failure alert. The loop stops when Read returns 0. For
                    // 1000 bytes arriving as 600 then 400, needBytes drops to 0, the next Read
                    // asks for 0 bytes, returns 0 and breaks.
                    long totalBytes = 0;
                    WebRequest webRequest = WebRequest.Create(dl.serverFileUrl);
                    // Both the request and each stream read time out after 60000 ms, one minute.
                    webRequest.Timeout = 60000;
                    WebResponse webResponse = webRequest.GetResponse();
                    totalBytes = webResponse.ContentLength;
                    Stream stream = webResponse.GetResponseStream();
                    stream.ReadTimeout = 60000;
                    StreamReader sr = new StreamReader(stream);
                    byte[] by = new byte[totalBytes];
                    int needBytes = by.Length;
                    int offset = 0;
                    while (totalBytes > 0)
                    {
                        // DoEvents keeps the window painting and responsive during the blocking
                        // reads on the UI thread; this is why the caller disables the buttons
                        // first.
                        Application.DoEvents();
                        int bytesRead = stream.Read(by, offset, needBytes);
                        if (bytesRead == 0) break;
                        offset += bytesRead;
                        needBytes -= bytesRead;
                    }
                    // FileMode.Create replaces an existing file of the same name in the AutoUpdate
                    // folder.
                    FileStream fs = new FileStream(dl.localFileUrl, FileMode.Create, FileAccess.Write);
                    //写入指定文件
                    fs.Write(by, 0, by.Length);
                    stream.Close();
                    sr.Close();
                    fs.Close();
                    webResponse.Close();

                }               
                #endregion

                #region 替换文件
                // appPath and listPath are the live copies beside the executable; the two source
                // paths point at the freshly downloaded files.
                string appPath = Application.StartupPath + "\\AutoUpdate.exe";
                string listPath = Application.StartupPath + "\\UpdateList.xml";

                //目标文件AutoUpdate.exe/UpdateList.xml文件路径
                string sourceFilePath = Application.StartupPath + "\\AutoUpdate\\AutoUpdate.exe";
                string sourceFileXmlPath = Application.StartupPath + "\\AutoUpdate\\UpdateList.xml";


                // Nothing is replaced unless both downloads exist and the POS folder on drive D
                // exists too. Otherwise only an alert is shown and the live files stay as they
                // were.
                if (File.Exists(sourceFilePath) && File.Exists(sourceFileXmlPath))
                {

                    //判断POS路径是否正确
                    if (Directory.Exists(@"D:\BridaVik"))
                    {
                        FileInfo appFile = new FileInfo(appPath);
                        FileInfo listFile = new FileInfo(listPath);
                        FileInfo source = new FileInfo(sourceFilePath);
                        FileInfo sourceXml = new FileInfo(sourceFileXmlPath);
                        // The live files are deleted before copying because FileInfo.CopyTo
                        // without an overwrite flag throws when the target exists. Delete on a
                        // missing file does not throw. The temporary folder is then removed
                        // recursively.
                        appFile.Delete();
                        listFile.Delete();
                        source.CopyTo(appPath);
                        sourceXml.CopyTo(listPath);
                        Directory.Delete(saveFilePath, true);
                        updateResult = "success";
                        // Called from the click handler, this Invoke is already on the UI thread,
                        // so the lambda runs at once. It stops the card connection, kills every
                        // process named PosSync or Notify, sweeps the tray so their icons
                        // disappear, and ends the process with Environment.Exit(0).
                        this.Invoke(new Action(() =>
                        {
                            Alert("更新成功，即将关闭pos程序,请重新登录！", PosCommons.UI.Form_Alert.enmType.Success);
                            PosCommons.Card.CardOperation.StopConn();

                            System.Diagnostics.Process[] pro = Process.GetProcesses();
                            //循环遍历每个进程
                            foreach (Process p in pro)
                            {
                                // ProcessName carries no .exe extension, so the bare names are
                                // compared.
                                if (p.ProcessName == "PosSync" || p.ProcessName == "Notify")
                                {
                                    p.Kill();
                                }

                            }

                            RefreshTaskbarIcon();
                            System.Windows.Forms.Application.Exit();
                            Environment.Exit(0);
                            this.Close();
                        }));
                    }
                    else
                    {
                        Alert("更新版本失败，请检查POS路径！", PosCommons.UI.Form_Alert.enmType.Error);
                    }
                }
                else
                {
                    Alert("无法完成文件替换，因为文件路径不匹配！", PosCommons.UI.Form_Alert.enmType.Error);
                }

                #endregion
            }
            catch (Exception se)
            {
                logger.Error("DownFile:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));               
                Alert("更新失败，请联系管理员！", PosCommons.UI.Form_Alert.enmType.Error);             
            }
        }

        /// <summary>
        /// 更新UpdateList.xml文件Url值
        /// </summary>
        /// <param name="updateList"></param>
        public  void getXmlUrl(string updateList)
        {
            try
            {
                // Loads UpdateList.xml beside the executable. Under every Updater element, it
                // replaces any Url child whose text differs from updateList with a new Url element
                // holding that value, and saves after each replacement. When every Url already
                // matches, the file is not written. A null XmlResolver stops the loader from
                // fetching any external DTD or entity the file refers to.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Application.StartupPath + "\\UpdateList.xml");
                XmlNodeList list = xmlDoc.SelectNodes("//Updater");
                foreach (XmlElement element in list)
                {
                    foreach (XmlElement childElement in element)
                    {
                        if (childElement.Name == "Url" && childElement.InnerText != updateList)
                        {
                            XmlNode newElem = xmlDoc.CreateElement("Url");
                            newElem.InnerText = updateList;
                            element.ReplaceChild(newElem, childElement);
                            xmlDoc.Save(Application.StartupPath + "\\UpdateList.xml");
                         }
                        
                    }
                }
          }
            catch (System.Exception ex)
            {
                  logger.Error("更新版本getXmlUrl:"+ex.Message + "获取导致当前异常的示例：" + (ex.InnerException==null?"":ex.InnerException.ToString()));               
            }
        }

        /// <summary>
        /// Walks the shell window chain Shell_TrayWnd → TrayNotifyWnd → SysPager → ToolbarWindow32,
        /// falling back to a toolbar directly under TrayNotifyWnd when there is no pager. It then
        /// sends one WM_MOUSEMOVE per pixel across the toolbar, so the shell re-checks each icon
        /// and drops those whose owner process has ended. If a window in the chain is missing, the
        /// handles come back 0 and nothing is sent.
        /// </summary>
        public static void RefreshTaskbarIcon()
        {
            int trayHandle = FindWindow("Shell_TrayWnd", null);
            int notifyHandle = FindWindowEx(trayHandle, 0, "TrayNotifyWnd", null);
            int pagerHandle = FindWindowEx(notifyHandle, 0, "SysPager", null);
            int toolbarHandle;
            if (pagerHandle > 0)
            {
                toolbarHandle = FindWindowEx(pagerHandle, 0, "ToolbarWindow32", null);
            }
            else
            {
                toolbarHandle = FindWindowEx(notifyHandle, 0, "ToolbarWindow32", null);
            }
            if (toolbarHandle > 0)
            {
                Rectangle toolbarRectangle;

                toolbarRectangle = new Rectangle();
                GetWindowRect(toolbarHandle, ref toolbarRectangle);
                // GetWindowRect wrote left, top, right, bottom into X, Y, Width, Height, so Right
                // (X + Width) equals left + right, and subtracting Left and X leaves right - left,
                // the toolbar width. Example: left 1500 and right 1700 give X 1500, Width 1700,
                // Right 3200, and 3200 - 1500 - 1500 = 200 moves.
                for (int x = 0; x < toolbarRectangle.Right - toolbarRectangle.Left - toolbarRectangle.X; x++)
                {
                    // lParam packs the cursor position as y in the high word and x in the low
                    // word. 0x010000 | x keeps every move on row 1, so x = 25 gives 0x10019.
                    SendMessage(toolbarHandle, WM_MOUSEMOVE, 0, 0x010000 | x);
                }
            }
        }


        #endregion

        #region 修复系统
       
        /// <summary>
        /// 修复并清理系统
        /// </summary>
        private void soundButton7_Click(object sender, EventArgs e)
        {
            // Network repair. SetNetworkAdapter first points the connected interface at fixed DNS
            // servers, then a batch file deletes the hosts file and flushes the DNS cache. Both
            // batch runs are waited for, so the success alert appears only after they end. The
            // exception path re-enables the buttons too but shows no alert.
            try
            {
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton6.Enabled = false;
                soundButton8.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
                SetNetworkAdapter();
                string flushDnsPath = Application.StartupPath + "\\flushdns.bat";
                // The batch is rewritten to flushdns.bat beside the executable on each click, in
                // the system default encoding. The @ prefixes stop cmd from echoing the two
                // commands.
                string nslookupStr = "@del C:\\Windows\\System32\\drivers\\etc\\hosts \r\n                               @ipconfig /flushdns";
                File.WriteAllText(flushDnsPath, nslookupStr, System.Text.Encoding.Default);
                // Output and error are redirected but not read, and the window is hidden, so the
                // batch runs silently. WaitForExit blocks the UI thread until it ends.
                Process p = new Process();
                p.StartInfo.FileName = flushDnsPath;
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                p.WaitForExit();              
                p.Close();

                Alert("执行成功，在线业务可正常使用，如果故障依旧，请联系POS当地管理员！", PosCommons.UI.Form_Alert.enmType.Success);
                soundButton6.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton8.Enabled = true;
                soundButton9.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }
            catch (Exception se)
            {
                logger.Error("DNS清理功能:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));        
                soundButton6.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton8.Enabled = true;
                soundButton9.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }

        }

        /// <summary>
        /// 设置网络DNS
        /// </summary>
        private void SetNetworkAdapter()
        {
            // Finds the first interface that netsh reports as connected and rewrites its DNS. Each
            // interface is probed by starting cmd, typing the netsh command and exit into its
            // standard input, and reading all output. ReadToEnd comes before WaitForExit so a full
            // output pipe cannot stall cmd, and the exit line is what lets ReadToEnd reach the
            // end.
            try
            {
              string nsIP = "223.5.5.5";
              string nsReIP = "114.114.114.114";
         NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
               string nicName = string.Empty;
               foreach (NetworkInterface ni in interfaces)
                {
                    Process p = new Process();
                    p.StartInfo.FileName = @"C:\Windows\System32\cmd";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.RedirectStandardInput = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();
                    p.StandardInput.WriteLine("netsh interface show interface name=\"" + ni.Name + "\"");
                    p.StandardInput.WriteLine("exit");
                    string content = p.StandardOutput.ReadToEnd();
                    p.WaitForExit();
                    p.Close();
                   // The test looks for the Chinese status text netsh prints for a connected
                   // interface, so it only matches output in that language. When no interface
                   // matches, nicName stays empty, and the batch below is still written and run
                   // with an empty name.
                   if (content.Contains("连接状态: 已连接"))
                   {
                       nicName = ni.Name;
                       break;
                   }
               }


                string nsrsPath = Application.StartupPath + "\\updns.bat";
                // Three batch lines: set the static primary DNS server, add the second server at
                // index 2, then flush the cache. The file updns.bat beside the executable is
                // rewritten on every call.
                string nsrs = @"netsh interface ip set dns """ + nicName + "\" static " + nsIP
                                  + " primary \r\n netsh interface ip add dnsservers name=\"" + nicName + "\" address=" + nsReIP + " index=2 \r\n ipconfig/flushdns ";

                File.WriteAllText(nsrsPath, nsrs, Encoding.Default);
                Process pmli = new Process();
                pmli.StartInfo.FileName = nsrsPath;
                pmli.StartInfo.UseShellExecute = false;
                pmli.StartInfo.RedirectStandardInput = true;
                pmli.StartInfo.RedirectStandardOutput = true;
                pmli.StartInfo.RedirectStandardError = true;
                pmli.StartInfo.CreateNoWindow = true;
                pmli.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                pmli.Start();
               pmli.WaitForExit();
               pmli.Close();
            }
            catch (Exception ex)
            {
                // Failures are only logged. soundButton7_Click carries on to the hosts-file step
                // either way, since no exception leaves this method.
                logger.Error("SetNetworkAdapter:" + ex.Message + "获取导致当前异常的示例：" + (ex.InnerException == null ? "" : ex.InnerException.ToString()));    
            }


        }

        #endregion

        #region 数据处理功能
        /// <summary>
        /// 时间同步
        /// </summary>
        private void soundButton8_Click(object sender, EventArgs e)
        {

            // Clock sync. IsConnectInternet is checked first; when it fails, the buttons are
            // toggled off and back on around an error alert and the handler returns. Otherwise
            // getWebTime asks an NTP server for the time and SetDate writes it as local system
            // time. SetDate's return value is not checked.
            try
            {
                if (!PosCommons.CommonMethod.DevMethod.IsConnectInternet())
                {
                    soundButton8.Enabled = false; 
                    soundButton6.Enabled = false;
                    soundButton1.Enabled = false;
                    soundButton3.Enabled = false;
                    soundButton7.Enabled = false;
                    soundButton9.Enabled = false;
                    soundButton10.Enabled = false;
                    soundButton11.Enabled = false;
                    soundButton4.Enabled = false;
                    soundButton13.Enabled = false;
                    soundButton14.Enabled = false;
                    soundButton15.Enabled = false;
                    soundButton16.Enabled = false;
                    soundButton17.Enabled = false;
                    soundButton18.Enabled = false;
                    Alert("同步失败，请检查网络", PosCommons.UI.Form_Alert.enmType.Error);


                    soundButton8.Enabled = true;
                    soundButton6.Enabled = true;
                    soundButton1.Enabled = true;
                    soundButton3.Enabled = true;
                    soundButton7.Enabled = true;
                    soundButton9.Enabled = true;
                    soundButton10.Enabled = true;
                    soundButton11.Enabled = true;
                    soundButton4.Enabled = true;
                    soundButton13.Enabled = true;
                    soundButton14.Enabled = true;
                    soundButton15.Enabled = true;
                    soundButton16.Enabled = true;
                    soundButton17.Enabled = true;
                    soundButton18.Enabled = true;

                    return;
                }

                 soundButton8.Enabled = false;
                soundButton6.Enabled = false;
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;






                // getWebTime shows its own success or failure alert. On failure it returns a
                // default DateTime, and that value is still passed to SetDate.
                DateTime dateTime = this.getWebTime();
                SetDate(dateTime);

                soundButton8.Enabled = true;
                soundButton6.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }
            catch (Exception se)
            {

                logger.Error("时间同步:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));             
            }
        }

        /// <summary>
        /// Reverses the four low bytes of x, turning a big-endian 32-bit value into the
        /// little-endian order BitConverter read: 0x12345678 becomes 0x78563412. Bits above 32 are
        /// dropped, and the inputs here come from ToUInt32 so they have none.
        /// </summary>
        private uint swapEndian(ulong x)
        {
            return (uint)(((x & 0x000000ff) << 24) +
                       ((x & 0x0000ff00) << 8) +
                       ((x & 0x00ff0000) >> 8) +
                       ((x & 0xff000000) >> 24));
        }
        /// <summary>
        /// Sends a 48-byte NTP client request over UDP port 123 to the first address DNS returns
        /// for the configured host, then reads the server's transmit timestamp. The result is
        /// converted from UTC to the machine's time zone. On any failure (no address, receive
        /// timeout, socket error) it alerts, logs and returns the default DateTime.
        /// </summary>
        public DateTime getWebTime()
        {
            DateTime dt = new DateTime();
            try
            {
                byte[] ntpData = new byte[48]; //RFC 2030
                ntpData[0] = 0x1B; //LeapIndicator = 0 (no warning), VersionNum = 3 (IPv4 only), Mode = 3 (Client Mode)

              
                // The address list is only written to debug output; addresses[0] is the one used.
                IPAddress[] addresses = Dns.GetHostEntry("ntp1.aliyun.com").AddressList;
                foreach (var i in addresses)
                {
                    Debug.WriteLine("IP:" + i?.ToString());
                }

                IPEndPoint ipEndPoint = new IPEndPoint(addresses[0], 123);
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.Connect(ipEndPoint);
                    // ReceiveTimeout is set before Send, so the blocking Receive gives up after
                    // 3000 ms with a SocketException, which the catch turns into the failure
                    // alert.
                    socket.ReceiveTimeout = 3000;
                    socket.Send(ntpData);
                    socket.Receive(ntpData);
                    socket.Close();
                }

                // The reply overwrites the request buffer. Bytes 40 to 43 hold whole seconds and
                // bytes 44 to 47 the fraction in units of 1/2^32 second, both big-endian, which is
                // why swapEndian follows.
                ulong intPart = BitConverter.ToUInt32(ntpData, 40); //Transmit Timestamp coarse (），一个无符号秒数表示自1900年1月1日零时。
                ulong fractPart = BitConverter.ToUInt32(ntpData, 44); //Transmit Timestamp fine 精细

                //Big-Endian 大端模式
                //例如：0x1234
                //存储形式1：0x12,0x34
                //Little-Endian 小端模式
                //Intel（X86） 
                //80386小端存储
                //存储形式2：0x34，0x12
                intPart = swapEndian(intPart); 
                fractPart = swapEndian(fractPart);

                // Milliseconds = seconds × 1000 + fraction × 1000 / 2^32. Example: seconds
                // 3,900,000,000 and fraction 0x80000000 (half a second) give 3,900,000,000,000 +
                // 500. The fraction product fits in ulong because the fraction is below 2^32.
                ulong milliseconds = (intPart * 1000 + (fractPart * 1000) / 0x100000000L);

                // The Utc kind on this base value is what makes ToLocalTime apply the machine's
                // offset afterwards.
                dt = new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)
                                    .AddMilliseconds((long)milliseconds); 
                Alert("执行成功，在线业务可正常使用，如果故障依旧，请联系POS当地管理员！", PosCommons.UI.Form_Alert.enmType.Success);
               
                //返回世界标准时间（格林威治标准时间）+8时区（北京时间）
                return dt.ToLocalTime();
            }
            catch (Exception se)
            {
                Alert("同步失败，请检查网络！", PosCommons.UI.Form_Alert.enmType.Error);
                logger.Error("请检查网络:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
                return dt;
            } 
        }   

        /// <summary>
        /// 设置系统的时间
        /// </summary>
        /// <param name="dt">将要被设置的系统时间</param>
        /// <returns>是否成功</returns>
        public static bool SetDate(DateTime dt) //设置系统时间
        {
            // Copies each DateTime component into the SYSTEMTIME struct and calls SetLocalTime,
            // which takes the values as local time and so matches getWebTime's ToLocalTime.
            // Returns the API's success flag, false if the call was refused.
            SYSTEMTIME st;
            //把需要设置的时间，赋值与结构体相应变量
            st.year= (short)dt.Year;
            st.month = (short)dt.Month;
            st.dayOfWeek = (short)dt.DayOfWeek;
            st.day = (short)dt.Day;
            st.hour = (short)dt.Hour;
            st.minute = (short)dt.Minute;
            st.second = (short)dt.Second;
            st.milliseconds = (short)dt.Millisecond;
            bool rt = SetLocalTime(ref st);
            //调用系统API SetLocalTime()设置系统时间
            return rt;
        }
       
        /// <summary>
        /// 强制更新门店数据
        /// </summary>
        private void soundButton9_Click(object sender, EventArgs e)
        {
            // Forces a full data download. It logs the request, then either clears SYNC_SCHEDULE
            // when that table has rows and lets syncData follow, or calls syncData directly. The
            // buttons disabled here are turned back on by syncData on its exit paths, not by this
            // handler.
            try
            {
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton6.Enabled = false;
                soundButton8.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
                insertDownloadLog();
                if (unSyncSchedule())
                {
                    deleteSyncSchedule();
                }
                else
                {
                    syncData();
                }
            }
            catch (Exception se)
            {
                logger.Error("强制更新门店主数据:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
            }
        }

        /// <summary>
        /// Records one DownloadLog row for the logged-in store, with STATUS "1" and the current
        /// time, through DbBLL.insertDownloadLog. The result is not inspected and failures are only
        /// logged, so the sync goes ahead either way.
        /// </summary>
        private void insertDownloadLog()
        {
            try
            {
                List<PosCommons.Model.DownloadLog> DownloadLogList = new List<PosCommons.Model.DownloadLog>();
                PosCommons.Model.DownloadLog itemDownloadLog = new PosCommons.Model.DownloadLog();
                itemDownloadLog.PRODUCT_STORE_ID = PosCommons.Model.UserModel.UserLoginModel.PRODUCT_STORE_ID;
                itemDownloadLog.STATUS = "1";
                itemDownloadLog.CREATED_STAMP = DateTime.Now;
                DownloadLogList.Add(itemDownloadLog);
                //保存下载数据日志
                PosCommons.Model.ReturnBaseModel result = PosCommons.Database.BLL.DbBLL.insertDownloadLog(DownloadLogList);
            }
            catch (Exception se)
            {
                logger.Error("点击下载最新后台数据:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
            }
        }

        /// <summary>
        /// True when SYNC_SCHEDULE returns at least one row; false when the result is empty or
        /// null, or when the query throws. The whole table is read just to test for rows.
        /// </summary>
        private bool unSyncSchedule()
        {
            bool result = false;
            try
            {
                string mySql = "SELECT *  FROM SYNC_SCHEDULE ";

                PosCommons.Database.DataBase DB = new PosCommons.Database.DataBase();
                List<Dictionary<string, object>> dtSchedule = DB.getDictionaryList(mySql);
                if (dtSchedule != null && dtSchedule.Count > 0)
                {
                    result = true;
                }
            }
            catch (Exception se)
            {
                logger.Error("unSyncSchedule:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
            }
            return result;
        }

        /// <summary>
        /// Empties SYNC_SCHEDULE in its own transaction and commits even when nothing was deleted.
        /// Only when rows were removed does it start a thread whose Invoke queues syncData onto the
        /// UI thread. Because the UI thread is busy in this click handler, syncData runs after the
        /// handler returns and after this connection has been disposed. With zero rows deleted,
        /// syncData is not called.
        /// </summary>
        private void deleteSyncSchedule()
        {
            try
            {
                PosCommons.Database.DataBase DB = new PosCommons.Database.DataBase();
                using (SqlConnection conn = DB.GetSqlConnection())
                using (SqlTransaction tran = conn.BeginTransaction())
                {
                    string sql = "DELETE FROM SYNC_SCHEDULE ";
                    int count = DB.updateData(sql, null, conn, tran);
                    tran.Commit();
                    if (count > 0)
                    {                                  
                        //开启线程，同步在界面线程上进行
                        new Thread(
                        () => 
                        {
                            this.Invoke(new Action(syncData));
                        }).Start();
                    }
                }
            }
            catch (Exception se)
            {
                logger.Error("deleteSyncSchedule:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
            }
        }

        /// <summary>
        /// 数据同步
        /// </summary>
        private void syncData()
        {
            // Triggers a full sync in the separate PosSync process. If no PosSync process is
            // running and PosSync\PosSync.exe exists under the base directory, the user is asked
            // whether to start it. A declined prompt or a missing executable re-enables the
            // buttons and returns. Then a wait form stays up while the named pipe is read.
            string processName = "PosSync";


            //如果程序正在运行就提示（同步程序是否启动）
            if (PosCommons.CommonMethod.DevMethod.GetPidByProcessName(processName) == 0)
            {
              
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "PosSync\\PosSync.exe"))
                {
              
                    if (PosCommons.UI.NewMessageDialog.showDialog("提示信息",PosCommons.UI.NewMessageDialog.MessageDialogStyle.Confirm,"同步程序未运行,是否启动同步程序?") == DialogResult.OK)
                    {
                      
                        Process p = new Process();
                        p.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "PosSync\\PosSync.exe";
                        p.StartInfo.RedirectStandardError = false;
                        p.StartInfo.UseShellExecute = true;
                        p.StartInfo.CreateNoWindow = true;
                        // UseShellExecute true starts PosSync as an independent process. The
                        // three-second sleep blocks the UI thread and is the only wait before the
                        // pipe connect, which can wait up to ten seconds more.
                        p.Start();
                        //等待3秒
                        Thread.Sleep(3000);
                    }
                    else
                    {
                     
                        soundButton1.Enabled = true;
                        soundButton3.Enabled = true;
                        soundButton6.Enabled = true;
                        soundButton8.Enabled = true;
                        soundButton7.Enabled = true;
                        soundButton9.Enabled = true;
                        soundButton10.Enabled = true;
                        soundButton11.Enabled = true;
                        soundButton4.Enabled = true;
                        soundButton13.Enabled = true;
                        soundButton14.Enabled = true;
                        soundButton15.Enabled = true;
                        soundButton16.Enabled = true;
                        soundButton17.Enabled = true;
                        soundButton18.Enabled = true;
                        return;
                    }
                }
                else
                {
                    Alert("同步程序未运行", PosCommons.UI.Form_Alert.enmType.Error);
                    
                    soundButton1.Enabled = true;
                    soundButton3.Enabled = true;
                    soundButton6.Enabled = true;
                    soundButton8.Enabled = true;
                    soundButton7.Enabled = true;
                    soundButton9.Enabled = true;
                    soundButton10.Enabled = true;
                    soundButton11.Enabled = true;
                    soundButton4.Enabled = true;
                    soundButton13.Enabled = true;
                    soundButton14.Enabled = true;
                    soundButton15.Enabled = true;
                    soundButton16.Enabled = true;
                    soundButton17.Enabled = true;
                    soundButton18.Enabled = true;
                    return;
                }
            }    
          
            //等待窗体显示
            ssm.ShowWaitForm();
            ssm.SetWaitFormCaption("正在同步数据, 请稍候...");
           

            //通知同步数据
            try
            {              
                // Connects as a read-only client to the local pipe "syncAll", waiting at most
                // 10000 ms, then reads lines until PosSync closes its end. A line of exactly
                // "False" closes the wait form and re-enables the buttons at once; any other text
                // is ignored. A connect timeout or broken pipe lands in the catch, which closes
                // the form if visible and warns.
                using (NamedPipeClientStream npcs = new NamedPipeClientStream(".", "syncAll", PipeDirection.In))
                {
                    npcs.Connect(10000);
                    using (StreamReader sr = new StreamReader(npcs))
                    {
                        string returnMsg;
                        while ((returnMsg = sr.ReadLine()) != null)
                        {
                       
                            if (returnMsg.Equals("False"))
                            {
                                //同步程序连接失败
                                ssm.CloseWaitForm();
                                soundButton1.Enabled = true;
                                soundButton3.Enabled = true;
                                soundButton6.Enabled = true;
                                soundButton8.Enabled = true;
                                soundButton7.Enabled = true;
                                soundButton9.Enabled = true;
                                soundButton10.Enabled = true;
                                soundButton11.Enabled = true;
                                soundButton4.Enabled = true;
                                soundButton13.Enabled = true;
                                soundButton14.Enabled = true;
                                soundButton15.Enabled = true;
                                soundButton16.Enabled = true;
                                soundButton17.Enabled = true;
                                soundButton18.Enabled = true;
                            }
                        }
                    }
                }
            }
            catch (Exception se)
            {
                if (ssm.IsSplashFormVisible)
                {
                    ssm.CloseWaitForm();
                }             
                Alert("连接同步程序失败", PosCommons.UI.Form_Alert.enmType.Warning);
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton6.Enabled = true;
                soundButton8.Enabled = true;
                soundButton7.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton9.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
                logger.Error("数据同步:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
                return;
            }
            //处理中文对话框没有关闭的问题
            if (ssm.IsSplashFormVisible)
            {
                // Normal end of the pipe. If no "False" line closed the wait form earlier, it is
                // closed here and the buttons come back. After a "False" line the form is already
                // hidden, so this block is skipped.
                ssm.CloseWaitForm();


                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton6.Enabled = true;
                soundButton8.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }


        }
        #endregion

       

        #region 启动项优化
        private void soundButton10_Click(object sender, EventArgs e)
        {
           
            // Removes runservice.bat and install.bat from the Startup folder of the Administrator
            // profile, at a fixed path. A missing file is only logged, and the success alert is
            // shown either way. A delete that throws, for instance on a locked file, goes to the
            // catch, which only logs.
            try
            {
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton6.Enabled = false;
                soundButton8.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
                string optPath = @"C:\Users\Administrator\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Startup\runservice.bat";
             
                if (File.Exists(optPath))
                {
                    File.Delete(optPath);
                }
                else
                {
                    logger.Error("不存在这个runservice.bat文件");
                }

                string optPath2 = @"C:\Users\Administrator\AppData\Roaming\Microsoft\Windows\Start Menu\Programs\Startup\install.bat";
                if (File.Exists(optPath2))
                {
                    File.Delete(optPath2);
                }
                else
                {
                    logger.Error("不存在这个install.bat文件");
                }

                Alert("执行成功，启动项清理成功！", PosCommons.UI.Form_Alert.enmType.Success);
                soundButton6.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton8.Enabled = true;
                soundButton9.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }
            catch (Exception se)
            {
                logger.Error("soundButton10_Click:" + se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
            }

        }
        #endregion

        #region 检查网络连通状态
        private void soundButton11_Click(object sender, EventArgs e)
        {
            // Runs the network check. The result panel is raised and the buttons disabled, and
            // DoEvents lets both changes paint before the pings block the UI thread. The panel
            // becomes visible only after every host has been tried. Its own back button,
            // soundButton12, hides it and re-enables everything.
            try
            {
                
               //打开面板，展示
                panel1.BringToFront();
              
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton7.Enabled = false;
                soundButton8.Enabled = false;
                soundButton9.Enabled = false;
                soundButton6.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
                Application.DoEvents();
          
               


                // Clear drops the columns as well as the items, so the three columns are added
                // again on each run and never pile up.
                listView1.Clear();
                listView1.GridLines = true;
                //设置整行选中
                listView1.FullRowSelect = true;
                //组件的显示样式，以详细信息的形式显示
                listView1.View = View.Details;
                //不允许显示滚动条
                listView1.Scrollable = false;
                listView1.MultiSelect = false;
                //向组件添加列头，可以用个循环实现
                listView1.Columns.Add("业务功能", 280);
                listView1.Columns.Add("请求地址", 280);
                listView1.Columns.Add("网络状态", 110);

                // tempDic maps host to label. Dictionary.Add throws on a duplicate key, so if the
                // payAddress value in pos.ini equals one of the fixed hosts, the exception goes to
                // the catch and the panel stays hidden. payAddress falls back to a built-in
                // address when the ini has no entry.
                tempDic.Clear();
                //需要测试的业务地址
                tempDic.Add(PosCommons.OperateIniFile.OperateIniFile.ReadIniData("System", "payAddress", "203.0.113.10", ".\\pos.ini"), "POS移动支付通讯地址");//POS移动支付通讯地址
                tempDic.Add("ngl.pos-backend.example", "POS实体卡及数据通讯");//POS实体 卡及数据通讯

                tempDic.Add("etl.pos-backend.example", "POS外卖订单推送地址");//POS外卖订单推送地址

                tempDic.Add("mq.pos-backend.example", "POS外卖订单接单地址");//POS外卖订单接单地址
                 
                tempDic.Add("eis.pos-backend.example", "POS会员验证支付券核销");//POS会员验证支付券核销
                tempDic.Add("api.pos-backend.example", "POS会员可用优惠券查询");//POS会员可用优惠券查询

                CheckServeStatus(tempDic);



                panel1.Visible = true;         
            
            }
            catch (Exception se)
            {
                logger.Error("soundButton11_Click:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
            }
        }

         /// <summary>
         /// Runs the local link test first and pings only when it passes. With no connection the
         /// user sees the warning dialog from LocalConnectionStatus and the list stays empty. The
         /// ping result and error count go unused here; the rows MyPing adds are the visible
         /// outcome.
         /// </summary>
         public void CheckServeStatus(Dictionary<string, string> urls)
        {
            try
            {
                int errorCount = 0;

                if (!LocalConnectionStatus())
                {
                }
                else if (!MyPing(urls, out errorCount))
                {
                }
            }
            catch (Exception se)
            {
                logger.Error("CheckServeStatus:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
            }
        }

        /// <summary>
        /// 检测网络是否连接
        /// </summary>
        /// <returns></returns>
        private static bool LocalConnectionStatus()
        {
            // InternetGetConnectedState writes its flags into Desc, and a false return shows a
            // warning dialog and reports no connection. Otherwise the result is true only if the
            // modem bit (1) or the LAN bit (2) is set. Desc = 2 or 3 gives true, while a value
            // with neither bit, such as 4, gives false without any dialog.
            int Desc = 0;
            if (!InternetGetConnectedState(ref Desc, 0))
            {
               PosCommons.UI.NewMessageDialog.showDialog("提示信息", PosCommons.UI.NewMessageDialog.MessageDialogStyle.Warning, "网络未连接！");
                return false;
            }
            else
            {    //借网卡上网              
                if ((Desc & INTERNET_CONNECTION_MODEM) != 0)
                {
                    return true;
                }
                // 局域网上网             
                else if ((Desc & INTERNET_CONNECTION_LAN) != 0)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Pings each host in order with the default Ping timeout and adds one row per host: label,
        /// host, and a status cell, green "正常" on Success or red "失败" on TimedOut. Any other
        /// status, such as an unreachable destination, adds no row. An exception, for example a
        /// host name that does not resolve, stops the loop but keeps rows already added, and
        /// reports false with errorCount set to the host count.
        /// </summary>
        public bool MyPing(Dictionary<string, string> urls, out int errorCount)
        {

            listView1.Items.Clear();

            bool isSuccess = true;

            Ping pingSender = new Ping();
            errorCount = 0;
            try
            {
                PingReply reply;
                foreach (var i in urls)
                {
                    // Each Send blocks until a reply or timeout, one host after another, which is
                    // why the panel's hint label speaks of about half a minute.
                    reply = pingSender.Send(i.Key);
                    if (reply.Status == IPStatus.Success)
                    {
                     
                        ListViewItem item = new ListViewItem(i.Value);
                        item.SubItems.Add(i.Key);
                        // UseItemStyleForSubItems must be false, or the status cell's ForeColor
                        // would be overridden by the row style.
                        item.UseItemStyleForSubItems = false;
                        ListViewItem.ListViewSubItem state = new ListViewItem.ListViewSubItem();
                        state.Text = "正常";
                        state.ForeColor = Color.Green;
                        item.SubItems.Add(state);
                        listView1.Items.Add(item);

                    }

                    if (reply.Status == IPStatus.TimedOut)
                   {
                       ListViewItem item = new ListViewItem(i.Value);
                       item.SubItems.Add(i.Key);
                       item.UseItemStyleForSubItems = false;
                       ListViewItem.ListViewSubItem state = new ListViewItem.ListViewSubItem();
                       state.Text = "失败";
                       state.ForeColor = Color.Red;
                       item.SubItems.Add(state);
                       listView1.Items.Add(item);
                   }
              }
            }
            catch
            {
                isSuccess = false;
                errorCount = urls.Count;
            }
          
            return isSuccess;
        }
        #endregion


        /// <summary>
        /// Host-to-label list for the network check. soundButton11_Click clears and refills it
        /// before each run, so it only reflects the latest check.
        /// </summary>
        public Dictionary<string, string> tempDic = new Dictionary<string, string>();

        /// <summary>
        /// Hides the result panel, which the designer sizes to cover the whole 800 x 600 client
        /// area, so the buttons show first. The column sizing finds no columns at this point, since
        /// the designer adds none and soundButton11_Click creates them later.
        /// </summary>
        private void operationWin_Load(object sender, EventArgs e)
        {
            panel1.Visible = false;
            AutoResizeColumnWidth(listView1);
        }

        /// <summary>
        /// 返回
        /// </summary>
        private void soundButton12_Click(object sender, EventArgs e)
        {
            // Back button on the network panel: hides the panel and turns back on all fifteen
            // buttons that soundButton11_Click disabled.
            panel1.Visible = false;
            soundButton6.Enabled = true;
            soundButton1.Enabled = true;
            soundButton3.Enabled = true;
            soundButton7.Enabled = true;
            soundButton8.Enabled = true;
            soundButton9.Enabled = true;
            soundButton10.Enabled = true;
            soundButton11.Enabled = true;
            soundButton4.Enabled = true;
            soundButton13.Enabled = true;
            soundButton14.Enabled = true;
            soundButton15.Enabled = true;
            soundButton16.Enabled = true;
            soundButton17.Enabled = true;
            soundButton18.Enabled = true;
        }

        #region 查看移动支付日志
        /// <summary>
        /// Shows the mobile-payment log DLLS\log.txt under the current directory in a LogForm when
        /// it is under 3 MB, and deletes it when it is larger. The buttons are re-enabled on every
        /// path except a viewer closed with OK.
        /// </summary>
        private void soundButton13_Click(object sender, EventArgs e)
        {
            soundButton8.Enabled = false;
            soundButton1.Enabled = false;
            soundButton3.Enabled = false;
            soundButton7.Enabled = false;
            soundButton9.Enabled = false;
            soundButton6.Enabled = false;
            soundButton10.Enabled = false;
            soundButton11.Enabled = false;
            soundButton4.Enabled = false;
            soundButton13.Enabled = false;
            soundButton14.Enabled = false;
            soundButton15.Enabled = false;
            soundButton16.Enabled = false;
            soundButton17.Enabled = false;
            soundButton18.Enabled = false;

            StreamReader reader = null;
            try
            {
            string mydlog = Environment.CurrentDirectory + "\\DLLS\\log.txt";
            if (File.Exists(mydlog))
            {

                // The size in KB comes from integer division, is turned into text with a "K"
                // suffix, then stripped back to a number. Example: 5,000,000 bytes gives 4882,
                // which is not below 3 × 1024 = 3072, so the file is deleted. 2,000,000 bytes
                // gives 1953, and the file is shown.
                string size = ((GetDirectoryLength(mydlog) / 1024).ToString()+"K");
                size= size.Replace("K","");
                decimal length = Convert.ToDecimal(size);

                if (length < 3 * 1024)
                {
                    // The file is read in the system default encoding, unlike the UTF-8 POS logs
                    // below. The reader is closed in finally after the dialog returns.
                    reader = new StreamReader(mydlog, Encoding.Default);
                    log.LogForm frm = new log.LogForm();
                    frm.textBox1.Text = reader.ReadToEnd();
                    frm.textBox1.SelectionStart = 0;
                    frm.textBox1.SelectionLength = 0;
                  
                    if (frm.ShowDialog() == DialogResult.OK)
                    {                       
                    }
                    else
                    {
                        soundButton8.Enabled = true;
                        soundButton1.Enabled = true;
                        soundButton3.Enabled = true;
                        soundButton7.Enabled = true;
                        soundButton9.Enabled = true;
                        soundButton6.Enabled = true;
                        soundButton10.Enabled = true;
                        soundButton11.Enabled = true;
                        soundButton4.Enabled = true;
                        soundButton13.Enabled = true;
                        soundButton14.Enabled = true;
                        soundButton15.Enabled = true;
                        soundButton16.Enabled = true;
                        soundButton17.Enabled = true;
                        soundButton18.Enabled = true;
                    }                
                }
                else
                {
                    // The attributes are compared for exact equality with Directory, so only a
                    // path whose sole attribute is Directory takes the recursive delete.
                    FileAttributes attr = File.GetAttributes(mydlog);
                    //判断是否为文件夹
                    if (attr == FileAttributes.Directory)
                    {
                        Directory.Delete(mydlog, true); //删除文件夹
                    }
                    else
                    {
                        File.Delete(mydlog);
                    }
                    File.Delete(mydlog);
                    Alert("日志文件过大无法打开，已自动清理，请尝试重新支付！", PosCommons.UI.Form_Alert.enmType.Warning);
                    soundButton8.Enabled = true;
                    soundButton1.Enabled = true;
                    soundButton3.Enabled = true;
                    soundButton7.Enabled = true;
                    soundButton9.Enabled = true;
                    soundButton6.Enabled = true;
                    soundButton10.Enabled = true;
                    soundButton11.Enabled = true;
                    soundButton4.Enabled = true;
                    soundButton13.Enabled = true;
                    soundButton14.Enabled = true;
                    soundButton15.Enabled = true;
                    soundButton16.Enabled = true;
                    soundButton17.Enabled = true;
                    soundButton18.Enabled = true;
                }        
            }
            else
            {
                Alert("未找到移动支付日志文件，请尝试重新支付！", PosCommons.UI.Form_Alert.enmType.Warning);
                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }
            }
            catch (Exception se)
            {
                logger.Error("soundButton13_Click:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }
            finally
            {
                if(reader!=null)
                reader.Close();
            }
        }

        /// <summary>
        /// Length of a single file. FileInfo.Length throws FileNotFoundException when the path does
        /// not exist.
        /// </summary>
        public static long FileSize(String filePath)
        {
            FileInfo f = new FileInfo(filePath);

            return f.Length;
        }

        //文件夹大小的计算都是递归调用，计算每一个子文件的大小，然后累加就可以了

        public static long GetDirectoryLength(string dirPath)
        {
            // Returns the byte size of a file or, for a directory, the sum of its own files plus
            // one recursive call per subfolder. Example: a folder with files of 100 and 200 bytes
            // and one subfolder holding 50 bytes gives 350.
            long len = 0;

            //判断该路径是否存在（是否为文件夹）
            if (!Directory.Exists(dirPath))
            {
                //不存在，证明是文件，直接返回文件大小
                len = FileSize(dirPath);
            }

            else
            { 
                //定义一个DirectoryInfo对象
                DirectoryInfo di = new DirectoryInfo(dirPath);

                //通过GetFiles方法，获取di目录中的所有文件的大小
                foreach (FileInfo fi in di.GetFiles())
                {
                    len += fi.Length;
                }

                //获取di中所有的文件夹，并存到一个新的对象数组中，以进行递归
                DirectoryInfo[] dis = di.GetDirectories();

                if (dis.Length > 0)  //如果有子文件夹
                {
                    for (int i = 0; i < dis.Length; i++)
                    {
                        len += GetDirectoryLength(dis[i].FullName); //递归调用
                    }
                }
            }
            return len;
        }


        #endregion

        #region 查看pos当日打印日志
        /// <summary>
        /// Opens today's Info log from the Logs folder. The name ends in DateTime.Now formatted
        /// yyyy-MM-dd, so only the current day's file can be shown. The whole file is read as UTF-8
        /// into the LogForm text box, with the caret placed at the start.
        /// </summary>
        private void soundButton14_Click(object sender, EventArgs e)
        {
            StreamReader reader = null;
            try
            {
                soundButton8.Enabled = false;
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton6.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
                // The base here is Environment.CurrentDirectory rather than
                // Application.StartupPath, so these viewers depend on the process's working
                // directory.
                string mydlog = Environment.CurrentDirectory + "\\Logs\\pos_dalmedex_Info_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            if (File.Exists(mydlog))
            {

                reader = new StreamReader(mydlog, Encoding.UTF8);
                log.LogForm frm = new log.LogForm();
                frm.textBox1.Text = reader.ReadToEnd();
                frm.textBox1.SelectionStart = 0;
                frm.textBox1.SelectionLength = 0;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
                else
                {
                    soundButton8.Enabled = true;
                    soundButton1.Enabled = true;
                    soundButton3.Enabled = true;
                    soundButton7.Enabled = true;
                    soundButton9.Enabled = true;
                    soundButton6.Enabled = true;
                    soundButton10.Enabled = true;
                    soundButton11.Enabled = true;
                    soundButton4.Enabled = true;
                    soundButton13.Enabled = true;
                    soundButton14.Enabled = true;
                    soundButton15.Enabled = true;
                    soundButton16.Enabled = true;
                    soundButton17.Enabled = true;
                    soundButton18.Enabled = true;
                }  
            }
            else
            {
                Alert("未找到POS当天常规日志文件！", PosCommons.UI.Form_Alert.enmType.Warning);
                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;

            }
                }
            catch (Exception se)
            {
                logger.Error("soundButton14_Click:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }
            finally
            {
                if(reader!=null)
                reader.Close();
            }
        }
        #endregion

        #region 查看pos当日debug日志
        /// <summary>
        /// Same flow as soundButton14_Click, for today's Debug log; a missing file shows the
        /// system-log warning.
        /// </summary>
        private void soundButton15_Click(object sender, EventArgs e)
        {
            StreamReader reader = null;
            try 
	        {	  
                soundButton8.Enabled = false;
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton6.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
          string mydlog = Environment.CurrentDirectory + "\\Logs\\pos_dalmedex_Debug_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            if (File.Exists(mydlog))
            {

                reader = new StreamReader(mydlog, Encoding.UTF8);
                log.LogForm frm = new log.LogForm();
                frm.textBox1.Text = reader.ReadToEnd();
                frm.textBox1.SelectionStart = 0;
                frm.textBox1.SelectionLength = 0;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
                else
                {
                    soundButton8.Enabled = true;
                    soundButton1.Enabled = true;
                    soundButton3.Enabled = true;
                    soundButton7.Enabled = true;
                    soundButton9.Enabled = true;
                    soundButton6.Enabled = true;
                    soundButton10.Enabled = true;
                    soundButton11.Enabled = true;
                    soundButton4.Enabled = true;
                    soundButton13.Enabled = true;
                    soundButton14.Enabled = true;
                    soundButton15.Enabled = true;
                    soundButton16.Enabled = true;
                    soundButton17.Enabled = true;
                    soundButton18.Enabled = true;
                }  
            }
            else
            {
                Alert("未找到POS当天系统日志文件！", PosCommons.UI.Form_Alert.enmType.Warning);
                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;

            }
            }
            catch (Exception se)
            {
                logger.Error("查看debug日志:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }
            finally
            {
                if(reader!=null)
                reader.Close();
            }
        }
        #endregion

        #region 查看pos当日error日志
        /// <summary>
        /// Same flow, for today's Error log; this button is hidden in the designer.
        /// </summary>
        private void soundButton16_Click(object sender, EventArgs e)
        {
            StreamReader reader = null;
            try
            {
                soundButton8.Enabled = false;
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton6.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
           string mydlog = Environment.CurrentDirectory + "\\Logs\\pos_dalmedex_Error_" + DateTime.Now.ToString("yyyy-MM-dd") + ".log";
            if (File.Exists(mydlog))
            {

                reader = new StreamReader(mydlog, Encoding.UTF8);
                log.LogForm frm = new log.LogForm();
                frm.textBox1.Text = reader.ReadToEnd();
                frm.textBox1.SelectionStart = 0;
                frm.textBox1.SelectionLength = 0;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                }
                else
                {
                    soundButton8.Enabled = true;
                    soundButton1.Enabled = true;
                    soundButton3.Enabled = true;
                    soundButton7.Enabled = true;
                    soundButton9.Enabled = true;
                    soundButton6.Enabled = true;
                    soundButton10.Enabled = true;
                    soundButton11.Enabled = true;
                    soundButton4.Enabled = true;
                    soundButton13.Enabled = true;
                    soundButton14.Enabled = true;
                    soundButton15.Enabled = true;
                    soundButton16.Enabled = true;
                    soundButton17.Enabled = true;
                    soundButton18.Enabled = true;
                } 
            }
            else
            {
                Alert("未找到POS当天报错日志文件！", PosCommons.UI.Form_Alert.enmType.Warning);
                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;

            }
            }
            catch (Exception se)
            {
                logger.Error("查看error日志:"+se.Message + "获取导致当前异常的示例：" + (se.InnerException==null?"":se.InnerException.ToString()));              
                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;
            }
            finally
            {
                if(reader!=null)
                reader.Close();
            }
        }
        #endregion

        #region 小票打印测试
        /// <summary>
        /// 小票打印测试
        /// </summary>
        private void soundButton18_Click(object sender, EventArgs e)
        {
            // Test print. It picks the base printer type ("1" unless printPaperType is set) and
            // hands the printing to a thread-pool thread, so the buttons come back right away
            // rather than after printing.
            try
            {
                 
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
                soundButton8.Enabled = false;
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton6.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;
  
                string baseprint = "1";
                if (!string.IsNullOrEmpty(PosCommons.Model.UserModel.isPrintParameter.printPaperType))
                    baseprint = PosCommons.Model.UserModel.isPrintParameter.printPaperType;

                //启动新的线程启动打印...
                ThreadPool.QueueUserWorkItem(DoPrint, baseprint);

                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;                 
            }
            catch (System.Exception ex)
            {
                logger.Error("小票打印测试:" + ex.Message + "获取导致当前异常的示例：" + (ex.InnerException == null ? "" : ex.InnerException.ToString()));
            }
        }

        /// <summary>
        /// 打印测试小票
        /// </summary>
        /// <param name="obj"></param>
        private  void DoPrint(object obj)
        {
            // Runs on a pool thread. Type "2": an external test ticket when an outside printer
            // name is set, then the sale order test. Type "1": the same external ticket; then, if
            // printLimit in pos.ini is "0", the sale order test followed by testPrintTicket,
            // otherwise testPrintTicket alone. Any other type prints nothing. Each print call
            // first sets the shared print field, which the two test methods read.
            try
            {   
                 
                // An empty outside printer name becomes the sentinel "不打印", and the branches below
                // compare against it to skip the external ticket.
                string outsidePrintName = string.IsNullOrEmpty(PosCommons.Model.UserModel.isPrintParameter.tbPrintName)?"不打印":PosCommons.Model.UserModel.isPrintParameter.tbPrintName;
                string basePrint = (string)obj;
               
                string limitPrint = PosCommons.OperateIniFile.OperateIniFile.ReadIniData("System", "printLimit", "", ".\\pos.ini");
                if (basePrint.Equals("2"))//基础打印机为point
                {
                    if (outsidePrintName != "不打印")
                    {
                        print = PosCommons.Print.PrintTicket.testSaleOrderExternalPrint();
                        testSaleOrderExternalPrint();
                    }                  
                    print = PosCommons.Print.PrintTicket.testSaleOrderPrint();
                    testSaleOrderPrint();
                    
                }
                else if (basePrint.Equals("1"))//基础打印机是one
                {
                    if (outsidePrintName != "不打印")
                    {
                        print = PosCommons.Print.PrintTicket.testSaleOrderExternalPrint();
                        testSaleOrderExternalPrint();
                    }
                    if (limitPrint == "0")
                    {
                        print = PosCommons.Print.PrintTicket.testSaleOrderPrint();
                        testSaleOrderPrint();

                        PosCommons.Print.PrintTicket.testPrintTicket();
                    }
                    else
                    {
                        PosCommons.Print.PrintTicket.testPrintTicket();
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.Error("DoPrint:" + ex.Message + "获取导致当前异常的示例：" + (ex.InnerException == null ? "" : ex.InnerException.ToString()));
            }
        }
        /// <summary>
        /// Template text from PrintTicket, shared between DoPrint and the two test print methods.
        /// Each of those methods returns without printing while it is empty.
        /// </summary>
        public string print = "";
        /// <summary>
        /// Calls a method of PosPrintTemplate.Run in PosPrintTemplate.dll by name through
        /// DllInvoke. Print type "1" (also the default when none is set) calls
        /// testSaleOrderExternalTypePrint, "2" calls testSaleOrderExternalPrint, and other values
        /// call nothing. The print field only gates the call; the argument passed is an empty
        /// printer name.
        /// </summary>
        public void testSaleOrderExternalPrint()
        {
            try
            {
                if (!string.IsNullOrEmpty(print))
                {
                    object reObj;
                    string printName = "";
                    string tbPrintTypeName = string.IsNullOrEmpty(PosCommons.Model.UserModel.isPrintParameter.tbPrintTypeName) ? "1" : PosCommons.Model.UserModel.isPrintParameter.tbPrintTypeName;
                    if (tbPrintTypeName.Equals("1"))
                        PosCommons.Moudule.DLL.DllInvoke.Invoke("PosPrintTemplate.dll", "PosPrintTemplate.Run", "testSaleOrderExternalTypePrint", new object[] { printName }, out reObj);
                    else if (tbPrintTypeName.Equals("2"))
                        PosCommons.Moudule.DLL.DllInvoke.Invoke("PosPrintTemplate.dll", "PosPrintTemplate.Run", "testSaleOrderExternalPrint", new object[] { printName }, out reObj);
                }
            }
            catch (Exception ex)
            {
                logger.Error("testSaleOrderExternalPrint:" + ex.Message + "获取导致当前异常的示例：" + (ex.InnerException == null ? "" : ex.InnerException.ToString()));
                Alert("打印小票失败，请退出程序，重新登录！", PosCommons.UI.Form_Alert.enmType.Error);
               
            }
        }
        /// <summary>
        /// Passes the print field itself to testSaleOrderPrint in the same DLL. Failures are logged
        /// and raise an error alert.
        /// </summary>
        public void testSaleOrderPrint()
        {
            try
            {

                if (!string.IsNullOrEmpty(print))
                {
                    object reObj;
                    PosCommons.Moudule.DLL.DllInvoke.Invoke("PosPrintTemplate.dll", "PosPrintTemplate.Run", "testSaleOrderPrint", new object[] { print }, out reObj);
                }

            }
            catch (Exception ex)
            {
                logger.Error("testSaleOrderPrint:" + ex.Message + "获取导致当前异常的示例：" + (ex.InnerException == null ? "" : ex.InnerException.ToString()));
                Alert("打印小票失败，请退出程序，重新登录！", PosCommons.UI.Form_Alert.enmType.Error);
            }
        }
       

        /// <summary>
        /// Every message in this window goes through here; each call creates a new Form_Alert and
        /// shows it with the given type.
        /// </summary>
        public void Alert(string msg, PosCommons.UI.Form_Alert.enmType type)
        {
            PosCommons.UI.Form_Alert frmA = new PosCommons.UI.Form_Alert();
            frmA.showAlert(msg, type);
        }
        #endregion

        #region 移动支付功能测试
        /// <summary>
        /// Opens the payment test dialog modally with this window as owner. The buttons stay
        /// disabled until it closes.
        /// </summary>
        private void soundButton17_Click(object sender, EventArgs e)
        {            
              try
            {
                soundButton17.Enabled = false;
                soundButton18.Enabled = false;
                soundButton8.Enabled = false;
                soundButton1.Enabled = false;
                soundButton3.Enabled = false;
                soundButton7.Enabled = false;
                soundButton9.Enabled = false;
                soundButton6.Enabled = false;
                soundButton10.Enabled = false;
                soundButton11.Enabled = false;
                soundButton4.Enabled = false;
                soundButton13.Enabled = false;
                soundButton14.Enabled = false;
                soundButton15.Enabled = false;
                soundButton16.Enabled = false;

                TestPayMethod frmTestPay = new TestPayMethod();
                frmTestPay.ShowDialog(this);

                soundButton8.Enabled = true;
                soundButton1.Enabled = true;
                soundButton3.Enabled = true;
                soundButton7.Enabled = true;
                soundButton9.Enabled = true;
                soundButton6.Enabled = true;
                soundButton10.Enabled = true;
                soundButton11.Enabled = true;
                soundButton4.Enabled = true;
                soundButton13.Enabled = true;
                soundButton14.Enabled = true;
                soundButton15.Enabled = true;
                soundButton16.Enabled = true;
                soundButton17.Enabled = true;
                soundButton18.Enabled = true;  
            }
            catch (System.Exception ex)
            {
                logger.Error("移动支付测试:" + ex.Message + "获取导致当前异常的示例：" + (ex.InnerException == null ? "" : ex.InnerException.ToString()));
            }
           
        }


       
        #endregion

      

        #region ListView表格布局
        /// <summary>
        /// Listview表头根据内容自动调节列宽
        /// </summary>
        /// <param name="lv"></param>
        public void AutoResizeColumnWidth(ListView lv)
        {
            // Sizes each column to the wider of its header width (after AutoResizeColumns with
            // HeaderSize) and its widest cell text measured in the list font, capped at 150
            // pixels. Example: header 90 and longest cell 210 give 150; header 60 and cells up to
            // 120 give 120. Every row needs at least len sub-items, or SubItems[i] throws.
            int len = lv.Columns.Count;
            int columnWidth = 0;
            Graphics g = lv.CreateGraphics();
            lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            string text;

            for (int i = 0; i < len; i++)
            {
                text = lv.Columns[i].Text;
                columnWidth = lv.Columns[i].Width;
                foreach (ListViewItem item in lv.Items)
                {
                    text = item.SubItems[i].Text;
                    int itemSize = (int)g.MeasureString(text, lv.Font).Width;
                    if (itemSize > columnWidth)
                    {
                        columnWidth = itemSize;

                    }
                }
                if (columnWidth <= 150)
                    lv.Columns[i].Width = columnWidth;
                else
                    lv.Columns[i].Width = 150;
            }

        }
        #endregion


        #region 声明系统API结构体
        /// <summary>
        /// 声明：系统API结构体
        /// 描述:可指定时间结构体
        /// </summary>
        private struct SYSTEMTIME
        {
            /// <summary>
            /// Eight 16-bit fields in the Win32 SYSTEMTIME order: year, month, day of week, day,
            /// hour, minute, second, milliseconds. SetLocalTime reads them by position, so they
            /// must keep this order.
            /// </summary>
            public short year;
            public short month;
            public short dayOfWeek;
            public short day;
            public short hour;
            public short minute;
            public short second;
            public short milliseconds;
        }
        #endregion


        /// <summary>
        /// 声明：下载的文件实体
        /// </summary>   
        public class downFile
        {
            /// <summary>
            /// 服务器路径地址
            /// </summary>
            public string serverFileUrl { get; set; }

            /// <summary>
            /// //本地路径地址
            /// </summary>
            public string localFileUrl { get; set; }
           
        }

       
        public static  string networkIp="";
    }
   
    
}
