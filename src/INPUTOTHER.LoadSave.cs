using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace selvalin
{
    /// <summary>
    /// The slip itself: loading a stored one (update_setting), the partner or the item and its
    /// relation, the payments (Call rows through Db_inout_call_input) and the save. 수금/지급: Appear
    /// atype 3/4 and a Supply row (Db_supply_collect_input/_update) whose total plus discount
    /// lowers the partner's receivable or payable (nright_ngive). 입출금: Appear atype 5, an Inout
    /// row of the item (Db_stand_call_input/Db_stand_call_update) and its Supply row
    /// (Db_inout_supply_input). The payments move cash (call types 1/2) or a bank account (13/14),
    /// or record a note (21/22) or a card (31/32).
    /// </summary>
    public partial class INPUTOTHER
    {
        /// <summary>
        /// Appear keyindex of the slip shown, -1 for a new slip.
        /// </summary>
        private long keyindex = -1;
        private string office_num = "0", officename = "";
        private string user_num = "0";
        /// <summary>
        /// 입출금: the item (Item num), its direction (itype 1 출금, 2 입금), its relation (irelative
        /// 1 없음, 2 거래처, 3 사원, 4 신용카드, 5 어음) and the related record.
        /// </summary>
        private string item_num = "", item_type = "1", item_relative = "1";
        private string ref_num = "0";
        /// <summary>
        /// The payments: c0..c17 in the slots of Db_inout_call_input (c16 the Call num of a stored
        /// one, "" for a new one), name and note for the list.
        /// </summary>
        private DataTable Dt_call;
        /// <summary>
        /// Call nums of stored payments removed from the list, deleted on save.
        /// </summary>
        private ArrayList del_call = new ArrayList();
        /// <summary>
        /// The account, card or note picked for the next payment: num and name.
        /// </summary>
        private string account_num = "", account_name = "";
        private static readonly string[] relations = { "", "없음", "거래처", "사원", "신용카드", "어음" };

        /// <summary>
        /// 수금 takes money in, 지급 pays out, 입출금 goes the way of its item.
        /// </summary>
        private bool money_in
        {
            get { return type == "수금전표" || (type == "입출금전표" && item_type == "2"); }
        }

        private void call_table()
        {
            Dt_call = new DataTable("call");
            for (int i = 0; i < 18; i++) Dt_call.Columns.Add("c" + i);
            Dt_call.Columns.Add("name");
            Dt_call.Columns.Add("note");
            gridMain.DataSource = Dt_call;
            del_call = new ArrayList();
        }

        #region 불러오기
        /// <summary>
        /// Loads the saved slip keyindex for fixing: its header (Db_other_supply_load or
        /// Db_other_inout_load, which read Dbconn.keyindex) and its payments (Db_trade_call).
        /// </summary>
        public void update_setting(long keyindex)
        {
            try
            {
                default_setting();
                this.keyindex = Dbconn.keyindex = keyindex;
                string[] d;
                DateTime date;
                if (type == "입출금전표")
                {
                    d = Dbconn.Db_other_inout_load();
                    // d[5] is "relation,direction" ("어음,direction,name" for a note).
                    string[] kind = (d[5] ?? "없음,출금").Split(',');
                    item_num = d[1] ?? "";
                    Textbox_item.Text = d[2] ?? "";
                    item_type = kind.Length > 1 && kind[1] == "입금" ? "2" : "1";
                    item_relative = Math.Max(1, Array.IndexOf(relations, kind[0])).ToString();
                    ref_num = d[3] == null || d[3] == "" ? "0" : d[3];
                    relation_setting();
                    Textbox_office.Text = d[4] ?? "";
                }
                else
                {
                    d = Dbconn.Db_other_supply_load();
                    office_num = d[1] == null || d[1] == "" ? "0" : d[1];
                    officename = Textbox_office.Text = d[2] ?? "";
                    user_num = d[3] == null || d[3] == "" ? "0" : d[3];
                    Textbox_user.Text = d[4] ?? "";
                    Textbox_sale.Text = d[5] ?? "0";
                    balance_setting();
                }
                if (DateTime.TryParse(d[0], out date)) Datetime_date.DateTime = date;
                Textbox_memo.Text = d[6] ?? "";

                foreach (DataRow row in Dbconn.Db_trade_call(keyindex).Rows)
                {
                    string[] call = new string[18];
                    for (int i = 0; i < call.Length; i++) call[i] = "";
                    call[0] = row["type"].ToString() == "계좌" ? "은행" : row["type"].ToString();
                    call[6] = row["call_type"].ToString();
                    call[7] = row["call_price"].ToString();
                    call[16] = row["num"].ToString();
                    call[17] = row["charge"].ToString();
                    string name = row["out_name"].ToString() != "" ? row["out_name"].ToString() : row["in_name"].ToString(), note = "";
                    if (call[0] == "은행")
                    {
                        call[8] = row["out_num"].ToString();
                        call[9] = row["out_number"].ToString();
                        call[10] = row["in_num"].ToString();
                        call[11] = row["in_number"].ToString();
                        call[12] = row["call_option"].ToString();
                        note = call[9] != "" ? call[9] : call[11];
                    }
                    else if (call[0] == "어음")
                    {
                        // Db_trade_call moves a note's in_num into card_per.
                        call[5] = row["out_num"].ToString();
                        call[8] = row["call_option"].ToString();
                        call[10] = row["card_per"].ToString();
                        name = call[5];
                        note = call[8];
                    }
                    else if (call[0] == "카드")
                    {
                        call[5] = row["out_num"].ToString();
                        call[8] = row["call_option"].ToString();
                        call[9] = row["card_per"].ToString();
                    }
                    add_call_row(call, name, note);
                }
                fill_money();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }
        #endregion

        #region 거래처, 항목
        private void search_office()
        {
            try
            {
                string cause = type == "입출금전표" ? new string[] { "", "", "거래처전체", "사원", "카드" }[Math.Min(4, Convert.ToInt32(item_relative))] : "거래처" + (type == "수금전표" ? "매출" : "매입");
                if (cause == "") return;
                using (MULTISEARCH search = new MULTISEARCH(cause, "", Dbconn))
                {
                    search.ShowDialog(this);
                    if (search.DialogResult != DialogResult.OK || search.select_num == "") return;
                    if (type == "입출금전표")
                    {
                        ref_num = search.select_num;
                        Textbox_office.Text = search.selectname;
                    }
                    else
                        set_office(search.select_num, search.selectname);
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the partner with its employee and shows its balance.
        /// </summary>
        private void set_office(string num, string name)
        {
            office_num = num;
            officename = Textbox_office.Text = name;
            string[] user = Dbconn.Db_office_user(num);
            user_num = user[0] == "" ? "0" : user[0];
            Textbox_user.Text = user[1];
            balance_setting();
        }

        /// <summary>
        /// The partner's receivable (수금) or payable (지급) from Db_search_inputother_office.
        /// </summary>
        private void balance_setting()
        {
            if (office_num == "0") { Label_balance.Text = ""; return; }
            string[] o = Dbconn.Db_search_inputother_office(office_num);
            Label_balance.Text = type == "수금전표" ? "미수금 : " + o[4] : "미지급금 : " + o[3];
        }

        private void search_item()
        {
            try
            {
                using (MULTISEARCH search = new MULTISEARCH("입출", "", Dbconn))
                {
                    search.ShowDialog(this);
                    if (search.DialogResult == DialogResult.OK && search.select_num != "")
                        set_item(search.select_num);
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the 입출금 item (a row of Db_search_inout, which names the direction in uact and the
        /// relation in relative): its name, direction and relation. The payments already listed
        /// take the new direction.
        /// </summary>
        private void set_item(string num)
        {
            foreach (DataRow row in Dbconn.Db_search_inout("", "").Rows)
            {
                if (row["num"].ToString() != num) continue;
                item_num = num;
                Textbox_item.Text = row["iuname"].ToString();
                item_type = row["uact"].ToString() == "입금" ? "2" : "1";
                item_relative = Math.Max(1, Array.IndexOf(relations, row["relative"].ToString())).ToString();
                ref_num = "0";
                Textbox_office.Text = "";
                relation_setting();
                foreach (DataRow call in Dt_call.Rows) call["c6"] = call_type(call["c0"].ToString());
                break;
            }
        }

        /// <summary>
        /// 입출금: the related record is picked only for items related to a partner, an employee
        /// or a card.
        /// </summary>
        private void relation_setting()
        {
            bool show = item_relative == "2" || item_relative == "3" || item_relative == "4";
            Label_office.Text = relations[Math.Min(5, Math.Max(1, Convert.ToInt32(item_relative)))] + ":";
            Label_office.Visible = Textbox_office.Visible = Button_office.Visible = show;
            Label_balance.Text = item_num == "" ? "" : (item_type == "2" ? "입금항목" : "출금항목");
        }
        #endregion

        #region 결제
        /// <summary>
        /// The Call type of a payment: cash 1/2, bank 13/14, note 21 (received) or 22 (given),
        /// card 31/32, by the way the money goes.
        /// </summary>
        private string call_type(string kind)
        {
            switch (kind)
            {
                case "현금": return money_in ? "1" : "2";
                case "은행": return money_in ? "13" : "14";
                case "어음": return money_in ? "21" : "22";
                case "카드": return money_in ? "31" : "32";
            }
            return "";
        }

        private void search_account()
        {
            try
            {
                string kind = Combobox_kind.Text;
                if (kind != "은행" && kind != "카드") return;
                using (MULTISEARCH search = new MULTISEARCH(kind == "은행" ? "계좌" : "카드", "", Dbconn))
                {
                    search.ShowDialog(this);
                    if (search.DialogResult == DialogResult.OK && search.select_num != "")
                        set_account(search.select_num, search.selectname);
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void set_account(string num, string name)
        {
            account_num = num;
            account_name = Textbox_account.Text = name;
        }

        /// <summary>
        /// Adds the payment typed in the entry row: its kind, amount, account or card, and a note's
        /// number and due date (yyyyMMdd).
        /// </summary>
        private void add_call()
        {
            try
            {
                string kind = Combobox_kind.Text;
                long price = Dbconn.ConvertInt64(Dbconn.decom(Textbox_price.Text));
                if (price <= 0)
                {
                    XtraMessageBox.Show("금액을 입력해 주십시요.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Textbox_price.Focus();
                    return;
                }
                if ((kind == "은행" || kind == "카드") && account_num == "")
                {
                    XtraMessageBox.Show((kind == "은행" ? "계좌" : "카드") + "를 선택해 주십시요.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (kind == "어음" && Textbox_number.Text.Trim() == "")
                {
                    XtraMessageBox.Show("어음번호를 입력해 주십시요.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Textbox_number.Focus();
                    return;
                }
                string[] call = new string[18];
                for (int i = 0; i < call.Length; i++) call[i] = "";
                call[0] = kind;
                call[6] = call_type(kind);
                call[7] = price.ToString();
                call[17] = "0";
                string name = account_name, note = "";
                if (kind == "은행")
                {
                    string number = "";
                    foreach (DataRow bank in Dbconn.Db_search_bank("").Rows)
                        if (bank["num"].ToString() == account_num) number = bank["banumber"].ToString();
                    call[money_in ? 10 : 8] = account_num;
                    call[money_in ? 11 : 9] = note = number;
                    call[12] = "0";
                }
                else if (kind == "어음")
                {
                    call[5] = name = Textbox_number.Text.Trim();
                    call[8] = note = Dbconn.ConvertInt64(Textbox_due.Text.Trim()).ToString();
                }
                else if (kind == "카드")
                {
                    call[5] = account_num;
                    call[8] = "0";
                    call[9] = Dbconn.Db_load_cardname(account_num)[1];
                    if (call[9] == "") call[9] = "0";
                }
                else name = "";
                add_call_row(call, name, note);
                Textbox_price.Text = Textbox_number.Text = Textbox_due.Text = "";
                set_account("", "");
                fill_money();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void add_call_row(string[] call, string name, string note)
        {
            DataRow row = Dt_call.NewRow();
            for (int i = 0; i < call.Length; i++) row[i] = call[i];
            row["name"] = name;
            row["note"] = note;
            Dt_call.Rows.Add(row);
        }

        /// <summary>
        /// Delete removes the focused payment; a stored one is deleted on save.
        /// </summary>
        private void gviewMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || gviewMain.FocusedRowHandle < 0) return;
            DataRow row = Dt_call.Rows[gviewMain.GetFocusedDataSourceRowIndex()];
            if (row["c16"].ToString() != "") del_call.Add(row["c16"].ToString());
            Dt_call.Rows.Remove(row);
            fill_money();
        }

        private long total()
        {
            long sum = 0;
            foreach (DataRow row in Dt_call.Rows) sum += Dbconn.ConvertInt64(row["c7"].ToString());
            return sum;
        }

        private void fill_money()
        {
            Label_total.Text = "합계 : " + Dbconn.com_clong(total().ToString(), true);
        }
        #endregion

        #region 저장
        /// <summary>
        /// Stores the slip: a new one gets its Appear keyindex (Db_appear_input), a stored one keeps
        /// it and its Supply and Inout rows are written again; then every payment is inserted, or
        /// updated when it was stored (Db_inout_call_input), and the removed ones deleted.
        /// </summary>
        private bool save_input()
        {
            try
            {
                if (type != "입출금전표" && office_num == "0")
                {
                    XtraMessageBox.Show("거래처를 선택해 주십시요", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (type == "입출금전표" && item_num == "")
                {
                    XtraMessageBox.Show("입출금항목을 선택해 주십시요", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (Dt_call.Rows.Count == 0)
                {
                    XtraMessageBox.Show("입력된 결제내역이 없습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                string atype = type == "수금전표" ? "3" : type == "지급전표" ? "4" : "5";
                string date = Datetime_date.DateTime.ToString("u").Substring(0, 10);
                string sum = total().ToString();
                bool fix = keyindex != -1 && !Dbconn.Db_appear_check(keyindex);
                if (fix) Dbconn.keyindex = keyindex;
                else
                {
                    keyindex = Dbconn.Db_appear_input(date, Convert.ToInt32(atype));
                    if (keyindex == 0) { keyindex = -1; return false; }
                    foreach (DataRow row in Dt_call.Rows) row["c16"] = "";
                    del_call.Clear();
                }

                bool ok;
                if (type == "입출금전표")
                {
                    string[] stand_call = { item_num, date, item_type, ref_num, sum, "", Textbox_memo.Text, item_relative };
                    string[] inout_supply = { relations[Convert.ToInt32(item_relative)], ref_num, sum, date };
                    if (fix)
                    {
                        Dbconn.Db_stand_inout_del(keyindex);
                        ok = Dbconn.Db_stand_call_update(stand_call, inout_supply);
                    }
                    else
                        ok = Dbconn.Db_stand_call_input(stand_call, keyindex) && Dbconn.Db_inout_supply_input(inout_supply, keyindex);
                }
                else
                {
                    string[] supply = { atype, "", date, office_num, user_num, sum, Dbconn.decom(Textbox_sale.Text == "" ? "0" : Textbox_sale.Text), Textbox_memo.Text };
                    if (fix)
                    {
                        ok = Dbconn.Db_supply_collect_update(supply, keyindex);
                        // The notes and cards of the slip write their Inout rows again below.
                        Dbconn.delete_inout();
                    }
                    else
                        ok = Dbconn.Db_supply_collect_input(supply, keyindex);
                }
                if (!ok) return false;

                foreach (string num in del_call) Dbconn.delete_call_num(num);
                foreach (DataRow row in Dt_call.Rows)
                {
                    string[] call = new string[18];
                    for (int i = 0; i < call.Length; i++) call[i] = row[i].ToString();
                    call[1] = atype;
                    call[2] = date;
                    call[3] = type == "입출금전표" ? (item_relative == "2" ? ref_num : "0") : office_num;
                    call[4] = type == "입출금전표" ? (item_relative == "3" ? ref_num : "0") : user_num;
                    Dbconn.Db_inout_call_input(call, keyindex);
                }
                // Read back, so that the new payments carry their Call num.
                update_setting(keyindex);
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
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
        #endregion
    }
}
