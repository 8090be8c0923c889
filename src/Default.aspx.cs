/*
 * Handles the login form. The trimmed name and password go into an AdminInfo model, and
 * Dal.Admin.Login returns the matching rows. On a match, the row's A_Admin_ID, A_Admin_Name and
 * A_Type fill a Session object, SetSession is called and the browser is redirected to main.aspx.
 * When no row comes back, a failure alert is shown.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using TalteLix.Components;

namespace TalteLix
{
    public partial class _Default : System.Web.UI.Page
    {
        private Dal.Admin da = new Dal.Admin();
        private Model.AdminInfo ma = new Model.AdminInfo();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {

            }
        }

        protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
        {
            ma.A_Login_ID = txt_LoginName.Text.Trim();
            ma.A_Login_Password = txt_Pwd.Text.Trim();
            DataTable dt = da.Login(ma);
            // If several rows match, only the first is used.
            if (dt.Rows.Count > 0)
            {
                Session us = new Session();
                us.LoginID = int.Parse(dt.Rows[0]["A_Admin_ID"].ToString());
                us.LoginName = dt.Rows[0]["A_Admin_Name"].ToString();
                us.Type = int.Parse(dt.Rows[0]["A_Type"].ToString());
                us.SetSession();
                MessageHelper.AlertRedirect("登陆成功", "main.aspx");
            }
            else
            {
                MessageHelper.Alert("登陆失败");
            }
        }
    }
}
