/*
 * Reads and writes the member and monthly-payment tables of the web service: it looks up a payment
 * period, registers a new 30-day period, reads a point balance and checks that a member id exists.
 * Each method escapes its string inputs, treats null as empty and runs one statement through
 * Mobile_DbHelper's per-call connection. Each one logs any exception and returns a default value
 * instead of throwing.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace selvalin
{
    public static class MOBILE_SERVICE
    {
        /// <summary>
        /// 결제정보 조회 
        /// </summary>
        public static string[] Payment_Info(string strWebId, string strCompany)
        {
            DataTable dt;
            // Always four slots in the order id, start date, end date, company; all stay null when
            // no row matches.
            string[] retString = new string[4];

            string qstr = string.Empty;

            try
            {
                qstr = string.Format(@"
                    SELECT 
                        parents_id
                        , sdate
                        , edate
                        , company 
                    FROM easypanme.tbl_pay_month_mobile 
                    WHERE parents_id ='{0}' 
                    AND company = '{1}'", MySqlHelper.EscapeString(strWebId ?? string.Empty), MySqlHelper.EscapeString(strCompany ?? string.Empty));

                dt = Mobile_DbHelper.ExecuteQuery(qstr);
                // The helper returns an empty table on a query error, so the caller cannot tell
                // that case from a member without payment rows.
                if (dt.Rows.Count == 0) return retString;

                // When several rows match, each one overwrites the slots, so the last row returned
                // wins.
                foreach (DataRow dr in dt.Rows)
                {
                    retString[0] = dr["parents_id"].ToString();
                    retString[1] = dr["sdate"].ToString();
                    retString[2] = dr["edate"].ToString();
                    retString[3] = dr["company"].ToString();
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            return retString;
        }

        /// <summary>
        /// 모바일 설치 요청
        /// </summary>
        public static bool Insert_TblMobile(string strWebId, string strCompany)
        {
            bool bRet = false;
            string qstr = string.Empty;

            try
            {
                // The same escaped id is used for both mcode_idx and parents_id.
                string strSafeId = MySqlHelper.EscapeString(strWebId ?? string.Empty);
                // The 30 days appear twice: span_date is the literal "30" and edate is NOW() plus
                // 30 days, so both must change together. sdate and regdate take the server clock,
                // not the client's.
                qstr = string.Format(@"
                    INSERT INTO easypanme.tbl_pay_month_mobile
                    (
                        mcode_idx
                        ,parents_id 
                        ,span_date
                        ,sdate
                        ,edate
                        ,regdate
                        ,company
                    ) 
                    VALUES 
                    (
                        '{0}'
                        ,'{1}'
                        ,'{2}'
                        ,NOW() 
                        ,DATE_ADD(NOW(),INTERVAL 30 DAY)
                        ,NOW()
                        ,'{3}'
                    )
                ", strSafeId, strSafeId, "30", MySqlHelper.EscapeString(strCompany ?? string.Empty));

                // False means the insert failed and was logged; bRet keeps its default when an
                // exception stops the code earlier.
                bRet = Mobile_DbHelper.ExecuteNonQuery(qstr);
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            return bRet;
        }




        /// <summary>
        /// 포인트 가져오기
        /// </summary>
        public static string Get_point(string strWebId)
        {
            // "0" is returned only when an exception is caught. When no member matches,
            // ExecuteScalar gives null and Convert.ToString turns it into "", not "0".
            string strRet = "0";
            string qstr = string.Empty;

            try
            {
                qstr = "SELECT mb_point FROM easypanme.g5_member WHERE mb_id='" + MySqlHelper.EscapeString(strWebId ?? string.Empty) + "'";

                strRet = Convert.ToString(Mobile_DbHelper.ExecuteScalar(qstr));
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            return strRet;
        }

        /// <summary>
        /// 웹 정보 가져오기
        /// </summary>
        public static bool WebInfo_Check(string strWebId, string strPass)
        {
            string strRet = string.Empty;
            string qstr = string.Empty;

            try
            {
                // True only when exactly one member row has this id; zero matches or a duplicated
                // id both give false.
                qstr = "SELECT count(*) FROM easypanme.g5_member WHERE mb_id='" + MySqlHelper.EscapeString(strWebId ?? string.Empty) + "'";

                strRet = Convert.ToString(Mobile_DbHelper.ExecuteScalar(qstr));
                if (strRet == "1") return true;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            return false;
        }
    }
}
