/*
 * Builds period-by-period money summaries, a bank charge listing and small lookup arrays from an
 * OLE DB database, using Access-style SQL with IIF, IsNull, cdate and cstr. Every method shares
 * the class fields Oledbcomm, Oledbreader and dt: each method sets the command text, runs it, and
 * closes the reader before the next command, so these calls must not overlap. The three summary
 * methods work the same way. They order the two dates, snap them to period starts with make_start,
 * and walk forward one period at a time, summing each period's rows into a new DataTable. They
 * then insert a grand-total row at index 0. Failures go to exception(), and whatever table has
 * been built so far is returned.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Net.NetworkInformation;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraScheduler;
using DevExpress.XtraPrinting;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace selvalin
{
    public partial class DBCONN5
    {
        /// <summary>
        /// Fills table "ri_gi" with one row per period: "right" is the net Call amount for atype 2
        /// or 3, and "give" is the net Call amount for atype 1 or 4. choice "0", "1" and "2" pick
        /// monthly, "quater" and "half" periods. The date strings are parsed with
        /// Convert.ToDateTime before the try block, so an unparsable date throws straight to the
        /// caller instead of going to exception().
        /// </summary>
        private DataTable db_right_give(string date_start, string date_end, string choice)
        {
            long amount1 = 0;
            long amount2 = 0;
            long amount3 = 0;
            long amount4 = 0;
            // dt is a shared field, but a new DataTable is created on each call. A table returned
            // by an earlier call therefore keeps its rows when this one runs.
            dt = new DataTable("ri_gi");
            dt.Columns.Add("right");
            dt.Columns.Add("give");
            DataRow dr;
            DateTime time1 = Convert.ToDateTime(date_start);
            DateTime time2 = Convert.ToDateTime(date_end);
            // A reversed range is swapped, so passing the later date first gives the same result
            // as passing it second.
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                time1 = Convert.ToDateTime(date_end);
                time2 = Convert.ToDateTime(date_start);
            }
            try
            {
                // Both ends are moved to their period start, so the loop below steps from one
                // whole period to the next and its last pass covers the period holding the end
                // date.
                if (choice == "0")
                {
                    time1 = make_start(time1, "month");
                    time2 = make_start(time2, "month");
                }
                else if (choice == "1")
                {
                    time1 = make_start(time1, "quater");
                    time2 = make_start(time2, "quater");
                }
                else if (choice == "2")
                {
                    time1 = make_start(time1, "half");
                    time2 = make_start(time2, "half");
                }

                // The loop compares month starts while time1 advances 1, 3 or 6 months per pass.
                // For example, with choice "0", a start in one month and an end two months later
                // give three period rows.
                while (make_start(time1, "month") <= make_start(time2, "month"))
                {
                    // Each period's bounds come from make_start and make_end for the chosen period
                    // kind. The DateTime values are concatenated as text into cdate(), so they
                    // pass through the current culture's date format on both sides.
                    if (choice == "0")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=2 or atype=3) " +
 "and cdate between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "') and ";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=2 or atype=3) " +
 "and cdate between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "') and ";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=2 or atype=3) " +
 "and cdate between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "') and ";
                    // Call types 1, 13, 21 and 31 add to "right". The next query subtracts types
                    // 2, 14, 22, 23 and 32. For example, 800 in the first group and 300 in the
                    // second give a "right" of 500.
                    Oledbcomm.CommandText += "(call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    // A SUM query returns a single row. When nothing matches, the sum is NULL,
                    // ToString yields "", and the amount keeps its reset value of 0.
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount1 = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    // The reader is closed before Oledbcomm gets new command text; every query in
                    // this file follows that order.
                    Oledbreader.Close();

                    if (choice == "0")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=2 or atype=3) " +
 "and cdate between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "') and ";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=2 or atype=3) " +
 "and cdate between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "') and ";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=2 or atype=3) " +
 "and cdate between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "') and ";
                    Oledbcomm.CommandText += "(call_type=2 or call_type=14 or call_type=22 or call_type=23 or call_type=32)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount1 = amount1 - ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();

                    // For atype 1 or 4 the two call_type groups swap roles: types 2, 14, 22, 23
                    // and 32 count positive and types 1, 13, 21 and 31 are subtracted.
                    if (choice == "0")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=1 or atype=4) " +
 "and cdate between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "') and ";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=1 or atype=4) " +
 "and cdate between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "') and ";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=1 or atype=4) " +
 "and cdate between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "') and ";
                    Oledbcomm.CommandText += "(call_type=2 or call_type=14 or call_type=22 or call_type=23 or call_type=32)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount2 = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    if (choice == "0")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=1 or atype=4) " +
 "and cdate between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "') and ";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=1 or atype=4) " +
 "and cdate between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "') and ";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select sum(call_price) as price from Call where (atype=1 or atype=4) " +
 "and cdate between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "') and ";
                    Oledbcomm.CommandText += "(call_type=1 or call_type=13 or call_type=21 or call_type=31)";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount2 = amount2 - ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // One detail row is added per period, in chronological order.
                    dr = dt.NewRow();
                    dr["right"] = amount1;
                    dr["give"] = amount2;
                    dt.Rows.Add(dr);
                    // Running totals across all periods feed the top row written after the loop.
                    amount3 += amount1;
                    amount4 += amount2;
                    if (choice == "0")
                        time1 = time1.AddMonths(1);
                    else if (choice == "1")
                        time1 = time1.AddMonths(3);
                    else if (choice == "2")
                        time1 = time1.AddMonths(6);
                    // The per-period amounts are reset so a period with no matching rows shows 0
                    // rather than the previous period's figure.
                    amount1 = 0;
                    amount2 = 0;
                }
                dr = dt.NewRow();
                dr["right"] = amount3;
                dr["give"] = amount4;
                // InsertAt(…, 0) places the grand total above the period rows. Callers read row 0
                // as the total and rows 1 onward as the periods.
                dt.Rows.InsertAt(dr, 0);
            }
            catch (Exception ee)
            {
                // An exception in the loop ends it early. The table then holds the rows added so
                // far and no total row.
                exception(ee.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Fills table "nr_ng" per period. "nright" is the BuySell total for atype 2 or 92 minus
        /// the net Call amount for atype 2 or 3, and "ngive" is the BuySell total for atype 1 or 91
        /// minus the net Call amount for atype 1 or 4. Both Call figures use the same filters and
        /// signs as "right" and "give" in db_right_give. A grand-total row goes on top.
        /// </summary>
        private DataTable db_nright_ngive(string date_start, string date_end, string choice)
        {
            long amount1 = 0;
            long amount2 = 0;
            long amount3 = 0;
            long amount4 = 0;
            long amount5 = 0;
            long amount6 = 0;
            long amount7 = 0;
            long amount8 = 0;
            dt = new DataTable("nr_ng");
            dt.Columns.Add("nright");
            dt.Columns.Add("ngive");
            DataRow dr;
            DateTime time1 = Convert.ToDateTime(date_start);
            DateTime time2 = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                time1 = Convert.ToDateTime(date_end);
                time2 = Convert.ToDateTime(date_start);
            }
            try
            {
                if (choice == "0")
                {
                    time1 = make_start(time1, "month");
                    time2 = make_start(time2, "month");
                }
                else if (choice == "1")
                {
                    time1 = make_start(time1, "quater");
                    time2 = make_start(time2, "quater");
                }
                else if (choice == "2")
                {
                    time1 = make_start(time1, "half");
                    time2 = make_start(time2, "half");
                }

                while (make_start(time1, "month") <= make_start(time2, "month"))
                {
                    // IIF(IsNull(total_price),0,total_price) counts missing totals as zero inside
                    // the sum. The whole sum can still be NULL when no BuySell row falls in the
                    // period, and that case leaves amount1 at 0.
                    if (choice == "0")
                        Oledbcomm.CommandText = "select sum(IIF(IsNull(total_price),0,total_price)) AS price from BuySell where atype in (2,92) and " +
         "(adate between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "'))";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select sum(IIF(IsNull(total_price),0,total_price)) AS price from BuySell where atype in (2,92) and " +
         "(adate between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "'))";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select sum(IIF(IsNull(total_price),0,total_price)) AS price from BuySell where atype in (2,92) and " +
              "(adate between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "'))";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount1 = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // One query nets the two call_type groups with conditional sums. The result
                    // equals what db_right_give would store in "right" for the same period.
                    if (choice == "0")
                        Oledbcomm.CommandText = "select (sum(IIF(call_type in (1,13,21,31),call_price,0))-sum(IIF(call_type in (2,14,22,23,32),call_price,0))) as price FROM Call where " +
"atype in (2,3) and (cdate between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "'))";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select (sum(IIF(call_type in (1,13,21,31),call_price,0))-sum(IIF(call_type in (2,14,22,23,32),call_price,0))) as price FROM Call where " +
"atype in (2,3) and (cdate between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "'))";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select (sum(IIF(call_type in (1,13,21,31),call_price,0))-sum(IIF(call_type in (2,14,22,23,32),call_price,0))) as price FROM Call where " +
"atype in (2,3) and (cdate between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "'))";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount2 = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // amount3 is the remaining balance. For example, 1000 in BuySell atype 2/92
                    // minus a net Call amount of 600 gives an "nright" of 400.
                    amount3 = amount1 - amount2;
                    if (choice == "0")
                        Oledbcomm.CommandText = "select sum(IIF(IsNull(total_price),0,total_price)) AS price from BuySell where atype in (1,91) and " +
         "(adate between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "'))";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select sum(IIF(IsNull(total_price),0,total_price)) AS price from BuySell where atype in (1,91) and " +
         "(adate between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "'))";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select sum(IIF(IsNull(total_price),0,total_price)) AS price from BuySell where atype in (1,91) and " +
              "(adate between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "'))";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount4 = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // The signs are reversed compared with the query at 245: types 2, 14, 22, 23
                    // and 32 count positive for atype 1 or 4, matching "give".
                    if (choice == "0")
                        Oledbcomm.CommandText = "select (sum(IIF(call_type in (2,14,22,23,32),call_price,0))-sum(IIF(call_type in (1,13,21,31),call_price,0))) as price FROM Call where " +
"atype in (1,4) and cdate between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "')";
                    else if (choice == "1")
                        Oledbcomm.CommandText = "select (sum(IIF(call_type in (2,14,22,23,32),call_price,0))-sum(IIF(call_type in (1,13,21,31),call_price,0))) as price FROM Call where " +
"atype in (1,4) and cdate between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "')";
                    else if (choice == "2")
                        Oledbcomm.CommandText = "select (sum(IIF(call_type in (2,14,22,23,32),call_price,0))-sum(IIF(call_type in (1,13,21,31),call_price,0))) as price FROM Call where " +
"atype in (1,4) and cdate between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "')";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount5 = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // amount6 is the BuySell atype 1/91 total minus the net Call amount for atype
                    // 1/4.
                    amount6 = amount4 - amount5;
                    dr = dt.NewRow();
                    dr["nright"] = amount3;
                    dr["ngive"] = amount6;
                    dt.Rows.Add(dr);
                    amount7 += amount3;
                    amount8 += amount6;
                    if (choice == "0")
                        time1 = time1.AddMonths(1);
                    else if (choice == "1")
                        time1 = time1.AddMonths(3);
                    else if (choice == "2")
                        time1 = time1.AddMonths(6);
                    // All six per-period amounts are reset so an empty period yields a row of
                    // zeros.
                    amount1 = 0;
                    amount2 = 0;
                    amount4 = 0;
                    amount5 = 0;
                    amount3 = 0;
                    amount6 = 0;
                }
                // The grand-total row is added last but inserted at index 0, as in db_right_give.
                dr = dt.NewRow();
                dr["nright"] = amount7;
                dr["ngive"] = amount8;
                dt.Rows.InsertAt(dr, 0);
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Fills table "bo_de" per period. "bond" is the Inout iuact 2 total minus iuact 3, minus
        /// two deductions taken from call_type 31 Call rows. "debt" is the Inout iuact 4 total
        /// minus iuact 5. A grand-total row goes on top.
        /// </summary>
        private DataTable db_bond_debt(string date_start, string date_end, string choice)
        {
            long amount1 = 0;
            long amount2 = 0;
            long amount3 = 0;
            long amount4 = 0;
            dt = new DataTable("bo_de");
            dt.Columns.Add("bond");
            dt.Columns.Add("debt");
            DataRow dr;
            DateTime time1 = Convert.ToDateTime(date_start);
            DateTime time2 = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                time1 = Convert.ToDateTime(date_end);
                time2 = Convert.ToDateTime(date_start);
            }
            try
            {
                if (choice == "0")
                {
                    time1 = make_start(time1, "month");
                    time2 = make_start(time2, "month");
                }
                else if (choice == "1")
                {
                    time1 = make_start(time1, "quater");
                    time2 = make_start(time2, "quater");
                }
                else if (choice == "2")
                {
                    time1 = make_start(time1, "half");
                    time2 = make_start(time2, "half");
                }
                // st_time holds the " between cdate(...) and cdate(...)" clause for the current
                // period. Each query appends it after its own date column, either adate or cdate.
                string st_time = "";

                while (make_start(time1, "month") <= make_start(time2, "month"))
                {
                    // st_time is rebuilt at the top of each pass, so every query in that pass uses
                    // the same period bounds.
                    if (choice == "0")
                        st_time = "  between cdate('" + make_start(time1, "month") + "') and cdate('" + make_end(time1, "month") + "')";
                    else if (choice == "1")
                        st_time = " between cdate('" + make_start(time1, "quater") + "') and cdate('" + make_end(time1, "quater") + "')";
                    else if (choice == "2")
                        st_time = " between cdate('" + make_start(time1, "half") + "') and cdate('" + make_end(time1, "half") + "')";

                    // amount1 starts from the iuact 2 sum. The next query subtracts the iuact 3
                    // sum from it.
                    Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=2 and adate" + st_time;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount1 = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=3 and adate" + st_time;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount1 = amount1 - ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    //정상일때에는 cal_type=31인 call이 없기때문에 runtime error가 발생하지 않는다.
                    //따라서 runtime error가 발생할때 자료무시를 한다.
                    try
                    {
                        // This takes the card_per share out of a gross price:
                        // call_price/(100+card_per)*card_per. For example, a call_price of 10300
                        // with card_per 3 gives 10300/103*3 = 300 subtracted. IIF(IsNULL(...))
                        // returns 0 when no call_type 31 rows fall in the period.
                        Oledbcomm.CommandText = "select IIF(IsNULL(sum(call_price/(100+card_per)*card_per)),0,sum((call_price/(100+card_per)*card_per))) from Call where call_type=31 and cdate" + st_time;
                        amount1 = amount1 - ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                    }
                    catch { }

                    try
                    {
                        // Call.out_num is joined to Card.num converted to text by cstr, and
                        // baamount scales the same base as the query above. For example, 10300
                        // with card_per 3 and baamount 2 subtracts 200. Calls with no matching
                        // card have a NULL baamount, which SUM skips.
                        Oledbcomm.CommandText = "select IIF(IsNULL(sum((call_price/(100+card_per)*baamount))),0,sum((call_price/(100+card_per)*baamount))) from (Call AS cl left join card AS cr on (cl.out_num=cstr(cr.num))) where call_type=31 and cdate" + st_time;
                        amount1 = amount1 - ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                    }
                    catch { }

                    // amount2 starts from the iuact 4 sum, and iuact 5 is subtracted just below.
                    Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=4 and adate" + st_time;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount2 = ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    Oledbcomm.CommandText = "select sum(total_price) as price from Inout where iuact=5 and adate" + st_time;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["price"].ToString() != "")
                                amount2 = amount2 - ConvertInt64(Oledbreader["price"].ToString());
                        }
                        catch (Exception ee)
                        {
                            exception(ee.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // bond and debt for the period are written together, then added into the grand
                    // totals.
                    dr = dt.NewRow();
                    dr["bond"] = amount1;
                    dr["debt"] = amount2;
                    dt.Rows.Add(dr);
                    amount3 += amount1;
                    amount4 += amount2;
                    if (choice == "0")
                        time1 = time1.AddMonths(1);
                    else if (choice == "1")
                        time1 = time1.AddMonths(3);
                    else if (choice == "2")
                        time1 = time1.AddMonths(6);
                    // Reset so a period whose sums are all NULL reports 0.
                    amount1 = 0;
                    amount2 = 0;
                }
                dr = dt.NewRow();
                dr["bond"] = amount3;
                dr["debt"] = amount4;
                dt.Rows.InsertAt(dr, 0);
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Lists Call rows with call_type 12, 14 or 15 between two dates, optionally limited to one
        /// bank. Table "bank_list" interleaves detail rows with a daily subtotal row, a monthly
        /// subtotal row and, at the end, an overall total. All totals sum only the charge column.
        /// </summary>
        public DataTable Db_bank_charge(string date_start, string date_end, string bank_num)
        {
            // xml_load runs first. Application.DoEvents then lets pending Windows Forms messages
            // run before the queries start.
            xml_load();
            Application.DoEvents();

            // Unlike the summary methods, these dates are not snapped to period starts. The
            // between filter uses them exactly as parsed, including any time of day.
            DateTime start_time = Convert.ToDateTime(date_start);
            DateTime end_time = Convert.ToDateTime(date_end);
            if (Convert.ToDateTime(date_start) > Convert.ToDateTime(date_end))
            {
                start_time = Convert.ToDateTime(date_end);
                end_time = Convert.ToDateTime(date_start);
            }

            dt = new DataTable("bank_list");
            dt.Columns.Add("date");
            dt.Columns.Add("keyindex");
            dt.Columns.Add("atype");
            dt.Columns.Add("onames");
            dt.Columns.Add("number");
            dt.Columns.Add("price");
            dt.Columns.Add("charge");
            dt.Columns.Add("addinfo");
            DataRow dr;

            string day_temp = "";
            string month_temp = "";
            long sum_month = 0;
            long sum_day = 0;
            long sum_all = 0;

            // bank_num arrives as bacode and baname joined by a comma, and is replaced by that
            // Bank row's num. If no row matches, ExecuteScalar returns null, ToString throws, and
            // the catch clears bank_num so the listing covers all banks.
            if (bank_num != "")
            {
                try
                {
                    // Parameters are cleared before adding one. OLE DB binds parameters by
                    // position, so a leftover parameter from earlier use of Oledbcomm would shift
                    // the binding.
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@bank1", bank_num);
                    Oledbcomm.CommandText = "select num from Bank where bacode+','+baname=@bank1";
                    bank_num = Oledbcomm.ExecuteScalar().ToString();
                }
                catch
                {
                    bank_num = "";
                }
            }

            try
            {
                // Left outer joins bring in the Office name by o_num, BuySell addinfo by keyindex
                // as binfo, and Inout addinfo by keyindex as iinfo, with the Item name joined
                // through i_num. Calls with no match in a joined table still appear, with NULLs in
                // those columns.
                Oledbcomm.CommandText = "select cdate,atype,ca.keyindex,call_type,call_price,o_num,u_num,out_num,out_number,charge,itm.iuname,ofi.onames,bs.addinfo as binfo,iot.addinfo as iinfo from ((Call as ca ";
                Oledbcomm.CommandText += "LEFT OUTER JOIN (select num,onames from Office) as ofi ON(ofi.num=ca.o_num))";
                Oledbcomm.CommandText += "LEFT OUTER JOIN (select keyindex,addinfo from BuySell) as bs ON(bs.keyindex=ca.keyindex)) ";
                Oledbcomm.CommandText += "LEFT OUTER JOIN (select Inout.num,i_num,itm.iuname,keyindex,addinfo from Inout ";
                Oledbcomm.CommandText += "  LEFT OUTER JOIN (select item.num,iuname from Item) as itm On(Inout.i_num=itm.num)";
                Oledbcomm.CommandText += ") as iot On(iot.keyindex=ca.keyindex)";
                Oledbcomm.CommandText += "where call_type in (12,14,15) and ( cdate between cdate('" + start_time + "') and cdate('" + end_time + "')) ";
                // Both "" and "0" mean no bank filter. Any other value restricts out_num to the
                // resolved Bank num.
                if (bank_num != "" && bank_num != "0")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@bank2", bank_num);
                    Oledbcomm.CommandText += "and (out_num=@bank2)";
                }
                // Ordering by cdate is required: the subtotal logic below only notices a new day
                // or month by comparing each row with the one before it.
                Oledbcomm.CommandText += " order by cdate,ca.keyindex";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // day_temp is empty only before the first row, so no subtotal row is
                        // written ahead of the first detail row.
                        if (day_temp != "")
                        {
                            // The day check comes before the month check. At a month boundary the
                            // previous day's subtotal is written first and the month subtotal
                            // second. For example, a last-day-of-month row with charge 100
                            // followed by a next-month row gives "(일계:…)" 100, then the month
                            // total, then the new detail row.
                            if (day_temp != Oledbreader.GetDateTime(0).ToString("yyyy-MM-dd"))
                            {
                                dr = dt.NewRow();
                                // Subtotal rows carry their kind in RowError as well as in the
                                // atype text. Every other column except charge stays empty.
                                dr.RowError = "일계";
                                dr["atype"] = "(일계:" + day_temp + ")";
                                dr["charge"] = com_clong(sum_day.ToString(), true);
                                dt.Rows.Add(dr);
                                sum_day = 0;
                            }
                            // Months are compared by the "yyyy-MM" prefix of the formatted date.
                            if (month_temp != Oledbreader.GetDateTime(0).ToString("yyyy-MM-dd").Substring(0, 7))
                            {
                                dr = dt.NewRow();
                                dr.RowError = "월계";
                                dr["atype"] = "(월계:" + month_temp + ")";
                                dr["charge"] = com_clong(sum_month.ToString(), true);
                                dt.Rows.Add(dr);
                                sum_month = 0;
                            }
                        }

                        dr = dt.NewRow();
                        dr["date"] = Oledbreader.GetDateTime(0).ToString("yyyy-MM-dd");
                        dr["keyindex"] = Oledbreader["keyindex"];
                        dr["price"] = com_clong(Oledbreader["call_price"].ToString(), true);
                        dr["charge"] = com_clong(Oledbreader["charge"].ToString(), true);
                        dr["number"] = Oledbreader["out_number"];
                        // atype 5 rows describe Inout entries. The Item name goes in the atype
                        // column, onames gets a fixed placeholder, and addinfo comes from Inout
                        // rather than BuySell.
                        if (Oledbreader["atype"].ToString() == "5")
                        {
                            dr["atype"] = Oledbreader["iuname"];
                            dr["onames"] = "(없음)";
                            dr["addinfo"] = Oledbreader["iinfo"];
                        }
                        else
                        {
                            // Codes 1 to 4 get fixed text labels. Any other code except 5 leaves
                            // atype empty, while onames and addinfo still come from the Office and
                            // BuySell joins.
                            if (Oledbreader["atype"].ToString() == "1")
                                dr["atype"] = "매입";
                            else if (Oledbreader["atype"].ToString() == "2")
                                dr["atype"] = "매출";
                            else if (Oledbreader["atype"].ToString() == "3")
                                dr["atype"] = "수금";
                            else if (Oledbreader["atype"].ToString() == "4")
                                dr["atype"] = "지급";

                            dr["onames"] = Oledbreader["onames"];
                            dr["addinfo"] = Oledbreader["binfo"];
                        }
                        dt.Rows.Add(dr);
                        // The charge is added to all three totals only after the detail row has
                        // been added to the table.
                        sum_day += ConvertInt64(Oledbreader["charge"].ToString());
                        sum_month += ConvertInt64(Oledbreader["charge"].ToString());
                        sum_all += ConvertInt64(Oledbreader["charge"].ToString());

                        // The day and month markers are updated last, so the next row is compared
                        // with this one.
                        day_temp = Oledbreader.GetDateTime(0).ToString("yyyy-MM-dd");
                        month_temp = day_temp.Substring(0, 7);
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
                // The closing totals are written only when at least one row was added. An empty
                // range returns a table with columns and no rows.
                if (dt.Rows.Count != 0)
                {
                    dr = dt.NewRow();
                    dr.RowError = "일계";
                    dr["atype"] = "(일계:" + day_temp + ")";
                    dr["charge"] = com_clong(sum_day.ToString(), true);
                    dt.Rows.Add(dr);
                    dr = dt.NewRow();
                    dr.RowError = "월계";
                    dr["atype"] = "(월계:" + month_temp + ")";
                    dr["charge"] = com_clong(sum_month.ToString(), true);
                    dt.Rows.Add(dr);
                    dr = dt.NewRow();
                    dr.RowError = "누계";
                    dr["atype"] = "(누계)";
                    dr["charge"] = com_clong(sum_all.ToString(), true);
                    dt.Rows.Add(dr);
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
            return dt;
        }

        //숫자만인지를 판단
        bool num_check(string str)
        {
            // Walks the string character by character and returns false at the first character
            // that char.IsNumber rejects and no exception below allows. '.' is allowed while intj
            // stays low enough. An empty string returns true because the loop never runs.
            int intj = 0;
            try
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (!char.IsNumber(str, i))
                    {
                        if (str.Substring(0, 1) == "-")
                        {
                        }
                        else if (str.Substring(i, 1) == ".")
                        {
                            if (intj > 1)
                            {
                                return false;
                            }
                            intj++;
                        }
                        else

                            return false;
                    }
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
            return true;
        }

        /// <summary>
        /// Splits a price into {base, tax} using the percentage rate in amount. type "1" adds tax
        /// on top of str, type "2" treats str as tax-inclusive, and type "3" or a zero rate gives
        /// no tax. Results come back as strings produced by ConvertInt64.
        /// </summary>
        private string[] tax_calcu(string str, string amount, string type)
        {
            // This default is returned unchanged (str as given, tax "0") when type matches none of
            // the branches with a nonzero rate, or when a conversion throws.
            string[] tax = { str, "0" };
            int abc = 0;
            try
            {
                // When amount fails num_check, abc stays 0, so type "1" gives a tax of 0 and type
                // "2" gives the whole price as base.
                if (num_check(amount))
                {
                    abc = Convert.ToInt32(amount);
                }

                if (type == "1")
                {
                    // For example, with str 10000 and rate 10, the base is 10000 and the tax is
                    // 10000*10/100 = 1000.
                    tax[0] = ConvertInt64(Convert.ToDouble(str)).ToString();
                    tax[1] = ConvertInt64((Convert.ToDouble(str) * Convert.ToDouble(abc) / 100)).ToString();
                }
                else if (type == "2")
                {
                    // The base is str divided by (1 + rate/100). With str 11000 and rate 10 that
                    // is 11000/1.1, about 10000 before ConvertInt64 makes it whole.
                    tax[0] = ConvertInt64(ConvertInt64((Convert.ToDouble(str) / (Convert.ToDouble(Convert.ToInt32(abc)) / 100 + 1)))).ToString();
                    // Tax is the total minus the base, not the base times the rate, so base plus
                    // tax always equals the whole total.
                    tax[1] = (ConvertInt64(Convert.ToDouble(str)) - ConvertInt64(tax[0])).ToString();
                }
                else if (abc == 0 || type == "3")
                {
                    tax[0] = ConvertInt64(Convert.ToDouble(str)).ToString();
                    tax[1] = "0";
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
            return tax;
        }

        /// <summary>
        /// Returns {ocode, onames} for an Office num. Both stay "" when num is blank, contains a
        /// non-digit, or matches no row. If several rows match, the last one read wins.
        /// </summary>
        private string[] get_office(string num)
        {
            String[] office = new string[] { "", "" };
            // num_ok admits only digit strings, so num goes into the SQL as a bare numeric
            // literal.
            if (num.Trim() != "" && num_ok(num))
            {
                Oledbcomm.CommandText = "select ocode,onames from Office where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        office[0] = Oledbreader["ocode"].ToString();
                        office[1] = Oledbreader["onames"].ToString();
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
            }
            return office;
        }
        /// <summary>
        /// Same pattern as get_office: {ucode, uname} from Users, with "" when num is rejected or
        /// unmatched.
        /// </summary>
        private string[] get_user(string num)
        {
            String[] user = new string[] { "", "" };
            if (num.Trim() != "" && num_ok(num))
            {
                Oledbcomm.CommandText = "select ucode,uname from Users where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        user[0] = Oledbreader["ucode"].ToString();
                        user[1] = Oledbreader["uname"].ToString();
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
            }
            return user;
        }
        /// <summary>
        /// Returns {out_num, call_option} from the Call row with this num, with "" defaults.
        /// </summary>
        private string[] get_bill(string num)
        {
            String[] bill = new string[] { "", "" };
            if (num.Trim() != "" && num_ok(num))
            {
                Oledbcomm.CommandText = "select out_num,call_option from Call where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        bill[0] = Oledbreader["out_num"].ToString();
                        bill[1] = Oledbreader["call_option"].ToString();
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
            }
            return bill;
        }
        /// <summary>
        /// Returns {bacode, baname} from Card. The array name bill is reused from get_bill.
        /// </summary>
        private string[] get_card(string num)
        {
            String[] bill = new string[] { "", "" };
            if (num.Trim() != "" && num_ok(num))
            {
                Oledbcomm.CommandText = "select bacode,baname from Card where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        bill[0] = Oledbreader["bacode"].ToString();
                        bill[1] = Oledbreader["baname"].ToString();
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
            }
            return bill;
        }
        /// <summary>
        /// Returns five Products fields in the order pcode, pname, pstandard, pdstandard, punit.
        /// Every field stays "" when no row matches.
        /// </summary>
        private string[] get_product(string num)
        {
            String[] prod = new string[] { "", "", "", "", "" };
            if (num.Trim() != "" && num_ok(num))
            {
                Oledbcomm.CommandText = "select pcode,pname,pstandard,pdstandard,punit from Products where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        prod[0] = Oledbreader["pcode"].ToString();
                        prod[1] = Oledbreader["pname"].ToString();
                        prod[2] = Oledbreader["pstandard"].ToString();
                        prod[3] = Oledbreader["pdstandard"].ToString();
                        prod[4] = Oledbreader["punit"].ToString();
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
            }
            return prod;
        }

        /// <summary>
        /// Returns six Item fields in the order icode, igname, iuname, itype, iuact, irelative,
        /// with "" defaults.
        /// </summary>
        private string[] get_item(string num)
        {
            String[] item = new string[] { "", "", "", "", "", "" };
            if (num.Trim() != "" && num_ok(num))
            {
                Oledbcomm.CommandText = "select icode,igname,iuname,itype,iuact,irelative from Item where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        item[0] = Oledbreader["icode"].ToString();
                        item[1] = Oledbreader["igname"].ToString();
                        item[2] = Oledbreader["iuname"].ToString();
                        item[3] = Oledbreader["itype"].ToString();
                        item[4] = Oledbreader["iuact"].ToString();
                        item[5] = Oledbreader["irelative"].ToString();
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
            }
            return item;
        }
        /// <summary>
        /// Returns {bacode, banumber, baname} from Bank, with "" defaults.
        /// </summary>
        private string[] get_bank(string num)
        {
            String[] bank = new string[] { "", "", "" };
            if (num.Trim() != "" && num_ok(num))
            {
                Oledbcomm.CommandText = "select bacode,banumber,baname from Bank where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        bank[0] = Oledbreader["bacode"].ToString();
                        bank[1] = Oledbreader["banumber"].ToString();
                        bank[2] = Oledbreader["baname"].ToString();
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
                Oledbreader.Close();
            }
            return bank;
        }

        /// <summary>
        /// True only for a non-blank string in which char.IsNumber accepts every character.
        /// Surrounding spaces make it false, since only the blank check trims. char.IsNumber also
        /// accepts numeric characters outside ASCII 0 to 9.
        /// </summary>
        bool num_ok(string str)
        {
            if (str.Trim() == "")
                return false;
            else
            {
                for (int j = 0; j < str.Length; j++)
                    if (!char.IsNumber(str, j))
                        return false;
            }
            return true;
        }

        private DateTime c_start_time(DateTime date)
        {
            // Moves the time back to midnight by subtracting the hour, minute and second. For
            // example, 14:35:20 becomes 00:00:00 on the same day; milliseconds are not touched.
            date = date.AddHours(-date.Hour);
            date = date.AddMinutes(-date.Minute);
            date = date.AddSeconds(-date.Second);
            return date;
        }
        private DateTime c_end_time(DateTime date)
        {
            // Moves the time forward to 23:59:59 on the same day. Milliseconds stay as they were.
            date = date.AddHours(23 - date.Hour);
            date = date.AddMinutes(59 - date.Minute);
            date = date.AddSeconds(59 - date.Second);
            return date;
        }
        private DateTime c_end_month(DateTime date)
        {
            // Moves the date to December of the same year, keeping day and time. For example, a
            // date in March becomes the same day in December; December has 31 days, so the day is
            // never clamped.
            date = date.AddMonths(12 - date.Month);
            return date;
        }
        private DateTime c_end_day(DateTime date)
        {
            // Goes back to day 1, adds one month, then steps back a day to land on the current
            // month's last day. For example, day 15 of a 30-day month goes to day 1, then day 1 of
            // the next month, then day 30. The time of day is kept.
            date = date.AddDays(-(date.Day - 1));
            date = date.AddMonths(1);
            date = date.AddDays(-1);

            return date;
        }
    }
}
