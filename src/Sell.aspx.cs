/*
 * Lists Sell records in a paged DataList, filtered by the admin chosen in DropDownList1. An extra
 * "全部" entry with value 10000 lists all admins instead. Type 3 sessions are sent back to
 * default.aspx with an alert, and Delete and Edit commands are further limited to type 1. The
 * session-backed Count holds the last choice: 0 before any choice, 10000 for all, otherwise an
 * admin id. GetCount sets the pager's RecordCount, DatalistBind queries the current page, and
 * DataList1_ItemDataBound turns stored ids and codes into names, labels and an amount.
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
    public partial class Sell : System.Web.UI.Page
    {
        private int Count { get { return Session["Sell_Count"] == null ? 0 : (int)Session["Sell_Count"]; } set { Session["Sell_Count"] = value; } }
        private Model.AspNetPager ma = new Model.AspNetPager();
        private Model.SellInfo ms = new Model.SellInfo();
        private Dal.Sell ds = new Dal.Sell();
        private Dal.Server dserver = new Dal.Server();
        private Dal.Admin da = new Dal.Admin();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    //只能是总经理操作增删改
                    if (int.Parse(Session["Type"].ToString()) != 3)
                    {
                        // DropDownListData, GetCount and DatalistBind must run in this order: the
                        // count reads the drop-down selection, and the binding reads the pager
                        // indexes the count sets up.
                        DropDownListData();
                        GetCount();
                        DatalistBind();
                    }
                    else
                    {
                        MessageHelper.AlertRedirect("请重新登陆", "default.aspx");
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
            ma.Dcondition = "P_Hide";
            ma.Dresult = "2";
            DropDownList1.DataSource = da.GetOneModel(ma).DefaultView;
            DropDownList1.DataTextField = "A_Admin_Name";
            DropDownList1.DataValueField = "A_Admin_ID";
            DropDownList1.DataBind();
            // Added after DataBind so the bind does not replace it. It becomes the last item, and
            // 10000 is the value GetCount and DatalistBind test for to mean every admin.
            DropDownList1.Items.Add(new ListItem("全部", "10000"));
        }
        //选择下拉菜单事件
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saved before GetCount so the choice, including 10000, survives later postbacks.
            Count = int.Parse(DropDownList1.SelectedValue);
            GetCount();
            DatalistBind();
        }
        //获得总记录条数
        public void GetCount()
        {
            if (int.Parse(Session["Type"].ToString()) != 3)
            {
                if (Count != 10000)
                {
                    //此处为让其跳回去
                    if (Count != 0)
                    {
                        DropDownList1.SelectedValue = Count.ToString();
                    }
                    ma.tableName = "Sell";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";
                    ma.Dcondition = "1";
                    ma.Dresult = "1";
                    ma.result = DropDownList1.SelectedValue;
                    AspNetPager1.RecordCount = int.Parse(ds.GetCount(ma).Rows[0][0].ToString());
                }
                else
                {
                    ma.tableName = "Sell";
                    ma.decide = true;
                    // For the all-admins count, "1" is passed as both condition and result in
                    // place of the A_Admin_ID filter.
                    ma.condition = "1";
                    ma.Dcondition = "1";
                    ma.Dresult = "1";
                    ma.result = "1";
                    AspNetPager1.RecordCount = int.Parse(ds.GetCount(ma).Rows[0][0].ToString());
                }
            }
        }
        //Datalist的绑定
        public void DatalistBind()
        {
            ma.startIndex = AspNetPager1.StartRecordIndex;
            ma.endIndex = AspNetPager1.EndRecordIndex;
            if (int.Parse(Session["Type"].ToString()) != 3)
            {
                // Count 10000 lists with decide false and SP 1. Any other Count, including 0,
                // lists the selected admin with decide true and SP set to that id, overriding the
                // decide value GetCount left in ma.
                if (Count == 10000)
                {
                    ma.decide = false;
                    ma.SP = 1;
                }
                else
                {
                    ma.decide = true;
                    ma.SP = int.Parse(DropDownList1.SelectedValue);
                }
            }
            // GetModel runs before DataBind, so the per-row lookups that overwrite ma in
            // DataList1_ItemDataBound do not affect this query.
            DataList1.DataSource = ds.GetModel(ma).DefaultView;
            DataList1.DataBind();
        }

        //页面跳转导航
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
        //循环查询显示
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                // Label5 holds an Admin id and Label3 a Server S_ID; each is replaced by the
                // looked-up name, and Rows[0] throws if nothing matches.
                Label lblDrawer = (Label)e.Item.FindControl("Label5");
                ma.tableName = "Admin";
                ma.condition = "A_Admin_ID";
                ma.result = lblDrawer.Text;
                ma.order = "A_Admin_ID";
                ma.Dcondition = "P_Hide";
                ma.Dresult = "2";
                DataTable dtDrawer = da.GetOneModel(ma);
                lblDrawer.Text = dtDrawer.Rows[0]["A_Admin_Name"].ToString();
                Label lblServer = (Label)e.Item.FindControl("Label3");
                ma.tableName = "Server";
                ma.condition = "S_ID";
                ma.result = lblServer.Text;
                ma.order = "S_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                DataTable dt = da.GetOneModel(ma);
                lblServer.Text = dt.Rows[0]["S_Name"].ToString();
                Label lblC = (Label)e.Item.FindControl("Label7");
                Label lblP = (Label)e.Item.FindControl("Label8");
                Label lblMP = (Label)e.Item.FindControl("Label6");
                // The amount is Label7 times Label8 parsed as float; for example, 3 and 2.5 give
                // 7.5. float.Parse uses the current culture and throws on non-numeric text.
                lblMP.Text = Convert.ToString(float.Parse(lblC.Text) * float.Parse(lblP.Text)).ToString();
                //类型
                Label lblST = (Label)e.Item.FindControl("Label1");
                // Codes 1 to 4 become type names; any other integer stays as shown, and
                // non-integer text makes int.Parse throw. The state (1 to 3) and shift (1 or 2)
                // blocks below follow the same rule.
                if (int.Parse(lblST.Text) == 1)
                {
                    lblST.Text = "邮寄";
                }
                else if (int.Parse(lblST.Text) == 2)
                {
                    lblST.Text = "单面";
                }
                else if (int.Parse(lblST.Text) == 3)
                {
                    lblST.Text = "拍卖";
                }
                else if (int.Parse(lblST.Text) == 4)
                {
                    lblST.Text = "COD";
                }
                //状态
                Label lblSZ = (Label)e.Item.FindControl("Label2");
                if (int.Parse(lblSZ.Text) == 1)
                {
                    lblSZ.Text = "完成";
                }
                else if (int.Parse(lblSZ.Text) == 2)
                {
                    lblSZ.Text = "取消";
                }
                else if (int.Parse(lblSZ.Text) == 3)
                {
                    lblSZ.Text = "处理中";
                }
                //班别
                Label lblClass = (Label)e.Item.FindControl("Label4");
                if (int.Parse(lblClass.Text) == 1)
                {
                    lblClass.Text = "早班";
                }
                else if (int.Parse(lblClass.Text) == 2)
                {
                    lblClass.Text = "晚班";
                }
                //给当天的时间加上颜色
                Label lblTime = (Label)e.Item.FindControl("Label9");
                // Both strings are cut to 10 characters, so the red mark relies on the stored time
                // and DateTime.Now.ToString() placing the date identically in those characters
                // under the current culture. Text shorter than 10 characters makes Substring
                // throw.
                string time = lblTime.Text.Substring(0, 10);
                string ct = System.DateTime.Now.ToString().Substring(0, 10);
                if (time == ct)
                {
                    lblTime.ForeColor = System.Drawing.Color.Red;
                }
            }
        }
        /// <summary>
        /// CommandArgument carries the Sell record's S_ID for both Delete and Edit.
        /// </summary>
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    // Only type 1 may delete; the row is removed by S_ID before the success alert
                    // and redirect.
                    ma.tableName = "Sell";
                    ma.condition = "S_ID";
                    ma.Dcondition = "1";
                    ma.Dresult = "1";
                    ma.result = e.CommandArgument.ToString();
                    ds.Delete(ma);
                    MessageHelper.AlertRedirect("删除成功", "Sell.aspx");
                    DatalistBind();
                }
                else
                {
                    MessageHelper.Alert("您没有权限删除该数据!");
                }
            }
            else if (e.CommandName == "Edit")
            {
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    // Editing is handed to Sell_Edit.aspx with the id in the query string.
                    Response.Redirect("Sell_Edit.aspx?id=" + e.CommandArgument.ToString());
                }
                else
                {
                    MessageHelper.Alert("您没有权限编辑该数据!");
                }
            }

        }
    }
}
