/*
 * Wraps a Firebird connection: it opens and closes the connection, runs a query with optional
 * named parameters into a DataTable, and releases the transaction and connection on Dispose. Open,
 * Close and ExecuteQuery rethrow any driver error unchanged.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;

namespace Qmigration.Entity
{
    class ConnectionFB : IDisposable
    {
        public FbConnection connection;
        FbTransaction _transaction;
        bool _disposed = false;

        public ConnectionFB(string connectString)
        {
            connection = new FbConnection(connectString);
        }

        /// <summary>
        /// Only a missing or Closed connection counts as inactive. States such as Connecting or
        /// Broken still return true, so DBConnectionFactoryFB reuses the connection in those
        /// states.
        /// </summary>
        public bool IsActive()
        {
            if (connection == null)
            {
                return false;
            }
            else if (connection.State == ConnectionState.Closed)
            {
                return false;
            }

            return true;
        }

        public void Open()
        {
            try
            {
                connection.Open();
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public void Close()
        {
            try
            {
                // Close acts only from the Open state, so calling it on an unopened or already
                // closed connection does nothing.
                if (connection != null && connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public DataTable ExecuteQuery(string strSql, Dictionary<string, string> dicParm = null)
        {

            try
            {
                using (FbCommand Cmd = new FbCommand(strSql, connection))
                using (FbDataAdapter da = new FbDataAdapter(Cmd))
                {
                    if (dicParm != null)
                    {
                        foreach (KeyValuePair<string, string> parm in dicParm)
                        {
                            // Each entry is bound by name with its string value, so the SQL must
                            // use the same parameter names.
                            Cmd.Parameters.AddWithValue(parm.Key, parm.Value);
                        }
                    }

                    // データベースからデータを取得してDataTableに格納
                    DataTable dt = new DataTable();
                    // Fill opens the connection itself if it is closed and closes it again
                    // afterwards, so the query works without an earlier Open call.
                    da.Fill(dt);

                    return dt;
                }
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        protected void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // マネージ状態を破棄します (マネージオブジェクト)。
                    if (_transaction != null)
                    {
                        _transaction.Dispose();
                    }
                    if (connection != null)
                    {
                        Close();
                        connection.Dispose();
                    }

                }
            }
            // The flag is set even when disposing is false, so later Dispose calls do nothing.
            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);

            // このオブジェクトに対するファイナライザを呼び出さないように、
            // GC に指示します。
            GC.SuppressFinalize(this);
        }
    }
}
