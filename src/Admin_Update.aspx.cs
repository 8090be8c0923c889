/*
 * Lets any logged-in user edit their own admin record, found by Session["A_LoginID"] instead of a
 * query string. DataBind fills the form on the first load and keeps the stored password in
 * Session["A_Login_Password"] instead of showing it. Button1_Click requires TextBox3 and TextBox4
 * to match. A non-empty new password is routed through HiddenField1; otherwise the password kept
 * in the session is written back. A_Type is taken from DropDownList1 only when the session Type is
 * 1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TalteLix.Components;
using TalteLix.Dal;
using TalteLix.Model;

namespace TalteLix
{
    /***************日期:2008-3-10																						
     * **************描述:修改管理员密码
     * **************版本:V1.1

***************/
    public class Admin_Update : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox TextBox1;
        protected TextBox TextBox2;
        protected TextBox TextBox3;
        protected TextBox TextBox4;
        protected TextBox TextBox5;
        protected TextBox TextBox6;
        protected TextBox TextBox7;
        protected DropDownList DropDownList1;
        protected Button Button1;
        protected HiddenField HiddenField1;
        Dal.Admin da = new Dal.Admin();
        AdminInfo m_admin = new AdminInfo();
        AspNetPager m_aspnetpage = new AspNetPager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["A_LoginID"] != null)
            {
                // Binding only on the first load stops a postback from replacing the user's typed
                // values.
                if (!IsPostBack)
                {
                    DataBind();
                }
            }
            else
            {
                MessageHelper.AlertRedirect("对不起您还没有登陆!","default.aspx");    //跳转
            }
        }
        /*****************************描述:相关数据的绑定
         * *****************************参数:没有参数
         * *****************************返回值:没有返回值********************/
        public void DataBind()
        {
            // The login id doubles as the A_Admin_ID value; Button1_Click parses the same session
            // value as the record's int key.
            m_aspnetpage.result = Session["A_LoginID"].ToString();
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Admin_ID";
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DataTable dt = da.GetOneModel(m_aspnetpage);
            TextBox1.Text = dt.Rows[0]["A_Login_ID"].ToString();
            TextBox2.Text = dt.Rows[0]["A_Admin_Name"].ToString();
            // The stored password is kept in the session so that leaving both password boxes blank
            // in Button1_Click keeps it unchanged.
            Session["A_Login_Password"] = dt.Rows[0]["A_Login_Password"].ToString();
            TextBox5.Text = dt.Rows[0]["A_Phone"].ToString();
            TextBox6.Text = dt.Rows[0]["A_Address"].ToString();
            TextBox7.Text = dt.Rows[0]["A_CardID"].ToString();
            DropDownList1.SelectedValue = dt.Rows[0]["A_Type"].ToString();
        }
        /*******************************描述:修改数据
         * **********************参数:没有参数
         * *******************************返回值:没有返回值**************************/
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The comparison is on trimmed text, so two blank boxes also match and fall through to
            // keeping the old password.
            if (TextBox3.Text.Trim()==TextBox4.Text.Trim())            //比较两次数据
            {
                if (TextBox3.Text.Trim()!="")                   //为空用原来的密码
                {
                    // Example: "abc" typed twice sets HiddenField1 to "abc", which becomes the new
                    // password. With both boxes blank the field is left untouched, and the session
                    // copy is used if it is empty.
                    HiddenField1.Value = TextBox3.Text.Trim();  //赋值传递
                }
                m_admin.A_Admin_ID = int.Parse(Session["A_LoginID"].ToString());
                m_admin.A_Login_ID = TextBox1.Text.Trim();
                m_admin.A_Admin_Name = TextBox2.Text.Trim();
                // Session["A_Login_Password"] must already be set by DataBind on the first load;
                // its ToString would fail if it were null.
                m_admin.A_Login_Password = HiddenField1.Value != "" ? HiddenField1.Value : Session["A_Login_Password"].ToString();
                m_admin.A_Phone = TextBox5.Text.Trim();
                m_admin.A_Address = TextBox6.Text.Trim();
                m_admin.A_CardID = TextBox7.Text.Trim();
                // Example: a session Type of 2 writes 2 whatever the drop-down shows, while a Type
                // of 1 writes the drop-down's value.
                m_admin.A_Type = int.Parse(Session["Type"].ToString()) == 1 ? int.Parse(DropDownList1.SelectedValue.ToString()) : int.Parse(Session["Type"].ToString());
                da.Update(m_admin);
                // Redirects back to this page, so the next load rebinds from the database.
                MessageHelper.AlertRedirect("修改成功","admin_Update.aspx");
            }
            else
            {
                // Alert with no redirect; the form keeps its posted values.
                MessageHelper.Alert("输入的密码不一致");
            }
        }
    }
}
