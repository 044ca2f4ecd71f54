/*
 * Runs Oracle SQL through one long-lived connection, command, adapter and DataSet that all of
 * DbOracle's methods share. A connect overload must succeed first, because it opens the connection
 * and wires the command to both the connection and the adapter. After that, OpenSnapShot and
 * RunSQL only swap the command text. Failures come back as a false or -1 return, with the
 * exception text left in the inherited ErrorMessage. SelectTrans starts, commits or rolls back a
 * transaction on that same connection, and DisConnectDatabase disposes everything.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;


namespace DorroLia
{
    internal class DbOracle : SG_Database, IDatabase
    {
        //インスタンスの作成
        private OracleConnection m_connection = new OracleConnection();
        private OracleDataAdapter m_adapter = new OracleDataAdapter();
        private OracleCommand m_command = new OracleCommand();

        /// <summary>
        /// OpenSnapShot keeps its results here as tables named by SQLName, so each name maps to one
        /// reused DataTable.
        /// </summary>
        private DataSet m_ds = new DataSet();
        private OracleTransaction m_tran;

        #region <データベースに接続>
        public bool ConnectDatabase(string pConnection)
        {
            //処理結果
            bool Result = false;

            try
            {
                m_connection.ConnectionString = pConnection;
                m_connection.Open();
                m_adapter.SelectCommand = m_command;
                m_command.Connection = m_connection;
                m_command.CommandType = CommandType.Text;

                Result = true;
            }
            catch (System.Exception ex)
            {
                m_ErrorMessage = ex.Message;
            }

            return Result;
        }

        //情報を指定して処理をする
        public bool ConnectDatabase(string pUserID, string pPassword, string pHost)
        {
            bool Result = false;

            //区切り文字を含む値も壊れないよう、ビルダーで接続文字列を組み立てる
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            // For example, a password of a;b comes out quoted as Password="a;b" instead of ending
            // the entry at the semicolon.
            builder["User Id"] = pUserID;
            builder["Password"] = pPassword;
            builder["Data Source"] = pHost;
            string connect = builder.ConnectionString;

            try
            {
                m_connection.ConnectionString = connect;
                m_connection.Open();
                m_adapter.SelectCommand = m_command;
                m_command.Connection = m_connection;
                m_command.CommandType = CommandType.Text;
                Result = true;
            }
            catch (System.Exception ex)
            {
                //エラー取得
                m_ErrorMessage = ex.Message;
            }

            return Result;
        }
        #endregion

        #region <データベースを切断>
        ///----------------------------
        /// DbOracleDisConnect
        ///----------------------------
        /// ※ Function Information :
        ///    Databaseを切断し、インスタンスを破棄する
        ///----------------------------
        public bool DisConnectDatabase()
        {
            //インスタンスの破棄
            m_ds.Dispose();
            // Returns true whenever no exception is thrown; an exception from Dispose or Close is
            // not caught here and reaches the caller.
            m_command.Dispose();
            m_adapter.Dispose();
            m_connection.Close();
            m_connection.Dispose();

            return true;
        }
        #endregion

        /// <summary>
        /// SQLの実行
        /// </summary>
        public long OpenSnapShot(ref DataTable dt,
            string SQLText, string SQLName, long pMaxRecords)
        {
            //戻り値
            long Result = -1;
            //SQLの発行
            m_command.CommandText = SQLText;
            try
            {
                //同じ名前の前回の結果に行を足さないよう、先に空にする
                if (m_ds.Tables.Contains(SQLName))
                {
                    // A DataTable handed out earlier for this name is this same object, so a
                    // caller still holding it sees its rows cleared and refilled.
                    m_ds.Tables[SQLName].Clear();
                }
                //SQLの実行
                Result = m_adapter.Fill(m_ds, SQLName);
                // dt receives a reference into m_ds, and Result above is the row count Fill added,
                // e.g. 3 for a three-row query; on failure dt keeps what it held before.
                dt = m_ds.Tables[SQLName];
            }
            catch (System.Exception ex)
            {
                m_ErrorMessage = ex.Message;
                Result = -1;
            }

            return Result;
        }

        /// <summary>
        /// SQLの実行(:戻り値：LRECORDS：実行SQLの影響範囲)
        /// </summary>
        public long RunSQL(string SQLText)
        {
            //戻り値
            long Result = -1;

            //SQLの発行
            m_command.CommandText = SQLText;

            // Returns the affected row count the provider reports; the command text stays set
            // until the next call replaces it.
            try
            {
                //SQLの実行
                Result = m_command.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                m_ErrorMessage = ex.Message;
                Result = -1;
            }

            return Result;
        }

        /// <summary>
        /// Oracleトランザクションの実行
        /// </summary>
        public cTrn SelectTrans
        {
            set
            {
                switch (value)
                {
                    case cTrn.Begin:
                            // Stores the transaction so Commit and Rollback can reach it; calling
                            // either before Begin dereferences a null m_tran and throws, as
                            // nothing here catches.
                            m_tran = m_connection.BeginTransaction();
                        break;
                    case cTrn.Commit:
                        m_tran.Commit();
                        break;
                    case cTrn.Rollback:
                        m_tran.Rollback();
                        break;
                    // Any value outside 1 to 3, possible through an integer cast to cTrn, is
                    // ignored.
                    default:
                        return;
                }
            }
        }

    }
}
