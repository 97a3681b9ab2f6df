/*
 * Handles printing the transaction statement, reading the startup settings file, and several grid
 * and dialog actions for the trade-entry form. Both print handlers share one pattern. If the form
 * has unsaved state or no key, the user is asked to save first. After a successful save the
 * statement is printed or previewed, and the account list is rebuilt. Main.running is the busy
 * flag: show_wait sets it, the click handlers refuse to start while it is set, and they clear it
 * with the wait panel at the end. xml_loading fills dt_config and several fields that later
 * handlers read, such as tranpreview, the autobarcode columns used by INPUTTRADE_Shown and
 * autocash used by call_check.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace selvalin
{
    public partial class INPUTTRADE : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Prints the second statement layout. It sets tax_count to 43, sets tran_check to true and
        /// passes the "거래명세서2" template name; otherwise it follows the same flow as
        /// Link_tran1_Click.
        /// </summary>
        private void Link_tran2_Click(object sender, EventArgs e)
        {
            // A print already in progress sets Main.running, so a second click is ignored here,
            // although the cleanup at the bottom still runs.
            if (!Main.running)
            {
                tax_count = 43;
                
                string user_info = "";
                
                try
                {
                    // The save prompt appears when form_exit is false or no record key exists yet
                    // (keyindex -1). Answering No, or a failing save_input, skips printing but
                    // still reaches the cleanup below.
                    if (!form_exit || keyindex == -1)
                    {
                        if (XtraMessageBox.Show("거래명세서를 인쇄하기 전에 변경된 내용을 저장해야 합니다. 지금 저장하시겠습니까?", "정보",
                                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (save_input())
                            {
                                show_wait();
                                // The using block disposes the print form after the preview dialog
                                // closes or the direct print returns.
                                using (Print_tran print_tran2 = new Print_tran(Main))
                                {
                                    tran_check = true;
                                    DataSet_input("거래");
                                    tran_list_add();
                                    // Fetches the user information for the current key, which
                                    // setting_basic receives together with Ds_data.
                                    user_info = Dbconn.tran_check(keyindex.ToString());
                                    print_tran2.setting_basic("거래명세서2", Ds_data, user_info);
                                    print_tran2.user = Textbox_user.Text;
                                    // tranpreview comes from xml_loading. When it is true a modal
                                    // preview is shown; otherwise Print_go(false) runs without
                                    // one.
                                    if (tranpreview) print_tran2.ShowDialog();
                                    else print_tran2.Print_go(false);
                                }
                                // Only the save-then-print path rebuilds the account list, since
                                // save_input may have changed the stored record.
                                account_reflash();
                            }
                        }
                    }
                    else 
                    {
                        // Here the record needs no save, so printing starts immediately. show_wait
                        // must come first so the busy flag is set before the slow work.
                        show_wait();
                        tran_check = true;
                        DataSet_input("거래");
                        tran_list_add();
                        user_info = Dbconn.tran_check(keyindex.ToString());
                        using (Print_tran print_tran2 = new Print_tran(Main))
                        {
                            print_tran2.setting_basic("거래명세서2", Ds_data, user_info);
                            print_tran2.user = Textbox_user.Text;
                            if (tranpreview) print_tran2.ShowDialog();
                            else print_tran2.Print_go(false);
                        }
                    }
                }
                catch(Exception exception)
                {
                    // Any failure in saving, loading or printing is logged instead of thrown, so
                    // the cleanup lines below still run.
                    Dbconn.exception(exception.ToString());
                }
            }
            // Runs on every path, including when the handler was blocked, so the wait panel is
            // hidden and the busy flag cleared each time.
            Panel_wait.Visible = false;
            Main.running = false;
            // Dropping Ds_data means each print rebuilds its data from scratch.
            Ds_data = null;
        }

        /// <summary>
        /// Empties Listview_acount before the two refresh calls repopulate the form after a save.
        /// </summary>
        private void account_reflash()
        {
            Listview_acount.Items.Clear();
            decide_dataset_set();
            update_setting_call();
        }

        /// <summary>
        /// Prints the first statement layout with tax_count 13, tran_check false and the "거래명세서"
        /// template name. Unlike the second handler, in the save path the print form is created
        /// after the data is prepared.
        /// </summary>
        private void Link_tran1_Click(object sender, EventArgs e)
        {
            if (!Main.running)
            {
                tax_count = 13;
                
                string user_info = "";
                
                try
                {
                    // Same prompt rule as the second handler: unsaved state or no key (keyindex
                    // -1) requires a successful save before printing.
                    if (!form_exit || keyindex == -1)
                    {
                        if (XtraMessageBox.Show("거래명세서를 인쇄하기 전에 변경된 내용을 저장해야 합니다. 지금 저장하시겠습니까?", "정보",
                                                MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (save_input())
                            {
                                show_wait();
                                tran_check = false;
                                DataSet_input("거래");
                                tran_list_add();
                                user_info = Dbconn.tran_check(keyindex.ToString());
                                using (Print_tran print_tran = new Print_tran(Main))
                                {
                                    print_tran.setting_basic("거래명세서", Ds_data, user_info);
                                    print_tran.user = Textbox_user.Text;
                                    if (tranpreview) print_tran.ShowDialog();
                                    else print_tran.Print_go(false);
                                }
                                // Rebuilds the account list only after the save-and-print path.
                                account_reflash();
                            }
                        }
                    }
                    else
                    {
                        // show_wait runs before DataSet_input so the busy flag and wait panel are
                        // up during the data load.
                        show_wait();
                        tran_check = false;
                        DataSet_input("거래");
                        tran_list_add();
                        user_info = Dbconn.tran_check(keyindex.ToString());
                        using (Print_tran print_tran = new Print_tran(Main))
                        {
                            print_tran.setting_basic("거래명세서", Ds_data, user_info);
                            print_tran.user = Textbox_user.Text;
                            if (tranpreview) print_tran.ShowDialog();
                            else print_tran.Print_go(false);
                        }
                    }
                }
                catch (Exception exception)
                {
                    Dbconn.exception(exception.ToString());
                }
            }
            // Unconditional cleanup, shared with the blocked-click path, that hides the panel,
            // clears the busy flag and releases Ds_data.
            Panel_wait.Visible = false;
            Main.running = false;
            Ds_data = null;
        }

        /// <summary>
        /// Builds a one-row settings table and then fills it, plus several fields, from probe.xml
        /// in the startup folder.
        /// </summary>
        private void xml_loading()
        {
            // Later code reads dt_config.Rows[0] by column name, so every column is declared here
            // even if the XML never mentions it.
            dt_config = new DataTable("config");
            dt_config.Columns.Add("autocash");
            dt_config.Columns.Add("sunit1");
            dt_config.Columns.Add("sunit2");
            dt_config.Columns.Add("sofficenum");
            dt_config.Columns.Add("soffice");
            dt_config.Columns.Add("sautobarcode");
            dt_config.Columns.Add("saddproduct");
            dt_config.Columns.Add("bunit1");
            dt_config.Columns.Add("bunit2");
            dt_config.Columns.Add("bofficenum");
            dt_config.Columns.Add("boffice");
            dt_config.Columns.Add("bautobarcode");
            dt_config.Columns.Add("baddproduct");
            dt_config.Columns.Add("tranmemocheck");
            dt_config.Columns.Add("tranmemo");
            dt_config.Columns.Add("tranremain1");
            dt_config.Columns.Add("tranremain2");
            dt_config.Columns.Add("tranremain3");
            dt_config.Columns.Add("trantax");
            dt_config.Columns.Add("taxdefault");
            dt_config.Columns.Add("tranresult");
            dt_config.Columns.Add("remainunit");
            dt_config.Columns.Add("limitprice");
            dt_config.Columns.Add("taxtool2");

            // Resets all five check slots to empty so a missing element leaves "" rather than a
            // stale value.
            check = new string[5] { "", "", "", "", "" };

            try
            {
                // Every column starts as an empty string, so reads like
                // dt_config.Rows[0]["autocash"].ToString() never see DBNull when an element is
                // absent.
                DataRow dr = dt_config.NewRow();
                for (int i = 0; i < dt_config.Columns.Count; i++)
                {
                    dr[i] = "";
                }
                dt_config.Rows.Add(dr);

                tr = new System.Xml.XmlTextReader(Application.StartupPath.ToString() + "\\probe.xml");
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // referenced by the file.
                tr.XmlResolver = null;
                while (tr.Read())
                {
                    // Each node has its own try, so one bad value (for example a non-numeric
                    // search_lang) is logged and the rest of the file is still read.
                    try
                    {
                        if (tr.NodeType == System.Xml.XmlNodeType.Element)
                        {
                            // For each element the extra Read moves to the following node,
                            // normally its text, whose Value is the setting. For an empty element
                            // that node is not text, and Value is usually "".
                            switch (tr.Name)
                            {
                                case "dot_unit":
                                    tr.Read();	//dot
                                    // Blank or whitespace text leaves u_num at its previous value;
                                    // a non-numeric value throws and is caught by the per-node
                                    // handler.
                                    if (tr.Value.ToString().Trim() != "") u_num = Convert.ToInt32(tr.Value.ToString());
                                    break;

                                case "dot_price":
                                    tr.Read();	//dot
                                    if (tr.Value.ToString().Trim() != "") p_num = Convert.ToInt32(tr.Value.ToString());
                                    break;

                                case "dot_process_unit":
                                    tr.Read();	//dot
                                    if (tr.Value.ToString().Trim() != "") u_pro = Convert.ToInt32(tr.Value.ToString());
                                    break;

                                case "dot_process_price":
                                    tr.Read();	//dot
                                    if (tr.Value.ToString().Trim() != "") p_pro = Convert.ToInt32(tr.Value.ToString());
                                    break;

                                // The elements first, second, third, force and fifth fill check[0]
                                // through check[4] in that order.
                                case "first":
                                    tr.Read();
                                    check[0] = tr.Value;
                                    break;

                                case "second":
                                    tr.Read();
                                    check[1] = tr.Value;
                                    break;

                                case "third":
                                    tr.Read();
                                    check[2] = tr.Value;
                                    break;

                                case "force":
                                    tr.Read();
                                    check[3] = tr.Value;
                                    break;

                                case "fifth":
                                    tr.Read();
                                    check[4] = tr.Value;
                                    break;

                                case "tranremain1":
                                    tr.Read();
                                    dt_config.Rows[0]["tranremain1"] = tr.Value;
                                    break;

                                case "tranremain2":
                                    tr.Read();
                                    dt_config.Rows[0]["tranremain2"] = tr.Value;
                                    break;

                                case "tranremain3":
                                    tr.Read();
                                    dt_config.Rows[0]["tranremain3"] = tr.Value;
                                    break;

                                case "trantax":
                                    tr.Read();
                                    dt_config.Rows[0]["trantax"] = tr.Value;
                                    break;

                                // tranpreview is true when the text is "True" or empty, and false
                                // for any other text. So a missing value defaults to previewing.
                                case "tranpreview":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        if (tr.Value == "True") tranpreview = true;
                                        else tranpreview = false;
                                    }
                                    else tranpreview = true;
                                    break;

                                // A value that fails num_check or is empty is stored as "0". For
                                // example "abc" becomes "0" and "5" stays "5".
                                case "tranresult":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        if (num_check(tr.Value)) dt_config.Rows[0]["tranresult"] = tr.Value;
                                        else dt_config.Rows[0]["tranresult"] = "0";
                                    }
                                    else dt_config.Rows[0]["tranresult"] = "0";
                                    break;

                                // Same rule as tranpreview: empty defaults to true, and only
                                // exactly "True" gives true otherwise.
                                case "taxpreview":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        if (tr.Value == "True") taxpreview = true;
                                        else taxpreview = false;
                                    }
                                    else taxpreview = true;
                                    break;

                                case "remainunit":
                                    tr.Read();
                                    dt_config.Rows[0]["remainunit"] = tr.Value;
                                    break;

                                case "limitprice":
                                    tr.Read();
                                    dt_config.Rows[0]["limitprice"] = tr.Value;
                                    break;

                                // tax_print is false only for a numeric value other than "0". "0",
                                // empty and non-numeric values all give true, so "3" gives false
                                // and "x" gives true.
                                case "taxitem":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        if (num_check(tr.Value))
                                        {
                                            if (tr.Value == "0") tax_print = true;
                                            else tax_print = false;
                                        }
                                        else tax_print = true;
                                    }
                                    else tax_print = true;
                                    break;

                                case "autocash":
                                    tr.Read();
                                    dt_config.Rows[0]["autocash"] = tr.Value;
                                    break;

                                case "sunit1":
                                    tr.Read();
                                    dt_config.Rows[0]["sunit1"] = tr.Value;
                                    break;

                                case "sunit2":
                                    tr.Read();
                                    dt_config.Rows[0]["sunit2"] = tr.Value;
                                    break;

                                case "sofficenum":
                                    tr.Read();
                                    dt_config.Rows[0]["sofficenum"] = tr.Value;
                                    break;

                                case "soffice":
                                    tr.Read();
                                    dt_config.Rows[0]["soffice"] = tr.Value;
                                    break;

                                // The XML element names sbarcode, sadd, bbarcode and badd differ
                                // from the column names they fill (sautobarcode, saddproduct,
                                // bautobarcode, baddproduct).
                                case "sbarcode":
                                    tr.Read();
                                    dt_config.Rows[0]["sautobarcode"] = tr.Value;
                                    break;

                                case "sadd":
                                    tr.Read();
                                    dt_config.Rows[0]["saddproduct"] = tr.Value;
                                    break;

                                case "bunit1":
                                    tr.Read();
                                    dt_config.Rows[0]["bunit1"] = tr.Value;
                                    break;

                                case "bunit2":
                                    tr.Read();
                                    dt_config.Rows[0]["bunit2"] = tr.Value;
                                    break;

                                case "bofficenum":
                                    tr.Read();
                                    dt_config.Rows[0]["bofficenum"] = tr.Value;
                                    break;

                                case "boffice":
                                    tr.Read();
                                    dt_config.Rows[0]["boffice"] = tr.Value;
                                    break;

                                case "bbarcode":
                                    tr.Read();
                                    dt_config.Rows[0]["bautobarcode"] = tr.Value;
                                    break;

                                case "badd":
                                    tr.Read();
                                    dt_config.Rows[0]["baddproduct"] = tr.Value;
                                    break;
                                case "tranmemocheck":
                                    tr.Read();
                                    dt_config.Rows[0]["tranmemocheck"] = tr.Value;
                                    break;

                                case "tranmemo":
                                    tr.Read();
                                    dt_config.Rows[0]["tranmemo"] = tr.Value;
                                    break;

                                case "taxdefault":
                                    tr.Read();
                                    dt_config.Rows[0]["taxdefault"] = tr.Value;
                                    break;
                                
                                case "search_lang":
                                    tr.Read();
                                    // An empty or non-numeric value throws here and is caught,
                                    // leaving lang unchanged.
                                    lang = Convert.ToInt32(tr.Value);
                                    break;
                                
                                case "show_stock":
                                    tr.Read();
                                    // Only a true value changes show_stock. false leaves whatever
                                    // value it already had.
                                    if (Convert.ToBoolean(tr.Value)) show_stock = 1;
                                    break;

                                case "tform":
                                    tr.Read();
                                    // Any value other than the exact text "0", including empty,
                                    // sets tax_count to 12. The print handlers later overwrite
                                    // tax_count with their own values.
                                    if (tr.Value != "0")
                                    {
                                        tax_count = 12;
                                    }
                                    break;

                                case "taxtool2":
                                    tr.Read();
                                    dt_config.Rows[0]["taxtool2"] = tr.Value;
                                    break;

                                case "auto_card_amount":
                                    tr.Read();
                                    // Convert.ToBoolean throws on text other than true or false
                                    // (case-insensitive), and the exception is logged, so
                                    // auto_card_amount keeps its previous value.
                                    if (!Convert.ToBoolean(tr.Value)) auto_card_amount = false;
                                    else auto_card_amount = true;
                                    break;
                            }
                        }
                    }
                    catch (Exception exception)
                    {
                        Dbconn.exception(exception.ToString());
                    }
                }

                // Reached only when the whole read loop finishes; a failure opening the file jumps
                // to the outer handler instead.
                tr.Close();
            }
            catch (Exception exception)
            {
                Dbconn.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Offers to settle the slip in cash when no account entries exist yet and the autocash
        /// setting is "True".
        /// </summary>
        private void call_check()
        {
            // A 14-slot entry passed to acount_add. Only slots 0 to 2 are filled below; the rest
            // stay empty.
            string[] acount_temp = new string[14] { "0", "", "", "", "", "", "", "", "", "", "", "", "", "" };
            try
            {
                // Existing entries suppress the offer, so it can add at most one automatic cash
                // line.
                if (Listview_acount.Items.Count == 0)
                {
                    if (dt_config.Rows[0]["autocash"].ToString() == "True")
                    {
                        if (XtraMessageBox.Show("대금을 현금결제 처리하겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // The type string selects the entry direction. Only "매입전표" gives "2";
                            // every other type gives "1".
                            if (type == "매입전표")
                            {
                                acount_temp[0] = "2"; // 출금 
                            }
                            else
                            {
                                acount_temp[0] = "1"; // 입금
                            }
                            // The amount is taken from the Textbox_bnright_price text after decom
                            // converts it.
                            acount_temp[1] = decom(Textbox_bnright_price.Text);
                            acount_temp[2] = "현금";
                            acount_add(acount_temp, "현금");
                            // Recalculates the money totals after the new entry is added.
                            fill_money("");
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Dbconn.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Switches the input method to alphabetic mode on key presses, so barcode keystrokes
        /// arrive as plain alphanumeric characters rather than being composed in another input
        /// language.
        /// </summary>
        private void Textbox_obacode_KeyDown(object sender, KeyEventArgs e)
        {
            if (Textbox_obacode.ImeMode != ImeMode.Alpha) Textbox_obacode.ImeMode = ImeMode.Alpha;
        }

        private void Textbox_pbacode_KeyDown(object sender, KeyEventArgs e)
        {
            if (Textbox_pbacode.ImeMode != ImeMode.Alpha) Textbox_pbacode.ImeMode = ImeMode.Alpha; ;
        }

        //전표 매출 할인입력
        private void Link_discount_Click(object sender, EventArgs e)
        {
            // Opens the discount dialog. A zero rate or a cancelled dialog changes nothing.
            try
            {
                INPUTTRADE_SALE sale = new INPUTTRADE_SALE();

                if (DialogResult.OK == sale.ShowDialog())
                {
                    if (sale.sales == 0) return;

                    // With "all" set, every row of Dt_product gets the same rate, and the totals
                    // are recalculated once afterward.
                    if (sale.all)
                    {
                        for (int i = 0; i < Dt_product.Rows.Count; i++)
                        {
                            apply_discount(i, sale.sales);
                        }
                        fill_money("");
                        gviewMain.Focus();
                    }
                    else
                    {
                        // Negative row handles in the grid are not data rows, so nothing is
                        // discounted then. GetFocusedDataSourceRowIndex maps the focused view row
                        // to its Dt_product index even when the view is sorted or filtered.
                        if (gviewMain.FocusedRowHandle >= 0)
                        {
                            apply_discount(gviewMain.GetFocusedDataSourceRowIndex(), sale.sales);
                            fill_money("");
                            gviewMain.Focus();
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Dbconn.exception(exception.ToString());
            }
        }

        /// <summary>
        /// Discounts one product row's unit price by a percentage and recomputes its supply and tax
        /// amounts.
        /// </summary>
        private void apply_discount(int select_num, double sales)
        {
            string result = "0";
            // The new price comes from the current stock_price, so repeated discounts compound.
            // For example, 10000 at 10 percent gives 9000, and another 10 percent gives 8100. The
            // product passes through com with the price setting.
            result = com((System.Convert.ToDouble(Dt_product.Rows[select_num]["stock_price"].ToString()) * ((100 - sales) / 100)).ToString(), false, price);
            // The line total is price times quantity, for example 9000 × 3 = 27000. tax_calculate
            // splits that total into [0] supply and [1] tax.
            String[] tax_temp = tax_calculate((System.Convert.ToDouble(result) * System.Convert.ToDouble(Dt_product.Rows[select_num]["unit"].ToString())).ToString());
            Dt_product.Rows[select_num]["supply_price"] = tax_temp[0];
            Dt_product.Rows[select_num]["tax_price"] = tax_temp[1];
            // stock_price is written last, because the lines above still read the old price from
            // the row.
            Dt_product.Rows[select_num]["stock_price"] = result;
        }

        /// <summary>
        /// Opens probe.chm at the keyword chosen by the first two characters of type. Only a "매출"
        /// prefix selects the sales keyword; anything else opens the purchase page.
        /// </summary>
        private void INPUTTRADE_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (type.Substring(0, 2) == "매출")
            {
                Help.ShowHelp(this, Application.StartupPath + "\\probe.chm", HelpNavigator.KeywordIndex, "매출전표");
            }
            else
            {
                Help.ShowHelp(this, Application.StartupPath + "\\probe.chm", HelpNavigator.KeywordIndex, "매입전표");
            }
        }


        private void gridMain_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Pressing Enter in the grid runs the same handler as the product-edit menu item.
            if (e.KeyChar == '\r') Item_product_fix_Click(sender, e);
        }

        //전표 불러오기
        private void INPUTTRADE_Load(object sender, EventArgs e)
        {
            // Restores the form's saved position and size from the first "form" row whose name
            // matches this slip type.
            string basic_name;

            for (int i = 0; i <= ds.Tables["form"].Rows.Count - 1; i++)
            {
                if (ds.Tables["form"].Rows[i]["name"].ToString() == (type.Substring(0, 2) + "전표"))
                {
                    // Each of x, y, width and height has its own try, so one bad or missing value
                    // is logged without losing the others.
                    try
                    {
                        this.Left = Convert.ToInt32(ds.Tables["form"].Rows[i]["x"].ToString());
                    }
                    catch (Exception exception)
                    {
                        Dbconn.exception(exception.ToString());
                    }
                    try
                    {
                        this.Top = Convert.ToInt32(ds.Tables["form"].Rows[i]["y"].ToString());
                    }
                    catch (Exception exception)
                    {
                        Dbconn.exception(exception.ToString());
                    }
                    try
                    {
                        this.Width = Convert.ToInt32(ds.Tables["form"].Rows[i]["width"].ToString());
                    }
                    catch (Exception exception)
                    {
                        Dbconn.exception(exception.ToString());
                    }
                    try
                    {
                        this.Height = Convert.ToInt32(ds.Tables["form"].Rows[i]["height"].ToString());

                    }
                    catch (Exception exception)
                    {
                        Dbconn.exception(exception.ToString());
                    }
                    // Stops at the first matching row; later rows with the same name are ignored.
                    break;
                }
            }

            basic_name = type.Substring(0, 2) + "전표";

            // Loading_form runs after the geometry is applied, then the memo column caption is
            // loaded.
            Loading_form();

            gColumnMemo.Caption = Dbconn.LoadMemoColumnName();
        }

        /// <summary>
        /// Shows the wait panel centred horizontally for a 280-pixel panel. For an 800-wide form, x
        /// is (800 - 280) / 2 = 260; below 280 wide, x is fixed at 10.
        /// </summary>
        private void show_wait()
        {
            if (this.Size.Width < 280) Panel_wait.Location = new Point(10, Panel_wait.Location.Y);
            else Panel_wait.Location = new Point((this.Size.Width - 280) / 2, Panel_wait.Location.Y);
            Panel_wait.Show();
            // Refresh paints the panel immediately, so it is visible before the following slow
            // work runs on the UI thread.
            this.Refresh();
            // Sets the busy flag that the print handlers check and clear.
            Main.running = true;
        }

        //그리드 내용 표시 처리
        private void gviewMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Changes only the displayed text; the underlying cell values stay as stored.
            try
            {
                // sub_type cells show the text Convert_type2 returns for their integer code.
                if (e.Column.FieldName == "sub_type") e.DisplayText = Convert_type2(Convert.ToInt32(e.Value.ToString()));
                switch (e.Column.FieldName)
                {
                    case "unit":
                        e.DisplayText = com(e.Value.ToString(), true, "unit");
                        break;
                    case "stock_price":
                        e.DisplayText = com(e.Value.ToString(), true, "price");
                        break;
                    case "supply_price":
                        // supply_price and tax_price use com_clong, while unit and stock_price use
                        // com with their own setting name.
                        e.DisplayText = com_clong(e.Value.ToString(), true);
                        break;
                    case "tax_price":
                        e.DisplayText = com_clong(e.Value.ToString(), true);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reassigns VisibleIndex in collection order. The "pnum" column keeps its current state,
        /// but the counter still advances past it.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            try
            {
                int n = 0;
                foreach (GridColumn col in gviewMain.Columns)
                {
                    if(col.Caption != "pnum") col.VisibleIndex = n;
                    n++;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Draws the two wait messages at fixed offsets inside the 280-wide panel that show_wait
        /// positions.
        /// </summary>
        private void Panel_wait_Paint(object sender, PaintEventArgs e)
        {
            Brush brush1 = new SolidBrush(Color.Black);
            e.Graphics.DrawString("처리중입니다.", this.Font, brush1, 80, 10);
            e.Graphics.DrawString("잠시만 기다려 주십시요...", this.Font, brush1, 50, 28);
        }

        //전표 다 불러오면 포커스를 땅바코드로
        private void INPUTTRADE_Shown(object sender, EventArgs e)
        {
            if (type.Substring(0, 2) == "매출")
            {
                if (dt_config.Rows[0]["sautobarcode"].ToString() == "0") Textbox_obacode.Focus();
                else Textbox_pbacode.Focus();
            }
            else
            {
                if (dt_config.Rows[0]["bautobarcode"].ToString() == "0") Textbox_obacode.Focus();
                else Textbox_pbacode.Focus();
            }

            // SetFocus runs after the choice above, so whatever it does comes last.
            SetFocus();
        }

        /// <summary>
        /// Shows every hidden column except "pnum". Each one is placed at position 0, so restored
        /// columns end up leftmost in reverse collection order.
        /// </summary>
        private void Item_init_Click(object sender, EventArgs e)
        {
            foreach (GridColumn col in gviewMain.Columns)
            {
                if (col.VisibleIndex == -1 && col.Caption != "pnum") col.VisibleIndex = 0;
            }
        }
    }
}
