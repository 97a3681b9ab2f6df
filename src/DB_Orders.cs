/*
 * Reads and updates rows of the Orders table, identified by keyindex. Update writes every editable
 * column of one order from a DataRow. Select returns the orders matching a caller-supplied where
 * text, and Get_Data returns the order with a given keyindex. Both reads list the same columns and
 * turn a null state, mail_num or mail_num_2 into 0. Text values are escaped with SqlText and
 * quoted, and numbers and keys go in unquoted, with every statement run through
 * DBCONN_Helper.mdbconn.
 */
using System;
using System.Linq;
using System.Data;

using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;

namespace selvalin
{
    public static class DB_Orders
    {
        public static long ORD_KEYINDEX { get; set; }
        public static string ORD_ADATE { get; set; }
        public static long ORD_OFFICE_NUM { get; set; }

        //작은따옴표 처리
        private static string SqlText(object value)
        {
            // Uses the same quote doubling as in DB_Comcode: a single quote becomes two, and null
            // or DBNull becomes an empty string.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 수정
        /// dr - 수정할 데이터
        /// </summary>
        public static bool Update(DataRow dr)
        {
            // {0} is keyindex in the where clause, and the remaining arguments follow the SET
            // order. adate is parsed with Convert.ToDateTime and written as yyyy-MM-dd. enddate
            // and validate are cut to their first ten characters when their text is longer, which
            // drops anything after a yyyy-MM-dd prefix, such as a time part. Numeric columns like
            // amount, state and mail_num are written unquoted and must hold numbers.
            string qry = string.Format(@"
                UPDATE Orders 
                SET
                   atype = {1}
                   , o_num = {2}
                   , u_num = {3}
                   , adate = '{4}'
                   , amount = {5}
                   , amount_option = {6}
                   , supply_price = {7}
                   , amount_price = {8}
                   , sale_price = {9}
                   , product_price = {10}
                   , etc_price = {11}
                   , total_price = {12}
                   , enddate = '{13}'
                   , validate = '{14}'
                   , etcorder = '{15}'
                   , otitle = '{16}'
                   , order_memo = '{17}'
                   , state = {18}
                   , manager = '{19}'
                   , mail_num = {20}
                   
                   , mail_snd_stat = '{21}'
                   , mail_rcv_yn = '{22}'
                   , mail_num_2 = {23}

                   , mail_snd_stat_2 = '{24}'
                   , mail_rcv_yn_2 = '{25}'
            where keyindex = {0}
            ", dr["keyindex"]
                , dr["atype"], dr["o_num"], dr["u_num"]
                , Convert.ToDateTime(dr["adate"]).ToString("yyyy-MM-dd")
                , dr["amount"], dr["amount_option"], dr["supply_price"], dr["amount_price"], dr["sale_price"], dr["product_price"], dr["etc_price"], dr["total_price"]
                , SqlText((dr["enddate"].ToString().Length > 10) ? dr["enddate"].ToString().Substring(0, 10) : dr["enddate"])
                , SqlText((dr["validate"].ToString().Length > 10) ? dr["validate"].ToString().Substring(0, 10) : dr["validate"])
                , SqlText(dr["etcorder"]), SqlText(dr["otitle"]), SqlText(dr["order_memo"]), dr["state"], SqlText(dr["manager"]), dr["mail_num"]
                , SqlText(dr["mail_snd_stat"]), SqlText(dr["mail_rcv_yn"])
                , dr["mail_num_2"]
                , SqlText(dr["mail_snd_stat_2"]), SqlText(dr["mail_rcv_yn_2"]));
            return DBCONN_Helper.mdbconn.ExecuteNonQuery(qry);
        }

        /// <summary>
        /// 조건 검색
        /// strWhere - Where 조건문
        /// ex) " where закуп_num = " + num
        /// </summary>
        public static DataTable Select(string strWhere)
        {
            DataTable dt = new DataTable();
            // strWhere is appended after "from Orders" as written, so it must begin with where, or
            // be empty for all orders. state, mail_num and mail_num_2 come back as 0 when null so
            // they can be read as numbers, while the text and date columns keep their nulls.
            string qry = @"
                select                    
                   keyindex
                   , atype
                   , o_num

                   , u_num
                   , adate
                   , amount

                   , amount_option
                   , supply_price
                   , amount_price

                   , sale_price
                   , product_price
                   , etc_price

                   , total_price
                   , enddate
                   , validate

                   , etcorder
                   , otitle
                   , order_memo

                   , IIf(IsNull(state), 0, state) as state
                   , manager
                   , IIf(IsNull(mail_num), 0, mail_num) as mail_num
                   
                   , mail_snd_stat
                   , mail_rcv_yn
                   , IIf(IsNull(mail_num_2), 0, mail_num_2) as mail_num_2

                   , mail_snd_stat_2
                   , mail_rcv_yn_2
                from Orders " + strWhere;
            dt = DBCONN_Helper.mdbconn.ExecuteQuery(qry);
            return dt;
        }

        /// <summary>
        /// keyindex 번호의 데이터를 가져오기
        /// keyindex - 불러올 데이터
        /// </summary>
        public static DataTable Get_Data(long keyindex)
        {
            DataTable dt = new DataTable();
            // Uses the same column list and null defaults as Select, filtered on keyindex. The
            // long key is appended without quotes.
            string qry = @"
                select                    
                   keyindex
                   , atype
                   , o_num

                   , u_num
                   , adate
                   , amount

                   , amount_option
                   , supply_price
                   , amount_price

                   , sale_price
                   , product_price
                   , etc_price

                   , total_price
                   , enddate
                   , validate

                   , etcorder
                   , otitle
                   , order_memo

                   , IIf(IsNull(state), 0, state) as state
                   , manager
                   , IIf(IsNull(mail_num), 0, mail_num) as mail_num
                   
                   , mail_snd_stat
                   , mail_rcv_yn
                   , IIf(IsNull(mail_num_2), 0, mail_num_2) as mail_num_2

                   , mail_snd_stat_2
                   , mail_rcv_yn_2
                from Orders 
                where keyindex = " + keyindex;
            dt = DBCONN_Helper.mdbconn.ExecuteQuery(qry);
            return dt;
        }

    }
}
