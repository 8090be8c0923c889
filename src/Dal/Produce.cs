/*
 * Data access for production records through SqlDB stored procedures with positional arrays that
 * start with 0. Counting and single-row lookup go through the shared AllGetCount and
 * AllGetOneModel procedures.
 */
using System.Data.SqlClient;
using System.Data;
using System.Web;
using TalteLix.Model;
using TalteLix.Components;


namespace TalteLix.Dal
{
    /// <summary>
    /// 数据访问类:Produce
    /// </summary>
    public partial class Produce
    {
         public DataTable GetCount(AspNetPager ma)
        {
            string strSql = "AllGetCount";
            object[] objs = { 0, ma.tableName, ma.decide, ma.condition, ma.result, ma.Dcondition, ma.Dresult };
            return SqlDB.GetDataTable(strSql, objs);
        }

         /// <summary>
         /// The third slot carries result, which Produce.aspx sets to an admin ID.
         /// </summary>
         public DataTable GetModel(AspNetPager ma)
         {
             string strSql = "Produce_Page";
             object[] objs ={ 0, ma.startIndex, ma.endIndex, ma.result };
             return SqlDB.GetDataTable(strSql, objs);
         }

         public void Add(ProduceInfo mp)
         {
             string strSql = "Produce_Add";
             // Sends every field except ID, ending with P_Hide.
             object[] objs = { 0, mp.P_ID, mp.S_ServerID, mp.P_Skill, mp.P_Monture, mp.P_Value, mp.P_Lose, mp.P_Job, mp.P_Time, mp.P_BusinessID, mp.P_Grade, mp.A_Admin_ID ,mp.P_Hide };
             SqlDB.ExecuteNonQuery(strSql, objs);
         }
         public void Update(ProduceInfo mp)
         {
             string strSql = "Produce_Update";
             // ID leads as the row key. P_Time and P_Hide are left out.
             object[] objs = { 0, mp.ID, mp.P_ID, mp.S_ServerID, mp.P_Skill, mp.P_Monture, mp.P_Value, mp.P_Lose, mp.P_Job, mp.P_BusinessID, mp.P_Grade, mp.A_Admin_ID };
             SqlDB.ExecuteNonQuery(strSql, objs);
         } 

         public DataTable GetOneModel(AspNetPager ma)
         {
             string strSql = "AllGetOneModel";
             object[] objs = { 0, ma.tableName, ma.condition, ma.result ,ma.order,ma.Dcondition,ma.Dresult};
             return SqlDB.GetDataTable(strSql, objs);
         } 
  
    }
}
