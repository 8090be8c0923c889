/*
 * Lists personnel rows page by page, filtered by admin. Type 1 users choose an admin from a
 * drop-down, and the choice is kept in session so GetCount can restore it. Other users are
 * filtered by their session login ID, and the drop-down is hidden. Each fill runs GetCount first,
 * which sets the pager total, and then DatalistBind, which reads the pager's record range and
 * loads that slice. ItemDataBound replaces each row's admin ID with the admin's name. All queries
 * share the one AspNetPager field, so each step sets the fields it needs.
 */
using System;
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
    public partial class Personnel : System.Web.UI.Page
    {
        Dal.Admin da = new Dal.Admin();
        TalteLix.Dal.Personnel dp = new TalteLix.Dal.Personnel();
        AspNetPager ma = new AspNetPager();
        /// <summary>
        /// Last admin ID picked in the drop-down, kept in session under Personnel_Count; 0 means
        /// none has been picked yet. The cast fails if anything other than an int is stored under
        /// that key.
        /// </summary>
        int Count { get { return Session["Personnel_Count"] == null ? 0 : (int)Session["Personnel_Count"]; } set { Session["Personnel_Count"] = value; } }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on first load, and also on any postback whose session has lost Type, so the
            // redirect below still happens.
            if (!IsPostBack || Session["Type"] == null)
            {
                if (Session["Type"] != null)
                {
                    // The drop-down must be bound before GetCount reads or restores its selected
                    // value.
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
                else
                {
                    Response.Redirect("Default.aspx");
                }
            }
        }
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
        }
        public void GetCount()
        {
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                // A saved choice is selected again so the filter survives a return to the page.
                // For example, a saved 7 makes the drop-down show admin 7 before counting. Setting
                // a value that is missing from the list throws.
                if (Count != 0)
                {
                    DropDownList1.SelectedValue = Count.ToString();
                    ma.tableName = "Personnel";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";
                    ma.result = DropDownList1.SelectedValue;
                    ma.Dcondition = "P_Hide";
                    ma.Dresult = "2";
                    // The total arrives in the first cell of the first row and is parsed with
                    // int.Parse.
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
                }
                else
                {
                    ma.tableName = "Personnel";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";
                    ma.result = DropDownList1.SelectedValue;
                    ma.Dcondition = "P_Hide";
                    ma.Dresult = "2";
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());

                }
            }
            else
            {
                ma.tableName = "Personnel";
                ma.decide = true;
                ma.condition = "A_Admin_ID";
                // Non-Type-1 users are counted with their login ID as the A_Admin_ID value.
                ma.result = Session["A_LoginID"].ToString();
                ma.Dcondition = "P_Hide";
                ma.Dresult = "2";
                AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());

            }
        }

        public void DatalistBind()
        {
            // The pager's current record range depends on the RecordCount set in GetCount.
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
            DataList1.DataSource = dp.GetModel(ma).DefaultView;
            DataList1.DataBind();
        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                // Only Type 1 users may delete; others get an alert and nothing is removed.
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    ma.tableName = "Personnel";
                    ma.condition = "P_ID";
                    ma.result = e.CommandArgument.ToString();
                    // Admin.Delete sends an extra endIndex value, and this page passes 1.
                    ma.endIndex = 1;
                    da.Delete(ma);
                    MessageHelper.AlertRedirect("删除成功", "Personnel.aspx");
                    DatalistBind();
                }
                else
                {
                    MessageHelper.Alert("您没有权限删除该数据!");
                }
            }
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                // The template's Label1 holds the row's admin ID on entry and the admin's name on
                // exit. This runs once per item and overwrites the shared parameter bag each time.
                // Rows[0] throws if the lookup returns no row.
                Label L1 = (Label)e.Item.FindControl("Label1");
                ma.tableName = "Admin";
                ma.condition = "A_Admin_ID";
                ma.result = L1.Text;
                ma.order = "A_Admin_ID";
                ma.Dcondition = "P_Hide";
                ma.Dresult = "2";
                L1.Text = da.GetOneModel(ma).Rows[0]["A_Admin_Name"].ToString();
            }
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is saved first, since GetCount re-selects whatever Count holds.
            Count = int.Parse(DropDownList1.SelectedValue);
            GetCount();
            DatalistBind();
        }


    }
}
