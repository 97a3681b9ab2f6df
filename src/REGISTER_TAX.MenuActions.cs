/*
 * Runs the register form's menu and toolbar actions for several document kinds: deleting, adding
 * and editing records, print preview and page setup, refreshing, saving the layout on close,
 * searching for a company, and formatting numbers. Nearly every action branches on the `type`
 * string, which picks the dialog or Dbconn call to use. The list is then reloaded through
 * fill_data or Button_ok_Click. Toolbar item handlers forward to the context-menu handlers, so
 * both entry points share one path. The ds DataSet loaded from config.xml holds the window
 * geometry and column visibility that save_form and showitem_Click update. The quick-search code
 * keeps quick_num in step with Listbox_01's items so that a selected index maps to a company
 * number stored in o_num.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using System.Text.RegularExpressions;


namespace selvalin
{
	public partial class REGISTER_TAX : DevExpress.XtraEditors.XtraForm
	{
        #region 컨텍스트 메뉴
        /// <summary>
        /// Deletes the record in the focused grid row after a Yes answer, then reloads the grid
        /// through fill_data before showing the confirmation box. Nothing happens when no row is
        /// focused (index -1) or when type matches none of the branches.
        /// </summary>
        private void Menuitem_del_Click(object sender, System.EventArgs e) //삭제
        {
            // Both tax invoice types go through tax_del_new, which takes the "num" column as a
            // string; the other branches convert it with ConvertInt64 first.
            if (type == "매출세금계산서" || type == "매입세금계산서")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                {
                    if (MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        Dbconn.tax_del_new(gviewMain.GetFocusedDataRow()["num"].ToString());
                        fill_data();
                        MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (type == "거래명세서관리")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                {
                    if (MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        Dbconn.tran_del(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                        fill_data();
                        MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (type == "견적서관리")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                {
                    if (MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        // Quotes and purchase orders both delete through ord_del with the same
                        // conversion, so these two branches behave the same.
                        Dbconn.ord_del(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                        fill_data();
                        MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            else if (type == "발주서관리")
            {
                if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                {
                    if (MessageBox.Show("삭제 하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                    {
                        Dbconn.ord_del(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                        fill_data();
                        MessageBox.Show("삭제되었습니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
        }
        private void Menuitem_insertRe_click(object sender, System.EventArgs e)//입력(불러오기)
        {
        }
        /// <summary>
        /// Opens the new-entry dialog that matches type. For both tax invoice types NewTax2 gets
        /// mode "1" and number 0, the same arguments the edit handler uses when no row is focused.
        /// </summary>
        private void Menuitem_insert_Click(object sender, System.EventArgs e)//입력(새로입력)
        {
			try
			{
                if (type == "매출세금계산서")
                {
                    // Substring(0, 2) passes only the two-character sales or purchase prefix of
                    // type, so "매출세금계산서" becomes "매출".
                    NewTax2 inst = new NewTax2(Dbconn, this, type.Substring(0, 2), "1",0);
                    inst.ShowDialog();
                }
                else if (type == "매입세금계산서")
                {
                    NewTax2 inst = new NewTax2(Dbconn, this, type.Substring(0, 2), "1",0);
                    inst.ShowDialog();
                }
                else if (type == "거래명세서관리")
                {
                    INPUTTAX inst = new INPUTTAX(Dbconn, 4, Main);
                    inst.ShowDialog(this);
                    inst.Dispose();
                }
                else if (type == "견적서관리")
                {
                    INPUTORDER inst = new INPUTORDER(type, Dbconn, Main);
                    // A Yes result disposes the dialog and also closes this form. Any other result
                    // leaves the dialog undisposed and this form open.
                    if (inst.ShowDialog(this) == DialogResult.Yes)
                    {
                        inst.Dispose();
                        this.Close();                        
                    }
                }
                else if (type == "발주서관리")
                {
                    INPUTORDER inst = new INPUTORDER(type, Dbconn, Main);
                    if (inst.ShowDialog(this) == DialogResult.Yes)
                    {
                        inst.Dispose();
                        this.Close();                        
                    }
                }
			}
			catch (Exception ex)
			{
                Dbconn.exception(ex.ToString());
			}
            // Sits outside the try block, so the list reloads even after a dialog threw and the
            // exception was logged.
            Button_ok_Click(new object(), new System.EventArgs());
        }
        /// <summary>
        /// Opens the focused record in the matching edit dialog. Quote and order edits reload the
        /// list only when the dialog returns OK. The other branches reload unconditionally.
        /// </summary>
        private void Menuitem_fix_Click(object sender, System.EventArgs e)//수정
        {
			try
			{
                if (type == "매출세금계산서" || type == "매입세금계산서")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        // A tax_option_sub value of "1" opens NewTax2 in mode "2". Any other
                        // value, including an empty one, opens it in mode "1" for the same record
                        // number.
                        if (gviewMain.GetFocusedDataRow()["tax_option_sub"].ToString() == "1")
                        {
                            NewTax2 inst = new NewTax2(Dbconn, this, type.Substring(0, 2), "2", Convert.ToInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                            inst.ShowDialog();
                        }
                        else
                        {
                            NewTax2 inst = new NewTax2(Dbconn, this, type.Substring(0, 2), "1", Convert.ToInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                            inst.ShowDialog();
                        }
                    }
                    else
                    {
                        // With no focused row the invoice edit falls back to the new-entry
                        // arguments (mode "1", number 0).
                        NewTax2 inst = new NewTax2(Dbconn, this, type.Substring(0, 2), "1", 0);
                        inst.ShowDialog();
                    }
                    // Runs whether or not a row was focused, because it sits outside the row
                    // check.
                    Button_ok_Click(sender, e);
                }
                else if (type == "미발행 매출리스트")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        // FORMTAX is seeded with the row number and the current search range
                        // before it is shown, and the using block disposes it after it closes.
                        using (FORMTAX inst = new FORMTAX(Dbconn, "매출", false))
                        {
                            inst.setting_notpublish(
                            gviewMain.GetFocusedDataRow()["num"].ToString(),
                            Datetime_start.DateTime, Datetime_end.DateTime);
                            inst.ShowDialog(this);
                        }
                    }
                    Button_ok_Click(sender, e);
                    
                }
                else if (type == "거래명세서관리")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        using (INPUTTAX inst = new INPUTTAX(Dbconn, 4, Main))
                        {
                            // Office data and product data are both loaded for the same row number
                            // before ShowDialog, so the dialog opens already filled in.
                            inst.update_office_setting(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                            inst.update_product_setting(Dbconn.ConvertInt64(gviewMain.GetFocusedDataRow()["num"].ToString()));
                            inst.ShowDialog(this);
                        }
                    }
                    Button_ok_Click(sender, e);
                }
                else if (type == "견적서관리")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        DialogResult dr;
                        // Convert.ToInt32 throws for a value outside the Int32 range; the catch
                        // below logs it and no dialog opens.
                        int num = Convert.ToInt32(gviewMain.GetFocusedDataRow()["num"].ToString());
                        using (INPUTORDER inst = new INPUTORDER(type, Dbconn, Main))
                        {
                            // updating is true only while update_setting loads the record, and is
                            // reset before the dialog is shown.
                            inst.updating = true;
                            inst.update_setting(num);
                            inst.updating = false;
                            dr = inst.ShowDialog(this);
                        }
                        // The result is kept in dr because the using block has already disposed
                        // the dialog; only OK triggers a reload.
                        if (dr == DialogResult.OK)
                        {
                            Button_ok_Click(sender, e);

                        }
                    }
                }
                else if (type == "발주서관리")
                {
                    if (gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        DialogResult dr;
                        int num = Convert.ToInt32(gviewMain.GetFocusedDataRow()["num"].ToString());
                        using (INPUTORDER inst = new INPUTORDER(type, Dbconn, Main))
                        {
                            inst.updating = true;
                            inst.update_setting(num);
                            inst.updating = false;
                            dr = inst.ShowDialog(this);
                        }

                        if (dr == DialogResult.OK)
                        {
                            Button_ok_Click(sender, e);
                        }
                    }

                }
			}
			catch (Exception ex)
			{
                Dbconn.exception(ex.ToString());
			}
        }
        #endregion
        #region 메뉴버튼
        /// <summary>
        /// Opens a blank INPUTORDER for the current type. OK reloads the list and disposes the
        /// dialog, No closes this form, and any other result does neither. The two branches are
        /// identical.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            if (type == "견적서관리")
            {
                INPUTORDER inst = new INPUTORDER(type, Dbconn, Main);
                DialogResult dr = inst.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    Button_ok_Click(new object(), new System.EventArgs());
                    inst.Dispose();
                }
                else if (dr == DialogResult.No)
                {
                    this.Close();
                }
            }
            else
            {
                INPUTORDER inst = new INPUTORDER(type, Dbconn, Main);
                DialogResult dr = inst.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    Button_ok_Click(new object(), new System.EventArgs());
                    inst.Dispose();
                }
                else if (dr == DialogResult.No)
                {
                    this.Close();
                }
            }
        }
        #endregion
        #region Item
        /// <summary>
        /// Builds a print header from the search range, the company filter and the two Db_Admin
        /// values, binds gridMain to printLink, and then either previews through Print_diagram or
        /// opens the print dialog. For tax invoice and statement types the check column is hidden
        /// while printing. It is shown again only if nothing throws first.
        /// </summary>
        private void item_preview_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            #region preview
            try
            {
                if (type == "매출세금계산서" || type == "매입세금계산서" || type == "거래명세서관리")
                    columCheck.Visible = false;
                // A one-row table serves as named slots. Only second, third, seven and nine are
                // filled here, so the fourth and fiveth branches below stay empty for this row.
                DataTable aa = new System.Data.DataTable("final2");
                aa.Columns.Add("second");
                aa.Columns.Add("third");
                aa.Columns.Add("fourth");
                aa.Columns.Add("fiveth");
                aa.Columns.Add("sixth");
                aa.Columns.Add("seven");
                aa.Columns.Add("eight");
                aa.Columns.Add("nine");
                DataRow da = aa.NewRow();
                // ToString("u") gives the sortable "yyyy-MM-dd HH:mm:ssZ" form, and Substring(0,
                // 10) keeps only the "yyyy-MM-dd" date part.
                da["second"] = "검색기간: " + Datetime_start.DateTime.ToString("u").Substring(0, 10) + " 부터 " + Datetime_end.DateTime.ToString("u").Substring(0, 10) + " 까지";
                if (Textbox_01.Text != "")
                    da["third"] = "거래처검색: " + Textbox_01.Text;
                // Db_Admin must return at least two elements, because indexes 0 and 1 both go into
                // the footer.
                string[] comp = Dbconn.Db_Admin();
                da["seven"] = comp[0];
                da["nine"] = comp[1];

                aa.Rows.Add(da);


                printLink.ClearDocument();
                printLink.Component = gridMain;
                DataRow newr = aa.Rows[0];

                System.Windows.Forms.RichTextBox rich1 = new System.Windows.Forms.RichTextBox();
                // The RTF holds placeholder words that are swapped for the real values through the
                // Text property afterwards, so the values never need RTF escaping. The font table
                // declares charset 129 with code page 949.
                string header = "{\\rtf1\\ansi\\ansicpg949\\deff0\\deflang1033\\deflangfe1042{\\fonttbl{\\f0\\fnil\\fcharset129 \\'b1\\'bc\\'b8\\'b2;}}\\viewkind4\\uc1\\pard\\lang1042\\f0\\fs18 ";
                if (newr["second"].ToString() != "")
                    header += "second ";
                if (newr["third"].ToString() != "")
                    header += " \\par third";
                if (newr["fourth"].ToString() != "")
                    header += " \\par fourth";
                if (newr["fiveth"].ToString() != "")
                    header += " \\par fiveth ";
                header += "}";
                rich1.Rtf = header;

                // The replacements must run after Rtf is set, because they work on the text parsed
                // from that RTF. printLink then reads the result back through Rtf.
                rich1.Text = rich1.Text.Replace("second", newr["second"].ToString());
                rich1.Text = rich1.Text.Replace("third", newr["third"].ToString());
                rich1.Text = rich1.Text.Replace("fourth", newr["fourth"].ToString());
                rich1.Text = rich1.Text.Replace("fiveth", newr["fiveth"].ToString());
                
                printLink.RtfReportHeader = rich1.Rtf;

                // The header's three slots hold the type, an empty slot, and the "[Date Printed]"
                // token, all centred. The footer holds the "[Page # of Pages #]" token, an empty
                // slot, and the two company values, all far-aligned, each after a line break.
                // DevExpress fills the bracketed tokens at print time.
                printLink.PageHeaderFooter = new PageHeaderFooter(
                        new PageHeaderArea(new string[3] { type, "", "[Date Printed]" }, new Font("굴림", 12.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))), BrickAlignment.Center),
                        new PageFooterArea(new string[3] { "\r\n[Page # of Pages #]", "", "\r\n" + newr["seven"].ToString() + ", " + newr["nine"].ToString() }, new Font("굴림", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))), BrickAlignment.Far));

                // Builds a plain-text copy of the same header lines joined by CRLF for clsExcel,
                // which also receives the footer text and the grid.
                string aaa = "";
                if (newr["second"].ToString() != "")
                {
                    aaa += newr["second"].ToString();
                }

                if (newr["third"].ToString() != "")
                {
                    aaa += "\r\n" + newr["third"].ToString();
                }
                
                if (newr["fourth"].ToString() != "")
                {
                    aaa += "\r\n" + newr["fourth"].ToString();
                }

                if (newr["fiveth"].ToString() != "")
                {
                    aaa += "\r\n" + newr["fiveth"].ToString();
                }
                
                clsExcel.strHeader = aaa;

                clsExcel.strFooter = newr["seven"].ToString() + ", " + newr["nine"].ToString();
                clsExcel.Get_GridControl = gridMain;

                // The preview field chooses between the preview window and printing straight
                // through the print dialog of printProduct.
                if (preview)
                    new Print_diagram(printProduct, type, false).ShowDialog(this);
                else
                    printProduct.PrintDlg();
                if (type == "매출세금계산서" || type == "매입세금계산서" || type == "거래명세서관리")
                    columCheck.Visible = true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
	        #endregion
        }
        /// <summary>
        /// Shows a standard print dialog over a new, empty PrintDocument; this method does not keep
        /// the chosen settings.
        /// </summary>
        private void item_setup_Click(object sender, System.EventArgs e)
        {
            PrintDocument prtdoc = new PrintDocument();
            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = prtdoc;
            dlgPrint.ShowDialog();
            dlgPrint.Dispose();
        }
        /// <summary>
        /// The toolbar handlers below pass their ItemClickEventArgs on as the plain EventArgs
        /// parameter of the matching context-menu handler.
        /// </summary>
        private void item_fix_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Menuitem_fix_Click(sender, e);
        }
        private void item_del_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Menuitem_del_Click(sender, e);
        }
        private void item_reflash_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Button_ok_Click(sender, new System.EventArgs());
        }
        /// <summary>
        /// For transaction statements the list reloads twice, because Menuitem_insert_Click already
        /// ends with Button_ok_Click. Tax invoices skip that handler and reload once. Quotes and
        /// orders go through menuItem4_Click.
        /// </summary>
        private void item_insert_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (type == "매출세금계산서" || type == "매입세금계산서")
            {
                NewTax2 inst = new NewTax2(Dbconn, this, type.Substring(0, 2), "1", 0);
                inst.ShowDialog();
                Button_ok_Click(new object(), new System.EventArgs());
            }
            else if (type == "거래명세서관리")
            {
                Menuitem_insert_Click(sender, e);
                Button_ok_Click(new object(), new System.EventArgs());
            }
            else if (type == "견적서관리" || type == "발주서관리")
                menuItem4_Click(sender, e);
        }
        #endregion

        #region FORM CLOSE
        /// <summary>
        /// Saves the layout before Main.form_close receives this form's handle, while the form
        /// still exists.
        /// </summary>
        private void REGISTER_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            save_form();
            Main.form_close(this.Handle);
        }
        #endregion
        /// <summary>
        /// Uses two separate try blocks. The first rereads config.xml and stores geometry in the
        /// "form" row whose name equals xml_type. The second copies the column state and writes the
        /// file. A failure in the first block does not stop the second, which then writes whatever
        /// ds currently holds.
        /// </summary>
        private void save_form()
        {
            #region Form_read
			try
			{
                // Clearing first stops ReadXml from adding the file's rows on top of rows already
                // in the DataSet.
                ds.Clear();
                ds.ReadXml(Application.StartupPath + @"\config.xml");
                for (int i = 0; i < ds.Tables["form"].Rows.Count; i++)
                {
                    if (ds.Tables["form"].Rows[i]["name"].ToString() == xml_type)
                    {
                        // Stores the lowercase width, height, left and top fields rather than the
                        // Form's Width, Height, Left and Top properties.
                        ds.Tables["form"].Rows[i]["width"] = width;
                        ds.Tables["form"].Rows[i]["height"] = height;
                        ds.Tables["form"].Rows[i]["x"] = left;
                        ds.Tables["form"].Rows[i]["y"] = top;
                        // Each WindowState is saved as a short label, "Normal", "Max" or "Mini".
                        // The break means only the first row with a matching name is updated.
                        if (WindowState == FormWindowState.Normal)
                        {
                            ds.Tables["form"].Rows[i]["state"] = "Normal";
                        }
                        else if (WindowState == FormWindowState.Maximized)
                            ds.Tables["form"].Rows[i]["state"] = "Max";
                        else if (WindowState == FormWindowState.Minimized)
                            ds.Tables["form"].Rows[i]["state"] = "Mini";

                        break;
                    }
                }//for구문
			}
			catch (Exception ex)
			{
                Dbconn.exception(ex.ToString());
			}
	        #endregion
            #region XML저장
            try
            {
                int mm = 0;
                // Context menu link i is paired with grid column i + 1, which skips grid column 0.
                // A checked item stores that column's VisibleIndex and Width, and an unchecked
                // item stores -1.
                for (int i = 0; i < Context_view.LinksPersistInfo.Count; i++)
                {

                    for (int j = 0; j < ds.Tables[xml_type].Rows.Count; j++)
                    {
                        if (Context_view.LinksPersistInfo[i].Item.Caption == ds.Tables[xml_type].Rows[j]["item"].ToString())
                        {
                            // A link whose item is not a BarCheckItem makes this cast throw. The
                            // catch then logs it, and the file is not written.
                            if (((DevExpress.XtraBars.BarCheckItem)Context_view.LinksPersistInfo[i].Item).Checked)
                            {
                                ds.Tables[xml_type].Rows[j]["visible"] = gviewMain.Columns[i + 1].VisibleIndex;
                                ds.Tables[xml_type].Rows[j]["width"] = gviewMain.Columns[i + 1].Width;
                                mm++;
                            }
                            else
                                ds.Tables[xml_type].Rows[j]["visible"] = -1;
                            break;
                        }
                    }
                }

                // WriteSchema saves the table definitions with the data, so the next ReadXml
                // rebuilds the same tables and columns.
                ds.WriteXml(Application.StartupPath + @"\config.xml", XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            #endregion

        }
		public void owner_close()
		{
            this.Close();
		}
        public void diagram_show(string names, string date, string text, string data1)
        {
            Main.diagram_show_link(names, date, text, data1);
        }
        //#########################################################계산
        public string com(string str, bool com, string type)
        {
            // Formats a numeric string to num decimal places, adding comma grouping when com is
            // true. A type of "price" takes num and pro from p_num and p_pro, and "unit" takes
            // them from u_num and u_pro. Any other type leaves both at 0.
            int num = 0;
            int pro = 0;
            if (type == "price")
            {
                num = p_num;
                pro = p_pro;
            }
            else if (type == "unit")
            {
                num = u_num;
                pro = u_pro;
            }

            // Rounding mode 3 is handled as mode 1, the half-up Roundup.
            if (pro == 3)
            {
                pro = 1;
            }

            // Null, empty or "NaN" input is treated as zero; with num 2 and com true the result is
            // "0.00".
            if (str == null || str == "" || str == "NaN")
                str = "0";


            // The split on '.' picks one of three cases: no decimal point, a fraction no longer
            // than num (padded), or a longer fraction (rounded or cut).
            string[] sts = str.Split('.');

            try
            {


                if (sts.Length == 1)
                {
                    if (com)
                    {
                        // The regex puts a comma before each run of three digits that reaches the
                        // end, so "1234567" becomes "1,234,567". The digit lookbehind stops a
                        // leading comma on "123456". With num 2, ".".PadRight(3, '0') appends
                        // ".00".
                        if (num == 0)
                            return Regex.Replace(sts[0], @"(?<=\d)(?=(\d\d\d)+$)", ",");
                        else
                            return Regex.Replace(sts[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + ".".PadRight(num + 1, '0');
                    }
                    else
                    {
                        if (num == 0)
                            return sts[0];
                        else
                            return sts[0] + ".".PadRight(num + 1, '0');
                    }
                }
                else if(sts[1].Length <= num)
                {
                    // A short fraction is padded with zeros on the right, so "12.5" with num 2
                    // becomes "12.50". Only the integer part gets commas.
                    if (com)
                        return Regex.Replace(sts[0], @"(?<=\d)(?=(\d\d\d)+$)", ",") + "." + sts[1].PadRight(num, '0');
                    else
                        return sts[0] + "." + sts[1].PadRight(num, '0');
                }
                else
                {
                    // Mode 0 rounds up through Mathup, mode 1 rounds half-up through Roundup, and
                    // mode 2 cuts the fraction; any other mode leaves str unchanged. Worked
                    // example with num 1 and "2.34": Mathup gives 2.4, Roundup gives 2.3, and
                    // cutting gives 2.3.
                    if (pro == 0)
                    {
                        str = Mathup(str, num);
                    }
                    else if (pro == 1)
                        str = Roundup(str, num);

                    else if (pro == 2)
                    {
                        if( num == 0) str = sts[0];
                        else         str = sts[0] + "." + sts[1].Substring(0, num);
                    }

                    // Double.ToString drops trailing zeros, so the rounded value is padded back
                    // out to exactly num places. Example: Roundup("1.996", 2) returns "2", which
                    // the branch below turns into "2.00".
                    if (num==0 && str.Split('.').Length == 1)
                    {
                    }
                    else
                    {
                        if ( num==0 && str.Split('.').Length > 1)
                            str = str.Split('.')[0];
                        else if (num > 0 && str.Split('.').Length > 1)
                        {

                            if (str.Split('.')[1].Length < num)
                                str = str.Split('.')[0] + "." + str.Split('.')[1].PadRight(num, '0');

                        }
                            
                        else if (num > 0 && str.Split('.').Length == 1)
                            str += "." .PadRight(num + 1, '0');
                        else
                        { }
                    }

                        

                   
                    // Commas are applied to the integer part alone, because the regex is anchored
                    // at the end of the string. When com is false, the adjusted str falls through
                    // to the final return.
                    if (com)
                    {
                        if(str.Split('.').Length==1)
                          return Regex.Replace(str, @"(?<=\d)(?=(\d\d\d)+$)", ",");
                        else
                            return Regex.Replace(str.Split('.')[0], @"(?<=\d)(?=(\d\d\d)+$)", ",")
                                + "." + str.Split('.')[1];
                    }
                }

            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }

            return str;
        }


        //반올림
        private string Roundup(string value, int digits)
        {
            try
            {
                // Rounds half away from zero by flooring the absolute value times 10^digits plus
                // 0.5 and then putting the sign back. Example: -1.25 with digits 1 gives
                // floor(12.5 + 0.5) = 13, so -1.3. Input that cannot be parsed is returned
                // unchanged.
                Double double_value = Convert.ToDouble(value);
                int sign = Math.Sign(double_value);

                double pow = Math.Pow(10.0, digits);
                double up_value = (Math.Floor(Math.Abs(double_value) * pow + 0.5));
                double return_value = (sign * up_value) / pow;

                return return_value.ToString();
            }
            catch
            {
                return value;
            }
        }
        //정밀 반올림
        private string Mathup(string value, int digits)
        {
            try
            {
                // Adding 0.9 before flooring rounds up any remainder of at least a tenth of the
                // last kept unit. With digits 1, 1.21 gives floor(12.1 + 0.9) = 13, so 1.3, while
                // 1.205 gives floor(12.95) = 12, so 1.2.
                Double double_value = Convert.ToDouble(value);
                int sign = Math.Sign(double_value);

                double pow = Math.Pow(10.0, digits);
                double up_value = (Math.Floor(Math.Abs(double_value) * pow + 0.9));
                double return_value = (sign * up_value) / pow;

                return return_value.ToString();
            }
            catch
            {
                return value;
            }
            
        }
        /// <summary>
        /// Formats whole numbers. The comma path rounds half-up through Roundup, but the plain path
        /// uses Mathup, so the two can differ: "2.3" gives "2" with com true and "3" with com
        /// false. Blank or whitespace input is returned unchanged.
        /// </summary>
        private string com_clong(string aa, bool com)
        {
            if (aa.Trim() != "")
            {
                try
                {
                    if (com)
                        return Regex.Replace(Roundup(aa, 0), @"(?<=\d)(?=(\d\d\d)+$)", ",");
                    else
                        return Mathup(aa, 0);
                }
                catch (Exception ex)
                {
                    Dbconn.exception(ex.ToString());
                }
            }
            return aa;
        }
        /// <summary>
        /// Removes every comma, undoing com's grouping while keeping the decimal point.
        /// </summary>
        public string decom(string str)
		{
			return str.Replace(",", "");
		}
        //#########################################################
        private void Datetime_start_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
			try
			{
                // On F12 it posts WM_KEYDOWN (0x100) for virtual key 115, which is F4, with repeat
                // count 1 and scan code 62 in lParam. The standard Windows picker opens its
                // drop-down calendar on F4.
                if (e.KeyCode == Keys.F12)
                    SendMessage(((DateTimePicker)sender).Handle, 0x100U, 115, 1 + (62 << 16));

			}
			catch (Exception ex)
			{
                Dbconn.exception(ex.ToString());
			}
        }
        #region COMPANY SEARCH
        /// <summary>
        /// A sender whose type name is "Button" opens the search with an empty filter; any other
        /// sender prefills it with the textbox text. The name and number are copied only on OK with
        /// a non-empty select_num.
        /// </summary>
        private void Button_31_Click(object sender, EventArgs e)
        {
            try
            {
                MULTISEARCH inst;
                if (sender.GetType().Name == "Button")
                    inst = new MULTISEARCH("거래처" + type, "", Dbconn);
                else
                    inst = new MULTISEARCH("거래처" + type, Textbox_01.Text, Dbconn);
                inst.ShowDialog(this);
                if (inst.DialogResult == DialogResult.OK)
                {
                    if (inst.select_num != "")
                    {
                        // Text is assigned before o_num, so a TextChanged handler that clears
                        // o_num, such as Textbox_onum_TextChanged, cannot wipe the new number.
                        Textbox_01.Text = inst.selectname;
                        o_num = inst.select_num; 
                    }
                }
                inst = null;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }
        #endregion
        #region onum
        private void Textbox_onum_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the text clears the stored company number, so a typed-over name does not
            // keep the previous company's number.
            o_num = "";
        }
        #endregion
        #region quicksearch
        private void Listbox_01_MouseUp(object sender, MouseEventArgs e)
        {
            if (Listbox_01.Items.Count != 0)
            {
                if (Listbox_01.SelectedItems.Count != 0)
                {
                    // quick_num is filled in the same order as the list items, so SelectedIndex
                    // reads the matching company number.
                    o_num = quick_num[Listbox_01.SelectedIndex].ToString();
                    Textbox_01.Text = Listbox_01.SelectedItem.ToString();
                    if (Listbox_01.Visible)
                        Listbox_01.Visible = false;
                    Button_ok.Focus();
                }
            }
        }
        private void Listbox_01_SelectedValueChanged(object sender, EventArgs e)
        {
            if (Listbox_01.SelectedIndex != -1)
            {
                Textbox_01.Text = Listbox_01.SelectedItem.ToString();
                Textbox_01.SelectAll();
            }
        }
        /// <summary>
        /// Enter accepts the selected company and moves focus to Button_ok. Up on the first item
        /// returns focus to the textbox. Any key while nothing is selected hides the list and
        /// focuses the textbox.
        /// </summary>
        private void Listbox_01_KeyUp(object sender, KeyEventArgs e)
        {
            if (Listbox_01.SelectedIndex != -1)
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (Listbox_01.SelectedItems.Count != 0)
                    {
                        o_num = quick_num[Listbox_01.SelectedIndex].ToString();
                        Textbox_01.Text = Listbox_01.SelectedItem.ToString();
                        Listbox_01.Visible = false;
                        Button_ok.Focus();
                    }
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
        private void Listbox_01_Leave(object sender, EventArgs e)
        {
            // The list hides when focus leaves it for anywhere except the textbox, so moving
            // between the two keeps it open.
            if (!Textbox_01.Focused)
                Listbox_01.Visible = false;
        }
        private void Textbox_01_Leave(object sender, EventArgs e)
        {
            if (!Listbox_01.Focused)
            {
                if (Listbox_01.Visible)
                    Listbox_01.Visible = false;
            }
        }
        private void Textbox_01_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // ProcessKey arrives while an IME is composing, so the search is skipped until a
                // character is complete.
                if (e.KeyCode == Keys.ProcessKey)
                {
                    return;
                }

                // Up enters the list only when it is already visible, while Down focuses it in any
                // case; both select the first item if there is one.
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
                    Listbox_01.Focus();
                    if (Listbox_01.Items.Count != 0)
                        Listbox_01.SelectedItem = Listbox_01.Items[0];
                }
                else if (e.KeyCode == Keys.F12)//찾기
                {
                    try
                    {

                        MULTISEARCH inst;
                        if (sender.GetType().Name == "Button")
                            inst = new MULTISEARCH("거래처" + o_type,"", Dbconn);
                        else
                            inst = new MULTISEARCH("거래처" + o_type, Textbox_01.Text, Dbconn);
                        inst.ShowDialog(this);
                        if (inst.DialogResult == DialogResult.OK)
                        {
                            if (inst.select_num != "")
                            {
                                Textbox_01.Text = inst.selectname;
                                o_num = inst.select_num;
                            }
                        }
                        inst = null;


                    }
                    catch (Exception ex)
                    {
                        this.Dbconn.exception(ex.ToString());
                    }
                }
                else if (e.KeyCode == Keys.Return)//입력
                {
                    Listbox_01.Visible = false;
                    Button_ok.Focus();
                }
                else
                {

                    try
                    {
                        // Every other key reruns the quick search: the list is cleared, and when
                        // the text is not blank quick_search_office is queried with the text and
                        // o_type. Each result row adds its first column to quick_num and its
                        // "name" column to the list. The list is shown even when no rows come
                        // back.
                        Listbox_01.Items.Clear();
                        if (Textbox_01.Text.Trim() != "")
                        {
                            DataTable t_r = new DataTable("aaa");
                            t_r = Dbconn.quick_search_office(Textbox_01.Text, o_type, 0);
                            if (t_r.Rows.Count != 0)
                            {
                                quick_num = new int[t_r.Rows.Count];
                                for (int i = 0; i < t_r.Rows.Count; i++)
                                {
                                    quick_num[i] = Convert.ToInt32(t_r.Rows[i][0].ToString());
                                    Listbox_01.Items.Add(t_r.Rows[i]["name"]);
                                }
                            }
                            Listbox_01.Visible = true;

                        }
                        else
                        {
                            if (Listbox_01.Visible)
                                Listbox_01.Visible = false;

                        }
                    }
                    catch (Exception ex)
                    {
                        this.Dbconn.exception(ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }
        #endregion
        private void showitem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                DevExpress.XtraBars.BarCheckItem button = e.Item as DevExpress.XtraBars.BarCheckItem;
                if (button == null) return;

                // A checked item stores i + 1, its row position plus one, as the visible value,
                // and an unchecked item stores "-1". ColumnGetVisible is called once the loop
                // ends.
                for (int i = 0; i < ds.Tables[xml_type].Rows.Count; i++)
                {
                    if (ds.Tables[xml_type].Rows[i]["item"].ToString() == button.Caption)
                    {

                        if (button.Checked)
                        {
                            ds.Tables[xml_type].Rows[i]["visible"] = i + 1;
                        }
                        else
                        {
                            ds.Tables[xml_type].Rows[i]["visible"] = "-1";
                        }
                        break;
                    }
                }
                ColumnGetVisible();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_quick_Click(object sender, System.EventArgs e)
        {
            // Sets the range to the month ending now. AddMonths clamps the day, so day 31 becomes
            // the last day of a shorter previous month; the grid then reloads.
            this.Datetime_end.DateTime = DateTime.Now;
            Datetime_start.DateTime = Datetime_end.DateTime.AddMonths(-1);
            fill_data();
        }

        private void Panel_wait_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SolidBrush myBrush = new SolidBrush(System.Drawing.Color.Black);
            // Draws the two wait messages at fixed pixel offsets in the form's font each time
            // Panel_wait repaints.
            e.Graphics.DrawString("처리중입니다.", this.Font, myBrush, 80F, 10F);
            e.Graphics.DrawString("잠시만 기다려 주십시요...", this.Font, myBrush, 50F, 28F);
        }
	}
}
