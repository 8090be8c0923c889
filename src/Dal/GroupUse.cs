/*
 * Data access for group records: each method packs fields of an AspNetPager query object or a
 * GroupUseInfo into an object array and hands it to a stored procedure through SqlDB. GetCount,
 * GetModel and GetOneModel read and return a DataTable, while Delete, Update and Add write and
 * return nothing. AllGetCount, AllGetOneModel and AllDelete take the table name from ma.tableName,
 * so these three can reach other tables; GroupUse_Sell uses GetOneModel to read Personnel and
 * Server.
 */
using System;
using TalteLix.Components;
using System.Data;
using TalteLix.Model;

namespace TalteLix.Dal
{
    public class GroupUse
    {
        #region GetModel
        public DataTable GetModel(AspNetPager ma)
        {
            string sqlQuery = "GroupUse_Page";
            // startIndex and endIndex are the pager's first and last record indexes for the page
            // being shown, and decide and SP are passed along unchanged.
            object[] para = { 0, ma.startIndex, ma.endIndex, ma.decide, ma.SP };
            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion

        #region GetCount
        public DataTable GetCount(AspNetPager ma)
        {
            string sqlQuery = "AllGetCount";
            object[] para = { 0, ma.tableName, ma.decide, ma.condition, ma.result, ma.Dcondition, ma.Dresult };
            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion

        #region Delete
        public void Delete(AspNetPager ma)
        {
            string sqlQuery = "AllDelete";
            object[] para = { 0, ma.tableName, ma.condition, ma.result };
            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion

        #region GetOneModel
        public DataTable GetOneModel(AspNetPager ma)
        {
            string sqlQuery = "AllGetOneModel";
            object[] para = { 0, ma.tableName, ma.condition, ma.result, ma.order, ma.Dcondition, ma.Dresult };
            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion

        #region Update
        public void Update(GroupUseInfo mg)
        {
            string sqlQuery = "GroupUse_Update";
            // Update sends no P_ID, S_ServerID, G_Time or A_Admin_ID, only the ID that picks the
            // row and the values after it. Its order also differs from Add's, because G_Count and
            // G_Day come before G_AllCount here.
            object[] para = { 0, mg.ID, mg.G_StartJobValue, mg.G_EndJobValue, mg.P_BusinessID, mg.G_Count, mg.G_Day, mg.G_AllCount };
            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion

        #region Add
        public void Add(GroupUseInfo mg)
        {
            string sqlQuery = "GroupUse_Add";
            object[] para = { 0, mg.P_ID, mg.S_ServerID, mg.G_StartJobValue, mg.G_EndJobValue, mg.P_BusinessID, mg.G_Time, mg.G_AllCount, mg.G_Count, mg.G_Day, mg.A_Admin_ID };
            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion
    }
}
