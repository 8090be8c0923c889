/*
 * Data access for personnel rows through stored procedures, each called via SqlDB with a
 * positional object array that starts with 0. Counting and single-row lookup use the shared
 * AllGetCount and AllGetOneModel procedures, while paging, insert and update have procedures of
 * their own.
 */
using System.Data;
using TalteLix.Components;
using TalteLix.Model;
namespace TalteLix.Dal
{
    /// <summary>
    /// 数据访问类:Personnel
    /// </summary>
    public partial class Personnel
    {
        public DataTable GetCount(AspNetPager ma)
        {
            string procName = "AllGetCount";
            object[] param = new object[] { 0,
                   ma.tableName,ma.decide,ma.condition,ma.result,ma.Dcondition,ma.Dresult      };
            return SqlDB.GetDataTable(procName, param);
        }
        /// <summary>
        /// result is passed as a third filter. Personnel.aspx sets it to the chosen admin ID or to
        /// the session login ID.
        /// </summary>
        public DataTable GetModel(AspNetPager ma)
        {
            string procName = "Personnel_Page";
            object[] param = new object[] { 0,ma.startIndex,ma.endIndex,ma.result};
            return SqlDB.GetDataTable(procName, param);
        }

        public DataTable GetOneModel(AspNetPager ma)
        {
            string procName = "AllGetOneModel";
            object[] param = new object[] { 0, 
                   ma.tableName,ma.condition,ma.result,ma.order,ma.Dcondition,ma.Dresult      };
            return SqlDB.GetDataTable(procName, param);
        }
        /// <summary>
        /// P_Time and P_Hide are not in the update array, so EditPersonnel does not need to set
        /// them.
        /// </summary>
        public void Update(PersonnelInfo ma)
        {
            string procName = "Personnel_Update";
            object[] param = new object[] { 0, 
                   ma.P_ID,ma.P_Name,ma.P_Phone,ma.P_Address,ma.P_StartTime,ma.A_Admin_ID,ma.P_Number      };
            SqlDB.ExecuteNonQuery(procName, param);
        }
        /// <summary>
        /// Nullable fields go into the array as they are, including P_Hide, which AddPersonnel
        /// leaves at 0.
        /// </summary>
        public void Add(PersonnelInfo ma)
        {
            string procName = "Personnel_ADD";
            object[] param = new object[] { 0, 
                   ma.P_Name,ma.P_Phone,ma.P_Address,ma.P_StartTime,ma.A_Admin_ID,ma.P_Time,ma.P_Number,ma.P_Hide      };
            SqlDB.ExecuteNonQuery(procName, param);
        }

    }
}
