/*
 * Form that adds a sale tied to one GroupUse record. On first load, DataBind reads the GroupUse
 * row named by the id query string, keeps its server, admin and personnel ids in hidden fields,
 * and fills the boxes for business id, person name and server name through a chain of lookups.
 * Button1_Click builds a SellInfo from the form, the hidden fields and the day query string. It
 * saves the SellInfo through Dal.Sell and redirects to GroupUse_Sell.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TalteLix.Dal;
using TalteLix.Model;
using TalteLix.Components;
namespace TalteLix
{
    public class Sell_Add : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected TextBox TextBox2;
        protected TextBox TextBox3;
        protected TextBox TextBox4;
        protected TextBox TextBox5;
        protected RequiredFieldValidator RequiredFieldValidator4;
        protected TextBox TextBox6;
        protected RequiredFieldValidator RequiredFieldValidator5;
        protected TextBox TextBox7;
        protected RequiredFieldValidator RequiredFieldValidator6;
        protected TextBox TextBox8;
        protected RequiredFieldValidator RequiredFieldValidator7;
        protected DropDownList DropDownList2;
        protected DropDownList DropDownList1;
        protected Button Button1;
        protected HiddenField H_A_AdminID;
        protected HiddenField H_ServerID;
        protected HiddenField H_P_ID;

        AspNetPager m_aspnetpage = new AspNetPager();
        GroupUseInfo mp = new GroupUseInfo();
        Dal.GroupUse dp = new Dal.GroupUse();     
        SellInfo ms = new SellInfo();
        Dal.Sell ds = new Dal.Sell();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                DataBind();
            }
        }
        /// <summary>
        /// Runs three lookups in order: GroupUse by ID, then Personnel by that row's P_ID, then
        /// Server by the S_ServerID stored in H_ServerID. Each lookup reads Rows[0], so a missing
        /// or unmatched id throws. This method hides Control.DataBind, so Page_Load calls this
        /// version.
        /// </summary>
        public void DataBind()
        { 
            m_aspnetpage.result = Request.QueryString["id"];
            m_aspnetpage.tableName = "GroupUse";
            m_aspnetpage.condition = "ID";
            m_aspnetpage.order = "ID";
            m_aspnetpage.Dcondition = "1";
            m_aspnetpage.Dresult = "1";           
            DataTable dt = dp.GetOneModel(m_aspnetpage);
            TextBox4.Text = dt.Rows[0]["P_BusinessID"].ToString();
            // The hidden fields carry these ids through the postback to Button1_Click, because the
            // page object and its fields are created again on each request.
            H_ServerID.Value = dt.Rows[0]["S_ServerID"].ToString();
            H_A_AdminID.Value = dt.Rows[0]["A_Admin_ID"].ToString();
            H_P_ID.Value = dt.Rows[0]["P_ID"].ToString();

            m_aspnetpage.result = dt.Rows[0]["P_ID"].ToString();
            m_aspnetpage.tableName = "Personnel";
            m_aspnetpage.condition = "P_ID";
            m_aspnetpage.order = "P_ID";
            m_aspnetpage.Dcondition = "2";
            m_aspnetpage.Dresult = "2";
            dt = dp.GetOneModel(m_aspnetpage);          
            TextBox2.Text= dt.Rows[0]["P_Name"].ToString();

            m_aspnetpage.result = H_ServerID.Value;
            m_aspnetpage.tableName = "Server";
            m_aspnetpage.condition = "S_ID";
            m_aspnetpage.order = "S_ID";
            m_aspnetpage.Dcondition = "1";
            m_aspnetpage.Dresult = "1";
             dt = dp.GetOneModel(m_aspnetpage);    
            TextBox3.Text = dt.Rows[0]["S_Name"].ToString();          
        }
        /// <summary>
        /// Each int.Parse and float.Parse throws on blank or non-numeric text; only TextBox5 goes
        /// through CommHandler.StringToInt. S_Day is read from the day query string, so the page
        /// must be opened with both id and day.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            ms.P_BusinessID = TextBox4.Text.Trim();//业务编号
            ms.S_Count = CommHandler.StringToInt(TextBox5.Text.Trim());//元宝业绩
            ms.S_CliectID = TextBox6.Text.Trim();//客户ID
            ms.S_Price = float.Parse(TextBox7.Text.Trim());//价格
            ms.S_CliectName= TextBox8.Text.Trim();//客户名称
            ms.S_Type = int.Parse(DropDownList2.SelectedValue);//单双卡
            ms.S_State= int.Parse(DropDownList1.SelectedValue);
            ms.S_ServerID = int.Parse(H_ServerID.Value);//所属的区域
            ms.S_Time = DateTime.Now;//销售时间
            ms.S_Day = int.Parse(Request.QueryString["day"]);//所属的日期。
            ms.A_Admin_ID = int.Parse(H_A_AdminID.Value);
            ms.P_ID = int.Parse(H_P_ID.Value);
            ds.Add(ms);
            MessageHelper.AlertRedirect("添加成功", "GroupUse_Sell.aspx");
        }
    }
}
