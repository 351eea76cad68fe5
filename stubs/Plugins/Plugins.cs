// 替身：POS 主程序的其他插件（本机无法获得），更多功能与小票打印测试经 DllInvoke 打开它们。
// 本文件按插件名（条件编译符号）为每个插件编译一个 <插件名>.dll，类 <插件名>.Run 只有调用方所调的方法：
// 每个方法在给定的窗体上打开一个以 DLL 名与方法名为标题的空白窗口，单击即关闭。
// PosPrintTemplate 是小票模板插件，驱动打印机（设备）：把要打印的内容追加到工作目录的 receipt_spool.txt，
// 外接打印机的调用追加一行调用名与打印机名。
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace Plugins
{
    public class Plugin
    {
        protected void Open(Form owner, [CallerMemberName] string method = null)
        {
            Form window = new Form { Text = GetType().Namespace + ".dll " + method };
            window.Click += (s, e) => window.Close();
            window.Show(owner);
        }
    }
}
#if Stocktaking
namespace Stocktaking { public class Run : Plugins.Plugin { public void showStocktakingGetWeight(Form f) => Open(f); public void showNewStocktaking(Form f) => Open(f); public void ScanCodeWinShow(Form f) => Open(f); } }
#elif OnShelve
namespace OnShelve { public class Run : Plugins.Plugin { public void OnShelve(Form f) => Open(f); } }
#elif TakeOut
namespace TakeOut { public class Run : Plugins.Plugin { public void OnOffLineForm(Form f) => Open(f); public void TakeOutOrderQurey(Form f) => Open(f); public void TakeOutOrderForm(Form f) => Open(f); } }
#elif QueryFlow
namespace QueryFlow { public class Run : Plugins.Plugin { public void showQueryMenu(Form f) => Open(f); public void ConvertShow(Form f) => Open(f); public void ProductOutInRptShow(Form f) => Open(f); } }
#elif Card
namespace Card { public class Run : Plugins.Plugin { public void CardShow(Form f) => Open(f); } }
#elif Transfer
namespace Transfer { public class Run : Plugins.Plugin { public void showProductStockTransferConfig(Form f) => Open(f); } }
#elif ForeTaste
namespace ForeTaste { public class Run : Plugins.Plugin { public void GetProductShow(Form f) => Open(f); } }
#elif Stock
namespace Stock { public class Run : Plugins.Plugin { public void StockShow(Form f) => Open(f); } }
#elif Return
namespace Return { public class Run : Plugins.Plugin { public void showReturn(Form f) => Open(f); } }
#elif receiveGoods
namespace receiveGoods { public class Run : Plugins.Plugin { public void showReceiveGoods(Form f) => Open(f); } }
#elif ExRewards
namespace ExRewards { public class Run : Plugins.Plugin { public void showExRewards(Form f) => Open(f); } }
#elif Notice
namespace Notice { public class Run : Plugins.Plugin { public void Notice() => Open(null); } }
#elif PosPrintTemplate
namespace PosPrintTemplate
{
    public class Run
    {
        public void testSaleOrderPrint(string print) => File.AppendAllText("receipt_spool.txt", print + Environment.NewLine, Encoding.UTF8);
        public void testSaleOrderExternalTypePrint(string printName) => testSaleOrderPrint("testSaleOrderExternalTypePrint " + printName);
        public void testSaleOrderExternalPrint(string printName) => testSaleOrderPrint("testSaleOrderExternalPrint " + printName);
    }
}
#endif
