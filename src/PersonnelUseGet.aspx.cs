/*
 * Shows Produce records one page at a time in a DataList, filtered by an admin id. For session
 * type 1 the id comes from an admin drop-down; for other types it comes from Session["A_LoginID"].
 * Page_Load sends visitors with no session type to default.aspx. Otherwise it fills the drop-down
 * for type 1, then GetCount sets the pager's total and DatalistBind loads the page. ItemDataBound
 * swaps raw person and server ids in each row for names, using the same ma object as the paging
 * calls.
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
    public class PersonnelUseGet : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected DataList DataList1;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager1;
        protected Label Label1;
        protected DropDownList DropDownList1;

        /// <summary>
        /// ma is shared by every query on the page. Each method overwrites the fields it uses, and
        /// any other fields keep their values from earlier calls in the same request.
        /// </summary>
        Dal.Produce dp = new Dal.Produce();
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
        /// Holds the last admin id picked in the drop-down for this session, or 0 when none has
        /// been picked. GetCount uses it to select that admin again.
        /// </summary>
        int Count { get { return Session["PersonnelUseGet_Count"] == null ? 0 : (int)Session["PersonnelUseGet_Count"]; } set { Session["PersonnelUseGet_Count"] = value; } }//会话变量用于模块的刷新功能

        /// <summary>
        /// Counts Produce rows with A_Admin_ID as the filter column and P_Hide with "2" as the
        /// default pair, then takes the first cell of the first row as RecordCount. Type 1 filters
        /// by the drop-down value, first restoring it from Count when one is stored; for example,
        /// Count 4 selects the value "4" again. Other types filter by Session["A_LoginID"].
        /// </summary>
        public void GetCount()
        {
            if (int.Parse(Session["Type"].ToString()) == 1)//如果登录身份是管理员
            {
                if (Count != 0)//刷新之后
                {
                    DropDownList1.SelectedValue = Count.ToString();

                    ma.tableName = "Produce";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";//那个删选条件 
                    ma.Dcondition = "P_Hide";//默认条件
                    ma.Dresult = "2";//默认值
                    ma.result = DropDownList1.SelectedValue;
                    this.AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());//用于设置数据总数量。        
                }
                else
                {
                    ma.tableName = "Produce";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";//那个删选条件 
                    ma.Dcondition = "P_Hide";//默认条件
                    ma.Dresult = "2";//默认值
                    ma.result = DropDownList1.SelectedValue;
                    this.AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());//用于设置数据总数量。             
                }
              
            }
            else//如果行政人员登录的话
            {
                ma.tableName = "Produce";
                ma.decide = true;
                ma.condition = "A_Admin_ID";//那个删选条件 
                ma.result = Session["A_LoginID"].ToString();
                ma.Dcondition = "P_Hide";//默认条件
                ma.Dresult = "2";//默认值

                this.AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());//用于设置数据总数量。       
            }
        }

        /// <summary>
        /// Sets only the page range and the filter value, which goes in ma.result. In Page_Load and
        /// in the drop-down handler, GetCount has already filled ma's table and condition fields
        /// before this runs.
        /// </summary>
        public void DatalistBind()
        {
            ma.startIndex = AspNetPager1.StartRecordIndex;//首记录
            ma.endIndex = AspNetPager1.EndRecordIndex;//尾记录
            if (int.Parse(Session["Type"].ToString()) == 1)//如果登录身份是管理员
            {
                 ma.result = DropDownList1.SelectedValue;
            }
            else//员工
            {
                 ma.result = Session["A_LoginID"].ToString();
                
            }

                this.DataList1.DataSource = dp.GetModel(ma).DefaultView;
                this.DataList1.DataBind();
           
          
        }

        /// <summary>
        /// Rebinds the newly chosen page using the pager's existing RecordCount, without
        /// recounting.
        /// </summary>
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
           
            DatalistBind();
        }

        /// <summary>
        /// Saves the pick in Count so that a later GetCount selects it again, then recounts and
        /// rebinds.
        /// </summary>
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Count = int.Parse(DropDownList1.SelectedValue);
            GetCount();
            DatalistBind();
           
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
                     
        }
        /// <summary>
        /// For each data row, Label2's P_ID becomes the person's P_Number, Label3 gets P_Name from
        /// the same lookup, and Label4's S_ID becomes the server's S_Name. Rows[0] is read without
        /// a check, so an id with no match throws IndexOutOfRangeException.
        /// </summary>
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label Label2 = (Label)e.Item.FindControl("Label2");//绑定人员工号...
                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.result = Label2.Text;//人员登陆id(访问下方的)
                ma.order = "P_ID";
                ma.Dcondition = "2";
                ma.Dresult = "2";
                DataTable dt = da.GetOneModel(ma);
                Label2.Text = dt.Rows[0]["P_Number"].ToString();//返回工号

                Label Label3 = (Label)e.Item.FindControl("Label3");
                Label3.Text = dt.Rows[0]["P_Name"].ToString();//返回人员姓名

                Label Label4 = (Label)e.Item.FindControl("Label4");
                ma.tableName = "Server";
                ma.condition = "S_ID";
                ma.result = Label4.Text;//Server表主键id(访问下方的)
                ma.order = "S_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                Label4.Text = da.GetOneModel(ma).Rows[0]["S_Name"].ToString();//返回数据库名      
            }

        }
    }
}
