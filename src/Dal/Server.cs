/*
 * Passes values to SqlDB stored procedures by name: it adds a server, counts rows, fetches one
 * page of servers and deletes rows from any table. Each call builds an object array that starts
 * with 0, followed by fields from the ServerInfo or AspNetPager argument. The order of entries in
 * each array is the order the named procedure receives its values.
 */
using System.Data;
using System.Data.SqlClient;
using TalteLix.Components;
using System.Web;
using System.Web.Caching;
using TalteLix.Model;

namespace TalteLix.Dal
{
    public class Server
    {      
        public void Add(ServerInfo ma)
        {
            string name = "Server_ADD";
              object[] parameterValues ={
			0,
                ma.S_Name	

		};
            SqlDB.ExecuteNonQuery(name, parameterValues);
        }


        public DataTable GetCount(AspNetPager ma)//分页的总数量调用
        {
            string name = "AllGetCount";
            // The order here is table name, decide, condition, result, Dcondition, then Dresult;
            // swapping two entries would mismatch the procedure's values.
            object[] parameterValues =
            {
                0,
                ma.tableName,
                ma.decide,
                ma.condition,
                ma.result,   
                ma.Dcondition,
                ma.Dresult
            };

            return SqlDB.GetDataTable(name,parameterValues );
        }

        public DataTable GetModel(AspNetPager ma)//分页调用1
        {
            string name = "Server_Page";
            object[] parameterValues =
            {
             0,
             ma.startIndex,
             ma.endIndex
            };
            return SqlDB.GetDataTable(name, parameterValues);
        }

        public void Delete(AspNetPager ma)//通用删除操作
        {
            string name = "AllDelete";
            object[] parameterValues =
            {
            0,
             ma.tableName,
              ma.condition,
             ma.result
            };
            SqlDB.ExecuteNonQuery(name, parameterValues);
        }    

    }
}
