/*
 * Handles the main window's closing, a usage-limit check, the daily transaction list with its open
 * and delete actions, a quick search that lays out partner and product results as generated
 * controls on panel1, and a simple web browser tab. The quick search keeps its DataSet in the
 * shared field ds. Every link handler looks up rows in ds by the row index stored in the clicked
 * link, so ds must stay the DataSet that built the current panel. The transaction list is reloaded
 * through update_list whenever the date, the type filter or a deletion changes it, and update_list
 * rebinds gridMain from the shared dt. On close, MAIN_Closing saves state and may cancel, then
 * MAIN_Closed tries to remove the database lock file and may start backup.exe with the outcome.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Runtime.CompilerServices;
using System.Web;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraNavBar;
using DevExpress.XtraScheduler;
using DevExpress.XtraTab;
using NetFwTypeLib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MySql.Data.MySqlClient;

using System.Drawing.Printing;

using System.Net.NetworkInformation;

namespace selvalin
{
    public partial class MAIN : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Returns false when the caller should stop and true when it may go on.
        /// Dbconn.limit_check() is compared with the two bounds only when Dbconn.ins is -2. A value
        /// strictly between the bounds shows SAIMESSAGE, and only a No answer returns true. A value
        /// above the upper bound shows the dialog with its left button disabled and always returns
        /// false. Any other value returns true. Any exception, including a failed conversion, also
        /// returns true.
        /// </summary>
        public bool asign_check()
        {
            // Lower and upper bound sources, turned into numbers through sys.zion_runner and
            // Dbconn.ConvertInt64 each time they are compared.
            string limitnum7 = "30 87 118";
            string limitnum8 = "30 85 118";
            try
            {
                if (Dbconn.ins == -2)
                {
                    // Both comparisons are strict, so a value equal to either bound falls to the
                    // else branch. There it is not above the upper bound, so the method returns
                    // true.
                    if (Dbconn.limit_check() > Dbconn.ConvertInt64(sys.zion_runner(limitnum7)) && Dbconn.limit_check() < Dbconn.ConvertInt64(sys.zion_runner(limitnum8)))
                    {

                        using (SAIMESSAGE saim = new SAIMESSAGE())
                        {
                            DialogResult dr = saim.ShowDialog(this);
                            if (dr == System.Windows.Forms.DialogResult.No)
                            {
                                return true;
                            }
                            else if (dr == System.Windows.Forms.DialogResult.Ignore)
                            {
                                // Ignore opens the 정품등록 menu and still returns false below, so the
                                // caller stops this time either way.
                                Menu_click("정품등록");
                            }
                            return false;
                        }

                    }
                    else
                    {
                        if (Dbconn.limit_check() > Dbconn.ConvertInt64(sys.zion_runner(limitnum8)))
                        {

                            using (SAIMESSAGE saim = new SAIMESSAGE())
                            {
                                // With the left button off, this dialog cannot give the No answer
                                // that lets the first dialog continue; the branch returns false
                                // whatever is chosen.
                                saim.Btn_left_enabled = false;
                                saim.Msg_text = "limit";
                                System.Windows.Forms.DialogResult dr = saim.ShowDialog(this);
                                if (dr == System.Windows.Forms.DialogResult.Ignore)
                                {
                                    Menu_click("정품등록");
                                }
                            }


                            return false;
                        }
                        else return true;
                    }
                }
                return true;
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// Reports whether the Access lock file beside the database is still held. The .ldb path is
        /// made by replacing ".mdb" in Dbconn.mdbpoint, and if that file exists it is deleted. A
        /// failed delete, as when another process still has the file open, returns "yes"; a missing
        /// file or a successful delete returns "no". The string goes unchanged into the backup.exe
        /// arguments in MAIN_Closed.
        /// </summary>
        private string CheckUsingDb()
        {
            FileInfo fi = new FileInfo(Dbconn.mdbpoint.Replace(".mdb", ".ldb"));
            if (fi.Exists)
            {
                try
                {
                    fi.Delete();
                }
                catch
                {
                    fi = null;
                    return "yes";
                }
            }
            fi = null;
            return "no";
        }
        /// <summary>
        /// Runs save_form on every close attempt, even one that is later cancelled, and sets
        /// dataSave when Db_Admin_data_saver returns "1". Unless exit_now is set or
        /// Dbconn.exit_check is off, frmEND asks for confirmation. OK disconnects the database; any
        /// other result cancels the close, so the form stays open.
        /// </summary>
        private void MAIN_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            save_form();
            if (Dbconn.Db_Admin_data_saver() == "1") dataSave = true;
            if (!exit_now && Dbconn.exit_check)
            {
                frmEND fEND = new frmEND();
                fEND.ShowDialog();
                if (fEND.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    Dbconn.Disconnect();
                }
                else e.Cancel = true;
            }
        }
        private void MAIN_Closed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                // CheckUsingDb runs first and on every close, so the lock-file delete is tried
                // even when no backup follows.
                string stat_ldb = CheckUsingDb();

                // Dbconn is set to null before backup.exe starts. The arguments are one
                // pipe-separated string: "quick", the lock-file answer, homlink_chk_value, and yes
                // or no from dataSave. For example, quick|no|<homlink value>|yes when the lock
                // file was removed and dataSave was set.
                if (!exit_now && Dbconn.backup)
                {
                    Dbconn = null;
                    Process.Start(Application.StartupPath + @"\backup.exe", string.Format(@"quick|{0}|{1}|{2}", stat_ldb, homlink_chk_value, (dataSave ? "yes" : "no")));
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        private void Treeview_main_DoubleClick(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        # region 주요거래
        // 주요거래 새로고침
        public void update_list(long indexer)
        {
            // Reloads the main transaction list for the date in Datetimepicker and the type filter
            // in Combobox_type. The result replaces the shared dt, which Fill_data binds to
            // gridMain, and CheckSHowDaily runs afterwards. A failing query is reported through
            // exception, and the grid keeps its old data source.
            try
            {
                dt = new System.Data.DataTable("data");
                // The "u" format gives "yyyy-MM-dd HH:mm:ssZ", and Substring(0, 10) keeps only
                // "yyyy-MM-dd". For a DateTime that format does no time zone conversion, so the
                // date shown in the picker is the date queried.
                dt = Dbconn.Db_list_main(Datetimepicker.DateTime.ToString("u").Substring(0, 10), Combobox_type.SelectedIndex);

                Fill_data(indexer);
                CheckSHowDaily();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Fill_data(long indexer)
        {
            // Binds whatever update_list last loaded into dt to gridMain.
            gridMain.DataSource = dt;
        }
        private void Combobox_type_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Changing the type filter reloads the list; -1 is the indexer value every caller
                // in this file passes.
                update_list(-1L);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        /// <summary>
        /// Deletes the focused transaction after a Yes confirmation, then reloads the list. A
        /// negative FocusedRowHandle means no data row is focused, since group rows and the
        /// new-item row have negative handles in the grid, so nothing happens then. The row's type
        /// chooses which Dbconn delete calls run: 매출 and 매입 rows, 조립(생산) rows and all other types
        /// each use a different set.
        /// </summary>
        private void menuDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (gviewMain.FocusedRowHandle >= 0)
                {
                    long iKeyIndex = -1;
                    // Dbconn.keyindex is set before the question is asked, so it holds this row's
                    // key even if the user answers No. The delete calls below that take no
                    // argument get no key from this method, only the Dbconn.keyindex set here; the
                    // others receive iKeyIndex directly.
                    Dbconn.keyindex = iKeyIndex = Dbconn.ConvertInt64(gviewMain.GetFocusedRowCellValue("keyindex").ToString());
                    if (System.Windows.Forms.MessageBox.Show("삭제 하시겠습니까?", "정보", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The steps run in this order, and the success message shows only if none
                        // of them throws. A throw part-way leaves the earlier deletions done and
                        // goes to the catch without reloading the list.
                        if (gviewMain.GetFocusedRowCellValue("type").ToString() == "매출" || gviewMain.GetFocusedRowCellValue("type").ToString() == "매입")
                        {
                            Dbconn.delete_appear();
                            Dbconn.delete_buysell();
                            Dbconn.delete_inout();
                            Dbconn.delete_products_part(iKeyIndex);
                            Dbconn.delete_call_key(iKeyIndex);
                            Dbconn.delete_call_sub(iKeyIndex);
                            Dbconn.delete_buysell_tran();
                            System.Windows.Forms.MessageBox.Show("삭제되었습니다.", "정보", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);


                        }
                        else if (gviewMain.GetFocusedRowCellValue("type").ToString() == "조립(생산)")
                        {
                            // For this type only, delete_products_part_bom runs in place of the
                            // in/out and call deletions of the other branches.
                            Dbconn.delete_appear();
                            Dbconn.delete_buysell();
                            Dbconn.delete_products_part_bom();
                            System.Windows.Forms.MessageBox.Show("삭제되었습니다.", "정보", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);


                        }
                        else
                        {
                            // Every other type clears in/out and call records but calls neither
                            // delete_buysell nor delete_buysell_tran.
                            Dbconn.delete_appear();
                            Dbconn.delete_inout();
                            Dbconn.delete_call_part();
                            Dbconn.delete_call_key(iKeyIndex);
                            Dbconn.delete_call_sub(iKeyIndex);
                            System.Windows.Forms.MessageBox.Show("삭제되었습니다.", "정보", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);


                        }
                        // The list is rebuilt only after a confirmed delete, so the removed row
                        // disappears from gridMain.
                        update_list(-1);
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Datetimepicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Picking another date reloads the list for that date.
                update_list(-1L);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Listview_main_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Opens the focused row for editing, dispatching on its type column the same way
                // menuDelete_Click does. 매출 and 매입 go to update_trade with the type and true,
                // 조립(생산) goes to update_bom, and anything else goes to update_other. Each call
                // gets the keyindex cell converted with Dbconn.ConvertInt64.
                if (gviewMain.FocusedRowHandle >= 0)
                {
                    if (gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "type").ToString() == "매출" || gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "type").ToString() == "매입")
                    {
                        update_trade(Dbconn.ConvertInt64(gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "keyindex")), gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "type").ToString(), true);
                    }
                    else if (gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "type").ToString() == "조립(생산)")
                    {
                        update_bom(Dbconn.ConvertInt64(gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "keyindex")));
                    }
                    else
                    {
                        update_other(Dbconn.ConvertInt64(gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "keyindex")), gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "type").ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion
        #region 빠른 검색
        private void Textbox_quick_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                Button_quick_Click(sender, e);
            }
        }
        private void Button_quick_Click(object sender, EventArgs e)
        {
            // Rebuilds panel1 with one block of generated controls per match from
            // Dbconn.quick_search: table 0 holds partners (columns o1 to o7) and table 1 holds
            // products (p1 to p8). Blank or all-space input returns before anything is cleared, so
            // the previous results stay.
            if (Textbox_quick.Text.Trim() == "") return;
            // clear_panel must run before Label_count.Text is written below. It replaces
            // Label_count with a new control and adds that control to the panel.
            clear_panel();
            panel1.SuspendLayout();
            string[] link1;
            string[] link2;
            // Vertical position in pixels where the next control goes. 120 puts the first result
            // under the header from clear_panel, whose count label is at 70 and rule at 105.
            int js_location = 120;
            ds = Dbconn.quick_search(Textbox_quick.Text.Trim());
            // A null DataSet or two empty tables both fall to the no-results label; either table
            // on its own may be empty.
            if (ds != null && (ds.Tables[0].Rows.Count != 0 || ds.Tables[1].Rows.Count != 0))
            {
                try
                {
                    link1 = new string[Convert.ToInt32(ds.Tables[0].Rows.Count)];
                    link2 = new string[Convert.ToInt32(ds.Tables[1].Rows.Count)];
                    System.Windows.Forms.Label[] label = new System.Windows.Forms.Label[Convert.ToInt32(ds.Tables[0].Rows.Count)];
                    System.Windows.Forms.Label[] label2 = new System.Windows.Forms.Label[Convert.ToInt32(ds.Tables[0].Rows.Count)];
                    System.Windows.Forms.Label[] label3 = new System.Windows.Forms.Label[Convert.ToInt32(ds.Tables[0].Rows.Count)];
                    System.Windows.Forms.LinkLabel[] linklabel = new System.Windows.Forms.LinkLabel[Convert.ToInt32(ds.Tables[0].Rows.Count)];
                    System.Windows.Forms.LinkLabel[] diagramView = new System.Windows.Forms.LinkLabel[Convert.ToInt32(ds.Tables[0].Rows.Count)];
                    System.Windows.Forms.Label[] label4 = new System.Windows.Forms.Label[Convert.ToInt32(ds.Tables[1].Rows.Count)];
                    System.Windows.Forms.Label[] label5 = new System.Windows.Forms.Label[Convert.ToInt32(ds.Tables[1].Rows.Count)];
                    System.Windows.Forms.Label[] label6 = new System.Windows.Forms.Label[Convert.ToInt32(ds.Tables[1].Rows.Count)];
                    System.Windows.Forms.LinkLabel[] linklabel2 = new System.Windows.Forms.LinkLabel[Convert.ToInt32(ds.Tables[1].Rows.Count)];
                    System.Windows.Forms.LinkLabel[] diagramView2 = new System.Windows.Forms.LinkLabel[Convert.ToInt32(ds.Tables[1].Rows.Count)];
                    Label_count.Text = "검색된 결과 (거래처:    " + ds.Tables[0].Rows.Count + " 개 / 상품:    " + ds.Tables[1].Rows.Count + " 개)";
                    // Each partner block takes 124 pixels: link at y, o2 at y+24, o3 at y+44, bold
                    // o6 at y+64, report links at y+89, separator at y+104, next block at y+124.
                    // With y = 120, the first block's separator is at 224 and the second block
                    // starts at 244.
                    for (int x = 0; x < ds.Tables[0].Rows.Count; x++)
                    {
                        DataRow dr = ds.Tables[0].Rows[x];
                        link1[x] = dr["o4"].ToString();
                        linklabel[x] = oLinkLabel(js_location, x);
                        js_location = js_location + 24;
                        linklabel[x].Text = dr["o1"].ToString() + dr["o5"].ToString();
                        // The whole text is one link whose LinkData is the row index x, which
                        // oLinkLabel_LinkClicked turns back into a row of ds.Tables[0].
                        linklabel[x].Links.Add(0, linklabel[x].Text.Length, x);
                        label[x] = oLabel(js_location);
                        js_location = js_location + 20;
                        label[x].Height = 15;
                        label[x].Text = dr["o2"].ToString();
                        label2[x] = oLabel(js_location);
                        js_location = js_location + 20;
                        label2[x].Height = 15;
                        label2[x].Text = dr["o3"].ToString();
                        label3[x] = oLabel(js_location, true);
                        js_location = js_location + 25;
                        label3[x].Height = 15;
                        label3[x].Text = dr["o6"].ToString();
                        diagramView[x] = trade_diagram_view(js_location, x);
                        js_location = js_location + 15;
                        panel1.Controls.Add(label[x]);
                        panel1.Controls.Add(linklabel[x]);
                        panel1.Controls.Add(diagramView[x]);
                        panel1.Controls.Add(label2[x]);
                        panel1.Controls.Add(label3[x]);
                        panel1.Controls.Add(oLine_show(js_location, false));
                        js_location = js_location + 20;
                    }
                    // After the partners come 50 pixels of space, the black section rule and
                    // another 50 pixels. With one partner the rule is at 294 and the first product
                    // at 344; with no partners the rule is at 170 and the first product at 220.
                    js_location = js_location + 50;
                    panel1.Controls.Add(oLine_top(js_location));
                    js_location = js_location + 50;
                    // Product blocks use the same 124-pixel spacing, with p6, the bold 현재고 stock
                    // line and bold p2 as their three text lines, and a shorter separator.
                    for (int y = 0; y < ds.Tables[1].Rows.Count; y++)
                    {
                        DataRow dr = ds.Tables[1].Rows[y];
                        link2[y] = dr["p4"].ToString();
                        linklabel2[y] = productLinkLabel(js_location, y);
                        js_location = js_location + 24;
                        linklabel2[y].Text = dr["p1"].ToString() + dr["p5"].ToString();
                        // LinkData is the row index y into ds.Tables[1], read back by
                        // productLinkLabel_LinkClicked.
                        linklabel2[y].Links.Add(0, linklabel2[y].Text.Length, y);
                        label4[y] = oLabel(js_location, false);
                        js_location = js_location + 20;
                        label4[y].Height = 15;
                        label4[y].Text = dr["p6"].ToString();
                        label5[y] = oLabel(js_location, true);
                        js_location = js_location + 20;
                        label5[y].Height = 15;
                        label5[y].Text = "현재고: " + dr["p3"].ToString();
                        label6[y] = oLabel(js_location, true);
                        js_location = js_location + 25;
                        label6[y].Height = 15;
                        label6[y].Text = dr["p2"].ToString();
                        diagramView2[y] = product_diagram_view(js_location, y);
                        js_location = js_location + 15;
                        panel1.Controls.Add(label4[y]);
                        panel1.Controls.Add(label5[y]);
                        panel1.Controls.Add(label6[y]);
                        panel1.Controls.Add(linklabel2[y]);
                        panel1.Controls.Add(diagramView2[y]);
                        panel1.Controls.Add(oLine_show(js_location, true));
                        js_location = js_location + 20;
                    }
                    // Focus goes to the first partner link only; when only products were found,
                    // nothing is focused.
                    if (linklabel.Length > 0)
                    {
                        linklabel[0].Focus();
                    }
                }
                catch (Exception ex)
                {
                    // A failure part-way leaves the controls already added on the panel.
                    // ResumeLayout below still runs because it is outside this try.
                    exception(ex.ToString());
                }
            }
            else
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Width = 300;
                label.Height = 14;
                label.ForeColor = Color.DarkSlateBlue;
                label.Text = "검색된 결과가 없습니다.";
                // Placed at the same starting height the first result block would use.
                label.Location = new System.Drawing.Point(10, js_location);
                panel1.Controls.Add(label);
            }
            panel1.ResumeLayout();
        }
        /// <summary>
        /// Builds a one-pixel-high coloured label used as the separator under each result block:
        /// 550 wide for partners and 405 for products.
        /// </summary>
        private System.Windows.Forms.Label oLine_show(int yy, bool isProduct)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Font = new System.Drawing.Font("굴림", 9f);
            if (isProduct) label.Width = 405; else label.Width = 550;
            label.Height = 1;
            label.BackColor = Color.CornflowerBlue;
            label.Location = new System.Drawing.Point(10, yy);
            return label;
        }
        /// <summary>
        /// Black one-pixel rule, 650 wide, drawn between the partner and product sections.
        /// </summary>
        private System.Windows.Forms.Label oLine_top(int yy)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Font = new System.Drawing.Font("굴림", 9f);
            label.Width = 650;
            label.Height = 1;
            label.BackColor = Color.Black;
            label.UseMnemonic = false;
            label.Location = new System.Drawing.Point(10, yy);
            return label;
        }
        /// <summary>
        /// Plain or bold text label at x = 16. AutoSize is on, so the label sizes itself to its
        /// text.
        /// </summary>
        private System.Windows.Forms.Label oLabel(int yy, bool isBold = false)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            if (isBold) label.Font = new System.Drawing.Font("굴림", 9f, FontStyle.Bold);
            else
                label.Font = new System.Drawing.Font("굴림", 9f);
            label.Width = 450;
            label.AutoSize = true;
            label.Height = 40;
            label.Location = new System.Drawing.Point(16, yy);
            return label;
        }
        /// <summary>
        /// Bold orange link for a partner name; the caller sets its text and link range afterwards.
        /// Every such link raises oLinkLabel_LinkClicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel oLinkLabel(int yy, int count)
        {
            System.Windows.Forms.LinkLabel linkLabel = new System.Windows.Forms.LinkLabel();
            linkLabel.ForeColor = Color.FromArgb(240, 78, 0);
            linkLabel.Font = new System.Drawing.Font("굴림", 10f, FontStyle.Bold);
            linkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel.Height = 15;
            linkLabel.Width = 10;
            linkLabel.AutoSize = true;
            linkLabel.Location = new System.Drawing.Point(16, yy);
            linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(oLinkLabel_LinkClicked);
            linkLabel.LinkColor = Color.FromArgb(240, 78, 0);
            linkLabel.ActiveLinkColor = Color.FromArgb(240, 78, 0);
            return linkLabel;
        }
        /// <summary>
        /// Row of seven report links for partner row count. Each link's LinkData is "count,n", with
        /// n from 1 to 7 in text order, which trade_diagram_view_LinkClicked splits to find the row
        /// and the report.
        /// </summary>
        private System.Windows.Forms.LinkLabel trade_diagram_view(int yy, int count)
        {
            System.Windows.Forms.LinkLabel linkLabel = new System.Windows.Forms.LinkLabel();
            linkLabel.Font = new System.Drawing.Font("굴림", 9f);
            linkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel.Height = 15; // a line of its font, as the labels above have: under Mono a shorter box shows no text
            linkLabel.Width = 570;
            linkLabel.Location = new System.Drawing.Point(16, yy);
            linkLabel.UseMnemonic = false;
            linkLabel.Text = "업체별상품단가표ㅣ매출명세서ㅣ매출처원장ㅣ매입명세서ㅣ매입처원장ㅣ수금명세서ㅣ지급명세서ㅣ";
            // Offsets and lengths follow the text exactly: each name is linked and the ㅣ divider
            // between names is skipped. For example, the first name covers 0-7, the divider is at
            // 8, and the second name starts at 9 for 5 characters. Editing the text means
            // recomputing every start and length here.
            linkLabel.Links.Add(0, 8, count.ToString() + "," + 1);
            linkLabel.Links.Add(9, 5, count.ToString() + "," + 2);
            linkLabel.Links.Add(15, 5, count.ToString() + "," + 3);
            linkLabel.Links.Add(21, 5, count.ToString() + "," + 4);
            linkLabel.Links.Add(27, 5, count.ToString() + "," + 5);
            linkLabel.Links.Add(33, 5, count.ToString() + "," + 6);
            linkLabel.Links.Add(39, 5, count.ToString() + "," + 7);
            linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(trade_diagram_view_LinkClicked);
            linkLabel.LinkColor = Color.CornflowerBlue;
            linkLabel.ActiveLinkColor = Color.CornflowerBlue;
            return linkLabel;
        }
        /// <summary>
        /// Bold dark-red link for a product name; clicks go to productLinkLabel_LinkClicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel productLinkLabel(int yy, int count)
        {
            System.Windows.Forms.LinkLabel linkLabel = new System.Windows.Forms.LinkLabel();
            linkLabel.Font = new System.Drawing.Font("굴림", 10f, FontStyle.Bold);
            linkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel.UseMnemonic = false;
            linkLabel.Height = 13;
            linkLabel.Width = 10;
            linkLabel.AutoSize = true;
            linkLabel.Location = new System.Drawing.Point(16, yy);
            linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(productLinkLabel_LinkClicked);
            linkLabel.LinkColor = Color.Firebrick;
            linkLabel.ActiveLinkColor = Color.Firebrick;
            return linkLabel;
        }
        /// <summary>
        /// Row of five product report links with LinkData "count,n", n from 1 to 5, read by
        /// product_diagram_view_LinkClicked.
        /// </summary>
        private System.Windows.Forms.LinkLabel product_diagram_view(int yy, int count)
        {
            System.Windows.Forms.LinkLabel linkLabel = new System.Windows.Forms.LinkLabel();
            linkLabel.Font = new System.Drawing.Font("굴림", 9f);
            linkLabel.LinkBehavior = LinkBehavior.NeverUnderline;
            linkLabel.UseMnemonic = false;
            linkLabel.Height = 15;
            linkLabel.Width = 450;
            linkLabel.Location = new System.Drawing.Point(16, yy);
            linkLabel.Text = "상품별업체단가표ㅣ입출고명세서ㅣ입고명세서ㅣ출고명세서ㅣ재고현황ㅣ";
            // Same rule as the partner row: the names cover 0-7, 9-14 (six characters), 16-20,
            // 22-26 and 28-31, with dividers at 8, 15, 21 and 27.
            linkLabel.Links.Add(0, 8, count.ToString() + "," + 1);
            linkLabel.Links.Add(9, 6, count.ToString() + "," + 2);
            linkLabel.Links.Add(16, 5, count.ToString() + "," + 3);
            linkLabel.Links.Add(22, 5, count.ToString() + "," + 4);
            linkLabel.Links.Add(28, 4, count.ToString() + "," + 5);
            linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(product_diagram_view_LinkClicked);
            linkLabel.LinkColor = Color.CornflowerBlue;
            linkLabel.ActiveLinkColor = Color.CornflowerBlue;
            return linkLabel;
        }
        private void oLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the partner edit dialog modally for the clicked row. LinkData here is the bare
            // row index, so Split(',')[0] returns it unchanged. o4 from that row of ds.Tables[0]
            // is the id passed to update_fill, and the dialog is disposed after it closes.
            INPUTOFFICE inputOffice = new INPUTOFFICE(Dbconn);
            inputOffice.update_fill(Convert.ToInt32(ds.Tables[0].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["o4"].ToString()));
            inputOffice.ShowDialog();
            inputOffice.Dispose();
        }
        private void trade_diagram_view_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Finds the partner row from the first part of LinkData and the report from the second
            // part. diagram_show_link then gets the partner name o1 and a key made of o7 and o1
            // joined by a comma. Numbers outside 1 to 7 do nothing.
            long view_index = Convert.ToInt32(ds.Tables[0].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["o4"].ToString());
            string view_bizno = ds.Tables[0].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["o7"].ToString() + "," + ds.Tables[0].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["o1"].ToString();
            string view_bizname = ds.Tables[0].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["o1"].ToString();
            switch (Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[1]))
            {
                case 1:
                    diagram_show_link("업체별상품단가표", "", view_bizname, view_bizno);
                    break;
                case 2:
                    diagram_show_link("매출명세서", "", view_bizname, view_bizno);
                    break;
                case 3:
                    // This case passes the name 매출처원장_A, while the link text shows 매출처원장.
                    diagram_show_link("매출처원장_A", "", view_bizname, view_bizno);
                    break;
                case 4:
                    diagram_show_link("매입명세서", "", view_bizname, view_bizno);
                    break;
                case 5:
                    diagram_show_link("매입처원장", "", view_bizname, view_bizno);
                    break;
                case 6:
                    diagram_show_link("수금명세서", "", view_bizname, view_bizno);
                    break;
                case 7:
                    diagram_show_link("지급명세서", "", view_bizname, view_bizno);
                    break;
                default:
                    break;
            }
        }
        private void productLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Opens the product edit dialog for the clicked row, using p4 from ds.Tables[1] as
                // the id, and reports any error through exception.
                INPUTPRODUCT inputProduct = new INPUTPRODUCT(Dbconn, Dbconn.lang);
                inputProduct.update_fill(Convert.ToInt32(ds.Tables[1].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["p4"].ToString()));
                inputProduct.ShowDialog();
                inputProduct.Dispose();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }

        }
        private void product_diagram_view_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Same split as the partner handler, but against ds.Tables[1]: p7 is passed as the
                // key and p8 as the display name.
                long view_index = Convert.ToInt32(ds.Tables[1].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["p4"].ToString());
                string view_product_code = ds.Tables[1].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["p7"].ToString();
                string view_product_name = ds.Tables[1].Rows[Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[0])]["p8"].ToString();
                switch (Convert.ToInt32(e.Link.LinkData.ToString().Split(',')[1]))
                {
                    case 1:
                        diagram_show_link("상품별업체단가표", "", view_product_name, view_product_code);
                        break;
                    case 2:
                        diagram_show_link("입출고명세서", "", view_product_name, view_product_code);
                        break;
                    case 3:
                        diagram_show_link("입고명세서", "", view_product_name, view_product_code);
                        break;
                    case 4:
                        diagram_show_link("출고명세서", "", view_product_name, view_product_code);
                        break;
                    case 5:
                        // The stock report gets the product code in both positions, not the name.
                        diagram_show_link("재고현황", "", view_product_code, view_product_code);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion
        private void clear_panel()
        {
            // Empties panel1 and puts back the quick-search header: help text at y 20, a count
            // label at y 70 and a black rule at y 105. Label_count, label4 and Label_help are
            // created anew on every call, so the form fields point to the new controls afterwards.
            // Any older reference held elsewhere would point to a control no longer on the panel.
            panel1.SuspendLayout();
            panel1.Controls.Clear();
            panel1.ResumeLayout();
            Label_count = new DevExpress.XtraEditors.LabelControl();
            label4 = new DevExpress.XtraEditors.LabelControl();
            Label_help = new DevExpress.XtraEditors.LabelControl();
            Label_count.Font = new System.Drawing.Font("굴림", 9F);
            Label_count.Location = new System.Drawing.Point(20, 70);
            Label_count.Size = new System.Drawing.Size(320, 16);
            Label_count.Text = "검색된 결과 (거래처:   개 / 상품:   개)";
            Label_help.Location = new System.Drawing.Point(20, 20);
            Label_help.Font = new System.Drawing.Font("굴림", 9f);
            Label_help.Text = "빠른검색 기능은?\n\n사용자가 쉽게 등록된 거래처 및 상품에 대한 정보를 검색할 수 있습니다.";
            Label_help.Size = new System.Drawing.Size(448, 32);
            Label_help.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            label4.Font = new System.Drawing.Font("굴림", 9f);
            label4.BackColor = Color.Black;
            label4.Location = new System.Drawing.Point(10, 105);
            label4.Size = new System.Drawing.Size(550, 1);
            panel1.Controls.Add(Label_count);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(Label_help);
            panel1.Refresh();
        }
        #region 웹 브라우저
        public void form_close(IntPtr ptr)
        {
            // Removes the given window handle from handl, the list whose forms MAIN_SizeChanged
            // minimizes together with the main form.
            for (int index = 0; index < handl.Count; index++)
            {
                if ((IntPtr)handl[index] == ptr)
                {
                    handl.RemoveAt(index);
                }
            }
        }
        private void tabMain_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            try
            {
                // Index 2 is the browser page. It loads the start page only when no URL has been
                // loaded yet, so returning to the tab keeps the current page.
                if (tabMain.SelectedTabPageIndex == 2)
                {
                    if (Browser.Url == null || Browser.Url.ToString() == "")
                    {
                        Browser.Navigate("www.sales-home.example");
                    }
                    Textbox_web.Focus();
                }
                else if (tabMain.SelectedTabPageIndex == 1)
                {
                    // Index 1 is quick search: the header is built the first time the panel is
                    // empty, and the search box then gets focus.
                    if (panel1.Controls.Count == 0)
                    {
                        clear_panel();
                    }
                    Textbox_quick.Focus();
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Browser_NavigateComplete(object sender, System.EventHandler e)
        {
            // Copies the address of the page just loaded into the address box.
            Textbox_web.Text = Browser.Url.ToString();
        }
        private void Button_web_search_Click(object sender, EventArgs e)
        {
            object oTopLevel = 0;
            object oNewTab = "";
            // Navigates to whatever text is in the address box.
            Browser.Navigate(Textbox_web.Text);
        }

        /// <summary>
        /// 메뉴얼 게시판을 조회한다.
        /// </summary>
        private void Button_help_search_Click(object sender, EventArgs e)
        {
            try
            {
                // The help text is URL-encoded into the stx query value, so spaces and Korean text
                // survive in the address. checkNewPage.Checked is passed as the second Navigate
                // argument.
                Browser.Navigate(CallApiService.strHomeUrl + "board/bbs/board.php?bo_table=manual01&sca=&sop=and&sfl=wr_subject||wr_content&stx=" + HttpUtility.UrlEncode(Textbox_help.Text), checkNewPage.Checked);
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Textbox_help_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)13 is the carriage return the Enter key produces.
            if (e.KeyChar == (char)13) Button_help_search_Click(sender, e);
        }

        private void Textbox_web_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the address box navigates the same way as the search button.
            if (e.KeyCode == Keys.Return) Button_web_search_Click(sender, e);
        }
        private void Button_web_back_Click(object sender, EventArgs e)
        {
            try
            {
                Browser.GoBack();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Button_web_foward_Click(object sender, EventArgs e)
        {
            try
            {
                Browser.GoForward();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Button_web_home_Click(object sender, EventArgs e)
        {
            try
            {
                // Goes back to the same start page the browser tab opens with.
                Browser.Navigate("www.sales-home.example");
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Button_web_stop_Click(object sender, EventArgs e)
        {
            try
            {
                Browser.Stop();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        private void Button_web_reflash_Click(object sender, EventArgs e)
        {
            object RefreshValue = "";
            Browser.Refresh();
        }
        #endregion
        private void MAIN_SizeChanged(object sender, EventArgs e)
        {
            // When the main form is minimized, each form found from a handle in handl is minimized
            // too, and handles that do not resolve to a Form are skipped. Restoring the main form
            // does not restore them here.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                if (handl.Count > 0)
                {
                    for (int index = 0; index < handl.Count; index++)
                    {
                        Form frm = System.Windows.Forms.Control.FromChildHandle((IntPtr)handl[index]) as Form;
                        if (frm == null) continue;
                        frm.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    }
                }
            }

        }
    }
}
