/*
 * Data-access methods of DBCONN that read and write orders, trade records, order lines,
 * office/user lookups and Inout/Supply entries in an OLE DB database. SQL is built from
 * caller-supplied string arrays, run on the shared Oledbcomm command, and read back through the
 * shared Oledbreader. Db_orders_input inserts an Appear_ord row and reads its autonumber through
 * @@IDENTITY into the keyindex field. That same field then keys the Orders row, every
 * Db_orders_product_input line and delete_order_products_part, so the order header must be written
 * before its lines. The bool-returning writers report true only when exactly one row is affected,
 * and every caught error goes to exception().
 */
using System;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;

namespace selvalin {
    public partial class DBCONN {

        #region 거래수정

        /// <summary>
        /// Rewrites the trade keyed by keyindex_now, first in Appear (its date only) and then in
        /// BuySell. It uses db_input slots 0-11 and 14-18. Numeric slots go into the SQL as bare
        /// literals and slot 0 as a quoted date, so each must already be in a form the database
        /// accepts. Returns true only when the BuySell update hits exactly one row.
        /// </summary>
        public bool Db_buysell_updates(string[] db_input, long keyindex_now) {
            string comm_txt = "";
            try {

                // OleDb binds parameters by position, not by name, so these AddWithValue calls
                // must stay in the same order as @addinfo and @one_memo appear in the BuySell
                // statement.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@addinfo", db_input[15]);
                Oledbcomm.Parameters.AddWithValue("@one_memo", db_input[18]);

                // The Appear date is changed before BuySell. If the BuySell update then fails, the
                // Appear change is not undone.
                Oledbcomm.CommandText = "update Appear set adate='" + db_input[0] + "' where keyindex=" + keyindex_now;
                Oledbcomm.ExecuteNonQuery();

                comm_txt = "update BuySell set";
                comm_txt += " adate='" + db_input[0] + "'";
                comm_txt += ", o_num=" + db_input[1];
                comm_txt += ", u_num=" + db_input[2];
                comm_txt += ", amount_option=" + db_input[3];
                comm_txt += ", supply_price=" + db_input[4];
                comm_txt += ", amount_price=" + db_input[5];
                comm_txt += ", sale_price=" + db_input[6];
                comm_txt += ", product_price=" + db_input[7];
                comm_txt += ", etc_price=" + db_input[8];
                comm_txt += ", card_price=" + db_input[9];
                comm_txt += ", total_price=" + db_input[10];
                comm_txt += ", atype=" + db_input[11];
                comm_txt += ", amount=" + db_input[14];
                comm_txt += ", right_price=" + db_input[16];
                comm_txt += ", nright_price=" + db_input[17];
                comm_txt += ", addinfo=@addinfo";
                comm_txt += ", one_memo=@one_memo ";
                comm_txt += " where keyindex=" + keyindex_now;

                Oledbcomm.CommandText = comm_txt;

                // A result of zero rows (no such keyindex) or more than one row falls through to
                // return false.
                if (Oledbcomm.ExecuteNonQuery() == 1) {
                    return true;
                }
            } catch (Exception e) {
                exception(e.ToString());
            }
            return false;
        }
        #endregion


        #region 발주추가

        /// <summary>
        /// Creates a new order: an Appear_ord header row, then the Orders row that reuses the
        /// header's autonumber as its keyindex. Slots 12 and 13 are written as quoted text for
        /// validate and enddate. Slots 9, 14, 16 and 17 are bound as parameters, and the rest are
        /// bare numeric literals.
        /// </summary>
        public bool Db_orders_input(string[] db_input) {

            string comm_txt = "";

            try {
                Oledbcomm.CommandText = "insert into Appear_ord(a_date,a_type) values('" + db_input[0] + "'," + db_input[11] + ")";
                Oledbcomm.ExecuteNonQuery();

                // @@IDENTITY returns the last autonumber produced on this connection. It must run
                // straight after the Appear_ord insert, with no other insert in between, so the
                // Orders row and later order lines share that header's key.
                Oledbcomm.CommandText = "select @@IDENTITY";
                // Stores the key in the shared keyindex field. Db_orders_product_input and
                // delete_order_products_part read this field, so they must run after this call for
                // the same order.
                keyindex = ConvertInt64(Oledbcomm.ExecuteScalar().ToString());

                // The placeholders appear in the SQL in the order @etcorder, @title, @order_memo,
                // @manager, and OleDb matches them by position, so these four adds must keep this
                // order.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@etcorder", db_input[9]);
                Oledbcomm.Parameters.AddWithValue("@title", db_input[14]);
                Oledbcomm.Parameters.AddWithValue("@order_memo", db_input[16]);
                Oledbcomm.Parameters.AddWithValue("@manager", db_input[17]);


                comm_txt = "insert into Orders(keyindex,adate,o_num,u_num,amount_option,supply_price,amount_price,sale_price,product_price,etc_price,";
                comm_txt += "etcorder,total_price,atype,validate,enddate,otitle,amount,order_memo,manager) values(";
                comm_txt += keyindex;
                comm_txt += ",'" + db_input[0] + "'";
                comm_txt += "," + db_input[1];
                comm_txt += "," + db_input[2];
                comm_txt += "," + db_input[3];
                comm_txt += "," + db_input[4];
                comm_txt += "," + db_input[5];
                comm_txt += "," + db_input[6];
                comm_txt += "," + db_input[7];
                comm_txt += "," + db_input[8];
                comm_txt += ",@etcorder";
                comm_txt += "," + db_input[10];
                comm_txt += "," + db_input[11];
                comm_txt += ",'" + db_input[12] + "'";
                comm_txt += ",'" + db_input[13] + "'";
                comm_txt += ",@title";
                comm_txt += "," + db_input[15] + ",@order_memo,@manager)";

                Oledbcomm.CommandText = comm_txt;
                if (Oledbcomm.ExecuteNonQuery() == 1) {
                    return true;
                }

            } catch (Exception e) {
                exception(e.ToString());
            }
            return false;
        }
        #endregion

        #region 발주완료
        /// <summary>
        /// Marks the order keyed by num as state 1. Nothing is returned, so a caller cannot tell
        /// whether a row matched. Errors are only passed to exception().
        /// </summary>
        public void Db_order_state(long num) {
            try {
                Oledbcomm.CommandText = "UPDATE Orders SET state=1 where keyindex=" + num;
                Oledbcomm.ExecuteNonQuery();
            } catch (Exception e) {
                exception(e.ToString());
            }
        }
        #endregion



        #region 발주리스트 업데이트
        /// <summary>
        /// Removes every line of the order held in the keyindex field, so that field must be set
        /// before the call. There is no try/catch here, so any database error propagates to the
        /// caller.
        /// </summary>
        public void delete_order_products_part() {
            Oledbcomm.CommandText = "delete from Orders_products where keyindex=" + keyindex;
            Oledbcomm.ExecuteNonQuery();
        }


        /// <summary>
        /// Updates an existing order: the Appear_ord header, matched on its num column, and the
        /// Orders row, matched on keyindex, both use keyindex_now. This works because
        /// Db_orders_input gave both rows the same autonumber. The slot layout matches
        /// Db_orders_input.
        /// </summary>
        public bool Db_orders_updates(string[] db_input, long keyindex_now) {

            string comm_txt = "";
            try {

                Oledbcomm.CommandText = "update Appear_ord set a_date='" + db_input[0] + "' where num=" + keyindex_now;
                Oledbcomm.ExecuteNonQuery();

                // Same positional order as the placeholders below: @etcorder, @title, @order_memo,
                // @manager.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@etcorder", db_input[9]);
                Oledbcomm.Parameters.AddWithValue("@title", db_input[14]);
                Oledbcomm.Parameters.AddWithValue("@order_memo", db_input[16]);
                Oledbcomm.Parameters.AddWithValue("@manager", db_input[17]);

                comm_txt = "update Orders set";
                comm_txt += " adate='" + db_input[0] + "'";
                comm_txt += ", o_num=" + db_input[1];
                comm_txt += ", u_num=" + db_input[2];
                comm_txt += ", amount_option=" + db_input[3];
                comm_txt += ", supply_price=" + db_input[4];
                comm_txt += ", amount_price=" + db_input[5];
                comm_txt += ", sale_price=" + db_input[6];
                comm_txt += ", product_price=" + db_input[7];
                comm_txt += ", etc_price=" + db_input[8];
                comm_txt += ", etcorder=@etcorder";
                comm_txt += ", total_price=" + db_input[10];
                comm_txt += ", atype=" + db_input[11];
                comm_txt += ", validate='" + db_input[12] + "'";
                comm_txt += ", enddate='" + db_input[13] + "'";
                comm_txt += ", otitle=@title";
                comm_txt += ", amount=" + db_input[15];
                comm_txt += ", order_memo=@order_memo";
                comm_txt += ", manager=@manager";
                comm_txt += " where keyindex=" + keyindex_now;

                Oledbcomm.CommandText = comm_txt;
                // True only when exactly one Orders row was changed. The Appear_ord update above
                // is not checked.
                if (Oledbcomm.ExecuteNonQuery() == 1) {
                    return true;
                }
            } catch (Exception e) {
                exception(e.ToString());
            }
            return false;
        }
        #endregion

        #region 발주리스트 추가
        public bool Db_orders_product_input(string[] buysell_products, int indexs) {
            string comm_txt = "";
            string[] tax_massage;

            try {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@pmemo", buysell_products[14]);
                // && binds tighter than ||, so this reads as (atype 2 and sub_type not 8) or
                // (atype 1 and sub_type 2). For example, atype "2" with sub_type "8" takes the
                // else branch, as does atype "1" with sub_type "7".
                if (buysell_products[9] == "2" && buysell_products[6] != "8" || ( buysell_products[9] == "1" && buysell_products[6] == "2" )) {
                    comm_txt = "insert into Orders_products(keyindex,list_num, p_num, o_num, u_num, unit, unit_price, amount_option,sub_type,bsdate,atype,stock_price,amount,supply_price,tax_price,pmemo) values(";
                    comm_txt += keyindex + "," + ( indexs + 1 );
                    comm_txt += "," + buysell_products[0];
                    comm_txt += "," + buysell_products[1];
                    comm_txt += "," + buysell_products[2];
                    comm_txt += "," + buysell_products[3];
                    comm_txt += "," + buysell_products[4];
                    comm_txt += "," + buysell_products[5];
                    comm_txt += "," + buysell_products[6];
                    comm_txt += ",'" + buysell_products[8] + "'";
                    comm_txt += "," + buysell_products[9];
                    // In this branch stock_price is always 0 and no remain_unit column is written.
                    comm_txt += ",0";
                    comm_txt += "," + buysell_products[10];
                    comm_txt += "," + buysell_products[11];
                    comm_txt += "," + buysell_products[12];
                    comm_txt += ",@pmemo)";
               } else {
                    comm_txt = "insert into Orders_products(keyindex,list_num, p_num, o_num, u_num, unit, unit_price, amount_option, sub_type, bsdate, atype, remain_unit ,stock_price,amount,supply_price,tax_price,pmemo) values(";
                    comm_txt += keyindex + "," + ( indexs + 1 );
                    comm_txt += "," + buysell_products[0];
                    comm_txt += "," + buysell_products[1];
                    comm_txt += "," + buysell_products[2];
                    comm_txt += "," + buysell_products[3];
                    comm_txt += "," + buysell_products[4];
                    comm_txt += "," + buysell_products[5];
                    comm_txt += "," + buysell_products[6];
                    comm_txt += ",'" + buysell_products[8] + "'";
                    comm_txt += "," + buysell_products[9];
                    // unit was already appended above from the unchanged slot 3, so only
                    // remain_unit gets the negated value. For example, unit "5" with sub_type "2"
                    // stores unit 5 and remain_unit -5. This also overwrites the caller's array
                    // slot 3.
                    if (buysell_products[6] == "2") {
                        buysell_products[3] = ( Convert.ToDouble(buysell_products[3]) * -1 ).ToString();
                    }
                    comm_txt += "," + buysell_products[3];
                    // tax_calcu2 receives unit_price (slot 4, normalised through a double), amount
                    // (slot 10) and amount_option (slot 5). Its first one or two results become
                    // stock_price below.
                    tax_massage = tax_calcu2(Convert.ToDouble(buysell_products[4]).ToString(), buysell_products[10], buysell_products[5]);
                    // Only sub_types 2, 7 and 10 get a computed stock_price. With bool_tax_add
                    // set, the first two results are added, so "1000" and "100" give 1100;
                    // otherwise only the first is used, giving 1000.
                    if (buysell_products[6] == "2" || buysell_products[6] == "7" || buysell_products[6] == "10") {
                        if (bool_tax_add)
                            comm_txt += "," + ( Convert.ToDouble(tax_massage[0]) + Convert.ToDouble(tax_massage[1]) ).ToString();
                        else
                            comm_txt += "," + Convert.ToDouble(tax_massage[0]).ToString();
                    } else {
                        // Every other sub_type stores a stock_price of 0.
                        comm_txt += "," + 0;
                    }
                    comm_txt += "," + buysell_products[10];
                    comm_txt += "," + buysell_products[11];
                    comm_txt += "," + buysell_products[12];
                    comm_txt += ",@pmemo)";
                }
                Oledbcomm.CommandText = comm_txt;
                if (Oledbcomm.ExecuteNonQuery() == 1) {
                    return true;
                }
            } catch (Exception e) {
                exception(e.ToString());
            }
            return false;
        }
        #endregion

        #region 발주 수정 첫 데이터
        /// <summary>
        /// Loads one order for editing into a 15-slot array. Slots 0-2 and 5-14 come from Orders,
        /// slot 3 is the office name for o_num, and slot 4 is the user name for u_num. Slots that
        /// no row fills stay null. A failure in the later lookups is caught by the outer handler,
        /// and the partly filled array is still returned.
        /// </summary>
        public string[] Db_order_first(long keyindex_in) {
            string[] returns = new string[15];

            try {
                Oledbcomm.CommandText = "select adate,o_num,u_num,amount_option,sale_price,etc_price,etcorder,validate ,enddate ,otitle,amount,order_memo,manager from Orders where keyindex=" + keyindex_in;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        // The "u" format begins with the four-digit year, month and day, so the
                        // first ten characters give a yyyy-MM-dd date with the time dropped. Slots
                        // 9 and 10 use the same method.
                        returns[0] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        returns[1] = Oledbreader["o_num"].ToString();
                        returns[2] = Oledbreader["u_num"].ToString();
                        returns[5] = Oledbreader["amount_option"].ToString();
                        returns[6] = Oledbreader["sale_price"].ToString();
                        returns[7] = Oledbreader["etc_price"].ToString();
                        returns[8] = Oledbreader["etcorder"].ToString();
                        returns[9] = Oledbreader.GetDateTime(7).ToString("u").Substring(0, 10);
                        returns[10] = Oledbreader.GetDateTime(8).ToString("u").Substring(0, 10);
                        returns[11] = Oledbreader["otitle"].ToString();
                        returns[12] = Oledbreader["amount"].ToString();
                        returns[13] = Oledbreader["order_memo"].ToString();
                        returns[14] = Oledbreader["manager"].ToString();
                    } catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
                // Uses slot 1 as a bare number in the SQL, so this query depends on the Orders
                // read having filled it.
                Oledbcomm.CommandText = "select onames from Office where num=" + returns[1];
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        returns[3] = Oledbreader[0].ToString();
                    } catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();

                Oledbcomm.CommandText = "select uname from Users where num=" + returns[2];
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        returns[4] = Oledbreader[0].ToString();
                    } catch (Exception e) {
                        exception(e.ToString());
                    }

                }
                Oledbreader.Close();
            } catch (Exception e) {
                exception(e.ToString());
            }
            return returns;
        }
        #endregion

        /// <summary>
        /// Returns the lines of order keyindex_now, sorted by list_num, as a new DataTable. The
        /// table is also stored in the shared dt field, which replaces the table from any earlier
        /// call. Columns.Add(name) creates string columns, so every value, unit_price included, is
        /// held as text.
        /// </summary>
        public DataTable Db_order_products(long keyindex_now) {
            dt = new DataTable("products");
            dt.Columns.Add("p_num");
            dt.Columns.Add("pname");
            dt.Columns.Add("pstandard");
            dt.Columns.Add("pdstandard");
            dt.Columns.Add("sub_type");
            dt.Columns.Add("unit");
            dt.Columns.Add("unit_price");
            dt.Columns.Add("punit");
            dt.Columns.Add("pcode");
            dt.Columns.Add("price_type");
            dt.Columns.Add("memo");

            try {
                // The two LEFT JOINs keep every order line even when it has no matching product or
                // Last_price row. In that case pname, pcode, price_type and similar columns read
                // as DBNull or empty.
                Oledbcomm.CommandText = "SELECT bs.num,p_num,p_name,p_code,stan,dstan,pu,sub_type,unit,unit_price,p_type,pmemo FROM (Orders_products AS bs ";
                Oledbcomm.CommandText += "LEFT JOIN (SELECT num, pname AS p_name ,pcode AS p_code,pstandard AS stan, pdstandard AS dstan, punit AS pu FROM   Products AS us) AS us ON bs.p_num = us.num) ";
                Oledbcomm.CommandText += "LEFT JOIN (SELECT list_num,p_type FROM Last_price where keyindex=" + keyindex_now + ") AS lp ON lp.list_num=bs.list_num where keyindex=" + keyindex_now + " Order by bs.list_num";

                DataRow row;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        row = dt.NewRow();
                        row["p_num"] = Oledbreader["p_num"];
                        row["pname"] = Oledbreader["p_name"];
                        row["pstandard"] = Oledbreader["stan"];
                        row["pdstandard"] = Oledbreader["dstan"];
                        row["punit"] = Oledbreader["pu"];
                        row["sub_type"] = Oledbreader["sub_type"].ToString();
                        row["unit"] = Oledbreader["unit"].ToString();
                        row["unit_price"] = Convert.ToDouble(Oledbreader["unit_price"].ToString());
                        row["pcode"] = Oledbreader["p_code"].ToString();
                        row["price_type"] = Oledbreader["p_type"].ToString();
                        row["memo"] = Oledbreader["pmemo"].ToString();
                        dt.Rows.Add(row);
                    } catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            } catch (Exception e) {
                exception(e.ToString());
            }
            return dt;
        }
        #region 거래처 연락처 및 정산금액


        /// <summary>
        /// Gathers details for office str into six slots, each starting as "" so that missing data
        /// comes back empty rather than null. Slot 0 is ophone, slot 1 is the latest BuySell date,
        /// slot 2 is the formatted olimit_price, slot 5 is commision, and slots 3 and 4 are the two
        /// nright_ngive results, formatted.
        /// </summary>
        public string[] Db_search_inputother_office(string str) {
            string[] returns = new string[6];
            returns[0] = "";
            returns[1] = "";
            returns[2] = "";
            returns[3] = "";
            returns[4] = "";
            returns[5] = "";

            string[] cut;
            try {
                Oledbcomm.CommandText = "select ophone,olimit_price,commision from Office where num=" + str;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        returns[0] = Oledbreader[0].ToString();
                        returns[2] = com_clong(Oledbreader[1].ToString(), true);
                        returns[5] = Oledbreader[2].ToString();
                    } catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();

                Oledbcomm.CommandText = "select max(adate) as adate from BuySell where o_num=" + str;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        // max() returns one row even when there are no trades, and its null value
                        // prints as "". Only a value longer than ten characters, meaning a real
                        // date-time, is converted, so slot 1 stays "" otherwise.
                        if (Oledbreader[0].ToString().Length > 10) {
                            returns[1] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        }
                    } catch (Exception e) {
                        exception(e.ToString());
                    }

                }
                Oledbreader.Close();

                // Calls nright_ngive with the office number and an empty second argument, and
                // passes its first two results through com_clong.
                cut = nright_ngive(str, "");

                returns[3] = com_clong(cut[0],true);
                returns[4] = com_clong(cut[1],true);
            } catch (Exception e) {
                exception(e.ToString());
            }
            return returns;
        }
        #endregion



        #region 담당자 최근 입출금일 및 월/연 합계

        /// <summary>
        /// Returns three slots for i_num _num: the latest Inout date, the total_price sum over the
        /// month containing date, and the sum over that year. Slots stay null when no value is
        /// read. Convert.ToDateTime runs before the try block, so an unparsable date throws to the
        /// caller.
        /// </summary>
        public string[] Db_search_call(string _num, string date) {
            string[] returns = new string[3];
            DateTime first = Convert.ToDateTime(date);
            DateTime last = Convert.ToDateTime(date);
            try {
                Oledbcomm.CommandText = "select max(cdate(adate)) as adate from Inout where i_num=" + _num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        // A null max() prints as "", and that case leaves slot 0 null.
                        if (Oledbreader[0].ToString() != "")
                            returns[0] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                    } catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();

                first = make_start(first, "month");
                last = make_end(last, "month");
                // The range bounds are pasted in through DateTime.ToString using the current
                // culture, so cdate must parse that same format.
                Oledbcomm.CommandText = "select sum(total_price) from Inout where i_num=" + _num + " and adate between cdate('" + first + "') and cdate('" + last + "')";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        returns[1] = com_clong(Oledbreader[0].ToString(),true);
                    } catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();

                // make_start and make_end take the month bounds from the step above as input, not
                // the original date, to produce the year range.
                first = make_start(first, "year");
                last = make_end(last, "year");
                Oledbcomm.CommandText = "select sum(total_price) from Inout where i_num=" + _num + " and adate between cdate('" + first + "') and cdate('" + last + "')";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read()) {
                    try {
                        returns[2] = com_clong(Oledbreader[0].ToString(),true);
                    } catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            } catch (Exception e) {
                exception(e.ToString());
            }


            return returns;
        }



        #endregion

        #region 담당자 통화 데이터 입력
        /// <summary>
        /// Writes one Inout row with atype 5 under keyindex_now. i_num is slot 0, adate is slot 1
        /// (quoted), itype is slot 2, ref_num comes from slot 3, total_price is slot 4, relation is
        /// slot 7, and addinfo is slot 6 bound as a parameter. igname and iuact are taken from
        /// get_item's results for slot 0.
        /// </summary>
        public bool Db_stand_call_input(string[] stand_call,long keyindex_now) {
            string comm_txt = "";
            string gname="";
            string[] get;


            try {

                // get_item is given the same number that becomes i_num. Its element 1 is bound as
                // igname and element 4 is inserted raw as iuact.
                get = get_item(stand_call[0]);
                gname = get[1];


                Oledbcomm.Parameters.Clear();
                // The positional OleDb binding requires @igname before @addinfo, matching their
                // order in the VALUES list.
                Oledbcomm.Parameters.AddWithValue("@igname",gname);
                Oledbcomm.Parameters.AddWithValue("@addinfo", stand_call[6]);



                // When slot 3 has the form "어음,<number>", ref_num is the part after the comma. For
                // example, "어음,12" gives ref_num 12. A tagged value with no comma throws here, is
                // caught below, and the method returns false.
                if (stand_call[3].Split(',')[0] == "어음") {
                    comm_txt = "insert into Inout(keyindex,relation,ref_num,adate,itype,i_num,total_price,iuact,igname,atype,addinfo) values("
                        + keyindex_now + "," + stand_call[7] + ","+ stand_call[3].Split(',')[1] + ",'" + stand_call[1] + "'," + stand_call[2] + "," + stand_call[0] + "," + stand_call[4] + "," + get[4] + ",@igname,5,@addinfo)";

                    Oledbcomm.CommandText = comm_txt;
                    if (Oledbcomm.ExecuteNonQuery() == 1) {
                        return true;
                    }
                } else {
                    // An empty ref_num becomes 0 so the SQL does not end up with an empty value
                    // between two commas.
                    if(stand_call[3]=="") stand_call[3]="0";
                    comm_txt = "insert into Inout(keyindex,relation,ref_num,adate,itype,i_num,total_price,iuact,igname,atype,addinfo) values("
                        + keyindex_now + "," + stand_call[7] + "," + stand_call[3] + ",'" + stand_call[1] + "'," + stand_call[2] + "," + stand_call[0] + "," + stand_call[4] + "," + get[4] + ",@igname,5,@addinfo)";
                    Oledbcomm.CommandText = comm_txt;
                    if (Oledbcomm.ExecuteNonQuery() == 1) {
                        return true;
                    }
                }

            } catch (Exception e) {
                exception(e.ToString());
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Reports whether str parses as a double under the current culture. The parsed value
        /// itself is discarded.
        /// </summary>
        private bool num_check(string str) {
            double _try = 0;
            if (Double.TryParse(str, out _try)) return true;
            else return false;
        }

        #region 매출매입발생시 입력
        /// <summary>
        /// Writes one Supply row with atype 5 under keyindex_now, with total_price from slot 2 and
        /// adate from slot 3. o_num and u_num are first chosen from the tag before the comma in
        /// slot 0.
        /// </summary>
        public bool Db_inout_supply_input(string[] inout_supply,long keyindex_now) {
            string _o_num = "0";
            string _u_num = "0";
            string comm_txt = "";
            try {
                try {
                    // The "어음" tag looks up o_num and u_num in Call, using the part after the
                    // comma in slot 1 as out_num. If several rows match, the last one read wins;
                    // if none match, both stay "0".
                    if (inout_supply[0].Split(',')[0].ToString() == "어음") {
                        Oledbcomm.Parameters.Clear();
                        Oledbcomm.Parameters.AddWithValue("@out_num", inout_supply[1].Split(',')[1]);
                        comm_txt = "select o_num,u_num from Call where out_num=@out_num";
                        Oledbcomm.CommandText = comm_txt;
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read()) {
                            try {
                                if (Oledbreader["o_num"].ToString() != "") _o_num = Oledbreader["o_num"].ToString(); else _o_num = "0";
                                if (Oledbreader["u_num"].ToString() != "") _u_num = Oledbreader["u_num"].ToString(); else _u_num = "0";
                            } catch (Exception e) {
                                exception(e.ToString());
                            }
                        }
                        Oledbreader.Close();
                    } else if (inout_supply[0].Split(',')[0].ToString() == "사원") {
                        _o_num = "0";
                        _u_num = inout_supply[1];
                    } else if (inout_supply[0].Split(',')[0].ToString() == "거래처") {
                        _o_num = inout_supply[1];
                        _u_num = "0";
                    } else {
                        _o_num = "0";
                        _u_num = "0";
                    }
                } catch {
                    _o_num = "0";
                    _u_num = "0";
                }

                // An empty value from the tag branches is turned into 0 so the VALUES list never
                // contains an empty numeric literal.
                if (_o_num == "") _o_num = "0";
                if (_u_num == "") _u_num = "0";


                comm_txt = "insert into Supply(keyindex,atype,o_num,u_num,total_price,adate) values("
                     + keyindex_now + ",5," + _o_num + "," + _u_num + "," + inout_supply[2] + ",'" + inout_supply[3] + "')";

                Oledbcomm.CommandText = comm_txt;
                if (Oledbcomm.ExecuteNonQuery() == 1) {
                    return true;
                }

            } catch (Exception e) {
                exception(e.ToString());
            }
            return false;
        }
        #endregion
    }
}
