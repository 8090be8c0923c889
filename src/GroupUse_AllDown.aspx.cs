/*
 * Shows a grid of GroupUse rows for one admin and saves every row with one click. Type-1 sessions
 * pick the admin from DropDownList2, which is filled from Admin rows. Other sessions see only rows
 * keyed by their own A_LoginID, with the picker hidden. While the grid binds, RowDataBound
 * replaces each row's stored P_ID and S_ID with person and server names. Button1_Click then writes
 * each row back with its count raised by one.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TalteLix.Model;
using TalteLix.Dal;
using TalteLix.Components;

namespace TalteLix
{
    public partial class GroupUse_AllDown : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["Type"] != null)
            {
                if (!IsPostBack)
                {
                    // DrowDateList must run before DataBind, because DataBind filters by
                    // DropDownList2.SelectedValue, which is empty until the list is bound.
                    if (int.Parse(Session["Type"].ToString()) == 1)
                    {
                        DrowDateList();
                        DataBind();
                    }
                    else
                    {
                        Label1.Visible = false;
                        DropDownList2.Visible = false;                        
                        DataBind();
                    }
                }
            }
            else 
            {
                Response.Redirect("default.aspx");
            }
        }

        /// <summary>
        /// ma is one shared query object. DrowDateList, DataBind and RowDataBound each reassign all
        /// six of its fields before every call, so no lookup inherits another's criteria.
        /// </summary>
        AspNetPager ma = new AspNetPager();
        GroupUseInfo mp = new GroupUseInfo();
        Dal.GroupUse dp = new Dal.GroupUse();

        public void DrowDateList()
        {
            ma.tableName = "Admin";
            ma.condition = "A_Type";
            ma.result = "3";
            ma.order = "A_Admin_ID";
            ma.Dcondition = "P_Hide";
            ma.Dresult = "2";
            DropDownList2.DataSource = dp.GetOneModel(ma).DefaultView;
            DropDownList2.DataTextField = "A_Admin_Name";
            DropDownList2.DataValueField = "A_Admin_ID";
            DropDownList2.DataBind();
        }

        public void DataBind()
        {
            ma.tableName = "GroupUse";
            ma.condition = "A_Admin_ID";          
            if (int.Parse(Session["Type"].ToString())==1)
            {
              ma.result = DropDownList2.SelectedValue;
            }
            else
            {
              // Non-Type-1 users are filtered by their login id, so the session's A_LoginID is
              // compared with the A_Admin_ID column of GroupUse.
              ma.result = Session["A_LoginID"].ToString();
            }
            
            ma.order = "ID";
            ma.Dcondition = "G_Count";
            ma.Dresult = "1";
            DataTable dt = dp.GetOneModel(ma);
            GridView1.DataSource = dt.DefaultView;
            GridView1.DataBind();
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // txtName and txtServer arrive holding the P_ID and S_ID bound from the row. Each
                // value is used as a lookup key and then overwritten with the name. This costs two
                // queries per data row, so 20 rows make 40 lookups.
                TextBox txtName = (TextBox)e.Row.FindControl("txtName");
                TextBox txtServer = (TextBox)e.Row.FindControl("txtServer");
                DropDownList gd = (DropDownList)e.Row.FindControl("DropDownList1");
                HiddenField hf = (HiddenField)e.Row.FindControl("HiddenField3");

                ma.result = txtName.Text;
                ma.tableName = "Personnel";
                ma.condition = "P_ID";
                ma.order = "P_ID";
                ma.Dcondition = "P_Hide";
                ma.Dresult = "2";
                DataTable dt = dp.GetOneModel(ma);
                txtName.Text = dt.Rows[0]["P_Name"].ToString();

                ma.tableName = "Server";
                ma.condition = "S_ID";
                ma.result = txtServer.Text;
                ma.order = "S_ID";
                ma.Dcondition = "1";
                ma.Dresult = "1";
                txtServer.Text = dp.GetOneModel(ma).Rows[0]["S_Name"].ToString();
                // Selects the value stored in HiddenField3 in the row's day list; a value not
                // present in DropDownList1 makes this assignment throw.
                gd.SelectedValue = hf.Value;
            }

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Every data row is saved whether it was edited or not, so one click issues one Update
            // per row, all sharing the single mp instance.
            foreach (GridViewRow gr in GridView1.Rows)
            {
                if (gr.RowType == DataControlRowType.DataRow)
                {
                    HiddenField hf = (HiddenField)gr.FindControl("HiddenField1");
                    HiddenField hf5 = (HiddenField)gr.FindControl("HiddenField5");
                    HiddenField hf2 = (HiddenField)gr.FindControl("HiddenField2");
                    HiddenField hf4 = (HiddenField)gr.FindControl("HiddenField4");
                    TextBox txtStartJodValue = (TextBox)gr.FindControl("txtStartJodValue");
                    TextBox txtTaskValue = (TextBox)gr.FindControl("txtTaskValue");
                    TextBox txtEntJodValue = (TextBox)gr.FindControl("txtEntJodValue");
                    DropDownList gd = (DropDownList)gr.FindControl("DropDownList1");
                    // HiddenField5 holds the row ID and HiddenField4 the current count. Unlike the
                    // single-row edit pages, the count here is always raised by one: a hidden
                    // count of 2 is saved as 3.
                    mp.ID = int.Parse(hf5.Value);
                    mp.G_StartJobValue = CommHandler.StringToInt(txtStartJodValue.Text.Trim());
                    mp.G_EndJobValue = CommHandler.StringToInt(txtEntJodValue.Text.Trim());
                    mp.P_BusinessID = txtTaskValue.Text.Trim();
                    int count = int.Parse(hf4.Value);
                    mp.G_Count = count + 1;
                    mp.G_Day = int.Parse(gd.SelectedValue);
                    // As on GroupUse, G_AllCount takes the same end-value text as G_EndJobValue.
                    mp.G_AllCount = CommHandler.StringToInt(txtEntJodValue.Text.Trim());
                    dp.Update(mp);
                }
            }
            MessageHelper.AlertRedirect("添加成功", "GroupUse.aspx");
        }

        protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinds the grid for the newly chosen admin; any unsaved edits in the old rows are
            // discarded.
            DataBind();
        }
    }
}
