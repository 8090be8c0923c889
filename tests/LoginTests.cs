/*
 * Checks sign-in, the frame pages shown after it, the left-menu sections each admin type may see,
 * and the ways a missing or ended session sends the browser back to default.aspx.
 */
using Xunit;

namespace TalteLix.Tests
{
    public class LoginTests
    {
        [Fact]
        public void AdminLogsInAndTopShowsNameAndRole()
        {
            var b = Browser.As("admin", "admin");
            // A successful sign-in answers with an alert and a script redirect to main.aspx.
            Assert.Contains("location.href='main.aspx'", b.Html);
            Assert.Equal("登陆成功", b.Alert());
            b.Get("main.aspx");
            Assert.Contains("Top.aspx", b.Html);
            b.Get("Top.aspx");
            Assert.Contains(">管理员</span>", b.Html);
            Assert.Contains(">系统管理员</span>", b.Html);
        }

        [Fact]
        public void WrongPasswordFails()
        {
            var b = Browser.As("admin", "wrong");
            Assert.Equal("登陆失败", b.Alert());
            b.Get("Top.aspx");
            Assert.EndsWith("/default.aspx", b.Url);
        }

        [Theory]
        [InlineData(2, new[] { "D_Sell" }, new[] { "D_Admin", "D_Personnel", "D_Produce", "D_PersonnelUse", "D_GroupUse", "D_Count" })]
        [InlineData(3, new[] { "D_Personnel", "D_Produce", "D_PersonnelUse", "D_GroupUse" }, new[] { "D_Sell", "D_Count", "D_Admin" })]
        public void LeftHidesTheSectionsOfTheRole(int type, string[] shown, string[] hidden)
        {
            var login = Db.Unique("left");
            Db.AddAdmin(login, type);
            var b = Browser.As(login).Get("Left.aspx");
            foreach (var d in shown) Assert.Contains("id=\"" + d + "\"", b.Html);
            foreach (var d in hidden) Assert.DoesNotContain("id=\"" + d + "\"", b.Html);
        }

        [Fact]
        public void PageWithoutSessionSendsToDefault()
        {
            // Main.aspx redirects at the server, while center.aspx answers with a script redirect,
            // so the two are checked differently.
            var b = new Browser().Get("Main.aspx");
            Assert.EndsWith("/default.aspx", b.Url);
            b.Get("center.aspx");
            Assert.Contains("location.href='default.aspx'", b.Html);
        }

        [Fact]
        public void LogOutFromTopAndOutEndTheSession()
        {
            // The 退出 link on Top.aspx and a direct visit to Out.aspx each end the session, after
            // which Main.aspx redirects again.
            var b = Browser.As("admin", "admin").Get("Top.aspx").Link("退出");
            Assert.Equal("退出成功", b.Alert());
            Assert.EndsWith("/default.aspx", b.Get("Main.aspx").Url);

            b = Browser.As("admin", "admin").Get("Out.aspx");
            Assert.EndsWith("/default.aspx", b.Url);
            Assert.EndsWith("/default.aspx", b.Get("Main.aspx").Url);
        }
    }
}
