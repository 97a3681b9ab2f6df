/*
 * Handles the menu, ribbon and search actions of a register form whose behavior branches on the
 * `type` string. It creates, edits, deletes and reissues records through dialog forms and the
 * `Dbconn` helper, then refreshes the grid. Printing builds a report header from the search
 * period, the customer filter and two `Db_Admin` values. Closing writes the form's size, position,
 * window state and column layout back into config.xml in the startup folder. Number helpers pad,
 * round and group digits using per-kind precision and rounding settings, and a quick-search list
 * keeps a parallel `quick_num` array so that choosing an entry sets `o_num`.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using Application = System.Windows.Forms.Application;

#endregion

namespace selvalin
{
    public partial class REGISTER_TAX2 : RibbonForm
    {
        /// <summary>
        /// Lets another form close this one; it raises the normal closing sequence, so
        /// `REGISTER_Closing` still saves the layout.
        /// </summary>
        public void owner_close()
        {
            Close();
        }

        /// <summary>
        /// Passes the four strings unchanged to `Main.diagram_show_link`; this form adds nothing of
        /// its own.
        /// </summary>
        public void diagram_show(string names, string date, string text, string data1)
        {
            Main.diagram_show_link(names, date, text, data1);
        }

        #region 함수

        //폼 삭제(구매주문서만 해당)

        private void Menuitem_del_Click(object sender, EventArgs e)
        {
            // Each document type has its own delete call on `Dbconn`, and a type not listed here
            // makes the delete command do nothing. Every branch asks for confirmation first, then
            // deletes by the focused row's "num" column, reloads through `fill_data` and reports
            // success.
            if (type == "매출세금계산서" || type == "매입세금계산서")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                {
                    if (
                        MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // The tax types pass "num" as a string, while the other branches convert
                        // it with `ConvertInt64` first.
                        Dbconn.tax_del_new(gviewMain.GetFocusedDataRow()["num"].ToString());
                        fill_data();
                        MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (type == "거래명세서관리")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                {
                    if (
                        MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        Dbconn.tran_del(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                        fill_data();
                        MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (type == "견적서관리")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                {
                    if (
                        MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // "견적서관리" and "발주서관리" share `ord_del`, so both lists delete through the
                        // same call.
                        Dbconn.ord_del(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                        fill_data();
                        MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (type == "발주서관리")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                {
                    if (
                        MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        Dbconn.ord_del(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                        fill_data();
                        MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }

        private void Menuitem_insertRe_click(object sender, EventArgs e)
        {
            // Reissue applies only to the two tax types and needs a focused row; for any other
            // type or an empty grid nothing happens.
            if (type == "매출세금계산서" || type == "매입세금계산서")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                {
                    var dr = gviewMain.GetFocusedDataRow();
                    // An empty "issu_seqno" marks an invoice that has not been issued yet, so it
                    // cannot be reissued and the handler stops here.
                    if (dr["issu_seqno"].ToString() == "")
                    {
                        MessageBox.Show("아직 발행되지 않은 세금계산서 입니다.", "정보", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return;
                    }
                    // A "tax_option_sub" of "1" marks a row that is already a corrected invoice,
                    // and this path refuses to correct it again.
                    if (dr["tax_option_sub"].ToString() == "1")
                    {
                        MessageBox.Show("이미 발행된 수정세금계산서 입니다.", "정보", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                        return;
                    }

                    // `type.Substring(0, 2)` takes the first two characters, for example "매출" from
                    // "매출세금계산서", and those select the kind in `FORMTAX`. The third argument is
                    // true here, the same value the edit path uses for corrected invoices.
                    var ss = new FORMTAX(Dbconn, type.Substring(0, 2), true);
                    // This call loads by column index 0 rather than by the "num" column name. The
                    // false flag differs from the true that `Menuitem_fix_Click` passes when it
                    // opens an existing corrected invoice.
                    ss.update_fill_data(gviewMain.GetFocusedDataRow()[0].ToString(), false);
                    ss.ShowDialog();
                    ss.Dispose();
                    fill_data();
                }
            }
        }

        /// <summary>
        /// Opens the create dialog that matches `type`. Exceptions go to `Dbconn.exception`, and
        /// the grid is reloaded through `Button_ok_Click` at the end whether or not a dialog was
        /// shown.
        /// </summary>
        private void Menuitem_insert_Click(object sender, EventArgs e)
        {
            try
            {
                if (type == "매출세금계산서")
                {
                    var ss = new FORMTAX(Dbconn, type.Substring(0, 2), false);
                    ss.ShowDialog();
                    ss.Dispose();
                }
                else if (type == "매입세금계산서")
                {
                    var bb = new FORMTAX(Dbconn, type.Substring(0, 2), false);
                    bb.ShowDialog();
                    bb.Dispose();
                }
                else if (type == "거래명세서관리")
                {
                    var ss = new INPUTTAX(Dbconn, 4, Main);
                    ss.ShowDialog(this);
                    ss.Dispose();
                }
                else if (type == "견적서관리")
                {
                    var inform = new INPUTORDER(type, Dbconn, Main);

                    // When the order dialog returns Yes, this register form closes itself once the
                    // dialog is disposed.
                    if (inform.ShowDialog(this) == DialogResult.Yes)
                    {
                        inform.Dispose();
                        this.Close();
                    }
                }
                else if (type == "발주서관리")
                {
                    var inform = new INPUTORDER(type, Dbconn, Main);

                    if (inform.ShowDialog(this) == DialogResult.Yes)
                    {
                        inform.Dispose();
                        this.Close();
                    }
                }
            }
            catch (Exception f)
            {
                Dbconn.exception(f.ToString());
            }
            // This runs after the try block, so it runs even when a dialog threw or this form was
            // just closed.
            Button_ok_Click(new Object(), new EventArgs());
        }

        /// <summary>
        /// Opens the edit dialog for the focused record. With no focused row, the tax types open a
        /// blank invoice form, while the other types do nothing.
        /// </summary>
        private void Menuitem_fix_Click(object sender, EventArgs e)
        {
            try
            {
                if (type == "매출세금계산서" || type == "매입세금계산서")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                    {
                        // The row's "tax_option_sub" decides the mode: "1" opens `FORMTAX` in
                        // corrected-invoice mode and loads with true, and anything else opens it
                        // in normal mode and loads with false.
                        if (gviewMain.GetFocusedDataRow()["tax_option_sub"].ToString() == "1")
                        {
                            var ss = new FORMTAX(Dbconn, type.Substring(0, 2), true);
                            ss.update_fill_data(gviewMain.GetFocusedDataRow()["num"].ToString(), true);
                            ss.ShowDialog(this);
                            ss.Dispose();
                        }
                        else
                        {
                            var ss = new FORMTAX(Dbconn, type.Substring(0, 2), false);
                            ss.update_fill_data(gviewMain.GetFocusedDataRow()["num"].ToString(), false);
                            ss.ShowDialog(this);
                            ss.Dispose();
                        }
                    }
                    else
                    {
                        // With no focused row the tax types still open `FORMTAX`, as a new empty
                        // invoice.
                        var ss = new FORMTAX(Dbconn, type.Substring(0, 2), false);
                        ss.ShowDialog(this);
                        ss.Dispose();
                    }
                    Button_ok_Click(sender, e);
                }
                else if (type == "미발행 매출리스트")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                    {
                        // Unissued sales rows always open as "매출", whatever `type` holds.
                        // `setting_notpublish` receives the row number and the current search
                        // range from the two date pickers.
                        using (var ss = new FORMTAX(Dbconn, "매출", false))
                        {
                            ss.setting_notpublish(gviewMain.GetFocusedDataRow()["num"].ToString(),
                                Datetime_start.DateTime, Datetime_end.DateTime);
                            ss.ShowDialog(this);
                        }
                    }
                    Button_ok_Click(sender, e);
                }
                else if (type == "거래명세서관리")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                    {
                        using (var tax = new INPUTTAX(Dbconn, 4, Main))
                        {
                            // The office data and the product data are loaded by two separate
                            // calls with the same row number, both before the dialog is shown.
                            tax.update_office_setting(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"]
                                .ToString()));
                            tax.update_product_setting(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"]
                                .ToString()));
                            tax.ShowDialog(this);
                        }
                    }
                    Button_ok_Click(sender, e);
                }
                else if (type == "견적서관리")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                    {
                        var num = Convert.ToInt32(gviewMain.GetFocusedDataRow()["num"].ToString());
                        DialogResult dr;
                        using (var order = new INPUTORDER(type, Dbconn, Main))
                        {
                            // `updating` is true only while `update_setting` fills the dialog and
                            // is cleared before `ShowDialog`, so anything in `INPUTORDER` that
                            // checks it sees true only during that load.
                            order.updating = true;
                            order.update_setting(num);
                            order.updating = false;
                            dr = order.ShowDialog(this);
                        }
                        // Unlike the tax branches, these branches reload the grid only when the
                        // dialog returned OK.
                        if (dr == DialogResult.OK)
                        {
                            Button_ok_Click(sender, e);
                        }
                    }
                }
                else if (type == "발주서관리")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() != -1)
                    {
                        var num = Convert.ToInt32(gviewMain.GetFocusedDataRow()["num"].ToString());
                        DialogResult dr;
                        using (var order = new INPUTORDER(type, Dbconn, Main))
                        {
                            order.updating = true;
                            order.update_setting(num);
                            order.updating = false;
                            dr = order.ShowDialog(this);
                        }
                        if (dr == DialogResult.OK)
                        {
                            Button_ok_Click(sender, e);
                        }
                    }
                }
            }
            catch (Exception f)
            {
                Dbconn.exception(f.ToString());
            }
        }

        #endregion	

        /// <summary>
        /// Both branches build the same `INPUTORDER(type, Dbconn, Main)`. An OK result reloads the
        /// grid, and a No result closes this register form.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            INPUTORDER inform;
            if (type == "견적서관리")
                inform = new INPUTORDER(type, Dbconn, Main);
            else
                inform = new INPUTORDER(type, Dbconn, Main);


            var temp = inform.ShowDialog(this);
            if (temp == DialogResult.OK)
            {
                Button_ok_Click(new Object(), new EventArgs());
                inform.Dispose();
            }
            else if (temp == DialogResult.No)
            {
                Close();
            }
        }

        /// <summary>
        /// Prints the grid or shows a preview of it. The header is built from the filter values,
        /// the page header shows `type` and the printed date, and the footer shows page numbers and
        /// the two `Db_Admin` values.
        /// </summary>
        private void item_preview_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The check column is hidden for these three types so it does not print. It is
                // shown again once printing finishes.
                if (type == "매출세금계산서" || type == "매입세금계산서" || type == "거래명세서관리")
                    columCheck.Visible = false;

                var final2 = new DataTable("final2");
                final2.Columns.Add("second");
                final2.Columns.Add("third");
                final2.Columns.Add("fourth");
                final2.Columns.Add("fiveth");
                final2.Columns.Add("sixth");
                final2.Columns.Add("seven");
                final2.Columns.Add("eight");
                final2.Columns.Add("nine");
                var aa = final2.NewRow();
                // The "u" format begins with yyyy-MM-dd, so taking the first 10 characters leaves
                // only the date; a start of 2020-01-05 14:30 gives "2020-01-05".
                aa["second"] = "검색기간: " + Datetime_start.DateTime.ToString("u").Substring(0, 10) + " 부터 " +
                               Datetime_end.DateTime.ToString("u").Substring(0, 10) + " 까지";
                // The customer line is filled only when the search box has text, and the RTF step
                // below then skips it. "fourth" and "fiveth" are never filled here, so those lines
                // never appear.
                if (Textbox_01.Text != "")
                {
                    aa["third"] = "거래처검색: " + Textbox_01.Text;
                }
                // Only elements 0 and 1 of the array from `Db_Admin` are used; they fill the
                // right-hand part of the page footer.
                var g = Dbconn.Db_Admin();
                aa["seven"] = g[0];
                aa["nine"] = g[1];
                final2.Rows.Add(aa);

                // The previous document is cleared before the link is pointed at `gridMain` again,
                // since this print link is reused on every print.
                printLink.ClearDocument();
                printLink.Component = gridMain;


                var temp = final2.Rows[0];
                var link = new RichTextBox();
                // RTF header with a font table; the body text is appended after it.
                var dd =
                    @"{\rtf1\ansi\ansicpg949\deff0\deflang1033\deflangfe1042{\fonttbl{\f0\fnil\fcharset129 \'b1\'bc\'b8\'b2;}}\viewkind4\uc1\pard\lang1042\f0\fs18 ";

                // ASCII placeholder words stand in for the real text inside the RTF, and `\par`
                // starts a new paragraph for each line that is present.
                if (temp["second"].ToString() != "") dd += "second ";
                if (temp["third"].ToString() != "") dd += @" \par third";
                if (temp["fourth"].ToString() != "") dd += @" \par fourth";
                if (temp["fiveth"].ToString() != "") dd += @" \par fiveth ";

                dd += "}";
                link.Rtf = dd;

                // The replacement works on the control's plain `Text`, so the values never have to
                // be escaped as RTF; the control then produces the finished RTF again.
                link.Text = link.Text.Replace("second", temp["second"].ToString());
                link.Text = link.Text.Replace("third", temp["third"].ToString());
                link.Text = link.Text.Replace("fourth", temp["fourth"].ToString());
                link.Text = link.Text.Replace("fiveth", temp["fiveth"].ToString());

                // The rebuilt RTF from the `RichTextBox` becomes the report header that prints
                // above the grid.
                printLink.RtfReportHeader = link.Rtf;

                // The header has three columns (`type`, empty, printed-date field) and the footer
                // has three columns (page counter, empty, admin values). The leading "\r\n" moves
                // the footer text down one line.
                printLink.PageHeaderFooter = new PageHeaderFooter(
                    new PageHeaderArea(new[] {type, "", "[Date Printed]"}
                        , new Font("굴림", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte) (129))),
                        BrickAlignment.Center),
                    new PageFooterArea(
                        new[] {"\r\n[Page # of Pages #]", "", "\r\n" + temp["seven"] + ", " + temp["nine"]},
                        new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte) (129))),
                        BrickAlignment.Far));

                // `preview` chooses between a preview window built on `printProduct` and the
                // standard print dialog.
                if (preview)
                    new Print_diagram(printProduct, type, false).ShowDialog(this);
                else
                    printProduct.PrintDlg();

                // If an exception is thrown above, this line does not run.
                if (type == "매출세금계산서" || type == "매입세금계산서" || type == "거래명세서관리")
                    columCheck.Visible = true;
            }
            catch (Exception g)
            {
                Dbconn.exception(g.ToString());
            }
        }

        /// <summary>
        /// Shows the system print dialog on a new `PrintDocument` and then disposes the dialog.
        /// </summary>
        private void item_setup_Click(object sender, EventArgs e)
        {
            var pd = new PrintDocument();
            var printdialog1 = new PrintDialog();
            printdialog1.Document = pd;
            printdialog1.ShowDialog();
            printdialog1.Dispose();
        }

        private void item_fix_Click(object sender, ItemClickEventArgs e)
        {
            Menuitem_fix_Click(sender, e);
        }

        private void item_del_Click(object sender, ItemClickEventArgs e)
        {
            Menuitem_del_Click(sender, e);
        }

        private void item_reflash_Click(object sender, ItemClickEventArgs e)
        {
            Button_ok_Click(sender, new EventArgs());
        }

        private void item_insert_Click(object sender, ItemClickEventArgs e)
        {
            // The add button only gets its drop-down turned on here; the items in that drop-down
            // start the create flows.
            BarButtonAdd.DropDownEnabled = true;
        }

        /// <summary>
        /// The layout is saved before `Main.form_close` is told about this form's handle.
        /// </summary>
        private void REGISTER_Closing(object sender, FormClosingEventArgs e)
        {
            save_form();
            Main.form_close(Handle);
        }

        #region 다이어그램

        /// <summary>
        ///     입력폼 각각의 사이즈를 xml로 저장
        /// </summary>
        private void save_form()
        {
            // The whole config.xml is read again into `ds` so that only this form's rows change
            // and the rest of the file is written back as it was. If reading fails, the error is
            // logged and the column step below still runs.
            try
            {
                ds.Clear();
                ds.ReadXml(Application.StartupPath + "\\config.xml");

                // Looks for the "form" row whose name equals `xml_type` and stores `width`,
                // `height`, `left` and `top`. The loop stops at the first match, so a duplicate
                // name keeps its old values.
                for (var count = 0; count < ds.Tables["form"].Rows.Count; count++)
                {
                    if (ds.Tables["form"].Rows[count]["name"].ToString() == xml_type)
                    {
                        ds.Tables["form"].Rows[count]["width"] = width;
                        ds.Tables["form"].Rows[count]["height"] = height;
                        ds.Tables["form"].Rows[count]["x"] = left;
                        ds.Tables["form"].Rows[count]["y"] = top;

                        // The window state is stored as "Normal", "Max" or "Mini".
                        if (WindowState == FormWindowState.Normal)
                        {
                            ds.Tables["form"].Rows[count]["state"] = "Normal";
                        }
                        else if (WindowState == FormWindowState.Maximized)
                            ds.Tables["form"].Rows[count]["state"] = "Max";
                        else if (WindowState == FormWindowState.Minimized)
                            ds.Tables["form"].Rows[count]["state"] = "Mini";

                        break;
                    }
                }
            }
            catch (Exception ed)
            {
                Dbconn.exception(ed.ToString());
            }
            // Menu link i matches grid column i + 1, so column 0 is never saved through this loop.
            // Each link is matched to a row of the `xml_type` table by caption.
            try
            {
                var tick = 0;
                for (var count = 0; count < Context_view.LinksPersistInfo.Count; count++) // 체크항목 번호가 없으므로 따지지 않음
                {
                    for (var count2 = 0; count2 < ds.Tables[xml_type].Rows.Count; count2++)
                    {
                        if (Context_view.LinksPersistInfo[count].Item.Caption ==
                            ds.Tables[xml_type].Rows[count2]["item"].ToString())
                        {
                            // Each link is cast to `BarCheckItem`. A link of any other kind
                            // throws, and the catch then skips `WriteXml`.
                            if (
                                ((BarCheckItem) Context_view.LinksPersistInfo[count].Item).Checked)
                            {
                                // For a checked item the column's current display position and
                                // width are saved; an unchecked item is saved with visible = -1.
                                ds.Tables[xml_type].Rows[count2]["visible"] =
                                    gviewMain.Columns[count + 1].VisibleIndex;
                                ds.Tables[xml_type].Rows[count2]["width"] = gviewMain.Columns[count + 1].Width;
                                tick++;
                            }
                            else
                                ds.Tables[xml_type].Rows[count2]["visible"] = -1;

                            break;
                        }
                    }
                }

                // The schema is written too, so column types survive the next `ReadXml`.
                ds.WriteXml(Application.StartupPath + "\\config.xml", XmlWriteMode.WriteSchema);
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
        }

        #endregion

        #region 콤마

        /// <summary>
        /// Formats a number string. `type` "price" uses `p_num`/`p_pro` and "unit" uses
        /// `u_num`/`u_pro` as the number of decimal places and the rounding mode. Any other `type`
        /// keeps both at 0: no decimals and mode 0.
        /// </summary>
        public string com(string str, bool com, string type)
        {
            var digit = 0;
            var cutting = 0;
            if (type == "price")
            {
                digit = p_num; // 숫자의 첫자리에서 자를 숫자
                cutting = p_pro; // 올림 놔두기 버림 설정
            }
            else if (type == "unit")
            {
                digit = u_num;
                cutting = u_pro;
            }

            try
            {
                // Values that round to zero and strings that do not parse are returned exactly as
                // given, for example "0.4" or "abc". `Convert.ToInt64` rounds the double to the
                // nearest whole number here.
                if (Convert.ToInt64(Convert.ToDouble(str)) == 0)
                    return str;
            }
            catch
            {
                return str;
            }

            // Mode 3 formats the same way as mode 1.
            if (cutting == 3) // 구매사항 부분에 부가세 미리 뿌려질때 깔끔하게 정수단위 나누어떨어지게 수치조절을 위해 사용
                cutting = 1;

            /////////////////
            var temp = str.Split('.');
            try
            {
                // With no decimal point, the string only gets grouped and zero-padded. "1234567"
                // with `com` true and `digit` 2 becomes "1,234,567.00".
                if (temp.Length == 1)
                {
                    if (com)
                    {
                        if (digit == 0)
                        {
                            return Regex.Replace(temp[0], @"(?<=\d)(?=(\d\d\d)+$)", ",");
                        }
                        return Regex.Replace(temp[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + ".".PadRight(digit + 1, '0');
                    }
                    if (digit == 0)
                    {
                        return temp[0];
                    }
                    return temp[0] + ".".PadRight(digit + 1, '0');
                }

                // When the fraction is already no longer than `digit`, it is only padded and no
                // rounding happens: "12.3" with 2 digits gives "12.30".
                if (temp[1].Length <= digit)
                {
                    if (com)
                    {
                        return Regex.Replace(temp[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + "." +
                               temp[1].PadRight(digit, '0');
                    }
                    return temp[0] + "." + temp[1].PadRight(digit, '0');
                }

                if (cutting == 0)
                {
                    // Mode 0 rounds up through `Mathup`, mode 1 rounds half away from zero through
                    // `Roundup`, and mode 2 cuts off the extra digits ("12.345" with 2 digits
                    // gives "12.34").
                    str = Mathup(str, digit);
                }
                else if (cutting == 1)
                {
                    str = Roundup(str, digit);
                }
                else if (cutting == 2)
                {
                    if (digit == 0) str = temp[0];
                    else str = temp[0] + "." + temp[1].Substring(0, digit);
                }

                // After rounding, the fraction is not padded again. "1.999" with 2 digits in mode
                // 1 rounds to "2", and that is returned without decimals.
                if (com)
                {
                    if (str.Split('.').Length == 1)
                    {
                        return Regex.Replace(str, @"(?<=\d)(?=(\d\d\d)+$)", ",");
                    }
                    return Regex.Replace(str.Split('.')[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + "." + str.Split('.')[1];
                }
                if (str.Split('.').Length == 1)
                {
                    return str;
                }
                return str.Split('.')[0] + "." + str.Split('.')[1];
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }

            return str;
        }

        //valuedigit 수치를 몇번째자리에서 자를껀지
        private string Roundup(string value, int digits)
        {
            // Rounds half away from zero at `digits` decimal places. Unparsable input is returned
            // unchanged.
            try
            {
                var vTo = Convert.ToDouble(value);

                // Firstly, let us find the sign, if positive or negative
                var Sign = Math.Sign(vTo);

                // To be able to take precise value for any number,
                // We multiple them with tens like 10,100,1000,1000,etc
                // The number of zeros will be based on the digits we've supplied.
                var TensMultiplier = Math.Pow(10, digits);

                // Scales by 10^digits, adds 0.5 to the absolute value and floors, then puts the
                // sign back. With 0 digits, 2.5 becomes 3 and -2.5 becomes -3.
                var vTobe = Math.Floor(Math.Abs(vTo) * TensMultiplier + 0.5);

                // Back to origianl, let us conver to 1/10th
                var HigherUpdate = Sign*vTobe/TensMultiplier;

                return HigherUpdate.ToString();
            }
            catch
            {
                return value;
            }
        }

        /// <summary>
        /// Same scaling as `Roundup`, but it adds 0.9 before flooring. This raises the value as
        /// soon as the dropped part reaches about 0.1 of the last kept digit.
        /// </summary>
        private string Mathup(string value, int digits)
        {
            try
            {
                var vTo = Convert.ToDouble(value);

                // Firstly, let us find the sign, if positive or negative
                var Sign = Math.Sign(vTo);

                // To be able to take precise value for any number,
                // We multiple them with tens like 10,100,1000,1000,etc
                // The number of zeros will be based on the digits we've supplied.
                var TensMultiplier = Math.Pow(10, digits);

                // Example: 1.23 with 1 digit gives 12.3 + 0.9 = 13.2, which floors to 13, so the
                // result is 1.3. A value of 1.205 with 1 digit gives 12.05 + 0.9 = 12.95, so it
                // stays 1.2.
                var vTobe = Math.Floor(Math.Abs(vTo) * TensMultiplier + 0.9);

                // Back to origianl, let us conver to 1/10th
                var HigherUpdate = Sign*vTobe/TensMultiplier;

                return HigherUpdate.ToString();
            }
            catch
            {
                return value;
            }
        }

        /// <summary>
        /// Whole-number formatting. With `com` true the value is rounded half away from zero and
        /// grouped, and with `com` false it is rounded up with no commas. Blank input is returned
        /// unchanged.
        /// </summary>
        private string com_clong(string aa, bool com)
        {
            if (aa.Trim() == "")
                return aa;

            try
            {
                if (com)
                    return Regex.Replace(Roundup(aa, 0), @"(?<=\d)(?=(\d\d\d)+$)", ",");
                return Mathup(aa, 0);
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
            return aa;
        }

        /// <summary>
        /// Removes the grouping commas that `com` and `com_clong` add, so the text can be parsed
        /// again.
        /// </summary>
        public string decom(string str)
        {
            return str.Replace(",", "");
        }

        #endregion

        #region 날짜 체크

        private void Datetime_start_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // On F12 it sends a fixed message to the sender's window handle. If the sender is
                // not a `DateTimePicker`, the cast throws and the error is logged.
                if (e.KeyCode == Keys.F12)
                    SendMessage(((DateTimePicker) sender).Handle, 256, 115, 4063233);
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        #endregion

        #region 매출처 검색	

        /// <summary>
        /// Opens the customer search with a category of "거래처" plus `type`. On OK with a selected
        /// number, it copies the chosen name and number into `Textbox_01` and `o_num`.
        /// </summary>
        private void Button_31_Click(object sender, EventArgs e)
        {
            try
            {
                MULTISEARCH multisearch;
                // A sender whose type name is "Button" starts an empty search, and any other
                // sender seeds the search with the current box text.
                if (sender.GetType().Name == "Button")
                    //여기에 들어가는 것은 버튼을 눌렀을 때
                    multisearch = new MULTISEARCH("거래처" + type, "", Dbconn);
                else
                    multisearch = new MULTISEARCH("거래처" + type, Textbox_01.Text, Dbconn);

                multisearch.ShowDialog(this);

                if (multisearch.DialogResult == DialogResult.OK)
                {
                    if (multisearch.select_num != "")
                    {
                        Textbox_01.Text = multisearch.selectname;
                        o_num = multisearch.select_num;
                    }
                }
                multisearch = null;
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Clears `o_num` whenever the watched text changes, so a number chosen earlier does not
        /// stay attached to edited text.
        /// </summary>
        private void Textbox_onum_TextChanged(object sender, EventArgs e)
        {
            o_num = "";
        }

        #endregion

        #region 빠른검색

        /// <summary>
        /// `quick_num` is filled in the same order as the list items, so `SelectedIndex` finds the
        /// matching number. Clicking an item commits both the number and the name.
        /// </summary>
        private void Listbox_01_MouseUp(object sender, MouseEventArgs e)
        {
            if (Listbox_01.Items.Count == 0) return;
            if (Listbox_01.SelectedItems.Count == 0) return;

            o_num = quick_num[Listbox_01.SelectedIndex].ToString();
            Textbox_01.Text = Listbox_01.SelectedItem.ToString();
            if (Listbox_01.Visible)
                Listbox_01.Visible = false;
            Button_ok.Focus();
        }

        /// <summary>
        /// Moving through the list only copies the name into the box. `o_num` is set only on click
        /// or Enter.
        /// </summary>
        private void Listbox_01_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Listbox_01.SelectedIndex == -1)
                return;
            Textbox_01.Text = Listbox_01.SelectedItem.ToString();
            Textbox_01.SelectAll();
        }

        /// <summary>
        /// Enter commits the selected entry. Up on the first item sends focus back to the text box,
        /// and with nothing selected the list closes.
        /// </summary>
        private void Listbox_01_KeyUp(object sender, KeyEventArgs e)
        {
            if (Listbox_01.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (Listbox_01.SelectedItems.Count == 0) return;
                    o_num = quick_num[Listbox_01.SelectedIndex].ToString();
                    Textbox_01.Text = Listbox_01.SelectedItem.ToString();
                    Listbox_01.Visible = false;
                    Button_ok.Focus();
                }
                else if (e.KeyCode == Keys.Up && Listbox_01.SelectedItem == Listbox_01.Items[0])
                {
                    Textbox_01.Focus();
                    Textbox_01.SelectAll();
                }
            }
            else
            {
                Textbox_01.Focus();
                Listbox_01.Visible = false;
            }
        }

        /// <summary>
        /// The list and the text box hide the list only when focus leaves both of them, so moving
        /// between the two keeps it open.
        /// </summary>
        private void Listbox_01_Leave(object sender, EventArgs e)
        {
            if (!Textbox_01.Focused) Listbox_01.Visible = false;
        }

        private void Textbox_01_Leave(object sender, EventArgs e)
        {
            if (!Listbox_01.Focused)
            {
                if (Listbox_01.Visible) Listbox_01.Visible = false;
            }
        }

        private void Textbox_01_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys that report as `ProcessKey` come from IME composition and are ignored, so a
                // partly typed character does not start a search.
                if (e.KeyCode == Keys.ProcessKey)
                    return;
                if (e.KeyCode == Keys.Up)
                {
                    if (Listbox_01.Visible)
                    {
                        Listbox_01.Focus();
                        if (Listbox_01.Items.Count != 0)
                            Listbox_01.SelectedItem = Listbox_01.Items[0];
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down moves into the list even when it is hidden. Up does this only when the
                    // list is already visible.
                    Listbox_01.Focus();
                    if (Listbox_01.Items.Count != 0)
                        Listbox_01.SelectedItem = Listbox_01.Items[0];
                }
                else if (e.KeyCode == Keys.F12)
                {
                    try
                    {
                        MULTISEARCH multisearch;
                        // This search uses `o_type` for the category, while `Button_31_Click` uses
                        // `type`.
                        if (sender.GetType().Name == "Button")
                            multisearch = new MULTISEARCH("거래처" + o_type, "", Dbconn);
                        else
                            multisearch = new MULTISEARCH("거래처" + o_type, Textbox_01.Text, Dbconn);

                        multisearch.ShowDialog(this);

                        if (multisearch.DialogResult == DialogResult.OK)
                        {
                            if (multisearch.select_num != "")
                            {
                                Textbox_01.Text = multisearch.selectname;
                                o_num = multisearch.select_num;
                            }
                        }
                        multisearch = null;
                    }
                    catch (Exception ee)
                    {
                        Dbconn.exception(ee.ToString());
                    }
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    // Enter closes the list and moves focus to the search button without changing
                    // `o_num`.
                    Listbox_01.Visible = false;
                    Button_ok.Focus();
                }
                else
                {
                    try
                    {
                        // Any other key rebuilds the list from `quick_search_office` using the
                        // current text, or hides it when the text is blank.
                        Listbox_01.Items.Clear();
                        if (Textbox_01.Text.Trim() != "")
                        {
                            var ds = new DataTable("aaa");
                            ds = Dbconn.quick_search_office(Textbox_01.Text, o_type, 0);
                            if (ds.Rows.Count != 0)
                            {
                                // Column 0 of each result fills `quick_num` and "name" fills the
                                // list, in the same order. With no results the old array is kept,
                                // but the list is empty, so it is never indexed.
                                quick_num = new int[ds.Rows.Count];
                                for (var count = 0; count < ds.Rows.Count; count++)
                                {
                                    quick_num[count] = Convert.ToInt32(ds.Rows[count][0].ToString());
                                    Listbox_01.Items.Add(ds.Rows[count]["name"]);
                                }
                            }
                            // The list is shown even when the search returned no rows.
                            Listbox_01.Visible = true;
                        }
                        else
                        {
                            if (Listbox_01.Visible) Listbox_01.Visible = false;
                        }
                    }
                    catch (Exception ee)
                    {
                        Dbconn.exception(ee.ToString());
                    }
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        #endregion

        #region 컨텍스트

        /// <summary>
        /// Switches a column on or off from the context menu by updating its row in the `xml_type`
        /// table, then `ColumnGetVisible` applies the table to the grid.
        /// </summary>
        private void showitem_Click(object sender, ItemClickEventArgs e)
        {
            try
            {
                var barItem = e.Item as BarCheckItem;
                if (barItem == null)
                    return;

                for (var count = 0; count < ds.Tables[xml_type].Rows.Count; count++)
                {
                    if (ds.Tables[xml_type].Rows[count]["item"].ToString() == barItem.Caption)
                    {
                        if (barItem.Checked)
                        {
                            // A checked item gets its row's position plus one as its visible
                            // value. An unchecked item gets "-1", stored as a string.
                            ds.Tables[xml_type].Rows[count]["visible"] = count + 1;
                        }
                        else
                        {
                            ds.Tables[xml_type].Rows[count]["visible"] = "-1";
                        }
                        break;
                    }
                }
                ColumnGetVisible();
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        #endregion
    }
}
