/*
 * Sends visitors without Session["A_LoginID"] back to default.aspx with an alert; logged-in
 * visitors get nothing further.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TalteLix.Components;

namespace TalteLix
{
    public class Center : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["A_LoginID"] != null)
            {
   
            }
            else
            {
                MessageHelper.AlertRedirect("对不起您还没有登陆!", "default.aspx");
            }
        }
    }
}
