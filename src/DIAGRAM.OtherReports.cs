using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace selvalin
{
    public partial class DIAGRAM : DevExpress.XtraEditors.XtraForm
    {
        #region 설정
        /// <summary>
        /// The common part of the setups below: group, columns, filter rows (code as Setting_where
        /// reads it, a search row's list events wired once) and icon.
        /// </summary>
        private void report_setup(string group, string[] where, string code, string icon)
        {
            this.group = group;
            this.Fill_listview();
            this.where_name = where;
            if (code[0] == '1') this.event_01();
            if (code[1] == '1') this.event_11();
            if (code[2] == '1') this.event_21();
            if (code[3] == '1') this.event_31();
            if (code[4] == '1') this.event_41();
            this.Setting_where(code);
            this.icon = icon;
        }

        /// <summary>
        /// A report of one partner or account: row 1 keeps one box, widened as in
        /// sell_office_diagram, and the search waits for the pick unless the opener gave it.
        /// </summary>
        private void single_pick()
        {
            this.Label_1.Visible = false;
            this.Textbox_12.Visible = false;
            this.Button_12.Visible = false;
            this.Textbox_11.Width += 0xba;
            this.Button_11.Left += 0xba;
            this.Listbox_11.Width += 0x86;
            this.Button_1_search.Enabled = this.link;
            this.Button_quick.Enabled = this.link;
        }

        /// <summary>
        /// A linked open: both ends of filter row `row` take the opener's value, the period reaches
        /// back one month as in the present setups, and the report is filled.
        /// </summary>
        private void link_fill(int row)
        {
            TextEdit[] boxes = new TextEdit[] { Textbox_01, Textbox_02, Textbox_11, Textbox_12, Textbox_21, Textbox_22, Textbox_31, Textbox_32, Textbox_41, Textbox_42 };
            this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
            this.Button_1_search.Enabled = true;
            this.Button_quick.Enabled = true;
            boxes[row * 2].Text = this.text;
            boxes[row * 2 + 1].Text = this.text;
            this.data1[row * 2] = this.data;
            this.data1[row * 2 + 1] = this.data;
            this.Button_1_search_Click(this, EventArgs.Empty);
        }

        private void combo_items(ComboBoxEdit box, params string[] items)
        {
            box.Properties.Items.AddRange(items);
            box.SelectedIndex = 0;
        }

        /// <summary>The kinds of slip lines the stock in/out reports take, picked in Panel_atype.</summary>
        private void atype_panel(bool input)
        {
            if (input)
            {
                this.checkBox1.Text = "모든입고";
                this.checkBox2.Text = "매입";
                this.checkBox3.Text = "반품출";
            }
            this.Panel_atype.Visible = true;
            this.Panel_atype.BringToFront();
        }

        /// <summary>
        /// Builds and runs the setup of the reports that have no routine of their own in DIAGRAM.cs.
        /// False when the name is none of them.
        /// </summary>
        private bool other_diagram(string name)
        {
            switch (name)
            {
                case "종합전표현황":
                    this.report_setup("현황", new string[] { "일자", "거래구분", "거래처입출", "", "" }, "32100", "012");
                    this.combo_items(this.Combobox_1, "전체", "매출", "매입", "수금", "지급", "입출금", "조립");
                    break;
                case "매입매출명세서":
                    this.report_setup("현황", new string[] { "일자", "거래처입출", "상품", "", "" }, "31100", "013");
                    break;
                case "매입매출원장":
                case "매입매출장_일별":
                case "매입매출장_거래처별":
                    this.report_setup("현황", new string[] { "일자", "거래처입출", "", "", "" }, "31000", "014");
                    break;
                case "업체별매출집계표":
                    this.report_setup("매입/매출", new string[] { "일자", "거래처매출", "", "", "" }, "31000", "034");
                    break;
                case "업체별매입집계표":
                    this.report_setup("매입/매출", new string[] { "일자", "거래처매입", "", "", "" }, "31000", "035");
                    break;
                case "상품별매출집계표":
                case "상품별매입집계표":
                    this.report_setup("매입/매출", new string[] { "일자", "상품", "", "", "" }, "31000", "036");
                    break;
                case "업체별매출집계표_상세":
                    this.report_setup("매입/매출", new string[] { "일자", "거래처매출", "상품", "", "" }, "31100", "034");
                    break;
                case "업체별매입집계표_상세":
                    this.report_setup("매입/매출", new string[] { "일자", "거래처매입", "상품", "", "" }, "31100", "035");
                    break;
                case "상품별매출집계표_상세":
                    this.report_setup("매입/매출", new string[] { "일자", "상품", "거래처매출", "", "" }, "31100", "036");
                    break;
                case "상품별매입집계표_상세":
                    this.report_setup("매입/매출", new string[] { "일자", "상품", "거래처매입", "", "" }, "31100", "036");
                    break;
                case "매출카드명세서":
                    this.report_setup("매입/매출", new string[] { "일자", "카드", "", "", "" }, "31000", "037");
                    break;
                case "담당별업체매출수금현황":
                    this.report_setup("매입/매출", new string[] { "일자", "거래처매출", "사원", "", "" }, "31100", "044");
                    break;
                case "거래처원장":
                case "거래처원장_상세":
                    this.report_setup("수금/지급", new string[] { "일자", "거래처입출", "", "", "" }, "31000", "092");
                    this.single_pick();
                    if (this.link) this.link_fill(1);
                    break;
                case "거래처별미수미지급현황":
                    this.report_setup("수금/지급", new string[] { "일자", "거래처입출", "조회구분", "", "" }, "31200", "047");
                    this.combo_items(this.Combobox_2, "전체", "잔액없는 거래처", "잔액있는 거래처", "매출미수 거래처", "매입미지급 거래처");
                    break;
                case "미수미지급집계표":
                    this.report_setup("수금/지급", new string[] { "일자", "거래처입출", "", "", "" }, "31000", "048");
                    break;
                case "채권채무명세서":
                case "채권채무현황":
                    this.report_setup("입출금", new string[] { "일자", "채권채무그룹", "", "", "" }, "31000", "079");
                    break;
                case "재고현황":
                    this.report_setup("재고", new string[] { "일자", "상품", "", "", "" }, "31000", "050");
                    if (this.link) this.link_fill(1);
                    break;
                case "입출고명세서":
                    this.report_setup("재고", new string[] { "일자", "상품", "거래처입출", "사원", "구분" }, "31112", "051");
                    this.combo_items(this.Combobox_4, "전체", "매출", "반품입", "기증(출고)", "대여(출고)", "샘플(출고)", "지원(출고)", "조립출고",
                        "매입", "반품출", "기증(입고)", "대여(입고)", "샘플(입고)", "지원(입고)", "조립입고");
                    if (this.link) this.link_fill(1);
                    break;
                case "입고명세서":
                case "출고명세서":
                    this.report_setup("재고", new string[] { "일자", "상품", "거래처입출", "사원", "" }, "31110", name == "입고명세서" ? "052" : "053");
                    this.atype_panel(name == "입고명세서");
                    if (this.link) this.link_fill(1);
                    break;
                case "입고현황":
                case "출고현황":
                    this.report_setup("재고", new string[] { "일자", "상품", "", "", "" }, "31000", name == "입고현황" ? "054" : "055");
                    this.atype_panel(name == "입고현황");
                    break;
                case "은행계좌명세서":
                    this.report_setup("자금", new string[] { "일자", "계좌", "", "", "" }, "31000", "062");
                    this.single_pick();
                    if (this.link) this.link_fill(1);
                    break;
                case "은행계좌잔고현황":
                    this.report_setup("자금", new string[] { "일자", "계좌", "", "", "" }, "31000", "063");
                    break;
                case "세금계산서합계표":
                    this.report_setup("세금계산서", new string[] { "일자", "거래구분", "", "", "" }, "32000", "081");
                    this.combo_items(this.Combobox_1, "매출", "매입");
                    break;
                default:
                    return false;
            }
            return true;
        }
        #endregion

        #region 조회
        /// <summary>Runs the fill of a report set up by other_diagram; false when it is none of them.</summary>
        private bool other_search(string name)
        {
            string ds = this.date_start(), de = this.date_end();
            string[] d = this.data1;
            switch (name)
            {
                case "종합전표현황": this.fill_total_slip(); break;
                case "매입매출명세서": this.fill_grid(this.Dbconn2.Db_buysale_statement_detail(ds, de, d[2], d[3], d[4], d[5])); break;
                case "매입매출원장": this.fill_grid(this.Dbconn5.Db_buysale_total_statement(ds, de, d[2], d[3])); break;
                case "매입매출장_일별": this.fill_grid(this.Dbconn5.Db_buysale_date_statement(ds, de, d[2], d[3])); break;
                case "매입매출장_거래처별": this.fill_grid(this.Dbconn5.Db_buysale_office_statement(ds, de, d[2], d[3])); break;
                case "업체별매출집계표": this.fill_grid(this.Dbconn5.db_office_sale_sum(ds, de, d[2], d[3])); break;
                case "상품별매출집계표": this.fill_grid(this.Dbconn5.db_product_sale_sum(ds, de, d[2], d[3])); break;
                case "업체별매입집계표": this.fill_grid(this.Dbconn5.db_office_buy_sum(ds, de, d[2], d[3])); break;
                case "상품별매입집계표": this.fill_grid(this.Dbconn5.db_product_buy_sum(ds, de, d[2], d[3])); break;
                case "업체별매입집계표_상세": this.fill_grid(this.Dbconn5.db_office_sale_total_sum_detail(ds, de, d[2], d[3], d[4], d[5])); break;
                case "상품별매입집계표_상세": this.fill_grid(this.Dbconn5.db_product_buy_sum2(ds, de, d[2], d[3], d[4], d[5])); break;
                case "업체별매출집계표_상세": this.fill_sale_sum_detail(true); break;
                case "상품별매출집계표_상세": this.fill_sale_sum_detail(false); break;
                case "매출카드명세서": this.fill_card_sale(); break;
                case "담당별업체매출수금현황": this.fill_user_collect(); break;
                case "거래처원장": this.fill_grid(this.Dbconn5.db_fil_office_ledger(ds, de, d[2])); break;
                case "거래처원장_상세": this.fill_grid(this.Dbconn5.db_fil_office_ledger_detail(ds, de, d[2])); break;
                case "거래처별미수미지급현황": this.fill_grid(this.Dbconn2.Db_collect_payment_present(ds, de, d[2], d[3], Math.Max(this.Combobox_2.SelectedIndex, 0))); break;
                case "미수미지급집계표": this.fill_grid(this.Dbconn2.Db_collect_payment(ds, de, d[2], d[3])); break;
                case "채권채무명세서": this.fill_bond_debt(); break;
                case "채권채무현황": this.fill_bond_debt_total(); break;
                case "재고현황": this.fill_stock(); break;
                case "입출고명세서": this.fill_grid(this.Dbconn5.Db_product_inout_price(ds, de, d[4], d[5], d[2], d[3], d[6], d[7], Math.Max(this.Combobox_4.SelectedIndex, 0).ToString())); break;
                case "입고명세서": this.fill_grid(this.Dbconn5.Db_inout_detail(ds, de, d[4], d[5], d[2], d[3], d[6], d[7], this.atype_choice(true))); break;
                case "출고명세서": this.fill_grid(this.Dbconn5.Db_product_output_price(ds, de, d[4], d[5], d[2], d[3], d[6], d[7], this.atype_choice(false))); break;
                case "입고현황": this.fill_grid(this.Dbconn5.Db_sum_inproduct(ds, de, d[2], d[3], this.atype_choice(true))); break;
                case "출고현황": this.fill_grid(this.Dbconn5.Db_sum_outproduct(ds, de, d[2], d[3], this.atype_choice(false))); break;
                case "은행계좌명세서": this.fill_grid(this.Dbconn2.Db_bank_statement(ds, de, this.bank_key(d[2]))); break;
                case "은행계좌잔고현황": this.fill_grid(this.Dbconn5.Db_bank_remain_sum(ds, de, this.bank_key(d[2]), this.bank_key(d[3]))); break;
                case "세금계산서합계표": this.fill_tax_total(); break;
                default: return false;
            }
            return true;
        }

        private long money(object value) { return this.Dbconn5.ConvertInt64(this.Dbconn5.decom(value.ToString())); }
        private string won(double value) { return this.Dbconn5.com(value.ToString(), true, "price"); }
        private string ea(double value) { return this.Dbconn5.com(value.ToString(), true, "unit"); }

        /// <summary>The day after the period, the open end of the "adate &lt; ?" conditions.</summary>
        private string date_after() { return this.Datetime_end.DateTime.Date.AddDays(1).ToString("u").Substring(0, 10); }

        /// <summary>
        /// The stock reports' condition on the kind of line: the sub_types of the boxes ticked in
        /// Panel_atype, all of the direction when 모든입고/모든출고 or nothing is ticked.
        /// </summary>
        private string atype_choice(bool input)
        {
            int[] codes = input ? new int[] { 7, 2, 9, 10, 11, 12, 21 } : new int[] { 1, 8, 3, 4, 5, 6, 20 };
            CheckBox[] boxes = new CheckBox[] { checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7, checkBox8 };
            List<string> picked = new List<string>();
            for (int i = 0; i < boxes.Length; i++)
                if (!this.checkBox1.Checked && boxes[i].Checked) picked.Add(codes[i].ToString());
            if (picked.Count == 0)
                foreach (int code in codes) picked.Add(code.ToString());
            return "sub_type in (" + string.Join(",", picked.ToArray()) + ")";
        }

        /// <summary>
        /// An account as the bank reports compare it, "bacode,baname,banumber". A pick from the
        /// quick list holds "bacode,baname" only; the number is looked up.
        /// </summary>
        private string bank_key(string value)
        {
            if (value == "" || value.Split(',').Length > 2) return value;
            DataTable bank = this.query("bank", "select bacode,baname,banumber from Bank where bacode+','+baname=?", value);
            return bank.Rows.Count == 0 ? value : bank.Rows[0]["bacode"] + "," + bank.Rows[0]["baname"] + "," + bank.Rows[0]["banumber"];
        }

        /// <summary>
        /// 종합전표현황: every slip of the period (Appear) of the kind picked in 거래구분, with its
        /// partner, total and memo. Columns: adate, kind, ocode, onames, price, addinfo, keyindex.
        /// </summary>
        private void fill_total_slip()
        {
            int[] kinds = new int[] { 0, 2, 1, 3, 4, 5, 7 };
            List<object> values = new List<object>();
            values.Add(this.date_start());
            values.Add(this.date_after());
            string sql = "select ap.adate,ap.atype,ap.keyindex,o.ocode,o.onames,bs.total_price AS bprice,bs.addinfo AS binfo,sy.total_price AS sprice,sy.addinfo AS sinfo,io.iprice " +
                "from (((Appear AS ap LEFT JOIN BuySell AS bs ON ap.keyindex=bs.keyindex) LEFT JOIN Supply AS sy ON ap.keyindex=sy.keyindex) " +
                "LEFT JOIN (select keyindex,sum(total_price) AS iprice from Inout group by keyindex) AS io ON ap.keyindex=io.keyindex) " +
                "LEFT JOIN Office AS o ON o.num=IIf(IsNull(bs.o_num),sy.o_num,bs.o_num) " +
                "where ap.adate>=cdate(?) and ap.adate<cdate(?) and ap.atype in (1,2,3,4,5,7)";
            int kind = kinds[Math.Max(this.Combobox_1.SelectedIndex, 0)];
            if (kind != 0)
            {
                sql += " and ap.atype=?";
                values.Add(kind);
            }
            if (this.data1[4] != "")
            {
                sql += " and o.ocode+','+o.onames between ? and ?";
                values.Add(this.data1[4]);
                values.Add(this.data1[5]);
            }
            DataTable rows = this.query("slips", sql + " order by ap.adate,ap.keyindex", values.ToArray());
            DataTable table = new DataTable("total_slip");
            foreach (string column in new string[] { "adate", "kind", "ocode", "onames", "price", "addinfo", "keyindex" })
                table.Columns.Add(column);
            foreach (DataRow r in rows.Rows)
            {
                int atype = Convert.ToInt32(r["atype"]);
                object price = atype <= 2 ? r["bprice"] : atype <= 4 ? r["sprice"] : atype == 5 ? r["iprice"] : "";
                string memo = (atype <= 2 ? r["binfo"] : atype <= 4 ? r["sinfo"] : "").ToString().Replace('\n', ' ').Replace('\r', ' ');
                string[] names = new string[] { "", "매입", "매출", "수금", "지급", "입출금", "", "조립" };
                table.Rows.Add(Convert.ToDateTime(r["adate"]).ToString("u").Substring(0, 10), names[atype], r["ocode"], r["onames"],
                    price.ToString() == "" ? "" : this.won(this.money(price)), memo, r["keyindex"]);
            }
            this.fill_grid(table);
        }

        /// <summary>
        /// The "tax_add" setting of probe.xml (the report methods read it too): profit counts the tax
        /// as revenue unless it is False.
        /// </summary>
        private bool tax_add()
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Application.StartupPath + "\\probe.xml");
                System.Xml.XmlNode node = doc.SelectSingleNode("//tax_add");
                return node == null || node.InnerText.Trim() == "" || Convert.ToBoolean(node.InnerText.Trim());
            }
            catch
            {
                return true;
            }
        }

        /// <summary>
        /// 업체별/상품별매출집계표_상세: the sales lines of the period summed per partner and product
        /// (returns, sub_type 8, count minus; supply and tax of sales and rentals only, and the
        /// profit by the tax_add setting, as db_product_sale_sum), with a subtotal per partner (or product) and a 누계 row.
        /// </summary>
        private void fill_sale_sum_detail(bool by_office)
        {
            List<object> values = new List<object>();
            values.Add(this.date_start());
            values.Add(this.date_after());
            string office = "o.ocode+','+o.onames", product = "p.pcode+','+p.pname+','+p.pstandard+','+p.pdstandard";
            string sql = "select o.ocode,o.onames,p.pcode,p.pname,p.pstandard,p.pdstandard," +
                "SUM(IIf((b.sub_type=8),(b.unit*-1),b.unit)) AS units," +
                "SUM(IIF((b.sub_type in (1,4)),b.supply_price,IIF((b.sub_type=8),-1*(b.supply_price),0))) AS supply," +
                "SUM(IIF((b.sub_type in (1,4)),b.tax_price,IIF((b.sub_type=8),-1*(b.tax_price),0))) AS tax," +
                "SUM(b.stock_price*IIf((b.sub_type=8),(b.unit*-1),b.unit)) AS stock " +
                "from (BuySell_products AS b LEFT JOIN Office AS o ON o.num=b.o_num) LEFT JOIN Products AS p ON p.num=b.p_num " +
                "where b.atype=2 and b.bsdate>=cdate(?) and b.bsdate<cdate(?)";
            string first = by_office ? office : product, second = by_office ? product : office;
            if (this.data1[2] != "") { sql += " and " + first + " between ? and ?"; values.Add(this.data1[2]); values.Add(this.data1[3]); }
            if (this.data1[4] != "") { sql += " and " + second + " between ? and ?"; values.Add(this.data1[4]); values.Add(this.data1[5]); }
            string group = "o.ocode,o.onames,p.pcode,p.pname,p.pstandard,p.pdstandard", order = by_office ? group : "p.pcode,p.pname,p.pstandard,p.pdstandard,o.ocode,o.onames";
            DataTable rows = this.query("sale_sum", sql + " group by " + group + " order by " + order, values.ToArray());

            DataTable table = new DataTable("sale_sum_detail");
            string[] columns = by_office
                ? new string[] { "ocode", "onames", "pcode", "pname", "pstandard", "pdstandard", "unit", "supply", "tax", "total", "stock", "merit" }
                : new string[] { "pcode", "pname", "pstandard", "pdstandard", "ocode", "onames", "unit", "supply", "tax", "total", "stock", "merit" };
            foreach (string column in columns) table.Columns.Add(column);
            string caption = by_office ? "(업체별합계)" : "(품목별합계)", kind = by_office ? "업체별합계" : "품목별합계";
            double[] part = new double[6], all = new double[6];
            string key = null;
            bool tax_add = this.tax_add();
            foreach (DataRow r in rows.Rows)
            {
                string row_key = by_office ? r["ocode"] + "," + r["onames"] : r["pcode"] + "," + r["pname"] + "," + r["pstandard"] + "," + r["pdstandard"];
                if (key != null && key != row_key) { this.sale_sum_row(table, kind, caption, part); part = new double[6]; }
                key = row_key;
                double unit = Convert.ToDouble(this.Dbconn5.decom(r["units"].ToString() == "" ? "0" : r["units"].ToString()));
                double[] line = new double[] { unit, this.money(r["supply"]), this.money(r["tax"]), 0, this.money(r["stock"]), 0 };
                line[3] = line[1] + line[2];
                line[5] = (tax_add ? line[3] : line[1]) - line[4];
                for (int i = 0; i < 6; i++) { part[i] += line[i]; all[i] += line[i]; }
                DataRow row = table.NewRow();
                foreach (string column in new string[] { "ocode", "onames", "pcode", "pname", "pstandard", "pdstandard" }) row[column] = r[column];
                this.sale_sum_values(row, line);
                table.Rows.Add(row);
            }
            if (key != null)
            {
                this.sale_sum_row(table, kind, caption, part);
                this.sale_sum_row(table, "누계", "(누계)", all);
            }
            this.fill_grid(table);
        }

        private void sale_sum_values(DataRow row, double[] v)
        {
            row["unit"] = this.ea(v[0]);
            row["supply"] = this.won(v[1]);
            row["tax"] = this.won(v[2]);
            row["total"] = this.won(v[3]);
            row["stock"] = this.won(v[4]);
            row["merit"] = this.won(v[5]);
        }

        private void sale_sum_row(DataTable table, string kind, string caption, double[] v)
        {
            DataRow row = table.NewRow();
            row.RowError = kind;
            row[1] = caption;
            this.sale_sum_values(row, v);
            table.Rows.Add(row);
        }

        /// <summary>
        /// 매출카드명세서: the card payments taken on sales (Call, call_type 31) of the period and card
        /// range, with the card's fee (card_per percent) and what is left to be paid in.
        /// Columns: cdate, onames, uname, card, price, per, charge, income, keyindex.
        /// </summary>
        private void fill_card_sale()
        {
            DataTable cards = this.data1[2] == ""
                ? this.query("card", "select num,baname from Card")
                : this.query("card", "select num,baname from Card where bacode+','+baname between ? and ?", this.data1[2], this.data1[3]);
            Dictionary<string, string> names = new Dictionary<string, string>();
            foreach (DataRow c in cards.Rows) names[c["num"].ToString()] = c["baname"].ToString();
            DataTable rows = this.query("calls", "select ca.cdate,ca.keyindex,o.onames,u.uname,ca.out_num,ca.call_price,ca.card_per " +
                "from (Call AS ca LEFT JOIN Office AS o ON o.num=ca.o_num) LEFT JOIN Users AS u ON u.num=ca.u_num " +
                "where ca.call_type=31 and ca.cdate>=cdate(?) and ca.cdate<cdate(?) order by ca.cdate,ca.keyindex", this.date_start(), this.date_after());
            DataTable table = new DataTable("card_sale");
            foreach (string column in new string[] { "cdate", "onames", "uname", "card", "price", "per", "charge", "income", "keyindex" })
                table.Columns.Add(column);
            double price_all = 0, charge_all = 0;
            foreach (DataRow r in rows.Rows)
            {
                string card;
                if (!names.TryGetValue(r["out_num"].ToString(), out card)) continue;
                double price = this.money(r["call_price"]);
                double per = r["card_per"].ToString() == "" ? 0 : Convert.ToDouble(r["card_per"]);
                double charge = this.money(Math.Round(price * per / 100, MidpointRounding.AwayFromZero));
                price_all += price;
                charge_all += charge;
                table.Rows.Add(Convert.ToDateTime(r["cdate"]).ToString("u").Substring(0, 10), r["onames"], r["uname"], card,
                    this.won(price), per.ToString(), this.won(charge), this.won(price - charge), r["keyindex"]);
            }
            if (table.Rows.Count != 0)
            {
                DataRow sum = table.NewRow();
                sum.RowError = "누계";
                sum["card"] = "(누계)";
                sum["price"] = this.won(price_all);
                sum["charge"] = this.won(charge_all);
                sum["income"] = this.won(price_all - charge_all);
                table.Rows.Add(sum);
            }
            this.fill_grid(table);
        }

        /// <summary>
        /// 담당별업체매출수금현황: the collection summary of each partner (Db_collector_statement)
        /// under the partner's employee (Office.u_num), employees in code order, with a subtotal per
        /// employee and a 누계 row. Columns: uname, ocode, onames, pre_nright, sale, right, nright.
        /// </summary>
        private void fill_user_collect()
        {
            DataTable partners = this.Dbconn5.Db_collector_statement(this.date_start(), this.date_end(), this.data1[2], this.data1[3]);
            DataTable users = this.query("users", "select o.ocode,o.onames,u.ucode,u.uname from Office AS o LEFT JOIN Users AS u ON u.num=o.u_num");
            Dictionary<string, DataRow> user_of = new Dictionary<string, DataRow>();
            foreach (DataRow u in users.Rows) user_of[u["ocode"] + "," + u["onames"]] = u;
            SortedDictionary<string, List<DataRow>> groups = new SortedDictionary<string, List<DataRow>>(StringComparer.Ordinal);
            foreach (DataRow p in partners.Rows)
            {
                if (p.RowError != "") continue;
                DataRow u;
                string ucode = "", uname = "";
                if (user_of.TryGetValue(p["ocode"] + "," + p["onames"], out u)) { ucode = u["ucode"].ToString(); uname = u["uname"].ToString(); }
                string key = ucode + "," + uname;
                if (this.data1[4] != "" && (string.CompareOrdinal(key, this.data1[4]) < 0 || string.CompareOrdinal(key, this.data1[5]) > 0)) continue;
                if (!groups.ContainsKey(key)) groups[key] = new List<DataRow>();
                groups[key].Add(p);
            }
            DataTable table = new DataTable("user_collect");
            foreach (string column in new string[] { "uname", "ocode", "onames", "pre_nright", "sale", "right", "nright" })
                table.Columns.Add(column);
            double[] all = new double[4];
            foreach (KeyValuePair<string, List<DataRow>> g in groups)
            {
                double[] part = new double[4];
                string uname = g.Key.Substring(g.Key.IndexOf(',') + 1);
                foreach (DataRow p in g.Value)
                {
                    double[] v = new double[] { this.money(p["pre_nright"]), this.money(p["adds"]), this.money(p["price"]), this.money(p["nright"]) };
                    for (int i = 0; i < 4; i++) { part[i] += v[i]; all[i] += v[i]; }
                    table.Rows.Add(uname == "" ? "(미지정)" : uname, p["ocode"], p["onames"], this.won(v[0]), this.won(v[1]), this.won(v[2]), this.won(v[3]));
                }
                this.user_collect_row(table, "담당별합계", "(담당별합계)", part);
            }
            if (groups.Count != 0) this.user_collect_row(table, "누계", "(누계)", all);
            this.fill_grid(table);
        }

        private void user_collect_row(DataTable table, string kind, string caption, double[] v)
        {
            DataRow row = table.NewRow();
            row.RowError = kind;
            row["onames"] = caption;
            row["pre_nright"] = this.won(v[0]);
            row["sale"] = this.won(v[1]);
            row["right"] = this.won(v[2]);
            row["nright"] = this.won(v[3]);
            table.Rows.Add(row);
        }

        /// <summary>The receivable/payable entries (Inout, iuact 2 to 5) of the group range in row 1.</summary>
        private DataTable bond_debt_query(string select, string where, string tail, List<object> values)
        {
            string sql = select + " from Inout AS io LEFT JOIN Item AS it ON io.i_num=it.num where io.iuact in (2,3,4,5) and " + where;
            if (this.data1[2] != "")
            {
                // A group is stored bare from the quick list and the search window, or as "name,name".
                string g1 = this.data1[2].Split(',')[0], g2 = this.data1[3] == "" ? g1 : this.data1[3].Split(',')[0];
                if (string.CompareOrdinal(g1, g2) > 0) { string t = g1; g1 = g2; g2 = t; }
                sql += " and io.igname between ? and ?";
                values.Add(g1);
                values.Add(g2);
            }
            return this.query("bond_debt", sql + tail, values.ToArray());
        }

        /// <summary>
        /// 채권채무명세서: each entry of the period in its column (iuact 2 receivable up, 3 down,
        /// 4 payable up, 5 down) and a 누계 row. Columns: adate, igname, iuname, bond_in, bond_out,
        /// debt_in, debt_out, addinfo, keyindex.
        /// </summary>
        private void fill_bond_debt()
        {
            DataTable rows = this.bond_debt_query("select io.adate,io.igname,it.iuname,io.iuact,io.total_price,io.addinfo,io.keyindex",
                "io.adate>=cdate(?) and io.adate<cdate(?)", " order by io.adate,io.keyindex", new List<object> { this.date_start(), this.date_after() });
            DataTable table = new DataTable("bond_debt");
            foreach (string column in new string[] { "adate", "igname", "iuname", "bond_in", "bond_out", "debt_in", "debt_out", "addinfo", "keyindex" })
                table.Columns.Add(column);
            double[] all = new double[4];
            foreach (DataRow r in rows.Rows)
            {
                int slot = Convert.ToInt32(r["iuact"]) - 2;
                double price = this.money(r["total_price"]);
                all[slot] += price;
                DataRow row = table.NewRow();
                row["adate"] = Convert.ToDateTime(r["adate"]).ToString("u").Substring(0, 10);
                row["igname"] = r["igname"];
                row["iuname"] = r["iuname"];
                row[3 + slot] = this.won(price);
                row["addinfo"] = r["addinfo"].ToString().Replace('\n', ' ').Replace('\r', ' ');
                row["keyindex"] = r["keyindex"];
                table.Rows.Add(row);
            }
            if (table.Rows.Count != 0)
            {
                DataRow sum = table.NewRow();
                sum.RowError = "누계";
                sum["iuname"] = "(누계)";
                for (int i = 0; i < 4; i++) sum[3 + i] = this.won(all[i]);
                table.Rows.Add(sum);
            }
            this.fill_grid(table);
        }

        /// <summary>
        /// 채권채무현황: per group, the receivable and the payable carried in from before the
        /// period, their rise and fall in the period and what is left. Columns: igname, kind, pre,
        /// plus, minus, remain.
        /// </summary>
        private void fill_bond_debt_total()
        {
            string start = this.date_start();
            DataTable rows = this.bond_debt_query("select io.igname,io.iuact,sum(IIf(io.adate<cdate(?),io.total_price,0)) AS pre,sum(IIf(io.adate>=cdate(?),io.total_price,0)) AS cur",
                "io.adate<cdate(?)", " group by io.igname,io.iuact order by io.igname,io.iuact", new List<object> { start, start, this.date_after() });
            // Per group: [receivable, payable] x [pre, plus, minus].
            SortedDictionary<string, double[,]> groups = new SortedDictionary<string, double[,]>(StringComparer.Ordinal);
            foreach (DataRow r in rows.Rows)
            {
                string name = r["igname"].ToString();
                if (!groups.ContainsKey(name)) groups[name] = new double[2, 3];
                int act = Convert.ToInt32(r["iuact"]), side = act >= 4 ? 1 : 0;
                bool up = act == 2 || act == 4;
                groups[name][side, 0] += up ? this.money(r["pre"]) : -this.money(r["pre"]);
                groups[name][side, up ? 1 : 2] += this.money(r["cur"]);
            }
            DataTable table = new DataTable("bond_debt_total");
            foreach (string column in new string[] { "igname", "kind", "pre", "plus", "minus", "remain" })
                table.Columns.Add(column);
            foreach (KeyValuePair<string, double[,]> g in groups)
                for (int side = 0; side < 2; side++)
                {
                    double[,] v = g.Value;
                    if (v[side, 0] == 0 && v[side, 1] == 0 && v[side, 2] == 0) continue;
                    table.Rows.Add(g.Key, side == 0 ? "채권" : "채무", this.won(v[side, 0]), this.won(v[side, 1]), this.won(v[side, 2]),
                        this.won(v[side, 0] + v[side, 1] - v[side, 2]));
                }
            this.fill_grid(table);
        }

        /// <summary>
        /// 재고현황: Db_sum_inoutproduct of the product range, and per product what the drill-down
        /// and the low-stock colour read: p_num (the code, as the product filters store it), hidden
        /// (Products.num), remain and pright_unit (the stock to keep).
        /// </summary>
        private void fill_stock()
        {
            DataTable table = this.Dbconn5.Db_sum_inoutproduct(this.date_start(), this.date_end(), this.data1[2], this.data1[3], "0");
            foreach (string column in new string[] { "p_num", "hidden", "remain", "pright_unit" })
                table.Columns.Add(column);
            Dictionary<string, DataRow> products = new Dictionary<string, DataRow>();
            foreach (DataRow p in this.query("products", "select num,pcode,pname,pstandard,pdstandard,pright_unit from Products").Rows)
                products[p["pcode"] + "," + p["pname"] + "," + p["pstandard"] + "," + p["pdstandard"]] = p;
            foreach (DataRow r in table.Rows)
            {
                DataRow p;
                if (r.RowError != "" || !products.TryGetValue(r["pcode"] + "," + r["pname"] + "," + r["pstandard"] + "," + r["pdstandard"], out p)) continue;
                r["p_num"] = p["pcode"];
                r["hidden"] = p["num"];
                r["remain"] = r["total_unit"];
                r["pright_unit"] = p["pright_unit"];
            }
            this.fill_grid(table);
        }

        /// <summary>
        /// 세금계산서합계표: the invoices of the period (New_tax by pdate; deleted ones, stat_code 04
        /// and 88, left out) summed per partner: the buyer of a sales invoice, the supplier of a
        /// purchase invoice. Columns: serial, names, cnt, supply, tax, total.
        /// </summary>
        private void fill_tax_total()
        {
            bool sale = this.Combobox_1.SelectedIndex <= 0;
            string serial = sale ? "oserial" : "moserial", names = sale ? "onames" : "monames";
            DataTable rows = this.query("tax", "select " + serial + " AS serial," + names + " AS names,count(*) AS cnt,sum(supply_price) AS supply,sum(tax_price) AS tax,sum(total_price) AS total " +
                "from New_tax where atype=? and pdate>=cdate(?) and pdate<cdate(?) and (stat_code is null or stat_code not in ('04','88')) " +
                "group by " + serial + "," + names + " order by " + names + "," + serial, sale ? 2 : 1, this.date_start(), this.date_after());
            DataTable table = new DataTable("tax_total");
            foreach (string column in new string[] { "serial", "names", "cnt", "supply", "tax", "total" })
                table.Columns.Add(column);
            double[] all = new double[4];
            foreach (DataRow r in rows.Rows)
            {
                double[] v = new double[] { this.money(r["cnt"]), this.money(r["supply"]), this.money(r["tax"]), this.money(r["total"]) };
                for (int i = 0; i < 4; i++) all[i] += v[i];
                table.Rows.Add(r["serial"], r["names"], v[0].ToString(), this.won(v[1]), this.won(v[2]), this.won(v[3]));
            }
            if (table.Rows.Count != 0)
            {
                DataRow sum = table.NewRow();
                sum.RowError = "누계";
                sum["names"] = "(누계)";
                sum["cnt"] = all[0].ToString();
                sum["supply"] = this.won(all[1]);
                sum["tax"] = this.won(all[2]);
                sum["total"] = this.won(all[3]);
                table.Rows.Add(sum);
            }
            this.fill_grid(table);
        }
        #endregion
    }
}
