/*
 * Form page that adds an account record. On first load, when the session has a Type,
 * DropDownListData fills the employee list and the server list. Button1_Click copies the form into
 * a ProduceInfo, looks up the chosen employee's A_Admin_ID and calls Save, which stamps the time
 * and visibility, adds the row and redirects. DropDownListData and Save are virtual so that
 * Produce_Edit can reuse the whole form for editing.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TalteLix.Model;
using TalteLix.Components;

namespace TalteLix
{
    public partial class Produce_Add : System.Web.UI.Page
    {
        protected AspNetPager m_aspnetpage = new AspNetPager();
        protected Dal.Produce dp = new Dal.Produce();
        ProduceInfo mp = new ProduceInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["Type"] != null)
                {
                    DropDownListData();
                }
                else
                {
                    Response.Redirect("default.aspx");
                }
            }
        }
        //员工(组长只看自己的)和服务器下拉列表
        public virtual void DropDownListData()
        {
            m_aspnetpage.tableName = "Personnel";
            // Type 1 passes the pair "1" and "1" as filter column and value, the same pair the
            // server list uses below. Any other type limits the employees to those whose
            // A_Admin_ID equals the session's A_LoginID.
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                m_aspnetpage.condition = "1";
                m_aspnetpage.result = "1";
            }
            else
            {
                m_aspnetpage.condition = "A_Admin_ID";
                m_aspnetpage.result = Session["A_LoginID"].ToString();
            }
            m_aspnetpage.order = "P_ID";
            // This asks only for employees whose P_Hide is 2, the value Save gives new records.
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DropDownList1.DataSource = dp.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList1.DataTextField = "P_Name";
            DropDownList1.DataValueField = "P_ID";
            DropDownList1.DataBind();
            m_aspnetpage.tableName = "Server";
            m_aspnetpage.condition = "1";
            m_aspnetpage.result = "1";
            m_aspnetpage.order = "S_ID";
            m_aspnetpage.Dcondition = "1";
            m_aspnetpage.Dresult = "1";
            DropDownList2.DataSource = dp.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList2.DataTextField = "S_Name";
            DropDownList2.DataValueField = "S_ID";
            DropDownList2.DataBind();
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            mp.P_ID = int.Parse(DropDownList1.SelectedValue);
            mp.S_ServerID = int.Parse(DropDownList2.SelectedValue);
            mp.P_Skill = TextBox1.Text.Trim();
            mp.P_Monture = TextBox2.Text.Trim();
            mp.P_Value = CommHandler.StringToInt(TextBox3.Text.Trim());
            mp.P_Lose = CommHandler.StringToInt(TextBox4.Text.Trim());
            mp.P_Job = TextBox5.Text.Trim();
            mp.P_BusinessID = TextBox6.Text.Trim();
            mp.P_Grade = TextBox7.Text.Trim();
            // The shared m_aspnetpage is filled again to fetch the chosen employee's row, and that
            // row's A_Admin_ID becomes the record's owner. So when a type-1 user adds a record for
            // an employee who belongs to a leader, the record is filed under that leader, not
            // under the user.
            m_aspnetpage.tableName = "Personnel";
            m_aspnetpage.condition = "P_ID";
            m_aspnetpage.result = DropDownList1.SelectedValue;
            m_aspnetpage.order = "P_ID";
            m_aspnetpage.Dcondition = "1";
            m_aspnetpage.Dresult = "1";
            mp.A_Admin_ID = int.Parse(dp.GetOneModel(m_aspnetpage).Rows[0]["A_Admin_ID"].ToString());
            Save(mp);
        }
        protected virtual void Save(ProduceInfo mp)
        {
            // Only adding sets P_Time and P_Hide; Produce_Edit's override of Save sets neither.
            mp.P_Time = DateTime.Now;
            mp.P_Hide = 2;
            dp.Add(mp);
            MessageHelper.AlertRedirect("添加成功", "Produce.aspx");
        }
    }
}
