/*
 * Read-only lookups that fill string arrays or DataTables from an Access-style database through
 * OleDb. Every method works through the class's shared command, reader and adapter, and the
 * table-returning ones also reassign the shared dt field. Because of this, most methods clear the
 * command's parameters first and add new ones in the order their placeholders appear, and each
 * reader must be closed before the next query runs. Errors are caught and their text is passed to
 * exception. The method then returns whatever defaults or partial results it already holds. The
 * balance methods net sums from BuySell, Supply and Call. Db_margin combines Products, Last_price,
 * Office and the margin tables into one price list.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace selvalin
{
    public partial class DBCONN
    {
        /// <summary>
        /// Returns six Item fields for the row whose num matches, in the order icode, igname,
        /// iuname, itype, iuact, irelative. With no match all six entries stay null. If several
        /// rows match, the last one read wins, because each read overwrites the whole array.
        /// </summary>
        public string[] Db_inout_load(int num)
        {
            string[] value = new string[6];
            try
            {
                // num is an int, so it is concatenated straight into the SQL text and no parameter
                // is added for it.
                Oledbcomm.CommandText = "select icode,igname,iuname,itype,iuact,irelative from Item where num=" + num + "";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            value[i] = Oledbreader[i].ToString();
                        }
                    }
                    catch (Exception err)
                    {
                        // A failure while reading one row is reported, and the loop carries on
                        // with the next row.
                        exception(err.ToString());
                    }
                }
                // The shared command cannot run another query while this reader is still open, so
                // it is closed before returning.
                Oledbreader.Close();
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return value;
        }

        /// <summary>
        /// Searches products in three tiers. Empty text lists every product. Otherwise an exact
        /// pbacode match is tried first, and only when that returns no rows is a pname substring
        /// match tried. Example: "880123" with no barcode hit falls back to names containing
        /// "880123". Rows are always ordered by pcode and keep num unaliased.
        /// </summary>
        public DataTable Db_load_productname(string str)
        {
            dt = new DataTable("product");
            try
            {
                // @str is added even on the empty-text branch, which has no placeholder. Each of
                // the other two queries has exactly one placeholder, so OleDb's positional binding
                // feeds it this value.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                if (str == "")
                {
                    Oledbcomm.CommandText = "select num, pcode as 제품코드, pname as 제품명, pstandard as 규격, pdstandard as 상세규격, punit as 단위 from Products order by pcode";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt);
                }
                else
                {
                    Oledbcomm.CommandText = "select num, pcode as 제품코드, pname as 제품명, pstandard as 규격, pdstandard as 상세규격, punit as 단위 from Products where pbacode=@str order by pcode";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt);
                    if (dt.Rows.Count < 1)
                    {
                        // A fresh table replaces the empty one before the second Fill. The same
                        // parameter stays attached and serves the like query.
                        dt.Dispose();
                        dt = new DataTable("product");
                        Oledbcomm.CommandText = "select num, pcode as 제품코드, pname as 제품명, pstandard as 규격, pdstandard as 상세규격, punit as 단위 from Products where pname like '%'+@str+'%' order by pcode";
                        Oledbadapter.SelectCommand = Oledbcomm;
                        Oledbadapter.Fill(dt);
                    }
                }
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            // If an error occurs, the caller gets whatever the table held at that point, possibly
            // nothing.
            return dt;
        }

        /// <summary>
        /// Same columns as Db_load_productname, but for the single product whose num equals pnum.
        /// The table is empty when nothing matches.
        /// </summary>
        public DataTable Db_load_productinfo(string pnum)
        {
            dt = new DataTable("product");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@pnum", pnum);
                Oledbcomm.CommandText = "select num,pcode as 제품코드, pname as 제품명, pstandard as 규격, pdstandard as 상세규격, punit as 단위 from Products where num=@pnum";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns [pname, pstandard] for the product whose num is pnum. Both entries stay "" when
        /// no row matches, so callers can test for empty text.
        /// </summary>
        public string[] Db_load_bom(string pnum)
        {
            string[] value = new string[2] { "", "" };
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@pnum", pnum);
                Oledbcomm.CommandText = "select pname,pstandard from Products where num=@pnum";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        value[0] = Oledbreader["pname"].ToString();
                        value[1] = Oledbreader["pstandard"].ToString();
                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return value;
        }

        /// <summary>
        /// Lists the Bom rows whose parent p_num matches. Each child sp_num is joined to Products
        /// to pick up its name, standard and unit. sp_num is returned as pnum and sp_unit as unit.
        /// The left outer join keeps Bom rows whose child has no Products row, with those columns
        /// left null.
        /// </summary>
        public DataTable Db_load_source_product(int pnum)
        {
            dt = new DataTable("Bom");
            try
            {
                Oledbcomm.CommandText = "select p_num,sp_num AS pnum,pname,pstandard,punit,sp_unit AS unit from Bom LEFT OUTER JOIN (SELECT pr.num,pname,pstandard,punit FROM Products AS pr) AS pr ON Bom.sp_num=pr.num where p_num=" + pnum + "";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns [ngive, nright] as strings. nright is the BuySell nright_price sum for atype 2
        /// or 92, minus the Supply total_price+sale_price sum for atype 3. ngive uses BuySell atype
        /// 1 or 91 minus Supply atype 4. Example: BuySell atype 2 sums to 50000 and Supply atype 3
        /// to 30000, so value[1] is "20000".
        /// </summary>
        public string[] nright_ngive(string o_num, string date)
        {
            string[] value = new string[2];
            long nright = 0;
            long ngive = 0;
            string query;
            String sql = "";
            // o_value keeps the partner id because o_num is reused below to hold the SQL fragment.
            string o_value = o_num;
            // An empty date means no cutoff. Otherwise rows up to and including that date are
            // counted.
            if (date == "")
                query = " ";
            else
                query = " and (adate<=cdate(@date)) ";
            // An empty o_num leaves the fragment as "", so the sums cover every partner.
            if (o_num != "")
                o_num = "and o_num=@o_num";
            try
            {
                Oledbcomm.Parameters.Clear();
                // Parameters go in o_num, date order to match the placeholders' order in the SQL.
                // OleDb binds by position, so reversing the two would swap their values.
                if (o_value != "")
                    Oledbcomm.Parameters.AddWithValue("@o_num", o_value);
                if (date != "")
                    Oledbcomm.Parameters.AddWithValue("@date", date);
                // IIf with IsNull turns a sum over no rows into 0. The query's text result is then
                // converted by ConvertInt64.
                sql = "select IIf(IsNull(sum(nright_price)),0,Format(sum(nright_price),0)) from BuySell where (atype=2 or atype=92) " + o_num + "" + query;
                Oledbcomm.CommandText = sql;
                nright = ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                sql = "select IIf(IsNull(sum(total_price+sale_price)),0,Format(sum(total_price+sale_price),0)) from Supply where atype=3 " + o_num + "" + query;
                Oledbcomm.CommandText = sql;
                // The Supply total is subtracted from the BuySell total. The same parameters and
                // filter fragments are reused.
                nright -= ConvertInt64(Oledbcomm.ExecuteScalar().ToString());

                sql = "select IIf(IsNull(sum(nright_price)),0,Format(sum(nright_price),0)) from BuySell where (atype=1 or atype=91) " + o_num + "" + query;
                Oledbcomm.CommandText = sql;
                ngive = ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                sql = "select IIf(IsNull(sum(total_price+sale_price)),0,Format(sum(total_price+sale_price),0)) from Supply where atype=4 " + o_num + "" + query;
                Oledbcomm.CommandText = sql;
                ngive -= ConvertInt64(Oledbcomm.ExecuteScalar().ToString());       
            }
            catch (Exception err)
            {
                // After an error, any of nright and ngive already computed is still returned, and
                // the rest stay 0.
                exception(err.ToString());
            }
            // Index 0 holds ngive and index 1 holds nright, the reverse of the order they are
            // computed.
            value[0] = ngive.ToString();
            value[1] = nright.ToString();
            return value;
        }

        /// <summary>
        /// Same balances as nright_ngive for one partner with no date cutoff. Rows whose keyindex
        /// equals index are left out, so the balance excludes that one record.
        /// </summary>
        public string[] nright_ngive2(string o_num, long index)
        {
            // Same output layout as nright_ngive: [ngive, nright].
            string[] value = new string[2];
            long nright = 0;
            long ngive = 0;
            String sql = "";
            try
            {
                Oledbcomm.Parameters.Clear();
                // Unlike nright_ngive there is no branch for an empty o_num, so the partner
                // condition is always part of every query.
                Oledbcomm.Parameters.AddWithValue("@o_num", o_num);
                // "keyindex is null or" is required because "not keyindex=x" is null for rows
                // without a keyindex, and those rows would silently drop out of the sum. index is
                // a long concatenated into the text.
                sql = "select IIf(IsNull(sum(nright_price)),0,Format(sum(nright_price),0)) from BuySell where (atype=2 or atype=92) and o_num=@o_num and (keyindex is null or not keyindex=" + index + ")";
                Oledbcomm.CommandText = sql;
                nright = ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                sql = "select IIf(IsNull(sum(total_price+sale_price)),0,Format(sum(total_price+sale_price),0)) from Supply where atype=3 and o_num=@o_num and (keyindex is null or not keyindex=" + index + ")";
                Oledbcomm.CommandText = sql;
                // As in nright_ngive, the Supply atype 3 total is netted against the BuySell atype
                // 2/92 total.
                nright -= ConvertInt64(Oledbcomm.ExecuteScalar().ToString());

                sql = "select IIf(IsNull(sum(nright_price)),0,Format(sum(nright_price),0)) from BuySell where (atype=1 or atype=91) and o_num=@o_num and (keyindex is null or not keyindex=" + index + ")";
                Oledbcomm.CommandText = sql;
                ngive = ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
                sql = "select IIf(IsNull(sum(total_price+sale_price)),0,Format(sum(total_price+sale_price),0)) from Supply where atype=4 and o_num=@o_num and (keyindex is null or not keyindex=" + index + ")";
                Oledbcomm.CommandText = sql;
                // ngive is the BuySell atype 1/91 total minus the Supply atype 4 total, with the
                // same keyindex exclusion.
                ngive -= ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            value[0] = ngive.ToString();
            value[1] = nright.ToString();
            return value;
        }


        /// <summary>
        /// Computes one partner's balance from BuySell and Call, with the formula chosen by the
        /// partner's Office otype. Returns ["0", balance]. otype 1 or 3 uses the first block and
        /// otype 2, 3 or 4 uses the second. For otype 3 both blocks run and the second result
        /// replaces the first. With a date, only rows strictly before it are counted.
        /// </summary>
        public string[] nright_ngive1(string o_num, string date)
        {
            string[] value = new string[2];
            string query="";
            long nright =0;
            long ngive = 0;
            long nright1 = 0;
            long ngive1 = 0;
            string type="";
            try
            {
                Oledbcomm.Parameters.Clear();
                // @o_num is added before @date, matching the placeholder order in every dated
                // query below.
                Oledbcomm.Parameters.AddWithValue("@o_num", o_num);
                if (date != "")
                    Oledbcomm.Parameters.AddWithValue("@date", date);
                // If no Office row matches, type stays "". Neither block then runs, and value[1]
                // ends as "0".
                Oledbcomm.CommandText = "select otype from Office where num=@o_num";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader["otype"].ToString() != "")
                            type = Oledbreader["otype"].ToString();
                        else
                            type = "";
                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }
                }
                Oledbreader.Close();

                // Example for otype "1": only this block runs, the second block is skipped, and
                // the later else-if excludes "1", so this result is the one returned.
                if (type == "1" || type == "3")
                {                
                    // This cutoff is strictly before the date, unlike the <= used in nright_ngive.
                    if(date=="")
                        query = "select sum(IIF(atype in (1,91),total_price,0)) from BuySell where o_num=@o_num and atype in (1,91,92)";
                    else
                        query = "select sum(IIF(atype in (1,91),total_price,0)) from BuySell where o_num=@o_num and atype in (1,91,92) and adate<cdate(@date)";
                    Oledbcomm.CommandText = query;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            // SUM over no matching rows gives null, which reads as "", so the
                            // total is set to 0 instead of being parsed.
                            if (Oledbreader[0].ToString() != "")
                                ngive = ConvertInt64(Oledbreader[0].ToString());
                            else
                                ngive = 0;
                        }
                        catch (Exception err)
                        {
                            exception(err.ToString());
                        }
                    }
                    Oledbreader.Close();
                    if (date == "")
                        query = "select sum(IIF(call_type in (2,14,22,23,32),call_price,0)) as gprice FROM Call where o_num=@o_num and atype in (1,4)";
                    else
                        query = "select sum(IIF(call_type in (2,14,22,23,32),call_price,0)) as gprice FROM Call where o_num=@o_num and atype in (1,4) and cdate<cdate(@date)";
                    Oledbcomm.CommandText = query;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader[0].ToString() != "")
                                ngive1 = ConvertInt64(Oledbreader[0].ToString());
                            else
                                ngive1 = 0;
                        }
                        catch (Exception err)
                        {
                            exception(err.ToString());
                        }
                    }
                    Oledbreader.Close();

                    // Example: BuySell atype 1/91 total_price sums to 80000 and the listed Call
                    // types sum to 30000, giving 50000.
                    nright1 = ngive - ngive1;
                }
                else
                {
                    nright1 = 0;
                }

                // For otype 3 this block also runs, and its result overwrites the one from the
                // previous block.
                if (type == "2" || type == "3" || type == "4")
                {
                    // A single query nets atype 2/92 totals against atype 91 totals. Example:
                    // 100000 for 2/92 and 10000 for 91 gives 90000.
                    if (date == "")
                        query = "select sum(IIF(atype in (2,92),total_price,0))-sum(IIF(atype=91,total_price,0)) from BuySell where o_num=@o_num and atype in (2,91,92)";
                    else
                        query = "select sum(IIF(atype in (2,92),total_price,0))-sum(IIF(atype=91,total_price,0)) from BuySell where o_num=@o_num and atype in (2,91,92) and adate<cdate(@date)";
                    Oledbcomm.CommandText = query;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader[0].ToString() != "")
                                nright = ConvertInt64(Oledbreader[0].ToString());
                            else
                                nright = 0;
                        }
                        catch (Exception err)
                        {
                            exception(err.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // Nets Call rows of call_type 1, 13, 21 or 31 against call_type 2, 14, 22, 23
                    // or 32, for Call atype 2 or 3 only.
                    if (date == "")
                        query = "select (sum(IIF(call_type in (1,13,21,31),call_price,0))-sum(IIF(call_type in (2,14,22,23,32),call_price,0))) as gprice FROM Call where o_num=@o_num and atype in (2,3)";
                    else
                        query = "select (sum(IIF(call_type in (1,13,21,31),call_price,0))-sum(IIF(call_type in (2,14,22,23,32),call_price,0))) as gprice FROM Call where o_num=@o_num and atype in (2,3) and cdate<cdate(@date)";
                    Oledbcomm.CommandText = query;
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader[0].ToString() != "")
                                ngive1 = ConvertInt64(Oledbreader[0].ToString());
                            else
                                ngive1 = 0;
                        }
                        catch (Exception err)
                        {
                            exception(err.ToString());
                        }
                    }
                    Oledbreader.Close();

                    // Example: nright 90000 and a Call net of 40000 give 50000.
                    nright1 = nright - ngive1;
                }
                else if (type != "1")
                {
                    // Any otype other than 1 to 4, including an unread one, ends with a balance of
                    // 0.
                    nright1 = 0;
                }

                // value[0] is always "0" here. If an exception occurs earlier, both entries are
                // returned as null.
                value[0] = "0";
                value[1] = nright1.ToString();
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return value;
        }
        
        /// <summary>
        /// Looks up an Office by obacode. type "매출" restricts to otype 2, 3, 4, "매입" restricts to
        /// otype 1, 3, and any other value applies no otype filter. Returns [num, onames], which
        /// stays ["0", ""] when nothing matches. With several matches the last one read wins.
        /// </summary>
        public string[] Db_search_obacode(string bacode,string type)
        {
            string[] value = new string[2] { "0", "" };
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@obacode", bacode);
                if (type == "매출")
                    Oledbcomm.CommandText = "select num,onames from Office where otype in (2,3,4) and obacode=@obacode";
                else if (type == "매입")
                    Oledbcomm.CommandText = "select num,onames from Office where otype in (1,3) and obacode=@obacode";
                else
                    Oledbcomm.CommandText = "select num,onames from Office where obacode=@obacode";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {                       
                        value[0] = Oledbreader[0].ToString();
                        value[1] = Oledbreader[1].ToString();
                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return value;
        }

        /// <summary>
        /// Looks up a product by pbacode and returns ten strings: num, pcode, pname, pstandard,
        /// pdstandard, punit, pstock_price, psale_price, pretail_price and the last price for
        /// partner o_num. Both type branches run the same query, so type does not change the
        /// result. num and the prices default to "0" and the text fields to "".
        /// </summary>
        public string[] Db_search_pbacode(string bacode,string type,string o_num)
        {
            string[] value = new string[10] { "0", "", "", "", "", "", "0", "0", "0", "0" };
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@pbacode", bacode);
                if (type == "매출")
                {
                    Oledbcomm.CommandText = "select num,pcode,pname,pstandard,pdstandard,punit,pstock_price,psale_price,pretail_price from Products where pbacode=@pbacode";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,pcode,pname,pstandard,pdstandard,punit,pstock_price,psale_price,pretail_price from Products where pbacode=@pbacode";
                }
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        value[0] = Oledbreader[0].ToString();
                        value[1] = Oledbreader[1].ToString();
                        value[2] = Oledbreader[2].ToString();
                        value[3] = Oledbreader[3].ToString();
                        value[4] = Oledbreader[4].ToString();
                        value[5] = Oledbreader[5].ToString();
                        value[6] = Oledbreader[6].ToString();
                        value[7] = Oledbreader[7].ToString();
                        value[8] = Oledbreader[8].ToString();
                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }
                }
                Oledbreader.Close();
                // The last-price lookup runs only when a partner is given. If no product matched,
                // value[0] is still "0" and is used as p_num.
                if (o_num != "0")
                {
                    try
                    {
                        // Clearing is required because the leftover @pbacode would otherwise take
                        // the first positional slot.
                        Oledbcomm.Parameters.Clear();
                        Oledbcomm.Parameters.AddWithValue("@p_num", value[0]);
                        Oledbcomm.Parameters.AddWithValue("@o_num", o_num);
                        // Picks the latest Last_price row by adate. When no row exists,
                        // ExecuteScalar returns null, ToString throws, and the empty catch leaves
                        // value[9] at "0".
                        Oledbcomm.CommandText = "select TOP 1 IIF(IsNull(l_price),0,l_price) FROM Last_price where p_num=@p_num and o_num=@o_num ORDER BY adate DESC";
                        value[9] = Oledbcomm.ExecuteScalar().ToString();
                    }
                    catch
                    {
                    }
                }
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return value;
        }

        /// <summary>
        /// Returns [u_num, second element of get_user] for the Office whose num is str. If no u_num
        /// is found, the first entry becomes "0" on return.
        /// </summary>
        public string[] Db_office_user(string str)
        {
            string[] value = new string[2] { "", "" };
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                Oledbcomm.CommandText = "select u_num from Office where num=@str";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        value[0] = Oledbreader["u_num"].ToString();
                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }
                }
                Oledbreader.Close();
                // get_user runs even when no Office row was found, and then receives "".
                value[1] = get_user(value[0])[1];
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            if (value[0] == "") value[0] = "0";
            return value;
        }

        /// <summary>
        /// Lists distinct Item igname values. The iuact filter is chosen by the second
        /// comma-separated field of str2: "0" selects iuact 1 and anything else selects 7.
        /// Non-empty str adds a substring match. Example: str2 "x,0" splits into ["x", "0"], giving
        /// iuact=1.
        /// </summary>
        public DataTable Db_search_expense(string str,string str2)
        {
            try
            {
                dt = new DataTable("expense");
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                if (str != "")
                {
                    // When str2 has no comma, no branch sets CommandText, and the Fill below runs
                    // with whatever text the shared command last held.
                    if (str2.Split(',').Length > 1)
                    {
                        if (str2.Split(',')[1].ToString() == "0")
                        {
                            Oledbcomm.CommandText = "select DISTINCT igname from Item where (iuact=1) and igname like '%'+@str+'%'";
                        }
                        else
                        {
                            Oledbcomm.CommandText = "select DISTINCT igname from Item where (iuact=7) and igname like '%'+@str+'%'";
                        }
                    }
                }
                else
                {
                    if (str2.Split(',').Length > 1)
                    {
                        if (str2.Split(',')[1].ToString() == "0")
                            Oledbcomm.CommandText = "select DISTINCT igname from Item where iuact=1";
                        else
                            Oledbcomm.CommandText = "select DISTINCT igname from Item where iuact=7";
                    }
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns num, icode and iuname for every Item, or only those whose igname contains str.
        /// </summary>
        public DataTable Db_search_expense_item(string str)
        {
            dt = new DataTable("expense_item");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                if (str != "")
                {
                    Oledbcomm.CommandText = "select num,icode,iuname from Item where igname like '%'+@str+'%'";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,icode,iuname from Item";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// With text, the match covers every Item whose igname contains it, with no iuact filter.
        /// Without text, only iuact 2 to 5 are listed. Names are distinct in both cases.
        /// </summary>
        public DataTable Db_search_debt(string str)
        {
            dt = new DataTable("debt");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                if (str != "")
                {
                    Oledbcomm.CommandText = "select DISTINCT igname from Item where igname like '%'+@str+'%'";
                }
                else
                {
                    Oledbcomm.CommandText = "select DISTINCT igname from Item where (iuact=2 or iuact=3 or iuact=4 or iuact=5)";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Lists Margin_group rows ordered by num, optionally only those whose mg_name contains
        /// str.
        /// </summary>
        public DataTable Db_basic_group(string str)
        {
            dt = new DataTable("m_group");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                if (str != "")
                {
                    Oledbcomm.CommandText = "select num,mg_code,mg_name from Margin_group where mg_name like '%'+@str+'%' order by num";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,mg_code,mg_name from Margin_group order by num";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// str is "p_num,o_num". Builds a three-column table with five rows: the margin-applied
        /// price first, then the stock, sale, retail and last price rows. Option "1" takes the
        /// margin from Margin_cate by the partner's plevel group and the product category. Option
        /// "2" uses Margin_tcate with the product's t_num. Any other option uses the product's own
        /// prate. The margin price is always the retail price raised by that percent, e.g. 10000 at
        /// 15 gives 11500.
        /// </summary>
        public DataTable Db_margin(string str)
        {
            // These defaults apply when the product is missing or its prate_option is empty:
            // option "1", prices 0 and ids "0".
            string prate_option = "1";
            double prate = 0;
            string mg_num = "0";
            string t_num = "0";
            string c_num = "0";
            // Slots used: 0 stock, 1 sale, 2 retail, 4 last price.
            double[] price = new double[5];
            dt = new DataTable("margin");
            dt.Columns.Add("type");
            dt.Columns.Add("price");
            dt.Columns.Add("margin");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@p_num", str.Split(',')[0]);
                Oledbcomm.CommandText = "select prate,pstock_price,psale_price,pretail_price,prate_option,c_num,t_num from Products where num=@p_num";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader["prate_option"].ToString() != "")
                        {
                            prate_option = Oledbreader["prate_option"].ToString();
                            price[0] = Convert.ToDouble(Oledbreader["pstock_price"].ToString());
                            price[1] = Convert.ToDouble(Oledbreader["psale_price"].ToString());
                            price[2] = Convert.ToDouble(Oledbreader["pretail_price"].ToString());
                            prate = Convert.ToDouble(Oledbreader["prate"].ToString());
                            t_num = Oledbreader["t_num"].ToString();
                            c_num = Oledbreader["c_num"].ToString();
                        }
                    }
                    catch (Exception err)
                    {
                        exception(err.ToString());
                    }
                }
                Oledbreader.Close();
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@p_num", str.Split(',')[0]);
                Oledbcomm.Parameters.AddWithValue("@o_num", str.Split(',')[1]);
                Oledbcomm.CommandText = "select TOP 1 IIF(IsNull(l_price),0,l_price) FROM Last_price where p_num=@p_num and o_num=@o_num ORDER BY adate DESC";
                try
                {
                    // No Last_price row makes ExecuteScalar return null, so ToString throws and
                    // the price falls back to 0.
                    price[4] = Convert.ToDouble(Oledbcomm.ExecuteScalar().ToString());
                }
                catch
                {
                    price[4] = 0;
                }
                DataRow nRow = dt.NewRow();
                nRow["type"] = "마진율적용단가";
                // For options 1 and 2 the partner's Office.plevel selects the margin group. mg_num
                // stays "0" when plevel is empty or the partner is missing.
                if (prate_option == "1" || prate_option == "2")
                {
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@o_num", str.Split(',')[1]);
                    Oledbcomm.CommandText = "select plevel from Office where num=@o_num";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader["plevel"].ToString() != "")
                            {
                                mg_num = Oledbreader["plevel"].ToString();
                            }
                        }
                        catch (Exception err)
                        {
                            exception(err.ToString());
                        }
                    }
                    Oledbreader.Close();
                    // Clearing the text lets the later check tell whether a margin query was
                    // chosen. If num_check rejects the id, no query runs and this row's price and
                    // margin cells stay empty.
                    Oledbcomm.CommandText = "";
                    Oledbcomm.Parameters.Clear();
                    if (prate_option == "1" && num_check(c_num))
                    {
                        Oledbcomm.Parameters.AddWithValue("@mg_num", mg_num);
                        Oledbcomm.Parameters.AddWithValue("@cate_num", c_num);
                        Oledbcomm.CommandText = "select margin from Margin_cate where mg_num=@mg_num and cate_num=@cate_num";
                        nRow["margin"] = "분류별마진율적용";
                    }
                    else if (prate_option == "2" && num_check(t_num))
                    {
                        Oledbcomm.Parameters.AddWithValue("@mg_num", mg_num);
                        Oledbcomm.Parameters.AddWithValue("@tcate_num", t_num);
                        Oledbcomm.CommandText = "select margin from Margin_tcate where mg_num=@mg_num and tcate_num=@tcate_num";
                        nRow["margin"] = "테마별마진율적용";
                    }
                    if (Oledbcomm.CommandText != "")
                    {
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                if (Oledbreader["margin"].ToString() != "")
                                {
                                    // A stored margin of "0" gives the plain retail price. Any
                                    // other value is parsed as a percent, e.g. retail 10000 with
                                    // margin 20 gives "12000". An empty margin leaves the price
                                    // cell unset.
                                    if (Oledbreader["margin"].ToString() == "0")
                                        nRow["price"] = price[2];
                                    else
                                    {
                                        prate = Convert.ToDouble(Oledbreader["margin"].ToString());
                                        nRow["price"] = Convert.ToDouble(price[2] + (price[2] * (prate / 100))).ToString();
                                    }
                                }
                            }
                            catch (Exception err)
                            {
                                exception(err.ToString());
                            }
                        }
                        Oledbreader.Close();
                    }
                }
                else
                {
                    // Options other than 1 and 2 use Products.prate directly. Example: retail 8000
                    // and prate 25 give 10000, and a prate of 0 leaves the retail price unchanged.
                    if (prate == 0)
                        nRow["price"] = Convert.ToDouble(price[2]);
                    else
                        nRow["price"] = Convert.ToDouble(price[2] + (price[2] * (prate / 100))).ToString();
                    nRow["margin"] = "상품마진율적용";
                }
                dt.Rows.Add(nRow);

                nRow = dt.NewRow();
                nRow["type"] = "입고가";
                // The remaining rows pass each stored price through com with the same arguments
                // and leave the margin column blank.
                nRow["price"] = com(price[0].ToString(), true, "price");
                nRow["margin"] = "";
                dt.Rows.Add(nRow);
                nRow = dt.NewRow();
                nRow["type"] = "도매가";
                nRow["price"] = com(price[1].ToString(), true, "price");
                nRow["margin"] = "";
                dt.Rows.Add(nRow);
                nRow = dt.NewRow();
                nRow["type"] = "소매가(소비자가)";
                nRow["price"] = com(price[2].ToString(), true, "price");
                nRow["margin"] = "";
                dt.Rows.Add(nRow);
                nRow = dt.NewRow();
                nRow["type"] = "최종단가";
                nRow["price"] = com(price[4].ToString(), true, "price");
                nRow["margin"] = "";
                dt.Rows.Add(nRow);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Lists Margin_cate rows, either all (str -1) or those where the column named by str1
        /// equals str, ordered by mg_num. Each row's group and category ids are then replaced by
        /// Margin_group.mg_name and Category.cname. cstr makes both ids text so the names can be
        /// written into the same columns.
        /// </summary>
        public DataTable Db_basic_m_cate(long str, string str1)
        {
            dt = new DataTable("m_cate");
            string mg = "";
            string tmg = "";
            try
            {
                if (str != -1)
                {
                    // str1 is placed into the SQL as a column name, and str is concatenated as a
                    // number.
                    Oledbcomm.CommandText = "select num,cstr(mg_num) as mg,cstr(cate_num) as cate,margin from Margin_cate where " + str1 + "=" + str + " order by mg_num";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,cstr(mg_num) as mg,cstr(cate_num) as cate,margin from Margin_cate order by mg_num";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // mg holds the previous row's resolved text, so this branch fires only when
                    // the current id equals it. Example: group 3 with no Margin_group row stays
                    // "3", the next "3" matches, and that row's mg becomes tmg, which is "".
                    if (dt.Rows[i]["mg"].ToString() == mg)
                    {
                        dt.Rows[i]["mg"] = tmg;
                    }
                    else
                    {
                        if (dt.Rows[i]["mg"].ToString() != "")
                        {
                            mg = dt.Rows[i]["mg"].ToString();
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@num", dt.Rows[i]["mg"].ToString());
                            Oledbcomm.CommandText = "select mg_name from Margin_group where num=@num";
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    dt.Rows[i]["mg"] = Oledbreader["mg_name"].ToString();
                                }
                                catch (Exception err)
                                {
                                    exception(err.ToString());
                                }
                            }
                            Oledbreader.Close();
                        }
                        // mg now holds the name written into this row, or the id itself when no
                        // Margin_group row was found.
                        mg = dt.Rows[i]["mg"].ToString();
                    }
                    // The category id is resolved on every row that has one, independently of the
                    // group handling.
                    if (dt.Rows[i]["cate"].ToString() != "")
                    {
                        Oledbcomm.Parameters.Clear();
                        Oledbcomm.Parameters.AddWithValue("@num", dt.Rows[i]["cate"].ToString());
                        Oledbcomm.CommandText = "select cname from Category where num=@num";
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                dt.Rows[i]["cate"] = Oledbreader["cname"].ToString();
                            }
                            catch (Exception err)
                            {
                                exception(err.ToString());
                            }
                        }
                        Oledbreader.Close();
                    }
                }
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Same flow as Db_basic_m_cate, but over Margin_tcate. tcate_num is resolved through
        /// Tcategory.tname.
        /// </summary>
        public DataTable Db_basic_m_tcate(long str, string str1)
        {
            dt = new DataTable("m_tcate");
            string mg = "";
            string tmg = "";
            try
            {
                if (str != -1)
                {
                    // As with Margin_cate, str1 is used as a column name and str is concatenated
                    // as a number.
                    Oledbcomm.CommandText = "select num,cstr(mg_num) as mg,cstr(tcate_num) as cate,margin from Margin_tcate where " + str1 + "=" + str + " order by mg_num";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,cstr(mg_num) as mg,cstr(tcate_num) as cate,margin from Margin_tcate order by mg_num";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // As in Db_basic_m_cate, this compares against the previous row's resolved
                    // text, not its id.
                    if (dt.Rows[i]["mg"].ToString() == mg)
                    {
                        dt.Rows[i]["mg"] = tmg;
                    }
                    else
                    {
                        if (dt.Rows[i]["mg"].ToString() != "")
                        {
                            mg = dt.Rows[i]["mg"].ToString();
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@num", dt.Rows[i]["mg"].ToString());
                            Oledbcomm.CommandText = "select mg_name from Margin_group where num=@num";
                            Oledbreader = Oledbcomm.ExecuteReader();
                            while (Oledbreader.Read())
                            {
                                try
                                {
                                    dt.Rows[i]["mg"] = Oledbreader["mg_name"].ToString();
                                }
                                catch (Exception err)
                                {
                                    exception(err.ToString());
                                }
                            }
                            Oledbreader.Close();
                        }
                        mg = dt.Rows[i]["mg"].ToString();
                    }
                    // Each row's tcate id is replaced by its Tcategory name when a row matches.
                    if (dt.Rows[i]["cate"].ToString() != "")
                    {
                        Oledbcomm.Parameters.Clear();
                        Oledbcomm.Parameters.AddWithValue("@num", dt.Rows[i]["cate"].ToString());
                        Oledbcomm.CommandText = "select tname from Tcategory where num=@num";
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                dt.Rows[i]["cate"] = Oledbreader["tname"].ToString();
                            }
                            catch (Exception err)
                            {
                                exception(err.ToString());
                            }
                        }
                        Oledbreader.Close();
                    }
                }
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Lists Category rows ordered by num, optionally only those whose cname contains str.
        /// </summary>
        public DataTable Db_basic_cate(string str)
        {
            dt = new DataTable("m_cate");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                if (str != "")
                {
                    Oledbcomm.CommandText = "select num,ccode,cname from Category where cname like '%'+@str+'%' order by num";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,ccode,cname from Category order by num";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Lists Tcategory rows ordered by num, optionally only those whose tname contains str.
        /// </summary>
        public DataTable Db_basic_tcate(string str)
        {
            dt = new DataTable("m_tcate");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                if (str != "")
                {
                    Oledbcomm.CommandText = "select num,tcode,tname from Tcategory where tname like '%'+@str+'%' order by num";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,tcode,tname from Tcategory order by num";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Searches Office rows by the concatenation ocode+onames+onames+oname+ophone. type "매입"
        /// limits to otype 1, 3 and "매출" to otype 2, 3, 4. use_type 2 means no use_type filter. Any
        /// other value adds a quoted equality, e.g. 0 gives " AND use_type='0' ". Results are
        /// ordered by ocode, onames.
        /// </summary>
        public DataTable Db_search_office(string str, string type, int use_type)
        {
            try
            {
                string Oledbquery = "select num,ocode,onames,ophone,oname,ocellphone,onamed from Office ";
                string use_query = "";
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                dt = new DataTable("Office");
                if (!(use_type == 2))
                    use_query = " AND use_type='" + use_type + "' ";
                if (type == "매입")
                {
                    if (str == "")
                        Oledbcomm.CommandText = Oledbquery + " where otype in (1,3) " + use_query + " order by ocode,onames";
                    else
                        Oledbcomm.CommandText = Oledbquery + " where ocode+onames+onames+oname+ophone like '%'+@str+'%' and otype in (1,3) " + use_query + " order by ocode,onames";
                }
                else if (type == "매출")
                {
                    if (str == "")
                        Oledbcomm.CommandText = Oledbquery + " where otype in (2,3,4) " + use_query + " order by ocode,onames";
                    else
                        Oledbcomm.CommandText = Oledbquery + " where ocode+onames+onames+oname+ophone like '%'+@str+'%' and otype in (2,3,4) " + use_query + " order by ocode,onames";
                }
                else
                {
                    if (str == "")
                    {
                        // With no otype filter and no text, the use_type condition is the only
                        // one, so its AND is turned into WHERE. With text, this branch leaves
                        // use_query out.
                        use_query = use_query.Replace("AND", "WHERE");
                        Oledbcomm.CommandText = Oledbquery + use_query + " Order by ocode,onames";
                    }
                    else
                        Oledbcomm.CommandText = Oledbquery + " where ocode+onames+onames+oname+ophone like '%'+@str+'%' Order by ocode,onames";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns users with their department name, taken from com_code rows whose group_code_id
        /// is 'Part'. The left join keeps users without a matching part and returns a null
        /// part_name. Non-empty str filters by uname substring.
        /// </summary>
        public DataTable Db_search_user(string str)
        {
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                dt = new DataTable("Users");
                if (str == "")
                    Oledbcomm.CommandText = "select ur.num,ur.ucode,ur.uname,Part.part_name,ur.part_num from Users AS ur LEFT OUTER JOIN (SELECT num, code_nm1 as part_name FROM com_code where group_code_id = 'Part') AS Part ON Part.num=ur.part_num order by ucode,uname";
                else
                    Oledbcomm.CommandText = "select ur.num,ur.ucode,ur.uname,Part.part_name,ur.part_num from Users AS ur LEFT OUTER JOIN (SELECT num, code_nm1 as part_name FROM com_code where group_code_id = 'Part') AS Part ON Part.num=ur.part_num  where ur.uname like '%'+@str+'%' order by ucode,uname";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Whitespace-only input counts as empty and lists every card. The like query receives the
        /// untrimmed str.
        /// </summary>
        public DataTable Db_search_card(string str)
        {
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                dt = new DataTable("Card");
                if (str.Trim() == "")
                {
                    Oledbcomm.CommandText = "select num,bacode,baname,baamount from Card order by bacode,baname";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,bacode,baname,baamount from Card where baname like '%'+@str+'%' order by bacode,baname";
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            return dt;
        }
    }
}
