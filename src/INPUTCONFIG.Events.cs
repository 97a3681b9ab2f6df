/*
 * Event handlers for a settings form built on a DevExpress XtraForm. They move keyboard focus
 * between fields, load and scale a stamp image, fill combo boxes and list views with fixed option
 * texts, hold SMS message boxes to a 90-byte limit, and copy a postal address out of an embedded
 * web page. Image bytes live in the byteImage field: the file picker sets it, the reset button
 * clears it, and ShowImage rebuilds Picture_stamp from it. Some handlers write to state outside
 * the form, such as Dbconn's office path list and the partner names and numbers chosen for the two
 * barcode groups. Most errors are caught and either swallowed or appended to err.log through the
 * exception method.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

namespace selvalin
{
    public partial class INPUTCONFIG : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Returns true when the text is not a plain number and false only for non-empty text whose
        /// every character passes char.IsNumber. "123" passes the loop and fails the empty check,
        /// so it gives false. "12a" returns true at index 2. A null argument throws at str.Length,
        /// is logged, and falls through to false.
        /// </summary>
        bool num_check(string str)
        {
            try
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (!char.IsNumber(str, i))
                    {
                        return true;
                    }
                }
                // This check comes after the loop because an empty string never enters the loop.
                if (str == "")
                {
                    return true;
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
            return false;
        }
        /// <summary>
        /// Mirrors the database folder typed here into Dbconn.offices. Every index whose
        /// Dbconn.nums value, as text, equals this form's num gets the folder plus "\office.mdb".
        /// The nums and offices lists are paired by index, so they must keep the same length and
        /// order. Each text change rewrites the entry, so partly typed paths are stored too.
        /// </summary>
        private void Textbox_basic_db_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Entries are compared through ToString(), so a match needs num to be written
                // exactly as the entry formats itself.
                for (int i = 0; i < Dbconn.nums.Count; i++)
                    if (Dbconn.nums[i].ToString() == num)
                    {
                        Dbconn.offices[i] = Textbox_basic_db.Text + "\\office.mdb";
                    }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
        }
        /// <summary>
        /// Lets the user pick an image and loads the whole file into byteImage, which ShowImage
        /// then scales into Picture_stamp. Cancelling the dialog leaves byteImage and the picture
        /// as they were. Failures are logged through Dbconn.exception, not through this form's own
        /// exception method.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();

                openFileDialog.Title = "파일 선택";
                openFileDialog.InitialDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                openFileDialog.Filter = "이미지 파일(JPG,JPEG,BMP,PNG)|*.jpg;*.jpeg;*.bmp;*.png";

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Reading the file fully into memory lets the stream close at once and the
                    // image be rebuilt later from the bytes alone.
                    FileStream fsRead = new FileStream(openFileDialog.FileName, FileMode.Open, FileAccess.Read);

                    byteImage = new byte[fsRead.Length];
                    fsRead.Read(byteImage, 0, Convert.ToInt32(fsRead.Length));
                    fsRead.Close();

                    ShowImage();
                }

                openFileDialog.Dispose();
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Shows byteImage in Picture_stamp, scaled down to about 50 pixels, or shows the embedded
        /// "icons.no.jpg" placeholder when byteImage is null. Any decoding or scaling error is
        /// swallowed, and the previous picture stays.
        /// </summary>
        private void ShowImage()
        {
            try
            {
                if (byteImage == null)
                {
                    // Bitmap(Type, string) loads a manifest resource whose name is resolved
                    // against the form type's namespace, so the placeholder must be embedded under
                    // that name.
                    Picture_stamp.Image = new Bitmap(this.GetType(), "icons.no.jpg");
                    return;
                }

                MemoryStream stmImageMem = new MemoryStream(byteImage, true);
                stmImageMem.Write(byteImage, 0, byteImage.Length);

                Image image = Image.FromStream(stmImageMem);
                Bitmap bitmap;

                int width = image.Width;
                int height = image.Height;

                // 정해진 사이즈로 사진을 크기 조정한다
                if (image.Width > 50)
                {
                    // When the width is over 50, both sides are scaled so the width becomes 50 and
                    // the aspect ratio is kept. For 80x40 the ratio is 0.625, giving 50x25. The
                    // int casts truncate fractions.
                    double imageResizeRatio = 50.0 / image.Width;
                    width = (int)(image.Width * imageResizeRatio);
                    height = (int)(image.Height * imageResizeRatio);
                }

                // This test reads the original height, so when it fires it replaces the width
                // step's result. For 100x200, the width step first gives 50x100, then a ratio of
                // 0.25 gives 25x50.
                if (image.Height > 50)
                {
                    double imageResizeRatio = 50.0 / image.Height;
                    width = (int)(image.Width * imageResizeRatio);
                    height = (int)(image.Height * imageResizeRatio);
                }

                // Both branches build a new Bitmap, so Picture_stamp receives a copy rather than
                // the Image decoded from the stream.
                if ((width != image.Width) || (height != image.Height))
                {
                    bitmap = new Bitmap(image, new Size(width, height));
                }
                else
                {
                    bitmap = new Bitmap(image, new Size(image.Width, image.Height));
                }

                Picture_stamp.Image = bitmap;
            }
            catch
            { }
        }

        /// <summary>
        /// Loads a picture straight from a file path. If that fails, it falls back to the embedded
        /// placeholder, and only a failure of the placeholder as well is logged.
        /// </summary>
        void show_image(string path)
        {
            try
            {
                // The false argument turns off colour management for the loaded file.
                Picture_stamp.Image = new Bitmap(path, false);

            }
            catch
            {
                try
                {
                    Picture_stamp.Image = new Bitmap(this.GetType(), "icons.no.jpg");
                }
                catch (Exception ee)
                {
                    exception(ee.ToString());
                }
            }
        }
        /// <summary>
        /// F1 opens probe.chm from the startup folder at a keyword chosen by the tab page count:
        /// exactly one page gives one topic, and any other count gives the other. Ctrl+S behaves
        /// like the OK button. All other keys are ignored here.
        /// </summary>
        private void INPUTCONFIG_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                if (Tabcontrol.TabPages.Count == 1)
                    Help.ShowHelp(this, Application.StartupPath + "\\probe.chm", HelpNavigator.KeywordIndex, "자사정보등록");
                else
                    Help.ShowHelp(this, Application.StartupPath + "\\probe.chm", HelpNavigator.KeywordIndex, "환경설정");
            }

            if (e.Control)
            {
                if (e.KeyCode == Keys.S)
                {
                    // The KeyEventArgs is passed on as the click's EventArgs, so Button_ok_Click
                    // is reached from either the keyboard or a click.
                    Button_ok_Click(sender, e);
                }
                else
                {
                }
            }
        }
        /// <summary>
        /// Enter ('\r') in each field moves focus to the next one. These handlers set the Enter
        /// order through the company details, so adding a field means relinking its neighbours.
        /// </summary>
        private void Textbox_office_names_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_office_number.Focus();
        }
        private void Textbox_office_number_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_office_name.Focus();
        }
        private void Textbox_office_part_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_office_item.Focus();
        }
        private void Textbox_office_item_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_office_tel.Focus();
        }
        private void Textbox_office_tel_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_office_fax.Focus();
        }
        private void Textbox_office_fax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Button_office_search.Focus();
        }
        private void Textbox_office_address1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_office_address2.Focus();
        }
        private void Textbox_office_address2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_office_web_id.Focus();
        }
        private void Textbox_office_web_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Button_ok.Focus();
        }
        private void Textbox_office_mail_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_office_address1.Focus();
        }
        private void Combobox_basic_dot_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Combobox_basic_stock.Focus(); }
        }
        private void Combobox_basic_tax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Combobox_masseage.Focus(); }
        }
        private void Combobox_masseage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Combobox_basic_num_unit.Focus(); }
        }
        /// <summary>
        /// These button handlers move focus on any key press, not only on Enter.
        /// </summary>
        private void Button_file_KeyPress(object sender, KeyPressEventArgs e)
        {
            Button_backup.Focus();
        }
        private void Button_backup_KeyPress(object sender, KeyPressEventArgs e)
        {
            Button_db.Focus();
        }
        private void Button_db_KeyPress(object sender, KeyPressEventArgs e)
        {
            Checkbox_remainunit.Focus();
        }

        private void Textbox_office_name_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Textbox_office_part.Focus(); }
        }

        /// <summary>
        /// Like the other button handlers, this moves focus on any key.
        /// </summary>
        private void Button_office_search_KeyPress(object sender, KeyPressEventArgs e)
        {
            Textbox_office_mail.Focus();
        }

        /// <summary>
        /// A second tel handler with the same Enter target as Textbox_office_tel_KeyPress; the
        /// event wiring decides which one runs.
        /// </summary>
        private void Textbox_office_tel_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Textbox_office_fax.Focus(); }
        }

        /// <summary>
        /// Sends Enter to the mail box, while Textbox_office_fax_KeyPress sends it to the search
        /// button; the wired handler decides the order.
        /// </summary>
        private void Textbox_office_fax_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Textbox_office_mail.Focus(); }
        }

        /// <summary>
        /// Enter walks the print text boxes from 1 through 5 in order.
        /// </summary>
        private void Textbox_print_1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Textbox_print_2.Focus(); }
        }

        private void Textbox_print_2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Textbox_print_3.Focus(); }
        }

        private void Textbox_print_3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Textbox_print_4.Focus(); }

        }

        private void Textbox_print_4_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Textbox_print_5.Focus(); }

        }

        private void Textbox_print_right_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Checkbox_print_vertical.Focus(); }

        }

        private void Checkbox_print_tool_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == '\r')
            {

            }

        }

        private void Checkbox_print_preview_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Checkbox_print_vertical.Focus(); }

        }

        /// <summary>
        /// Together with Checkbox_print_preview_KeyPress, this makes Enter alternate focus between
        /// the preview and vertical check boxes.
        /// </summary>
        private void Checkbox_print_vertical_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { Checkbox_print_preview.Focus(); }

        }

        /// <summary>
        /// Enter jumps to button1, the image file picker.
        /// </summary>
        private void Checkbox_print_tax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') { button1.Focus(); }

        }

        /// <summary>
        /// Fills the Combo_s and Combo_b groups with the same fixed choices. Each list is cleared
        /// first, so repeated calls do not duplicate items, and index 0 is selected. Each group's
        /// second unit combo has a fourth choice that its first one lacks, so the same index can
        /// mean different things in the two combos.
        /// </summary>
        private void barcode_set_basic()
        {
            Combo_sunit1.Properties.Items.Clear();
            Combo_sunit1.Properties.Items.Add("입고가");
            Combo_sunit1.Properties.Items.Add("도매가");
            Combo_sunit1.Properties.Items.Add("소매가");
            Combo_sunit1.SelectedIndex = 0;

            Combo_sunit2.Properties.Items.Clear();
            Combo_sunit2.Properties.Items.Add("입고가");
            Combo_sunit2.Properties.Items.Add("도매가");
            Combo_sunit2.Properties.Items.Add("소매가");
            Combo_sunit2.Properties.Items.Add("최종단가");
            Combo_sunit2.SelectedIndex = 0;

            Combo_sselect.Properties.Items.Clear();
            Combo_sselect.Properties.Items.Add("거래처(바코드)");
            Combo_sselect.Properties.Items.Add("상품(바코드)");
            Combo_sselect.SelectedIndex = 0;

            //combobox init
            Combo_bunit1.Properties.Items.Clear();
            Combo_bunit1.Properties.Items.Add("입고가");
            Combo_bunit1.Properties.Items.Add("도매가");
            Combo_bunit1.Properties.Items.Add("소매가");
            Combo_bunit1.SelectedIndex = 0;

            Combo_bunit2.Properties.Items.Clear();
            Combo_bunit2.Properties.Items.Add("입고가");
            Combo_bunit2.Properties.Items.Add("도매가");
            Combo_bunit2.Properties.Items.Add("소매가");
            Combo_bunit2.Properties.Items.Add("최종단가");
            Combo_bunit2.SelectedIndex = 0;

            Combo_bselect.Properties.Items.Clear();
            Combo_bselect.Properties.Items.Add("거래처(바코드)");
            Combo_bselect.Properties.Items.Add("상품(바코드)");
            Combo_bselect.SelectedIndex = 0;
        }

        /// <summary>
        /// Opens MULTISEARCH in its sales-partner mode, seeded with the trimmed Text_soffice text.
        /// The previous choice is passed in only when both the name and the number are non-empty.
        /// On OK, the chosen name and number go to officename and office_num and the name is
        /// displayed. Cancelling keeps the earlier values.
        /// </summary>
        private void Btn_soffice_Click(object sender, EventArgs e)
        {
            MULTISEARCH sf = new MULTISEARCH("거래처매출", Text_soffice.Text.Trim(), Dbconn);
            if (officename != "" && office_num != "")
            {
                sf.select_num = office_num;
                sf.selectname = officename;
            }
            if (sf.ShowDialog(this) == DialogResult.OK)
            {
                officename = sf.selectname;
                office_num = sf.select_num;
                Text_soffice.Text = officename;
            }
        }

        /// <summary>
        /// Same flow for the purchase mode, using officename1 and office_num1 so the two selections
        /// stay independent.
        /// </summary>
        private void Btn_boffice_Click(object sender, EventArgs e)
        {
            MULTISEARCH sf = new MULTISEARCH("거래처매입", Text_boffice.Text.Trim(), Dbconn);
            if (officename1 != "" && office_num1 != "")
            {
                sf.select_num = office_num1;
                sf.selectname = officename1;
            }
            if (sf.ShowDialog(this) == DialogResult.OK)
            {
                officename1 = sf.selectname;
                office_num1 = sf.select_num;
                Text_boffice.Text = officename1;
            }
        }

        /// <summary>
        /// Rebuilds the print option lists and their combos. Rows carry no key, so a row is known
        /// only by its index. Reordering the if-chain therefore changes what each index means. The
        /// first column is a blank 25-pixel column, and the option text sits in the second column
        /// through SubItems.
        /// </summary>
        private void tran_tax_set()
        {
            try
            {
                Listview_tran.Items.Clear();
                Listview_tran.Columns.Clear();
                Listview_tran.Columns.Add("", 25, HorizontalAlignment.Center);
                Listview_tran.Columns.Add("항목", 320, HorizontalAlignment.Left);
                // Rows are built by index from 0 to 9; an index without a branch would still add a
                // row, with no text.
                for (int i = 0; i < 10; i++)
                {
                    ListViewItem lvi = new ListViewItem("");

                    if (i == 0) lvi.SubItems.Add("전잔금 표시");
                    else if (i == 1) lvi.SubItems.Add("미수총계 표시");
                    else if (i == 2) lvi.SubItems.Add("전잔금 및 미수총계에 상계금액 표시");
                    else if (i == 3) lvi.SubItems.Add("사용자 정보 표시");
                    else if (i == 4) lvi.SubItems.Add("페이지 번호 표시");
                    else if (i == 5) lvi.SubItems.Add("품목별 세액 표시");
                    else if (i == 6) lvi.SubItems.Add("인쇄시 미리보기 사용");
                    else if (i == 7) lvi.SubItems.Add("정해진 양식지를 사용하여 인쇄");
                    else if (i == 8) lvi.SubItems.Add("인쇄시 일련번호 표시");
                    else if (i == 9) lvi.SubItems.Add("결제/인수자란 표시");

                    Listview_tran.Items.Add(lvi);
                }

                // The tax list uses the same two-column layout with five rows, which are also
                // identified only by their index.
                Listview_tax.Items.Clear();
                Listview_tax.Columns.Clear();
                Listview_tax.Columns.Add("", 25, HorizontalAlignment.Left);
                Listview_tax.Columns.Add("항목", 330, HorizontalAlignment.Left);
                for (int i = 0; i < 5; i++)
                {
                    ListViewItem lvi = new ListViewItem();
                    if (i == 0) lvi.SubItems.Add("인쇄시 미리보기 사용");
                    else if (i == 1) lvi.SubItems.Add("면세 거래시 계산서 양식사용");
                    else if (i == 2) lvi.SubItems.Add("정해진 양식지를 사용하여 인쇄");
                    else if (i == 3) lvi.SubItems.Add("인쇄시 일련번호 표시");
                    else if (i == 4) lvi.SubItems.Add("사용자 정보 표시");

                    Listview_tax.Items.Add(lvi);
                }

                Combo_tresult.Properties.Items.Clear();
                Combo_tresult.Properties.Items.Add("각장의 합계금액 표시");
                Combo_tresult.Properties.Items.Add("각장부터의 누계 표시");
                Combo_tresult.Properties.Items.Add("마지막 장에만 전체 합계 표시");
                Combo_tresult.SelectedIndex = 0;

                Combo_taxitem.Properties.Items.Clear();
                Combo_taxitem.Properties.Items.Add("모든 품목을 종합하여 한 항목으로 표시");
                Combo_taxitem.Properties.Items.Add("각 품목을 별도의 항목으로 표시");
                Combo_taxitem.SelectedIndex = 0;

                // Sets Text_tmemo's enabled state to match the check box at build time, as
                // Check_tmemo_CheckedChanged does after each change.
                if (Check_tmemo.Checked)
                {
                    Text_tmemo.Enabled = true;
                }
                else
                {
                    Text_tmemo.Enabled = false;
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
        }

        private void Check_tmemo_CheckedChanged(object sender, EventArgs e)
        {
            if (Check_tmemo.Checked)
            {
                Text_tmemo.Enabled = true;
            }
            else
            {
                Text_tmemo.Enabled = false;
            }
        }

        /// <summary>
        /// Forwards straight to Main.diagram_show_link with the same arguments.
        /// </summary>
        public void diagram_show(string names, string date, string text, string data1)
        {
            Main.diagram_show_link(names, date, text, data1);
        }

        /// <summary>
        /// The Enter order through the general options ends at the OK button.
        /// </summary>
        private void Checkbox_remainunit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Checkbox_limitprice.Focus();
        }

        private void Checkbox_limitprice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_tax.Focus();
        }

        private void Combo_tax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Checkbox_basic_backup.Focus();
        }

        private void Checkbox_basic_backup_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Checkbox_exitcheck.Focus();
        }

        private void Checkbox_exitcheck_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Checkbox_billalert.Focus();
        }

        private void Checkbox_billalert_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Button_ok.Focus();
        }

        private void Combobox_basic_stock_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combobox_masseage.Focus();
        }

        private void Combobox_basic_num_unit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combobox_basic_process_unit.Focus();
        }

        private void Combobox_basic_process_unit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combobox_basic_num_price.Focus();
        }

        private void Combobox_basic_num_price_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combobox_basic_process_price.Focus();
        }

        private void Combobox_basic_process_price_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_basic_db.Focus();
        }

        private void Textbox_basic_db_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Checkbox_remainunit.Focus();
        }

        private void Listview_tran_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_tresult.Focus();
        }

        private void Combo_tresult_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Check_tmemo.Focus();
        }

        /// <summary>
        /// Moves focus on any key press, not only on Enter. It skips the memo box when Check_tmemo
        /// is unchecked, because that box is then disabled.
        /// </summary>
        private void Check_tmemo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Check_tmemo.Checked) Text_tmemo.Focus();
            else Listview_tax.Focus();
        }

        private void Text_tmemo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Listview_tax.Focus();
        }

        private void Listview_tax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_taxitem.Focus();
        }

        private void Combo_taxitem_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Button_ok.Focus();
        }

        /// <summary>
        /// A second preview handler that continues on to the cash and colour options instead of the
        /// vertical check box.
        /// </summary>
        private void Checkbox_print_preview_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Checkbox_auto_cash.Focus();
        }

        private void Checkbox_auto_cash_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Checkbox_print_color.Focus();
        }

        private void Checkbox_print_color_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// The Enter order runs through the sales barcode fields and then the purchase fields,
        /// ending at OK.
        /// </summary>
        private void Combo_sunit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_sunit2.Focus();
        }

        private void Combo_sunit2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Text_soffice.Focus();
        }

        private void Text_soffice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_sselect.Focus();
        }

        private void Combo_sselect_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_saddproduct.Focus();
        }

        private void Check_saddproduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_bunit1.Focus();
        }

        private void Combo_bunit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_bunit2.Focus();
        }

        private void Combo_bunit2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Text_boffice.Focus();
        }

        private void Text_boffice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_bselect.Focus();
        }

        private void Combo_bselect_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Combo_baddproduct.Focus();
        }

        private void Check_baddproduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Button_ok.Focus();
        }

        /// <summary>
        /// The Enter order for the security fields ends at OK.
        /// </summary>
        private void Checkbox_secu_on_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_secu_id.Focus();
        }

        private void Textbox_secu_id_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Textbox_secu_pass.Focus();
        }

        private void Textbox_secu_pass_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') Button_ok.Focus();
        }

        /// <summary>
        /// F12 in the first address box runs the same code as clicking the address search button.
        /// Because it handles KeyUp, it fires when the key is released.
        /// </summary>
        private void Textbox_office_address1_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12) Button_office_search_Click(sender, e);
        }

        /// <summary>
        /// Sets the starting focus on the first activation only. first is cleared before any other
        /// check, so later activations leave focus alone. A types value of 10 focuses the salary
        /// date box. Any other positive value focuses the web ID box if a company name is already
        /// filled, or the name box otherwise. Zero or a negative value sets no focus.
        /// </summary>
        private void INPUTCONFIG_Activated(object sender, EventArgs e)
        {
            if (first)
            {
                first = false;
                if (types > 0)
                {
                    if (types == 10)
                    {
                        txt_salary_date.Focus();
                    }
                    else
                    {
                        if (Textbox_office_names.Text != "")
                            Textbox_office_web_id.Focus();
                        else
                            Textbox_office_names.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Appends a timestamped entry to err.log in the startup folder, stored as XML through a
        /// DataSet. The existing file is read, a "log" table with a "list" column is created if
        /// missing, one row is added, and the whole file is written back. All failures are
        /// swallowed, so a log that fails to parse is left untouched and the caller never sees an
        /// exception.
        /// </summary>
        void exception(string ee)
        {
            try
            {
                DataSet ds = new DataSet();
                if (new FileInfo(Application.StartupPath + "\\err.log").Exists) ds.ReadXml(Application.StartupPath + "\\err.log");
                if (!ds.Tables.Contains("log")) ds.Tables.Add("log");
                if (!ds.Tables["log"].Columns.Contains("list")) ds.Tables["log"].Columns.Add("list");
                DataRow dr = ds.Tables["log"].NewRow();
                // Each row holds DateTime.Now in the current culture's format, then a newline,
                // then the message.
                dr["list"] = DateTime.Now.ToString() + "\n" + ee;
                ds.Tables["log"].Rows.Add(dr);
                ds.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch { }

        }

        /// <summary>
        /// Copies the postal code and two address lines from the embedded page once it finishes
        /// loading. Everything after the final '/', including the slash and any query string, must
        /// equal "/zipcode_new.php", so other pages in the same browser are ignored. A missing
        /// element throws and is swallowed, possibly after the earlier fields were already filled.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                if (webBrowser.Url.AbsoluteUri.Substring(webBrowser.Url.AbsoluteUri.LastIndexOf('/')).Equals("/zipcode_new.php"))
                {
                    Textbox_office_zipcode.Text = webBrowser.Document.GetElementById("sample6_postcode").GetAttribute("value");
                    Textbox_office_address1.Text = webBrowser.Document.GetElementById("sample6_address").GetAttribute("value");
                    Textbox_office_address2.Text = webBrowser.Document.GetElementById("sample6_address2").GetAttribute("value");
                }
            }
            catch { }
        }

        /// <summary>
        /// Clears the stored image, so ShowImage shows the placeholder.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            byteImage = null;
            ShowImage();
        }

        /// <summary>
        /// Caps a text box at 90 bytes as counted by Encoding.Default and shows the count in the
        /// label. Over the cap, only the last character is removed and the caret moves to the end.
        /// Assigning Text raises TextChanged again, so when this is called from that handler the
        /// trim repeats one character per nested pass until the text fits. For example, pasting
        /// one-byte text of 95 bytes removes five characters.
        /// </summary>
        private void Max_Length_check(Label label, TextBox text)
        {
            string str_text = text.Text;
            int byte_len = 90;
            int currlen = System.Text.Encoding.Default.GetByteCount(str_text);
            if (currlen > byte_len)
            {
                str_text = str_text.Substring(0, str_text.Length - 1);
                text.Text = str_text;
                text.SelectionStart = str_text.Length;
                label.Text = "90";
            }
            else
            {
                label.Text = currlen.ToString();
            }
        }

        /// <summary>
        /// Replaces the box's text with a default notice that names the company from
        /// Textbox_office_names, then focuses the box. The fax type gets a different verb ending
        /// from every other document type.
        /// </summary>
        private void SetDefaultContents(TextBox text, string strTaxType)
        {
            if (strTaxType == "팩스")
                text.Text = Textbox_office_names.Text + "에서 " + strTaxType + "가 전송되었습니다. 확인 바랍니다.";
            else
                text.Text = Textbox_office_names.Text + "에서 " + strTaxType + "가 발송되었습니다. 확인 바랍니다.";

            text.Focus();
        }

        /// <summary>
        /// Opens the caller_index.php page under CallApiService.strHomeUrl in the embedded browser.
        /// The web ID text is appended to the query exactly as typed.
        /// </summary>
        private void btn_sms_regi_Click(object sender, EventArgs e)
        {
            webBrowser.Navigate(CallApiService.strHomeUrl + "/board/adm/caller_index.php?id=" + Textbox_office_web_id.Text);
        }

        /// <summary>
        /// Each SMS box has its own byte label; all of these boxes share the single 90-byte limit
        /// in Max_Length_check.
        /// </summary>
        private void tb_sms_content1_TextChanged(object sender, EventArgs e)
        {
            Max_Length_check(Label_byte1, tb_sms_content1);
        }
        private void tb_sms_content2_TextChanged(object sender, EventArgs e)
        {
            Max_Length_check(Label_byte2, tb_sms_content2);
        }

        private void tb_sms_content3_TextChanged(object sender, EventArgs e)
        {
            Max_Length_check(Label_byte3, tb_sms_content3);
        }

        private void tb_sms_content4_TextChanged(object sender, EventArgs e)
        {
            Max_Length_check(Label_byte4, tb_sms_content4);
        }

        /// <summary>
        /// The clear buttons fill their box with the default message for its document type rather
        /// than emptying it.
        /// </summary>
        private void btnClear4_Click(object sender, EventArgs e)
        {
            SetDefaultContents(tb_sms_content4, "수정계산서");
        }

        private void btnClear3_Click(object sender, EventArgs e)
        {
            SetDefaultContents(tb_sms_content3, "계산서");
        }

        private void btnClear2_Click(object sender, EventArgs e)
        {
            SetDefaultContents(tb_sms_content2, "수정세금계산서");
        }

        private void btnClear1_Click(object sender, EventArgs e)
        {
            SetDefaultContents(tb_sms_content1, "세금계산서");
        }

        /// <summary>
        /// One check box enables or disables all four SMS popups together.
        /// </summary>
        private void chk_SMS_TAX_CheckedChanged(object sender, EventArgs e)
        {
            popupSMS1.Enabled = popupSMS2.Enabled = popupSMS3.Enabled = popupSMS4.Enabled = chk_SMS_TAX.Checked;
        }

        /// <summary>
        /// Apply only closes the popup; the text stays in its box as typed, and nothing is stored
        /// here.
        /// </summary>
        private void btnApplyFAX_Click(object sender, EventArgs e)
        {
            popupFAX.ClosePopup();
        }

        private void btnApply3_Click(object sender, EventArgs e)
        {
            popupSMS3.ClosePopup();
        }

        private void btnApply4_Click(object sender, EventArgs e)
        {
            popupSMS4.ClosePopup();
        }

        private void btnApply2_Click(object sender, EventArgs e)
        {
            popupSMS2.ClosePopup();
        }

        private void btnApply1_Click(object sender, EventArgs e)
        {
            popupSMS1.ClosePopup();
        }

        private void tb_sms_contentFAX_TextChanged(object sender, EventArgs e)
        {
            Max_Length_check(Label_byteFAX, tb_sms_contentFAX);
        }

        private void btnClearFAX_Click(object sender, EventArgs e)
        {
            SetDefaultContents(tb_sms_contentFAX, "팩스");
        }

        /// <summary>
        /// The fax check box enables or disables both the fax popup and txt_SMS_FAX in one
        /// assignment.
        /// </summary>
        private void chk_SMS_FAX_CheckedChanged(object sender, EventArgs e)
        {
            popupFAX.Enabled = txt_SMS_FAX.Enabled = chk_SMS_FAX.Checked;
        }
    }
}
