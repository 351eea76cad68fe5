/*
 * Builds a launcher screen of role-filtered function buttons and opens each function from an
 * external assembly when its button is clicked. On load, the store's late-hours value goes into
 * delTime, then showMenu queries four menu groups and places each group's buttons into its own
 * two-column grid. Each click goes through like_Click, which matches on the button's Name, runs
 * any needed checks (network, daily closing via dailyJournal, takeaway store, report permission)
 * and then calls DllInvoke. Separately, setTag records each designer control's original geometry,
 * and the Resize handler rescales those controls from it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using PosCommons.Model.UserModel;
using DevExpress.XtraEditors.Controls;
using PosCommons.CommonMethod;
using System.Configuration;
using PosCommons.Moudule;
using System.Data.SqlClient;
using PosCommons.Model;
using PosCommons.Model.Temp;
using PosCommons.Database;
using PosCommons.UI;
using System.Net;
using System.Net.NetworkInformation;
using PosCommons.Moudule.DLL;
using System.Text;
using PosCommons.Database.BLL;
using NLog;

namespace Log
{
    public partial class MoreFeatures : BaseMainForm
    {
        /// <summary>
        /// Main form that btnReturn_Click makes visible again; stays null when the parameterless
        /// constructor is used.
        /// </summary>
        BaseMainForm formBase; //主form
        BaseForm formParent;
        public int icdev = 0;//端口连接器
        int st;//抓到卡的状态 0成功，1失败
        /// <summary>
        /// Replaced on every showBtns call, so after showMenu it holds only the rows of the last
        /// group queried (parent "4").
        /// </summary>
        public List<MenuModel> menuList = new List<MenuModel>();//菜单数据
        public List<likeMenuModel> likeMenuList = new List<likeMenuModel>();  //常用功能按钮数据
        /// <summary>
        /// Template buttons from getBtn; also replaced per group, and only the copies made by
        /// changeBtn are placed on the form.
        /// </summary>
        public List<SimpleButton> likeButtons = new List<SimpleButton>();     //常用功能按钮
        /// <summary>
        /// x and y are read right after InitializeComponent, before the form is shown maximized, so
        /// they hold the designed size that every resize ratio is measured against.
        /// </summary>
        private float x;//当前窗体宽度
        private float y;//当前窗体高度
        byte[] snr = new byte[5];
        /// <summary>
        /// Hours the business day is shifted back by in dailyJournal; set in MoreFeatures_Load from
        /// getPosDelayTime.
        /// </summary>
        public int delTime = 0;
        /// <summary>
        /// These flags are filled by getJurisdiction; a value counts as granted when it contains
        /// "Y".
        /// </summary>
        public string isJxcReport = "";//进销存报表权限
        public string isSaleReport = "";//销售报表权限
        public string isCxReqeustTxt = "";//促销汇总表权限
        private Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// With this constructor formBase stays null, so the return button only closes this form.
        /// </summary>
        public MoreFeatures()
        {
            InitializeComponent();
            // Must run after InitializeComponent so the measured size and the tags describe the
            // designed controls.
            x = this.Width;//用来算放大或缩小的比例
            y = this.Height;//用来算放大或缩小的比例
            setTag(this);
        }

        public MoreFeatures(BaseMainForm bmf,BaseForm bf)
        {

            this.formBase = bmf;
            this.formParent = bf;
            InitializeComponent();
            // Same baseline capture as the parameterless constructor; formBase and formParent are
            // assigned first but play no part in sizing.
            x = this.Width;//用来算放大或缩小的比例
            y = this.Height;//用来算放大或缩小的比例
            setTag(this);
        }

        //记录控件的初始尺寸、位置和字体大小
        void setTag(Control cons)
        {
            //遍历窗体中的控件
            foreach (Control con in cons.Controls)
            {
                //将宽、高、左边距、顶边距和字体大小存入Tag属性
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                // Recurses so nested panels and their children also get a snapshot; buttons that
                // showBtns adds later get no Tag.
                if (con.Controls.Count > 0)
                {
                    setTag(con);
                }
            }
        }
        /// <summary>
        /// Scales every tagged control from its snapshot: width and left by newx, height and top by
        /// newy, and font size by newy only. For example, growing from 800x600 to 1600x900 gives
        /// newx 2 and newy 1.5, and saleBtn1 (285x140 at 112,55) becomes 570x210 at 224,82, because
        /// 82.5 rounds to the even 82.
        /// </summary>
        void setControls(float newx, float newy, Control cons)
        {
            try
            {
                //遍历窗体中的控件，重新设置控件的值
                foreach (Control con in cons.Controls)
                {
                    // Untagged controls (the buttons added by showBtns) are skipped along with
                    // their children; they follow their grid cell through Dock Fill instead.
                    if (con.Tag != null)
                    {
                        //获取控件的Tag属性值，并分割后存储字符串数组
                        string[] mytag = con.Tag.ToString().Split(new char[] { ';' });
                        //根据窗体缩放的比例确定控件的值
                        con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);//宽度
                        con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);//高度
                        con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);//左边距
                        con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);//顶边距
                        Single currentSize = Convert.ToSingle(mytag[4]) * newy;//字体大小
                        con.Font = new System.Drawing.Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                        // Recursion sits inside the Tag check, so a control without a tag stops
                        // the descent below it.
                        if (con.Controls.Count > 0)
                        {
                            setControls(newx, newy, con);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // An exception ends the pass at that point, so controls after the failing one keep
                // their previous size until the next resize.
                logger.Error("setControls:" + error.Message+ "获取导致当前异常的示例：" + error.InnerException);
            }

        }

        private void MoreFeatures_Resize(object sender, EventArgs e)
        {
            // x and y are floats, so these are fractional ratios against the designed size, e.g. a
            // width of 1200 over 800 gives 1.5.
            float newx = (this.Width) / x;
            float newy = (this.Height) / y;
            setControls(newx, newy, this);
        }

        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Shows and raises the main form before closing this one, so control returns to it.
            if (this.formBase != null)
            {
                this.formBase.Visible = true;
                this.formBase.BringToFront();
                this.Close();
            }
            else
            {
                this.Close();
            }
            
        }

        /// <summary>
        /// 显示顶部菜单
        /// </summary>
        public void showMenu()
        {
            // Parent ids 1 to 4 map to the sale, takeaway, finance and other grids. The panels are
            // never cleared first, so each call adds another set of buttons.
            showBtns("1", tlpSale);
            showBtns("2", tlpWm);
            showBtns("3", tlpFin);
            showBtns("4", tlpOther);
        }

        /// <summary>
        /// 转换成新按钮
        /// </summary>
        /// <param name="likeButtons"></param>
        /// <returns></returns>
        public List<SimpleButton> changeBtn(List<SimpleButton> likeButtons)
        {
            List<SimpleButton> btnList = new List<SimpleButton>();

            foreach (SimpleButton btn in likeButtons)
            {
                SimpleButton sbt = new SimpleButton();
                sbt.Name = btn.Name;
                sbt.Text = btn.Text;
                sbt.Appearance.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Bold);
                sbt.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                sbt.Appearance.BackColor = btn.Appearance.BackColor;
                sbt.Appearance.BackColor2 = btn.Appearance.BackColor2;
                sbt.ForeColor = Color.White;
                sbt.ButtonStyle = btn.ButtonStyle;
                sbt.AllowFocus = false;
                sbt.Click += new System.EventHandler(like_Click);
                btnList.Add(sbt);
            }

            return btnList;
        }

        //常用功能按钮绑定事件
        void like_Click(object sender, EventArgs e)
        {
            // The clicked button stays disabled while its function runs, which blocks repeat
            // clicks; the finally block re-enables it even when a case leaves through return.
            SimpleButton sbt = (SimpleButton)sender;
            sbt.Enabled = false;
            // Reads scaleId from the System section of pos.ini, with an empty string as the
            // default.
            string scaleName = PosCommons.OperateIniFile.OperateIniFile.ReadIniData("System", "scaleId", "", @".\pos.ini");
            bool scaleDisplay = scaleName.Equals("01") ? true : false;
            try
            {
                // A name with no matching case does nothing. Where checks are combined they run in
                // the order network, daily closing, then takeaway store, and the first failure
                // ends the case.
                switch (sbt.Name)
                {
                    case "btn_inventoryWeight"://称重查库存
                        DllInvoke.Invoke("Stocktaking.dll", "Stocktaking.Run", "showStocktakingGetWeight", new object[] { this },out object obj);
                        break;
                    case "btn_inventory"://盘点
                        DllInvoke.Invoke("Stocktaking.dll", "Stocktaking.Run", "showNewStocktaking", new object[] { this }, out object newStocktaking); 
                        break;
                    case "btn_productUpDown"://商品上下架
                        if (!DevMethod.IsConnectInternet()){
                            NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "请检查网络！");
                            break;
                        }
                        // dailyJournal shows its own message when it fails, so this line only
                        // needs to stop.
                        if (!dailyJournal()) break;
                        if (!wmExist()){
                            NewMessageDialog.showDialog("提示", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "未配置外卖门店编码，请联系管理员！");
                            return;
                        }
                        DllInvoke.Invoke("OnShelve.dll", "OnShelve.Run", "OnShelve", new object[] { this }, out object onshelve);
                        break; ;
                    case "btn_onOffLineBtn"://上下架查询
                        if (!DevMethod.IsConnectInternet())
                        {
                            NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "请检查网络！");
                            break;
                        }
                        if (!dailyJournal()) break;
                        if (!wmExist())
                        {
                            NewMessageDialog.showDialog("提示", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "未配置外卖门店编码，请联系管理员！");
                            return;
                        }
                        DllInvoke.Invoke("TakeOut.dll", "TakeOut.Run", "OnOffLineForm", new object[] { this }, out object offline);
                        break;
                    case "btn_takeOutOrderQuery"://外卖订单查询
                        DllInvoke.Invoke("TakeOut.dll", "TakeOut.Run", "TakeOutOrderQurey", new object[] { this }, out object query);
                        break;
                    case "btn_otherReport"://其他报表
                        // Permissions are re-read from the database on every click. If the store
                        // row is missing, the previous values stay, and the starting value ""
                        // denies access.
                        getJurisdiction();
                        if (!isSaleReport.Contains("Y"))
                        {
                            NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "该功能权限未开通！");
                            return;
                        }
                        DllInvoke.Invoke("QueryFlow.dll", "QueryFlow.Run", "showQueryMenu", new object[] { this }, out object objMennu);
                        break;
                    case "btn_party"://推荐有礼
                        if (!DevMethod.IsConnectInternet()){
                            NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "请检查网络！");
                            break;
                        }
                        DllInvoke.Invoke("Card.dll", "Card.Run", "CardShow", new object[] { this }, out object card);
                        break;
                    case "btn_transfer"://商品调拨
                        if (!dailyJournal()) break;
                        DllInvoke.Invoke("Transfer.dll", "Transfer.Run", "showProductStockTransferConfig", new object[] { this }, out object transfer);
                        break;
                    case "btn_foretaste"://商品试吃
                        if (!dailyJournal()) break;
                        DllInvoke.Invoke("ForeTaste.dll", "ForeTaste.Run", "GetProductShow", new object[] { this }, out object foret);
                        break;
                    case "btn_stockquery"://库存查询
                        DllInvoke.Invoke("Stock.dll", "Stock.Run", "StockShow", new object[] { this }, out object stockQuery);
                        break;
                    case "btn_deliveryquery":
                        DllInvoke.Invoke("Stocktaking.dll", "Stocktaking.Run", "ScanCodeWinShow", new object[] { this }, out object deliveryQuery);
                        break;
                    case "btn_convertproduct":
                        DllInvoke.Invoke("QueryFlow.dll", "QueryFlow.Run", "ConvertShow", new object[] { this }, out object convertProduct);
                        break;
                    case "btn_notice":
                        // The only call here that passes no arguments to the invoked method.
                        DllInvoke.Invoke("Notice.dll", "Notice.Run", "Notice", new object[] {}, out object obj2);
                        break;
                    case "btn_log":
                        DllInvoke.Invoke("log.dll", "log.Run", "showLog", new object[] { this }, out object obj3);
                        break;
                    case "returnBtn"://退货(暂时顾客退货，单品退货)
                        if (!dailyJournal()) break;
                        DllInvoke.Invoke("Return.dll", "Return.Run", "showReturn", new object[] { this }, out object returnDll);
                        break;
                    case "receiveGoodsBtn":
                        if (!dailyJournal()) break;
                        DllInvoke.Invoke("receiveGoods.dll", "receiveGoods.Run", "showReceiveGoods", new object[] { this }, out object receiveGoods);
                        break;
                    case "takeOutBtn"://外卖接单
                        if (!DevMethod.IsConnectInternet())
                        {
                            NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "请检查网络！");
                            break;
                        }
                        if (!dailyJournal()) break;
                        if (!wmExist())
                        {
                            NewMessageDialog.showDialog("提示", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "未配置外卖门店编码，请联系管理员！");
                            return;
                        }
                        DllInvoke.Invoke("TakeOut.dll", "TakeOut.Run", "TakeOutOrderForm", new object[] { this }, out object selfStore);
                        break;
                    case "btn_productOutInRpt"://明细表
                        if (!DevMethod.IsConnectInternet())
                        {
                            NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "请检查网络！");
                            break;
                        }
                        DllInvoke.Invoke("QueryFlow.dll", "QueryFlow.Run", "ProductOutInRptShow", new object[] { this }, out object outInRpt);
                        break;
                    case "btn_prePoint"://预设积分
                        if (!dailyJournal()) break;
                        break;
                    case "btn_ex"://兑换
                        DllInvoke.Invoke("ExRewards.dll", "ExRewards.Run", "showExRewards", new object[] { this }, out object exchange);
                        break;
                    case "btn_phone"://绑定手机号
                        if (!DevMethod.IsConnectInternet())
                        {
                            NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "请检查网络！");
                            break;
                        }
                        // IsInter reports a failed ping only through a dialog and returns nothing,
                        // so the binding dialog opens either way.
                        IsInter();
                        bindingPhone bp = new bindingPhone();
                        bp.ShowDialog();
                        break;
                    case "btn_Image":
                        // Without a configured colour printer, the dialog shows a tip with its
                        // shared countdown set to three seconds and its timer started.
                        if (!getWzPrintStatus())
                        {
                            TipsDialog.show("提示信息", "该门店未配置指定彩色打印机，无法进行图片打印！");
                            TipsDialog.second = 3;
                            TipsDialog.dialog.timer1.Enabled = true;
                        }
                        else
                        {
                            PrintImage pi = new PrintImage();
                            pi.ShowDialog();
                        }
                        break;
                }
            }
            catch (Exception error)
            {
                // Exceptions from the checks or from the invoked assemblies are logged and not
                // rethrown; the finally block still re-enables the button.
                logger.Error("like_Click:" + error.Message + "获取导致当前异常的示例：" + error.InnerException);
            }
            finally {
                sbt.Enabled = true;
            }
            
        }

        /// <summary>
        /// 获取报表权限
        /// </summary>
        public void getJurisdiction()
        {
            DataBase dataBase = new DataBase();
            // Reads the first row for the logged-in store; the store id is written directly into
            // the query text.
            string sql = @"SELECT  IS_SALE_REPORT,IS_JXC_REPORT  from  PRODUCT_STORE  WHERE PRODUCT_STORE_ID= '" + UserLoginModel.PRODUCT_STORE_ID + "'";
            List<Dictionary<string, Object>> dicList = dataBase.getDictionaryList(sql);
            if (dicList.Count > 0)
            {
                isSaleReport = dicList[0]["IS_SALE_REPORT"].ToString();
                isJxcReport = dicList[0]["IS_JXC_REPORT"].ToString();
            }
        }

        /// <summary>
        /// 批量打印判断
        /// </summary>
        /// <returns></returns>
        public bool getWzPrintStatus()
        {
            bool isPrint = false;
            // A null or empty setting is replaced by the "不打印" sentinel, so the Contains test
            // below rejects unset values as well as that explicit value. Both the name and the id
            // must pass; for example, name "X" with an empty id gives false.
            string printName = string.IsNullOrEmpty(isPrintParameter.scPrintName) ? "不打印" : isPrintParameter.scPrintName;
            string printId = string.IsNullOrEmpty(isPrintParameter.scPrintId) ? "不打印" : isPrintParameter.scPrintId;
            if (printName != "" && !printName.ToString().Contains(@"不打印"))
            {
                if (printId != "" && !printId.ToString().Contains(@"不打印"))
                {
                    isPrint = true;
                }
            }
            return isPrint;
        }

        private bool wmExist()
        {
            bool exist = false;
            // Any row in TAKEAWAY_STORE counts as configured; the table's contents are not
            // checked.
            string sql = "select count(1) from TAKEAWAY_STORE";
            DataBase dataBase = new DataBase();
            object result = null;
            result = dataBase.ExecuteScalar(sql, null);
            // Any exception here propagates to the catch in like_Click.
            if (int.Parse(result.ToString()) > 0) exist = true;
            return exist;
        }

        public void IsInter()
        {
            // Pings each IPv4 address of this machine's host entry with an empty payload and a 120
            // ms timeout. The first failure or exception shows one message and stops the loop, and
            // success is silent.
            IPHostEntry ips = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ipa in ips.AddressList)
            {
                if (ipa.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                {

                    try
                    {


                        Ping myPing = new Ping();
                        PingOptions options = new PingOptions();
                        options.DontFragment = true;
                        string data = "";
                        byte[] buffer = Encoding.UTF8.GetBytes(data);
                        int timeout = 120;
                        PingReply reply = myPing.Send(ipa.ToString(), timeout, buffer, options);
                        myPing.Dispose();
                        string result = reply.Status.ToString();
                        if (result == "Success")
                        {
                        }
                        else
                        {
                            NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "网络连接失败，请检查网络!");
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "网络连接失败，请检查网络!");
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 日结判断
        /// </summary>
        /// <returns></returns>
        bool dailyJournal()
        {
            try
            {
                DateTime endDate = new DateTime();
                // getPostingData fills endDate by ref with the last daily-closing date; any flag
                // other than "S" shows the returned message and blocks.
                ReturnBaseModel result = DbBLL.getPostingData(UserLoginModel.PRODUCT_STORE_ID, ref endDate);
                if (!result.flag.Equals("S")){
                    NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, result.msg);
                    return false;
                }
                DateTime sysTimes;
                TimeSpan ts;
                DateTime dTime = DateTime.Now;
                // Shifts the current time back by delTime hours, then truncates it to a date. With
                // delTime 3 at 02:00 on day D, the business date is D-1: an endDate of D-1 gives 0
                // days and is allowed, while D-2 gives 1 day and is blocked.
                dTime = dTime.AddHours(-delTime);
                sysTimes = Convert.ToDateTime(dTime.ToString("yyyy-MM-dd"));
                ts = sysTimes.Subtract(endDate);
                // TimeSpan.Days counts whole days only, so any gap shorter than 24 hours counts as
                // 0 and passes.
                if (ts.Days > 0)
                {
                    NewMessageDialog.showDialog("提示信息", NewMessageDialog.MessageDialogStyle.OnlyOkBtn, "门店没有进行日结,上一次日结日期:" + endDate.ToString("yyyy-MM-dd") + ",请先日结！");
                    return false;
                }
            }
            catch (Exception error)
            {
                // Any failure to read the closing record blocks the action as well.
                logger.Error("dailyJournal:" + error.Message + "获取导致当前异常的示例：" + error.InnerException);
                TipsDialog.show("提示信息", "失败原因：获取日结记录失败，请稍后再试！");
                TipsDialog.second = 3;
                TipsDialog.dialog.timer1.Enabled = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads up to ten visible level-2 menus for the current role under parId, in MENU_SORT
        /// order, and lays them out in the 2-column, 5-row grid tp. Zero buttons adds nothing, and
        /// counts above ten match no branch.
        /// </summary>
        void showBtns(string parId,TableLayoutPanel tp) {

            DataBase d = new DataBase();
            string userTypeId = UserLoginModel.ROLE_TYPE_ID;
            string sql = @"SELECT TOP 10 mr.IS_VISBLE,mp.MENU_ID,mp.MENU_NAME,mp.MENU_LEVEL,mp.MENU_SORT,mp.MENU_PIC,mp.MENU_SHORTCUTS,mp.MENU_CLASS,mp.MENU_DLL,mp.MENU_METHOD FROM MENU_ROLE mr, MENU_POS mp WHERE mr.MENU_ID = mp.MENU_ID AND mr.IS_VISBLE = 'Y' AND mp.PARENT_MENU_ID = '" + parId+"' AND mr.ROLE_TYPE_ID = '" + userTypeId +"'  AND mp.MENU_LEVEL='2'  ORDER BY mp.MENU_SORT";
            menuList = d.getModelList<MenuModel>(sql);

            log.Configuration con = new log.Configuration();
            likeButtons = con.getBtn(menuList);
            List<SimpleButton> btn = changeBtn(likeButtons);
            int count = btn.Count;
            // Counts 1 to 4 give one full-width button per row, starting at row 0.
            if (count==1) {
                tp.Controls.Add(btn[0], 0, 0);
                tp.SetColumnSpan(btn[0], 2);
                btn[0].Dock = DockStyle.Fill;
            }
            if (count == 2)
            {
                tp.Controls.Add(btn[0], 0, 0);
                tp.SetColumnSpan(btn[0], 2);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 0, 1);
                tp.SetColumnSpan(btn[1], 2);
                btn[1].Dock = DockStyle.Fill;
            }
            if (count == 3)
            {
                tp.Controls.Add(btn[0], 0, 0);
                tp.SetColumnSpan(btn[0], 2);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 0, 1);
                tp.SetColumnSpan(btn[1], 2);
                btn[1].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[2], 0, 2);
                tp.SetColumnSpan(btn[2], 2);
                btn[2].Dock = DockStyle.Fill;
            }
            if (count == 4)
            {
                tp.Controls.Add(btn[0], 0, 0);
                tp.SetColumnSpan(btn[0], 2);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 0, 1);
                tp.SetColumnSpan(btn[1], 2);
                btn[1].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[2], 0, 2);
                tp.SetColumnSpan(btn[2], 2);
                btn[2].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[3], 0, 3);
                tp.SetColumnSpan(btn[3], 2);
                btn[3].Dock = DockStyle.Fill;
            }
            // With five buttons, only row 2 is split into two half-width buttons; rows 0, 1 and 3
            // span both columns.
            if (count == 5)
            {
                tp.Controls.Add(btn[0], 0, 0);
                tp.SetColumnSpan(btn[0], 2);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 0, 1);
                tp.SetColumnSpan(btn[1], 2);
                btn[1].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[2], 0, 2);
                btn[2].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[3], 1, 2);
                btn[3].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[4], 0, 3);
                tp.SetColumnSpan(btn[4], 2);
                btn[4].Dock = DockStyle.Fill;
            }
            // Six buttons split rows 1 and 2, with full-width buttons in rows 0 and 3.
            if (count == 6)
            {
                tp.Controls.Add(btn[0], 0, 0);
                tp.SetColumnSpan(btn[0], 2);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 0, 1);
                btn[1].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[2], 1, 1);
                btn[2].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[3], 0, 2);
                btn[3].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[4], 1, 2);
                btn[4].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[5], 0, 3);
                tp.SetColumnSpan(btn[5], 2);
                btn[5].Dock = DockStyle.Fill;
            }
            // Seven buttons keep row 0 full width and pair rows 1 to 3.
            if (count == 7)
            {
                tp.Controls.Add(btn[0], 0, 0);
                tp.SetColumnSpan(btn[0], 2);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 0, 1);
                btn[1].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[2], 1, 1);
                btn[2].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[3], 0, 2);
                btn[3].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[4], 1, 2);
                btn[4].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[5], 0, 3);
                btn[5].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[6], 1, 3);
                btn[6].Dock = DockStyle.Fill;
            }
            // From eight buttons on, all are half width and fill row by row, left then right; nine
            // leaves row 4 with only its left cell filled.
            if (count == 8) {
                tp.Controls.Add(btn[0], 0, 0);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 1, 0);
                btn[1].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[2], 0, 1);
                btn[2].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[3], 1, 1);
                btn[3].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[4], 0, 2);
                btn[4].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[5], 1, 2);
                btn[5].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[6], 0, 3);
                btn[6].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[7], 1, 3);
                btn[7].Dock = DockStyle.Fill;
            }
            if (count == 9)
            {
                tp.Controls.Add(btn[0], 0, 0);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 1, 0);
                btn[1].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[2], 0, 1);
                btn[2].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[3], 1, 1);
                btn[3].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[4], 0, 2);
                btn[4].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[5], 1, 2);
                btn[5].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[6], 0, 3);
                btn[6].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[7], 1, 3);
                btn[7].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[8], 0, 4);
                btn[8].Dock = DockStyle.Fill;
            }
            if (count == 10)
            {
                tp.Controls.Add(btn[0], 0, 0);
                btn[0].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[1], 1, 0);
                btn[1].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[2], 0, 1);
                btn[2].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[3], 1, 1);
                btn[3].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[4], 0, 2);
                btn[4].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[5], 1, 2);
                btn[5].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[6], 0, 3);
                btn[6].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[7], 1, 3);
                btn[7].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[8], 0, 4);
                btn[8].Dock = DockStyle.Fill;
                tp.Controls.Add(btn[9], 1, 4);
                btn[9].Dock = DockStyle.Fill;
            }
        }

        private void MoreFeatures_Load(object sender, EventArgs e)
        {

            // Must run before showMenu. getPosDelayTime returns "0" on any error, so this
            // conversion gets a numeric string.
            delTime = Convert.ToInt32(getPosDelayTime());

            showMenu();
        }

        /// <summary>
        /// Returns the store's JZ_LATE_HOURS when it is a positive integer, and "0" otherwise. For
        /// example, "3" stays "3"; "-2" or an empty value gives "0"; a non-numeric value throws,
        /// and the catch returns the still-unchanged "0".
        /// </summary>
        public string getPosDelayTime()
        {
            String posDelayTime = "0";
            try
            {
                DataBase database = new DataBase();
                StringBuilder sb = new StringBuilder();
                sb.Append(" SELECT * FROM PRODUCT_STORE where PRODUCT_STORE_ID=@PRODUCT_STORE_ID ");
                // A null store id is sent as an empty string, which matches no store and leaves
                // the result "0".
                SqlParameter[] parameters = new SqlParameter[] { new SqlParameter("@PRODUCT_STORE_ID", (object)UserLoginModel.PRODUCT_STORE_ID ?? "") };
                List<ProductStore> productList = database.GetDataSql<ProductStore>(sb.ToString(), parameters);
                if (productList != null && productList.Count > 0)
                {
                    if (!string.IsNullOrEmpty(productList[0].JZ_LATE_HOURS))
                    {
                        if (Convert.ToInt32(productList[0].JZ_LATE_HOURS) > 0)
                        {
                            posDelayTime = productList[0].JZ_LATE_HOURS;
                        }
                        else
                        {
                            posDelayTime = "0";
                        }
                    }
                    else
                    {
                        posDelayTime = "0";
                    }
                }
                return posDelayTime;
            }
            catch (Exception error) {
                logger.Error("getPosDelayTime:" + error.Message + "获取导致当前异常的示例：" + error.InnerException);
                return posDelayTime;
            }
        }
    }
}
