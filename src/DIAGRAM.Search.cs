using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using DevExpress.XtraBars;

namespace selvalin
{
    public partial class DIAGRAM : DevExpress.XtraEditors.XtraForm
    {
        #region 검색
        /// <summary>
        /// Runs the report named by type_sub with the current filters and shows its rows. A
        /// disabled search button (ledgers before a partner is picked) runs nothing.
        /// </summary>
        private void Button_1_search_Click(object sender, EventArgs e)
        {
            if (!this.Button_1_search.Enabled) return;
            try
            {
                this.Button_1_search.Enabled = false;
                this.Panel_wait.Visible = true;
                this.Panel_wait.BringToFront();
                this.Panel_wait.Refresh();
                switch (this.type_sub)
                {
                    case "어음만기현황": this.fill_bill_expire_price(); break;
                    case "현금출납장": this.fill_cash_price(); break;
                    case "비용수익명세서": this.fill_expense_earning(); break;
                    case "비용수익현황": this.fill_expense_earning_total(); break;
                    case "수금명세서": this.fill_collect_price(); break;
                    case "수금현황": this.fill_collector_price(); break;
                    case "매출명세서": this.fill_sale_detail(); break;
                    case "매출처원장_A": this.fill_sale_office_detail(); break;
                    case "매출처원장_B": this.fill_sale_office_detail_B(); break;
                    case "매입명세서": this.fill_buy_detail(); break;
                    case "매입처원장": this.fill_buy_office_detail(); break;
                    case "지급명세서": this.fill_payment_price(); break;
                    case "지급현황": this.fill_paymentor_price(); break;
                    case "상품단가표":
                    case "업체별상품단가표":
                    case "상품별업체단가표": this.fill_product_unit_price(); break;
                    default: this.other_search(this.type_sub); break;
                }
            }
            catch (Exception ex)
            {
                this.exception(ex.ToString());
            }
            finally
            {
                this.Panel_wait.Visible = false;
                this.Button_1_search.Enabled = true;
            }
        }

        /// <summary>The period as "yyyy-MM-dd" text, the form the report methods convert back.</summary>
        private string date_start() { return this.Datetime_start.DateTime.ToString("u").Substring(0, 10); }
        private string date_end() { return this.Datetime_end.DateTime.ToString("u").Substring(0, 10); }

        /// <summary>
        /// Shows a report table: subtotal rows switched off in the sum menu are dropped, grid
        /// column i shows table column i (the settings table lists the columns in the report's
        /// order), and the print header is rebuilt.
        /// </summary>
        private void fill_grid(DataTable table)
        {
            this.dt = table ?? new DataTable("diagram");
            if (this.dsss != null && this.dsss.Tables.Contains(this.type_sub))
            {
                DataTable sums = this.dsss.Tables[this.type_sub];
                for (int j = 0; j < sums.Rows.Count; j++)
                {
                    if (sums.Rows[j]["visible"].ToString() != "0") continue;
                    string kind = sums.Columns.Contains("nums") && sums.Rows[j]["nums"].ToString() != "" ? sums.Rows[j]["nums"].ToString() : sums.Rows[j]["item"].ToString().Replace("표시", "");
                    for (int i = this.dt.Rows.Count - 1; i >= 0; i--)
                        if (this.dt.Rows[i].RowError == kind) this.dt.Rows.RemoveAt(i);
                }
            }
            for (int i = 0; i < this.gviewMain.Columns.Count && i < this.dt.Columns.Count; i++)
                this.gviewMain.Columns[i].FieldName = this.dt.Columns[i].ColumnName;
            this.gridMain.DataSource = this.dt;
            this.linker = this.dt.Columns.Contains("keyindex") ? 1 : (this.dt.Columns.Contains("hidden") ? 5 : 0);
            this.print_info();
        }

        /// <summary>True when "할인액/제비용/카드수수료 표시안함" is checked in the view menu.</summary>
        private bool etc_check()
        {
            foreach (LinkPersistInfo info in this.popupView.LinksPersistInfo)
            {
                BarCheckItem item = info.Item as BarCheckItem;
                if (item != null && item.Caption == "할인액/제비용/카드수수료 표시안함") return item.Checked;
            }
            return false;
        }

        /// <summary>
        /// The print header (table "final2" of Ds_print, as print_go reads it): the period, one
        /// line per filter row that holds a value, and the company name and phone as footer.
        /// </summary>
        private void print_info()
        {
            DataTable final2 = new DataTable("final2");
            foreach (string column in new string[] { "second", "third", "fourth", "fiveth", "sixth", "seven", "eight", "nine" })
                final2.Columns.Add(column);
            List<string> lines = new List<string>();
            DevExpress.XtraEditors.TextEdit[] boxes = new DevExpress.XtraEditors.TextEdit[] { Textbox_01, Textbox_02, Textbox_11, Textbox_12, Textbox_21, Textbox_22, Textbox_31, Textbox_32, Textbox_41, Textbox_42 };
            DevExpress.XtraEditors.ComboBoxEdit[] combos = new DevExpress.XtraEditors.ComboBoxEdit[] { Combobox_0, Combobox_1, Combobox_2, Combobox_3, Combobox_4 };
            for (int i = 0; i < this.where_name.Length; i++)
            {
                if (this.where_name[i] == "") continue;
                if (this.where_name[i] == "일자")
                    lines.Add("검색기간: " + this.date_start() + " 부터 " + this.date_end() + " 까지");
                else if (boxes[i * 2].Text != "" || boxes[i * 2 + 1].Text != "")
                    lines.Add(this.where_name[i] + "검색: " + boxes[i * 2].Text + (boxes[i * 2 + 1].Text != boxes[i * 2].Text ? " ~ " + boxes[i * 2 + 1].Text : ""));
                else if (combos[i].Properties.Items.Count != 0 && combos[i].SelectedIndex >= 0)
                    lines.Add(this.where_name[i] + ": " + combos[i].Properties.Items[combos[i].SelectedIndex].ToString());
            }
            DataRow row = final2.NewRow();
            string[] slots = new string[] { "second", "third", "fourth", "fiveth" };
            for (int i = 0; i < lines.Count && i < slots.Length; i++)
                row[slots[i]] = lines[i];
            try
            {
                string[] comp = this.Dbconn.Db_Admin();
                row["seven"] = comp[0];
                row["nine"] = comp[1];
            }
            catch (Exception ex)
            {
                this.exception(ex.ToString());
            }
            final2.Rows.Add(row);
            this.Ds_print = new DataSet("print");
            this.Ds_print.Tables.Add(final2);
        }
        #endregion

        #region 보고서
        // 어음만기현황: the notes of the partner range; Combobox_2 0 받을어음, 1 지급어음.
        private void fill_bill_expire_price()
        {
            this.fill_grid(this.Dbconn2.Db_bill_depart_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3], this.Combobox_2.SelectedIndex.ToString()));
        }

        // 현금출납장: employee range in row 1.
        private void fill_cash_price()
        {
            this.fill_grid(this.Dbconn2.Db_cash_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3]));
        }

        // 수금명세서: partner range in row 1, employee range in row 2.
        private void fill_collect_price()
        {
            this.fill_grid(this.Dbconn2.Db_collect_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3], this.data1[4], this.data1[5]));
        }

        // 수금현황
        private void fill_collector_price()
        {
            this.fill_grid(this.Dbconn5.Db_collector_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3]));
        }

        // 지급명세서
        private void fill_payment_price()
        {
            this.fill_grid(this.Dbconn2.Db_payment_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3]));
        }

        // 지급현황
        private void fill_paymentor_price()
        {
            this.fill_grid(this.Dbconn5.Db_paymentor_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3]));
        }

        // 매출명세서: partner, product and employee ranges in rows 1 to 3.
        private void fill_sale_detail()
        {
            this.fill_grid(this.Dbconn2.Db_sale_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3], this.data1[4], this.data1[5], this.data1[6], this.data1[7], this.etc_check()));
        }

        // 매입명세서
        private void fill_buy_detail()
        {
            this.fill_grid(this.Dbconn2.Db_buy_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3], this.data1[4], this.data1[5], this.data1[6], this.data1[7], this.etc_check()));
        }

        // 매출처원장 (A형): one partner; type 2 reads sales.
        private void fill_sale_office_detail()
        {
            this.fill_grid(this.Dbconn2.Db_buy_office_statement(this.date_start(), this.date_end(), this.data1[2], 2));
        }

        // 매출처원장 (B형): with the product rows of each slip.
        private void fill_sale_office_detail_B()
        {
            this.fill_grid(this.Dbconn2.Db_buy_office_statement_B(this.date_start(), this.date_end(), this.data1[2], 2));
        }

        // 매입처원장: type 1 reads purchases.
        private void fill_buy_office_detail()
        {
            this.fill_grid(this.Dbconn2.Db_buy_office_statement(this.date_start(), this.date_end(), this.data1[2], 1));
        }

        /// <summary>
        /// 상품단가표: the list prices of the product range. 상품별업체단가표: each partner's last
        /// price of the product. 업체별상품단가표: the partner's last price of each product.
        /// </summary>
        private void fill_product_unit_price()
        {
            if (this.type_sub == "상품별업체단가표")
                this.fill_grid(this.Dbconn5.db_fill_product_office_price(this.data1[0], "", ""));
            else if (this.type_sub == "업체별상품단가표")
            {
                DataTable rows = this.query("office_price",
                    "select p.pcode,p.pname,p.pstandard,p.pdstandard,lp.p_type,lp.l_price,lp.adate from (Last_price AS lp INNER JOIN Products AS p ON lp.p_num=p.num) INNER JOIN Office AS o ON lp.o_num=o.num " +
                    "where o.ocode+','+o.onames=? and lp.keyindex=(select max(keyindex) from Last_price where p_num=lp.p_num and o_num=lp.o_num) order by p.pcode,p.pname,p.pstandard,p.pdstandard",
                    this.data1[0]);
                // Shown as db_fill_product_office_price shows the other way round: price and date as text.
                DataTable table = new DataTable("office_price");
                foreach (string column in new string[] { "pcode", "pname", "pstandard", "pdstandard", "p_type", "price", "date" })
                    table.Columns.Add(column);
                foreach (DataRow r in rows.Rows)
                    table.Rows.Add(r["pcode"], r["pname"], r["pstandard"], r["pdstandard"], r["p_type"], this.Dbconn5.com(r["l_price"].ToString(), true, "price"),
                        r["adate"] is DateTime ? ((DateTime)r["adate"]).ToString("u").Substring(0, 10) : r["adate"].ToString());
                this.fill_grid(table);
            }
            else
                this.fill_grid(this.Dbconn2.Db_product_unit_price(this.data1[0], this.data1[1]));
        }

        /// <summary>
        /// 비용수익명세서: the expense (Combobox_1 0, iuact 1) or income (1, iuact 7) entries of the
        /// period and group range (row 2), with 일계, 월계 and 누계 rows.
        /// Columns: adate, igname, iuname, total_price, addinfo, keyindex.
        /// </summary>
        private void fill_expense_earning()
        {
            DataTable rows = this.expense_query(false);
            DataTable table = new DataTable("expense");
            foreach (string column in new string[] { "adate", "igname", "iuname", "total_price", "addinfo", "keyindex" })
                table.Columns.Add(column);
            long day = 0, month = 0, all = 0;
            string day_key = "", month_key = "";
            foreach (DataRow r in rows.Rows)
            {
                string date = Convert.ToDateTime(r["adate"]).ToString("u").Substring(0, 10);
                if (day_key != "" && day_key != date) { this.expense_sum(table, "일계", day_key, day); day = 0; }
                if (month_key != "" && month_key != date.Substring(0, 7)) { this.expense_sum(table, "월계", month_key, month); month = 0; }
                day_key = date;
                month_key = date.Substring(0, 7);
                long price = this.Dbconn5.ConvertInt64(r["total_price"].ToString());
                day += price; month += price; all += price;
                table.Rows.Add(date, r["igname"], r["iuname"], this.Dbconn5.com(price.ToString(), true, "price"), r["addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' '), r["keyindex"]);
            }
            if (day_key != "")
            {
                this.expense_sum(table, "일계", day_key, day);
                this.expense_sum(table, "월계", month_key, month);
            }
            this.expense_sum(table, "누계", "", all);
            this.fill_grid(table);
        }

        private void expense_sum(DataTable table, string kind, string date, long price)
        {
            DataRow row = table.NewRow();
            row.RowError = kind;
            row["iuname"] = date != "" ? "  (" + kind + ":" + date + ")" : "  (" + kind + ")";
            row["total_price"] = this.Dbconn5.com(price.ToString(), true, "price");
            table.Rows.Add(row);
        }

        /// <summary>
        /// 비용수익현황: the same entries summed per group and item, with a 누계 row.
        /// Columns: igname, iuname, cnt, total_price.
        /// </summary>
        private void fill_expense_earning_total()
        {
            DataTable rows = this.expense_query(true);
            DataTable table = new DataTable("expense_total");
            foreach (string column in new string[] { "igname", "iuname", "cnt", "total_price" })
                table.Columns.Add(column);
            long all = 0, count = 0;
            foreach (DataRow r in rows.Rows)
            {
                long price = this.Dbconn5.ConvertInt64(r["total_price"].ToString());
                all += price;
                count += this.Dbconn5.ConvertInt64(r["cnt"].ToString());
                table.Rows.Add(r["igname"], r["iuname"], r["cnt"], this.Dbconn5.com(price.ToString(), true, "price"));
            }
            DataRow sum = table.NewRow();
            sum.RowError = "누계";
            sum["iuname"] = "  (누계)";
            sum["cnt"] = count.ToString();
            sum["total_price"] = this.Dbconn5.com(all.ToString(), true, "price");
            table.Rows.Add(sum);
            this.fill_grid(table);
        }

        private DataTable expense_query(bool total)
        {
            DateTime start = this.Datetime_start.DateTime.Date, end = this.Datetime_end.DateTime.Date;
            if (start > end) { DateTime t = start; start = end; end = t; }
            List<object> values = new List<object>();
            values.Add(this.Combobox_1.SelectedIndex == 1 ? 7 : 1);
            values.Add(start.ToString("u").Substring(0, 10));
            values.Add(end.AddDays(1).ToString("u").Substring(0, 10));
            string where = "where io.iuact=? and io.adate>=cdate(?) and io.adate<cdate(?)";
            // A group is stored bare from the quick list, or as "name,name" from the search window.
            if (this.data1[4] != "")
            {
                string g1 = this.data1[4].Split(',')[0], g2 = this.data1[5] == "" ? g1 : this.data1[5].Split(',')[0];
                if (string.CompareOrdinal(g1, g2) > 0) { string t = g1; g1 = g2; g2 = t; }
                where += " and io.igname between ? and ?";
                values.Add(g1);
                values.Add(g2);
            }
            string from = " from Inout AS io LEFT OUTER JOIN Item AS it ON io.i_num=it.num ";
            if (total)
                return this.query("expense", "select io.igname,it.iuname,count(*) AS cnt,sum(io.total_price) AS total_price" + from + where + " group by io.igname,it.iuname order by io.igname,it.iuname", values.ToArray());
            return this.query("expense", "select io.adate,io.igname,it.iuname,io.total_price,io.addinfo,io.keyindex" + from + where + " order by io.adate,io.keyindex", values.ToArray());
        }

        /// <summary>Runs a select with the values bound in order on a command of its own.</summary>
        private DataTable query(string name, string sql, params object[] values)
        {
            DataTable table = new DataTable(name);
            try
            {
                using (OleDbCommand comm = new OleDbCommand(sql, this.Dbconn.Oledbconn))
                {
                    foreach (object value in values)
                        comm.Parameters.AddWithValue("?", value ?? (object)DBNull.Value);
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(comm))
                        adapter.Fill(table);
                }
            }
            catch (Exception ex)
            {
                this.exception(ex.ToString());
            }
            return table;
        }
        #endregion
    }
}
