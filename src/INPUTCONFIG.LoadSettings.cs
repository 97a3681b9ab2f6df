/*
 * Fills the INPUTCONFIG settings form in two passes: first from probe.xml in the application
 * folder, then from the first row that Dbconn.Db_load_admin returns. xml_loading sets a few
 * defaults and then streams the XML with the XmlTextReader held in the tr field. It switches on
 * each element name to write one control or field, so a bad value in one element is reported
 * through exception and skipped while loading goes on. The office text fields that the XML fills
 * are overwritten by the database row when a row exists. The fields num, office_num, office_num1,
 * the search_* strings and byteImage hold state outside this method, and ShowImage runs last, once
 * byteImage is settled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;

namespace selvalin
{
    public partial class INPUTCONFIG : XtraForm
    {
        /// <summary>
        /// Loads every setting into the form. When the admin table has no rows it returns early,
        /// without calling ShowImage or attaching the ChkDataSaveInfo handler. Any failure outside
        /// a single element's handling ends the whole method through the outer catch.
        /// </summary>
        private void xml_loading()
        {
            // Defaults are set before reading so they hold when the file lacks the matching
            // element. tranaccepter can later set item 9 either way, taxuser can only clear item
            // 4, and stackprice can set the stack-price box either way.
            Listview_tran.Items[9].Checked = true;
            Listview_tax.Items[4].Checked = true;
            Checkbox_stack_price.Checked = true;
            // Scratch buffer reused by every free-text case below that flattens line breaks before
            // showing the text.
            var chk = "";

            try
            {
                // The file is looked up in the application's startup folder, not the current
                // directory. tr is a class field rather than a local.
                tr = new XmlTextReader(Application.StartupPath + "\\probe.xml");
                // With no resolver, the reader does not fetch external resources such as DTDs or
                // external entities referenced by the file.
                tr.XmlResolver = null;

                // Walks every node in document order. Only element start nodes are dispatched, so
                // text, whitespace and end tags reach no case directly.
                while (tr.Read())
                {
                    if (tr.NodeType == XmlNodeType.Element)
                    {
                        // Per-element guard: any exception thrown inside a case, such as a Convert
                        // failure or a rejected SelectedIndex, is reported through exception and
                        // the loop moves on to the next node. One bad value therefore does not
                        // stop later settings from loading, and the target keeps its previous
                        // state.
                        try
                        {
                            // Matching uses the element name alone, whatever its parent or depth,
                            // so two elements with the same name both write the same target and
                            // the later one wins. Each case advances once with tr.Read() and takes
                            // tr.Value as the element's text, which assumes that text is the
                            // element's first child node.
                            switch (tr.Name)
                            {
                                    #region "xml 설정값 불러오기"

                                // Convert.ToBoolean accepts True or False in any letter case. Any
                                // other text throws and is handled by the guard, leaving the
                                // checkbox as it was; the other Convert.ToBoolean cases below
                                // behave the same.
                                case "backup":
                                    tr.Read();
                                    Checkbox_basic_backup.Checked = Convert.ToBoolean(tr.Value);
                                    break;
                                case "dot_unit":
                                    tr.Read();
                                    // A stored 3 maps to index 2, and any other number is used as
                                    // the index directly: 3 gives 2, 2 gives 2 and 1 gives 1, so
                                    // the values 2 and 3 select the same entry.
                                    if (Convert.ToInt32(tr.Value.ToString()) == 3)
                                    {
                                        Combobox_basic_num_unit.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        Combobox_basic_num_unit.SelectedIndex = Convert.ToInt32(tr.Value.ToString());
                                    }
                                    break;
                                case "dot_price":
                                    tr.Read();
                                    // Same mapping as dot_unit: 3 selects index 2, and every other
                                    // number is used as the index itself.
                                    if (Convert.ToInt32(tr.Value.ToString()) == 3)
                                    {
                                        Combobox_basic_num_price.SelectedIndex = 2;
                                    }
                                    else
                                    {
                                        Combobox_basic_num_price.SelectedIndex = Convert.ToInt32(tr.Value.ToString());
                                    }
                                    break;
                                case "dot_process_unit":
                                    tr.Read();
                                    // The stored number is the index as-is, with no remapping of
                                    // 3, unlike dot_unit and dot_price.
                                    Combobox_basic_process_unit.SelectedIndex = Convert.ToInt32(tr.Value.ToString());
                                    break;
                                case "dot_process_price":
                                    tr.Read();
                                    Combobox_basic_process_price.SelectedIndex =
                                        Convert.ToInt32(tr.Value.ToString());
                                    break;
                                case "stock":
                                    tr.Read();
                                    // The stored value is one-based: 1 selects index 0 and 3
                                    // selects index 2.
                                    Combobox_basic_stock.SelectedIndex = Convert.ToInt32(tr.Value.ToString()) - 1;
                                    break;
                                case "message":
                                    tr.Read();
                                    Combobox_masseage.SelectedIndex = Convert.ToInt32(tr.Value.ToString());
                                    break;
                                case "exitcheck":
                                    tr.Read();
                                    Checkbox_exitcheck.Checked = Convert.ToBoolean(tr.Value);
                                    break;
                                case "autocash":
                                    tr.Read();
                                    try
                                    {
                                        // Only the exact text True checks the box, so lowercase
                                        // true or any other text clears it. This differs from the
                                        // Convert.ToBoolean cases, which ignore letter case.
                                        if (tr.Value == "True")
                                        {
                                            Checkbox_auto_cash.Checked = true;
                                        }
                                        else
                                        {
                                            Checkbox_auto_cash.Checked = false;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        exception(ex.ToString());
                                    }
                                    break;
                                case "preview":
                                    tr.Read();
                                    // Same exact True test as autocash, so any other value clears
                                    // print preview.
                                    if (tr.Value == "True")
                                    {
                                        Checkbox_print_preview.Checked = true;
                                    }
                                    else
                                    {
                                        Checkbox_print_preview.Checked = false;
                                    }
                                    break;
                                case "billalert":
                                    tr.Read();
                                    Checkbox_billalert.Checked = Convert.ToBoolean(tr.Value);
                                    break;
                                case "show_stock":
                                    tr.Read();
                                    Checkbox_show_stock.Checked = Convert.ToBoolean(tr.Value);
                                    break;
                                case "search_lang":
                                    tr.Read();
                                    // The stored number is the language combo index directly.
                                    // Non-numeric text throws in Convert.ToInt32 and the guard
                                    // leaves the combo unchanged.
                                    Combobox_etc_lang.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "search_pcode":
                                    tr.Read();
                                    // search_pcode through search_dstandard store the raw element
                                    // text in fields rather than controls. They are not validated
                                    // or trimmed here.
                                    search_pcode = tr.Value;
                                    break;
                                case "search_pname":
                                    tr.Read();
                                    search_pname = tr.Value;
                                    break;
                                case "search_pbacode":
                                    tr.Read();
                                    search_pbacode = tr.Value;
                                    break;
                                case "search_standard":
                                    tr.Read();
                                    search_standard = tr.Value;
                                    break;
                                case "search_dstandard":
                                    tr.Read();
                                    search_dstandard = tr.Value;
                                    break;
                                case "remainunit":
                                    tr.Read();
                                    Checkbox_remainunit.Checked = Convert.ToBoolean(tr.Value);
                                    break;
                                case "limitprice":
                                    tr.Read();
                                    Checkbox_limitprice.Checked = Convert.ToBoolean(tr.Value);
                                    break;
                                case "stackprice":
                                    tr.Read();
                                    Checkbox_stack_price.Checked = Convert.ToBoolean(tr.Value);
                                    break;
                                case "first":
                                    tr.Read();
                                    // Empty text leaves Textbox_print_1 as it was. Otherwise each
                                    // line feed and carriage return becomes a space, so A followed
                                    // by CR LF and then B becomes A, two spaces, B on a single
                                    // line.
                                    if (tr.Value != "")
                                    {
                                        chk = tr.Value.Replace('\n', ' ');
                                        chk = chk.Replace('\r', ' ');
                                        Textbox_print_1.Text = chk;
                                    }
                                    break;
                                case "second":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        chk = tr.Value.Replace('\n', ' ');
                                        chk = chk.Replace('\r', ' ');
                                        Textbox_print_2.Text = chk;
                                    }
                                    break;
                                case "third":
                                    tr.Read();

                                    if (tr.Value != "")
                                    {
                                        chk = tr.Value.Replace('\n', ' ');
                                        chk = chk.Replace('\r', ' ');
                                        Textbox_print_3.Text = chk;
                                    }
                                    break;
                                case "force":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        chk = tr.Value.Replace('\n', ' ');
                                        chk = chk.Replace('\r', ' ');
                                        Textbox_print_4.Text = chk;
                                    }
                                    break;
                                case "fifth":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        chk = tr.Value.Replace('\n', ' ');
                                        chk = chk.Replace('\r', ' ');
                                        Textbox_print_5.Text = chk;
                                    }
                                    break;
                                case "colors":
                                    tr.Read();
                                    // colors and vertical can only switch their box on. A value
                                    // other than True leaves the box in whatever state it already
                                    // had.
                                    if (tr.Value == "True")
                                    {
                                        Checkbox_print_color.Checked = true;
                                    }
                                    break;
                                case "vertical":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Checkbox_print_vertical.Checked = true;
                                    }
                                    break;
                                case "names":
                                    tr.Read();
                                    // The office identity fields from here through tel are
                                    // overwritten from the database row further down when that row
                                    // exists. These XML values stay visible only if the database
                                    // step returns no rows or fails before reaching them.
                                    Textbox_office_names.Text = tr.Value;
                                    break;
                                case "name":
                                    tr.Read();
                                    Textbox_office_name.Text = tr.Value;
                                    break;
                                case "number":
                                    tr.Read();
                                    Textbox_office_number.Text = tr.Value;
                                    break;
                                case "part":
                                    tr.Read();
                                    Textbox_office_part.Text = tr.Value;
                                    break;
                                case "item":
                                    tr.Read();
                                    Textbox_office_item.Text = tr.Value;
                                    break;
                                case "address1":
                                    tr.Read();
                                    Textbox_office_address1.Text = tr.Value;
                                    break;
                                case "address2":
                                    tr.Read();
                                    Textbox_office_address2.Text = tr.Value;
                                    break;
                                case "tel":
                                    tr.Read();
                                    Textbox_office_tel.Text = tr.Value;
                                    break;
                                case "select":
                                    tr.Read();
                                    // num holds the office key that the office case compares
                                    // against, so select must come before the office elements in
                                    // the file. An office element read earlier is compared against
                                    // whatever num held before.
                                    num = tr.Value;
                                    break;
                                case "taxdefault":
                                    tr.Read();
                                    // The index is taken from the value only when num_check
                                    // returns false. When num_check returns true, or the text is
                                    // empty, index 0 is used. If Convert.ToInt32 throws, the guard
                                    // reports it and the index stays unchanged.
                                    if (tr.Value != "")
                                    {
                                        if (!num_check(tr.Value))
                                        {
                                            Combo_tax.SelectedIndex = Convert.ToInt32(tr.Value);
                                        }
                                        else
                                        {
                                            Combo_tax.SelectedIndex = 0;
                                        }
                                    }
                                    else
                                    {
                                        Combo_tax.SelectedIndex = 0;
                                    }
                                    break;
                                case "office":
                                    // Only the office element whose num attribute equals num is
                                    // read. For any other office element, its text node is left to
                                    // the outer loop, which skips it because it is not an element.
                                    if (tr.GetAttribute("num") == num)
                                    {
                                        tr.Read();
                                        // Values longer than 11 characters lose their last 11: a
                                        // 15-character value keeps its first 4. Values of 11
                                        // characters or fewer are shown whole.
                                        if (tr.Value.Length > 11)
                                        {
                                            Textbox_basic_db.Text = tr.Value.Substring(0, tr.Value.Length - 11);
                                        }
                                        else
                                        {
                                            Textbox_basic_db.Text = tr.Value;
                                        }
                                    }
                                    break;
                                case "tranremain1":
                                    try
                                    {
                                        tr.Read();
                                        // tranremain1 through trannumber check list items 0 to 8
                                        // only on an exact True. They never uncheck, so other
                                        // values leave the item as it was.
                                        if (tr.Value == "True")
                                        {
                                            Listview_tran.Items[0].Checked = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        exception(ex.ToString());
                                    }
                                    break;
                                case "tranremain2":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[1].Checked = true;
                                    }
                                    break;
                                case "tranremain3":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[2].Checked = true;
                                    }
                                    break;
                                case "tranuser":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[3].Checked = true;
                                    }
                                    break;
                                case "tranpage":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[4].Checked = true;
                                    }
                                    break;
                                case "trantax":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[5].Checked = true;
                                    }
                                    break;
                                case "tranpreview":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[6].Checked = true;
                                    }
                                    break;
                                case "trantool":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[7].Checked = true;
                                    }
                                    break;
                                case "trannumber":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[8].Checked = true;
                                    }
                                    break;
                                case "tranaccepter":
                                    tr.Read();
                                    // Unlike the items before it, item 9 is set both ways,
                                    // overriding the checked default from the top of the method.
                                    if (tr.Value == "True")
                                    {
                                        Listview_tran.Items[9].Checked = true;
                                    }
                                    else
                                    {
                                        Listview_tran.Items[9].Checked = false;
                                    }
                                    break;
                                case "tranresult":
                                    tr.Read();
                                    // The stored number is the result combo index directly, with
                                    // no range check before the assignment.
                                    Combo_tresult.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "tranmemocheck":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Check_tmemo.Checked = true;
                                    }
                                    break;
                                case "tranmemo":
                                    tr.Read();
                                    // Same empty check and line-break flattening as the print
                                    // lines, written into Text_tmemo.
                                    if (tr.Value != "")
                                    {
                                        chk = tr.Value.Replace('\n', ' ');
                                        chk = chk.Replace('\r', ' ');
                                        Text_tmemo.Text = chk;
                                    }
                                    break;
                                case "taxpreview":
                                    tr.Read();
                                    // taxpreview, taxtool2, taxtool and taxnumber check tax list
                                    // items 0 to 3 on an exact True only, and never clear them.
                                    if (tr.Value == "True")
                                    {
                                        Listview_tax.Items[0].Checked = true;
                                    }
                                    break;
                                case "taxtool2":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tax.Items[1].Checked = true;
                                    }
                                    break;
                                case "taxtool":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tax.Items[2].Checked = true;
                                    }
                                    break;
                                case "taxnumber":
                                    tr.Read();
                                    if (tr.Value == "True")
                                    {
                                        Listview_tax.Items[3].Checked = true;
                                    }
                                    break;
                                case "taxitem":
                                    tr.Read();
                                    // The stored number is the tax item combo index directly.
                                    Combo_taxitem.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "taxuser":
                                    tr.Read();
                                    // Only an exact False clears item 4. Any other value keeps the
                                    // checked default set at the top.
                                    if (tr.Value == "False")
                                    {
                                        Listview_tax.Items[4].Checked = false;
                                    }
                                    break;
                                case "tform":
                                    tr.Read();
                                    // Same rule as taxdefault: the value is used only when
                                    // num_check returns false, and index 0 is used otherwise or
                                    // when the text is empty.
                                    if (tr.Value != "")
                                    {
                                        if (!num_check(tr.Value))
                                        {
                                            Combo_tform.SelectedIndex = Convert.ToInt32(tr.Value);
                                        }
                                        else
                                        {
                                            Combo_tform.SelectedIndex = 0;
                                        }
                                    }
                                    else
                                    {
                                        Combo_tform.SelectedIndex = 0;
                                    }
                                    break;
                                case "sunit1":
                                    tr.Read();
                                    // sunit1, sunit2, bunit1 and bunit2 use the stored number as
                                    // the index directly. Non-numeric text throws, and the guard
                                    // leaves the combo as it was.
                                    Combo_sunit1.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "sunit2":
                                    tr.Read();
                                    Combo_sunit2.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "sofficenum":
                                    tr.Read();
                                    // office_num here and office_num1 below store raw text in
                                    // fields. They feed no control in this method.
                                    office_num = tr.Value;
                                    break;
                                case "soffice":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        chk = tr.Value.Replace('\n', ' ');
                                        chk = chk.Replace('\r', ' ');
                                        // Same flattening as the print lines: an empty value
                                        // leaves Text_soffice unchanged.
                                        Text_soffice.Text = chk;
                                    }
                                    break;
                                case "sbarcode":
                                    tr.Read();
                                    Combo_sselect.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "sadd":
                                    tr.Read();
                                    // True or 2 selects index 2, 1 selects index 1, and anything
                                    // else, including False or empty text, selects 0. A boolean
                                    // True therefore lands on the same option as 2.
                                    if (tr.Value == "True" || tr.Value == "2")
                                    {
                                        Combo_saddproduct.SelectedIndex = 2;
                                    }
                                    else if (tr.Value == "1")
                                    {
                                        Combo_saddproduct.SelectedIndex = 1;
                                    }
                                    else
                                    {
                                        Combo_saddproduct.SelectedIndex = 0;
                                    }
                                    break;
                                case "bunit1":
                                    tr.Read();
                                    Combo_bunit1.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "bunit2":
                                    tr.Read();
                                    Combo_bunit2.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "bofficenum":
                                    tr.Read();
                                    office_num1 = tr.Value;
                                    break;
                                case "boffice":
                                    tr.Read();
                                    if (tr.Value != "")
                                    {
                                        chk = tr.Value.Replace('\n', ' ');
                                        chk = chk.Replace('\r', ' ');
                                        Text_boffice.Text = chk;
                                    }
                                    break;
                                case "bbarcode":
                                    tr.Read();
                                    Combo_bselect.SelectedIndex = Convert.ToInt32(tr.Value);
                                    break;
                                case "badd":
                                    tr.Read();
                                    // Same mapping as sadd: True or 2 gives index 2, 1 gives 1,
                                    // and anything else gives 0.
                                    if (tr.Value == "True" || tr.Value == "2")
                                    {
                                        Combo_baddproduct.SelectedIndex = 2;
                                    }
                                    else if (tr.Value == "1")
                                    {
                                        Combo_baddproduct.SelectedIndex = 1;
                                    }
                                    else
                                    {
                                        Combo_baddproduct.SelectedIndex = 0;
                                    }
                                    break;
                                case "tax_add":
                                    tr.Read();
                                    // Default-on rule: only an exact False clears the box, so
                                    // empty or unexpected text checks it. auto_card_amount and
                                    // barcode_use follow the same rule.
                                    if (tr.Value == "False")
                                    {
                                        Checkbox_basic_tax_add.Checked = false;
                                    }
                                    else
                                    {
                                        Checkbox_basic_tax_add.Checked = true;
                                    }
                                    break;
                                case "auto_card_amount":
                                    tr.Read();
                                    if (tr.Value == "False")
                                    {
                                        Checkbox_auto_card_amount.Checked = false;
                                    }
                                    else
                                    {
                                        Checkbox_auto_card_amount.Checked = true;
                                    }
                                    break;
                                case "business_sum_visible":
                                    tr.Read();
                                    // Only clears the box. Any value other than False leaves it in
                                    // its current state.
                                    if (tr.Value == "False")
                                    {
                                        Checkbox_business_sum_visible.Checked = false;
                                    }
                                    break;
                                case "barcode_use":
                                    tr.Read();
                                    Checkbox_barcode_use.Checked = tr.Value != "False";
                                    break;
                                case "use":
                                    tr.Read();
                                    // Only 0 clears the mobile checkbox. Every other value,
                                    // including empty text, checks it.
                                    if (tr.Value == "0")
                                    {
                                        chkMobile_YN.Checked = false;
                                    }
                                    else
                                    {
                                        chkMobile_YN.Checked = true;
                                    }
                                    break;

                                    #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            exception(ex.ToString());
                        }
                    }
                }
                // An XML error raised by the loop's own tr.Read() skips this line and the database
                // step and goes to the outer catch.
                tr.Close();

                // dt is a field. The database values run after the XML, so they take precedence
                // for every field both sources fill.
                dt = Dbconn.Db_load_admin();

                // With no rows the method stops here, so ShowImage is not called and the
                // ChkDataSaveInfo handler is not attached.
                if (dt.Rows.Count == 0)
                    return;

                // Only the first row is used; any further rows are ignored.
                DataRow dataRow = dt.Rows[0];
                Textbox_office_names.Text = dataRow["company_name"].ToString();
                Textbox_office_name.Text = dataRow["president"].ToString();
                Textbox_office_number.Text = dataRow["serial"].ToString();
                Textbox_office_part.Text = dataRow["cate1"].ToString();
                Textbox_office_item.Text = dataRow["cate2"].ToString();
                Textbox_office_tel.Text = dataRow["phone"].ToString();
                Textbox_office_fax.Text = dataRow["fax"].ToString();
                Textbox_office_mail.Text = dataRow["email"].ToString();
                Textbox_office_zipcode.Text = dataRow["zipcode"].ToString();
                Textbox_office_address1.Text = dataRow["address1"].ToString();
                Textbox_office_address2.Text = dataRow["address2"].ToString();
                Textbox_office_web_id.Text = dataRow["web_id"].ToString();
                Textbox_secu_id.Text = dataRow["aid"].ToString();
                Textbox_secu_pass.Text = dataRow["apass"].ToString();

                // The SMS, data-saver and login checkboxes are only ever set to checked here. A
                // value other than 1 leaves them as they were.
                if (dataRow["sms_check_tax"].ToString() == "1")
                {
                    chk_SMS_TAX.Checked = true;
                }

                // Blank or whitespace-only stored text falls back to a built-in message that
                // starts with the company name. This depends on Textbox_office_names having been
                // filled from the row just above. Stored text is trimmed before use, and the next
                // three messages follow the same pattern.
                tb_sms_content1.Text = dataRow["sms_contents1"].ToString().Trim() == ""
                    ? Textbox_office_names.Text + "에서 세금계산서가 발송되었습니다.\r\n확인바랍니다."
                    : dataRow["sms_contents1"].ToString().Trim();
                tb_sms_content2.Text = dataRow["sms_contents2"].ToString().Trim() == ""
                    ? Textbox_office_names.Text + "에서 수정세금계산서가 발송되었습니다.\r\n확인바랍니다."
                    : dataRow["sms_contents2"].ToString().Trim();
                tb_sms_content3.Text = dataRow["sms_contents3"].ToString().Trim() == ""
                    ? Textbox_office_names.Text + "에서 계산서가 발송되었습니다.\r\n확인바랍니다."
                    : dataRow["sms_contents3"].ToString().Trim();
                tb_sms_content4.Text = dataRow["sms_contents4"].ToString().Trim() == ""
                    ? Textbox_office_names.Text + "에서 수정계산서가 발송되었습니다.\r\n확인바랍니다."
                    : dataRow["sms_contents4"].ToString().Trim();
                // The sender number is copied untrimmed, unlike the message texts around it.
                tb_sms_sender.Text = dataRow["sms_send_tax"].ToString();

                if (dataRow["sms_check_fax"].ToString() == "1")
                {
                    chk_SMS_FAX.Checked = true;
                }

                // Same fallback as the four messages above: the built-in text again begins with
                // the company name.
                tb_sms_contentFAX.Text = dataRow["sms_contents_fax"].ToString().Trim() == ""
                    ? Textbox_office_names.Text + "에서 팩스가 전송되었습니다.\r\n확인바랍니다."
                    : dataRow["sms_contents_fax"].ToString().Trim();

                // A blank sender first falls back to the office fax number loaded above, trimmed.
                // If that is also blank, it falls back to a fixed literal.
                if (dataRow["sms_send_fax"].ToString().Trim() == "")
                {
                    txt_SMS_FAX.Text = Textbox_office_fax.Text.Trim() == ""
                        ? "1500-0000"
                        : Textbox_office_fax.Text.Trim();
                }
                else
                {
                    txt_SMS_FAX.Text = dataRow["sms_send_fax"].ToString();
                }

                // Checked is set before the handler is attached, so this initial assignment does
                // not run ChkDataSaveInfo_CheckedChanged; only later changes do.
                if (dataRow["data_saver"].ToString() == "1")
                {
                    ChkDataSaveInfo.Checked = true;
                }
                ChkDataSaveInfo.CheckedChanged += ChkDataSaveInfo_CheckedChanged;

                if (dataRow["login"].ToString() == "1")
                {
                    Checkbox_secu_on.Checked = true;
                }
                // A blank memo shows a fixed placeholder literal, while non-blank memo text is
                // used untrimmed.
                txt_etc_memo.Text = dataRow["memos"].ToString().Trim() == "" ? "메모" : dataRow["memos"].ToString();

                // If the stored image cannot be cast to a byte array, the empty catch ignores it
                // and byteImage keeps its previous value. A DBNull column also leaves byteImage
                // unchanged.
                try
                {
                    if (dataRow["stamp_image"] != DBNull.Value)
                    {
                        byteImage = (byte[]) dataRow["stamp_image"];
                        // An empty array becomes null, so ShowImage sees null rather than zero
                        // bytes.
                        if (byteImage.Length == 0)
                        {
                            byteImage = null;
                        }
                    }
                }
                catch
                {
                }

                // Runs last so it works from the byteImage value settled just above.
                ShowImage();
            }
            catch (Exception ex)
            {
                // Catches anything outside the per-element guard, such as a missing or unreadable
                // probe.xml, malformed XML found by the loop, or a database failure. Every step
                // after the failing one is skipped.
                exception(ex.ToString());
            }
        }
    }
}
