/*
 * Reads and writes the single set of settings kept in the Admin table: a salary_date, the rate_*
 * columns in A and B pairs, rate_employ2_A and salary_bank_num. Every method builds one SQL string
 * and passes it to DBCONN_Helper.mdbconn. Writes use ExecuteNonQuery, tables use ExecuteQuery and
 * single values use ExecuteScalar. The read queries replace nulls in SQL, so callers get numbers
 * without checking for DBNull. Select returns the rates as stored, while Select_rate returns them
 * divided by 100.
 */
using System;
using System.Linq;
using System.Data;

using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;


namespace selvalin
{
    /// <summary>
    /// Keeps no fields of its own; every method builds one statement and returns the helper's
    /// result directly.
    /// </summary>
    public static class DB_Admin
    {
        /// <summary>
        /// 입력
        /// dr - 입력할 데이터
        /// </summary>
        public static bool Insert(DataRow dr)
        {
            // Values are written in without quotes, so each column of dr must hold a number. The
            // thirteen arguments must stay in the same order as the column list, where
            // salary_bank_num is {11} and rate_employ2_A is {12}.
            string qry = string.Format(@"
                INSERT INTO Admin 
                ( 
                    salary_date                    
                    , rate_pension_A 
                    , rate_pension_B 
                    , rate_health_A 
                    , rate_health_B 
                    , rate_employ_A 
                    , rate_employ_B 
                    , rate_long_A 
                    , rate_long_B 
                    , rate_accident_A 
                    , rate_accident_B 
                    , salary_bank_num 
                    , rate_employ2_A 
                )
                VALUES
                (
                    {0}
                    , {1}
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
                )
                ", dr["salary_date"], dr["rate_pension_A"], dr["rate_pension_B"]
                , dr["rate_health_A"], dr["rate_health_B"]
                , dr["rate_employ_A"], dr["rate_employ_B"]
                , dr["rate_long_A"], dr["rate_long_B"]
                , dr["rate_accident_A"], dr["rate_accident_B"]
                , dr["salary_bank_num"], dr["rate_employ2_A"]);
            return DBCONN_Helper.mdbconn.ExecuteNonQuery(qry);
        }

        /// <summary>
        /// 수정
        /// dr - 수정할 데이터
        /// </summary>
        public static bool Update(DataRow dr)
        {
            // There is no where clause, so the same values are written into every row of Admin. In
            // the SET list rate_employ2_A comes before salary_bank_num, the reverse of Insert. The
            // argument list follows that order, so {11} and {12} must be changed together with
            // their arguments.
            string qry = string.Format(@"
                UPDATE Admin 
                SET
                    salary_date = {0}
                    , rate_pension_A = {1}
                    , rate_pension_B = {2}
                    , rate_health_A = {3}
                    , rate_health_B = {4}
                    , rate_employ_A = {5}
                    , rate_employ_B = {6}
                    , rate_long_A = {7}
                    , rate_long_B = {8}
                    , rate_accident_A = {9}
                    , rate_accident_B = {10} 
                    , rate_employ2_A = {11}
                    , salary_bank_num = {12}
            ", dr["salary_date"], dr["rate_pension_A"], dr["rate_pension_B"]
                , dr["rate_health_A"], dr["rate_health_B"]
                , dr["rate_employ_A"], dr["rate_employ_B"]
                , dr["rate_long_A"], dr["rate_long_B"]
                , dr["rate_accident_A"], dr["rate_accident_B"]
                , dr["rate_employ2_A"], dr["salary_bank_num"]);
            return DBCONN_Helper.mdbconn.ExecuteNonQuery(qry);
        }

        /// <summary>
        /// 선택 삭제
        /// num - 삭제할 데이터
        /// </summary>
        public static bool Delete(long num)
        {
            
            return true;
        }

        /// <summary>
        /// 전체 데이터 가져오기
        /// </summary>
        public static DataTable Select()
        {
            // salary_date falls back to 1 both when it is null and when it is 0, so readers always
            // get a usable day. For example, a row with a null salary_date and rate_health_A of
            // 3.5 comes back as 1 and 3.5.
            DataTable dt = new DataTable();
            //가져올 컬럼이 null일 경우 0으로 변환
            string qry = @"
            select
                iif(isnull(salary_date), 1, iif(salary_date = 0, 1, salary_date)) as salary_date                  
                , iif(isnull(rate_pension_A), 0, rate_pension_A) as rate_pension_A
                , iif(isnull(rate_pension_B), 0, rate_pension_B) as rate_pension_B
                , iif(isnull(rate_health_A), 0, rate_health_A) as rate_health_A
                , iif(isnull(rate_health_B), 0, rate_health_B) as rate_health_B
                , iif(isnull(rate_employ_A), 0, rate_employ_A) as rate_employ_A
                , iif(isnull(rate_employ_B), 0, rate_employ_B) as rate_employ_B
                , iif(isnull(rate_long_A), 0, rate_long_A) as rate_long_A
                , iif(isnull(rate_long_B), 0, rate_long_B) as rate_long_B
                , iif(isnull(rate_accident_A), 0, rate_accident_A) as rate_accident_A
                , iif(isnull(rate_accident_B), 0, rate_accident_B) as rate_accident_B
                , iif(isnull(salary_bank_num), 0, salary_bank_num) as salary_bank_num
                , iif(isnull(rate_employ2_A), 0, rate_employ2_A) as rate_employ2_A 
            from Admin";
            dt = DBCONN_Helper.mdbconn.ExecuteQuery(qry);
            return dt;
        }

        /// <summary>
        /// 조건 검색
        /// strWhere - Where 조건문
        /// ex) " where закуп_num = " + num
        /// </summary>
        public static DataTable Select(string strWhere)
        {
            // strWhere is appended as written after the table name, so it must begin with the
            // where keyword, or be empty to read every row. The same null defaults as Select apply
            // to the rows it returns.
            DataTable dt = new DataTable();
            string qry = @"
                select 
                    iif(isnull(salary_date), 1, iif(salary_date = 0, 1, salary_date)) as salary_date                  
                    , iif(isnull(rate_pension_A), 0, rate_pension_A) as rate_pension_A
                    , iif(isnull(rate_pension_B), 0, rate_pension_B) as rate_pension_B
                    , iif(isnull(rate_health_A), 0, rate_health_A) as rate_health_A
                    , iif(isnull(rate_health_B), 0, rate_health_B) as rate_health_B
                    , iif(isnull(rate_employ_A), 0, rate_employ_A) as rate_employ_A
                    , iif(isnull(rate_employ_B), 0, rate_employ_B) as rate_employ_B
                    , iif(isnull(rate_long_A), 0, rate_long_A) as rate_long_A
                    , iif(isnull(rate_long_B), 0, rate_long_B) as rate_long_B
                    , iif(isnull(rate_accident_A), 0, rate_accident_A) as rate_accident_A
                    , iif(isnull(rate_accident_B), 0, rate_accident_B) as rate_accident_B
                    , iif(isnull(salary_bank_num), 0, salary_bank_num) as salary_bank_num
                    , iif(isnull(rate_employ2_A), 0, rate_employ2_A) as rate_employ2_A 
                from Admin " + strWhere;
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
            return dt;
        }

        /// <summary>
        /// 사원급여비율 가져오기
        /// </summary>
        public static DataTable Select_rate()
        {
            // Each stored rate is multiplied by 0.01 to turn a percentage into a fraction, so 4.5
            // becomes 0.045. Null times 0.01 is still null, so the isnull test catches missing
            // rates and yields 0. salary_date and salary_bank_num are not part of this result.
            DataTable dt = new DataTable();
            string qry = @"
            select 
                 iif(isnull((rate_pension_A * 0.01)), 0, (rate_pension_A * 0.01)) as rate_pension_A 
                , iif(isnull((rate_pension_B * 0.01)), 0, (rate_pension_B * 0.01)) as rate_pension_B
                , iif(isnull((rate_health_A * 0.01)), 0, (rate_health_A * 0.01)) as rate_health_A
                , iif(isnull((rate_health_B * 0.01)), 0, (rate_health_B * 0.01)) as rate_health_B
                , iif(isnull((rate_employ_A * 0.01)), 0, (rate_employ_A * 0.01)) as rate_employ_A
                , iif(isnull((rate_employ_B * 0.01)), 0, (rate_employ_B * 0.01)) as rate_employ_B
                , iif(isnull((rate_long_A * 0.01)), 0, (rate_long_A * 0.01)) as rate_long_A
                , iif(isnull((rate_long_B * 0.01)), 0, (rate_long_B * 0.01)) as rate_long_B
                , iif(isnull((rate_accident_A * 0.01)), 0, (rate_accident_A * 0.01)) as rate_accident_A
                , iif(isnull((rate_accident_B * 0.01)), 0, (rate_accident_B * 0.01)) as rate_accident_B
                , iif(isnull((rate_employ2_A * 0.01)), 0, (rate_employ2_A * 0.01)) as rate_employ2_A
            from Admin";
            dt = DBCONN_Helper.mdbconn.ExecuteQuery(qry);
            return dt;
        }

        //급여일자 가져오기
        public static int Select_Salary_Date()
        {
            object obj_salary_date = null;
            int salary_date;
            string qry = @"
            select 
                iif(isnull(salary_date), 1, iif(salary_date = 0, 1, salary_date)) as salary_date           
            from Admin";
            // The query has one output column, salary_date, already defaulted to 1 when null or
            // zero. Convert.ToInt32 then turns the returned object into an int.
            obj_salary_date = DBCONN_Helper.mdbconn.ExecuteScalar(qry);
            salary_date = Convert.ToInt32(obj_salary_date);
            return salary_date;
        }

        /// <summary>
        /// Runs any scalar query and returns its text, except that a result equal to a boxed Int32
        /// zero comes back as an empty string. Equals(0) compares against an Int32, so a zero of
        /// another numeric type, such as a double, is returned as its text.
        /// </summary>
        public static string Value(string qry)
        {
            object Result = DBCONN_Helper.mdbconn.ExecuteScalar(qry);
            return (Result.Equals(0) ) ? string.Empty : Result.ToString();
        }

        /// <summary>
        /// Works like Value but returns an int. An Int32 zero maps straight to 0, and anything else
        /// goes through Convert.ToInt32, which rounds a fractional number to the nearest even
        /// integer, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public static int Value_Int(string qry)
        {
            object Result = DBCONN_Helper.mdbconn.ExecuteScalar(qry);
            return (Result.Equals(0)) ? 0 : Convert.ToInt32(Result);
        }
    }

}
