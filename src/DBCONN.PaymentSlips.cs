/*
 * Loads and saves payment slips, carry-over balances and the daily slip list through the shared
 * OleDb command, reader and DataTable fields of the partial DBCONN class. The read methods run a
 * query and copy each reader row into a new DataTable or string array, then close the reader.
 * Several of them then make a second pass that turns stored numbers into display values through
 * get_bank, get_card, get_office, get_user, get_item and get_item_relation. Each method that binds
 * values clears Oledbcomm.Parameters first, because OleDb binds placeholders by position and the
 * command object is reused from call to call. Db_other_supply_load, Db_other_inout_load and
 * Db_stand_call_update read the class field keyindex rather than a parameter, so it must be set
 * before they run.
 */
using System;

namespace selvalin
{
    public partial class DBCONN
    {
        /// <summary>
        /// Builds a table of the Call rows for keyindex_in. The first loop copies the stored fields
        /// and leaves type, out_name and in_name blank. The second loop runs after the reader is
        /// closed and fills those three from call_type and from lookups. The returned table is the
        /// shared dt field, so a later call that rebuilds dt replaces it.
        /// </summary>
        public System.Data.DataTable Db_trade_call(long keyindex_in)
        {
            dt = new System.Data.DataTable("products");

            // Columns are added without a type, so each holds strings. The long from ConvertInt64
            // and the reader values are stored as their text.
            dt.Columns.Add("call_type");
            dt.Columns.Add("call_price");
            dt.Columns.Add("type");

            dt.Columns.Add("out_num");
            dt.Columns.Add("out_name");
            dt.Columns.Add("out_number");

            dt.Columns.Add("in_num");
            dt.Columns.Add("in_name");
            dt.Columns.Add("in_number");

            dt.Columns.Add("call_option");
            dt.Columns.Add("card_per");
            dt.Columns.Add("update");
            dt.Columns.Add("num");
            dt.Columns.Add("charge");

            try
            {
                Oledbcomm.CommandText = "SELECT call_type,atype,call_price,out_num,out_number,in_num,in_number,call_option,card_per,num,charge FROM Call WHERE keyindex=" + keyindex_in;

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    // If any step in this block throws, the row is passed to exception() and never
                    // reaches Rows.Add, so it is missing from the result.
                    try
                    {
                        System.Data.DataRow dr = dt.NewRow();

                        dr["call_type"] = Oledbreader["call_type"];

                        long call_price = ConvertInt64(Oledbreader["call_price"].ToString());

                        dr["call_price"] = call_price;

                        // type, out_name and in_name stay empty here and are filled in the second
                        // pass below.
                        dr["type"] = "";

                        dr["out_num"] = Oledbreader["out_num"];
                        dr["out_name"] = "";
                        dr["out_number"] = Oledbreader["out_number"];

                        dr["in_num"] = Oledbreader["in_num"];
                        dr["in_name"] = "";
                        dr["in_number"] = Oledbreader["in_number"];

                        dr["call_option"] = Oledbreader["call_option"];
                        dr["card_per"] = Oledbreader["card_per"];

                        dr["num"] = Oledbreader["num"];
                        dr["charge"] = Oledbreader["charge"];

                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }

                Oledbreader.Close();

                // This pass runs only after the reader is closed. It labels each row by its
                // call_type and looks up the names.
                for (int j = 0; j < dt.Rows.Count; j++)
                {

                    // call_type picks the label. For example, 5 gives 현금, 15 gives 계좌, 23 gives 어음
                    // and 35 gives 카드. Convert.ToInt32 throws on an empty call_type, and the outer
                    // catch then stops the pass, so later rows keep a blank type.
                    if (Convert.ToInt32(dt.Rows[j]["call_type"].ToString()) < 10)
                    {
                        dt.Rows[j]["type"] = "현금";
                    }
                    else if (Convert.ToInt32(dt.Rows[j]["call_type"].ToString()) > 10 && Convert.ToInt32(dt.Rows[j]["call_type"].ToString()) < 20)
                    {
                        dt.Rows[j]["type"] = "계좌";
                    }
                    else if (Convert.ToInt32(dt.Rows[j]["call_type"].ToString()) > 20 && Convert.ToInt32(dt.Rows[j]["call_type"].ToString()) < 30)
                    {
                        dt.Rows[j]["type"] = "어음";
                        // For 어음 rows the value read from in_num is moved into card_per and in_num
                        // is emptied. Because in_num is emptied before the in_name step below, no
                        // get_bank lookup runs for these rows.
                        dt.Rows[j]["card_per"] = dt.Rows[j]["in_num"];
                        dt.Rows[j]["in_num"] = "";
                    }
                    else
                    {
                        dt.Rows[j]["type"] = "카드";
                    }

                    // out_name comes from element 2 of get_bank for 계좌 rows with an out_num, and
                    // from element 1 of get_card for 카드 rows. 현금 and 어음 rows keep an empty
                    // out_name.
                    if (dt.Rows[j]["out_num"].ToString() != "" && dt.Rows[j]["type"].ToString() == "계좌") dt.Rows[j]["out_name"] = get_bank(dt.Rows[j]["out_num"].ToString())[2];
                    else if (dt.Rows[j]["type"].ToString() == "카드") dt.Rows[j]["out_name"] = get_card(dt.Rows[j]["out_num"].ToString())[1];

                    // in_name is looked up only when in_num is non-empty, which excludes every 어음
                    // row after the move above.
                    if (dt.Rows[j]["in_num"].ToString() != "") dt.Rows[j]["in_name"] = get_bank(dt.Rows[j]["in_num"].ToString())[2];
                }
            }
            catch (Exception ex)
            {
                // Whatever rows and labels were set before the failure are still returned in dt.
                exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Reads the Supply row for the keyindex field into a seven-slot array. The slots are: 0
        /// date, 1 o_num, 2 get_office result, 3 u_num, 4 get_user result, 5 formatted sale_price
        /// and 6 addinfo. If several rows match, each overwrites the last, so the last row read
        /// wins. With no row, slots 1 and 3 stay null when they are passed to the lookups.
        /// </summary>
        public string[] Db_other_supply_load()
        {
            string[] date = new string[7];

            try
            {
                // cstr returns sale_price as text. That text then goes through com_clong with true
                // for display.
                Oledbcomm.CommandText = "SELECT o_num,u_num,cstr(sale_price) AS sale_price,adate,addinfo FROM Supply WHERE keyindex=" + keyindex;

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    // GetDateTime(3) reads adate by its position in the SELECT list. The "u"
                    // pattern starts with the year-month-day part, so its first ten characters
                    // give the date alone.
                    try
                    {
                        //signel
                        date[0] = Oledbreader.GetDateTime(3).ToString("u").Substring(0, 10);
                        date[1] = Oledbreader["o_num"].ToString();
                        date[3] = Oledbreader["u_num"].ToString();
                        date[5] = com_clong(Oledbreader["sale_price"].ToString(), true);
                        date[6] = Oledbreader["addinfo"].ToString();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                // The name slots are filled only after the reader is closed, from element 1 of
                // get_office and get_user.
                date[2] = get_office(date[1])[1];
                date[4] = get_user(date[3])[1];
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return date;
        }

        /// <summary>
        /// Reads the atype 5 Inout row for the keyindex field into a seven-slot array. The slots
        /// are: 0 date, 1 item number, 2 item name, 3 reference, 4 reference name and 5 a comma
        /// label of relation kind and direction. Slot 6 holds addinfo. Element 5 of get_item
        /// decides how slot 3 is resolved into slot 4. For kind "5" both slots are rewritten from
        /// Inout and Call queries.
        /// </summary>
        public string[] Db_other_inout_load()
        {
            #region declare

            string[] item;
            string r_item = "";

            string ref_num = "", ref_name = "";

            string[] date = new string[7];

            #endregion

            try
            {
                // atype 5 matches the Inout rows that Db_stand_call_update inserts.
                Oledbcomm.CommandText = "SELECT adate,i_num,ref_num,itype,iuact,addinfo FROM Inout WHERE keyindex=" + keyindex + " AND atype=5";

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        //signel
                        date[0] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        date[1] = Oledbreader["i_num"].ToString();
                        date[3] = Oledbreader["ref_num"].ToString();

                        // itype "1" gives 출금 and any other value gives 입금. The relation kind is
                        // prefixed to this label below.
                        if (Oledbreader["itype"].ToString() == "1") date[5] = "출금";
                        else date[5] = "입금";

                        date[6] = Oledbreader["addinfo"].ToString();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();

                // Element 2 of get_item becomes the item name, and element 5 selects the relation
                // kind. For example, with kind "3" and itype "0", date[5] becomes "사원,입금" and
                // date[4] takes element 1 of get_user(date[3]).
                item = get_item(date[1]);

                date[2] = item[2];
                r_item = item[5];

                if (r_item == "1")
                {
                    // Kind "1" only adds the label, so date[4] stays null.
                    date[5] = "없음," + date[5];
                }

                else if (r_item == "2")
                {
                    date[5] = "거래처," + date[5];

                    date[4] = get_office(date[3])[1];
                }
                else if (r_item == "3")
                {
                    date[5] = "사원," + date[5];

                    date[4] = get_user(date[3])[1];
                }
                else if (r_item == "4")
                {
                    date[5] = "신용카드," + date[5];

                    date[4] = get_card(date[3])[1];
                }
                else if (r_item == "5")//실시간 data 읽어오기
                {
                    // ref_num is concatenated as a number. The last matching Inout row supplies
                    // ref_num and igname. With no match, ref_num stays empty, the next query text
                    // ends in "num=", and the outer catch takes the error.
                    Oledbcomm.CommandText = "SELECT ref_num,igname FROM Inout Where ref_num=" + date[3];

                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            ref_num = Oledbreader["ref_num"].ToString();
                            ref_name = Oledbreader["igname"].ToString();
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                    Oledbreader.Close();

                    // The Call row whose num is ref_num rebuilds date[3] as "어음,out_num,previous
                    // date[3],call_price,call_option". Its second field is the one
                    // Db_stand_call_update splits out as out_num for a 어음 reference.
                    Oledbcomm.CommandText = "SELECT out_num,call_price,call_option FROM Call WHERE num=" + ref_num;

                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            date[3] = "어음," + Oledbreader["out_num"].ToString() + "," + date[3] + "," + Oledbreader["call_price"].ToString() + "," + Oledbreader["call_option"].ToString();
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                    Oledbreader.Close();

                    // For example, an 출금 row becomes "어음,출금,<igname>". date[4] repeats the
                    // combined string from date[3].
                    date[5] = "어음," + date[5] + "," + ref_name;
                    date[4] = date[3];
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return date;
        }

        #region save
        /// <summary>
        /// Removes every Inout and Supply row for keyindex_now, whatever its atype. These are the
        /// rows Db_stand_call_update inserts. If the first delete throws, the second does not run.
        /// </summary>
        public void Db_stand_inout_del(long keyindex_now)
        {
            try
            {
                Oledbcomm.CommandText = "Delete FROM Inout WHERE keyindex=" + keyindex_now;
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "Delete FROM Supply WHERE keyindex=" + keyindex_now;
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// Saves one slip for the keyindex field. It updates the Appear date, inserts an atype 5
        /// Inout row from stand_call, and inserts an atype 5 Supply row from inout_supply. Index
        /// use in stand_call: 0 item number, 1 date, 2 itype, 3 reference, 4 total, 5 alternative
        /// reference, 6 addinfo, 7 relation. It returns true only when the Supply insert reports
        /// exactly one row. Any exception returns false, and the statements that ran before it are
        /// not undone.
        /// </summary>
        public bool Db_stand_call_update(string[] stand_call, string[] inout_supply)
        {
            #region declare

            string[] item;
            string sql = "", o_num = "", u_num = "", result_str = "";

            #endregion

            try
            {
                // Only the date is bound here. keyindex is concatenated into the text.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@adate", stand_call[1]);
                Oledbcomm.CommandText = "UPDATE Appear SET adate=@adate WHERE keyindex=" + keyindex;
                Oledbcomm.ExecuteNonQuery();

                // Element 1 of get_item becomes igname. Element 4 is pasted into the SQL text as
                // the iuact value.
                item = get_item(stand_call[0]);

                Oledbcomm.Parameters.Clear();
                // OleDb ignores parameter names and binds by order. These eight AddWithValue calls
                // must stay in the same order as the placeholders in the INSERT. keyindex, item[4]
                // and 5 are literals and take no parameter.
                Oledbcomm.Parameters.AddWithValue("@relation", stand_call[7]);
                // A reference whose first comma field is 어음 stores stand_call[5] as ref_num. For
                // example, "어음,12,…" stores stand_call[5], while "34" stores "34".
                Oledbcomm.Parameters.AddWithValue("@ref_num", stand_call[3].Split(',')[0] == "어음" ? stand_call[5] : stand_call[3]);
                Oledbcomm.Parameters.AddWithValue("@adate", stand_call[1]);
                Oledbcomm.Parameters.AddWithValue("@itype", stand_call[2]);
                Oledbcomm.Parameters.AddWithValue("@i_num", stand_call[0]);
                Oledbcomm.Parameters.AddWithValue("@total_price", stand_call[4]);
                Oledbcomm.Parameters.AddWithValue("@igname", item[1]);
                // A null addinfo is bound as an empty string.
                Oledbcomm.Parameters.AddWithValue("@addinfo", stand_call[6] ?? "");

                //inout
                if (stand_call[3].Split(',')[0] == "어음")
                {
                    sql = "INSERT INTO Inout(keyindex,relation,ref_num,adate,itype,i_num,total_price,iuact,igname,atype,addinfo)";
                    sql += " VALUES(";
                    sql += "'" + (keyindex) + "',";
                    sql += "@relation,";
                    sql += "@ref_num,";
                    sql += "@adate,";
                    sql += "@itype,";
                    sql += "@i_num,";
                    sql += "@total_price,";
                    sql += item[4] + ",";
                    sql += "@igname,";
                    // atype 5 is the value that Db_other_inout_load and the Inout join in
                    // Db_list_main filter on.
                    sql += "5,";
                    sql += "@addinfo";
                    sql += ")";

                    Oledbcomm.CommandText = sql;
                    Oledbcomm.ExecuteNonQuery();
                }
                else
                {
                    sql = "INSERT INTO Inout(keyindex,relation,ref_num,adate,itype,i_num,total_price,iuact,igname,atype,addinfo)";
                    sql += " VALUES(";
                    sql += "'" + (keyindex) + "',";
                    sql += "@relation,";
                    sql += "@ref_num,";
                    sql += "@adate,";
                    sql += "@itype,";
                    sql += "@i_num,";
                    sql += "@total_price,";
                    sql += item[4] + ",";
                    sql += "@igname,";
                    sql += "5,";
                    sql += "@addinfo";
                    sql += ")";

                    Oledbcomm.CommandText = sql;
                    Oledbcomm.ExecuteNonQuery();
                }

                //nright
                if (inout_supply[0].Split(',')[0].ToString() == "어음")
                {
                    //실시간 data 읽어오기
                    string out_num = "0";
                    try
                    {
                        // The second comma field of inout_supply[1] is taken as the Call out_num,
                        // as in the 어음 string built by Db_other_inout_load. A string with fewer
                        // fields throws, and out_num falls back to "0".
                        out_num = inout_supply[1].Split(',')[1];
                    }
                    catch
                    {
                        out_num = "0";
                    }

                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@out_num", out_num);
                    // The last matching Call row supplies o_num and u_num. With no match, both
                    // stay empty and become "0" below.
                    Oledbcomm.CommandText = "SELECT o_num,u_num FROM Call WHERE out_num=@out_num";

                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            o_num = Oledbreader["o_num"].ToString();
                            u_num = Oledbreader["u_num"].ToString();
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                    Oledbreader.Close();
                }
                else if (inout_supply[0].Split(',')[0].ToString() == "사원")
                {
                    // For 사원 the whole of inout_supply[1] is the user number and the office is
                    // "0".
                    o_num = "0"; u_num = inout_supply[1];
                }
                else if (inout_supply[0].Split(',')[0].ToString() == "거래처")
                {
                    // For 거래처 the whole of inout_supply[1] is the office number and the user is
                    // "0".
                    o_num = inout_supply[1]; u_num = "0";
                }
                else
                {
                    // Any other label stores zero for both.
                    o_num = "0"; u_num = "0";
                }

                // Empty values become "0" so the Supply insert never binds an empty string for
                // these numbers.
                if (o_num == "") o_num = "0";
                if (u_num == "") u_num = "0";

                // Parameter order o_num, u_num, total_price, adate matches the placeholder order
                // in the INSERT.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@o_num", o_num);
                Oledbcomm.Parameters.AddWithValue("@u_num", u_num);
                Oledbcomm.Parameters.AddWithValue("@total_price", inout_supply[2]);
                Oledbcomm.Parameters.AddWithValue("@adate", inout_supply[3]);
                sql = "INSERT INTO Supply(keyindex,atype,o_num,u_num,total_price,adate) VALUES(" + keyindex + ",5,@o_num,@u_num,@total_price,@adate)";
                Oledbcomm.CommandText = sql;
                // ExecuteNonQuery returns the affected row count. Only a count of exactly 1 marks
                // the save as ok.
                if (Oledbcomm.ExecuteNonQuery() == 1)
                {
                    result_str = "ok";
                }


            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            if (result_str.Equals("ok")) return true;
            return false;
        }

        #endregion

        /// <summary>
        /// Lists the slips of one day, optionally of one kind, one row per Appear row. The row is
        /// joined to BuySell, Supply and atype 5 Inout rows through keyindex. The first pass labels
        /// each row by atype and drops the kinds whose can_open flag is true. The second pass
        /// replaces stored numbers with names, so the label set in the first pass decides which
        /// lookup runs. Empty names end as "(없음)".
        /// </summary>
        public System.Data.DataTable Db_list_main(string date, int atype)
        {
            try
            {
                #region Declare...

                // When a flag is true, rows of that kind are dropped at its continue. For example,
                // with buy_yn true no 매입 row is listed.
                bool buy_yn = can_open("", "", "매입");
                bool sell_yn = can_open("", "", "매출");
                bool de_yn = can_open("", "", "수금");
                bool cr_yn = can_open("", "", "지급");
                bool in_yn = can_open("", "", "입출금");
                bool as_yn = can_open("", "", "조립");

                string[] r;

                r = new string[2] { "", ""};

                #endregion

                dt = new System.Data.DataTable("list");

                dt.Columns.Add("keyindex", typeof(decimal));
                dt.Columns.Add("oname");
                dt.Columns.Add("uname");
                dt.Columns.Add("type");
                dt.Columns.Add("price", typeof(decimal));
                dt.Columns.Add("memo");
                dt.Columns.Add("tax_create_yn");
                dt.Columns.Add("tax_send");
                dt.Columns.Add("tran_create_yn");
                dt.Columns.Add("tran_send");

                Oledbcomm.CommandText="";
                Oledbcomm.CommandText += "SELECT AP.keyindex,AP.adate, AP.atype,IO.inum, ";
                // oname and uname come from BuySell for atype 1, 2 and 7 and from Supply for 3 and
                // 4, and are null otherwise. price also falls back to the Inout total for other
                // kinds.
                Oledbcomm.CommandText += "IIF((atype in (1,2,7)),BS.onum,IIF((atype in (3,4)),SY.onum)) AS oname,";

                Oledbcomm.CommandText += "IIF((atype in (1,2,7)),BS.unum,IIF((atype in (3,4)),SY.unum)) AS uname, ";
                Oledbcomm.CommandText += "IIF((atype in (1,2,7)),BS.tprice,IIF((atype in (3,4)),SY.tprice,IO.tprice)) AS price,add1,add2,add3";
                // tax_create_yn is '1' when tax_out is set and non-zero. tax_send is '1' when the
                // New_tax row has stat_code '00'. The tran columns follow the same pattern with
                // Tran.b_num and stat_code '2'. Missing joins give '0'.
                Oledbcomm.CommandText += ", IIF(IsNull(BS.tax_out) or BS.tax_out = 0,'0', '1') AS tax_create_yn";
                Oledbcomm.CommandText += ", IIF(IsNull(BS.tax_send),'0', BS.tax_send) AS tax_send";

                Oledbcomm.CommandText += ", IIF(IsNull(BS.b_num) or BS.b_num = 0,'0', '1') AS tran_create_yn";
                Oledbcomm.CommandText += ", IIF(IsNull(BS.tran_send),'0', BS.tran_send) AS tran_send";
                // Access SQL needs each further join wrapped in parentheses. That is why the FROM
                // clause nests as ((Appear JOIN BuySell) JOIN Supply) JOIN Inout.
                Oledbcomm.CommandText += " FROM ((Appear AS AP LEFT OUTER JOIN(SELECT keyindex,o_num AS onum,u_num AS unum,total_price AS tprice,addinfo AS add1";
                Oledbcomm.CommandText += ", tax_out, TAX.send_yn as tax_send";
                Oledbcomm.CommandText += ", TRAN.b_num, TRAN.send_yn as tran_send ";
                Oledbcomm.CommandText += "FROM ((BuySell AS BS ";
                Oledbcomm.CommandText += "LEFT OUTER JOIN(SELECT num, IIF(stat_code = '00', '1', '0' ) AS send_yn FROM New_tax AS TAX) AS TAX ON(BS.tax_out = TAX.num)) ";
                Oledbcomm.CommandText += "LEFT OUTER JOIN(SELECT b_num, IIF(stat_code = '2' , '1' , '0' ) AS send_yn FROM Tran AS TRAN) AS TRAN ON(BS.keyindex = TRAN.b_num))) ";

                Oledbcomm.CommandText += "AS BS ON(AP.keyindex = BS.keyindex))";
                Oledbcomm.CommandText += "LEFT OUTER JOIN (SELECT keyindex,o_num AS onum, u_num AS unum, total_price AS tprice, addinfo AS add2 ";
                Oledbcomm.CommandText += "FROM Supply AS SY)  AS SY ON(AP.keyindex = SY.keyindex)) ";
                Oledbcomm.CommandText += "LEFT OUTER JOIN (SELECT keyindex,i_num AS inum,total_price AS tprice, addinfo AS add3 ";

                Oledbcomm.CommandText += "FROM Inout AS IO where atype=5)  AS IO ON(AP.keyindex = IO.keyindex) ";
                // The range bounds come from make_start and make_end of the given date with "day",
                // and are compared through cdate.
                Oledbcomm.CommandText += "where AP.adate between cdate('" + make_start(System.Convert.ToDateTime(date), "day") + "') and cdate('" + make_end(System.Convert.ToDateTime(date), "day") + "')";
                
                // atype 0 applies no kind filter. The parameter is reused as a loop variable
                // below, but the query text is already fixed by then.
                if (atype != 0) Oledbcomm.CommandText += " AND AP.atype=" + atype;

                Oledbcomm.CommandText += " order by AP.keyindex";
                
                
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    r[0] = ""; r[1] = "";
                    
                    System.Data.DataRow dr = dt.NewRow();

                    try
                    {
                        dr["keyindex"] = Oledbreader["keyindex"];
                        dr["oname"] = Oledbreader["oname"];
                        dr["uname"] = Oledbreader["uname"];

                        // From here atype holds the kind of the current row.
                        atype = Convert.ToInt32(Oledbreader["atype"].ToString());

                        if (atype == 1)
                        {
                            // continue inside this try skips dt.Rows.Add, so the row is left out.
                            // A kind not listed here keeps an empty type and reaches the
                            // get_item_relation branch in the second pass.
                            if (buy_yn) continue;
                            dr["type"] = "매입";
                            dr["memo"] = Oledbreader["add1"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        }
                        else if (atype == 2)
                        {
                            if (sell_yn) continue;
                            dr["type"] = "매출";
                            dr["memo"] = Oledbreader["add1"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        }
                        else if (atype == 3)
                        {
                            if (de_yn) continue;
                            dr["type"] = "수금";
                            dr["memo"] = Oledbreader["add2"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        }
                        else if (atype == 4)
                        {
                            if (cr_yn) continue;
                            dr["type"] = "지급";
                            dr["memo"] = Oledbreader["add2"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        }
                        else if (atype == 5)
                        {
                            if (in_yn) continue;
                            // For kind 5 the item number is kept in type for now and replaced by
                            // get_item_relation in the second pass.
                            dr["type"] = Oledbreader["inum"];
                            dr["memo"] = Oledbreader["add3"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        }
                        else if (atype == 7)
                        {
                            if (as_yn) continue;
                            dr["type"] = "조립(생산)";
                            dr["memo"] = Oledbreader["add1"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                        }

                        dr["price"] = Oledbreader["price"];

                        dr["tax_create_yn"] = Oledbreader["tax_create_yn"].ToString();
                        dr["tax_send"] = Oledbreader["tax_send"].ToString();

                        dr["tran_create_yn"] = Oledbreader["tran_create_yn"].ToString();
                        dr["tran_send"] = Oledbreader["tran_send"].ToString();
                    }
                    catch (Exception ex)
                    {
                        // Rows.Add follows the catch, so a row that throws while its fields are
                        // read is still added with the fields set before the error.
                        exception(ex.ToString());
                    }

                    dt.Rows.Add(dr);
                }
                Oledbreader.Close();

                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    //signel
                    if (dt.Rows[j]["type"].ToString() == "매입" || dt.Rows[j]["type"].ToString() == "매출" ||
                        dt.Rows[j]["type"].ToString() == "수금" || dt.Rows[j]["type"].ToString() == "지급")
                    {
                        // For these four kinds, oname and uname hold stored numbers and are
                        // replaced by element 1 of get_office and get_user.
                        dt.Rows[j]["oname"] = get_office(dt.Rows[j]["oname"].ToString())[1];
                        dt.Rows[j]["uname"] = get_user(dt.Rows[j]["uname"].ToString())[1];
                    }
                    // nright
                    else if (dt.Rows[j]["type"].ToString() == "조립(생산)") { }
                    else
                    {
                        // For the remaining rows, type holds the Inout item number.
                        // get_item_relation, called with that number and the keyindex, supplies
                        // the label in element 0 and the two names in elements 1 and 2.
                        r = get_item_relation(dt.Rows[j]["type"].ToString(), dt.Rows[j]["keyindex"].ToString());

                        dt.Rows[j]["type"] = r[0];
                        dt.Rows[j]["oname"] = r[1];
                        dt.Rows[j]["uname"] = r[2];
                    }

                    // Empty names after the lookups are shown as "(없음)".
                    if (dt.Rows[j]["oname"].ToString() == "") dt.Rows[j]["oname"] = "(없음)";
                    if (dt.Rows[j]["uname"].ToString() == "") dt.Rows[j]["uname"] = "(없음)";
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        #region move

        /// <summary>
        /// Lists products with their atype 99 carry-over quantity, price and date from
        /// BuySell_Products. The LEFT JOIN keeps products without such a row, showing 0 and no
        /// date. A product with several atype 99 rows appears once per row.
        /// </summary>
        public System.Data.DataTable Db_move_product(string str)
        {
            dt = new System.Data.DataTable("product");
            dt.Columns.Add("num");
            dt.Columns.Add("pcode");
            dt.Columns.Add("pname");
            dt.Columns.Add("pstandard");
            dt.Columns.Add("pdstandard");
            dt.Columns.Add("item");
            dt.Columns.Add("price");
            dt.Columns.Add("date");

            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);

                // DoEvents handles pending window messages before the query runs.
                System.Windows.Forms.Application.DoEvents();

                // bsdate is second in the SELECT list, which is the column GetDateTime(1) reads
                // below.
                Oledbcomm.CommandText = "SELECT P.num,bsdate,P.pcode,P.pname,P.pstandard,P.pdstandard, IIf(IsNull(unit),0,Format(unit,0)) AS item, IIf(IsNull(stock_price),0,Format(stock_price,0)) AS price ";
                Oledbcomm.CommandText += " FROM Products AS P LEFT OUTER JOIN  ( SELECT p_num, unit, stock_price,bsdate FROM BuySell_Products AS S WHERE atype=99)  AS S ON(P.num = S.p_num) ";
                // The name filter is added only for a non-empty str. The @str value bound above
                // feeds this single placeholder.
                if (str != "") Oledbcomm.CommandText += " where pname like '%'+@str+'%'";
                Oledbcomm.CommandText += " ORDER by pcode,pname,pstandard,pdstandard";

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        System.Data.DataRow dr = dt.NewRow();

                        dr["num"] = Oledbreader["num"];
                        dr["pcode"] = Oledbreader["pcode"];
                        dr["pname"] = Oledbreader["pname"].ToString();
                        dr["pstandard"] = Oledbreader["pstandard"].ToString();
                        dr["pdstandard"] = Oledbreader["pdstandard"].ToString();
                        // price and item are passed through com with true and the kind name before
                        // display.
                        dr["price"] = com(Oledbreader["price"].ToString(), true, "price");
                        dr["item"] = com(Oledbreader["item"].ToString(), true, "unit");

                        // A product with no carry-over row leaves date unset.
                        if (Oledbreader["bsdate"].ToString() != "") dr["date"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                        
                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Runs the same product query as Db_move_product, but fills Korean-headed columns. Each
        /// product num is kept in the row's RowError instead of a column. Missing quantity and
        /// price become 0, and a missing carry-over date becomes today's date. Values pass through
        /// com with false rather than true.
        /// </summary>
        public System.Data.DataTable Db_move_product_new(string str)
        {
            dt = new System.Data.DataTable("product");
            dt.Columns.Add("상품코드");
            dt.Columns.Add("상품명");
            dt.Columns.Add("규격");
            dt.Columns.Add("상세규격");
            dt.Columns.Add("이월수량");
            dt.Columns.Add("이월단가");
            dt.Columns.Add("이월일자");

            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);

                // The date is computed once, so every row without bsdate gets the same date.
                string temp_date= System.DateTime.Now.ToString("u").Substring(0, 10);

                System.Windows.Forms.Application.DoEvents();

                Oledbcomm.CommandText = "SELECT P.num,bsdate,P.pcode,P.pname,P.pstandard,P.pdstandard, IIf(IsNull(unit),0,unit) AS item, IIf(IsNull(stock_price),0,stock_price) AS price ";
                Oledbcomm.CommandText += " FROM Products AS P LEFT OUTER JOIN  ( SELECT p_num, unit, stock_price,bsdate FROM BuySell_Products AS S WHERE atype=99)  AS S ON(P.num = S.p_num) ";
                if (str != "") Oledbcomm.CommandText += " where pname like '%'+@str+'%'";
                Oledbcomm.CommandText += " ORDER by pcode,pname,pstandard,pdstandard";

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        System.Data.DataRow dr = dt.NewRow();

                        dr.RowError = Oledbreader["num"].ToString();
                        dr["상품코드"] = Oledbreader["pcode"];
                        dr["상품명"] = Oledbreader["pname"].ToString();
                        dr["규격"] = Oledbreader["pstandard"].ToString();
                        dr["상세규격"] = Oledbreader["pdstandard"].ToString();

                        // Empty values become 0 before com formats them.
                        if (Oledbreader["item"].ToString() == "") dr["이월수량"] = 0; else dr["이월수량"] = Oledbreader["item"];
                        if (Oledbreader["price"].ToString() == "") dr["이월단가"] = 0; else dr["이월단가"] = Oledbreader["price"];

                        dr["이월수량"] = com(dr["이월수량"].ToString(), false, "unit");
                        dr["이월단가"] = com(dr["이월단가"].ToString(), false, "price");

                        if (Oledbreader["bsdate"].ToString() != "") dr["이월일자"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10); else dr["이월일자"] = temp_date;

                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        #region update

        /// <summary>
        /// Overwrites the atype 99 BuySell_Products row whose p_num equals the num argument. unit
        /// goes to unit and remain_unit, and price goes to unit_price and stock_price. No row is
        /// inserted, so a product without an atype 99 row is left unchanged.
        /// </summary>
        public void Db_move_product_update(string p_num,string unit, string price, string date,string old_unit,string  num)
        {
            string sql = "";

            try
            {
                Oledbcomm.Parameters.Clear();
                // The six AddWithValue calls follow the placeholder order in the UPDATE text, as
                // OleDb binding by position requires.
                Oledbcomm.Parameters.AddWithValue("@unit", unit);
                Oledbcomm.Parameters.AddWithValue("@unit_price", price);
                Oledbcomm.Parameters.AddWithValue("@stock_price", price);
                Oledbcomm.Parameters.AddWithValue("@remain_unit", unit);
                Oledbcomm.Parameters.AddWithValue("@bsdate", date);
                Oledbcomm.Parameters.AddWithValue("@num", num);

                sql = "update buySell_products set ";
                sql += " unit=@unit";
                sql += " ,unit_price=@unit_price";
                sql += " ,stock_price=@stock_price";
                sql += " ,remain_unit=@remain_unit";
                sql += " ,bsdate=@bsdate";
               
                sql += " where atype=99 and p_num=@num";
                
                Oledbcomm.CommandText = sql;
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// Gives every atype 99 BuySell_Products row the same bsdate. There is no catch, so errors
        /// reach the caller.
        /// </summary>
        public void Db_move_product_update_all_date(string date)
        {
            string sql = "update BuySell_products set bsdate=@bsdate where atype=99";
            Oledbcomm.Parameters.Clear();
            Oledbcomm.Parameters.AddWithValue("@bsdate", date);
            Oledbcomm.CommandText = sql;
            Oledbcomm.ExecuteNonQuery();
        }

        /// <summary>
        /// Replaces an account's carry-over. It deletes the account's atype 99 Call rows, inserts
        /// one new row when baremain is non-zero, and shifts Bank.baremain by the difference. For
        /// example, a stored balance of 5000 with db_old_price 1000 and baremain "3000" becomes
        /// 5000 - 1000 + 3000 = 7000.
        /// </summary>
        public void Db_move_bank_update(string num, string baname, string banumber, string baremain, string date, string old_price)
        {
            long db_old_price = 0;
            // db_old_price stays 0 when num_check rejects the decom result. In that case the new
            // amount is added without subtracting anything.
            if (num_check(decom(old_price))) db_old_price = ConvertInt64(decom(old_price));

            string sql = "";

            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@num", num);
                // Deleting before the insert leaves the account with at most one atype 99 Call
                // row. A cleared carry-over, "0" or empty, leaves none.
                Oledbcomm.CommandText = "delete from Call where in_num=@num and atype=99";
                Oledbcomm.ExecuteNonQuery();

                //account insert
                if (baremain != "0" && baremain != "")
                {
                    // call_type 13 falls in the 11–19 range that Db_trade_call labels 계좌. It is
                    // also the value Db_move_bank_new and Db_move_bank_update_all_date filter on.
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@num", num);
                    Oledbcomm.Parameters.AddWithValue("@number", banumber);
                    Oledbcomm.Parameters.AddWithValue("@call_price", baremain);
                    Oledbcomm.Parameters.AddWithValue("@cdate", date);

                    sql = "insert into Call(in_num,in_number,call_price,cdate,atype,call_type,charge) values(";
                    sql += "@num,";
                    sql += "@number,";
                    sql += "@call_price,";
                    sql += "@cdate,99,13,0)";

                    Oledbcomm.CommandText = sql;
                    Oledbcomm.ExecuteNonQuery();
                }

                //update
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@baremain", baremain);
                Oledbcomm.Parameters.AddWithValue("@num", num);
                // db_old_price is concatenated as a number, and the new amount is converted by
                // CDbl. The two parameters are bound in the order @baremain, @num, as they appear.
                Oledbcomm.CommandText = "update Bank set baremain=baremain-" + db_old_price + "+CDbl(@baremain) where num=@num";
                Oledbcomm.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            
        }

        #endregion

        /// <summary>
        /// Lists bank accounts with their atype 99 Call carry-over, of any call_type. in_num is
        /// formatted to text in the subquery and turned back by cint to match B.num. An account
        /// with no such row shows price 0 and no date.
        /// </summary>
        public System.Data.DataTable Db_move_bank(string str)
        {
            dt = new System.Data.DataTable("bank");
            dt.Columns.Add("num");
            dt.Columns.Add("bacode");
            dt.Columns.Add("baname");
            dt.Columns.Add("banumber");
            dt.Columns.Add("baremain");
            dt.Columns.Add("date");

            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                Oledbcomm.CommandText = "SELECT B.num,cdate,bacode,baname,banumber,IIf(IsNull(call_price),0,Format(call_price,0)) AS price ";
                
                Oledbcomm.CommandText += " FROM Bank AS B LEFT OUTER JOIN  ( SELECT IIf(IsNull(in_num),0,Format(in_num,0)) AS innum,call_price,cdate FROM Call AS C WHERE atype=99)  AS C ON(B.num = cint(C.innum)) ";
                if (str != "") Oledbcomm.CommandText += "where baname like '%'+@str+'%'";
                Oledbcomm.CommandText += " ORDER BY bacode,baname";

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        System.Data.DataRow dr = dt.NewRow();

                        dr["num"] = Oledbreader["num"];
                        dr["bacode"] = Oledbreader["bacode"].ToString();
                        dr["baname"] = Oledbreader["baname"].ToString();
                        dr["banumber"] = Oledbreader["banumber"].ToString();
                        // The amount is passed through com_clong with true for display.
                        dr["baremain"] = com_clong(Oledbreader["price"].ToString(), true);
                      
                        // cdate is second in the SELECT list, so GetDateTime(1) reads it.
                        if (Oledbreader["cdate"].ToString() != "") dr["date"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);

                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Same as Db_move_bank, but with Korean headers and only call_type 13 carry-over rows. The
        /// account num is kept in RowError. A missing date becomes today's date.
        /// </summary>
        public System.Data.DataTable Db_move_bank_new(string str)
        {
            dt = new System.Data.DataTable("bank");
            dt.Columns.Add("계좌코드");
            dt.Columns.Add("은행명");
            dt.Columns.Add("계좌번호");
            dt.Columns.Add("이월일자");
            dt.Columns.Add("이월계좌잔고");

            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                Oledbcomm.CommandText = "SELECT B.num,cdate,bacode,baname,banumber,IIf(IsNull(call_price),0,Format(call_price,0)) AS price ";

                Oledbcomm.CommandText += " FROM Bank AS B LEFT OUTER JOIN  ( SELECT IIf(IsNull(in_num),0,Format(in_num,0)) AS innum,call_price,cdate FROM Call AS C WHERE atype=99 and call_type=13)  AS C ON(B.num = cint(C.innum)) ";
                
                // The name and number are joined with a comma before matching, so str can hit
                // either. For example, name "A" and number "1-2" form "A,1-2", which matches str
                // "1-2".
                if (str != "") Oledbcomm.CommandText += "where baname&','&banumber like '%'+@str+'%'";
                Oledbcomm.CommandText += " ORDER BY bacode,baname";

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        System.Data.DataRow dr = dt.NewRow();

                        dr.RowError = Oledbreader["num"].ToString();

                        dr["계좌코드"] = Oledbreader["bacode"].ToString();
                        dr["은행명"] = Oledbreader["baname"].ToString();
                        dr["계좌번호"] = Oledbreader["banumber"].ToString();
                        // Unlike Db_move_bank, the amount goes through com_clong with false.
                        dr["이월계좌잔고"] = com_clong(Oledbreader["price"].ToString(), false);

                        if (Oledbreader["cdate"].ToString() != "") dr["이월일자"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                        else dr["이월일자"] = System.DateTime.Now.ToString("u").Substring(0, 10);

                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;
        }

        /// <summary>
        /// Gives every atype 99, call_type 13 Call row the same cdate. These are the rows
        /// Db_move_bank_update inserts. There is no catch, so errors reach the caller.
        /// </summary>
        public void Db_move_bank_update_all_date(string date)
        {
            string sql = "update call set cdate=@cdate where atype=99 and call_type=13";
            Oledbcomm.Parameters.Clear();
            Oledbcomm.Parameters.AddWithValue("@cdate", date);
            Oledbcomm.CommandText = sql;
            Oledbcomm.ExecuteNonQuery();
        }
        
        /// <summary>
        /// Lists offices with the total and date of their BuySell rows of the given atype. type is
        /// concatenated as an integer. The LEFT JOIN keeps offices with no such row at price 0 and
        /// no date, and an office with several matches appears once per match.
        /// </summary>
        public System.Data.DataTable Db_move_nright(int type, string str)
        {
            dt = new System.Data.DataTable("buysell");

            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);

                
                Oledbcomm.CommandText = "SELECT O.num,adate,ocode,onames,IIf(IsNull(total_price),0,Format(total_price,0)) AS price ";
                Oledbcomm.CommandText += " FROM Office AS O LEFT OUTER JOIN  ( SELECT o_num,total_price,adate FROM BuySell AS S WHERE atype=" + type + ")  AS S ON(O.num = S.o_num)";
                // The columns are added after the command text is set. The order does not matter
                // because nothing runs until ExecuteReader.
                dt.Columns.Add("num");
                dt.Columns.Add("ocode");
                dt.Columns.Add("onames");
                dt.Columns.Add("price");
                dt.Columns.Add("adate");


                if (str != "") Oledbcomm.CommandText += " where onames like '%'+@str+'%'";
                Oledbcomm.CommandText += " ORDER BY ocode,onames";

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        System.Data.DataRow dr = dt.NewRow();

                        dr["num"] = Oledbreader["num"];
                        dr["ocode"] = Oledbreader["ocode"];
                        dr["onames"] = Oledbreader["onames"];
                        // The total is passed through com_clong with true for display.
                        dr["price"] = com_clong(Oledbreader["price"].ToString(),true);

                        // adate is second in the SELECT list, so GetDateTime(1) reads it.
                        if (Oledbreader["adate"].ToString() != "") dr["adate"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                        
                        dt.Rows.Add(dr);
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }


            return dt;
        }

        #endregion
    }
}
