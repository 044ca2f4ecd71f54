// Oracle クライアントとサーバーの代わり（スタブ）。
// DorroLia.DbOracle が呼ぶ System.Data.OracleClient の部分だけを持ち、
// 実際の処理は Npgsql でこのマシンの PostgreSQL に渡す。
// 接続文字列は Oracle と同じ User Id / Password / Data Source で、Data Source は host[:port]/database。
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace System.Data.OracleClient
{
    public sealed class OracleConnection : IDisposable
    {
        private NpgsqlConnection m_connection;

        public string ConnectionString { get; set; }

        internal NpgsqlConnection Connection
        {
            get { return m_connection; }
        }

        public void Open()
        {
            DbConnectionStringBuilder keys = new DbConnectionStringBuilder();
            keys.ConnectionString = ConnectionString;

            // Data Source: host[:port]/database
            string[] source = Value(keys, "Data Source").Split('/');
            string[] host = source[0].Split(':');

            NpgsqlConnectionStringBuilder pg = new NpgsqlConnectionStringBuilder();
            pg.Host = host[0];
            if (host.Length > 1)
            {
                pg.Port = int.Parse(host[1]);
            }
            if (source.Length > 1)
            {
                pg.Database = source[1];
            }
            pg.Username = Value(keys, "User Id");
            pg.Password = Value(keys, "Password");

            m_connection = new NpgsqlConnection(pg.ConnectionString);
            m_connection.Open();
        }

        private static string Value(DbConnectionStringBuilder keys, string key)
        {
            object value;
            return keys.TryGetValue(key, out value) ? Convert.ToString(value) : string.Empty;
        }

        public OracleTransaction BeginTransaction()
        {
            return new OracleTransaction(m_connection.BeginTransaction());
        }

        public void Close()
        {
            if (m_connection != null)
            {
                m_connection.Close();
            }
        }

        public void Dispose()
        {
            if (m_connection != null)
            {
                m_connection.Dispose();
                m_connection = null;
            }
        }
    }

    public sealed class OracleTransaction
    {
        private readonly NpgsqlTransaction m_transaction;

        internal OracleTransaction(NpgsqlTransaction transaction)
        {
            m_transaction = transaction;
        }

        public void Commit()
        {
            m_transaction.Commit();
        }

        public void Rollback()
        {
            m_transaction.Rollback();
        }
    }

    public sealed class OracleCommand : IDisposable
    {
        public OracleConnection Connection { get; set; }

        public CommandType CommandType { get; set; }

        public string CommandText { get; set; }

        internal NpgsqlCommand Create()
        {
            NpgsqlCommand command = new NpgsqlCommand(CommandText, Connection.Connection);
            command.CommandType = CommandType;
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (NpgsqlCommand command = Create())
            {
                return command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }
    }

    public sealed class OracleDataAdapter : IDisposable
    {
        public OracleCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet, string srcTable)
        {
            using (NpgsqlCommand command = SelectCommand.Create())
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
            {
                int rows = adapter.Fill(dataSet, srcTable);
                // Oracle は引用符のない列名を大文字で返す
                foreach (DataColumn column in dataSet.Tables[srcTable].Columns)
                {
                    // PostgreSQL folds unquoted names to lower case, so this stub upper-cases
                    // every column, including quoted aliases, which Oracle would return in their
                    // own case; a COUNT(*) column comes back as COUNT here, where Oracle would
                    // name it COUNT(*).
                    column.ColumnName = column.ColumnName.ToUpperInvariant();
                }
                return rows;
            }
        }

        public void Dispose()
        {
        }
    }
}
