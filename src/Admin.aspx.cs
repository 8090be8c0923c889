/*
 * Lists admin accounts a page at a time for users whose session Type is 1, and deletes an account
 * when a list row raises a Delete command. Page_Load checks the login keys, binds the list and
 * sets the pager's record count on first load. DatalistBind copies the pager's current record
 * range into the shared ma parameter object and rebinds, and paging and deletion both reuse it. ma
 * and da are page fields, so they are created fresh on each request.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TalteLix.Model;
using TalteLix.Dal;
using TalteLix.Components;

namespace TalteLix
{
    public partial class Admin : System.Web.UI.Page
    {
        TalteLix.Dal.Admin da = new TalteLix.Dal.Admin();

        AspNetPager ma = new AspNetPager();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["A_LoginID"] != null)
            {
                // Components.Session stores Type as a string, hence ToString then int.Parse; if
                // A_LoginID is set but Type is null, this line throws.
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    if (!IsPostBack)
                    {
                        DatalistBind();
                        ma.tableName = "Admin";
                        ma.decide = true;
                        ma.condition = "P_Hide";
                        ma.result = "2";
                        ma.Dcondition = "1";
                        ma.Dresult = "1";
                        // The count comes from the first cell of the first returned row; an empty
                        // or non-numeric result throws here.
                        AspNetPager1.RecordCount = int.Parse(da.GetCount(ma).Rows[0][0].ToString());
                    }
                }
                else
                {
                    MessageHelper.AlertRedirect("对不起您不是管理员请重新登陆!", "default.aspx");
                }
            }
            else
            {
                MessageHelper.AlertRedirect("对不起您还没有登陆!", "default.aspx");
            }
        }
        public void DatalistBind()
        {
            // Passes the pager's current record window, e.g. 11 and 20 for page 2 at 10 per page,
            // so the data layer returns only that slice.
            ma.startIndex = AspNetPager1.StartRecordIndex;
            ma.endIndex = AspNetPager1.EndRecordIndex;
            DataList1.DataSource = da.GetModel(ma).DefaultView;
            DataList1.DataBind();
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
        //绑定查询的函数
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {

            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label m_Label = (Label)e.Item.FindControl("Label1");
                // Role codes 1, 2 and 3 become system administrator, sales administrator and group
                // leader; any other number stays as shown, and non-numeric text throws
                // FormatException.
                if (int.Parse(m_Label.Text) == 1)
                {
                    m_Label.Text = "系统管理员";
                }
                else if (int.Parse(m_Label.Text) == 2)
                {
                    m_Label.Text = "销售管理员";
                }
                else if (int.Parse(m_Label.Text) == 3)
                {
                    m_Label.Text = "组长";
                }
            }
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                ma.tableName = "Admin";
                ma.condition = "A_Admin_ID";
                // The row's CommandArgument is the A_Admin_ID value used to choose the account to
                // delete.
                ma.result = e.CommandArgument.ToString();
                ma.endIndex = 1;
                da.Delete(ma);
                MessageHelper.AlertRedirect("删除成功", "Admin.aspx");
                DatalistBind();
            }
        }
    }
}
