// Stand-in for the members of System.Data.SqlClient that Components/SqlDB.cs uses.
// SQL Server cannot be had on this machine: these classes hand every call on to
// MySqlConnector and the project's MariaDB (db/schema.sql holds the stored procedures).
using System;
using System.Collections.Generic;
using System.Data;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Inner;

        public SqlConnection(string connectionString)
        {
            Inner = new MySqlConnection(connectionString);
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class SqlParameter : ICloneable
    {
        public string ParameterName { get; set; }
        public ParameterDirection Direction { get; set; }
        public object Value { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public sealed class SqlParameterCollection
    {
        private readonly List<SqlParameter> items = new List<SqlParameter>();

        public int Count
        {
            get { return items.Count; }
        }

        public void Add(SqlParameter parameter)
        {
            items.Add(parameter);
        }

        public void Clear()
        {
            items.Clear();
        }

        public void CopyTo(SqlParameter[] array, int index)
        {
            items.CopyTo(array, index);
        }

        internal IEnumerable<SqlParameter> Items
        {
            get { return items; }
        }
    }

    public sealed class SqlCommand : IDisposable
    {
        private readonly string text;
        private readonly SqlConnection connection;

        public SqlCommand(string commandText, SqlConnection connection)
        {
            text = commandText;
            this.connection = connection;
            Parameters = new SqlParameterCollection();
        }

        public CommandType CommandType { get; set; }
        public SqlParameterCollection Parameters { get; private set; }

        // A command for MySqlConnector with the input parameters only; null goes as DBNull.
        internal MySqlCommand Build()
        {
            MySqlCommand command = new MySqlCommand(text, connection.Inner);
            command.CommandType = CommandType;
            foreach (SqlParameter p in Parameters.Items)
            {
                // Only input parameters are sent, and none are read back after the call, so
                // Output, InputOutput and ReturnValue parameters keep their old Value; SqlClient
                // sets them once the command has run.
                if (p.Direction == ParameterDirection.Input || p.Direction == ParameterDirection.InputOutput)
                {
                    command.Parameters.AddWithValue(p.ParameterName, p.Value ?? DBNull.Value);
                }
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (MySqlCommand command = Build())
            {
                return command.ExecuteNonQuery();
            }
        }

        public SqlDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new SqlDataReader(Build().ExecuteReader(behavior));
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// This reader has only Dispose, whereas SqlDataReader also reads rows with Read, GetValue and
    /// its indexers.
    /// </summary>
    public sealed class SqlDataReader : IDisposable
    {
        private readonly MySqlDataReader inner;

        internal SqlDataReader(MySqlDataReader reader)
        {
            inner = reader;
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }

    public sealed class SqlDataAdapter : IDisposable
    {
        private readonly SqlCommand command;

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            command = selectCommand;
        }

        public int Fill(DataTable table)
        {
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command.Build()))
            {
                return adapter.Fill(table);
            }
        }

        public int Fill(DataSet dataSet)
        {
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command.Build()))
            {
                return adapter.Fill(dataSet);
            }
        }

        public void Dispose()
        {
        }
    }

    public static class SqlCommandBuilder
    {
        // @RETURN_VALUE first, as SQL Server reports it, then the procedure's own parameters in order.
        public static void DeriveParameters(SqlCommand command)
        {
            command.Parameters.Clear();
            // Here @RETURN_VALUE never receives the procedure's return code, which SqlClient
            // places in it after execution.
            command.Parameters.Add(new SqlParameter { ParameterName = "@RETURN_VALUE", Direction = ParameterDirection.ReturnValue });
            using (MySqlCommand derived = command.Build())
            {
                MySqlCommandBuilder.DeriveParameters(derived);
                foreach (MySqlParameter p in derived.Parameters)
                {
                    command.Parameters.Add(new SqlParameter { ParameterName = p.ParameterName, Direction = p.Direction });
                }
            }
        }
    }
}
