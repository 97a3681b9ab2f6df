/*
 * Reads, writes and deletes monthly payroll rows in Users_Salary_List by building SQL text and
 * running it through DBCONN_Helper.mdbconn, then recomputes pay totals and deductions for display.
 * Select is the entry point. For a month with no payroll rows it first inserts one row per user
 * active that month, plus one extra row whose up_date holds the month. Select_Users_salary_List
 * then adds missing users, removes rows of users that no longer exist, rereads the month, joins it
 * to user data and recalculates deductions using DB_Admin.Select_rate. The result is cached in
 * users_salary_list and mainDT, and Select_Bottom builds its summary rows from mainDT afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace selvalin
{
    public static class DB_SALARY_LIST
    {
        /// <summary>
        /// In-memory form of one payroll row. It carries the stored table columns, user columns
        /// copied in from the Users query (UCODE, UNAME, USTATUS, UBANK, PART_NAME, CHK_*), and the
        /// computed TOTAL1, TOTAL_PAY, TOTAL2 and TOTAL3. None of these extra fields appear in the
        /// INSERT or UPDATE column lists.
        /// </summary>
        public class USERS_SALARY_LIST
        {
            /// <summary>
            /// Row key: Update uses it in its WHERE clause and Delete takes it as its argument;
            /// Insert does not write it.
            /// </summary>
            public Int64 NUM { get; set; }
            public int USERS_NUM { get; set; }
            public DateTime SALARY_DATE { get; set; }
            public int WORK_DAY { get; set; }
            public int WORK_EXTENDED { get; set; }
            public int WORK_NIGHT { get; set; }
            public int WORK_HOLIDAY { get; set; }
            public Int64 BASE_PAY { get; set; }
            public Int64 POSITION_PAY { get; set; }
            public Int64 EXTENDED_PAY { get; set; }
            public Int64 NIGHT_PAY { get; set; }
            public Int64 HOLIDAY_PAY { get; set; }
            /// <summary>
            /// Gross of base, position, extended, night, holiday and OTH_PAY; it is also the base
            /// for every percentage deduction except TAX_LOCAL and TAX_LONG_TERM.
            /// </summary>
            public Int64 TOTAL1 { get; set; }
            public Int64 COST1 { get; set; }
            public Int64 COST2 { get; set; }
            public Int64 COST3 { get; set; }
            public Int64 COST4 { get; set; }
            public Int64 COST5 { get; set; }
            /// <summary>
            /// Set by Select_Users_salary_List to TOTAL1 plus COST1 to COST5.
            /// </summary>
            public Int64 TOTAL_PAY { get; set; }
            public Int64 TAX_INCOME { get; set; }
            public Int64 TAX_LOCAL { get; set; }
            public Int64 TAX_HEALTH { get; set; }
            public Int64 TAX_LONG_TERM { get; set; }
            public Int64 TAX_PENSION { get; set; }
            public Int64 TAX_EMPLOY { get; set; }
            public Int64 TAX_ACCIDENT { get; set; }
            public Int64 TAX_OTH { get; set; }
            /// <summary>
            /// TOTAL2 is the deduction sum and TOTAL3 is TOTAL_PAY minus TOTAL2; both exist only in
            /// memory.
            /// </summary>
            public Int64 TOTAL2 { get; set; }
            public Int64 TOTAL3 { get; set; }
            public string BIGO { get; set; }
            /// <summary>
            /// Compared against the "지급" literal when listing: that value keeps stored amounts,
            /// while any other value lets current user data replace them.
            /// </summary>
            public string PAYMENT_YN { get; set; }
            public Int32 INOUTS_NUM { get; set; }
            public string UCODE { get; set; }
            public string UNAME { get; set; }
            public string USTATUS { get; set; }
            public string UBANK { get; set; }
            public string PART_NAME { get; set; }
            /// <summary>
            /// These four flags, and TAX_LONG_TERM through the health flag, are skipped when the
            /// value is "0". The Users query turns a null flag into "0", so a missing flag disables
            /// the deduction.
            /// </summary>
            public string CHK_TAX_HEALTH { get; set; }
            public string CHK_TAX_PENSION { get; set; }
            public string CHK_TAX_EMPLOY { get; set; }
            public string CHK_TAX_ACCIDENT { get; set; }
            /// <summary>
            /// Set to true on objects built for insertion and false on listed rows; it is never
            /// written to SQL.
            /// </summary>
            public bool CHECK { get; set; }
            /// <summary>
            /// A non-empty value keeps the row out of Select_salaryList and puts it in Select_Oth.
            /// Select stores the month here, formatted "yyyy-MM", on its extra per-month row.
            /// </summary>
            public string UP_DATE { get; set; }
            public string MAIL_SUBJECT { get; set; }
            public string MAIL_MESSAGE { get; set; }
            public string MAIL_SEND_YN { get; set; }
            public Int64 OTH_PAY { get; set; }
        }

        /// <summary>
        /// One summary row produced by Select_Bottom: a title, sums per deduction column, and
        /// SUM_TOTAL, whose meaning depends on the row.
        /// </summary>
        public class USERS_SALARY_LIST_BOTTOM
        {
            public string TITLE { get; set; }
            public Int64 SUM_TAX_INCOME { get; set; }
            public Int64 SUM_TAX_LOCAL { get; set; }
            public Int64 SUM_TAX_HEALTH { get; set; }
            public Int64 SUM_TAX_LONG_TERM { get; set; }
            public Int64 SUM_TAX_PENSION { get; set; }
            public Int64 SUM_TAX_EMPLOY { get; set; }
            public Int64 SUM_TAX_ACCIDENT { get; set; }
            public Int64 SUM_TAX_OTH { get; set; }
            public Int64 SUM_TOTAL { get; set; }
        }

        /// <summary>
        /// Makes a value fit inside a quoted SQL literal by doubling each single quote, e.g. it's
        /// becomes it''s. Convert.ToString turns null and DBNull into an empty string, so those are
        /// stored as ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Formats a numeric cell for an unquoted SQL slot via decimal, so Int32, Int64 and decimal
        /// cells all print as plain digits. Null and DBNull yield an empty string. A non-numeric
        /// value makes Convert.ToDecimal throw.
        /// </summary>
        private static string SqlNumber(object value)
        {
            if (value == null || Convert.IsDBNull(value)) return string.Empty;
            return Convert.ToString(Convert.ToDecimal(value));
        }

        #region INSERT
        /// <summary>
        /// Extension overload, called as salary.Insert() or Insert(salary). Numeric properties go
        /// into the text directly and strings pass through SqlText. SALARY_DATE is quoted using
        /// DateTime's default ToString, so its text follows the current culture. The returned flag
        /// is whatever ExecuteNonQuery reports.
        /// </summary>
        public static bool Insert(this USERS_SALARY_LIST salary_list)
        {
            bool b = false;

            // Placeholders {0} to {31} match the 32 listed columns and the 32 arguments in the
            // same order. Adding a column means changing the column list, the VALUES slots and the
            // argument list together, or values shift into the wrong columns.
            string sql = string.Format(@"
                INSERT INTO Users_Salary_List 
                (
                    users_num
                    , salary_date
                    , work_day
                    , work_extended
                    , work_night
                    , work_holiday
                    , base_pay
                    , position_pay
                    , extended_pay
                    , night_pay
                    , holiday_pay
                    , cost1
                    , cost2
                    , cost3
                    , cost4
                    , cost5
                    , tax_income
                    , tax_local
                    , tax_health
                    , tax_long_term
                    , tax_pension
                    , tax_employ
                    , tax_accident
                    , tax_oth
                    , bigo
                    , payment_yn
                    , inouts_num
                    , up_date
                    , mail_subject
                    , mail_message
                    , mail_send_yn
                    , oth_pay
                )
                VALUES
                (
                     {0}
                    , '{1}'
                    , {2}

                    , {3}
                    , {4}
                    , {5}

                    , {6}
                    , {7}
                    , {8}

                    , {9}
                    , {10}
                    , {11}

                    , {12}
                    , {13}
                    , {14}

                    , {15}
                    , {16}
                    , {17}

                    , {18}
                    , {19}
                    , {20}

                    , {21}
                    , {22}
                    , {23}

                    , '{24}'
                    , '{25}'
                    , {26}

                    , '{27}'
                    , '{28}'
                    , '{29}'

                    , '{30}'
                    , {31}
                )", 
                    salary_list.USERS_NUM
                    , salary_list.SALARY_DATE
                    , salary_list.WORK_DAY

                    , salary_list.WORK_EXTENDED
                    , salary_list.WORK_NIGHT
                    , salary_list.WORK_HOLIDAY

                    , salary_list.BASE_PAY
                    , salary_list.POSITION_PAY
                    , salary_list.EXTENDED_PAY

                    , salary_list.NIGHT_PAY
                    , salary_list.HOLIDAY_PAY
                    , salary_list.COST1

                    , salary_list.COST2
                    , salary_list.COST3
                    , salary_list.COST4

                    , salary_list.COST5
                    , salary_list.TAX_INCOME
                    , salary_list.TAX_LOCAL

                    , salary_list.TAX_HEALTH
                    , salary_list.TAX_LONG_TERM
                    , salary_list.TAX_PENSION

                    , salary_list.TAX_EMPLOY
                    , salary_list.TAX_ACCIDENT
                    , salary_list.TAX_OTH

                    , SqlText(salary_list.BIGO)
                    , SqlText(salary_list.PAYMENT_YN)
                    , salary_list.INOUTS_NUM

                    , SqlText(salary_list.UP_DATE)
                    , SqlText(salary_list.MAIL_SUBJECT)
                    , SqlText(salary_list.MAIL_MESSAGE)

                    , SqlText(salary_list.MAIL_SEND_YN)
                    , salary_list.OTH_PAY
                );

            // The statement runs on the shared mdbconn connection object; no transaction or
            // parameters are used here.
            b = DBCONN_Helper.mdbconn.ExecuteNonQuery(sql);

            return b;
        }

        /// <summary>
        /// Row-based overload. Each named column must exist in the DataRow, or the indexer throws
        /// ArgumentException. Numeric cells go through SqlNumber, so any DBNull numeric cell leaves
        /// an empty slot in the VALUES list. Callers must therefore supply non-null numbers for
        /// every numeric column.
        /// </summary>
        public static bool Insert(DataRow dr)
        {
            bool b = false;

            // salary_date is passed through SqlText, so the DataRow value's own string form, empty
            // for DBNull, is what lands between the quotes.
            string sql = string.Format(@"
                INSERT INTO Users_Salary_List 
                (
                    users_num
                    , salary_date
                    , work_day
                    , work_extended
                    , work_night
                    , work_holiday
                    , base_pay
                    , position_pay
                    , extended_pay
                    , night_pay
                    , holiday_pay
                    , cost1
                    , cost2
                    , cost3
                    , cost4
                    , cost5
                    , tax_income
                    , tax_local
                    , tax_health
                    , tax_long_term
                    , tax_pension
                    , tax_employ
                    , tax_accident
                    , tax_oth
                    , bigo
                    , payment_yn
                    , inouts_num
                    , up_date
                    , mail_subject
                    , mail_message
                    , mail_send_yn
                    , oth_pay
                )
                VALUES
                (
                     {0}
                    , '{1}'
                    , {2}

                    , {3}
                    , {4}
                    , {5}

                    , {6}
                    , {7}
                    , {8}

                    , {9}
                    , {10}
                    , {11}

                    , {12}
                    , {13}
                    , {14}

                    , {15}
                    , {16}
                    , {17}

                    , {18}
                    , {19}
                    , {20}

                    , {21}
                    , {22}
                    , {23}

                    , '{24}'
                    , '{25}'
                    , {26}

                    , '{27}'
                    , '{28}'
                    , '{29}'

                    , '{30}'
                    , {31}
                )",
                    SqlNumber(dr["users_num"])
                    , SqlText(dr["salary_date"])
                    , SqlNumber(dr["work_day"])

                    , SqlNumber(dr["work_extended"])
                    , SqlNumber(dr["work_night"])
                    , SqlNumber(dr["work_holiday"])

                    , SqlNumber(dr["base_pay"])
                    , SqlNumber(dr["position_pay"])
                    , SqlNumber(dr["extended_pay"])

                    , SqlNumber(dr["night_pay"])
                    , SqlNumber(dr["holiday_pay"])
                    , SqlNumber(dr["cost1"])

                    , SqlNumber(dr["cost2"])
                    , SqlNumber(dr["cost3"])
                    , SqlNumber(dr["cost4"])

                    , SqlNumber(dr["cost5"])
                    , SqlNumber(dr["tax_income"])
                    , SqlNumber(dr["tax_local"])

                    , SqlNumber(dr["tax_health"])
                    , SqlNumber(dr["tax_long_term"])
                    , SqlNumber(dr["tax_pension"])

                    , SqlNumber(dr["tax_employ"])
                    , SqlNumber(dr["tax_accident"])
                    , SqlNumber(dr["tax_oth"])

                    , SqlText(dr["bigo"])
                    , SqlText(dr["payment_yn"])
                    , SqlNumber(dr["inouts_num"])

                    , SqlText(dr["up_date"])
                    , SqlText(dr["mail_subject"])
                    , SqlText(dr["mail_message"])

                    , SqlText(dr["mail_send_yn"])
                    , SqlNumber(dr["oth_pay"])
                );

            b = DBCONN_Helper.mdbconn.ExecuteNonQuery(sql);

            return b;
        }
        #endregion

        #region UPDATE
        /// <summary>
        /// Rewrites every stored column of the row whose num equals NUM, including mail fields and
        /// up_date, with the object's current values. Null strings become ''.
        /// </summary>
        public static bool Update(this USERS_SALARY_LIST salary_list)
        {
            bool b = false;

            // Here {0} is reserved for num in the WHERE clause, so the SET values run from {1} to
            // {32}, one higher than in Insert. The argument list starts with NUM to match.
            string sql = string.Format(@"
                UPDATE Users_Salary_List 
                SET
                      users_num = {1}
                    , salary_date = '{2}'
                    , work_day = {3}
                    , work_extended = {4}
                    , work_night = {5}
                    , work_holiday = {6}
                    , base_pay = {7}
                    , position_pay = {8}
                    , extended_pay = {9}
                    , night_pay = {10}
                    , holiday_pay = {11}
                    , cost1 = {12}
                    , cost2 = {13}
                    , cost3 = {14}
                    , cost4 = {15}
                    , cost5 = {16}
                    , tax_income = {17}
                    , tax_local = {18}
                    , tax_health = {19}
                    , tax_long_term = {20}
                    , tax_pension = {21}
                    , tax_employ = {22}
                    , tax_accident = {23}
                    , tax_oth = {24}
                    , bigo = '{25}'
                    , payment_yn = '{26}'
                    , inouts_num = {27}
                    , up_date = '{28}'
                    , mail_subject = '{29}'
                    , mail_message = '{30}'
                    , mail_send_yn = '{31}'
                    , oth_pay = {32}
                WHERE num = {0}
                ",
                    salary_list.NUM
                    , salary_list.USERS_NUM
                    , salary_list.SALARY_DATE
                    , salary_list.WORK_DAY

                    , salary_list.WORK_EXTENDED
                    , salary_list.WORK_NIGHT
                    , salary_list.WORK_HOLIDAY

                    , salary_list.BASE_PAY
                    , salary_list.POSITION_PAY
                    , salary_list.EXTENDED_PAY

                    , salary_list.NIGHT_PAY
                    , salary_list.HOLIDAY_PAY
                    , salary_list.COST1

                    , salary_list.COST2
                    , salary_list.COST3
                    , salary_list.COST4

                    , salary_list.COST5
                    , salary_list.TAX_INCOME
                    , salary_list.TAX_LOCAL

                    , salary_list.TAX_HEALTH
                    , salary_list.TAX_LONG_TERM
                    , salary_list.TAX_PENSION

                    , salary_list.TAX_EMPLOY
                    , salary_list.TAX_ACCIDENT
                    , salary_list.TAX_OTH

                    , SqlText(salary_list.BIGO)
                    , SqlText(salary_list.PAYMENT_YN)
                    , salary_list.INOUTS_NUM

                    , SqlText(salary_list.UP_DATE)
                    , SqlText(salary_list.MAIL_SUBJECT)
                    , SqlText(salary_list.MAIL_MESSAGE)
                
                    , SqlText(salary_list.MAIL_SEND_YN)
                    , salary_list.OTH_PAY
                );

            b = DBCONN_Helper.mdbconn.ExecuteNonQuery(sql);

            return b;
        }

        /// <summary>
        /// DataRow counterpart of Update. The same non-null rule for numeric cells applies, and a
        /// DBNull num leaves the WHERE clause without a value.
        /// </summary>
        public static bool Update(DataRow dr)
        {
            bool b = false;

            string sql = string.Format(@"
                UPDATE Users_Salary_List 
                SET
                      users_num = {1}
                    , salary_date = '{2}'
                    , work_day = {3}
                    , work_extended = {4}
                    , work_night = {5}
                    , work_holiday = {6}
                    , base_pay = {7}
                    , position_pay = {8}
                    , extended_pay = {9}
                    , night_pay = {10}
                    , holiday_pay = {11}
                    , cost1 = {12}
                    , cost2 = {13}
                    , cost3 = {14}
                    , cost4 = {15}
                    , cost5 = {16}
                    , tax_income = {17}
                    , tax_local = {18}
                    , tax_health = {19}
                    , tax_long_term = {20}
                    , tax_pension = {21}
                    , tax_employ = {22}
                    , tax_accident = {23}
                    , tax_oth = {24}
                    , bigo = '{25}'
                    , payment_yn = '{26}'
                    , inouts_num = {27}
                    , up_date = '{28}'
                    , mail_subject = '{29}'
                    , mail_message = '{30}'
                    , mail_send_yn = '{31}'
                    , oth_pay = {32}
                WHERE num = {0}
                ",
                    SqlNumber(dr["num"])
                    , SqlNumber(dr["users_num"])
                    , SqlText(dr["salary_date"])
                    , SqlNumber(dr["work_day"])

                    , SqlNumber(dr["work_extended"])
                    , SqlNumber(dr["work_night"])
                    , SqlNumber(dr["work_holiday"])

                    , SqlNumber(dr["base_pay"])
                    , SqlNumber(dr["position_pay"])
                    , SqlNumber(dr["extended_pay"])

                    , SqlNumber(dr["night_pay"])
                    , SqlNumber(dr["holiday_pay"])
                    , SqlNumber(dr["cost1"])

                    , SqlNumber(dr["cost2"])
                    , SqlNumber(dr["cost3"])
                    , SqlNumber(dr["cost4"])

                    , SqlNumber(dr["cost5"])
                    , SqlNumber(dr["tax_income"])
                    , SqlNumber(dr["tax_local"])

                    , SqlNumber(dr["tax_health"])
                    , SqlNumber(dr["tax_long_term"])
                    , SqlNumber(dr["tax_pension"])

                    , SqlNumber(dr["tax_employ"])
                    , SqlNumber(dr["tax_accident"])
                    , SqlNumber(dr["tax_oth"])

                    , SqlText(dr["bigo"])
                    , SqlText(dr["payment_yn"])
                    , SqlNumber(dr["inouts_num"])

                    , SqlText(dr["up_date"])
                    , SqlText(dr["mail_subject"])
                    , SqlText(dr["mail_message"])
                
                    , SqlText(dr["mail_send_yn"])
                    , SqlNumber(dr["oth_pay"])
                );

            b = DBCONN_Helper.mdbconn.ExecuteNonQuery(sql);

            return b;
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Removes one payroll row by key; the Int64 is appended as digits, so no quoting is
        /// involved.
        /// </summary>
        public static bool Delete(Int64 num)
        {
            bool b = false;

            string sql = @"DELETE FROM Users_Salary_List WHERE num = " + num;

            b = DBCONN_Helper.mdbconn.ExecuteNonQuery(sql);

            return b;
        }
        #endregion

        #region SELECT
        /// <summary>
        /// Lists users active in the given "yyyyMM" month, with nulls replaced by '' for text, 0
        /// for amounts and '0' for the deduction flags. Each user's part name comes from com_code
        /// rows of group 'Part' via a left join, so users without a part still appear.
        /// </summary>
        private static DataTable Select_Users(string salary_date)
        {

            DataTable dt = new DataTable();

            string sql = string.Empty;

            // Uses Access SQL functions (iif, isnull, format, DateAdd); in Access format 'mm' is
            // the month, so format(...,'yyyymm') matches the C# "yyyyMM" string. Unless odate
            // equals the literal in the query, odate is shifted one month ahead. A user whose
            // odate falls in some month therefore still counts as active in the following month.
            sql = @"
                select 
	                A.num
                    , iif(isnull(A.ucode), '', A.ucode) as ucode
                    , iif(isnull(A.uname), '', A.uname) as uname
                    , iif(isnull(A.ustatus), '', A.ustatus) as ustatus
                    , iif(isnull(A.bank_nm), '', A.bank_nm) as bank_nm
                    , iif(isnull(A.account), '', A.account) as account
                    , iif(isnull(A.base_pay), 0, A.base_pay) as base_pay
                    , iif(isnull(A.position_pay), 0, A.position_pay) as position_pay
                    , iif(isnull(A.tax_income), 0, A.tax_income) as tax_income
                    , iif(isnull(A.chk_tax_health), '0', A.chk_tax_health) as chk_tax_health
                    , iif(isnull(A.chk_tax_pension), '0', A.chk_tax_pension) as chk_tax_pension
                    , iif(isnull(A.chk_tax_employ), '0', A.chk_tax_employ) as chk_tax_employ
                    , iif(isnull(A.chk_tax_accident), '0', A.chk_tax_accident) as chk_tax_accident
                    , iif(isnull(B.part_name), '', B.part_name) as part_name 
                from Users A
	            left outer join (SELECT num, code_nm1 as part_name FROM com_code where group_code_id = 'Part') as B
                    on A.part_num = B.num
                where '" + salary_date + @"' >= format(A.udate,'yyyymm') and '" + salary_date + @"' <= format(iif(A.odate = '9999-12-31', A.odate, DateAdd(""m"", 1, A.odate)),'yyyymm') ";

            dt = DBCONN_Helper.mdbconn.ExecuteQuery(sql);

            return dt;
        }

      /// <summary>
      /// Same user list and month window as Select_Users, but keeps only users with no
      /// Users_Salary_List row dated in that month, found by the left join returning a null B.num.
      /// </summary>
      private static DataTable Select_Add_Users(string salary_date)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;

            // Access needs the first join in parentheses before a second join can follow. The
            // month test sits in the ON clause, so rows from other months do not hide a user.
            sql = @"
                select 
                    A.num
                    , iif(isnull(A.ucode), '', A.ucode) as ucode
                    , iif(isnull(A.uname), '', A.uname) as uname
                    , iif(isnull(A.ustatus), '', A.ustatus) as ustatus
                    , iif(isnull(A.bank_nm), '', A.bank_nm) as bank_nm
                    , iif(isnull(A.account), '', A.account) as account
                    , iif(isnull(A.base_pay), 0, A.base_pay) as base_pay
                    , iif(isnull(A.position_pay), 0, A.position_pay) as position_pay
                    , iif(isnull(A.tax_income), 0, A.tax_income) as tax_income
                    , iif(isnull(A.chk_tax_health), '0', A.chk_tax_health) as chk_tax_health
                    , iif(isnull(A.chk_tax_pension), '0', A.chk_tax_pension) as chk_tax_pension
                    , iif(isnull(A.chk_tax_employ), '0', A.chk_tax_employ) as chk_tax_employ
                    , iif(isnull(A.chk_tax_accident), '0', A.chk_tax_accident) as chk_tax_accident
                    , iif(isnull(C.part_name), '', C.part_name) as part_name 
                 from  (Users A 
                left outer join (SELECT num, code_nm1 as part_name FROM com_code where group_code_id = 'Part') as C
                    on A.part_num = C.num)
                left outer join Users_Salary_List  B
                    on ((A.num = B.users_num) and (format(B.salary_date,'yyyymm' )='" + salary_date + @"'))
                where B.num is null 
                and '" + salary_date + @"' >= format(A.udate,'yyyymm') and '" + salary_date + @"' <= format(iif(A.odate = '9999-12-31', A.odate, DateAdd(""m"", 1, A.odate)),'yyyymm')";

            dt = DBCONN_Helper.mdbconn.ExecuteQuery(sql);

            return dt;
        }

        /// <summary>
        /// Finds payroll rows of every month whose users_num matches no Users row. Rows with
        /// users_num 0, such as the extra row Select inserts, are excluded so they survive.
        /// </summary>
        private static DataTable Select_Delete_Users()
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;

            sql = @"
                select 
                        B.num
                from Users A 
                right outer join Users_Salary_List  B
                    on A.num = B.users_num
                WHERE A.num is null AND B.users_num <> 0;";

            dt = DBCONN_Helper.mdbconn.ExecuteQuery(sql);

            return dt;
        }

        /// <summary>
        /// Reads the month's ordinary payroll rows, those with null or empty up_date, which
        /// excludes the per-month row Select adds. Only tax_income and tax_oth are read among
        /// deductions, because the others are recomputed after loading.
        /// </summary>
        private static DataTable Select_salaryList(string salary_date)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;

            // Nulls become 0, '' or the "미전송" literal. The constant user columns give the table
            // the same shape as a joined row, but Select_Users_salary_List takes those values from
            // the users table instead.
            sql = @"
                select 
                    num
                    , users_num
                    , salary_date
                    , iif(isnull(work_day), 0, work_day) as work_day
                    , iif(isnull(work_extended), 0, work_extended) as work_extended
                    , iif(isnull(work_night), 0, work_night) as work_night
                    , iif(isnull(work_holiday), 0, work_holiday) as work_holiday
                    , iif(isnull(base_pay), 0, base_pay) as base_pay
                    , iif(isnull(position_pay), 0, position_pay) as position_pay
                    , iif(isnull(extended_pay), 0, extended_pay) as extended_pay
                    , iif(isnull(night_pay), 0, night_pay) as night_pay
                    , iif(isnull(holiday_pay), 0, holiday_pay) as holiday_pay
                    , iif(isnull(cost1), 0, cost1) as cost1
                    , iif(isnull(cost2), 0, cost2) as cost2
                    , iif(isnull(cost3), 0, cost3) as cost3
                    , iif(isnull(cost4), 0, cost4) as cost4
                    , iif(isnull(cost5), 0, cost5) as cost5
                    , iif(isnull(tax_income), 0, tax_income) as tax_income
                    , iif(isnull(tax_oth), 0, tax_oth) as tax_oth
                    , iif(isnull(bigo), '', bigo) as bigo
                    , iif(isnull(payment_yn), '', payment_yn) as payment_yn
                    , iif(isnull(inouts_num), 0, inouts_num) as inouts_num
                    , iif(isnull(mail_send_yn), '미전송', mail_send_yn) as mail_send_yn
                    , iif(isnull(oth_pay), 0, oth_pay) as oth_pay
                    , '' as ucode
                    , '' as uname
                    , '' as ustatus
                    , '' as uaccount
                    , '' as ubank_nm
                    , '' as part_name
                    , '0' as chk_tax_health
                    , '0' as chk_tax_pension
                    , '0' as chk_tax_employ
                    , '0' as chk_tax_accident
                from Users_Salary_List 
                where format(salary_date,'yyyymm') = '" + salary_date + @"' and (up_date is null OR up_date = '')";

            dt = DBCONN_Helper.mdbconn.ExecuteQuery(sql);

            return dt;
        }

        /// <summary>
        /// Last non-empty list built by Select_Users_salary_List, sorted by UCODE; shared static
        /// state that other code can read.
        /// </summary>
        public static List<USERS_SALARY_LIST> users_salary_list = new List<USERS_SALARY_LIST>();

        /// <summary>
        /// Table form of users_salary_list. Select_Bottom reads its summary data only from here, so
        /// Select must have produced rows first.
        /// </summary>
        private static DataTable mainDT;

        /// <summary>
        /// Entry point for a month. It creates the month's rows if none exist, then returns the
        /// joined and computed list, or an empty table if an exception is logged.
        /// </summary>
        public static DataTable Select(DateTime salary_date)
        {
            // This read happens outside the try block, so a failure here propagates to the caller
            // instead of being logged.
            DataTable salaryDT = Select_salaryList(salary_date.ToString("yyyyMM"));
            DataTable result = new DataTable();

            try
            {
                DataTable UsersDT = Select_Users(salary_date.ToString("yyyyMM"));
                // Count 0 means no ordinary rows exist for the month; the up_date row never counts
                // here. If all ordinary rows of a month are later removed, this branch runs again
                // and adds another up_date row.
                if (salaryDT != null && salaryDT.Rows.Count == 0)
                {
                    USERS_SALARY_LIST Salary = new USERS_SALARY_LIST();

                    // One insert per active user: base, position pay and income tax are copied
                    // from the user, payment starts as "미지급" and mail as "미전송". Unset strings are
                    // stored as '' through SqlText, which keeps them visible to Select_salaryList.
                    foreach (DataRow dr in UsersDT.Rows)
                    {
                        Salary = new USERS_SALARY_LIST();

                        Salary.USERS_NUM = Convert.ToInt32(dr["num"]);
                        Salary.SALARY_DATE = salary_date;
                        Salary.UCODE = dr["ucode"].ToString();
                        Salary.UNAME = dr["uname"].ToString();
                        Salary.USTATUS = dr["ustatus"].ToString();
                        Salary.UBANK = dr["bank_nm"].ToString() + " " + dr["account"].ToString();
                        Salary.PART_NAME = dr["part_name"].ToString();
                        Salary.BASE_PAY = Convert.ToInt64(dr["base_pay"]);
                        Salary.POSITION_PAY = Convert.ToInt64(dr["position_pay"]);
                        Salary.TAX_INCOME = Convert.ToInt64(dr["tax_income"]);
                        Salary.PAYMENT_YN = "미지급";
                        Salary.CHK_TAX_HEALTH = dr["chk_tax_health"].ToString();
                        Salary.CHK_TAX_PENSION = dr["chk_tax_pension"].ToString();
                        Salary.CHK_TAX_EMPLOY = dr["chk_tax_employ"].ToString();
                        Salary.CHK_TAX_ACCIDENT = dr["chk_tax_accident"].ToString();
                        Salary.CHECK = true;
                        Salary.MAIL_SEND_YN = "미전송";
                        Salary.OTH_PAY = 0;

                        Insert(Salary);
                    }

                    // Extra row for the month: USERS_NUM stays 0 and up_date holds the month. This
                    // keeps it out of the normal list and out of Select_Delete_Users, and makes it
                    // visible to Select_Oth.
                    Salary = new USERS_SALARY_LIST();

                    Salary.SALARY_DATE = salary_date;
                    Salary.BIGO = "";
                    Salary.MAIL_SUBJECT = "";
                    Salary.MAIL_MESSAGE = "";
                    Salary.UP_DATE = Salary.SALARY_DATE.ToString("yyyy-MM");                    
                    Salary.OTH_PAY = 0;

                    Insert(Salary);

                    result = Select_Users_salary_List(salary_date);

                }
                else
                {
                    result = Select_Users_salary_List(salary_date);
                }
            }
            catch (Exception e)
            {
                // Errors are passed to mdbconn.exception as text, and the caller then gets the
                // empty result table.
                DBCONN_Helper.mdbconn.exception(e.ToString());
            }

            return result;
        }

        /// <summary>
        /// Syncs the month's rows with active users, then builds the computed list. It calls
        /// Select_rate once per enabled deduction per row.
        /// </summary>
        private static DataTable Select_Users_salary_List(DateTime salary_date)
        {
            string strSalaryDate = salary_date.ToString("yyyyMM");

            DataTable SalaryDT = Select_salaryList(strSalaryDate);
            DataTable result = new DataTable();

            DataTable UsersDT = Select_Users(strSalaryDate);

            // The sync runs unless the row count minus one equals the user count. For example, 5
            // users and 5 rows give 4 ≠ 5, so it runs; 5 users and 6 rows skip it.
            if (!(SalaryDT.Rows.Count - 1 == UsersDT.Rows.Count))
            {
                // Inserts rows for active users who have none this month, using the same defaults
                // as the first-visit insert in Select.
                DataTable AddDT = Select_Add_Users(strSalaryDate);

                USERS_SALARY_LIST Salary;

                foreach (DataRow dr in AddDT.Rows)
                {
                    Salary = new USERS_SALARY_LIST();

                    Salary.USERS_NUM = Convert.ToInt32(dr["num"]);
                    Salary.SALARY_DATE = salary_date;
                    Salary.UCODE = dr["ucode"].ToString();
                    Salary.UNAME = dr["uname"].ToString();
                    Salary.USTATUS = dr["ustatus"].ToString();
                    Salary.UBANK = dr["bank_nm"].ToString() + " " + dr["account"].ToString();
                    Salary.PART_NAME = dr["part_name"].ToString();
                    Salary.BASE_PAY = Convert.ToInt64(dr["base_pay"]);
                    Salary.POSITION_PAY = Convert.ToInt64(dr["position_pay"]);
                    Salary.TAX_INCOME = Convert.ToInt64(dr["tax_income"]);
                    Salary.PAYMENT_YN = "미지급";
                    Salary.CHK_TAX_HEALTH = dr["chk_tax_health"].ToString();
                    Salary.CHK_TAX_PENSION = dr["chk_tax_pension"].ToString();
                    Salary.CHK_TAX_EMPLOY = dr["chk_tax_employ"].ToString();
                    Salary.CHK_TAX_ACCIDENT = dr["chk_tax_accident"].ToString();
                    Salary.CHECK = true;
                    Salary.MAIL_SEND_YN = "미전송";

                    Insert(Salary);
                }

                // The delete pass covers orphan rows of every month, not only the one being
                // listed.
                DataTable DeleteDT = Select_Delete_Users();

                foreach (DataRow dr in DeleteDT.Rows)
                {
                    Delete(Convert.ToInt64(dr["num"]));
                }
            }

            // Rereads the rows so inserts and deletes above show up in the join.
            SalaryDT.Clear();
            SalaryDT = Select_salaryList(strSalaryDate);

            // This inner join keeps only rows whose user is active this month in Select_Users;
            // Field<int> requires both key columns to be Int32. For rows whose payment_yn is not
            // "지급", a stored BASE_PAY or POSITION_PAY of 0 falls back to the user's value (stored
            // 0, user 2,000,000 gives 2,000,000). TAX_INCOME for those rows always comes from the
            // user. Rows marked "지급" keep stored amounts, and CHK_* flags always come from the
            // user.
            List<USERS_SALARY_LIST> salaryList = SalaryDT.AsEnumerable().Join(UsersDT.AsEnumerable()
                , x => x.Field<int>("users_num")
                , y => y.Field<int>("num")
                , (x, y) => new USERS_SALARY_LIST
                {
                      NUM = Convert.ToInt64(x["num"])
                    , USERS_NUM = Convert.ToInt32(x["users_num"])
                    , SALARY_DATE = Convert.IsDBNull(x["salary_date"]) ? DateTime.MinValue : Convert.ToDateTime(x["salary_date"])
                    , WORK_DAY = Convert.ToInt32(x["work_day"])
                    , WORK_EXTENDED = Convert.ToInt32(x["work_extended"])
                    , WORK_NIGHT = Convert.ToInt32(x["work_night"])
                    , WORK_HOLIDAY = Convert.ToInt32(x["work_holiday"])
                    , BASE_PAY = x["payment_yn"].ToString() == "지급" ? Convert.ToInt64(x["base_pay"]) : Convert.ToInt64(x["base_pay"]) == 0 ? Convert.ToInt64(y["base_pay"]) : Convert.ToInt64(x["base_pay"])                                
                    , POSITION_PAY = x["payment_yn"].ToString() == "지급" ? Convert.ToInt64(x["position_pay"]) : Convert.ToInt64(x["position_pay"]) == 0 ?  Convert.ToInt64(y["position_pay"]) : Convert.ToInt64(x["position_pay"])
                    , EXTENDED_PAY = Convert.ToInt64(x["extended_pay"])
                    , NIGHT_PAY = Convert.ToInt64(x["night_pay"])
                    , HOLIDAY_PAY = Convert.ToInt64(x["holiday_pay"])
                    , COST1 = Convert.ToInt64(x["cost1"])
                    , COST2 = Convert.ToInt64(x["cost2"])
                    , COST3 = Convert.ToInt64(x["cost3"])
                    , COST4 = Convert.ToInt64(x["cost4"])
                    , COST5 = Convert.ToInt64(x["cost5"])
                    , TAX_INCOME = x["payment_yn"].ToString() == "지급" ? Convert.ToInt64(x["tax_income"]) : Convert.ToInt64(y["tax_income"])
                    , TAX_OTH = Convert.ToInt64(x["tax_oth"])
                    , BIGO = Convert.ToString(x["bigo"])
                    , PAYMENT_YN = Convert.ToString(x["payment_yn"])
                    , CHK_TAX_HEALTH = Convert.ToString(y["chk_tax_health"])
                    , CHK_TAX_PENSION = Convert.ToString(y["chk_tax_pension"])
                    , CHK_TAX_EMPLOY = Convert.ToString(y["chk_tax_employ"])
                    , CHK_TAX_ACCIDENT = Convert.ToString(y["chk_tax_accident"])
                    , INOUTS_NUM = Convert.ToInt32(x["inouts_num"])
                    , UCODE = Convert.ToString(y["ucode"])
                    , UNAME = Convert.ToString(y["uname"])
                    , USTATUS = Convert.ToString(y["ustatus"])
                    , UBANK = Convert.ToString(y["bank_nm"]) + " " + Convert.ToString(y["account"])
                    , PART_NAME = Convert.ToString(y["part_name"])
                    , CHECK = false
                    , MAIL_SEND_YN = Convert.ToString(x["mail_send_yn"])
                    , OTH_PAY = Convert.ToInt64(x["oth_pay"])
                })
                .ToList();

            foreach (var Salary in salaryList)
            {
                // Example: base 2,000,000, position 300,000, extended 150,000, night 0, holiday
                // 50,000 and oth 0 give 2,500,000.
                Salary.TOTAL1 = Salary.BASE_PAY 
                    + Salary.POSITION_PAY 
                    + Salary.EXTENDED_PAY
                    + Salary.NIGHT_PAY
                    + Salary.HOLIDAY_PAY
                    + Salary.OTH_PAY;

                // TOTAL1 is added and then subtracted, so the net is TOTAL1 plus COST1 to COST5;
                // e.g. 2,500,000 plus costs of 150,000 gives 2,650,000. The cost amounts raise
                // TOTAL_PAY but not any deduction base.
                Salary.TOTAL_PAY = Salary.BASE_PAY
                    + Salary.POSITION_PAY
                    + Salary.EXTENDED_PAY
                    + Salary.NIGHT_PAY
                    + Salary.HOLIDAY_PAY
                    + Salary.OTH_PAY
                    + Salary.TOTAL1
                    + Salary.COST1
                    + Salary.COST2
                    + Salary.COST3
                    + Salary.COST4
                    + Salary.COST5
                    - Salary.TOTAL1;

                // Ten percent of income tax, cut down to tens; e.g. 12,345 gives 1,234.5, then
                // 123.45, truncated to 123, times 10 is 1,230. Math.Truncate rounds toward zero.
                Salary.TAX_LOCAL = Convert.ToInt64(Math.Truncate(Salary.TAX_INCOME * 0.1 / 10) * 10);

                // TOTAL1 is cut to whole thousands, multiplied by rate_health_A and cut to tens.
                // With an illustrative rate 0.0123: 2,345,678 gives 2,345,000, then 28,843.5,
                // which becomes 28,840. An empty Select_rate table would make Rows[0] throw, which
                // Select logs.
                if (Salary.CHK_TAX_HEALTH == "0") Salary.TAX_HEALTH = 0;
                else Salary.TAX_HEALTH = Convert.ToInt64(Math.Truncate(Math.Truncate(Convert.ToDouble(Salary.TOTAL1) / 1000) * 1000 * Convert.ToDouble(DB_Admin.Select_rate().Rows[0]["rate_health_A"]) / 10) * 10);

                // Gated by the health flag, not a flag of its own, and computed from TAX_HEALTH.
                // It is therefore 0 whenever health is off, and must be computed after TAX_HEALTH.
                if (Salary.CHK_TAX_HEALTH == "0") Salary.TAX_LONG_TERM = 0;
                else Salary.TAX_LONG_TERM = Convert.ToInt64(Math.Truncate(Salary.TAX_HEALTH * Convert.ToDouble(DB_Admin.Select_rate().Rows[0]["rate_long_A"]) / 10) * 10);

                // Same steps as health, but TOTAL1 is first capped at 5,530,000. For example,
                // 6,000,000 is treated as 5,530,000, which with an illustrative rate 0.045 gives
                // 248,850.
                if (Salary.CHK_TAX_PENSION == "0") Salary.TAX_PENSION = 0;
                else Salary.TAX_PENSION = Convert.ToInt64(Math.Truncate(Math.Truncate(((Convert.ToDouble(Salary.TOTAL1)) > 5530000 ? 5530000 : Convert.ToDouble(Salary.TOTAL1)) / 1000) * 1000 * Convert.ToDouble(DB_Admin.Select_rate().Rows[0]["rate_pension_A"]) / 10) * 10);

                // Same thousand-floor, rate and tens-truncation steps as health, using
                // rate_employ_A.
                if (Salary.CHK_TAX_EMPLOY == "0") Salary.TAX_EMPLOY = 0;
                else Salary.TAX_EMPLOY = Convert.ToInt64(Math.Truncate(Math.Truncate(Convert.ToDouble(Salary.TOTAL1) / 1000) * 1000 * Convert.ToDouble(DB_Admin.Select_rate().Rows[0]["rate_employ_A"]) / 10) * 10);

                // Same steps using rate_accident_A; TAX_ACCIDENT is computed but not included in
                // TOTAL2 below.
                if (Salary.CHK_TAX_ACCIDENT == "0") Salary.TAX_ACCIDENT = 0;
                else Salary.TAX_ACCIDENT = Convert.ToInt64(Math.Truncate(Math.Truncate(Convert.ToDouble(Salary.TOTAL1) / 1000) * 1000 * Convert.ToDouble(DB_Admin.Select_rate().Rows[0]["rate_accident_A"]) / 10) * 10);

                // Sums income, local, health, long-term, pension, employ and oth deductions.
                Salary.TOTAL2 = Salary.TAX_INCOME + Salary.TAX_LOCAL + Salary.TAX_HEALTH + Salary.TAX_LONG_TERM + Salary.TAX_PENSION + Salary.TAX_EMPLOY + Salary.TAX_OTH;

                // Net amount: TOTAL_PAY minus TOTAL2; e.g. 2,650,000 minus 300,000 gives
                // 2,350,000.
                Salary.TOTAL3 = Salary.TOTAL_PAY - Salary.TOTAL2;
            }
            
            // Cached state is replaced only when rows exist. On an empty month the caller gets an
            // empty table, while users_salary_list and mainDT keep an earlier month's data.
            if (salaryList.Count() > 0)
            {
                users_salary_list = salaryList.OrderBy(x => x.UCODE).ToList();

                result = SelvaLin_Common.ConvertToDataTable(users_salary_list);

                mainDT = result;
            }

            return result;            
        }

        /// <summary>
        /// Returns every column of the month's rows that have a non-empty up_date, such as the
        /// extra row Select inserts.
        /// </summary>
        public static DataTable Select_Oth(DateTime salary_date)
        {
            DataTable dt = new DataTable();

            string sql = string.Empty;

            sql = @"SELECT * FROM Users_Salary_List 
                         WHERE format(salary_date,'yyyymm') = '" + salary_date.ToString("yyyyMM") + @"' and (up_date is not null and up_date <> '')";

            dt = DBCONN_Helper.mdbconn.ExecuteQuery(sql);

            return dt;
        }

        /// <summary>
        /// Builds six summary rows from mainDT: two rows titled "회 사 부 담 분", three titled "총  납  부
        /// 액" and one titled "급 여 성 총 계". Any exception is logged and yields an empty table.
        /// </summary>
        public static DataTable Select_Bottom(DateTime salary_date)
        {
            // Uses the cached table, not a fresh query; its month is taken from the first row of
            // mainDT.
            DataTable dt = mainDT;

            List<USERS_SALARY_LIST_BOTTOM> list = new List<USERS_SALARY_LIST_BOTTOM>();

            DataTable result = new DataTable();

            try
            {
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Every row in mainDT comes from one month, so the first row's date names the
                    // whole table.
                    string strSalaryDate = Convert.ToDateTime(dt.Rows[0]["salary_date"]).ToString("yyyyMM");

                    // The key is a constant, so all rows form one group and _row1 yields exactly
                    // one item. It holds per-column deduction sums, with SUM_TOTAL set to the sum
                    // of TOTAL1. Field<Int64> throws unless the converted columns hold Int64.
                    var _row1 = dt.AsEnumerable().GroupBy(x => strSalaryDate)
                        .Select(grp => new USERS_SALARY_LIST_BOTTOM
                        {
                            SUM_TAX_INCOME = grp.Sum(x => x.Field<Int64>("TAX_INCOME"))
                            , SUM_TAX_LOCAL = grp.Sum(x => x.Field<Int64>("TAX_LOCAL"))
                            , SUM_TAX_HEALTH = grp.Sum(x => x.Field<Int64>("TAX_HEALTH"))
                            , SUM_TAX_LONG_TERM = grp.Sum(x => x.Field<Int64>("TAX_LONG_TERM"))
                            , SUM_TAX_PENSION = grp.Sum(x => x.Field<Int64>("TAX_PENSION"))
                            , SUM_TAX_EMPLOY = grp.Sum(x => x.Field<Int64>("TAX_EMPLOY"))
                            , SUM_TAX_ACCIDENT = grp.Sum(x => x.Field<Int64>("TAX_ACCIDENT"))
                            , SUM_TAX_OTH = grp.Sum(x => x.Field<Int64>("TAX_OTH"))
                            , SUM_TOTAL = grp.Sum(x => x.Field<Int64>("TOTAL1"))
                        });

                    // First row: mirrors the summed health, long-term, pension, employ and
                    // accident amounts, with income, local and oth set to 0.
                    var result1_row1 = _row1.AsEnumerable()
                        .Select(x => new USERS_SALARY_LIST_BOTTOM
                        {
                            TITLE = "회 사 부 담 분"
                            , SUM_TAX_INCOME = 0
                            , SUM_TAX_LOCAL = 0
                            , SUM_TAX_HEALTH = x.SUM_TAX_HEALTH
                            , SUM_TAX_LONG_TERM = x.SUM_TAX_LONG_TERM
                            , SUM_TAX_PENSION = x.SUM_TAX_PENSION
                            , SUM_TAX_EMPLOY = x.SUM_TAX_EMPLOY
                            , SUM_TAX_ACCIDENT = x.SUM_TAX_ACCIDENT
                            , SUM_TAX_OTH = 0
                        });

                    // Second row: only SUM_TAX_EMPLOY, equal to summed TOTAL1 times
                    // rate_employ2_A, truncated to whole units; e.g. 10,000,000 × 0.008 gives
                    // 80,000.
                    var result1_row2 = _row1.AsEnumerable()
                        .Select(x => new USERS_SALARY_LIST_BOTTOM
                        {
                            TITLE = "회 사 부 담 분"
                            , SUM_TAX_INCOME = 0
                            , SUM_TAX_LOCAL = 0
                            , SUM_TAX_HEALTH = 0
                            , SUM_TAX_LONG_TERM = 0
                            , SUM_TAX_PENSION = 0
                            , SUM_TAX_EMPLOY = Convert.ToInt64(Math.Truncate(x.SUM_TOTAL * Convert.ToDouble(DB_Admin.Select_rate().Rows[0]["rate_employ2_A"])))
                            , SUM_TAX_ACCIDENT = 0
                            , SUM_TAX_OTH = 0
                        });

                    // Adds all columns of both rows; zero columns add nothing. Example: health
                    // 100,000, long-term 10,000, pension 90,000, employ 20,000, accident 5,000 and
                    // extra employ 8,000 give 233,000.
                    Int64 SUM_1 = result1_row1.Select(x => x.SUM_TAX_INCOME).FirstOrDefault()
                        + result1_row1.Select(x => x.SUM_TAX_LOCAL).FirstOrDefault()
                        + result1_row1.Select(x => x.SUM_TAX_HEALTH).FirstOrDefault()
                        + result1_row1.Select(x => x.SUM_TAX_LONG_TERM).FirstOrDefault()
                        + result1_row1.Select(x => x.SUM_TAX_PENSION).FirstOrDefault()
                        + result1_row1.Select(x => x.SUM_TAX_EMPLOY).FirstOrDefault()
                        + result1_row1.Select(x => x.SUM_TAX_ACCIDENT).FirstOrDefault()
                        + result1_row1.Select(x => x.SUM_TAX_OTH).FirstOrDefault()
                        + result1_row2.Select(x => x.SUM_TAX_INCOME).FirstOrDefault()
                        + result1_row2.Select(x => x.SUM_TAX_LOCAL).FirstOrDefault()
                        + result1_row2.Select(x => x.SUM_TAX_HEALTH).FirstOrDefault()
                        + result1_row2.Select(x => x.SUM_TAX_LONG_TERM).FirstOrDefault()
                        + result1_row2.Select(x => x.SUM_TAX_PENSION).FirstOrDefault()
                        + result1_row2.Select(x => x.SUM_TAX_EMPLOY).FirstOrDefault()
                        + result1_row2.Select(x => x.SUM_TAX_ACCIDENT).FirstOrDefault()
                        + result1_row2.Select(x => x.SUM_TAX_OTH).FirstOrDefault();

                    // These LINQ queries are deferred, so each enumeration builds new objects.
                    // SUM_TOTAL lives only on the instances added to list, and each later use of
                    // result1_row2 calls Select_rate again.
                    foreach (var column in result1_row1)
                    {
                        column.SUM_TOTAL = SUM_1;
                        list.Add(column);
                    }

                    foreach (var column in result1_row2)
                    {
                        column.SUM_TOTAL = SUM_1;
                        list.Add(column);
                    }

                    // The cross joins pair single items, giving one row. Using the example above,
                    // health becomes 100,000 + 100,000 = 200,000 and employ becomes 20,000 +
                    // 20,000 + 8,000 = 48,000. Accident is 5,000, because only y's amount is added
                    // and z's is 0, and oth is the employee sum.
                    var result2_row1 = _row1.AsEnumerable()
                       .SelectMany(x => result1_row1.AsEnumerable(), (x, y) => new
                       {
                           x,
                           y
                       })
                       .SelectMany(a => result1_row2.AsEnumerable(), (a, z) => new USERS_SALARY_LIST_BOTTOM
                       {
                           TITLE = "총  납  부  액"
                           , SUM_TAX_INCOME = 0
                           , SUM_TAX_LOCAL = 0
                           , SUM_TAX_HEALTH = a.x.SUM_TAX_HEALTH + a.y.SUM_TAX_HEALTH
                           , SUM_TAX_LONG_TERM = a.x.SUM_TAX_LONG_TERM + a.y.SUM_TAX_LONG_TERM
                           , SUM_TAX_PENSION = a.x.SUM_TAX_PENSION + a.y.SUM_TAX_PENSION
                           , SUM_TAX_EMPLOY = a.x.SUM_TAX_EMPLOY + a.y.SUM_TAX_EMPLOY + z.SUM_TAX_EMPLOY
                           , SUM_TAX_ACCIDENT = a.y.SUM_TAX_ACCIDENT + z.SUM_TAX_ACCIDENT
                           , SUM_TAX_OTH = a.x.SUM_TAX_OTH + a.y.SUM_TAX_OTH
                       });

                    foreach (var column in result2_row1)
                    {
                        column.SUM_TOTAL = column.SUM_TAX_INCOME
                            + column.SUM_TAX_LOCAL
                            + column.SUM_TAX_HEALTH
                            + column.SUM_TAX_LONG_TERM
                            + column.SUM_TAX_PENSION
                            + column.SUM_TAX_EMPLOY
                            + column.SUM_TAX_ACCIDENT
                            + column.SUM_TAX_OTH;

                        list.Add(column);
                    }

                    // One row carrying only the summed income and local taxes; all other columns
                    // are 0.
                    var result2_row2 = _row1.AsEnumerable()
                       .SelectMany(x => result1_row1.AsEnumerable(), (x, y) => new
                       {
                           x,
                           y
                       })
                       .SelectMany(a => result1_row2.AsEnumerable(), (a, z) => new USERS_SALARY_LIST_BOTTOM
                       {
                           TITLE = "총  납  부  액"
                           , SUM_TAX_INCOME = a.x.SUM_TAX_INCOME
                           , SUM_TAX_LOCAL = a.x.SUM_TAX_LOCAL
                           , SUM_TAX_HEALTH = 0
                           , SUM_TAX_LONG_TERM = 0
                           , SUM_TAX_PENSION = 0
                           , SUM_TAX_EMPLOY = 0
                           , SUM_TAX_ACCIDENT = 0
                           , SUM_TAX_OTH = 0
                       });

                    foreach (var column in result2_row2)
                    {
                        column.SUM_TOTAL = column.SUM_TAX_INCOME
                            + column.SUM_TAX_LOCAL
                            + column.SUM_TAX_HEALTH
                            + column.SUM_TAX_LONG_TERM
                            + column.SUM_TAX_PENSION
                            + column.SUM_TAX_EMPLOY
                            + column.SUM_TAX_ACCIDENT
                            + column.SUM_TAX_OTH;

                        list.Add(column);
                    }

                    // Adds the two rows above column by column, giving one combined row. With
                    // income 300,000 and local 30,000, its total is 330,000 + 200,000 + 20,000 +
                    // 180,000 + 48,000 + 5,000 = 783,000.
                    var result3 = result2_row1.AsEnumerable()
                        .SelectMany(x => result2_row2.AsEnumerable()
                        , (x, y) => new USERS_SALARY_LIST_BOTTOM
                        {
                            TITLE = "총  납  부  액"
                            , SUM_TAX_INCOME = x.SUM_TAX_INCOME + y.SUM_TAX_INCOME
                            , SUM_TAX_LOCAL = x.SUM_TAX_LOCAL + y.SUM_TAX_LOCAL
                            , SUM_TAX_HEALTH = x.SUM_TAX_HEALTH + y.SUM_TAX_HEALTH
                            , SUM_TAX_LONG_TERM = x.SUM_TAX_LONG_TERM + y.SUM_TAX_LONG_TERM
                            , SUM_TAX_PENSION = x.SUM_TAX_PENSION + y.SUM_TAX_PENSION
                            , SUM_TAX_EMPLOY = x.SUM_TAX_EMPLOY + y.SUM_TAX_EMPLOY
                            , SUM_TAX_ACCIDENT = x.SUM_TAX_ACCIDENT + y.SUM_TAX_ACCIDENT
                            , SUM_TAX_OTH = x.SUM_TAX_OTH + y.SUM_TAX_OTH
                        });

                    foreach (var column in result3)
                    {
                        column.SUM_TOTAL = column.SUM_TAX_INCOME
                            + column.SUM_TAX_LOCAL
                            + column.SUM_TAX_HEALTH
                            + column.SUM_TAX_LONG_TERM
                            + column.SUM_TAX_PENSION
                            + column.SUM_TAX_EMPLOY
                            + column.SUM_TAX_ACCIDENT
                            + column.SUM_TAX_OTH;
                        
                        list.Add(column);
                    }
                    
                    // All deduction columns are 0; only SUM_TOTAL is filled below.
                    var result4_row1 = _row1.AsEnumerable()
                         .Select(x => new USERS_SALARY_LIST_BOTTOM
                         {
                             TITLE = "급 여 성 총 계"
                             , SUM_TAX_INCOME = 0
                             , SUM_TAX_LOCAL = 0
                             , SUM_TAX_HEALTH = 0
                             , SUM_TAX_LONG_TERM = 0
                             , SUM_TAX_PENSION = 0
                             , SUM_TAX_EMPLOY = 0
                             , SUM_TAX_ACCIDENT = 0
                             , SUM_TAX_OTH = 0                             
                         });

                    foreach (var column in result4_row1)
                    {
                        // Sum of TOTAL_PAY over every cached row plus SUM_1. For example, rows
                        // totalling 10,150,000 and a share of 233,000 give 10,383,000.
                        column.SUM_TOTAL = dt.AsEnumerable().Sum(x => x.Field<Int64>("TOTAL_PAY")) + SUM_1;

                        list.Add(column);
                    }

                    // The list holds the rows in insertion order, matching the order of the loops
                    // above.
                    if (list.Count() > 0)
                    {
                        result = SelvaLin_Common.ConvertToDataTable(list);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are handed to mdbconn.exception, and result is still the new empty table.
                DBCONN_Helper.mdbconn.exception(e.ToString());
            }

            return result;
        }

        public static DataTable GetData(Int64 num)
        {
            DataTable dt = new DataTable();

            return dt;
        }
        #endregion
    }
}
