/*
 * Header page that shows the signed-in name and a role label, with a sign-out link. Visitors with
 * no Session["Type"] are sent to default.aspx. On first load, Label1 takes
 * Session["A_Admin_Name"], and Label2 shows 系统管理员, 销售管理员 or 组长 for types 1, 2 and 3. Label2 is
 * left unchanged for any other value.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TalteLix.Components;

namespace TalteLix
{
    public class Top : System.Web.UI.Page
    {
        protected LinkButton LinkButton1;
        protected Label Label1;
        protected Label Label2;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    if (Session["Type"] != null)
                    {
                        Label1.Text = Session["A_Admin_Name"].ToString();

                        if (int.Parse(Session["Type"].ToString()) == 1)
                        {
                            Label2.Text = "系统管理员";
                        }
                        else if (int.Parse(Session["Type"].ToString()) == 2)
                        {
                            Label2.Text = "销售管理员";
                        }
                        else if (int.Parse(Session["Type"].ToString()) == 3)
                        {
                            Label2.Text = "组长";
                        }
                    }
                    else
                    {
                        Response.Redirect("default.aspx");
                    }

                }
            }
            else
            {
                Response.Redirect("default.aspx");
            }
        }
        /// <summary>
        /// Clears the login session through the Components Session helper, then reports 退出成功
        /// through MessageHelper.AlertCloseTopWin. The fully qualified name keeps this helper class
        /// apart from the page's own Session property.
        /// </summary>
        protected void LinkButton1_Click(object sender, EventArgs e)
        {
                TalteLix.Components.Session session = new TalteLix.Components.Session();
                session.DisponeSession();
                MessageHelper.AlertCloseTopWin("退出成功");
        }
        
}
}
