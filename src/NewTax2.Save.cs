/*
 * Saves the tax invoice being edited and fills parts of the form from helper dialogs. Db_insert
 * assigns a serial and key on the first save, binds the sender, receiver, totals and four item
 * rows as OleDb parameters, rewrites the linked buy/sell records and passes the command to
 * Dbconn.Db_New_tax_save. simpleButton1_Click runs the shared sell dialog and copies its summary
 * into the first item row and the totals; Show_result fills an item name from a product search;
 * the write-type radio turns automatic amount calculation on or off. The methods share keys,
 * tax_number, office_num, dt_buySell and the sell dialog object, whose search dates and options
 * are saved with the invoice. BorderPaint draws borders whose colour and edges come from control
 * names, and exception appends errors to an XML log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Net.Mail;
using System.Data;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using DevExpress.XtraReports.UI;
using System.Linq;

namespace selvalin
{
    public partial class NewTax2 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns true only when Db_New_tax_save reports success; any exception along the way is
        /// written to the local log and gives false. The command gets no text here, and because
        /// OleDb binds parameters by position rather than by name, the order of the additions below
        /// must match the statement the command is finally run with.
        /// </summary>
        bool Db_insert()
        {
            try
            {
                
                // A keys value of 0 means the invoice has never been saved. The serial is built
                // from the first 8 characters of the "u" format, which are the year, a dash, the
                // month and a dash, e.g. "yyyy-10-" for the tenth month.
                if (keys == 0)
                {
                    tax_number = Dbconn.Db_tax_serial(dtWriteDate.DateTime.ToString("u").Substring(0, 8), tax_type);

                    // Only type "1" asks for key kind 1; every other type value, including null,
                    // asks for kind 2.
                    if (type == "1")
                        keys = Dbconn.Db_tax_num_input(1);
                    else
                        keys = Dbconn.Db_tax_num_input(2);
                }
                
                System.Data.OleDb.OleDbCommand myCommand = new System.Data.OleDb.OleDbCommand();
                myCommand.Connection = Dbconn.Oledbconn;
               
                // Sender (Tx) fields come first and receiver (Rx) fields follow in the same order,
                // each with an empty second address line.
                myCommand.Parameters.AddWithValue("@moserial", txtTxRegNum.Text);
                myCommand.Parameters.AddWithValue("@monames", txtTxCustName.Text);
                myCommand.Parameters.AddWithValue("@moname", txtTxRepName.Text);
                myCommand.Parameters.AddWithValue("@moaddress1", txtTxAddress.Text);
                myCommand.Parameters.AddWithValue("@moaddress2", "");
                myCommand.Parameters.AddWithValue("@mooption1", txtTxBizType.Text);
                myCommand.Parameters.AddWithValue("@mooption2", txtTxBizItem.Text);
                // The two halves are joined with "@", so two empty boxes save the bare string "@".
                myCommand.Parameters.AddWithValue("@moemail", txtTxEmail1.Text + "@" + txtTxEmail2.Text);
                myCommand.Parameters.AddWithValue("@oserial", txtRxRegNum.Text);
                myCommand.Parameters.AddWithValue("@onames", txtRxCustName.Text);
                myCommand.Parameters.AddWithValue("@oname", txtRxRepName.Text);
                myCommand.Parameters.AddWithValue("@oaddress1", txtRxAddress.Text);
                myCommand.Parameters.AddWithValue("@oaddress2", "");
                myCommand.Parameters.AddWithValue("@ooption1", txtRxBizType.Text);
                myCommand.Parameters.AddWithValue("@ooption2", txtRxBizItem.Text);
                myCommand.Parameters.AddWithValue("@oemail", txtRxEmail1.Text + "@" + txtRxEmail2.Text);
                // The first 10 characters of the "u" format give the date as yyyy-MM-dd.
                myCommand.Parameters.AddWithValue("@pdate", dtWriteDate.DateTime.ToString("u").Substring(0, 10));
                myCommand.Parameters.AddWithValue("@tax_number", tax_number);

                myCommand.Parameters.AddWithValue("@write_type", radioWriteType.EditValue);
                myCommand.Parameters.AddWithValue("@pay_type", rgpay.EditValue);
                
                // A search date still at DateTime.MinValue means the sell dialog never set a
                // range, so the write date is used in its place.
                if (sell.d1 == DateTime.MinValue)
                    myCommand.Parameters.AddWithValue("@search_date1", dtWriteDate.DateTime.ToString("u").Substring(0, 10));
                else
                    myCommand.Parameters.AddWithValue("@search_date1", sell.d1.ToString("u").Substring(0, 10));
                
                if (sell.d2 == DateTime.MinValue)
                    myCommand.Parameters.AddWithValue("@search_date2", dtWriteDate.DateTime.ToString("u").Substring(0, 10));
                else
                    myCommand.Parameters.AddWithValue("@search_date2", sell.d2.ToString("u").Substring(0, 10));
                
                // The sell dialog keeps its options zero-based; they are stored one-based.
                myCommand.Parameters.AddWithValue("@search_option1", sell.option1 + 1);
                myCommand.Parameters.AddWithValue("@search_option2", sell.option2 + 1);

                // A null or empty office number is saved as 0. A non-numeric one makes
                // Convert.ToInt64 throw, which sends the save to the catch block and returns
                // false.
                if (office_num == null || office_num == "")
                    myCommand.Parameters.AddWithValue("@o_num", Convert.ToInt64(0));
                else
                    myCommand.Parameters.AddWithValue("@o_num", Convert.ToInt64(office_num));

                myCommand.Parameters.AddWithValue("@detail_type", Convert.ToInt64(0));	// 각 table에서 detailtype

                myCommand.Parameters.AddWithValue("@memos", txtMemo.Text);

                myCommand.Parameters.AddWithValue("@tax_option", rgTaxType.EditValue);

                // Tax-type indices 0 and 1 save a rate of 10. Any higher index saves 0, with the
                // parameter's type set explicitly to Int32.
                if (rgTaxType.SelectedIndex > 1)
                {
                    myCommand.Parameters.AddWithValue("@tax", 0);
                    myCommand.Parameters["@tax"].DbType = DbType.Int32;
                    myCommand.Parameters["@tax"].Value = 0;
                }
                else
                    myCommand.Parameters.AddWithValue("@tax", 10);
              
                // Convert.ToInt64 on a decimal rounds to the nearest whole number, with ties going
                // to the even neighbour, so 10.5 is stored as 10.
                myCommand.Parameters.AddWithValue("@supply_price", Convert.ToInt64(spSupplyAmt.Value));
                myCommand.Parameters.AddWithValue("@tax_price", Convert.ToInt64(spVatAmt.Value));
                myCommand.Parameters.AddWithValue("@total_price", Convert.ToInt64(spTotalAmt.Value));

                // An item row with an empty name is saved as seven empty strings rather than being
                // left out. This keeps the parameter count and positions the same for every
                // invoice.
                if (txtItem1.Text == "")
                {
                    myCommand.Parameters.AddWithValue("@month_0", "");
                    myCommand.Parameters.AddWithValue("@day_0", "");
                    myCommand.Parameters.AddWithValue("@product_0", "");
                    myCommand.Parameters.AddWithValue("@unit_0", "");
                    myCommand.Parameters.AddWithValue("@price_0", "");
                    myCommand.Parameters.AddWithValue("@supply_0", "");
                    myCommand.Parameters.AddWithValue("@tax_0", "");
                }
                else
                {
                    // A blank month or day takes the write date, padded to two digits, so day 5
                    // becomes "05". An entered value is saved as its text without padding.
                    myCommand.Parameters.AddWithValue("@month_0", spMonth1.Text == "" ? dtWriteDate.DateTime.Month.ToString().PadLeft(2, '0') : spMonth1.Text.ToString());
                    myCommand.Parameters.AddWithValue("@day_0", spDay1.Text == "" ? dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0') : spDay1.Text.ToString());
                    myCommand.Parameters.AddWithValue("@product_0", txtItem1.Text);
                    myCommand.Parameters.AddWithValue("@unit_0", spQty1.Value.ToString());
                    myCommand.Parameters.AddWithValue("@price_0", spUnitPrice1.Value.ToString());
                    myCommand.Parameters.AddWithValue("@supply_0", spItemSupplyAmt1.Value.ToString());
                    myCommand.Parameters.AddWithValue("@tax_0", spItemVatAmt1.Value.ToString());
                }

                // The second row follows the same rule and maps to the _1 parameters.
                if (txtItem2.Text == "")
                {
                    myCommand.Parameters.AddWithValue("@month_1", "");
                    myCommand.Parameters.AddWithValue("@day_1", "");
                    myCommand.Parameters.AddWithValue("@product_1", "");
                    myCommand.Parameters.AddWithValue("@unit_1", "");
                    myCommand.Parameters.AddWithValue("@price_1", "");
                    myCommand.Parameters.AddWithValue("@supply_1", "");
                    myCommand.Parameters.AddWithValue("@tax_1", "");
                }
                else
                {
                    myCommand.Parameters.AddWithValue("@month_1", spMonth2.Text == "" ? dtWriteDate.DateTime.Month.ToString().PadLeft(2, '0') : spMonth2.Text.ToString());
                    myCommand.Parameters.AddWithValue("@day_1", spDay2.Text == "" ? dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0') : spDay2.Text.ToString());
                    myCommand.Parameters.AddWithValue("@product_1", txtItem2.Text);
                    myCommand.Parameters.AddWithValue("@unit_1", spQty2.Value.ToString());
                    myCommand.Parameters.AddWithValue("@price_1", spUnitPrice2.Value.ToString());
                    myCommand.Parameters.AddWithValue("@supply_1", spItemSupplyAmt2.Value.ToString());
                    myCommand.Parameters.AddWithValue("@tax_1", spItemVatAmt2.Value.ToString());
                }

                // The third row maps to the _2 parameters.
                if (txtItem3.Text == "")
                {
                    myCommand.Parameters.AddWithValue("@month_2", "");
                    myCommand.Parameters.AddWithValue("@day_2", "");
                    myCommand.Parameters.AddWithValue("@product_2", "");
                    myCommand.Parameters.AddWithValue("@unit_2", "");
                    myCommand.Parameters.AddWithValue("@price_2", "");
                    myCommand.Parameters.AddWithValue("@supply_2", "");
                    myCommand.Parameters.AddWithValue("@tax_2", "");
                }
                else
                {
                    myCommand.Parameters.AddWithValue("@month_2", spMonth3.Text == "" ? dtWriteDate.DateTime.Month.ToString().PadLeft(2, '0') : spMonth3.Text.ToString());
                    myCommand.Parameters.AddWithValue("@day_2", spDay3.Text == "" ? dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0') : spDay3.Text.ToString());
                    myCommand.Parameters.AddWithValue("@product_2", txtItem3.Text);
                    myCommand.Parameters.AddWithValue("@unit_2", spQty3.Value.ToString());
                    myCommand.Parameters.AddWithValue("@price_2", spUnitPrice3.Value.ToString());
                    myCommand.Parameters.AddWithValue("@supply_2", spItemSupplyAmt3.Value.ToString());
                    myCommand.Parameters.AddWithValue("@tax_2", spItemVatAmt3.Value.ToString());
                }

                // The fourth row maps to the _3 parameters.
                if (txtItem4.Text == "")
                {
                    myCommand.Parameters.AddWithValue("@month_3", "");
                    myCommand.Parameters.AddWithValue("@day_3", "");
                    myCommand.Parameters.AddWithValue("@product_3", "");
                    myCommand.Parameters.AddWithValue("@unit_3", "");
                    myCommand.Parameters.AddWithValue("@price_3", "");
                    myCommand.Parameters.AddWithValue("@supply_3", "");
                    myCommand.Parameters.AddWithValue("@tax_3", "");
                }
                else
                {
                    myCommand.Parameters.AddWithValue("@month_3", spMonth4.Text == "" ? dtWriteDate.DateTime.Month.ToString().PadLeft(2, '0') : spMonth4.Text.ToString());
                    myCommand.Parameters.AddWithValue("@day_3", spDay4.Text == "" ? dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0') : spDay4.Text.ToString());
                    myCommand.Parameters.AddWithValue("@product_3", txtItem4.Text);
                    myCommand.Parameters.AddWithValue("@unit_3", spQty4.Value.ToString());
                    myCommand.Parameters.AddWithValue("@price_3", spUnitPrice4.Value.ToString());
                    myCommand.Parameters.AddWithValue("@supply_3", spItemSupplyAmt4.Value.ToString());
                    myCommand.Parameters.AddWithValue("@tax_3", spItemVatAmt4.Value.ToString());
                }
                // The issue fields, the modify code chosen in cbeModify and the remodify flag (1
                // or 0) come last in positional order.
                myCommand.Parameters.AddWithValue("@bfo_issu_seqno", bfo_issu_seqno);
                myCommand.Parameters.AddWithValue("@bfo_issu_id", bfo_issu_id);
                myCommand.Parameters.AddWithValue("@MODY_CODE", modifyCode);
                myCommand.Parameters.AddWithValue("@tax_option_sub", boolinRemodify ? 1 : 0);



                // Every buy/sell link for this key is removed and then rebuilt from the current
                // table's keyindex values. This happens before the main save runs, so the links
                // are already rewritten if that save then fails.
                Dbconn.Db_tax_buysell_clear(keys);
                if (dt_buySell != null)
                {
                    for (int i = 0; i < dt_buySell.Rows.Count; i++)
                    {  
                        Dbconn.Db_tax_buysell(dt_buySell.Rows[i]["keyindex"].ToString(), keys);
                    }
                }

                // The save call receives both the key and the type along with the command.
                if (Dbconn.Db_New_tax_save(myCommand, keys, type))
                    return true;
                else
                    return false;
                
            }
            catch (Exception err)
            {
                // Errors go to the form's own XML log, not to Dbconn.exception.
                exception(err.ToString() );
                return false;
            }
        }

        /// <summary>
        /// Shared paint handler that draws a one-pixel border around the control being painted. The
        /// colour is chosen by the first match in order: "Tx" gives red, "Rx" blue, "Gr" gray, and
        /// anything else black. The text after the first underscore picks edge adjustments. For
        /// example, pcGrTaxType_B is drawn in gray with its height reduced by one.
        /// </summary>
        private void BorderPaint(object sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            // The rectangle is the clip region being repainted, which can be smaller than the
            // whole control.
            System.Drawing.RectangleF r = e.Graphics.ClipBounds;

            Control ctrl = sender as Control;

            Pen p = Pens.Red;

            if (ctrl.Name.IndexOf("Tx") >= 0)
            {
                p = Pens.Red;
            }
            else if (ctrl.Name.IndexOf("Rx") >= 0)
            {
                p = Pens.Blue;
            }
            else if (ctrl.Name.IndexOf("Gr") >= 0)
            {
                p = Pens.Gray;
            }
            else
            {
                p = Pens.Black;
            }

            int l = 0;
            int t = 0;
            int ww = 0;
            int bb = 0;

            // L and T each push the rectangle's origin one pixel right or down. R and B each take
            // one pixel off the width or height. Names with no underscore get no adjustment.
            string[] splits = ctrl.Name.Split('_');
            if (splits.Length > 1)
            {
                if (splits[1].IndexOf("L") >= 0) l++;
                if (splits[1].IndexOf("T") >= 0) t++;
                if (splits[1].IndexOf("R") >= 0) ww++;
                if (splits[1].IndexOf("B") >= 0) bb++;


            }

            e.Graphics.DrawRectangle(p, r.Left + l, r.Top + t, r.Width - ww, r.Height - bb);
        }

        private void NewTax_ResizeEnd(object sender, EventArgs e)
        {
            // Refresh repaints the form and its child controls, so the painted borders are redrawn
            // after a resize.
            this.Refresh();
        }

        private void NewTax_MouseUp(object sender, MouseEventArgs e)
        {
            // Redraws the borders after a mouse release on the form.
            this.Refresh();
        }

        /// <summary>
        /// Reads err.log beside the executable as a DataSet when it exists, adds the "log" table
        /// and "list" column if they are missing, appends one timestamped row and writes the whole
        /// file back. Any failure, including an unreadable file, is swallowed so logging never
        /// throws.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                DataSet ds = new DataSet();
                if (new System.IO.FileInfo(Application.StartupPath + "\\err.log").Exists)
                    ds.ReadXml(Application.StartupPath + "\\err.log");

                if (!ds.Tables.Contains("log"))
                    ds.Tables.Add("log");

                if (!ds.Tables["log"].Columns.Contains("list"))
                    ds.Tables["log"].Columns.Add("list");

                DataRow dr = ds.Tables["log"].NewRow();
                dr["list"] = DateTime.Now.ToString() + "\n" + ee;
                ds.Tables["log"].Rows.Add(dr);
                ds.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch { }
        }

        /// <summary>
        /// A customer is required. When office_num is empty the user is told so and the customer
        /// search opens: the receiver search for type "2", the sender search for any other type. If
        /// still no customer is chosen, nothing more happens. A null office_num does not count as
        /// empty here, unlike in Db_insert.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (office_num == "")
            {
                DialogResult dr = MessageBox.Show(  "먼저 거래처를 선택해야 합니다.",
                                                    "확인",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                if (type == "2")
                    btnRxCustSearch_Click(sender, e);
                else
                    btnTxCustSearch_Click(sender, e);

                if (office_num == "")
                    return;
            }
            // The same sell dialog object is reused on every click, so it keeps its earlier table
            // and settings between openings.
            sell.o_num = office_num;
            if (sell.dt_buySell == null)
            {
                sell.dt_buySell = dt_buySell;
            }

            // On first use the range defaults to one month before the write date up to the write
            // date, with both options at 0.
            if (sell.d1 == DateTime.MinValue)
            {
                sell.dt_buySell = dt_buySell;
                sell.o_num = office_num;
                sell.d1 = dtWriteDate.DateTime.AddMonths(-1);
                sell.d2 = dtWriteDate.DateTime;
                sell.option1 = 0;
                sell.option2 = 0;
                sell.keys = keys;
                sell.type = type;
            }


            if (sell.ShowDialog() == DialogResult.OK)
            {
                // Option 1 selects tax type 1, option 2 selects type 2, and options 3 and 4 both
                // select type 3. Any other value leaves the tax type unchanged.
                switch (sell.option1)
                {
                    case 1:
                        rgTaxType.SelectedIndex = 1;
                        break;
                    case 2:
                        rgTaxType.SelectedIndex = 2;
                        break;
                    case 3:
                        rgTaxType.SelectedIndex = 3;
                        break;
                    case 4:
                        rgTaxType.SelectedIndex = 3;
                        break;
                }

                dt_buySell = sell.dt_buySell;

                // The summary is read only when it has exactly five entries: a date, an item name,
                // the supply amount, the VAT and the total. The date must be 10 characters long
                // and is read as yyyy-MM-dd, so "yyyy-03-15" gives month 3 and day "15".
                if (sell.strSummary != null && sell.strSummary.Length == 5)
                {
                    if (sell.strSummary[0].Length == 10)
                    {
                        spMonth1.Value = Convert.ToInt32(sell.strSummary[0].Substring(5, 2));
                        spDay1.Text = sell.strSummary[0].Substring(8, 2);
                        txtItem1.Text = sell.strSummary[1];
                        spQty1.Value = 1;
                        // Chained assignment puts the same amount into both the first row and the
                        // invoice totals.
                        spItemSupplyAmt1.Value =
                        spSupplyAmt.Value = Convert.ToDecimal(sell.strSummary[2]);

                        spItemVatAmt1.Value =
                        spVatAmt.Value = Convert.ToDecimal(sell.strSummary[3]);
                        spTotalAmt.Value = Convert.ToDecimal(sell.strSummary[4]);
                        // For tax-type index 0 the unit price is the supply amount alone. For
                        // every other index it is the supply total plus the row's VAT.
                        if (rgTaxType.SelectedIndex < 1)
                            spUnitPrice1.Value = spItemSupplyAmt1.Value;
                        else
                            spUnitPrice1.Value = spSupplyAmt.Value + spItemVatAmt1.Value;

                        // Rows 2 to 4 take row 1's date but get empty names and zero amounts, so
                        // Db_insert saves them as empty rows.
                        spMonth2.Value =
                        spMonth3.Value =
                        spMonth4.Value = spMonth1.Value;
                        spDay2.Text =
                        spDay3.Text =
                        spDay4.Text = spDay1.Text;
                        txtItem2.Text =
                        txtItem3.Text =
                        txtItem4.Text = "";

                        spQty2.Value =
                        spQty3.Value =
                        spQty4.Value =
                        spItemSupplyAmt2.Value =
                        spItemSupplyAmt3.Value =
                        spItemSupplyAmt4.Value = 0;

                        spUnitPrice2.Value =
                        spUnitPrice3.Value =
                        spUnitPrice4.Value =
                        spItemVatAmt2.Value =
                        spItemVatAmt3.Value =
                        spItemVatAmt4.Value = 0;

                    }
                }

            }
        }

        /// <summary>
        /// Turning the option on recalculates each of the four rows by replaying a value change on
        /// its unit-price editor. Turning it off changes nothing.
        /// </summary>
        private void Check_automoney_CheckedChanged(object sender, EventArgs e)
        {
            if (Check_automoney.Checked)
            {
                spCalc_ValueChanged(spUnitPrice1, new EventArgs());
                spCalc_ValueChanged(spUnitPrice2, new EventArgs());
                spCalc_ValueChanged(spUnitPrice3, new EventArgs());
                spCalc_ValueChanged(spUnitPrice4, new EventArgs());
            }
        }

        /// <summary>
        /// Each search button passes its own row's item box, which lets Show_result know which
        /// row's date to fill.
        /// </summary>
        private void btnSearchProducts1_Click(object sender, EventArgs e)
        {
            Show_result(txtItem1);
        }
        private void btnSearchProducts2_Click(object sender, EventArgs e)
        {
            Show_result(txtItem2);
        }
        private void btnSearchProducts3_Click(object sender, EventArgs e)
        {
            Show_result(txtItem3);
        }
        private void btnSearchProducts4_Click(object sender, EventArgs e)
        {
            Show_result(txtItem4);
        }

        /// <summary>
        /// Opens the product search with an empty query. After a selection, the product's name,
        /// specification and detail specification are loaded and joined with single spaces into the
        /// given box. The row's date is filled from the write date whenever its day is blank, even
        /// if nothing was selected. The local Office_ variables hold the product choice, not a
        /// customer.
        /// </summary>
        private void Show_result(TextEdit txtProducts)
        {
            string Office_num = "", Office_name = "";
            try
            {
              
                string psearch = "";
                using (MULTISEARCH ms = new MULTISEARCH("상품", psearch, Dbconn))
                {
                  ms.ShowDialog(this);
                    if (ms.select_num != "")
                    {
                        Office_name = ms.selectname;
                        Office_num = ms.select_num;
                    }
                }
                try
                {
                    if (Office_num != "")
                    {
                        using (System.Data.DataTable ds_result = Dbconn.Db_load_productinfo(Office_num))
                        {
                            // Only the first returned row is used. An empty result throws, which
                            // the inner catch logs.
                            txtProducts.Text = ds_result.Rows[0]["제품명"].ToString(); //제품명
                            txtProducts.Text += " " + ds_result.Rows[0]["규격"].ToString(); //규격
                            txtProducts.Text += " " + ds_result.Rows[0]["상세규격"].ToString(); //상세규격                            
                        }
                    }
                    
                    switch (txtProducts.Name)
                    {
                        case "txtItem1":
                            if (spDay1.Text == "")
                            {
                                spMonth1.Value = dtWriteDate.DateTime.Month;
                                spDay1.Text = dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0');
                            }
                            break;
                        case "txtItem2":
                            if (spDay2.Text == "")
                            {
                                spMonth2.Value = dtWriteDate.DateTime.Month;
                                spDay2.Text = dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0');
                            }
                            break;
                        case "txtItem3":
                            if (spDay3.Text == "")
                            {
                                spMonth3.Value = dtWriteDate.DateTime.Month;
                                spDay3.Text = dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0');
                            }
                            break;
                        case "txtItem4":
                            if (spDay4.Text == "")
                            {
                                spMonth4.Value = dtWriteDate.DateTime.Month;
                                spDay4.Text = dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0');
                            }
                            break;
                    }

                    txtProducts.Focus();
                }
                catch (Exception ex)
                {
                    Dbconn.exception(ex.ToString());
                }
            }

            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void radioWriteType_EditValueChanged(object sender, EventArgs e)
        {
            // Write type "1" enables the item table, disables the sell search and shows the
            // auto-calculate box. That box starts checked except when remodifying. Any other type
            // enables the sell search and clears the box.
            if (radioWriteType.EditValue.ToString() == "1")
            {
                tlp5.Enabled = true;
                btnSearchSell.Enabled = false;
                pcGrTaxType_B.Enabled = Check_automoney.Visible = true;
                if (boolinRemodify)
                    Check_automoney.Checked = false;
                else
                    Check_automoney.Checked = true;
            }
            else
            {
                btnSearchSell.Enabled = true;
                //자동금액계산 체크박스 리셋
                Check_automoney.Checked = false;
            }
        }

        private void cbeModify_EditValueChanged(object sender, EventArgs e)
        {
            // The chosen code is kept for the @MODY_CODE parameter of the next save.
            modifyCode = cbeModify.EditValue.ToString();
        }

        /// <summary>
        /// Both email halves must be filled in. The joined address is written into the loaded
        /// invoice row before the resend call, so that row keeps the new address whether or not the
        /// send succeeds.
        /// </summary>
        private void btnResendMail_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtRxEmail1.Text) || string.IsNullOrEmpty(txtRxEmail2.Text))
            {
                MessageBox.Show("공급받는자의 이메일이 올바르지 않습니다.\r\n이메일을 수정 후 '이메일 재전송' 버튼을 클릭해 주십시오.", "이메일 확인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
        
            DataRow dr = taxDr;

            dr["oemail"] = this.txtRxEmail1.Text + "@" + this.txtRxEmail2.Text;

            // Passes the web ID, the row's issue id, the sender serial, the new address and the
            // fixed option "1". An empty err_message is the only thing treated as success.
            var result = CallApiService.SendReMail(clsEasyFax.WebID, dr["issu_id"].ToString(), dr["moserial"].ToString(), dr["oemail"].ToString(), "1");

            if (result.err_message == "")
                MessageBox.Show("이메일 재전송을 완료하였습니다.", "확인");
            else
                MessageBox.Show("이메일 재전송을 실패하였습니다.", "확인");
        }

        /// <summary>
        /// Releases the designer-created components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
