/*
 * Batch-creates one task record for each row shown in GridView1. A type-1 user picks a leader in
 * DropDownList2, filled with Type-3 admins. Other users have that list hidden and use their own
 * login id. DataBind loads that leader's Produce rows into GridView1, and RowDataBound swaps the
 * displayed employee and server ids for names. Button1_Click walks the grid rows, builds a
 * PersonnelUseInfo from each row's hidden ids and inputs, calls PersonnelUse.Add per row and then
 * redirects.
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
using TalteLix.Components;

namespace TalteLix
{
    /***************日期:2008-3-7
     * **************描述:批量添加任务
     * **************版本:V1.1                                  
***************/
    public class Personnel_AllAdd : System.Web.UI.Page
	{
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected GridView GridView1;
        protected Label Label1;
        protected DropDownList DropDownList2;
        protected Button Button1;
        protected Label Label2;
        AspNetPager ma = new AspNetPager();
        Dal.PersonnelUse dp = new Dal.PersonnelUse();
        /// <summary>
        /// One instance is reused for every row in Button1_Click. Each field it sets is reassigned
        /// on every iteration before Add.
        /// </summary>
        PersonnelUseInfo mp = new PersonnelUseInfo();
		protected void Page_Load(object sender, EventArgs e)
		{
            // Only checks that a Type exists; any non-null Type may use the page.
            if (Session["Type"]!=null)
			{
				if (!IsPostBack)
				{
                    //经理登陆
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        // DrowDateList must run first because DataBind reads
                        // DropDownList2.SelectedValue for type-1 users; after binding, the first
                        // leader is selected.
                        DrowDateList();
                        DataBind();
                    }
                    //组长登陆
                    else
                    {
                        // For non-type-1 users the leader picker is hidden, and DataBind keys on
                        // their own session login id.
                        Label1.Visible = false;
                        DropDownList2.Visible = false;
                        DataBind();
                    }
				}
			}
            else
            {
                Response.Redirect("default.aspx");
            }
		}
        /*************************************************************************描述:绑定组长信息
         * **********************************参数:没有参数
         * **********************************返回值:没有返回参数*************/
        public void DrowDateList()
        {
            ma.tableName = "Admin";
            ma.condition = "A_Type";
            ma.result = "3";
            ma.order = "A_Admin_ID";
            ma.Dcondition="P_Hide";
	        ma.Dresult = "2";
            DropDownList2.DataSource = dp.GetOneModel(ma).DefaultView;
            DropDownList2.DataTextField = "A_Admin_Name";
            DropDownList2.DataValueField = "A_Admin_ID";
            DropDownList2.DataBind();
        }
        /****************************************************************************描述:绑定相关数据的同时计算相应的结果
         * *******************************************************参数:没有参数
         * *******************************************************返回值:没有返回参数************************************/
        public void DataBind()
        {
            ma.tableName = "Produce";
            ma.condition = "A_Admin_ID";
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                ma.result = DropDownList2.SelectedValue;
            }
            else
            {
                ma.result = Session["A_LoginID"].ToString();
            }
            ma.order = "ID";
            ma.Dcondition = "P_Hide";
            ma.Dresult = "2";
            // An empty result shows an empty grid, and Button1_Click then adds nothing.
            DataTable dt = dp.GetOneModel(ma);
            GridView1.DataSource = dt.DefaultView;
            GridView1.DataBind();
        }
        /********************************************************描述:计算每个行的相关数据
         * ********************************************参数:没有任何参数
         * ********************************************返回值:没有任何参数********************/
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // txtName arrives holding the P_ID used for the lookup and ends up showing P_Name.
                // Button1_Click therefore reads ids from HiddenField1 and HiddenField2, not from
                // these text boxes.
                TextBox txtName = (TextBox)e.Row.FindControl("txtName");                              //编号
                TextBox txtServer = (TextBox)e.Row.FindControl("txtServer");                          //服务器编号
                ma.result = txtName.Text;
                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.order = "P_ID";
                ma.Dcondition = "P_Hide";
	            ma.Dresult = "2";
                // Only Rows[0] is read; an employee id with no matching row throws here.
                DataTable dt = dp.GetOneModel(ma);
                txtName.Text = dt.Rows[0]["P_Name"].ToString();
                ma.tableName = "Server";
                ma.condition = "S_ID";
                ma.result = txtServer.Text;
                ma.order = "S_ID";
                // The Server lookup passes "1"/"1" as the D pair instead of P_Hide.
                ma.Dcondition = "1";
                ma.Dresult = "1";
                txtServer.Text = dp.GetOneModel(ma).Rows[0]["S_Name"].ToString();
            }
        }
        /*********************************************************描述:批量执行增加任务
         * **************************************参数:
         * **************************************返回值:没有返回值********************/
        protected void Button1_Click(object sender, EventArgs e)
        {
            foreach (GridViewRow r in GridView1.Rows)
            {
                if ((r.RowType == DataControlRowType.DataRow))
                {
                    HiddenField id = (HiddenField)r.FindControl("HiddenField1");
                    HiddenField ServerID = (HiddenField)r.FindControl("HiddenField2");
                    TextBox StartJobValue = (TextBox)r.FindControl("txtStartJodValue");
                    TextBox TaskValue = (TextBox)r.FindControl("txtTaskValue");
                    DropDownList lst = (DropDownList)r.FindControl("DropDownList1");
                    mp.P_ID = int.Parse(id.Value);
                    mp.S_ServerID = int.Parse(ServerID.Value);
                    // Start and task values go through CommHandler.StringToInt, while the hidden
                    // ids use int.Parse.
                    mp.P_StartJobValue = CommHandler.StringToInt(StartJobValue.Text.Trim());
                    // New tasks start with an end value of 0, a total of 0, P_Complete "0",
                    // P_Count 1 and the current time.
                    mp.P_EndJobValue = 0;
                    mp.P_AllValue = 0;
                    mp.P_TaskValue = CommHandler.StringToInt(TaskValue.Text.Trim());
                    mp.P_Complete = "0";
                    mp.P_Time = DateTime.Now;
                    mp.P_Count = 1;
                    mp.P_Day = int.Parse(lst.SelectedValue);
                    // The owner comes from the leader picker for type-1 users, otherwise from the
                    // session login id.
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        mp.A_Admin_ID = int.Parse(DropDownList2.SelectedValue);
                    }
                    else
                    {
                        mp.A_Admin_ID = int.Parse(Session["A_LoginID"].ToString());
                    }
                    // Each row is added in its own call. An exception on a later row leaves the
                    // earlier Add calls already made and skips the redirect.
                    dp.Add(mp);
                }
            }
            MessageHelper.AlertRedirect("添加成功", "PersonnelUse.aspx");
        }
        /*******************************描述:选择改变员工随着改变***************/
        protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the grid for the newly chosen leader, which discards any values typed into
            // the old rows.
            DataBind();
        }
	}
}
