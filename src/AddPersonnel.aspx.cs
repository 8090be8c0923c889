/*
 * Adds a personnel record after checking the entered number against admin login IDs. Page_Load
 * lets through only sessions that hold a Type value. Type 1 users get a drop-down of admins whose
 * A_Type is 3; other users have the number box hidden and prefilled with their login ID.
 * Button1_Click fills the PersonnelInfo field, asks Admin.Question about the number, and only then
 * calls Personnel.Add and redirects to the list. The single AspNetPager instance is reused as the
 * query-parameter bag for every lookup, so each caller sets the fields it depends on.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TalteLix.Model;
using TalteLix.Dal;
using TalteLix.Components;

namespace TalteLix
{
    public partial class AddPersonnel : System.Web.UI.Page
    {
        /// <summary>
        /// Parameter bag shared by DropDownListData and Button1_Click. ASP.NET builds a new page
        /// instance for each request, so values set here do not carry over between postbacks.
        /// </summary>
        AspNetPager m_aspnetpage = new AspNetPager();
        TalteLix.Dal.Personnel dp = new TalteLix.Dal.Personnel();
        Dal.Admin da = new Dal.Admin();
        TalteLix.Model.PersonnelInfo mp = new TalteLix.Model.PersonnelInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    // int.Parse throws if the session value is not numeric.
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        DropDownListData();
                    }
                    else
                    {
                        DropDownList1.Visible = false;
                        Label1.Visible = false;
                        TextBox_Number.Visible = false;
                        TextBox_Number.Enabled = false;
                        // The box is hidden and disabled but still holds the login ID, which
                        // Button1_Click then reads as P_Number.
                        TextBox_Number.Text = Session["A_LoginID"].ToString();
                    }
                }
            }
            else
            {
                Response.Redirect("default.aspx");
            }
        }
        public void DropDownListData()
        {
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
            mp.P_Number = TextBox_Number.Text;
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Login_ID";
            m_aspnetpage.result = TextBox_Number.Text;
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            // Question receives table Admin with A_Login_ID set to the typed number. The record is
            // added only when it returns true; otherwise an alert is shown and nothing is saved.
            if (da.Question(m_aspnetpage) == true)
            {
                mp.P_Name = TextBox_Name.Text;
                mp.P_Phone = TextBox_Phone.Text;
                mp.P_Address = TextBox_Address.Text;
                // DateTime.Parse throws FormatException on an empty or unreadable start date,
                // before anything is written.
                mp.P_StartTime = DateTime.Parse(TextBox_StartTime.Text);
                mp.A_Admin_ID = int.Parse(DropDownList1.SelectedValue);
                // P_Time records the server's local time of the insert. P_Hide is left at its
                // default of 0.
                mp.P_Time = DateTime.Now;
                dp.Add(mp);
                MessageHelper.AlertRedirect("添加成功", "Personnel.aspx");
            }
            else
            {
                MessageHelper.Alert("账号已注册,请更换账号!");
            }
        }
    }
}
