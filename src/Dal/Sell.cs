/*
 * Data access for sales through SqlDB stored procedures, using the same positional arrays starting
 * with 0 as the other Dal classes. GetCountModel is what the ProduceCount and SellCount pages call
 * for their filtered statistics. Its admin and person filters arrive as strings, and are empty
 * when the page chose its all entry.
 */
using System;
using System.Linq;
using TalteLix.Components;
using System.Data;
using TalteLix.Model;

namespace TalteLix.Dal
{
    /// <summary>
    /// 数据访问类:Sell
    /// </summary>
    public partial class Sell
    {
        #region 构造
        public Sell()
        { }
        #endregion

        #region GetModel
        public DataTable GetModel(AspNetPager ma)
        {
            string sqlQuery = "Sell_Page";

            // Paging here passes decide and SP instead of a result filter.
            object[] para = { 0, ma.startIndex,ma.endIndex,ma.decide,ma.SP};

            return SqlDB.GetDataTable(sqlQuery, para);
        }

        #endregion

        #region GetModelByCache
        /// <summary>
        /// 获取数据库数量
        /// </summary>
        public DataTable GetCount(AspNetPager ma)
        {
            string sqlQuery = "AllGetCount";

            //参数
            object[] para = { 0,ma.tableName, ma.decide, ma.condition, ma.result, ma.Dcondition, ma.Dresult };

            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion

        #region Delete
        public void Delete(AspNetPager ma)
        {
            // Delete goes through AllDelete, so the caller supplies the table and key column.
            string sqlQuery = "AllDelete";

            //参数
            object[] para = { 0, ma.tableName, ma.condition, ma.result };
            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion

        #region GetOneModel
        public DataTable GetOneModel(AspNetPager ma)
        {
            string sqlQuery = "AllGetOneModel";

            //参数
            object[] para = { 0, ma.tableName, ma.condition, ma.result,ma.order,ma.Dcondition,ma.Dresult };

            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion 

        #region Update
        public void Update(SellInfo ms)
        {
            // S_ID goes first as the key, followed by the same fields as Add except P_ID.
            string sqlQuery = "Sell_Update";
            //参数       
            object[] para = { 0,ms.S_ID,ms.P_BusinessID,ms.S_Count,ms.S_CliectID,ms.S_Price,ms.S_CliectName,ms.S_Type,ms.S_State,ms.S_ServerID,ms.S_Time,ms.S_Day,ms.A_Admin_ID };

            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion 

        #region GetCountModel
        public DataTable GetCountModel(AspNetPager ma)
        {
            // Count is the raw value of the page's third drop-down. Both times are converted to
            // text in the current culture's format.
            string sqlQuery = "AllGetCountSell";

            //参数
            object[] para = { 0, ma.A_Admin_ID,ma.P_ID, ma.Count, ma.StartTime.ToString(), ma.EndTime.ToString() };

            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion

        #region Add
        public void Add(SellInfo ms)
        {
            // Add appends P_ID after A_Admin_ID, one more value than Update sends.
            string sqlQuery = "Sell_Add";

            //参数
            object[] para = { 0,ms.S_ID,ms.P_BusinessID,ms.S_Count,ms.S_CliectID,ms.S_Price,ms.S_CliectName,ms.S_Type,ms.S_State,ms.S_ServerID,ms.S_Time,ms.S_Day,ms.A_Admin_ID,ms.P_ID };
            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion
    }
}
