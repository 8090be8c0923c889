/*
 * Builds a filtered statistics list from sales data for sessions whose Type is not 3. Page_Load
 * redirects sessions with no Type or with Type 3. On first load it fills an admin drop-down and
 * then, from that selection, a personnel drop-down; each gets an extra all entry with value 0.
 * Button1_Click turns the filters into a parameter bag and binds the rows from Sell.GetCountModel.
 * ItemDataBound then rewrites each row's IDs as display values, computes a money figure and maps a
 * payment code to text.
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
using TalteLix.Components;
namespace TalteLix
{
    public partial class ProduceCount : System.Web.UI.Page
    {
        AspNetPager m_aspnetpage = new AspNetPager();
        Dal.Produce dp = new Dal.Produce();
        Dal.Sell dpu = new Dal.Sell();
        static int Count = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            Count = 0;
            // Type 3 is redirected like a missing session; every other Type may use the page.
            if (Session["Type"] == null || int.Parse(Session["Type"].ToString()) == 3)
            {
                Response.Redirect("default.aspx");
            }
            if (!IsPostBack)
            {
                DropDownList();
            }
        }

        public void DropDownList()
        {
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Type";
            m_aspnetpage.result = "3";
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            // The Produce data class serves this Admin lookup, since its GetOneModel runs the same
            // AllGetOneModel procedure.
            DropDownList1.DataSource = dp.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList1.DataTextField = "A_Admin_Name";
            DropDownList1.DataValueField = "A_Admin_ID";
            DropDownList1.DataBind();
            // The all entry goes last, so after a fresh bind the first admin is selected rather
            // than all.
            DropDownList1.Items.Add(new ListItem("全部", "0"));
            // The personnel list depends on the admin selection, so it is rebuilt right after.
            DropDownListPer();
        }
        public void DropDownListPer()
        {
                m_aspnetpage.tableName = "Personnel";
                m_aspnetpage.condition = "A_Admin_ID";
                // With all selected, result is "0" and personnel are looked up with A_Admin_ID 0.
                m_aspnetpage.result = DropDownList1.SelectedValue;
                m_aspnetpage.order = "P_ID";
                m_aspnetpage.Dcondition = "P_Hide";
                m_aspnetpage.Dresult = "2";
                DropDownList2.DataSource = dp.GetOneModel(m_aspnetpage).DefaultView;
                DropDownList2.DataTextField = "P_Name";
                DropDownList2.DataValueField = "P_ID";
                DropDownList2.DataBind();
                // The all entry again uses value 0, which Button1_Click turns into an empty
                // filter.
                DropDownList2.Items.Add(new ListItem("全部", "0"));
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            DropDownListPer();
        }
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label Label_P_Number = (Label)e.Item.FindControl("Label_P_Name");
                m_aspnetpage.tableName = "Personnel";
                m_aspnetpage.condition = "P_ID";
                // Label_P_Name enters holding a P_ID and is rewritten with that person's P_Number.
                // Rows[0] throws if no row matches.
                m_aspnetpage.result = Label_P_Number.Text;
                m_aspnetpage.order = "P_ID";
                m_aspnetpage.Dcondition = "2";
                m_aspnetpage.Dresult = "2";
                DataTable Datalist = dp.GetOneModel(m_aspnetpage);
                Label_P_Number.Text = Datalist.Rows[0]["P_Number"].ToString();
                
                Label Label_S_Name = (Label)e.Item.FindControl("Label_S_Name");
                m_aspnetpage.tableName = "Server";
                m_aspnetpage.condition = "S_ID";
                m_aspnetpage.result = Label_S_Name.Text;
                m_aspnetpage.order = "S_ID";
                m_aspnetpage.Dcondition = "1";
                m_aspnetpage.Dresult = "1";
                Label_S_Name.Text = dp.GetOneModel(m_aspnetpage).Rows[0]["S_Name"].ToString();
                Label SLabe7 = (Label)e.Item.FindControl("Label_Produce");
                Label S_SPrice = (Label)e.Item.FindControl("Label_S_Price");
                Label S_SMoney = (Label)e.Item.FindControl("Label_S_Money");
                // Money = unit price × produced quantity; for example, 2.5 and 4 give 10. Both
                // labels must parse as floats.
                S_SMoney.Text = Convert.ToString(float.Parse(S_SPrice.Text) * float.Parse(SLabe7.Text)).ToString();
                Label Label_Spend = (Label)e.Item.FindControl("Label_Spend");
                // Codes 1 to 3 are replaced by fixed texts; any other code is left showing its
                // number.
                if (int.Parse(Label_Spend.Text) == 1)
                {
                    Label_Spend.Text = "点买";
                }
                else if (int.Parse(Label_Spend.Text) == 2)
                {
                    Label_Spend.Text = "COD";
                }
                else if (int.Parse(Label_Spend.Text) == 3)
                {
                    Label_Spend.Text = "回扣";
                }
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            if (DropDownList1.SelectedValue != "0")
            {
                // Drop-down value 0 means all and is sent as an empty string rather than 0.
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
            m_aspnetpage.Count = DropDownList3.SelectedValue;
            // TextBox5 holds the start and TextBox1 the end. DateTime.Parse throws FormatException
            // on empty or unreadable text.
            m_aspnetpage.StartTime = DateTime.Parse(TextBox5.Text);
            m_aspnetpage.EndTime = DateTime.Parse(TextBox1.Text);
            // Binding raises ItemDataBound for each row, and each one issues two lookups.
            DataList1.DataSource = dpu.GetCountModel(m_aspnetpage);
            DataList1.DataBind();
        }
        
    }
}
