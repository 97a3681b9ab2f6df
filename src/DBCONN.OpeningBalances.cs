/*
 * Reads and writes carry-forward records and company settings kept in an OLE DB database, and
 * loads the basic product and office lists. Every method runs its SQL through the shared Oledbcomm
 * command. Results are read with the shared Oledbreader or filled through Oledbadapter, and
 * several methods put their result in the shared dt field. Each reader has to be closed before the
 * command runs another query, and most methods clear the parameters before binding new ones.
 * Carry-forward data is told apart by fixed codes: atype 91 and 92 in BuySell, atype 99 with
 * call_type 1, 21 or 22 in Call, keyindex -1 in Inout, and atype 93 in BuySell_Products. Most
 * writers replace a record by deleting and reinserting it, and most errors go to exception() and
 * are swallowed, so callers get a partly filled or default result instead of an exception.
 */
using System;

//자료파일 접속
using System.Data;
using System.Data.OleDb;


namespace selvalin
{
    public partial class DBCONN
    {
        /*              DB 이동 관련 시작             */
        //-매입/매출이월
        public DataTable Db_move_nright_new(string str)
        {
            // The columns are added by hand rather than filled from the query, because the read
            // loop merges up to two query rows per office into one table row.
            dt = new DataTable("buysell");
            try
            {
                // Parameters are cleared first because Oledbcomm is shared by every method in this
                // class and would otherwise still carry the previous call's values.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);

                // 받을 외상을 기준으로 select해 미수금항목 정리
                Oledbcomm.CommandText = "SELECT O.num,adate,ocode,atype,onames,IIf(IsNull(total_price),0,Format(total_price,0)) AS price ";
                // The left join lists each office once per BuySell row of atype 91 or 92, or once
                // with nulls when it has none; IIf turns a missing total into 0, so every office
                // appears in the result.
                Oledbcomm.CommandText += " FROM Office AS O LEFT OUTER JOIN ";
                Oledbcomm.CommandText += " ( SELECT o_num,total_price,atype,adate";
                Oledbcomm.CommandText += " FROM BuySell AS S WHERE atype in (91,92))  AS S ON(O.num = S.o_num) ";
                // 검색항목을 거래처코드, 거래처명으로 통일
                dt.Columns.Add("업체코드");
                dt.Columns.Add("업체명");
                dt.Columns.Add("이월일자");
                dt.Columns.Add("미수금");
                dt.Columns.Add("미지급금");
                // The name filter is appended after the join, so it applies to the office names;
                // OleDb binds @str by position rather than by name.
                if (str != "") Oledbcomm.CommandText += " where onames like '%'+@str+'%'";
                // Sorting by code and name keeps the query rows of one office next to each other,
                // which the merge in the read loop relies on.
                Oledbcomm.CommandText += " ORDER BY ocode,onames";
                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        // RowError of the last added row holds the office num as a hidden key.
                        // When the next query row has the same num, it is that office's second
                        // balance and is merged into the existing row. Example: office 7 with a 91
                        // row of 50,000 and a 92 row of 30,000 gives one table row with 미지급금
                        // 50,000 and 미수금 30,000.
                        if (dt.Rows.Count != 0 && Oledbreader["num"].ToString() == dt.Rows[dt.Rows.Count - 1].RowError)
                        {
                            // atype 91 fills 미지급금; anything else, including the null atype of an
                            // office with no carry-forward row, fills 미수금.
                            if (Oledbreader["atype"].ToString() == "91")
                                dt.Rows[dt.Rows.Count - 1]["미지급금"] = com_clong(Oledbreader["price"].ToString(), false);
                            else
                                dt.Rows[dt.Rows.Count - 1]["미수금"] = com_clong(Oledbreader["price"].ToString(), false);
                        }
                        else
                        {
                            DataRow dr = dt.NewRow();
                            // RowError is used only as a per-row key for the merge check above and
                            // is not shown as a column.
                            dr.RowError = Oledbreader["num"].ToString();
                            dr["업체코드"] = Oledbreader["ocode"];
                            dr["업체명"] = Oledbreader["onames"];
                            if (Oledbreader["atype"].ToString() == "91")
                                dr["미지급금"] = com_clong(Oledbreader["price"].ToString(), false);
                            else
                                dr["미수금"] = com_clong(Oledbreader["price"].ToString(), false);
                            // GetDateTime(1) reads adate, the second selected column, and the "u"
                            // format begins with yyyy-MM-dd, so Substring(0, 10) keeps only the
                            // date. Offices without a carry-forward row get today's date as their
                            // default. When rows are merged, the date of the first row read is
                            // kept.
                            if (Oledbreader["adate"].ToString() != "")
                                dr["이월일자"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                            else
                                dr["이월일자"] = DateTime.Now.ToString("u").Substring(0, 10);
                            dt.Rows.Add(dr);
                        }
                    }
                    catch (Exception ee) { exception(ee.ToString()); }
                }
                Oledbreader.Close();

                // An office with a single row has only one of the two amount columns set, so the
                // blank one is filled with "0" for display and editing.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["미수금"].ToString() == "") dt.Rows[i]["미수금"] = "0";
                    if (dt.Rows[i]["미지급금"].ToString() == "") dt.Rows[i]["미지급금"] = "0";
                }
            }
            catch (Exception d) { exception(d.ToString()); }
            // If an exception is caught, the table is returned with the rows read before it.
            return dt;
        }

        /// <summary>
        /// Replaces one office's carry-forward balance of the given type (91 or 92): the old row is
        /// removed, and a new row is written unless the price is "0".
        /// </summary>
        public void Db_move_nright_update(string o_num, string onames, string price, string date, int type)
        {
            string strcomm = "";
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@o_num", o_num);
                // Deleting first keeps at most one row per office and type. type is concatenated
                // into the text as an int; only o_num is bound as a parameter.
                Oledbcomm.CommandText = "delete from BuySell where o_num=@o_num and atype=" + type;
                Oledbcomm.ExecuteNonQuery();
                // Only the exact string "0" skips the insert. Example: price "0" with type 92
                // removes the office's row, and Db_move_nright_new then shows its 미수금 as 0.
                if (price != "0")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@o_num", o_num);
                    Oledbcomm.Parameters.AddWithValue("@total_price", price);
                    Oledbcomm.Parameters.AddWithValue("@nright_price", price);
                    Oledbcomm.Parameters.AddWithValue("@adate", date);
                    // keyindex -1 and atype equal to type mark the row as a carry-forward balance,
                    // and total_price and nright_price both receive the same amount. The
                    // placeholders must stay in the order the parameters were added above.
                    strcomm = "insert into BuySell(keyindex,o_num,total_price,nright_price,adate,atype) values(-1,";
                    strcomm += "@o_num,";
                    strcomm += "@total_price,";
                    strcomm += "@nright_price,";
                    strcomm += "@adate,";
                    strcomm = strcomm + type + ")";
                    Oledbcomm.CommandText = strcomm;
                    Oledbcomm.ExecuteNonQuery();
                }
            }
            catch (Exception d) { exception(d.ToString()); }
        }

        /// <summary>
        /// Moves every carry-forward balance of atype 91 and 92 to one date. Unlike the other
        /// methods it has no try/catch, so database errors reach the caller.
        /// </summary>
        public void Db_move_nright_update_all_date(string date)
        {
            Oledbcomm.Parameters.Clear();
            Oledbcomm.Parameters.AddWithValue("@adate", date);
            Oledbcomm.CommandText = "update BuySell set adate=@adate where atype in (91,92)";
            Oledbcomm.ExecuteNonQuery();
        }

        //-현금이월
        public string[] Db_move_cash()
        {
            // Both entries start empty, so a database without the cash row returns two empty
            // strings.
            string[] str = new string[2];
            str[0] = "";
            str[1] = "";
            try
            {
                // The cash carry-forward is the Call row with atype 99 and call_type 1. If several
                // exist, the loop keeps the values of the last one read.
                Oledbcomm.CommandText = "select call_price,cdate from Call where atype=99 and call_type=1";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        str[0] = Oledbreader["call_price"].ToString();
                        // GetDateTime(1) reads cdate, and the first ten characters of the "u"
                        // format are its yyyy-MM-dd part.
                        str[1] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                    }
                    catch (Exception i) { exception(i.ToString()); }
                }
                Oledbreader.Close();
            }
            catch (Exception e) { exception(e.ToString()); }
            return (str);
        }

        /// <summary>
        /// Replaces the cash carry-forward row and shifts the running cash balance by the change in
        /// amount; old_price is the amount stored before this edit.
        /// </summary>
        public void Db_move_cash_update(string price, string date, string old_price)
        {
            string strcomm = "";
            // An empty old_price counts as 0, so the first save adds the whole new amount to
            // caremain.
            if (old_price == "") old_price = "0";
            try
            {
                // Deleting before inserting keeps a single cash carry-forward row.
                Oledbcomm.CommandText = "delete from Call where atype=99 and call_type=1";
                Oledbcomm.ExecuteNonQuery();
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@call_price", price);
                Oledbcomm.Parameters.AddWithValue("@cdate", date);
                strcomm += "insert into Call(atype,call_price,call_type,cdate) values(";
                strcomm = strcomm + 99 + ",";
                strcomm += "@call_price,";
                strcomm = strcomm + 1 + ",";
                strcomm += "@cdate)";
                Oledbcomm.CommandText = strcomm;
                Oledbcomm.ExecuteNonQuery();
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@old_price", old_price);
                Oledbcomm.Parameters.AddWithValue("@price", price);
                // caremain is moved by the difference between the new and the previous amount. The
                // statement has no WHERE clause, so every Cash row is adjusted. Example: old_price
                // 100000 and price 150000 raise caremain by 50000.
                Oledbcomm.CommandText = "update Cash set caremain=caremain-@old_price+@price";
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception i) { exception(i.ToString()); }
        }

        //-어음가져오기
        public DataTable Db_move_bill(string str)
        {
            // The table holds one row per carried-forward bill, with its Call num kept for later
            // edits and deletes.
            dt = new DataTable("bill");
            dt.Columns.Add("num");
            dt.Columns.Add("number");
            dt.Columns.Add("type");
            dt.Columns.Add("price");
            dt.Columns.Add("end_date");
            dt.Columns.Add("oname");
            dt.Columns.Add("date");
            try
            {
                // Office is joined only for its name; a bill whose o_num matches no office gets a
                // null oname.
                Oledbcomm.CommandText = "SELECT C.num,cdate,call_type,out_num,call_price,call_option,onames ";
                Oledbcomm.CommandText += " FROM Call AS C LEFT OUTER JOIN ( SELECT O.num,onames FROM Office AS O) AS O ON(O.num = C.o_num) ";
                // call_type 21 and 22 are the two kinds of bill carried forward under atype 99.
                Oledbcomm.CommandText += " where atype=99 and call_type in (21,22) ";
                // This filter matches out_num exactly, unlike the LIKE filters in the other
                // methods.
                if (str != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@str", str ?? "");
                    Oledbcomm.CommandText += " and C.out_num=@str";
                }
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        DataRow dr = dt.NewRow();
                        dr["type"] = Oledbreader["call_type"].ToString();
                        // 22 is shown as 지급어음 and every other type as 받을어음, the same split
                        // Db_move_bill_update uses when it writes the linked Inout row.
                        if (Oledbreader["call_type"].ToString() == "22") dr["type"] = "지급어음";
                        else dr["type"] = "받을어음";
                        dr["number"] = Oledbreader["out_num"];
                        dr["price"] = com_clong(Oledbreader["call_price"].ToString(), true);
                        dr["end_date"] = Oledbreader["call_option"];
                        dr["oname"] = Oledbreader["onames"];
                        // GetDateTime(1) reads cdate; an empty cdate leaves the date column blank.
                        if (Oledbreader["cdate"].ToString() != "")
                            dr["date"] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                        // num is kept so the row can be passed back to Db_move_bill_delete or
                        // Db_move_bill_update.
                        dr["num"] = Oledbreader["num"];
                        dt.Rows.Add(dr);
                    }
                    catch (Exception e) { exception(e.ToString()); }
                }
                Oledbreader.Close();
            }
            catch (Exception d) { exception(d.ToString()); }
            return dt;
        }

        /// <summary>
        /// Removes a bill and the Inout rows that Db_move_bill_update linked to it through ref_num.
        /// The two deletes run as separate commands without a transaction.
        /// </summary>
        public void Db_move_bill_delete(long num)
        {
            try
            {
                Oledbcomm.CommandText = "delete from Call where num=" + num;
                Oledbcomm.ExecuteNonQuery();
                Oledbcomm.CommandText = "delete from Inout where ref_num=" + num;
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception d) { exception(d.ToString()); }
        }

        /// <summary>
        /// Saves one carried-forward bill and its matching Inout entry. part is the call_type (22
        /// or other), o_num is the office, and num is the existing Call num, or -1 for a new bill.
        /// </summary>
        public void Db_move_bill_update(string part, string number, string price, string oname, string end_date, string date, string o_num, long num)
        {
            long lnum = 0;
            string strcomm = "";
            // The transaction makes the deletes, both inserts and the identity read succeed or
            // fail together. It is attached to Oledbcomm before any command in this method runs.
            OleDbTransaction tran = Oledbcomm.Connection.BeginTransaction();
            Oledbcomm.Transaction = tran;
            try
            {

            // 먼저 delete문으로 num이 -1이 아니면 데이터를 일단 지우고
            if (num != -1)
            {
                // A num other than -1 means an edit: the old Call row and its Inout rows are
                // removed and recreated below, so an edited bill gets a new num.
                strcomm = "delete from Call where num=" + num;
                Oledbcomm.CommandText = strcomm;
                Oledbcomm.ExecuteNonQuery();
                strcomm = "delete from Inout where ref_num=" + num;
                Oledbcomm.CommandText = strcomm;
                Oledbcomm.ExecuteNonQuery();
            }

            // These parameters must be added in the same order as the placeholders in the insert,
            // because OleDb binds them by position.
            Oledbcomm.Parameters.Clear();
            Oledbcomm.Parameters.AddWithValue("@call_type", part);
            Oledbcomm.Parameters.AddWithValue("@number", number);
            Oledbcomm.Parameters.AddWithValue("@call_price", price);
            Oledbcomm.Parameters.AddWithValue("@call_option", end_date);
            Oledbcomm.Parameters.AddWithValue("@num", o_num);
            Oledbcomm.Parameters.AddWithValue("@cdate", date);

            // 새로운 데이터가 들어감
            strcomm = "";
            strcomm += "insert into Call(call_type,out_num,call_price,call_option,o_num,cdate,atype) values(";
            strcomm += "@call_type,";
            strcomm += "@number,";
            strcomm += "@call_price,";
            strcomm += "@call_option,";
            strcomm += "@num,";
            strcomm += "@cdate,";
            strcomm += "99)";
            Oledbcomm.CommandText = strcomm;
                Oledbcomm.ExecuteNonQuery();
                // @@IDENTITY returns the autonumber just created on this connection. That value
                // links the new Inout row to the Call row inserted above.
                Oledbcomm.CommandText = "select @@IDENTITY";
                lnum = ConvertInt64(Oledbcomm.ExecuteScalar());
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@total_price", price);
                Oledbcomm.Parameters.AddWithValue("@adate", date);
                strcomm = "insert into Inout(total_price,adate,itype,iuact,igname,atype,i_num,relation,ref_num,call_num) values(";
                strcomm += "@total_price,";
                strcomm += "@adate,";
                // The literals fill itype, iuact, igname, atype, i_num and relation. A payable
                // bill (22) gets itype 1 and iuact 4; a receivable bill gets itype 2 and iuact 2.
                // Db_move_inout later labels iuact 4 as 채무.
                if (part == "22")
                {
                    strcomm += "1,4,'지급어음',5,2,5,";
                }
                else
                {
                    strcomm += "2,2,'받을어음',5,1,5,";
                }
                // ref_num and call_num both take the new Call num; the deletes in this method and
                // in Db_move_bill_delete find the Inout row through ref_num.
                strcomm = strcomm + lnum + ",";
                strcomm = strcomm + lnum + ")";
                Oledbcomm.CommandText = strcomm;
                Oledbcomm.ExecuteNonQuery();
                // After the commit, the finally below detaches the transaction, so later commands
                // on the shared Oledbcomm don't run under a finished transaction.
                tran.Commit();
            }
            catch (Exception d) { tran.Rollback(); exception(d.ToString()); }
            finally { Oledbcomm.Transaction = null; }
            
        }

        //-출납장부불러오기
        public DataTable Db_move_inout(string str)
        {
            // The table lists carry-forward ledger entries with display labels and names. type and
            // iname are filled only in the second pass below.
            dt = new DataTable("inout");
            dt.Columns.Add("part");
            dt.Columns.Add("igname");
            dt.Columns.Add("ref_num");
            dt.Columns.Add("iname");
            dt.Columns.Add("price");
            dt.Columns.Add("date");
            dt.Columns.Add("num");
            dt.Columns.Add("i_num");
            dt.Columns.Add("type");
            try
            {
                // keyindex -1 selects carry-forward entries, newest first. The select order
                // matters because adate is read by index 4 below.
                if (str == "") Oledbcomm.CommandText = "select iuact,igname,ref_num,total_price,adate,num,i_num from Inout where keyindex=-1 order by adate desc";
                else
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@str", str ?? "");
                    Oledbcomm.CommandText = "select iuact,igname,ref_num,total_price,adate,num,i_num from Inout where keyindex=-1 and igname like '%'+@str+'%' order by adate desc";
                }
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        DataRow dr = dt.NewRow();
                        dr["part"] = Oledbreader["iuact"].ToString();
                        dr["igname"] = Oledbreader["igname"];
                        dr["ref_num"] = Oledbreader["ref_num"];
                        dr["iname"] = "";
                        dr["price"] = com_clong(Oledbreader["total_price"].ToString(), true);
                        dr["date"] = Oledbreader.GetDateTime(4).ToString("u").Substring(0, 10);
                        dr["num"] = Oledbreader["num"].ToString();
                        dr["i_num"] = Oledbreader["i_num"].ToString();
                        dt.Rows.Add(dr);
                    }
                    catch (Exception e) { exception(e.ToString()); }
                }
                Oledbreader.Close();
                string str1 = "";
                // The second pass turns codes into labels and looks up names. It starts after the
                // main reader is closed, since each lookup reuses the shared command and reader.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // iuact 4, the payable code written by the insert methods, becomes 채무; every
                    // other value becomes 채권.
                    if (dt.Rows[i]["part"].ToString() == "4")
                    {
                        dt.Rows[i]["part"] = "채무";
                    }
                    else
                    {
                        dt.Rows[i]["part"] = "채권";
                    }
                    // i_num "cout" or "cin" marks an entry tied to a card or a bill rather than to
                    // an Item row, and an igname starting with 카드 selects the card case. An igname
                    // shorter than two characters makes Substring throw; the outer catch then ends
                    // the pass, and the later rows keep their raw values.
                    if (dt.Rows[i]["i_num"].ToString() == "cout" || dt.Rows[i]["i_num"].ToString() == "cin")
                    {
                        if (dt.Rows[i]["igname"].ToString().Substring(0, 2) == "카드")
                        {
                            dt.Rows[i]["type"] = "신용카드";
                            Oledbcomm.Parameters.Clear();
                            // In the card case ref_num holds the Card num, and that card's baname
                            // becomes iname.
                            Oledbcomm.Parameters.AddWithValue("@num", dt.Rows[i]["ref_num"].ToString());
                            str1 = "select baname from Card where num=@num";
                            Oledbcomm.CommandText = str1;
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try { dt.Rows[i]["iname"] = (string)Oledbreader[0]; }
                                catch (Exception e) { exception(e.ToString()); }
                            }
                            Oledbreader.Close();
                        }
                        else
                        {
                            dt.Rows[i]["type"] = "어음";
                            // For a bill, ref_num itself is shown as the name.
                            dt.Rows[i]["iname"] = dt.Rows[i]["ref_num"].ToString();

                        }

                    }
                    else
                    {
                        Oledbcomm.Parameters.Clear();
                        Oledbcomm.Parameters.AddWithValue("@i_num", dt.Rows[i]["i_num"].ToString());
                        // Otherwise the Item row's irelative decides which table ref_num points
                        // into: 1 none, 2 Office, 3 Users, 4 Card. str1 receives the lookup query
                        // for that table.
                        Oledbcomm.CommandText = "select irelative from Item where num=@i_num";
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                if (Oledbreader["irelative"].ToString() == "1")
                                {
                                    str1 = "";
                                    dt.Rows[i]["type"] = "(없음)";
                                }
                                else if (Oledbreader["irelative"].ToString() == "2")
                                {
                                    dt.Rows[i]["type"] = "거래처";
                                    str1 = "select onames,ocode from Office where num=@num";
                                }
                                else if (Oledbreader["irelative"].ToString() == "3")
                                {
                                    dt.Rows[i]["type"] = "사원";
                                    str1 = "select uname,ucode from Users where num=@num";
                                }
                                else if (Oledbreader["irelative"].ToString() == "4")
                                {
                                    dt.Rows[i]["type"] = "카드";
                                    str1 = "select baname,bacode from Card where num=@num";
                                }
                            }
                            catch (Exception e) { exception(e.ToString()); }
                        }
                        Oledbreader.Close();
                        // The lookup puts the referenced record's name in iname and its code in
                        // ref_num, so after this pass ref_num shows a code rather than a num.
                        if (str1 != "")
                        {
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@num", dt.Rows[i]["ref_num"].ToString());
                            Oledbcomm.CommandText = str1;
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    dt.Rows[i]["iname"] = Oledbreader[0].ToString();
                                    dt.Rows[i]["ref_num"] = Oledbreader[1].ToString();
                                }
                                catch (Exception e) { exception(e.ToString()); }
                            }
                            Oledbreader.Close();
                        }
                        // A name or code of "0" means nothing is referenced, so it is shown blank.
                        if (dt.Rows[i]["iname"].ToString() == "0") dt.Rows[i]["iname"] = "";
                        if (dt.Rows[i]["ref_num"].ToString() == "0") dt.Rows[i]["ref_num"] = "";
                    }
                }

            }
            catch (Exception d) { exception(d.ToString()); }
            return dt;
        }

        /// <summary>
        /// Removes one ledger entry by its num; the num is concatenated into the command text.
        /// </summary>
        public void Db_move_inout_delete(long num)
        {
            try
            {
                Oledbcomm.CommandText = "delete from Inout where num=" + num;
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception d) { exception(d.ToString()); }
        }

        /// <summary>
        /// data holds the kind label [0], igname [1], optional ref_num [2], total_price [4], adate
        /// [5], the existing num or "-1" [6], i_num [7] and the relation text [8]. The array needs
        /// at least nine entries.
        /// </summary>
        public void Db_move_inout_update(string[] data)
        {
            string strc = "";
            // The transaction keeps the delete of the old row and the insert of its replacement
            // together.
            OleDbTransaction tran = Oledbcomm.Connection.BeginTransaction();
            Oledbcomm.Transaction = tran;
            try
            {
                // "-1" means a new entry. Any other value is the num of the row being replaced, so
                // an edit deletes and reinserts it and the entry gets a new num.
                if (data[6] != "-1")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@num", data[6]);
                    strc = "delete from Inout where num=@num";
                    Oledbcomm.CommandText = strc;
                    Oledbcomm.ExecuteNonQuery();
                }
                strc = "";

                // parameter를 추가
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@i_num", data[7]);
                Oledbcomm.Parameters.AddWithValue("@igname", data[1]);
                Oledbcomm.Parameters.AddWithValue("@total_price", data[4]);
                Oledbcomm.Parameters.AddWithValue("@adate", data[5]);
                // ref_num is optional. When data[2] is empty, the parameter, the column and the
                // placeholder are all left out, which keeps the column list, the values and the
                // positional parameters aligned.
                if (data[2] != "")
                {
                    Oledbcomm.Parameters.AddWithValue("@ref_num", data[2]);
                }

                strc += "insert into Inout(itype,iuact,i_num,igname,total_price,adate,keyindex,";
                if (data[2] != "")
                {
                    strc += "ref_num,";
                }
                strc += "atype,relation) values(";
                // Only the exact text 채권이월 makes a receivable (itype 2, iuact 2); anything else
                // becomes a payable (itype 1, iuact 4), which Db_move_inout shows as 채무.
                if (data[0] == "채권이월")
                {
                    strc += "2,2,";
                }
                else
                {
                    strc += "1,4,";
                }
                strc += "@i_num,";
                strc += "@igname,";
                strc += "@total_price,";
                strc += "@adate,-1,";
                if (data[2] != "")
                {
                    strc += "@ref_num,";
                }
                // keyindex -1, written with adate above, is what Db_move_inout filters on. atype
                // is fixed at 99, and relation comes from type_relation(data[8]). Example with
                // 채권이월 and an empty data[2]:
                // values(2,2,@i_num,@igname,@total_price,@adate,-1,99,relation).
                strc = strc + "99," + type_relation(data[8]) + ")";
                Oledbcomm.CommandText = strc;
                Oledbcomm.ExecuteNonQuery();
                tran.Commit();
            }
            catch (Exception d) { tran.Rollback(); exception(d.ToString()); }
            finally { Oledbcomm.Transaction = null; }
        }

        //-재고변경
        public DataTable Db_move_change(string date, string str)
        {
            // DoEvents lets the form process pending window messages before the query runs.
            System.Windows.Forms.Application.DoEvents();
            string strcom = "";
            string[] str1 = new string[2] { "", "" };
            DateTime date1 = Convert.ToDateTime(date);
            DataTable dt;

            // str1[0] limits the running totals to rows before make_end of the chosen day, so
            // stock includes that day. str1[1] picks the adjustment rows between make_start and
            // make_end of that day. Both dates are concatenated into the SQL as text.
            str1[0] = " (bsdate<cdate('" + make_end(date1, "day") + "')) ";
            str1[1] = " and (bsdate between cdate('" + make_start(date1, "day") + "') and cdate('" + make_end(date1, "day") + "')) ";



            //-판매창고제품재고DB선택
            // IIF(_,value, value)는 MSSQL의 case when 문장 대신하는 것으로 보임.
            strcom = "SELECT P.num,pcode,pname,pstandard,pdstandard,keys, ";
            // IIf with IsNull gives 0 for products without matching rows, so the arithmetic below
            // never meets a null.
            strcom += "IIf(IsNull(PS.puni1),0,PS.puni1) AS punits1, ";
            strcom += "IIf(IsNull(PS.puni2),0,PS.puni2) AS punits2, ";
            strcom += "IIf(IsNull(S.uni_b),0,S.uni_b) AS units_b, ";
            strcom += "IIf(IsNull(S.price),0,S.price) AS prices  ";
            strcom += "FROM   ( Products AS P LEFT OUTER JOIN ";
            strcom += "(SELECT p_num, ";
            // puni1 sums the units of atype 1, 93 and 99, subtracting those with sub_type 2; puni2
            // sums the units of atype 2, subtracting those with sub_type 8.
            strcom += "SUM(IIF((atype=1 or atype=93 or atype=99),IIF((sub_type=2),(unit*-1),unit),0)) AS puni1, ";
            strcom += "SUM(IIF((atype=2),IIF((sub_type=8),(unit*-1),unit),0)) AS puni2  ";
            strcom += "FROM    BuySell_Products AS PS where " + str1[0] + " GROUP BY p_num)  AS PS ON(P.num = PS.p_num)) ";
            strcom += " LEFT OUTER JOIN ";
            strcom += "(SELECT p_num, unit AS uni_b, stock_price AS price, num AS keys ";
            // The day's atype 93 row supplies the change amount, its stock_price and its num as
            // keys, which becomes the row's keyindex for later edits.
            strcom += " FROM    BuySell_Products AS S where atype=93 " + str1[1] + " )  AS S ON(P.num = S.p_num) ";
            if (str != "")
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str ?? "");
                strcom += " where pname like '%'+@str+'%'";
            }
            strcom += " ORDER BY pcode,pname,pstandard,pdstandard";
            Oledbcomm.CommandText = strcom;


            // A local dt hides the class field here, so this method leaves the shared dt
            // unchanged.
            dt = new DataTable("final");
            dt.Columns.Add("p_num");
            dt.Columns.Add("pcode");
            dt.Columns.Add("pname");
            dt.Columns.Add("pstandard");
            dt.Columns.Add("pdstandard");
            dt.Columns.Add("remain_unit");
            dt.Columns.Add("change_unit");
            dt.Columns.Add("unit_price");
            dt.Columns.Add("after_unit");
            dt.Columns.Add("keyindex");
            long lremain_unit, lchange_unit, lafter_unit;
            // If the query fails, the empty table with its columns is returned.
            try { Oledbreader = Oledbcomm.ExecuteReader(); }
            catch (Exception e) { exception(e.ToString()); return dt; }
            while (Oledbreader.Read())
            {
                try
                {
                    lremain_unit = lchange_unit = lafter_unit = 0;
                    DataRow dr = dt.NewRow();
                    dr["p_num"] = Oledbreader["num"];       //품목번호
                    dr["pcode"] = Oledbreader["pcode"];     //코드
                    dr["pname"] = Oledbreader["pname"];     //품목명
                    dr["pstandard"] = Oledbreader["pstandard"];     //규격
                    dr["pdstandard"] = Oledbreader["pdstandard"];   //구분
                    dr["keyindex"] = Oledbreader["keys"];   //재고조정키
                    lchange_unit = ConvertInt64(Oledbreader["units_b"].ToString());
                    // The day's adjustment is already counted in punits1, as an atype 93 row
                    // before the end boundary, so it is subtracted to give the stock before the
                    // change, and after_unit adds it back. Example: punits1 120 including a +20
                    // adjustment and punits2 30 give remain 70, change 20, after 90.
                    lremain_unit = ConvertInt64(Oledbreader["punits1"].ToString()) - ConvertInt64(Oledbreader["punits2"].ToString()) - lchange_unit;
                    lafter_unit = (lremain_unit + lchange_unit);
                    dr["remain_unit"] = com(lremain_unit.ToString(), true, "unit");
                    dr["change_unit"] = com(lchange_unit.ToString(), true, "unit");
                    dr["after_unit"] = com(lafter_unit.ToString(), true, "unit");
                    dr["unit_price"] = com(decom(Oledbreader["prices"].ToString()), true, "price");
                    dt.Rows.Add(dr);
                }
                catch (Exception e) { exception(e.ToString()); }
            }
            Oledbreader.Close();
            return dt;
        }


        /// <summary>
        /// data needs five entries: date, product num, units, price (used for both unit_price and
        /// stock_price), and data[4], the existing adjustment key.
        /// </summary>
        public bool Db_movechange_insert(string[] data)    //data[0:날짜,1:품목번호,2:단위,3:단가]
		{
			// The start and end of the given day bound the search for that product's existing
			// adjustment.
			DateTime adatetime1 = make_start(Convert.ToDateTime(data[0]), "day");
			DateTime adatetime2 = make_end(Convert.ToDateTime(data[0]), "day");
			string strcomm = "";
			try
			{
				Oledbcomm.Parameters.Clear();
				Oledbcomm.Parameters.AddWithValue("@bsdate", data[0]);
				Oledbcomm.Parameters.AddWithValue("@p_num", data[1]);
				Oledbcomm.Parameters.AddWithValue("@unit", data[2]);
				Oledbcomm.Parameters.AddWithValue("@unit_price", data[3]);
				Oledbcomm.Parameters.AddWithValue("@stock_price", data[3]);
				// An empty or "-1" key inserts a new adjustment with atype 93 and sub_type 7.
				// Otherwise the product's atype 93 row in that day is updated, which keeps one
				// adjustment per product per day.
				if (data[4] == "" || data[4] == "-1")
					strcomm = "insert into BuySell_products(atype,sub_type,bsdate,p_num,unit,unit_price,stock_price) values(93,7,"
								+ "@bsdate,@p_num,@unit,@unit_price,@stock_price)";
				else
				{
					// @p_num2 repeats the product num because positional binding needs a separate
					// value for the WHERE placeholder that follows the five SET placeholders.
					Oledbcomm.Parameters.AddWithValue("@p_num2", data[1]);
					strcomm = "update BuySell_products set bsdate=@bsdate,p_num=@p_num,unit=@unit,unit_price=@unit_price,stock_price=@stock_price"
							+ " where (bsdate between cdate('" + adatetime1 + "') and cdate('" + adatetime2 + "')) and p_num=@p_num2 and atype=93";
				}

				Oledbcomm.CommandText = strcomm;
				// Success means exactly one row was inserted or updated; an update that matches no
				// rows or several rows falls through.
				if (Oledbcomm.ExecuteNonQuery() == 1) { return true; }
				strcomm = "-1";
				Oledbcomm.Parameters.Clear();
				Oledbcomm.Parameters.AddWithValue("@p_num", data[1]);
				Oledbcomm.CommandText = "select num from BuySell_products where (bsdate between cdate('" + adatetime1 + "') and cdate('" + adatetime2 + "')) and p_num=@p_num and atype=93";
				Oledbreader = Oledbcomm.ExecuteReader();
				while (Oledbreader.Read())
				{
                    try { strcomm = Oledbreader[0].ToString(); }
                    catch (Exception e) { exception(e.ToString()); }
				}
				Oledbreader.Close();
			}
            catch (Exception d) { exception(d.ToString()); }
            // false is returned for any other affected-row count and after a caught exception.
            return false;
		}

		/// <summary>
		/// Removes every atype 93 adjustment of the product within the given day, the same range
		/// Db_movechange_insert updates.
		/// </summary>
		public void Db_movechange_delete(string[] data)//data[0:날짜,1:품목번호]
		{
			try
			{
				DateTime adatetime1 = make_start(Convert.ToDateTime(data[0]), "day");
				DateTime adatetime2 = make_end(Convert.ToDateTime(data[0]), "day");
				Oledbcomm.Parameters.Clear();
				Oledbcomm.Parameters.AddWithValue("@p_num", data[1]);
				Oledbcomm.CommandText = "delete from BuySell_products where p_num=@p_num and (bsdate between cdate('"
										+ adatetime1 + "') and cdate('" + adatetime2 + "')) and atype=93";
				Oledbcomm.ExecuteNonQuery();
			}
            catch (Exception d) { exception(d.ToString()); }
		}

        //-환경설정 데이타 불러오기
        //Call에 저장되어 있는 아이템들
        public DataTable load_call()
        {
            dt = new DataTable("sort");
            try
            {
                // Loads every Call row, carry-forward or not, in num order through the adapter.
                Oledbcomm.CommandText = "select num, keyindex, call_type,call_price,cdate from Call order by num";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each cdate is rewritten from its yyyy-MM-dd part. A null cdate makes
                    // Convert.ToDateTime throw on the empty string, and the catch then leaves the
                    // remaining rows unconverted.
                    dt.Rows[i]["cdate"] = Convert.ToDateTime(dt.Rows[i]["cdate"].ToString()).ToString("u").Substring(0, 10);
                }

            }
            catch (Exception d) { exception(d.ToString()); }
            return dt;
        }

        //--Admin Table
        //-자료 입력
        public void Db_admin_input(string names, string name, string number, string part, string item, string tel, string fax, string address1, string address2, string mail, int login, string aid, string apass, string zipcode, string web_id, string memos, byte[] stamp_image, string sms_contents1, string sms_contents2, string sms_contents3, string sms_contents4, string sms_contents_fax, string sms_check_tax, string sms_check_fax, string sms_send_tax, string sms_send_fax, string check_data_saver)
        {
            // The parameters are added in the same order as the SET clauses below, because OleDb
            // binds them by that order.
            Oledbcomm.Parameters.Clear();
            Oledbcomm.Parameters.AddWithValue("@names", names);
            Oledbcomm.Parameters.AddWithValue("@name", name);
            Oledbcomm.Parameters.AddWithValue("@number", number);
            Oledbcomm.Parameters.AddWithValue("@part", part);
            Oledbcomm.Parameters.AddWithValue("@item", item);
            Oledbcomm.Parameters.AddWithValue("@tel", tel);
            Oledbcomm.Parameters.AddWithValue("@fax", fax);
            Oledbcomm.Parameters.AddWithValue("@email", mail);
            Oledbcomm.Parameters.AddWithValue("@zipcode", zipcode);
            Oledbcomm.Parameters.AddWithValue("@address1", address1);
            Oledbcomm.Parameters.AddWithValue("@address2", address2);
            Oledbcomm.Parameters.AddWithValue("@login", login);
            Oledbcomm.Parameters.AddWithValue("@aid", aid);
            Oledbcomm.Parameters.AddWithValue("@apass", apass);
            Oledbcomm.Parameters.AddWithValue("@web_id", web_id);
            Oledbcomm.Parameters.AddWithValue("@memos", memos);
            Oledbcomm.Parameters.AddWithValue("@sms_contents1", sms_contents1);
            Oledbcomm.Parameters.AddWithValue("@sms_contents2", sms_contents2);
            Oledbcomm.Parameters.AddWithValue("@sms_contents3", sms_contents3);
            Oledbcomm.Parameters.AddWithValue("@sms_contents4", sms_contents4);
            Oledbcomm.Parameters.AddWithValue("@sms_contents_fax", sms_contents_fax);
            Oledbcomm.Parameters.AddWithValue("@sms_check_tax", sms_check_tax);
            Oledbcomm.Parameters.AddWithValue("@sms_check_fax", sms_check_fax);
            Oledbcomm.Parameters.AddWithValue("@sms_send_tax", sms_send_tax);
            Oledbcomm.Parameters.AddWithValue("@sms_send_fax", sms_send_fax);
            Oledbcomm.Parameters.AddWithValue("@data_saver", check_data_saver);

            // DBNull.Value is bound so that a missing image stores NULL; a parameter whose value
            // is plain null is treated as having no value.
            if (stamp_image == null)
                Oledbcomm.Parameters.AddWithValue("@stamp_image", System.DBNull.Value);
            else
                Oledbcomm.Parameters.AddWithValue("@stamp_image", stamp_image);

            // Binding by position is also why the name used for email differs between the
            // parameter (@email) and the SQL (@mail). The statement has no WHERE clause, so every
            // Admin row is rewritten.
            string strcomm = "update Admin set ";
            strcomm += "company_name=@names";
            strcomm += ", president=@name";
            strcomm += ", serial=@number";
            strcomm += ", cate1=@part";
            strcomm += ", cate2=@item";
            strcomm += ", phone=@tel";
            strcomm += ", fax=@fax";
            strcomm += ", email=@mail";
            strcomm += ", zipcode=@zipcode";
            strcomm += ", address1=@address1";
            strcomm += ", address2=@address2";
            strcomm += ", login=@login";
            strcomm += ", aid=@aid";
            strcomm += ", apass=@apass";
            strcomm += ", web_id=@web_id";
            strcomm += ", memos=@memos";
            strcomm += ", sms_contents1=@sms_contents1";
            strcomm += ", sms_contents2=@sms_contents2";
            strcomm += ", sms_contents3=@sms_contents3";
            strcomm += ", sms_contents4=@sms_contents4";
            strcomm += ", sms_contents_fax=@sms_contents_fax";
            strcomm += ", sms_check_tax=@sms_check_tax";
            strcomm += ", sms_check_fax=@sms_check_fax";
            strcomm += ", sms_send_tax=@sms_send_tax";
            strcomm += ", sms_send_fax=@sms_send_fax";
            strcomm += ", data_saver=@data_saver";
            strcomm += ", stamp_image=@stamp_image";
            // regdate is set to today's date in yyyy-MM-dd form on every save.
            strcomm += ", regdate='" + DateTime.Now.ToString("u").Substring(0, 10) + "'";
            try
            {
                Oledbcomm.CommandText = strcomm;
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception d) { exception(d.ToString()); }
		}

        // 회사명 불러오기
        public void Db_load_admin_office()
        {
            try
            {
                Oledbcomm.CommandText = "select company_name from Admin";
                // ExecuteScalar returns company_name from the first row. With no Admin row it
                // returns null, ToString throws, and the catch sets office_title to an empty
                // string.
                office_title = Oledbcomm.ExecuteScalar().ToString();
            }
            catch (Exception d) { exception(d.ToString()); office_title = ""; }
        }

        // 시리얼 불러오기
        public string[] Db_load_admin_serial()
        {
            // The three entries start empty so that a failed read still returns an array of three
            // strings.
            string[] str = new string[3] { "", "", "" };

            try
            {
                Oledbcomm.CommandText = "select serial,web_id,phone from Admin";
                Oledbreader = Oledbcomm.ExecuteReader();
                // Only the first Admin row is read. If there is none, reading column 0 throws and
                // the entries stay empty.
                Oledbreader.Read();
                for (int i = 0; i < str.Length; i++)
                {
                    str[i] = Oledbreader[i].ToString();
                }
                Oledbreader.Close();
            }
            catch (Exception d) { exception(d.ToString()); }
            return (str);

        }

        // admin 레코드 셋 불러내기
        public DataTable Db_load_admin()
        {
            string strcomm = string.Empty;
            dt = new DataTable("admin");
            try
            {
                // Every settings column, including the stamp image, is loaded so the caller can
                // fill its settings form from a single row.
                strcomm = "select company_name,president,serial,cate1,cate2,phone,fax,email,address1,address2,regdate,login,aid,apass,zipcode,web_id,memos,stamp_image,sms_check_tax, sms_check_fax, sms_send_tax, sms_send_fax, sms_contents1, sms_contents2, sms_contents3, sms_contents4, sms_contents_fax,data_saver from Admin";
                Oledbcomm.CommandText = strcomm;
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception d) { exception(d.ToString()); }
            return dt;
        }


        // 시리얼 양식불러오기
        public string[] Db_send_admin()
        {
            string[] str = new string[] { "", "", "", "", "", "" };
            try
            {
                // Errors here are swallowed without calling exception(), so callers just receive
                // empty strings for the fields that were not read.
                Oledbcomm.CommandText = "select company_name,president,serial,phone,email,regdate from Admin";
                Oledbreader = Oledbcomm.ExecuteReader();
                Oledbreader.Read();
                for (int i = 0; i < 6; i++)
                {
                    str[i] = Oledbreader[i].ToString();
                }
                Oledbreader.Close();
            }
            catch { }
            return (str);

        }

        // 웹 아이디 조정
        public void Db_admin_input_web_id(string strWebid)
        {
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@web_id", strWebid);
                // Sets web_id on every Admin row; any error is ignored silently.
                Oledbcomm.CommandText = "update Admin set web_id=@web_id";
                Oledbcomm.ExecuteNonQuery();
            }
            catch { }
        }
        //--기초등록 공간

        //-전체적인 갯수 불러오기
        public string Db_basic_allcount(string table_name)
        {
            string num;
            try
            {
                // table_name is placed straight into the query text. The count comes back as a
                // string, and "0" is returned if the query fails.
                Oledbcomm.CommandText = "select count(*) from " + table_name;
                num = Oledbcomm.ExecuteScalar().ToString();
            }
            catch (Exception d) { exception(d.ToString()); num = "0"; }
            return (num);
        }

        //-기초-제품 데이터셋 불러오기
        public DataTable Db_basic_product(string str)
        {
            dt = new DataTable("product");
            try
            {
                Oledbcomm.CommandText = "SELECT P.num,pcode,pname,pstandard,pdstandard,punit,pright_unit,pstock_price,psale_price,pretail_price,pbacode,name,pinfo ";
                Oledbcomm.CommandText += " FROM Products AS P LEFT OUTER JOIN ";
                // The category name comes from com_code rows whose group_code_id is 'Category',
                // joined on Products.c_num.
                Oledbcomm.CommandText += " (SELECT num, code_nm1 as name FROM com_code where group_code_id = 'Category') AS C ON(P.c_num = C.num) ";
                if (str != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@str", str ?? "");
                    // & joins pcode, pname, pstandard and punit with commas, so one LIKE searches
                    // all four fields, and a match may also span a comma.
                    Oledbcomm.CommandText += " where pcode&','&pname&','&pstandard&','&punit like '%'+@str+'%'";
                }
                Oledbcomm.CommandText += " Order BY pcode,pname,pstandard,pdstandard";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception d) { exception(d.ToString()); }
            return dt;
        }


        

        //-기초데이터-거래처 데이터셋 불러오기
        public DataTable Db_basic_office(string str)
        {
            dt = new DataTable("office");
            try
            {
                // cstr(otype) makes column 3 text so the loop below can store a label in it.
                // user_name comes from Users through u_num, and use_type is column 20.
                Oledbcomm.CommandText = "SELECT O.num,ocode,onames,cstr(otype) as types,ophone,ocellphone,ofax,oemail,ohomepage,zipcode,oaddress1,oaddress2,onamed,oname,oserial,ooption1,ooption2,olimit_price,user_name,obacode,use_type,commision ";
                Oledbcomm.CommandText += " FROM Office AS O LEFT OUTER JOIN ";
                Oledbcomm.CommandText += "(SELECT Ur.num,uname AS user_name FROM  Users AS Ur) AS Ur ON(O.u_num = Ur.num) ";
                if (str != "")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@str", str ?? "");
                    Oledbcomm.CommandText += " where ocode&','&onames&','&oname&','&ophone like '%'+@str+'%'";
                }
                Oledbcomm.CommandText += " Order BY ocode,onames";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                // Columns are addressed by index, so adding or moving fields in the select list
                // shifts positions 3 and 20.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dt.Rows[i][3] = change_otype(dt.Rows[i][3].ToString().Trim());
                    dt.Rows[i][20] = change_use(dt.Rows[i][20].ToString().Trim());
                }
            }
            catch (Exception d) { exception(d.ToString()); }
            return dt;
        }

        /// <summary>
        /// Maps otype codes 1 to 4 to 매입처, 매출처, 매입매출처 and 고객; any other value, including an empty
        /// one, is returned unchanged.
        /// </summary>
        private string change_otype(string aaa)
        {

            try
            {
                if (aaa == "1") return "매입처";
                else if (aaa == "2") return "매출처";
                else if (aaa == "3") return "매입매출처";
                else if (aaa == "4") return "고객";
            }
            catch(Exception d) { exception(d.ToString()); }
            return aaa;
        }
    }
}
