/*
 * Data access for usage records, built like the other Dal classes: a procedure name and a value
 * array starting with 0, passed to SqlDB. Besides paging, add and update, it offers GetCountModel
 * for filtered statistics and a generic Delete through AllDelete.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using TalteLix.Model;
using TalteLix.Components;


namespace TalteLix.Dal
{
    public partial class PersonnelUse
    {
        public DataTable GetCount(AspNetPager ma)
        {
            string strSql = "AllGetCount";
            object[] objs = { 0, ma.tableName,ma.decide, ma.condition, ma.result, ma.Dcondition, ma.Dresult};
            return SqlDB.GetDataTable(strSql, objs);
        }

        public DataTable GetModel(AspNetPager ma)
        {
            string strSql = "PersonnelUse_Page";
            // result carries the admin filter that the page sets before the call.
            object[] objs ={ 0, ma.startIndex, ma.endIndex, ma.result };
            return SqlDB.GetDataTable(strSql, objs);
        }

        public void Add(PersonnelUseInfo mp) 
        {
            string strSql = "PersonnelUse_Add";
        // ID is absent because the row is new. Every other PersonnelUseInfo field is sent in
        // declaration order.
        object[] objs = {0,mp.P_ID,mp.S_ServerID,mp.P_StartJobValue,mp.P_EndJobValue,mp.P_AllValue,
                mp.P_TaskValue,mp.P_Complete,mp.P_Time,mp.P_Count,mp.P_Day,mp.A_Admin_ID};
            SqlDB.ExecuteNonQuery(strSql, objs);
        }

        public DataTable GetOneModel(AspNetPager ma) 
        {
            string strSql = "AllGetOneModel";
            object[] objs = { 0, ma.tableName, ma.condition, ma.result, ma.order, ma.Dcondition, ma.Dresult };
            return SqlDB.GetDataTable(strSql, objs);
        }
        
        public void Update(PersonnelUseInfo mp) 
        {
            string strSql = "PersonnelUse_Update";
            // Only the job values, task value, P_Count and P_Day are sent, keyed by ID. P_ID, the
            // server, the total and the completion flag are not included.
            object[] objs = { 0, mp.ID, mp.P_StartJobValue, mp.P_EndJobValue, mp.P_TaskValue, mp.P_Count, mp.P_Day };
            SqlDB.ExecuteNonQuery(strSql, objs);
        }

        public DataTable GetCountModel(AspNetPager ma) 
        {
            string strSql = "AllGetCountModel";
            // StartTime and EndTime are converted to text in the current culture's format. Unset
            // times become the text of DateTime.MinValue.
            object[] objs = { 0, ma.A_Admin_ID, ma.P_ID,ma.Count,ma.StartTime.ToString(),ma.EndTime.ToString() };
            return SqlDB.GetDataTable(strSql, objs);
        }

        public void Delete(AspNetPager ma) 
        {
            string strSql = "AllDelete";
            // Unlike Admin.Delete, no endIndex value is passed.
            object[] objs = { 0, ma.tableName, ma.condition, ma.result };
            SqlDB.ExecuteNonQuery(strSql, objs);
        }

    }
}
