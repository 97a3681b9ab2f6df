/*
 * Runs SQL text and stored procedures against a MySQL server through static methods that report
 * failures to SelvaLin_Common.exception instead of throwing. The connection string is read during
 * type initialization. Most methods open their own connection, while one overload uses a
 * connection passed in by the caller. Each method turns failure into a return value: false from
 * the bool methods, null from the scalar call, and an empty or partly filled DataTable from the
 * query methods. Two static flags about mobile use are also kept here so all callers share them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace selvalin
{
    /// <summary>
    /// Static helper that opens a fresh connection for each call and closes it again in a finally
    /// block, so no connection stays open between calls. Errors are passed to
    /// SelvaLin_Common.exception and are not rethrown.
    /// </summary>
    class Mysql_DbHelper
    {
        /// <summary>
        /// The fallback after ?? is used only when the MysqlConnection app setting is absent. The
        /// field is public and not readonly, so it can be reassigned at run time, and every method
        /// that builds its own connection uses the current value on its next call.
        /// </summary>
        public static string connectionstring = System.Configuration.ConfigurationManager.AppSettings["MysqlConnection"] ?? "SERVER=db-server.example;Database=easypanme;Uid=easypanme;Pwd=YOUR_PASSWORD;allow user variables=true;charset=utf8;";

        static bool mobile_transfer_yn = false;
        /// <summary>
        /// This is one process-wide value shared by all callers, because both the property and its
        /// backing field are static. The accessors only pass the value through.
        /// </summary>
        public static bool Mobile_Transfer_YN
        {
            get { return Mysql_DbHelper.mobile_transfer_yn; }
            set { Mysql_DbHelper.mobile_transfer_yn = value; }
        }

        static bool mobile_use = false;
        /// <summary>
        /// Like Mobile_Transfer_YN, this is a static pass-through over a shared field.
        /// </summary>
        public static bool Mobile_Use
        {
            get { return Mysql_DbHelper.mobile_use; }
            set { Mysql_DbHelper.mobile_use = value; }
        }

        #region ExecuteNonQuery Method

        // only qry
        public static bool ExecuteNonQuery(string qry)
        {
            int result = 0;
            MySqlConnection m_conn = new MySqlConnection(Mysql_DbHelper.connectionstring);
            MySqlCommand m_comm = new MySqlCommand();

            try
            {
                // A newly constructed connection starts closed, so this check opens it here.
                if (m_conn.State != ConnectionState.Open)
                    m_conn.Open();

                m_comm.Connection = m_conn;
                // The timeout is 300 seconds and applies to this single execution.
                m_comm.CommandTimeout = 300;
                m_comm.CommandType = CommandType.Text;
                m_comm.CommandText = qry;
                // The affected-row count does not reach the return value. True means only that no
                // exception was thrown, so an UPDATE matching zero rows still returns true.
                result = m_comm.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                SelvaLin_Common.exception(e.ToString());
                return false;
            }
            finally
            {
                // This runs on both the success path and the catch path, so the connection is
                // released before either return.
                if (m_conn.State != ConnectionState.Closed) m_conn.Close();
            }

            return true;
        }

        // qry, conn
        public static bool ExecuteNonQuery(string qry, MySqlConnection m_conn)
        {
            int result = 0;
            MySqlCommand m_comm = new MySqlCommand();

            try
            {
                // The connection belongs to the caller and may arrive already open, in which case
                // it is used as is.
                if (m_conn.State != ConnectionState.Open)
                    m_conn.Open();

                m_comm.Connection = m_conn;
                m_comm.CommandTimeout = 300;
                m_comm.CommandType = CommandType.Text;
                m_comm.CommandText = qry;
                result = m_comm.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                SelvaLin_Common.exception(e.ToString());
                return false;
            }
            finally
            {
                // The caller-supplied connection is closed even if it arrived open, so a caller
                // that keeps using it must reopen it.
                if (m_conn.State != ConnectionState.Closed) m_conn.Close();
            }

            return true;
        }

        #endregion

        #region ExecuteQuery Method

        // only Query
        public static DataTable ExecuteQuery(string qry)
        {
            DataTable dt = new DataTable();

            MySqlConnection m_conn = new MySqlConnection(Mysql_DbHelper.connectionstring);
            MySqlCommand m_comm = new MySqlCommand();
            MySqlDataAdapter m_adpt = new MySqlDataAdapter();

            try
            {
                if (m_conn.State != ConnectionState.Open)
                    m_conn.Open();

                m_comm.Connection = m_conn;
                m_comm.CommandTimeout = 300;
                m_comm.CommandType = CommandType.Text;
                m_comm.CommandText = qry;

                m_adpt.SelectCommand = m_comm;
                // Rows are appended to dt over the connection that is already open.
                m_adpt.Fill(dt);

            }
            catch (Exception e)
            {
                // There is no return here. Execution falls through and returns dt, which is either
                // empty or holds the rows loaded before the error.
                SelvaLin_Common.exception(e.ToString());
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed) m_conn.Close();
            }

            return dt;
        }

        // Query, comm
        public static bool ExecuteQuery(MySqlCommand m_comm)
        {
            int result = 0;
            DataTable dt = new DataTable();

            MySqlConnection m_conn = new MySqlConnection(Mysql_DbHelper.connectionstring);

            try
            {
                if (m_conn.State != ConnectionState.Open)
                    m_conn.Open();

                // The caller's command is pointed at this method's connection and forced to
                // CommandType.Text. It must therefore carry SQL text, not a procedure name, while
                // any parameters the caller added stay in place.
                m_comm.Connection = m_conn;
                m_comm.CommandTimeout = 300;
                m_comm.CommandType = CommandType.Text;
                // The command runs as a non-query, so any rows a SELECT would return are discarded
                // and only true or false comes back.
                result = m_comm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                SelvaLin_Common.exception(e.ToString());
                return false;
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed) m_conn.Close();
            }

            return true;
        }
        #endregion

        /// <summary>
        /// query 결과의 첫번째 행의 첫번째 열을 반환
        /// </summary>
        /// <param name="qry">실행할 쿼리</param>
        /// <returns>Object</returns>
        public static object ExecuteScalar(string qry)
        {
            object flag = null;
            MySqlConnection m_conn = new MySqlConnection(Mysql_DbHelper.connectionstring);
            MySqlCommand m_comm = new MySqlCommand();

            try
            {
                if (m_conn.State != ConnectionState.Open)
                    m_conn.Open();

                // No CommandTimeout is set, so the provider default applies instead of the 300
                // seconds used elsewhere.
                m_comm.Connection = m_conn;
                m_comm.CommandText = qry;
                // Per ADO.NET, this returns the first column of the first row, null when no rows
                // come back, and DBNull.Value when that cell is SQL NULL.
                flag = m_comm.ExecuteScalar();

            }
            catch (Exception e)
            {
                // On error, flag keeps its initial null, which looks the same as an empty result.
                SelvaLin_Common.exception(e.ToString());
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed) m_conn.Close();
            }

            return flag;
        }

        /// <summary>
        /// 프로시저 실행 : input, output parameter만 받는 경우
        /// </summary>
        /// <param name="receive_comm">parameter가 설정된 command</param>
        /// <param name="spName">프로시저 이름</param>
        public static bool SP_ExecuteNonQuery(MySqlCommand receive_comm, string spName)
        {
            MySqlConnection m_conn = new MySqlConnection(Mysql_DbHelper.connectionstring);

            try
            {
                if (m_conn.State != ConnectionState.Open)
                    m_conn.Open();

                // Output and return-value parameters on receive_comm are filled in after
                // execution. The caller reads them from the same command object once this method
                // returns true.
                receive_comm.Connection = m_conn;
                receive_comm.CommandType = CommandType.StoredProcedure;
                receive_comm.CommandText = spName;
                receive_comm.CommandTimeout = 300;
                receive_comm.ExecuteNonQuery();
                // The finally block still closes the connection before this value reaches the
                // caller.
                return true;
            }
            catch (Exception e)
            {
                SelvaLin_Common.exception(e.ToString());
                return false;
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed) m_conn.Close();
            }
        }

        /// <summary>
        /// Store procedure 실행 : Return can be select results
        /// </summary>
        /// <param name="comm">parameter가 설정된 command</param>
        /// <param name="spName">프로시저 이름</param>
        /// <returns></returns>
        public static DataTable SP_ExecuteQuery(MySqlCommand comm, string spName)
        {
            MySqlDataAdapter sqlAdapter = new MySqlDataAdapter();
            MySqlConnection m_conn = new MySqlConnection(Mysql_DbHelper.connectionstring);
            DataTable dt = new DataTable();

            try
            {
                if (m_conn.State != ConnectionState.Open)
                {
                    m_conn.Open();
                }

                comm.Connection = m_conn;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = spName;
                // The timeout is 3000 seconds, ten times the 300 used by the other methods.
                comm.CommandTimeout = 3000;

                sqlAdapter.SelectCommand = comm;
                // Fill loads only the first result set into dt, so any further result sets the
                // procedure returns are not kept.
                sqlAdapter.Fill(dt);
            }
            catch (Exception e)
            {
                // After an error, dt is empty or partly filled and is still returned as usual.
                SelvaLin_Common.exception(e.ToString());
            }
            finally
            {
                if (m_conn.State != ConnectionState.Closed)
                {
                    m_conn.Close();
                }
            }

            return dt;
        }
     }
 }
