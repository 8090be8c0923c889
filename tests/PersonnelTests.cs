/*
 * Covers the employee pages: listing a leader's employees across pages, hiding on delete, adding,
 * and editing. The system administrator picks a leader from DropDownList1. A type-3 leader sees
 * only their own employees, gets no such drop-down and is refused deletes. Deleting sets P_Hide to
 * 1, while shown employees keep P_Hide 2.
 */
using Xunit;

namespace TalteLix.Tests
{
    public class PersonnelTests
    {
        [Fact]
        public void AdminListsTheChosenLeadersEmployeesPagesAndDeleteHides()
        {
            Db.AddAdmin(Db.Unique("first"), 3);
            var leader = Db.Unique("lead");
            var id = Db.AddAdmin(leader, 3);
            // Eleven employees overflow the first page, so the eleventh appears only after
            // following page link 2.
            for (int i = 1; i <= 11; i++) Db.AddPersonnel(id, leader + "员" + i);
            var b = Browser.As("admin", "admin").Get("Personnel.aspx").Select("DropDownList1", id);
            Assert.Contains("共11条", b.Text);
            // The columns run name, phone, address, start date and leader login.
            Assert.Contains(leader + "员1 | 139 | 地址 | 2026-01-01 | " + leader + " |", b.Text);
            Assert.DoesNotContain(leader + "员11", b.Text);
            // another administrator's page starts at the first leader, not at this one's choice
            var other = Browser.As("admin", "admin").Get("Personnel.aspx");
            Assert.Equal(other.Options("DropDownList1")[0], other.Field("DropDownList1"));
            b.Link("2");
            Assert.Contains(leader + "员11", b.Text);
            b.Link("删除", leader + "员11");
            Assert.Equal("删除成功", b.Alert());
            // Delete hides the row instead of removing it, and the total drops from 11 to 10.
            Assert.Equal(1, Db.Scalar("SELECT P_Hide FROM Personnel WHERE P_Name = @0", leader + "员11"));
            Assert.Contains("共10条", b.Get("Personnel.aspx").Text);
        }

        [Fact]
        public void AdminOnPageTwoChoosesALeaderWithFewerEmployeesAndSeesThem()
        {
            var many = Db.AddAdmin(Db.Unique("many"), 3);
            var few = Db.Unique("few");
            var fewId = Db.AddAdmin(few, 3);
            for (int i = 1; i <= 11; i++) Db.AddPersonnel(many, few + "多" + i);
            Db.AddPersonnel(fewId, few + "员");
            // After moving to page 2 of the first leader, choosing a leader with a single employee
            // must still show that row, so the page index cannot stay past the end of the shorter
            // list.
            var b = Browser.As("admin", "admin").Get("Personnel.aspx").Select("DropDownList1", many).Link("2").Select("DropDownList1", fewId);
            Assert.Contains("共1条", b.Text);
            Assert.Contains(few + "员 | 139", b.Text);
        }

        [Fact]
        public void LeaderSeesOwnEmployeesAndMayNotDelete()
        {
            var mine = Db.Unique("mine");
            var other = Db.Unique("other");
            Db.AddPersonnel(Db.AddAdmin(mine, 3), mine + "员");
            Db.AddPersonnel(Db.AddAdmin(other, 3), other + "员");
            var b = Browser.As(mine).Get("Personnel.aspx");
            Assert.Contains(mine + "员", b.Text);
            Assert.DoesNotContain(other, b.Text);
            Assert.DoesNotContain("DropDownList1", b.Html);
            b.Link("删除", mine + "员");
            Assert.Equal("您没有权限删除该数据!", b.Alert());
            // The refused delete leaves P_Hide at 2.
            Assert.Equal(2, Db.Scalar("SELECT P_Hide FROM Personnel WHERE P_Name = @0", mine + "员"));
        }

        [Fact]
        public void AddPutsTheEmployeeUnderTheChosenLeaderOrTheLeaderHimself()
        {
            var leader = Db.Unique("lead");
            var id = Db.AddAdmin(leader, 3);
            var b = Browser.As("admin", "admin").Get("Personnel_Add.aspx")
                .Post(new() { ["TextBox1"] = "A1", ["TextBox2"] = leader + "甲", ["TextBox3"] = "1", ["TextBox5"] = "2026-03-01", ["DropDownList1"] = id, ["Button1"] = "添加" });
            Assert.Equal("添加成功", b.Alert());
            // The leader's post sends no DropDownList1, and the employee goes under the leader, so
            // both added employees count toward id.
            b = Browser.As(leader).Get("Personnel_Add.aspx")
                .Post(new() { ["TextBox1"] = "A2", ["TextBox2"] = leader + "乙", ["TextBox3"] = "1", ["TextBox5"] = "2026-03-02", ["Button1"] = "添加" });
            Assert.Equal("添加成功", b.Alert());
            Assert.Equal(2L, Db.Scalar("SELECT COUNT(*) FROM Personnel WHERE A_Admin_ID = @0 AND P_Hide = 2", id));
        }

        [Fact]
        public void EditShowsAndSavesAsLeaderAndAsAdmin()
        {
            var leader = Db.Unique("lead");
            var id = Db.AddAdmin(leader, 3);
            var other = Db.AddAdmin(Db.Unique("other"), 3);
            var pid = Db.AddPersonnel(id, leader + "员");
            var b = Browser.As(leader).Get("EditPersonnel.aspx?id=" + pid);
            Assert.Equal(leader + "员", b.Field("TextBox_P_Name"));
            Assert.Equal("2026-01-01", b.Field("TextBox_P_StartTime"));
            b.Post(new() { ["TextBox_P_Phone"] = "555", ["Button1"] = "保存" });
            Assert.Equal("修改成功", b.Alert());
            Assert.Equal("555", Db.Scalar("SELECT P_Phone FROM Personnel WHERE P_ID = @0", pid));

            b = Browser.As("admin", "admin").Get("EditPersonnel.aspx?id=" + pid);
            // The administrator's edit page preselects the current leader and can move the
            // employee to another one.
            Assert.Equal(id, b.Field("DropDownList1"));
            b.Post(new() { ["DropDownList1"] = other, ["Button1"] = "保存" });
            // A_Admin_ID comes back as an int, so the string id is parsed before comparing.
            Assert.Equal(int.Parse(other), Db.Scalar("SELECT A_Admin_ID FROM Personnel WHERE P_ID = @0", pid));
        }
    }
}
