namespace TalteLix
{
    public partial class Out
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
