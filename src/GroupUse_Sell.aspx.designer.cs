namespace TalteLix
{
    public partial class GroupUse_Sell
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
