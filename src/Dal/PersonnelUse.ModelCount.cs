/*
 * Runs the AllHere procedure with only the pager's Dcondition and result fields and returns the
 * table it gives back.
 */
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
        public DataTable GetModelCount(TalteLix.Model.AspNetPager ma)
        {
            string procName = "AllHere";
            object[] param = new object[] { 0,ma.Dcondition,ma.result};
            return SqlDB.GetDataTable(procName, param);
        }

    }
}
