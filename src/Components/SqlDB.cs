/*
 * Runs SQL Server stored procedures and returns rows affected, a DataTable, a DataSet or an open
 * SqlDataReader. Each public method checks the procedure name and, when values are passed, gets
 * the parameter list from GetSpParameters. That method derives the list from the server once and
 * then serves clones from a shared cache. AssignParameterValues fills the clones by position, and
 * a private overload opens its own connection for that one call. All calls share one connection
 * string read when the type loads, and readers keep their connection open until the caller closes
 * them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace TalteLix.Components
{
    public class SqlDB
    {
        public SqlDB()
        {

        }

        //Read DBConnectSting
        private static string connectionString = System.Configuration.ConfigurationSettings.AppSettings["SqlConn"].ToString();
        /// <summary>
        /// Maps a cache key to the derived SqlParameter[] for one procedure; the synchronized
        /// wrapper makes single reads and writes thread-safe. Entries are never removed, so a
        /// procedure whose signature changes keeps its old list until the application domain
        /// restarts.
        /// </summary>
        private static System.Collections.Hashtable paramCache = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());

        /// <summary>
        /// 执行存储过程，返回影响的行数
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameterValues">存储过程参数（参数必须是prams[i][存储过程名 参数1，参数2],[数据类型]这样的顺序）</param>
        /// <returns>影响的行数</returns>
        public static int ExecuteNonQuery(string storedProcName, params object[] parameterValues)
        {

            if (storedProcName != null && storedProcName.Length > 0)
            {
                // Values must line up one-to-one with the derived list, which for SQL Server
                // starts with @RETURN_VALUE. A procedure with @id and @name derives three
                // parameters, so three values are needed, the first in the return-value slot. With
                // no values, no parameters are sent, so the procedure must not require any.
                if (parameterValues != null && parameterValues.Length > 0)
                {
                    SqlParameter[] commandParameters = GetSpParameters(storedProcName);
                    AssignParameterValues(commandParameters, parameterValues);
                    return SqlDB.ExecuteNonQuery(storedProcName, CommandType.StoredProcedure, commandParameters);
                }
                return SqlDB.ExecuteNonQuery(storedProcName, CommandType.StoredProcedure);
            }
            // A null or empty name ends here, before any connection is opened.
            throw new Exception("存储过程名称为空");
        }

        //Execute A Stored Procedure to excutenonequery
        private static int ExecuteNonQuery(string storedProcName, CommandType _CommandTye)
        {
            // The server reports -1 rows when the procedure runs with SET NOCOUNT ON, so a -1
            // result does not by itself mean nothing ran.
            int reValue = -1;

            using (SqlConnection sqlConnection = new System.Data.SqlClient.SqlConnection(connectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(storedProcName, sqlConnection);
                sqlCommand.CommandType = _CommandTye;
                try
                {
                    reValue = sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                sqlCommand.Parameters.Clear();
                sqlCommand.Dispose();

            }

            return reValue;
        }


        //Execute A Stored Procedure to ExecuteNonQuery
        private static int ExecuteNonQuery(string storedProcName, CommandType _CommandTye, params SqlParameter[] _SqlParameter)
        {

            int reValue = -1;
            SqlConnection sqlConnection = new SqlConnection(connectionString);
            try
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(storedProcName, sqlConnection);
                sqlCommand.CommandType = _CommandTye;
                if (_SqlParameter != null)
                {
                    // These are the clones from GetSpParameters; a SqlParameter can belong to only
                    // one command's collection at a time, which is why the cached originals are
                    // never added directly.
                    foreach (SqlParameter sqlp in _SqlParameter)
                    {
                        sqlCommand.Parameters.Add(sqlp);
                    }
                }
                try
                {
                    reValue = sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                sqlCommand.Parameters.Clear();
                sqlCommand.Dispose();
            }
            finally
            {
                // Runs even when execution throws, so the connection goes back to the pool on both
                // paths.
                if (sqlConnection != null) sqlConnection.Dispose();
            }
            return reValue;
        }

        /// <summary>
        /// 执行查询，返回一个DataTable
        /// </summary>
        /// <param name="storedProcName">存储过程名</param>
        /// <param name="parameterValues">参数值</param>
        /// <returns>DataTable</returns>
        public static DataTable GetDataTable(string storedProcName, params object[] parameterValues)
        {

            if (storedProcName != null && storedProcName.Length > 0)
            {
                if (parameterValues != null && parameterValues.Length > 0)
                {
                    SqlParameter[] commandParameters = GetSpParameters(storedProcName);
                    AssignParameterValues(commandParameters, parameterValues);
                    return SqlDB.GetDataTable(storedProcName, CommandType.StoredProcedure, commandParameters);
                }
                return SqlDB.GetDataTable(storedProcName, CommandType.StoredProcedure);
            }
            throw new Exception("存储过程名称为空");
        }

        //Execute A Stored Procedure to GetDataTable
        private static DataTable GetDataTable(string storedProcName, CommandType _CommandTye, params SqlParameter[] _SqlParameter)
        {

            DataTable tbretVal = new DataTable();
            SqlConnection sqlConnection = new SqlConnection(connectionString);
            try
            {
                // There is no explicit Open: Fill opens the closed connection itself and closes it
                // again when done.
                SqlCommand sqlCommand = new SqlCommand(storedProcName, sqlConnection);
                sqlCommand.CommandType = _CommandTye;
                if (_SqlParameter != null)
                {
                    foreach (SqlParameter sqlp in _SqlParameter)
                    {
                        sqlCommand.Parameters.Add(sqlp);
                    }
                }

                SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
                // Only the first result set is loaded into the table; a procedure that returns no
                // rows leaves an empty DataTable, not null.
                da.Fill(tbretVal);
                sqlCommand.Parameters.Clear();
                // Disposing the command and adapter releases them but not the connection, which
                // the finally block disposes.
                sqlCommand.Dispose();
                da.Dispose();
            }
            finally
            {
                if (sqlConnection != null) sqlConnection.Dispose();
            }
            return tbretVal;
        }


        //Execute A Stored Procedure to GetDataTable
        private static DataTable GetDataTable(string storedProcName, CommandType _CommandTye)
        {

            DataTable tbretVal = new DataTable();
            using (SqlConnection sqlConnection = new SqlConnection(connectionString))
            {
                SqlCommand sqlCommand = new SqlCommand(storedProcName, sqlConnection);
                sqlCommand.CommandType = _CommandTye;
                SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
                da.Fill(tbretVal);
                sqlCommand.Parameters.Clear();
                sqlCommand.Dispose();
                da.Dispose();
            }
            return tbretVal;
        }

        /// <summary>
        /// 执行查询，返回一个DataSet
        /// </summary>
        /// <param name="storedProcName">存储过程名字（参数必须是prams[i][存储过程名 参数1，参数2],[数据类型]这样的顺序）</param>
        /// <param name="parameterValues">参数</param>
        /// <returns>DataSet</returns>
        public static DataSet GetDataSet(string storedProcName, params object[] parameterValues)
        {
            if (storedProcName != null && storedProcName.Length > 0)
            {
                if (parameterValues != null && parameterValues.Length > 0)
                {
                    SqlParameter[] commandParameters = GetSpParameters(storedProcName);
                    AssignParameterValues(commandParameters, parameterValues);
                    return SqlDB.GetDataSet(storedProcName, CommandType.StoredProcedure, commandParameters);
                }
                return SqlDB.GetDataSet(storedProcName, CommandType.StoredProcedure);
            }
            throw new Exception("存储过程名称为空");
        }
        /// <summary>
        /// 执行查询语句
        /// </summary>
        /// <param name="storedProcName">SQL</param>
        /// <param name="_CommandTye">_CommandTye</param>
        /// <returns>DataSet</returns>
        private static DataSet GetDataSet(string storedProcName, CommandType _CommandTye)
        {
            DataSet retVal = new DataSet();
            using (SqlConnection sqlConnection = new SqlConnection(connectionString))
            {
                SqlCommand sqlCommand = new SqlCommand(storedProcName, sqlConnection);
                sqlCommand.CommandType = _CommandTye;
                SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
                // Each result set becomes one table, named Table, Table1, Table2 and so on in
                // order.
                da.Fill(retVal);
                sqlCommand.Parameters.Clear();
                sqlCommand.Dispose();
                da.Dispose();
            }
            return retVal;
        }

        //Execute A Stored Procedure to getdataset
        private static DataSet GetDataSet(string storedProcName, CommandType _CommandTye, params SqlParameter[] _SqlParameter)
        {
            DataSet retVal = new DataSet();
            SqlConnection sqlConnection = new SqlConnection(connectionString);
            try
            {
                SqlCommand sqlCommand = new SqlCommand(storedProcName, sqlConnection);
                sqlCommand.CommandType = _CommandTye;
                if (_SqlParameter != null)
                {
                    foreach (SqlParameter sqlp in _SqlParameter)
                    {
                        sqlCommand.Parameters.Add(sqlp);
                    }
                }
                SqlDataAdapter da = new SqlDataAdapter(sqlCommand);
                da.Fill(retVal);
                sqlCommand.Parameters.Clear();
                sqlCommand.Dispose();
                da.Dispose();
            }
            finally
            {
                if (sqlConnection != null) sqlConnection.Dispose();
            }
            return retVal;
        }

        /// <summary>
        /// 执行sqlDataReader 查询语句（记得页面循环内关闭 sdr.Close()）
        /// </summary>
        /// <param name="storedProcName">存储过程名字（参数必须是prams[i][存储过程名 参数1，参数2],[数据类型]这样的顺序）</param>
        /// <param name="parameterValues">储过程参数</param>
        /// <returns>SqlDataReader</returns>
        public static SqlDataReader ExecuteReader(string storedProcName, params object[] parameterValues)
        {
            if (storedProcName != null && storedProcName.Length > 0)
            {
                if (parameterValues != null && parameterValues.Length > 0)
                {
                    SqlParameter[] commandParameters = GetSpParameters(storedProcName);
                    AssignParameterValues(commandParameters, parameterValues);
                    return SqlDB.ExecuteReader(storedProcName, CommandType.StoredProcedure, commandParameters);
                }
                return SqlDB.ExecuteReader(storedProcName, CommandType.StoredProcedure);
            }
            throw new Exception("存储过程名称为空");
        }
        //Execute A Stored Procedure to ExecuteReader
        private static SqlDataReader ExecuteReader(string storedProcName, CommandType _CommandTye, params SqlParameter[] _SqlParameter)
        {
            // The connection is not wrapped in using, because ownership passes to the returned
            // reader.
            SqlConnection conn = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand(storedProcName, conn);
            cmd.CommandType = _CommandTye;
            if (_SqlParameter != null)
            {
                foreach (SqlParameter sqlp in _SqlParameter)
                {
                    cmd.Parameters.Add(sqlp);
                }
            }
            conn.Open();
            try
            {
                // CloseConnection ties the connection to the reader: closing or disposing the
                // reader closes the connection. A caller that never closes the reader holds a
                // pooled connection until it is collected.
                SqlDataReader sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return sdr;
            }
            catch
            {
                // On failure no reader exists to own the connection, so it is disposed here, and
                // the original exception is rethrown with its stack intact.
                conn.Dispose();
                throw;
            }

        }
        //Execute A Stored Procedure to SqlDataReader
        private static SqlDataReader ExecuteReader(string storedProcName, CommandType _CommandTye)
        {

            SqlConnection conn = new SqlConnection(connectionString);
            SqlCommand cmd = new SqlCommand(storedProcName, conn);
            cmd.CommandType = _CommandTye;
            conn.Open();
            try
            {
                SqlDataReader sdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                return sdr;
            }
            catch
            {
                conn.Dispose();
                throw;
            }
        }

        //Load Stored Procedure Parameters
        private static SqlParameter[] GetSpParameters(string storedProcName)
        {
            // The key is the fixed prefix plus the name exactly as given, so names spelled
            // differently (by case or schema prefix) get separate cache entries even when they
            // reach the same procedure.
            string hashKey = "RenmeVio:" + storedProcName;
            SqlParameter[] cachedParameters;
            cachedParameters = paramCache[hashKey] as SqlParameter[];

            if (cachedParameters == null)
            {
                // On a miss the list is derived from the server; two threads that miss at once
                // both derive it, and the later write wins with the same data.
                SqlParameter[] spParameters = DiscoverSpParameters(storedProcName);
                paramCache[hashKey] = spParameters;
                cachedParameters = spParameters;
            }
            // Callers always get fresh copies, so values assigned for one call never reach the
            // cached template or another thread's command.
            return CloneParameters(cachedParameters);

        }

        //discover parameters for a stored proc
        private static SqlParameter[] DiscoverSpParameters(string strSpName)
        {
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                conn.Open();
                SqlCommand sqlCommand = new SqlCommand(strSpName, conn);
                sqlCommand.CommandType = CommandType.StoredProcedure;
                // Needs the open connection and asks the server for the procedure's parameter
                // names, types, sizes and directions, including the return value; an unknown
                // procedure throws here.
                SqlCommandBuilder.DeriveParameters(sqlCommand);
                SqlParameter[] sqlParameter = new SqlParameter[sqlCommand.Parameters.Count];
                sqlCommand.Parameters.CopyTo(sqlParameter, 0);
                return sqlParameter;
            }
        }

        //copy the parameters returned from store procedure for the user
        private static SqlParameter[] CloneParameters(SqlParameter[] originalParameters)
        {
            SqlParameter[] sp = new SqlParameter[originalParameters.Length];

            for (int i = 0, j = originalParameters.Length; i < j; i++)
            {
                // SqlParameter implements ICloneable explicitly, hence the cast; the clone carries
                // name, type, size, direction and current value but belongs to no command.
                sp[i] = (SqlParameter)((ICloneable)originalParameters[i]).Clone();
            }
            return sp;
        }

        //assigns an array of values to an array
        private static bool AssignParameterValues(SqlParameter[] commandParameters, object[] parameterValues)
        {
            bool reValue = true;
            // If either array is null, assignment is skipped and true is reported; the callers
            // here ignore the return value.
            if ((commandParameters == null) || (parameterValues == null))
            {
                //do nothing if we get no params
                return reValue;
            }
            // A count mismatch throws before any value is set, so a partly filled list never
            // reaches the server.
            if (commandParameters.Length != parameterValues.Length)
            {
                throw new ArgumentException("存储过程参数个数不匹配");
            }

            int i = 0;
            int j = commandParameters.Length;
            while (i < j)
            {
                // Assignment is by position only; names are not checked. A C# null Value makes the
                // server use the parameter's default (or fail if it has none), while DBNull.Value
                // sends SQL NULL.
                commandParameters[i].Value = parameterValues[i];
                i = i + 1;
            }
            return reValue;
        }

    }
}
