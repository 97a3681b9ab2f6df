/*
 * Fills, resets and checks the supplier (Tx), receiver (Rx), amount and four item-row controls of
 * the tax invoice form. ClearComponents empties the side chosen by type, along with every amount
 * and item row. newTaxDataBind loads one saved record into all controls and copies its search
 * settings into sell. The quick-setting methods fill a single side, either from the admin record
 * or from the office picked by office_num. dtWriteDate_DateTimeChanged keeps item dates in step
 * with the write date, and eTaxValidateCheck returns the first missing-field message. The methods
 * share keys, type, office_num and the dt field.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MySql.Data.MySqlClient;
using DevExpress.XtraEditors.Repository;

namespace selvalin
{
    public partial class NewTax2 : DevExpress.XtraEditors.XtraForm
    {
        //거래당사자 클리어 콤포넌트
        private void ClearComponents()
        {
            // newTaxDataBind later passes keys to sell.keys and Dbconn.load_buysell_taxout, so
            // after this reset both receive 0 unless keys is assigned again in between.
            keys = 0;

            txAddress1 = "";
            txAddress2 = "";
            rxAddress1 = "";
            rxAddress2 = "";

            // A type of "1" clears only the supplier fields, and any other value clears only the
            // receiver fields, so the opposite party keeps whatever it already shows.
            if (type == "1")
            {
                txtTxRegNum.Text = "";
                txtTxAddress.Text = "";
                txtTxCustName.Text = "";
                txtTxRepName.Text = "";
                txtTxEmail1.Text = "";
                txtTxEmail2.Text = "";
                txtTxBizType.Text = "";
               txtTxBizItem.Text = "";
            }
            else
            {
                txtRxRegNum.Text = "";
                txtRxAddress.Text = "";
                txtRxCustName.Text = "";
                txtRxRepName.Text = "";
                txtRxEmail1.Text = "";
                txtRxEmail2.Text = "";
                txtRxBizType.Text = "";
                txtRxBizItem.Text = "";
            }

            spTotalAmt.Value = 0;
            spSupplyAmt.Value = 0;
            spVatAmt.Value = 0;

            txtMemo.Text = "";

            dtWriteDate.DateTime = DateTime.Now;

            // Each of the four item rows gets the current month, and its day becomes two-digit
            // text, so day 5 shows as "05".
            spMonth1.Value = spMonth2.Value = spMonth3.Value = spMonth4.Value = DateTime.Now.Month;
            spDay1.Text = spDay2.Text = spDay3.Text = spDay4.Text = DateTime.Now.Day.ToString().PadLeft(2, '0');

            txtItem1.Text = "";
            txtItem2.Text = "";
            txtItem3.Text = "";
            txtItem4.Text = "";

            spQty1.Value = 0;
            spQty2.Value = 0;
            spQty3.Value = 0;
            spQty4.Value = 0;

            spUnitPrice1.Value = 0;
            spUnitPrice2.Value = 0;
            spUnitPrice3.Value = 0;
            spUnitPrice4.Value = 0;

            spItemSupplyAmt1.Value = 0;
            spItemSupplyAmt2.Value = 0;
            spItemSupplyAmt3.Value = 0;
            spItemSupplyAmt4.Value = 0;

            spItemVatAmt1.Value = 0;
            spItemVatAmt2.Value = 0;
            spItemVatAmt3.Value = 0;
            spItemVatAmt4.Value = 0;

            // The payment boxes are blanked through Text rather than given a Value of 0, so they
            // appear empty instead of showing zero.
            spCash.Text = "";
            spCheck.Text = "";
            spBill.Text = "";
            spReceivable.Text = "";
            rgOtype.SelectedIndex = 0; //영수
            rgTaxType.SelectedIndex = 0;//과세
            rgpay.SelectedIndex = 0; //정발행
        }
       

        //TaxDr에서 불러온 데이터 바인딩
        private void newTaxDataBind(DataRow taxDr)
        {
            // write_type is stored 1-based while the radio index is 0-based, so a write_type of 2
            // selects the second option; a non-numeric or null column makes Convert throw here.
            writeType = Convert.ToInt32(taxDr["write_type"]);
            radioWriteType.SelectedIndex = writeType - 1;
            tax_number = taxDr["tax_number"].ToString();
            rgpay.EditValue = Convert.ToInt64(taxDr["pay_type"]);
            rgTaxType.EditValue = Convert.ToInt64(taxDr["tax_option"]);
            office_num = taxDr["o_num"].ToString();
            txtTxRegNum.Text = taxDr["moserial"].ToString();
            txtTxCustName.Text = taxDr["monames"].ToString();
            txtTxRepName.Text = taxDr["moname"].ToString();
            // The two address parts are joined with no separator, unlike the quick-setting
            // methods, which insert a space.
            txtTxAddress.Text = taxDr["moaddress1"].ToString() + taxDr["moaddress2"].ToString();
            txtTxBizType.Text = taxDr["mooption1"].ToString();
            txtTxBizItem.Text = taxDr["mooption2"].ToString();
            txtTxEmail1.Text = taxDr["moemail"].ToString().Split('@')[0];
            if (taxDr["moemail"].ToString().Split('@').Length == 2)
                txtTxEmail2.Text = taxDr["moemail"].ToString().Split('@')[1];
            txtTxCustName.Text = taxDr["monames"].ToString();


            txtRxRegNum.Text = taxDr["oserial"].ToString();
            txtRxCustName.Text = taxDr["onames"].ToString();
            txtRxRepName.Text = taxDr["oname"].ToString();
            txtRxAddress.Text = taxDr["oaddress1"].ToString() + taxDr["oaddress2"].ToString();
            txtRxBizType.Text = taxDr["ooption1"].ToString();
            txtRxBizItem.Text = taxDr["ooption2"].ToString();
            // The receiver email follows the same split rule as the supplier email above.
            txtRxEmail1.Text = taxDr["oemail"].ToString().Split('@')[0];
            if (taxDr["oemail"].ToString().Split('@').Length == 2)
                txtRxEmail2.Text = taxDr["oemail"].ToString().Split('@')[1];
            txtRxCustName.Text = taxDr["onames"].ToString();

            txtMemo.Text = taxDr["memos"].ToString();
            dtWriteDate.DateTime = Convert.ToDateTime(taxDr["pdate"]);

            // Months and days are written through Text, so the stored strings appear unchanged,
            // including an empty one.
            spMonth1.Text = taxDr["month_0"].ToString();
            spMonth2.Text = taxDr["month_1"].ToString();
            spMonth3.Text = taxDr["month_2"].ToString();
            spMonth4.Text = taxDr["month_3"].ToString();

            spDay1.Text = taxDr["day_0"].ToString();
            spDay2.Text = taxDr["day_1"].ToString();
            spDay3.Text = taxDr["day_2"].ToString();
            spDay4.Text = taxDr["day_3"].ToString();

            txtItem1.Text = taxDr["product_0"].ToString();
            txtItem2.Text = taxDr["product_1"].ToString();
            txtItem3.Text = taxDr["product_2"].ToString();
            txtItem4.Text = taxDr["product_3"].ToString();

            // A null column has an empty ToString, so it becomes 0 before conversion, while any
            // other non-numeric text makes Convert.ToDecimal throw. For example, an empty unit_0
            // gives a quantity of 0 and "3" gives 3.
            spQty1.Value = Convert.ToDecimal(taxDr["unit_0"].ToString() == "" ? 0 : taxDr["unit_0"]);
            spQty2.Value = Convert.ToDecimal(taxDr["unit_1"].ToString() == "" ? 0 : taxDr["unit_1"]);
            spQty3.Value = Convert.ToDecimal(taxDr["unit_2"].ToString() == "" ? 0 : taxDr["unit_2"]);
            spQty4.Value = Convert.ToDecimal(taxDr["unit_3"].ToString() == "" ? 0 : taxDr["unit_3"]);

            spUnitPrice1.Value = Convert.ToDecimal(taxDr["price_0"].ToString() == "" ? 0 : taxDr["price_0"]);
            spUnitPrice2.Value = Convert.ToDecimal(taxDr["price_1"].ToString() == "" ? 0 : taxDr["price_1"]);
            spUnitPrice3.Value = Convert.ToDecimal(taxDr["price_2"].ToString() == "" ? 0 : taxDr["price_2"]);
            spUnitPrice4.Value = Convert.ToDecimal(taxDr["price_3"].ToString() == "" ? 0 : taxDr["price_3"]);

            spItemSupplyAmt1.Value = Convert.ToDecimal(taxDr["supply_0"].ToString() == "" ? 0 : taxDr["supply_0"]);
            spItemSupplyAmt2.Value = Convert.ToDecimal(taxDr["supply_1"].ToString() == "" ? 0 : taxDr["supply_1"]);
            spItemSupplyAmt3.Value = Convert.ToDecimal(taxDr["supply_2"].ToString() == "" ? 0 : taxDr["supply_2"]);
            spItemSupplyAmt4.Value = Convert.ToDecimal(taxDr["supply_3"].ToString() == "" ? 0 : taxDr["supply_3"]);

            spItemVatAmt1.Value = Convert.ToDecimal(taxDr["tax_0"].ToString() == "" ? 0 : taxDr["tax_0"]);
            spItemVatAmt2.Value = Convert.ToDecimal(taxDr["tax_1"].ToString() == "" ? 0 : taxDr["tax_1"]);
            spItemVatAmt3.Value = Convert.ToDecimal(taxDr["tax_2"].ToString() == "" ? 0 : taxDr["tax_2"]);
            spItemVatAmt4.Value = Convert.ToDecimal(taxDr["tax_3"].ToString() == "" ? 0 : taxDr["tax_3"]);

            // Unlike the item columns, the totals have no empty-to-zero guard, so these three
            // columns must hold numbers for the load to finish.
            spSupplyAmt.Value = Convert.ToDecimal(taxDr["supply_price"]);
            spVatAmt.Value = Convert.ToDecimal(taxDr["tax_price"]);
            spTotalAmt.Value = Convert.ToDecimal(taxDr["total_price"]);

            bfo_issu_seqno = taxDr["bfo_issu_seqno"].ToString();
            bfo_issu_id = taxDr["bfo_issu_id"].ToString();
            modifyCode = taxDr["MODY_CODE"].ToString();
            // Only a tax_option_sub of exactly "1" sets boolinRemodify, and only then is
            // Check_automoney unchecked; any other value leaves the checkbox as it was.
            boolinRemodify = (taxDr["tax_option_sub"].ToString().Equals("1")) ? true : false;
            if (boolinRemodify)
                Check_automoney.Checked = false;
            
            this.cbeModify.EditValue = modifyCode;

            
            // The list's search state is copied into sell. The option columns are stored 1-based
            // and shifted to 0-based, so "3" becomes 2, and the dates are parsed from their string
            // form.
            sell.o_num = office_num;
            sell.d1 = Convert.ToDateTime(taxDr["search_date1"].ToString());
            sell.d2 = Convert.ToDateTime(taxDr["search_date2"].ToString());
            sell.option1 = Convert.ToInt32(taxDr["search_option1"].ToString()) - 1;
            sell.option2 = Convert.ToInt32(taxDr["search_option2"].ToString()) - 1;
            sell.keys = keys;
            sell.type = type;

            // This uses whatever keys holds at this moment, which is the value ClearComponents
            // resets to 0.
            dt_buySell = Dbconn.load_buysell_taxout(keys);
        }


        //Tx 빠른 세팅
        private void eTaxTxSetting()
        {
            // The admin query result replaces the shared dt field, and only its first row is read;
            // a null or empty result leaves every supplier field untouched.
            dt = Dbconn.Db_load_admin();

            if (dt != null && dt.Rows.Count > 0)
            {
                txtTxCustName.Text = dt.Rows[0]["company_name"].ToString();
                txtTxRepName.Text = dt.Rows[0]["president"].ToString();
                txtTxRegNum.Text = dt.Rows[0]["serial"].ToString();
                txtTxBizType.Text = dt.Rows[0]["cate1"].ToString();
                txtTxBizItem.Text = dt.Rows[0]["cate2"].ToString();

                // As in newTaxDataBind, Email1 is filled even when there is no '@', while Email2
                // changes only for exactly one '@'.
                string[] email = dt.Rows[0]["email"].ToString().Split('@');
                txtTxEmail1.Text = email[0];
                if (email.Length == 2)
                    txtTxEmail2.Text = email[1];
                // The address parts are joined with a single space, so an empty address2 leaves a
                // trailing space.
                txtTxAddress.Text = dt.Rows[0]["address1"].ToString() + " " + dt.Rows[0]["address2"].ToString();
            }
        }

        private void eTaxRxSetting()
        {
            // Mirrors eTaxTxSetting for the receiver side and overwrites the same shared dt field.
            dt = Dbconn.Db_load_admin();

            if (dt != null && dt.Rows.Count > 0)
            {
                txtRxCustName.Text = dt.Rows[0]["company_name"].ToString();
                txtRxRepName.Text = dt.Rows[0]["president"].ToString();
                txtRxRegNum.Text = dt.Rows[0]["serial"].ToString();
                txtRxBizType.Text = dt.Rows[0]["cate1"].ToString();
                txtRxBizItem.Text = dt.Rows[0]["cate2"].ToString();

                // The receiver version touches neither email box unless the address contains
                // exactly one '@', so "abc" leaves both boxes as they were.
                if (dt.Rows[0]["email"].ToString() != ""
                    && dt.Rows[0]["email"].ToString().Split('@').Length == 2)
                {
                    string[] email = dt.Rows[0]["email"].ToString().Split('@');
                    txtRxEmail1.Text = email[0];
                    txtRxEmail2.Text = email[1];
                }
                txtRxAddress.Text = dt.Rows[0]["address1"].ToString() + " " + dt.Rows[0]["address2"].ToString();
            }
        }

        //상호 친구 빠른세팅 Rx
        private void quick_fill_office_data_Rx()
        {
            try
            {
                // An office_num of "0" means no office is picked, and nothing is filled. A
                // non-numeric office_num makes Convert.ToInt32 throw, and the catch below reports
                // it.
                if (office_num != "0")
                {
                    // Fields are taken from fixed positions in the returned array: 25 for the
                    // name, 4 for the representative, 6 for the registration number, 11 and 12 for
                    // the address, 14 and 15 for business type and item, and 9 for the email. Any
                    // array shorter than 26 elements throws, and the error is reported.
                    string[] office_data = Dbconn.Db_office_load(Convert.ToInt32(office_num));

                    txtRxCustName.Text = office_data[25];
                    txtRxRepName.Text = office_data[4];
                    txtRxRegNum.Text = office_data[6];
                    txtRxAddress.Text = office_data[11];
                    txtRxAddress.Text += " ";
                    txtRxAddress.Text += office_data[12];
                    txtRxBizType.Text = office_data[14];
                    txtRxBizItem.Text = office_data[15];


                    string[] email = office_data[9].Split('@');
                    // Both receiver email boxes change only when there is exactly one '@';
                    // otherwise both keep their previous text.
                    if (email.Length == 2)
                    {
                        txtRxEmail1.Text = email[0];
                        txtRxEmail2.Text = email[1];
                    }
                }
            }
            catch (Exception ex)
            {
                // Fields assigned before the failure keep their new values, because nothing is
                // rolled back; the full exception text goes to exception.
                exception(ex.ToString());
            }
        }

        //상호 친구 빠른세팅 Tx
        private void quick_fill_office_data_Tx()
        {
            try
            {
                // Same lookup as quick_fill_office_data_Rx, but it fills the supplier side.
                if (office_num != "0")
                {
                    string[] office_data = Dbconn.Db_office_load(Convert.ToInt32(office_num));

                    txtTxCustName.Text = office_data[25];
                    txtTxRepName.Text = office_data[4];
                    txtTxRegNum.Text = office_data[6];
                    txtTxAddress.Text = office_data[11];
                    txtTxAddress.Text += " ";
                    txtTxAddress.Text += office_data[12];
                    txtTxBizType.Text = office_data[14];
                    txtTxBizItem.Text = office_data[15];

                    string[] email = office_data[9].Split('@');
                    // Unlike the receiver version, Email1 is always overwritten with the text
                    // before the first '@'.
                    txtTxEmail1.Text = email[0];
                    if (email.Length == 2)
                        txtTxEmail2.Text = email[1];
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }


        //작성일자 변경 시 빈 품목의 월/일 적용
        private void dtWriteDate_DateTimeChanged(object sender, EventArgs e)
        {
            if (spMonth1.Value.ToString() == "")
                spMonth1.Value = dtWriteDate.DateTime.Month;
            if (spMonth2.Value.ToString() == "")
                spMonth2.Value = dtWriteDate.DateTime.Month;
            if (spMonth3.Value.ToString() == "")
                spMonth3.Value = dtWriteDate.DateTime.Month;
            if (spMonth4.Value.ToString() == "")
                spMonth4.Value = dtWriteDate.DateTime.Month;
            // A row takes the write date's month and day when its day is empty or its item name is
            // empty, so only rows with both an item and a day keep their own date. For example,
            // changing the write date to month 3, day 7 sets every empty row to 3 and "07".
            if (spDay1.Text.ToString() == "" || txtItem1.Text == "")
            {
                spMonth1.Value = dtWriteDate.DateTime.Month;
                spDay1.Text = dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0');
            }
            if (spDay2.Text.ToString() == "" || txtItem2.Text == "")
            {
                spMonth2.Value = dtWriteDate.DateTime.Month;
                spDay2.Text = dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0');
            }
            if (spDay3.Text.ToString() == "" || txtItem3.Text == "")
            {
                spMonth3.Value = dtWriteDate.DateTime.Month;
                spDay3.Text = dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0');
            }
            if (spDay4.Text.ToString() == "" || txtItem4.Text == "")
            {
                spMonth4.Value = dtWriteDate.DateTime.Month;
                spDay4.Text = dtWriteDate.DateTime.Day.ToString().PadLeft(2, '0');
            }
        }

        /// <summary>
        /// Returns the first failing check's message, or "" when every check passes, and moves
        /// focus to the control at fault so the user lands on it.
        /// </summary>
        private string eTaxValidateCheck()
        {
            // The checks run in this order and stop at the first failure: total amount, then the
            // supplier's name, representative and registration number, then the receiver's three
            // fields. A zero total therefore hides any missing party field until it is fixed.
            if (spTotalAmt.Value == 0)
            {
                // Focus goes to the first item's supply amount rather than to the total, since the
                // total is reported as coming from the item rows.
                spItemSupplyAmt1.Focus();
                return "거래금액이 0원입니다. 거래내용을 입력해주십시요.";
            }
            else if (txtTxCustName.Text.Trim() == "")
            {
                txtTxCustName.Focus();
                return "공급자 상호가 입력되지 않았습니다.";
            }
            else if (txtTxRepName.Text.Trim() == "")
            {
                txtTxRepName.Focus();
                return "공급자 대표자명이 입력되지 않았습니다.";
            }
            else if (txtTxRegNum.Text.Trim() == "")
            {
                txtTxRegNum.Focus();
                return "공급자 사업자등록번호가 입력되지 않았습니다.";
            }
            else if (txtRxCustName.Text.Trim() == "")
            {
                txtRxCustName.Focus();
                return "공급자 상호가 입력되지 않았습니다.";
            }
            else if (txtRxRepName.Text.Trim() == "")
            {
                txtRxRepName.Focus();
                return "공급자 대표자명이 입력되지 않았습니다.";
            }
            else if (txtRxRegNum.Text.Trim() == "")
            {
                txtRxRegNum.Focus();
                return "공급자 사업자등록번호가 입력되지 않았습니다.";
            }
            else
                return "";
        }
    }
}
