// 替身：PosCommons（厂商自有公共库）中本项目用到的模型类，按调用方写成，只含被读写的成员。
// 用户与打印参数为静态模型，由 POS 主程序在登录时设置。
using System;

namespace PosCommons.Model
{
    public class ReturnBaseModel
    {
        public string flag { get; set; }
        public string msg { get; set; }
    }

    public class DownloadLog
    {
        public string PRODUCT_STORE_ID { get; set; }
        public string STATUS { get; set; }
        public DateTime CREATED_STAMP { get; set; }
    }

    public class MenuModel
    {
        public string MENU_ID { get; set; }
        public string MENU_NAME { get; set; }
    }

    public class likeMenuModel
    {
    }
}

namespace PosCommons.Model.Temp
{
    public class ProductStore
    {
        public string POS_SAVE_DAYS { get; set; }
        public string JZ_LATE_HOURS { get; set; }
    }
}

namespace PosCommons.Model.UserModel
{
    public static class UserLoginModel
    {
        public static string PRODUCT_STORE_ID { get; set; }
        public static string PARTY_ID { get; set; }
        public static string ROLE_TYPE_ID { get; set; }
    }

    public static class isPrintParameter
    {
        public static string printPaperType { get; set; }
        public static string tbPrintName { get; set; }
        public static string tbPrintTypeName { get; set; }
        public static string scPrintName { get; set; }
        public static string scPrintId { get; set; }
    }
}

namespace PosCommons.Model.ProductModel
{
    public class SaleItem
    {
    }

    public class DTL
    {
    }
}
