/*
 * Side menu page that shows or hides menu sections according to Session["Type"]. Visitors with no
 * session type are sent to default.aspx. All seven sections handled here are first made visible.
 * Type 2 then hides every one except D_Sell, type 3 hides D_Sell, D_Count and D_Admin, and any
 * other type leaves all seven shown.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Wuqi.Webdiyer;
using System.Data.SqlClient;

namespace TalteLix
{
    public class Left : System.Web.UI.Page
    {
        protected HtmlGenericControl D_Admin;
        protected HyperLink H_Admin;
        protected HtmlGenericControl D_Personnel;
        protected HyperLink H_Personnel;
        protected HtmlGenericControl D_Produce;
        protected HyperLink H_Produce;
        protected HtmlGenericControl D_PersonnelUse;
        protected HyperLink H_PersonnelUse;
        protected HtmlGenericControl D_GroupUse;
        protected HyperLink H_GroupUse;
        protected HtmlGenericControl D_Count;
        protected HyperLink H_PersonnelCount;
        protected HyperLink H_SellCount;
        protected HtmlGenericControl D_Sell;
        protected HtmlGenericControl D_GroupUse_Sell;
        protected HyperLink H_GroupUse_Sell;
        protected HtmlGenericControl D_H_Sell;
        protected HyperLink H_Sell;

        protected void Page_Load(object sender, EventArgs e)
        {
                if (Session["Type"] != null)
                {
                    D_Admin.Visible = true;
                    D_Personnel.Visible = true;
                    D_Produce.Visible = true;
                    D_PersonnelUse.Visible = true;
                    D_GroupUse.Visible = true;
                    D_Count.Visible = true;
                    D_Sell.Visible = true;
                    // Every section is reset to visible on each load before any hiding, so no
                    // earlier hidden state carries over. Session["Type"] must parse as an int, or
                    // this line throws.
                    if (int.Parse(Session["Type"].ToString()) == 2)//加载隐藏
                    {
                        D_Admin.Visible = false;
                        D_Personnel.Visible = false;
                        D_Produce.Visible = false;
                        D_PersonnelUse.Visible = false;
                        D_GroupUse.Visible = false;
                        D_Count.Visible = false;
                    }
                    else if (int.Parse(Session["Type"].ToString()) == 3)
                    {
                        D_Sell.Visible = false;
                        D_Count.Visible = false;
                        D_Admin.Visible = false;
                    }
                }
                else
                {
                    Response.Redirect("default.aspx");//没登陆跳转回主页
                }
        }
    }
}
