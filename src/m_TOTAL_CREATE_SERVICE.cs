/*
 * Rolls one account's detailed BUYSELL rows up into monthly BUYSELL_TOTAL rows and then prunes
 * that detail. Total_Create sends one multi-statement SQL text through Mobile_DbHelper. That text
 * clears the account's stale monthly totals, recomputes them from the detail rows, and deletes
 * detail dated before the current month.
 */
using System;

namespace selvalin
{
    public static class m_TOTAL_CREATE_SERVICE
    {
        /// <summary>
        /// Returns the bool from Mobile_DbHelper.ExecuteNonQuery, or false if building or running
        /// the query throws.
        /// </summary>
        public static bool Total_Create(Int64 acc_num)
        {
            bool strRst = false;
            string strQuery = string.Empty;

            try
            {
                #region "SQL 쿼리문"
                // Statement order matters. Totals for every month still present in BUYSELL are
                // deleted before being reinserted, so a rerun replaces them rather than
                // duplicating them, and the detail purge runs last so the sums still see those
                // rows. Rows are grouped by account, ATYPE and year-month, so three rows of one
                // ATYPE in the same month become one total row with COUNT_TOT 3. Only rows before
                // the first day of the current month are purged, so current-month detail stays and
                // its total is rebuilt on the next call.
                strQuery =
            string.Format
            (
                @"
        		        DELETE FROM BUYSELL_TOTAL 
		                WHERE ACC_NUM = {0} 
        	                AND  YYYYMM IN (SELECT DATE_FORMAT(ADATE, '%Y-%m') FROM BUYSELL WHERE ACC_NUM = {0}) ;

                        INSERT INTO BUYSELL_TOTAL
                        ( 
                            ACC_NUM
                            , OFFICE_NM
                            , AMOUNT_TOT
                            , SUPPLY_PRICE_TOT
                            , AMOUNT_PRICE_TOT
                            , SALE_PRICE_TOT
                            , PRODUCT_PRICE_TOT
                            , ETC_PRICE_TOT
                            , CARD_PRICE_TOT
                            , TOTAL_PRICE_TOT
                            , RIGHT_PRICE_TOT
                            , NRIGHT_PRICE_TOT
                            , INPUT_DATE
            
                            , OFFICE_NUM
            
                            , ATYPE
                            , COUNT_TOT 
                            , YYYYMM
                        )
                        SELECT
                            B.ACC_NUM
                            , B.OFFICE_NM
                            , B.AMOUNT_TOT
                            , B.SUPPLY_PRICE_TOT
                            , B.AMOUNT_PRICE_TOT
                            , B.SALE_PRICE_TOT
                            , B.PRODUCT_PRICE_TOT
                            , B.ETC_PRICE_TOT
                            , B.CARD_PRICE_TOT
                            , B.TOTAL_PRICE_TOT
                            , B.RIGHT_PRICE_TOT
                            , B.NRIGHT_PRICE_TOT
                            , NOW()
                            , B.OFFICE_NUM
                            , B.ATYPE
                            , B.CNT
                            , B.YYYYMM
                        FROM
                        (
                            SELECT 
                                A.ACC_NUM
                                , A.OFFICE_NM
                                , SUM(A.AMOUNT) AS AMOUNT_TOT
                                , SUM(A.SUPPLY_PRICE) AS SUPPLY_PRICE_TOT
                                , SUM(A.AMOUNT_PRICE) AS AMOUNT_PRICE_TOT
                                , SUM(A.SALE_PRICE) AS SALE_PRICE_TOT
                                , SUM(A.PRODUCT_PRICE) AS PRODUCT_PRICE_TOT
                                , SUM(A.ETC_PRICE) AS ETC_PRICE_TOT
                                , SUM(A.CARD_PRICE) AS CARD_PRICE_TOT
                                , SUM(A.TOTAL_PRICE) AS TOTAL_PRICE_TOT
                                , SUM(A.RIGHT_PRICE) AS RIGHT_PRICE_TOT
                                , SUM(A.NRIGHT_PRICE) AS NRIGHT_PRICE_TOT
                                , A.OFFICE_NUM
                                , A.ATYPE
                                , DATE_FORMAT(A.ADATE , '%Y-%m') AS YYYYMM
                                , COUNT(*) CNT
                            FROM BUYSELL A
                            WHERE ACC_NUM = {0}
                            GROUP BY A.ACC_NUM, A.ATYPE, YYYYMM
                        ) B; 

                        DELETE FROM BUYSELL
                        WHERE ACC_NUM = {0}
                            AND ADATE <   DATE_FORMAT(NOW(), '%Y-%m-01') ;
                    "
                                                , acc_num
            );
                #endregion

                // Every {0} placeholder receives the same account number, so all three statements
                // filter on that one account.
                return Mobile_DbHelper.ExecuteNonQuery(strQuery);
            }
            catch (Exception error)
            {
                // Failures are passed as text to the shared exception handler and reported to the
                // caller as false rather than rethrown.
                selvalin.SelvaLin_Common.exception(error.ToString());
                return false;
            }
        }
    }
}
