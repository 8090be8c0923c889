using System.Data;
using TalteLix.Components;
using TalteLix.Model;
namespace TalteLix.Dal
{
    /// <summary>
    /// 数据访问类:PersonnelUse
    /// </summary>
    public partial class PersonnelUse
    {
        public DataTable GetModel(AspNetPager ma)
        {
            string procName = "PersonnelUse_Page";
            object[] param = new object[] { 0,ma.startIndex,ma.endIndex,ma.result};
            return SqlDB.GetDataTable(procName, param);
        }
        public DataTable GetModelCount(TalteLix.Model.AspNetPager ma)
        {
            string procName = "AllHere";
            object[] param = new object[] { 0,ma.Dcondition,ma.result};
            return SqlDB.GetDataTable(procName, param);
        }
       public DataTable GetCount(AspNetPager ma)
        {
            string procName = "AllGetCount";
            object[] param = new object[] { 0,
                   ma.tableName,ma.decide,ma.condition,ma.result,ma.Dcondition,ma.Dresult      };
            DataTable dr = SqlDB.GetDataTable(procName, param);
            return dr;
        }
        public DataTable GetOneModel(AspNetPager ma)
        {
            string procName = "AllGetOneModel";
            object[] param = new object[] { 0, 
                   ma.tableName,ma.condition,ma.result,ma.order,ma.Dcondition,ma.Dresult      };
            return SqlDB.GetDataTable(procName, param);
        }
        public void Add(PersonnelUseInfo ma)
        {
            string procName = "PersonnelUse_ADD";
            object[] param = new object[] { 0,
                   ma.P_ID,ma.S_ServerID,ma.P_StartJobValue,ma.P_EndJobValue,ma.P_AllValue,ma.P_TaskValue,ma.P_Complete,ma.P_Time,ma.P_Count,ma.P_Day,ma.A_Admin_ID      };
            SqlDB.ExecuteNonQuery(procName, param);
        }

    }
}
