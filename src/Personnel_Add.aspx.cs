/*
 * Adds a personnel record. Type 1 users pick the owning admin from a dropdown. Type 3 users have
 * the dropdown hidden, and the record is assigned to their own login id. The session Type is read
 * again on submit to choose how A_Admin_ID is set.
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
    public partial class Personnel_Add : System.Web.UI.Page
    {
        AspNetPager m_aspnetpage = new AspNetPager();
        TalteLix.Dal.Personnel da = new TalteLix.Dal.Personnel();
        TalteLix.Model.PersonnelInfo m_admin = new PersonnelInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Users with a Type other than 1 or 3 keep a visible but unbound dropdown, and on
                // submit they take the else branch.
                if (Session["Type"] != null)
                {
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        DropDownListData();
                    }
                    else if (int.Parse(Session["Type"].ToString()) == 3)
                    {
                        DropDownList1.Visible = false;
                        Label1.Visible = false;
                    }
                }
                else
                {
                    Response.Redirect("default.aspx");
                }
            }
        }

        public void DropDownListData()
        {

            // Asks the data layer for Admin rows using A_Type with value 3 as the condition and
            // A_Admin_ID as the order. The rows fill the dropdown, which shows A_Admin_Name and
            // submits A_Admin_ID.
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Type";
            m_aspnetpage.result = "3";
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DropDownList1.DataSource = da.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList1.DataTextField = "A_Admin_Name";
            DropDownList1.DataValueField = "A_Admin_ID";

            DropDownList1.DataBind();
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Session is read again without a null check, so a session that has expired by the
            // time of the click throws NullReferenceException here.
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                m_admin.P_Number = TextBox1.Text.Trim();
                m_admin.P_Name = TextBox2.Text.Trim();
                m_admin.P_Phone = TextBox3.Text.Trim();
                m_admin.P_Address = TextBox4.Text.Trim();
                // DateTime.Parse uses the server culture and throws FormatException on text it
                // cannot read as a date.
                m_admin.P_StartTime = DateTime.Parse(TextBox5.Text.Trim());
                m_admin.P_Time = DateTime.Now;
                m_admin.A_Admin_ID = int.Parse(DropDownList1.SelectedValue.ToString());
                // Both branches set P_Hide to 2, the same value the dropdown query passes as its
                // Dresult.
                m_admin.P_Hide = 2;
                da.Add(m_admin);
                MessageHelper.AlertRedirect("添加成功", "Personnel.aspx");
            }
            else
            {
                m_admin.P_Number = TextBox1.Text.Trim();
                m_admin.P_Name = TextBox2.Text.Trim();
                m_admin.P_Phone = TextBox3.Text.Trim();
                m_admin.P_Address = TextBox4.Text.Trim();
                m_admin.P_StartTime = DateTime.Parse(TextBox5.Text.Trim());
                m_admin.P_Time = DateTime.Now;
                // A_LoginID is stored as a string by Components.Session, so it is parsed back to
                // an int here.
                m_admin.A_Admin_ID = int.Parse(Session["A_LoginID"].ToString());
                m_admin.P_Hide = 2;
                da.Add(m_admin);
                MessageHelper.AlertRedirect("添加成功", "Personnel.aspx");

            }
        }
    }
}
