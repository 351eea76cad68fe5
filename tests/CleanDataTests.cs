/*
 * Checks the history clean run by soundButton3 of the maintenance window. Each case logs in to a
 * store and writes a POS_SAVE_DAYS value to store S001. It fills four tables with synced and
 * unsynced rows of known ages, and adds one recent and one 30-day-old takeaway order and promotion
 * with a child row each. After the click it expects a success alert and the button enabled again.
 * Every unsynced row must be kept, only synced rows younger than effectiveDays may remain, and the
 * child rows of the old order and promotion must be removed.
 */
using System.Linq;
using PosCommons.UI;
using Xunit;

namespace Tests
{
    [Collection("db")]
    public class CleanDataTests
    {
        /// <summary>
        /// Tables trimmed by CREATED_STAMP and IS_SYNC. Each one is emptied, then gets one synced
        /// ('s' + age) and one unsynced ('u' + age) row per entry of Ages.
        /// </summary>
        private static readonly string[] Tables = { "CHECKOUT_HEADER", "RECEIVE_COMMAND_ITEM", "RECEIVE_HEADER", "DELIVERY_DSTH_ITEM" };
        /// <summary>
        /// Ages in days, on both sides of the 5 and 10 day limits. A row exactly as old as the
        /// limit is expected to go, so with 5 days the synced rows of ages 0 and 4 are the only
        /// ones left.
        /// </summary>
        private static readonly int[] Ages = { 0, 4, 5, 9, 10, 30 };

        [Theory]
        [InlineData("S001", 5, 5)]
        [InlineData("S001", 0, 0)]
        [InlineData("NO_STORE", 5, 10)]
        [InlineData("S001", 99999999999, 10)] // 读保留天数的查询失败：按缺省的 10 天
        public void CleanRemovesSyncedRowsOlderThanTheStoresSaveDays(string storeId, long posSaveDays, int effectiveDays)
        {
            // Only S001's row gets posSaveDays. In the NO_STORE case the logged-in store has no
            // such value, so the expected limit is the 10 day default. The value 99999999999 does
            // not fit in an int.
            DbServer.Login(storeId);
            DbServer.Exec("UPDATE PRODUCT_STORE SET POS_SAVE_DAYS = " + posSaveDays + " WHERE PRODUCT_STORE_ID = 'S001'");
            foreach (string table in Tables)
            {
                DbServer.Exec("DELETE FROM " + table);
                foreach (int age in Ages)
                {
                    DbServer.Exec("INSERT INTO " + table + " (ID, CREATED_STAMP, IS_SYNC) VALUES ('s" + age + "', datetime('now', 'localtime', '-" + age + " days'), '1')");
                    DbServer.Exec("INSERT INTO " + table + " (ID, CREATED_STAMP, IS_SYNC) VALUES ('u" + age + "', datetime('now', 'localtime', '-" + age + " days'), '0')");
                }
            }

            // 旧的外卖单与促销的子表行随之删除，近期的留下
            foreach (string table in new[] { "TAKEAWAY_ORDER_HEADER", "TAKEAWAY_ORDER_DISCOUNT", "PRODUCT_PROMO", "PRODUCT_PROMO_TIME" })
                DbServer.Exec("DELETE FROM " + table);
            foreach (int age in new[] { 0, 30 })
            {
                DbServer.Exec("INSERT INTO TAKEAWAY_ORDER_HEADER (PLAT_ORDER_ID, ORDER_START_TIME) VALUES ('t" + age + "', datetime('now', 'localtime', '-" + age + " days'))");
                DbServer.Exec("INSERT INTO TAKEAWAY_ORDER_DISCOUNT (PLAT_ORDER_ID) VALUES ('t" + age + "')");
                DbServer.Exec("INSERT INTO PRODUCT_PROMO (PRODUCT_PROMO_ID, THRU_DATE) VALUES ('p" + age + "', datetime('now', 'localtime', '-" + age + " days'))");
                DbServer.Exec("INSERT INTO PRODUCT_PROMO_TIME (PRODUCT_PROMO_ID) VALUES ('p" + age + "')");
            }

            Ui.Run(() =>
            {
                Log.operationWin win = Ui.OpenMaintenanceWindow();
                Ui.Click(Ui.Find<SoundButton>(win, "soundButton3"));
                Assert.Contains("历史数据清理成功，系统响应更快了！", Ui.Alerts());
                Assert.True(Ui.Find<SoundButton>(win, "soundButton3").Enabled);
            });
            // Restored to 10 before the asserts, so a failed count below does not leave the
            // changed save days in the database shared by the db collection.
            DbServer.Exec("UPDATE PRODUCT_STORE SET POS_SAVE_DAYS = 10 WHERE PRODUCT_STORE_ID = 'S001'");

            foreach (string table in Tables)
            {
                Assert.Equal(6, DbServer.Count("SELECT COUNT(1) FROM " + table + " WHERE IS_SYNC = '0'"));
                // Worked counts: effectiveDays 10 keeps ages 0, 4, 5 and 9, so 4 synced rows; 5
                // keeps 2; 0 keeps none, not even today's.
                Assert.Equal(Ages.Count(a => a < effectiveDays), DbServer.Count("SELECT COUNT(1) FROM " + table + " WHERE IS_SYNC = '1'"));
            }
            // With 0 days even the order and promotion stamped now count as old, so no child row
            // is left. Otherwise only the children of t30 and p30 go, and those of t0 and p0 stay.
            int recent = effectiveDays > 0 ? 1 : 0;
            Assert.Equal(recent, DbServer.Count("SELECT COUNT(1) FROM TAKEAWAY_ORDER_DISCOUNT"));
            Assert.Equal(recent, DbServer.Count("SELECT COUNT(1) FROM TAKEAWAY_ORDER_DISCOUNT WHERE PLAT_ORDER_ID = 't0'"));
            Assert.Equal(recent, DbServer.Count("SELECT COUNT(1) FROM PRODUCT_PROMO_TIME"));
            Assert.Equal(recent, DbServer.Count("SELECT COUNT(1) FROM PRODUCT_PROMO_TIME WHERE PRODUCT_PROMO_ID = 'p0'"));
        }
    }
}
