/*
 * Lets a type-1 user edit one sale record named by the id query string. On the first load,
 * DropDownListData fetches the record and preselects the type, state, server, day and leader
 * lists, binding the server list from Server and the leader list from Type-3 admins. DataListBind
 * then fetches the same record again to fill the text boxes. Button1_Click re-checks the session
 * type, parses every control into a SellInfo keyed by the same id and passes it to
 * Dal.Sell.Update. Both fill methods share ma and set all six of its fields before each query.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TalteLix.Dal;
using TalteLix.Model;

namespace TalteLix
{
    /***************日期:2008-3-7																						
     * **************描述:修改销售任务
     * **************版本:V1.1       
***************/
    public class Sell_Edit : System.Web.UI.Page
	{
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected TextBox TextBox2;
        protected RequiredFieldValidator RequiredFieldValidator2;
        protected TextBox TextBox3;
        protected TextBox TextBox4;
        protected TextBox TextBox5;
        protected TextBox TextBox6;
        protected Label Label2;
        protected DropDownList DropDownList1;
        protected Label Label3;
        protected DropDownList DropDownList2;
        protected Label Label5;
        protected DropDownList DropDownList3;
        protected TextBox TextBox7;
        protected Label Label4;
        protected DropDownList DropDownList4;
        protected Label Label1;
        protected DropDownList DropDownList5;
        protected Button Button1;
        AspNetPager ma = new AspNetPager();
        Dal.Sell ds = new Dal.Sell();
        SellInfo ms = new SellInfo();
		protected void Page_Load(object sender, EventArgs e)
		{
            if (Session["Type"]!=null)
			{
                // With no session or a Type other than 1, nothing is filled and no redirect
                // happens; the page renders with empty controls.
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    if (!IsPostBack)
                    {
                        DropDownListData();
                        DataListBind();
                    }
                }
			}
		}
        /***********************描述:修改销售任务
         * **********************参数:没有参数
         * ***********************返回值:没有返回值******************/
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The type is checked again because Page_Load does not block postbacks from other
            // users.
            if (Session["Type"] != null && int.Parse(Session["Type"].ToString()) == 1)
            {
                // The id comes from the query string again on the postback; int.Parse throws if it
                // is missing.
                ms.S_ID = int.Parse(Request.QueryString["id"]);
                ms.P_BusinessID = TextBox2.Text.Trim();
                ms.S_Count = Components.CommHandler.StringToInt(TextBox3.Text.Trim());
                ms.S_CliectID = TextBox4.Text.Trim();
                // float.Parse throws FormatException on a blank or non-numeric price, and nothing
                // is saved.
                ms.S_Price = float.Parse(TextBox5.Text.Trim());
                ms.S_CliectName = TextBox6.Text.Trim();
                ms.S_Type = int.Parse(DropDownList1.SelectedValue);
                ms.S_State = int.Parse(DropDownList2.SelectedValue);
                ms.S_ServerID = int.Parse(DropDownList3.SelectedValue);
                // TextBox7 was filled from the stored time's ToString in the server culture, so
                // Convert.ToDateTime reads it back under that same culture.
                ms.S_Time = Convert.ToDateTime(TextBox7.Text.Trim());
                ms.S_Day = int.Parse(DropDownList4.SelectedValue);
                ms.A_Admin_ID = int.Parse(DropDownList5.SelectedValue);
                ds.Update(ms);
                Components.MessageHelper.AlertRedirect("修改成功","Sell.aspx");

            }
        }
        /**************描述:相关数据的绑定
         * **************参数:没有参数
         * ***************返回值:没有参数******************/
        public void DataListBind()
        {
            ma.tableName = "Sell";
            ma.condition = "S_ID";
            ma.result = Request.QueryString["id"];
            // The order here is S_Day while DropDownListData uses S_ID; both read only Rows[0] of
            // the same id.
            ma.order = "S_Day";
            ma.Dcondition = "1";
            ma.Dresult = "1";
            DataTable dt= ds.GetOneModel(ma);
            TextBox2.Text = dt.Rows[0]["P_BusinessID"].ToString();
            TextBox3.Text = dt.Rows[0]["S_Count"].ToString();
            TextBox4.Text = dt.Rows[0]["S_CliectID"].ToString();
            TextBox5.Text = dt.Rows[0]["S_Price"].ToString();
            TextBox6.Text = dt.Rows[0]["S_CliectName"].ToString();
            TextBox7.Text = dt.Rows[0]["S_Time"].ToString();
        }
        /*****************描述:绑定下拉列表框
         * *****************参数:没有参数
         * *****************返回值:没有返回值*******************/
        public void DropDownListData()
        {
            ma.tableName = "Sell";
            ma.condition = "S_ID";
            ma.result = Request.QueryString["id"];
            ma.order = "S_ID";
            ma.Dcondition = "1";
            ma.Dresult = "1";
            DataTable dt = ds.GetOneModel(ma);
            // DropDownList1, 2 and 4 are not data-bound here, so these values must match their
            // existing items or the setter throws ArgumentOutOfRangeException.
            DropDownList1.SelectedValue = dt.Rows[0]["S_Type"].ToString();
            DropDownList2.SelectedValue = dt.Rows[0]["S_State"].ToString();
            // dt keeps the Sell row while ma is reused for the Server list, so dt can still
            // preselect the server and day below.
            ma.tableName = "Server";
            ma.condition = "1";
            ma.result = "1";
            ma.order = "S_Name";
            ma.Dcondition = "1";
            ma.Dresult = "1";
            DropDownList3.DataSource = ds.GetOneModel(ma).DefaultView;
            DropDownList3.DataTextField = "S_Name";
            DropDownList3.DataValueField = "S_ID";
            DropDownList3.DataBind();
            // Set after DataBind so the server items exist when the value is matched.
            DropDownList3.SelectedValue = dt.Rows[0]["S_ServerID"].ToString();
            DropDownList4.SelectedValue = dt.Rows[0]["S_Day"].ToString();
            ma.tableName = "Admin";
            ma.condition = "A_Type";
            ma.result = "3";
            ma.order = "A_Admin_ID";
            ma.Dcondition = "P_Hide";
	        ma.Dresult = "2";
            DropDownList5.DataSource = ds.GetOneModel(ma).DefaultView;
            DropDownList5.DataTextField = "A_Admin_Name";
            DropDownList5.DataValueField = "A_Admin_ID";
            DropDownList5.DataBind();
            // Preselects the record's leader among the Type-3 admins bound just above.
            DropDownList5.SelectedValue = dt.Rows[0]["A_Admin_ID"].ToString();
        }
	}
}
