namespace TalteLix
{
    public partial class AddPersonnel
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Number;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Name;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Phone;
        protected global::System.Web.UI.WebControls.TextBox TextBox_Address;
        protected global::System.Web.UI.WebControls.TextBox TextBox_StartTime;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
