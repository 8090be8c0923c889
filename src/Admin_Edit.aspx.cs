/*
 * Lets a user whose Session["Type"] is 1 edit the admin record named by the id query string.
 * Page_Load checks the session, and on the first request that carries an id it calls DataBind.
 * DataBind fetches the record through Dal.Admin.GetOneModel and copies its columns into the text
 * boxes and DropDownList1. Button1_Click reads those controls back into an AdminInfo keyed by the
 * same query-string id, passes it to Dal.Admin.Update and redirects. The id therefore has to stay
 * in the URL across the postback.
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
     *          经理修改全部数据
***************/
    public class Admin_Edit : System.Web.UI.Page
    {
        protected HtmlForm form1;
        protected TextBox TextBox1;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected TextBox TextBox2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox TextBox3;
        protected RequiredFieldValidator RequiredFieldValidator3;
        protected TextBox TextBox5;
        protected TextBox TextBox6;
        protected TextBox TextBox7;
        protected DropDownList DropDownList1;
        protected Button Button1;
        Dal.Admin da = new Dal.Admin();
        AdminInfo m_admin =new AdminInfo();
        /// <summary>
        /// m_aspnetpage only carries the table, column and value strings that DataBind hands to
        /// GetOneModel.
        /// </summary>
        AspNetPager m_aspnetpage = new AspNetPager();
        protected void Page_Load(object sender, EventArgs e)
        {
            // There are three nested gates: no login, a login whose Type is not 1, or a first load
            // with no id. Each one ends in an alert and a redirect, so only a type-1 user's first
            // load with an id fills the form.
            if (Session["A_LoginID"]!=null)
            {
                // Assumes Session["Type"] is set whenever A_LoginID is; the value must parse as an
                // int.
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    // Filling the form only on the first load keeps the user's edits. Rebinding on
                    // the postback would overwrite the text boxes before Button1_Click reads them.
                    if (!IsPostBack)
                    {
                        if (Request.QueryString["id"] != null)
                        {
                            // Calls this page's own DataBind. Because it is declared without
                            // override, it hides Control.DataBind instead of overriding it.
                            DataBind();
                        }
                        else
                        {
                            MessageHelper.AlertRedirect("页面加载错误请重新加载", "Admin.aspx");
                        }
                    }
                }
                else
                {
                    MessageHelper.AlertRedirect("对不起您不是管理员请重新登陆!", "default.aspx");
                }
            }
            else
            {
                MessageHelper.AlertRedirect("对不起您还没有登陆!", "default.aspx");
            }
        }
        /**************************描述:相关数据的填充
         * **************************参数:没有任何参数
         * **************************返回值:没有任何返回值************/
        public void DataBind()
        {
            // The raw id string from the URL is the value, with A_Admin_ID as the condition and
            // order columns and the P_Hide/"2" pair. GetOneModel returns a DataTable whose first
            // row is used as the record.
            m_aspnetpage.result =Request.QueryString["id"];
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Admin_ID";
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DataTable dt = da.GetOneModel(m_aspnetpage);
            // Only Rows[0] is read; an empty result throws here before any control is filled.
            TextBox1.Text = dt.Rows[0]["A_Login_ID"].ToString();
            TextBox2.Text = dt.Rows[0]["A_Admin_Name"].ToString();
            TextBox3.Text = dt.Rows[0]["A_Login_Password"].ToString();
            TextBox5.Text = dt.Rows[0]["A_Phone"].ToString();
            TextBox6.Text = dt.Rows[0]["A_Address"].ToString();
            TextBox7.Text = dt.Rows[0]["A_CardID"].ToString();
            // SelectedValue must match one of DropDownList1's existing items, or the setter throws
            // ArgumentOutOfRangeException.
            DropDownList1.SelectedValue = dt.Rows[0]["A_Type"].ToString();
        }
        /**************************描述:执行修改
         * **************************参数:没有参数
         * **************************返回值:没有返回值************************************************/
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The id is parsed again from the query string on the postback. int.Parse throws if it
            // is missing or not numeric.
            m_admin.A_Admin_ID = int.Parse(Request.QueryString["id"]);
            m_admin.A_Login_ID = TextBox1.Text.Trim();
            m_admin.A_Admin_Name = TextBox2.Text.Trim();
            m_admin.A_Login_Password = TextBox3.Text.Trim();
            m_admin.A_Phone = TextBox5.Text.Trim();
            m_admin.A_Address = TextBox6.Text.Trim();
            m_admin.A_CardID = TextBox7.Text.Trim();
            // A_Type comes from the drop-down, so this page can change another admin's type.
            m_admin.A_Type = int.Parse(DropDownList1.SelectedValue.ToString());
            da.Update(m_admin);
            MessageHelper.AlertRedirect("修改成功", "admin.aspx");
        }
    }
}
