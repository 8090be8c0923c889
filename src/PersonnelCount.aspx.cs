/*
 * Report page listing rows filtered by group leader, employee, a DropDownList3 value and a date
 * range, with totals and averages in a footer. Page_Load turns away sessions with no Type or Type
 * 3. On the first load it fills DropDownList1 with Type-3 admins and DropDownList2 with the
 * selected leader's employees. Button1_Click binds PersonnelUse.GetCountModel results to
 * DataList1. DataList1_ItemDataBound then resolves ids to names per item, computes values and adds
 * them to the instance accumulators, which DownDataBind writes into the footer labels.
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

namespace TalteLix
{
    /***************日期:2008-3-18 																						
     * **************描述:显示相关的数据
     * **************版本:V1.1																			***************/
    public class PersonnelCount : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Label Label1;
        protected System.Web.UI.WebControls.DropDownList DropDownList1;
        protected Label Label13;
        protected System.Web.UI.WebControls.DropDownList DropDownList2;
        protected Label Label16;
        protected System.Web.UI.WebControls.DropDownList DropDownList3;
        protected Label Label14;
        protected TextBox TextBox5;
        protected Label Label15;
        protected TextBox TextBox1;
        protected Button Button1;
        protected DataList DataList1;
        protected Label Label23;
        protected Label Label17;
        protected Label Label18;
        protected Label Label19;
        protected Label Label20;
        protected Label Label21;
        protected Label Label22;
        Dal.Produce dp = new Dal.Produce();
        AspNetPager m_aspnetpage = new AspNetPager();
        Dal.PersonnelUse dpu = new Dal.PersonnelUse();
        /// <summary>
        /// Each request gets a new page instance and Page_Load zeroes these, so the totals cover
        /// only the items bound in the current request. They are filled by ItemDataBound before
        /// DownDataBind reads them.
        /// </summary>
        int AllStartJob, AllEndJob, AllTaskValue, ALLProduceValue, Count;       //开始值,结束值,任务加成
        /// <summary>
        /// Sums each item's Label10 ratio (produce value divided by task value).
        /// </summary>
        float ALLDay;                                                           //天数
        protected void Page_Load(object sender, EventArgs e)
        {
            AllStartJob = 0;
            AllEndJob = 0;
            AllTaskValue = 0;
            ALLProduceValue = 0;
            ALLDay = 0;
            Count = 0;
            // Response.Redirect(string) ends the response, so nothing below runs for a rejected
            // session.
            if (Session["Type"] == null || int.Parse(Session["Type"].ToString()) == 3)
            {
                Response.Redirect("default.aspx");
            }
            if (!IsPostBack)
            {
                DropDownList();
            }
        }
        /*******************描述:绑定相关数据
         * *******************参数:没有参数
         * *******************返回值:没有返回值************************************/
        public void DropDownList()
        {
            m_aspnetpage.tableName = "Admin";
            m_aspnetpage.condition = "A_Type";
            // Only admins with A_Type "3" fill the leader list. "全部" (all), value "0", is appended
            // after binding, so it is last and the first leader starts selected.
            m_aspnetpage.result = "3";
            m_aspnetpage.order = "A_Admin_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DropDownList1.DataSource = dp.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList1.DataTextField = "A_Admin_Name";
            DropDownList1.DataValueField = "A_Admin_ID";
            DropDownList1.DataBind();
            DropDownList1.Items.Add(new ListItem("全部", "0"));
            // Has to follow DataBind so that DropDownList1.SelectedValue is already the first
            // leader. If no leaders are found, it is "0".
            DropDownListPer();
        }
        /*******************描述:执行查询
         * *******************参数:没有参数
         * *******************返回值:没有返回值************************************/
        protected void Button1_Click(object sender, EventArgs e)
        {
            // The "0" item is sent as an empty string instead of "0".
            if (DropDownList1.SelectedValue != "0")
            {
                m_aspnetpage.A_Admin_ID  = DropDownList1.SelectedValue;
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
            // The DropDownList3 value is passed through as a string, without parsing.
            m_aspnetpage.Count=DropDownList3.SelectedValue;
            // DateTime.Parse uses the server culture; blank or malformed text throws
            // FormatException before any query runs.
            m_aspnetpage.StartTime = DateTime.Parse(TextBox5.Text);
            m_aspnetpage.EndTime = DateTime.Parse(TextBox1.Text);
            DataList1.DataSource = dpu.GetCountModel(m_aspnetpage);
            // DataList1.DataBind raises ItemDataBound for each item, which fills the accumulators,
            // so DownDataBind must come after it.
            DataList1.DataBind();
            DownDataBind();
        }
        /*******************描述:绑定相关数据
         * *******************参数:没有参数
         * *******************返回值:没有返回值************************************/
        public void DropDownListPer()
        {
            m_aspnetpage.tableName = "Personnel";
            m_aspnetpage.condition = "A_Admin_ID";
            // Employees are looked up by the selected leader's id. With "全部" selected, the value
            // passed is "0".
            m_aspnetpage.result = DropDownList1.SelectedValue;
            m_aspnetpage.order = "P_ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DropDownList2.DataSource = dp.GetOneModel(m_aspnetpage).DefaultView;
            DropDownList2.DataTextField = "P_Name";
            DropDownList2.DataValueField = "P_ID";
            DropDownList2.DataBind();
            // Appends the "0" item for all employees last, the same way the leader list does.
            DropDownList2.Items.Add(new ListItem("全部", "0"));
        }
        /*******************描述:组长改变时绑定员工数据
         * *******************参数:没有参数
         * *******************返回值:没有返回值************************************/
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinding replaces DropDownList2's items, so its selection falls back to the first
            // employee.
            DropDownListPer();
        }
        /*******************描述:绑定表尾的显示数据
         * *******************参数:没有参数
         * *******************返回值:没有返回值************************************/
        private void DownDataBind()
        {
            Label17.Text = AllStartJob.ToString();
            Label18.Text = AllEndJob.ToString();
            Label19.Text = AllTaskValue.ToString();
            Label20.Text = ALLProduceValue.ToString();
            // A zero count would make the integer division below throw DivideByZeroException, so
            // both averages fall back to "0".
            if (Count != 0)
            {
                // ALLProduceValue / Count is integer division (7 / 2 gives 3), while ALLDay /
                // Count is float division (3.0 / 2 gives 1.5).
                Label21.Text = Convert.ToString(ALLProduceValue / Count);                //平均人均值
                Label22.Text = Convert.ToString(ALLDay / Count);                         //平均天数
            }
            else
            {
                Label21.Text = "0";
                Label22.Text = "0";
            }
            Label23.Text = Count.ToString();                                             //个数
        }
        /*******************描述绑定表中数据计算相关数据
         * *******************参数:没有参数
         * *******************返回值:没有返回值************************************/
        protected void DataList1_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            // Only data items are processed; the header, footer and separator items are left
            // alone.
            if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
            {
                Label l1 = (Label)e.Item.FindControl("Label2");
                Label l2 = (Label)e.Item.FindControl("Label3");                           //员工编号
                m_aspnetpage.tableName = "Personnel";
                m_aspnetpage.condition = "P_ID";
                // Label3 arrives holding the P_ID used for the lookup and is then overwritten with
                // P_Number, so the same label serves as both input and output.
                m_aspnetpage.result = l2.Text;
                m_aspnetpage.order = "P_ID";
                // This Personnel lookup passes "2"/"2" as the D pair, unlike the "P_Hide"/"2" pair
                // used in DropDownListPer.
                m_aspnetpage.Dcondition = "2";
                m_aspnetpage.Dresult = "2";
                DataTable dt = dp.GetOneModel(m_aspnetpage);
                l2.Text = dt.Rows[0]["P_Number"].ToString();
                Label lb1 = (Label)e.Item.FindControl("Label4");                           //人名
                lb1.Text = dt.Rows[0]["P_Name"].ToString();
                Label l3 = (Label)e.Item.FindControl("Label5");           //服务器编号
                m_aspnetpage.tableName = "Server";
                m_aspnetpage.condition = "S_ID";
                // Label5 arrives holding the server id and is replaced by that server's S_Name.
                m_aspnetpage.result = l3.Text;
                m_aspnetpage.order = "S_ID";
                m_aspnetpage.Dcondition = "1";
                m_aspnetpage.Dresult = "1";
                l3.Text = dp.GetOneModel(m_aspnetpage).Rows[0]["S_Name"].ToString();
                Label StartJob = (Label)e.Item.FindControl("Label6");                     //开始任务
                Label EndJob = (Label)e.Item.FindControl("Label7");                       //提交任务
                Label ProduceValue = (Label)e.Item.FindControl("Label8");                 //产值 
                Label TaskValue = (Label)e.Item.FindControl("Label9");                    //任务值
                Label l7 = (Label)e.Item.FindControl("Label10");                          //人产值
                // The produce value is the start value plus the end value: 120 + 80 gives 200.
                ProduceValue.Text = Convert.ToString(int.Parse(StartJob.Text) + int.Parse(EndJob.Text)).ToString();
                // This is float division, so 200 / 50 gives "4". A TaskValue of 0 yields a float
                // infinity or NaN instead of an exception.
                l7.Text = Convert.ToString(float.Parse(ProduceValue.Text) / float.Parse(TaskValue.Text)).ToString();
                Label lb = (Label)e.Item.FindControl("Label11");                         //班次
                // A shift of 1 shows 早班 (morning shift); any other number shows 晚班 (evening
                // shift).
                if (int.Parse(lb.Text) == 1)
                {
                    lb.Text = "早班";
                }
                else
                {
                    lb.Text = "晚班";
                }
                Label lb2=(Label)e.Item.FindControl("Label12");
                lb2.Visible=false;
                // The totals are added from the label texts after they have been computed, so
                // ALLProduceValue equals AllStartJob plus AllEndJob.
                AllStartJob += int.Parse(StartJob.Text);
                AllEndJob += int.Parse(EndJob.Text);
                ALLProduceValue += int.Parse(ProduceValue.Text);
                AllTaskValue += int.Parse(TaskValue.Text);
                // The ratio goes through ToString and float.Parse in the same culture, so it
                // round-trips.
                ALLDay += float.Parse(l7.Text);
                Count++;
            }
        }
    }
}
