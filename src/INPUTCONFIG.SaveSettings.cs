/*
 * Backs up the database and saves the settings dialog. The folder buttons fill the backup and
 * database path boxes. The backup button copies office.mdb from the database folder to a
 * timestamped file. OK checks the SMS and web-ID inputs, saves payroll settings, then calls
 * xml_write. xml_write rebuilds probe.xml from the controls and from values read back out of the
 * old file, then writes the office details to the database through Dbconn.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace selvalin
{
    public partial class INPUTCONFIG : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Lets the user pick a backup folder, starting at the desktop; the chosen path goes into
        /// Textbox_basic_backup only when the dialog returns OK, so cancelling keeps the old value.
        /// </summary>
        private void Button_file_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog filebrowser = new FolderBrowserDialog();

                filebrowser.RootFolder = Environment.SpecialFolder.Desktop;
                if (filebrowser.ShowDialog() == DialogResult.OK) {
                    Textbox_basic_backup.Text = filebrowser.SelectedPath.ToString();
                }

                filebrowser.Dispose();
            }
            catch (Exception ex)
            {
                // Errors in this handler go to the form's exception helper as full text and are
                // not shown as a backup failure.
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// The backup target is built from the backup box and the current time to the minute. For
        /// example, folder C:\bk at 14:05 on a given day gives C:\bk\&lt;yyyyMMddHHmm&gt;, with a
        /// suffix added by the loop below.
        /// </summary>
        private void Button_backup_Click(object sender, EventArgs e)
        {
            string temp = "";
            string temp2 = "";
            int num = 0;

            try
            {
                // Also stores the backup path in the shared field folder, so other members see the
                // last folder used here.
                folder = Textbox_basic_backup.Text;
                temp = folder + "\\" + DateTime.Now.ToString("yyyyMMddHHmm");
                temp2 = temp;
                // The counter starts at 0, so the first clash gives <stamp>_0, the next <stamp>_1,
                // and so on; the suffix is always added to the bare stamp, never stacked.
                while (File.Exists(temp2 + ".pck"))
                {
                    temp2 = temp + "_" + num.ToString();
                    num++;
                }
                temp2 = temp2 + ".bak";
                // Textbox_basic_db holds the database folder (xml_loading strips the file name), so
                // the source is office.mdb in it. With overwrite set to true, an existing target of
                // the same name is replaced.
                File.Copy(Textbox_basic_db.Text + "\\office.mdb", temp2, true);
                // Success is reported only if the target file exists after the copy; any exception
                // from the path build or copy shows the failure message instead.
                if (File.Exists(temp2)) MessageBox.Show("성공적으로 백업되었습니다.");
            }
            catch
            {
                MessageBox.Show("백업에 실패하였습니다.");
            }
        }

        /// <summary>
        /// Switching the workplace database needs confirmation first, because the prompt warns that
        /// windows already open will be closed; answering No leaves everything unchanged.
        /// </summary>
        private void Button_db_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("사업장을 바꾸시면 기존에 열려있던 창들은 그대로 닫혀집니다.\n변경하시겠습니까?"
                    , "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                FolderBrowserDialog filebrowser = new FolderBrowserDialog();

                filebrowser.RootFolder = Environment.SpecialFolder.Desktop;

                try
                {
                    // The browser is preset to the current database folder; if that fails, the
                    // error is reported and the dialog still opens from the desktop root.
                    filebrowser.SelectedPath = Textbox_basic_db.Text;
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                if (filebrowser.ShowDialog() == DialogResult.OK)
                {
                    Textbox_basic_db.Text = filebrowser.SelectedPath.ToString();   
                    // change_db marks that a new database folder was chosen in this session; it is
                    // set only on OK and is never cleared here.
                    change_db = true;
                }

                filebrowser.Dispose();
            }


        }

        private void Button_office_search_Click(object sender, EventArgs e)
        {
            // Loads the zipcode search page from the service home URL into the embedded browser;
            // the result is not read in this handler.
            webBrowser.Navigate(CallApiService.strHomeUrl + "zipcode_new.html");
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Types 1, 2 and 10 skip the SMS and fax checks; every other type goes through
                // them before saving.
                if (types != 1 && types != 2 && types != 10)
                {
                    //문자전송사용을 체크하였으면 
                    if (chk_SMS_TAX.Checked)
                    {
                        // 문자발신번호가 등록되지 않았으면 메시지를 띄우고 등록창을 띄운다.
                        if (tb_sms_sender.Text == "")
                        {
                            // With automatic SMS turned on but no sender number, the save stops
                            // here. The SMS tab is shown and the registration handler runs, so OK
                            // has to be pressed again after registering.
                            MessageBox.Show(string.Format("문자자동발신을 위한 발신번호가 등록되어 있지 않습니다.\r\n\r\n발신번호 등록후 사용이 가능합니다."), "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            Tabcontrol.SelectedTabPage = Page_sms;
                            btn_sms_regi_Click(sender, e);
                            return;
                        }

                        // Each empty SMS template gets a default message built from the office
                        // trade name, so the saved templates are never blank while SMS is enabled.
                        if (tb_sms_content1.Text == "") tb_sms_content1.Text = string.Format("{0}에서 세금계산서가 발송되었습니다.\r\n확인바랍니다.", Textbox_office_names.Text);
                        if (tb_sms_content2.Text == "") tb_sms_content2.Text = string.Format("{0}에서 수정세금계산서가 발송되었습니다.\r\n확인바랍니다.", Textbox_office_names.Text);
                        if (tb_sms_content3.Text == "") tb_sms_content3.Text = string.Format("{0}에서 계산서가 발송되었습니다.\r\n확인바랍니다.", Textbox_office_names.Text);
                        if (tb_sms_content4.Text == "") tb_sms_content4.Text = string.Format("{0}에서 수정계산서가 발송되었습니다.\r\n확인바랍니다.", Textbox_office_names.Text);
                    }

                    //팩스 체크
                    if (chk_SMS_FAX.Checked)
                    {
                        // With fax notices on and no fax number given, the office fax is used; if
                        // that is empty too, the placeholder 0000-0000 is stored.
                        if (txt_SMS_FAX.Text == "")
                        {
                            if (Textbox_office_fax.Text == "")
                                txt_SMS_FAX.Text = "0000-0000";
                            else
                                txt_SMS_FAX.Text = Textbox_office_fax.Text;
                        }

                        if (tb_sms_contentFAX.Text == "")
                            tb_sms_contentFAX.Text = string.Format("{0}에서 팩스가 전송되었습니다.\r\n확인바랍니다.", Textbox_office_names.Text);
                    }
                }
                else if (types != 0 && types != 5 && types != 10 && Textbox_office_web_id.Text == "" && chkMessage)
                {
                    // The else branch runs only for types 1, 2 or 10, and 10 is excluded again, so
                    // this prompt covers types 1 and 2 with an empty web ID. Clearing chkMessage
                    // means the prompt appears once, and the next OK press saves without it.
                    chkMessage = false;
                    MessageBox.Show(string.Format("이지판매재고관리 홈페이지 회원가입시 2000포인트를 증정합니다.\r\n\r\n회원가입시 입력하신 아이디를 웹아이디에 입력하세요.\r\n\r\n * 포인트사용 : 전자세금계산서 발송, 거래명세서 이메일 전송, 팩스, 문자전송"), "웹아이디를 입력해 주세요");
                    Textbox_office_web_id.Focus();
                    return;
                }

                // Runs before the XML is written; if it throws, neither the file nor the database
                // is updated and the dialog stays open. Types 1 and 2 have no payroll page to save.
                if (types != 1 && types != 2) save_admin_salary();

                // 이 자료 저장을 체크하면 백업 카운트를 한회로 변경 한다.
                if (ChkDataSaveInfo.Checked) Checkbox_basic_backup.Checked = true;
                
                // xml_write catches its own exceptions, so the dialog still returns OK and closes
                // even if the file or database write failed; only errors from the steps above keep
                // it open.
                xml_write();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        #region 환경단정보 XML 파일 쓰기
        /// <summary>
        /// Rewrites probe.xml in full from the form, keeping values this form does not edit (print
        /// positions, statement column widths, order window position) by copying them from the
        /// file's previous contents.
        /// </summary>
        private void xml_write()
        {
            int secuOn = 0;
            try
            {
                DataSet Table1 = new DataSet();
                // The old file must be read before the writer below is created on the same path,
                // because creating the writer truncates the file and its old values would be lost.
                Table1.ReadXml(Application.StartupPath.ToString() + "\\probe.xml");
                tw = new XmlTextWriter(Application.StartupPath.ToString() + "\\probe.xml", null);
                tw.Formatting = System.Xml.Formatting.Indented;
                // The element order below, basic, print, tran, barcode, order, mobile, is the
                // layout of the saved file; the text in trailing comments names each setting.
                tw.WriteStartDocument();

                tw.WriteStartElement("probe");
                tw.WriteStartElement("basic"); 	// basic  
                tw.WriteElementString("dot_unit", Combobox_basic_num_unit.SelectedIndex.ToString());             //DNOT    
                tw.WriteElementString("dot_price", Combobox_basic_num_price.SelectedIndex.ToString());           //PNOT    
                tw.WriteElementString("dot_process_unit", Combobox_basic_process_unit.SelectedIndex.ToString()); //WDNOT    
                tw.WriteElementString("dot_process_price", Combobox_basic_process_price.SelectedIndex.ToString());      //WPNOT    
                // Stock mode is stored one-based while the other combo settings are raw indices:
                // SelectedIndex 0 is saved as 1.
                tw.WriteElementString("stock", (Combobox_basic_stock.SelectedIndex + 1).ToString());             //MJ
                tw.WriteElementString("message", Combobox_masseage.SelectedIndex.ToString());           // RESULT                
                // Check boxes are saved through bool.ToString, so the file holds True or False
                // rather than 1 or 0 in this section.
                tw.WriteElementString("backup", Checkbox_basic_backup.Checked.ToString());              //BACK_ONOFF
                tw.WriteElementString("taxdefault", Combo_tax.SelectedIndex.ToString());                //TAX_DEFAULT
                tw.WriteElementString("tax_add", Checkbox_basic_tax_add.Checked.ToString());
                tw.WriteElementString("auto_card_amount", Checkbox_auto_card_amount.Checked.ToString());
                tw.WriteElementString("show_stock", Checkbox_show_stock.Checked.ToString());            //SHOW_STOCK
                tw.WriteElementString("search_lang", Combobox_etc_lang.SelectedIndex.ToString());       //KOR_ENG                
                tw.WriteElementString("search_pcode", search_pcode);                                    //FIND_PCODE
                tw.WriteElementString("search_pname", search_pname);
                tw.WriteElementString("search_pbacode", search_pbacode);
                tw.WriteElementString("search_standard", search_standard);
                tw.WriteElementString("search_dstandard", search_dstandard);
                tw.WriteElementString("select", num);
                // Dbconn.nums, names and offices are read as parallel lists by index, so they must
                // have equal lengths. Each office becomes an office element inside basic, with its
                // number and name as attributes and its folder text as content.
                for (int i = 0; i < Dbconn.nums.Count; i++)
                {
                    tw.WriteStartElement("office");
                    tw.WriteAttributeString("num", Dbconn.nums[i].ToString());
                    // Only for the currently selected office (num) and a positive types value, the
                    // edited trade name replaces the name both in the Dbconn list and in the file;
                    // every other entry is written unchanged.
                    if (types > 0 && Dbconn.nums[i].ToString() == num)
                    {
                        Dbconn.names[i] = Textbox_office_names.Text;
                        tw.WriteAttributeString("name", Textbox_office_names.Text);
                    }
                    else
                    {
                        tw.WriteAttributeString("name", Dbconn.names[i].ToString());
                    }
                    tw.WriteString(Dbconn.offices[i].ToString());
                    tw.WriteEndElement();
                }
                // Closes basic, so the office elements stay nested inside that section.
                tw.WriteEndElement();
                tw.WriteStartElement("print");	//print
                // Page edge and margin values come from the first row of the old print table; if
                // that table or row is missing, the exception ends the whole save.
                tw.WriteElementString("top", Table1.Tables["print"].Rows[0]["top"].ToString());               //TOP
                tw.WriteElementString("buttom", Table1.Tables["print"].Rows[0]["buttom"].ToString());         //BUTTOM
                tw.WriteElementString("left", Table1.Tables["print"].Rows[0]["left"].ToString());             //LEFT
                tw.WriteElementString("right", Table1.Tables["print"].Rows[0]["right"].ToString());           //RIGHT
                tw.WriteElementString("margin_top", Table1.Tables["print"].Rows[0]["margin_top"].ToString());                        //M_TOP
                tw.WriteElementString("margin_left", Table1.Tables["print"].Rows[0]["margin_left"].ToString());                          //M_LEFT
                // Files without the tax margin columns get 0 for both, so a file saved without
                // them gains the fields on its next save.
                if (Table1.Tables["print"].Columns.Contains("tax_margin_top"))
                {
                    tw.WriteElementString("tax_margin_top", Table1.Tables["print"].Rows[0]["tax_margin_top"].ToString());
                }
                else
                {
                    tw.WriteElementString("tax_margin_top", "0");
                }
                if (Table1.Tables["print"].Columns.Contains("tax_margin_left"))
                {
                    tw.WriteElementString("tax_margin_left", Table1.Tables["print"].Rows[0]["tax_margin_left"].ToString());
                }
                else
                {
                    tw.WriteElementString("tax_margin_left", "0");
                }

                // An empty header or footer box is stored as a single space, so these elements
                // always have content.
                if (Textbox_print_1.Text != "") tw.WriteElementString("first", Textbox_print_1.Text); else tw.WriteElementString("first", " ");   //PRINT1
                if (Textbox_print_2.Text != "") tw.WriteElementString("second", Textbox_print_2.Text); else tw.WriteElementString("second", " "); //PRINT2
                if (Textbox_print_3.Text != "") tw.WriteElementString("third", Textbox_print_3.Text); else tw.WriteElementString("third", " ");   //PRINT3
                if (Textbox_print_4.Text != "") tw.WriteElementString("force", Textbox_print_4.Text); else tw.WriteElementString("force", " ");   //PRINT4
                if (Textbox_print_5.Text != "") tw.WriteElementString("fifth", Textbox_print_5.Text); else tw.WriteElementString("fifth", " ");   //PRINT5
                tw.WriteElementString("autocash", Checkbox_auto_cash.Checked.ToString());              //AUTO_CASH
                tw.WriteElementString("vertical", Checkbox_print_vertical.Checked.ToString());         //PRINT_POR
                tw.WriteElementString("colors", Checkbox_print_color.Checked.ToString());              //PRINT_GRA
                tw.WriteElementString("preview", Checkbox_print_preview.Checked.ToString());           //PRINT_PRE
                tw.WriteElementString("billalert", Checkbox_billalert.Checked.ToString());           //BILL_ALERT
                tw.WriteElementString("remainunit", Checkbox_remainunit.Checked.ToString());           //remainunit
                tw.WriteElementString("limitprice", Checkbox_limitprice.Checked.ToString());           //limitprice

                tw.WriteElementString("stackprice", Checkbox_stack_price.Checked.ToString());           //STACK_PRICE
                tw.WriteElementString("exitcheck", Checkbox_exitcheck.Checked.ToString());           //EXIT_CHECK
                tw.WriteElementString("business_sum_visible", Checkbox_business_sum_visible.Checked.ToString());

                tw.WriteEndElement();
                tw.WriteStartElement("tran"); //거래명세서
                // The statement options are taken from the list items by fixed position, so
                // Listview_tran needs at least ten items in this order, and Listview_tax at least
                // five below.
                tw.WriteElementString("tranremain1", Listview_tran.Items[0].Checked.ToString());
                tw.WriteElementString("tranremain2", Listview_tran.Items[1].Checked.ToString());
                tw.WriteElementString("tranremain3", Listview_tran.Items[2].Checked.ToString());
                tw.WriteElementString("tranuser", Listview_tran.Items[3].Checked.ToString());
                tw.WriteElementString("tranpage", Listview_tran.Items[4].Checked.ToString());
                tw.WriteElementString("trantax", Listview_tran.Items[5].Checked.ToString());
                tw.WriteElementString("tranpreview", Listview_tran.Items[6].Checked.ToString());
                tw.WriteElementString("trantool", Listview_tran.Items[7].Checked.ToString());
                tw.WriteElementString("trannumber", Listview_tran.Items[8].Checked.ToString());
                tw.WriteElementString("tranaccepter", Listview_tran.Items[9].Checked.ToString());
                tw.WriteElementString("tranresult", Combo_tresult.SelectedIndex.ToString());
                tw.WriteElementString("tranmemocheck", Check_tmemo.Checked.ToString());
                try
                {
                    // Column widths for the statement are not edited on this form; they are copied
                    // from the old file's tran row.
                    tw.WriteElementString("p_code", Table1.Tables["tran"].Rows[0]["p_code"].ToString());
                    tw.WriteElementString("p_name", Table1.Tables["tran"].Rows[0]["p_name"].ToString());
                    tw.WriteElementString("p_stan", Table1.Tables["tran"].Rows[0]["p_stan"].ToString());
                    tw.WriteElementString("p_dstan", Table1.Tables["tran"].Rows[0]["p_dstan"].ToString());
                    tw.WriteElementString("p_unit", Table1.Tables["tran"].Rows[0]["p_unit"].ToString());
                    tw.WriteElementString("p_count", Table1.Tables["tran"].Rows[0]["p_count"].ToString());
                    tw.WriteElementString("p_price", Table1.Tables["tran"].Rows[0]["p_price"].ToString());
                    tw.WriteElementString("p_gong", Table1.Tables["tran"].Rows[0]["p_gong"].ToString());
                    tw.WriteElementString("p_tax", Table1.Tables["tran"].Rows[0]["p_tax"].ToString());
                    tw.WriteElementString("p_memo", Table1.Tables["tran"].Rows[0]["p_memo"].ToString());
                    // tranfont is copied only when the old file has it; the fallback block below
                    // writes no tranfont at all.
                    if (Table1.Tables["tran"].Columns.Contains("tranfont"))
                        tw.WriteElementString("tranfont", Table1.Tables["tran"].Rows[0]["tranfont"].ToString());
                }
                catch
                {
                    // Reached when the old tran table, row or any width column is missing; fixed
                    // default widths are written instead.
                    tw.WriteElementString("p_code", "1.2");
                    tw.WriteElementString("p_name", "4.2");
                    tw.WriteElementString("p_stan", "9.0");
                    tw.WriteElementString("p_dstan", "50.0");
                    tw.WriteElementString("p_unit", "11.0");
                    tw.WriteElementString("p_count", "9.5");
                    tw.WriteElementString("p_price", "12.0");
                    tw.WriteElementString("p_gong", "15.5");
                    tw.WriteElementString("p_tax", "18.5");
                    tw.WriteElementString("p_memo", "20.0");
                }
                // An empty or whitespace-only memo is stored as one space; otherwise the text is
                // saved untrimmed.
                if (Text_tmemo.Text.Trim() == "") tw.WriteElementString("tranmemo", " "); else tw.WriteElementString("tranmemo", Text_tmemo.Text);   //TEXT_BILL
                tw.WriteElementString("taxpreview", Listview_tax.Items[0].Checked.ToString());
                tw.WriteElementString("taxtool2", Listview_tax.Items[1].Checked.ToString());
                tw.WriteElementString("taxtool", Listview_tax.Items[2].Checked.ToString());
                tw.WriteElementString("taxnumber", Listview_tax.Items[3].Checked.ToString());
                tw.WriteElementString("taxitem", Combo_taxitem.SelectedIndex.ToString());
                tw.WriteElementString("taxuser", Listview_tax.Items[4].Checked.ToString());
                tw.WriteElementString("tform", Combo_tform.SelectedIndex.ToString());
                tw.WriteEndElement();
                // barcode
                tw.WriteStartElement("barcode");
                tw.WriteElementString("sunit1", Combo_sunit1.SelectedIndex.ToString());    //PROD_BARUNIT1
                tw.WriteElementString("sunit2", Combo_sunit2.SelectedIndex.ToString());    //PROD_BARUNIT2
                // With no product barcode office chosen, a space and office number 0 are written;
                // otherwise the office_num field supplies the number, so it must be set whenever
                // Text_soffice has a name.
                if (Text_soffice.Text.Trim() == "")
                {
                    tw.WriteElementString("soffice", " "); //PROD_SOFF
                    tw.WriteElementString("sofficenum", "0"); //PROD_SOFF_NUM
                }
                else
                {
                    tw.WriteElementString("soffice", Text_soffice.Text); //PROD_SOFF
                    tw.WriteElementString("sofficenum", office_num); //PROD_SOFF_NUM
                }
                tw.WriteElementString("sbarcode", Combo_sselect.SelectedIndex.ToString());    //PROD_BAR
                tw.WriteElementString("sadd", Combo_saddproduct.SelectedIndex.ToString());
                
                tw.WriteElementString("bunit1", Combo_bunit1.SelectedIndex.ToString());    //CUST_BARUNIT1
                tw.WriteElementString("bunit2", Combo_bunit2.SelectedIndex.ToString());    //CUST_BARUNIT2
                // Same rule for the customer barcode office, with office_num1 as the number.
                if (Text_boffice.Text.Trim() == "")
                {
                    tw.WriteElementString("boffice", " "); //CUST_SOFF
                    tw.WriteElementString("bofficenum", "0"); //CUST_SOFF_NUM
                }
                else
                {
                    tw.WriteElementString("boffice", Text_boffice.Text); //CUST_SOFF
                    tw.WriteElementString("bofficenum", office_num1); //CUST_SOFF_NUM
                }
                tw.WriteElementString("bbarcode", Combo_bselect.SelectedIndex.ToString());    //CUST_BAR
                tw.WriteElementString("badd", Combo_baddproduct.SelectedIndex.ToString());
                tw.WriteElementString("barcode_use", Checkbox_barcode_use.Checked.ToString());    //BARCODE_USE
                tw.WriteEndElement();

                tw.WriteStartElement("order");	//accept order
                try
                {
                    // The order window position is copied when the old file has an order section;
                    // otherwise, or on any read error, 10,10 is written.
                    if (Table1.Tables.Contains("order"))
                    {
                        tw.WriteElementString("order_left",Table1.Tables["order"].Rows[0]["order_left"].ToString());
                        tw.WriteElementString("order_top",Table1.Tables["order"].Rows[0]["order_top"].ToString());
                    }
                    else
                    {
                        tw.WriteElementString("order_left","10");
                        tw.WriteElementString("order_top","10");
                    }
                }
                catch
                {
                    tw.WriteElementString("order_left",  "10");
                    tw.WriteElementString("order_top",   "10");
                }
                tw.WriteEndElement();

                tw.WriteStartElement("mobile");
                try
                {
                    if (Table1.Tables.Contains("mobile"))
                    {
                        // The mobile setting is saved as 1 or 0 from the check box in all three
                        // paths, whatever the old file held.
                        tw.WriteElementString("use", chkMobile_YN.Checked ? "1" : "0");
                    }
                    else
                    {
                        tw.WriteElementString("use", chkMobile_YN.Checked ? "1" : "0");
                    }
                }
                catch
                {
                    tw.WriteElementString("use", chkMobile_YN.Checked ? "1" : "0");
                }

                tw.WriteEndElement();



                // Closing the writer flushes and releases probe.xml before the database write, so
                // the file is complete even if that write fails.
                tw.Close();

                // The database call takes the security switch as an int, 1 for on and 0 for off.
                if (Checkbox_secu_on.Checked == true) secuOn = 1; else secuOn = 0;
                // An empty memo is replaced with a default word before saving, and the text box
                // shows it too.
                if (txt_etc_memo.Text.Trim() == "")
                    txt_etc_memo.Text = "메모";

                // Stores the office details, security login, image bytes, SMS templates and
                // sender, fax number and option flags for the current office. The SMS, fax and
                // data-save flags are passed as 1 or 0 strings.
                Dbconn.Db_admin_input(Textbox_office_names.Text, Textbox_office_name.Text, Textbox_office_number.Text, Textbox_office_part.Text,
                    Textbox_office_item.Text, Textbox_office_tel.Text, Textbox_office_fax.Text, Textbox_office_address1.Text,
                    Textbox_office_address2.Text, Textbox_office_mail.Text, secuOn, Textbox_secu_id.Text, Textbox_secu_pass.Text, Textbox_office_zipcode.Text,
                    Textbox_office_web_id.Text, txt_etc_memo.Text, byteImage,
                    tb_sms_content1.Text, tb_sms_content2.Text, tb_sms_content3.Text, tb_sms_content4.Text, tb_sms_contentFAX.Text, 
                    chk_SMS_TAX.Checked ? "1" : "0", 
                    chk_SMS_FAX.Checked ? "1" : "0",
                    tb_sms_sender.Text,
                    txt_SMS_FAX.Text,
                    ChkDataSaveInfo.Checked ? "1" : "0");
                // The fax helper's web ID is refreshed only after the database call succeeds; if
                // the call throws, it keeps its old value.
                clsEasyFax.WebID = Textbox_office_web_id.Text;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }
        #endregion
    }
}
