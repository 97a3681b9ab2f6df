using System;

namespace selvalin
{
    public partial class DBCONN
    {
        #region 급여관리

        /// <summary>
        /// The num of the pay list of one month (EmpSalaryList, the list INPUTEmpSalaryAdd enters the
        /// month's salaries under); yy and mm are stored as text, the month zero-padded. A month with
        /// no list yet gets one, with empty totals. 0 when it cannot be read or added.
        /// </summary>
        public long Db_EmpSalaryListNum(int yy, int mm)
        {
            object num = run_scalar("SELECT num FROM EmpSalaryList WHERE yy=? AND mm=?", yy.ToString(), mm.ToString("00"));
            if (num == null)
            {
                run_query("INSERT INTO EmpSalaryList (yy, mm, price_total, user_count, user_nplan, user_plan, user_nrecv, user_recv, notice, edate) VALUES (?, ?, 0, 0, 0, 0, 0, 0, '', ?)",
                    yy.ToString(), mm.ToString("00"), DateTime.Now);
                num = run_scalar("SELECT num FROM EmpSalaryList WHERE yy=? AND mm=?", yy.ToString(), mm.ToString("00"));
            }
            return num == null ? 0 : Convert.ToInt64(num);
        }

        #endregion
    }
}
