/*
 * Lists Server records a page at a time, adds one by name and deletes one by S_ID. DatalistBind
 * copies the pager's record window into the shared ma parameter object and rebinds DataList1, and
 * Page_Load, paging and delete all call it. Page_Load checks no session keys.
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
    public partial class Server : System.Web.UI.Page
    {
        TalteLix.Model.ServerInfo ms = new ServerInfo();
        AspNetPager ma = new AspNetPager();
        TalteLix.Dal.Server da = new TalteLix.Dal.Server();
        protected void Page_Load(object sender, EventArgs e)
        {


            if (!IsPostBack)
            {
                DatalistBind();

                ma.tableName = "Server";
                // decide is false with every filter field empty, so the count query passes no
                // condition, unlike the Admin page.
                ma.decide = false;
                ma.condition = "";
                ma.result = "";
                ma.Dcondition = "";
                ma.Dresult = "";
                // The first cell of the first row is parsed as the total; an empty or non-numeric
                // result throws.
                AspNetPager1.RecordCount = int.Parse(da.GetCount(ma).Rows[0][0].ToString());
            }
        }

        public void DatalistBind()
        {
            ma.startIndex = AspNetPager1.StartRecordIndex;
            ma.endIndex = AspNetPager1.EndRecordIndex;
            DataList1.DataSource = da.GetModel(ma).DefaultView;
            DataList1.DataBind();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Input is trimmed first, so whitespace-only input counts as empty and gets the alert
            // instead of an insert.
            if (TextBox1.Text.Trim() != "")
            {
                ms.S_Name = TextBox1.Text.Trim();
                da.Add(ms);
                MessageHelper.AlertRedirect("添加成功", "Server.aspx");
            }
            else
            {
                MessageHelper.Alert("您没有输入任何数据");
            }
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {

        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                ma.tableName = "Server";
                ma.condition = "S_ID";
                // The row's CommandArgument is used as the S_ID value for the delete.
                ma.result = e.CommandArgument.ToString();
                da.Delete(ma);
                MessageHelper.AlertRedirect("删除成功", "Server.aspx");
                DatalistBind();
            }
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
    }
}
