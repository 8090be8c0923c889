/*
 * Tests the sale pages: adding a sale from a group registration, listing sales per leader, the
 * administrator-only edit and delete, and the two statistics pages. Sales are seeded through
 * Sell_Add with client C1 and 客户. A type-3 leader is refused the list and sent to default.aspx by
 * the count pages. On the list, S_Type 1, 2 and 3 show as 邮寄, 单面 and 拍卖, and S_State 1, 2 and 3 as
 * 完成, 取消 and 处理中.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace TalteLix.Tests
{
    public class SellTests
    {
        /// <summary>
        /// Seeds one sale and returns the highest S_ID. The procedure gets a leading 0, the team's
        /// business id (login + 号), count, 'C1', price, '客户', type, state, server, time, day,
        /// leader and personnel. The time is spliced into the SQL text, so either NOW() or a quoted
        /// literal works.
        /// </summary>
        static string AddSell((string login, string leader, string personnel, string server, string produce) t, int count, double price, int type, int state, int day, string time = "NOW()")
        {
            Db.Scalar("CALL Sell_Add(0, @0, @1, 'C1', @2, '客户', @3, @4, @5, " + time + ", @6, @7, @8)", t.login + "号", count, price, type, state, t.server, day, t.leader, t.personnel);
            return Db.Scalar("SELECT MAX(S_ID) FROM Sell").ToString();
        }

        /// <summary>
        /// Signs in under a fresh unique login of type 2, the role whose left menu shows only the
        /// sale section.
        /// </summary>
        static Browser SalesAdmin()
        {
            var login = Db.Unique("sales");
            Db.AddAdmin(login, 2);
            return Browser.As(login);
        }

        [Fact]
        public void AddASaleForOneGroupRegistration()
        {
            var t = Db.Team("sadd");
            var id = GroupUseTests.AddGroupUse(t, 1, 50, 2, 2);
            // The link carries the registration id and its day, as GroupUse_Sell.aspx lists it.
            var b = SalesAdmin().Get("Sell_Add.aspx?id=" + id + "&day=2");
            // The employee, server and business id are prefilled from the registration.
            Assert.Equal(t.login + "员", b.Field("TextBox2"));
            Assert.Equal(t.login + "服", b.Field("TextBox3"));
            Assert.Equal(t.login + "号", b.Field("TextBox4"));
            b.Post(new() { ["TextBox5"] = "3", ["TextBox6"] = "C9", ["TextBox7"] = "2.5", ["TextBox8"] = "张三", ["DropDownList2"] = "4", ["DropDownList1"] = "3", ["Button1"] = "保存" });
            Assert.Equal("添加成功", b.Alert());
            Assert.Contains("location.href='GroupUse_Sell.aspx'", b.Html);
            // The sale keeps the registration's day 2 along with the posted count, price, client,
            // type and state.
            Assert.Equal("3|2.5|C9|张三|4|3|2", Db.Scalar("SELECT CONCAT_WS('|', S_Count, S_Price, S_CliectID, S_CliectName, S_Type, S_State, S_Day) FROM Sell WHERE A_Admin_ID = @0 AND P_ID = @1 AND S_ServerID = @2", t.leader, t.personnel, t.server));
        }

        [Fact]
        public void ListShowsTheChosenLeadersSalesAsTextAndAllOfThem()
        {
            Db.AddAdmin(Db.Unique("sfirst"), 3);
            var t = Db.Team("slist");
            // Nine auction sales on one day, one mail sale the next day and one single sale
            // stamped now make eleven, more than the first page shows.
            for (int i = 0; i < 9; i++) AddSell(t, 1, 1, 3, 3, 1, "'2026-01-04 10:00'");
            AddSell(t, 4, 10, 1, 2, 1, "'2026-01-05 10:00'");
            AddSell(t, 3, 2.5, 2, 1, 2);
            var b = SalesAdmin().Get("Sell.aspx").Select("DropDownList1", t.leader);
            Assert.Contains("共11条", b.Text);
            // The amount is count times price, 3 x 2.5 = 7.5. The row continues with the server,
            // the shift and the leader login.
            Assert.Contains("| C1 | 客户 | 3 | 2.5 | 7.5 | 单面 | 完成 | " + t.login + "服 | 晚班 | " + t.login + " |", b.Text);
            Assert.Contains("| 4 | 10 | 40 | 邮寄 | 取消 |", b.Text);
            // At least one time is shown in red just before the business id column, but the mail
            // sale's time is not.
            Assert.Matches("color:Red;\">[^<]*</span> \\| " + t.login + "号", b.Html);
            Assert.DoesNotMatch("color:Red;\">2026/1/5", b.Html);
            Assert.Contains("| 1 | 1 | 1 | 拍卖 | 处理中 |", b.Text);
            b.Link("2");
            Assert.Contains("共11条", b.Text);
            // The second page still reports 11 and no longer holds the mail sale.
            Assert.DoesNotContain("邮寄", b.Text);

            // another user's page starts at the first leader, not at this user's choice
            var other = SalesAdmin().Get("Sell.aspx");
            Assert.Equal(other.Options("DropDownList1")[0], other.Field("DropDownList1"));

            // The option valued 10000 is expected to list every sale in the table.
            b.Select("DropDownList1", "10000");
            Assert.Contains("共" + Db.Scalar("SELECT COUNT(*) FROM Sell") + "条", b.Text);
        }

        [Fact]
        public void OnlyTheSystemAdministratorEditsAndDeletesSales()
        {
            var t = Db.Team("sdel");
            var id = AddSell(t, 1, 1, 1, 1, 1);
            var b = SalesAdmin().Get("Sell.aspx").Select("DropDownList1", t.leader).Link("编辑");
            Assert.Equal("您没有权限编辑该数据!", b.Alert());
            b.Get("Sell.aspx").Select("DropDownList1", t.leader).Link("删除");
            Assert.Equal("您没有权限删除该数据!", b.Alert());
            // A leader session gets a re-login alert on the sale list.
            Assert.Equal("请重新登陆", Browser.As(t.login).Get("Sell.aspx").Alert());

            b = Browser.As("admin", "admin").Get("Sell.aspx").Select("DropDownList1", t.leader).Link("编辑");
            // The administrator's edit link carries only the id, with no Type.
            Assert.EndsWith("Sell_Edit.aspx?id=" + id, b.Url);
            b.Get("Sell.aspx").Select("DropDownList1", t.leader).Link("删除");
            Assert.Equal("删除成功", b.Alert());
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Sell WHERE S_ID = @0", id));
        }

        [Fact]
        public void EditShowsAndSavesOneSale()
        {
            var t = Db.Team("sedit");
            var other = Db.Team("sother");
            var id = AddSell(t, 5, 2, 2, 3, 2, "'2026-02-03 08:30'");
            var b = Browser.As("admin", "admin").Get("Sell_Edit.aspx?id=" + id);
            Assert.Equal("5", b.Field("TextBox3"));
            Assert.Equal("2026/2/3 8:30:00", b.Field("TextBox7"));
            // The drop-downs hold type 2, state 3, the server, day 2 and the leader.
            Assert.Equal(new[] { "2", "3", t.server, "2", t.leader }, new[] { b.Field("DropDownList1"), b.Field("DropDownList2"), b.Field("DropDownList3"), b.Field("DropDownList4"), b.Field("DropDownList5") });
            b.Post(new() { ["TextBox3"] = "6", ["TextBox7"] = "2026-02-04 09:00", ["DropDownList2"] = "1", ["DropDownList3"] = other.server, ["DropDownList5"] = other.leader, ["Button1"] = "保存" });
            Assert.Equal("修改成功", b.Alert());
            // The posted date-time is read back in the stored S_Time format, with seconds added.
            Assert.Equal("6|1|" + other.server + "|" + other.leader + "|2026-02-04 09:00:00", Db.Scalar("SELECT CONCAT_WS('|', S_Count, S_State, S_ServerID, A_Admin_ID, S_Time) FROM Sell WHERE S_ID = @0", id));

            // saved again after logging out in another tab: nothing is saved and the page does not fail
            b.Get("Sell_Edit.aspx?id=" + id).Visit("Out.aspx").Post(new() { ["TextBox3"] = "7", ["Button1"] = "保存" });
            Assert.Equal("7", b.Field("TextBox3"));
            Assert.Equal(6, Db.Scalar("SELECT S_Count FROM Sell WHERE S_ID = @0", id));
        }

        /// <summary>
        /// Opens a statistics page as the system administrator and picks the leader, then posts the
        /// employee, day and date-range filters. The value "0" for employee or day leaves that
        /// filter off, as the four-sale total below shows.
        /// </summary>
        static Browser Count(string page, string leader, string personnel, string day, string from, string to)
        {
            var b = Browser.As("admin", "admin").Get(page).Select("DropDownList1", leader);
            return b.Post(new() { ["DropDownList2"] = personnel, ["DropDownList3"] = day, ["TextBox5"] = from, ["TextBox1"] = to, ["Button1"] = "统计" });
        }

        [Fact]
        public void SellCountTotalsTheSalesOfTheFiltersAndTheEndDay()
        {
            var t = Db.Team("scount");
            AddSell(t, 4, 2.5, 1, 1, 1, "'2026-06-01 09:00'");
            AddSell(t, 2, 5, 4, 1, 1, "'2026-06-03 23:30'");
            AddSell(t, 8, 1, 1, 1, 2, "'2026-06-02 20:00'");
            AddSell(t, 9, 9, 1, 1, 1, "'2026-06-04 08:00'");
            var b = Count("SellCount.aspx", t.leader, t.personnel, "1", "2026-06-01", "2026-06-03");
            // early shift, 1 to 3 June: 4 x 2.5 = 10 and 2 x 5 = 10
            Assert.Contains("| 2 | 5 | 10 | COD", b.Text);
            // The averages are 6 / 2 = 3, 20 / 2 = 10 and (2.5 + 5) / 2 = 3.75 for unit price. The
            // day-2 sale and the sale after the range are left out.
            Assert.Contains("数量合计: 6 平均数量: 3 金额合计: 20 平均金额: 10 平均单价: 3.75 笔数: 2", b.Text);
            // With "0" for employee and day and the range widened by one day, all four sales
            // count, so the last day is included.
            b = Count("SellCount.aspx", t.leader, "0", "0", "2026-06-01", "2026-06-04");
            Assert.Contains("笔数: 4", b.Text);

            Assert.EndsWith("default.aspx", new Browser().Get("SellCount.aspx").Url);
            Assert.EndsWith("default.aspx", Browser.As(t.login).Get("SellCount.aspx").Url);
        }

        [Fact]
        public void ProduceCountShowsMoneyAndSpendPerSale()
        {
            var t = Db.Team("pcount");
            AddSell(t, 3, 1.5, 1, 1, 2, "'2026-07-01 09:00'");
            AddSell(t, 2, 7, 2, 1, 2, "'2026-07-02 09:00'");
            AddSell(t, 2, 7, 2, 1, 1, "'2026-07-02 10:00'");
            var b = Count("ProduceCount.aspx", t.leader, t.personnel, "2", "2026-07-01", "2026-07-02");
            // On this page, type 1 shows as 点买 and type 2 as COD.
            Assert.Contains("| N" + t.login + "员 | " + t.login + "服 | 3 | 1.5 | 4.5 | 点买", b.Text);
            Assert.Contains("| 2 | 7 | 14 | COD", b.Text);
            // The day-2 filter keeps the two late-shift sales and drops the day-1 sale, so the
            // server name appears twice.
            Assert.Equal(2, Regex.Matches(b.Text, t.login + "服").Count);

            Assert.EndsWith("default.aspx", new Browser().Get("ProduceCount.aspx").Url);
            Assert.EndsWith("default.aspx", Browser.As(t.login).Get("ProduceCount.aspx").Url);
        }
    }
}
