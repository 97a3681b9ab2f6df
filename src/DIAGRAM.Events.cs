/*
 * Handles the events of the DIAGRAM report form: the toolbar and menu actions, the lookup fields
 * that pick start and end codes for the report filter, column and sum visibility toggles, and
 * double-click drill-down from the result grid. Picks are stored in pairs in data1: textbox X1
 * fills data1[2X] and textbox X2 fills data1[2X+1], each stored as "code,name" or
 * "code,name,extra". Typing in an X1 textbox runs a quick search that fills the parallel arrays
 * quick_num and quick_code, or in one case reads quick_name. The matching list box then reads
 * those arrays by SelectedIndex. Choosing a start value also fills an empty end value, so one pick
 * gives a single-item range.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Management;
using Excel = Microsoft.Office.Interop.Excel;
using System.Net.NetworkInformation;
using System.Web;
using Excel_ = Microsoft.Office.Interop.Excel._Application;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System.Data;
using MySql.Data.MySqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace selvalin
{
    public partial class DIAGRAM : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Draws the two-line "processing, please wait" notice at fixed pixel offsets. The brush is
        /// created on every paint.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            Brush bru = new SolidBrush(Color.Black);
            e.Graphics.DrawString("처리중입니다.", this.Font, bru, 90, 13);
            e.Graphics.DrawString("잠시만 기다려 주십시요...", this.Font, bru, 60, 31);
        }

        private void item_help_Click(object sender, EventArgs e)
        {
            // Opens the probe.chm help file from the application folder at the keyword index entry
            // for "보고서".
            Help.ShowHelp(this, Application.StartupPath + @"\probe.chm", HelpNavigator.KeywordIndex, "보고서");
        }

        private void item_print_Click(object sender, EventArgs e)
        {
            // Print and preview both call print_go, so any difference between them has to be
            // handled inside print_go.
            print_go();
        }
        private void item_preview_Click(object sender, EventArgs e)
        {
            print_go();
        }
        private void item_setup_Click(object sender, EventArgs e)
        {
            // Shows the printer setup dialog against a new, empty PrintDocument. The choices made
            // are not stored anywhere in this handler.
            System.Drawing.Printing.PrintDocument prtdoc = new System.Drawing.Printing.PrintDocument();
            PrintDialog pdlg = new PrintDialog();
            pdlg.Document = prtdoc;
            pdlg.ShowDialog();
            pdlg.Dispose();
        }
        private void item_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void DIAGRAM_KeyUp(object sender, KeyEventArgs e)
        {
        }
        
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Main.running blocks toolbar actions while other work is in progress.
            if (Main.running) return;
            try
            {
                // Buttons are told apart by their image index rather than by reference. Index 0
                // prints and index 1 runs the search. Any other index does nothing.
                switch (e.Button.ImageIndex)
                {
                    case 0:
                        print_go();
                        break;
                    case 1:
                        Button_1_search_Click(sender, new EventArgs());
                        break;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
                        
        private void Datetime_end_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // F12 in the date picker sends a key-down message carrying F4 to the picker's own
                // window handle, so F12 acts like the key that drops down the calendar.
                if (e.KeyCode == Keys.F12) SendMessage(((DateTimePicker)sender).Handle, 0x0100, ((int)Keys.F4), 0x3E0001);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// checkBox1 acts as an exclusive choice. Checking it clears checkBox2 through checkBox8.
        /// Unchecking it leaves the others alone.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                checkBox6.Checked = false;
                checkBox7.Checked = false;
                checkBox8.Checked = false;
                checkBox1.Checked = true;
            }
        }

        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            // This is the reverse of the rule above: if any of checkBox2 through checkBox8 is
            // checked, checkBox1 is cleared. The two checks can never both stay set.
            if (checkBox2.Checked || checkBox3.Checked || checkBox4.Checked || checkBox5.Checked || checkBox6.Checked || checkBox7.Checked || checkBox8.Checked) checkBox1.Checked = false;
        }

        private void DIAGRAM_Resize(object sender, EventArgs e)
        {
            try
            {
                // Bounds are recorded only in the Normal window state, so maximizing or minimizing
                // never overwrites the remembered normal size and position.
                if (WindowState == FormWindowState.Normal)
                {
                    width = Width;
                    height = Height;
                    top = Top;
                    left = Left;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        private void DIAGRAM_Move(object sender, EventArgs e)
        {
            try
            {
                // Same rule as the Resize handler: moving while maximized or minimized leaves the
                // stored width, height, top and left unchanged.
                if (WindowState == FormWindowState.Normal)
                {
                    width = Width;
                    height = Height;
                    top = Top;
                    left = Left;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
              
        //원장으로
        private void Listview_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // linker selects the drill-down mode. In mode 1 the focused row's keyindex is
                // resolved to a source document type, and the matching editor in Main is opened.
                if (linker == 1)
                {
                    int code = 0;
                    // Nothing happens when the table is empty or no data row is focused, for
                    // example when a group row has focus.
                    if (dt.Rows.Count == 0 || gviewMain.GetFocusedDataSourceRowIndex() < 0) return;
                    DataRow aRow = gviewMain.GetFocusedDataRow();
                    
                    // An empty keyindex or "-1" marks a row with no source record, such as a total
                    // line.
                    if (aRow["keyindex"].ToString() == "" || aRow["keyindex"].ToString() == "-1") return;
                    // chase_link returns a type code. 1 and 2 open the trade editor with "매입" and
                    // "매출", 3 to 5 open the other-transaction editor with their own labels, and 7
                    // opens update_bom. Code 6 and any other value fall through and do nothing.
                    code = Dbconn.chase_link(Dbconn.ConvertInt64(aRow["keyindex"].ToString()));
                    if (code == 1)
                    {
                        Main.update_trade(Dbconn.ConvertInt64(aRow["keyindex"].ToString()), "매입", true);
                        return;
                    }
                    else if (code == 2)
                    {
                        Main.update_trade(Dbconn.ConvertInt64(aRow["keyindex"].ToString()), "매출", true);
                        return;
                    }
                    else if (code == 3)
                    {
                        Main.update_other(Dbconn.ConvertInt64(aRow["keyindex"].ToString()), "수금");
                        return;
                    }
                    else if (code == 4)
                    {
                        Main.update_other(Dbconn.ConvertInt64(aRow["keyindex"].ToString()), "지급");
                        return;
                    }
                    else if (code == 5)
                    {
                        Main.update_other(Dbconn.ConvertInt64(aRow["keyindex"].ToString()), "기타입");
                        return;
                    }
                    else if (code == 7)
                    {
                        Main.update_bom(Dbconn.ConvertInt64(aRow["keyindex"].ToString()));
                        return;
                    }
                    
                }
                else if (linker == 5)
                {
                    if (dt.Rows.Count == 0 || gviewMain.GetFocusedDataSourceRowIndex() < 0) return;
                    DataRow aRow = gviewMain.GetFocusedDataRow();
                    // Rows whose hidden column is empty, "0" or "-1" have no detail to open.
                    if (aRow["hidden"].ToString() == "" || aRow["hidden"].ToString() == "0" || aRow["hidden"].ToString() == "-1") return;
                    // These checks are separate ifs, but type_sub can equal only one of the three
                    // literals, so at most one link opens.
                    if (type_sub == "미수미지급집계표")
                    {
                        Main.diagram_show_link("거래처원장", "", aRow["onames"].ToString(), aRow["ocode"].ToString() + "," + aRow["onames"].ToString());
                    }
                    if (type_sub == "은행계좌잔고현황")
                    {
                        // Example: b_num 12, bname "A", bnumber "001" gives the caption "A,001"
                        // and the key "12,A,001".
                        Main.diagram_show_link("은행계좌명세서", "", aRow["bname"].ToString() + "," + aRow["bnumber"].ToString(), aRow["b_num"].ToString() + "," + aRow["bname"].ToString() + "," + aRow["bnumber"].ToString());
                    }
                    if (type_sub == "재고현황")
                    {
                        Main.diagram_show_link("입출고명세서", "", aRow["pname"].ToString() + "," + aRow["pstandard"].ToString() + "," + aRow["pdstandard"].ToString(), aRow["p_num"].ToString() + "," + aRow["pname"].ToString() + "," + aRow["pstandard"].ToString() + "," + aRow["pdstandard"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        private void Button_22_Click(object sender, EventArgs e)
        {
            try
            {
                string[] data;
                // Search_button returns an array in which data[1] is the code, data[2] is the
                // display name and, for products, data[3] is a third part. In these branches the
                // pick counts if either data[0] or data[2] is non-empty.
                if (type == "채권채무명세서" || type == "채권채무현황")
                {
                    data = Search_button(where_name[2], "");
                    if (data[0] != "" || data[2] != "")
                    {
                        Textbox_22.Text = data[2];
                        // The picked value becomes the range end (data1[5]). If the range start
                        // (data1[4]) is still empty it gets the same value, so the search covers a
                        // single item.
                        this.data1[5] = data[1] + "," + data[2];
                        if (this.data1[4] == "")
                        {    
                            Textbox_21.Text = data[2];
                            this.data1[4] = data[1] + "," + data[2];
                        }
                    }
                }
                else if (type == "비용수익명세서" || type == "비용수익현황")
                {
                    // For the cost and income reports the combo box index is appended to the
                    // lookup category, so the picker can narrow its list by the selected kind.
                    data = Search_button(where_name[2] + "," + Combobox_1.SelectedIndex, "");
                    if (data[0] != "" || data[2] != "")
                    {
                        Textbox_22.Text = data[2];
                        this.data1[5] = data[1] + "," + data[2];
                        if (this.data1[4] == "")
                        {
                            Textbox_21.Text = data[2];
                            this.data1[4] = data[1] + "," + data[2];
                        }
                    }
                }
                else
                {
                    data = Search_button(where_name[2], "");
                    // In the remaining branches only data[0] decides whether a pick was made.
                    if (data[0] != "")
                    {
                        // Product keys carry three parts. Example: data {x, "P01", "Bolt", "M6"}
                        // gives "P01,Bolt,M6", while other categories give just "code,name".
                        if (where_name[2] == "상품")
                        {
                            Textbox_22.Text = data[2];
                            this.data1[5] = data[1] + "," + data[2] + "," + data[3];
                            if (this.data1[4] == "")
                            {
                                Textbox_21.Text = data[2];
                                this.data1[4] = data[1] + "," + data[2] + "," + data[3];
                            }
                        }
                        else
                        {
                            Textbox_22.Text = data[2];
                            this.data1[5] = data[1] + "," + data[2];
                            if (this.data1[4] == "")
                            {
                                Textbox_21.Text = data[2];
                                this.data1[4] = data[1] + "," + data[2];
                            }
                        }    
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Button_32_Click(object sender, EventArgs e)
        {
            try
            {
                // Fourth field pair: the end value goes to data1[7], and data1[6] is filled only
                // if it is still empty. The product and non-product formats are the same as in
                // Button_22_Click.
                string[] data = Search_button(where_name[3], "");
                if (data[0] != "")
                {
                    if (where_name[3] == "상품")
                    {
                        Textbox_32.Text = data[2];
                        this.data1[7] = data[1] + "," + data[2] + "," + data[3];
                        if (this.data1[6] == "")
                        {
                            Textbox_31.Text = data[2];
                            this.data1[6] = data[1] + "," + data[2] + "," + data[3];
                        }
                    }
                    else
                    {
                        Textbox_32.Text = data[2];
                        this.data1[7] = data[1] + "," + data[2];
                        if (this.data1[6] == "")
                        {
                            Textbox_31.Text = data[2];
                            this.data1[6] = data[1] + "," + data[2];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        
        private void Button_42_Click(object sender, EventArgs e)
        {
            try
            {
                // Fifth field pair, using data1[9] and data1[8], with the same rules.
                string[] data = Search_button(where_name[4], "");
                if (data[0] != "")
                {
                    if (where_name[4] == "상품")
                    {
                        Textbox_42.Text = data[2];
                        this.data1[9] = data[1] + "," + data[2] + "," + data[3];
                        if (this.data1[8] == "")
                        {
                            Textbox_41.Text = data[2];
                            this.data1[8] = data[1] + "," + data[2] + "," + data[3];
                        }
                    }
                    else
                    {
                        Textbox_42.Text = data[2];
                        this.data1[9] = data[1] + "," + data[2];
                        if (this.data1[8] == "")
                        {
                            Textbox_41.Text = data[2];
                            this.data1[8] = data[1] + "," + data[2];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        
        private void showitem_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Only BarCheckItem menu entries toggle grid columns. Other item types are
                // ignored.
                BarCheckItem item = e.Item as BarCheckItem;
                if (item == null) return;
                // Finds the settings row whose item matches the menu entry's Tag and updates only
                // the first match.
                for (int i = 0; i < ds.Tables[type_sub].Rows.Count; i++)
                {
                    if (ds.Tables[type_sub].Rows[i]["item"].ToString() == item.Tag.ToString())
                    {
                        if (item.Checked)
                        {
                            // A checked column gets its row index as its visible value, which
                            // serves as its display position. An unchecked column gets "-1".
                            // ColumnGetVisible then applies the whole table to the grid.
                            ds.Tables[type_sub].Rows[i]["visible"] = i;
                        }
                        else
                        {
                            ds.Tables[type_sub].Rows[i]["visible"] = "-1";
                        }
                        break;
                    }
                }
                ColumnGetVisible();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        private void showitem_sum_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                BarCheckItem item = e.Item as BarCheckItem;
                if (item == null) return;
                // Sum items are matched by Caption rather than Tag and store 1 or 0. Because
                // totals are built by the query, the search is re-run instead of only refreshing
                // columns.
                for (int i = 0; i < dsss.Tables[type_sub].Rows.Count; i++)
                {
                    if (dsss.Tables[type_sub].Rows[i]["item"].ToString() == item.Caption)
                    {
                        if (!item.Checked)
                        {
                            dsss.Tables[type_sub].Rows[i]["visible"] = 0;
                        }
                        else
                        {
                            dsss.Tables[type_sub].Rows[i]["visible"] = 1;
                        }
                        break;
                    }
                }
                Button_1_search_Click(new object(), new EventArgs());
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        private void showitem_check_Click(object sender, EventArgs e)
        {
            // Any change to the check options re-runs the search with a dummy sender.
            Button_1_search_Click(new object(), new EventArgs());
        }

        /// <summary>
        /// Hooks up the keyboard, selection, mouse and focus-loss handlers for the first lookup
        /// pair. Each += adds another subscription, so calling this method twice would make every
        /// handler fire twice.
        /// </summary>
        private void event_01()
        {
            /*##################################ListBox Event####################################*/
            Listbox_01.KeyUp += new KeyEventHandler(Listbox_01_KeyUp);
            Listbox_01.SelectedValueChanged += new EventHandler(Listbox_01_SelectedValueChanged);
            Listbox_01.MouseUp += new MouseEventHandler(Listbox_01_MouseUp);
            Listbox_01.Leave += new EventHandler(Listbox_01_Leave);
            Textbox_01.Leave += new EventHandler(Textbox_01_Leave);

            Listbox_02.KeyUp += new KeyEventHandler(Listbox_02_KeyUp);
            Listbox_02.SelectedValueChanged += new EventHandler(Listbox_02_SelectedValueChanged);
            Listbox_02.MouseUp += new MouseEventHandler(Listbox_02_MouseUp);
            Listbox_02.Leave += new EventHandler(Listbox_02_Leave);
            Textbox_02.Leave += new EventHandler(Textbox_02_Leave);
        }
        /// <summary>
        /// Same wiring for the second lookup pair (Listbox_11/12 and Textbox_11/12).
        /// </summary>
        private void event_11()
        {
            /*##################################ListBox Event####################################*/
            Listbox_11.KeyUp += new KeyEventHandler(Listbox_11_KeyUp);
            Listbox_11.SelectedValueChanged += new EventHandler(Listbox_11_SelectedValueChanged);
            Listbox_11.MouseUp += new MouseEventHandler(Listbox_11_MouseUp);
            Listbox_11.Leave += new EventHandler(Listbox_11_Leave);
            Textbox_11.Leave += new EventHandler(Textbox_11_Leave);

            Listbox_12.KeyUp += new KeyEventHandler(Listbox_12_KeyUp);
            Listbox_12.SelectedValueChanged += new EventHandler(Listbox_12_SelectedValueChanged);
            Listbox_12.MouseUp += new MouseEventHandler(Listbox_12_MouseUp);
            Listbox_12.Leave += new EventHandler(Listbox_12_Leave);
            Textbox_12.Leave += new EventHandler(Textbox_12_Leave);
        }

        /// <summary>
        /// Same wiring for the third lookup pair.
        /// </summary>
        private void event_21()
        {
            Listbox_21.KeyUp += new KeyEventHandler(Listbox_21_KeyUp);
            Listbox_21.SelectedValueChanged += new EventHandler(Listbox_21_SelectedValueChanged);
            Listbox_21.MouseUp += new MouseEventHandler(Listbox_21_MouseUp);
            Listbox_21.Leave += new EventHandler(Listbox_21_Leave);
            Textbox_21.Leave += new EventHandler(Textbox_21_Leave);

            Listbox_22.KeyUp += new KeyEventHandler(Listbox_22_KeyUp);
            Listbox_22.SelectedValueChanged += new EventHandler(Listbox_22_SelectedValueChanged);
            Listbox_22.MouseUp += new MouseEventHandler(Listbox_22_MouseUp);
            Listbox_22.Leave += new EventHandler(Listbox_22_Leave);
            Textbox_22.Leave += new EventHandler(Textbox_22_Leave);
        }

        /// <summary>
        /// Same wiring for the fourth lookup pair.
        /// </summary>
        private void event_31()
        {
            Listbox_31.KeyUp += new KeyEventHandler(Listbox_31_KeyUp);
            Listbox_31.SelectedValueChanged += new EventHandler(Listbox_31_SelectedValueChanged);
            Listbox_31.MouseUp += new MouseEventHandler(Listbox_31_MouseUp);
            Listbox_31.Leave += new EventHandler(Listbox_31_Leave);
            Textbox_31.Leave += new EventHandler(Textbox_31_Leave);

            Listbox_32.KeyUp += new KeyEventHandler(Listbox_32_KeyUp);
            Listbox_32.SelectedValueChanged += new EventHandler(Listbox_32_SelectedValueChanged);
            Listbox_32.MouseUp += new MouseEventHandler(Listbox_32_MouseUp);
            Listbox_32.Leave += new EventHandler(Listbox_32_Leave);
            Textbox_32.Leave += new EventHandler(Textbox_32_Leave);
        }

        /// <summary>
        /// Same wiring for the fifth lookup pair.
        /// </summary>
        private void event_41()
        {
            Listbox_41.KeyUp += new KeyEventHandler(Listbox_41_KeyUp);
            Listbox_41.SelectedValueChanged += new EventHandler(Listbox_41_SelectedValueChanged);
            Listbox_41.MouseUp += new MouseEventHandler(Listbox_41_MouseUp);
            Listbox_41.Leave += new EventHandler(Listbox_41_Leave);
            Textbox_41.Leave += new EventHandler(Textbox_41_Leave);

            Listbox_42.KeyUp += new KeyEventHandler(Listbox_42_KeyUp);
            Listbox_42.SelectedValueChanged += new EventHandler(Listbox_42_SelectedValueChanged);
            Listbox_42.MouseUp += new MouseEventHandler(Listbox_42_MouseUp);
            Listbox_42.Leave += new EventHandler(Listbox_42_Leave);
            Textbox_42.Leave += new EventHandler(Textbox_42_Leave);
        }
        
        /// <summary>
        /// Clearing a start textbox also clears its stored key, so a blank field never searches
        /// with an old pick. Typing without picking does not replace the stored key.
        /// </summary>
        private void Textbox_0_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_01.Text.Trim() == "")
            {
                this.data1[0] = "";
            }
        }
        private void Textbox_1_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_11.Text.Trim() == "")
            {
                this.data1[2] = "";
            }
        }
        private void Textbox_2_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_21.Text.Trim() == "")
            {
                this.data1[4] = "";
            }
        }
        private void Textbox_3_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_31.Text.Trim() == "")
            {
                this.data1[6] = "";
            }
        }

        private void Textbox_4_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_41.Text.Trim() == "")
            {
                this.data1[8] = "";
            }
        }
        /// <summary>
        /// End-field version of the same rule. Textbox_02 maps to data1[1], and each later end box
        /// maps to the next odd index.
        /// </summary>
        private void Textbox_02_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_02.Text.Trim() == "")
            {
                this.data1[1] = "";
            }
        }
        private void Textbox_12_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_12.Text.Trim() == "")
            {
                this.data1[3] = "";
            }
        }
        private void Textbox_22_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_22.Text.Trim() == "")
            {
                this.data1[5] = "";
            }
        }
        private void Textbox_32_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_32.Text.Trim() == "")
            {
                this.data1[7] = "";
            }
        }
        private void Textbox_42_TextChanged(object sender, EventArgs e)
        {
            if (Textbox_42.Text.Trim() == "")
            {
                this.data1[9] = "";
            }
        }
                                
        /// <summary>
        /// Commits a mouse pick. quick_code is parallel to the list items and was filled by the
        /// last quick search, so SelectedIndex lines up only while the list has not been refilled.
        /// </summary>
        private void Listbox_01_MouseUp(object sender, MouseEventArgs e)
        {
            if (Listbox_01.Items.Count == 0) return;
            if (Listbox_01.SelectedItems.Count == 0) return;
            this.data1[0] = quick_code[Listbox_01.SelectedIndex] + "," + Listbox_01.SelectedItem.ToString();
            Textbox_01.Text = Listbox_01.SelectedItem.ToString();
            // An empty end value is set to the same pick, giving a one-item range, then focus
            // moves on to the end field.
            if (this.data1[1] == "")
            {
                this.data1[1] = quick_code[Listbox_01.SelectedIndex] + "," + Listbox_01.SelectedItem.ToString();
                Textbox_02.Text = Listbox_01.SelectedItem.ToString();
            }
            if (Listbox_01.Visible) Listbox_01.Visible = false;
            Textbox_02.Focus();
        }
        /// <summary>
        /// Arrowing through the list previews the item in the textbox. SelectAll means the next
        /// keystroke replaces it. The stored key is set only on commit.
        /// </summary>
        private void Listbox_01_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Listbox_01.SelectedIndex == -1) return;
            Textbox_01.Text = Listbox_01.SelectedItem.ToString();
            Textbox_01.SelectAll();
        }
        /// <summary>
        /// Return commits the selection the same way as a mouse pick. Up on the first item returns
        /// focus to the textbox so typing can go on.
        /// </summary>
        private void Listbox_01_KeyUp(object sender, KeyEventArgs e)
        {
            if (Listbox_01.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Listbox_01.SelectedItems.Count == 0) return;
                    this.data1[0] = quick_code[Listbox_01.SelectedIndex] + "," + Listbox_01.SelectedItem.ToString();
                    Textbox_01.Text = Listbox_01.SelectedItem.ToString();
                    if (this.data1[1] == "")
                    {
                        this.data1[1] = quick_code[Listbox_01.SelectedIndex] + "," + Listbox_01.SelectedItem.ToString();
                        Textbox_02.Text = Listbox_01.SelectedItem.ToString();
                    }
                    Listbox_01.Visible = false;
                    Textbox_02.Focus();
                }
                else if (e.KeyCode == Keys.Up && Listbox_01.SelectedItem == Listbox_01.Items[0])
                {
                    Textbox_01.Focus();
                    Textbox_01.SelectAll();
                }
            }
            else
            {
                // With nothing selected, any key sends focus back to the textbox and hides the
                // list.
                Textbox_01.Focus();
                Listbox_01.Visible = false;
            }
        }
        private void Listbox_01_Leave(object sender, EventArgs e)
        {
            // The list hides when it loses focus, except when focus went back to its own textbox.
            if (!Textbox_01.Focused) Listbox_01.Visible = false;
        }
        private void Textbox_01_Leave(object sender, EventArgs e)
        {
            // Moving from the textbox into its own list must keep the list open. Any other target
            // hides it.
            if (Listbox_01.Focused)
            {
            }
            else
            {
                if (Listbox_01.Visible) Listbox_01.Visible = false;
            }
        }
        //자동검색
        private void Textbox_01_KeyUp(object sender, KeyEventArgs e)
        {
            // ProcessKey is the key code reported while an IME is composing input. It is skipped
            // so partly composed text does not trigger a search.
            if (e.KeyCode == Keys.ProcessKey) return;
            try
            {
                // Quick search applies to products, employees and any category starting with
                // "거래처". Other categories fall to the Return-to-button branch at the end.
                if ((where_name[0] == "상품") || (where_name[0] == "사원") || where_name[0].Substring(0, 3) == "거래처")
                {
                    // Up opens the list only if it is already visible. Down always moves focus
                    // into the list and selects the first item.
                    if (e.KeyCode == Keys.Up)
                    {
                        if (Listbox_01.Visible)
                        {
                            Listbox_01.Focus();
                            if (Listbox_01.Items.Count != 0) Listbox_01.SelectedItem = Listbox_01.Items[0];
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        Listbox_01.Focus();
                        if (Listbox_01.Items.Count != 0) Listbox_01.SelectedItem = Listbox_01.Items[0];
                    }
                    else if (e.KeyCode == Keys.F12)
                    {
                        try
                        {
                            if (Listbox_01.Visible) Listbox_01.Visible = false;
                            Button_01_Click(new object(), new EventArgs());
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                    else if (e.KeyCode == Keys.Return)
                    {
                        Listbox_01.Visible = false;
                        Textbox_02.Focus();
                    }
                    else
                    {
                        try
                        {
                            // Each keystroke rebuilds the list from a fresh query. An empty box
                            // just hides the list.
                            Listbox_01.Items.Clear();
                            if (Textbox_01.Text.Trim() == "")
                            {
                                if (Listbox_01.Visible) Listbox_01.Visible = false;
                            }
                            else
                            {
                                DataTable dt = new DataTable("aaa");
                                if (where_name[0] == "상품") dt = Dbconn.quick_search_product_1(Textbox_01.Text);
                                else if (where_name[0] == "사원") dt = Dbconn.quick_search_user(Textbox_01.Text);
                                else if (where_name[0].Substring(0, 3) == "거래처") dt = Dbconn.quick_search_office(Textbox_01.Text, where_name[0].Substring(3, 2),0);
                                if (dt.Rows.Count != 0)
                                {
                                    // quick_num and quick_code are reallocated at the row count.
                                    // They are replaced only when rows are found, so an empty
                                    // result leaves the previous arrays in place along with an
                                    // empty, visible list.
                                    quick_num = new int[dt.Rows.Count];
                                    quick_code = new string[dt.Rows.Count];

                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        // quick_num takes the first column as an integer, and
                                        // quick_code takes the code column at the same index as
                                        // the list item.
                                        quick_num[i] = Convert.ToInt32(dt.Rows[i][0].ToString());
                                        quick_code[i] = dt.Rows[i]["code"].ToString();

                                        // Products show "name,pstandard,pdstandard" so items with
                                        // the same name but different specs can be told apart.
                                        // Other categories show just the name.
                                        if (where_name[0] == "상품") Listbox_01.Items.Add(dt.Rows[i]["name"] + "," + dt.Rows[i]["pstandard"] + "," + dt.Rows[i]["pdstandard"]);
                                        else Listbox_01.Items.Add(dt.Rows[i]["name"]);
                                    }
                                }
                                Listbox_01.Visible = true;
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
                    // Categories without quick search open the search dialog on Return.
                    if (e.KeyCode == Keys.Return) Button_01_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

        }

        private void Listbox_11_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (Listbox_11.Items.Count == 0) return;
                if (Listbox_11.SelectedItems.Count == 0) return;
                // For the "채권채무그룹" category the stored key comes from quick_name at the selected
                // index, not from "code,name". The end field is filled the same way when empty.
                if (where_name[1] == "채권채무그룹")
                {
                    this.data1[2] = quick_name[Listbox_11.SelectedIndex].ToString();
                    if (this.data1[3] == "")
                    {
                        this.data1[3] = quick_name[Listbox_11.SelectedIndex].ToString();
                        Textbox_12.Text = Listbox_11.SelectedItem.ToString();
                    }
                }
                else
                {
                    this.data1[2] = quick_code[Listbox_11.SelectedIndex] + "," + Listbox_11.SelectedItem.ToString();
                    if (this.data1[3] == "")
                    {
                        this.data1[3] = quick_code[Listbox_11.SelectedIndex] + "," + Listbox_11.SelectedItem.ToString();
                        Textbox_12.Text = Listbox_11.SelectedItem.ToString();
                    }
                }
                // After a pick the search and quick buttons are enabled, since this field's value
                // is what makes a search possible. A mouse pick keeps focus on Textbox_11, while
                // Return in the list moves it to Textbox_12.
                Textbox_11.Text = Listbox_11.SelectedItem.ToString();
                if (Listbox_11.Visible) Listbox_11.Visible = false;
                Textbox_11.Focus();
                if (!Button_1_search.Enabled)
                {
                    Button_1_search.Enabled = true;
                    Button_quick.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Listbox_11_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Preview only. As with the first pair, the stored key changes only on commit.
                if (Listbox_11.SelectedIndex == -1) return;
                Textbox_11.Text = Listbox_11.SelectedItem.ToString();
                Textbox_11.SelectAll();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Listbox_11_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (Listbox_11.SelectedIndex != -1)
                {
                    if (e.KeyCode == Keys.Return)
                    {
                        if (Listbox_11.SelectedItems.Count == 0) return;
                        // Keyboard version of the mouse commit above, with the same group versus
                        // code,name rule and the same button enabling.
                        if (where_name[1] == "채권채무그룹")
                        {
                            this.data1[2] = quick_name[Listbox_11.SelectedIndex].ToString();
                            if (this.data1[3] == "")
                            {
                                this.data1[3] = quick_name[Listbox_11.SelectedIndex].ToString();
                                Textbox_12.Text = Listbox_11.SelectedItem.ToString();
                            }
                        }
                        else
                        {
                            this.data1[2] = quick_code[Listbox_11.SelectedIndex] + "," + Listbox_11.SelectedItem.ToString();
                            if (this.data1[3] == "")
                            {
                                this.data1[3] = quick_code[Listbox_11.SelectedIndex] + "," + Listbox_11.SelectedItem.ToString();
                                Textbox_12.Text = Listbox_11.SelectedItem.ToString();
                            }
                        }
                        Textbox_11.Text = Listbox_11.SelectedItem.ToString();
                        Listbox_11.Visible = false;
                        Textbox_12.Focus();
                        if (!Button_1_search.Enabled)
                        {
                            Button_1_search.Enabled = true;
                            Button_quick.Enabled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Up && Listbox_11.SelectedItem == Listbox_11.Items[0])
                    {
                        Textbox_11.Focus();
                        Textbox_11.SelectAll();
                    }
                }
                else
                {
                    Textbox_11.Focus();
                    Listbox_11.Visible = false;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Listbox_11_Leave(object sender, EventArgs e)
        {
            try
            {
                // Hides the second-pair list unless focus went to Textbox_11.
                if (!Textbox_11.Focused) Listbox_11.Visible = false;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Textbox_11_Leave(object sender, EventArgs e)
        {
            try
            {
                // Keeps the list open while focus moves into it, and hides it for any other focus
                // target.
                if (Listbox_11.Focused)
                {
                }
                else
                {
                    if (Listbox_11.Visible) Listbox_11.Visible = false;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
    }
}
