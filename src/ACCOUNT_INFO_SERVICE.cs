/*
 * Stores and reads rows of the ACCOUNT_INFO table by building SQL text with string.Format and
 * passing it to Mobile_DbHelper, which opens a fresh connection for every call. Insert and Update
 * are extension methods on ACCOUNT_INFO, and a second Insert takes a DataRow whose cells are read
 * by position in the same order as the INSERT column list. Text values go through
 * MySqlHelper.EscapeString and are wrapped in single quotes, while ACC_NUM is written unquoted as
 * a number. Database errors never reach the caller: Mobile_DbHelper logs them and hands back false
 * or an empty table.
 */
using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace selvalin
{
    public static class m_ACCOUNT_INFO_SERVICE
    {
        /// <summary>
        /// Null string properties become empty strings before escaping, so a missing NAME is stored
        /// as '' and not as NULL. The result is false only when ExecuteNonQuery caught an
        /// exception.
        /// </summary>
        public static bool Insert(this ACCOUNT_INFO acc_info)
        {
            string strSql = string.Format(@"
                INSERT INTO ACCOUNT_INFO
                ( 
                    ACC_NUM
                   , WEB_ID
                   , NAME
                   , PRODNO
                   , REGNO
                   , COMPANY
                ) 
                VALUES
                (
                    {0}
                    , '{1}'
                    , '{2}'
                    , '{3}'
                    , '{4}'
                    , '{5}'
                )
            ", acc_info.ACC_NUM
             , MySqlHelper.EscapeString(acc_info.WEB_ID ?? string.Empty)
             , MySqlHelper.EscapeString(acc_info.NAME ?? string.Empty)
             , MySqlHelper.EscapeString(acc_info.PRODNO ?? string.Empty)
             , MySqlHelper.EscapeString(acc_info.REGNO ?? string.Empty)
             , MySqlHelper.EscapeString(acc_info.COMPANY ?? string.Empty)
             );

            return Mobile_DbHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// Cells 0 to 5 map in order to ACC_NUM, WEB_ID, NAME, PRODNO, REGNO and COMPANY, so the
        /// row's column order must match that list. A row with fewer than six columns throws here,
        /// because this method has no catch.
        /// </summary>
        public static bool Insert(DataRow dr)
        {
            // ItemArray has one entry per column, so a row from a table with no columns returns
            // false before any SQL is built.
            if (dr.ItemArray.Count() == 0) return false;

            string strSql = string.Format(@"
                INSERT INTO ACCOUNT_INFO
                ( 
                    ACC_NUM
                   , WEB_ID
                   , NAME
                   , PRODNO
                   , REGNO
                   , COMPANY
                ) 
                VALUES
                (
                    {0}
                    , '{1}'
                    , '{2}'
                    , '{3}'
                    , '{4}'
                    , '{5}'
                )
            ", dr[0]
             , MySqlHelper.EscapeString(dr[1].ToString())
             , MySqlHelper.EscapeString(dr[2].ToString())
             , MySqlHelper.EscapeString(dr[3].ToString())
             , MySqlHelper.EscapeString(dr[4].ToString())
             , MySqlHelper.EscapeString(dr[5].ToString()));

            return Mobile_DbHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// ACC_NUM fills the WHERE clause through {0} and the other five columns are overwritten,
        /// with nulls written as ''. A number that matches no row still returns true, because the
        /// helper does not check the affected-row count.
        /// </summary>
        public static bool Update(this ACCOUNT_INFO acc_info)
        {
            string strSql = string.Format(@"
                UPDATE ACCOUNT_INFO
                SET        
                    WEB_ID = '{1}'
                    , NAME = '{2}'
                    , PRODNO = '{3}'
                    , REGNO = '{4}'
                    , COMPANY = '{5}'
                where ACC_NUM = {0}
            ", acc_info.ACC_NUM
             , MySqlHelper.EscapeString(acc_info.WEB_ID ?? string.Empty)
             , MySqlHelper.EscapeString(acc_info.NAME ?? string.Empty)
             , MySqlHelper.EscapeString(acc_info.PRODNO ?? string.Empty)
             , MySqlHelper.EscapeString(acc_info.REGNO ?? string.Empty)
             , MySqlHelper.EscapeString(acc_info.COMPANY ?? string.Empty)
             );

            return Mobile_DbHelper.ExecuteNonQuery(strSql);
        }

        public static bool Delete(Int64 acc_num)
        {
            try
            {
                
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }

            return true;
        }

        /// <summary>
        /// strWhere is appended after the table name and a space, so callers pass the whole clause,
        /// keyword included, for example "WHERE ACC_NUM = 5". Null or empty returns every row.
        /// </summary>
        public static DataTable Select(string strWhere = null)
        {
            DataTable dt = null;

            string qstr = string.Empty;
            try
            {

                qstr = "SELECT * FROM ACCOUNT_INFO " + strWhere;

                // ExecuteQuery catches its own errors and returns an empty table, so dt stays null
                // only if that call throws out of the helper.
                dt = Mobile_DbHelper.ExecuteQuery(qstr);
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }

            return dt;
        }


    }

    /// <summary>
    /// Plain holder for one ACCOUNT_INFO row; its property names match the table's column names one
    /// to one.
    /// </summary>
    public class ACCOUNT_INFO
    {
        public Int64 ACC_NUM { get; set; }
        public string WEB_ID { get; set; }
        public string NAME { get; set; }
        public string PRODNO { get; set; }
        public string REGNO { get; set; }
        public string COMPANY { get; set; }
    }
}
