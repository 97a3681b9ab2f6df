/*
 * Reads and writes tax invoice records in the Tax and New_tax tables and their office and product
 * tables. It also serves the category and margin lookup lists, returning DataTables, string arrays
 * or flags. Every method shares one command, reader and adapter held on the class and overwrites
 * CommandText each time, so a reader must be closed before the next query, and SetParameters
 * clears leftover positional parameters before binding new ones. Most methods catch errors, pass
 * the text to exception() and return what was built so far, while tax_load_data reports problems
 * through RowError. Inserts copy the new identity into t_num and then call update_tax_out.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

using System.Collections;
using Newtonsoft.Json;
using System.Data;
using DevExpress.XtraGrid.Columns;

namespace selvalin
{
    public partial class DBCONN
    {
        // *********************************** 
        private void SetParameters(params object[] values)
        {
            // Clearing first matters because the command object is shared: values bound by an
            // earlier query would otherwise stay in front and shift every position. OLE DB binds
            // "?" markers by position, not name, so values must be passed in the order the markers
            // appear in CommandText.
            Oledbcomm.Parameters.Clear();
            foreach (object value in values)
            {
                // A null argument is sent as DBNull.Value, so the column receives SQL NULL rather
                // than the call failing.
                Oledbcomm.Parameters.AddWithValue("?", value ?? (object)DBNull.Value);
            }
        }
        // *********************************** 
        public System.Data.DataTable Crystal_member_new(int new_tax_num)
        {
            // Builds a one-row table for printing a New_tax invoice: party fields from the
            // invoice, the stamp image and the memo heading from Admin. The row is returned even
            // when queries fail, with unset cells left as DBNull.
            String str = "";
            System.Data.DataRow R;
            System.Data.DataTable result = new DataTable("users");

            result.Columns.Add("snumber");
            result.Columns.Add("snames");
            result.Columns.Add("sname");
            result.Columns.Add("sphone");
            result.Columns.Add("saddress");
            result.Columns.Add("soption1");
            result.Columns.Add("soption2");
            result.Columns.Add("cnumber");
            result.Columns.Add("cnames");
            result.Columns.Add("cname");
            result.Columns.Add("cphone");
            result.Columns.Add("caddress");
            result.Columns.Add("coption1");
            result.Columns.Add("coption2");
            result.Columns.Add("sfax");
            result.Columns.Add("office");
            // Typed as byte[] so the raw stamp_image value from Admin can be stored in the cell as
            // is.
            result.Columns.Add("stamp", Type.GetType("System.Byte[]"));
            result.Columns.Add("memos");
            result.Columns.Add("cfax");

            // Dashes are removed and spaces trimmed so serials compare by digits only; for example
            // "123-45-67890" becomes "1234567890". The same normalisation is applied to moserial
            // below.
            String serial = Db_load_admin_serial()[0].Replace("-", "").Trim();

            try
            {
                //Members
                R = result.NewRow();
                // The row is added before any query so Rows[0] always exists; if no New_tax row
                // matches, only stamp and memos get filled.
                result.Rows.Add(R);
                // new_tax_num is an int, so only digits are concatenated into the SQL.
                str = Oledbcomm.CommandText = "SELECT atype,onames,oname,oserial,ooption1,ooption2,oaddress1,oaddress2,monames,moname,moserial,mooption1,mooption2,mzipcode,moaddress1,moaddress2 FROM New_tax where num=" + new_tax_num;
                this.Oledbreader = this.Oledbcomm.ExecuteReader();
                // Several matching rows would each overwrite Rows[0], so the last row read wins; a
                // failure on one row is logged and the loop moves on.
                while (this.Oledbreader.Read())
                {
                    try
                    {
                        // Chooses orientation: when atype is "1" and moserial matches our own
                        // serial, the o-prefixed fields fill the s-columns and the mo-prefixed
                        // fields fill the c-columns. Phone, fax and office are always blank.
                        if (this.Oledbreader["atype"].ToString() == "1" && Oledbreader["moserial"].ToString().Replace("-", "").Trim() == serial)
                        {
                            result.Rows[0]["snumber"] = Oledbreader["oserial"].ToString();
                            result.Rows[0]["snames"] = Oledbreader["onames"].ToString();
                            result.Rows[0]["sname"] = Oledbreader["oname"].ToString();
                            result.Rows[0]["sphone"] = "";
                            // The two address parts are joined by one space, so two empty parts
                            // give " ", not "".
                            result.Rows[0]["saddress"] = Oledbreader["oaddress1"].ToString() + " " + Oledbreader["oaddress2"].ToString();
                            result.Rows[0]["soption1"] = Oledbreader["ooption1"].ToString();
                            result.Rows[0]["soption2"] = Oledbreader["ooption2"].ToString();
                            result.Rows[0]["sfax"] = "";
                            result.Rows[0]["office"] = "";
                            result.Rows[0]["cnumber"] = Oledbreader["moserial"].ToString();
                            result.Rows[0]["cnames"] = Oledbreader["monames"].ToString();
                            result.Rows[0]["cname"] = Oledbreader["moname"].ToString();
                            result.Rows[0]["cphone"] = "";
                            result.Rows[0]["caddress"] = Oledbreader["moaddress1"].ToString() + " " + Oledbreader["moaddress2"].ToString();
                            result.Rows[0]["coption1"] = Oledbreader["mooption1"].ToString();
                            result.Rows[0]["coption2"] = Oledbreader["mooption2"].ToString();
                        }
                        else
                        {
                            // Any other case (atype not "1", or moserial not our serial) swaps the
                            // sides: mo-prefixed fields go to the s-columns and o-prefixed fields
                            // to the c-columns.
                            result.Rows[0]["snumber"] = Oledbreader["moserial"].ToString();
                            result.Rows[0]["snames"] = Oledbreader["monames"].ToString();
                            result.Rows[0]["sname"] = Oledbreader["moname"].ToString();
                            result.Rows[0]["sphone"] = "";
                            result.Rows[0]["saddress"] = Oledbreader["moaddress1"].ToString() + " " + Oledbreader["moaddress2"].ToString();
                            result.Rows[0]["soption1"] = Oledbreader["mooption1"].ToString();
                            result.Rows[0]["soption2"] = Oledbreader["mooption2"].ToString();
                            result.Rows[0]["sfax"] = "";
                            result.Rows[0]["office"] = "";
                            result.Rows[0]["cnumber"] = Oledbreader["oserial"].ToString();
                            result.Rows[0]["cnames"] = Oledbreader["onames"].ToString();
                            result.Rows[0]["cname"] = Oledbreader["oname"].ToString();
                            result.Rows[0]["cphone"] = "";
                            result.Rows[0]["caddress"] = Oledbreader["oaddress1"].ToString() + " " + Oledbreader["oaddress2"].ToString();
                            result.Rows[0]["coption1"] = Oledbreader["ooption1"].ToString();
                            result.Rows[0]["coption2"] = Oledbreader["ooption2"].ToString();
                        }
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                // The reader must be closed before the shared command runs ExecuteScalar below; an
                // open reader blocks further commands on the connection.
                this.Oledbreader.Close();
                //Stamp

                try
                {
                    str = "select stamp_image from Admin";
                    this.Oledbcomm.CommandText = str;
                    // ExecuteScalar takes the first column of the first Admin row only; with no
                    // Admin row, null is stored and the cell stays empty.
                    result.Rows[0]["stamp"] = Oledbcomm.ExecuteScalar();
                }
                catch (Exception e)
                {
                    exception(e.ToString());
                }
                // Runs after the stamp query in its own call, so a stamp failure still leaves the
                // memo heading filled.
                result.Rows[0]["memos"] = LoadMemoColumnName();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            return result;
        }
        // *********************************** 

        //세금계산서에서 비고란의 컬럼명을 불러옴
        public String LoadMemoColumnName()
        {

            String memos;
            try
            {
                Oledbcomm.CommandText = "select memos from Admin";
                // With no Admin row ExecuteScalar returns null and ToString throws, which the
                // catch turns into ""; a NULL memos column gives "" without an exception.
                memos = Oledbcomm.ExecuteScalar().ToString();
            }
            catch (Exception e)
            {
                exception(e.ToString());
                memos = "";
            }
            return memos;
        }
        public System.Data.DataTable Db_basic_cate2(String str)
        {
            // dt is a class field that is replaced here; the returned table is a fresh object, and
            // a table returned by an earlier call is not changed.
            dt = new System.Data.DataTable("cate");
            try
            {
                // An empty argument lists every category in num order. Any other text is searched
                // as a substring: "ab" is bound as "%ab%". A null argument becomes "%%", which
                // matches every non-null name.
                if (str == "")
                {
                    Oledbcomm.CommandText = "select num,ccode,cname from Category order by num";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,ccode,cname from Category where cname like ?";
                    SetParameters("%" + str + "%");
                }
                // The adapter runs the shared command with whatever parameters are bound at this
                // moment, so SetParameters must come before Fill.
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                // Runs on success and failure alike, so the next method using the shared command
                // does not send this search value.
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }

        public System.Data.DataTable Db_basic_tema2(String str)
        {
            dt = new System.Data.DataTable("tema");

            try
            {
                // Same pattern as Db_basic_cate2, against Tcategory and its tname column; the
                // filtered query has no ORDER BY, so its row order is not fixed.
                if (str == "")
                {
                    Oledbcomm.CommandText = "select num,tcode,tname from Tcategory order by num";
                }
                else
                {
                    Oledbcomm.CommandText = "select num,tcode,tname from Tcategory where tname like ?";
                    SetParameters("%" + str + "%");
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }

        public System.Data.DataTable Db_basic_m_group2(String str)
        {
            dt = new System.Data.DataTable("m_group");

            try
            {
                if (str == "")
                {
                    Oledbcomm.CommandText = "select num,mg_code,mg_name from Margin_group order by num";
                }
                else
                {
                    // Unlike the category and Tcategory lookups, the filtered query here keeps the
                    // num order.
                    Oledbcomm.CommandText = "select num,mg_code,mg_name from Margin_group where mg_name like ? order by num";
                    SetParameters("%" + str + "%");
                }
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }

        public System.Data.DataTable Db_basic_m_cate2(String str)
        {
            String strSQL = "";
            System.Data.DataTable tmp = new System.Data.DataTable("cate");
            dt = new System.Data.DataTable("m_cate");
            dt.Columns.Add("num");
            dt.Columns.Add("mg");
            dt.Columns.Add("cate");
            dt.Columns.Add("margin");

            // Margin_cate is joined to the group and category names with left outer joins, so a
            // margin row whose group or category is missing still appears, with a null name. The
            // first join is wrapped in parentheses before the second join is added.
            strSQL = "SELECT MC.num,mg_names,cnames,margin ";
            strSQL += "FROM  (Margin_cate AS MC ";
            strSQL += "LEFT OUTER JOIN ";
            strSQL += "(SELECT MG.num,mg_name AS mg_names ";
            strSQL += "FROM  Margin_group AS MG ";
            strSQL += ")  AS MG ON(MG.num = MC.mg_num)) ";
            strSQL += "LEFT OUTER JOIN ";
            strSQL += "(SELECT CA.num,cname AS cnames ";
            strSQL += "FROM  Category AS CA ";
            strSQL += ")  AS CA ON(CA.num = MC.cate_num) ";
            // The filter uses the cnames alias from the joined subquery. Each fragment ends in a
            // space so the pieces concatenate into valid SQL.
            if (str != "") strSQL = strSQL + "where cnames like ? ";

            Oledbcomm.CommandText = strSQL;
            // The parameter is bound outside the try, but the finally below still clears it once
            // the query has run.
            if (str != "") SetParameters("%" + str + "%");

            try
            {
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                { //Repeat while the reader points to something
                    try
                    {
                        // Rows whose num reads as empty are skipped; all other rows are copied.
                        if (Oledbreader["num"].ToString() != "")
                        {
                            DataRow dr = dt.NewRow();
                            // Values are copied without conversion, so a missing group or category
                            // arrives as DBNull in mg or cate.
                            dr["num"] = Oledbreader["num"];
                            dr["mg"] = Oledbreader["mg_names"];
                            dr["cate"] = Oledbreader["cnames"];
                            dr["margin"] = Oledbreader["margin"];
                            dt.Rows.Add(dr);
                        }
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }
        public System.Data.DataTable Db_basic_m_tcate2(String str)
        {
            String strSQL = "";
            System.Data.DataTable tmp = new System.Data.DataTable("tcate");
            dt = new System.Data.DataTable("m_tcate");
            dt.Columns.Add("num");
            dt.Columns.Add("mg");
            dt.Columns.Add("cate");
            dt.Columns.Add("margin");

            // Same query shape as Db_basic_m_cate2, but over Margin_tcate joined to Tcategory
            // through tcate_num.
            strSQL = "SELECT MC.num,mg_names,cnames,margin ";
            strSQL += "FROM  (Margin_tcate AS MC ";
            strSQL += "LEFT OUTER JOIN ";
            strSQL += "(SELECT MG.num,mg_name AS mg_names ";
            strSQL += "FROM  Margin_group AS MG ";
            strSQL += ")  AS MG ON(MG.num = MC.mg_num)) ";
            strSQL += "LEFT OUTER JOIN ";
            // tname is aliased to cnames so the WHERE clause and the reader loop below match the
            // category version exactly.
            strSQL += "(SELECT CA.num,tname AS cnames ";
            strSQL += "FROM  Tcategory AS CA ";
            strSQL += ")  AS CA ON(CA.num = MC.tcate_num) ";
            if (str != "") strSQL = strSQL + "where cnames like ? ";

            Oledbcomm.CommandText = strSQL;
            if (str != "") SetParameters("%" + str + "%");

            try
            {
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                { //Repeat while the reader points to something
                    try
                    {
                        if (Oledbreader["num"].ToString() != "")
                        {
                            DataRow dr = dt.NewRow();
                            dr["num"] = Oledbreader["num"];
                            dr["mg"] = Oledbreader["mg_names"];
                            dr["cate"] = Oledbreader["cnames"];
                            dr["margin"] = Oledbreader["margin"];
                            dt.Rows.Add(dr);
                        }
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }
        public bool tax_send_check(string num)
        {
            bool result;
            try
            {
                // A non-numeric num makes Convert.ToInt64 throw, which the catch turns into false.
                Oledbcomm.CommandText = "select sbill_seq from New_tax where num=" + Convert.ToInt64(num);
                // Returns false only when sbill_seq reads "0". A NULL column reads as "" and
                // yields true. A missing row gives null, whose ToString throws, so the result is
                // false.
                if (Oledbcomm.ExecuteScalar().ToString() == "0")
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }
        public System.Data.DataTable tax_load_data(string tax_num)
        {
            dt = null;
            dt = new System.Data.DataTable("tax_data");
            // This query is outside any try, so a non-numeric tax_num or a database error reaches
            // the caller as an exception.
            Oledbcomm.CommandText = "select * from New_tax where num=" + Convert.ToInt64(tax_num);
            Oledbadapter.SelectCommand = Oledbcomm;
            Oledbadapter.Fill(dt);

            // Only exactly one matching row continues. No row, or more than one, ends the call
            // with an error on row 0.
            if (dt.Rows.Count == 1)
            {
                try
                {
                    // Extra column added to the loaded invoice to carry our own web id from Admin.
                    dt.Columns.Add("sweb_id");
                    Oledbcomm.CommandText = "select email,web_id from Admin";
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    { //Repeat while the reader points to something
                        try
                        {
                            dt.Rows[0]["sweb_id"] = Oledbreader["web_id"].ToString();
                            // The invoice's own moemail is kept when set, and a blank one is
                            // filled from Admin. With several Admin rows, the last one read
                            // supplies the values.
                            if (dt.Rows[0]["moemail"].ToString() == "") dt.Rows[0]["moemail"] = Oledbreader["email"].ToString();
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                        }
                    }
                    Oledbreader.Close();
                }
                catch (Exception e)
                {
                    exception(e.ToString());
                    // Problems are reported as RowError text on row 0 and an early return, not
                    // thrown, so the caller must inspect the row's error.
                    dt.Rows[0].RowError = "자사의 사업장 정보를 가져오지 못했습니다.";
                    return dt;
                }
            }
            else
            {
                // With zero rows a blank row is added so there is a row to carry the error text.
                if (dt.Rows.Count == 0) dt.Rows.Add(dt.NewRow());
                dt.Rows[0].RowError = "세금계산서 정보를 가져오지 못했습니다.";
                return dt;
            }
            // The checks run in a fixed order, web id first and then moemail, and the first
            // failure returns. A missing Admin row leaves sweb_id as DBNull, which reads as "" and
            // fails here.
            if (dt.Rows[0]["sweb_id"].ToString() == "")
            {
                dt.Rows[0].RowError = "자사정보에 홈페이지 아이디가 설정되어 있지 않습니다. \n기초정보등록 - 자사정보등록에서 웹아이디를 설정해 주십시요.";
                return dt;
            }
            if (dt.Rows[0]["moemail"].ToString() == "")
            {
                dt.Rows[0].RowError = "자사정보에 이메일정보가 설정되어 있지 않습니다. \n기초정보등록 - 자사정보등록에서 이메일을 설정해 주십시요.";
                return dt;
            }
            // The Office lookup is skipped when o_num is "0" or when the invoice already has
            // oemail. The empty catch leaves oemail unchanged when the query fails or no Office
            // row exists.
            if (dt.Rows[0]["o_num"].ToString() != "0" && dt.Rows[0]["oemail"].ToString() == "")
            {
                try
                {
                    Oledbcomm.CommandText = "select oemail from Office where num=" + dt.Rows[0]["o_num"].ToString();

                    dt.Rows[0]["oemail"] = Oledbcomm.ExecuteScalar().ToString();
                }
                catch
                {
                }
            }
            // By this point moemail is known to be non-empty, so on this path the returned oemail
            // is never blank.
            if (dt.Rows[0]["oemail"].ToString() == "")
            {
                dt.Rows[0]["oemail"] = dt.Rows[0]["moemail"];
            }
            return dt;
        }
        public bool save_sbill_seq(string sbill_seq, string tax_num)
        {
            bool res;
            try
            {
                // Both values pass through Convert.ToInt64, so only digits reach the SQL; a
                // non-numeric value throws and is reported as false. True is returned even if no
                // row matched.
                Oledbcomm.CommandText = "update New_tax set sbill_seq=" + Convert.ToInt64(sbill_seq) + " where num=" + Convert.ToInt64(tax_num);
                Oledbcomm.ExecuteNonQuery();
                res = true;
            }
            catch (Exception e)
            {
                exception(e.ToString());
                res = false;
            }
            return res;
        }
        public bool save_issu_seqno(string strIssuSeqNo, string strIssuId, string tax_num)
        {
            bool res;
            try
            {
                // Marks the invoice as issued: sbill_seq becomes 1, which makes tax_send_check
                // return true, and stat_code becomes '02'. The two markers are bound in the order
                // issu_seqno, then issu_id.
                Oledbcomm.CommandText = "update New_tax set sbill_seq=1, stat_code='02', issu_seqno=?, issu_id=? where num=" + Convert.ToInt64(tax_num);
                SetParameters(strIssuSeqNo, strIssuId);
                Oledbcomm.ExecuteNonQuery();
                res = true;
            }
            catch (Exception e)
            {
                exception(e.ToString());
                res = false;
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return res;
        }
        public string[] tax_load_office(long num)
        {
            int d_type = 0;
            String o_num = "";
            // Slots start as "" so unfilled entries read as empty. Slot 0 holds the date, 1 the
            // amount, 2 amount_option, and 3 to 9 the office fields.
            String[] Res = new String[11];
            for (int i = 0; i < Res.Length; i++)
            {
                Res[i] = "";
            }

            try
            {
                Oledbcomm.CommandText = "select t_date,d_type,o_num,amount_option,amount from Tax where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // The "u" format begins with yyyy-MM-dd, so the first 10 characters are
                        // the date part.
                        Res[0] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                        d_type = Oledbreader.GetInt32(1);
                        o_num = Oledbreader[2].ToString();
                        Res[2] = Oledbreader[3].ToString();
                        Res[1] = Oledbreader[4].ToString();
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
                // d_type 3 or 7 reads the party from Office by o_num, and 2 or 6 from Tax_office
                // by this tax num. Any other value, including 0 when no Tax row was read, returns
                // with only slots 0 to 2 filled.
                if (d_type == 3 || d_type == 7)
                {
                    // o_num is inserted as text; an empty value leaves "num=" incomplete, and the
                    // failure is caught by the outer handler.
                    Oledbcomm.CommandText = "select onames,oname,oserial,oaddress1,oaddress2,ooption1,ooption2 from Office where num=" + o_num;
                }
                else if (d_type == 2 || d_type == 6)
                {
                    Oledbcomm.CommandText = "select c_name,p_name,serial,address1,address2,cate1,cate2 from Tax_office where t_num=" + num;
                }
                else
                {
                    return Res;
                }
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // Both queries list their columns in the same order, so one index mapping
                        // serves Office and Tax_office alike.
                        Res[3] = Oledbreader[0].ToString(); //onames
                        Res[4] = Oledbreader[1].ToString(); //oname
                        Res[5] = Oledbreader[2].ToString(); //oserial
                        Res[6] = Oledbreader[3].ToString(); //oaddress1
                        Res[7] = Oledbreader[4].ToString(); //oaddress2
                        Res[8] = Oledbreader[5].ToString(); //ooption1
                        Res[9] = Oledbreader[6].ToString(); //ooption2
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            return Res;
        }
        public System.Data.DataTable tax_load_product(long num)
        {
            dt = new System.Data.DataTable("product");
            try
            {
                // num is a long, so only digits are concatenated. On failure the returned table
                // may be empty or partly filled.
                Oledbcomm.CommandText = "select p_name,p_standard,p_unit,p_stock,p_price,p_tax,p_punit,p_code from Tax_products where t_num=" + num;
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            return dt;
        }
        public String[] tax_all_office(long num)
        {
            String[] Res = new String[9];
            for (int i = 0; i < Res.Length; i++)
            {
                Res[i] = "";
            }
            try
            {
                // If no Office row matches, all nine slots stay "". Slots 7 and 8 hold the e-mail
                // and fax.
                Oledbcomm.CommandText = "select onames,oname,oserial,oaddress1,oaddress2,ooption1,ooption2,oemail,ofax from Office where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        Res[0] = Oledbreader[0].ToString(); //onames
                        Res[1] = Oledbreader[1].ToString(); //oname
                        Res[2] = Oledbreader[2].ToString(); //oserial
                        Res[3] = Oledbreader[3].ToString(); //oaddress1
                        Res[4] = Oledbreader[4].ToString(); //oaddress2
                        Res[5] = Oledbreader[5].ToString(); //ooption1
                        Res[6] = Oledbreader[6].ToString(); //ooption2
                        Res[7] = Oledbreader[7].ToString(); //ooemail
                        Res[8] = Oledbreader[8].ToString(); //oofax
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            return Res;
        }
        /// <summary>
        /// Takes a list of BuySell keyindex values and summarises them as one invoice line. There
        /// is no outer try, so a non-numeric key or a failed query propagates; the inner catches
        /// only cover reading values.
        /// </summary>
        public String[] tax_all_products(System.Collections.ArrayList number)
        {
            /*
             * a[0]=제목
             * a[1]=외
             * a[2]=공급가액
             * a[3]=부가세
             */
            String[] Res = new String[5];
            long idx = 0;
            long supply_price, amount;
            Res[0] = Res[1] = Res[2] = Res[3] = Res[4] = "";
            long count = idx;
            amount = supply_price = idx;
            for (int i = 0; i < number.Count; i++)
            {
                // Only the first key resolves a name: p_num comes from BuySell_products, then
                // pname from Products. If p_num is found but Products has no row, Res[0] keeps the
                // p_num digits; if none is found it stays "".
                if (i == 0)
                {
                    Oledbcomm.CommandText = "select p_num from BuySell_products where keyindex=" + Convert.ToInt64(number[i]); // bsnum 이 여러개로 되어있었으나, 상관 없이 고유인댁스로 하나씩만 나옴
                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())
                    {
                        try
                        {
                            if (Oledbreader[0].ToString() != "")
                            {
                                Res[0] = Oledbreader[0].ToString();
                            }
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                        }
                    }
                    Oledbreader.Close();
                    if (Res[0] != "")
                    {
                        Oledbcomm.CommandText = "select pname from Products where num=" + Res[0];
                        Oledbreader = Oledbcomm.ExecuteReader();
                        while (Oledbreader.Read())
                        {
                            try
                            {
                                if (Oledbreader[0].ToString() != "")
                                {
                                    Res[0] = Oledbreader[0].ToString();
                                }
                            }
                            catch (Exception e)
                            {
                                exception(e.ToString());
                            }
                        }
                        Oledbreader.Close();
                    }
                }
                // For every key, both prices are summed, but a row counts only when both columns
                // read non-empty.
                Oledbcomm.CommandText = "select supply_price,amount_price from BuySell where keyindex=" + Convert.ToInt64(number[i]);
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader[0].ToString() != "" && Oledbreader[1].ToString() != "")
                        {
                            supply_price += ConvertInt64(Oledbreader[0].ToString());
                            amount += ConvertInt64(Oledbreader[1].ToString());
                        }
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();

                //count
                Oledbcomm.CommandText = "select count(*) from BuySell_products where keyindex=" + Convert.ToInt64(number[i]);
                // Adds the number of product lines under each key to the running count.
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader[0].ToString() != "") count += ConvertInt64(Oledbreader[0].ToString());
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            }
            // One is subtracted for the named first item. For example, keys with 3 and 2 product
            // lines give count 5 and Res[1] "4". An empty list gives "-1", "0" and "0".
            Res[1] = (count - 1).ToString();
            Res[2] = supply_price.ToString();
            Res[3] = amount.ToString();
            return Res;
        }
        // *********************************** 
        public System.Data.DataTable tax_load_list(string s_date, string e_date, string type)
        {
            dt = new System.Data.DataTable("list");
            dt.Columns.Add("num");
            dt.Columns.Add("date");
            dt.Columns.Add("class");
            dt.Columns.Add("office");
            dt.Columns.Add("price");
            dt.Columns.Add("b_num");
            dt.Columns.Add("type");
            dt.Columns.Add("keyindex");
            try
            {
                // Only the exact text "매출" selects d_type below 5, taking the office name from
                // Tax_office when d_type is 2. Any other value selects d_type above 4, with
                // Tax_office used when d_type is 6.
                if (type == "매출") Oledbcomm.CommandText = "SELECT T.num,T.t_num,t_date,IIF((d_type=2),cname,o_name) AS office,d_type,b_num,total_price ";
                else Oledbcomm.CommandText = "SELECT T.num,T.t_num,t_date,IIF((d_type=6),cname,o_name) AS office,d_type,b_num,total_price ";
                Oledbcomm.CommandText += "FROM (Tax AS T LEFT OUTER JOIN (SELECT t_num, c_name AS cname ";
                Oledbcomm.CommandText += "FROM Tax_office AS S1)  AS S1 ON(T.num = S1.t_num)) ";
                Oledbcomm.CommandText += "LEFT OUTER JOIN(SELECT S2.num,onames AS o_name ";
                if (type == "매출") Oledbcomm.CommandText += "FROM    Office AS S2)  AS S2 ON(T.o_num = S2.num) where t_date>=cdate(?) and t_date<=cdate(?) and d_type<5";
                else Oledbcomm.CommandText += "FROM    Office AS S2)  AS S2 ON(T.o_num = S2.num) where t_date>=cdate(?) and t_date<=cdate(?) and d_type>4";
                // s_date and e_date are bound in marker order and converted by CDATE in the query;
                // both bounds are inclusive.
                SetParameters(s_date, e_date);

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                { //Repeat while the reader points to something

                    try
                    {
                        DataRow dr = dt.NewRow();
                        // keyindex receives Tax.num, while num receives the t_num column.
                        dr["keyindex"] = Oledbreader["num"];
                        dr["num"] = Oledbreader["t_num"];
                        dr["type"] = Oledbreader["d_type"];
                        // The class label follows each row's own d_type, not the type argument. A
                        // NULL d_type makes Convert.ToInt32 throw, and the row is skipped by the
                        // catch.
                        if (Convert.ToInt32(Oledbreader["d_type"].ToString()) < 5) dr["class"] = "매출";
                        else dr["class"] = "매입";
                        dr["b_num"] = Oledbreader["b_num"];
                        dr["price"] = com_clong(Oledbreader["total_price"].ToString(), true);
                        dr["office"] = Oledbreader["office"];
                        // Column 2 is t_date; the first 10 characters of "u" give yyyy-MM-dd.
                        dr["date"] = Oledbreader.GetDateTime(2).ToString("u").Substring(0, 10);
                        dt.Rows.Add(dr);
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }
        public void new_tax_state_update(string issu_seqno, string strStatCode, string strCompanyState)
        {
            // Only exact "Y" becomes 1; anything else, including null, becomes 0. That is why the
            // value can be placed in the SQL directly.
            if (strCompanyState == "Y") strCompanyState = "1";
            else strCompanyState = "0";
            // Markers are bound as stat_code, then issu_seqno. Every New_tax row sharing that
            // issu_seqno is updated.
            Oledbcomm.CommandText = "UPDATE new_tax SET stat_code=?, company_state=" + strCompanyState + " WHERE issu_seqno=?";
            SetParameters(strStatCode, issu_seqno);
            // There is no catch, so a failure reaches the caller; the finally still clears the
            // parameters.
            try
            {
                Oledbcomm.ExecuteNonQuery();
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
        }
        public System.Data.DataTable new_tax_load_list(string s_date, string e_date, string type, string o_num)
        {
            dt = new System.Data.DataTable("list");
            try
            {
                // "매출" lists atype 2 rows with onames. Any other type lists atype 1 rows with
                // monames plus the helper columns onames and moserial. Every row also gets a blank
                // err_msg and a checks value of '0'.
                if (type == "매출") Oledbcomm.CommandText = "select num,tax_number,tax_option,stat_code,company_state,pdate,onames,supply_price,tax_price,total_price,memos, '' AS err_msg,tax_option_sub,sbill_seq as sbill, issu_seqno, issu_id, '0' AS checks,o_num from New_tax where pdate>=cdate(?) and pdate<=cdate(?) and atype=2";
                else Oledbcomm.CommandText = "select num,tax_number,tax_option,stat_code,company_state,pdate,monames,supply_price,tax_price,total_price,memos, '' AS err_msg,tax_option_sub,sbill_seq as sbill, issu_seqno, issu_id, onames, moserial, '0' AS checks from New_tax where pdate>=cdate(?) and pdate<=cdate(?) and atype=1";
                SetParameters(s_date, e_date);
                // The o_num filter is appended after binding, which is harmless because it adds no
                // markers. A non-numeric o_num throws and the table comes back empty.
                if (o_num != "")
                {
                    Oledbcomm.CommandText += " and o_num=" + Convert.ToInt64(o_num);
                }
                Oledbcomm.CommandText += " order by num DESC";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);

                if (type == "매입") {
                    
                    // In "매입" results, rows whose moserial matches our own serial show onames
                    // under monames, and then the helper columns are dropped. Any type other than
                    // exactly "매입" keeps them.
                    string serial = Db_load_admin_serial()[0].Replace("-", "").Trim();
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (serial == dr["moserial"].ToString().Replace("-", "").Trim())
                            dr["monames"] = dr["onames"];
                    }
                    dt.Columns.Remove("sbill");
                    dt.Columns.Remove("onames");
                    dt.Columns.Remove("moserial");
                }
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }

        public System.Data.DataTable new_tax_notpublish_list(string s_date, string e_date, string o_num)
        {
            String str = "";
            dt = new System.Data.DataTable("list");
            try
            {
                // Totals, per office, the BuySell rows with atype 2 and tax_out 0 in the date
                // range. Because the WHERE clause already requires atype 2, sum1 is a plain row
                // count, and a_price is the sum of supply and amount prices.
                str += "SELECT O.num,ocode,onames,oname,oserial,sum1,s_price,t_price,a_price  ";
                str += "FROM Office AS O INNER JOIN (SELECT o_num,SUM(IIF(atype=2,1,0)) AS sum1, sum(supply_price) AS s_price, sum(amount_price) AS t_price,sum(supply_price+amount_price) AS a_price FROM BuySell AS bs ";
                str += "WHERE atype=2 AND tax_out=0 AND adate BETWEEN CDATE(?) AND CDATE(?) ";
                // The office filter goes into the inner WHERE, before GROUP BY. The inner join
                // then leaves out offices with no matching rows.
                if (o_num != "")
                    str += " AND o_num=" + Convert.ToInt64(o_num);

                str += " GROUP BY o_num) AS bs ON(bs.o_num=O.num)";
                Oledbcomm.CommandText = str;
                SetParameters(s_date, e_date);
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);

            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            return dt;
        }
        public string tax_check(string b_num)
        {
            String str = "";
            try
            {
                // Builds the key as the year and month digits of t_date, a dash, and num padded to
                // five digits; num 42 gives a suffix of "00042". Wider numbers are not cut. No row
                // gives "", and with several rows for one b_num the last wins.
                Oledbcomm.CommandText = "select t_date,num from Tax where b_num=" + Convert.ToInt64(b_num);
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader[1] != null)
                        {
                            str = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 4) + Oledbreader.GetDateTime(0).ToString("u").Substring(5, 2) + "-" + Oledbreader[1].ToString().PadLeft(5, '0');
                        }
                    }
                    catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            return str;
        }
        public string tax_check2(string nums)
        {
            String str = "";
            try
            {
                // Same key format as tax_check, but the Tax row is found by its own num instead of
                // b_num.
                Oledbcomm.CommandText = "select t_date,num from Tax where num=" + Convert.ToInt64(nums);
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        if (Oledbreader[1] != null)
                        {
                            str = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 4) + Oledbreader.GetDateTime(0).ToString("u").Substring(5, 2) + "-" + Oledbreader[1].ToString().PadLeft(5, '0');
                        }
                    }
                    catch (Exception e) {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            return str;
        }
        // *********************************** 
        public string tax_list_add(string[] data)
        {
            String str = "";
            System.Collections.ArrayList nums = new System.Collections.ArrayList();
            try
            {
                // The data array is read as: [1] d_type, [2] b_num, [3] o_num, [4] total_price,
                // [5] amount_option, [6] amount, [7] t_date. An empty key from tax_check means no
                // Tax row exists yet for this b_num.
                str = tax_check(data[2]);
                String s = "";
                if (str == "")
                {
                    //신규
                    s = "insert into Tax(d_type,b_num,o_num,total_price,amount_option,amount,t_date) values(";
                    s += "?";
                    s += ",?";
                    s += ",?";
                    s += ",?";
                    s += ",?";
                    s += ",?";
                    s += ",?)";
                    Oledbcomm.CommandText = s;
                    // Values are bound in the same order as the insert's column list.
                    SetParameters(data[1], data[2], data[3], data[4], data[5], data[6], data[7]);
                    Oledbcomm.ExecuteNonQuery();
                    // Cleared so the identity query and the following update run with no leftover
                    // bound values.
                    Oledbcomm.Parameters.Clear();
                    // @@IDENTITY gives the autonumber just generated on this connection, the new
                    // Tax.num, which is then copied into t_num.
                    Oledbcomm.CommandText = "select @@IDENTITY";
                    str = Oledbcomm.ExecuteScalar().ToString();
                    Oledbcomm.CommandText = "update Tax set t_num=" + str + " where num=" + str;
                    Oledbcomm.ExecuteNonQuery();
                }
                else
                {
                    //다시
                    s = "update Tax set ";
                    s += "o_num=?";
                    s += ",total_price=?";
                    s += ",amount_option=?";
                    s += ",amount=?";
                    s += ",t_date=?";
                    // The row number is the part of the key after the dash: a key ending "-00042"
                    // updates num 42.
                    s += " where num=" + Convert.ToInt64(str.Split('-')[1]);
                    Oledbcomm.CommandText = s;
                    SetParameters(data[3], data[4], data[5], data[6], data[7]);
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.Parameters.Clear();
                }
                nums.Add(data[2]);
                // After an insert str is a plain number, and after an update it is a key, so the
                // tax num is taken accordingly. The list passed on holds only this b_num.
                if (str.Split('-').Length > 1) update_tax_out(nums, ConvertInt64(str.Split('-')[1]));
                else update_tax_out(nums, ConvertInt64(str));
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
            // Returns the plain new num after an insert or the key after an update; on failure,
            // whatever str held when the exception occurred.
            return str;
        }
        public void tax_add(long num, int d_type, string o_num, string total_price, int amount_option, string amount, string t_date, System.Collections.ArrayList number)
        {
            string str = "";
            try
            {
                str = "insert into Tax(d_type,total_price,amount_option,amount,t_date";
                // o_num is stored only for d_type 1, 3, 5 and 7. For d_type 3, amount_option 1 and
                // o_num "17", the text becomes "insert into
                // Tax(d_type,total_price,amount_option,amount,t_date,o_num) values(3,?,1,?,?,17)".
                if (d_type == 1 || d_type == 3 || d_type == 5 || d_type == 7) str += ",o_num";
                str += ") values(";
                // d_type and amount_option are ints and go into the SQL directly. The three string
                // values are bound to the markers as total_price, amount, t_date.
                str += d_type;
                str = str + ",?";
                str += "," + amount_option;
                str = str + ",?";
                str = str + ",?";
                if (d_type == 1 || d_type == 3 || d_type == 5 || d_type == 7) str = str + "," + Convert.ToInt64(o_num);
                str += ")";
                Oledbcomm.CommandText = str;
                SetParameters(total_price, amount, t_date);
                Oledbcomm.ExecuteNonQuery();
                Oledbcomm.Parameters.Clear();
                Oledbcomm.CommandText = "select @@IDENTITY";
                // The new Tax.num is kept in the keyindex field and then used for t_num and for
                // update_tax_out.
                keyindex = ConvertInt64(Oledbcomm.ExecuteScalar());
                Oledbcomm.CommandText = "update Tax set t_num=" + keyindex + " where num=" + keyindex;
                Oledbcomm.ExecuteNonQuery();
                // Every keyindex in number is passed to update_tax_out together with the new tax
                // num.
                update_tax_out(number, keyindex);
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
        }
        public void tax_update(long num, int d_type, string o_num, string total_price, int amount_option, string amount, string t_date)
        {
            string str = "";
            try
            {
                str = "update Tax set ";
                // o_num is rewritten for the types whose insert stores it (1, 3, 5 and 7).
                if (d_type == 1 || d_type == 3 || d_type == 5 || d_type == 7) str = str + "o_num=" + Convert.ToInt64(o_num) + ", ";
                str = str + "total_price=?";
                // amount_option is an int, so it is written into the SQL directly; the string
                // values remain markers.
                str += ", amount_option=" + amount_option;
                str = str + ", amount=?";
                str = str + ", t_date=?";
                str += " where num=" + num;
                // keyindex is set before executing, so it holds num even if the update then fails.
                keyindex = num;
                Oledbcomm.CommandText = str;
                // Bound in marker order: total_price, amount, t_date.
                SetParameters(total_price, amount, t_date);
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            finally
            {
                Oledbcomm.Parameters.Clear();
            }
        }
    }
}
