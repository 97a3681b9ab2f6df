/*
 * Reads and writes monthly salary data for the `DBCONN` class over one shared OleDb command
 * (`Oledbcomm`) and adapter (`Oledbadapter`), using Access SQL with `IIF`, `cstr` and `#date#`
 * literals. `EmpSalaryList` holds one row per pay run with its summary counts. `EmpSalary` holds
 * one row per user per `yy`/`mm`. `EmpRecv` and `EmpDeduct` rows point to an `EmpSalary` row
 * through their `list_num`, and their `attr_num` points to an `EmpAttr` item definition. Every
 * method overwrites the shared command text, so parameterised methods clear `Parameters` before
 * and after use to keep leftover `?` values from binding to the next command. Readers return a
 * `DataTable` (most use the shared `dt` field), and writers return counts or flags; errors go to
 * `exception` and a fallback value is returned instead.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
namespace selvalin
{
    public partial class DBCONN
    {
        /// <summary>
        /// Deletes a pay run and the rows hanging off it. Returns 1 when every statement ran, or 0
        /// after the first exception; statements that ran before the failure are not undone.
        /// </summary>
        public long Db_deleteEmpSalaryList(long num)
        {
            try
            {
                Oledbcomm.CommandText = string.Format("DELETE FROM EmpSalaryList where num={0}", num);
                Oledbcomm.ExecuteNonQuery();

                // The salary row numbers are read into `dt` after the list row is gone but before
                // the salary rows are deleted, so the loop still knows each `EmpSalary.num` and
                // can delete its receipt and deduction rows.
                Oledbcomm.CommandText = string.Format("SELECT num FROM EmpSalary where list_num={0}", num);
                dt = new DataTable();
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);

                foreach (DataRow dr in dt.Rows)
                {
                    long EmpSalaryNum = 0;

                    // An unreadable `num` leaves `EmpSalaryNum` at 0, and the two deletes below
                    // then target `list_num = 0`.
                    try
                    {
                        EmpSalaryNum = Convert.ToInt64(dr["num"]);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }

                    // This deletes every salary row of the run on the first pass; later passes
                    // match nothing, but the loop still uses each row's number read earlier.
                    Oledbcomm.CommandText = string.Format("DELETE FROM EmpSalary where list_num={0}", num);
                    Oledbcomm.ExecuteNonQuery();

                    Oledbcomm.CommandText = string.Format("DELETE FROM EmpRecv where list_num={0}", EmpSalaryNum);
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = string.Format("DELETE FROM EmpDeduct where list_num={0}", EmpSalaryNum);
                    Oledbcomm.ExecuteNonQuery();

                }

                return 1;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return 0;
            }

        }

        /// <summary>
        /// Sets the notice text of one pay run and returns true only when a row was changed; an
        /// unknown `num` gives false.
        /// </summary>
        public bool Db_updateEmpSalaryNotice(long num, string content)
        {
            Oledbcomm.CommandText = string.Format("UPDATE `EmpSalaryList` SET  `notice` =  ? WHERE  `EmpSalaryList`.`num` ={0}", num);
            Oledbcomm.Parameters.Clear();
            // A null notice is stored as an empty string.
            Oledbcomm.Parameters.AddWithValue("?", content ?? "");
            try
            {
                return Oledbcomm.ExecuteNonQuery() == 0 ? false : true;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return false;
            }
            finally
            {
                // Runs on success and on failure, so the notice value never stays bound for the
                // next method that uses `Oledbcomm`.
                Oledbcomm.Parameters.Clear();
            }
        }

        /// <summary>
        /// Lists users joined to their part name. An empty `str` returns all users ordered by
        /// number; otherwise it returns users whose name contains `str`, matched with `%` on both
        /// sides as a bound parameter. On failure it returns whatever rows were filled.
        /// </summary>
        public DataTable Db_salary_user(string str)
        {
            dt = new DataTable("user");
            try
            {
                Oledbcomm.Parameters.Clear();
                if (str == "")
                {
                    // `cstr(udate)` brings the join date back as text in column `u_date`, so the
                    // loop below can rewrite it in place as a formatted string.
                    Oledbcomm.CommandText = "select Users.num,ucode,uname,uresno,zipcode,uaddress1,uaddress2,uphone,ucellphone, cstr(udate) as u_date ,part_name, ustatus,umemo from Users LEFT OUTER JOIN Part ON Part.num=Users.part_num order by Users.num";
                }
                else
                {
                    Oledbcomm.CommandText = "select Users.num,ucode,uname,uresno,zipcode,uaddress1,uaddress2,uphone,ucellphone, cstr(udate) as u_date ,part_name, ustatus,umemo from Users LEFT OUTER JOIN Part ON Part.num=Users.part_num where uname like ?";
                    Oledbcomm.Parameters.AddWithValue("?", "%" + str + "%");
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The `"u"` format starts with year-month-day followed by the time, so the
                    // first ten characters keep just the date part.
                    dt.Rows[i]["u_date"] = Convert.ToDateTime(dt.Rows[i]["u_date"]).ToString("u").Substring(0, 10);
                    // Carriage returns and line feeds in the memo become spaces, so each memo
                    // fills a single line.
                    dt.Rows[i]["umemo"] = dt.Rows[i]["umemo"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }

        /// <summary>
        /// Returns the stored summary row of one pay run, or an empty table if `num` matches
        /// nothing or the query fails.
        /// </summary>
        public DataTable Db_salary(long num)
        {
            dt = new DataTable("EmpSalaryList");
            try
            {
                // Declaring `price_total` before `Fill` makes the adapter load it into an `Int64`
                // column instead of inferring the type from the source.
                dt.Columns.Add("price_total", typeof(Int64));
                string q = string.Format("SELECT num, yy, mm, edate, notice, price_total, user_count, user_nplan, user_plan, user_nrecv, user_recv FROM EmpSalaryList WHERE num ={0}", num);
                Oledbcomm.CommandText = q;
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Recomputes the summary counts of pay run `salary_list_num` for the month of `firstdate`
        /// and writes them into its `EmpSalaryList` row. Returns `"Success"`, `"failed"` when the
        /// update throws, or `"DontGatherData"` when the totals cannot be read.
        /// </summary>
        public string Db_mtotalEmpSalaryList(long salary_list_num, DateTime firstdate)
        {
            dt = new DataTable("EmpSalaryList");
            string returnValue;
            try
            {


                dt.Columns.Add("price_total", typeof(Int64));
                // Counts users who joined on or before `firstdate` and whose `odate` text is not
                // earlier than it, left-joined to that month's salary rows. `Count(*)` counts
                // users, `Count(user_num)` counts only users with a salary row, and `recv` is 1
                // when the `complete_recv` text sorts after `firstdate`. A `firstdate` of year Y
                // and month M gives `yy='Y'`, `mm='MM'` with two digits, a `#Y/MM/dd#` literal and
                // a `'Y-MM-dd'` string.
                Oledbcomm.CommandText = string.Format(@"SELECT Count(*) as user_count,  Count(EmpSalary.user_num) as planned, IIF(isnull(sum(EmpSalary.recv)), 0, sum(EmpSalary.recv)) as user_recv, 
IIF(isnull(sum(EmpSalary.price_basic + EmpSalary.price_benefit)), 0, sum(EmpSalary.price_basic + EmpSalary.price_benefit)) as price_total 
  FROM (Users left join 
(SELECT user_num, yy, mm, IIF(complete_recv > '{3}', 1, 0) as recv ,  price_basic, price_benefit FROM EmpSalary where yy='{0}' and mm='{1}' ) as EmpSalary ON (Users.num = EmpSalary.user_num))
WHERE Users.udate <= #{2}# and Users.odate >= '{3}'", firstdate.ToString("yyyy"), firstdate.ToString("MM"), firstdate.ToString("yyyy-MM-dd").Replace('-'
                                , '/'), firstdate.ToString("yyyy-MM-dd"));
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return "DontGatherData";
            }

            if (dt.Rows.Count < 1)
            {
                return "DontGatherData";
            }

            // An aggregate query always returns one row, and the `IIF(isnull…)` wrappers turn
            // empty sums into 0, so the conversions below normally see numbers.
            long price_total = Convert.ToInt64(dt.Rows[0]["price_total"]);

            long user_count = Convert.ToInt64(dt.Rows[0]["user_count"]);
            // Worked example: 10 users, 7 with a salary row, 4 received gives `user_nplan` = 10 −
            // 7 = 3, `user_plan` = 7 − 4 = 3, and `user_nrecv` = 10 − 4 = 6.
            long user_nplan = user_count - Convert.ToInt64(dt.Rows[0]["planned"]);

            long user_recv = Convert.ToInt64(dt.Rows[0]["user_recv"]);

            long user_plan = Convert.ToInt64(dt.Rows[0]["planned"]) - Convert.ToInt64(dt.Rows[0]["user_recv"]);
            long user_nrecv = user_count - user_recv;



            try
            {
                // All six values are written as quoted text; the placeholders follow the argument
                // order, with `{0}` as the run number.
                Oledbcomm.CommandText = string.Format(@"UPDATE  EmpSalaryList SET  `price_total` =  '{1}',`user_count` =  '{2}',`user_nplan` =  '{3}',`user_plan` =  '{4}',`user_nrecv` =  '{5}',`user_recv` =  '{6}' WHERE  `EmpSalaryList`.`num` ={0}"
                                                        , salary_list_num, price_total, user_count, user_nplan, user_plan, user_nrecv, user_recv);
                Oledbcomm.ExecuteNonQuery();
                returnValue = "Success";
            }
            catch
            {
                returnValue = "failed";
            }
            return returnValue;

        }

        /// <summary>
        /// Builds a draft for the current month by copying the user's salary row from an earlier
        /// month. The copy is relabelled with the current `yy`/`mm`, gets the current time as
        /// `edate`, and has blank `complete_recv`, `memo` and `memo_admin`.
        /// </summary>
        public DataTable Db_getBeforeEmpSalary(long user_num, string before_yyyy, string before_mm, string current_yyyy, string current_mm)
        {
            dt = new DataTable("EmpSalary");
            try
            {
                // These four columns are not selected by the query, so they stay empty for the
                // caller to fill in.
                dt.Columns.Add("uname", typeof(string));
                dt.Columns.Add("ucode", typeof(string));
                dt.Columns.Add("part_name", typeof(string));
                dt.Columns.Add("ustatus", typeof(string));

                dt.Columns.Add("price_ref", typeof(Int64));
                dt.Columns.Add("price_basic", typeof(Int64));
                dt.Columns.Add("price_benefit", typeof(Int64));
                dt.Columns.Add("price_deduct", typeof(Int64));
                // The `:d4` and `:d2` formats have no effect on string arguments, so `before_yyyy`
                // and `before_mm` must already be padded the way `EmpSalary` stores them (for
                // example `"03"`, not `"3"`).
                Oledbcomm.CommandText = string.Format(@"SELECT num, list_num, user_num, '' as  complete_recv, NOW() as edate, '{3}' as yy, '{4}' as mm, '' as memo, '' as memo_admin, stype, price_ref, amount, amount_max, price_basic, price_recv, price_deduct, price_benefit 
FROM EmpSalary WHERE yy='{1:d4}' and mm = '{2:d2}' and user_num={0}", user_num, before_yyyy, before_mm, current_yyyy, current_mm);
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Lists every user employed in month `yy`/`mm` together with that month's salary row if
        /// one exists. Users without a salary row get `planned` set to the not-entered label,
        /// `salary_num` −1, zero amounts, and name, code, part, status, type, price and amount
        /// taken from `Users`; users with a row get that row's stored values.
        /// </summary>
        public DataTable Db_EmpSalaryUserList(string yy, string mm)
        {
            dt = new DataTable("EmpSalary");
            dt.Columns.Add("price_ref", typeof(Int64));
            dt.Columns.Add("price_basic", typeof(Int64));
            dt.Columns.Add("price_recv", typeof(Int64));
            dt.Columns.Add("price_deduct", typeof(Int64));
            dt.Columns.Add("price_benefit", typeof(Int64));

            // Adding a month to the 1st and going back one day gives the last day of the month,
            // for example the 30th for a 30-day month. A non-numeric `yy` or `mm` throws here,
            // outside the `try`.
            DateTime lastDay = Convert.ToDateTime(yy + "-" + mm + "-01").AddMonths(1).AddDays(-1);
            try
            {
                // A user is included when `udate` is on or before the month's last day and the
                // `odate` text is not earlier than it.
                Oledbcomm.CommandText = string.Format(@"
                         SELECT IIF(isnull(EmpSalary.num), '미입력', '입력') as planned,  IIF(isnull(EmpSalary.num), -1, EmpSalary.num) as salary_num, EmpSalary.list_num as list_num, Users.num as user_num, IIF(isnull(EmpSalary.part_name), Part.part_name, 
               EmpSalary.part_name) AS part_name, IIF(isnull(EmpSalary.uname), Users.uname, EmpSalary.uname) AS uname, 
               IIF(isnull(EmpSalary.ucode), Users.ucode, EmpSalary.ucode) AS ucode, IIF(isnull(EmpSalary.ustatus), 
               Users.ustatus, EmpSalary.ustatus) AS ustatus, EmpSalary.complete_recv as complete_recv, EmpSalary.edate as edate, EmpSalary.yy as yy, 
               EmpSalary.mm as mm, IIF(isnull(EmpSalary.[memo]), '', EmpSalary.[memo]) as `memo`, IIF(isnull(EmpSalary.memo_admin), '', EmpSalary.memo_admin) as memo_admin, IIF(isnull(EmpSalary.stype), Users.stype, EmpSalary.stype) AS stype, 
               IIF(isnull(EmpSalary.price_ref), Users.price, EmpSalary.price_ref) AS price_ref, IIF(isnull(EmpSalary.amount), 
               Users.amount, EmpSalary.amount) AS amount, IIF(isnull(EmpSalary.amount_max), 0, EmpSalary.amount_max) 
               AS amount_max, IIF(isnull(EmpSalary.price_basic), 0, EmpSalary.price_basic) AS price_basic, 
               IIF(isnull(EmpSalary.price_recv), 0, EmpSalary.price_recv) AS price_recv, IIF(isnull(EmpSalary.price_deduct), 0, 
               EmpSalary.price_deduct) AS price_deduct, IIF(isnull(EmpSalary.price_benefit), 0, EmpSalary.price_benefit) 
               AS price_benefit, Users.udate as udate, Users.odate as odate, Users.account as Account, Users.email as Email
FROM
 ( (SELECT * FROM Users WHERE Users.udate <= #{0}# and Users.odate >= '{3}' ) AS Users 
Left outer join (SELECT * FROM EmpSalary where yy='{1:d4}' and mm='{2:d2}') as EmpSalary On Users.num = EmpSalary.user_num) 
Left Outer Join Part On Users.part_num = Part.num",
                    lastDay.ToString("dd/MM/yyyy").Replace('-', '/'),
                    Convert.ToInt64(yy),
                    Convert.ToInt64(mm),
                    lastDay.ToString("yyyy-MM-dd")
                );
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns how many salary rows pay run `salaryNum` has for `user_num`; 0 means none, and
        /// also results when the count fails.
        /// </summary>
        public int Db_check_EmpSalary(long salaryNum, long user_num)
        {

            int count = 0;
            try
            {
                Oledbcomm.CommandText = string.Format("SELECT count(*) FROM EmpSalary WHERE list_num={0} and user_num={1}", salaryNum, user_num);
                count = Convert.ToInt32(Oledbcomm.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                exception(ex.Message);
            }

            return count;
        }

        /// <summary>
        /// Returns the salary row(s) of one user in one pay run, with a null `complete_recv` turned
        /// into an empty string and the money columns typed as `Int64`.
        /// </summary>
        public DataTable Db_EmpSalaryItem(long salaryNum, long user_num)
        {
            dt = new DataTable("EmpSalary");
            dt.Columns.Add("price_ref", typeof(Int64));
            dt.Columns.Add("price_basic", typeof(Int64));
            dt.Columns.Add("price_recv", typeof(Int64));
            dt.Columns.Add("price_deduct", typeof(Int64));
            dt.Columns.Add("price_benefit", typeof(Int64));
            try
            {
                Oledbcomm.CommandText = string.Format("SELECT num, list_num, user_num, part_name, ucode, uname, ustatus, " +
                        " IIF(isnull(complete_recv), '', complete_recv) as complete_recv, edate, yy, mm, [memo], memo_admin, stype, price_ref, amount, amount_max, price_basic, price_recv, price_deduct, price_benefit" +
                        " FROM EmpSalary WHERE list_num={0} and user_num={1}", salaryNum, user_num);
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Loads the fields used to report one salary row: the user's name, code, step, account and
        /// email, the row's month, base price, part, status, `amount_max` and memo, and the notice
        /// of its pay run.
        /// </summary>
        public DataTable Db_ReportEmpSalary(long salary_num)
        {
            dt = new DataTable();

            try
            {
                dt.Columns.Add("price_basic", typeof(Int64));
                Oledbcomm.CommandText =
                    string.Format(
                        @"SELECT Users.uname as uname, Users.ucode as ucode, EmpSalary.yy as yy, EmpSalary.mm as mm, 
EmpSalary.price_basic as price_basic, EmpSalary.part_name as part_name, EmpSalary.ustatus as ustatus, Users.sstep as sStep, Users.account as account, Users.email as email
, EmpSalary.amount_max as amount_max, EmpSalaryList.notice as notice, EmpSalary.`memo` as `memo`
from 
(Users Left outer join EmpSalary On Users.num = EmpSalary.user_num) 
Left Outer Join EmpSalaryList On EmpSalaryList.num = EmpSalary.list_num
where EmpSalary.num = {0}", salary_num).Replace("\r\n", " ");

                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Counts the user's salary rows in the month of `beforeMonthDT`; 0 means none or a failed
        /// query. The year and month are formatted as `"yyyy"` and `"MM"` before formatting, so
        /// they are already four and two digits.
        /// </summary>
        public int Db_check_BeforeEmpSalaryItem(long user_num, DateTime beforeMonthDT)
        {

            int count = 0;
            try
            {
                Oledbcomm.CommandText = string.Format("SELECT count(*) FROM EmpSalary WHERE user_num={0} and yy='{1:d4}' and mm='{2:d2}'", user_num, beforeMonthDT.ToString("yyyy"), beforeMonthDT.ToString("MM"));
                count = Convert.ToInt32(Oledbcomm.ExecuteScalar().ToString());

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return count;
        }

        /// <summary>
        /// Returns the `num` of the user's salary row for the given year and month, padded to four
        /// and two digits. With no matching row `ExecuteScalar` gives null and `ToString` throws,
        /// so the result stays 0 and the error is reported.
        /// </summary>
        public long getEmpSalaryNum(long user_num, long current_yy, long current_mm)
        {
            long value = 0;
            string q = string.Format("SELECT num FROM EmpSalary WHERE user_num = {0} and yy='{1:d4}' and mm='{2:d2}'", user_num, current_yy, current_mm);
            try
            {
                Oledbcomm.CommandText = q;
                string tmp = Oledbcomm.ExecuteScalar().ToString();
                value = Convert.ToInt64(tmp);

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return value;
        }
        /// <summary>
        /// Lists salary rows whose month falls between `startDT` and `endDT`, joined to the user's
        /// account, email and pay day. `recv_mod` `"recv"` keeps only unreceived rows, `"cancel"`
        /// keeps only rows received within the range, and any other value adds no filter.
        /// </summary>
        public DataTable Db_EmpSalaryBatchList(DateTime startDT, DateTime endDT, string recv_mod = "")
        {
            string additionQuery = "";

            switch (recv_mod)
            {
                case "recv":
                    // `& ''` turns a null `complete_recv` into an empty string, so null and blank
                    // both count as not received.
                    additionQuery = string.Format(@"and TRIM(EmpSalary.complete_recv & '') = ''");
                    break;
                case "cancel":
                    // `complete_recv` holds `yyyy-MM-dd` text (see `Db_completeRecv`), so
                    // comparing it as a string matches date order.
                    additionQuery = string.Format(
                        @" and TRIM(EmpSalary.complete_recv) >= '{0}' and TRIM(EmpSalary.complete_recv) <= '{1}'",
                        startDT.ToString("yyyy-MM-dd"), endDT.ToString("yyyy-MM-dd"));
                    break;
            }
            dt = new DataTable();
            try
            {
                dt.Columns.Add("price_basic", typeof(Int64));
                dt.Columns.Add("price_recv", typeof(Int64));
                dt.Columns.Add("price_deduct", typeof(Int64));
                dt.Columns.Add("price_benefit", typeof(Int64));
                dt.Columns.Add("price_total", typeof(Int64));

                // A month counts only when its first day lies in the range: `yy-mm-01` is compared
                // as text, so a `startDT` after the 1st leaves out its own month. Results are
                // ordered newest month first, then by pay day and receipt date, and `price_total`
                // is base plus benefit.
                Oledbcomm.CommandText = string.Format(
                    @"SELECT EmpSalary.yy as yy, EmpSalary.mm as mm, (EmpSalary.yy + '-'  + EmpSalary.mm), EmpSalary.yy+'-'+EmpSalary.mm as yymm,
EmpSalary.list_num as list_num, EmpSalary.ucode as ucode ,EmpSalary.edate as edate, EmpSalary.ustatus as ustatus, EmpSalary.uname as uname,  Users.account as Account, Users.email as Email,
EmpSalary.part_name as part_name, EmpSalary.num as num, EmpSalary.complete_recv as complete_recv, ('매월'+Users.sDate+ '일') as sDate, EmpSalary.price_basic as price_basic, EmpSalary.price_recv as price_recv, 
EmpSalary.price_deduct as price_deduct, EmpSalary.price_benefit as price_benefit
, (EmpSalary.price_basic + EmpSalary.price_benefit) as price_total
FROM 
EmpSalary LEFT OUTER JOIN Users ON (EmpSalary.user_num = Users.num)
WHERE (EmpSalary.yy+'-'+EmpSalary.mm+'-01') >= '{0}' and (EmpSalary.yy+'-'+EmpSalary.mm+'-01') <= '{1}'
 {2}
ORDER BY yy DESC, mm DESC,  sDate asc, complete_recv DESC

",
                    startDT.ToString("yyyy-MM-dd"),
                    endDT.ToString("yyyy-MM-dd"),
                    additionQuery);
                Oledbadapter.Fill(dt);

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Marks a salary row as received on the given day and returns true when a row changed.
        /// Inside this method `dt` is the `DateTime` parameter, not the shared table field.
        /// </summary>
        public bool Db_completeRecv(long salary_num, DateTime dt)
        {

            try
            {
                // The `yyyy-MM-dd` text written here is the format that the batch-list filters and
                // the pay-run totals compare against.
                Oledbcomm.CommandText = string.Format(@"UPDATE `EmpSalary` SET  `complete_recv` = '{1}' WHERE  `EmpSalary`.`num` ={0}", salary_num, dt.ToString("yyyy-MM-dd"));

                return Oledbcomm.ExecuteNonQuery() == 0 ? false : true;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Clears the receipt date of one salary row; the empty string makes the row count as
        /// unreceived in `Db_EmpSalaryBatchList`'s `"recv"` filter.
        /// </summary>
        public bool Db_cancelRecv(long salary_num)
        {

            try
            {
                Oledbcomm.CommandText = string.Format(@"UPDATE `EmpSalary` SET  `complete_recv` = '' WHERE  `EmpSalary`.`num` ={0}", salary_num);

                return Oledbcomm.ExecuteNonQuery() == 0 ? false : true;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Deletes only the `EmpSalary` row itself and returns true when it existed; its `EmpRecv`
        /// and `EmpDeduct` rows are left as they are.
        /// </summary>
        public bool Db_deleteEmpSalary(long salary_num)
        {
            try
            {
                Oledbcomm.CommandText = string.Format("DELETE FROM `EmpSalary` WHERE `num`={0}", salary_num);
                return Oledbcomm.ExecuteNonQuery() == 0 ? false : true;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Inserts a salary row for `list_num`/`user_num` from the first row of `nEmpSalary` and
        /// returns the new row's `num`. Returns 0 when the insert fails or changes nothing. An
        /// empty table throws on `Rows[0]` before the `try`, so that error reaches the caller. The
        /// `yy` and `mm` arguments are not used; the values come from the row.
        /// </summary>
        public long Db_insertNewEmpSalary(long list_num, long user_num, long yy, long mm, DataTable nEmpSalary)
        {

            long result = 0;

            DataRow dr = nEmpSalary.Rows[0];
            if (dr == null) return -1;

            try
            {

                Oledbcomm.Parameters.Clear();
                Oledbcomm.CommandText =
                    string.Format(@"INSERT INTO EmpSalary 
(list_num, user_num, ucode, uname, part_name, ustatus, yy, mm, edate, `memo`, stype, price_ref, amount, price_basic, price_recv, price_deduct, price_benefit, amount_max, memo_admin) VALUES (");

                Oledbcomm.CommandText += list_num + ", ";
                Oledbcomm.CommandText += user_num + ", ";

                // OleDb binds `?` by position, so each `AddWithValue` must come right after the
                // `?` it fills; the text fields go through parameters, while the numbers and the
                // year and month are pasted in as quoted text.
                Oledbcomm.CommandText += "?, ";
                Oledbcomm.Parameters.AddWithValue("?", dr["ucode"].ToString());
                Oledbcomm.CommandText += "?, ";
                Oledbcomm.Parameters.AddWithValue("?", dr["uname"].ToString());
                Oledbcomm.CommandText += "?,";
                Oledbcomm.Parameters.AddWithValue("?", dr["part_name"].ToString());
                Oledbcomm.CommandText += "?,";
                Oledbcomm.Parameters.AddWithValue("?", dr["ustatus"].ToString());
                Oledbcomm.CommandText += "'" + dr["yy"].ToString() + "',";
                // The month is padded to two digits, so `"3"` is stored as `"03"`, matching the
                // `mm` filters used elsewhere.
                Oledbcomm.CommandText += "'" + string.Format("{0:d2}", Convert.ToInt32(dr["mm"].ToString())) + "',";
                Oledbcomm.CommandText += "'" + DateTime.Now.ToString("yyyy-MM-dd") + "', ";
                Oledbcomm.CommandText += "?,";
                Oledbcomm.Parameters.AddWithValue("?", dr["memo"].ToString());
                Oledbcomm.CommandText += "?,";
                Oledbcomm.Parameters.AddWithValue("?", dr["stype"].ToString());
                Oledbcomm.CommandText += "'" + dr["price_ref"].ToString() + "',";
                Oledbcomm.CommandText += "'" + dr["amount"].ToString() + "',";
                Oledbcomm.CommandText += "'" + dr["price_basic"].ToString() + "',";
                Oledbcomm.CommandText += "'" + dr["price_recv"].ToString() + "',";
                Oledbcomm.CommandText += "'" + dr["price_deduct"].ToString() + "',";
                Oledbcomm.CommandText += "'" + dr["price_benefit"].ToString() + "',";
                Oledbcomm.CommandText += "'" + dr["amount_max"].ToString() + "',";
                Oledbcomm.CommandText += "?)";
                Oledbcomm.Parameters.AddWithValue("?", dr["memo_admin"].ToString());

                result = Oledbcomm.ExecuteNonQuery();
                Oledbcomm.Parameters.Clear();

                if (result > 0)
                {
                    // The new number is found by `list_num` and `user_num`; if more than one row
                    // matches, `ExecuteScalar` returns the first one's `num`.
                    Oledbcomm.CommandText =
                        string.Format("SELECT num FROM EmpSalary WHERE list_num = {0} and user_num={1}", list_num, user_num);
                    result = Convert.ToInt64(Oledbcomm.ExecuteScalar());
                }


            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }

            return result;
        }

        /// <summary>
        /// Deletes one `EmpRecv` row and returns the number of rows removed; −1, the number used
        /// for rows not yet stored, returns 0 without a query.
        /// </summary>
        public int Db_deleteEmpRecv(long num)
        {
            if (num == -1) return 0;

            int result = 0;

            try
            {
                Oledbcomm.CommandText = string.Format("DELETE From EmpRecv WHERE num={0}", num);
                result = Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                exception(ex.Message);
            }


            return result;
        }

        /// <summary>
        /// Same as `Db_deleteEmpRecv` for `EmpDeduct`: −1 is skipped, and 0 is also returned on
        /// failure.
        /// </summary>
        public int Db_deleteEmpDeduct(long num)
        {

            if (num == -1) return 0;

            int result = 0;
            try
            {
                Oledbcomm.CommandText = string.Format("DELETE From EmpDeduct WHERE num={0}", num);
                result = Oledbcomm.ExecuteNonQuery();

                return result;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return 0;
            }


        }

        /// <summary>
        /// Writes price, amount and applied flag from `item` into one `EmpRecv` row and returns the
        /// rows changed. The flag is read from `apply_values`, the raw column `EmpRecvList` loads,
        /// because its `apply` column holds a display label.
        /// </summary>
        public int Db_updateEmpRecv(long num, DataRow item)
        {
            int result = 0;
            try
            {
                Oledbcomm.CommandText = string.Format(@"UPDATE  `EmpRecv` SET  `price` =  '{1}',
`apply_amount` =  '{2}',
`apply` =  '{3}' WHERE  `EmpRecv`.`num` ={0};", num, item["price"], item["apply_amount"], item["apply_values"]);
                result = Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                exception(ex.Message);
                return 0;
            }

            return result;
        }

        /// <summary>
        /// Writes price and amount from `item` into one `EmpDeduct` row; returns the rows changed,
        /// or 0 on failure.
        /// </summary>
        public int Db_updateEmpDeduct(long num, DataRow item)
        {
            int result = 0;
            try
            {
                Oledbcomm.CommandText =
                    string.Format(@"UPDATE `EmpDeduct` SET `price` = '{1}', `apply_amount`='{2}' WHERE `EmpDeduct`.`num`={0};", num, item["price"], item["apply_amount"]);
                result = Oledbcomm.ExecuteNonQuery();
                return result;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return 0;
            }


        }

        /// <summary>
        /// Updates one `EmpAttr` definition, passing the name as a bound parameter and the price,
        /// amount and flag as quoted text. Returns the rows changed, or 0 on failure.
        /// </summary>
        public long Db_updateEmpAttr(long num, char value_apply, long value_price, decimal value_apply_amount, string attr_name)
        {
            long result = 0;

            try
            {
                Oledbcomm.CommandText = string.Format(@"UPDATE `EmpAttr` SET `price` = '{1}', `apply_amount`='{2}', `apply`='{3}', `attr_name`=? 
WHERE `EmpAttr`.`num`={0};", num, value_price, value_apply_amount, value_apply);
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("?", attr_name ?? "");
                result = Oledbcomm.ExecuteNonQuery();
                return result;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                return 0;
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }


        }

        /// <summary>
        /// Lists `EmpAttr` rows, filtered by `group` unless it is `"all"`, and by a name substring
        /// when `strSearch` is not empty. Parameters are added in the same order as their `?` in
        /// the `WHERE` clause, group first.
        /// </summary>
        public DataTable Db_EmpAttrList(string group = "all", string strSearch = "", bool boolEAddColumn = true)
        {
            dt = new DataTable("EmpAttr");
            string groupCause = "";
            Oledbcomm.Parameters.Clear();
            switch (group)
            {
                case "all":
                    break;
                default:
                    groupCause = " WHERE `group` = ?";
                    // Only the first three characters of `group` are matched; a value shorter than
                    // three characters throws here, before the `try`, so the error reaches the
                    // caller.
                    Oledbcomm.Parameters.AddWithValue("?", group.Substring(0, 3));
                    break;
            }
            if (strSearch != "")
            {
                if (groupCause == "")
                    groupCause = " WHERE `attr_name` like ?";
                else
                    groupCause += " AND `attr_name` like ?";
                Oledbcomm.Parameters.AddWithValue("?", "%" + strSearch + "%");
            }
            try
            {
                dt = new DataTable();
                // `price_total` is not selected, so when added it stays empty for the caller to
                // fill.
                if (boolEAddColumn) dt.Columns.Add("price_total", typeof(Int64));
                Oledbcomm.CommandText = string.Format(
@"SELECT num , attr_name, `apply`, apply_amount, price, edate FROM EmpAttr " + groupCause);
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }

        /// <summary>
        /// Returns one `EmpAttr` row by number, with `price` typed as `Int64`.
        /// </summary>
        public DataTable Db_EmpAttrItem(long num)
        {



            dt = new DataTable();

            try
            {
                dt.Columns.Add("price", typeof(Int64));
                Oledbcomm.CommandText = string.Format(@"SELECT num , attr_name, `apply`, apply_amount, price, edate FROM EmpAttr WHERE num=" + num);
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Counts other `EmpAttr` rows, excluding `num`, with the same name and group; 0 means the
        /// name is free. On failure it returns 1, so a caller that checks for 0 treats the name as
        /// taken.
        /// </summary>
        public int Db_EmpAttrDistinct(long num, string group, string attr_name)
        {
            int count = 0;
            try
            {
                Oledbcomm.CommandText = string.Format(@"SELECT count(*) FROM EmpAttr WHERE num <> {0} and attr_name=? and `group`=?", num);
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("?", attr_name ?? "");
                Oledbcomm.Parameters.AddWithValue("?", group ?? "");
                count = Convert.ToInt32(Oledbcomm.ExecuteScalar());

                return count;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());

            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }

            return 1;
        }

        /// <summary>
        /// Lists `EmpAttr` rows of one group, adding `apply_s`, a label chosen from whether `apply`
        /// is `'1'`. The table is a local variable, and the method returns null when the query
        /// fails.
        /// </summary>
        public DataTable Db_EmpAttrListinEmpAttr(string group = "rec")
        {


            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("price", typeof(Int64));
                string q = string.Format(
                    @"SELECT `num`, `group`, `edate`,`apply_amount`, `attr_name`, `apply`, IIF((`apply` & '') = '1', '적용', '미적용') as `apply_s`, `price` FROM EmpAttr WHERE `group`=?");
                Oledbcomm.CommandText = q;
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("?", group ?? "");
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }

            return null;
        }

        /// <summary>
        /// Adds an item definition unless one with the same name and group already exists. Returns
        /// −1 for a duplicate, the rows inserted on success, or 0 on failure. The check and the
        /// insert are two separate commands.
        /// </summary>
        public long Db_insertEmpAttr(string value_attr_name, string value_group, decimal value_apply_amount, char value_apply, long value_price)
        {
            string q = @"SELECT count(*) FROM EmpAttr WHERE `attr_name` =? and `group`=?";

            Oledbcomm.CommandText = q;
            Oledbcomm.Parameters.Clear();
            Oledbcomm.Parameters.AddWithValue("?", value_attr_name ?? "");
            Oledbcomm.Parameters.AddWithValue("?", value_group ?? "");
            try
            {

                long result = Convert.ToInt64(Oledbcomm.ExecuteScalar().ToString());
                if (result > 0)
                    return -1;

                Oledbcomm.Parameters.Clear();
                // Group and name go through `?` parameters in that order; `{0}` and `{2}` are not
                // used by the format, while `{1}`, `{3}`, `{4}` and `{5}` supply the amount, flag,
                // price and today's date.
                Oledbcomm.CommandText = string.Format(
                    @"INSERT into EmpAttr(`group`, `edate`, `apply_amount`, `attr_name`, `apply`, `price`) VALUES(?, '{5}', '{1}', ?, '{3}', '{4}')",
                    value_group, value_apply_amount, value_attr_name, value_apply, value_price, DateTime.Now.ToString("yyyy-MM-dd"));
                Oledbcomm.Parameters.AddWithValue("?", value_group ?? "");
                Oledbcomm.Parameters.AddWithValue("?", value_attr_name ?? "");

                long result1 = Oledbcomm.ExecuteNonQuery();


                return result1;
            }
            catch (Exception ex)
            {
                exception(ex.Message);
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return 0;


        }

        /// <summary>
        /// Loads the receipt items of salary row `salary_num` with their item names. `apply_values`
        /// keeps the raw flag and `apply` holds the display label.
        /// </summary>
        public DataTable EmpRecvList(long salary_num)
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("price", typeof(Int64));

                Oledbcomm.CommandText =
                    string.Format(@"SELECT EmpRecv.num as num, EmpRecv.list_num as list_num, EmpRecv.yy as yy, EmpRecv.mm as mm, EmpRecv.attr_num as attr_num, 
EmpRecv.price as price, EmpRecv.apply_amount as apply_amount, EmpRecv.`apply` as apply_values, IIF(EmpRecv.`apply` ='1',  '적용','미적용') as `apply`, 
EmpAttr.attr_name as attr_name FROM EmpRecv
Left outer join EmpAttr On(EmpRecv.attr_num = EmpAttr.num)
WHERE EmpRecv.list_num = {0}",
                        salary_num);

                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);

                // Keying by `attr_num` lets callers look items up with `Rows.Find`. It throws when
                // an item repeats or has no `attr_num`; the error is then reported and the table
                // is returned without a key.
                dt.PrimaryKey = new DataColumn[] { dt.Columns["attr_num"] };

            }
            catch (Exception ex)
            {
                exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Loads the deduction items of salary row `salary_num` with their item names, keyed by
        /// `attr_num`.
        /// </summary>
        public DataTable EmpDeductList(long salary_num)
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("price", typeof(Int64));

                Oledbcomm.CommandText =
                    string.Format(@"SELECT EmpDeduct.num as num, EmpDeduct.list_num as list_num, EmpDeduct.yy as yy, EmpDeduct.mm as mm, EmpDeduct.attr_num as attr_num, EmpDeduct.price as price, EmpDeduct.apply_amount as apply_amount, EmpAttr.attr_name as attr_name FROM EmpDeduct
Left outer join EmpAttr On(EmpDeduct.attr_num = EmpAttr.num)
WHERE EmpDeduct.list_num = {0}",
                        salary_num);

                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.Message);
            }

            // The key is set in its own `try`, so a duplicate or missing `attr_num` still returns
            // the filled table, just without a primary key.
            try
            {
                dt.PrimaryKey = new DataColumn[] { dt.Columns["attr_num"] };
            }
            catch (Exception ex)
            {
                exception(ex.Message);
            }
            return dt;
        }
    }
}
