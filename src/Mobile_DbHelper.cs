/*
 * Low-level MySQL access shared by the service classes. The text-command methods without a
 * connection argument each open a new connection from connectionstring, run the statement and
 * close it. Their overloads that take a MySqlConnection use the caller's connection and leave it
 * open. The stored-procedure helpers take a command whose parameters the caller has already added.
 * Every method logs exceptions through SelvaLin_Common.exception and returns false, an empty
 * DataTable or null instead of throwing. BackWork is a BackgroundWorker with progress reporting
 * and cancellation turned on.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Data.Common;

using System.Windows.Forms;


namespace selvalin
{
    public static class Mobile_DbHelper
    {
        /// <summary>
        /// Read once when the class is first used: the MobileConnection app setting, if present,
        /// replaces the built-in fallback string.
        /// </summary>
        public static string connectionstring = System.Configuration.ConfigurationManager.AppSettings["MobileConnection"] ?? "SERVER=203.0.113.10;Database=easyMobile;Uid=easypanme;Pwd=YOUR_DB_PASSWORD;charset=utf8;";
        /// <summary>
        /// Plain static flags behind the two properties below; no method in this class reads them.
        /// </summary>
        private static bool mobile_transfer_yn = false;
        private static bool mobile_use = false;
        public static bool Mobile_Transfer_YN
        {
            get { return mobile_transfer_yn; }
            set
            {
                mobile_transfer_yn = value;
            }

        }
        public static bool Mobile_Use
        {
            get { return mobile_use; }
            set
            {
                mobile_use = value;
            }

        }

        /// <summary>
        /// 쿼리문 실행
        /// </summary>
        public static bool ExecuteNonQuery(string qry)
        {
            int n_ret = 0;
            using (MySqlConnection comm = new MySqlConnection(connectionstring))
            {
                try
                {
                    MySqlCommand rMcomm = new MySqlCommand();

                    // A newly created connection is always Closed, so it is always opened here.
                    if (comm.State != ConnectionState.Open)
                    {
                        comm.Open();
                    }


                    rMcomm.Connection = comm;

                    // Text commands get a 300-second timeout; the stored-procedure queries below
                    // use 3000.
                    rMcomm.CommandTimeout = 300;
                    rMcomm.CommandType = CommandType.Text;
                    rMcomm.CommandText = qry;


                    n_ret = rMcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    SelvaLin_Common.exception(ex.ToString());
                    return false;
                }
                finally
                {
                    // The finally block closes the connection even after the early return false,
                    // and the using block then disposes it.
                    if (comm.State != ConnectionState.Closed)
                        comm.Close();
                }



                // True means the statement ran without an exception, not that any row changed; an
                // UPDATE that matches nothing still returns true.
                return true;

            }

        }

         

        /// <summary>
        /// The caller owns m_conn: it is opened if needed and left open afterwards, so the caller
        /// must close or dispose it.
        /// </summary>
        public static bool ExecuteNonQuery(string qry, MySqlConnection m_conn)
        {
            int n_ret = 0;
            MySqlCommand rMcomm = new MySqlCommand();

            try
            {


                if (m_conn.State != ConnectionState.Open)
                {
                    m_conn.Open();
                }


                rMcomm.Connection = m_conn;

                rMcomm.CommandTimeout = 300;
                rMcomm.CommandType = CommandType.Text;
                rMcomm.CommandText = qry;



                n_ret = rMcomm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
                return false;
            }
            finally
            {

            }



            return true;
        }


        /// <summary>
        /// 쿼리문 실행 후 DataTable로 데이터셋 추출
        /// </summary>
        public static DataTable ExecuteQuery(string qry)
        {
            // The table is created before the try, so a failed query returns an empty DataTable,
            // never null; only the log tells a failure apart from an empty result.
            DataTable dt = new DataTable();

            using (MySqlConnection comm = new MySqlConnection(connectionstring))
            {
                try
                {
                    MySqlCommand rMcomm = new MySqlCommand();
                    MySqlDataAdapter msda = new MySqlDataAdapter();

                    if (comm.State != ConnectionState.Open)
                    {
                        comm.Open();
                    }


                    rMcomm.Connection = comm;

                    rMcomm.CommandTimeout = 300;
                    rMcomm.CommandType = CommandType.Text;
                    rMcomm.CommandText = qry;

                    msda.SelectCommand = rMcomm;

                    // Fill does not close a connection that was already open, so the finally block
                    // closes it.
                    msda.Fill(dt);
                }
                catch (Exception ex)
                {
                    SelvaLin_Common.exception(ex.ToString());
                }
                finally
                {
                    if (comm.State != ConnectionState.Closed)
                        comm.Close();
                }


            }

            return dt;

        }
        /// <summary>
        /// Same as ExecuteQuery, except the caller's connection is opened if needed and left open.
        /// </summary>
        public static DataTable ExecuteQuery(string qry, MySqlConnection m_conn)
        {
            DataTable dt = new DataTable();
            MySqlCommand rMcomm = new MySqlCommand();
            MySqlDataAdapter msda = new MySqlDataAdapter();
            try
            {





                if (m_conn.State != ConnectionState.Open)
                {
                    m_conn.Open();
                }


                rMcomm.Connection = m_conn;

                rMcomm.CommandTimeout = 300;
                rMcomm.CommandType = CommandType.Text;
                rMcomm.CommandText = qry;

                msda.SelectCommand = rMcomm;

                msda.Fill(dt);
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            finally
            {

            }

            return dt;

        }
        /// <summary>
        /// 쿼리문 실행 후 이벤트를 리턴(MAX ID 같은.. 밸류값을 리턴)
        /// </summary>
        public static object ExecuteScalar(string qry)
        {
            // Returns the first column of the first row, and null when there are no rows or an
            // exception was logged. No CommandTimeout is set, so the library default applies.
            object retval_obj = null;

            using (MySqlConnection comm = new MySqlConnection(connectionstring))
            {
                try
                {
                    MySqlCommand rMcomm = new MySqlCommand();


                    if (comm.State != ConnectionState.Open)
                    {
                        comm.Open();
                    }

                    rMcomm.Connection = comm;
                    rMcomm.CommandText = qry;

                    retval_obj = rMcomm.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    SelvaLin_Common.exception(ex.ToString());
                }
                finally
                {
                    if (comm.State != ConnectionState.Closed)
                        comm.Close();
                }


            }
            return retval_obj;
        }



        /// <summary>
        /// 스토어프로시져를 실행하기 위한 메소드
        /// </summary>
        /// <param name="receive_comm">파라미터가 준비된 MySqlCommand</param>
        /// <param name="spName">pdproc.XXXXXXX</param>
        public static bool SP_ExecuteNonQuery(MySqlCommand receive_comm, string spName)
        {

            // This connection is not wrapped in using; it is closed only in the finally block
            // below.
            MySqlConnection comm = new MySqlConnection(connectionstring);
            try
            {


                if (comm.State != ConnectionState.Open)
                {
                    comm.Open();
                }


                // Overwrites any connection, command type, name or timeout the caller set; only
                // the parameters the caller added are kept.
                receive_comm.Connection = comm;
                receive_comm.CommandType = CommandType.StoredProcedure;
                receive_comm.CommandText = spName;
                receive_comm.CommandTimeout = 300;

                // After execution, output parameters carry their values on receive_comm, which the
                // caller still holds.
                receive_comm.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
                return false;
            }
            finally
            {
                if (comm.State != ConnectionState.Closed)
                    comm.Close();
            }
        }

        /// <summary>
        /// 스토어프로시져를 실행하기 위한 메소드
        /// </summary>
        /// <param name="comm">파라미터가 준비된 MySqlCommand</param>
        /// <param name="spName">pdproc.XXXXXXX</param>
        public static DataTable SP_ExecuteQuery(MySqlCommand comm, string spName)
        {

            MySqlDataAdapter msda = new MySqlDataAdapter();

            MySqlConnection team = new MySqlConnection(connectionstring);
            DataTable dt = new DataTable();

            try
            {
                if (team.State != ConnectionState.Open)
                {
                    team.Open();
                }


                comm.Connection = team;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = spName;
                // Stored-procedure queries get a 3000-second timeout, ten times that of text
                // commands.
                comm.CommandTimeout = 3000;

                msda.SelectCommand = comm;

                msda.Fill(dt);


            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            finally
            {
                if (team.State != ConnectionState.Closed)
                {
                    team.Close();
                }
            }

            return dt;
        }

        /// <summary>
        /// 스토어프로시져를 실행하기 위한 메소드
        /// </summary>
        /// <param name="comm">파라미터가 준비된 MySqlCommand</param>
        /// <param name="spName">pdproc.XXXXXXX</param>
        public static MySqlCommand SP_ExecuteQuery_OUT(MySqlCommand comm, string spName)
        {

            // Runs the procedure through Fill and discards the rows. It returns the same command
            // so the caller can read output parameter values, which stay unset if an exception was
            // logged.
            MySqlDataAdapter msda = new MySqlDataAdapter();

            MySqlConnection team = new MySqlConnection(connectionstring);
            DataTable dt = new DataTable();

            try
            {
                if (team.State != ConnectionState.Open)
                {
                    team.Open();
                }


                comm.Connection = team;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = spName;
                comm.CommandTimeout = 3000;

                msda.SelectCommand = comm;

                msda.Fill(dt);


            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            finally
            {
                if (team.State != ConnectionState.Closed)
                {
                    team.Close();
                }
            }

            return comm;
        }
    }

    /// <summary>
    /// BackgroundWorker whose constructor turns on WorkerReportsProgress and
    /// WorkerSupportsCancellation, so callers can use ReportProgress and CancelAsync without
    /// further setup; calling them on a plain BackgroundWorker throws InvalidOperationException.
    /// </summary>
    public class BackWork : System.ComponentModel.BackgroundWorker
    {
        public BackWork()
        {
            initiBackgroundWorker();
        }

        private void initiBackgroundWorker()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }
    }
}
