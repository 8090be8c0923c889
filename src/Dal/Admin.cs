/*
 * Wraps the stored procedures for admin operations, plus generic count, lookup and delete calls
 * that pages also use for other tables. Each method picks a procedure name, packs values into an
 * object array that starts with 0, and hands both to SqlDB. The arrays carry no parameter names,
 * so each value is matched to the procedure by its position alone. Reordering the entries changes
 * what arrives in each position.
 */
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
        #region 构造

        public Admin()
        { }
        #endregion

        #region Add
        public void Add(TalteLix.Model.AdminInfo ma)
        {
            string sqlQuery = "Admin_ADD";

            //参数
            object[] para = { 0, ma.A_Login_ID,ma.A_Login_Password,ma.A_Admin_Name,ma.A_Type,ma.A_Phone,ma.A_CardID,ma.A_Address,ma.A_time,ma.P_Hide };

            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion 

        #region GetModelByCache
        /// <summary>
        /// Reads only startIndex and endIndex from the pager; all other fields are ignored.
        /// </summary>
        public DataTable GetModel(AspNetPager ma)
        {

            string sqlQuery = "Admin_Page";

            object[] para = { 0, ma.startIndex, ma.endIndex };
            return SqlDB.GetDataTable(sqlQuery, para);
        }

        #endregion

        #region GetModelByCache
        /// <summary>
        /// 获取数据库数量
        /// </summary>
        public DataTable GetCount(AspNetPager ma)
        {
            // Sends the decide flag with the table name and two filter pairs, condition/result and
            // Dcondition/Dresult. Callers read the total from Rows[0][0].
            string sqlQuery = "AllGetCount";
            //参数
            object[] para = { 0, ma.tableName, ma.decide, ma.condition, ma.result, ma.Dcondition, ma.Dresult };
            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion

        #region Delete
        /// <summary>
        /// The target table comes from tableName, not from this class. endIndex is passed as a
        /// fourth value; the Personnel and Produce pages set it to 1.
        /// </summary>
        public void Delete(AspNetPager ma)
        {
            string sqlQuery = "Admin_Delete";
            //参数
            object[] para = { 0, ma.tableName, ma.condition, ma.result, ma.endIndex };
            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion

        #region GetOneModel
        /// <summary>
        /// Returns every row the procedure yields. Pages use it both to fill drop-downs and to read
        /// a single row through Rows[0].
        /// </summary>
        public DataTable GetOneModel(AspNetPager ma)
        {
            string sqlQuery = "AllGetOneModel";
            //参数
            object[] para = { 0, ma.tableName, ma.condition, ma.result, ma.order, ma.Dcondition, ma.Dresult };
            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion 

        #region Update
        /// <summary>
        /// Unlike Add, the array leaves out A_time and P_Hide and leads with A_Admin_ID as the key.
        /// </summary>
        public void Update(AdminInfo ma)
        {
            string sqlQuery = "Admin_Update";
            //参数
            object[] para = { 0, ma.A_Admin_ID, ma.A_Login_ID, ma.A_Login_Password, ma.A_Admin_Name, ma.A_Type, ma.A_Phone, ma.A_CardID, ma.A_Address };

            SqlDB.ExecuteNonQuery(sqlQuery, para);
        }
        #endregion 

        #region Login
        /// <summary>
        /// Passes the login ID and password as given and returns the procedure's table without
        /// inspecting it.
        /// </summary>
        public DataTable Login(AdminInfo ma)
        {
            string sqlQuery = "Admin_Login";
            object[] para = { 0, ma.A_Login_ID, ma.A_Login_Password };
            return SqlDB.GetDataTable(sqlQuery, para);
        }
        #endregion
    }
}
