using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace selvalin
{
    /// <summary>
    /// The assembly slip itself: Appear atype 7 with a BuySell header, and its BuySell_products
    /// lines through Db_buysell_product_input: the product made (atype 7, sub_type 21 조립입고)
    /// and the parts its BOM uses (atype 6, sub_type 20 조립출고), so the stock (atype 1, 7, 93, 99
    /// in, 2 and 6 out) moves from the parts to the product. The parts go at their average cost
    /// and the product at the parts' cost per piece made.
    /// </summary>
    public partial class INPUTBOM
    {
        /// <summary>
        /// Appear keyindex of the slip shown, -1 for a new slip.
        /// </summary>
        private long keyindex = -1;
        private string product_num = "";
        /// <summary>
        /// The parts: pnum, pname, pstandard, punit, unit (per piece made), need (for the amount),
        /// price (average cost), total.
        /// </summary>
        private DataTable Dt_part;

        private void part_table()
        {
            Dt_part = new DataTable("part");
            foreach (string c in new string[] { "pnum", "pname", "pstandard", "punit", "unit", "need", "price", "total" })
                Dt_part.Columns.Add(c);
            gridMain.DataSource = Dt_part;
        }

        /// <summary>
        /// Loads the saved assembly slip keyindex for fixing: the date and memo (Db_trade_first),
        /// the product made and the parts used (Db_trade_products).
        /// </summary>
        public void Load_base_information(long keyindex)
        {
            try
            {
                default_setting();
                this.keyindex = keyindex;
                string[] first = Dbconn.Db_trade_first(keyindex);
                DateTime date;
                if (DateTime.TryParse(first[0], out date)) Datetime_date.DateTime = date;
                Textbox_memo.Text = first[13];
                DataTable lines = Dbconn.Db_trade_products(keyindex).Copy();
                foreach (DataRow p in lines.Rows)
                {
                    if (p["sub_type"].ToString() == "21")
                    {
                        product_num = p["p_num"].ToString();
                        Textbox_product.Text = (p["pname"] + " " + p["pstandard"]).Trim();
                        Textbox_amount.Text = p["unit"].ToString();
                    }
                }
                double amount = to_double(Textbox_amount.Text);
                foreach (DataRow p in lines.Rows)
                {
                    if (p["sub_type"].ToString() != "20") continue;
                    double need = to_double(p["unit"]);
                    add_part(p["p_num"].ToString(), p["pname"].ToString(), p["pstandard"].ToString(), p["punit"].ToString(), amount == 0 ? need : need / amount);
                }
                fill_parts();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Picks the product to make among the products that have a BOM (MULTISEARCH's BOM list).
        /// </summary>
        private void search_product()
        {
            try
            {
                using (MULTISEARCH search = new MULTISEARCH("상품조립", "", Dbconn))
                {
                    search.ShowDialog(this);
                    if (search.DialogResult == DialogResult.OK && search.select_num != "")
                        set_product(search.select_num);
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the product made and lists the parts of its BOM (Db_load_source_product).
        /// </summary>
        private void set_product(string pnum)
        {
            string[] name = Dbconn.Db_load_bom(pnum);
            product_num = pnum;
            Textbox_product.Text = (name[0] + " " + name[1]).Trim();
            part_table();
            foreach (DataRow p in Dbconn.Db_load_source_product(Convert.ToInt32(pnum)).Rows)
                add_part(p["pnum"].ToString(), p["pname"].ToString(), p["pstandard"].ToString(), p["punit"].ToString(), to_double(p["unit"]));
            fill_parts();
        }

        private void add_part(string pnum, string pname, string pstandard, string punit, double unit)
        {
            DataTable infor = Dbconn.Db_product_info(pnum, "0", "매입");
            double price = infor.Rows.Count > 0 ? to_double(infor.Rows[0]["stock_price"]) : 0;
            Dt_part.Rows.Add(pnum, pname, pstandard, punit, unit.ToString(), "", price.ToString(), "");
        }

        /// <summary>
        /// The need of every part and its cost for the amount to make.
        /// </summary>
        private void fill_parts()
        {
            double amount = to_double(Textbox_amount.Text);
            foreach (DataRow p in Dt_part.Rows)
            {
                double need = to_double(p["unit"]) * amount;
                p["need"] = Dbconn.com(need.ToString(), true, "unit");
                p["total"] = Dbconn.com_clong((need * to_double(p["price"])).ToString(), true);
            }
        }

        private void Textbox_amount_Leave(object sender, EventArgs e)
        {
            fill_parts();
        }

        /// <summary>
        /// Stores the slip: a new one gets its Appear keyindex (Db_appear_input) and BuySell row
        /// (Db_buysell_input); a stored one is rewritten (Db_buysell_updates) after its lines are
        /// cleared (delete_products_part). Then the product line and the part lines go in.
        /// </summary>
        private bool save_input()
        {
            try
            {
                double amount = to_double(Textbox_amount.Text);
                if (product_num == "")
                {
                    XtraMessageBox.Show("조립상품을 선택해 주십시요.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (amount <= 0)
                {
                    XtraMessageBox.Show("수량을 입력해 주십시요.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Textbox_amount.Focus();
                    return false;
                }
                if (Dt_part.Rows.Count == 0)
                {
                    XtraMessageBox.Show("조립상품의 구성상품(BOM)이 없습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                fill_parts();
                string date = Datetime_date.DateTime.ToString("u").Substring(0, 10);
                double cost = 0;
                foreach (DataRow p in Dt_part.Rows) cost += to_double(p["unit"]) * amount * to_double(p["price"]);
                string total = Dbconn.ConvertInt64(cost).ToString();

                string[] db_input = new string[19];
                for (int i = 0; i < db_input.Length; i++) db_input[i] = "0";
                db_input[0] = date;
                db_input[3] = "3";
                db_input[4] = db_input[7] = db_input[10] = total;
                db_input[11] = "7";
                db_input[12] = db_input[13] = "";
                db_input[15] = Textbox_memo.Text;
                db_input[18] = "";

                if (keyindex != -1 && !Dbconn.Db_appear_check(keyindex))
                {
                    Dbconn.keyindex = keyindex;
                    if (!Dbconn.Db_buysell_updates(db_input, keyindex)) return false;
                    Dbconn.delete_products_part(keyindex);
                }
                else
                {
                    keyindex = Dbconn.Db_appear_input(date, 7);
                    if (keyindex == 0 || !Dbconn.Db_buysell_input(db_input, keyindex))
                    {
                        keyindex = -1;
                        return false;
                    }
                }

                Dbconn.Db_buysell_product_input(line(product_num, amount, cost / amount, "21", "7", date), 0, keyindex);
                for (int i = 0; i < Dt_part.Rows.Count; i++)
                {
                    DataRow p = Dt_part.Rows[i];
                    Dbconn.Db_buysell_product_input(line(p["pnum"].ToString(), to_double(p["unit"]) * amount, to_double(p["price"]), "20", "6", date), i + 1, keyindex);
                }
                Dbconn.keyindex = keyindex;
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// One line in the slots of Db_buysell_product_input, without a partner and without tax.
        /// </summary>
        private string[] line(string pnum, double unit, double price, string sub_type, string atype, string date)
        {
            price = Math.Round(price, Math.Max(0, Math.Min(Dbconn.dot, 10)), MidpointRounding.AwayFromZero);
            return new string[] { pnum, "0", "0", unit.ToString(), price.ToString(), "3", sub_type, "", date, atype, "0",
                Dbconn.ConvertInt64(unit * price).ToString(), "0", "", "" };
        }

        /// <summary>
        /// Saves, refreshes the daily list and, as the trade slip does, starts the next slip
        /// unless the trial limit ends the entry.
        /// </summary>
        private void save_go()
        {
            if (!save_input()) return;
            Main.update_list(keyindex);
            if (!Main.asign_check())
            {
                Close();
                return;
            }
            default_setting();
        }

        private double to_double(object value)
        {
            double result;
            return double.TryParse(Dbconn.decom(value == null ? "" : value.ToString()).Trim(), out result) ? result : 0;
        }
    }
}
