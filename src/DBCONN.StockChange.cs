/*
 * Queries and edits stock adjustments, tax-invoice data and slip links in a Jet/Access database
 * through OLE DB, reusing the class-level command, adapter and reader across methods. A stock
 * adjustment is stored as BuySell_products rows of type 93 dated on the day of a Products_change
 * record. Move_get_num finds that record for a day, Move_update_product computes stock before the
 * day's adjustment and shows it, and Move_update_delete removes both. Tax invoices link slips
 * through BuySell.tax_out, which select_sell and load_buysell_taxout read and Db_tax_buysell_clear
 * resets. Because the command object is shared, the methods here that bind parameters on it clear
 * them in finally, and db_version replaces it outright.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace selvalin
{
    public partial class DBCONN
    {
        #region 재고 수정
        /// <summary>
        /// Builds one grid row per product, or only for product number numbers when that is
        /// non-zero, showing stock as of the end of the given day and that day's adjustment. The
        /// result goes into the class-level dt, so a later call that assigns dt replaces the table
        /// a caller may still hold. A query failure is logged and the table is returned with its
        /// nine columns and no rows; a failure on one row only drops that row.
        /// </summary>
        public DataTable Move_update_product(int numbers, string date,long pc_num)
        {
            dt = new DataTable("product");

            dt.Columns.Add("pnum");
            dt.Columns.Add("상품코드");
            dt.Columns.Add("품목명");
            dt.Columns.Add("규격");
            dt.Columns.Add("상세규격");
            dt.Columns.Add("현재수량");
            dt.Columns.Add("조정수량");
            dt.Columns.Add("단가");
            dt.Columns.Add("조정후수량");

            DataTable middle = new DataTable("middle");
            DataTable price = new DataTable("price");

            DataTable def = new DataTable();


            middle.Columns.Add("pnum");
            middle.Columns.Add("unit");
            middle.Columns.Add("price");


            string SQL = "";

            string num_sql = "";

            double nums = 0;

            try
            {
                // 0 means all products; any other value restricts the query to that one
                // Products.num.
                if (numbers != 0)
                {

                    num_sql = " where P.num=" + numbers;
                }

                // stock is a class-level setting. When it is 1 the unit price is the average
                // stock_price of past transactions; otherwise it is Products.last_price. Both
                // branches alias the price as stocks1, so the row loop reads the same column
                // either way.
                if (stock == 1)
                {
                    SQL = "SELECT P.num,pcode,pname,pstandard,pdstandard,pright_unit,";

                    SQL += "IIf(IsNull(chan_unit),0,chan_unit) AS cha_unit, ";
                    SQL += "IIf(IsNull(chan_unit_price),0,chan_unit_price) AS cha_unit_price, ";
                    SQL += "IIf(IsNull(PS.puni1),0,PS.puni1) AS punits1, ";
                    SQL += "IIf(IsNull(PS.puni2),0,PS.puni2) AS punits2, ";
                    SQL += "IIf(IsNull(PS.pre_stock1),0,PS.pre_stock1) AS stocks1 ";
                    SQL += "FROM   (( Products AS P LEFT JOIN (SELECT p_num, ";
                    // puni1 sums inbound quantities for types 1, 7, 93 and 99, counting sub_type 2
                    // rows as negative. puni2 does the same for outbound types 2 and 6, with
                    // sub_type 8 negative. Current stock is later puni1 minus puni2.
                    SQL += "SUM(IIF((atype in (1,7,93,99)),IIF((sub_type=2),(unit*-1),unit),0)) AS puni1, ";
                    SQL += "SUM(IIF((atype in (2,6)),IIF((sub_type=8),(unit*-1),unit),0)) AS puni2, ";
                    SQL += "avg(stock_price) AS pre_stock1 ";
                    SQL += "FROM    BuySell_Products AS PS ";
                    // Only transactions before the end of the chosen day count, but that day's own
                    // type 93 rows are excluded, so the current quantity is the stock before the
                    // adjustment being edited.
                    SQL += " where (bsdate<cdate('" + make_end(Convert.ToDateTime(date), "day") + "')";
                    SQL += " AND (NOT (atype=93 and bsdate between cdate('" + make_start(Convert.ToDateTime(date), "day") + "') and cdate('" + make_end(Convert.ToDateTime(date), "day") + "')))) ";
                    SQL += " GROUP BY p_num)  AS PS ON(P.num = PS.p_num)) ";
                    // The second join returns that day's type 93 row as chan_unit and
                    // chan_unit_price; the IIf/IsNull wrappers above turn a missing match into 0.
                    SQL += "LEFT OUTER JOIN (select p_num,unit as chan_unit,unit_price as chan_unit_price from BuySell_products where atype=93 and bsdate between cdate('" + make_start(Convert.ToDateTime(date), "day") + "') and cdate('" + make_end(Convert.ToDateTime(date), "day") + "'))  AS chan ON(P.num=chan.p_num))" + num_sql;
                }
                else
                {
                    SQL = "SELECT P.num,pcode,pname,pstandard,pdstandard,pright_unit,last_price AS stocks1, ";

                    SQL += "IIf(IsNull(chan_unit),0,chan_unit) AS cha_unit, ";
                    SQL += "IIf(IsNull(chan_unit_price),0,chan_unit_price) AS cha_unit_price, ";
                    SQL += "IIf(IsNull(PS.puni1),0,PS.puni1) AS punits1, ";
                    SQL += "IIf(IsNull(PS.puni2),0,PS.puni2) AS punits2 ";
                    SQL += "FROM   (( Products AS P LEFT JOIN (SELECT p_num, ";
                    SQL += "SUM(IIF((atype in (1,7,93,99)),IIF((sub_type=2),(unit*-1),unit),0)) AS puni1, ";
                    SQL += "SUM(IIF((atype in (2,6)),IIF((sub_type=8),(unit*-1),unit),0)) AS puni2 ";
                    SQL += "FROM    BuySell_Products AS PS ";
                    SQL += " where (bsdate<cdate('" + make_end(Convert.ToDateTime(date), "day") + "')";
                    SQL += " AND (NOT (atype=93 and bsdate between cdate('" + make_start(Convert.ToDateTime(date), "day") + "') and cdate('" + make_end(Convert.ToDateTime(date), "day") + "')))) ";
                    SQL += " GROUP BY p_num)  AS PS ON(P.num = PS.p_num)) ";
                    SQL += "LEFT OUTER JOIN (select p_num,unit as chan_unit,unit_price as chan_unit_price from BuySell_products where atype=93 and bsdate between cdate('" + make_start(Convert.ToDateTime(date), "day") + "') and cdate('" + make_end(Convert.ToDateTime(date), "day") + "'))  AS chan ON(P.num=chan.p_num))" + num_sql;

                }

                SQL += " ORDER BY pcode,pname,pstandard,pdstandard";

                Oledbcomm.CommandText = SQL;
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(def);

                for (int i = 0; i < def.Rows.Count; i++)
                {
                    try
                    {
                        DataRow row = dt.NewRow();

                        row["pnum"] = def.Rows[i]["num"];
                        row["상품코드"] = def.Rows[i]["pcode"];
                        row["품목명"] = def.Rows[i]["pname"];
                        row["규격"] = def.Rows[i]["pstandard"];
                        row["상세규격"] = def.Rows[i]["pdstandard"];

                        // Example: punits1 120 and punits2 45 give a current quantity of 75.
                        nums = Convert.ToDouble(def.Rows[i]["punits1"].ToString()) - Convert.ToDouble(def.Rows[i]["punits2"].ToString());

                        row["현재수량"] = com(nums.ToString(), false, "unit");
                        // The saved adjustment is shown only when an existing change record is
                        // being edited (pc_num not 0) and its formatted quantity differs from
                        // formatted zero. Otherwise the adjustment starts at 0 and the price falls
                        // back to stocks1.
                        if (pc_num != 0 && com(def.Rows[i]["cha_unit"].ToString(), false, "unit") != com("0", false, "unit"))
                        {
                            row["조정수량"] = com(def.Rows[i]["cha_unit"].ToString(), false, "unit");
                            row["단가"] = com(def.Rows[i]["cha_unit_price"].ToString(), false, "price");
                        }
                        else
                        {
                            row["조정수량"] = com("0", false, "unit");
                            row["단가"] = com(def.Rows[i]["stocks1"].ToString(), false, "price");
                        }


                        // The adjustment is added to the current quantity, e.g. 75 with an
                        // adjustment of -5 gives 70; when the adjustment is 0 the current quantity
                        // is copied.
                        if (row["조정수량"].ToString() != "0") row["조정후수량"] = com((nums + Convert.ToDouble(row["조정수량"].ToString())).ToString(), false, "unit");
                        else row["조정후수량"] = com(nums.ToString(), false, "unit");

                        dt.Rows.Add(row);

                        row = null;
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }

                }

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return dt;

        }

        /// <summary>
        /// Returns the pc_num of a Products_change record dated within the given day, or 0 when
        /// there is none. When several records share that day, the loop keeps overwriting num, so
        /// the last row read is returned.
        /// </summary>
        public Int64 Move_get_num(DateTime date)
        {
            Int64 num = 0;

            try
            {
                Oledbcomm.CommandText = "select pc_num from Products_change where pc_date between cdate('" + make_start(date, "day") + "') and cdate('" + make_end(date, "day") + "')";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // Empty values are skipped, so a null pc_num does not replace a number
                        // already found.
                        if (Oledbreader["pc_num"].ToString()!="") num = ConvertInt64(Oledbreader["pc_num"].ToString());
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

            return num;
        }


        /// <summary>
        /// Removes a day's stock change: first the Products_change header by pc_num, then every
        /// type 93 BuySell_products row on that date, which are the rows Move_update_product reads
        /// back as adjustments. If the first delete throws, the second does not run; the error is
        /// logged and nothing signals it to the caller.
        /// </summary>
        public void Move_update_delete(Int64 pc_num, DataTable dt_product, string date)
        {
            try
            {
                Oledbcomm.CommandText = "delete from Products_change where pc_num=" + pc_num;
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from BuySell_products where atype=93 and (bsdate between cdate('" + make_start(Convert.ToDateTime(date), "day") + "') and cdate('" + make_end(Convert.ToDateTime(date), "day") + "'))";
                Oledbcomm.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }


        #endregion



        /// <summary>
        /// Maps a relation label to its numeric code as a string, "2" through "5" for the four
        /// known labels; any other text, including null, yields "1".
        /// </summary>
        private string type_relation(string text)
        {
            if (text == "거래처") return "2"; else if (text == "사원") return "3"; else if (text == "신용카드") return "4"; else if (text == "어음") return "5"; else return "1";
        }


        /// <summary>
        /// Deletes the BuySell_tran rows for the class-level keyindex, so keyindex must be set
        /// beforehand. Returns false on any exception without logging it.
        /// </summary>
        public bool delete_buysell_tran()
        {
            try
            {
                Oledbcomm.CommandText = "delete from BuySell_tran where keyindex=" + keyindex;
                Oledbcomm.ExecuteNonQuery();
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Looks up Call.o_num for the given Call num. An input of "0" returns "0" at once.
        /// Non-numeric input, a missing row (ExecuteScalar returns null, so ToString throws) or a
        /// database error also yield "0".
        /// </summary>
        public string Db_get_BILL_office(string onum)
        {
            try
            {
                if (onum == "0") return "0";
                Oledbcomm.CommandText = "SELECT o_num from Call where num=?";
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@num", Convert.ToInt64(onum));
                return Oledbcomm.ExecuteScalar().ToString();
            }
            catch
            {
                return "0";
            }
            finally
            {
                // Clearing in finally keeps this parameter from being bound into the next
                // statement run on the shared command.
                if (Oledbcomm != null) Oledbcomm.Parameters.Clear();
            }
        }

        public string null_to_zero(string strValue)
        {
            // Null and empty both become "0"; any other text, including whitespace, is returned
            // unchanged.
            if (strValue == null || strValue.ToString() == "")
                return "0";
            else
                return strValue;
        }

        public string null2Void(string strValue)
        {
            if (strValue == null)
                return "";
            else
                return strValue;
        }

        /// <summary>
        /// Converts any value to Int64. Null or empty gives 0, integer text parses directly, and
        /// other text is rounded through Roundup with zero digits. If that throws, the part before
        /// the first dot is converted, so "12.7" gives 12 on that path. Text with no parsable
        /// integer part makes Convert.ToInt64 throw out of this method.
        /// </summary>
        public Int64 ConvertInt64(object aaa)
        {
            Int64 num = 0;
            if (aaa == null || aaa.ToString()=="")
                return 0;
            else if (Int64.TryParse(aaa.ToString(),out num))
            {
                return num;
            }
            else
            {
                try
                {
                    return Convert.ToInt64(Roundup(aaa.ToString(),0));
                }
                catch { }
                return Convert.ToInt64(aaa.ToString().Split('.')[0]);
            }
        }

        /// <summary>
        /// Returns the keyindex of every BuySell row linked to tax invoice tax_out. There is no try
        /// block, so database errors reach the caller.
        /// </summary>
        public DataTable load_buysell_taxout(Int64 tax_out) {
            DataTable chit = new DataTable();
            Oledbcomm.CommandText = string.Format("SELECT keyindex FROM BuySell where tax_out={0};",tax_out);
            Oledbadapter.SelectCommand = Oledbcomm;
            Oledbadapter.Fill(chit);
            return chit;
        }

        /// <summary>
        /// Lists one partner's slips that are unlinked or already linked to tax invoice keys, from
        /// the start of d1 to the end of d2. Type "1" selects atype 1; any other value selects
        /// atype 2. Results go into the class-level dt; on error the failure is logged and the
        /// empty table is returned.
        /// </summary>
        public DataTable select_sell(string o_num, DateTime d1, DateTime d2, int option1, int option2, Int64 keys, string type)
        {
            dt = new DataTable("chit");

            try
            {
                int atypes = 2;
                if (type == "1") atypes = 1;
                // tax_out in (0, keys) keeps slips not yet attached to any invoice plus those
                // attached to this one. amount_option is compared one-based, so option1 0 and
                // option2 2 select options 1 through 3. The product name comes only from the
                // slip's list_num 1 line.
                Oledbcomm.CommandText = String.Format(@"
                select BuySell.keyindex, BuySell.adate, BuySell.supply_price, BuySell.amount_price,tax_out,BuySell.total_price
                ,pname+' '+pstandard+' '+pdstandard AS products_name  from (BuySell 
                LEFT OUTER JOIN (SELECT num,p_num,keyindex FROM BuySell_products WHERE list_num=1) AS bs ON(BuySell.keyindex=bs.keyindex))
                LEFT OUTER JOIN (SELECT num, pname,pstandard,pdstandard FROM Products AS p )  AS p ON(bs.p_num = p.num)
                where atype={0} and o_num=? and tax_out in (0,{1}) and adate between cdate('{2}') and cdate('{3}') and amount_option between {4} and {5}", atypes, keys, make_start(d1, "day").ToString(), make_end(d2, "day").ToString(), option1 + 1, option2 + 1);
                Oledbcomm.Parameters.Clear();
                // OleDb binds ? placeholders by position, and o_num is the only one. A non-numeric
                // o_num throws here and leaves dt empty.
                Oledbcomm.Parameters.AddWithValue("@o_num", Convert.ToInt64(o_num));
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            finally
            {
                if (Oledbcomm != null) Oledbcomm.Parameters.Clear();
            }

            return dt;

        }


        /// <summary>
        /// Produces the next free tax number within atype that shares the first 12 characters of
        /// taxnumber.
        /// </summary>
        public string Db_tax_serial_modify(string taxnumber, string atype)
        {
            try
            {
                string res = "";

                // The max over this prefix match finds the highest suffix already used; the first
                // 12 characters act as the base number.
                Oledbcomm.CommandText = "select  max(tax_number)  from New_tax where atype=? and tax_number like ?";
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@atype", Convert.ToInt64(atype));
                Oledbcomm.Parameters.AddWithValue("@tax_number", taxnumber.Substring(0, 12) + "%");

                res = Oledbcomm.ExecuteScalar().ToString();

                // A base with no suffix gets "-01". Otherwise the two characters at index 13 and
                // 14 are incremented, so "-03" becomes "-04" and "-99" becomes "-100". When
                // nothing matches, max returns DBNull and its empty text makes Substring throw.
                // The catch then falls through to return taxnumber unchanged, as it also does for
                // a taxnumber shorter than 12 characters.
                if (res.Length == 12) res += "-01";
                else res = res.Substring(0, 13) + ((Convert.ToInt32(res.Substring(13, 2)) + 1).ToString().PadLeft(2, '0'));

                return res;
            }
            catch { }
            finally
            {
                if (Oledbcomm != null) Oledbcomm.Parameters.Clear();
            }

            return taxnumber;
        }


        public Boolean Db_New_tax_save(OleDbCommand comm2,Int64 keys,string type="2")
        {

            string SQL = "";


            SQL = "update New_tax set ";

            SQL += "moserial=@moserial,monames=@monames,   moname=@moname, moaddress1=@moaddress1, moaddress2=@moaddress2, mooption1=@mooption1,   mooption2=@mooption2,    moemail=@moemail,";
            SQL += "oserial=@oserial,  onames=@onames,     oname=@oname,   oaddress1=@oaddress1,   oaddress2=@oaddress2,   ooption1=@ooption1,     ooption2=@ooption2,     oemail=@oemail,";

            SQL += "pdate=@pdate, ";
            SQL += "tax_number=@tax_number, ";
            SQL += "write_type=@write_type,";
            SQL += "pay_type=@pay_type, ";
            SQL += "search_date1=@search_date1,";
            SQL += "search_date2=@search_date2,";
            SQL += "search_option1=@search_option1,";
            SQL += "search_option2=@search_option2,";

            SQL += "o_num=@o_num,";
            SQL += "detail_type=@detail_type,";
            SQL += "New_tax.memos=@memos,";
            SQL += "tax_option=@tax_option,";
            SQL += "tax=@tax,";
            SQL += "supply_price=@supply_price,";
            SQL += "tax_price=@tax_price,";
            SQL += "total_price=@total_price,";

            SQL += "month_0=@month_0,";
            SQL += "day_0=@day_0,";
            SQL += "product_0=@product_0,";
            SQL += "unit_0=@unit_0,";
            SQL += "price_0=@price_0,";
            SQL += "supply_0=@supply_0,";
            SQL += "tax_0=@tax_0,";

            SQL += "month_1=@month_1,";
            SQL += "day_1=@day_1,";
            SQL += "product_1=@product_1,";
            SQL += "unit_1=@unit_1,";
            SQL += "price_1=@price_1,";
            SQL += "supply_1=@supply_1,";
            SQL += "tax_1=@tax_1,";


            SQL += "month_2=@month_2,";
            SQL += "day_2=@day_2,";
            SQL += "product_2=@product_2,";
            SQL += "unit_2=@unit_2,";
            SQL += "price_2=@price_2,";
            SQL += "supply_2=@supply_2,";
            SQL += "tax_2=@tax_2,";

            SQL += "month_3=@month_3,";
            SQL += "day_3=@day_3,";
            SQL += "product_3=@product_3,";
            SQL += "unit_3=@unit_3,";
            SQL += "price_3=@price_3,";
            SQL += "supply_3=@supply_3,";
            SQL += "tax_3=@tax_3, ";

            SQL += "bfo_issu_seqno=@bfo_issu_seqno,";
            SQL += "bfo_issu_id=@bfo_issu_id,";
            SQL += "MODY_CODE=@MODY_CODE,";
            SQL += "tax_option_sub=@tax_option_sub,";
            // company_state and sbill_seq are reset to 0 on every save rather than taken from
            // parameters.
            SQL += "company_state=0,";
            SQL += "sbill_seq=0";

            SQL = SQL + " where num=" + keys;

            comm2.CommandText = SQL;
            try
            {
                comm2.ExecuteNonQuery();

            }
            catch (OleDbException ex)
            {
                // On a database error, every parameter name and value is shown along with the
                // count, which exposes an order or count mismatch. The error is then logged and
                // false is returned. Exceptions other than OleDbException are not caught.
                string texts = "";

                for (int i = 0; i < comm2.Parameters.Count; i++)
                {
                    texts = texts + "\n" + comm2.Parameters[i].ParameterName + " = " + comm2.Parameters[i].Value;
                }

                MessageBox.Show(texts + "\n" + comm2.Parameters.Count + "|");

                exception(ex.ToString());
                return false;
            }

            
            

            return true;

        }



        /// <summary>
        /// Detaches every BuySell slip from tax invoice keys by setting tax_out back to 0, so
        /// select_sell lists them again under tax_out 0.
        /// </summary>
        public void Db_tax_buysell_clear(Int64 keys)
        {
            try
            {
                Oledbcomm.CommandText = "update BuySell set tax_out=0 where tax_out=" + keys;
                Oledbcomm.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// Reads the ver value from Check_db. It replaces the shared Oledbcomm with a fresh command
        /// on Oledbconn, so earlier command text and parameters are gone for later calls. An error
        /// or a null result is logged and "" is returned.
        /// </summary>
        public string db_version()
        {
            try
            {
                Oledbcomm = new OleDbCommand();
                Oledbcomm.Connection = Oledbconn;
                Oledbcomm.CommandText = "select ver from Check_db";
                return Oledbcomm.ExecuteScalar().ToString();

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

            return "";
        }





    }
}
