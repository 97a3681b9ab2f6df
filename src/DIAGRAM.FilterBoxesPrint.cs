/*
 * Drives four paired filter rows on the DIAGRAM form. Typing in Textbox_12, _22, _32 or _42 runs a
 * Dbconn quick search, chosen by the matching where_name entry, and fills the list box under that
 * text box. Committing an entry (Return, or a mouse release in boxes 22, 32 and 42) writes
 * "code,display" into the odd slot of data1 for that row and fills the even slot only while it is
 * still empty, so data1[2..9] carry the filter values. Every search rewrites the shared quick_num,
 * quick_code and quick_name arrays, so list indexes line up with them only for the box filled
 * last. The rest runs a one-month quick search, builds print headers and footers from the first
 * "final2" row, shades total rows in the grid and routes toolbar buttons to existing handlers.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using selvalin;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace selvalin
{
    public partial class DIAGRAM : DevExpress.XtraEditors.XtraForm
    {
        #region Listbox_12
        /// <summary>
        /// Handles keys inside the first row's list. Return commits the highlighted entry. Up on
        /// the first entry hands focus back to Textbox_12. With nothing selected, any key closes
        /// the list. Exceptions go to the form's exception method instead of leaving the event.
        /// </summary>
        private void Listbox_12_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (Listbox_12.SelectedIndex != -1)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        if (Listbox_12.SelectedItems.Count != 0)
                        {
                            // For "채권채무그룹" the search fills only quick_name, with the first result
                            // column, so the stored value is that bare string; every other kind
                            // stores the row's code and the list text joined by a comma.
                            if (where_name[1] == "채권채무그룹")
                            {
                                data1[3] = quick_name[Listbox_12.SelectedIndex].ToString();
                                // data1[2] is the row's first slot and is only filled when empty,
                                // so an earlier value survives while data1[3] is overwritten on
                                // each commit.
                                if (data1[2] == "") data1[2] = quick_name[Listbox_12.SelectedIndex].ToString();
                            }
                            else
                            {
                                // Example: quick_code[2] = "A01" with selected text "Widget" gives
                                // data1[3] = "A01,Widget"; for a product the list text is already
                                // name,pstandard,pdstandard, so the stored value has four
                                // comma-separated parts.
                                data1[3] = quick_code[Listbox_12.SelectedIndex] + "," + Listbox_12.SelectedItem.ToString();
                                if (data1[2] == "") data1[2] = quick_code[Listbox_12.SelectedIndex] + "," + Listbox_12.SelectedItem.ToString();
                            }
                            Textbox_12.Text = Listbox_12.SelectedItem.ToString();
                            if (data1[2] == "") Textbox_11.Text = Listbox_12.SelectedItem.ToString();
                            // Hiding the list and focusing Textbox_21 moves entry on to the second
                            // filter row.
                            Listbox_12.Visible = false;
                            Textbox_21.Focus();
                            // A commit here re-enables both the search and quick buttons when they
                            // were disabled, so a search can run once this filter has a value.
                            if (Button_1_search.Enabled == false)
                            {
                                Button_1_search.Enabled = true; Button_quick.Enabled = true;
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Up && Listbox_12.SelectedItem == Listbox_12.Items[0])
                    {
                        // Up from the top entry leaves the list and selects the typed text so it
                        // can be retyped at once.
                        Textbox_12.Focus(); Textbox_12.SelectAll();
                    }
                }
                else
                {
                    // With no selected index there is nothing to commit, so focus returns to the
                    // text box and the list closes.
                    Textbox_12.Focus(); Listbox_12.Visible = false;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// Closes the list when focus moves anywhere except its own text box, so moving between the
        /// pair keeps it open.
        /// </summary>
        private void Listbox_12_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Textbox_12.Focused == false) Listbox_12.Visible = false;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion

        #region Textbox_12
        /// <summary>
        /// Counterpart of Listbox_12_Leave: the list stays open only when focus has gone into it.
        /// </summary>
        private void Textbox_12_Leave(object sender, EventArgs e)
        {
            try
            {
                if (Listbox_12.Focused == false)
                {
                    if (Listbox_12.Visible == true) Listbox_12.Visible = false;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// Turns each key-up in Textbox_12 into one of three things: list navigation, a call to
        /// Button_12_Click, or a fresh quick search. This happens only when where_name[1] is one of
        /// the searchable kinds; for any other kind, only Return does anything, calling
        /// Button_12_Click with this event's sender and arguments.
        /// </summary>
        private void Textbox_12_KeyUp(object sender, KeyEventArgs e)
        {
            // Keys.ProcessKey is what Windows reports while an input method editor handles the
            // key, so returning here keeps partly composed characters from starting a search.
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                // When none of the exact strings match, a where_name[1] shorter than two
                // characters makes Substring throw; the outer catch reports it and no key handling
                // happens.
                if (where_name[1] == "상품" || where_name[1] == "사원" || where_name[1].Substring(0, 2) == "거래" || where_name[1] == "카드" || where_name[1] == "계좌" || where_name[1] == "채권채무그룹")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up enters the list only when it is already showing, while Down enters it
                        // even when hidden; both select the first entry when there is one.
                        if (Listbox_12.Visible == true)
                        {
                            Listbox_12.Focus(); if (Listbox_12.Items.Count != 0) Listbox_12.SelectedItem = Listbox_12.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_12.Focus(); if (Listbox_12.Items.Count != 0) Listbox_12.SelectedItem = Listbox_12.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        try
                        {
                            // F12 closes the list and calls Button_12_Click directly with a new
                            // object and empty EventArgs, so that handler gets no usable sender or
                            // key data from here.
                            if (Listbox_12.Visible) Listbox_12.Visible = false;

                            Button_12_Click(new object(), new EventArgs());

                            // For these four type values, a non-empty Textbox_12 after
                            // Button_12_Click is enough to enable the search and quick buttons.
                            if (type == "매출처원장_A" || type == "매출처원장_B" || type == "매입처원장" || type == "은행계좌명세서")
                            {
                                if (Textbox_12.Text != "")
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
                    else if (e.KeyCode == Keys.Return)
                    {
                        // Return in the text box just closes the list and moves to Textbox_21;
                        // data1 keeps whatever it held.
                        Listbox_12.Visible = false;
                        Textbox_21.Focus();
                    }
                    else
                    {
                        try
                        {

                            // Every other key clears the list first, so results from the previous
                            // text never mix with the new ones.
                            Listbox_12.Items.Clear();

                            if (Textbox_12.Text.Trim() != "")
                            {
                                DataTable dt_search = new DataTable("aaa");

                                // The search follows where_name[1]. For the "거래" prefix, the two
                                // characters at positions 3 and 4 of where_name[1] go along as the
                                // second argument, with 0 as the third. A value shorter than five
                                // characters makes Substring throw into the catch below.
                                if (where_name[1] == "상품") dt_search = Dbconn.quick_search_product_1(Textbox_12.Text);
                                else if (where_name[1] == "사원") dt_search = Dbconn.quick_search_user(Textbox_12.Text);
                                else if (where_name[1].Substring(0, 2) == "거래") dt_search = Dbconn.quick_search_office(Textbox_12.Text, where_name[1].Substring(3, 2), 0);
                                else if (where_name[1] == "카드") dt_search = Dbconn.quick_search_card(Textbox_12.Text);
                                else if (where_name[1] == "계좌") dt_search = Dbconn.quick_search_bank(Textbox_12.Text);
                                else if (where_name[1] == "채권채무그룹") dt_search = Dbconn.quick_search_igname(Textbox_12.Text);

                                // The arrays are only replaced when rows come back; on zero rows
                                // they keep the previous search's contents while this list is
                                // empty.
                                if (dt_search.Rows.Count != 0)
                                {
                                    // These arrays are shared by all four filter rows and indexed
                                    // in step with the items added below, so an index from this
                                    // list box is valid only until another box runs a search.
                                    quick_num = new int[dt_search.Rows.Count];
                                    quick_code = new string[dt_search.Rows.Count];
                                    quick_name = new string[dt_search.Rows.Count];

                                    for (int ii = 0; ii < dt_search.Rows.Count; ii++)
                                    {
                                        // Group results keep column 0 in quick_name and show the
                                        // "name" column. Other kinds parse column 0 as an int into
                                        // quick_num and keep the "code" column for the commit in
                                        // Listbox_12_KeyUp.
                                        if (where_name[1] == "채권채무그룹")
                                        {
                                            quick_name[ii] = dt_search.Rows[ii][0].ToString();
                                            Listbox_12.Items.Add(dt_search.Rows[ii]["name"]);
                                        }
                                        else
                                        {
                                            // Convert.ToInt32 throws when column 0 isn't numeric;
                                            // filling stops part-way and the catch below reports
                                            // it, leaving the list holding only the rows added so
                                            // far.
                                            quick_num[ii] = Convert.ToInt32(dt_search.Rows[ii][0].ToString());
                                            quick_code[ii] = dt_search.Rows[ii]["code"].ToString();
                                            // Product entries show name, pstandard and pdstandard
                                            // joined by commas, for example "Bolt,M8,20", and this
                                            // full text is what a commit copies into data1.
                                            if (where_name[1] == "상품") Listbox_12.Items.Add(dt_search.Rows[ii]["name"] + "," + dt_search.Rows[ii]["pstandard"] + "," + dt_search.Rows[ii]["pdstandard"]);
                                            else Listbox_12.Items.Add(dt_search.Rows[ii]["name"]);
                                        }
                                    }
                                }
                                // The list is shown whenever the text is non-blank, even when the
                                // search returned no rows.
                                Listbox_12.Visible = true;
                            }
                            else
                            {
                                if (Listbox_12.Visible) Listbox_12.Visible = false;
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
                    // Kinds without a quick search open Button_12_Click on Return instead.
                    if (e.KeyCode == Keys.Return) Button_12_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion

        #region Listbox_22
        /// <summary>
        /// A mouse release commits the clicked entry the way Return does in Listbox_22_KeyUp, but
        /// focus returns to Textbox_22 instead of moving to Textbox_31. An empty list or no
        /// selection does nothing.
        /// </summary>
        private void Listbox_22_MouseUp(object sender, MouseEventArgs e)
        {
            if (Listbox_22.Items.Count != 0)
            {
                if (Listbox_22.SelectedItems.Count != 0)
                {
                    // In the second row the bare-name kind is "비용수익그룹", and the slots are data1[4]
                    // and data1[5].
                    if (where_name[2] == "비용수익그룹")
                    {
                        data1[5] = quick_name[Listbox_22.SelectedIndex].ToString();
                        if (data1[4] == "") data1[4] = quick_name[Listbox_22.SelectedIndex].ToString();
                    }
                    else
                    {
                        data1[5] = quick_code[Listbox_22.SelectedIndex] + "," + Listbox_22.SelectedItem.ToString();
                        if (data1[4] == "") data1[4] = quick_code[Listbox_22.SelectedIndex] + "," + Listbox_22.SelectedItem.ToString();
                    }

                    Textbox_22.Text = Listbox_22.SelectedItem.ToString();
                    if (data1[4] == "") Textbox_21.Text = Listbox_22.SelectedItem.ToString();
                    if (Listbox_22.Visible) Listbox_22.Visible = false;
                    Textbox_22.Focus();
                }
            }
        }

        /// <summary>
        /// Highlighting an item, by arrows or mouse, previews its text in Textbox_22 and selects
        /// it; data1 changes only on MouseUp or Return.
        /// </summary>
        private void Listbox_22_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Listbox_22.SelectedIndex != -1)
            {
                Textbox_22.Text = Listbox_22.SelectedItem.ToString();
                Textbox_22.SelectAll();
            }
        }

        /// <summary>
        /// Second-row counterpart of Listbox_12_KeyUp. Return commits into data1[4] and data1[5]
        /// and moves on to Textbox_31, leaving the search buttons as they are.
        /// </summary>
        private void Listbox_22_KeyUp(object sender, KeyEventArgs e)
        {
            if (Listbox_22.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Listbox_22.SelectedItems.Count != 0)
                    {
                        if (where_name[2] == "비용수익그룹")
                        {
                            data1[5] = quick_name[Listbox_22.SelectedIndex].ToString();
                            if (data1[4] == "") data1[4] = quick_name[Listbox_22.SelectedIndex].ToString();
                        }
                        else
                        {
                            data1[5] = quick_code[Listbox_22.SelectedIndex] + "," + Listbox_22.SelectedItem.ToString();
                            if (data1[4] == "") data1[4] = quick_code[Listbox_22.SelectedIndex] + "," + Listbox_22.SelectedItem.ToString();
                        }

                        Textbox_22.Text = Listbox_22.SelectedItem.ToString();
                        if (data1[4] == "") Textbox_21.Text = Listbox_22.SelectedItem.ToString();
                        Listbox_22.Visible = false;
                        // Focus moves to the first text box of the third row.
                        Textbox_31.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Up && Listbox_22.SelectedItem == Listbox_22.Items[0])
                {
                    // Up from the top entry returns to the text box with its text selected.
                    Textbox_22.Focus(); Textbox_22.SelectAll();
                }
            }
            else
            {
                Textbox_22.Focus(); Listbox_22.Visible = false;
            }
        }

        /// <summary>
        /// Hides the list unless focus went to Textbox_22.
        /// </summary>
        private void Listbox_22_Leave(object sender, EventArgs e)
        {
            if (Textbox_22.Focused == false) Listbox_22.Visible = false;
        }
        #endregion

        #region Textbox_22
        /// <summary>
        /// Keeps the list open only when focus moved into Listbox_22.
        /// </summary>
        private void Textbox_22_Leave(object sender, EventArgs e)
        {
            if (Listbox_22.Focused == false)
            {
                if (Listbox_22.Visible == true) Listbox_22.Visible = false;
            }
        }

        /// <summary>
        /// Second-row counterpart of Textbox_12_KeyUp, keyed on where_name[2]. The trade check here
        /// compares a three-character prefix, "거래처", and "비용수익그룹" is the only bare-name kind.
        /// </summary>
        private void Textbox_22_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                // A where_name[2] shorter than three characters that misses the exact strings
                // makes Substring throw into the outer catch.
                if (where_name[2] == "상품" || where_name[2] == "사원" || where_name[2].Substring(0, 3) == "거래처" || where_name[2] == "비용수익그룹")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_22.Visible == true)
                        {
                            Listbox_22.Focus(); if (Listbox_22.Items.Count != 0) Listbox_22.SelectedItem = Listbox_22.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_22.Focus(); if (Listbox_22.Items.Count != 0) Listbox_22.SelectedItem = Listbox_22.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        try
                        {
                            if (Listbox_22.Visible) Listbox_22.Visible = false;

                            // F12 calls Button_22_Click with a new object and empty EventArgs; no
                            // button state changes afterwards in this row.
                            Button_22_Click(new object(), new EventArgs());
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        Listbox_22.Visible = false;
                        Textbox_31.Focus();
                    }
                    else
                    {
                        try
                        {

                            Listbox_22.Items.Clear();

                            if (Textbox_22.Text.Trim() != "")
                            {
                                DataTable dt_search = new DataTable("aaa");

                                if (where_name[2] == "상품") dt_search = Dbconn.quick_search_product_1(Textbox_22.Text);
                                else if (where_name[2] == "사원") dt_search = Dbconn.quick_search_user(Textbox_22.Text);
                                else if (where_name[2].Substring(0, 3) == "거래처") dt_search = Dbconn.quick_search_office(Textbox_22.Text, where_name[2].Substring(3, 2), 0);
                                else if (where_name[2] == "비용수익그룹") dt_search = Dbconn.quick_search_expense(Textbox_22.Text, Combobox_1.SelectedIndex);

                                // On zero rows the shared arrays keep earlier contents and the
                                // list stays empty.
                                if (dt_search.Rows.Count != 0)
                                {
                                    quick_num = new int[dt_search.Rows.Count];
                                    quick_code = new string[dt_search.Rows.Count];
                                    quick_name = new string[dt_search.Rows.Count];

                                    for (int ii = 0; ii < dt_search.Rows.Count; ii++)
                                    {
                                        // Group rows fill quick_name and show "name"; other kinds
                                        // fill quick_num and quick_code for the commit handlers
                                        // above.
                                        if (where_name[2] == "비용수익그룹")
                                        {
                                            quick_name[ii] = dt_search.Rows[ii][0].ToString();
                                            Listbox_22.Items.Add(dt_search.Rows[ii]["name"]);
                                        }
                                        else
                                        {
                                            quick_num[ii] = Convert.ToInt32(dt_search.Rows[ii][0].ToString());
                                            quick_code[ii] = dt_search.Rows[ii]["code"].ToString();
                                            if (where_name[2] == "상품") Listbox_22.Items.Add(dt_search.Rows[ii]["name"] + "," + dt_search.Rows[ii]["pstandard"] + "," + dt_search.Rows[ii]["pdstandard"]);
                                            else Listbox_22.Items.Add(dt_search.Rows[ii]["name"]);
                                        }
                                    }
                                }
                                // Shown for any non-blank text, even with no results.
                                Listbox_22.Visible = true;
                            }
                            else
                            {
                                if (Listbox_22.Visible) Listbox_22.Visible = false;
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
                    // Kinds without a quick search call Button_22_Click on Return.
                    if (e.KeyCode == Keys.Return) Button_22_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion

        #region Listbox_32
        /// <summary>
        /// Third-row commit by mouse. There is no bare-name kind here, so data1[7] always gets
        /// "code,text", data1[6] is filled when empty, and focus returns to Textbox_32.
        /// </summary>
        private void Listbox_32_MouseUp(object sender, MouseEventArgs e)
        {
            if (Listbox_32.Items.Count != 0)
            {
                if (Listbox_32.SelectedItems.Count != 0)
                {
                    data1[7] = quick_code[Listbox_32.SelectedIndex] + "," + Listbox_32.SelectedItem.ToString();
                    if (data1[6] == "") data1[6] = quick_code[Listbox_32.SelectedIndex] + "," + Listbox_32.SelectedItem.ToString();

                    Textbox_32.Text = Listbox_32.SelectedItem.ToString();
                    if (data1[6] == "") Textbox_31.Text = Listbox_32.SelectedItem.ToString();
                    if (Listbox_32.Visible) Listbox_32.Visible = false;
                    Textbox_32.Focus();
                }
            }
        }

        /// <summary>
        /// Previews the highlighted item's text in Textbox_32 without changing data1.
        /// </summary>
        private void Listbox_32_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Listbox_32.SelectedIndex != -1)
            {
                Textbox_32.Text = Listbox_32.SelectedItem.ToString();
                Textbox_32.SelectAll();
            }
        }

        /// <summary>
        /// Return commits into data1[6] and data1[7] and moves on to Textbox_41; Up on the first
        /// item returns to Textbox_32.
        /// </summary>
        private void Listbox_32_KeyUp(object sender, KeyEventArgs e)
        {
            if (Listbox_32.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Listbox_32.SelectedItems.Count != 0)
                    {
                        data1[7] = quick_code[Listbox_32.SelectedIndex] + "," + Listbox_32.SelectedItem.ToString();
                        if (data1[6] == "") data1[6] = quick_code[Listbox_32.SelectedIndex] + "," + Listbox_32.SelectedItem.ToString();

                        Textbox_32.Text = Listbox_32.SelectedItem.ToString();
                        if (data1[6] == "") Textbox_31.Text = Listbox_32.SelectedItem.ToString();
                        Listbox_32.Visible = false;
                        Textbox_41.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Up && Listbox_32.SelectedItem == Listbox_32.Items[0])
                {
                    Textbox_32.Focus(); Textbox_32.SelectAll();
                }
            }
            else
            {
                Textbox_32.Focus(); Listbox_32.Visible = false;
            }
        }

        /// <summary>
        /// Hides the list unless focus went to Textbox_32.
        /// </summary>
        private void Listbox_32_Leave(object sender, EventArgs e)
        {
            if (Textbox_32.Focused == false) Listbox_32.Visible = false;
        }
        #endregion

        #region Textbox_32
        /// <summary>
        /// Keeps the list open only when focus moved into Listbox_32.
        /// </summary>
        private void Textbox_32_Leave(object sender, EventArgs e)
        {
            if (Listbox_32.Focused == false)
            {
                if (Listbox_32.Visible == true) Listbox_32.Visible = false;
            }
        }

        /// <summary>
        /// Third-row search handler keyed on where_name[3], covering "상품", "사원" and the "거래처"
        /// prefix. F12 calls Button_32_Click outside any inner try, so its exceptions reach the
        /// outer catch here.
        /// </summary>
        private void Textbox_32_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                if (where_name[3] == "상품" || where_name[3] == "사원" || where_name[3].Substring(0, 3) == "거래처")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_32.Visible == true)
                        {
                            Listbox_32.Focus(); if (Listbox_32.Items.Count != 0) Listbox_32.SelectedItem = Listbox_32.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_32.Focus(); if (Listbox_32.Items.Count != 0) Listbox_32.SelectedItem = Listbox_32.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        Button_32_Click(new object(), new EventArgs());
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        Listbox_32.Visible = false;
                        Textbox_41.Focus();
                    }
                    else
                    {
                        try
                        {

                            Listbox_32.Items.Clear();

                            if (Textbox_32.Text.Trim() != "")
                            {
                                DataTable dt_search = new DataTable("aaa");

                                // Trade searches pass the two characters at positions 3 and 4 of
                                // where_name[3] as the second argument.
                                if (where_name[3] == "상품") dt_search = Dbconn.quick_search_product_1(Textbox_32.Text);
                                else if (where_name[3] == "사원") dt_search = Dbconn.quick_search_user(Textbox_32.Text);
                                else if (where_name[3].Substring(0, 3) == "거래처") dt_search = Dbconn.quick_search_office(Textbox_32.Text, where_name[3].Substring(3, 2), 0);

                                // Only quick_num and quick_code are refilled, since third-row
                                // commits never read quick_name.
                                if (dt_search.Rows.Count != 0)
                                {
                                    quick_num = new int[dt_search.Rows.Count];
                                    quick_code = new string[dt_search.Rows.Count];

                                    for (int ii = 0; ii < dt_search.Rows.Count; ii++)
                                    {
                                        quick_num[ii] = Convert.ToInt32(dt_search.Rows[ii][0].ToString());
                                        quick_code[ii] = dt_search.Rows[ii]["code"].ToString();
                                        if (where_name[3] == "상품") Listbox_32.Items.Add(dt_search.Rows[ii]["name"] + "," + dt_search.Rows[ii]["pstandard"] + "," + dt_search.Rows[ii]["pdstandard"]);
                                        else Listbox_32.Items.Add(dt_search.Rows[ii]["name"]);
                                    }
                                }
                                // Shown for any non-blank text, even with no results.
                                Listbox_32.Visible = true;
                            }
                            else
                            {
                                if (Listbox_32.Visible) Listbox_32.Visible = false;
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
                    // Kinds without a quick search call Button_32_Click on Return.
                    if (e.KeyCode == Keys.Return) Button_32_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion

        #region Listbox_42
        /// <summary>
        /// Fourth-row commit by mouse into data1[9], filling data1[8] when empty, with focus back
        /// on Textbox_42.
        /// </summary>
        private void Listbox_42_MouseUp(object sender, MouseEventArgs e)
        {
            if (Listbox_42.Items.Count != 0)
            {
                if (Listbox_42.SelectedItems.Count != 0)
                {
                    data1[9] = quick_code[Listbox_42.SelectedIndex] + "," + Listbox_42.SelectedItem.ToString();
                    if (data1[8] == "") data1[8] = quick_code[Listbox_42.SelectedIndex] + "," + Listbox_42.SelectedItem.ToString();

                    Textbox_42.Text = Listbox_42.SelectedItem.ToString();
                    if (data1[8] == "") Textbox_41.Text = Listbox_42.SelectedItem.ToString();
                    if (Listbox_42.Visible) Listbox_42.Visible = false;
                    Textbox_42.Focus();
                }
            }
        }

        /// <summary>
        /// Previews the highlighted item's text in Textbox_42 without changing data1.
        /// </summary>
        private void Listbox_42_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Listbox_42.SelectedIndex != -1)
            {
                Textbox_42.Text = Listbox_42.SelectedItem.ToString();
                Textbox_42.SelectAll();
            }
        }

        /// <summary>
        /// The fourth row is the last in the chain, so a Return commit sends focus to
        /// Button_1_search, where a further Return presses that button.
        /// </summary>
        private void Listbox_42_KeyUp(object sender, KeyEventArgs e)
        {
            if (Listbox_42.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Listbox_42.SelectedItems.Count != 0)
                    {
                        data1[9] = quick_code[Listbox_42.SelectedIndex] + "," + Listbox_42.SelectedItem.ToString();
                        if (data1[8] == "") data1[8] = quick_code[Listbox_42.SelectedIndex] + "," + Listbox_42.SelectedItem.ToString();

                        Textbox_42.Text = Listbox_42.SelectedItem.ToString();
                        if (data1[8] == "") Textbox_41.Text = Listbox_42.SelectedItem.ToString();
                        Listbox_42.Visible = false;
                        Button_1_search.Focus();
                    }
                }
                else if (e.KeyCode == Keys.Up && Listbox_42.SelectedItem == Listbox_42.Items[0])
                {
                    Textbox_42.Focus(); Textbox_42.SelectAll();
                }
            }
            else
            {
                Textbox_42.Focus(); Listbox_42.Visible = false;
            }
        }

        /// <summary>
        /// Hides the list unless focus went to Textbox_42.
        /// </summary>
        private void Listbox_42_Leave(object sender, EventArgs e)
        {
            if (Textbox_42.Focused == false) Listbox_42.Visible = false;
        }
        #endregion

        #region Textbox_42
        /// <summary>
        /// Keeps the list open only when focus moved into Listbox_42.
        /// </summary>
        private void Textbox_42_Leave(object sender, EventArgs e)
        {
            if (Listbox_42.Focused == false)
            {
                if (Listbox_42.Visible == true) Listbox_42.Visible = false;
            }
        }

        /// <summary>
        /// Fourth-row search handler keyed on where_name[4]. Return closes the list and focuses
        /// Button_1_search instead of another text box.
        /// </summary>
        private void Textbox_42_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                if (where_name[4] == "상품" || where_name[4] == "사원" || where_name[4].Substring(0, 3) == "거래처")
                {
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_42.Visible == true)
                        {
                            Listbox_42.Focus(); if (Listbox_42.Items.Count != 0) Listbox_42.SelectedItem = Listbox_42.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_42.Focus(); if (Listbox_42.Items.Count != 0) Listbox_42.SelectedItem = Listbox_42.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        Button_42_Click(new object(), new EventArgs());
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        Listbox_42.Visible = false;
                        Button_1_search.Focus();
                    }
                    else
                    {
                        try
                        {

                            Listbox_42.Items.Clear();

                            if (Textbox_42.Text.Trim() != "")
                            {
                                DataTable dt_search = new DataTable("aaa");

                                if (where_name[4] == "상품") dt_search = Dbconn.quick_search_product_1(Textbox_42.Text);
                                else if (where_name[4] == "사원") dt_search = Dbconn.quick_search_user(Textbox_42.Text);
                                else if (where_name[4].Substring(0, 3) == "거래처") dt_search = Dbconn.quick_search_office(Textbox_42.Text, where_name[4].Substring(3, 2), 0);

                                if (dt_search.Rows.Count != 0)
                                {
                                    // Only quick_num and quick_code are refilled; fourth-row
                                    // commits read quick_code at the selected index.
                                    quick_num = new int[dt_search.Rows.Count];
                                    quick_code = new string[dt_search.Rows.Count];

                                    for (int ii = 0; ii < dt_search.Rows.Count; ii++)
                                    {
                                        quick_num[ii] = Convert.ToInt32(dt_search.Rows[ii][0].ToString());
                                        quick_code[ii] = dt_search.Rows[ii]["code"].ToString();
                                        if (where_name[4] == "상품") Listbox_42.Items.Add(dt_search.Rows[ii]["name"] + "," + dt_search.Rows[ii]["pstandard"] + "," + dt_search.Rows[ii]["pdstandard"]);
                                        else Listbox_42.Items.Add(dt_search.Rows[ii]["name"]);
                                    }
                                }
                                // Shown for any non-blank text, even with no results.
                                Listbox_42.Visible = true;
                            }
                            else
                            {
                                if (Listbox_42.Visible) Listbox_42.Visible = false;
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
                    // Kinds without a quick search call Button_42_Click on Return.
                    if (e.KeyCode == Keys.Return) Button_42_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion

        // diagram
        public void diagram_show(string name, string date, string text, string data1)
        {
            // Passes all four strings unchanged to Main.diagram_show_link.
            Main.diagram_show_link(name, date, text, data1);
        }

        /// <summary>
        /// On F12, sends a fixed message (0x100 with 115 and 4063233) to the window handle of the
        /// picker that raised the event. The handle comes from casting sender, so a sender that is
        /// not a DateTimePicker throws into the catch.
        /// </summary>
        private void Datetime_start_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F12) SendMessage(((DateTimePicker)sender).Handle, (uint)0x100, 115, 4063233);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        #region printing
        /// <summary>
        /// Runs only when the quick button is visible and the main search is enabled. It sets the
        /// range to the month ending now and runs Button_1_search_Click with the same arguments.
        /// </summary>
        private void Button_quick_Click(object sender, EventArgs e)
        {
            if (Button_quick.Visible && Button_1_search.Enabled)
            {
                Datetime_end.DateTime = DateTime.Now;
                // The start date is derived from the end date just set. DateTime.AddMonths clamps
                // to the shorter month, so a run on 31 March starts on the last day of February.
                Datetime_start.DateTime = Datetime_end.DateTime.AddMonths(-1);
                Button_1_search_Click(sender, e);
            }
        }

        /// <summary>
        /// Builds the printout of gridMain from the first row of Ds_print's "final2" table: an RTF
        /// report header of up to four lines, a page header and footer, and matching text for
        /// clsExcel. It then previews or prints. The early return covers only an empty or null dt,
        /// while the row lookup still expects "final2" to hold at least one row.
        /// </summary>
        private void print_go()
        {     
            if (dt == null || dt.Rows.Count == 0) return;
            // Clearing first keeps a previous run's document out of this one.
            printLink.ClearDocument();
            printLink.Component = gridMain;
            DataRow row = Ds_print.Tables["final2"].Rows[0];
            RichTextBox rtb = new RichTextBox();
            // The prefix sets the code page, font table and a size of \fs18, which RTF counts in
            // half-points, giving 9 points. The column values are added below as placeholder
            // words.
            string txt = @"{\rtf1\ansi\ansicpg949\deff0\deflang1033\deflangfe1042{\fonttbl{\f0\fnil\fcharset129 \'b1\'bc\'b8\'b2;}}\viewkind4\uc1\pard\lang1042\f0\fs18 ";
            // Each non-empty column adds its own name as a word, with \par starting a new line;
            // with only second and fourth set, the text reads "second  \par fourth", which is two
            // paragraphs.
            if (row["second"].ToString() != "") txt += "second ";
            if (row["third"].ToString() != "") txt += " \\par third";
            if (row["fourth"].ToString() != "") txt += " \\par fourth";
            if (row["fiveth"].ToString() != "") txt += " \\par fiveth ";
            txt += "}";
            rtb.Rtf = txt;
            // The values go in through Text after the RTF has been parsed, so braces or
            // backslashes in them are not read as RTF syntax; the rebuilt Rtf is then handed to
            // printLink.
            rtb.Text = rtb.Text.Replace("second", row["second"].ToString());
            rtb.Text = rtb.Text.Replace("third", row["third"].ToString());
            rtb.Text = rtb.Text.Replace("fourth", row["fourth"].ToString());
            rtb.Text = rtb.Text.Replace("fiveth", row["fiveth"].ToString());
            printLink.RtfReportHeader = rtb.Rtf;

            // Each area takes left, centre and right strings. The header has type_sub on the left
            // and the print date on the right. The footer has the page counter on the left and the
            // "seven" and "nine" columns on the right. The bracketed fields are filled per page by
            // the printing system.
            var pageHeaderFooter = new PageHeaderFooter(new PageHeaderArea(new string[] { type_sub, "", "[Date Printed]" }, new Font("굴림", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))), BrickAlignment.Center),
                new PageFooterArea(new string[] { "\r\n[Page # of Pages #]", "", "\r\n" + row["seven"].ToString() + ", " + row["nine"].ToString() }, new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))), BrickAlignment.Far));
            printLink.PageHeaderFooter = pageHeaderFooter;
            
            // The same non-empty lines are joined by CRLF, so second and third alone give
            // "A\r\nB". clsExcel then gets the same header and footer as the printout, plus
            // gridMain.
            string strtemp_header = "";
            if (row["second"].ToString() != "") strtemp_header += row["second"].ToString();
            if (row["third"].ToString() != "") strtemp_header += "\r\n" + row["third"].ToString();
            if (row["fourth"].ToString() != "") strtemp_header += "\r\n" + row["fourth"].ToString();
            if (row["fiveth"].ToString() != "") strtemp_header += "\r\n" + row["fiveth"].ToString();
            clsExcel.strHeader = strtemp_header;
            clsExcel.strFooter = row["seven"].ToString() + ", " + row["nine"].ToString();
            clsExcel.Get_GridControl = gridMain;

            // With preview set, a Print_diagram window opens over this form using printProduct and
            // type_sub; otherwise printProduct's print dialog opens directly.
            if (preview) new Print_diagram(printProduct, type_sub, false).Show(this);
            else printProduct.PrintDlg();
        }

        #endregion

        #region gview
        /// <summary>
        /// Colours grid rows by a tag kept in each DataRow's RowError. Empty means the default
        /// look, "월계" gets RGB 250,250,250, "누계" gets 240,240,240, and any other text gets
        /// WhiteSmoke.
        /// </summary>
        private void gviewMain_RowStyle(object sender, RowStyleEventArgs e)
        {
            GridView view = sender as GridView;
            // Negative row handles, such as group rows, have no DataRow behind them, so they are
            // skipped.
            if (e.RowHandle > -1)
            {
                try
                {
                    // Rows with an empty RowError return early and keep the grid's normal
                    // appearance.
                    if (view.GetDataRow(e.RowHandle).RowError.ToString() == "")
                    {
                        return;
                    }
                    switch (view.GetDataRow(e.RowHandle).RowError)
                    {
                        case "월계":
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(250,250,250);
                            break;
                        case "누계":
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
                            break;
                        default:
                            e.Appearance.BackColor = System.Drawing.Color.WhiteSmoke;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
        }
        #endregion
        #region bar
        /// <summary>
        /// Trace reuses Listview_DoubleClick with a new object and empty EventArgs, so it cannot
        /// rely on sender or e.
        /// </summary>
        private void BarButtonTrace_ItemClick(object sender, ItemClickEventArgs e)
        {
            Listview_DoubleClick(new object(), new EventArgs());
        }
        /// <summary>
        /// Preview goes through print_go, which chooses between preview and the print dialog using
        /// the preview field.
        /// </summary>
        private void BarButtonPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            print_go();
        }
        /// <summary>
        /// Refresh reruns Button_1_search_Click with the bar item's sender and a new EventArgs,
        /// using whatever filters are currently set.
        /// </summary>
        private void BarButtonReflash_ItemClick(object sender, ItemClickEventArgs e)
        {
            Button_1_search_Click(sender, new EventArgs());
        }
        #endregion
    }
}
