/*
 * Creates GroupUse records in bulk from an admin's Produce rows. Type 1 sessions choose the admin
 * in DropDownList2; other types use Session["A_LoginID"], and the selector is hidden. DataBind
 * lists that admin's Produce rows in GridView1. GridView1_RowDataBound turns each row's person and
 * server ids into names and pre-fills the task box with the row's P_BusinessID. Button1_Click then
 * reads every data row's hidden ids, start value, task and day, passes one GroupUseInfo per row to
 * dg.Add, and redirects to GroupUse.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using TalteLix.Components;


namespace TalteLix
{
    public partial class GroupUse_AllAdd : System.Web.UI.Page
    {
        private Model.AspNetPager ma = new Model.AspNetPager();
        private Model.GroupUseInfo mp = new Model.GroupUseInfo();

        private Dal.GroupUse dg = new Dal.GroupUse();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        // DrowDateList must run first because DataBind reads
                        // DropDownList2.SelectedValue.
                        DrowDateList();
                        DataBind();
                    }
                    else
                    {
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
        //绘制管理员下拉列表
        public void DrowDateList()
        {
            ma.tableName = "Admin";
            ma.condition = "A_Type";
            ma.result = "3";
            ma.order = "A_Admin_ID";
            ma.Dcondition = "P_Hide";
            ma.Dresult = "2";
            DropDownList2.DataSource = dg.GetOneModel(ma).DefaultView;
            DropDownList2.DataTextField = "A_Admin_Name";
            DropDownList2.DataValueField = "A_Admin_ID";
            DropDownList2.DataBind();
        }
        //绘制GridView
        public void DataBind()
        {
            // This DataBind hides the inherited Page.DataBind, so the calls in Page_Load run only
            // this grid query, not a whole-page bind.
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
            DataTable dt = dg.GetOneModel(ma);
            GridView1.DataSource = dt.DefaultView;
            GridView1.DataBind();
        }

        protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataBind();
        }

        //批量处理Button
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Header and footer rows are skipped, and each data row produces one dg.Add call. A
            // parse failure on a row stops the loop, leaving the earlier rows already added and no
            // redirect.
            foreach (GridViewRow gr in GridView1.Rows)
            {
                if (gr.RowType == DataControlRowType.DataRow)
                {
                    HiddenField hidID = (HiddenField)gr.FindControl("HiddenField1");
                    HiddenField hidS = (HiddenField)gr.FindControl("HiddenField2");
                    TextBox txtStartJod = (TextBox)gr.FindControl("txtStartJodValue");
                    TextBox txtTask = (TextBox)gr.FindControl("txtTaskValue");
                    DropDownList dr = (DropDownList)gr.FindControl("DropDownList1");
                    // HiddenField1 and HiddenField2 must hold integer ids; int.Parse throws on
                    // empty text.
                    mp.P_ID = int.Parse(hidID.Value);
                    mp.S_ServerID = int.Parse(hidS.Value);
                    mp.G_StartJobValue = CommHandler.StringToInt(txtStartJod.Text.Trim());
                    mp.G_EndJobValue = 0;
                    mp.P_BusinessID = txtTask.Text;
                    // mp is one shared object reused for every row; each field set here is
                    // reassigned per row, so no value carries over from the previous row.
                    mp.G_Time = DateTime.Now;
                    //此处记录GroupUse中，方便查看此组总时间
                    mp.G_AllCount = CommHandler.StringToInt(txtStartJod.Text.Trim());
                    //标记完成的数目
                    mp.G_Count = 1;
                    // The day count comes from the row's own DropDownList1, whose value must parse
                    // as an integer.
                    mp.G_Day = int.Parse(dr.SelectedValue);
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        mp.A_Admin_ID = int.Parse(DropDownList2.SelectedValue);
                    }
                    else
                    {
                        mp.A_Admin_ID = int.Parse(Session["A_LoginID"].ToString());
                    }
                    dg.Add(mp);
                }
            }
            MessageHelper.AlertRedirect("添加成功", "GroupUse.aspx");

        }

        //循环加载信息
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //根据人员的编号来,获得人员的姓名
                TextBox txtDrawer = (TextBox)e.Row.FindControl("txtName");
                // txtName and txtServer arrive holding a Personnel P_ID and a Server S_ID and are
                // overwritten with P_Name and S_Name; HiddenField3 holds the Produce ID used to
                // look up P_BusinessID.
                TextBox txtserver = (TextBox)e.Row.FindControl("txtServer");
                HiddenField hidID = (HiddenField)e.Row.FindControl("HiddenField3");
                TextBox txtTask = (TextBox)e.Row.FindControl("txtTaskValue");
                ma.result = txtDrawer.Text;
                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.order = "P_ID";
                ma.Dcondition = "P_Hide";
                ma.Dresult = "2";
                DataTable dtDrawer = dg.GetOneModel(ma);
                // Rows[0] throws if the lookup finds no matching row.
                txtDrawer.Text = dtDrawer.Rows[0]["P_Name"].ToString();
                ma.tableName = "Server";
                ma.condition = "S_ID";
                ma.result = txtserver.Text;
                ma.order = "S_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                txtserver.Text = dg.GetOneModel(ma).Rows[0]["S_Name"].ToString();
                ma.result = hidID.Value;
                ma.tableName = "Produce";
                ma.condition = "ID";
                ma.order = "ID";
                ma.Dcondition = "P_Hide";
                ma.Dresult = "2";
                dtDrawer = dg.GetOneModel(ma);
                // The task box starts with the stored P_BusinessID; Button1_Click saves whatever
                // the box holds when the button is pressed, edited or not.
                txtTask.Text = dtDrawer.Rows[0]["P_BusinessID"].ToString();
            }
        }
    }
}
