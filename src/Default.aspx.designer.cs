namespace TalteLix
{
    public partial class _Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::System.Web.UI.WebControls.TextBox txt_LoginName;

        protected global::System.Web.UI.WebControls.TextBox txt_Pwd;

        protected global::System.Web.UI.WebControls.ImageButton ImageButton1;
    }
}
