/*
 * Shows usage records page by page, turning stored IDs and counters into display text and allowing
 * delete and edit by session Type. The load, count and bind sequence matches the personnel list:
 * Type 1 users filter by a remembered admin choice, and everyone else by their login ID.
 * ItemDataBound looks up each row's person and server, computes a total and a per-day figure, maps
 * a shift code to text, and hides row actions once a stored count reaches 2. ItemCommand deletes
 * here and sends job and edit requests to PersonnelUse_Edit.aspx with a Type query value.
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
    public partial class PersonnelUse : System.Web.UI.Page
    {
        private Dal.PersonnelUse dp = new Dal.PersonnelUse();
        private Model.AspNetPager ma = new Model.AspNetPager();
        private Dal.Admin da = new Dal.Admin();
        /// <summary>
        /// Admin ID last chosen in the drop-down, stored in session under PersonnelUse_Count; 0
        /// when nothing has been chosen.
        /// </summary>
        private int Count { get { return Session["PersonnelUse_Count"] == null ? 0 : (int)Session["PersonnelUse_Count"]; } set { Session["PersonnelUse_Count"] = value; } }
        protected void Page_Load(object sender, EventArgs e)
        {

            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    // The drop-down is bound before GetCount because GetCount reads its selected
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
        }

        //获得总记录条数
        public void GetCount()
        {
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                // Re-selects the saved admin so the filter survives a return to the page.
                if (Count != 0)
                {
                    //此处为让其跳回去
                    DropDownList1.SelectedValue = Count.ToString();
                    ma.tableName = "PersonnelUse";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";
                    ma.result = DropDownList1.SelectedValue;
                    // This table is counted with 1 and 1 in the second filter slots, where the
                    // personnel list passes P_Hide and 2.
                    ma.Dcondition = "1";
                    ma.Dresult = "1";
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
                }
                else
                {
                    //当进来时
                    ma.tableName = "PersonnelUse";
                    ma.decide = true;
                    ma.condition = "A_Admin_ID";
                    ma.result = DropDownList1.SelectedValue;
                    ma.Dcondition = "1";
                    ma.Dresult = "1";
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
                }
            }
            else
            {
                ma.tableName = "PersonnelUse";
                ma.decide = true;
                ma.condition = "A_Admin_ID";
                ma.result = Session["A_LoginID"].ToString();
                ma.Dcondition = "1";
                ma.Dresult = "1";
                AspNetPager1.RecordCount = int.Parse(dp.GetCount(ma).Rows[0][0].ToString());
            }

        }


        //Datalist的绑定
        public void DatalistBind()
        {
            // The pager range reflects the RecordCount set in GetCount and the current page.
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

        //选择下拉菜单事件
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Count = int.Parse(DropDownList1.SelectedValue);
            GetCount();
            DatalistBind();
        }

        //循环查询显示
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                // Label2 is only recoloured below. Label3 enters holding the person's P_ID and
                // leaves showing P_Number.
                Label lblID = (Label)e.Item.FindControl("Label2");
                Label lblPNumber = (Label)e.Item.FindControl("Label3");
                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.result = lblPNumber.Text;
                ma.order = "P_ID";
                ma.Dcondition = "2";
                ma.Dresult = "2";
                // One lookup serves both Label3 and Label4. Rows[0] throws if the ID matches no
                // row.
                DataTable dt = da.GetOneModel(ma);
                lblPNumber.Text = dt.Rows[0]["P_Number"].ToString();
                Label lblPName = (Label)e.Item.FindControl("Label4");
                lblPName.Text = dt.Rows[0]["P_Name"].ToString();
                Label lblSN = (Label)e.Item.FindControl("Label5");
                ma.tableName = "Server";
                ma.condition = "S_ID";
                // Label5 enters holding a server ID and is replaced by that server's S_Name.
                ma.result = lblSN.Text;
                ma.order = "S_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                lblSN.Text = da.GetOneModel(ma).Rows[0]["S_Name"].ToString();
                Label lblMorning = (Label)e.Item.FindControl("Label6");
                Label lblNoon = (Label)e.Item.FindControl("Label7");
                Label txtCount = (Label)e.Item.FindControl("Label8");
                Label txtDay = (Label)e.Item.FindControl("Label9");
                Label txtClass = (Label)e.Item.FindControl("Label10");
                // Label8 = Label6 + Label7; for example, 30 and 50 give 80. Both labels must parse
                // as ints.
                txtCount.Text = Convert.ToString(int.Parse(lblMorning.Text) + int.Parse(lblNoon.Text)).ToString();
                // Label10 = total / Label9 in float. For example, 80 over 4 days gives 20, and 80
                // over 3 gives about 26.67. A day count of 0 yields infinity rather than an
                // exception.
                txtClass.Text = Convert.ToString(float.Parse(txtCount.Text) / float.Parse(txtDay.Text)).ToString();
                Label lblType = (Label)e.Item.FindControl("Label11");
                // Code 1 shows one shift text; every other value shows the other.
                if (int.Parse(lblType.Text) == 1)
                {
                    lblType.Text = "早班";
                }
                else
                {
                    lblType.Text = "晚班";
                }
                //查询次数
                Label lblCount = (Label)e.Item.FindControl("Label12");
                // The count label stays hidden, but its text is still parsed, so it must hold an
                // integer.
                lblCount.Visible = false;
                // At 2 or more, the row's ID label turns black and Image1 and LinkButton2 are
                // hidden, so the row no longer offers that link.
                if(int.Parse(lblCount.Text) >=2)
                {
                    lblID.ForeColor = System.Drawing.Color.Black;
                    Image imgPhoto = (Image)e.Item.FindControl("Image1");
                    imgPhoto.Visible = false;
                    LinkButton lkTask = (LinkButton)e.Item.FindControl("LinkButton2");
                    lkTask.Visible = false;
                }
            }
        }

        protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
        {
            if (e.CommandName == "Delete")
            {
                // Deletion goes through Dal.PersonnelUse.Delete with column ID, and only for Type
                // 1 users.
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    ma.tableName = "PersonnelUse";
                    ma.condition = "ID";

                    ma.result = e.CommandArgument.ToString();
                    dp.Delete(ma);
                    MessageHelper.AlertRedirect("删除成功", "PersonnelUse.aspx");
                    DatalistBind();
                }
                else
                {
                    MessageHelper.Alert("您没有权限删除该数据!");
                }
            }
            else if (e.CommandName == "Job")
            {
                //统计功能
                Response.Redirect("PersonnelUse_Edit.aspx?id=" + e.CommandArgument.ToString()+"&Type=1");
            }
            else if (e.CommandName == "Edit")
            {
                if (int.Parse(Session["Type"].ToString()) == 1)
                {
                    // Type=2 in the query marks an edit request. The Job command above sends
                    // Type=1 and is open to every user.
                    Response.Redirect("PersonnelUse_Edit.aspx?id=" + e.CommandArgument.ToString()+"&Type=2");
                }
                else
                {
                    MessageHelper.Alert("您没有权限编辑该数据!");
                }
            }

        }

        //页面跳转导航
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            // Page changes rebind without recounting.
            DatalistBind();
        }



    }
}
