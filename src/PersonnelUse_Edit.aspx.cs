/*
 * Edits one PersonnelUse row chosen by the id query value. On first load, DataBind fills the form
 * from that row and its Personnel row. Button1_Click saves through Dal.PersonnelUse.Update and
 * redirects to PersonnelUse.aspx. P_Count is carried between the two requests in view state. It is
 * raised by one unless the session Type is 1 and the query Type is not 1. Users whose session Type
 * is not 1 also get the task value locked, besides the day and start value.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TalteLix.Model;
using TalteLix.Dal;
using TalteLix.Components;

namespace TalteLix
{
    public partial class PersonnelUse_Edit : System.Web.UI.Page
    {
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
        AspNetPager m_aspnetpage = new AspNetPager();
        PersonnelUseInfo mp = new PersonnelUseInfo();
        Dal.PersonnelUse dp = new Dal.PersonnelUse();
        /// <summary>
        /// Kept in ViewState because the page instance from the first load is gone by the time
        /// Button1_Click runs; it reads 0 if never set.
        /// </summary>
        int count { get { return ViewState["count"] == null ? 0 : (int)ViewState["count"]; } set { ViewState["count"] = value; } }
        public void DataBind()
        {
            m_aspnetpage.result = Request.QueryString["id"];
            m_aspnetpage.tableName = "PersonnelUse";
            m_aspnetpage.condition = "ID";
            m_aspnetpage.order = "ID";
            m_aspnetpage.Dcondition = "1";
            m_aspnetpage.Dresult = "1";
            DataTable dt=dp.GetOneModel(m_aspnetpage);
            // P_Count is read only so it can be written back on save. P_Day must match one of the
            // values in DropDownList1, or setting SelectedValue throws.
            count = int.Parse(dt.Rows[0]["P_Count"].ToString());
            DropDownList1.SelectedValue = dt.Rows[0]["P_Day"].ToString();
            TextBox1.Text = dt.Rows[0]["P_StartJobValue"].ToString();
            TextBox3.Text = dt.Rows[0]["P_TaskValue"].ToString();

            // The Personnel lookup uses the P_ID from the PersonnelUse row. If no row matches, the
            // table is empty and Rows[0] throws.
            m_aspnetpage.result = dt.Rows[0]["P_ID"].ToString();
            m_aspnetpage.tableName = "Personnel";
            m_aspnetpage.condition = "P_ID";
            m_aspnetpage.order = "P_ID";
            m_aspnetpage.Dcondition = "2";
            m_aspnetpage.Dresult = "2";
            dt=dp.GetOneModel(m_aspnetpage);
            TextBox8.Text = dt.Rows[0]["A_Admin_ID"].ToString();
            TextBox9.Text = dt.Rows[0]["P_Name"].ToString();
            if (int.Parse(Session["Type"].ToString()) != 1)
            {
                DropDownList1.Enabled = false;
                TextBox1.Enabled = false;
                TextBox3.Enabled = false;
                Label7.Text = "注意！确认后不得修改,当前是下班登记";
            }
            else 
            {
                Label7.Text = "";
                if (int.Parse(Request.QueryString["Type"].ToString()) == 1)
                {
                    DropDownList1.Enabled = false;
                }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            mp.ID = int.Parse(Request.QueryString["id"].ToString());
            mp.P_StartJobValue = CommHandler.StringToInt(TextBox1.Text.Trim());
            mp.P_EndJobValue = CommHandler.StringToInt(TextBox2.Text.Trim());
            // Unlike GroupUse, the task value is converted to an int through
            // CommHandler.StringToInt before saving.
            mp.P_TaskValue = CommHandler.StringToInt(TextBox3.Text.Trim());
            // Worked example with a stored P_Count of 5: session Type 1 with query Type 1 saves 6.
            // Session Type 1 with another query Type saves 5. Any other session Type saves 6. When
            // the session Type is 1, a missing Type query value makes ToString throw.
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                if (int.Parse(Request.QueryString["Type"].ToString()) == 1)
                {
                    mp.P_Count = ++count;
                }
                else
                {
                    mp.P_Count = count;
                }
            }
            else
            {
                mp.P_Count = ++count;
            }
            mp.P_Day = int.Parse(DropDownList1.SelectedValue);
            dp.Update(mp);
            MessageHelper.AlertRedirect("添加成功", "PersonnelUse.aspx");
        }
    }
}
