/*
 * Writes, deletes and reads BUYSELL rows by building SQL text with string.Format and handing it to
 * Mobile_DbHelper for writes or DBCONN_Helper.mdbconn for reads. Text values pass through Escape
 * and are wrapped in single quotes, while other values are formatted bare, so the quoting of every
 * placeholder is fixed by the template. The DataRow inserts resolve office and user names from the
 * row's O_NUM and u_num through DBCONN_Helper. Every insert and delete here stamps or filters by
 * the logged-in WebID_SERVICE.mobile_acc.acc_num, never by an account value from the input. Delete
 * and the executing DataRow insert accept a caller's MySqlConnection, so a caller can run them on
 * one connection of its own.
 */
using System;
using System.Linq;
using System.Data;


namespace selvalin
{
    public static class m_BUYSELL_SERVICE
    {
        /// <summary>
        /// Turns null into empty text and otherwise escapes the value's ToString for a MySQL string
        /// literal; DBNull from a DataRow is not null, but its ToString is empty, so it also yields
        /// empty text. The callers supply the surrounding quotes.
        /// </summary>
        private static string Escape(object value)
        {
            return value == null ? "" : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value.ToString());
        }

        #region "INSERT"
        /// <summary>
        /// Extension insert for a BUYSELL object that builds one INSERT into easyMobile.BUYSELL
        /// from its properties and returns whatever Mobile_DbHelper.ExecuteNonQuery reports. Unlike
        /// the DataRow overloads, it has no try/catch. It uses 거래처명 and 담당자명 as given instead of
        /// looking names up, and it writes no OFFICE_NUM.
        /// </summary>
        public static bool Insert(this BUYSELL buysell)
        {
            #region "SQL 쿼리문"
            // The account number comes from the logged-in session, not from the BUYSELL object.
            long acc_num = WebID_SERVICE.mobile_acc.acc_num; // ACC_NUM

            // The date goes inside quotes in DateTime's default current-culture text, so MySQL
            // must be able to read that form for ADATE. The argument order must stay in step with
            // the column list, because argument n fills placeholder {n}.
            string strQuery =
            string.Format
            (
                @"
                INSERT INTO easyMobile.BUYSELL
                ( 
                    KEYINDEX
                    , ACC_NUM
                    , ATYPE
                    , OFFICE_NM
                    , USER_NM
                    , ADATE
                    , AMOUNT
                    , AMOUNT_OPTION
                    , SUPPLY_PRICE
                    , AMOUNT_PRICE
                    , SALE_PRICE
                    , PRODUCT_PRICE
                    , ETC_PRICE
                    , CARD_PRICE
                    , TOTAL_PRICE
                    , ADDINFO
                    , RIGHT_PRICE
                    , NRIGHT_PRICE
                    , TAX_OUT
                    , ONE_MEMO
                ) 
                VALUES
                (
                    {0}
                    , {1}
                    , {2}
                    , '{3}'
                    , '{4}'
                    , '{5}'
                    , {6}
                    , {7}
                    , {8}
                    , {9}
                    , {10}
                    , {11}
                    , {12}
                    , {13}
                    , {14}
                    , '{15}'
                    , {16}
                    , {17}
                    , {18}
                    , '{19}'
                )
            ", buysell.전표번호
            , acc_num
            , buysell.전표분류
            , Escape(buysell.거래처명)
            , Escape(buysell.담당자명)
            , buysell.전표날짜
            , buysell.부가세율
            , buysell.부가세옵션
            , buysell.공급가액
            , buysell.세액
            , buysell.할인액
            , buysell.상품대금
            , buysell.운송비
            , buysell.카드수수료
            , buysell.매입_매출액
            , Escape(buysell.메모)
            , buysell.결제액
            , buysell.미결제액
            , buysell.세금계산서번호
            , Escape(buysell.거래명세서_한줄메모)
            );
            #endregion

            return Mobile_DbHelper.ExecuteNonQuery(strQuery);
        }

        /// <summary>
        /// 데이터 베이스에 INSERT 
        /// </summary>
        /// <param name="buysell"></param>
        /// <param name="m_conn"></param>
        /// <returns></returns>
        public static bool Insert(System.Data.DataRow buysell
                                    , MySql.Data.MySqlClient.MySqlConnection m_conn = null)
        {
            // Any exception is logged through SelvaLin_Common.exception and reported as false.
            // This includes exceptions from the name lookups and from Convert.ToInt64 on a missing
            // O_NUM or u_num.
            try
            {
                // 신규 행 데이터 확인 체크
                if (buysell.ItemArray.Count() == 0) return false;

                long acc_num            = WebID_SERVICE.mobile_acc.acc_num;
                // O_NUM is passed straight to Convert.ToInt64, so a DBNull there throws
                // InvalidCastException and ends in the catch with false; the same holds for u_num
                // on the next line.
                string office_nm        = DBCONN_Helper.Get_Office_NM(Convert.ToInt64(buysell["O_NUM"]));
                string user_nm          = DBCONN_Helper.Get_User_NM(Convert.ToInt64(buysell["u_num"]));

                #region "SQL 쿼리문"
                // Uses the same template as the object insert, but against the unqualified BUYSELL
                // table and with a 21st value, OFFICE_NUM, taken raw from O_NUM. ADDINFO and
                // ONE_MEMO are the only row columns escaped; every other row value is written as
                // its ToString.
                string strQuery =
                 string.Format
                 (
                     @"
                    INSERT INTO BUYSELL
                    ( 
                        KEYINDEX
                        , ACC_NUM
                        , ATYPE
                        , OFFICE_NM
                        , USER_NM

                        , ADATE
                        , AMOUNT
                        , AMOUNT_OPTION
                        , SUPPLY_PRICE
                        , AMOUNT_PRICE

                        , SALE_PRICE
                        , PRODUCT_PRICE
                        , ETC_PRICE
                        , CARD_PRICE
                        , TOTAL_PRICE

                        , ADDINFO
                        , RIGHT_PRICE
                        , NRIGHT_PRICE
                        , TAX_OUT
                        , ONE_MEMO

                        , OFFICE_NUM
                    ) 
                    VALUES
                    (
                        {0}
                        , {1}
                        , {2}
                        , '{3}'
                        , '{4}'

                        , '{5}'
                        , {6}
                        , {7}
                        , {8}
                        , {9}

                        , {10}
                        , {11}
                        , {12}
                        , {13}
                        , {14}

                        , '{15}'
                        , {16}
                        , {17}
                        , {18}
                        , '{19}'

                        , {20}
                    )
                ", buysell["KEYINDEX"]
                , acc_num
                , buysell["ATYPE"]
                , Escape(office_nm)
                , Escape(user_nm)

                , buysell["ADATE"]
                , buysell["AMOUNT"]
                , buysell["AMOUNT_OPTION"]
                , buysell["SUPPLY_PRICE"]
                , buysell["AMOUNT_PRICE"]

                , buysell["SALE_PRICE"]
                , buysell["PRODUCT_PRICE"]
                , buysell["ETC_PRICE"]
                , buysell["CARD_PRICE"]
                , buysell["TOTAL_PRICE"]

                , Escape(buysell["ADDINFO"])
                , buysell["RIGHT_PRICE"]
                , buysell["NRIGHT_PRICE"]
                , buysell["TAX_OUT"]
                , Escape(buysell["ONE_MEMO"])

                , buysell["O_NUM"]
                );
                #endregion

                // 커넥션이 없으면 base 의 커넥션으로
                if (m_conn != null)
                    return Mobile_DbHelper.ExecuteNonQuery(strQuery, m_conn);

                return Mobile_DbHelper.ExecuteNonQuery(strQuery);

            }
            catch (Exception error)
            {
                SelvaLin_Common.exception(error.ToString());
                return false;
            }
        }


        /// <summary>
        /// Builds the same INSERT as the overload above but returns the text instead of running it,
        /// ending with a semicolon so returned statements can follow one another in a batch. A call
        /// with a single DataRow argument binds here, because C# prefers the overload that needs no
        /// default parameter. The bool overload is reached only when a connection argument is
        /// passed, even a null one. Returns empty text for an empty row or on any exception, so
        /// callers must skip empty results.
        /// </summary>
        public static string Insert(System.Data.DataRow buysell)
        {
            try
            {
                // 신규 행 데이터 확인 체크
                if (buysell.ItemArray.Count() == 0) return "";

                long acc_num = WebID_SERVICE.mobile_acc.acc_num;
                string office_nm = DBCONN_Helper.Get_Office_NM(Convert.ToInt64(buysell["O_NUM"]));
                string user_nm = DBCONN_Helper.Get_User_NM(Convert.ToInt64(buysell["u_num"]));

                #region "SQL 쿼리문"
                string strQuery =
                 string.Format
                 (
                     @"
                    INSERT INTO BUYSELL
                    ( 
                        KEYINDEX
                        , ACC_NUM
                        , ATYPE
                        , OFFICE_NM
                        , USER_NM

                        , ADATE
                        , AMOUNT
                        , AMOUNT_OPTION
                        , SUPPLY_PRICE
                        , AMOUNT_PRICE

                        , SALE_PRICE
                        , PRODUCT_PRICE
                        , ETC_PRICE
                        , CARD_PRICE
                        , TOTAL_PRICE

                        , ADDINFO
                        , RIGHT_PRICE
                        , NRIGHT_PRICE
                        , TAX_OUT
                        , ONE_MEMO

                        , OFFICE_NUM
                    ) 
                    VALUES
                    (
                        {0}
                        , {1}
                        , {2}
                        , '{3}'
                        , '{4}'

                        , '{5}'
                        , {6}
                        , {7}
                        , {8}
                        , {9}

                        , {10}
                        , {11}
                        , {12}
                        , {13}
                        , {14}

                        , '{15}'
                        , {16}
                        , {17}
                        , {18}
                        , '{19}'

                        , {20}
                    );
                ", buysell["KEYINDEX"]
                , acc_num
                , buysell["ATYPE"]
                , Escape(office_nm)
                , Escape(user_nm)

                , buysell["ADATE"]
                , buysell["AMOUNT"]
                , buysell["AMOUNT_OPTION"]
                , buysell["SUPPLY_PRICE"]
                , buysell["AMOUNT_PRICE"]

                , buysell["SALE_PRICE"]
                , buysell["PRODUCT_PRICE"]
                , buysell["ETC_PRICE"]
                , buysell["CARD_PRICE"]
                , buysell["TOTAL_PRICE"]

                , Escape(buysell["ADDINFO"])
                , buysell["RIGHT_PRICE"]
                , buysell["NRIGHT_PRICE"]
                , buysell["TAX_OUT"]
                , Escape(buysell["ONE_MEMO"])

                , buysell["O_NUM"]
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

        public static bool Update(this BUYSELL buysell)
        {

            string strQuery =
                    string.Format
                    (
                        @"
                -- UPDATE buysell
                -- SET        
                --     bacode = '{1}'
                --     , baname = '{2}'
                --     , banumber = '{3}'
                --     , baurl = '{4}'
                --     , baremain = {5}
                --     , baact = {6}
                --     , person = {7}
                -- where num = {0}
            "
                    );

            return Mobile_DbHelper.ExecuteNonQuery(strQuery);
        }

        #endregion
        #region "DELETE"
        /// <summary>
        /// 데이터 베이스에 DELETE
        /// </summary>
        /// <param name="day"></param>
        /// <param name="m_conn"></param>
        /// <returns></returns>
        public static bool Delete
            (System.DateTime day                    // 달력날짜
            , MySql.Data.MySqlClient.MySqlConnection m_conn = null)
        {
            try
            {
                #region "SQL 쿼리문"
                // Removes every row of the logged-in account whose ADATE equals day. The date is
                // quoted in DateTime's default current-culture text, including its time part.
                string strQuery = string.Format
                (
                    @"
                    delete from BUYSELL
                    where ACC_NUM = {0}
                        and ADATE = '{1}'
                "
                , WebID_SERVICE.mobile_acc.acc_num
                , day
                );
                #endregion

                // 커넥션이 없으면 base 의 커넥션으로
                if (m_conn != null)
                    return Mobile_DbHelper.ExecuteNonQuery(strQuery, m_conn);

                return Mobile_DbHelper.ExecuteNonQuery(strQuery);
            }
            catch (Exception error)
            {
                // Failures are logged and reported as false, the same contract as the DataRow
                // insert.
                SelvaLin_Common.exception(error.ToString());
                return false;
            }
        }

        #endregion

        /// <summary>
        /// SELECT
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        public static System.Data.DataTable Get_Data(System.DateTime day)
        {
            // Starts as an empty table, so a failed query still returns an empty DataTable rather
            // than null.
            System.Data.DataTable data = new System.Data.DataTable();
            string strQuery = string.Empty;

            try
            {
                #region "SQL 쿼리문"
                // Matches on ADATE alone with no ACC_NUM condition, so rows of every account dated
                // day come back. The read goes through DBCONN_Helper.mdbconn, not Mobile_DbHelper.
                strQuery = string.Format
                    (
                        @"
                    SELECT * FROM BuySell
                    WHERE ADATE = '{0}'
                "
                        , day
                    );
                #endregion


                data = DBCONN_Helper.mdbconn.ExecuteQuery(strQuery);

            }
            catch (Exception error)
            {
                SelvaLin_Common.exception(error.ToString());
            }
            return data;


        }
    }
}
