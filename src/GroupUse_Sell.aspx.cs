/*
 * Lists group records a page at a time and shows names instead of ids. A session with Type set is
 * required; otherwise the user is sent to default.aspx. On first load the total count sets the
 * pager, and DatalistBind fetches the current range through GroupUse_Page. As each item binds, the
 * employee id in Label1 and the server id in Label2 are replaced with P_Name and S_Name, looked up
 * with GetOneModel. A page change binds the list again.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TalteLix.Model;

namespace TalteLix
{
    //全部小组登记, 每条可开始销售
    public partial class GroupUse_Sell : System.Web.UI.Page
    {
        Dal.GroupUse dp = new Dal.GroupUse();
        AspNetPager ma = new AspNetPager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    ma.tableName = "GroupUse";
                    ma.decide = false;
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
                    DatalistBind();
                }
            }
            else
            {
                Response.Redirect("default.aspx");
            }
        }
        public void DatalistBind()
        {
            ma.startIndex = AspNetPager1.StartRecordIndex;
            ma.endIndex = AspNetPager1.EndRecordIndex;
            ma.decide = false;
            DataList1.DataSource = dp.GetModel(ma).DefaultView;
            DataList1.DataBind();
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label Label1 = (Label)e.Item.FindControl("Label1");
                // ma is a field shared with Page_Load and DatalistBind, so this lookup overwrites
                // its table and filter for each item. Dcondition and Dresult stay "1" for the
                // Server lookup below. Rows[0] needs a matching row, or it throws.
                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.result = Label1.Text;
                ma.order = "P_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                Label1.Text = dp.GetOneModel(ma).Rows[0]["P_Name"].ToString();
                Label Label2 = (Label)e.Item.FindControl("Label2");
                ma.tableName = "Server";
                ma.condition = "S_ID";
                ma.result = Label2.Text;
                ma.order = "S_ID";
                Label2.Text = dp.GetOneModel(ma).Rows[0]["S_Name"].ToString();
            }
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
    }
}
