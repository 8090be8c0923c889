using System.Data;
using TalteLix.Components;
using TalteLix.Model;
namespace TalteLix.Dal
{
    /// <summary>
    /// 数据访问类:Produce
    /// </summary>
    public partial class Produce
    {
        public DataTable GetModel(AspNetPager ma)
        {
            string procName = "Produce_Page";
            object[] param = new object[] { 0,ma.startIndex,ma.endIndex,ma.result };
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
        public void Add(ProduceInfo ma)
        {
            string procName = "Produce_ADD";
            object[] param = new object[] { 0, 
            ma.P_ID,ma.S_ID,ma.S_Phone,ma.S_OrderPrice,ma.S_Bprice,ma.S_Sprice,ma.S_IOS,ma.S_DicPrice,ma.S_Charges,ma.S_Antievil,ma.S_RemoteLoading,ma.S_Time,ma.S_Status,ma.S_Income,ma.S_Time2,ma.S_Spend,ma.A_Admin_ID,ma.P_Time,ma.P_Hide,ma.S_Discount      };
            SqlDB.ExecuteNonQuery(procName, param);
        }
    }
}
