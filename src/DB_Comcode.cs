/*
 * Maintains the com_code table of grouped codes, whose rows are keyed by num. The static
 * group_code_id property is shared state: group_code_nm turns it into a label and Get_CodeID
 * filters by it, so a caller sets it before calling either. Text values pass through SqlText and
 * are placed in quotes, while num and sort go in unquoted. All queries run through
 * DBCONN_Helper.mdbconn.
 */
using System;
using System.Linq;
using System.Data;

using System.Windows.Forms;


namespace selvalin
{
    public static class DB_Comcode
    {
        public static string group_code_id { get; set; }
        public static string group_code_nm()
        {
            // Each known group id maps to its label, for example "Part" gives "부서". Any other id,
            // including null, gives an empty string.
            switch (group_code_id)
            {
                case "Part":
                    return "부서";
                case "Punit":
                    return "재고단위";
                case "Category":
                    return "상품분류";
                default:
                    return "";
            }
        }
        public static string code_nm1 { get; set; }
        public static string num { get; set; }

        //작은따옴표 처리
        private static string SqlText(object value)
        {
            // Doubling each single quote keeps the value inside its '...' literal, so it's becomes
            // it''s. Convert.ToString turns null or DBNull into an empty string, which is then
            // written as ''.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 입력
        /// dr - 입력할 데이터
        /// </summary>
        public static bool Insert(DataRow dr)
        {
            // num is not in the column list. sort ({6}) is the only unquoted value, so it must
            // hold a number.
            string qry = string.Format(@"
                insert into com_code
                (
                    group_code_id
                    , code_id
                    , group_code_nm
                    , code_nm1
                    , code_nm2
                    , code_nm3
                    , sort
                    , up_group_code_id
                    , up_code_id
                    , etc1
                    , etc2
                    , etc3
                    , useyn
                ) values
                (
                    '{0}'
                    , '{1}'
                    , '{2}'

                    , '{3}'
                    , '{4}'
                    , '{5}'

                    , {6}
                    , '{7}'
                    , '{8}'

                    , '{9}'
                    , '{10}'
                    , '{11}'

                    , '{12}'
                )", SqlText(dr["group_code_id"]), SqlText(dr["code_id"]), SqlText(dr["group_code_nm"]), SqlText(dr["code_nm1"]), SqlText(dr["code_nm2"]), SqlText(dr["code_nm3"]), dr["sort"], SqlText(dr["up_group_code_id"]), SqlText(dr["up_code_id"]), SqlText(dr["etc1"]), SqlText(dr["etc2"]), SqlText(dr["etc3"]), SqlText(dr["useyn"]));
            return DBCONN_Helper.mdbconn.ExecuteNonQuery(qry);
        }

        /// <summary>
        /// 수정
        /// dr - 수정할 데이터
        /// </summary>
        public static bool Update(DataRow dr)
        {
            // The placeholders are shifted by one compared with Insert because {0} is the num used
            // in the where clause, so only the row with that num changes.
            string qry = string.Format(@"
                update com_code
                set
                    group_code_id = '{1}'
                    , code_id = '{2}'
                    , group_code_nm = '{3}'
                    , code_nm1 = '{4}'
                    , code_nm2 = '{5}'
                    , code_nm3 = '{6}'
                    , sort = {7}
                    , up_group_code_id = '{8}'                    
                    , up_code_id = '{9}'
                    , etc1 = '{10}'
                    , etc2 = '{11}'
                    , etc3 = '{12}'
                    , useyn = '{13}'
                where num = {0}
                ", dr["num"], SqlText(dr["group_code_id"]), SqlText(dr["code_id"]), SqlText(dr["group_code_nm"]), SqlText(dr["code_nm1"]), SqlText(dr["code_nm2"]), SqlText(dr["code_nm3"]), dr["sort"], SqlText(dr["up_group_code_id"]), SqlText(dr["up_code_id"]), SqlText(dr["etc1"]), SqlText(dr["etc2"]), SqlText(dr["etc3"]), SqlText(dr["useyn"]));
            return DBCONN_Helper.mdbconn.ExecuteNonQuery(qry);
        }

        /// <summary>
        /// 선택 삭제
        /// num - 삭제할 데이터
        /// </summary>
        public static bool Delete(long num)
        {
            // Removes the row whose num matches; a num with no matching row leaves the table
            // unchanged.
            string qry = string.Format(@"
                delete from com_code
                where num = {0}", num);
            return DBCONN_Helper.mdbconn.ExecuteNonQuery(qry);
        }

        /// <summary>
        /// 전체 데이터 가져오기
        /// </summary>
        public static DataTable Select(string strWhere = null)
        {
            DataTable dt = new DataTable();
            // With the default null, the concatenation adds nothing and every row is returned.
            // Otherwise strWhere must start with where and is appended as written.
            string qry = @"select * from com_code " + strWhere;
            
            dt = DBCONN_Helper.mdbconn.ExecuteQuery(qry);
            return dt;
        }

        /// <summary>
        /// num 번호의 데이터를 가져오기
        /// num - 불러올 데이터
        /// </summary>
        public static DataTable GetData(long num)
        {

            DataTable dt = new DataTable();
            string qry = "select * from com_code where num = " + num;
            dt = DBCONN_Helper.mdbconn.ExecuteQuery(qry);
            return dt;
        }

        //object만들위함
        public static object Value(string qry)
        {
            // Returns the helper's scalar result unconverted, leaving any cast to the caller.
            return DBCONN_Helper.mdbconn.ExecuteScalar(qry);
        }

        /// <summary>
        /// 코드ID 가져오기
        /// </summary>
        public static DataTable Get_CodeID(string str)
        {
            DataTable dt = new DataTable();
            // Grouping by len(code_id) returns one row per code length, each holding the largest
            // code of that length. This matters because max on text compares characters and would
            // rank 9 above 10. For example, with codes P9, P10 and P11 in the current group and
            // str P, the rows are P9 and P11. The like pattern matches str anywhere in the code,
            // and the rows come back in no set order.
            string qry = @"select max(code_id) from com_code where group_code_id = '" 
                + SqlText(DB_Comcode.group_code_id) + @"' and code_id like '%" + SqlText(str) + "%' group by len(code_id)";
            dt = DBCONN_Helper.mdbconn.ExecuteQuery(qry);
            return dt;
        }
    }
}
