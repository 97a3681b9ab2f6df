/*
 * Routes the main window's menu, toolbar and ribbon commands through Menu_click, which first maps
 * alias captions onto canonical names and then either opens a modeless child window or shows a
 * modal dialog for that name; any name it does not match goes to diagram_show. Modeless windows
 * get a title from setting_title or setting_update_title, take the shared serial field, and have
 * their handle added to handl, which change_db_Click later walks to close them before switching
 * site. The update_* methods reopen an existing record by keyindex in the same way. change_db
 * replaces Dbconn with a new connection, optionally runs the login dialog, and then refreshes the
 * title, the list and the scheduler; menu_setting builds the site buttons whose clicks lead back
 * to it.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Runtime.InteropServices;
using selvalin;
using DevExpress.XtraScheduler;
using MySql.Data.MySqlClient;
using DevExpress.XtraReports.UI;

namespace selvalin
{
    public partial class MAIN : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Returns name with a dash and the current office title appended, so with an office title
        /// of A the name "매출전표" becomes "매출전표-A". The type argument is not read. If anything in the
        /// body throws, the exception text goes to exception and name comes back as it was passed
        /// in.
        /// </summary>
        private string setting_title(string type, string name)
        {
            try
            {
                if (handl.Count != 0)
                {
                    for (int a = 0; a < handl.Count; a++)
                    {
                        Form ff = Control.FromChildHandle((IntPtr)handl[a]) as Form;
                    }
                }
                // The result is the window name followed by "-" and the current office title. It
                // is reset whenever change_db changes the site.
                name = name + "-" + Dbconn.office_title;
            }
            catch (Exception e) { exception(e.ToString()); }
            return name;
        }
        /// <summary>
        /// Same result as setting_title, built from name and Dbconn.office_title alone, without
        /// touching handl; type is not read here either.
        /// </summary>
        private string setting_title1(string type, string name)
        {
            try
            {
                name = name + "-" + Dbconn.office_title;
            }
            catch (Exception e) { exception(e.ToString()); }
            return name;
        }
        /// <summary>
        /// Builds the title for a window that edits an existing record: name, an underscore,
        /// keyindex, then a dash and the office title, so "조립전표" with keyindex 1024 and office
        /// title A gives "조립전표_1024-A". It also renews the shared serial field, so callers must
        /// read serial after calling this, as update_trade, update_bom and update_other do.
        /// </summary>
        private string setting_update_title(string type, string name, long keyindex)
        {
            name = name + "_" + keyindex + "-" + Dbconn.office_title;
            // The serial is the culture-formatted current time followed directly by the
            // millisecond count, with no separator; each window opened afterwards is given this
            // string.
            serial = DateTime.Now.ToString() + DateTime.Now.Millisecond;
            return name;
        }
        /// <summary>
        /// The se argument is not read, so every call behaves the same whatever is passed.
        /// </summary>
        public void remove_form(string se)
        {
            // Refreshes the list with -1, the same call start_reflash and change_db use.
            update_list(-1);
        }
        /// <summary>
        /// Reopens a slip by keyindex. The first two characters of type choose the path: "매출" or
        /// "매입" open the slip in edit mode under an update title, while any other prefix must pass
        /// asign_check and opens a new-slip window loaded from keyindex. type needs at least two
        /// characters, otherwise Substring throws and the exception is only logged.
        /// </summary>
        public void update_trade(long keyindex, string type, bool jin)
        {
            try
            {
                // type is cut to its first two characters plus "전표", so both "매출전표수정" and "매출"
                // become "매출전표"; this normalised value is what the click log and the INPUTTRADE
                // constructor receive.
                type = type.Substring(0, 2) + "전표";
                Bar_mobile.Text = Collect_Log.MenuClick(type).ToString();
                // The window is constructed before can_open is asked, so its constructor runs even
                // on the paths where it is never shown.
                INPUTTRADE login = new INPUTTRADE(type, this, id, Dbconn);
                // imageindex is a field of MAIN, set to 28 for a "매출" prefix and to 29 for every
                // other prefix, including ones that take the new-slip branch.
                if (type.Substring(0, 2) == "매출")
                {
                    this.imageindex = 28;
                }
                else
                {
                    this.imageindex = 29;
                }
                if (type.Substring(0, 2) == "매출" || type.Substring(0, 2) == "매입")
                {
                    if (login.can_open())
                    {
                        // setting_update_title renews serial here, and the assignment to
                        // login.serial below depends on that order.
                        login.Text = setting_update_title("INPUTTRADE", type + "전표수정", keyindex);
                        // updating stays true while update_setting loads the record and the window
                        // is first shown, and is cleared before fill_money is called with an empty
                        // string.
                        login.updating = true;
                        login.update_setting(keyindex, jin,false);
                        login.serial = serial;
                        // Reading Handle creates the window handle before Show; handl keeps these
                        // handles so change_db_Click can find the open windows and close them.
                        handl.Add(login.Handle);
                        login.Show();
                        login.updating = false;
                        login.fill_money("");
                    }
                }
                else
                {
                    if (asign_check())
                    {
                        if (login.can_open())
                        {
                            // This branch never calls setting_update_title, so serial is renewed
                            // here instead.
                            serial = DateTime.Now.ToString() + DateTime.Now.Millisecond;
                            // A "견적" prefix gives the window a sales-slip title and any other
                            // prefix reaching this branch gives it a purchase-slip title, while
                            // the INPUTTRADE type stays the normalised value built above.
                            if (type.Substring(0, 2) == "견적")
                            {
                                login.Text = setting_title("INPUTTRADE", "매출전표작성");
                            }
                            else
                            {
                                login.Text = setting_title("INPUTTRADE", "매입전표작성");
                            }
                            login.serial = serial;
                            login.update_setting(keyindex, jin,false);
                            handl.Add(login.Handle);
                            login.Show();
                        }
                    }
                }
                login = null;
            }
            catch (Exception f) { exception(f.ToString()); }
        }
        /// <summary>
        /// Opens the assembly slip for keyindex without asking can_open or asign_check, unlike the
        /// new-slip path in Menu_click, and every call creates a further window.
        /// </summary>
        public void update_bom(long keyindex)
        {
            try
            {
                Bar_mobile.Text = Collect_Log.MenuClick("조립전표").ToString();
                INPUTBOM login = new INPUTBOM(Dbconn, this, id);
                login.Text = setting_update_title("INPUTBOM", "조립전표", keyindex);
                // serial was renewed by setting_update_title just above.
                login.serial = serial;
                login.Load_base_information(keyindex);
                handl.Add(login.Handle);
                login.Show();
            }
            catch (Exception f) { exception(f.ToString()); }
        }
        /// <summary>
        /// Opens the payment-type slip for keyindex. "수금" and "지급" become "수금전표" and "지급전표"; every
        /// other value, including an already complete "수금전표", becomes "입출금전표".
        /// </summary>
        public void update_other(long keyindex, string type)
        {
            try
            {
                if (type == "수금" || type == "지급")
                    type = type.Substring(0, 2) + "전표";
                else
                    type = "입출금전표";
                Bar_mobile.Text = Collect_Log.MenuClick(type).ToString();

                INPUTOTHER login = new INPUTOTHER(type, this, id, Dbconn);
                if (login.can_open())
                {
                    login.Text = setting_update_title("INPUTOTHER", type + "수정", keyindex);
                    login.serial = serial;
                    login.update_setting(keyindex);
                    handl.Add(login.Handle);
                    login.Show();
                }
            }
            catch (Exception e) { exception(e.ToString()); }
        }

        /// <summary>
        /// Ribbon items dispatch by Tag when one is set, so an item's caption can differ from the
        /// command it runs; without a Tag the caption itself is the command name.
        /// </summary>
        void menuItem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (e.Item.Tag != null)
                Menu_click(e.Item.Tag.ToString());
            else Menu_click(e.Item.Caption);

        }
        /// <summary>
        /// Classic menu items dispatch by their visible Text.
        /// </summary>
        void menuItem_Click(object sender, System.EventArgs e)
        {
            Menu_click(((MenuItem)sender).Text);
        }
        /// <summary>
        /// Tool strip items also dispatch by their visible Text, so their captions must match the
        /// names tested in Menu_click.
        /// </summary>
        void StripmenuItem_Click(object sender, System.EventArgs e)
        {
            Menu_click(((ToolStripMenuItem)sender).Text);
        }
        /// <summary>
        /// Does nothing while running is true; otherwise it maps alias captions to slip names, logs
        /// the click, renews serial and opens whatever matches name. Windows opened with Show are
        /// modeless and added to handl, while those shown with ShowDialog block until closed and
        /// are not added. Every exception in the chain is caught and passed to exception.
        /// </summary>
        public void Menu_click(string name)
        {
            try
            {
                if (!running)
                {
                    // Aliases are rewritten before the chain below, so "외상대 수금" and "수금전표" reach
                    // the same branch and are logged under the same name.
                    if (name == "외상대 수금")
                        name = "수금전표";
                    else if (name == "외상대 지급")
                        name = "지급전표";
                    else if (name == "기타 입출금" || name == "입출금(경비)")
                        name = "입출금전표";
                    else if (name == "상품판매(매출)")
                        name = "매출전표";
                    else if (name == "상품구매(매입)")
                        name = "매입전표";
                    else if (name == "상품조립(생산)")
                        name = "조립전표";

                    // Bar_mobile shows whatever Collect_Log.MenuClick returns for the normalised
                    // name.
                    Bar_mobile.Text = Collect_Log.MenuClick(name).ToString();
                    // serial is renewed once per click, and whichever window this click opens
                    // receives that value.
                    serial = DateTime.Now.ToString() + DateTime.Now.Millisecond;

                    // The constructor receives the name with the office title, but Text is then
                    // set to name alone, so this dialog's caption has no office suffix.
                    if (name == "현금잔고이월" )
                    {
                        using (MOVECASH login = new MOVECASH(name + "-" + Dbconn.office_title, this, id, Dbconn))
                        {
                            if (login.can_open())
                            {
                                login.Text = name;
                                login.ShowDialog(this);
                            }
                        }
                    }
                    else if (name == "홈페이지 연결")
                    {
                    }
                    else if (name == "프로그램 정보")
                    {
                        // The information dialog is given the office name and the version reported
                        // by Dbconn.db_version.
                        using (INFORMATION book_sins = new INFORMATION(this.Office_name, Dbconn.db_version()))
                        {
                            book_sins.ShowDialog(this);
                        }
                    }
                    else if (name == "매출전표" || name == "매입전표")
                    {
                        // asign_check gates new trade slips; when it returns false no window is
                        // created at all.
                        if (asign_check())
                        {
                            INPUTTRADE login = new INPUTTRADE(name, this, id, Dbconn);
                            if (login.can_open())
                            {
                                login.Text = setting_title("INPUTTRADE", name);
                                login.serial = serial;
                                handl.Add(login.Handle);
                                login.Show();
                            }
                            login = null;
                        }
                    }
                    else if (name == "조립전표")
                    {
                        if (asign_check())
                        {
                            // Assembly slips follow the same sequence as trade slips: asign_check,
                            // can_open, title, serial, handle registration, Show.
                            INPUTBOM login = new INPUTBOM(Dbconn, this, id);
                            if (login.can_open())
                            {
                                login.Text = setting_title("INPUTBOM", name);
                                login.serial = serial;
                                handl.Add(login.Handle);
                                login.Show();
                            }
                            login = null;
                        }
                    }
                    else if (name == "수금전표" || name == "지급전표" || name == "입출금전표")
                    {
                        if (asign_check())
                        {
                            // One INPUTOTHER window type serves all three payment-slip names, told
                            // apart by the name passed to it.
                            INPUTOTHER login = new INPUTOTHER(name, this, id, Dbconn);
                            if (login.can_open())
                            {
                                login.Text = setting_title("INPUTOTHER", name);
                                login.serial = serial;
                                handl.Add(login.Handle);
                                login.Show();
                            }
                            login = null;
                        }
                    }
                    else if (name == "어음이월" || name == "채권채무이월")
                    {
                        // Both carry-over names share the modal INPUTMOVE dialog, disposed by
                        // using when it closes.
                        using (INPUTMOVE login = new INPUTMOVE(name, this, id, Dbconn))
                        {
                            if (login.can_open())
                            {
                                login.Text = name + "-" + Dbconn.office_title;
                                login.ShowDialog(this);
                            }
                        }
                    }
                    else if (name == "재고조정")
                    {
                        // Stock adjustment opens as a modal dialog, so it is not added to handl.
                        MOVECHANGELIST login = new MOVECHANGELIST(this, id, Dbconn);
                        if (login.can_open())
                        {
                            login.Text = name + "-" + Dbconn.office_title;
                            login.ShowDialog(this);
                        }
                        login = null;
                    }
                    else if (name == "상품재고이월" || name == "미수미지급금이월" || name == "은행잔고이월")
                    {
                        // These three carry-over names share the grid-based INPUTMOVEGRID dialog.
                        using (INPUTMOVEGRID login = new INPUTMOVEGRID(name, this, id, Dbconn))
                        {
                            if (login.can_open())
                            {
                                login.Text = name + "-" + Dbconn.office_title;
                                login.ShowDialog(this);
                            }
                        }
                    }
                    else if (name == "상품등록" || name == "거래처등록" || name == "자사은행계좌등록"
                        || name == "부서등록" || name == "부서별사원등록" || name == "신용카드등록" || name == "입출금항목등록"
                        || name == "분류등록" || name == "테마등록"
                        || name == "마진율그룹정보" || name == "상품분류별마진정보" || name == "테마분류별마진정보")
                    {
                        // All listed registration and margin names share one INPUTBASIC window
                        // type, told apart by name, and open modeless after can_open passes.
                        INPUTBASIC login = new INPUTBASIC(name, this, id, Dbconn);
                        if (login.can_open())
                        {
                            login.Text = setting_title("INPUTBASIC", name);
                            login.serial = serial;
                            handl.Add(login.Handle);
                            login.Show();
                        }
                        login = null;
                    }
                    else if (name == "일계표")
                    {
                        DAILY_NEW login = new DAILY_NEW("일계표", this, id, Dbconn);
                        if (login.can_open())
                        {
                            login.Text = setting_title("DAILY", name);
                            login.serial = serial;
                            handl.Add(login.Handle);
                            login.Show();
                        }
                        login = null;
                    }
                    else if (name == "일계표_상세")
                    {
                        DAILYDETAIL_NEW login = new DAILYDETAIL_NEW("일계표_상세", this, id, Dbconn);
                        if (login.can_open())
                        {
                            login.Text = setting_title("DAILY", name);
                            login.serial = serial;
                            handl.Add(login.Handle);
                            login.Show();
                        }
                        login = null;
                    }
                    else if (name == "종합손익현황")
                    {
                        TOTALACOUNT login = new TOTALACOUNT("종합손익현황", this, id, Dbconn);
                        if (login.can_open())
                        {
                            login.Text = setting_title("TOTALACOUNT", name);
                            login.serial = serial;
                            handl.Add(login.Handle);
                            login.Show();
                        }
                        login = null;
                    }
                    else if (name == "기간별통계분석")
                    {
                        ALLSTATUS login = new ALLSTATUS("기간별통계분석", this, id, Dbconn);
                        if (login.can_open())
                        {
                            login.Text = setting_title("ALLSTATUS", name);
                            login.serial = serial;
                            handl.Add(login.Handle);
                            login.Show();
                        }
                        login = null;
                    }
                    else if (name == "급여관리")
                    {
                        // The three salary windows are opened without can_open, without a
                        // setting_title caption and without serial; only their handles are
                        // registered.
                        INPUTEmpSALARY login = new INPUTEmpSALARY(this, id, Dbconn);
                        handl.Add(login.Handle);
                        login.Show();
                        login = null;
                    }
                    else if (name == "급여지급현황")
                    {
                        Print_salary login = new Print_salary(this, id, Dbconn);
                        handl.Add(login.Handle);
                        login.Show();
                        login = null;
                    }
                    else if (name == "급여항목별현황")
                    {
                        Print_salaryAttr login = new Print_salaryAttr(this, id, Dbconn);
                        handl.Add(login.Handle);
                        login.Show();
                        login = null;
                    }
                    else if (name == "수당항목등록")
                    {
                        // This allowance-item window is an INPUTBASIC like the registrations
                        // above, but it is opened without asking can_open.
                        INPUTBASIC login = new INPUTBASIC(name, this, id, Dbconn);
                        login.Text = setting_title("INPUTBASIC", name);
                        login.serial = serial;
                        handl.Add(login.Handle);
                        login.Show();
                        login = null;
                    }
                    else if (name == "공제항목등록")
                    {
                        // Same as the allowance-item branch: INPUTBASIC opened without can_open.
                        INPUTBASIC login = new INPUTBASIC(name, this, id, Dbconn);
                        login.Text = setting_title("INPUTBASIC", name);
                        login.serial = serial;
                        handl.Add(login.Handle);
                        login.Show();
                        login = null;
                    }
                    else if (name == "환경설정" || name == "자사정보등록" || name == "자동문자설정")
                    {
                        // The type code passed to INPUTCONFIG is 0 for "환경설정", 1 for "자사정보등록" and
                        // 5 for "자동문자설정".
                        int type = 0;
                        if (name == "자사정보등록")
                            type = 1;
                        else if (name == "자동문자설정")
                            type = 5;

                        INPUTCONFIG login = new INPUTCONFIG(Dbconn, type, user_num, this);
                        // After the modal dialog closes, the title is rebuilt and the XML settings
                        // are reloaded, and only if the dialog set change_db is the connection
                        // replaced; the flag is then cleared.
                        login.ShowDialog(this);
                        set_title();
                        Dbconn.xml_setting();
                        if (login.change_db)
                            change_db();
                        login.change_db = false;
                    }
                    else if (name == "인쇄설정")
                    {
                        // Shows the standard Windows print dialog bound to a temporary
                        // PrintDocument that using disposes afterwards; the dialog result is not
                        // read.
                        using (System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument())
                        {
                            System.Windows.Forms.PrintDialog printDialog1 = new System.Windows.Forms.PrintDialog();
                            printDialog1.Document = doc;
                            printDialog1.ShowDialog(this);
                        }
                    }
                    else if (name == "상품원가재계산")
                    {
                        // Cost recalculation runs as a modal dialog captioned with the name and
                        // office title.
                        using (RECALCU login = new RECALCU(name, this, id, Dbconn))
                        {
                            if (login.can_open())
                            {
                                login.Text = name + "-" + Dbconn.office_title;
                                login.ShowDialog(this);
                            }
                        }
                    }
                    else if (name == "사업장마감")
                    {
                        // The title is rebuilt after the closing dialog is dismissed, but only
                        // when can_open allowed it to open.
                        using (ENDING login = new ENDING(name, this, id, Dbconn))
                        {
                            if (login.can_open())
                            {
                                login.ShowDialog(this);
                                set_title();
                            }
                        }
                    }
                    else if (name == "새사업장구성")
                    {
                        using (MOVEOFFICE login = new MOVEOFFICE(name, this, id, Dbconn))
                        {
                            if (login.can_open())
                            {
                                // The connection is replaced only when the dialog returns Yes; any
                                // other result leaves the current site in place.
                                if (login.ShowDialog(this) == DialogResult.Yes)
                                {
                                    change_db();
                                }
                            }
                        }
                    }
                    else if (name == "사업장구성관리")
                    {
                        // After the dialog closes, its change_list flag triggers a title rebuild
                        // and its change_db flag triggers a full site reload, checked in that
                        // order.
                        using (OFFICE login = new OFFICE(name, this, id, Dbconn))
                        {
                            if (login.can_open())
                            {
                                login.ShowDialog(this);
                                if (login.change_list)
                                {
                                    set_title();
                                }
                                if (login.change_db)
                                    change_db();
                            }
                        }
                    }
                    else if (name == "매입세금계산서" || name == "매출세금계산서" || name == "거래명세서관리" || name == "미발행 매출리스트")
                    {
                        REGISTER_TAX login = new REGISTER_TAX(name, this, id, Dbconn);
                        if (login.can_open())
                        {
                            login.Text = setting_title("REGISTER", name);
                            // For "매출세금계산서" the caption built above is replaced by "전자세금계산서",
                            // without the office suffix; the other three names keep the
                            // setting_title caption.
                            login.Text = name == "매출세금계산서" ? "전자세금계산서" : login.Text;
                            login.serial = serial;
                            handl.Add(login.Handle);
                            login.Show();
                        }
                    }
                    else if (name == "견적서관리" || name == "발주서관리")
                    {
                        // frmOrder is built from name and id only, without this form or Dbconn.
                        frmOrder login = new frmOrder(name, id);
                        if (login.can_open())
                        {
                            login.Text = setting_title("Order", name);
                            login.serial = serial;
                            handl.Add(login.Handle);
                            login.Show();
                        }

                        login = null;
                    }
                    else if (name == "종료")
                    {
                        // The window closes only when the user answers Yes.
                        if (MessageBox.Show("프로그램을 종료합니다. \n입력되어 있는 정보중 저장되지 않은정보는 삭제될수 있습니다.\n종료하시겠습니까?",
                            "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {

                            this.Close();
                        }
                    }
                    else if (name == "도움말")
                    {
                        // Opens probe.chm from the application folder at its keyword index for the
                        // given keyword.
                        Help.ShowHelp(this, System.Windows.Forms.Application.StartupPath + "\\probe.chm", HelpNavigator.KeywordIndex, "이지판매란");
                    }
                    else if (name == "계산기")
                    {
                        try
                        {
                            // If calc.exe cannot be started, the failure is shown in a message box
                            // and not passed to exception.
                            Process.Start("calc.exe");
                        }
                        catch
                        {
                            MessageBox.Show("윈도우즈에서 계산기를 찾을수 없습니다.", "계산기 없음", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else if (name == "고객관리")
                    {
                        try
                        {
                            // Both this and the "바코드/DM 출력" command start easy_dm.exe from the
                            // application folder; a failure is logged and reported in a message
                            // box.
                            Process.Start(Application.StartupPath.ToString() + "\\easy_dm.exe");
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                            MessageBox.Show("프로그램을 실행시킬 수 없습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else if (name == "바코드/DM 출력")
                    {
                        try
                        {
                            Process.Start(Application.StartupPath.ToString() + "\\easy_dm.exe");
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                            MessageBox.Show("프로그램을 실행시킬 수 없습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else if (name == "문자발송")
                    {
                        try
                        {
                            // The SMS form is shown modally with no owner window.
                            Form_sms sms = new Form_sms(this, Dbconn);
                            sms.ShowDialog();
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                            MessageBox.Show("프로그램을 실행시킬 수 없습니다.", "오류", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else if (name == "명세서위치초기화")
                    {
                        // Resets the stored window layout in config.xml only after the user
                        // confirms with Yes.
                        if (MessageBox.Show("모든 명세서 창의 위치를 초기화 합니다.\n실행하시겠습니까?",
                       "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            try
                            {
                                using (DataSet ds = new System.Data.DataSet("config"))
                                {
                                    ds.ReadXml(Application.StartupPath.ToString() + "\\config.xml");
                                    // If config.xml has no "form" table, Tables returns null, this
                                    // line throws, and the outer catch logs the exception without
                                    // writing the file.
                                    for (int i = 0; i < ds.Tables["form"].Rows.Count; i++)
                                    {
                                        // Each row has its own try, so a row missing one of these
                                        // columns is logged and the remaining rows are still reset
                                        // to 40, 40, 700 by 500 and "Max".
                                        try
                                        {
                                            ds.Tables["form"].Rows[i]["x"] = 40;
                                            ds.Tables["form"].Rows[i]["y"] = 40;
                                            ds.Tables["form"].Rows[i]["width"] = "700";
                                            ds.Tables["form"].Rows[i]["height"] = "500";
                                            ds.Tables["form"].Rows[i]["state"] = "Max";
                                        }
                                        catch (Exception e) { exception(e.ToString()); }
                                    }
                                    for (int i = 0; i < ds.Tables["매출전표"].Rows.Count; i++)
                                    {
                                        // visible is set to each row's index, so with three rows
                                        // the values become 0, 1 and 2.
                                        ds.Tables["매출전표"].Rows[i]["visible"] = i;
                                    }
                                    for (int i = 0; i < ds.Tables["매입전표"].Rows.Count; i++)
                                    {
                                        ds.Tables["매입전표"].Rows[i]["visible"] = i;
                                    }
                                    // The file is rewritten only after both slip tables are
                                    // renumbered; an exception before this point leaves config.xml
                                    // untouched.
                                    ds.WriteXml(Application.StartupPath.ToString() + "\\config.xml");
                                    MessageBox.Show("초기화되었습니다.");
                                }
                            }
                            catch (Exception e) { exception(e.ToString()); }
                        }
                    }
                    else if (name == "bank_list")
                    {
                        try
                        {
                        }
                        catch (Exception e) { exception(e.ToString()); }
                    }
                    else if (name == "월별현황차트")
                    {
                        // The chart window is gated by can_open of an ALLSTATUS window built with
                        // "기간별통계분석", and that ALLSTATUS window is never shown.
                        ALLSTATUS login = new ALLSTATUS("기간별통계분석", this, id, Dbconn);
                        if (login.can_open())
                        {
                            ChartTotal login1 = new ChartTotal("차트", this, "", Dbconn);
                            handl.Add(login1.Handle);
                            login1.Show();
                        }
                        login = null;
                    }
                    else if (name == "정품등록")
                    {
                        using (INPUTSERIAL login1 = new INPUTSERIAL())
                        {
                            // Only an OK result copies the entered value into sys.ins.
                            if (login1.ShowDialog(this) == DialogResult.OK)
                            {
                                sys.ins = login1.ins;
                            }
                        }
                        // Whatever the dialog returned, sys.ins is then taken from check_version
                        // and copied to Dbconn before set_vs and set_title refresh the window.
                        sys.ins = sys.check_version();
                        Dbconn.ins = sys.ins;
                        set_vs();
                        set_title();
                    }
                    else if (name == "팩스전송")
                    {
                        // The fax menu opens modally with no owner window.
                        frmSendFaxMenu login = new frmSendFaxMenu();
                        login.ShowDialog();
                    }
                    else if (name == "급여대장")
                    {
                        // frmSalary receives only the name and this form, and no serial is
                        // assigned.
                        frmSalary login = new frmSalary(name, this);
                        if (login.can_open())
                        {
                            login.Text = setting_title("frmSalary", name);
                            handl.Add(login.Handle);
                            login.Show();
                        }
                        login = null;
                    }
                    else
                    {
                        // Any name not matched above, unknown captions included, opens as a
                        // DIAGRAM window.
                        diagram_show(name);
                    }
                }
            }
            catch (Exception e) { exception(e.ToString()); }
        }
        /// <summary>
        /// Opens a DIAGRAM window for name with the false flag; the caption is set before
        /// setting_document runs, and TopLevel is set to true after the window is shown.
        /// </summary>
        private void diagram_show(string name)
        {
            try
            {
                Bar_mobile.Text = Collect_Log.MenuClick(name).ToString();
                DIAGRAM login = new DIAGRAM(name, this, id, Dbconn,false);
                if (login.can_open())
                {
                    login.Text = setting_title("DIAGRAM", name);
                    login.setting_document();
                    login.serial = serial;
                    handl.Add(login.Handle);
                    login.Show();
                    login.TopLevel = true;
                }
                login = null;
            }
            catch (Exception e) { exception(e.ToString()); }
        }

        /// <summary>
        /// Like diagram_show but with the true flag, and date, text and data are assigned before
        /// setting_document runs. serial is not renewed here, so the window gets whatever value
        /// serial last held.
        /// </summary>
        public void diagram_show_link(string name, string date, string text, string data1)
        {
            try
            {
                Bar_mobile.Text = Collect_Log.MenuClick(name).ToString();
                DIAGRAM login = new DIAGRAM(name, this, id, Dbconn,true);
                if (login.can_open())
                {
                    login.date = date;
                    login.text = text;
                    login.data = data1;
                    login.setting_document();

                    login.Text = setting_title("DIAGRAM", name);
                    login.serial = serial;
                    handl.Add(login.Handle);
                    login.Show();
                }
                login = null;
            }
            catch (Exception e) { exception(e.ToString()); }
        }

        /// <summary>
        /// Same refresh as remove_form: update_list with -1.
        /// </summary>
        public void start_reflash()
        {
            update_list(-1);
        }
        /// <summary>
        /// Replaces the site connection and reloads everything that depends on it: close the old
        /// Dbconn, build a new DBCONN, check its version, run the login dialog when the site asks
        /// for one, fall back to the administrator identity otherwise, show a splash, then push
        /// user_num and the connection into the helpers and refresh the title, list and scheduler.
        /// Any exception is logged, and the steps after the failing one are skipped.
        /// </summary>
        private void change_db()
        {
            try
            {
                // The current connection is closed before a new DBCONN replaces the Dbconn field.
                Dbconn.Oledb_Close();
                DBCONN login2 = new DBCONN(false);
                Dbconn = login2;
                // A failed version check only shows the version number; the switch still
                // continues.
                if (!Dbconn.ChecK_db_version())
                    MessageBox.Show(Dbconn.version.ToString());
                if (Dbconn.login)
                {
                    using (LOGIN login = new LOGIN(this, Dbconn))
                    {
                        login.ShowDialog(this);
                        // Any result other than OK ends the whole process with exit code 0.
                        if (login.DialogResult != DialogResult.OK)
                        {
                            Environment.Exit(0);
                        }
                        // If the login leaves user_num at 0, login is switched off, so the branch
                        // below sets the administrator identity.
                        if (user_num == 0)
                            Dbconn.login = false;
                    }
                }
                if (!Dbconn.login)
                {
                    // Without login the user number is 0 and id becomes "관리자".
                    user_num = 0;
                    id = "관리자";
                }
                LOADING login1 = new LOADING(Dbconn.office_title);
                login1.Show();
                // The splash stays up for a fixed 2000 ms, and Sleep blocks the UI thread for that
                // whole time.
                System.Threading.Thread.Sleep(2000);
                login1.Close();
                login1.Dispose();
                
                Dbconn.user_num = user_num;
                // WebID is taken from the second element of the array returned by
                // Db_load_admin_serial.
                clsEasyFax.WebID = Dbconn.Db_load_admin_serial()[1];
                // The static DBCONN_Helper.mdbconn is pointed at the new connection.
                DBCONN_Helper.mdbconn = Dbconn;
                set_title();
                update_list(-1);
                Fill_scheduler();
           
                
                // These handlers are attached on every call to change_db.
                Datetimepicker.EditValueChanged += new System.EventHandler(Datetimepicker_ValueChanged);
                Combobox_type.EditValueChanged += new System.EventHandler(Button_reflash_Click);
            }
            catch (Exception e) { exception(e.ToString()); }
        }

        /// <summary>
        /// Toolbar buttons always dispatch by Tag, never by their caption.
        /// </summary>
        private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            Menu_click(e.Button.Tag.ToString());
        }

        /// <summary>
        /// A label hides itself as soon as the mouse enters it.
        /// </summary>
        private void label_MouseEnter(object sender, System.EventArgs e)
        {
            ((System.Windows.Forms.Label)sender).Visible = false;
        }

        /// <summary>
        /// Handles a click on a site button. The site buttons act as a radio group: when the
        /// clicked button ends up down, all others are released and it is pressed again. With no
        /// tracked windows the site switches at once; otherwise the user must confirm, every
        /// tracked window is closed, and the switch goes ahead only if handl is then empty. A click
        /// that leaves the button up does nothing.
        /// </summary>
        private void change_db_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string nname = "";
            try
            {
                DevExpress.XtraBars.BarButtonItem item = (DevExpress.XtraBars.BarButtonItem)e.Item;
                if (item.Down == true)
                {
                    // The button's Tag holds the site number that menu_setting stored.
                    nname = item.Tag.ToString();
                    for (int a = 0; a < this.barItemShop.ItemLinks.Count; a++)
                    {
                        ((DevExpress.XtraBars.BarButtonItem)this.barItemShop.ItemLinks[a].Item).Down = false;
                    }
                    item.Down = true;
                    // No windows are registered in handl, so the site can switch without asking.
                    if (handl.Count == 0)
                    {
                        using (DataSet ds = new DataSet("probe"))
                        {
                            // The chosen site number is written to probe.xml before change_db
                            // builds the new DBCONN.
                            ds.ReadXml(Application.StartupPath.ToString() + "\\probe.xml");
                            ds.Tables["basic"].Rows[0]["select"] = nname;
                            ds.WriteXml(Application.StartupPath.ToString() + "\\probe.xml");
                        }
                        change_db();
                    }
                    else
                    {
                        if (MessageBox.Show("사업장을 변경하기 위해 열려진 창을 모두 닫혀집니다.\n저장되지 않은 새로운 전표들은 사라질 수 있습니다.\n변경하시겠습니까?",
                        "주의", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // Runs from the last entry down, so if closing a window removes its
                            // handle from handl the indexes still to be visited stay valid.
                            for (int a = handl.Count - 1; a >= 0; a--)
                            {
                                // FromChildHandle gives null for a handle that no longer belongs
                                // to a control, and such entries are skipped; using disposes each
                                // form after Close.
                                using (Form f = Control.FromChildHandle((IntPtr)handl[a]) as Form)
                                {
                                    if (f != null)
                                    {
                                            f.Close();
                                    }
                                }
                            }
                            // If any handle is still in handl after the loop, the switch is
                            // cancelled and probe.xml is left unchanged.
                            if (handl.Count != 0)
                            {
                                MessageBox.Show("열려진 창을 모두 닫아야 사업장을 변경하실 수 있습니다.", "사업장 변경 취소");
                            }
                            else
                            {
                                // Same write of the chosen site number as in the no-window branch,
                                // followed by the same change_db.
                                using (DataSet ds = new DataSet("probe"))
                                {
                                    ds.ReadXml(Application.StartupPath.ToString() + "\\probe.xml");
                                    ds.Tables["basic"].Rows[0]["select"] = nname;
                                    ds.WriteXml(Application.StartupPath.ToString() + "\\probe.xml");
                                }
                                change_db();
                            }
                        }
                    }
                }
            }
            catch (Exception e1) { exception(e1.ToString()); }
        }

        /// <summary>
        /// Rebuilds the site buttons from the parallel lists Dbconn.nums and Dbconn.names, matched
        /// by index: the number goes into Tag, the name into Caption, and the button whose number
        /// equals Dbconn.num starts pressed. If names has fewer entries than nums, the exception is
        /// logged and the buttons added so far remain.
        /// </summary>
        private void menu_setting()
        {
            try
            {
                this.barItemShop.ItemLinks.Clear();
                for (int a = 0; a < Dbconn.nums.Count; a++)
                {
                    DevExpress.XtraBars.BarButtonItem item = new DevExpress.XtraBars.BarButtonItem();
                    item.Tag = Dbconn.nums[a].ToString();
                    item.Caption = Dbconn.names[a].ToString();
                    // Every site button is wired to change_db_Click, which reads its Tag to choose
                    // the site.
                    item.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(change_db_Click);
                    item.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
                    if (Dbconn.nums[a].ToString() == Dbconn.num)
                    {
                        item.Down = true;
                    }
                    this.barItemShop.ItemLinks.Add(item);
                }
            }
            catch (Exception e) { exception(e.ToString()); }
        }

        /// <summary>
        /// This menu item runs the same confirm-and-close path as the "종료" command.
        /// </summary>
        private void menuItem10_Click(object sender, System.EventArgs e)
        {
            Menu_click("종료");
        }
    }
}
