/*
 * Shows Produce records for one admin in a paged DataList. Type 1 sessions choose the admin from
 * DropDownList1, which is filled with Admin rows whose A_Type is 3. Other types are fixed to
 * Session["A_LoginID"], and the selector is hidden. GetCount sets AspNetPager1.RecordCount before
 * DatalistBind reads the pager's start and end indexes, so the two run in that order. Every query,
 * including the per-row lookups, writes into the one shared model ma, and Count keeps the last
 * chosen admin id in session.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TalteLix.Components;
using System.Data;


namespace TalteLix
{
    public partial class GroupUseGet : System.Web.UI.Page
    {
        private Dal.Produce dp = new Dal.Produce();
        private Model.AspNetPager ma = new Model.AspNetPager();
        private Dal.Admin da = new Dal.Admin();
        /// <summary>
        /// Last admin id picked in DropDownList1, stored under "GroupUseGet_Count"; it is 0 when
        /// nothing has been picked this session.
        /// </summary>
        private int Count { get { return Session["GroupUseGet_Count"] == null ? 0 : (int)Session["GroupUseGet_Count"]; } set { Session["GroupUseGet_Count"] = value; } }
        protected void Page_Load(object sender, EventArgs e)
        {

            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    // DropDownListData must run before GetCount, which reads
                    // DropDownList1.SelectedValue for the admin filter.
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        DropDownListData();
                        GetCount();
                        DatalistBind();
                    }
                    else
                    {
                        Label1.Visible = false;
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
        //绘制管理员下拉列表
        public void DropDownListData()
        {
            ma.tableName = "Admin";
            ma.condition = "A_Type";
            ma.result = "3";
            ma.order = "A_Admin_ID";
            ma.Dcondition = "1";
            ma.Dresult = "1";
            DropDownList1.DataSource = da.GetOneModel(ma).DefaultView;
            DropDownList1.DataTextField = "A_Admin_Name";
            DropDownList1.DataValueField = "A_Admin_ID";
            DropDownList1.DataBind();
        }

        //获得总记录条数
        public void GetCount()
        {
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                // A saved id is written back into the drop-down so the list stays on the admin
                // picked earlier; setting SelectedValue to an id no longer in the list throws.
                // Both branches then build the same Produce count query.
                if (Count != 0)
                {
                    //此处为让其跳回去
                    DropDownList1.SelectedValue = Count.ToString();
                    ma.tableName = "Produce";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";
                    ma.Dcondition = "P_Hide";
                    ma.Dresult = "2";
                    ma.result = DropDownList1.SelectedValue;
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
                }
                else
                {
                    //当进来时
                    ma.tableName = "Produce";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";
                    ma.Dcondition = "P_Hide";
                    ma.Dresult = "2";
                    ma.result = DropDownList1.SelectedValue;
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
                }
            }
            else
            {
                ma.tableName = "Produce";
                ma.decide = true;
                ma.condition = "A_Admin_ID";
                ma.Dcondition = "P_Hide";
                ma.Dresult = "2";
                // Users who are not type 1 only ever count their own Produce rows.
                ma.result = Session["A_LoginID"].ToString();
                AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
            }

        }


        //Datalist的绑定
        public void DatalistBind()
        {
            // Only the indexes and result are set here; the table and filter fields are whatever
            // ma already holds, which GetCount supplies when it runs first in the same request.
            ma.startIndex = AspNetPager1.StartRecordIndex;
            ma.endIndex = AspNetPager1.EndRecordIndex;
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                ma.result = DropDownList1.SelectedValue;
            }
            else
            {
                ma.result = Session["A_LoginID"].ToString();
            }
            // GetModel runs before DataBind, so the per-row lookups in DataList1_ItemDataBound
            // that overwrite ma cannot change this query.
            DataList1.DataSource = dp.GetModel(ma).DefaultView;
            DataList1.DataBind();
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {

        }

        //循环查询显示
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                // Label2 arrives holding a Personnel P_ID and is replaced by that person's
                // P_Number, with P_Name going into Label3; if no Personnel row matches, Rows[0]
                // throws.
                Label lblPN = (Label)e.Item.FindControl("Label2");
                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.result = lblPN.Text;
                ma.order = "P_ID";
                ma.Dcondition = "2";
                ma.Dresult = "2";
                DataTable dt = da.GetOneModel(ma);
                lblPN.Text = dt.Rows[0]["P_Number"].ToString();
                Label lblPName = (Label)e.Item.FindControl("Label3");
                lblPName.Text = dt.Rows[0]["P_Name"].ToString();
                // Label4 likewise swaps a Server S_ID for its S_Name.
                Label lblSN = (Label)e.Item.FindControl("Label4");
                ma.tableName = "Server";
                ma.condition = "S_ID";
                ma.result = lblSN.Text;
                ma.order = "S_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                lblSN.Text = da.GetOneModel(ma).Rows[0]["S_Name"].ToString();

            }
        }

        //选择下拉菜单事件
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The id is saved first so that GetCount re-selects it and counts that admin's rows.
            Count = int.Parse(DropDownList1.SelectedValue);
            GetCount();
            DatalistBind();
        }

        //页面跳转导航
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // Only rebinds; RecordCount is not recalculated on a page change.
            DatalistBind();
        }



    }
}
