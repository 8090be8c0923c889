/*
 * Lists production records page by page, using the same scheme as the personnel list. Type 1 users
 * filter by an admin chosen from a drop-down and remembered in session under Produce_Count. Other
 * users are filtered by their login ID, with the drop-down hidden. GetCount sets the pager total
 * before DatalistBind reads the pager's record range. Page changes rebind, and drop-down changes
 * save the choice, recount and rebind. ItemDataBound replaces each row's person and server IDs
 * with names, and only Type 1 users can delete rows.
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
    public partial class Produce : System.Web.UI.Page
    {
        Dal.Produce dp = new Dal.Produce();
        AspNetPager ma = new AspNetPager();
        Dal.Admin da = new Dal.Admin();
        /// <summary>
        /// Session-backed admin choice; 0 means none is saved. Anything stored under the key must
        /// be an int for the cast to succeed.
        /// </summary>
        int Count { get { return Session["Produce_Count"] == null ? 0 : (int)Session["Produce_Count"]; } set { Session["Produce_Count"] = value; } }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    // The drop-down is bound before GetCount because GetCount selects and reads
                    // its value.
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
                // A saved choice is put back into the drop-down before it is used as the filter;
                // for example, a saved 4 selects admin 4. Setting a value that is missing from the
                // list throws.
                if (Count != 0)
                {
                    DropDownList1.SelectedValue = Count.ToString();
                    ma.tableName = "Produce";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";
                   ma.result = DropDownList1.SelectedValue;
                    ma.Dcondition = "P_Hide";
                    ma.Dresult = "2";
                    // The total is read from the first cell of the first row.
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
                }
                else
                {
                    ma.tableName = "Produce";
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
                ma.tableName = "Produce";
                ma.decide = true;
                ma.condition = "A_Admin_ID";
                // Non-Type-1 users count only rows whose A_Admin_ID equals their login ID.
                ma.result = Session["A_LoginID"].ToString();
                ma.Dcondition = "P_Hide";
                ma.Dresult = "2";
                AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());

            }
        }

        public void DatalistBind()
        {
            // The pager range must be read after GetCount so it reflects the current total.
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
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is saved before GetCount, which restores the selection from Count.
            Count = int.Parse(DropDownList1.SelectedValue);
            GetCount();
            DatalistBind();
        }
        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    ma.tableName = "Produce";
                    // Production rows are keyed by ID and deleted through Admin.Delete with
                    // endIndex 1.
                    ma.condition = "ID";
                    ma.result = e.CommandArgument.ToString();
                    ma.endIndex = 1;
                    da.Delete(ma);
                    MessageHelper.AlertRedirect("删除成功", "Produce.aspx");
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
                // Label2 enters with the person's P_ID and leaves with P_Number. Label3 gets
                // P_Name from the same lookup.
                Label Label_P_Number = (Label)e.Item.FindControl("Label2");
                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.result = Label_P_Number.Text;
                ma.order = "P_ID";
                ma.Dcondition = "1";
                // This lookup passes 1 and 1 in the second filter slots instead of P_Hide and 2.
                ma.Dresult = "1";
                // Rows[0] throws when the ID matches no row.
                DataTable Datalist = da.GetOneModel(ma);
                Label_P_Number.Text = Datalist.Rows[0]["P_Number"].ToString();
                Label Label_P_Name = (Label)e.Item.FindControl("Label3");
                Label_P_Name.Text = Datalist.Rows[0]["P_Name"].ToString();
                Label Label_S_Name = (Label)e.Item.FindControl("Label4");
                ma.tableName = "Server";
                ma.condition = "S_ID";
                // Label4 enters with a server ID and is replaced by its S_Name.
                ma.result = Label_S_Name.Text;
                ma.order = "S_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                Label_S_Name.Text = da.GetOneModel(ma).Rows[0]["S_Name"].ToString();
            }
        }
    }
}
