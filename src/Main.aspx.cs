/*
 * Redirects any request whose session has no Type to default.aspx; a session with a Type loads
 * nothing further here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace TalteLix
{
    public partial class Main : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                
                }
            }
            else
            {
                Response.Redirect("default.aspx");
            }
        }
    }
}
