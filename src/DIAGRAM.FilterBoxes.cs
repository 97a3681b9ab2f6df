/*
 * Type-ahead lookup for the filter rows of the DIAGRAM form, driven by keyboard and mouse events.
 * Typing in a filter textbox runs a quick search through Dbconn, picked by the category string in
 * the matching where_name slot, and lists the results in that row's listbox. Choosing an entry
 * writes "code,text" (or a bare name for the group categories) into a pair of data1 slots and
 * copies the text into the textbox. All rows share the quick_num, quick_code and quick_name
 * arrays, which each search overwrites. A listbox index is therefore valid only against the most
 * recent search, so a pick must follow the search that filled that same listbox.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Excel = Microsoft.Office.Interop.Excel;
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Management;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace selvalin
{
    public partial class DIAGRAM : DevExpress.XtraEditors.XtraForm
    {
        #region 컨트롤 이벤트
        
        /// <summary>
        /// Handles keys in the first filter of row 1; where_name[1] decides whether the row uses
        /// the search list or only the Button_11_Click dialog. Up and Down move into Listbox_11,
        /// F12 opens the dialog, Enter moves on to Textbox_12, and any other key re-runs the quick
        /// search on the current text. Any exception, including one from the category checks, is
        /// passed to exception() and not rethrown.
        /// </summary>
        private void Textbox_11_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Keys.ProcessKey is the key code an input method editor reports while it is composing
            // a character, so returning here stops half-composed text from firing a search.
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                // The "거래" test compares only the first two characters, so any category that
                // starts with them takes the search path. A where_name[1] shorter than two
                // characters makes Substring throw, and the outer catch reports it.
                if (where_name[1] == "상품" || where_name[1] == "사원" || where_name[1].Substring(0, 2) == "거래"|| where_name[1] == "카드" || where_name[1] == "계좌" ||where_name[1] == "채권채무그룹")
                {
                    // Up moves into the list only when it is already showing. Down below opens
                    // focus on the list even when it is hidden. Both select the first entry so
                    // that Listbox_11's own key handling starts at the top.
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_11.Visible)
                        {
                            Listbox_11.Focus();
                            if (Listbox_11.Items.Count != 0) Listbox_11.SelectedItem = Listbox_11.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_11.Focus();
                        if (Listbox_11.Items.Count != 0) Listbox_11.SelectedItem = Listbox_11.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        // F12 hides any open suggestion list first, so the dialog started by
                        // Button_11_Click is not covered by it.
                        try
                        {
                            if (Listbox_11.Visible) Listbox_11.Visible = false;
                            // A new object() and empty EventArgs are passed because the click
                            // handler is reused here as a plain method call rather than from a
                            // real button event.
                            Button_11_Click(new object(), new EventArgs());
                            // For these four report types, the search and quick buttons become
                            // available once this filter has text after the dialog closes. For any
                            // other type the buttons are left as they are.
                            if (type == "매출처원장_A" || type == "매출처원장_B" || type == "매입처원장" || type == "은행계좌명세서")
                            {
                                if (Textbox_11.Text != "")
                                {
                                    Button_1_search.Enabled = true;
                                    Button_quick.Enabled = true;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }                        
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
                        // Enter commits the typed text as it is, with no list entry chosen, and
                        // moves focus to the second filter box of the same row.
                        Listbox_11.Visible = false;
                        Textbox_12.Focus();
                    }
                    else
                    {
                        try
                        {
                            // The list is cleared before each search, so the entries always
                            // reflect only the current text. Blank or whitespace-only text hides
                            // the list instead of querying.
                            Listbox_11.Items.Clear();
                            if (Textbox_11.Text.Trim() != "")
                            {
                                // dt starts as an empty table, so a category that matches none of
                                // the branches below yields zero rows and an empty list rather
                                // than a null reference.
                                System.Data.DataTable dt = new DataTable("aaa");
                                     // Each category calls its own Dbconn query. For "거래"
                                     // categories, the two characters at positions 3 and 4 of the
                                     // category are passed as the office kind, which needs a
                                     // category at least five characters long.
                                     if (where_name[1] == "상품")                    dt = Dbconn.quick_search_product_1(Textbox_11.Text);
                                else if (where_name[1] == "사원")                    dt = Dbconn.quick_search_user(Textbox_11.Text);
                                else if (where_name[1].Substring(0, 2) == "거래") dt = Dbconn.quick_search_office(Textbox_11.Text, where_name[1].Substring(3, 2), 0);
                                else if (where_name[1] == "카드") dt = Dbconn.quick_search_card(Textbox_11.Text);
                                else if (where_name[1] == "계좌") dt = Dbconn.quick_search_bank(Textbox_11.Text);
                                else if (where_name[1] == "채권채무그룹") dt = Dbconn.quick_search_igname(Textbox_11.Text);

                                // The arrays are only reallocated when rows come back. With zero
                                // rows they keep the previous search's contents, but the list is
                                // empty, so no index can reach them.
                                if (dt.Rows.Count != 0)
                                {
                                    // Each array gets one slot per row, so listbox index i maps
                                    // straight to row i of this search. That alignment is what the
                                    // listbox selection handlers rely on.
                                    quick_num = new int[dt.Rows.Count];
                                    quick_code = new string[dt.Rows.Count];
                                    quick_name = new string[dt.Rows.Count];
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        // Group rows store column 0 as a name in quick_name, and
                                        // quick_num and quick_code stay at their defaults. Other
                                        // categories store column 0 as an integer and the code
                                        // column in quick_code.
                                        if (where_name[1] == "채권채무그룹")
                                        {
                                            quick_name[i] = dt.Rows[i][0].ToString();
                                            Listbox_11.Items.Add(dt.Rows[i]["name"]);
                                        }
                                        else
                                        {
                                            // Column 0 is parsed with Convert.ToInt32. A
                                            // non-numeric value throws FormatException, which the
                                            // inner catch reports, leaving the list partly filled
                                            // and not made visible.
                                            quick_num[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                                            quick_code[i] = dt.Rows[i]["code"].ToString();

                                            // Product entries join name, pstandard and pdstandard
                                            // with commas. For example, "Bolt", "M6" and "20" show
                                            // as "Bolt,M6,20", and a later pick with code "P01"
                                            // stores "P01,Bolt,M6,20".
                                            if (where_name[1] == "상품")
                                                Listbox_11.Items.Add(dt.Rows[i]["name"] + "," + dt.Rows[i]["pstandard"] + "," + dt.Rows[i]["pdstandard"]);
                                            else
                                                Listbox_11.Items.Add(dt.Rows[i]["name"]);
                                        }                               
                                    }
                                }
                                // The list is shown even when the search returned no rows, which
                                // leaves an empty box visible under the textbox.
                                Listbox_11.Visible = true;
                            }
                            else
                            {
                                // Empty text closes any list left over from an earlier search.
                                if (Listbox_11.Visible) Listbox_11.Visible = false;
                            }                           
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                }
                else
                {
                    // Categories without a search list open the Button_11_Click lookup on Enter,
                    // and they ignore every other key.
                    if (e.KeyCode == Keys.Enter)  Button_11_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// A mouse click commits the selected Listbox_21 entry to data1[4], and data1[5] is filled
        /// only when it is still empty. The listbox index is used against the shared quick arrays,
        /// so it must match the search that filled Listbox_21.
        /// </summary>
        private void Listbox_21_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Listbox_21.Items.Count != 0)
            {
                if (Listbox_21.SelectedItems.Count != 0)
                {
                    // Group entries store only the name from quick_name. Other categories store
                    // "code,text", for example "C12,Acme" for code C12 and item Acme.
                    if (where_name[2] == "비용수익그룹")
                    {
                        data1[4] = quick_name[Listbox_21.SelectedIndex].ToString();
                        if (data1[5] == "") data1[5] = quick_name[Listbox_21.SelectedIndex].ToString();
                    }
                    else
                    {
                        data1[4] = quick_code[Listbox_21.SelectedIndex] + "," + Listbox_21.SelectedItem.ToString();
                        if (data1[5] == "") data1[5] = quick_code[Listbox_21.SelectedIndex] + "," + Listbox_21.SelectedItem.ToString();
                    }
                                    
                    Textbox_21.Text = Listbox_21.SelectedItem.ToString();
                    if (data1[5] == "") Textbox_22.Text = Listbox_21.SelectedItem.ToString();

                    // The list is hidden and focus goes back to the textbox, so the user stays on
                    // the same filter after clicking.
                    if (Listbox_21.Visible) Listbox_21.Visible = false;
                    Textbox_21.Focus();
                }
            }
            
        }
        /// <summary>
        /// Moving through the list previews the entry in the textbox and selects the text there.
        /// data1 is only changed when the entry is committed by Enter or a click.
        /// </summary>
        private void Listbox_21_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // SelectedIndex is -1 while the list is cleared or nothing is chosen, and returning
            // early avoids calling ToString on a null SelectedItem.
            if (Listbox_21.SelectedIndex == -1) return;
            Textbox_21.Text = Listbox_21.SelectedItem.ToString();
            Textbox_21.SelectAll();
        }
        /// <summary>
        /// In Listbox_21, Enter commits the entry exactly as a mouse click does but moves focus on
        /// to Textbox_22. Up on the first entry returns to the textbox.
        /// </summary>
        private void Listbox_21_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Listbox_21.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // SelectedIndex is not -1 at this point, so SelectedItems is expected to hold
                    // the current entry.
                    if (Listbox_21.SelectedItems.Count != 0)
                    {
                        if (where_name[2] == "비용수익그룹")
                        {
                            data1[4] = quick_name[Listbox_21.SelectedIndex].ToString();
                            if (data1[5] == "") data1[5] = quick_name[Listbox_21.SelectedIndex].ToString();
                        }
                        else
                        {
                            // The same "code,text" pairing as the mouse handler. The index must
                            // still point into the quick_code array filled by Textbox_21's most
                            // recent search.
                            data1[4] = quick_code[Listbox_21.SelectedIndex] + "," + Listbox_21.SelectedItem.ToString();
                            if (data1[5] == "") data1[5] = quick_code[Listbox_21.SelectedIndex] + "," + Listbox_21.SelectedItem.ToString();
                        }

                        Textbox_21.Text = Listbox_21.SelectedItem.ToString();
                        if (data1[5] == "") Textbox_22.Text = Listbox_21.SelectedItem.ToString();
                        Listbox_21.Visible = false;
                        Textbox_22.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Up && Listbox_21.SelectedItem == Listbox_21.Items[0])
                {
                    // Up from the first entry gives focus back to the textbox with its text
                    // selected, so the next keystroke replaces it. Because SelectedIndex is not -1
                    // here, Items[0] exists.
                    Textbox_21.Focus();
                    Textbox_21.SelectAll();
                }
            }
            else
            {
                // With nothing selected, any key returns focus to the textbox and closes the list.
                Textbox_21.Focus();
                Listbox_21.Visible = false;
            }
        }
        /// <summary>
        /// Leaving the list keeps it open only while the textbox has focus, so moving between the
        /// box and its list does not hide it.
        /// </summary>
        private void Listbox_21_Leave(object sender, System.EventArgs e)
        {
            if (!Textbox_21.Focused) Listbox_21.Visible = false;
        }
        /// <summary>
        /// Hides the suggestion list when focus moves to some control other than the list itself.
        /// </summary>
        private void Textbox_21_Leave(object sender, System.EventArgs e)
        {
            if (!Listbox_21.Focused)
            {
                if (Listbox_21.Visible) Listbox_21.Visible = false;
            }
        }
        /// <summary>
        /// Same type-ahead flow as the first filter, for the first box of row 2 driven by
        /// where_name[2]. The checks here compare the first three characters against "거래처", and
        /// "비용수익그룹" uses an expense search.
        /// </summary>
        private void Textbox_21_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                // Substring(0, 3) throws for a category shorter than three characters, and the
                // outer catch reports it.
                if (where_name[2] == "상품" || where_name[2] == "사원" || where_name[2].Substring(0, 3) == "거래처" || where_name[2] == "비용수익그룹")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_21.Visible)
                        {
                            Listbox_21.Focus();
                            if (Listbox_21.Items.Count != 0) Listbox_21.SelectedItem = Listbox_21.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_21.Focus();
                        if (Listbox_21.Items.Count != 0) Listbox_21.SelectedItem = Listbox_21.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        try
                        {
                            if (Listbox_21.Visible) Listbox_21.Visible = false;
                            // F12 opens the Button_21_Click lookup after hiding the list. Unlike
                            // row 1, no buttons are enabled here.
                            Button_21_Click(new object(), new EventArgs());
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
                        Listbox_21.Visible = false;
                        Textbox_22.Focus();
                    }
                    else
                    {
                        try
                        {
                            Listbox_21.Items.Clear();
                            if (Textbox_21.Text.Trim() != "")
                            {
                                System.Data.DataTable dt = new DataTable("aaa");
                                     // The expense search also takes Combobox_1's SelectedIndex,
                                     // so its results depend on that combo's current choice, which
                                     // is -1 when nothing is chosen.
                                     if (where_name[2] == "상품")                    dt = Dbconn.quick_search_product_1(Textbox_21.Text);
                                else if (where_name[2] == "사원")                    dt = Dbconn.quick_search_user(Textbox_21.Text);
                                else if (where_name[2].Substring(0, 3) == "거래처")  dt = Dbconn.quick_search_office(Textbox_21.Text, where_name[2].Substring(3, 2), 0);
                                else if (where_name[2] == "비용수익그룹")            dt = Dbconn.quick_search_expense(Textbox_21.Text, Combobox_1.SelectedIndex);


                                // Rows replace all three shared arrays, which drops whatever an
                                // earlier search on any other row had stored in them.
                                if (dt.Rows.Count != 0)
                                {
                                    quick_num = new int[dt.Rows.Count];
                                    quick_code = new string[dt.Rows.Count];
                                    quick_name = new string[dt.Rows.Count];
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        // Expense group rows keep column 0 as a name only,
                                        // matching the group branch of the Listbox_21 commit
                                        // handlers.
                                        if (where_name[2] == "비용수익그룹" )
                                        {
                                            quick_name[i] = dt.Rows[i][0].ToString();
                                            Listbox_21.Items.Add(dt.Rows[i]["name"]);
                                        }
                                        else
                                        {
                                            quick_num[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                                            quick_code[i] = dt.Rows[i]["code"].ToString();

                                            if (where_name[2] == "상품")
                                                Listbox_21.Items.Add(dt.Rows[i]["name"] + "," + dt.Rows[i]["pstandard"] + "," + dt.Rows[i]["pdstandard"]);
                                            else
                                                Listbox_21.Items.Add(dt.Rows[i]["name"]);
                                        }
                                    }
                                }
                                // The list is shown even with zero results, as in the other rows.
                                Listbox_21.Visible = true;
                            }
                            else
                            {
                                if (Listbox_21.Visible) Listbox_21.Visible = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                }
                else
                {
                    // Categories without a search list use Enter to open the Button_21_Click
                    // lookup.
                    if (e.KeyCode == Keys.Enter) Button_21_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// A click commits the Listbox_31 entry as "code,text" into data1[6], and data1[7] is
        /// filled only when it is still empty. This row has no group category, so quick_code is
        /// always used.
        /// </summary>
        private void Listbox_31_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Listbox_31.Items.Count != 0)
            {
                if (Listbox_31.SelectedItems.Count != 0)
                {
                    data1[6] = quick_code[Listbox_31.SelectedIndex] + "," + Listbox_31.SelectedItem.ToString();
                    if (data1[7] == "") data1[7] = quick_code[Listbox_31.SelectedIndex] + "," + Listbox_31.SelectedItem.ToString();

                    Textbox_31.Text = Listbox_31.SelectedItem.ToString();
                    if (data1[7] == "") Textbox_32.Text = Listbox_31.SelectedItem.ToString();                    

                    if (Listbox_31.Visible) Listbox_31.Visible = false;
                    Textbox_31.Focus();
                }
            }
        }
        /// <summary>
        /// Previews the highlighted entry in Textbox_31 without touching data1.
        /// </summary>
        private void Listbox_31_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (Listbox_31.SelectedIndex == -1) return;
            Textbox_31.Text = Listbox_31.SelectedItem.ToString();
            Textbox_31.SelectAll();
        }
        /// <summary>
        /// In Listbox_31, Enter commits the entry as a click does and moves focus on to Textbox_32.
        /// Up on the first entry returns to the textbox, and with no selection the list closes.
        /// </summary>
        private void Listbox_31_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Listbox_31.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Listbox_31.SelectedItems.Count != 0)
                    {
                        data1[6] = quick_code[Listbox_31.SelectedIndex] + "," + Listbox_31.SelectedItem.ToString();
                        if (data1[7] == "") data1[7] = quick_code[Listbox_31.SelectedIndex] + "," + Listbox_31.SelectedItem.ToString();

                        Textbox_31.Text = Listbox_31.SelectedItem.ToString();
                        if (data1[7] == "") Textbox_32.Text = Listbox_31.SelectedItem.ToString();
                        Listbox_31.Visible = false;
                        Textbox_32.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Up && Listbox_31.SelectedItem == Listbox_31.Items[0])
                {
                    // Up from the top entry returns to the textbox with its text selected.
                    Textbox_31.Focus();
                    Textbox_31.SelectAll();
                }
            }
            else
            {
                Textbox_31.Focus();
                Listbox_31.Visible = false;
            }
        }
        /// <summary>
        /// The list stays open only while its textbox holds focus.
        /// </summary>
        private void Listbox_31_Leave(object sender, System.EventArgs e)
        {
            if (!Textbox_31.Focused) Listbox_31.Visible = false;
        }
        /// <summary>
        /// Hides the list unless focus went into the list.
        /// </summary>
        private void Textbox_31_Leave(object sender, System.EventArgs e)
        {
            if (!Listbox_31.Focused)
            {
                if (Listbox_31.Visible) Listbox_31.Visible = false;
            }
        }
        /// <summary>
        /// Type-ahead for the first box of row 3, using where_name[3]. It offers only the product,
        /// employee and "거래처" searches.
        /// </summary>
        private void Textbox_31_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                if (where_name[3] == "상품" || where_name[3] == "사원" || where_name[3].Substring(0, 3) == "거래처")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_31.Visible)
                        {
                            Listbox_31.Focus();
                            if (Listbox_31.Items.Count != 0) Listbox_31.SelectedItem = Listbox_31.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_31.Focus();
                        if (Listbox_31.Items.Count != 0) Listbox_31.SelectedItem = Listbox_31.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        // F12 here calls the lookup directly and does not hide the list first. Any
                        // exception it throws is caught by the outer catch.
                        Button_31_Click(new object(), new EventArgs());
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
                        Listbox_31.Visible = false;
                        Textbox_32.Focus();
                    }
                    else
                    {
                        try
                        {
                            // The list is cleared before each query so that entries from the
                            // previous text never remain.
                            Listbox_31.Items.Clear();
                            if (Textbox_31.Text.Trim() != "")
                            {
                                System.Data.DataTable dt = new DataTable("aaa");
                                     // The office kind is taken from characters 3 and 4 of the
                                     // category, which needs a category at least five characters
                                     // long.
                                     if (where_name[3] == "상품")                   dt = Dbconn.quick_search_product_1(Textbox_31.Text);
                                else if (where_name[3] == "사원")                   dt = Dbconn.quick_search_user(Textbox_31.Text);
                                else if (where_name[3].Substring(0, 3) == "거래처") dt = Dbconn.quick_search_office(Textbox_31.Text, where_name[3].Substring(3, 2), 0);
                                

                                if (dt.Rows.Count != 0)
                                {
                                    // Only quick_num and quick_code are reallocated. quick_name
                                    // keeps whatever the last group search left, and this row's
                                    // commit handlers never read it.
                                    quick_num = new int[dt.Rows.Count];
                                    quick_code = new string[dt.Rows.Count];
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        // A non-numeric first column throws here, and the inner
                                        // catch reports it before the list is shown.
                                        quick_num[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                                        quick_code[i] = dt.Rows[i]["code"].ToString();
                                        if (where_name[3] == "상품")
                                            Listbox_31.Items.Add(dt.Rows[i]["name"] + "," + dt.Rows[i]["pstandard"] + "," + dt.Rows[i]["pdstandard"]);
                                        else 
                                            Listbox_31.Items.Add(dt.Rows[i]["name"]);
                                    }
                                }
                                // The list is shown even when the search found nothing.
                                Listbox_31.Visible = true;
                            }
                            else
                            {
                                if (Listbox_31.Visible) Listbox_31.Visible = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                }
                else
                {
                    // Categories without a search list open the Button_31_Click lookup on Enter.
                    if (e.KeyCode == Keys.Enter) Button_31_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// A click commits the Listbox_41 entry as "code,text" into data1[8], and data1[9] is
        /// filled only when it is still empty. Focus then returns to Textbox_41.
        /// </summary>
        private void Listbox_41_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Listbox_41.Items.Count != 0)
            {
                if (Listbox_41.SelectedItems.Count != 0)
                {
                    data1[8] = quick_code[Listbox_41.SelectedIndex] + "," + Listbox_41.SelectedItem.ToString();
                    if (data1[9] == "") data1[9] = quick_code[Listbox_41.SelectedIndex] + "," + Listbox_41.SelectedItem.ToString();

                    Textbox_41.Text = Listbox_41.SelectedItem.ToString();
                    if (data1[9] == "") Textbox_42.Text = Listbox_41.SelectedItem.ToString();

                    if (Listbox_41.Visible) Listbox_41.Visible = false;
                    Textbox_41.Focus();
                }
            }
        }
        /// <summary>
        /// Previews the highlighted entry in Textbox_41 and selects it for quick overwriting.
        /// </summary>
        private void Listbox_41_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (Listbox_41.SelectedIndex == -1) return;
            Textbox_41.Text = Listbox_41.SelectedItem.ToString();
            Textbox_41.SelectAll();
        }
        /// <summary>
        /// In Listbox_41, Enter commits the entry and moves to Textbox_42. Up on the first entry
        /// goes back to the textbox, and with no selection the list closes.
        /// </summary>
        private void Listbox_41_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Listbox_41.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Listbox_41.SelectedItems.Count != 0)
                    {
                        data1[8] = quick_code[Listbox_41.SelectedIndex] + "," + Listbox_41.SelectedItem.ToString();
                        if (data1[9] == "") data1[9] = quick_code[Listbox_41.SelectedIndex] + "," + Listbox_41.SelectedItem.ToString();

                        Textbox_41.Text = Listbox_41.SelectedItem.ToString();
                        if (data1[9] == "") Textbox_42.Text = Listbox_41.SelectedItem.ToString();
                        Listbox_41.Visible = false;
                        Textbox_42.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Up && Listbox_41.SelectedItem == Listbox_41.Items[0])
                {
                    // Up from the first entry returns focus to the textbox with its text selected.
                    Textbox_41.Focus();
                    Textbox_41.SelectAll();
                }
            }
            else
            {
                Textbox_41.Focus();
                Listbox_41.Visible = false;
            }
        }
        /// <summary>
        /// The list stays open only while its textbox holds focus.
        /// </summary>
        private void Listbox_41_Leave(object sender, System.EventArgs e)
        {
            if (!Textbox_41.Focused) Listbox_41.Visible = false;
        }
        /// <summary>
        /// Closes the list when focus goes anywhere except into it.
        /// </summary>
        private void Textbox_41_Leave(object sender, System.EventArgs e)
        {
            if (!Listbox_41.Focused)
            {
                if (Listbox_41.Visible) Listbox_41.Visible = false;
            }
        }
        /// <summary>
        /// Type-ahead for the first box of row 4, using where_name[4]. The flow matches row 3, with
        /// Listbox_41 and data1[8]/[9] as its targets.
        /// </summary>
        private void Textbox_41_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                if (where_name[4] == "상품" || where_name[4] == "사원" || where_name[4].Substring(0, 3) == "거래처")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_41.Visible)
                        {
                            Listbox_41.Focus();
                            if (Listbox_41.Items.Count != 0) Listbox_41.SelectedItem = Listbox_41.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_41.Focus();
                        if (Listbox_41.Items.Count != 0) Listbox_41.SelectedItem = Listbox_41.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        // F12 opens the Button_41_Click lookup without hiding the list first.
                        Button_41_Click(new object(), new EventArgs());
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
                        Listbox_41.Visible = false;
                        Textbox_42.Focus();
                    }
                    else
                    {
                        try
                        {
                            Listbox_41.Items.Clear();
                            if (Textbox_41.Text.Trim() != "")
                            {
                                System.Data.DataTable dt = new DataTable("aaa");
                                     // The query depends only on the typed text and the category.
                                     // For "거래처" categories, two more characters of the category
                                     // pick the office kind.
                                     if (where_name[4] == "상품")                    dt = Dbconn.quick_search_product_1(Textbox_41.Text);
                                else if (where_name[4] == "사원")                    dt = Dbconn.quick_search_user(Textbox_41.Text);
                                else if (where_name[4].Substring(0, 3) == "거래처")  dt = Dbconn.quick_search_office(Textbox_41.Text, where_name[4].Substring(3, 2), 0);

                                if (dt.Rows.Count != 0)
                                {
                                    // The arrays are sized to the row count, so listbox index i
                                    // lines up with row i. quick_name is left untouched.
                                    quick_num = new int[dt.Rows.Count];
                                    quick_code = new string[dt.Rows.Count];
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        // Column 0 must parse as an integer, otherwise the inner
                                        // catch reports the error and the list stays hidden.
                                        quick_num[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                                        quick_code[i] = dt.Rows[i]["code"].ToString();
                                        if (where_name[4] == "상품")
                                            Listbox_41.Items.Add(dt.Rows[i]["name"] + "," + dt.Rows[i]["pstandard"] + "," + dt.Rows[i]["pdstandard"]);
                                        else 
                                            Listbox_41.Items.Add(dt.Rows[i]["name"]);
                                    }
                                }
                                Listbox_41.Visible = true;
                            }
                            else
                            {
                                if (Listbox_41.Visible) Listbox_41.Visible = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                }
                else
                {
                    // Categories without a search list open the Button_41_Click lookup on Enter.
                    if (e.KeyCode == Keys.Enter) Button_41_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// A click commits the Listbox_02 entry into data1[1]. When data1[0] is still empty, the
        /// same value also goes into data1[0] and Textbox_01, so a single pick fills both boxes of
        /// this row. Focus then jumps ahead to Textbox_11.
        /// </summary>
        private void Listbox_02_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Listbox_02.Items.Count != 0)
            {
                if (Listbox_02.SelectedItems.Count != 0)
                {
                    // Stored as "code,text", for example "P01,Bolt,M6,20" for a product.
                    data1[1] = quick_code[Listbox_02.SelectedIndex] + "," + Listbox_02.SelectedItem.ToString();

                    Textbox_02.Text = Listbox_02.SelectedItem.ToString();
                    // The check runs after data1[1] is set but tests only data1[0], so the copy
                    // happens just for the first pick while that slot is empty.
                    if (data1[0] == "")
                    {
                        data1[0] = quick_code[Listbox_02.SelectedIndex] + "," + Listbox_02.SelectedItem.ToString();
                        Textbox_01.Text = Listbox_02.SelectedItem.ToString();
                    }

                    if (Listbox_02.Visible) Listbox_02.Visible = false;
                    // Focus moves on to the next row's filter rather than back to Textbox_02,
                    // unlike the other rows' click handlers.
                    Textbox_11.Focus();
                }
            }
        }
        /// <summary>
        /// Shows the highlighted Listbox_02 entry in Textbox_02 while the user moves through the
        /// list.
        /// </summary>
        private void Listbox_02_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (Listbox_02.SelectedIndex == -1) return;
            Textbox_02.Text = Listbox_02.SelectedItem.ToString();
            Textbox_02.SelectAll();
        }
        /// <summary>
        /// In Listbox_02, Enter commits the entry with the same data1[1]/data1[0] rule as a click,
        /// then moves to Textbox_11. Up on the first entry returns to Textbox_02.
        /// </summary>
        private void Listbox_02_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (Listbox_02.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Listbox_02.SelectedItems.Count != 0)
                    {
                        data1[1] = quick_code[Listbox_02.SelectedIndex] + "," + Listbox_02.SelectedItem.ToString();

                        Textbox_02.Text = Listbox_02.SelectedItem.ToString();

                        // Only an empty data1[0] is filled, so a value the user already chose for
                        // that slot is kept.
                        if (data1[0] == "")
                        {
                            data1[0] = quick_code[Listbox_02.SelectedIndex] + "," + Listbox_02.SelectedItem.ToString();
                            Textbox_01.Text = Listbox_02.SelectedItem.ToString();
                        }
                        Listbox_02.Visible = false;
                        Textbox_11.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Up && Listbox_02.SelectedItem == Listbox_02.Items[0])
                {
                    // Up from the top entry gives focus back to the textbox with its text
                    // selected.
                    Textbox_02.Focus();
                    Textbox_02.SelectAll();
                }
            }
            else
            {
                // With no selection, the list closes and focus returns to the textbox.
                Textbox_02.Focus();
                Listbox_02.Visible = false;
            }
        }
        /// <summary>
        /// The list stays open only while Textbox_02 holds focus.
        /// </summary>
        private void Listbox_02_Leave(object sender, System.EventArgs e)
        {
            if (!Textbox_02.Focused) Listbox_02.Visible = false;
        }
        /// <summary>
        /// Closes the list unless focus went into it.
        /// </summary>
        private void Textbox_02_Leave(object sender, System.EventArgs e)
        {
            if (!Listbox_02.Focused)
            {
                if (Listbox_02.Visible) Listbox_02.Visible = false;
            }
        }
        /// <summary>
        /// Type-ahead for Textbox_02, driven by where_name[0]. Enter and a committed pick both move
        /// focus to Textbox_11 rather than to a second box.
        /// </summary>
        private void Textbox_02_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                // The same category set as rows 3 and 4. A where_name[0] shorter than three
                // characters throws in Substring, and the outer catch reports it.
                if (where_name[0] == "상품" || where_name[0] == "사원" || where_name[0].Substring(0, 3) == "거래처")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_02.Visible)
                        {
                            Listbox_02.Focus();
                            if (Listbox_02.Items.Count != 0) Listbox_02.SelectedItem = Listbox_02.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_02.Focus();
                        if (Listbox_02.Items.Count != 0) Listbox_02.SelectedItem = Listbox_02.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        try
                        {
                            if (Listbox_02.Visible) Listbox_02.Visible = false;
                            // F12 hides the list before opening the Button_02_Click lookup, and
                            // errors from that lookup are reported without leaving this handler.
                            Button_02_Click(new object(), new EventArgs());
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                    else if (e.KeyCode == Keys.Enter)
                    {
                        Listbox_02.Visible = false;
                        Textbox_11.Focus();
                    }
                    else
                    {
                        try
                        {
                            Listbox_02.Items.Clear();
                            if (Textbox_02.Text.Trim() != "")
                            {
                                System.Data.DataTable dt = new DataTable("aaa");
                                     // The query is chosen by where_name[0]. An unmatched category
                                     // leaves dt as the empty table created above.
                                     if (where_name[0] == "상품")                    dt = Dbconn.quick_search_product_1(Textbox_02.Text);
                                else if (where_name[0] == "사원")                    dt = Dbconn.quick_search_user(Textbox_02.Text);
                                else if (where_name[0].Substring(0, 3) == "거래처")  dt = Dbconn.quick_search_office(Textbox_02.Text, where_name[0].Substring(3, 2), 0);

                                // Zero rows leave the shared arrays from the previous search in
                                // place, but the list is empty, so none of it can be chosen.
                                if (dt.Rows.Count != 0)
                                {
                                    // The arrays are reallocated per search, so any list filled
                                    // earlier by another row no longer matches these indices.
                                    quick_num = new int[dt.Rows.Count];
                                    quick_code = new string[dt.Rows.Count];
                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        quick_num[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                                        quick_code[i] = dt.Rows[i]["code"].ToString();
                                        if (where_name[0] == "상품")
                                            Listbox_02.Items.Add(dt.Rows[i]["name"] + "," + dt.Rows[i]["pstandard"] + "," + dt.Rows[i]["pdstandard"]);
                                        else 
                                            Listbox_02.Items.Add(dt.Rows[i]["name"]);
                                    }
                                }
                                // The list is shown even when there are no results.
                                Listbox_02.Visible = true;
                            }
                            else
                            {
                                if (Listbox_02.Visible) Listbox_02.Visible = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                }
                else
                {
                    // Categories without a search list open the Button_02_Click lookup on Enter.
                    if (e.KeyCode == Keys.Enter) Button_02_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// A click commits the Listbox_12 entry to data1[3], and data1[2] is filled only when it is
        /// empty. Which form is stored depends on where_name[1], the same category used by
        /// Textbox_11's search. Once something is picked, the search and quick buttons are enabled.
        /// Errors are reported through exception().
        /// </summary>
        private void Listbox_12_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (Listbox_12.Items.Count != 0)
                {
                    if (Listbox_12.SelectedItems.Count != 0)
                    {
                        // For the group category, only the name from quick_name is stored.
                        // Otherwise the value is "code,text" built from quick_code and the entry.
                        if (where_name[1] == "채권채무그룹")
                        {
                            data1[3] = quick_name[Listbox_12.SelectedIndex].ToString();
                            if (data1[2] == "") data1[2] = quick_name[Listbox_12.SelectedIndex].ToString();
                        }
                        else
                        {
                            data1[3] = quick_code[Listbox_12.SelectedIndex] + "," + Listbox_12.SelectedItem.ToString();
                            if (data1[2] == "") data1[2] = quick_code[Listbox_12.SelectedIndex] + "," + Listbox_12.SelectedItem.ToString();
                        }

                        Textbox_12.Text = Listbox_12.SelectedItem.ToString();
                        if (data1[2] == "") Textbox_11.Text = Listbox_12.SelectedItem.ToString();

                        if (Listbox_12.Visible) Listbox_12.Visible = false;
                        // Focus moves on to the first box of row 2 after a pick.
                        Textbox_21.Focus();

                        // The buttons are enabled only when they are currently disabled, so a pick
                        // never turns off an already enabled search.
                        if(Button_1_search.Enabled == false)
                        {
                            Button_1_search.Enabled = true;
                            Button_quick.Enabled = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// Previews the highlighted Listbox_12 entry in Textbox_12. The try block passes any
        /// exception to exception().
        /// </summary>
        private void Listbox_12_SelectedValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is chosen, and returning here avoids a null
                // SelectedItem.
                if (Listbox_12.SelectedIndex == -1) return;
                Textbox_12.Text = Listbox_12.SelectedItem.ToString();
                Textbox_12.SelectAll();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion
    }
}
