/*
 * Shows image files from a fixed local folder in a full-screen form that rescales its controls on
 * resize, lets the user step through them, and prints the shown file through ImageSdk calls over
 * USB or a network port. Load lists the folder into path and shows path[0]; the arrow handlers
 * move the shared index i and keep imagePath in step with the displayed picture. The print button
 * checks printer settings in UserModel, asks for confirmation, verifies the SDK and reads its
 * config, then printImage sends imagePath once per requested copy, each copy followed by a command
 * from btnCommandTextSelect. The update button compares the local and new version columns of
 * ZY_STORE_FILE_LINK, downloads a newer file into the folder, records the version and refreshes
 * path and the display.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using NLog;
using DevExpress.XtraEditors;
using PosCommons.Moudule;
using UserModel = PosCommons.Model.UserModel;
using PosCommons.Database;
using PosCommons.UI;

namespace Log
{
    /// <summary>
    /// Control geometry is recorded once at construction and rescaled from it on every resize;
    /// apart from width and copy count, the print settings come from hidden designer controls.
    /// </summary>
    public class PrintImage : BaseForm
    {
        Logger logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Form to show again when returning; null when the parameterless constructor was used.
        /// </summary>
        private BaseMainForm formBase;
        //图片路径
        public string imagePath = "";
        /// <summary>
        /// Form width and height at construction, the base that PrintImage_Resize divides the
        /// current size by to get scale factors.
        /// </summary>
        private float x;
        private float y;
        /// <summary>
        /// Full paths of the files in the print folder, filled at load and reread after an update;
        /// null until Load runs.
        /// </summary>
        string[] path;
        /// <summary>
        /// Index into path of the displayed image; starts at 0 to match the image Load shows, and
        /// wraps at both ends in the arrow handlers.
        /// </summary>
        int i = 0;
        /// <summary>
        /// 打印设备类型
        /// </summary>
        public PrintInterfaceType printInterfaceType { get; set; } = PrintInterfaceType.Usb;
        /// <summary>
        /// 打印接口种类
        /// </summary>
        public enum PrintInterfaceType
        {
            /// <summary>
            /// USB方式 
            /// </summary>
            Usb,
            /// <summary>
            /// 网络端口方式
            /// </summary>
            NetInterface,
        }

        /// <summary>
        /// Size is read after InitializeComponent so that x, y and every control tag describe the
        /// designer layout that resizing scales from.
        /// </summary>
        public PrintImage()
        {
            InitializeComponent();
            x = this.Width;
            y = this.Height;
            setTag(this);
        }

        /// <summary>
        /// Same as the parameterless constructor but keeps frm so btnReturn_Click can show it
        /// again.
        /// </summary>
        public PrintImage(BaseMainForm frm)
        {
            InitializeComponent();
            formBase = frm;
            x = this.Width;
            y = this.Height;
            setTag(this);
        }

        /** 
         * 功能： 设置控件标记 
         */
        private void setTag(Control cons)
        {
            // Stores width;height;left;top;font size in each control's Tag, recursing into
            // containers, so setControls always scales from the original values instead of
            // compounding earlier resizes.
            foreach (Control con in cons.Controls)
            {
                con.Tag = con.Width + ";" + con.Height + ";" + con.Left + ";" + con.Top + ";" + con.Font.Size;
                if (con.Controls.Count > 0)
                {
                    setTag(con);
                }
            }
        }

        /** 
         * 功能：窗口改变%控件缩放 
         * newx：变化后窗口的宽度; 
         * newy:变化后窗口的高度; 
         * cons:Form1中的控件
         */
        private void setControls(float newx, float newy, Control cons)
        {
            try
            {
                foreach (Control con in cons.Controls)
                {
                    if (con.Tag != null)
                    {
                        // Example: tag 100;40;10;20;12 with newx 2 and newy 1.5 gives width 200,
                        // height 60, left 20, top 30 and font size 18.
                        string[] mytag = con.Tag.ToString().Split(';');
                        con.Width = Convert.ToInt32(Convert.ToSingle(mytag[0]) * newx);
                        con.Height = Convert.ToInt32(Convert.ToSingle(mytag[1]) * newy);
                        con.Left = Convert.ToInt32(Convert.ToSingle(mytag[2]) * newx);
                        con.Top = Convert.ToInt32(Convert.ToSingle(mytag[3]) * newy);
                        // Font size follows the vertical ratio only.
                        Single currentSize = Convert.ToSingle(mytag[4]) * newy;
                        con.Font = new Font(con.Font.Name, currentSize, con.Font.Style, con.Font.Unit);
                        // Children are visited only when their parent has a tag; setTag gives one
                        // to every control present at construction.
                        if (con.Controls.Count > 0)
                        {
                            setControls(newx, newy, con);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception ends the whole scan, so controls after the failing one keep their
                // previous size and position.
                logger.Error("setControls:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }

        }
        private void PrintImage_Resize(object sender, EventArgs e)
        {
            // Ratios of current to original size, e.g. a width of 1600 against an original 800
            // gives 2.
            float newx = (this.Width) / x;
            float newy = (this.Height) / y;
            setControls(newx, newy, this);
        }

        /// <summary>
        /// 返回控制台
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Both branches close this form; with a parent form it is first made visible and
            // brought to front.
            if (this.formBase != null)
            {
                this.formBase.Visible = true;
                this.formBase.BringToFront();
                this.Close();
            }
            else
            {
                this.Close();
            };
        }

        private void PrintImage_Load(object sender, EventArgs e)
        {
            try
            {
                // Fixed folder shared with updateImage_Click and updateZyStoreLink; it is created
                // if missing so GetFiles has a folder to read.
                string sourcePath = "D:\\ZyPos\\img\\Print";
                // The combo is a drop-down list with no default text, so selecting its first item
                // here gives printImage a number to parse.
                textBox_bitmapSize.SelectedIndex = 0;

                if (!System.IO.Directory.Exists(sourcePath))
                {
                    System.IO.Directory.CreateDirectory(sourcePath);
                }
                path = System.IO.Directory.GetFiles(sourcePath);
                if (path != null && path.Length > 0)
                {
                    // Copying into a new Bitmap and disposing the loaded Image releases the file,
                    // which Image.FromFile keeps locked while the Image lives, so a later download
                    // can overwrite it.
                    using (Image img = System.Drawing.Image.FromFile(path[0])) pictureBoxShow.Image = new System.Drawing.Bitmap(img);
                    imagePath = path[0].ToString();
                }
                else
                {
                    // With no files there is nothing to print; updateZyStoreLink enables the
                    // button again.
                    printBtn.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                logger.Error("PrintImage_Load:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }

        }

        private void pictureBoxLeft_Click(object sender, EventArgs e)
        {
            try
            {
                if (path != null && path.Length > 0)
                {
                    // Example with three files: i 0 becomes -1 and wraps to 2.
                    i -= 1;
                    if (i < 0)
                    {
                        i = path.Length - 1;
                    }
                    // The previous bitmap is disposed only after the new one is assigned, so the
                    // picture box never holds a disposed image.
                    Image old = pictureBoxShow.Image;
                    using (Image img = System.Drawing.Image.FromFile(path[i])) pictureBoxShow.Image = new System.Drawing.Bitmap(img);
                    if (old != null) old.Dispose();
                    // printImage reads this path, not the picture box, so it must follow the
                    // displayed file.
                    imagePath = path[i].ToString();
                }
                else
                {
                    // The message points the user to the update button; like every tip here, show
                    // is followed by setting TipsDialog.second to 3 and enabling the dialog's
                    // timer.
                    TipsDialog.show("提示信息", "未找到图片，请点击【更新图片】！");
                    TipsDialog.second = 3;
                    TipsDialog.dialog.timer1.Enabled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                logger.Error("pictureBoxLeft_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        private void pictureBoxRight_Click(object sender, EventArgs e)
        {
            try
            {
                if (path != null && path.Length > 0)
                {
                    i += 1;
                    // Example with three files: i 2 becomes 3 and wraps to 0.
                    if (i == path.Length)
                    {
                        i = 0;
                    }
                    Image old = pictureBoxShow.Image;
                    using (Image img = System.Drawing.Image.FromFile(path[i])) pictureBoxShow.Image = new System.Drawing.Bitmap(img);
                    if (old != null) old.Dispose();
                    imagePath = path[i].ToString();
                }
                else
                {
                    TipsDialog.show("提示信息", "未找到图片，请点击【更新图片】！");
                    TipsDialog.second = 3;
                    TipsDialog.dialog.timer1.Enabled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                logger.Error("pictureBoxRight_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        private void printBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty settings are replaced by the marker text, so the Contains tests reject
                // both empty and marked values and the != "" checks never fail on their own.
                string scPrintName = (string.IsNullOrEmpty(UserModel.isPrintParameter.scPrintName) ? "不打印" : UserModel.isPrintParameter.scPrintName);
                string nbPrintName = (string.IsNullOrEmpty(UserModel.isPrintParameter.scPrintId) ? "不打印" : UserModel.isPrintParameter.scPrintId);
                if (scPrintName != "" && !scPrintName.ToString().Contains("不打印"))
                {
                    if (nbPrintName != "" && !nbPrintName.ToString().Contains("不打印"))
                    {
                        // The USB path combo starts with a designer default, so this check passes
                        // unless that text has been cleared, e.g. by GetUSBDevPath finding no
                        // devices.
                        if (cbUsbPrinters.Text.ToString() != "")
                        {
                            // The confirmation shows the chosen width and copy count; cancelling
                            // leaves without printing.
                            if (NewMessageDialog.showDialog("提示消息", NewMessageDialog.MessageDialogStyle.OkCancel, "确认设置纸张宽度【" + textBox_bitmapSize.Text.Trim() + "】\n纸张数量【" + this.numericUpDownPrintTimes.Value.ToString() + "张】？\n") == System.Windows.Forms.DialogResult.OK)
                            {
                                // Credentials come from hidden text boxes filled from resources.
                                int returnValue = ImageSdk.masf_sdk_verify(this.txtAppId.Text, this.txtAppSecret.Text, this.txtLicence.Text);

                                /*读取config*/
                                int nReturn = 0;
                                // Only a zero result continues; any other value shows a tip and
                                // returns before printImage.
                                nReturn = ImageSdk.config_read("masf_dual_sdk_config");

                                if (nReturn == 0)
                                {

                                }
                                else
                                {
                                    TipsDialog.show("提示信息", "读取本地文件失败,请重新再试一下！");
                                    TipsDialog.second = 3;
                                    TipsDialog.dialog.timer1.Enabled = true;
                                    return;
                                }
                                printImage();
                            }
                        }
                        else
                        {
                            TipsDialog.show("提示信息", "未配置彩色打印机！");
                            TipsDialog.second = 3;
                            TipsDialog.dialog.timer1.Enabled = true;
                            return;
                        }
                    }
                    else
                    {
                        TipsDialog.show("提示信息", "未配置彩色打印机！");
                        TipsDialog.second = 3;
                        TipsDialog.dialog.timer1.Enabled = true;
                        return;
                    }
                }
                else
                {
                    TipsDialog.show("提示信息", "未配置彩色打印机！");
                    TipsDialog.second = 3;
                    TipsDialog.dialog.timer1.Enabled = true;
                    return;
                }
            }
            catch (Exception ex)
            {
                logger.Error("printBtn_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }
        /// <summary>
        /// 加载BMP文件到System.Drawing.Image
        /// </summary>
        /// <param name="path">BMP文件路径</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap LoadImageFile(string path)
        {
            // A missing file returns null, which makes GetByteFromBitmap throw in printImage.
            if (!System.IO.File.Exists(path))
            {
                Console.WriteLine("file not exist");
                return null;
            }
            var img = System.Drawing.Image.FromFile(path);
            // In GDI+ the Bitmap(Image) constructor yields a 32bpp ARGB bitmap, so the format
            // check in Convert32bppTo24bpp passes for ordinary files; the source DPI is copied
            // onto it.
            var bmp = new System.Drawing.Bitmap(img);
            bmp.SetResolution(img.HorizontalResolution, img.VerticalResolution);
            var image24bpp = Convert32bppTo24bpp(bmp);
            // Both intermediates are disposed; only the 24bpp result is returned and the caller
            // owns it.
            img.Dispose();
            bmp.Dispose();
            return image24bpp;
        }

        /// <summary>
        /// 转换Image 32bpppArgb 转 24bppRgb
        /// </summary>
        /// <param name="bmpSource">原图片</param>
        /// <returns></returns>
        public static System.Drawing.Bitmap Convert32bppTo24bpp(System.Drawing.Bitmap bmpSource)
        {
            System.Drawing.Bitmap result = null;
            // Null input or any other pixel format returns null rather than a copy.
            if (bmpSource != null &&
                (System.Drawing.Imaging.PixelFormat.Format32bppArgb == bmpSource.PixelFormat
                    || System.Drawing.Imaging.PixelFormat.Format32bppPArgb == bmpSource.PixelFormat
                    || System.Drawing.Imaging.PixelFormat.Format32bppRgb == bmpSource.PixelFormat))
            {
                result = new System.Drawing.Bitmap(bmpSource.Width, bmpSource.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                // Matching resolution makes DrawImage(bmp, 0, 0) draw at the source's pixel size;
                // a different DPI would scale the drawing.
                result.SetResolution(bmpSource.HorizontalResolution, bmpSource.VerticalResolution);
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(result))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    g.DrawImage(bmpSource, 0, 0);
                }
            }
            return result;
        }

        /// <summary>
        /// Packs a bitmap's rows into a tight width*3 byte array by skipping the padding at the end
        /// of each scan line. It treats every pixel as three bytes whatever img.PixelFormat is;
        /// LoadImageFile supplies Format24bppRgb.
        /// </summary>
        public static byte[] GetByteFromBitmap(System.Drawing.Bitmap img)
        {
            int width = img.Width;
            int height = img.Height;

            System.Drawing.Imaging.BitmapData srcBmpData = img.LockBits(new System.Drawing.Rectangle(0, 0, width, height),
                        System.Drawing.Imaging.ImageLockMode.ReadOnly, img.PixelFormat);
            int stride = srcBmpData.Stride; //扫描线的宽度

            // Example: width 5 gives 15 data bytes per row; a stride of 16 leaves an offset of 1
            // byte skipped after each row.
            int offset = stride - width * 3; //显示宽度与扫描线宽度的间隙
            byte[] imgPixels = new byte[height * width * 3]; //显示宽度的内存
            byte[] scanline = new byte[stride * height]; //用来保存彩色图像扫描线的数组

            //将bitmap内容拷入刚构建的图像数组
            System.Runtime.InteropServices.Marshal.Copy(srcBmpData.Scan0, scanline, 0, scanline.Length);
            // The bits are unlocked right after the copy; the loops below work only on the managed
            // array.
            img.UnlockBits(srcBmpData);

            int destpos = 0;
            int srcpos = 0;

            for (int y = 0; y < height; ++y)
            {
                for (int x = 0; x < width * 3; ++x)
                    imgPixels[destpos++] = scanline[srcpos++];
                srcpos += offset;
            }

            return imgPixels;
        }

        /// <summary>
        /// Each copy reloads and converts the file at imagePath, sends it according to the command
        /// type and interface, then sends the follow-up command from btnCommandTextSelect.
        /// </summary>
        public void printImage()
        {
            try
            {
                // The NumericUpDown minimum is 1, so at least one copy is attempted.
                int intThread = int.Parse(numericUpDownPrintTimes.Value.ToString());
                for (int x = 0; x < intThread; x++)
                {
                    System.Drawing.Bitmap img = null;
                    byte[] imgPixels = null;
                    try
                    {
                        img = LoadImageFile(imagePath);
                        imgPixels = GetByteFromBitmap(img);
                    }
                    catch (Exception ex)
                    {
                        // A load or conversion failure shows the exception and ends the whole run,
                        // including copies not yet printed.
                        MessageBox.Show(ex.Message, ex.StackTrace);
                        return;
                    }

                    if (cbCommandType.Text == "ESC")
                    {
                        int bmpwidth = Int32.Parse(textBox_bitmapSize.Text);
                        // Height keeps the aspect ratio at the target width, e.g. width 50 for a
                        // 400x600 image gives 75.
                        int bmpheight = (int)((double)bmpwidth / (double)img.Width * img.Height);
                        if (this.printInterfaceType == PrintInterfaceType.Usb)
                        {
                            ImageSdk.convert_image_esc_print_usb(imgPixels, cbUsbPrinters.Text, img.Width, img.Height, bmpwidth, bmpheight);
                        }
                        else if (this.printInterfaceType == PrintInterfaceType.NetInterface)
                        {
                            string tmpIp = textBoxIpAddress.Text;
                            int tmpPort = 0;
                            if (!int.TryParse(this.textBoxPort.Text, out tmpPort))
                            {
                                // A port that does not parse falls back to 9100; the same rule is
                                // used for every network send here.
                                tmpPort = 9100;
                            }
                            ImageSdk.convert_image_esc_print_net(imgPixels, tmpIp, tmpPort, img.Width, img.Height, bmpwidth, bmpheight);
                        }
                        btnCommandTextSelect();
                    }
                    else if (cbCommandType.Text == "TSC" || cbCommandType.Text == "tsc")
                    {
                        // The TSC path hands the SDK the file path, at position 1,1, instead of
                        // the pixel bytes.
                        int x_postion = 1;
                        int y_postion = 1;
                        if (this.printInterfaceType == PrintInterfaceType.Usb)
                        {
                            ImageSdk.convert_image_tsc_print_usb(imagePath, x_postion, y_postion, cbUsbPrinters.Text, cbBrand.Text, cbModel.Text, cbCommandType.Text);
                        }
                        else if (this.printInterfaceType == PrintInterfaceType.NetInterface)
                        {
                            string tmpIp = textBoxIpAddress.Text;
                            int tmpPort = 0;
                            if (!int.TryParse(this.textBoxPort.Text, out tmpPort))
                            {
                                tmpPort = 9100;
                            }
                            ImageSdk.convert_image_tsc_print_net(imagePath, x_postion, y_postion, cbBrand.Text, cbModel.Text, cbCommandType.Text, tmpIp, tmpPort);
                        }
                        btnCommandTextSelect();
                    }
                    else
                    {
                        // Any other command type only shows this message, once per copy.
                        MessageBox.Show("【" + cbCommandType.Text + "】图片指令暂未实现！");
                    }
                    img.Dispose();

                }
            }
            catch (Exception ex)
            {
                // Exceptions from the SDK calls end the loop and are only logged.
                logger.Error("printImage:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        /// <summary>
        /// 切换下单打印纸（命令）
        /// </summary>
        public void btnCommandTextSelect()
        {
            try
            {
                string aScmd = string.Empty;
                // The command text depends on cbCommandType; for any other type an empty string is
                // sent with length 0.
                if (cbCommandType.Text == "ESC")
                {
                    // Sent as the 11 ANSI characters of this text, not as 4 raw bytes.
                    aScmd = "1D 56 42 30";
                }
                else if (cbCommandType.Text == "TSC" || cbCommandType.Text == "tsc")
                {
                    aScmd = "CUT\r\n";
                }
                // Copies the string into unmanaged memory as ANSI; iCmdLen counts its bytes in the
                // default encoding without the terminating zero, e.g. 5 for the TSC text.
                IntPtr pStringBuf = System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(aScmd);
                int iCmdLen = System.Text.Encoding.Default.GetByteCount(aScmd);
                if (this.printInterfaceType == PrintInterfaceType.Usb)
                {
                    ImageSdk.dual_command_convert_print_usb(cbUsbPrinters.Text, pStringBuf, iCmdLen, cbBrand.Text, cbModel.Text, cbCommandType.Text);
                }
                else if (this.printInterfaceType == PrintInterfaceType.NetInterface)
                {
                    string tmpIp = textBoxIpAddress.Text;
                    int tmpPort = 0;
                    if (!int.TryParse(this.textBoxPort.Text, out tmpPort))
                    {
                        tmpPort = 9100;
                    }
                    ImageSdk.dual_command_convert_print_net(pStringBuf, iCmdLen, cbBrand.Text, cbModel.Text, cbCommandType.Text, tmpIp, tmpPort);
                }
                // Freed after the send on either interface.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(pStringBuf);
            }
            catch (Exception ex)
            {
                logger.Error("btnCommandTextSelect:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        private static string sqlValue(string value)
        {
            // Null becomes empty and each single quote is doubled, e.g. a'b becomes a''b, for use
            // inside quoted SQL literals.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// 更新图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateImage_Click(object sender, EventArgs e)
        {
            try
            {
                DataBase dataBase = new DataBase();
                System.Text.StringBuilder sqlStr = new System.Text.StringBuilder();
                System.Data.DataRow dataRow = null;
                string versionLocal = "";
                string versionNew = "";
                // Reads the store's row with FILE_TYPE '4'; a null row ends the handler without a
                // message.
                sqlStr.Append("select VERSION_LOCAL,VERSION_NEW,FILE_TYPE,FILE_NAME,FILE_LINK from ZY_STORE_FILE_LINK " +
                    "where PRODUCT_STORE_ID= '" + sqlValue(UserModel.UserLoginModel.PRODUCT_STORE_ID) + "' AND FILE_TYPE='4'");
                dataRow = dataBase.GetDataRow(sqlStr.ToString());
                if (dataRow == null)
                {
                    return;
                }
                versionLocal = dataRow["VERSION_LOCAL"].ToString();
                versionNew = dataRow["VERSION_NEW"].ToString();
                string fileUrl = dataRow["FILE_LINK"].ToString(); //十宫格图片在线路径
                string fileLink = dataRow["FILE_NAME"].ToString();    //十宫格名称
                // Equal version strings mean the local file is current, so nothing is downloaded.
                if (versionLocal == versionNew)
                {
                    return;
                }
                string renturnUrl = "D:\\ZyPos\\img\\Print\\";
                if (!System.IO.Directory.Exists(renturnUrl))
                {
                    System.IO.Directory.CreateDirectory(renturnUrl);
                }

                
                // The file is saved in the folder under FILE_NAME; only a "200" result records the
                // new version, so after a failed download the next click tries again.
                string state = imgSave(fileUrl, renturnUrl, fileLink);
                if ("200".Equals(state))
                {
                    //更新本地库
                    updateZyStoreLink(UserModel.UserLoginModel.PRODUCT_STORE_ID, versionNew, fileLink);
                    return;
                }
            }
            catch (Exception ex)
            {
                logger.Error("Log updateImage_Click:" + ex.Message + "获取导致当前异常的示例：" + ex.InnerException);
            }
        }
        /// <summary>
        /// 从网上下载图片到本地
        /// </summary>
        /// <param name="imgUrl">图片在线路径</param>
        /// <param name="outUrl">图片本地路径</param>
        /// <param name="imgName">图片名称</param>
        /// <returns></returns>
        private string imgSave(string imgUrl, string outUrl, string imgName)
        {
            WebClient wc = new WebClient();
            try
            {
                // Appending "." before GetFullPath normalises the folder, and the separator is
                // added back so a sibling folder whose name merely begins with the same text
                // cannot pass the prefix test.
                string baseDir = System.IO.Path.GetFullPath(outUrl + ".");
                if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                {
                    baseDir += System.IO.Path.DirectorySeparatorChar;
                }
                string targetPath = System.IO.Path.GetFullPath(outUrl + ".\\" + imgName);
                // Rejects names that resolve outside the folder or to the folder itself; e.g.
                // ..\a.png resolves into the parent of the print folder and returns "500".
                if (!targetPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || targetPath.Length == baseDir.Length)
                {
                    wc.Dispose();
                    logger.Error("POS图片下载失败：文件名无效 " + imgName);
                    return "500";
                }
                // Overwrites any file of that name; the display code releases file locks, which
                // lets this succeed for the shown image too.
                wc.DownloadFile(imgUrl, targetPath);
                wc.Dispose();
                return "200";
            }
            catch (Exception ex)
            {
                wc.Dispose();
                logger.Error("POS图片下载失败：" + ex.Message);
                return "500";

            }
        }

        /// <summary>
        /// 修改 ZY_STORE_FILE_LINK 表中的 VERSION_LOCAL 字段
        /// </summary>
        /// <param name="productStoreId">产品店编码</param>
        /// <param name="versionNew">新版本号</param>
        /// <param name="fileName">文件名称</param>
        /// <returns></returns>
        public string updateZyStoreLink(string productStoreId, string versionNew, string fileName)
        {
            try
            {
                System.Text.StringBuilder sqlBuider = new System.Text.StringBuilder();
                // Version and store id are escaped with sqlValue; FILE_TYPE '4' matches the row
                // read in updateImage_Click.
                sqlBuider.Append("update dbo.ZY_STORE_FILE_LINK set VERSION_LOCAL = '" + sqlValue(versionNew)
                    + "' where PRODUCT_STORE_ID= '" + sqlValue(productStoreId) + "' AND FILE_TYPE='4'");
                DataBase dataBase = new DataBase();
                dataBase.update(sqlBuider.ToString());

                //更新图片
                string url = "D:\\ZyPos\\img\\Print\\" + fileName;
                // Shows the downloaded file and points imagePath at it; i is not changed, so the
                // next arrow click steps from the previously shown index.
                if (System.IO.File.Exists(url))
                {
                    Image old = pictureBoxShow.Image;
                    using (Image img = Image.FromFile(url)) pictureBoxShow.Image = new Bitmap(img);
                    if (old != null) old.Dispose();
                    imagePath = url;
                }
                // The path list is reread so the arrows include the new file; enabling printBtn
                // undoes the disable Load applies to an empty folder.
                path = System.IO.Directory.GetFiles("D:\\ZyPos\\img\\Print");
                printBtn.Enabled = true;
                return "200";
            }
            catch (Exception ex)
            {
                logger.Error("修改POS图片版本号：" + ex.Message);
                // Database or file errors return "500"; updateImage_Click does not read the
                // result.
                return "500";
            }
        }

        private void btnGetPrinter_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Replaces the USB printer list with the device paths USB.GetDevicePath returns and
        /// selects the first; a null result leaves the list empty and Text blank, which makes
        /// printBtn_Click refuse to print.
        /// </summary>
        public void GetUSBDevPath()
        {
            cbUsbPrinters.Items.Clear();
            cbUsbPrinters.Text = "";
            string[] _dp1 = USB.GetDevicePath(new Guid("{28d78fad-5a12-11d1-ae5b-0000f803a8c2}"), null);
            if (_dp1 == null) return;
            for (int i = 0; i < _dp1.Length; i++)
            {
                cbUsbPrinters.Items.Add(_dp1[i]);
            }
            if (cbUsbPrinters.Items.Count > 0)
            {
                cbUsbPrinters.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed before the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The credential, IP, port, command type, brand, model, interface and USB path controls
        /// are created hidden, so their default texts here are the values the print code reads; the
        /// visible width choices are 50 and 78.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintImage));
            this.lblTitle = new System.Windows.Forms.Label();
            this.updateImage = new PosCommons.UI.SoundButton();
            this.label1 = new System.Windows.Forms.Label();
            this.printBtn = new PosCommons.UI.SoundButton();
            this.pictureBoxRight = new System.Windows.Forms.PictureBox();
            this.pictureBoxLeft = new System.Windows.Forms.PictureBox();
            this.pictureBoxShow = new System.Windows.Forms.PictureBox();
            this.btnReturn = new DevExpress.XtraEditors.SimpleButton();
            this.txtLicence = new System.Windows.Forms.TextBox();
            this.txtAppSecret = new System.Windows.Forms.TextBox();
            this.txtAppId = new System.Windows.Forms.TextBox();
            this.numericUpDownPrintTimes = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_print_type = new System.Windows.Forms.ComboBox();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.textBoxIpAddress = new System.Windows.Forms.TextBox();
            this.cbCommandType = new System.Windows.Forms.ComboBox();
            this.cbBrand = new System.Windows.Forms.ComboBox();
            this.cbModel = new System.Windows.Forms.ComboBox();
            this.cbUsbPrinters = new System.Windows.Forms.ComboBox();
            this.btnGetPrinter = new System.Windows.Forms.Button();
            this.textBox_bitmapSize = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrintTimes)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(93)))), ((int)(((byte)(234)))));
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(600, 45);
            this.lblTitle.TabIndex = 197;
            this.lblTitle.Text = " 图片打印";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // updateImage
            // 
            this.updateImage.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(131)))), ((int)(((byte)(244)))));
            this.updateImage.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.updateImage.Appearance.ForeColor = System.Drawing.Color.White;
            this.updateImage.Appearance.Options.UseBackColor = true;
            this.updateImage.Appearance.Options.UseFont = true;
            this.updateImage.Appearance.Options.UseForeColor = true;
            this.updateImage.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.updateImage.Location = new System.Drawing.Point(657, 517);
            this.updateImage.Margin = new System.Windows.Forms.Padding(0);
            this.updateImage.Name = "updateImage";
            this.updateImage.Size = new System.Drawing.Size(134, 41);
            this.updateImage.TabIndex = 201;
            this.updateImage.TabStop = false;
            this.updateImage.Text = "更新图片";
            this.updateImage.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.updateImage.Click += new System.EventHandler(this.updateImage_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(379, 475);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 28);
            this.label1.TabIndex = 203;
            this.label1.Text = "打印张数：";
            // 
            // printBtn
            // 
            this.printBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.printBtn.Appearance.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.printBtn.Appearance.ForeColor = System.Drawing.Color.White;
            this.printBtn.Appearance.Options.UseBackColor = true;
            this.printBtn.Appearance.Options.UseFont = true;
            this.printBtn.Appearance.Options.UseForeColor = true;
            this.printBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.printBtn.Location = new System.Drawing.Point(657, 468);
            this.printBtn.Margin = new System.Windows.Forms.Padding(0);
            this.printBtn.Name = "printBtn";
            this.printBtn.Size = new System.Drawing.Size(134, 41);
            this.printBtn.TabIndex = 205;
            this.printBtn.TabStop = false;
            this.printBtn.Text = "打印图片";
            this.printBtn.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.printBtn.Click += new System.EventHandler(this.printBtn_Click);
            // 
            // pictureBoxRight
            // 
            this.pictureBoxRight.Image = global::Log.Properties.Resources.rightStr;
            this.pictureBoxRight.Location = new System.Drawing.Point(714, 228);
            this.pictureBoxRight.Name = "pictureBoxRight";
            this.pictureBoxRight.Size = new System.Drawing.Size(86, 104);
            this.pictureBoxRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxRight.TabIndex = 200;
            this.pictureBoxRight.TabStop = false;
            this.pictureBoxRight.Click += new System.EventHandler(this.pictureBoxRight_Click);
            // 
            // pictureBoxLeft
            // 
            this.pictureBoxLeft.Image = global::Log.Properties.Resources.leftStr;
            this.pictureBoxLeft.Location = new System.Drawing.Point(4, 228);
            this.pictureBoxLeft.Name = "pictureBoxLeft";
            this.pictureBoxLeft.Size = new System.Drawing.Size(86, 104);
            this.pictureBoxLeft.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLeft.TabIndex = 199;
            this.pictureBoxLeft.TabStop = false;
            this.pictureBoxLeft.Click += new System.EventHandler(this.pictureBoxLeft_Click);
            // 
            // pictureBoxShow
            // 
            this.pictureBoxShow.Location = new System.Drawing.Point(103, 64);
            this.pictureBoxShow.Name = "pictureBoxShow";
            this.pictureBoxShow.Size = new System.Drawing.Size(599, 389);
            this.pictureBoxShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxShow.TabIndex = 198;
            this.pictureBoxShow.TabStop = false;
            // 
            // btnReturn
            // 
            this.btnReturn.AllowFocus = false;
            this.btnReturn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(93)))), ((int)(((byte)(234)))));
            this.btnReturn.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(93)))), ((int)(((byte)(234)))));
            this.btnReturn.Appearance.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.btnReturn.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnReturn.Appearance.Options.UseBackColor = true;
            this.btnReturn.Appearance.Options.UseBorderColor = true;
            this.btnReturn.Appearance.Options.UseFont = true;
            this.btnReturn.Appearance.Options.UseForeColor = true;
            this.btnReturn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnReturn.Image = global::Log.Properties.Resources.返回图标;
            this.btnReturn.Location = new System.Drawing.Point(600, 0);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(200, 45);
            this.btnReturn.TabIndex = 196;
            this.btnReturn.TabStop = false;
            this.btnReturn.Text = "返回控制台";
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // txtLicence
            // 
            this.txtLicence.Location = new System.Drawing.Point(149, 23);
            this.txtLicence.Margin = new System.Windows.Forms.Padding(2);
            this.txtLicence.Multiline = true;
            this.txtLicence.Name = "txtLicence";
            this.txtLicence.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLicence.Size = new System.Drawing.Size(10, 16);
            this.txtLicence.TabIndex = 207;
            this.txtLicence.Text = resources.GetString("txtLicence.Text");
            this.txtLicence.Visible = false;
            // 
            // txtAppSecret
            // 
            this.txtAppSecret.Location = new System.Drawing.Point(117, 22);
            this.txtAppSecret.Margin = new System.Windows.Forms.Padding(2);
            this.txtAppSecret.Multiline = true;
            this.txtAppSecret.Name = "txtAppSecret";
            this.txtAppSecret.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtAppSecret.Size = new System.Drawing.Size(10, 19);
            this.txtAppSecret.TabIndex = 206;
            this.txtAppSecret.Text = resources.GetString("txtAppSecret.Text");
            this.txtAppSecret.Visible = false;
            // 
            // txtAppId
            // 
            this.txtAppId.Location = new System.Drawing.Point(174, 21);
            this.txtAppId.Margin = new System.Windows.Forms.Padding(2);
            this.txtAppId.Name = "txtAppId";
            this.txtAppId.Size = new System.Drawing.Size(10, 21);
            this.txtAppId.TabIndex = 208;
            this.txtAppId.Text = "test";
            this.txtAppId.Visible = false;
            // 
            // numericUpDownPrintTimes
            // 
            this.numericUpDownPrintTimes.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDownPrintTimes.Location = new System.Drawing.Point(502, 470);
            this.numericUpDownPrintTimes.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownPrintTimes.Name = "numericUpDownPrintTimes";
            this.numericUpDownPrintTimes.Size = new System.Drawing.Size(131, 39);
            this.numericUpDownPrintTimes.TabIndex = 209;
            this.numericUpDownPrintTimes.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(6, 475);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 28);
            this.label2.TabIndex = 211;
            this.label2.Text = "打印宽度：";
            // 
            // comboBox_print_type
            // 
            this.comboBox_print_type.FormattingEnabled = true;
            this.comboBox_print_type.Items.AddRange(new object[] {
            "USB",
            "网口"});
            this.comboBox_print_type.Location = new System.Drawing.Point(311, 18);
            this.comboBox_print_type.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_print_type.Name = "comboBox_print_type";
            this.comboBox_print_type.Size = new System.Drawing.Size(23, 20);
            this.comboBox_print_type.TabIndex = 217;
            this.comboBox_print_type.Text = "USB";
            this.comboBox_print_type.Visible = false;
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(282, 19);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(15, 21);
            this.textBoxPort.TabIndex = 216;
            this.textBoxPort.Text = "9100";
            this.textBoxPort.Visible = false;
            // 
            // textBoxIpAddress
            // 
            this.textBoxIpAddress.Location = new System.Drawing.Point(199, 23);
            this.textBoxIpAddress.Name = "textBoxIpAddress";
            this.textBoxIpAddress.Size = new System.Drawing.Size(10, 21);
            this.textBoxIpAddress.TabIndex = 215;
            this.textBoxIpAddress.Text = "192.168.1.114";
            this.textBoxIpAddress.Visible = false;
            // 
            // cbCommandType
            // 
            this.cbCommandType.FormattingEnabled = true;
            this.cbCommandType.Items.AddRange(new object[] {
            "ESC",
            "TSC"});
            this.cbCommandType.Location = new System.Drawing.Point(267, 23);
            this.cbCommandType.Margin = new System.Windows.Forms.Padding(2);
            this.cbCommandType.Name = "cbCommandType";
            this.cbCommandType.Size = new System.Drawing.Size(10, 20);
            this.cbCommandType.TabIndex = 214;
            this.cbCommandType.Text = "ESC";
            this.cbCommandType.Visible = false;
            // 
            // cbBrand
            // 
            this.cbBrand.DisplayMember = "斑马";
            this.cbBrand.FormattingEnabled = true;
            this.cbBrand.Items.AddRange(new object[] {
            "斑马",
            "思普瑞特",
            "芯烨",
            "芝柯"});
            this.cbBrand.Location = new System.Drawing.Point(214, 24);
            this.cbBrand.Margin = new System.Windows.Forms.Padding(2);
            this.cbBrand.Name = "cbBrand";
            this.cbBrand.Size = new System.Drawing.Size(10, 20);
            this.cbBrand.TabIndex = 212;
            this.cbBrand.Text = "思普瑞特";
            this.cbBrand.Visible = false;
            // 
            // cbModel
            // 
            this.cbModel.FormattingEnabled = true;
            this.cbModel.Items.AddRange(new object[] {
            "ZD888C",
            "SP-POS890E",
            "XP-58IINP",
            "CS3",
            "CC3"});
            this.cbModel.Location = new System.Drawing.Point(228, 22);
            this.cbModel.Margin = new System.Windows.Forms.Padding(2);
            this.cbModel.Name = "cbModel";
            this.cbModel.Size = new System.Drawing.Size(33, 20);
            this.cbModel.TabIndex = 213;
            this.cbModel.Text = "SP-POS890E";
            this.cbModel.Visible = false;
            // 
            // cbUsbPrinters
            // 
            this.cbUsbPrinters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUsbPrinters.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.cbUsbPrinters.FormattingEnabled = true;
            this.cbUsbPrinters.Location = new System.Drawing.Point(352, 4);
            this.cbUsbPrinters.Margin = new System.Windows.Forms.Padding(2);
            this.cbUsbPrinters.Name = "cbUsbPrinters";
            this.cbUsbPrinters.Size = new System.Drawing.Size(25, 39);
            this.cbUsbPrinters.TabIndex = 218;
            this.cbUsbPrinters.Text = "\\\\?\\usb#vid_0483&pid_5720#11101800002#{28d78fad-5a12-11d1-ae5b-0000f803a8c2}";
            this.cbUsbPrinters.Visible = false;
            // 
            // btnGetPrinter
            // 
            this.btnGetPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGetPrinter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(104)))), ((int)(((byte)(131)))), ((int)(((byte)(244)))));
            this.btnGetPrinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetPrinter.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.btnGetPrinter.ForeColor = System.Drawing.Color.White;
            this.btnGetPrinter.Location = new System.Drawing.Point(400, 1);
            this.btnGetPrinter.Margin = new System.Windows.Forms.Padding(2);
            this.btnGetPrinter.Name = "btnGetPrinter";
            this.btnGetPrinter.Size = new System.Drawing.Size(13, 41);
            this.btnGetPrinter.TabIndex = 219;
            this.btnGetPrinter.Text = "获取打印机";
            this.btnGetPrinter.UseVisualStyleBackColor = false;
            this.btnGetPrinter.Visible = false;
            this.btnGetPrinter.Click += new System.EventHandler(this.btnGetPrinter_Click);
            // 
            // textBox_bitmapSize
            // 
            this.textBox_bitmapSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.textBox_bitmapSize.Font = new System.Drawing.Font("微软雅黑", 14F);
            this.textBox_bitmapSize.FormattingEnabled = true;
            this.textBox_bitmapSize.Items.AddRange(new object[] {
            "50",
            "78"});
            this.textBox_bitmapSize.Location = new System.Drawing.Point(129, 474);
            this.textBox_bitmapSize.Name = "textBox_bitmapSize";
            this.textBox_bitmapSize.Size = new System.Drawing.Size(217, 33);
            this.textBox_bitmapSize.TabIndex = 405;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label4.Location = new System.Drawing.Point(55, 525);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(578, 28);
            this.label4.TabIndex = 406;
            this.label4.Text = "注：以上条件为必选！打印宽度50对应58纸，78对应80纸！";
            // 
            // PrintImage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox_bitmapSize);
            this.Controls.Add(this.btnGetPrinter);
            this.Controls.Add(this.cbUsbPrinters);
            this.Controls.Add(this.comboBox_print_type);
            this.Controls.Add(this.textBoxPort);
            this.Controls.Add(this.textBoxIpAddress);
            this.Controls.Add(this.cbCommandType);
            this.Controls.Add(this.cbBrand);
            this.Controls.Add(this.cbModel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numericUpDownPrintTimes);
            this.Controls.Add(this.txtAppId);
            this.Controls.Add(this.txtLicence);
            this.Controls.Add(this.txtAppSecret);
            this.Controls.Add(this.printBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.updateImage);
            this.Controls.Add(this.pictureBoxRight);
            this.Controls.Add(this.pictureBoxLeft);
            this.Controls.Add(this.pictureBoxShow);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PrintImage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PrintImage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.PrintImage_Load);
            this.Resize += new System.EventHandler(this.PrintImage_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrintTimes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton btnReturn;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox pictureBoxShow;
        private System.Windows.Forms.PictureBox pictureBoxLeft;
        private System.Windows.Forms.PictureBox pictureBoxRight;
        private PosCommons.UI.SoundButton updateImage;
        private System.Windows.Forms.Label label1;
        private PosCommons.UI.SoundButton printBtn;
        private System.Windows.Forms.TextBox txtLicence;
        private System.Windows.Forms.TextBox txtAppSecret;
        private System.Windows.Forms.TextBox txtAppId;
        private System.Windows.Forms.NumericUpDown numericUpDownPrintTimes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_print_type;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.TextBox textBoxIpAddress;
        private System.Windows.Forms.ComboBox cbCommandType;
        private System.Windows.Forms.ComboBox cbBrand;
        private System.Windows.Forms.ComboBox cbModel;
        private System.Windows.Forms.ComboBox cbUsbPrinters;
        private System.Windows.Forms.Button btnGetPrinter;
        /// <summary>
        /// Drop-down list whose selected text printImage parses as the ESC target width.
        /// </summary>
        private System.Windows.Forms.ComboBox textBox_bitmapSize;
        private System.Windows.Forms.Label label4;
    }
}
