/*
 * End-to-end tests of the administrator and server pages. Each test signs in through Browser,
 * posts forms as a user would, and checks the alert text and the database through Db. Accounts are
 * made with Db.AddAdmin under names from Db.Unique, so tests do not clash with rows left by
 * earlier runs. Role numbers show up in the checks as 销售管理员 for 2 and 组长 for 3, and a comment in
 * the tests names 1 as system administrator.
 */
using System.Collections.Generic;
using Xunit;

namespace TalteLix.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// Fills in the add form: the display name is the login plus 名, pw and pw2 go into the two
        /// password boxes, and type is the role chosen in DropDownList1.
        /// </summary>
        static Browser AddThroughPage(Browser b, string login, string pw, string pw2, string type) =>
            b.Get("Admin_Add.aspx").Post(new() { ["TextBox1"] = login, ["TextBox2"] = login + "名", ["TextBox3"] = pw, ["TextBox4"] = pw2, ["DropDownList1"] = type, ["Button1"] = "添加" });

        [Fact]
        public void ListShowsRolesPagesAndDeleteHides()
        {
            for (int i = 0; i < 11; i++) Db.AddAdmin(Db.Unique("list"), 2);
            var gone = Db.Unique("gone");
            var id = Db.AddAdmin(gone, 3);
            var b = Browser.As("admin", "admin").Get("Admin.aspx");
            Assert.Contains("管理员 | 系统管理员", b.Text);
            Assert.Contains("Admin_Edit.aspx?id=1", b.Html);
            // The first page must not yet show the new account, because the eleven accounts added
            // above fill it.
            Assert.DoesNotContain(gone, b.Html);

            var shown = (long)Db.Scalar("SELECT COUNT(*) FROM Admin WHERE P_Hide = 2");
            // (shown + 9) / 10 is the last page at ten rows per page; for example, 23 visible
            // accounts give 32 / 10 = 3.
            b.Link(((shown + 9) / 10).ToString());
            Assert.Contains(gone + " | " + gone + " | 组长", b.Text);
            // Passing the name as the after text clicks the first 删除 that follows it, which is the
            // delete link in that account's row.
            b.Link("删除", gone);
            Assert.Equal("删除成功", b.Alert());
            // Deleting only hides the account, setting P_Hide to 1, and a hidden account can no
            // longer sign in.
            Assert.Equal(1, Db.Scalar("SELECT P_Hide FROM Admin WHERE A_Admin_ID = @0", id));
            Assert.Equal("登陆失败", Browser.As(gone).Alert());
        }

        [Fact]
        public void OnlyASystemAdministratorMayOpenTheAdminPages()
        {
            var login = Db.Unique("lead");
            Db.AddAdmin(login, 3);
            var b = Browser.As(login);
            foreach (var page in new[] { "Admin.aspx", "Admin_Add.aspx", "Admin_Edit.aspx?id=1" })
                Assert.Equal("对不起您不是管理员请重新登陆!", b.Get(page).Alert());
        }

        [Fact]
        public void AddMakesAnAccountOfTheChosenRole()
        {
            var login = Db.Unique("new");
            var b = AddThroughPage(Browser.As("admin", "admin"), login, "secret", "secret", "2");
            Assert.Equal("添加成功", b.Alert());
            // Signing in with the new password and seeing 销售管理员 on Top.aspx proves that both the
            // password and role 2 were stored.
            Assert.Contains("销售管理员", Browser.As(login, "secret").Get("Top.aspx").Text);
        }

        [Fact]
        public void AddWithTwoDifferentPasswordsAddsNothing()
        {
            var login = Db.Unique("twice");
            var b = AddThroughPage(Browser.As("admin", "admin"), login, "one", "two", "3");
            Assert.Equal("两次密码输入错误", b.Alert());
            // 0L is used because MySqlConnector returns COUNT(*) as a long.
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Admin WHERE A_Login_ID = @0", login));
        }

        [Fact]
        public void EditShowsAndSavesOneAdministrator()
        {
            var login = Db.Unique("edit");
            var id = Db.AddAdmin(login, 3);
            var b = Browser.As("admin", "admin").Get("Admin_Edit.aspx?id=" + id);
            Assert.Equal(login, b.Field("TextBox1"));
            Assert.Equal("3", b.Field("DropDownList1"));
            // Only the name and role are changed; Post sends every other field with the value the
            // edit page filled in.
            b.Post(new() { ["TextBox2"] = "新名字", ["DropDownList1"] = "2", ["Button1"] = "保存" });
            Assert.Equal("修改成功", b.Alert());
            Assert.Equal("新名字", Db.Scalar("SELECT A_Admin_Name FROM Admin WHERE A_Admin_ID = @0", id));
            Assert.Equal(2, Db.Scalar("SELECT A_Type FROM Admin WHERE A_Admin_ID = @0", id));
        }

        [Fact]
        public void UpdateOwnDataKeepsABlankPasswordAndRefusesTwoDifferentOnes()
        {
            var login = Db.Unique("self");
            Db.AddAdmin(login, 3);
            var b = Browser.As(login).Get("Admin_Update.aspx");
            Assert.Equal(login, b.Field("TextBox2"));
            Assert.Equal("", b.Field("HiddenField1"));

            b.Post(new() { ["TextBox3"] = "a", ["TextBox4"] = "b", ["Button1"] = "保存" });
            Assert.Equal("输入的密码不一致", b.Alert());

            // a group leader cannot make himself a system administrator
            b.Get("Admin_Update.aspx").Post(new() { ["TextBox2"] = "组长甲", ["DropDownList1"] = "1", ["Button1"] = "保存" });
            Assert.Equal("修改成功", b.Alert());
            // The save reports success but the role stays 3 while the new name is kept, so a
            // leader's choice of role is ignored.
            Assert.Equal(3, Db.Scalar("SELECT A_Type FROM Admin WHERE A_Login_ID = @0", login));
            Assert.Contains("组长甲", Browser.As(login, "pw").Get("Top.aspx").Text);

            // Two matching new passwords replace the old one: pw then fails and new succeeds.
            b.Get("Admin_Update.aspx").Post(new() { ["TextBox3"] = "new", ["TextBox4"] = "new", ["Button1"] = "保存" });
            Assert.Equal("登陆失败", Browser.As(login, "pw").Alert());
            Assert.Equal("登陆成功", Browser.As(login, "new").Alert());
        }

        [Fact]
        public void ServerListAddsPagesAndDeletes()
        {
            var b = Browser.As("admin", "admin");
            var first = Db.Unique("srv");
            // Each post starts from a fresh GET so that it carries the form fields of that page.
            for (int i = 0; i < 11; i++)
                b.Get("Server.aspx").Post(new() { ["TextBox1"] = first + "-" + i, ["Button1"] = "添加" });
            Assert.Equal("添加成功", b.Alert());
            var count = (long)Db.Scalar("SELECT COUNT(*) FROM Server");
            b.Get("Server.aspx");
            Assert.Contains("共" + count + "条", b.Text);
            // The same last-page rule as above applies, and the newest server, suffix -10, is
            // expected on page (count + 9) / 10.
            b.Link(((count + 9) / 10).ToString());
            Assert.Contains(first + "-10", b.Text);
            b.Link("删除", first + "-10");
            Assert.Equal("删除成功", b.Alert());
            Assert.Equal(0L, Db.Scalar("SELECT COUNT(*) FROM Server WHERE S_Name = @0", first + "-10"));
        }

        [Fact]
        public void ServerWithAnEmptyNameIsRefused()
        {
            // A name made of a single space is refused with the no-data alert.
            var b = Browser.As("admin", "admin").Get("Server.aspx").Post(new() { ["TextBox1"] = " ", ["Button1"] = "添加" });
            Assert.Equal("您没有输入任何数据", b.Alert());
        }
    }
}
