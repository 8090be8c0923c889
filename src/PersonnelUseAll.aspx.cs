/*
 * Lists usage records for whichever admin is picked in the drop-down, for any session that holds a
 * Type. Page_Load fills the drop-down, counts and binds once. Button1_Click recounts and rebinds
 * for the current selection, while page changes only rebind. ItemDataBound replaces the person and
 * server IDs in each row with names and turns the completion flag into text. Nothing is remembered
 * in session, so on a fresh load the drop-down starts at its first entry.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TalteLix.Model;
namespace TalteLix
{
    public partial class PersonnelUseAll : System.Web.UI.Page
    {
         AspNetPager m_aspnetpage = new AspNetPager();
        Dal.PersonnelUse dp = new Dal.PersonnelUse();
        protected void Page_Load(object sender, EventArgs e)
        {             
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                        // The drop-down must be filled before GetCount reads its selection.
                        DropDownListData();
                        GetCount();
                        DatalistBind();
                }
            }
            else
            {
                Response.Redirect("default.aspx");
            }
        }
        public void DropDownListData()
        {
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Type";
            m_aspnetpage.result = "3";
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            // A local Admin instance is created on each call, as this page keeps no Admin field.
            Dal.Admin da = new Dal.Admin();
            DropDownList1.DataSource = da.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList1.DataTextField = "A_Admin_Name";
            DropDownList1.DataValueField = "A_Admin_ID";
            DropDownList1.DataBind();
        }
        public void GetCount()
        {
            m_aspnetpage.tableName = "PersonnelUse";
            m_aspnetpage.decide = true;
            m_aspnetpage.condition = "A_Admin_ID";
            m_aspnetpage.result = DropDownList1.SelectedValue;
            m_aspnetpage.Dcondition = "1";
            m_aspnetpage.Dresult = "1";
            // The first cell of the first row holds the total, which int.Parse turns into the
            // pager's RecordCount.
            AspNetPager1.RecordCount = int.Parse(dp.GetCount(m_aspnetpage).Rows[0][0].ToString());
        }

        public void DatalistBind()
        {
            m_aspnetpage.startIndex = AspNetPager1.StartRecordIndex;
            m_aspnetpage.endIndex = AspNetPager1.EndRecordIndex;
            m_aspnetpage.result = DropDownList1.SelectedValue;
            // The DataTable itself is bound here, where the other list pages bind its DefaultView.
            DataList1.DataSource = dp.GetModel(m_aspnetpage);
            DataList1.DataBind();
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label Label_P_Count = (Label)e.Item.FindControl("Label_P_Count");
                m_aspnetpage.tableName = "Personnel";
                m_aspnetpage.condition = "P_ID";
                // Label_P_Count enters holding a P_ID and leaves showing that person's P_Name.
                // Rows[0] throws when no row matches.
                m_aspnetpage.result = Label_P_Count.Text;
                m_aspnetpage.order = "P_ID";
                m_aspnetpage.Dcondition = "P_Hide";
                m_aspnetpage.Dresult = "2";
                Dal.Admin da= new Dal.Admin();
                DataTable Datalist = da.GetOneModel(m_aspnetpage);
                Label_P_Count.Text = Datalist.Rows[0]["P_Name"].ToString();
                Label Lable_S_Count = (Label)e.Item.FindControl("Lable_S_Count");
                m_aspnetpage.tableName = "Server";
                m_aspnetpage.condition = "S_ID";
                // Lable_S_Count holds a server ID until it is replaced by S_Name.
                m_aspnetpage.result = Lable_S_Count.Text;
                m_aspnetpage.order = "S_ID";
                m_aspnetpage.Dcondition = "1";
                m_aspnetpage.Dresult = "1";
                Lable_S_Count.Text = da.GetOneModel(m_aspnetpage).Rows[0]["S_Name"].ToString();
                Label label_P_Complete = (Label)e.Item.FindControl("Label_P_Complete");
                // 0 maps to one completion text and any other integer to the other. Non-numeric
                // text throws.
                if (int.Parse(label_P_Complete.Text) == 0)
                {
                    label_P_Complete.Text = "未完成";
                }
                else
                {
                    label_P_Complete.Text = "已完成";
                }
            }
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The recount comes first so the pager range used by DatalistBind matches the new
            // selection.
            GetCount();
            DatalistBind();
        }


    }
}
