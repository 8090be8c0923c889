/*
 * Records one shift entry for a person. On first load it looks up that person and a product from
 * query string ids and fills read-only boxes. On submit it builds a GroupUseInfo from query values
 * and form input and passes it to the data layer.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TalteLix.Model;
using TalteLix.Dal;
using TalteLix.Components;

namespace TalteLix
{
    public partial class GroupUse_Add : System.Web.UI.Page
    {
        AspNetPager m_aspnetpage = new AspNetPager();
        GroupUseInfo mp = new GroupUseInfo();
        TalteLix.Dal.GroupUse dp = new TalteLix.Dal.GroupUse();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    DataBind();
                }
            }
            else
            {
                Response.Redirect("default.aspx");
            }
        }
        /// <summary>
        /// This declares a public DataBind, which hides the inherited Control.DataBind for calls
        /// made through this class.
        /// </summary>
        public void DataBind()
        {
            m_aspnetpage.result = Request.QueryString["id"];
            m_aspnetpage.tableName = "Personnel";
            m_aspnetpage.condition = "P_ID";
            m_aspnetpage.order = "P_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            // Rows[0] is read without a check, so an id that matches no row throws
            // IndexOutOfRangeException.
            System.Data.DataTable dt = dp.GetOneModel(m_aspnetpage);
            TextBox8.Text = dt.Rows[0]["A_Admin_ID"].ToString();
            TextBox9.Text = dt.Rows[0]["P_Name"].ToString();

            // The same parameter object is reused, so every field the first query set is assigned
            // again here before the second lookup.
            m_aspnetpage.result = Request.QueryString["Produce_ID"];
            m_aspnetpage.tableName = "Produce";
            m_aspnetpage.condition = "ID";
            m_aspnetpage.order = "ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            System.Data.DataTable dty = dp.GetOneModel(m_aspnetpage);
            TextBox3.Text = dty.Rows[0]["P_BusinessID"].ToString();
            // A missing Type query value makes int.Parse throw ArgumentNullException; Label7 gets
            // its clock-in notice only when Type is 1.
            if (int.Parse(Request.QueryString["Type"]) == 1)
            {
                Label7.Text = "注意！每天只有2次机会登记,确认后不得修改,当前是上班登记";
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            mp.P_ID = int.Parse(Request.QueryString["id"]);
            mp.S_ServerID = int.Parse(Request.QueryString["S_ServerID"]);
            // The same parsed TextBox1 value is used as both the start value and the running
            // total, and the count begins at 1 with the end value at 0.
            mp.G_StartJobValue = CommHandler.StringToInt(TextBox1.Text.Trim());
            mp.G_EndJobValue = 0;
            // TextBox3 was filled on first load and keeps that text through the postback, so the
            // business id comes from the Produce lookup.
            mp.P_BusinessID = TextBox3.Text;
            mp.G_Time = DateTime.Now;
            mp.G_AllCount = CommHandler.StringToInt(TextBox1.Text.Trim());
            mp.G_Count = 1;
            mp.G_Day = int.Parse(DropDownList1.SelectedValue);
            mp.A_Admin_ID = int.Parse(Request.QueryString["A_Admin_ID"]);
            dp.Add(mp);
            MessageHelper.AlertRedirect("添加成功", "GroupUse.aspx");
        }

    }
}
