/*
 * Logs the user out on first load: if a Type value is in session, it clears the three login keys
 * through the Session helper, then redirects to default.aspx in either case.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TalteLix.Components;

namespace TalteLix
{
    public partial class Out : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["Type"] != null)
                {
                    // Session here names the Components.Session type, not the page's Session
                    // property, because it appears where a type is expected.
                    Session newsession = new Session();
                    newsession.DisponeSession();
                    Response.Redirect("default.aspx");
                }
                else
                {
                    Response.Redirect("default.aspx");
                }
            }
        }
    }
}
