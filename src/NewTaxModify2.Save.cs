/*
 * Saves the amended tax invoice rows that this form builds from a previously issued invoice, and
 * handles the form's load, paint and refresh events. TaxModifyDataBind loads the original row into
 * taxDt and the rate into taxRate, then fills the controls for the current modifyMode.
 * Button_save_Click later copies that row and reshapes it by mode, for example by negating
 * amounts, replacing dates or taking amounts from the spin editors. It then hands each resulting
 * row to Db_insert, which takes a new serial and key from Dbconn, stores the row and leaves the
 * key in the keys field for the save handler to read right after the call. Modes 01 and 05 store a
 * negating row and then a positive row, modes 02 to 04 and 06 store one row, and the stored keys
 * are passed to frmRegister to open the saved invoices.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace selvalin {
    public partial class NewTaxModify2 : DevExpress.XtraEditors.XtraForm {
        // Set once the negating row of mode 01 or 05 is stored, so a repeated save writes only
        // the positive row and opens the negating row already stored in keys1.
        private bool negatingRowSaved = false;
        /// <summary>
        /// Needs TaxModifyDataBind to have filled taxDt, since every mode starts from its first
        /// row. A modifyMode outside 01 to 06 stores nothing and shows nothing. An exception
        /// anywhere is reported through Dbconn.exception and the form stays open.
        /// </summary>
        private void Button_save_Click(object sender, System.EventArgs e) {
            try {
                DataRow taxInsert;
                DataRow taxInsert2 = null;
                long supply_price = 0;
                long tax_price = 0;
                // insert tracks the first or only row and insert2 tracks the positive row of modes
                // 01 and 05; each stays false unless Db_insert returns true.
                bool insert = false;
                bool insert2 = false;

                // Cleared so a key from an earlier click is never reported; Db_insert overwrites
                // it with the key of the row it stores.
                keys = 0;
                // taxDt.Copy() builds an independent table, so edits to this row never touch
                // taxDt, and a repeated click starts again from the loaded values.
                taxInsert = taxDt.Copy().Rows[0];

                switch (modifyMode) {
                    // Mode 01 stores the original row with every amount sign-flipped, then a
                    // positive row dated from dtModify22 that can carry refreshed office data.
                    case "01":
                        // A second independent copy, so this row keeps the original positive
                        // amounts while taxInsert is negated.
                        taxInsert2 = taxDt.Copy().Rows[0];
                        // Each amount is parsed and multiplied by -1, so a supply of 100000 is
                        // stored as -100000; pdate and memos of this row stay as loaded.
                        taxInsert["supply_price"] = Dbconn.ConvertInt64(taxInsert["supply_price"].ToString()) * -1;
                        taxInsert["total_price"] = Dbconn.ConvertInt64(taxInsert["total_price"].ToString()) * -1;
                        taxInsert["tax_price"] = Dbconn.ConvertInt64(taxInsert["tax_price"].ToString()) * -1;
                        // Line columns may be empty; an empty one becomes 0 instead of being
                        // parsed, so an unused line stays 0 after negation.
                        taxInsert["unit_0"] = (taxInsert["unit_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_0"]) * -1 : 0);
                        taxInsert["supply_0"] = (taxInsert["supply_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_0"]) * -1 : 0);
                        taxInsert["tax_0"] = (taxInsert["tax_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_0"]) * -1 : 0);
                        taxInsert["unit_1"] = (taxInsert["unit_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_1"]) * -1 : 0);
                        taxInsert["supply_1"] = (taxInsert["supply_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_1"]) * -1 : 0);
                        taxInsert["tax_1"] = (taxInsert["tax_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_1"]) * -1 : 0);
                        taxInsert["unit_2"] = (taxInsert["unit_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_2"]) * -1 : 0);
                        taxInsert["supply_2"] = (taxInsert["supply_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_2"]) * -1 : 0);
                        taxInsert["tax_2"] = (taxInsert["tax_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_2"]) * -1 : 0);
                        taxInsert["unit_3"] = (taxInsert["unit_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_3"]) * -1 : 0);
                        taxInsert["supply_3"] = (taxInsert["supply_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_3"]) * -1 : 0);
                        taxInsert["tax_3"] = (taxInsert["tax_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_3"]) * -1 : 0);

                        if (!negatingRowSaved) {
                            insert = negatingRowSaved = Db_insert(taxInsert);
                            // keys1 must be captured right after this call, because the next
                            // Db_insert overwrites keys with the positive row's key.
                            keys1 = keys;
                        } else insert = true;
                        // If the next Db_insert throws before it assigns a new key, keys stays 0.
                        keys = 0;

                        // taxInsert's pdate was never changed, so memos records the first ten
                        // characters of the original date while pdate takes the date picked in
                        // dtModify22; a pdate string shorter than ten characters throws and lands
                        // in the catch.
                        taxInsert2["memos"] = (taxInsert["pdate"].ToString()).Substring(0, 10);
                        taxInsert2["pdate"] = dtModify22.DateTime.ToString("yyyy-MM-dd");
                        // o_data is filled only by quick_fill_office_data when office_num is not
                        // "0"; when it is null the office columns keep the original invoice's
                        // values. The indexes must match the array layout Db_office_load returns.
                        if (o_data != null) {
                            taxInsert2["o_num"] = office_num;
                            taxInsert2["oserial"] = o_data[6];
                            taxInsert2["onames"] = o_data[1];
                            taxInsert2["oname"] = o_data[4];
                            taxInsert2["oaddress1"] = o_data[11];
                            taxInsert2["oaddress2"] = o_data[12];
                            taxInsert2["ooption1"] = o_data[14];
                            taxInsert2["ooption2"] = o_data[15];
                            taxInsert2["oemail"] = o_data[9];
                        }
                        // The amounts are re-parsed to Int64 without a sign change; tax_price is
                        // left as loaded when taxRate is zero.
                        taxInsert2["supply_price"] = Dbconn.ConvertInt64(taxInsert2["supply_price"].ToString());
                        taxInsert2["total_price"] = Dbconn.ConvertInt64(taxInsert2["total_price"].ToString());
                        if (taxRate != 0) {
                            taxInsert2["tax_price"] = Dbconn.ConvertInt64(taxInsert2["tax_price"].ToString());
                        }
                        insert2 = Db_insert(taxInsert2);
                        break;
                    case "02":
                        taxInsert["memos"] = (taxInsert["pdate"].ToString()).Substring(0, 10);
                        taxInsert["pdate"] = dtModify32.DateTime.ToString("yyyy-MM-dd");
                        supply_price = Dbconn.ConvertInt64(txtModifySupply3.Value);
                        tax_price = Dbconn.ConvertInt64(txtModifyVat3.Value);
                        taxInsert["supply_price"] = supply_price;
                        // tax_price is overwritten only with a non-zero taxRate; otherwise the
                        // loaded value stays, while the total still adds the editor's tax value.
                        if (taxRate != 0) taxInsert["tax_price"] = tax_price;
                        taxInsert["total_price"] = supply_price + tax_price;
                        taxInsert["unit_0"] = taxInsert["price_0"] = 0;
                        taxInsert["supply_0"] = supply_price;
                        taxInsert["tax_0"] = tax_price;
                        taxInsert["unit_1"] = taxInsert["supply_1"] = taxInsert["tax_1"] = 0;
                        taxInsert["unit_2"] = taxInsert["supply_2"] = taxInsert["tax_2"] = 0;
                        taxInsert["unit_3"] = taxInsert["supply_3"] = taxInsert["tax_3"] = 0;
                        insert = Db_insert(taxInsert);
                        break;
                    // Mode 03 stores one negative row from txtModifySupply4 and txtModifyVat4,
                    // dated from dtModify42.
                    case "03":
                        taxInsert["memos"] = (taxInsert["pdate"].ToString()).Substring(0, 10);
                        taxInsert["pdate"] = dtModify42.DateTime.ToString("yyyy-MM-dd");
                        taxInsert["supply_price"] = Dbconn.ConvertInt64((decimal)(txtModifySupply4.Value)) * -1;
                        taxInsert["tax_price"] = Dbconn.ConvertInt64((decimal)(txtModifyVat4.Value)) * -1;
                        taxInsert["total_price"] = Dbconn.ConvertInt64((decimal)(txtModifySupply4.Value)) * -1 + Dbconn.ConvertInt64((decimal)(txtModifyVat4.Value)) * -1;
                        taxInsert["unit_0"] = (-1);
                        taxInsert["supply_0"] = Dbconn.ConvertInt64((decimal)(txtModifySupply4.Value)) * -1;
                        taxInsert["tax_0"] = Dbconn.ConvertInt64((decimal)(txtModifyVat4.Value)) * -1;
                        taxInsert["unit_1"] = taxInsert["supply_1"] = taxInsert["tax_1"] = 0;
                        taxInsert["unit_2"] = taxInsert["supply_2"] = taxInsert["tax_2"] = 0;
                        taxInsert["unit_3"] = taxInsert["supply_3"] = taxInsert["tax_3"] = 0;
                        insert = Db_insert(taxInsert);
                        break;
                    // Mode 04 negates every amount of the original row like mode 01, but stores
                    // only that row, dated from dtMonth12, with the original date kept in memos.
                    case "04":
                        taxInsert["memos"] = (taxInsert["pdate"].ToString()).Substring(0, 10);
                        taxInsert["pdate"] = dtMonth12.DateTime.ToString("yyyy-MM-dd");
                        taxInsert["supply_price"] = Dbconn.ConvertInt64(taxInsert["supply_price"].ToString()) * -1;
                        taxInsert["tax_price"] = Dbconn.ConvertInt64(taxInsert["tax_price"].ToString()) * -1;
                        taxInsert["total_price"] = Dbconn.ConvertInt64(taxInsert["total_price"].ToString()) * -1;
                        taxInsert["unit_0"] = (taxInsert["unit_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_0"]) * -1 : 0);
                        taxInsert["supply_0"] = (taxInsert["supply_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_0"]) * -1 : 0);
                        taxInsert["tax_0"] = (taxInsert["tax_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_0"]) * -1 : 0);
                        taxInsert["unit_1"] = (taxInsert["unit_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_1"]) * -1 : 0);
                        taxInsert["supply_1"] = (taxInsert["supply_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_1"]) * -1 : 0);
                        taxInsert["tax_1"] = (taxInsert["tax_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_1"]) * -1 : 0);
                        taxInsert["unit_2"] = (taxInsert["unit_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_2"]) * -1 : 0);
                        taxInsert["supply_2"] = (taxInsert["supply_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_2"]) * -1 : 0);
                        taxInsert["tax_2"] = (taxInsert["tax_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_2"]) * -1 : 0);
                        taxInsert["unit_3"] = (taxInsert["unit_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_3"]) * -1 : 0);
                        taxInsert["supply_3"] = (taxInsert["supply_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_3"]) * -1 : 0);
                        taxInsert["tax_3"] = (taxInsert["tax_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_3"]) * -1 : 0);
                        insert = Db_insert(taxInsert);
                        break;
                    // Mode 05 stores the same negating row as mode 01, then a positive row that
                    // keeps the supply amounts but is stored with tax_option 4 and zero tax.
                    case "05":
                        taxInsert2 = taxDt.Copy().Rows[0];
                        taxInsert["supply_price"] = Dbconn.ConvertInt64(taxInsert["supply_price"].ToString()) * -1;
                        taxInsert["total_price"] = Dbconn.ConvertInt64(taxInsert["total_price"].ToString()) * -1;
                        taxInsert["tax_price"] = Dbconn.ConvertInt64(taxInsert["tax_price"].ToString()) * -1;
                        taxInsert["unit_0"] = (taxInsert["unit_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_0"]) * -1 : 0);
                        taxInsert["supply_0"] = (taxInsert["supply_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_0"]) * -1 : 0);
                        taxInsert["tax_0"] = (taxInsert["tax_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_0"]) * -1 : 0);
                        taxInsert["unit_1"] = (taxInsert["unit_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_1"]) * -1 : 0);
                        taxInsert["supply_1"] = (taxInsert["supply_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_1"]) * -1 : 0);
                        taxInsert["tax_1"] = (taxInsert["tax_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_1"]) * -1 : 0);
                        taxInsert["unit_2"] = (taxInsert["unit_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_2"]) * -1 : 0);
                        taxInsert["supply_2"] = (taxInsert["supply_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_2"]) * -1 : 0);
                        taxInsert["tax_2"] = (taxInsert["tax_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_2"]) * -1 : 0);
                        taxInsert["unit_3"] = (taxInsert["unit_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_3"]) * -1 : 0);
                        taxInsert["supply_3"] = (taxInsert["supply_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_3"]) * -1 : 0);
                        taxInsert["tax_3"] = (taxInsert["tax_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_3"]) * -1 : 0);

                        // Same flag logic as mode 01: after a stored negating row, a repeated
                        // click reuses keys1 and writes only the positive row.
                        if (!negatingRowSaved) {
                            insert = negatingRowSaved = Db_insert(taxInsert);
                            keys1 = keys;
                        } else insert = true;
                        keys = 0;

                        // Unlike mode 01, memos and pdate of the positive row both come from date
                        // pickers, dtModify52 and dtModify53.
                        taxInsert2["memos"] = dtModify52.DateTime.ToString("yyyy-MM-dd");
                        taxInsert2["pdate"] = dtModify53.DateTime.ToString("yyyy-MM-dd");
                        taxInsert2["tax_option"] = 4;//공급가액 변동으로 과세형태 무조건 영세율 영세율
                        // Zeroing the field makes Db_insert write 0 in @tax for the positive row,
                        // while the negating row above was already stored with the loaded rate.
                        // The field stays 0 for the rest of the form's life.
                        taxRate = 0;
                        // Set from supply_price before the line folding below, so the header total
                        // equals the original supply and the header tax becomes 0.
                        taxInsert2["total_price"] = taxInsert2["supply_price"];
                        taxInsert2["tax_price"] = Dbconn.ConvertInt64((decimal)0);
                        if (taxInsert["tax_option"].ToString() == "2") {//영세율 종전계산서가 면세일경우 비용에 부가세 포함
                            taxInsert2["supply_0"] = Dbconn.ConvertInt64(taxInsert2["supply_0"]) + Dbconn.ConvertInt64(taxInsert2["tax_0"]);
                            if (taxInsert2["supply_1"].ToString() != "") taxInsert2["supply_1"] = Dbconn.ConvertInt64(taxInsert2["supply_1"]) + Dbconn.ConvertInt64(taxInsert2["tax_1"]);
                            if (taxInsert2["supply_2"].ToString() != "") taxInsert2["supply_2"] = Dbconn.ConvertInt64(taxInsert2["supply_2"]) + Dbconn.ConvertInt64(taxInsert2["tax_2"]);
                            if (taxInsert2["supply_3"].ToString() != "") taxInsert2["supply_3"] = Dbconn.ConvertInt64(taxInsert2["supply_3"]) + Dbconn.ConvertInt64(taxInsert2["tax_3"]);
                        }
                        taxInsert2["tax_0"] = Dbconn.ConvertInt64((decimal)0).ToString();
                        if (taxInsert2["supply_1"].ToString() != "") taxInsert2["tax_1"] = Dbconn.ConvertInt64((decimal)0).ToString();
                        if (taxInsert2["supply_2"].ToString() != "") taxInsert2["tax_2"] = Dbconn.ConvertInt64((decimal)0).ToString();
                        if (taxInsert2["supply_3"].ToString() != "") taxInsert2["tax_3"] = Dbconn.ConvertInt64((decimal)0).ToString();
                        insert2 = Db_insert(taxInsert2);
                        break;
                    // Mode 06 negates every amount, copies the original date into memos and keeps
                    // pdate unchanged.
                    case "06":
                        taxInsert["memos"] = ((taxInsert["pdate"].ToString()).Substring(0, 10));
                        taxInsert["supply_price"] = Dbconn.ConvertInt64(taxInsert["supply_price"].ToString()) * -1;
                        taxInsert["total_price"] = Dbconn.ConvertInt64(taxInsert["total_price"].ToString()) * -1;
                        taxInsert["tax_price"] = Dbconn.ConvertInt64(taxInsert["tax_price"].ToString()) * -1;
                        taxInsert["unit_0"] = (taxInsert["unit_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_0"]) * -1 : 0);
                        taxInsert["supply_0"] = (taxInsert["supply_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_0"]) * -1 : 0);
                        taxInsert["tax_0"] = (taxInsert["tax_0"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_0"]) * -1 : 0);
                        taxInsert["unit_1"] = (taxInsert["unit_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_1"]) * -1 : 0);
                        taxInsert["supply_1"] = (taxInsert["supply_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_1"]) * -1 : 0);
                        taxInsert["tax_1"] = (taxInsert["tax_1"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_1"]) * -1 : 0);
                        taxInsert["unit_2"] = (taxInsert["unit_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_2"]) * -1 : 0);
                        taxInsert["supply_2"] = (taxInsert["supply_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_2"]) * -1 : 0);
                        taxInsert["tax_2"] = (taxInsert["tax_2"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_2"]) * -1 : 0);
                        taxInsert["unit_3"] = (taxInsert["unit_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["unit_3"]) * -1 : 0);
                        taxInsert["supply_3"] = (taxInsert["supply_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["supply_3"]) * -1 : 0);
                        taxInsert["tax_3"] = (taxInsert["tax_3"].ToString() != "" ? Dbconn.ConvertInt64(taxInsert["tax_3"]) * -1 : 0);
                        insert = Db_insert(taxInsert);
                        break;
                }

                // A single-row mode shows nothing extra on failure; the only report is what
                // Dbconn.exception shows from inside Db_insert.
                switch (modifyMode) {
                    case "02":
                    case "03":
                    case "04":
                    case "06":
                        if (insert) {
                            DialogResult res = System.Windows.Forms.MessageBox.Show("저장되었습니다. 수정계산서를 확인해주십시요", "확인", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            // The mode and key are set on frmRegister before newTaxExecute is
                            // called with the same key, then the form closes.
                            frmRegister.NewTaxMode = "2";
                            frmRegister.NewTaxKey = keys;
                            frmRegister.newTaxExecute("수정", keys);
                            this.Close();
                        }
                        break;
                    // Both rows must report success. The negating row is opened first through
                    // keys1, then the positive row through keys. On a repeated click insert is
                    // already true through the flag, and keys1 still holds the key from the
                    // earlier click.
                    case "01":
                    case "05":
                        if (insert && insert2) {
                            DialogResult res = System.Windows.Forms.MessageBox.Show("저장되었습니다. 1번 부(-)수정계산서를 확인해주세요", "확인", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            frmRegister.NewTaxMode = "2";
                            frmRegister.NewTaxKey = keys1;
                            frmRegister.newTaxExecute("수정", keys1);
                            res = System.Windows.Forms.MessageBox.Show("저장되었습니다. 2번 정(+)수정계산서를 확인해주세요", "확인", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            frmRegister.NewTaxMode = "2";
                            frmRegister.NewTaxKey = keys;
                            frmRegister.newTaxExecute("수정", keys);
                            this.Close();
                        } else {
                            // The form stays open so the entries can be corrected; if the negating
                            // row was already stored, the next click writes only the positive row.
                            DialogResult res = System.Windows.Forms.MessageBox.Show("계산서가 저장되지 않았습니다. 작성내용을 확인바랍니다.", "확인", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }

                        break;
                }
            } catch (System.Exception i) {
                Dbconn.exception(i.ToString());
            }
        }

        /// <summary>
        /// DB저장 - 계산서 발행
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private bool Db_insert(DataRow dr) {
            // Takes a new serial and key, binds every column of dr plus fixed and mode values, and
            // saves through Dbconn.Db_New_tax_save. Returns true when nothing threw; otherwise it
            // reports the exception and returns false.
            try {
                DataRow taxInsert = dr;
                // Passes the first twelve characters of the row's tax_number and the tax_type
                // field; a tax_number shorter than twelve characters throws, and the method
                // returns false.
                tax_number = Dbconn.Db_tax_serial_modify(taxInsert["tax_number"].ToString().Substring(0, 12), tax_type);
                // This sets the keys field the caller reads after return; keys keeps this value
                // even if a later step throws and nothing is saved.
                keys = Dbconn.Db_tax_num_input(2);

                // The command uses the shared Dbconn.Oledbconn connection; no command text is set
                // here.
                OleDbCommand Command = new OleDbCommand();
                Command.Connection = Dbconn.Oledbconn;
                // OleDbCommand binds parameters by position rather than by name, so reordering
                // these calls changes which value lands in which column.
                Command.Parameters.AddWithValue("@moserial", taxInsert["moserial"].ToString());
                Command.Parameters.AddWithValue("@monames", taxInsert["monames"].ToString());
                Command.Parameters.AddWithValue("@moname", taxInsert["moname"].ToString());
                Command.Parameters.AddWithValue("@moaddress1", taxInsert["moaddress1"].ToString());
                Command.Parameters.AddWithValue("@moaddress2", taxInsert["moaddress2"].ToString());
                Command.Parameters.AddWithValue("@mooption1", taxInsert["mooption1"].ToString());
                Command.Parameters.AddWithValue("@mooption2", taxInsert["mooption2"].ToString());
                Command.Parameters.AddWithValue("@moemail", taxInsert["moemail"].ToString());
                Command.Parameters.AddWithValue("@oserial", taxInsert["oserial"].ToString());
                Command.Parameters.AddWithValue("@onames", taxInsert["onames"].ToString());
                Command.Parameters.AddWithValue("@oname", taxInsert["oname"].ToString());
                Command.Parameters.AddWithValue("@oaddress1", taxInsert["oaddress1"].ToString());
                Command.Parameters.AddWithValue("@oaddress2", taxInsert["oaddress2"].ToString());
                Command.Parameters.AddWithValue("@ooption1", taxInsert["ooption1"].ToString());
                Command.Parameters.AddWithValue("@ooption2", taxInsert["ooption2"].ToString());
                Command.Parameters.AddWithValue("@oemail", taxInsert["oemail"].ToString());
                // Only the first ten characters of pdate are sent, and the same cut applies to
                // both search dates below.
                Command.Parameters.AddWithValue("@pdate", (taxInsert["pdate"].ToString()).Substring(0, 10));
                Command.Parameters.AddWithValue("@tax_number", tax_number);
                Command.Parameters.AddWithValue("@write_type", 1);
                // Convert.ToInt64 throws on a DBNull value, so an empty numeric column makes the
                // method return false.
                Command.Parameters.AddWithValue("@pay_type", Convert.ToInt64(taxInsert["pay_type"]));
                Command.Parameters.AddWithValue("@search_date1", (taxInsert["search_date1"].ToString()).Substring(0, 10));
                Command.Parameters.AddWithValue("@search_date2", (taxInsert["search_date2"].ToString()).Substring(0, 10));
                Command.Parameters.AddWithValue("@search_option1", Convert.ToInt64(taxInsert["search_option1"]));
                Command.Parameters.AddWithValue("@search_option2", Convert.ToInt64(taxInsert["search_option2"]));
                Command.Parameters.AddWithValue("@o_num", Convert.ToInt64(taxInsert["o_num"]));
                Command.Parameters.AddWithValue("@detail_type", Convert.ToInt64(taxInsert["detail_type"]));
                Command.Parameters.AddWithValue("@memos", taxInsert["memos"].ToString());
                Command.Parameters.AddWithValue("@tax_option", Convert.ToInt64(taxInsert["tax_option"].ToString()));
                // @tax comes from the taxRate field, not from the row, which is how mode 05's
                // positive row gets 0.
                Command.Parameters.AddWithValue("@tax", taxRate);
                // Amounts are parsed from their string form, so the row may hold either numbers or
                // numeric strings.
                Command.Parameters.AddWithValue("@supply_price", Dbconn.ConvertInt64(taxInsert["supply_price"].ToString()));
                Command.Parameters.AddWithValue("@tax_price", Dbconn.ConvertInt64(taxInsert["tax_price"].ToString()));
                Command.Parameters.AddWithValue("@total_price", Dbconn.ConvertInt64(taxInsert["total_price"].ToString()));
                // Line columns go as strings, so an empty line column is sent as an empty string.
                Command.Parameters.AddWithValue("@month_0", taxInsert["month_0"].ToString());
                Command.Parameters.AddWithValue("@day_0", taxInsert["day_0"].ToString());
                Command.Parameters.AddWithValue("@product_0", taxInsert["product_0"].ToString());
                Command.Parameters.AddWithValue("@unit_0", taxInsert["unit_0"].ToString());
                Command.Parameters.AddWithValue("@price_0", taxInsert["price_0"].ToString());
                Command.Parameters.AddWithValue("@supply_0", taxInsert["supply_0"].ToString());
                Command.Parameters.AddWithValue("@tax_0", taxInsert["tax_0"].ToString());
                Command.Parameters.AddWithValue("@month_1", taxInsert["month_1"].ToString());
                Command.Parameters.AddWithValue("@day_1", taxInsert["day_1"].ToString());
                Command.Parameters.AddWithValue("@product_1", taxInsert["product_1"].ToString());
                Command.Parameters.AddWithValue("@unit_1", taxInsert["unit_1"].ToString());
                Command.Parameters.AddWithValue("@price_1", taxInsert["price_1"].ToString());
                Command.Parameters.AddWithValue("@supply_1", taxInsert["supply_1"].ToString());
                Command.Parameters.AddWithValue("@tax_1", taxInsert["tax_1"].ToString());
                Command.Parameters.AddWithValue("@month_2", taxInsert["month_2"].ToString());
                Command.Parameters.AddWithValue("@day_2", taxInsert["day_2"].ToString());
                Command.Parameters.AddWithValue("@product_2", taxInsert["product_2"].ToString());
                Command.Parameters.AddWithValue("@unit_2", taxInsert["unit_2"].ToString());
                Command.Parameters.AddWithValue("@price_2", taxInsert["price_2"].ToString());
                Command.Parameters.AddWithValue("@supply_2", taxInsert["supply_2"].ToString());
                Command.Parameters.AddWithValue("@tax_2", taxInsert["tax_2"].ToString());
                Command.Parameters.AddWithValue("@month_3", taxInsert["month_3"].ToString());
                Command.Parameters.AddWithValue("@day_3", taxInsert["day_3"].ToString());
                Command.Parameters.AddWithValue("@product_3", taxInsert["product_3"].ToString());
                Command.Parameters.AddWithValue("@unit_3", taxInsert["unit_3"].ToString());
                Command.Parameters.AddWithValue("@price_3", taxInsert["price_3"].ToString());
                Command.Parameters.AddWithValue("@supply_3", taxInsert["supply_3"].ToString());
                Command.Parameters.AddWithValue("@tax_3", taxInsert["tax_3"].ToString());
                Command.Parameters.AddWithValue("@bfo_issu_seqno", taxInsert["bfo_issu_seqno"].ToString());
                Command.Parameters.AddWithValue("@bfo_issu_id", taxInsert["bfo_issu_id"].ToString());
                // MODY_CODE is the form's modifyMode, so both rows of modes 01 and 05 carry the
                // same code.
                Command.Parameters.AddWithValue("@MODY_CODE", modifyMode);
                Command.Parameters.AddWithValue("@tax_option_sub", 1);//수정사유발생으로 인한 내용변경(취소,정정)

                // Passes the key taken above and "2"; reaching the return means no step threw.
                Dbconn.Db_New_tax_save(Command, keys, "2");
                return true;
            } catch (System.Exception i) {
                Dbconn.exception(i.ToString());
                return false;
            }
        }
        /// <summary>
        /// Sets DialogResult to Abort before closing, so a caller showing this form as a dialog
        /// receives Abort.
        /// </summary>
        private void Button_cancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Draws a one-pixel border whose colour and edge offsets come from the sender control's
        /// name.
        /// </summary>
        private void BorderPaint(object sender, PaintEventArgs e) {
            base.OnPaint(e);

            RectangleF rect = e.Graphics.ClipBounds;
            Control ctl = sender as Control;
            Pen borderPen = Pens.Red;

            // "Tx" is tested first, so a name containing both "Tx" and "Rx" gets red; a name with
            // none of the three markers gets black.
            if (ctl.Name.IndexOf("Tx") >= 0) {
                borderPen = Pens.Red;
            } else if (ctl.Name.IndexOf("Rx") >= 0) {
                borderPen = Pens.Blue;
            } else if (ctl.Name.IndexOf("Gr") >= 0) {
                borderPen = Pens.Gray;
            } else {
                borderPen = Pens.Black;
            }
            int adjL = 0;
            int adjT = 0;
            int adjR = 0;
            int adjB = 0;

            // Only the text after the first underscore is read, and each of L, T, R and B found
            // there adds 1 to its offset.
            string[] splname = ctl.Name.Split('_');
            if (splname.Length > 1) {
                if (splname[1].IndexOf("L") >= 0) adjL++;
                if (splname[1].IndexOf("T") >= 0) adjT++;
                if (splname[1].IndexOf("R") >= 0) adjR++;
                if (splname[1].IndexOf("B") >= 0) adjB++;
            }
            // For example, "box_LT" with clip bounds 0,0,100,50 draws in black at 1,1 with size
            // 100 by 50; the rectangle follows the clip bounds, not the control's full size.
            e.Graphics.DrawRectangle(borderPen, rect.Left + adjL, rect.Top + adjT, rect.Width - adjR, rect.Height - adjB);

        }
        private void NewTaxModify_ResizeEnd(object sender, EventArgs e) {
            // Repaints the whole form so the painted borders are redrawn after a resize ends.
            this.Refresh();
        }

        private void NewTaxModify_MouseUp(object sender, MouseEventArgs e) {
            // Same full repaint after a mouse button is released.
            this.Refresh();
        }

        /// <summary>
        /// 거래처번호로 매칭 된 정보 가져오기
        /// </summary>
        private void quick_fill_office_data() {
            // Leaves o_data as it was when office_num is "0"; a non-numeric office_num throws in
            // Convert.ToInt32 and is reported. Mode 01 uses o_data only if this ran before saving.
            try {
                if (office_num != "0") {
                    o_data = Dbconn.Db_office_load(Convert.ToInt32(office_num));
                }
            } catch (System.Exception i) {
                Dbconn.exception(i.ToString());
            }
        }
        /// <summary>
        /// Must run before Button_save_Click, which reads taxDt.Rows[0] and taxRate. An empty
        /// result throws at Rows[0] and only the message is reported, leaving taxDt without a row.
        /// </summary>
        private void TaxModifyDataBind() {
            try {
                taxDt = Dbconn.Db_tax_load(Convert.ToInt32(preKeys));
                taxRate = Convert.ToInt64(taxDt.Rows[0]["tax"]);
                switch (modifyMode) {
                    case "01":
                        // Both pickers of mode 01 start at the original date; save reads only
                        // dtModify22.
                        dtModify21.EditValue = Convert.ToDateTime(taxDt.Rows[0]["pdate"]);
                        txtModifySupply21.Text = taxDt.Rows[0]["supply_price"].ToString();
                        txtModifyVat21.Text = taxDt.Rows[0]["tax_price"].ToString();
                        dtModify22.EditValue = Convert.ToDateTime(taxDt.Rows[0]["pdate"]);
                        txtOname.Text = taxDt.Rows[0]["onames"].ToString();
                        txtprevOname.Text = taxDt.Rows[0]["onames"].ToString();
                        break;
                    case "02":
                        dtModify31.EditValue = Convert.ToDateTime(taxDt.Rows[0]["pdate"]);
                        // The new date defaults to now, and the editors are prefilled with the
                        // original amounts, so saving unchanged stores the original supply and
                        // tax.
                        dtModify32.EditValue = System.DateTime.Now;
                        txtModifySupply3.Text = taxDt.Rows[0]["supply_price"].ToString();
                        txtModifyVat3.Text = taxDt.Rows[0]["tax_price"].ToString();
                        break;
                    case "03":
                        dtModify41.EditValue = Convert.ToDateTime(taxDt.Rows[0]["pdate"]);
                        dtModify42.EditValue = System.DateTime.Now;
                        txtModifySupply4.Text = taxDt.Rows[0]["supply_price"].ToString();
                        txtModifyVat4.Text = taxDt.Rows[0]["tax_price"].ToString();
                        break;
                    case "04":
                        dtModify11.EditValue = Convert.ToDateTime(taxDt.Rows[0]["pdate"]);
                        txtModifySupply1.Text = taxDt.Rows[0]["supply_price"].ToString();
                        txtModifyVat1.Text = taxDt.Rows[0]["tax_price"].ToString();
                        // dtMonth12 defaults to now; mode 04 reads it as the new row's date.
                        dtMonth12.EditValue = System.DateTime.Now;
                        break;
                    case "05":
                        dtModify51.EditValue = Convert.ToDateTime(taxDt.Rows[0]["pdate"]);
                        // Both new pickers of mode 05 default to now; save reads dtModify52 into
                        // memos and dtModify53 into pdate.
                        dtModify52.EditValue = System.DateTime.Now;
                        dtModify53.EditValue = System.DateTime.Now;
                        txtModifySupply5.Text = taxDt.Rows[0]["supply_price"].ToString();
                        txtModifyVat5.Text = taxDt.Rows[0]["tax_price"].ToString();
                        txtModifySupply52.Text = taxDt.Rows[0]["supply_price"].ToString();
                        break;
                    case "06":
                        dtModify61.EditValue = Convert.ToDateTime(taxDt.Rows[0]["pdate"]);
                        txtModifySupply6.Text = taxDt.Rows[0]["supply_price"].ToString();
                        txtModifyVat6.Text = taxDt.Rows[0]["tax_price"].ToString();
                        break;
                }

            } catch (System.Exception e) {
                // Only the exception message is reported here, while the other handlers pass the
                // full ToString text.
                Dbconn.exception(e.Message);
            }
        }
        private void NewTax_Load(object sender, EventArgs e) {
            // The four address strings are reset to empty each time the form loads.
            ClearComponents();
        }

        private void ClearComponents() {//컴포넌트 초기화
            txAddress1 = "";
            txAddress2 = "";
            rxAddress1 = "";
            rxAddress2 = "";
        }
        /// <summary>
        /// Recomputes the mode 02 tax as supply divided by taxRate with integer division, after
        /// Convert.ToInt64 rounds the spin value to the nearest whole number, ties to even. With
        /// taxRate 10, a supply of 100000 gives 10000 and 12345 gives 1234; a rate of zero or below
        /// writes "0".
        /// </summary>
        private void txtModifySupply3_TextChanged(object sender, EventArgs e) {
            DevExpress.XtraEditors.SpinEdit spin = sender as DevExpress.XtraEditors.SpinEdit;
            if (taxRate > 0) txtModifyVat3.EditValue = (Convert.ToInt64(spin.Value) / taxRate).ToString(); else txtModifyVat3.Text = "0";
        }
    }
}
