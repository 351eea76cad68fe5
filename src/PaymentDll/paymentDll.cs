/*
 * Runs payments, refunds and coupon payments through a native payment library by building one
 * fixed-width text request per call and parsing a fixed-width reply by byte offsets. Each
 * operation reads a store code for the logged-in store from the DLL_CONSTANT table. Fields are
 * padded to fixed widths with '#' through getJointStr, amounts become 12-digit zero-padded cents,
 * and every '#' is then turned into a space before PayTrans is called. The reply is sliced with
 * SubString into the instance fields myPayRep or couponPayRep, which each call overwrites. Only
 * payment catches exceptions, showing a message box and returning an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PosCommons.Model;
using PosCommons.Database;

namespace PaymentDll
{
   /// <summary>
   /// Holds the last parsed replies in public fields, so results must be read after a call and
   /// before the next call on the same instance.
   /// </summary>
   public class paymentDll
    {
       
       #region "Members"

       /// <summary>
       /// Overload used by refund and couponPay. The request marshals as an ANSI string, and the
       /// StringBuilder is passed as an output buffer whose capacity, 3096 in those callers, is the
       /// space the native side can write into.
       /// </summary>
       [DllImport("APay.dll", EntryPoint = "PayTrans", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int PayTrans(string charIn, StringBuilder charOut);

       /// <summary>
       /// Overload used by payment. The request goes as a char array converted under CharSet.Ansi,
       /// and the reply is written into a caller-supplied byte buffer that payment decodes itself.
       /// SetLastError lets Marshal.GetLastWin32Error read the native error code afterwards.
       /// </summary>
       [DllImport("APay.dll", EntryPoint = "PayTrans", CharSet = CharSet.Ansi, SetLastError = true)]
       public static extern int PayTrans(char[] charIn, byte[] response);

          
        /// <summary>
        /// Win32 INI-file access with no CharSet given, so the strings marshal as ANSI.
        /// </summary>
        [DllImport("kernel32", EntryPoint="WritePrivateProfileString")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
     
        [DllImport("kernel32", EntryPoint="GetPrivateProfileString")]
        private static extern long GetPrivateProfileString(string section , string key,string def, StringBuilder retVal, int size, string filePath);   
   
        /// <summary>
        /// Appends '#' until the length reaches size, using strLen as the current length rather
        /// than measuring str. For example, ("12", 2, 5) gives "12###" and (0, "", 3) gives "###".
        /// A value of size or longer is returned unchanged and not cut, so it pushes every later
        /// field of the request out of place.
        /// </summary>
        private string getJointStr(long strLen, string str, int size)
        {
            StringBuilder strbuider = new StringBuilder(str);
            for (int i = 0; i < size - strLen; i++)
            {
                // '#' is a temporary pad. The whole request later has Replace("#", " ") applied,
                // so a '#' inside a real value also becomes a space.
                strbuider.Append("#");
            }
            return strbuider.ToString();
        }

        /// <summary>
        /// Reads a key from APAY.ini in the application folder and pads it to size, using the
        /// character count returned by GetPrivateProfileString as the current length.
        /// </summary>
        private string iniReadJointValue(string section, string key, int size)
        {
            string FStrFileName = System.Windows.Forms.Application.StartupPath + @"\APAY.ini";
            StringBuilder result = new StringBuilder();
            long lenght = GetPrivateProfileString(section, key, "", result, 500, FStrFileName);

            return this.getJointStr(lenght, result.ToString(), size);
        }

        /// <summary>
        /// Same lookup without padding; a missing key yields the empty default.
        /// </summary>
        private string iniReadValue(string section, string key)
        {
            string FStrFileName = System.Windows.Forms.Application.StartupPath + @"\APAY.ini";
            StringBuilder result = new StringBuilder();
            long lenght = GetPrivateProfileString(section, key, "",result, 500, FStrFileName);

            return result.ToString() ;
        }
        private static string path = System.Windows.Forms.Application.StartupPath;
        #endregion

        #region "public method"

        public MyPayRep myPayRep = new MyPayRep();
        public CouponPayRep couponPayRep = new CouponPayRep();
        /// <summary>
        /// Read once when the instance is constructed, so a store change after that is not seen by
        /// this instance. It fills both the store lookup and the posId field.
        /// </summary>
        private string productStoreId = PosCommons.Model.UserModel.UserLoginModel.PRODUCT_STORE_ID;

        /// <summary>
        /// Builds a payment request, sends it through the byte[] overload and returns reqId,
        /// orderStatus and reqDescribe joined together, which is the first 136 bytes of the reply.
        /// transactionId "11" adds the scanned code, and "12" blanks originalAmount and isUpload.
        /// Any exception, including a null argument or a failure to load the DLL, shows a message
        /// box and returns an empty string, with myPayRep possibly only partly updated.
        /// </summary>
        public string payment(string amountStr, string paymentIdStr, string orderId, string noDiscountAmountStr, string noPromoTxt, string paySweepingCode,bool isKB,bool isJD,string transactionId)
        {
            try
            {
                StringBuilder result = new StringBuilder(3096);

                MyPayReq MyPayReq = new MyPayReq();
                #region 设置请求参数

                #region 商城唯一标识符
                MyPayReq.transactionId = transactionId;
                #endregion
                #region 门店号
                string psi = "";
                PosCommons.Database.DataBase dataBase = new DataBase();
                // Single quotes in the store id are doubled, so the value stays inside its SQL
                // string literal.
                string sqlText = "SELECT CONSTANT_VALUE FROM DLL_CONSTANT WHERE CONSTANT_NAME = 'MIYA_STORE' AND STORE_ID = '" + (productStoreId ?? "").Replace("'", "''") + "'";
                List<Dictionary<string, object>> Data = dataBase.getDictionaryList(sqlText);
                // If several rows match, the last one read wins. If none match, psi stays empty
                // and the field becomes 15 spaces.
                foreach (Dictionary<string, object> temp in Data)
                {

                    psi = temp["CONSTANT_VALUE"].ToString();


                }
               MyPayReq.productStoreId = getJointStr(psi.Length, psi, 15);
                #endregion
           
                #region 操作员号
                // A null PARTY_ID throws on .Length, which the catch below turns into a message
                // box and an empty result.
                string operatorID = PosCommons.Model.UserModel.UserLoginModel.PARTY_ID;
                MyPayReq.operatorId = getJointStr(operatorID.Length, operatorID, 15);
                #endregion

                #region 机号
                // The posId slot is filled from productStoreId, padded to 15.
                MyPayReq.posId = this.getJointStr(productStoreId.Length, productStoreId, 15);

                #endregion

                #region 支付凭证号
                MyPayReq.onlyPaymentId = this.getJointStr(paymentIdStr.Length, paymentIdStr, 64);
                #endregion

                #region 卡券号
                // Only transactionId "11" carries the scanned code; every other id sends 30
                // spaces.
                if (transactionId == "11")
                {
                    MyPayReq.paySweepingCode = this.getJointStr(paySweepingCode.Length, paySweepingCode, 30);
                }
                else
                {
                    MyPayReq.paySweepingCode = this.getJointStr(0, "", 30);
                }
                #endregion

                #region 金额
                // A null or empty amount sends 12 spaces, not zeros.
                if (String.IsNullOrEmpty(amountStr))
                {
                    MyPayReq.amount = this.getJointStr(0, "", 12);
                }
                else
                {
                    int temp=0;
                    // Turns a decimal amount into whole cents, parsed with the current culture.
                    // Convert.ToInt32 rounds to the nearest integer, so 0.29 * 100, which is
                    // 28.999999999999996 as a double, becomes 29 rather than 28.
                    temp = Convert.ToInt32(Convert.ToDouble(amountStr) * 100);
                    StringBuilder tempBuilder = new StringBuilder(12);
                    tempBuilder.Append(temp);
                    // Left-pads with '0' to 12 characters; for example, 1234 becomes
                    // "000000001234". An int has at most 11 characters, so the builder always ends
                    // at exactly 12 and getJointStr adds nothing.
                    while (tempBuilder.Length < 12)
                    {
                        tempBuilder.Insert(0, 0);
                    }
                    MyPayReq.amount = this.getJointStr(tempBuilder.Length, tempBuilder.ToString(), 12);
                }
                #endregion

                #region 原价金额(无抹零)
                if (String.IsNullOrEmpty(noDiscountAmountStr))
                {
                    MyPayReq.noDiscountAmount = this.getJointStr(0, "", 12);
                }
                else
                {
                    int temp = 0;
                    // Same cents conversion and zero padding as the amount above, applied to the
                    // undiscounted total.
                    temp = Convert.ToInt32(Convert.ToDouble(noDiscountAmountStr) * 100);
                    StringBuilder tempBuilder = new StringBuilder(12);
                    tempBuilder.Append(temp);
                    while (tempBuilder.Length < 12)
                    {
                        tempBuilder.Insert(0, 0);
                    }
                    MyPayReq.noDiscountAmount = this.getJointStr(tempBuilder.Length, tempBuilder.ToString(), 12);
                }
                #endregion

                #region 订单号
                MyPayReq.onlyOrderId = this.getJointStr(orderId.Length, orderId, 64);
                #endregion

                #region 第三方订单号和原价金额
                // Both branches send 64 spaces, so payment sends a blank refundOrderId whatever
                // the transactionId is.
                if (transactionId == "15" || transactionId == "14")
                {
                    MyPayReq.refundOrderId = getJointStr(0, "", 64);
                }
                else
                {
                    MyPayReq.refundOrderId = getJointStr(0, "", 64);
                }
                // In payment the originalAmount slot carries a one-letter code padded to 12. isKB
                // gives "Q" and takes precedence over isJD, which gives "B"; otherwise the code is
                // "A". transactionId "12" then blanks the slot, so isJD and isKB both true give
                // "Q", and with "12" they give 12 spaces.
                if (isJD)
                {
                    MyPayReq.originalAmount = getJointStr(1, "B", 12);
                }
                else
                {
                    MyPayReq.originalAmount = getJointStr(1, "A", 12);
                }
                if (isKB)
                {
                    MyPayReq.originalAmount = getJointStr(1, "Q", 12);
                }
               else if (!isJD)
                {
                    MyPayReq.originalAmount = getJointStr(1, "A", 12);
                }
                if (transactionId == "12")
                {
                    MyPayReq.originalAmount = getJointStr(0, "", 12);
                }
                #endregion

                #region 其他
                MyPayReq.standby1 = getJointStr(0, "", 12);
                MyPayReq.standby2 = getJointStr(0, "", 12);
                MyPayReq.standby3 = getJointStr(0, "", 256);
                MyPayReq.standby4 = getJointStr(0, "", 256);
                MyPayReq.standby5 = getJointStr(0, "", 256);
                // noPromoTxt fills the 16-character standby6 slot; a null value throws and is
                // caught below.
                MyPayReq.standby6 = getJointStr(noPromoTxt.Length, noPromoTxt, 16);
                // transactionId "12" sends a blank upload flag; every other id sends "1".
                if (transactionId == "12")
                {
                    MyPayReq.isUpload = this.getJointStr(0, "", 1);
                }
                else
                {
                    MyPayReq.isUpload = this.getJointStr(1, "1", 1);
                }
            
                MyPayReq.productInfo = this.getJointStr(0, "", 2048);
                #endregion

                #endregion






                // The concatenation order, not the declaration order of the fields, defines the
                // request layout: onlyPaymentId comes before onlyOrderId, and noDiscountAmount
                // takes the 12-character slot after standby1. With no over-long values, the part
                // after transactionId is 3148 characters.
                string request = MyPayReq.transactionId + MyPayReq.productStoreId + MyPayReq.operatorId
                    + MyPayReq.posId + MyPayReq.onlyPaymentId + MyPayReq.paySweepingCode + MyPayReq.amount+ MyPayReq.onlyOrderId+
                    MyPayReq.refundOrderId + MyPayReq.originalAmount +
                       MyPayReq.standby1 + MyPayReq.noDiscountAmount + MyPayReq.standby3 + MyPayReq.standby4
                       + MyPayReq.standby5 + MyPayReq.standby6 + MyPayReq.isUpload + MyPayReq.productInfo;
                // Turns every pad character into a space in one pass, after all fields are joined.
                request = request.Replace("#", " ");

     
                // The reply buffer is zero-filled 4096 bytes. All of it is decoded, so any unused
                // tail becomes '\0' characters that end up in standby5.
                byte[] btResult = new byte[4096];
                int iRet = PayTrans(request.ToArray(), btResult);
                result = new StringBuilder(Encoding.Default.GetString(btResult, 0, btResult.Length));
                #region 解析请求结果

                // Fields are contiguous, each starting where the previous one ends: 0+6=6,
                // 6+30=36, 36+100=136, and so on up to 1209+20=1229. Offsets count bytes, because
                // SubString works on encoded bytes.
                myPayRep.reqId = SubString(result.ToString(), 0, 6);
                myPayRep.orderStatus = SubString(result.ToString(), 6, 30);
                myPayRep.reqDescribe = SubString(result.ToString(), 36, 100);
                myPayRep.tradeDate = SubString(result.ToString(), 136, 8);
                myPayRep.tradeTime = SubString(result.ToString(), 144, 6);
                myPayRep.actualAmount = SubString(result.ToString(), 150, 12);
                myPayRep.storeDiscountAmount = SubString(result.ToString(), 162, 12);
                myPayRep.otherDiscountAmount = SubString(result.ToString(), 174, 12);
                myPayRep.userLoginId = SubString(result.ToString(), 186, 30);
                myPayRep.partyId = SubString(result.ToString(), 216, 100);
                myPayRep.sysTransactionId = SubString(result.ToString(), 316, 64);
                myPayRep.qrCodeimgUrl = SubString(result.ToString(), 380, 256);
                myPayRep.qrCodeContent = SubString(result.ToString(), 636, 256);
                myPayRep.qrCodeSmallImgUrl = SubString(result.ToString(), 892, 256);
                myPayRep.payPlatformType = SubString(result.ToString(), 1148, 1);
                myPayRep.standby1 = SubString(result.ToString(), 1149, 12);
                myPayRep.originalAmount = SubString(result.ToString(), 1161, 12);
                myPayRep.standby2 = SubString(result.ToString(), 1173, 12);
                myPayRep.standby3 = SubString(result.ToString(), 1185, 12);
                myPayRep.standby4 = SubString(result.ToString(), 1197, 12);
                myPayRep.escapePayPlatform = SubString(result.ToString(), 1209, 20);
                // Everything after offset 1229 goes to standby5. This uses the char-based
                // string.Substring, which gives the same position as the byte offsets only when
                // every earlier character is one byte.
                if (result.ToString().Length >= 1229)
                {
                    myPayRep.standby5 = result.ToString().Substring(1229);
                }

                string myPayRepStr = myPayRep.reqId + myPayRep.orderStatus+ myPayRep.reqDescribe;
                  
                    return myPayRepStr;
                #endregion
            }
            catch (Exception myex)
            {
                // Covers the database lookup, request building, the native call and the parsing
                // alike.
                MessageBox.Show(myex.Message);
               return "";
            }
        }

        /// <summary>
        /// Builds a refund request and sends it through the StringBuilder overload. Unlike payment
        /// it has no try/catch, so any failure propagates to the caller. It returns reqId and
        /// orderStatus, which are the first 36 bytes of the reply.
        /// </summary>
        public string refund(string amountStr, string paymentIdStr, string orderId, string refundOrderId, string originalAmount, string transactionId)
        {
            StringBuilder result = new StringBuilder(3096);
            
            MyPayReq MyPayReq = new MyPayReq();
            #region 设置请求参数
          
                
                #region 商城唯一标识符
                MyPayReq.transactionId = transactionId;
                #endregion
                #region 门店号
                string psi = "";
                PosCommons.Database.DataBase dataBase = new DataBase();
                string sqlText = "SELECT CONSTANT_VALUE FROM DLL_CONSTANT WHERE CONSTANT_NAME = 'MIYA_STORE' AND STORE_ID = '" + (productStoreId ?? "").Replace("'", "''") + "'";
                List<Dictionary<string, object>> Data = dataBase.getDictionaryList(sqlText);
                foreach (Dictionary<string, object> row in Data)
                {

                    psi = row["CONSTANT_VALUE"].ToString();


                }
                MyPayReq.productStoreId = getJointStr(psi.Length, psi, 15);
                #endregion

                #region 操作员号
                string operatorID = PosCommons.Model.UserModel.UserLoginModel.PARTY_ID;
                MyPayReq.operatorId = getJointStr(operatorID.Length, operatorID, 15);
                #endregion

                #region 机号
                MyPayReq.posId = this.getJointStr(productStoreId.Length, productStoreId, 15);

                #endregion

                #region 支付凭证号
                MyPayReq.onlyPaymentId = this.getJointStr(paymentIdStr.Length, paymentIdStr, 64);
                #endregion

                #region 卡券号
                // Refunds always send 30 spaces for the scanned code.
                MyPayReq.paySweepingCode = this.getJointStr(0, "", 30);
                #endregion

                #region 金额
                int temp = 0;
                temp = Convert.ToInt32(Convert.ToDouble(amountStr) * 100);
                StringBuilder tempBuilder = new StringBuilder(12);
                tempBuilder.Append(temp);
                while (tempBuilder.Length < 12)
                {
                    tempBuilder.Insert(0, 0);
                }
                MyPayReq.amount = this.getJointStr(tempBuilder.Length, tempBuilder.ToString(), 12);
                #endregion

                #region 订单号
                MyPayReq.onlyOrderId = this.getJointStr(orderId.Length, orderId, 64);
                #endregion

                #region 第三方订单号和原价金额

                // Both values come from the caller and are only padded. originalAmount is not
                // converted to cents, and a value over 12 characters is not cut.
                MyPayReq.refundOrderId = getJointStr(refundOrderId.Length, refundOrderId, 64);
                MyPayReq.originalAmount = getJointStr(originalAmount.Length, originalAmount, 12);
                

                #endregion

                #region 其他
                MyPayReq.standby1 = getJointStr(0, "", 12);
                MyPayReq.standby2 = getJointStr(0, "", 12);
                MyPayReq.standby3 = getJointStr(0, "", 256);
                MyPayReq.standby4 = getJointStr(0, "", 256);
                MyPayReq.standby5 = getJointStr(0, "", 256);
                MyPayReq.standby6 = getJointStr(0, "", 16);
                // Refunds always send "0" as the upload flag.
                MyPayReq.isUpload = this.getJointStr(1, "0", 1);
                MyPayReq.productInfo = this.getJointStr(0, "", 2048);
                #endregion
          
            #endregion

            

            //3、构造DLL请求参数
           
          

           

                      
          

            string request = MyPayReq.transactionId + MyPayReq.productStoreId + MyPayReq.operatorId
                + MyPayReq.posId + MyPayReq.onlyPaymentId + MyPayReq.paySweepingCode + MyPayReq.amount+ MyPayReq.onlyOrderId+
                MyPayReq.refundOrderId + MyPayReq.originalAmount +
                   MyPayReq.standby1 + MyPayReq.standby2 + MyPayReq.standby3 + MyPayReq.standby4
                   + MyPayReq.standby5 + MyPayReq.standby6 + MyPayReq.isUpload + MyPayReq.productInfo;
            request = request.Replace("#", " ");
            // result's capacity of 3096 is the buffer the native side writes into. The request has
            // the same width as payment's, with standby2 blank in the slot where payment puts
            // noDiscountAmount.
            int iRet = PayTrans(request, result);
            #region 解析请求结果

                // Same byte offsets as payment. If the reply encodes to fewer bytes than an offset
                // plus length, SubString throws ArgumentOutOfRangeException and refund passes it
                // on.
                myPayRep.reqId = SubString(result.ToString(), 0, 6);
                myPayRep.orderStatus = SubString(result.ToString(), 6, 30);
                myPayRep.reqDescribe = SubString(result.ToString(), 36, 100);
                myPayRep.tradeDate = SubString(result.ToString(), 136, 8);
                myPayRep.tradeTime = SubString(result.ToString(), 144, 6);
                myPayRep.actualAmount = SubString(result.ToString(), 150, 12);
                myPayRep.storeDiscountAmount = SubString(result.ToString(), 162, 12);
                myPayRep.otherDiscountAmount = SubString(result.ToString(), 174, 12);
                myPayRep.userLoginId = SubString(result.ToString(), 186, 30);
                myPayRep.partyId = SubString(result.ToString(), 216, 100);
                myPayRep.sysTransactionId = SubString(result.ToString(), 316, 64);
                myPayRep.qrCodeimgUrl = SubString(result.ToString(), 380, 256);
                myPayRep.qrCodeContent = SubString(result.ToString(), 636, 256);
                myPayRep.qrCodeSmallImgUrl = SubString(result.ToString(), 892, 256);
                myPayRep.payPlatformType = SubString(result.ToString(), 1148, 1);
                myPayRep.standby1 = SubString(result.ToString(), 1149, 12);
                myPayRep.originalAmount = SubString(result.ToString(), 1161, 12);
                myPayRep.standby2 = SubString(result.ToString(), 1173, 12);
                myPayRep.standby3 = SubString(result.ToString(), 1185, 12);
                myPayRep.standby4 = SubString(result.ToString(), 1197, 12);
                myPayRep.escapePayPlatform = SubString(result.ToString(), 1209, 20);

                string myPayRepStr = myPayRep.reqId + myPayRep.orderStatus;
                    
                return myPayRepStr;
                #endregion
        }

        /// <summary>
        /// Each field holds text already padded to its fixed width by getJointStr. The order in
        /// which payment and refund concatenate them defines the wire layout.
        /// </summary>
        public class MyPayReq
        {
           public string transactionId;
           public string productStoreId;
           public string operatorId;
           public string posId;
           public string onlyOrderId;
           public string onlyPaymentId;
           public string paySweepingCode;
           public string amount;
           public string thirdTransactionId;
           public string refundOrderId;
           public string originalAmount;
           public string standby1; 
           public string standby2;
           public string standby3;
           public string standby4;
           public string standby5;
           public string standby6;
           public string isUpload;
           public string productInfo;
           public string noDiscountAmount;
        }

        /// <summary>
        /// Filled by byte slicing of the reply, with no trimming, so values keep any trailing
        /// spaces from their fixed-width fields.
        /// </summary>
        public class MyPayRep
        {
                 public string reqId;
                 public string orderStatus;            
                 public string reqDescribe;            
                 public string tradeDate;              
                 public string tradeTime;              
                 public string actualAmount;           
                 public string storeDiscountAmount;    
                 public string otherDiscountAmount;     
                 public string userLoginId;            
                 public string partyId;                
                 public string sysTransactionId;       
                 public string qrCodeimgUrl;           
                 public string qrCodeContent;          
                 public string qrCodeSmallImgUrl;      
                 public string payPlatformType;        
                 public string standby1;               
                 public string originalAmount;         
                 public string standby2;               
                 public string standby3;               
                 public string standby4;               
                 public string escapePayPlatform;      
                 public string standby5;   
        }
        #endregion
        
        #region 优惠券支付的请求参数


        #region 优惠券支付请求参数的本地变量


        /// <summary>
        /// standby is one 808-character block filling the space that payment divides among its
        /// standby fields.
        /// </summary>
        public class CouponPayReq {
            public string transactionId;
            public string productStoreId;
            public string operatorId;
            public string posId;
            public string onlyOrderId;
            public string paySweepingCode;
            public string amount;
            public string orderId;
            public string refundOrderId;
            public string codeCategory;
            public string standby;
            public string isUpload;
        }

        /// <summary>
        /// standby2 spans 36 bytes, from 1173 to 1209, the same range that payment splits into
        /// standby2, standby3 and standby4 of 12 each.
        /// </summary>
        public class CouponPayRep {
            public string reqId;
            public string orderStatus;
            public string reqDescribe;
            public string tradeDate;
            public string tradeTime;
            public string actualAmount;
            public string storeDiscountAmount;
            public string otherDiscountAmount;
            public string userLoginId;
            public string partyId;
            public string sysTransactionId;
            public string qrCodeimgUrl;
            public string qrCodeContent;
            public string qrCodeSmallImgUrl;
            public string payPlatformType;
            public string standby1;
            public string originalAmount;
            public string standby2;
            public string escapePayPlatform;
            public string standby3;
        }

        #endregion
        #endregion

        /// <summary>
        /// Builds a coupon request from a shorter layout and sends it through the StringBuilder
        /// overload. lineNo fills onlyOrderId and orderId fills a separate 64-character field. It
        /// returns reqId and orderStatus and has no try/catch.
        /// </summary>
        public string couponPay(string amountStr,  string orderId, string refundOrderId,string lineNo,string paySweepingCode,bool isJD,bool isCoupon ,string transactionId,string isUpload)
        {
            StringBuilder result = new StringBuilder(3096);           
            CouponPayReq CouponPayReq = new CouponPayReq();
            #region 设置请求参数
           
            
                #region 商城唯一标识符
                CouponPayReq.transactionId = transactionId;
                #endregion
                #region 门店号
                string psi = "";
                PosCommons.Database.DataBase dataBase = new DataBase();
                string sqlText = "SELECT CONSTANT_VALUE FROM DLL_CONSTANT WHERE CONSTANT_NAME = 'MIYA_STORE' AND STORE_ID = '" + (productStoreId ?? "").Replace("'", "''") + "'";
                List<Dictionary<string, object>> Data = dataBase.getDictionaryList(sqlText);
                foreach (Dictionary<string, object> temp in Data)
                {

                    psi = temp["CONSTANT_VALUE"].ToString();


                }
                CouponPayReq.productStoreId = getJointStr(psi.Length, psi, 15);
                #endregion

                #region 操作员号
                string operatorID = PosCommons.Model.UserModel.UserLoginModel.PARTY_ID;
                CouponPayReq.operatorId = getJointStr(operatorID.Length, operatorID, 15);
                #endregion

                #region 机号
                CouponPayReq.posId = this.getJointStr(productStoreId.Length, productStoreId, 15);

                #endregion
                #region 订单号
                CouponPayReq.onlyOrderId = this.getJointStr(lineNo.Length, lineNo, 64);
                #endregion
                #region 卡券号
                if (transactionId == "11")
                {
                    CouponPayReq.paySweepingCode = this.getJointStr(paySweepingCode.Length, paySweepingCode, 30);
                }
                else
                {
                    CouponPayReq.paySweepingCode = this.getJointStr(0, "", 30);
                }
                #endregion

                #region 金额
                if (String.IsNullOrEmpty(amountStr))
                {
                    CouponPayReq.amount = this.getJointStr(0, "", 12);
                }
                else
                {
                    int temp = 0;
                    temp = Convert.ToInt32(Convert.ToDouble(amountStr) * 100);
                    StringBuilder tempBuilder = new StringBuilder(12);
                    tempBuilder.Append(temp);
                    while (tempBuilder.Length < 12)
                    {
                        tempBuilder.Insert(0, 0);
                    }
                    CouponPayReq.amount = this.getJointStr(tempBuilder.Length, tempBuilder.ToString(), 12);
                }
                #endregion             


                #region 优惠券编码
                CouponPayReq.orderId = this.getJointStr(orderId.Length, orderId, 64);
                
                #endregion
                #region 第三方订单号和原价金额
                CouponPayReq.refundOrderId = getJointStr(refundOrderId.Length, refundOrderId, 64);
                // For ids "11", "12" and "13", isJD gives "B" and takes precedence over isCoupon,
                // which gives "Q"; otherwise the code is "A". This is the reverse of payment,
                // where the "Q" case wins. Other ids send 12 spaces.
                if (transactionId == "11" || transactionId == "12" || transactionId=="13")
                {
                    if (isJD)
                    {
                        CouponPayReq.codeCategory = getJointStr(1, "B", 12);
                    }
                    else if (isCoupon) {
                        CouponPayReq.codeCategory = getJointStr(1, "Q", 12);
                     }
                    else
                    {
                        CouponPayReq.codeCategory = getJointStr(1, "A", 12);
                    }
                }
                else
                CouponPayReq.codeCategory = getJointStr(0, "", 12);
                #endregion
                  
                #region 其他
                CouponPayReq.standby = getJointStr(0, "", 808);
                #endregion
              
                // Only "11" sends the caller's flag; a value longer than one character is not cut
                // and pushes the request out of place.
                if (transactionId == "11")
                {
                    CouponPayReq.isUpload = this.getJointStr(isUpload.Length, isUpload, 1);
                }
                else
                {
                    CouponPayReq.isUpload = this.getJointStr(0, "", 1);
                }
           
            #endregion

           

                
           
           

          

            // After transactionId this is 1100 characters, the same width as payment's request up
            // to and including isUpload, but without the 2048-character productInfo.
            string request = CouponPayReq.transactionId + CouponPayReq.productStoreId + CouponPayReq.operatorId
                + CouponPayReq.posId + CouponPayReq.onlyOrderId + CouponPayReq.paySweepingCode + CouponPayReq.amount + CouponPayReq.orderId + 
           CouponPayReq.refundOrderId + CouponPayReq.codeCategory + CouponPayReq.standby+CouponPayReq.isUpload;
            request = request.Replace("#", " ");
            int iRet = PayTrans(request, result);
            
                #region 解析请求结果

                couponPayRep.reqId = SubString(result.ToString(), 0, 6);
                couponPayRep.orderStatus= SubString(result.ToString(), 6, 30);
                couponPayRep.reqDescribe = SubString(result.ToString(), 36, 100);
                couponPayRep.tradeDate = SubString(result.ToString(), 136, 8);
                couponPayRep.tradeTime = SubString(result.ToString(), 144, 6);
                couponPayRep.actualAmount = SubString(result.ToString(), 150, 12);
                couponPayRep.storeDiscountAmount = SubString(result.ToString(), 162, 12);
                couponPayRep.otherDiscountAmount = SubString(result.ToString(), 174, 12);
                couponPayRep.userLoginId = SubString(result.ToString(), 186, 30);
                couponPayRep.partyId = SubString(result.ToString(), 216, 100);
                couponPayRep.sysTransactionId = SubString(result.ToString(), 316, 64);
                couponPayRep.qrCodeimgUrl = SubString(result.ToString(), 380, 256);
                couponPayRep.qrCodeContent = SubString(result.ToString(), 636, 256);              
                couponPayRep.qrCodeSmallImgUrl = SubString(result.ToString(), 892, 256);
                couponPayRep.payPlatformType = SubString(result.ToString(), 1148, 1);
                couponPayRep.standby1 = SubString(result.ToString(), 1149, 12);
                couponPayRep.originalAmount = SubString(result.ToString(), 1161, 12);
                // One 36-byte slice covers the range that payment reads as three 12-byte standby
                // fields.
                couponPayRep.standby2 = SubString(result.ToString(), 1173, 36);
                couponPayRep.escapePayPlatform = SubString(result.ToString(), 1209, 20);
                // The remainder after offset 1229 goes to standby3, using char-based Substring as
                // payment does.
                if (result.ToString().Length >= 1229)
                {
                    couponPayRep.standby3 = result.ToString().Substring(1229);
                }
                #endregion
                   
                
            string couponPayRepStr = couponPayRep.reqId + couponPayRep.orderStatus ;
             return couponPayRepStr;
        }  

        /// <summary>
        /// Encodes the whole string with Encoding.Default and decodes the requested byte range.
        /// Offsets and lengths therefore count bytes, so a character that encodes to two bytes
        /// takes two positions, and a slice that splits it may decode to a substitute character. A
        /// range past the end of the bytes throws ArgumentOutOfRangeException.
        /// </summary>
        public static string SubString(string toSub, int startIndex, int length)
        {
            //按字节取子串
            byte[] arr = Encoding.Default.GetBytes(toSub);
            string value = Encoding.Default.GetString(arr, startIndex, length);
            return value;
        }
    }
}
