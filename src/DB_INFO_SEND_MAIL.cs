/*
 * Reads and writes the INFO_SEND_MAIL table through the static Mysql_DbHelper, building each
 * statement as SQL text. Insert and Update pass every DataRow column through Escape and wrap it in
 * single quotes, so each value reaches the server as a string literal. Delete and Get_Data key on
 * a numeric NUM, and the second Select appends caller-supplied SQL. Value and Value_Int run any
 * single-value query and map an empty result to an empty string or zero.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace selvalin
{
    /// <summary>
    /// --------------------------------------------------------
    /// public  : 대량메일 송신자 정보 테이블
    /// class   : DB_INFO_SEND_MAIL
    /// context : 대량메일에 필요한 송신자 정보를 저장
    /// --------------------------------------------------------
    /// </summary>
    public static class DB_INFO_SEND_MAIL
    {
        #region Insert
        /// <summary>
        /// 주문메일 송신자 관리 등록
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>true/false</returns>
        public static bool Insert(DataRow dr)
        {
            // dr must contain all nine named columns. A missing column makes the DataRow indexer
            // throw ArgumentException before any SQL runs.
            string qry = string.Format(@"
                INSERT INTO INFO_SEND_MAIL 
                (                                            
                    ORD_KEYINDEX
                    , ORD_ADATE
                    , WEB_ID

                    , SND_NM
                    , RES_NM
                    , FILE_NM

                    , SND_MAIL
                    , RES_MAIL
                    , SND_GB
                )
                VALUES
                (
                    '{0}'
                    , '{1}'
                    , '{2}'

                    , '{3}'
                    , '{4}'
                    , '{5}'

                    , '{6}'
                    , '{7}'
                    , '{8}'
                )
            "
            , Escape(dr["ORD_KEYINDEX"])
            , Escape(dr["ORD_ADATE"])
            , Escape(dr["WEB_ID"])

            , Escape(dr["SND_NM"])
            , Escape(dr["RES_NM"])
            , Escape(dr["FILE_NM"])

            , Escape(dr["SND_MAIL"])
            , Escape(dr["RES_MAIL"])
            , Escape(dr["SND_GB"])
            );

            // The returned value is whatever ExecuteNonQuery reports; whether that is the row count
            // or a success flag is not shown here.
            return Mysql_DbHelper.ExecuteNonQuery(qry);
        }
        #endregion

        #region Update
        /// <summary>
        /// 주문메일 송신자 관리 수정
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>true/false</returns>
        public static bool Update(DataRow dr)
        {
            // Placeholder 0 is NUM and appears only in the WHERE clause, so the argument order
            // differs from the SET list. NUM is quoted like every other value, and dr must also
            // have a NUM column.
            string qry = string.Format(@"
                UPDATE INFO_SEND_MAIL 
                SET
                    ORD_KEYINDEX = '{1}'
                    , ORD_ADATE = '{2}' 
                    , WEB_ID = '{3}'
                    , SND_NM = '{4}'
                    , RES_NM = '{5}'
                    , FILE_NM = '{6}'
                    , SND_MAIL = '{7}'
                    , RES_MAIL = '{8}'
                    , SND_GB = '{9}'    
                where NUM = '{0}'
            "
            , Escape(dr["NUM"])
            , Escape(dr["ORD_KEYINDEX"])
            , Escape(dr["ORD_ADATE"])
            , Escape(dr["WEB_ID"])

            , Escape(dr["SND_NM"])
            , Escape(dr["RES_NM"])
            , Escape(dr["FILE_NM"])

            , Escape(dr["SND_MAIL"])
            , Escape(dr["RES_MAIL"])
            , Escape(dr["SND_GB"])
            );

            return Mysql_DbHelper.ExecuteNonQuery(qry);
        }
        #endregion

        /// <summary>
        /// A null becomes an empty string, and DBNull.Value also gives an empty string through
        /// ToString. A missing value is therefore stored as '' rather than NULL. EscapeString
        /// backslash-escapes quotes inside the text, so O'Neil becomes O\'Neil. The surrounding
        /// quotes come from the format strings.
        /// </summary>
        private static string Escape(object value)
        {
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value == null ? string.Empty : value.ToString());
        }

        #region Delete
        /// <summary>
        /// 주문메일 송신자 관리 삭제
        /// </summary>
        /// <param name="num">번호</param>
        /// <returns>true/false</returns>
        public static bool Delete(long num)
        {
            // num is a long, so it is formatted as plain digits and needs no quoting or escaping.
            string qry = string.Format(@"
                DELETE FROM INFO_SEND_MAIL
                where NUM = {0}"
            , num
            );

            return Mysql_DbHelper.ExecuteNonQuery(qry);
        }
        #endregion

        #region Select
        /// <summary>
        /// 주문메일 송신자 관리 조회
        /// </summary>
        /// <returns>데이타테이블</returns>
        public static DataTable Select()
        {
            DataTable dt = new DataTable();
            // Returns every row, with no filter or ordering.
            string qry = @"
            select               
                NUM                                                   
                , ORD_KEYINDEX
                , ORD_ADATE
                , WEB_ID
                , SND_NM
                , RES_NM
                , FILE_NM
                , SND_MAIL
                , RES_MAIL
                , SND_GB
            from INFO_SEND_MAIL";

            dt = Mysql_DbHelper.ExecuteQuery(qry);

            return dt;
        }

        /// <summary>
        /// 주문메일 송신자 관리 조회
        /// </summary>
        /// <returns>데이타테이블</returns>
        public static DataTable Select(string strWhere)
        {
            DataTable dt = new DataTable();

            // strWhere is appended exactly as given, after the table name and a space. It must be
            // a complete clause such as WHERE NUM > 10, and an empty string returns all rows.
            string qry = @"
            select               
                NUM                                                   
                , ORD_KEYINDEX
                , ORD_ADATE
                , WEB_ID
                , SND_NM
                , RES_NM
                , FILE_NM
                , SND_MAIL
                , RES_MAIL
                , SND_GB
            from INFO_SEND_MAIL " + strWhere;
            
            dt = Mysql_DbHelper.ExecuteQuery(qry);

            return dt;
        }
        #endregion

        #region Get_Data
        /// <summary>
        /// 주문메일 송신자 관리 조회
        /// </summary>
        /// <returns>데이타테이블</returns>
        public static DataTable Get_Data(long num)
        {
            DataTable dt = new DataTable();
            // Returns the rows whose NUM equals num, or an empty table when none match.
            string qry = @"
                select               
                    NUM                                                   
                    , ORD_KEYINDEX
                    , ORD_ADATE
                    , WEB_ID
                    , SND_NM
                    , RES_NM
                    , FILE_NM
                    , SND_MAIL
                    , RES_MAIL
                    , SND_GB
                from INFO_SEND_MAIL 
                where NUM = " + num;

            dt = Mysql_DbHelper.ExecuteQuery(qry);

            return dt;
        }
        #endregion

        #region 단일값 리턴...
        /// <summary>
        /// DB에서 단일값을 리턴
        /// </summary>
        /// <param name="qry">쿼리</param>
        /// <returns>값</returns>
        public static string Value(string qry)
        {
            // If the query returns no row, ExecuteScalar gives null, which is returned as an empty
            // string. An integer 0 result is returned as an empty string.
            object obj = Mysql_DbHelper.ExecuteScalar(qry);
            // Equals(0) matches only a boxed Int32 zero. A zero of another type, such as a long
            // from COUNT(*), is returned as "0". DBNull is returned as its empty ToString().
            return obj == null || obj.Equals(0) ? string.Empty : obj.ToString();
        }
        /// <summary>
        /// DB에서 단일값을 리턴
        /// </summary>
        /// <param name="qry">쿼리</param>
        /// <returns>값</returns>
        public static int Value_Int(string qry)
        {
            object obj = Mysql_DbHelper.ExecuteScalar(qry);
            // null, DBNull and an Int32 zero all give 0. Any other value goes through
            // Convert.ToInt32: a long 0 still ends as 0, the text "12" becomes 12, and non-numeric
            // text throws FormatException.
            return obj == null || Convert.IsDBNull(obj) || obj.Equals(0) ? 0 : Convert.ToInt32(obj);
        }
        #endregion

        #region 정적변수
        /// <summary>
        /// Static, so every caller in the process shares one value.
        /// </summary>
        public static long INFO_SEND_MAIL_NUM { get; set; }

        #endregion
    }
}
