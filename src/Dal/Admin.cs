using System;
using System.Data;
using TalteLix.Components;
using TalteLix.Model;
namespace TalteLix.Dal
{
    /// <summary>
    /// 数据访问类:Admin
    /// </summary>
    public partial class Admin
    {
        #region//登录切换：解决账号中心问题
       public bool CheckLogin(AspNetPager ma)
        {
            string procName = "AllGetOneModel";
            object[] param = new object[] { 0, 
                   ma.tableName,ma.condition,ma.result,ma.order,ma.Dcondition,ma.Dresult      };
            DataTable dr =SqlDB.GetDataTable(procName, param);
            if (dr.Rows.Count >0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 查询员工姓名是否已经存在
        /// </summary>
        /// <param name="ma"></param>
        /// <returns></returns>
        public bool Question(AspNetPager ma)
        {
            string procName = "AllGetOneModel";
            object[] param = new object[] { 0, 
                   ma.tableName,ma.condition,ma.result,ma.order,ma.Dcondition,ma.Dresult      };
            DataTable dr=SqlDB.GetDataTable(procName, param);
            if (dr.Rows.Count <=0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        public DataTable GetOneModel(AspNetPager ma)
        {
            string procName = "AllGetOneModel";
            object[] param = new object[] { 0, 
                   ma.tableName,ma.condition,ma.result,ma.order,ma.Dcondition,ma.Dresult      };
            return SqlDB.GetDataTable(procName, param);
        }
        #region//修改
        public void Update(AdminInfo ma)
        {
            string procName = "Admin_Update";
            object[] param = new object[] { 0, 
            ma.A_Admin_Name,ma.A_Login_ID,ma.A_Login_Password,ma.A_Type,ma.A_Phone,ma.A_CardID,ma.A_Address,ma.A_Admin_ID      };
            SqlDB.ExecuteNonQuery(procName, param);
        }
        #endregion

    }
}
