/*
 * Tests the per-employee work registration pages: rows are seeded through PersonnelUse_Add, then
 * listed, ended, edited, registered in bulk and totalled. P_Count 1 marks an open registration and
 * 2 an ended one. P_Complete '0' or '1' drives the 未完成/已完成 text. P_Day 1 shows as 早班 and 2 as 晚班.
 * Leaders reach the end-of-shift page with Type=1, and the system administrator reaches the full
 * edit with Type=2.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TalteLix.Tests
{
    public class PersonnelUseTests
    {
        /// <summary>
        /// Seeds one registration and returns its id, taken as the highest ID in PersonnelUse.
        /// Arguments go in the order start, end, a literal 0, task, completion '0', time, count,
        /// day and leader. The time is spliced into the SQL text instead of being bound, so callers
        /// can pass NOW() or a quoted date-time literal that the count test then filters on.
        /// </summary>
        static string AddUse(string personnel, string server, string leader, int start, int end, int task, int count, int day, string time = "NOW()")
        {
            Db.Scalar("CALL PersonnelUse_Add(@0, @1, @2, @3, 0, @4, '0', " + time + ", @5, @6, @7)", personnel, server, start, end, task, count, day, leader);
            return Db.Scalar("SELECT MAX(ID) FROM PersonnelUse").ToString();
        }

        [Fact]
        public void GetListsAccountsWithTheirStartLinkAndAddRegistersTheStart()
        {
            Db.AddAdmin(Db.Unique("first"), 3);
            var t = Db.Team("get");
            Browser.As("admin", "admin").Get("PersonnelUseGet.aspx").Select("DropDownList1", t.leader);
            var other = Browser.As("admin", "admin").Get("PersonnelUseGet.aspx");
            // Choosing a leader in one administrator session leaves another session on the first
            // option.
            Assert.Equal(other.Options("DropDownList1")[0], other.Field("DropDownList1"));
            var b = Browser.As(t.login).Get("PersonnelUseGet.aspx");
            Assert.Contains("N" + t.login + "员 | " + t.login + "员 | " + t.login + "服 | " + t.login + "号", b.Text);
            // Decoded because the href is HTML-encoded in the markup.
            var link = WebUtility.HtmlDecode(Regex.Match(b.Html, "href='(PersonnelUse_Add[^']*)'").Groups[1].Value);
            Assert.Equal($"PersonnelUse_Add.aspx?id={t.personnel}&S_ServerID={t.server}&A_Admin_ID={t.leader}&Type=1", link);

            b.Get(link);
            Assert.Equal(t.login + "员", b.Field("TextBox9"));
            // Start 120, task 6 and day 2 become an open row with count 1 and completion '0'.
            b.Post(new() { ["TextBox1"] = "120", ["TextBox3"] = "6", ["DropDownList1"] = "2", ["Button1"] = "确认" });
            Assert.Equal("添加成功", b.Alert());
            Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM PersonnelUse WHERE P_ID = @0 AND S_ServerID = @1 AND A_Admin_ID = @2 AND P_StartJobValue = 120 AND P_TaskValue = 6 AND P_Day = 2 AND P_Count = 1 AND P_Complete = '0'", t.personnel, t.server, t.leader));
        }

        [Fact]
        public void ListShowsTotalsAndEndedRowsLoseTheirEndLink()
        {
            Db.AddAdmin(Db.Unique("first"), 3);
            var t = Db.Team("list");
            AddUse(t.personnel, t.server, t.leader, 30, 10, 8, 2, 2);
            var open = AddUse(t.personnel, t.server, t.leader, 12, 0, 4, 1, 1);
            var b = Browser.As("admin", "admin").Get("PersonnelUse.aspx").Select("DropDownList1", t.leader);
            // The columns are start, end, total and task, then total divided by task. For this
            // row, 30 + 10 = 40 and 40 / 8 = 5. For the open row, 12 + 0 = 12 and 12 / 4 = 3.
            Assert.Contains("| 30 | 10 | 40 | 8 | 5 | 晚班 |", b.Text);
            Assert.Contains("| 12 | 0 | 12 | 4 | 3 | 早班 |", b.Text);
            Assert.Single(Regex.Matches(b.Html, ">下班登记<"));
            Assert.Single(Regex.Matches(b.Html, "alt=\"进行中\""));
            var other = Browser.As("admin", "admin").Get("PersonnelUse.aspx");
            Assert.Equal(other.Options("DropDownList1")[0], other.Field("DropDownList1"));
            b.Link("下班登记");
            // The only end link belongs to the open row and opens it with Type=1.
            Assert.EndsWith("PersonnelUse_Edit.aspx?id=" + open + "&Type=1", b.Url);
        }

        [Fact]
        public void OnlyTheSystemAdministratorEditsAndDeletes()
        {
            var t = Db.Team("del");
            var id = AddUse(t.personnel, t.server, t.leader, 1, 0, 1, 1, 1);
            // The leader's edit and delete links each answer with a permission alert.
            var b = Browser.As(t.login).Get("PersonnelUse.aspx").Link("编辑");
            Assert.Equal("您没有权限编辑该数据!", b.Alert());
            b.Get("PersonnelUse.aspx").Link("删除");
            Assert.Equal("您没有权限删除该数据!", b.Alert());

            b = Browser.As("admin", "admin").Get("PersonnelUse.aspx").Select("DropDownList1", t.leader).Link("编辑");
            Assert.EndsWith("PersonnelUse_Edit.aspx?id=" + id + "&Type=2", b.Url);
            b.Get("PersonnelUse.aspx").Link("删除");
            Assert.Equal("删除成功", b.Alert());
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM PersonnelUse WHERE ID = @0", id));
        }

        [Fact]
        public void EndOfShiftCountsUpAndCompletes()
        {
            var t = Db.Team("end");
            var id = AddUse(t.personnel, t.server, t.leader, 40, 0, 5, 1, 1);
            var b = Browser.As(t.login).Get("PersonnelUse_Edit.aspx?id=" + id + "&Type=1");
            Assert.Equal("40", b.Field("TextBox1"));
            // another registration opened meanwhile does not change the count this one saves
            Browser.As(t.login).Get("PersonnelUse_Edit.aspx?id=" + AddUse(t.personnel, t.server, t.leader, 1, 2, 1, 2, 1) + "&Type=1");
            // Ending with 25 sets count 2, P_EndJobValue 25, completion 1 and P_AllValue 40 + 25 =
            // 65.
            b.Post(new() { ["TextBox2"] = "25", ["Button1"] = "确认" });
            Assert.Equal("添加成功", b.Alert());
            Assert.Equal("2|25|65|1", Db.Scalar("SELECT CONCAT_WS('|', P_Count, P_EndJobValue, P_AllValue, P_Complete) FROM PersonnelUse WHERE ID = @0", id));

            b = Browser.As("admin", "admin").Get("PersonnelUse_Edit.aspx?id=" + id + "&Type=2");
            // The full edit recomputes the total from both posted values, 50 + 25 = 75, and
            // changes the day to 2.
            b.Post(new() { ["TextBox1"] = "50", ["TextBox2"] = "25", ["DropDownList1"] = "2", ["Button1"] = "确认" });
            Assert.Equal("2|75|2", Db.Scalar("SELECT CONCAT_WS('|', P_Count, P_AllValue, P_Day) FROM PersonnelUse WHERE ID = @0", id));
        }

        [Fact]
        public void AllAddRegistersEveryAccountOfTheChosenLeader()
        {
            var t = Db.Team("all");
            var second = Db.AddProduce(Db.AddPersonnel(t.leader, t.login + "二"), t.server, t.leader, "B2");
            var b = Browser.As("admin", "admin").Get("PersonnelUse_All_Add.aspx").Select("DropDownList2", t.leader);
            // The second employee's name appears as a grid field value, so both accounts of the
            // chosen leader are listed.
            Assert.Contains("value=\"" + t.login + "二\"", b.Html);
            b.Post(new() { ["GridView1$ctl02$txtStartJodValue"] = "11", ["GridView1$ctl03$txtStartJodValue"] = "22", ["GridView1$ctl03$DropDownList1"] = "2", ["Button1"] = "全部登记" });
            Assert.Equal("添加成功", b.Alert());
            // The first row keeps the default day 1 and the second takes the posted day 2, giving
            // "11:1,22:2".
            Assert.Equal("11:1,22:2", Db.Scalar("SELECT GROUP_CONCAT(P_StartJobValue, ':', P_Day ORDER BY ID) FROM PersonnelUse WHERE A_Admin_ID = @0 AND P_Count = 1", t.leader));
        }

        [Fact]
        public void AllListShowsTheChosenLeadersRegistrationsAndTheirState()
        {
            var t = Db.Team("state");
            for (int i = 0; i < 10; i++) AddUse(t.personnel, t.server, t.leader, i, 0, 1, 1, 1);
            AddUse(t.personnel, t.server, t.leader, 99, 1, 1, 2, 1);
            // Marks only the 99 row complete, so one row shows 已完成 and every other row 未完成.
            Db.Scalar("UPDATE PersonnelUse SET P_Complete = '1' WHERE P_StartJobValue = 99 AND A_Admin_ID = @0", t.leader);
            var b = Browser.As("admin", "admin").Get("PersonnelUseAll.aspx").Post(new() { ["DropDownList1"] = t.leader, ["Button1"] = "查询" });
            Assert.Contains("共11条", b.Text);
            Assert.Contains(t.login + "员 | " + t.login + "服 | 99 | 1 | 已完成", b.Text);
            Assert.Contains("| 9 | 0 | 未完成", b.Text);
            // The eleven rows span two pages. The first page holds the 99 row and start 9, and the
            // second holds start 0 with no completed row.
            b.Link("2");
            Assert.Contains("| 0 | 0 | 未完成", b.Text);
            Assert.DoesNotContain("已完成", b.Text);
        }

        [Fact]
        public void CountTotalsTheRowsOfTheFiltersAndTheEndDay()
        {
            var t = Db.Team("count");
            AddUse(t.personnel, t.server, t.leader, 30, 10, 8, 2, 1, "'2026-05-01 09:00'");
            AddUse(t.personnel, t.server, t.leader, 20, 4, 6, 2, 1, "'2026-05-03 23:00'");
            AddUse(t.personnel, t.server, t.leader, 50, 50, 10, 2, 2, "'2026-05-02 20:00'");
            // The day-2 row and the open row dated after the range fall outside the filters. The
            // row at 23:00 on the last day is still counted, so the end day is included in full.
            AddUse(t.personnel, t.server, t.leader, 70, 0, 7, 1, 1, "'2026-05-04 08:00'");
            var b = Browser.As("admin", "admin").Get("PersonnelCount.aspx").Select("DropDownList1", t.leader);
            // DropDownList2 filters on the employee, DropDownList3 on the day, and TextBox5 and
            // TextBox1 give the first and last day.
            b.Post(new() { ["DropDownList2"] = t.personnel, ["DropDownList3"] = "1", ["TextBox5"] = "2026-05-01", ["TextBox1"] = "2026-05-03", ["Button1"] = "统计" });
            // early shift rows of 1 to 3 May: (30+10)/8 = 5 and (20+4)/6 = 4
            Assert.Contains("开始值合计: 50 结束值合计: 14 任务值合计: 14 产值合计: 64 平均产值: 32 平均人产值: 4.5 条数: 2", b.Text);
            // Without a session, the count page redirects to default.aspx.
            Assert.EndsWith("default.aspx", new Browser().Get("PersonnelCount.aspx").Url);
        }
    }
}
