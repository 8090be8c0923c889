/*
 * Reuses the add form to edit one account. After the base class fills both lists, DropDownListData
 * loads the record named by the query-string id and uses it to preselect both lists and fill every
 * text box. Save then sends the form's values to Update for that id instead of adding a row.
 */
using System;
using System.Data;
using TalteLix.Model;
using TalteLix.Components;

namespace TalteLix
{
    //修改账号: 与添加页相同的表单, 先填入原数据
    public class Produce_Edit : Produce_Add
    {
        public override void DropDownListData()
        {
            base.DropDownListData();
            m_aspnetpage.tableName = "Produce";
            m_aspnetpage.condition = "ID";
            // The id must be present and must match a row whose P_Hide is 2; otherwise Rows[0]
            // below throws.
            m_aspnetpage.result = Request.QueryString["id"];
            m_aspnetpage.order = "ID";
            m_aspnetpage.Dcondition = "P_Hide";
            m_aspnetpage.Dresult = "2";
            DataTable dt = dp.GetOneModel(m_aspnetpage);
            // The list must already contain this value, which is why base.DropDownListData has to
            // run first.
            DropDownList1.SelectedValue = dt.Rows[0]["P_ID"].ToString();
            DropDownList2.SelectedValue = dt.Rows[0]["S_ServerID"].ToString();
            TextBox1.Text = dt.Rows[0]["P_Skill"].ToString();
            TextBox2.Text = dt.Rows[0]["P_Monture"].ToString();
            TextBox3.Text = dt.Rows[0]["P_Value"].ToString();
            TextBox4.Text = dt.Rows[0]["P_Lose"].ToString();
            TextBox5.Text = dt.Rows[0]["P_Job"].ToString();
            TextBox6.Text = dt.Rows[0]["P_BusinessID"].ToString();
            TextBox7.Text = dt.Rows[0]["P_Grade"].ToString();
        }
        protected override void Save(ProduceInfo mp)
        {
            mp.ID = int.Parse(Request.QueryString["id"]);
            dp.Update(mp);
            MessageHelper.AlertRedirect("修改成功", "Produce.aspx");
        }
    }
}
