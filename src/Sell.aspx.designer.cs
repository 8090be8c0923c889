namespace TalteLix
{
    public partial class Sell
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.DataList DataList1;

        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    }
}
