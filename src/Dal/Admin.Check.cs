/*
 * Both methods run the stored procedure AllGetOneModel with the pager object's table, filter,
 * order and second-filter fields, and they judge only whether any row came back. CheckLogin
 * answers true when rows exist, and Question answers true when none do.
 */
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
            // These are the same arguments, in the same order, that GroupUse.GetOneModel passes to
            // this procedure.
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
            // Zero rows means the name is not yet taken, so a true here means the opposite of a
            // true from CheckLogin.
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

    }
}
