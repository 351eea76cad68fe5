/*
 * Checks which menu buttons the MoreFeatures form puts into its four table panels after a login,
 * and in what order. The Buttons helper reads a panel back in row-then-column order, so each
 * expected array lists button names in reading order. One test inserts its own menus straight into
 * MENU_POS and MENU_ROLE for a made-up role. Another logs in with a role that has no menu rows.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class MoreFeaturesMenuTests
    {
        private static string[] Buttons(Form form, string panel)
        {
            TableLayoutPanel tp = Ui.Find<TableLayoutPanel>(form, panel);
            // Sorting by row and then by column gives reading order: a button at row 0, column 2
            // comes before one at row 1, column 0.
            return tp.Controls.OfType<SimpleButton>().OrderBy(b => tp.GetRow(b)).ThenBy(b => tp.GetColumn(b)).Select(b => b.Name).ToArray();
        }

        [Theory]
        [InlineData("S001")]
        [InlineData("NO_STORE")]
        public void MenuButtonsOfTheRoleFillTheFourPanelsInSortOrder(string storeId)
        {
            // The test expects identical panels for both store ids.
            DbServer.Login(storeId);
            Ui.Run(() =>
            {
                Log.MoreFeatures form = new Log.MoreFeatures();
                form.Show();
                Assert.Equal(new[] { "returnBtn", "btn_prePoint", "btn_ex", "btn_phone", "btn_party", "btn_foretaste" }, Buttons(form, "tlpSale"));
                Assert.Equal(new[] { "takeOutBtn", "btn_takeOutOrderQuery", "btn_productUpDown", "btn_onOffLineBtn" }, Buttons(form, "tlpWm"));
                Assert.Equal(9, Buttons(form, "tlpFin").Length);
                TableLayoutPanel fin = Ui.Find<TableLayoutPanel>(form, "tlpFin");
                // Each button becomes one "row,column" key for every column it spans. A button at
                // row 2, column 0 with span 2 yields "2,0" and "2,1", so a repeated key would mean
                // two buttons overlap.
                var cells = fin.Controls.OfType<SimpleButton>().SelectMany(b => Enumerable.Range(fin.GetColumn(b), fin.GetColumnSpan(b)).Select(c => fin.GetRow(b) + "," + c)).ToList();
                Assert.Equal(cells.Count, cells.Distinct().Count());
                Assert.Equal(new[] { "btn_notice", "btn_log", "btn_Image" }, Buttons(form, "tlpOther"));
                Assert.Equal("系统维护", Ui.Find<SimpleButton>(form, "btn_log").Text);
            });
        }

        [Fact]
        public void RoleWithMoreMenusThanCellsGetsTheFirstTen()
        {
            // Menus go in from m11 down to m1, with MENU_SORT equal to the number. Insertion order
            // is therefore the reverse of sort order, and the expected m1..m10 can only come from
            // sorting. m11, the eleventh, gets no cell.
            for (int i = 11; i >= 1; i--)
            {
                // Parent menu '4' is the one whose children the test expects in tlpOther.
                DbServer.Exec("INSERT INTO MENU_POS (MENU_ID, MENU_NAME, PARENT_MENU_ID, MENU_LEVEL, MENU_SORT) VALUES ('m" + i + "', '菜单" + i + "', '4', '2', " + i + ")");
                DbServer.Exec("INSERT INTO MENU_ROLE (ROLE_TYPE_ID, MENU_ID, IS_VISBLE) VALUES ('MANY', 'm" + i + "', 'Y')");
            }
            DbServer.Login("S001", "MANY");
            Ui.Run(() =>
            {
                Log.MoreFeatures form = new Log.MoreFeatures();
                form.Show();
                Assert.Equal(Enumerable.Range(1, 10).Select(i => "m" + i).ToArray(), Buttons(form, "tlpOther"));
            });
        }

        [Fact]
        public void RoleWithoutMenuRowsGetsEmptyPanels()
        {
            // A role with no MENU_ROLE rows leaves every panel without buttons.
            DbServer.Login("S001", "NO_SUCH_ROLE");
            Ui.Run(() =>
            {
                Log.MoreFeatures form = new Log.MoreFeatures();
                form.Show();
                foreach (string panel in new[] { "tlpSale", "tlpWm", "tlpFin", "tlpOther" })
                    Assert.Empty(Buttons(form, panel));
            });
        }
    }
}
