/*
 * Loads one personnel row, named by the id query value, into text boxes and writes the edited
 * values back. Page_Load fills the admin drop-down in every case and then calls this class's own
 * DataBind, which reads the row and selects its admin. Button1_Click copies the boxes into the
 * PersonnelInfo field and calls Personnel.Update. Button2_Click reloads the row from the database,
 * dropping any unsaved edits.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TalteLix.Dal;
using TalteLix.Model;
using TalteLix.Components;
namespace TalteLix
{
    public partial class EditPersonnel : System.Web.UI.Page
    {
        AspNetPager m_aspnetpage = new AspNetPager();
        TalteLix.Dal.Personnel dp = new TalteLix.Dal.Personnel();
        Dal.Admin da = new Dal.Admin();
        TalteLix.Model.PersonnelInfo mp = new TalteLix.Model.PersonnelInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The second test lets a postback whose session has lost Type reach the redirect
            // below.
            if (!IsPostBack || Session["Type"] == null)
            {
                if (Session["Type"] != null)
                {
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        DropDownListData();
                        DataBind();
                    }
                    else
                    {
                        // Hidden for non-Type-1 users but still bound, so DataBind can select the
                        // row's admin in a populated list.
                        DropDownList1.Visible = false;
                        Label1.Visible = false;
                        DropDownListData();
                        DataBind();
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
        /// <summary>
        /// Hides Page.DataBind, so calls from this class run this lookup rather than data-binding
        /// the control tree.
        /// </summary>
        public void DataBind()
        {
            m_aspnetpage.result = Request.QueryString["id"];
            m_aspnetpage.tableName = "Personnel";
            m_aspnetpage.condition = "P_ID";
            m_aspnetpage.order = "P_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            // Rows[0] below throws IndexOutOfRangeException when no row matches the id.
            DataTable dt = dp.GetOneModel(m_aspnetpage);
            TextBox_ID.Text = dt.Rows[0]["P_ID"].ToString();
            TextBox_P_Number.Text = dt.Rows[0]["P_Number"].ToString();
            TextBox_P_Name.Text = dt.Rows[0]["P_Name"].ToString();
            TextBox_P_Phone.Text = dt.Rows[0]["P_Phone"].ToString();
            TextBox_P_Address.Text = dt.Rows[0]["P_Address"].ToString();
            // Passed through DateTime.Parse so only year-month-day is shown; Button1_Click parses
            // that text back.
            TextBox_P_StartTime.Text = DateTime.Parse(dt.Rows[0]["P_StartTime"].ToString()).ToString("yyyy-MM-dd");
            // Throws if the stored admin ID is not among the drop-down items.
            DropDownList1.SelectedValue = dt.Rows[0]["A_Admin_ID"].ToString();
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // TextBox_ID holds the key loaded by DataBind; int.Parse fails if the box is empty.
            mp.P_ID = int.Parse(TextBox_ID.Text);
            mp.P_Number = TextBox_P_Number.Text;
            mp.P_Name = TextBox_P_Name.Text;
            mp.P_Phone = TextBox_P_Phone.Text;
            mp.P_Address = TextBox_P_Address.Text;
            mp.P_StartTime = DateTime.Parse(TextBox_P_StartTime.Text);
            mp.A_Admin_ID = int.Parse(DropDownList1.SelectedValue);
            // PersonnelInfo's P_Time and P_Hide stay unset, and Personnel.Update does not send
            // them.
            dp.Update( mp);
            MessageHelper.AlertRedirect("修改成功", "Personnel.aspx");
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            DataBind();
        }
    }
}
