// 替身：PosCommons 的设备部分。小票打印机与读卡器是设备：PrintTicket 给出测试单的打印内容，
// testPrintTicket 把测试小票追加到工作目录的 receipt_spool.txt；读卡器的关闭调用不做任何事。
using System;
using System.IO;
using System.Text;
using PosCommons.Model.UserModel;

namespace PosCommons.Print
{
    public static class PrintTicket
    {
        /// <summary>外接打印机的测试单内容</summary>
        public static string testSaleOrderExternalPrint()
        {
            return testOrder("外接打印测试单");
        }

        /// <summary>测试销售单内容</summary>
        public static string testSaleOrderPrint()
        {
            return testOrder("销售测试单");
        }

        /// <summary>在小票打印机上打印测试小票</summary>
        public static void testPrintTicket()
        {
            File.AppendAllText("receipt_spool.txt", testOrder("打印测试小票") + Environment.NewLine, Encoding.UTF8);
        }

        private static string testOrder(string title)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(title);
            sb.AppendLine("门店：" + UserLoginModel.PRODUCT_STORE_ID);
            sb.AppendLine("时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("测试商品    1 x 0.01");
            sb.AppendLine("合计：0.01");
            return sb.ToString();
        }
    }
}

namespace PosCommons.Card
{
    public static class CardOperation
    {
        public static void StopConn()
        {
        }
    }

    public static class CardHelper
    {
        public static int rf_usbclose(int icdev)
        {
            return 0;
        }
    }
}
