using System;
using System.Data;
using TalteLix.Components;
using TalteLix.Model;
namespace TalteLix.Dal
{
    /// <summary>
    /// 数据访问类:Sell
    /// </summary>
    public partial class Sell
    {
        public DataTable GetModel(AspNetPager ma)
        {
            string procName = "Sell_Page";
            object[] param = new object[] { 0,ma.startIndex,ma.endIndex,ma.result};
            return SqlDB.GetDataTable(procName, param);
        }
        public DataTable GetCountModel(AspNetPager ma)
        {
            string procName = "PersonnelCount";
            object[] param = new object[] { 0,ma.A_Admin_ID,ma.P_ID,ma.Count,ma.StartTime,ma.EndTime };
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
    }
}
