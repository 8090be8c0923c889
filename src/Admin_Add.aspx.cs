/*
 * Lets a signed-in user whose session Type is 1 create an admin account; any other visitor gets a
 * client-side alert and is sent to default.aspx. Button1_Click copies the trimmed form fields into
 * an AdminInfo, passes it to Dal.Admin.Add and then redirects to admin.aspx.
 */
using System;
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
    public partial class Admin_Add : System.Web.UI.Page
    {
       protected void Page_Load(object sender, EventArgs e)
        {
             if (Session["A_LoginID"] != null)
            {
                // Session["Type"] is parsed with int.Parse, so it must be set together with
                // A_LoginID; if it is missing or not numeric, this line throws.
                if(int.Parse(Session["Type"].ToString()) == 1) 
                {
                    if (!IsPostBack)
                    {

                    }
                }
                else
                {
                    MessageHelper.AlertRedirect("对不起您不是管理员请重新登陆!", "default.aspx");
                }            
            }
            else
            {
                MessageHelper.AlertRedirect("对不起您还没有登陆!", "default.aspx"); 
            }
        }

        AdminInfo ma = new AdminInfo();
        Dal.Admin da = new Dal.Admin();

        protected void Button1_Click(object sender, EventArgs e)
        {
            // The two password boxes are compared after trimming. Only on a match is the record
            // built and saved; otherwise an alert is shown and nothing is written.
            if (TextBox3.Text.Trim() == TextBox4.Text.Trim())
            {
                ma.A_Login_ID = TextBox1.Text.Trim();
                ma.A_Admin_Name = TextBox2.Text.Trim();
                ma.A_Login_Password = TextBox3.Text.Trim();
                ma.A_Phone = TextBox5.Text.Trim();
                ma.A_Address = TextBox6.Text.Trim();
                ma.A_CardID = TextBox7.Text.Trim();
                ma.A_time = DateTime.Now;
                // The values in DropDownList1 must be integers, or int.Parse throws before Add is
                // reached.
                ma.A_Type = int.Parse(DropDownList1.SelectedValue.ToString());
                // GroupUse_AllDown passes this same value 2 as Dresult, with Dcondition P_Hide,
                // when it lists Admin rows.
                ma.P_Hide = 2;
                da.Add(ma);
                MessageHelper.AlertRedirect("添加成功", "admin.aspx");                
            }
            else
            {
                MessageHelper.Alert("两次密码输入错误");    
            }
        }
    }
}
