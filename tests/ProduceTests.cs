/*
 * Covers the game-account pages: listing one leader's accounts, hiding on delete, refusing deletes
 * to a leader, and adding and editing as a leader. Deleting sets P_Hide to 1, and added accounts
 * are stored with P_Hide 2.
 */
using Xunit;

namespace TalteLix.Tests
{
    public class ProduceTests
    {
        [Fact]
        public void ListShowsNamesOfTheChosenLeaderAndDeleteHides()
        {
            Db.AddAdmin(Db.Unique("first"), 3);
            var leader = Db.Unique("lead");
            var id = Db.AddAdmin(leader, 3);
            var server = Db.Unique("srv");
            var produce = Db.AddProduce(Db.AddPersonnel(id, leader + "员"), Db.AddServer(server), id, "BIZ1");
            var b = Browser.As("admin", "admin").Get("Produce.aspx").Select("DropDownList1", id);
            // The columns run the N-prefixed name, employee name, server, skill, mount, value,
            // loss, class, business id and one more number.
            Assert.Contains("N" + leader + "员 | " + leader + "员 | " + server + " | 技能 | 坐骑 | 100 | 5 | 职业 | BIZ1 | 60 |", b.Text);
            b.Link("删除", "BIZ1");
            Assert.Equal("删除成功", b.Alert());
            Assert.Equal(1, Db.Scalar("SELECT P_Hide FROM Produce WHERE ID = @0", produce));

            // another administrator's page starts at the first leader, not at this one's choice
            var other = Browser.As("admin", "admin").Get("Produce.aspx");
            Assert.Equal(other.Options("DropDownList1")[0], other.Field("DropDownList1"));

            var mine = Db.AddAdmin(Db.Unique("mine"), 3);
            Db.AddProduce(Db.AddPersonnel(mine, "x"), Db.AddServer("s"), mine, "MINE");
            // Only the id of this admin was kept, so its login is read back from Admin before
            // signing in.
            b = Browser.As(Db.Scalar("SELECT A_Login_ID FROM Admin WHERE A_Admin_ID = @0", mine).ToString()).Get("Produce.aspx");
            Assert.Contains("MINE", b.Text);
            b.Link("删除", "MINE");
            Assert.Equal("您没有权限删除该数据!", b.Alert());
        }

        [Fact]
        public void AddAndEditAnAccountAsLeader()
        {
            var leader = Db.Unique("lead");
            var id = Db.AddAdmin(leader, 3);
            var pid = Db.AddPersonnel(id, leader + "员");
            var sid = Db.AddServer(Db.Unique("srv"));
            var b = Browser.As(leader).Get("Produce_Add.aspx");
            // The leader's employee drop-down offers exactly the one employee under that leader.
            Assert.Equal(new[] { pid }, b.Options("DropDownList1"));
            b.Post(new() { ["DropDownList2"] = sid, ["TextBox1"] = "剑", ["TextBox3"] = "300", ["TextBox6"] = leader, ["TextBox7"] = "70", ["Button1"] = "保存" });
            Assert.Equal("添加成功", b.Alert());
            // The saved row is found by business id, employee, server, leader, value 300 and
            // P_Hide 2, and its id is kept for the edit page.
            var produce = Db.Scalar("SELECT ID FROM Produce WHERE P_BusinessID = @0 AND P_ID = @1 AND S_ServerID = @2 AND A_Admin_ID = @3 AND P_Value = 300 AND P_Hide = 2", leader, pid, sid, id).ToString();

            b.Get("Produce_Edit.aspx?id=" + produce);
            Assert.Equal("剑", b.Field("TextBox1"));
            // The edit page preselects the stored server.
            Assert.Equal(sid, b.Field("DropDownList2"));
            b.Post(new() { ["TextBox1"] = "刀", ["TextBox4"] = "9", ["Button1"] = "保存" });
            Assert.Equal("修改成功", b.Alert());
            Assert.Equal("刀", Db.Scalar("SELECT P_Skill FROM Produce WHERE ID = @0", produce));
            // The post changes the skill and sets P_Lose to 9.
            Assert.Equal(9, Db.Scalar("SELECT P_Lose FROM Produce WHERE ID = @0", produce));
        }
    }
}
