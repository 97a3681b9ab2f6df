/*
 * Inserts, deletes and reads SUPPLY rows in the same pattern as the BUYSELL and Calls services.
 * SQL is assembled with string.Format, text values are escaped and quoted, writes go through
 * Mobile_DbHelper and reads use DBCONN_Helper.mdbconn. The SUPPLY extension writes the object's
 * fields, including its own ACC_NUM. The DataRow overloads resolve names from o_num and u_num,
 * stamp the session account and add OFFICE_NUM. These DataRow overloads either execute on a
 * caller's connection or return the statement text.
 */
using System;
using System.Linq;
using System.Data;

namespace selvalin
{
    public static class m_SUPPLY_SERVICE
    {
        /// <summary>
        /// Null becomes empty text; any other value, including DBNull, is escaped through its
        /// ToString.
        /// </summary>
        private static string Escape(object value)
        {
            return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value.ToString());
        }

        #region "INSERT"
        public static bool Insert(this SUPPLY supply)
        {

            // total_price and sale_price are non-nullable decimals formatted bare in the current
            // culture, and adate is quoted in DateTime's default text. keyindex, atype and ACC_NUM
            // are nullable and format as empty text when null.
            string strQuery =
             string.Format
             (
                 @"
                INSERT INTO easyMobile.SUPPLY
                ( 
                    KEYINDEX
                    , ATYPE
                    , OFFICE_NM
                    , USER_NM
                    , TOTAL_PRICE
                    , SALE_PRICE
                    , ADATE
                    , ADDINFO
                    , ACC_NUM
                ) 
                VALUES
                (
                    {0}
                    , {1}
                    , '{2}'
                    , '{3}'
                    , {4}
                    , {5}
                    , '{6}'
                    , '{7}'
                    , {8}
                )
            "
                 , supply.keyindex
                 , supply.atype
                 , Escape(supply.OFFICE_NM)
                 , Escape(supply.USER_NM)
                 , supply.total_price
                 , supply.sale_price
                 , supply.adate
                 , Escape(supply.addinfo)
                 , supply.ACC_NUM
             );
            return Mobile_DbHelper.ExecuteNonQuery(strQuery);
        }

        /// <summary>
        /// 데이터 베이스에 INSERT
        /// </summary>
        /// <param name="supply"></param>
        /// <param name="m_conn"></param>
        /// <returns></returns>
        public static bool Insert(System.Data.DataRow supply
                                    , MySql.Data.MySqlClient.MySqlConnection m_conn)
        {
            string office_nm = string.Empty;
            string user_nm = string.Empty;

            // An empty row returns false before any lookup. Other failures, such as an empty o_num
            // making Convert.ToInt64 throw FormatException, are logged and return false.
            try
            {
                // 신규 행 데이터 확인 체크
                if (supply.ItemArray.Count() == 0) return false;

                office_nm = DBCONN_Helper.Get_Office_NM(Convert.ToInt64(supply["o_num"].ToString()));      // 사업자명
                user_nm = DBCONN_Helper.Get_User_NM(Convert.ToInt64(supply["u_num"].ToString()));        // 사원명

                #region "SQL쿼리문"
                // sale_price defaults to 0 when its text is empty because its slot is unquoted, so
                // a DBNull sale_price writes 0; total_price has no such default. OFFICE_NUM
                // repeats o_num as text, and ACC_NUM comes from the logged-in session rather than
                // the row.
                string strQuery =
                 string.Format
                 (
                     @"
                    INSERT into easyMobile.SUPPLY
                    ( 
                        keyindex
                        , atype
                        , OFFICE_NM
                        , USER_NM
                        , total_price

                        , sale_price
                        , adate
                        , addinfo
                        , ACC_NUM
                        , OFFICE_NUM 
                    ) 
                    VALUES
                    (
                         {0}
                        , {1}
                        , '{2}'
                        , '{3}'
                        , {4}

                        , {5}

                        , '{6}'
                        , '{7}'
                        , {8}
                        , {9}
                    )
                "
                     , supply["keyindex"]
                     , supply["atype"]
                     , Escape(office_nm)
                     , Escape(user_nm)
                     , supply["total_price"]

                     , string.IsNullOrEmpty(supply["sale_price"].ToString()) ? "0" : supply["sale_price"]

                     , supply["adate"]
                     , Escape(supply["addinfo"])
                     , WebID_SERVICE.mobile_acc.acc_num
                     , string.IsNullOrEmpty(supply["o_num"].ToString()) ? "" : supply["o_num"].ToString()
                 );
                #endregion

                // Executes on m_conn only; this overload has no fallback connection.
                return Mobile_DbHelper.ExecuteNonQuery(strQuery, m_conn);
            }
            catch (Exception error)
            {
                SelvaLin_Common.exception(error.ToString());
                return false;
            }
        }


        /// <summary>
        /// Returns the same INSERT as text, ending in a semicolon, without executing it; empty text
        /// means an empty row or a logged exception. One-argument calls resolve here because the
        /// other overload's m_conn has no default.
        /// </summary>
        public static string Insert(System.Data.DataRow supply)
        {
            string office_nm = string.Empty;
            string user_nm = string.Empty;
            string strQuery = string.Empty;

            try
            {
                // 신규 행 데이터 확인 체크
                if (supply.ItemArray.Count() == 0) return "";

                office_nm = DBCONN_Helper.Get_Office_NM(Convert.ToInt64(supply["o_num"].ToString()));      // 사업자명
                user_nm = DBCONN_Helper.Get_User_NM(Convert.ToInt64(supply["u_num"].ToString()));        // 사원명

                #region "SQL쿼리문"
                // Must stay identical to the executing overload's template and arguments.
                strQuery =
                 string.Format
                 (
                     @"
                    INSERT into easyMobile.SUPPLY
                    ( 
                        keyindex
                        , atype
                        , OFFICE_NM
                        , USER_NM
                        , total_price

                        , sale_price
                        , adate
                        , addinfo
                        , ACC_NUM
                        , OFFICE_NUM 
                    ) 
                    VALUES
                    (
                         {0}
                        , {1}
                        , '{2}'
                        , '{3}'
                        , {4}

                        , {5}

                        , '{6}'
                        , '{7}'
                        , {8}
                        , {9}
                    );
                "
                     , supply["keyindex"]
                     , supply["atype"]
                     , Escape(office_nm)
                     , Escape(user_nm)
                     , supply["total_price"]

                     , string.IsNullOrEmpty(supply["sale_price"].ToString()) ? "0" : supply["sale_price"]

                     , supply["adate"]
                     , Escape(supply["addinfo"])
                     , WebID_SERVICE.mobile_acc.acc_num
                     , string.IsNullOrEmpty(supply["o_num"].ToString()) ? "" : supply["o_num"].ToString()
                 );
                #endregion

                return strQuery;
            }
            catch (Exception error)
            {
                SelvaLin_Common.exception(error.ToString());
                return "";
            }
        }
        #endregion

        #region "UPDATE"
        /// <summary>
        /// 매출내용 수정
        /// </summary>
        /// <param name="buysell"></param>
        /// <returns></returns>
        public static bool Update(this BUYSELL buysell)
        {
            #region "SQL 쿼리문"
            string strQuery =
             string.Format
             (
                 @"
               
            "
             );
            #endregion

            return Mobile_DbHelper.ExecuteNonQuery(strQuery);
        }
        #endregion

        #region "DELETE"
        /// <summary>
        /// 매출내용을 삭제한다.
        /// </summary>
        /// <param name="day"></param>
        /// <param name="m_conn"></param>
        /// <returns></returns>
        public static bool Delete
            (System.DateTime day,
            MySql.Data.MySqlClient.MySqlConnection m_conn)
        {
            try
            {
                #region "SQL 쿼리문"
                // Removes the logged-in account's SUPPLY rows whose adate equals day in DateTime's
                // default text. The table is unqualified here, while the inserts name
                // easyMobile.SUPPLY.
                string strQuery =
             string.Format
             (
                 @"
                delete from SUPPLY
                where acc_num = {0}
                    and adate = '{1}'   
            "
             , WebID_SERVICE.mobile_acc.acc_num
             , day
             );
                #endregion

                // Always runs on m_conn; failures are logged and return false.
                return Mobile_DbHelper.ExecuteNonQuery(strQuery, m_conn);
            }
            catch (Exception error)
            {
                SelvaLin_Common.exception(error.ToString());
                return false;
            }
        }
        #endregion

        /// <summary>
        /// PC 확인용 SELECT
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static System.Data.DataTable Get_Data(System.DateTime day)
        {
            #region "SQL 쿼리문"
            // Matches on ADATE only, so supply rows of every account on that date are returned.
            // There is no try/catch, so a failure that throws reaches the caller.
            string strQuery = string.Format
                (
                    @"
                SELECT * FROM Supply
                WHERE ADATE = '{0}'
            "
                    , day
                );
            #endregion

            return DBCONN_Helper.mdbconn.ExecuteQuery(strQuery);

        }
    }
}
