using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TalteLix.Model;
using TalteLix.Dal;
using TalteLix.Components;
namespace TalteLix
{
    public partial class PersonnelUse : System.Web.UI.Page
    {
        AspNetPager m_aspnetpage;
        Dal.PersonnelUse dp = new Dal.PersonnelUse();
        Admin da = new Admin();
        static int Count = 0;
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
            m_aspnetpage = new AspNetPager();
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Type";
            m_aspnetpage.result = "3";
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DropDownList1.DataSource = da.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList1.DataTextField = "A_Admin_Name";
            DropDownList1.DataValueField = "A_Admin_ID";
            DropDownList1.DataBind();
        }
        public void GetCount()
        {
           
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                if (Count != 0)
                {
                    m_aspnetpage = new AspNetPager();
                    DropDownList1.SelectedValue = Count.ToString();
                    m_aspnetpage.tableName = "PersonnelUse";
                    m_aspnetpage.decide = true;
                    m_aspnetpage.condition = "A_Admin_ID";
                    m_aspnetpage.result = DropDownList1.SelectedValue;
                    m_aspnetpage.Dcondition = "P_Hide";
                    m_aspnetpage.Dresult = "2";
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(m_aspnetpage).Rows[0][0].ToString());
                }
                else
                {
                    m_aspnetpage = new AspNetPager();
                    m_aspnetpage.tableName = "PersonnelUse";
                    m_aspnetpage.decide = true;
                    m_aspnetpage.condition = "A_Admin_ID";
                    m_aspnetpage.result = DropDownList1.SelectedValue;
                    m_aspnetpage.Dcondition = "P_Hide";
                    m_aspnetpage.Dresult = "2";
                    AspNetPager1.RecordCount = int.Parse(dp.GetCount(m_aspnetpage).Rows[0][0].ToString());

                }
            }
            else
            {
                m_aspnetpage = new AspNetPager();
                m_aspnetpage.tableName = "PersonnelUse";
                m_aspnetpage.decide = true;
                m_aspnetpage.condition = "A_Admin_ID";
                m_aspnetpage.result = Session["A_LoginID"].ToString();
                m_aspnetpage.Dcondition = "P_Hide";
                m_aspnetpage.Dresult = "2";
                AspNetPager1.RecordCount = int.Parse(dp.GetCount(m_aspnetpage).Rows[0][0].ToString());

            }
        }

        public void DatalistBind()
        {
            m_aspnetpage.startIndex = AspNetPager1.StartRecordIndex;
            m_aspnetpage.endIndex = AspNetPager1.EndRecordIndex;
            if (int.Parse(Session["Type"].ToString()) == 1)
            {
                m_aspnetpage.result = DropDownList1.SelectedValue;
            }
            else
            {
                m_aspnetpage.result = Session["A_LoginID"].ToString();
            }
            DataList1.DataSource = dp.GetModel(m_aspnetpage);
            DataList1.DataBind();
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label Label_L1 = (Label)e.Item.FindControl("Label1");
                DataTable Datalist = da.GetOneModel(m_aspnetpage);
                Label_L1.Text = Datalist.Rows[0]["P_Name"].ToString();
                HyperLink hyperlink = (HyperLink)e.Item.FindControl("Hyperlink8");
                Label label = (Label)e.Item.FindControl("Label2");
                hyperlink.NavigateUrl = hyperlink.NavigateUrl + "?Type=" + label.Text;
            }
        }
        protected void AspNetPager1_PageChanged(object sender, EventArgs e)
        {
            DatalistBind();
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
               Count = int.Parse(DropDownList1.SelectedValue);
                GetCount();
                DatalistBind();
        }

    }
}
