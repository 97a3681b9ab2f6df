/*
 * Runs a sales or purchase slip entry form, choosing the kind from the first two characters of
 * type. Picking an office or user goes through a quick-search list box or a MULTISEARCH dialog,
 * and the chosen numbers are kept in office_num and user_num. Product lines live in Dt_product and
 * are edited through an ADDPRODUCT dialog, while report menu items pass office or product text to
 * Main. The form_exit flag decides whether closing asks for confirmation, and most key handlers
 * clear it so any typing counts as unsaved input. On close, the window and grid layout are written
 * back to config.xml.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraReports.UI;
using DevExpress.XtraBars;
using DevExpress.XtraScheduler;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;


namespace selvalin
{
    public partial class INPUTTRADE : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Builds an eight-slot string array and passes it to Dbconn.tax_list_add. The value
        /// returned is stored as tran_number in row 0 of the "other" table, so that table must
        /// already hold a row. Any exception is sent to Dbconn.exception rather than rethrown.
        /// </summary>
        private void tax_list_add()
        {
            try
            {
                string[] tax_column = new string[8];
                // Slot 0 is deliberately left empty.
                tax_column[0] = "";
                // Slot 1 holds the kind code: "1" for sales, "5" for purchases; the kind is the
                // first two characters of type (매출전표, 매입전표).
                if (type.Substring(0, 2) == "매출")
                    tax_column[1] = "1";// 매출
                else
                    tax_column[1] = "5";// 매입
                tax_column[2] = keyindex.ToString();
                tax_column[3] = office_num;
                // The total is supply price plus amount, each passed through decom and then read
                // as a 64-bit integer; for example, if decom yields "10000" and "1000", slot 4
                // becomes "11000".
                tax_column[4] = (Dbconn.ConvertInt64(decom(Textbox_bsupply_price.Text)) + Dbconn.ConvertInt64(decom(Textbox_amount.Text))).ToString();
                // This is the zero-based combo index, not the stored tax code: the office handlers
                // set SelectedIndex = tax - 1, so a stored code 1 is sent here as "0".
                tax_column[5] = Combobox_bamount.SelectedIndex.ToString();
                tax_column[6] = Textbox_baamount.Text;
                // The "u" format begins with yyyy-MM-dd, so the first ten characters are the date
                // without the time.
                tax_column[7] = dateTimePicker1.DateTime.ToString("u").Substring(0, 10);
                Ds_data.Tables["other"].Rows[0]["tran_number"] = Dbconn.tax_list_add(tax_column);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }
        /// <summary>
        /// Hides a label as soon as the pointer enters it; Button_MouseLeave makes hidden labels
        /// visible again.
        /// </summary>
        private void label_MouseEnter(object sender, EventArgs e)
        {
            ((System.Windows.Forms.Label)sender).Visible = false;
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            // Only direct children of the form are scanned, so labels inside panels or group boxes
            // are not restored here.
            for (int i = 0; i < Controls.Count; i++)
            {
                System.Windows.Forms.Label label_temp = Controls[i] as System.Windows.Forms.Label;
                if (label_temp != null)
                {
                    if (!label_temp.Visible)
                    {
                        label_temp.Visible = true;
                    }
                }
            }
        }
        private void Button_cancel_Click(object sender, EventArgs e)
        {
            // Close raises INPUTTRADE_Closing, so the unsaved-input prompt and layout save still
            // run.
            this.Close();
        }
       
        /// <summary>
        /// Opens a statement report for the selected office through diagram_show, with a report
        /// name that depends on the slip kind.
        /// </summary>
        private void menuItem1_Click(object sender, EventArgs e)
        {
            try
            {
                string names = "";
                string text = "";
                // An empty string or "0" both mean no office is chosen; clean_up resets office_num
                // to "0".
                if (office_num != "" && office_num != "0")
                {
                    string[] Office;
                    Office = Dbconn.Db_office_load(Convert.ToInt32(office_num));
                    // Elements 0 and 1 of the office record are joined with a comma and passed as
                    // the data argument, and element 1 alone is passed as the display text.
                    names = Office[0] + "," + Office[1];
                    text = Office[1];
                    // If type starts with neither kind, relation_name keeps whatever value it held
                    // before.
                    if (type.Substring(0, 2) == "매출")
                        relation_name = "매출명세서";
                    else if (type.Substring(0, 2) == "매입")
                        relation_name = "매입명세서";
                    diagram_show(relation_name, "", text, names);
                }
                else
                    XtraMessageBox.Show("거래처를 선택해 주십시요", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Same flow as menuItem1_Click, but it opens a ledger report for the office.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                string names = "";
                string text = "";
                if (office_num != "" && office_num != "0")
                {
                    string[] Office;
                    Office = Dbconn.Db_office_load(Convert.ToInt32(office_num));
                    names = Office[0] + "," + Office[1];
                    text = Office[1];
                    if (type.Substring(0, 2) == "매출")
                        relation_name = "매출처원장_A";
                    else if (type.Substring(0, 2) == "매입")
                        relation_name = "매입처원장";
                    diagram_show(relation_name, "", text, names);
                }
                else
                    XtraMessageBox.Show("거래처를 선택해 주십시요", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Same flow as menuItem1_Click, but it opens the collection or payment statement for the
        /// office.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            try
            {
                string names = "";
                string text = "";
                if (office_num != "" && office_num != "0")
                {
                    string[] Office;
                    Office = Dbconn.Db_office_load(Convert.ToInt32(office_num));
                    names = Office[0] + "," + Office[1];
                    text = Office[1];
                    if (type.Substring(0, 2) == "매출")
                        relation_name = "수금명세서";
                    else if (type.Substring(0, 2) == "매입")
                        relation_name = "지급명세서";
                    diagram_show(relation_name, "", text, names);
                }
                else
                    XtraMessageBox.Show("거래처를 선택해 주십시요", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Same office check as the other menu items, but here the local names holds the report
        /// name and data1 holds the office pair.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                string names = "";
                string text = "";
                string data1 = "";
                if (office_num != "" && office_num != "0")
                {
                    string[] Office;
                    Office = Dbconn.Db_office_load(Convert.ToInt32(office_num));
                    data1 = Office[0] + "," + Office[1];
                    text = Office[1];
                    if (type.Substring(0, 2) == "매출")
                        names = "수금현황";
                    else if (type.Substring(0, 2) == "매입")
                        names = "지급현황";
                    diagram_show(names, "", text, data1);
                }
                else
                    XtraMessageBox.Show("거래처를 선택해 주십시요", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Opens the product price list for the focused grid row; it needs no office.
        /// </summary>
        private void menuItem5_Click(object sender, EventArgs e)
        {
            string names = "";
            string data1 = "";
            // With no focused row, both strings stay empty and the report is still opened.
            if (gviewMain.FocusedRowHandle >= 0)
            {
                // GetFocusedDataSourceRowIndex converts the view row to its Dt_product index,
                // which can differ from the row handle when the grid is sorted or filtered.
                System.Data.DataRow product = Dt_product.Rows[gviewMain.GetFocusedDataSourceRowIndex()];
                // data1 starts with the product code; names is the same list without it.
                data1 = product["pcode"] + "," + product["pname"] + "," + product["pstandard"] + "," + product["pdstandard"];
                names = product["pname"] + "," + product["pstandard"] + "," + product["pdstandard"];
            }
            diagram_show("상품단가표", "", names, data1);
        }
        /// <summary>
        /// Every report menu item ends here and hands its four strings to Main.diagram_show_link
        /// unchanged.
        /// </summary>
        public void diagram_show(string names, string date, string text, string data1)
        {
            Main.diagram_show_link(names, date, text, data1);
        }
        /// <summary>
        /// Opens the office editor modally: a non-empty name is parsed as an office number and
        /// loaded for editing, and an empty name opens a blank form.
        /// </summary>
        public void office_show(string name)
        {
            try
            {
                INPUTOFFICE inputoffice = new INPUTOFFICE(Dbconn);
                if (name != "")
                {
                    // A non-numeric name makes Convert.ToInt32 throw, and the catch below reports
                    // it.
                    inputoffice.update_fill(Convert.ToInt32(name));
                    inputoffice.ShowDialog(this);
                }
                else
                    inputoffice.ShowDialog(this);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }
        /// <summary>
        /// Enter acts as a click on the office search button; any other key marks the form as
        /// having unsaved input.
        /// </summary>
        private void Button_search_officeKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Button_search_office_Click(sender, e);
            else
                form_exit = false;
        }

        private void Button_search_user_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Button_search_user_Click(sender, e);
            else
                form_exit = false;
        }

        /// <summary>
        /// Enter in this box goes on to adding a product, passing a throwaway sender and arguments.
        /// </summary>
        private void Textbox_baamount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Button_addproduct_Click(new object(), new EventArgs());
            else
                form_exit = false;
        }

        private void Combobox_bamount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Textbox_baamount.Focus();
            }
            else if (e.KeyCode == Keys.F12)
                SendMessage(dateTimePicker1.Handle, 0x100, 115, 4063233);
            else
                form_exit = false;
        }

        private void dateTimePicker1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Textbox_office.Focus();
            else if (e.KeyCode == Keys.F12)
                SendMessage(dateTimePicker1.Handle, 0x100, 115, 4063233);
            else if (e.KeyCode == Keys.ProcessKey)
                return;
            else
                form_exit = false;
        }

        private void Textbox_card_price_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /*************************************************************************
         *                                거래처 관련                             
         * ************************************************************************/
        #region 거래처 관련
        private void Listbox_office_MouseUp(object sender, MouseEventArgs e)
        {
            // A mouse click commits the highlighted office; quick_num holds the office numbers in
            // the same order as the list items.
            if (Listbox_office.SelectedItem != null)
            {
                office_num = quick_num[Listbox_office.SelectedIndex].ToString();
                if (Listbox_office.Visible)
                    Listbox_office.Visible = false;
                Fill_office_data(office_num);

                // Db_office_user returns the default user as [number, name]; a user number of "0"
                // means none, so focus goes to the user box, otherwise straight to adding a
                // product.
                string[] temp = Dbconn.Db_office_user(office_num);
                username = temp[1];
                user_num = temp[0];
                Textbox_user.Text = temp[1];
                int tax = Dbconn.load_tax(office_num);
                // load_tax returns -1 when there is nothing to apply; otherwise the one-based code
                // is turned into an index, so a code of 2 selects index 1.
                if (tax != -1)
                {
                    Combobox_bamount.SelectedIndex = tax - 1;
                }
                if(user_num=="0")
                {
                    Textbox_user.Focus();
                }
                else
                {
                    Button_addproduct_Click(sender, e);
                }
            }
        }

        private void Listbox_office_SelectedValueChanged(object sender, EventArgs e)
        {
            // Copying the highlighted item into the text box lets arrow navigation preview the
            // name before it is committed.
            if (Listbox_office.SelectedItem != null)
            {
                Textbox_office.Text = Listbox_office.SelectedItem.ToString();
                Textbox_office.SelectAll();
            }
        }

        /// <summary>
        /// Enter commits the same way as a mouse click, Up on the first item returns to the text
        /// box, and a key with no selection sends focus back to the text box.
        /// </summary>
        private void Listbox_office_KeyUp(object sender, KeyEventArgs e)
        {
            if (Listbox_office.SelectedItem != null)
            {
                if (e.KeyCode == Keys.Return)
                {
                    office_num = quick_num[Listbox_office.SelectedIndex].ToString();
                    Textbox_office.Text = Listbox_office.SelectedItem.ToString();
                    Listbox_office.Visible = false;
                    Fill_office_data(office_num);
                    string[] temp = Dbconn.Db_office_user(office_num);
                    username = temp[1];
                    user_num = temp[0];
                    Textbox_user.Text = temp[1];
                    int tax = Dbconn.load_tax(office_num);
                    if (tax != -1)
                    {
                        Combobox_bamount.SelectedIndex = tax - 1;
                    }
                    if (user_num == "0")
                    {
                        Textbox_user.Focus();
                    }
                    else
                    {
                        Button_addproduct_Click(sender, e);
                    }
                }
                else if (e.KeyCode == Keys.Up && Listbox_office.SelectedItem == Listbox_office.Items[0])
                {
                    Textbox_office.Focus();
                    Textbox_office.SelectAll();
                }
            }
            else
            {
                Textbox_office.Focus();
            }
        }

        private void Listbox_office_Leave(object sender, EventArgs e)
        {
            // The list stays open while focus moves between it and its text box, and hides once
            // focus leaves the pair.
            if (!Textbox_office.Focused)
                Listbox_office.Visible = false;
        }

        private void Textbox_office_Leave(object sender, EventArgs e)
        {
            if (!Listbox_office.Focused)
            {
                if (Listbox_office.Visible)
                    Listbox_office.Visible = false;
            }
        }

        private void Textbox_betc_priceKeyUp(object sender, KeyPressEventArgs e)
        {
            // Enter recalculates the totals with fill_money and then runs the cash button handler.
            if (e.KeyChar == '\r')
            {
                if (num_check(Textbox_betc_price.Text) || Textbox_betc_price.Text != "")
                {
                    fill_money("");
                    Button_cash_Click(sender, e);
                }
            }
            else
                form_exit = false;
        }

        /// <summary>
        /// Routes keys in the office box: arrows move into the suggestion list, Enter commits or
        /// moves on, F12 opens the full search, and any other key reruns the quick search.
        /// </summary>
        private void Textbox_office_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey)
                return;
            // keyup_block is set by Button_savego_Click after a save, so the key release that
            // triggered the save is swallowed once instead of starting a new search.
            if (keyup_block)
            {
                keyup_block = false;
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up enters the list only if it is already showing, while Down focuses the list
                // even when it is hidden.
                if (Listbox_office.Visible)
                {
                    Listbox_office.Focus();
                    if (Listbox_office.Items.Count != 0)
                        Listbox_office.SelectedItem = Listbox_office.Items[0];
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                Listbox_office.Focus();
                if (Listbox_office.Items.Count != 0)
                    Listbox_office.SelectedItem = Listbox_office.Items[0];
            }
            else if (e.KeyCode == Keys.Return)
            {
                // Enter commits through the list only when its first item is selected; otherwise
                // focus moves on to the user box.
                if (Listbox_office.Visible && Listbox_office.SelectedItems.Count != 0 && Listbox_office.SelectedIndices[0] == 0)
                    Listbox_office_KeyUp(sender, e);
                else
                    Textbox_user.Focus();
            }
            else if (e.KeyCode == Keys.F12)
            {
                try
                {
                    MULTISEARCH search;
                    // When a button raises this handler, the search opens with empty text instead
                    // of what is typed in the box.
                    if (sender.GetType().Name == "Button")
                        search = new MULTISEARCH("거래처" + type, "", Dbconn);
                    else
                        search = new MULTISEARCH("거래처" + type, Textbox_office.Text, Dbconn);
                    // The current office is passed in so the dialog can preselect it.
                    if (officename != "")
                    {
                        search.select_num = office_num;
                        search.selectname = officename;
                    }
                    if (Listbox_office.Visible)
                        Listbox_office.Visible = false;
                    search.ShowDialog(this);
                    
                    // Office, default user and tax are loaded only when the dialog returns OK with
                    // a non-empty number.
                    if (search.DialogResult == DialogResult.OK && search.select_num != "")
                    {
                        officename = search.selectname;
                        office_num = search.select_num;
                        Textbox_office.Text = officename;
                        Fill_office_data(search.select_num);
                        Textbox_user.Focus();
                        string[] temp = Dbconn.Db_office_user(search.select_num);
                        username = temp[1];
                        user_num = temp[0];
                        Textbox_user.Text = temp[1];
                        int tax = Dbconn.load_tax(office_num);
                        if (tax != -1)
                        {
                            Combobox_bamount.SelectedIndex = tax - 1;
                        }
                        Textbox_user.Focus();
                        form_exit = false;
                    }
                    if (Listbox_office.Visible)
                        Listbox_office.Visible = false;
                }
                catch (Exception ee)
                {
                    Dbconn.exception(ee.ToString());
                }
            }
            else
            {
                try
                {
                    // Rebuilds the suggestions from a query on the typed text and the slip kind;
                    // quick_num is replaced in step with the items, and the user search reuses the
                    // same array.
                    Listbox_office.Items.Clear();
                    if (Textbox_office.Text.Trim() != "")
                    {
                        System.Data.DataTable dt = Dbconn.quick_search_office(Textbox_office.Text, type.Substring(0, 2),0);
                        if (dt.Rows.Count != 0)
                        {
                            quick_num = new int[dt.Rows.Count];
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                quick_num[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                                Listbox_office.Items.Add(dt.Rows[i][1]);
                            }
                        }
                        // The list is shown even when the query finds no rows.
                        Listbox_office.Visible = true;
                    }
                    else
                    {
                        if (Listbox_office.Visible)
                            Listbox_office.Visible = false;
                    }
                }
                catch (Exception ee)
                {
                    Dbconn.exception(ee.ToString());
                }
            }
        }

        /// <summary>
        /// A mouse click stores the user number and moves on to adding a product; the text box
        /// already holds the name from SelectedValueChanged.
        /// </summary>
        private void Listbox_user_MouseUp(object sender, MouseEventArgs e)
        {
            if (Listbox_user.SelectedItem != null)
            {
                user_num = quick_num[Listbox_user.SelectedIndex].ToString();
                if (Listbox_user.Visible)
                    Listbox_user.Visible = false;
                Button_addproduct_Click(sender, e);
            }
        }

        private void Listbox_user_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Listbox_user.SelectedItem != null)
            {
                Textbox_user.Text = Listbox_user.SelectedItem.ToString();
                Textbox_user.SelectAll();
            }
        }

        private void Textbox_user_Leave(object sender, EventArgs e)
        {
            // If the text no longer equals the last committed username, the name and user_num are
            // both cleared, so typed text is never kept without a matching number. For example,
            // typing "abc" with username empty and tabbing away clears the box.
            if (!Listbox_user.Focused)
            {
                if (Textbox_user.Text != username)
                {
                    Textbox_user.Text = username="";
                    user_num = "0";
                }
                if (Listbox_user.Visible)
                    Listbox_user.Visible = false;
            }
        }

        /// <summary>
        /// Handles keys in the user box the same way as the office box, except that the search is
        /// by text only and each branch ends by moving on to product entry.
        /// </summary>
        private void Textbox_user_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey)
                return;
            else if (e.KeyCode == Keys.Up)
            {
                if (Listbox_user.Visible)
                {
                    Listbox_user.Focus();
                    if (Listbox_user.Items.Count != 0)
                        Listbox_user.SelectedItem = Listbox_user.Items[0];
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                Listbox_user.Focus();
                if (Listbox_user.Items.Count != 0)
                    Listbox_user.SelectedItem = Listbox_user.Items[0];
            }
            else if (e.KeyCode == Keys.Return)
            {
                // When the first list item is selected, it is committed through Listbox_user_KeyUp
                // before the product step runs.
                if (Listbox_user.Visible && Listbox_user.SelectedItems.Count != 0 && Listbox_user.SelectedIndices[0] == 0)
                    Listbox_user_KeyUp(sender, e);
                Button_addproduct_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F12)
            {
                try
                {
                    MULTISEARCH search;
                    if (sender.GetType().Name == "Button")
                        search = new MULTISEARCH("사원", "", Dbconn);
                    else
                        search = new MULTISEARCH("사원", Textbox_user.Text, Dbconn);
                    if (Listbox_user.Visible)
                        Listbox_user.Visible = false;
                    search.ShowDialog(this);
                    // Unlike the office search, the dialog result is not checked, only whether a
                    // number came back; product entry follows either way.
                    if (search.select_num != "")
                    {
                        username = search.selectname;
                        user_num = search.select_num;
                        Textbox_user.Text = username;
                        Textbox_sale_price.Focus();
                        form_exit = false;
                    }
                    Button_addproduct_Click(sender, e);
                }

                catch (Exception ee)
                {
                    Dbconn.exception(ee.ToString());
                }
            }
            else
            {
                try
                {
                    Listbox_user.Items.Clear();
                    if (Textbox_user.Text.Trim() != "")
                    {
                        // The user quick search filters by typed text only, with no slip kind, and
                        // it overwrites the quick_num array shared with the office list.
                        System.Data.DataTable dt = Dbconn.quick_search_user(Textbox_user.Text);
                        if (dt.Rows.Count != 0)
                        {
                            quick_num = new int[dt.Rows.Count];
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                quick_num[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                                Listbox_user.Items.Add(dt.Rows[i][1]);
                            }
                        }
                        Listbox_user.Visible = true;
                    }
                    else
                    {
                        if (Listbox_user.Visible)
                            Listbox_user.Visible = false;
                    }
                }
                catch (Exception ee)
                {
                    Dbconn.exception(ee.ToString());
                }
            }
        }

        /// <summary>
        /// Enter commits both number and name; setting username here is what lets
        /// Textbox_user_Leave keep the text.
        /// </summary>
        private void Listbox_user_KeyUp(object sender, KeyEventArgs e)
        {
            if (Listbox_user.SelectedItem != null)
            {
                if (e.KeyCode == Keys.Return)
                {
                    user_num = quick_num[Listbox_user.SelectedIndex].ToString();
                    Textbox_user.Text = username = Listbox_user.SelectedItem.ToString();
                    Listbox_user.Visible = false;
                    Textbox_user.Focus();
                }
                else if (e.KeyCode == Keys.Up && Listbox_user.SelectedItem == Listbox_user.Items[0])
                {
                    Textbox_user.Focus();
                    Textbox_user.SelectAll();
                }
            }
            else
            {
                // With nothing selected, focus goes to the office box rather than the user box.
                Textbox_office.Focus();
            }
        }

        private void Listbox_user_Leave(object sender, EventArgs e)
        {
            // Hides the list unless focus moved back to its own text box.
            if (!Textbox_user.Focused)
                Listbox_user.Visible = false;
        }

        #endregion
        /*************************************************************************
        *                                거래처 관련 끝                            
        * ************************************************************************/
        /*************************************************************************
        *                                 상품관련                             
        * ************************************************************************/
        #region 상품관련
        void new_tax_list_add()
        {
            ///////////////////세금계산서 처리 부분/////////////////////
            tax_out = Dbconn.Db_get_tax_num(keyindex);
            // A result of 0 is treated as no tax record for this slip, so a new number is created,
            // with 1 for purchases and 2 for sales.
            if (tax_out == 0)
            {
                if (type.Substring(0, 2) == "매입")
                    tax_out = Dbconn.Db_tax_num_input(1);
                else
                    tax_out = Dbconn.Db_tax_num_input(2);
            }
            else
            {
                // For an existing record, its tax number is loaded and load_office is cleared
                // before setting_tax runs.
                load_office = false;
                tax_number = Dbconn.Db_load_tax_number(tax_out);
            }
            setting_tax();
            // The tax data is saved only when Db_tax_sum_print_check returns false.
            if (!Dbconn.Db_tax_sum_print_check(tax_out))
            {
                save_tax();
            }
        }
        private void toolBar2_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The action is chosen by the button's image index: 2 adds, 1 edits and 3 deletes; any
            // click marks the form as having unsaved input.
            if (e.Button.ImageIndex == 2)
                add_product();
            else if (e.Button.ImageIndex == 1)
                fix_product(false);
            else if (e.Button.ImageIndex == 3)
                delete_product();
            form_exit = false;
        }
        private void add_product()
        {
            try
            {
                // A modal ADDPRODUCT dialog gets the current office so it can work with it, and it
                // is disposed once closed.
                Addproduct = new ADDPRODUCT(this, Dbconn, type, lang,show_stock);
                Addproduct.o_num = office_num;
                Addproduct.ShowDialog(this);
                Addproduct.Dispose();
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }
        /// <summary>
        /// Opens ADDPRODUCT in edit mode on the focused line, and falls back to adding a line when
        /// none is focused.
        /// </summary>
        private void fix_product(bool focus_unit)
        {
            try
            {
                if (gviewMain.FocusedRowHandle >= 0)
                {
                    Addproduct = new ADDPRODUCT(this, Dbconn, type, lang,show_stock);
                    Addproduct.check = true;
                    Addproduct.o_num = office_num;
                    Addproduct.focus_unit = focus_unit;
                    // Eleven slots are copied from the row; slot 7 is the Dt_product index, so the
                    // dialog knows which row it is editing.
                    System.Data.DataRow product = Dt_product.Rows[gviewMain.GetFocusedDataSourceRowIndex()];
                    Addproduct.data[0] = product["pnum"].ToString();
                    Addproduct.data[1] = product["pname"].ToString();
                    Addproduct.data[2] = product["pstandard"].ToString();
                    Addproduct.data[3] = product["pdstandard"].ToString();
                    Addproduct.data[4] = product["unit"].ToString();
                    Addproduct.data[5] = product["sub_type"].ToString();
                    Addproduct.data[6] = product["stock_price"].ToString();
                    Addproduct.data[7] = gviewMain.GetFocusedDataSourceRowIndex().ToString();
                    Addproduct.data[8] = product["pcode"].ToString();
                    Addproduct.data[9] = product["punit"].ToString();
                    Addproduct.data[10] = product["memo"].ToString();
                    // An empty price type defaults to the "최종단가" value.
                    if (product["price_type"].ToString() == "")
                        Addproduct.price_type = "최종단가";
                    else
                        Addproduct.price_type = product["price_type"].ToString();
                    Addproduct.lang = lang;
                    Addproduct.ShowDialog(this);
                    Addproduct.check = false;
                    // The totals are recomputed after the dialog closes, because the line may have
                    // changed.
                    fill_money("");
                }
                else
                {
                    add_product();
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        private void delete_product()
        {
            try
            {
                if (gviewMain.FocusedRowHandle >= 0)
                {
                    if (XtraMessageBox.Show("삭제하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // The row is removed by its data-source index rather than its view handle,
                        // and the totals are recomputed afterwards.
                        Dt_product.Rows.RemoveAt(gviewMain.GetFocusedDataSourceRowIndex());
                        fill_money("");
                    }
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }
        private void INPUTTRADE_Closing(object sender, FormClosingEventArgs e)
        {
            // The prompt is skipped when Dbconn.message is set or form_exit is true; answering
            // anything other than Yes cancels the close and leaves the form untouched.
            if (!Dbconn.message)
            {
                if (!form_exit)
                {
                    if (XtraMessageBox.Show("입력하신 정보는 저장되지 않습니다.\n\n 그래도 닫으시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            // Layout is saved and Main is told about the closing handle only on the path that
            // actually closes.
            save_form();

            Main.form_close(Handle);
            Addproduct = null;
            Inputamount = null;
            inputmemo = null;
            decide_dataset = null;
            decide_datatable = null;
            dt = null;
        }
        private void save_form()
        {
            // The settings key is the slip kind plus "전표", which names both the form row and the
            // table of grid columns in config.xml.
            string name = this.type.Substring(0, 2) + "전표";

            ds.Clear();
            // config.xml is read before the try block, so a failed read propagates out of this
            // method instead of being reported here.
            ds.ReadXml(Application.StartupPath + "\\config.xml");
            try
            {
                for (int i = 0; i < ds.Tables["form"].Rows.Count; i++)
                {
                    if (ds.Tables["form"].Rows[i]["name"].ToString() == name)
                    {
                        // Every form row whose name matches gets the current size and position.
                        ds.Tables["form"].Rows[i]["width"] = Width; //폼길이
                        ds.Tables["form"].Rows[i]["height"] = Height; // 폼높이
                        ds.Tables["form"].Rows[i]["x"] = Left; // 폼 Left좌표값
                        ds.Tables["form"].Rows[i]["y"] = Top; // 폼 Top좌표값
                    }
                }
                // Each grid column is matched to a settings row by its Tag; VisibleIndex is stored
                // as visibility, so a hidden column is saved as -1.
                for (int i = 0; i < gviewMain.Columns.Count; i++)
                {
                    for (int j = 0; j < ds.Tables[name].Rows.Count; j++)
                    {
                        if (gviewMain.Columns[i].Tag.ToString() == ds.Tables[name].Rows[j]["item"].ToString())
                        {
                            ds.Tables[name].Rows[j]["width"] = gviewMain.Columns[i].Width;
                            ds.Tables[name].Rows[j]["visible"] = gviewMain.Columns[i].VisibleIndex;
                            break;
                        }
                    }
                }
                // The file is written back with its schema so the next ReadXml restores the column
                // types.
                ds.WriteXml(Application.StartupPath + "\\config.xml",XmlWriteMode.WriteSchema);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        private void Button_memo_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening the memo dialog counts as editing, even if it is cancelled.
                form_exit = false;
                inputmemo.Memo_Text = memo_text;
                inputmemo.One_Memo_Text = one_memo;
                // The edited texts are stored only when the dialog returns OK.
                if (inputmemo.ShowDialog(this) == DialogResult.OK)
                {
                    memo_text = inputmemo.Memo_Text;
                    one_memo = inputmemo.One_Memo_Text;
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        #endregion
        /*************************************************************************
        *                                 상품관련 끝                           
        * ************************************************************************/
        private void Button_savego_Click(object sender, EventArgs e)
        {
            // After a successful save, Main's list is refreshed for keyindex; if Main.asign_check
            // returns false, the form closes with form_exit set so no prompt appears, otherwise it
            // resets for a new slip.
            if(save_input())
            {
                Main.update_list(keyindex);
               if(!Main.asign_check())
               {
                form_exit = true;
                Close();
                return;
               }
                keyup_block = true;
                clean_up();
                fill_money("");
            }
        }

        /// <summary>
        /// Resets every field and flag to a blank slip: no office or user ("0"), keyindex -1, a new
        /// deletion list and a new memo dialog, with mode 0 for purchases and 1 for sales.
        /// </summary>
        private void clean_up()
        {
            try
            {
                form_exit = false;
                username = officename = memo_text = one_memo = "";
                user_num = office_num = "0";
                tranpreview = taxpreview = updating = false;
                keyindex = -1;
                del_call = new System.Collections.ArrayList();
                if (type.Substring(0, 2) == "매입")
                    inputmemo = new INPUTMEMO(Main.close, 0);
                else
                    inputmemo = new INPUTMEMO(Main.close, 1);
                user_num = "0";
                Textbox_office.Text = Textbox_user.Text = "";
                Textbox_bsupply_price.Text = Textbox_betc_price.Text = Textbox_amount.Text = "0";
                Textbox_sale_price.Text = Textbox_card_price.Text = Textbox_bnright_price.Text = Textbox_bright_price.Text = "0";
                Textbox_lastprice.Text = Textbox_lastsale.Text = Textbox_pright_unit.Text = Textbox_pnow_unit.Text = "";
                
                Textbox_adabt.Text = Textbox_ofax.Text = Textbox_ophone.Text = Textbox_ogive.Text = Textbox_olimit_price.Text = Textbox_ordate.Text = "";
                
                Textbox_bproduct_price.Text = Textbox_bprice.Text = "0";
                this.Text = type.Substring(0, 2) + "전표작성";
                tax_out = tran_out = 0;
                tax_number = "";
                Textbox_obacode.Focus();
                Textbox_pbacode.Focus();
                default_setting();
                // The config row decides where the cursor starts: a barcode setting of "0" puts it
                // in the office barcode box, and any other value puts it in the product barcode
                // box.
                if (type.Substring(0, 2) == "매출")
                {
                    if (dt_config.Rows[0]["sautobarcode"].ToString() == "0")
                        Textbox_obacode.Focus();
                    else
                        Textbox_pbacode.Focus();
                }
                else
                {
                    if (dt_config.Rows[0]["bautobarcode"].ToString() == "0")                    
                        Textbox_obacode.Focus();
                    else
                        Textbox_pbacode.Focus();
                }
                SetFocus();
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }
    }
}
