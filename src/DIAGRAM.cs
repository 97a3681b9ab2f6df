/*
 * Sets up a DevExpress report form for one of several report kinds. Each *_diagram method does the
 * same steps in turn: it sets the report group, rebuilds the grid columns and their show/hide menu
 * through Fill_listview, wires the criterion panels through event_ methods and Setting_where, and
 * picks an icon code and a tab order. When link is set, it then copies the linked text, data or
 * date into the criteria and runs the matching fill_ query at once. Fill_listview, Setting_form
 * and is_float read column and window settings from the shared DataSet ds, keyed by the first
 * comma segment of type, so type must hold the report name before any of them runs. Most methods
 * catch failures and pass the text to the exception method instead of throwing.
 */
namespace selvalin
{
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml;

    public partial class DIAGRAM : XtraForm
    {
        /// <summary>
        /// Prepares the bill report: date range, a partner range on the first criterion row and a
        /// bill-kind combo on the second. When linked, it also places the linked date and bill kind
        /// into the criteria and runs the query.
        /// </summary>
        private void bill_period(string type)
        {
            try
            {
                // group is passed with the report name to Dbconn.can_open, so it must match the
                // permission group of this report.
                this.group = "어음";
                // Fill_listview derives type_sub from this.type, so this.type must already hold
                // the report name when this runs.
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처입출", "어음종류", "", "" };
                this.event_11();
                // The code "31200" shows the period panel, Label_11 as a search range, and
                // Label_22 as a plain field. So three criteria are counted and the search button
                // ends up at top 61.
                this.Setting_where("31200");
                this.Combobox_2.Properties.Items.Add("받을어음");
                this.Combobox_2.Properties.Items.Add("지급어음");
                this.Combobox_2.SelectedIndex = 0;
                this.icon = "070";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Textbox_12.TabIndex = 3;
                this.Combobox_2.TabIndex = 6;
                this.Button_1_search.TabIndex = 7;
                if (this.link)
                {
                    // date is expected as "date,kind". If the current end date is earlier than the
                    // linked date, the end moves forward to it. Otherwise the start moves to it,
                    // so the range reaches the linked date either way.
                    if (this.Datetime_end.DateTime < Convert.ToDateTime(this.date.Split(new char[] { ',' })[0].ToString()))
                        this.Datetime_end.DateTime = Convert.ToDateTime(this.date.Split(new char[] { ',' })[0].ToString());
                    else
                        this.Datetime_start.DateTime = Convert.ToDateTime(this.date.Split(new char[] { ',' })[0].ToString());
                    // Any second segment other than "받을어음" selects the second combo item, "지급어음".
                    if (this.date.Split(new char[] { ',' })[1].ToString() == "받을어음")
                        this.Combobox_2.SelectedIndex = 0;
                    else
                        this.Combobox_2.SelectedIndex = 1;
                    // Slots 2 and 3 of data1 and both text boxes get the same linked value, so
                    // both ends of the partner range name the linked entry.
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    // type is reduced to its first comma segment before the query runs, so later
                    // calls see only the report name.
                    this.type = type.Split(new char[] { ',' })[0];
                    this.fill_bill_expire_price();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Returns false only when Dbconn.can_open reports the user as restricted for this group
        /// and report. In that case it shows a message box first. If the check itself throws, the
        /// error is passed to exception and the method still returns true.
        /// </summary>
        public bool can_open()
        {
            string str = "";
            try
            {
                // A type without commas is used whole; otherwise only the part before the first
                // comma is used. For "a,b" the report name checked is "a".
                if (this.type.Split(new char[] { ',' }).Length == 1)
                {
                    str = this.type;
                }
                else
                {
                    str = this.type.Split(new char[] { ',' })[0];
                }
                if (this.Dbconn.can_open(this.id, this.group, str))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
            return true;
        }

        /// <summary>
        /// Prepares the cash report with a period and an employee range. When linked, it queries at
        /// once with the dates the controls already hold.
        /// </summary>
        private void cash_diagram(string type)
        {
            try
            {
                this.group = "현금";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "사원", "", "", "" };
                this.event_11();
                this.Setting_where("31000");
                this.icon = "061";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Textbox_12.TabIndex = 3;
                this.Button_1_search.TabIndex = 4;
                if (this.link)
                {
                    // fill_cash_price runs while this.type still holds the full value given by the
                    // caller; it is trimmed to its first segment only afterwards.
                    this.fill_cash_price();
                    this.type = type.Split(new char[] { ',' })[0];
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the expense/earning report: period, a range on the second criterion row and a
        /// 비용/수익 combo. Search is the sixth stop in the tab order.
        /// </summary>
        private void earning_diagram(string type)
        {
            try
            {
                this.group = "입출금";
                this.Fill_listview();
                // Only event_21 is wired here because the criterion code "32100" shows no
                // first-row range panel.
                this.event_21();
                this.where_name = new string[] { "일자", "항목구분", "비용수익그룹", "", "" };
                // "32100" shows the period panel, Label_12 as a plain field, and Label_21 as a
                // search range. So where_count becomes 3 and top ends at 81.
                this.Setting_where("32100");
                this.Combobox_1.Properties.Items.Add("비용");
                this.Combobox_1.Properties.Items.Add("수익");
                // Index 0 selects 비용, so the report starts on costs unless the user changes it.
                this.Combobox_1.SelectedIndex = 0;
                this.icon = "077";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_21.TabIndex = 2;
                this.Textbox_22.TabIndex = 3;
                this.Button_1_search.TabIndex = 5;
                if (this.link)
                {
                    this.fill_expense_earning();
                    this.type = type.Split(new char[] { ',' })[0];
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Same layout as earning_diagram, but with another icon, the combo placed in the tab
        /// order, and the total query run on link.
        /// </summary>
        private void earning_result_diagram(string type)
        {
            try
            {
                this.group = "입출금";
                this.Fill_listview();
                this.event_21();
                this.where_name = new string[] { "일자", "항목구분", "비용수익그룹", "", "" };
                this.Setting_where("32100");
                this.Combobox_1.Properties.Items.Add("비용");
                this.Combobox_1.Properties.Items.Add("수익");
                this.Combobox_1.SelectedIndex = 0;
                this.icon = "078";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Combobox_1.TabIndex = 2;
                this.Textbox_21.TabIndex = 3;
                this.Textbox_22.TabIndex = 4;
                this.Button_1_search.TabIndex = 11;
                if (this.link)
                {
                    // The totals query runs before type is trimmed, as in the other linked paths.
                    this.fill_expense_earning_total();
                    this.type = type.Split(new char[] { ',' })[0];
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Reports whether the grid column with this caption is numeric. It finds the first row of
        /// the type_sub settings table whose item equals the name. That row counts as numeric
        /// unless its viewer value is "data" or empty. A name with no row, or a row whose viewer
        /// cannot be read, gives false.
        /// </summary>
        private bool is_float(string column_name)
        {
            // The table lookup sits outside the try, so only failures while reading viewer are
            // turned into false.
            for (int i = 0; i < this.ds.Tables[this.type_sub].Rows.Count; i++)
            {
                if (this.ds.Tables[this.type_sub].Rows[i]["item"].ToString() == column_name)
                {
                    try
                    {
                        if (this.ds.Tables[this.type_sub].Rows[i]["viewer"].ToString() == "data")
                        {
                            return false;
                        }
                        if (this.ds.Tables[this.type_sub].Rows[i]["viewer"].ToString() == "")
                        {
                            return false;
                        }
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Prepares the collection report with a period, a partner range and an employee range.
        /// When linked, it moves the start back one month and queries for the linked partner.
        /// </summary>
        private void right_diagram(string type)
        {
            try
            {
                this.group = "수금/지급";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처매출", "사원", "", "" };
                this.event_11();
                this.event_21();
                // "31100" shows the period, Label_11 and Label_21 as search ranges, which gives
                // where_count 3.
                this.Setting_where("31100");
                this.icon = "043";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Textbox_12.TabIndex = 3;
                this.Textbox_21.TabIndex = 4;
                this.Textbox_22.TabIndex = 5;
                this.Button_1_search.TabIndex = 10;
                if (this.link)
                {
                    // AddMonths keeps the day of the month where possible and clamps it to the
                    // last valid day, so a start on the 31st can land on the 30th.
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    // The search button is enabled because some report setups start with it
                    // disabled.
                    this.Button_1_search.Enabled = true;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    this.fill_collect_price();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the collection-by-collector report with only a period and a partner range.
        /// Linking mirrors right_diagram but runs fill_collector_price.
        /// </summary>
        private void right_result_diagram(string type)
        {
            try
            {
                this.group = "수금/지급";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처매출", "", "", "" };
                this.event_11();
                // "31000" shows the period panel and one search range, so top becomes 56, the
                // button sits at 36, and the panel height is 66.
                this.Setting_where("31000");
                this.icon = "044";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Textbox_12.TabIndex = 3;
                this.Button_1_search.TabIndex = 6;
                if (this.link)
                {
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    this.Button_1_search.Enabled = true;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    this.fill_collector_price();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the sales detail report with three ranges (partner, product, employee) plus the
        /// period. When linked, it fills the partner range and runs fill_sale_detail.
        /// </summary>
        private void sell_diagram(string type)
        {
            try
            {
                this.group = "매입/매출";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처매출", "상품", "사원", "" };
                this.event_11();
                this.event_21();
                this.event_31();
                // "31110" shows the period and three search-range rows, giving where_count 4, top
                // 106 and a panel height of 116.
                this.Setting_where("31110");
                this.icon = "032";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                // The tab order gaps (3 to 6 to 10) leave room for the second box and button of
                // each range row, which are not given tab indexes here.
                this.Button_11.TabIndex = 3;
                this.Textbox_21.TabIndex = 6;
                this.Button_21.TabIndex = 7;
                this.Textbox_31.TabIndex = 10;
                this.Button_31.TabIndex = 11;
                this.Button_1_search.TabIndex = 14;
                if (this.link)
                {
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    this.Button_1_search.Enabled = true;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    this.fill_sale_detail();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the sales ledger for a single partner. The second partner box and its button
        /// are hidden, and the first box is stretched to take their place.
        /// </summary>
        private void sell_office_diagram(string type)
        {
            try
            {
                this.group = "매입/매출";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처매출", "", "", "" };
                this.event_11();
                this.Setting_where("31000");
                this.Label_1.Visible = false;
                this.Textbox_12.Visible = false;
                this.Button_12.Visible = false;
                // Button_11 moves by the same 0xba that Textbox_11 widens, so the button stays
                // just right of the box.
                this.Textbox_11.Width += 0xba;
                this.Button_11.Left += 0xba;
                this.Listbox_11.Width += 0x86;
                // Both search buttons stay disabled unless a link supplies a partner, so the
                // unlinked form cannot query until another handler enables them.
                this.Button_1_search.Enabled = false;
                this.Button_quick.Enabled = false;
                this.icon = "091";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Button_1_search.TabIndex = 4;
                if (this.link)
                {
                    this.Button_1_search.Enabled = true;
                    this.Button_quick.Enabled = true;
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    this.Button_1_search.Enabled = true;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    // The match is against the whole of type, so a value with a comma suffix after
                    // the name selects the B variant.
                    if (this.type == "매출처원장_A")
                    {
                        this.fill_sale_office_detail();
                    }
                    else
                    {
                        this.fill_sale_office_detail_B();
                    }
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the purchase detail report, mirroring sell_diagram with purchase partners and
        /// fill_buy_detail.
        /// </summary>
        private void buy_diagram(string type)
        {
            try
            {
                this.group = "매입/매출";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처매입", "상품", "사원", "" };
                this.event_11();
                this.event_21();
                this.event_31();
                this.Setting_where("31110");
                this.icon = "033";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Button_11.TabIndex = 3;
                this.Textbox_21.TabIndex = 6;
                this.Button_21.TabIndex = 7;
                this.Textbox_31.TabIndex = 10;
                this.Button_31.TabIndex = 11;
                this.Button_1_search.TabIndex = 14;
                if (this.link)
                {
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    this.Button_1_search.Enabled = true;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    this.fill_buy_detail();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the purchase ledger for a single partner with the same narrowed layout as
        /// sell_office_diagram.
        /// </summary>
        private void buy_office_diagram(string type)
        {
            try
            {
                this.group = "매입/매출";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처매입", "", "", "" };
                this.event_11();
                this.Setting_where("31000");
                this.Label_1.Visible = false;
                this.Textbox_12.Visible = false;
                this.Button_12.Visible = false;
                this.Textbox_11.Width += 0xba;
                this.Button_11.Left += 0xba;
                this.Listbox_11.Width += 0x86;
                this.Button_1_search.Enabled = false;
                this.Button_quick.Enabled = false;
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Textbox_12.TabIndex = 3;
                this.Button_1_search.TabIndex = 4;
                this.icon = "090";
                if (this.link)
                {
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    this.Button_1_search.Enabled = true;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    this.fill_buy_office_detail();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the payment report with a period and a purchase-partner range. When linked, it
        /// moves the start back one month and runs fill_payment_price.
        /// </summary>
        private void give_price_diagram(string type)
        {
            try
            {
                this.group = "수금/지급";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처매입", "", "", "" };
                this.event_11();
                this.Setting_where("31000");
                this.icon = "045";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Textbox_12.TabIndex = 3;
                this.Button_1_search.TabIndex = 6;
                if (this.link)
                {
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    this.Button_1_search.Enabled = true;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    this.fill_payment_price();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the payment-by-payer report; the layout is the same as give_price_diagram, and
        /// on link it runs fill_paymentor_price.
        /// </summary>
        private void give_result_diagram(string type)
        {
            try
            {
                this.group = "수금/지급";
                this.Fill_listview();
                this.where_name = new string[] { "일자", "거래처매입", "", "", "" };
                this.event_11();
                this.Setting_where("31000");
                this.icon = "046";
                this.Datetime_start.TabIndex = 0;
                this.Datetime_end.TabIndex = 1;
                this.Textbox_11.TabIndex = 2;
                this.Textbox_12.TabIndex = 3;
                this.Button_1_search.TabIndex = 6;
                if (this.link)
                {
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    this.Button_1_search.Enabled = true;
                    this.Textbox_11.Text = this.text;
                    this.Textbox_12.Text = this.text;
                    this.data1[2] = this.data;
                    this.data1[3] = this.data;
                    this.fill_paymentor_price();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Prepares the product price report, which has a single product range in the first
        /// criterion row and no period panel.
        /// </summary>
        private void products_price_diagram(string type)
        {
            try
            {
                this.group = "매입/매출";
                this.Fill_listview();
                this.where_name = new string[] { "상품", "", "", "", "" };
                this.event_01();
                // "10000" shows only Panel_01 with "상품검색:", so where_count is 1, top becomes 31,
                // the button sits at 11, and the panel height is 41.
                this.Setting_where("10000");
                this.icon = "038";
                this.Textbox_01.Enabled = true;
                this.Textbox_02.Enabled = true;
                this.Textbox_01.TabIndex = 0;
                this.Textbox_02.TabIndex = 1;
                this.Button_1_search.TabIndex = 4;
                if (this.link)
                {
                    // The start date is still moved back one month, although the code "10000"
                    // shows no period panel.
                    this.Datetime_start.DateTime = this.Datetime_start.DateTime.AddMonths(-1);
                    this.Button_1_search.Enabled = true;
                    this.Textbox_01.Text = this.text;
                    this.Textbox_02.Text = this.text;
                    // Slots 0 and 1 of data1 belong to the first criterion row, the one this
                    // report uses; the other reports use slots 2 and 3 for their second row.
                    this.data1[0] = this.data;
                    this.data1[1] = this.data;
                    this.fill_product_unit_price();
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Walks the whole control tree below parent depth-first. Every Button and every Label gets
        /// the system flat style, except the four labels named here.
        /// </summary>
        private void style(Control parent)
        {
            try
            {
                foreach (Control control in parent.Controls)
                {
                    System.Windows.Forms.Button button = control as System.Windows.Forms.Button;
                    System.Windows.Forms.Label label = control as System.Windows.Forms.Label;
                    if (button != null)
                    {
                        button.FlatStyle = FlatStyle.System;
                    }
                    else if (label != null)
                    {
                        // These four labels keep whatever FlatStyle they already have.
                        if ((label.Name != "Label_menu") && (label.Name != "Label_view") && (label.Name != "Label_help") && (label.Name != "label1"))
                        {
                            label.FlatStyle = FlatStyle.System;
                        }
                    }
                    // The walk recurses into every child, including the buttons and labels just
                    // styled, so nested containers are covered.
                    this.style(control);
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Reads probe.xml from the application folder into check and preview. check is replaced
        /// with a new five-slot array on each call, so any element that is absent leaves its slot
        /// null.
        /// </summary>
        private void xml_load()
        {
            try
            {
                this.check = new string[5];
                XmlTextReader reader = new XmlTextReader(Application.StartupPath.ToString() + @"\probe.xml");
                // With XmlResolver set to null, the reader does not fetch external DTDs or
                // entities named in the file.
                reader.XmlResolver = null;
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        if (reader.Name == "first")
                        {
                            // The extra Read moves onto the element's text node, whose Value is
                            // the setting; an empty element yields the end tag instead, whose
                            // Value is empty.
                            reader.Read();
                            this.check[0] = reader.Value;
                        }
                        if (reader.Name == "second")
                        {
                            reader.Read();
                            this.check[1] = reader.Value;
                        }
                        if (reader.Name == "third")
                        {
                            reader.Read();
                            this.check[2] = reader.Value;
                        }
                        if (reader.Name == "force")
                        {
                            reader.Read();
                            this.check[3] = reader.Value;
                        }
                        if (reader.Name == "fifth")
                        {
                            reader.Read();
                            this.check[4] = reader.Value;
                        }
                        if (reader.Name == "preview")
                        {
                            reader.Read();
                            // Convert.ToBoolean accepts only "True" or "False" in any letter case,
                            // with surrounding whitespace allowed. Any other text throws and is
                            // passed to exception.
                            this.preview = Convert.ToBoolean(reader.Value);
                        }
                    }
                }
                reader.Close();
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Lays out the criterion panels from a five-character code, one character per row in the
        /// same order as where_name. In row 0, '1' shows a search range, '2' a plain field and '3'
        /// the period panel; rows 1 to 4 accept '1' or '2'; any other character shows nothing. Each
        /// shown row adds 0x19 to top and one to where_count.
        /// </summary>
        public void Setting_where(string str)
        {
            this.where_count = 0;
            // top starts at 6, and the button is placed there first so its position is defined
            // even if the layout fails partway.
            int top = 6;
            string substring = this.type.Substring(0, 2);
            this.Button_1_search.Top = top;
            char[] chArray = str.ToCharArray();
            string[] strArray = new string[5];
            try
            {
                for (int i = 0; i < this.where_name.Length; i++)
                {
                    // Labels starting with "거래" are shortened to their first three characters, for
                    // example "거래처입출" becomes "거래처". Empty names skip the Substring, which would
                    // throw on them.
                    if ((this.where_name[i] != "") && (this.where_name[i].Substring(0, 2) == "거래"))
                    {
                        // For the combined voucher report only "거래구분" and "거래처입출" keep four
                        // characters; any other "거래" name leaves a null label text.
                        if (this.type_sub == "종합전표현황")
                        {
                            if (this.where_name[i] == "거래구분")
                            {
                                strArray[i] = this.where_name[i].Substring(0, 4);
                                continue;
                            }
                            if (this.where_name[i] == "거래처입출")
                            {
                                strArray[i] = this.where_name[i].Substring(0, 4);
                            }
                            continue;
                        }
                        // For the tax invoice total report only "거래구분" gets a label; other "거래"
                        // names stay null.
                        if (this.type_sub == "세금계산서합계표")
                        {
                            if (this.where_name[i] == "거래구분")
                            {
                                strArray[i] = this.where_name[i].Substring(0, 4);
                            }
                            continue;
                        }
                        strArray[i] = this.where_name[i].Substring(0, 3);
                        continue;
                    }
                    strArray[i] = this.where_name[i];
                }
                // str must have at least five characters; a shorter code throws at the first
                // missing position, and the panels already shown stay visible.
                if (chArray[0] == '1')
                {
                    this.Label_01.Text = strArray[0] + "검색:";
                    this.Panel_01.Show();
                    top += 0x19;
                    this.where_count++;
                }
                else if (chArray[0] == '2')
                {
                    this.Label_02.Text = strArray[0] + ":";
                    this.Panel_02.Show();
                    top += 0x19;
                    this.where_count++;
                }
                else if (chArray[0] == '3')
                {
                    this.Label_03.Text = "기간검색:";
                    this.Panel_03.Show();
                    top += 0x19;
                    this.where_count++;
                }
                if (chArray[1] == '1')
                {
                    this.Label_11.Text = strArray[1] + "검색:";
                    this.Panel_11.Show();
                    top += 0x19;
                    this.where_count++;
                }
                else if (chArray[1] == '2')
                {
                    this.Label_12.Text = strArray[1] + ":";
                    this.Panel_12.Show();
                    top += 0x19;
                    this.where_count++;
                }
                if (chArray[2] == '1')
                {
                    this.Label_21.Text = strArray[2] + "검색:";
                    this.Panel_21.Show();
                    top += 0x19;
                    this.where_count++;
                }
                else if (chArray[2] == '2')
                {
                    this.Label_22.Text = strArray[2] + ":";
                    this.Panel_22.Show();
                    top += 0x19;
                    this.where_count++;
                }
                if (chArray[3] == '1')
                {
                    this.Label_31.Text = strArray[3] + "검색:";
                    this.Panel_31.Show();
                    top += 0x19;
                    this.where_count++;
                }
                else if (chArray[3] == '2')
                {
                    this.Label_32.Text = strArray[3] + ":";
                    this.Panel_32.Show();
                    top += 0x19;
                    this.where_count++;
                }
                if (chArray[4] == '1')
                {
                    this.Label_41.Text = strArray[4] + "검색:";
                    this.Panel_41.Show();
                    top += 0x19;
                    this.where_count++;
                }
                else if (chArray[4] == '2')
                {
                    this.Label_42.Text = strArray[4] + ":";
                    this.Panel_42.Show();
                    top += 0x19;
                    this.where_count++;
                }
                // Example: with three rows shown, top is 6 + 3 × 25 = 81, so the button sits at 61
                // and the panel is 91 high.
                this.Button_1_search.Top = top - 20;
                this.panel1.Height = top + 10;
                // The two stock reports use a fixed panel height of 0x53 whatever rows were shown.
                if ((this.type_sub == "입고현황") || (this.type_sub == "출고현황"))
                {
                    this.panel1.Height = 0x53;
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Applies the saved size, position and window state from the rows of the "form" table
        /// whose name equals the report name. If several rows match, each is applied in turn, so
        /// the last one wins.
        /// </summary>
        private void Setting_form()
        {
            try
            {
                string str = this.type.Split(new char[] { ',' })[0];
                for (int i = 0; i < this.ds.Tables["form"].Rows.Count; i++)
                {
                    if (this.ds.Tables["form"].Rows[i]["name"].ToString() == str)
                    {
                        // A non-numeric size or position throws, which is passed to exception; any
                        // later rows are then skipped.
                        this.width = Convert.ToInt32(this.ds.Tables["form"].Rows[i]["width"].ToString());
                        this.height = Convert.ToInt32(this.ds.Tables["form"].Rows[i]["height"].ToString());
                        this.left = Convert.ToInt32(this.ds.Tables["form"].Rows[i]["x"].ToString());
                        this.top = Convert.ToInt32(this.ds.Tables["form"].Rows[i]["y"].ToString());
                        base.Width = this.width;
                        base.Height = this.height;
                        base.Left = this.left;
                        base.Top = this.top;
                        // Only "MAX" and "MIN" change the window state; any other value leaves the
                        // current state as it is.
                        if (this.ds.Tables["form"].Rows[i]["state"].ToString().Trim() == "MAX")
                        {
                            base.WindowState = FormWindowState.Maximized;
                        }
                        else if (this.ds.Tables["form"].Rows[i]["state"].ToString().Trim() == "MIN")
                        {
                            base.WindowState = FormWindowState.Minimized;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Loads the icon from an embedded resource resolved against the form type's namespace. For
        /// example, an icon of "070" becomes "icons.070.ico", so a *_diagram method must set icon
        /// before this runs.
        /// </summary>
        private void set_icon()
        {
            try
            {
                base.Icon = new Icon(base.GetType(), "icons." + this.icon + ".ico");
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from the settings table named by the first segment of type,
        /// and stores that name in type_sub. Menu items for column and sum visibility are added
        /// only while a menu has fewer links than the table has rows, so repeated calls do not
        /// duplicate them.
        /// </summary>
        private void Fill_listview()
        {
            int num = 0;
            try
            {
                BarCheckItem item;
                BarCheckItem item2;
                string caption;
                string text;
                LinkPersistInfo linkPersistInfo = new LinkPersistInfo();
                // The column list is cleared on each call, so columns from a previous report never
                // remain.
                this.gviewMain.Columns.Clear();
                this.type_sub = this.type.Split(new char[] { ',' })[0];
                DataTable table = this.ds.Tables[this.type_sub];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    caption = text = "";
                    // The count is compared on every pass, so on a first build items are added
                    // until the menu holds one link per row. On a later call the menu already
                    // matches, caption and text stay empty, and AddColumn receives empty strings
                    // for them.
                    if (table.Rows.Count != this.Context_view.LinksPersistInfo.Count)
                    {
                        item = new BarCheckItem(this.barManager1);
                        // In this table a visible value of "-1" means hidden; in config_sum.xml
                        // below, a hidden sum item uses "0" instead.
                        if (table.Rows[i]["visible"].ToString() == "-1")
                        {
                            item.Checked = false;
                        }
                        else
                        {
                            item.Checked = true;
                        }
                        caption = table.Rows[i]["item"].ToString();
                        text = caption;
                        item.Caption = caption;
                        item.Tag = caption;
                        // Tag keeps the original column name even when the caption is replaced, so
                        // the column name stays available when the menu item is clicked.
                        if (item.Tag.ToString() == "상품메모")
                        {
                            if ((this.type_sub == "매출명세서") || (this.type_sub == "매입명세서"))
                            {
                                // For the sales and purchase statements the memo column takes its
                                // caption from Dbconn.LoadMemoColumnName, while text keeps the
                                // original name passed to AddColumn.
                                item.Caption = caption = this.Dbconn.LoadMemoColumnName();
                            }
                        }
                        item.ItemClick += new ItemClickEventHandler(this.showitem_Click);
                        this.Context_view.LinksPersistInfo.Add(new LinkPersistInfo(item));
                    }
                    // Column names are "column_" plus the row index, so column_0 matches the first
                    // settings row.
                    this.gviewMain.Columns.Add(this.AddColumn("column_" + i, text, caption, Convert.ToInt32(table.Rows[i]["width"].ToString()), table.Rows[i]["align"].ToString(), table.Rows[i]["visible"].ToString(), this.ColumnSort, table.Rows[i]["viewer"].ToString()));
                }
                // The sum settings are re-read from config_sum.xml into a new DataSet on each
                // call.
                this.dsss = new DataSet("sum");
                this.dsss.ReadXml(Application.StartupPath.ToString() + @"\config_sum.xml");
                if (this.dsss.Tables.Contains(this.type_sub))
                {
                    for (int j = 0; j < this.dsss.Tables[this.type_sub].Rows.Count; j++)
                    {
                        // As with the column menu, sum items are added only while the menu has
                        // fewer links than the table has rows.
                        if (this.dsss.Tables[this.type_sub].Rows.Count > this.Context_sum.LinksPersistInfo.Count)
                        {
                            item = new BarCheckItem(this.barManager1);
                            if (this.dsss.Tables[this.type_sub].Rows[j]["visible"].ToString() == "0")
                            {
                                item.Checked = false;
                            }
                            else
                            {
                                item.Checked = true;
                            }
                            item.Caption = this.dsss.Tables[this.type_sub].Rows[j]["item"].ToString();
                            item.ItemClick += new ItemClickEventHandler(this.showitem_sum_Click);
                            this.Context_sum.LinksPersistInfo.Add(new LinkPersistInfo(item));
                        }
                        // A single check item is added for the sales and purchase statements, on
                        // the first sum row only and only while popupView has fewer than four
                        // links. Its state comes from the "check" column of row 0.
                        if ((((this.type_sub == "매출명세서") || (this.type_sub == "매입명세서")) && ((j == 0) && (this.popupView.LinksPersistInfo.Count < 4))) && (this.popupView.LinksPersistInfo.Count < 4))
                        {
                            item2 = new BarCheckItem(this.barManager1);
                            if (this.dsss.Tables[this.type_sub].Rows[0]["check"].ToString() == "0")
                            {
                                item2.Checked = false;
                            }
                            else
                            {
                                item2.Checked = true;
                            }
                            item2.Caption = "할인액/제비용/카드수수료 표시안함";
                            item2.ItemClick += new ItemClickEventHandler(this.showitem_check_Click);
                            this.popupView.LinksPersistInfo.Add(new LinkPersistInfo(item2));
                        }
                    }
                }
                else
                {
                    // Reports without a sum table hide the sum menu entirely.
                    this.Context_sum.Visibility = BarItemVisibility.Never;
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release the window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
