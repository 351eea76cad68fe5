/*
 * Declares P/Invoke bindings into a native imaging and printing library, plus managed bitmap
 * helpers. The bindings cover setup and logging, hex/ASCII conversion, splitting an image into
 * black and red layers, binarization, and turning images or command data into printer output over
 * USB or a network address and port. MasfCode gives names to the library's integer status results
 * by position. LaodImageFile loads a file and passes the pixels through Convert32bppTo24bpp,
 * returning a 24-bit bitmap that the caller owns. GetByteFromBitmap32 separately copies a 32-bit
 * bitmap's pixels into a tightly packed byte array.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace Log
{
    /// <summary>
    /// SAFER SDK调用
    /// </summary>
    public static class ImageSdk
    {
        //DLL动态库
        private const string DllName = @"DLLS\kymasf_sdk.dll";
        //接口函数:SAFER SDK接口文档
        //对第三方开放的接口函数的返回值有：

        //0：成功
        //1：鉴权失败
        //2.读取config 出错
        //3.联网失败
        //4.打开文件失败

        #region SAFER SDK接口文档

        public enum MasfCode
        {
            /// <summary>
            /// Members take implicit values from 0 upward in declaration order, so MASF_SUCCESS is
            /// 0 and MASF_OUTOF_RANGE is 6. Comparing an int result with a cast member depends on
            /// this order, so a new member has to go at the end.
            /// </summary>
            MASF_SUCCESS, // 成功
            MASF_VERIFY_FAIL, // 鉴权失败
            MASF_CONFIG_READ_ERROR, // 读取config出错
            MASF_NETWORK_ERROR, // 联网失败
            MASF_FILE_OPEN_ERROR, // 打开文件失败
            MASF_FILE_CONTENT_ERROR, // 图片信息异常
            MASF_OUTOF_RANGE,//坐标越界
        }  

        //初始化
        private const string HLL_DLLName = @"DLLS\kymasf_sdk.dll";

        /// <summary>
        /// Each import names the library by bare file name, so the Windows loader finds it through
        /// its normal DLL search order, such as the executable's folder. No CharSet is given, so
        /// string arguments marshal as ANSI and bool arguments as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("kymasf_sdk.dll", EntryPoint = "masf_init")]
        public static extern int masf_init();

        //打开日志
        [DllImport("kymasf_sdk.dll", EntryPoint = "masf_log_config")]
        public static extern int masf_log_config(String logInfoPath, String logErrorPath, int logSizeMB,
            bool flagsStopLoggingIfFullDisk);

        //启用日志
        [DllImport("kymasf_sdk.dll", EntryPoint = "set_log_enable")]
        public static extern int set_log_enable(bool nEable);

        //转十六进制
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_to_hex")]
        public static extern int convert_to_hex(IntPtr inMemory, int inSize, IntPtr outMemory, ref int outSize);

        //转ascii码
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_to_ascii")]
        public static extern int convert_to_ascii(IntPtr inMemory, int inSize, IntPtr outMemory, ref int outSize);

        //////功能:发卡机口发送二维码数据
        
        //////route 门店

        //////outTradeNo 订单

        //////total 总金额 

        //////ticketNum 发卡数量

        //////cash 每张卡的面值

        //////codeUrl 生成二维码的数据
        
        [DllImport("kymasf_sdk.dll", EntryPoint = "hualala_dual_command_print_usb")]
           public static extern int hualala_dual_command_print_usb(String pUsb_, String pJsonData_);
         

        //释放
        [DllImport("kymasf_sdk.dll", EntryPoint = "masf_unInit")]
        public static extern int masf_unInit();

        //黑白红分离path
        [DllImport("kymasf_sdk.dll", EntryPoint = "dual_image_split_path")]
        public static extern int dual_image_split_path(string path, string output_black, string output_red);

        // 黑白红分离byte
        [DllImport("kymasf_sdk.dll", EntryPoint = "dual_image_split")]
        public static extern int dual_image_split(byte[] pImgIn, int width, int height, byte[] pImgOutBlack, byte[] pImgOutColor);

        //黑白2值化处理 path
        [DllImport("kymasf_sdk.dll", EntryPoint = "dual_image_binaryzation_path")]
        public static extern int dual_image_binaryzation_path(string in_path, string output_path);

        ///通过USB口完成平台数据的解析
        ///usbStr USB端口
        ///cmdData 解析后的数据
        ///size cmsData的长度
        ///brand 终端平台
        ///model 终端机器型号
        ///type 指令类型
        ///function: 将数据解析为对应的指令

        [DllImport("kymasf_sdk.dll", EntryPoint = "dual_command_convert_print_usb")]
        public static extern int dual_command_convert_print_usb(String usbStr, IntPtr cmdData, int size, string brand, string model, string type);
        ///通过网口完成平台数据的解析
        /// cmdData 解析后的数据
        /// size cmsData的长度
        /// brand 终端平台
        /// model 终端机器型号
        /// type 指令类型
        /// addr 打印机ip地址
        /// port 端口 
        [DllImport("kymasf_sdk.dll", EntryPoint = "dual_command_convert_print_net")]
        public static extern int dual_command_convert_print_net(IntPtr cmdData, int size, string brand, string model, string type, string addr, int port);

        ///将图片打印 标签指令
        ///path:图片路径
        ///nX:x轴
        ///nY:y轴
        /// usbStr usb端口
        /// brand 品牌
        /// model
        /// type
        /// 
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_image_tsc_print_usb")]
        public static extern int convert_image_tsc_print_usb(String inPathPicture, int nX, int nY, String usbStr, string brand, string model, string type);
        /// <summary>
        /// 将图片打印 标签指令  tsc模式
        /// </summary>
        /// <param name="inPathPicture">图片路径</param>
        /// <param name="nX">x轴</param>
        /// <param name="nY">y轴</param> /// <param name="brand">品牌</param>
        /// <param name="model">型号</param> /// <param name="type">命令类型</param>
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_image_tsc_print_net")]
        public static extern int convert_image_tsc_print_net(string inPathPicture, int nX, int nY, string brand, string model, string type, string addr, int port);

        #region 以下接口废除


        //////在线更新配置;
        [DllImport("kymasf_sdk.dll", EntryPoint = "config_online_update")]
        public static extern int config_online_update(String username);
        //////读取配置文件
        [DllImport("kymasf_sdk.dll", EntryPoint = "config_read")]
        public static extern int config_read(String configPath);

        //鉴权
        [DllImport("kymasf_sdk.dll", EntryPoint = "masf_sdk_verify")]
        public static extern int masf_sdk_verify(String appId, String appSecret, String licence);

        //销毁SAFER客户端
        [DllImport("kymasf_sdk.dll", EntryPoint = "masf_sdk_destroy")]
        public static extern void masf_sdk_destroy();


        //tspl 转换
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_image_tspl")]
        public static extern int convert_image_tspl(string inPathPicture, IntPtr pBlackAddress, int blackInSize, ref int blackOutSize, IntPtr pRedAddress, int redInSize, ref int redOutSize, int nX, int nY);

        //针打接口调用
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_image_esc_print_usb")]
        public static extern int convert_image_esc_print_usb(byte[] img, string pUsb, int imgWidth, int imgHeight, int printWidth, int printHeight);

        /// <summary>
        /// Takes the same image and print-size arguments as the USB form, with the destination
        /// given as an address and a port. A byte[] argument is passed as a pointer to its first
        /// element for the duration of the call.
        /// </summary>
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_image_esc_print_net")]
        public static extern int convert_image_esc_print_net(byte[] img, string addr, int port, int imgWidth, int imgHeight, int printWidth, int printHeight);

        //打印图片  USB端口  
        //nImgInSize四字节头+位图数据
        [DllImport("kymasf_sdk.dll", EntryPoint = "dudian_convert_image_esc_print_usb")]
        public static extern void dudian_convert_image_esc_print_usb(byte[] img, string pUsb, int imgWidth, int imgHeight, int printWidth, int printHeight);

        /// <summary>
        /// Declared void, so this form gives the caller no status code, unlike the int-returning
        /// network binding above it.
        /// </summary>
        [DllImport("kymasf_sdk.dll", EntryPoint = "dudian_convert_image_esc_print_net")]
        public static extern void dudian_convert_image_esc_print_net(byte[] img, string addr, int port, int imgWidth, int imgHeight, int printWidth, int printHeight);

        //打印图片  ESC
        //nImgInSize四字节头+位图数据
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_image_esc")]
        public static extern int convert_image_esc(byte[] img, IntPtr pAddress, int inSize, ref int outSize, int imgWidth, int imgHeight, int printWidth, int printHeight);

        //黑色变白色输出
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_color_black_path")]
        public static extern int convert_color_black_path(string image_path, string out_path);

        //16进制USBStr转asicc
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_hex_asicc")]
        public static extern int convert_hex_asicc(String inStr, System.Text.StringBuilder outStr);

        //asicc转16进制USBStr

        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_asicc_hex")]
        public static extern IntPtr convert_asicc_hex(String inStr, System.Text.StringBuilder outStr);


        //function:将16进制串直接打印
        //string pUsb POS机USB通讯端口

        //cmdData:16进制编码后的字符串

        //pbrand：品牌 01 00 为公版

        //pmodel:型号 01 00 为公版

        //ptype:type esc 纯指令模式

        [DllImport("kymasf_sdk.dll", EntryPoint = "dual_command_convert_print_hex")]
        public static extern void dual_command_convert_print_hex(string pUsb, string cmdData, string pbrand, string pmodel, string ptype);

        //16进制的asicc码转化为16进制串
        [DllImport("kymasf_sdk.dll", EntryPoint = "convert_hex_asicc")]
        public static extern void convert_hex_asicc(IntPtr inMe, IntPtr outMe);
        #endregion
        #endregion

        //通过图片路径加载bitmap
        public static Bitmap LaodImageFile(string path)
        {
            // A missing path returns null instead of throwing, so callers must test the result
            // before using it.
            if (!File.Exists(path))
            {
                return null;
            }

            // Image.FromFile keeps the file open until the image is disposed. new Bitmap(Image)
            // draws a separate 32bppArgb copy, so the check in Convert32bppTo24bpp passes whatever
            // format the file has, for example an 8-bit indexed PNG.
            Image imgPhoto = Image.FromFile(path);
            Bitmap bmp = new Bitmap(imgPhoto);
            // The converted bitmap already holds its own copy of the pixels, so both intermediates
            // can be disposed next and the file is released. The caller owns and must dispose the
            // returned bitmap.
            Bitmap  _bmp =  ImageSdk.Convert32bppTo24bpp(bmp);
            imgPhoto.Dispose();
            bmp.Dispose();
            return _bmp;
        }

        /// <summary>
        /// 32位色转24位色
        /// </summary>
        /// <param name="bmpSource"></param>
        /// <returns></returns>
        public static Bitmap Convert32bppTo24bpp(Bitmap bmpSource)
        {
            // Stays null for a null input or any format other than the three 32-bit ones, and that
            // null is returned. The source bitmap is only read, never changed or disposed.
            Bitmap bmpDest = null;
            if (bmpSource != null &&
                (bmpSource.PixelFormat == PixelFormat.Format32bppArgb ||
                 bmpSource.PixelFormat == PixelFormat.Format32bppPArgb ||
                 bmpSource.PixelFormat == PixelFormat.Format32bppRgb))

            {
                // Format24bppRgb has no alpha channel, so alpha is dropped when the source is
                // drawn onto this bitmap.
                bmpDest = new Bitmap(bmpSource.Width, bmpSource.Height, PixelFormat.Format24bppRgb);
                // DrawImage(image, x, y) scales by the ratio of the two DPI values. Copying the
                // source resolution keeps the copy pixel for pixel; for example, a 300-DPI source
                // drawn onto a 96-DPI target would otherwise come out larger.
                bmpDest.SetResolution(
                    bmpSource.HorizontalResolution,
                    bmpSource.VerticalResolution);
                using (Graphics graphics = Graphics.FromImage(bmpDest))
                {
                    // Speed settings and nearest-neighbour interpolation stop any smoothing from
                    // blending neighbouring pixels. This matters for printer images, where exact
                    // pixel values count.
                    graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                    graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
                    graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    graphics.DrawImage(bmpSource, 0, 0);
                }
            }
            return bmpDest;
        }

        ///bitmap     转byte[]
        public static byte[] GetByteFromBitmap32(Bitmap img)
        {
            // Expects a bitmap with 4 bytes per pixel; the row copy below moves exactly nW*4 bytes
            // per row.
            int nW = img.Width;
            int nH = img.Height;

            // Locks in the bitmap's own pixel format so no conversion happens; the bytes come out
            // in memory order, which is B, G, R, A for 32bppArgb.
            BitmapData bdata = img.LockBits(new System.Drawing.Rectangle(0, 0, nW, nH), ImageLockMode.ReadOnly, img.PixelFormat);
            int stride = bdata.Stride;
            // n is the padding at the end of each row. For a 32-bit format a row of nW*4 bytes is
            // already a multiple of 4, so n is 0; for example, width 10 gives stride 40 and n 0.
            int n = stride - nW*4;
            // The destination is tightly packed and row-major, top row first, with nH*nW*4 bytes.
            byte[] destination = new byte[nH*nW*4];

            // Holds the whole locked region, padding included, so one bulk copy fills it.
            byte[] source = new byte[stride*nH];


            // Scan0 is valid only while the bits are locked, so the copy has to finish before
            // UnlockBits.
            Marshal.Copy(bdata.Scan0, source, 0, source.Length);
            img.UnlockBits(bdata);
            int index = 0;
            int sIndex = 0;
            // Each row copies its nW*4 pixel bytes, then sIndex skips n padding bytes so that the
            // next row starts at its stride boundary.
            for (int i = 0; i < nH; ++i)
            {
                for (int j = 0; j < nW*4; ++j)
                    destination[index++] = source[sIndex++];
                sIndex += n;
            }

            return (destination);
        }


    }
}
