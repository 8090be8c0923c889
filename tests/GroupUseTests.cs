/*
 * Exercises the group-use pages end to end. Each test builds a team tuple of login, leader,
 * personnel, server and produce ids, seeds GroupUse rows through the GroupUse_Add procedure, then
 * drives the pages through browser sessions and checks both page text and stored columns. G_Count
 * 1 marks an open registration and 2 an ended one. G_Day 1 shows as 早班 and 2 as 晚班. Edit links
 * carry Type=1 for the leader's end-of-shift page and Type=2 for the system administrator's full
 * edit.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace TalteLix.Tests
{
    public class GroupUseTests
    {
        /// <summary>
        /// Seeds one registration and returns its id as text, taken as the highest ID in GroupUse
        /// after the call. The start value fills both the third and the seventh procedure slots,
        /// and NOW() stamps the time. The business id is the login followed by 号, the value the
        /// pages show for the team's account. Example: start 10, end 40, count 2, day 2 gives an
        /// ended late-shift row.
        /// </summary>
        public static string AddGroupUse((string login, string leader, string personnel, string server, string produce) t, int start, int end, int count, int day)
        {
            Db.Scalar("CALL GroupUse_Add(@0, @1, @2, @3, @4, NOW(), @2, @5, @6, @7)", t.personnel, t.server, start, end, t.login + "号", count, day, t.leader);
            return Db.Scalar("SELECT MAX(ID) FROM GroupUse").ToString();
        }

        [Fact]
        public void GetLinksEachAccountAndAddRegistersWithItsBusinessId()
        {
            var t = Db.Team("gget");
            var b = Browser.As(t.login).Get("GroupUseGet.aspx");
            // The href is in single quotes and its ampersands are HTML-encoded, so it is decoded
            // before it is compared with the expected query string.
            var link = WebUtility.HtmlDecode(Regex.Match(b.Html, "href='(GroupUse_Add[^']*)'").Groups[1].Value);
            Assert.Equal($"GroupUse_Add.aspx?id={t.personnel}&Produce_ID={t.produce}&S_ServerID={t.server}&A_Admin_ID={t.leader}&Type=1", link);
            // A browser without a session that follows the same link is expected to land on
            // default.aspx.
            Assert.EndsWith("default.aspx", new Browser().Get(link).Url);
            b.Get(link);
            Assert.Equal(t.login + "号", b.Field("TextBox3"));
            // Posting start 300 and day 2 must store end 0, count 1 and the prefilled business id,
            // as the query below checks.
            b.Post(new() { ["TextBox1"] = "300", ["DropDownList1"] = "2", ["Button1"] = "确认" });
            Assert.Equal("添加成功", b.Alert());
            Assert.Equal("300|0|1|2|" + t.login + "号", Db.Scalar("SELECT CONCAT_WS('|', G_StartJobValue, G_EndJobValue, G_Count, G_Day, P_BusinessID) FROM GroupUse WHERE A_Admin_ID = @0 AND P_ID = @1", t.leader, t.personnel));
        }

        [Fact]
        public void ListShowsNamesAndEndedRowsLoseTheirEndLink()
        {
            // Adds one more leader so the drop-down holds more than one choice, which lets the
            // fresh page's default differ from the chosen leader.
            Db.AddAdmin(Db.Unique("gfirst"), 3);
            var t = Db.Team("glist");
            AddGroupUse(t, 10, 40, 2, 2);
            // End 0 and count 1 make this the only open row, so exactly one end link and one
            // in-progress image are expected.
            var open = AddGroupUse(t, 20, 0, 1, 1);
            var b = Browser.As("admin", "admin").Get("GroupUse.aspx").Select("DropDownList1", t.leader);
            Assert.Contains("| N" + t.login + "员 | " + t.login + "员 | " + t.login + "服 | 10 | 40 | " + t.login + "号 | 晚班 |", b.Text);
            Assert.Contains("| 20 | 0 | " + t.login + "号 | 早班 |", b.Text);
            Assert.Single(Regex.Matches(b.Html, ">下班登记<"));
            Assert.Single(Regex.Matches(b.Html, "alt=\"进行中\""));
            var other = Browser.As("admin", "admin").Get("GroupUse.aspx");
            // A second administrator session must start on the first option, which shows that the
            // choice made in b belongs to that session alone.
            Assert.Equal(other.Options("DropDownList1")[0], other.Field("DropDownList1"));
            b.Link("下班登记");
            Assert.EndsWith("GroupUse_Edit.aspx?id=" + open + "&Type=1", b.Url);
        }

        [Fact]
        public void OnlyTheSystemAdministratorEditsAndDeletes()
        {
            var t = Db.Team("gdel");
            var id = AddGroupUse(t, 1, 0, 1, 1);
            // The team login is a leader. Its list shows 编辑 and 删除 links, but following either one
            // gives a permission alert, and the row stays until the administrator deletes it.
            var b = Browser.As(t.login).Get("GroupUse.aspx").Link("编辑");
            Assert.Equal("您没有权限编辑该数据!", b.Alert());
            b.Get("GroupUse.aspx").Link("删除");
            Assert.Equal("您没有权限删除该数据!", b.Alert());

            b = Browser.As("admin", "admin").Get("GroupUse.aspx").Select("DropDownList1", t.leader).Link("编辑");
            Assert.EndsWith("GroupUse_Edit.aspx?id=" + id + "&Type=2", b.Url);
            b.Get("GroupUse.aspx").Link("删除");
            Assert.Equal("删除成功", b.Alert());
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM GroupUse WHERE ID = @0", id));
        }

        [Fact]
        public void EditEndsOrChangesOneRegistration()
        {
            var t = Db.Team("gend");
            var id = AddGroupUse(t, 30, 0, 1, 1);
            var b = Browser.As(t.login).Get("GroupUse_Edit.aspx?id=" + id + "&Type=1");
            Assert.Equal("30", b.Field("TextBox1"));
            // another registration opened meanwhile does not change the count this one saves
            Browser.As(t.login).Get("GroupUse_Edit.aspx?id=" + AddGroupUse(t, 1, 2, 2, 1) + "&Type=1");
            b.Post(new() { ["TextBox2"] = "90", ["Button1"] = "确认" });
            Assert.Equal("添加成功", b.Alert());
            // The count goes from 1 to 2, and G_AllCount comes out as 90, the posted end value,
            // not start plus end (30 + 90 = 120).
            Assert.Equal("2|90|90", Db.Scalar("SELECT CONCAT_WS('|', G_Count, G_EndJobValue, G_AllCount) FROM GroupUse WHERE ID = @0", id));

            b = Browser.As("admin", "admin").Get("GroupUse_Edit.aspx?id=" + id + "&Type=2");
            // The full edit also rewrites the business id and the day, while the count stays 2.
            b.Post(new() { ["TextBox2"] = "95", ["TextBox3"] = "新号", ["DropDownList1"] = "2", ["Button1"] = "确认" });
            Assert.Equal("2|95|新号|2", Db.Scalar("SELECT CONCAT_WS('|', G_Count, G_EndJobValue, P_BusinessID, G_Day) FROM GroupUse WHERE ID = @0", id));
        }

        [Fact]
        public void AllAddRegistersEveryShownAccountOfTheChosenLeader()
        {
            var t = Db.Team("gall");
            // Adds a second employee with account B2 under the same leader and server. The account
            // GONE is then hidden with P_Hide 1 and must get neither a grid row nor a
            // registration.
            Db.AddProduce(Db.AddPersonnel(t.leader, t.login + "二"), t.server, t.leader, "B2");
            var hidden = Db.AddProduce(t.personnel, t.server, t.leader, "GONE");
            Db.Scalar("UPDATE Produce SET P_Hide = 1 WHERE ID = @0", hidden);
            var b = Browser.As("admin", "admin").Get("GroupUse_AllAdd.aspx").Select("DropDownList2", t.leader);
            // GridView data rows are named ctl02, ctl03 and so on after the header, so ctl03 is
            // the second account.
            Assert.Equal("B2", b.Field("GridView1$ctl03$txtTaskValue"));
            b.Post(new() { ["GridView1$ctl02$txtStartJodValue"] = "11", ["GridView1$ctl03$txtStartJodValue"] = "22", ["Button1"] = "全部登记" });
            Assert.Equal("添加成功", b.Alert());
            Assert.Equal(t.login + "号:11,B2:22", Db.Scalar("SELECT GROUP_CONCAT(P_BusinessID, ':', G_StartJobValue ORDER BY ID) FROM GroupUse WHERE A_Admin_ID = @0 AND G_Count = 1", t.leader));
        }

        [Fact]
        public void AllDownEndsEveryOpenRegistrationOfTheChosenLeader()
        {
            var t = Db.Team("gdown");
            var first = AddGroupUse(t, 5, 0, 1, 1);
            var second = AddGroupUse(t, 6, 0, 1, 2);
            AddGroupUse(t, 7, 70, 2, 1);
            var b = Browser.As("admin", "admin").Get("GroupUse_AllDown.aspx").Select("DropDownList2", t.leader);
            // The second grid row shows day 2, the stored day of the second open registration.
            Assert.Equal("2", b.Field("GridView1$ctl03$DropDownList1"));
            b.Post(new() { ["GridView1$ctl02$txtEntJodValue"] = "50", ["GridView1$ctl03$txtEntJodValue"] = "60", ["Button1"] = "全部下班" });
            Assert.Contains("location.href='GroupUse.aspx'", b.Html);
            // Both open rows end with count 2 and their posted end values, while G_Day keeps what
            // was stored.
            Assert.Equal("2|50|1", Db.Scalar("SELECT CONCAT_WS('|', G_Count, G_EndJobValue, G_Day) FROM GroupUse WHERE ID = @0", first));
            Assert.Equal("2|60|2", Db.Scalar("SELECT CONCAT_WS('|', G_Count, G_EndJobValue, G_Day) FROM GroupUse WHERE ID = @0", second));
        }

        [Fact]
        public void SellListShowsAllRegistrationsWithTheirSaleLink()
        {
            var t = Db.Team("gsell");
            var id = AddGroupUse(t, 1, 2, 2, 2);
            var sales = Db.Unique("sales");
            Db.AddAdmin(sales, 2);
            var b = Browser.As(sales).Get("GroupUse_Sell.aspx");
            // The sale list shows every registration in the table, not only this team's, so the
            // expected total is read from the table at run time.
            var rows = (long)Db.Scalar("SELECT COUNT(*) FROM GroupUse");
            Assert.Contains("共" + rows + "条", b.Text);
            Assert.Contains("| " + t.login + "员 | " + t.login + "服 | " + t.login + "号 | 2 | 晚班 |", b.Text);
            // In the markup the ampersand of the link appears HTML-encoded as &amp;.
            Assert.Contains("Sell_Add.aspx?id=" + id + "&amp;day=2", b.Html);
        }
    }
}
