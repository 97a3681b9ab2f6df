/*
 * Persists and reads call records in the Calls table by formatting SQL text and running it through
 * Mobile_DbHelper for writes and DBCONN_Helper.mdbconn for reads. There are two insert paths. The
 * CALLS extension writes the object's own ACC_NUM and no names. The DataRow overloads look up
 * OFFICE_NM and USER_NM from o_num and u_num and stamp the logged-in
 * WebID_SERVICE.mobile_acc.acc_num. The DataRow path either runs the statement on a
 * caller-supplied connection or only returns its text, and Delete by date likewise requires a
 * caller's connection.
 */
using System;
using System.Linq;
using System.Data;

namespace selvalin
{
    public static class m_CALLS_SERVICE
    {
        /// <summary>
        /// Same helper as in the other services: null becomes empty text, and anything else is
        /// escaped for a single-quoted MySQL literal.
        /// </summary>
        private static string Escape(object value)
        {
            return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value.ToString());
        }

        #region "INSERT"
        /// <summary>
        /// 통화 테이블 INSERT
        /// </summary>
        /// <param name="calls"></param>
        /// <returns></returns>
        public static bool Insert(this CALLS calls)
        {
            #region "SQL 쿼리문"
            // Strings are escaped and quoted, and numbers are written bare. card_per is a double
            // and charge a decimal, both formatted in the current culture, and cdate is quoted in
            // DateTime's default text. There is no try/catch, so a failure that throws inside
            // ExecuteNonQuery reaches the caller.
            string strQuery =
            string.Format
            (
                @"
                INSERT into Calls
                ( 
                    keyindex
                    , atype
                    , o_num
                    , u_num
                    , call_type
                    , call_price
                    , out_num
                    , out_number
                    , in_num
                    , in_number
                    , call_option
                    , card_per
                    , cdate
                    , charge
                    , ACC_NUM
                ) 
                VALUES
                ( 
                    {0}
                    , {1}
                    , {2}
                    , {3}
                    , {4}
                    , {5}
                    , '{6}'
                    , '{7}'
                    , '{8}'
                    , '{9}'
                    , '{10}'
                    , {11}
                    , '{12}'
                    , {13}
                    , {14}
                )
            "
                                                                         , calls.keyindex
                                                                         , calls.atype
                                                                         , calls.o_num
                                                                         , calls.u_num
                                                                         , calls.call_type
                                                                         , calls.call_price

                                                                         , Escape(calls.out_num)
                                                                         , Escape(calls.out_number)
                                                                         , Escape(calls.in_num)
                                                                         , Escape(calls.in_number)
                                                                         , Escape(calls.call_option)

                                                                         , calls.card_per
                                                                         , calls.cdate
                                                                         , calls.charge
                                                                         , calls.ACC_NUM
            );
            #endregion

            return Mobile_DbHelper.ExecuteNonQuery(strQuery);
        }

        /// <summary>
        /// 통화 테이블 INSERT (dbconn에 의해 호출)
        /// </summary>
        /// <param name="calls"></param>
        /// <param name="m_conn"></param>
        /// <returns></returns>
        public static bool Insert(System.Data.DataRow calls, MySql.Data.MySqlClient.MySqlConnection m_conn)
        {
            string office_nm = string.Empty;
            string user_nm = string.Empty;

            // Any exception is logged and turned into false. For example, a DBNull o_num gives
            // empty text from ToString, Convert.ToInt64 of that empty text throws FormatException,
            // and no SQL is sent.
            try
            {
                // 신규 행 데이터 확인 체크
                if (calls.ItemArray.Count() == 0) return false;

                // The id goes through ToString before parsing, so a numeric o_num of 12 becomes
                // the text 12 and parses back to 12. The lookup result is the name written into
                // OFFICE_NM.
                office_nm = DBCONN_Helper.Get_Office_NM(Convert.ToInt64(calls["o_num"].ToString()));      // 사업자명
                user_nm = DBCONN_Helper.Get_User_NM(Convert.ToInt64(calls["u_num"].ToString()));  // 사원명

                #region "SQL 쿼리문"
                // card_per and charge sit in unquoted slots, so an empty value is replaced by 0; a
                // row with charge DBNull writes charge 0 instead of leaving the slot blank.
                // call_price and the key columns get no such default.
                string strQuery =
                string.Format
                (
                    @"
                INSERT into Calls
                ( 
                    keyindex
                    , atype
                    , o_num
                    , u_num
                    , call_type

                    , call_price
                    , out_num
                    , out_number
                    , in_num
                    , in_number

                    , call_option
                    , card_per
                    , cdate
                    , charge
                    , OFFICE_NM

                    , USER_NM
                    , ACC_NUM
                ) 
                VALUES
                ( 
                    {0}
                    , {1}
                    , {2}
                    , {3}
                    , {4}

                    , {5}
                    , '{6}'
                    , '{7}'
                    , '{8}'
                    , '{9}'

                    , '{10}'
                    
                    , {11}
                    
                    , '{12}'

                    , {13}
                    
                    , '{14}'
                    , '{15}'
                    , {16}
                )
            "
                                                                         , calls["keyindex"]
                                                                         , calls["atype"]
                                                                         , calls["o_num"]
                                                                         , calls["u_num"]
                                                                         , calls["call_type"]

                                                                         , calls["call_price"]
                                                                         , Escape(calls["out_num"])
                                                                         , Escape(calls["out_number"])
                                                                         , Escape(calls["in_num"])
                                                                         , Escape(calls["in_number"])

                                                                         , Escape(calls["call_option"])
                                                                         , string.IsNullOrEmpty(calls["card_per"].ToString()) ? "0" : calls["card_per"]
                                                                         , calls["cdate"]
                                                                         , string.IsNullOrEmpty(calls["charge"].ToString()) ? "0" : calls["charge"]
                                                                         , Escape(office_nm)

                                                                         , Escape(user_nm)
                                                                         , WebID_SERVICE.mobile_acc.acc_num
                );
                #endregion

                // Runs only on the supplied m_conn; this overload has no fallback to the helper's
                // own connection when it is null.
                return Mobile_DbHelper.ExecuteNonQuery(strQuery, m_conn);
            }
            catch (Exception error)
            {
                SelvaLin_Common.exception(error.ToString());
                return false;
            }


        }

        /// <summary>
        /// Returns the same INSERT as text without executing it, or empty text for an empty row or
        /// on any exception. Unlike the BUYSELL and SUPPLY text builders, this statement ends
        /// without a semicolon. The two-argument overload has no default, so a one-argument call
        /// always lands here.
        /// </summary>
        public static string Insert(System.Data.DataRow calls)
        {
            string office_nm = string.Empty;
            string user_nm = string.Empty;
            string strQuery = string.Empty;

            try
            {
                // 신규 행 데이터 확인 체크
                if (calls.ItemArray.Count() == 0) return "";

                // Same lookups as the executing overload, with the same FormatException path when
                // an id's text is empty.
                office_nm = DBCONN_Helper.Get_Office_NM(Convert.ToInt64(calls["o_num"].ToString()));      // 사업자명
                user_nm = DBCONN_Helper.Get_User_NM(Convert.ToInt64(calls["u_num"].ToString()));  // 사원명

                #region "SQL 쿼리문"
                // The template and argument list are identical to the executing overload, so a
                // change to one must be mirrored in the other.
                strQuery =
                string.Format
                (
                    @"
                INSERT into Calls
                ( 
                    keyindex
                    , atype
                    , o_num
                    , u_num
                    , call_type

                    , call_price
                    , out_num
                    , out_number
                    , in_num
                    , in_number

                    , call_option
                    , card_per
                    , cdate
                    , charge
                    , OFFICE_NM

                    , USER_NM
                    , ACC_NUM
                ) 
                VALUES
                ( 
                    {0}
                    , {1}
                    , {2}
                    , {3}
                    , {4}

                    , {5}
                    , '{6}'
                    , '{7}'
                    , '{8}'
                    , '{9}'

                    , '{10}'
                    
                    , {11}
                    
                    , '{12}'

                    , {13}
                    
                    , '{14}'
                    , '{15}'
                    , {16}
                )
            "
                                                , calls["keyindex"]
                                                , calls["atype"]
                                                , calls["o_num"]
                                                , calls["u_num"]
                                                , calls["call_type"]

                                                , calls["call_price"]
                                                , Escape(calls["out_num"])
                                                , Escape(calls["out_number"])
                                                , Escape(calls["in_num"])
                                                , Escape(calls["in_number"])

                                                , Escape(calls["call_option"])
                                                , string.IsNullOrEmpty(calls["card_per"].ToString()) ? "0" : calls["card_per"]
                                                , calls["cdate"]
                                                , string.IsNullOrEmpty(calls["charge"].ToString()) ? "0" : calls["charge"]
                                                , Escape(office_nm)

                                                , Escape(user_nm)
                                                , WebID_SERVICE.mobile_acc.acc_num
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
        /// 통화 테이블 UPDATE
        /// </summary>
        /// <param name="calls"></param>
        /// <returns></returns>
        public static bool Update(this CALLS calls)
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
        /// 통화 내역 삭제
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
                // Deletes all calls of the logged-in account whose cdate equals day, written in
                // DateTime's default text including its time part. The table is schema-qualified
                // as easyMobile.Calls here, while the inserts name Calls.
                string strQuery =
             string.Format
             (
                 @"
                delete from easyMobile.Calls
                where acc_num = {0}
                    and cdate = '{1}'
            "
                 , WebID_SERVICE.mobile_acc.acc_num
                 , day
             );
                #endregion

                // Always runs on m_conn, which has no default in this method, so callers must pass
                // a connection.
                return Mobile_DbHelper.ExecuteNonQuery(strQuery, m_conn);
            }
            catch (Exception error)
            {
                SelvaLin_Common.exception(error.ToString());
                return false;
            }
        }
        #endregion

        #region "SELECT"
        /// <summary>
        /// Appends strWhere verbatim after the table name, so it must carry its own WHERE keyword.
        /// For example, Select with WHERE u_num = 3 sends SELECT * FROM Calls WHERE u_num = 3. A
        /// null strWhere concatenates as nothing and selects every row.
        /// </summary>
        public static System.Data.DataTable Select(string strWhere = null)
        {
            // Left null, so a failed query returns null rather than an empty table, unlike the
            // BUYSELL Get_Data.
            System.Data.DataTable data = null;
            string strQuery = string.Empty;

            try
            {
                strQuery = "SELECT * FROM Calls " + strWhere;

                data = DBCONN_Helper.mdbconn.ExecuteQuery(strQuery);
            }
            catch (Exception error)
            {
                SelvaLin_Common.exception(error.ToString());
            }

            return data;

        }


        /// <summary>
        /// pc 에서 모바일 조회
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static System.Data.DataTable Get_Data(System.DateTime day)
        {
            #region "SQL 쿼리문"
            // Filters on CDATE alone, so calls of every account on that date are returned.
            string strQuery = string.Format
                (
                    @"
                SELECT * FROM Calls
                WHERE CDATE = '{0}'
            "
                    , day
                );
            #endregion

            // There is no try/catch here, so a failure that throws inside ExecuteQuery propagates
            // to the caller.
            return DBCONN_Helper.mdbconn.ExecuteQuery(strQuery);

        }

        #endregion
    }
}
