namespace TalteLix
{
    public partial class PersonnelUseAll
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.DataList DataList1;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager1;
    }
}
