/*
 * Shows filtered sales rows with totals and averages, for any session Type other than 3. Filtering
 * and per-row lookups work as on the production statistics page. The four instance fields act as
 * accumulators. Page_Load zeroes them on every request, ItemDataBound adds each row's quantity,
 * unit price and money, and DownDataBind writes the totals and averages. Because the sums are
 * built during binding, Button1_Click must bind the list before calling DownDataBind.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TalteLix.Components;
using TalteLix.Model;
namespace TalteLix
{
    public partial class SellCount : System.Web.UI.Page
    {
         AspNetPager m_aspnetpage = new AspNetPager();
        Dal.Produce dp = new Dal.Produce();
        Dal.Sell dpu = new Dal.Sell();
        /// <summary>
        /// Running sums over the bound rows: AllCount adds quantities, AllPrice adds money,
        /// P_SPrice adds unit prices and Count counts rows.
        /// </summary>
        float AllCount;
        float AllPrice;
        float P_SPrice;
        int Count;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Reset on each request so the totals never include rows from an earlier postback.
            AllCount = 0;
            AllPrice = 0;
            P_SPrice = 0;
            Count = 0;
            if (Session["Type"] == null || int.Parse(Session["Type"].ToString()) == 3)
            {
                Response.Redirect("default.aspx");
            }
            if (!IsPostBack)
            {

                DropDownList();
            }
        }
        /// <summary>
        /// Same two-level drop-down setup as the production statistics page, with all entries of
        /// value 0 added last.
        /// </summary>
        public void DropDownList()
        {
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Type";
            m_aspnetpage.result = "3";
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DropDownList1.DataSource = dp.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList1.DataTextField = "A_Admin_Name";
            DropDownList1.DataValueField = "A_Admin_ID";
            DropDownList1.DataBind();
            DropDownList1.Items.Add(new ListItem("全部", "0"));
            DropDownListPer();
        }
        public void DropDownListPer()
        {
            m_aspnetpage.tableName = "Personnel";
            m_aspnetpage.condition = "A_Admin_ID";
            m_aspnetpage.result = DropDownList1.SelectedValue;
            m_aspnetpage.order = "P_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DropDownList2.DataSource = dp.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList2.DataTextField = "P_Name";
            DropDownList2.DataValueField = "P_ID";
            DropDownList2.DataBind();
            DropDownList2.Items.Add(new ListItem("全部", "0"));
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownListPer();
        }
        private void DownDataBind()
        {
            Label17.Text =AllCount.ToString();
            Label19.Text = AllPrice.ToString();
            // Averages divide by the row count. For example, two rows with quantities 2 and 3 and
            // money 10 and 12 show an average quantity of 2.5 and average money of 11. With no
            // rows, every average shows 0 instead of dividing by zero.
            if (Count != 0)
            {
                Label18.Text = Convert.ToString(AllCount / Count);
                Label12.Text = Convert.ToString(AllPrice / Count);
                Label20.Text = Convert.ToString(P_SPrice / Count);
            }
            else
            {
                Label18.Text = "0";
                Label12.Text = "0";
                Label20.Text = "0";
            }
            // Label23 shows how many rows were summed.
            Label23.Text = Count.ToString();
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label Label_P_Number = (Label)e.Item.FindControl("Label3");
                m_aspnetpage.tableName = "Personnel";
                m_aspnetpage.condition = "P_ID";
                m_aspnetpage.result = Label_P_Number.Text;
                m_aspnetpage.order = "P_ID";
                m_aspnetpage.Dcondition = "2";
                m_aspnetpage.Dresult = "2";
                DataTable Datalist = dp.GetOneModel(m_aspnetpage);
                Label_P_Number.Text = Datalist.Rows[0]["P_Number"].ToString();
                Label Label_P_Name = (Label)e.Item.FindControl("Label4");
                Label_P_Name.Text = Datalist.Rows[0]["P_Name"].ToString();
                Label Label_S_Name = (Label)e.Item.FindControl("Label5");
                m_aspnetpage.tableName = "Server";
                m_aspnetpage.condition = "S_ID";
                m_aspnetpage.result = Label_S_Name.Text;
                m_aspnetpage.order = "S_ID";
                m_aspnetpage.Dcondition = "1";
                m_aspnetpage.Dresult = "1";
                Label_S_Name.Text = dp.GetOneModel(m_aspnetpage).Rows[0]["S_Name"].ToString();
                Label SLabe7 = (Label)e.Item.FindControl("Label7");
                Label S_SPrice = (Label)e.Item.FindControl("Label9");
                Label S_SMoney = (Label)e.Item.FindControl("Label10");
                // Money = unit price (Label9) × quantity (Label7); for example, 5 × 2 = 10.
                S_SMoney.Text = Convert.ToString(float.Parse(S_SPrice.Text) * float.Parse(SLabe7.Text)).ToString();
                Label Label11 = (Label)e.Item.FindControl("Label11");
                // Sale-type codes 1 to 4 are replaced by fixed texts; other codes are left as
                // numbers.
                if (int.Parse(Label11.Text) == 1)
                {
                    Label11.Text = "邮寄";
                }
                else if (int.Parse(Label11.Text) == 2)
                {
                    Label11.Text = "单面";
                }
                else if (int.Parse(Label11.Text) == 3)
                {
                    Label11.Text = "拍卖";
                }
                else if (int.Parse(Label11.Text) == 4)
                {
                    Label11.Text = "COD";
                }
               
                // Sums are taken from the quantity, unit price and computed money labels after the
                // money is written, so the money text must still parse as a float.
                AllCount += float.Parse(SLabe7.Text);
                P_SPrice += float.Parse(S_SPrice.Text);
                AllPrice += float.Parse(S_SMoney.Text);
                Count++;
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            if (DropDownList1.SelectedValue != "0")
            {
                m_aspnetpage.A_Admin_ID = DropDownList1.SelectedValue;
            }
            else
            {
                m_aspnetpage.A_Admin_ID = "";
            }
            if (DropDownList2.SelectedValue != "0")
            {
                m_aspnetpage.P_ID = DropDownList2.SelectedValue;
            }
            else
            {
                m_aspnetpage.P_ID = "";
            }           
            // This Count is the filter value from DropDownList3, not the page's row-counter field
            // of the same name.
            m_aspnetpage.Count = DropDownList3.SelectedValue;
            m_aspnetpage.StartTime = DateTime.Parse(TextBox5.Text);
            m_aspnetpage.EndTime = DateTime.Parse(TextBox1.Text);
            DataList1.DataSource = dpu.GetCountModel(m_aspnetpage);
            DataList1.DataBind();
            // Runs after DataBind, once ItemDataBound has filled the sums.
            DownDataBind();
        }
    }
}
