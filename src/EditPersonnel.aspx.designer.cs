namespace TalteLix
{
    public partial class EditPersonnel
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox TextBox_ID;
        protected global::System.Web.UI.WebControls.TextBox TextBox_P_Number;
        protected global::System.Web.UI.WebControls.TextBox TextBox_P_Name;
        protected global::System.Web.UI.WebControls.TextBox TextBox_P_Phone;
        protected global::System.Web.UI.WebControls.TextBox TextBox_P_Address;
        protected global::System.Web.UI.WebControls.TextBox TextBox_P_StartTime;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
