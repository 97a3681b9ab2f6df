/*
 * Tracks and charges points for each send made by a web account whose balance lives in a MySQL
 * member table. Point_Type gives the cost of one item per send kind. Get_Web_Point and
 * Get_DB_Point read the current balance and warn the user. Check_CountPoint tests whether the
 * balance covers cost times count, and CountPoint deducts that amount by writing a ledger row in
 * g5_point and then rewriting the balance in g5_member. Every method takes the account id from
 * clsEasyFax.WebID, so that must be set before any call, and each method opens and closes its own
 * connection.
 */
using System;

using System.Windows.Forms;
using System.Data;
using MySql.Data.MySqlClient;

namespace selvalin
{
    public static class clsPoint
    {
        /// <summary>
        /// Each member is a kind of send that costs points per item. The member name itself,
        /// through ToString, is written into the ledger text by the two-argument CountPoint, so
        /// renaming a member changes what is stored.
        /// </summary>
        public enum point_enum
        {
            FAX
           ,LMS
           ,SMS
           ,거래명세서
           ,급여명세서
           ,모바일
           ,세금계산서
           ,견적서메일
        }

        /// <summary>
        /// Returns the points charged for one item of the given kind, for example FAX costs 100 and
        /// SMS costs 30. A value outside the listed members, such as an integer cast to the enum,
        /// falls through the switch and costs 0.
        /// </summary>
        public static int Point_Type(clsPoint.point_enum _enum)
        {
            switch (_enum)
            {
                case point_enum.FAX:
                    return 100;
                case point_enum.LMS:
                    return 50;
                case point_enum.SMS:
                    return 30;
                case point_enum.거래명세서:
                    return 100;
                case point_enum.급여명세서:
                    return 50;
                case point_enum.모바일:
                    return 2000;
                case point_enum.세금계산서:
                    return 200;
                case point_enum.견적서메일:
                    return 50;
            }
            return 0; //기본값
        }

        public static string WebID { get; set; }

        /// <summary>
        /// MySql에서 Point 관련 조회
        /// </summary>
        /// <param name="point_type"></param>
        /// <param name="check_start"></param>
        /// <returns></returns>
        public static string Get_Web_Point(point_enum point_type, bool check_start=false)        
        {
            // With no web id, the method returns "-1" without touching the database. The message
            // box is shown only when check_start is true, so background callers can stay silent.
            if (String.IsNullOrEmpty(clsEasyFax.WebID))
            {
                if (check_start)
                {
                    MessageBox.Show("웹아디가 등록되어 있지 않습니다.\r\n'웹아이디 등록하기' 버튼을 클릭하십시오.");
                }
                return "-1";
            }
            else
            {
                // The cost is computed only to compare it with the balance for the warning below.
                // Nothing is deducted here.
                int intPointType = Point_Type(point_type);
                try
                {
                    // Get_DB_Point returns -1 when the query fails, 0 when no row is found or the
                    // server cannot be reached, and otherwise the stored balance.
                    int returnData = Get_DB_Point(clsEasyFax.WebID);
                    if (returnData == -1)
                    {
                        MessageBox.Show("아이디나 비밀번호가 맞지 않습니다.\r\n기초자료 -> 자사정보등록 에서 입력내용을 확인해주십시오.");
                    }
                    else
                    {
                        // This only warns; the balance is still returned. For example, with SMS
                        // (30) and a balance of 20, the user sees the message and the caller
                        // receives "20". Callers must parse the string and decide for themselves
                        // whether to proceed.
                        if (returnData < intPointType)
                        {
                            MessageBox.Show("충전된 포인트를 모두 사용하셨습니다. '충전하기'버튼을 눌러 충전 후 사용해주십시오.");
                        }
                    }

                    return returnData.ToString();
                }
                catch (Exception ex)
                {
                    SelvaLin_Common.exception(ex.ToString());
                    // Any exception from the lookup is logged and reported as "0" points.
                    return "0";
                }
            }
        }

        /// <summary>
        /// 데이타베이스에 access되서 필요한 포인트 조회하고 그걸 돌려준다.
        /// </summary>
        /// <param name="strwebid"></param>
        /// <returns></returns>
        private static int Get_DB_Point(string strwebid)
        {
            // Stays 0 when no member row matches or the column cannot be read as Int32, so a
            // missing account looks the same as an empty balance.
            int intPoint = 0;

            MySqlConnection conn = new MySqlConnection(Mysql_DbHelper.connectionstring);
            MySqlCommand comm = new MySqlCommand();
            try
            {
                //데이터베이스
                if (conn.State != ConnectionState.Open) conn.Open();
                comm.Connection = conn;
                comm.CommandTimeout = 300;
                comm.CommandType = CommandType.Text;

                // If the connection is still not open after Open, the user is told and the method
                // returns 0, not -1.
                if (conn.State != ConnectionState.Open)
                {
                    MessageBox.Show("서버 정보를 가져오지 못했습니다. 창을 닫은 후 다시 열어주십시오.", "정보",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    try
                    {
                        comm.CommandText = @"SELECT mb_point FROM g5_member WHERE mb_id=@mb_id";
                        // A null id is sent as an empty string so the parameter always has a
                        // value.
                        comm.Parameters.AddWithValue("@mb_id", strwebid ?? "");
                        MySqlDataReader dr = comm.ExecuteReader();
                        if (dr.Read())
                        {
                            try
                            {
                                intPoint = dr.GetInt32(0);
                            }
                            catch
                            {
                            }
                        }
                        dr.Close();
                    }
                    catch
                    {
                        // Only failures of the query itself return -1, which Get_Web_Point reports
                        // as a bad id or password. Connection failures are caught by the outer
                        // handler and return 0.
                        return -1;
                    }
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());                
            }
            finally
            {
                // Runs on every path, including the early return -1, so the connection is always
                // released.
                if (conn.State != ConnectionState.Closed) conn.Close();                
            }

            return intPoint;
        }

        /// <summary>
        /// 포인트 깎고 포인트 테이블 등록하고 돌려줍니다.
        /// </summary>
        /// <param name="point_type">방식</param>
        /// <param name="intCount">숫자</param>       
        /// <returns></returns>
        public static bool CountPoint(point_enum point_type, int intCount)
        {
            string strwebid = clsEasyFax.WebID;
            int intPoint = 0;
            int intPointType = Point_Type(point_type);

            MySqlConnection conn = new MySqlConnection(Mysql_DbHelper.connectionstring);
            MySqlCommand comm = new MySqlCommand();
            try
            {
                //데이터베이스
                if (conn.State != ConnectionState.Open) conn.Open();
                comm.Connection = conn;
                comm.CommandTimeout = 300;
                comm.CommandType = CommandType.Text;

                if (conn.State != ConnectionState.Open)
                {
                    MessageBox.Show("서버 정보를 가져오지 못했습니다. 창을 닫은 후 다시 열어주십시오.", "정보",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    try
                    {

                        #region 포인트 계산 관련 처리함

                        // The balance is read again here, not passed in, so the deduction is based
                        // on the value stored at this moment.
                        comm.CommandText = @"SELECT mb_point FROM g5_member WHERE mb_id=@mb_id";
                        // The @mb_id parameter stays on the reused command, so the INSERT and
                        // UPDATE below use the same account id without adding it again.
                        comm.Parameters.AddWithValue("@mb_id", strwebid ?? "");
                        MySqlDataReader dr = comm.ExecuteReader();
                        if (dr.Read())
                        {
                            try
                            {
                                intPoint = dr.GetInt32(0);
                            }
                            catch
                            {
                            }
                        }
                        dr.Close();


                        // The amounts are formatted into the SQL as integers, while the id and
                        // text go in as parameters. For example, SMS (30) with intCount 5 and a
                        // balance of 1000 gives po_point -150 and po_mb_point 850.
                        comm.CommandText = string.Format
                        (@"
                            INSERT INTO g5_point
                            (
                                mb_id
                                , po_datetime
                                , po_content
                                , po_expire_date
                                , po_point
                                , po_mb_point
                            )
                            VALUES 
                            (
                                @mb_id
                                , NOW()
                                , @po_content

                                , '9999-12-31'
                                , {0}
                                , {1}
                            )", intPointType * -1 * intCount
                               , intPoint + (intPointType * -1 * intCount)
                            );
                        // The ledger text is the enum name plus the item count. The overload below
                        // uses caller text instead.
                        comm.Parameters.AddWithValue("@po_content", point_type.ToString() + " 전송 " + intCount + "건");

                        comm.ExecuteNonQuery();

                        // Writes the same computed balance that was stored in the ledger row, so
                        // the ledger's po_mb_point and the member's mb_point match after both
                        // statements succeed.
                        comm.CommandText = string.Format
                        (@"
                            UPDATE g5_member
                                SET mb_point = {0} 
                            WHERE mb_id = @mb_id ", intPoint + (intPointType * -1 * intCount));
                        comm.ExecuteNonQuery();
                        #endregion

                    }
                    catch
                    {                        
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
            }

            return true;
        }

        /// <summary>
        /// Works the same as the two-argument CountPoint, including the deduction and the return
        /// rules. The only difference is that strMessage, not the enum name, begins the ledger
        /// text.
        /// </summary>
        public static bool CountPoint(point_enum point_type, int intCount, string strMessage)
        {
            string strwebid = clsEasyFax.WebID;
            int intPoint = 0;            
            int intPointType = Point_Type(point_type);
            
            MySqlConnection conn = new MySqlConnection(Mysql_DbHelper.connectionstring);
            MySqlCommand comm = new MySqlCommand();
            try
            {
                //데이터베이스
                if (conn.State != ConnectionState.Open) conn.Open();
                comm.Connection = conn;
                comm.CommandTimeout = 300;
                comm.CommandType = CommandType.Text;

                if (conn.State != ConnectionState.Open)
                {
                    MessageBox.Show("서버 정보를 가져오지 못했습니다. 창을 닫은 후 다시 열어주십시오.", "정보",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    try
                    {

                        #region 포인트 계산 관련 처리함

                        comm.CommandText = @"SELECT mb_point FROM g5_member WHERE mb_id=@mb_id";
                        comm.Parameters.AddWithValue("@mb_id", strwebid ?? "");
                        MySqlDataReader dr = comm.ExecuteReader();
                        if (dr.Read())
                        {
                            try
                            {
                                intPoint = dr.GetInt32(0);
                            }
                            catch
                            {
                            }
                        }
                        dr.Close();


                        comm.CommandText = string.Format
                        (@"
                            INSERT INTO g5_point
                            (
                                mb_id
                                , po_datetime
                                , po_content
                                , po_expire_date
                                , po_point
                                , po_mb_point
                            )
                            VALUES 
                            (
                                @mb_id
                                , NOW()
                                , @po_content

                                , '9999-12-31'
                                , {0}
                                , {1}
                            )", intPointType * -1 * intCount
                               , intPoint + (intPointType * -1 * intCount)
                            );
                        comm.Parameters.AddWithValue("@po_content", strMessage + " 전송 " + intCount + "건");

                        comm.ExecuteNonQuery();

                        comm.CommandText = string.Format
                        (@"
                            UPDATE g5_member
                                SET mb_point = {0} 
                            WHERE mb_id = @mb_id ", intPoint + (intPointType * -1 * intCount));
                        comm.ExecuteNonQuery();
                        #endregion

                    }
                    catch
                    {                        
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            finally
            {
                if (conn.State != ConnectionState.Closed) conn.Close();
            }

            return true;
        }

        /// <summary>
        /// Returns false, after telling the user both numbers, when the stored balance is below
        /// cost times count. For example, SMS (30) with 5 items needs 150, so a balance of 100 is
        /// refused. An account with no row counts as 0 points.
        /// </summary>
        public static bool Check_CountPoint(point_enum point_type, int intCount)
        {


            System.Data.DataTable dt;
            string strwebid = clsEasyFax.WebID;
            int intPoint = 0;
            int intPointType = Point_Type(point_type);

            try
            {
                
                int total = intPointType * intCount;
                // This query goes through Mysql_DbHelper instead of its own connection. The id is
                // escaped and concatenated, and a null id becomes an empty string.
                dt = Mysql_DbHelper.ExecuteQuery(@"SELECT mb_point FROM g5_member WHERE mb_id='" + MySqlHelper.EscapeString(strwebid ?? "") + "'");
                if (dt != null && dt.Rows.Count > 0)
                    intPoint = Convert.ToInt32(dt.Rows[0]["mb_point"]);
                if (intPoint < total)
                {
                    MessageBox.Show("포인트가 부족합니다. (보유포인트 : " + intPoint + ",  차감할포인트 : -" + total + ")\r\n'충전하기'버튼을 눌러 충전 후 사용해주십시오.");
                    return false;
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            
            return true;
        }
    }
}
