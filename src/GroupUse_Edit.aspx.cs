/*
 * Lists GroupUse rows one page at a time in a DataList, filtered by an admin id, and handles the
 * delete, transfer and edit commands for each row. Page_Load sends visitors with no
 * Session["Type"] to default.aspx. For type 1 it fills the admin drop-down first, then GetCount
 * sets the pager's record total and DatalistBind loads the page; both of these read
 * DropDownList1.SelectedValue, so they must run after the list is filled. Other types hide the
 * drop-down and filter by Session["A_LoginID"]. One shared ma object carries the query settings
 * between these calls, and ItemDataBound reuses it for lookups on each row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using TalteLix.Dal;
using TalteLix.Model;
using TalteLix.Components;

namespace TalteLix
{
    public class GroupUse_Edit : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected DataList DataList1;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
        protected Label Label1;
        protected DropDownList DropDownList1;
        protected Label Label13;

        /// <summary>
        /// ma is the parameter object for every query on this page. Each method overwrites only the
        /// fields it needs, so any field it leaves alone keeps the value set by an earlier call in
        /// the same request.
        /// </summary>
        Dal.GroupUse dp = new Dal.GroupUse();
        AspNetPager ma = new AspNetPager();
        Dal.Admin da = new Dal.Admin();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        DropDownListData();
                        GetCount();
                        DatalistBind();
                    }
                    else
                    {
                        Label1.Visible = false;//超级管理员的公共显示东西
                        DropDownList1.Visible = false;
                        GetCount();
                        DatalistBind();
                    }

                }
            }
            else
            {
                Response.Redirect("default.aspx");
            }
        }

        /// <summary>
        /// Asks da.GetOneModel for Admin rows, with A_Type as the condition and "3" as the result,
        /// ordered by A_Admin_ID. The list shows A_Admin_Name and posts A_Admin_ID, which is later
        /// parsed as an int.
        /// </summary>
        public void DropDownListData()
        { 
           //管理员姓名下拉源
                ma.tableName = "Admin";
                ma.condition = "A_Type";
                ma.result = "3";
                ma.order = "A_Admin_ID";//指定排序字段
                ma.Dcondition = "P_Hide";//默认条件
                ma.Dresult = "2";//默认值
                this.DropDownList1.DataSource = da.GetOneModel(ma).DefaultView;
                this.DropDownList1.DataTextField = "A_Admin_Name";
                this.DropDownList1.DataValueField = "A_Admin_ID";
                this.DropDownList1.DataBind();
        }
        /// <summary>
        /// Holds the last admin id picked in the drop-down, kept in Session under a key for this
        /// page; 0 means nothing has been picked yet.
        /// </summary>
        int Count { get { return Session["GroupUse_Edit_Count"] == null ? 0 : (int)Session["GroupUse_Edit_Count"]; } set { Session["GroupUse_Edit_Count"] = value; } }//会话变量用于模块的刷新功能

        /// <summary>
        /// Sets AspNetPager1.RecordCount from the first cell of the count query's first row. For
        /// type 1 the filter value is the drop-down selection; other types filter by
        /// Session["A_LoginID"].
        /// </summary>
        public void GetCount()
        {
            if (int.Parse(Session["Type"].ToString()) == 1)//如果登录身份是管理员
            {

                // Restores the stored pick before reading SelectedValue. For example, Count 7
                // selects the item whose value is "7". Without this step the list would show its
                // first item.
                if (Count != 0)//刷新之后
                {
                    DropDownList1.SelectedValue = Count.ToString();

                    ma.tableName = "GroupUse";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";//那个删选条件 
                    ma.Dcondition = "1";
                    ma.Dresult = "1";
                    ma.result = DropDownList1.SelectedValue;
                    this.AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());//用于设置数据总数量。    
                }
                else
                {
                    ma.tableName = "GroupUse";//员工使用表
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";//那个删选条件 
                    ma.result = DropDownList1.SelectedValue;
                    ma.Dcondition = "1";//默认条件
                    ma.Dresult = "1";//默认值
                    this.AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());//用于设置数据总数量。    
                }

            }
            else
            {
                ma.tableName = "GroupUse";
                ma.decide = true;
                ma.condition = "A_Admin_ID";//那个删选条件 
                ma.result = Session["A_LoginID"].ToString();

                ma.Dcondition = "1";//默认条件
                ma.Dresult = "1";//默认值
                this.AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());//用于设置数据总数量。    
            }
        }


        /// <summary>
        /// Page_Load and the drop-down handler both call GetCount first, so the pager already has
        /// its record total when its start and end indexes are read. Both branches pass the admin
        /// id as an int in ma.SP; a value that is not a number throws FormatException.
        /// </summary>
        public void DatalistBind()
        {
            ma.startIndex = AspNetPager1.StartRecordIndex;//首记录
            ma.endIndex = AspNetPager1.EndRecordIndex;//尾记录
            if (int.Parse(Session["Type"].ToString()) == 1)//如果登录身份是管理员
            {
                ma.decide = true;
                ma.SP = int.Parse(DropDownList1.SelectedValue);
            }
            else//员工
            {
                ma.decide = true;
                ma.SP = int.Parse(Session["A_LoginID"].ToString()); ;
            }

            this.DataList1.DataSource = dp.GetModel(ma).DefaultView;
            this.DataList1.DataBind();

        }

        /// <summary>
        /// CommandArgument carries the row id. Delete removes the GroupUse row whose ID matches,
        /// and is allowed only for session type 1. Job always redirects with Type=1. Edit redirects
        /// with Type=2, but only for type 1.
        /// </summary>
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "Delete")//删除
            {
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    ma.tableName = "GroupUse";
                    ma.condition = "ID";
                    ma.result = e.CommandArgument.ToString();
                    dp.Delete(ma);
                    MessageHelper.AlertRedirect("删除成功", "GroupUse.aspx");
                    DatalistBind();
                }
                else
                {
                    MessageHelper.Alert("您没有权限删除该数据!");
                }
            }
            if (e.CommandName == "Job")//转移
            {
                Response.Redirect("GroupUse_Edit.aspx?id=" + e.CommandArgument.ToString() + "&Type=1");             
            }
           
            if (e.CommandName == "Edit")//编辑
            {
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    Response.Redirect("GroupUse_Edit.aspx?id=" + e.CommandArgument.ToString() + "&Type=2");
                }
                else
                {
                    MessageHelper.Alert("您没有权限编辑该数据!");
                }
            }
        }       

        /// <summary>
        /// For each data row, swaps raw ids in the labels for looked-up text. Label3's P_ID becomes
        /// the person's P_Number, Label4 gets P_Name from the same lookup, and Label5's S_ID
        /// becomes the S_Name. Each lookup reads Rows[0] without a check, so an id with no matching
        /// row throws IndexOutOfRangeException.
        /// </summary>
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Only data rows are processed; every other item type is skipped.
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label Label2 = (Label)e.Item.FindControl("Label2");//绑定人员工号...

                Label Label3 = (Label)e.Item.FindControl("Label3");

                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.result = Label3.Text;//人员登陆id(访问下方的)
                ma.order = "P_ID";
                ma.Dcondition = "2";
                ma.Dresult = "2";
                DataTable dt = da.GetOneModel(ma);
                Label3.Text = dt.Rows[0]["P_Number"].ToString();//返回工号

                Label Label4 = (Label)e.Item.FindControl("Label4");
                Label4.Text = dt.Rows[0]["P_Name"].ToString();//返回人员姓名

                Label Label5 = (Label)e.Item.FindControl("Label5");
                ma.tableName = "Server";
                ma.condition = "S_ID";
                ma.result = Label5.Text;//Server表主键id(访问下方的)
                ma.order = "S_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                Label5.Text = da.GetOneModel(ma).Rows[0]["S_Name"].ToString();//返回数据库名

                Label Label6 = (Label)e.Item.FindControl("Label6");//停卡时间
                Label Label7 = (Label)e.Item.FindControl("Label7");//转移时间
                Label Label8 = (Label)e.Item.FindControl("Label8");//登录时间

                Label Label11 = (Label)e.Item.FindControl("Label11");//状态
                // Label11 must hold an integer: 1 shows 早班, and any other value shows 晚班.
                if (int.Parse(Label11.Text) == 1)
                {
                    Label11.Text = "早班";
                }
                else
                {
                    Label11.Text = "晚班";
                }

                // Label12 is hidden, but its number still sets how the row looks. At 2 or more,
                // Label2 turns black and Image1 and LinkButton2 are hidden. For example, 3 hides
                // both, while 1 leaves them as they are.
                Label Label12 = (Label)e.Item.FindControl("Label12");//状态
                Label12.Visible = false;
                if (int.Parse(Label12.Text) >= 2)
                {
                    Label2.ForeColor = System.Drawing.Color.Black;
                    System.Web.UI.WebControls.Image p = (System.Web.UI.WebControls.Image)e.Item.FindControl("Image1");
                    p.Visible = false;
                    LinkButton LinkButton2 = (LinkButton)e.Item.FindControl("LinkButton2");
                   LinkButton2.Visible = false;
                   
                }
            }
        }

        /// <summary>
        /// Stores the pick in Count before recounting, so that GetCount's restore branch selects
        /// the same admin again. Then it rebinds the list.
        /// </summary>
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Count = int.Parse(DropDownList1.SelectedValue);
            GetCount();
            DatalistBind();
        }
        /// <summary>
        /// Rebinds the newly chosen page using the pager's existing RecordCount, without
        /// recounting.
        /// </summary>
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
    }
}
