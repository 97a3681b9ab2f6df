/*
 * Shows and manages one month's payroll in a banded grid. Init sets the search and payment dates
 * from the configured pay day, then loads the paying bank account, the memo texts and the
 * insurance rate labels. Fill_Data reloads the main grid, the summary grid and the memos for the
 * month in date_search. Per-employee edits go through modal dialogs, and the grid is reloaded
 * after the dialog closes. gridMain_DatTable supplies rows to the pay-slip report builders, and
 * Send_Mail_API and Insert_InOuts act on a passed table of employee rows, one at a time.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using Newtonsoft.Json;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraBars;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;

namespace selvalin
{
    public partial class frmSalary : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Key passed from the constructor to SelvaLin_Common.Form_Location_Load when the form
        /// loads.
        /// </summary>
        private string type;
        private bool preview;
        private string[] check;
        /// <summary>
        /// Compared in Show_frmSalary_Personal with the current count of active TaxFree codes. A
        /// mismatch forces a reload even when the dialog was not confirmed.
        /// </summary>
        private int tax_free_count;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarButtonItem barbtn_input_salry_personal;
        private DevExpress.XtraBars.BarButtonItem BarButtonDelete;
        private DevExpress.XtraBars.BarButtonItem BarButtonPreview;
        private DevExpress.XtraBars.BarButtonItem BarButtonReflash;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.BarDockControl barDockControl2;
        private DevExpress.XtraBars.BarDockControl barDockControl3;
        private DevExpress.XtraBars.BarDockControl barDockControl4;
        private DevExpress.XtraBars.BarSubItem Context_view;
        private DevExpress.XtraEditors.PanelControl panel1;
        private DevExpress.XtraEditors.DateEdit date_search;
        private DevExpress.XtraEditors.LabelControl lbl_salary_month;
        private DevExpress.XtraEditors.SimpleButton btn_search;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridMainView;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUserCd;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colUserNm;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPosition;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWorkDay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWorkNight;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWorkExtend;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colWorkHoliday;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colBasePay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPositionPay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colExtendPay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colNightPay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colHolidayPay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotal1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCost1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCost2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCost3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCost4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCost5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotalPay;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTaxIncome;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTaxLocal;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTaxHealth;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTaxLongTerm;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTaxPension;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTaxEmploy;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTaxAccident;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotal2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTotal3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPaymentYN;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraGrid.GridControl gridMid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridMidView;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTaxIncome;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTaxLocal;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTaxHealth;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTaxLongTerm;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTaxPension;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTaxEmploy;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTaxAccident;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTotal;
        private DevExpress.XtraEditors.SimpleButton btn_inouts;
        private DevExpress.XtraBars.BarButtonItem BarButtonSalaryPrint;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPayCheck;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpsiCheckEdit;
        private DevExpress.XtraBars.BarButtonItem BarButtonSendEmail;
        private DevExpress.XtraPrinting.PrintingSystem printSalary;
        private DevExpress.XtraPrinting.PrintableComponentLink printLink;
        private System.Windows.Forms.ContextMenuStrip Menu;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_insert;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_fix;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_delete;
        private DevExpress.XtraEditors.PanelControl Panel_wait;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTaxOth;
        private DevExpress.XtraGrid.Columns.GridColumn colSumTaxOth;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_usersalary_fix;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_payment;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_payment_cancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private DevExpress.XtraEditors.MemoEdit memo_bigo;
        private DevExpress.XtraEditors.RadioGroup radioGridBandFix;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_allcheck;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.ToolStripMenuItem Menuitem_allcheck_cancel;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit memo_mail_subject;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.DateEdit date_payment;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl lbl_rate_accident;
        private DevExpress.XtraEditors.LabelControl lbl_rate_employ;
        private DevExpress.XtraEditors.LabelControl lbl_rate_long;
        private DevExpress.XtraEditors.LabelControl lbl_rate_health;
        private DevExpress.XtraEditors.LabelControl lbl_rate_pension;
        private DevExpress.XtraEditors.MemoEdit memo_mail_content;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.CheckEdit chkBigo;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colEmail;
        private DevExpress.XtraEditors.LabelControl lbl_rate_employ2;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraBars.BarButtonItem BarButtonPayment;
        private DevExpress.XtraBars.BarButtonItem BarButtonPaymentCancel;
        private DevExpress.XtraBars.BarButtonItem BarButtonRateModi;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private System.Windows.Forms.ToolStripMenuItem 미지급만선택ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 지급만선택ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 전체선택ToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem barbtn_input_salry_user;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton btn_point_reflash;
        private DevExpress.XtraEditors.LabelControl lbl_Point;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl lbl_webID;
        private DevExpress.XtraBars.PopupMenu popupPrint;
        private DevExpress.XtraBars.BarButtonItem PopBtnSalaryPrint;
        private DevExpress.XtraBars.BarButtonItem PopBtnSalaryPersonalPrint;
        private DevExpress.XtraEditors.TextEdit txt_pay_bank;
        private DevExpress.XtraEditors.SimpleButton btn_payment_bank;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.LinkLabel linkLbl_charge;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl4;
        private selvalin.UC.ucTitleLbl ucTitleLbl2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOthPay;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand7;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand8;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand10;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand11;
        private DevExpress.XtraEditors.SimpleButton btnRegisterWebid;
        private System.ComponentModel.IContainer components = null;

        #region 초기화

        /// <summary>
        /// Builds the controls before xml_load runs and stores type for the Load handler. No salary
        /// data is read here; that starts in frmSalary_Load through Init.
        /// </summary>
        public frmSalary(string type, MAIN mainform)
        {
            InitializeComponent();
            this.preview = false;

            xml_load();

            this.type = type;
            SelvaLin_Common.Set_Form_Icon(this, "급여");
        }

        private void frmSalary_Load(object sender, EventArgs e)
        {
            try
            {
                // Any exception from restoring the location or from Init is logged rather than
                // thrown out of Load, so the form still opens with whatever was set before the
                // failure.
                SelvaLin_Common.Form_Location_Load(this, type);

                Init();
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        private void Init()
        {
            // Configured pay day of the month; 0 is treated as unset below.
            int sal = DB_Admin.Select_Salary_Date();

            // Clamps the pay day to the length of the current month, so a pay day of 31 becomes 30
            // in a 30-day month and the DateTime constructor below stays valid.
            if (DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) < sal)
            {
                sal = DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month);
            }

            // A pay day of 0 falls back to the 1st, because DateTime rejects day 0. The search and
            // payment dates start on the same day.
            date_search.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, sal == 0 ? 1 : sal);
            date_payment.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, sal == 0 ? 1 : sal);
            int num = DB_Admin.Value_Int("select salary_bank_num from Admin");
            object obj = 0;
            // A bank number of 0 means no paying account is configured, so the text box and its
            // Tag are left untouched.
            if (num != 0)
            {
                // The box shows the bank name and account number joined by a space. A scalar that
                // prints as "0" is shown as empty text.
                obj = DBCONN_Helper.mdbconn.ExecuteScalar("SELECT baname + ' ' + banumber FROM Bank WHERE num = " + num);
                txt_pay_bank.Text = (obj.ToString() == "0" ? "" : obj.ToString());


                object obj2 = DBCONN_Helper.mdbconn.ExecuteScalar("SELECT num FROM Bank WHERE num = " + num);

                string baseno = string.Empty;
                baseno = obj2.ToString() == "0" ? "" : obj2.ToString();

                // Tag keeps the bank number as text; Insert_InOuts writes it into the out_num
                // column of each Call row, next to the displayed text as out_number.
                txt_pay_bank.Tag = baseno;
            }


            chkBigo.Checked = false;

            // 하단 비고
            DataTable dtSalary_oth = DB_SALARY_LIST.Select_Oth(date_search.DateTime);
            // Only the first row is used. If there is none, the three memo fields keep the values
            // they already had.
            if (dtSalary_oth.Rows.Count > 0)
            {
                DataRow row = dtSalary_oth.Rows[0];
                memo_bigo.EditValue = row["bigo"].ToString();
                memo_mail_subject.EditValue = row["mail_subject"].ToString();
                memo_mail_content.EditValue = row["mail_message"].ToString();
            }

            DataTable dtAdmin = DB_Admin.Select();
            // Each label shows the "_A" column followed by a percent sign, so a stored 4.5 appears
            // as "4.5%".
            if (dtAdmin != null && dtAdmin.Rows.Count > 0)
            {
                lbl_rate_pension.Text = dtAdmin.Rows[0]["rate_pension_A"].ToString() + "%";
                lbl_rate_health.Text = dtAdmin.Rows[0]["rate_health_A"].ToString() + "%";
                lbl_rate_employ.Text = dtAdmin.Rows[0]["rate_employ_A"].ToString() + "%";
                lbl_rate_long.Text = dtAdmin.Rows[0]["rate_long_A"].ToString() + "%";
                lbl_rate_accident.Text = dtAdmin.Rows[0]["rate_accident_A"].ToString() + "%";
                lbl_rate_employ2.Text = dtAdmin.Rows[0]["rate_employ2_A"].ToString() + "%";
            }

            // Pinning the first four bands to the left keeps them visible while the other bands
            // scroll horizontally.
            gridBand1.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridBand2.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridBand3.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            gridBand4.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;

            // The popup handler is attached only here, so it runs for popups opened after Init.
            date_search.Popup += new EventHandler(date_search_Popup);
            date_search.ClosePopup();
        }
        private void Fill_Data()
        {
            try
            {
                // All three queries below are keyed on date_search.DateTime, so the grids and
                // memos always describe the same month.
                show_wait();
                this.Cursor = Cursors.WaitCursor;
                gridMain.Cursor = Cursors.WaitCursor;

                gridMain.DataSource = DB_SALARY_LIST.Select(date_search.DateTime);
                gridMid.DataSource = DB_SALARY_LIST.Select_Bottom(date_search.DateTime);

                // This path reads Rows[0] without a count check. On an empty result the exception
                // is caught after both grids have already been rebound, and the memos keep their
                // old text.
                DataTable dt = DB_SALARY_LIST.Select_Oth(date_search.DateTime);

                memo_mail_subject.EditValue = dt.Rows[0]["mail_subject"];
                memo_mail_content.EditValue = dt.Rows[0]["mail_message"];
                memo_bigo.EditValue = dt.Rows[0]["bigo"];
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }

            // Cursor and wait-panel reset sit after the try/catch, so they run after both success
            // and a logged failure.
            this.Cursor = Cursors.Arrow;
            gridMain.Cursor = Cursors.Arrow;
            Panel_wait.Hide();
        }

        /// <summary>
        /// Opens the pay editor for the focused row. If no row is focused, dr is null and the
        /// resulting exception is logged. When BASE_PAY is 0 the user is asked first: Yes runs the
        /// Menuitem_usersalary_fix click handler instead of the editor, and No opens the editor
        /// anyway.
        /// </summary>
        private void Modi_Data()
        {
            try
            {
                DataRow dr = gridMainView.GetFocusedDataRow();

                if (Convert.ToInt64(dr["BASE_PAY"]).Equals(0))
                {
                    if (MessageBox.Show("기본 급여가 설정되지 않았습니다. 기본급여를 설정하시겠습니까?" + "\r\n" +
                                                "기본급여 설정 후 더블클릭을 하시면 지급내역(비과세)부분을 입력하실 수 있습니다.", "기본급여 미설정", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        Menuitem_usersalary_fix.PerformClick();
                    }
                    else
                    {
                        Show_frmSalary_Personal(dr);
                    }
                }
                else
                {
                    Show_frmSalary_Personal(dr);
                }
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }

        #endregion
        #region 메일 (이미지 전송으로 변경)

        /*
        * 메일api 전송 - 신형식
        */
        private bool Send_Mail_API(DataTable dt)
        {
            // The wait panel and wait cursors stay up for the whole loop. The final exit and the
            // failure path below both restore them.
            show_wait();
            this.Cursor = Cursors.WaitCursor;
            gridMain.Cursor = Cursors.WaitCursor;
            string company_name = DB_Admin.Value("select company_name from Admin");
            // Every "#" in the subject and body is replaced with the company name from Admin, so
            // "# payslip" becomes "<company> payslip".
            string title = this.memo_mail_subject.Text.Replace("#", company_name);
            string body = this.memo_mail_content.Text.Replace("#", company_name);
            string orig_mail = DB_Admin.Value("select email from Admin");

            // For each row, a one-row pay-slip report is exported as a JPEG into the startup
            // folder. The file is named from the current time down to milliseconds, then uploaded
            // with FtpUpload, and the name that call returns goes into the email request.
            foreach (DataRow drow in dt.Rows)
            {
                XtraReport rpt_main = this.Get_rptSalary_Personal(drow);
                MemoryStream ms = new MemoryStream();
                rpt_main.ExportOptions.Image.Format = System.Drawing.Imaging.ImageFormat.Jpeg;
                string file_name_s = string.Format("sa_{0}.jpg", DateTime.Now.ToString("yyMMddHHmmssfff"));
                rpt_main.ExportToImage(String.Format(@"{0}\{1}", Application.StartupPath, file_name_s));

                string file_name_t = clsEasyFax.FtpUpload(file_name_s, FtpType.Salary);

                try
                {
                    // The recipient address is element 23 of the array Db_user_load returns for
                    // the row's USERS_NUM. The sender is the Admin email, and snd_gb is fixed at
                    // 4.
                    var json = new ClsSendEmail() { file_name = file_name_t, ord_keyindex = 0, ord_adate = "", webid = clsEasyFax.WebID, snd_nm = "", res_nm = "", snd_mail = orig_mail, res_mail = DBCONN_Helper.mdbconn.Db_user_load(Convert.ToInt32(drow["USERS_NUM"]))[23], snd_gb = 4, mail_subject = title, mail_message = body };
                    CallApiService.SendEmail(json);
                }
                catch (Exception ex)
                {
                    DBCONN_Helper.mdbconn.exception(ex.ToString());
                    MessageBox.Show("이메일 전송을 실패하였습니다.", "확인");
                    this.Cursor = Cursors.Arrow;
                    gridMain.Cursor = Cursors.Arrow;
                    Panel_wait.Hide();
                    return false;
                }
            }
            this.Cursor = Cursors.Arrow;
            gridMain.Cursor = Cursors.Arrow;
            Panel_wait.Hide();

            // 포인트 차감 (외부 포인트 API호출)
            var jsonres = CallApiService.DeductUserPoint(clsEasyFax.WebID, dt.Rows.Count, CallApiService.SmsType.SALARY, null);

            MessageBox.Show("이메일 전송을 완료하였습니다.", "확인");
            // Clicking the refresh button reloads the grid through that button's handler.
            BarButtonReflash.PerformClick();
            return true;
        }
        #endregion

        #region 기타 로직

        /// <summary>
        /// Returns name + "-" + office_title; for example "부서별사원등록" becomes "부서별사원등록-" followed by
        /// the office title. If an exception occurs before the concatenation, it is logged and name
        /// is returned as passed in.
        /// </summary>
        private string setting_title(string type, string name)
        {
            try
            {
                if (SelvaLin_Common.main.handl.Count != 0)
                {
                    for (int i = 0; i < SelvaLin_Common.main.handl.Count; i++)
                    {
                        System.Windows.Forms.Form Forms_user  = (System.Windows.Forms.Control.FromChildHandle((IntPtr)SelvaLin_Common.main.handl[i])) as System.Windows.Forms.Form;
                    }
                }

                name = name + "-" + DBCONN_Helper.mdbconn.office_title;
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
            return name;
        }

        private void Show_INPUTUSER()
        {
            // A negative data-source index means no employee row is focused. In that case the user
            // is offered the employee registration form instead of the salary editor.
            if (gridMainView.GetFocusedDataSourceRowIndex() < 0)
            {
                if (MessageBox.Show("사원을 선택 후 급여정보를 등록하십시오." + "\r\n" +
                                    "기초자료-부서별사원등록에서 사원을 등록하시겠습니까?", "확인", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The registration form opens modeless only when can_open allows it. Its
                    // handle is added to main.handl before it is shown.
                    INPUTBASIC input = new INPUTBASIC("부서별사원등록", SelvaLin_Common.main, SelvaLin_Common.main.id, DBCONN_Helper.mdbconn);
                    if (input.can_open())
                    {
                        input.Text = setting_title("INPUTBASIC", "부서별사원등록");
                        input.serial = "";
                        SelvaLin_Common.main.handl.Add(input.Handle);
                        input.Show();
                    }
                    input = null;
                }
                else
                    return;
            }
            else
            {
                // With a row focused, the user editor opens modally for that USERS_NUM, and the
                // grid is reloaded only when it returns OK.
                INPUTUSER input = new selvalin.INPUTUSER(DBCONN_Helper.mdbconn);
                input.update_fill(Convert.ToInt32(gridMainView.GetFocusedDataRow()["USERS_NUM"]));
                input.Button_addinput_visible = false;
                input.ShowDialog();
                if (input.DialogResult == System.Windows.Forms.DialogResult.OK)
                    this.Fill_Data();
            }
        }

        /// <summary>
        /// The dialog receives the grid's own DataRow. After it closes, data is reloaded on OK, or
        /// when the number of active TaxFree codes differs from tax_free_count.
        /// </summary>
        private void Show_frmSalary_Personal(DataRow dr)
        {
            frmSalary_Personal salary = new selvalin.frmSalary_Personal();
            salary._dr = dr;
            salary.ShowDialog();
            if (salary.DialogResult == System.Windows.Forms.DialogResult.OK ||
                tax_free_count != DB_Comcode.Select("where group_code_id = 'TaxFree' and useyn = 'Y' order by sort").Rows.Count)
                this.Fill_Data();
        }

        /// <summary>
        /// Builds one pay-slip report over only the CHECK-ed rows, copied into a table named
        /// "salary_personal". It returns null when no row is checked, so callers must test the
        /// result before printing.
        /// </summary>
        private XtraReport Get_rptSalary_Personal()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            dt = gridMain_DatTable(true);

            ds.Tables.Add("salary_personal");
            ds.Tables["salary_personal"].Merge(dt);

            // The report title is the year and month of date_search in the format "yyyy년 MM월".
            var title = date_search.DateTime.ToString("yyyy년 MM월");
            var rpt = new rptSalary_Personal(title);
            rpt.DataSource = ds;

            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count == 0)
                    rpt = null;
            }
            return rpt;
        }

        /// <summary>
        /// Builds a report for a single row. Cloning the source table's schema gives the report the
        /// same columns as the grid, and ImportRow copies the row into that clone.
        /// </summary>
        private XtraReport Get_rptSalary_Personal(DataRow dr)
        {
            DataSet ds = new DataSet("ds_salary");
            DataTable dt = new DataTable();
            dt = dr.Table.Clone();
            dt.ImportRow(dr);
            ds.Tables.Add(dt);
            var title = date_search.DateTime.ToString("yyyy년 MM월");
            var rpt = new rptSalary_Personal(title);
            rpt.DataSource = ds;

            return rpt;
        }


        /// <summary>
        /// Only calls DB_Admin.Select_rate; any effect comes from that call.
        /// </summary>
        private void Check_Tax_Rate_Null()
        {
            DB_Admin.Select_rate();
        }

        /// <summary>
        /// Writes payments for the given rows. Returns false after logging the first exception,
        /// keeping any rows already inserted, and returns true otherwise, even when every row was
        /// skipped.
        /// </summary>
        private bool Insert_InOuts(DataTable dt)
        {
            try
            {
                // Looks up the number of the Item named '급여지급', with 0 when its num is null. It
                // becomes i_num on every Inout row.
                int igidx = Convert.ToInt32(DBCONN_Helper.mdbconn.ExecuteScalar("SELECT iif(isnull(num), 0, num) FROM Item WHERE iuname = '급여지급'"));

                foreach (DataRow row in dt.Rows)
                {
                    // Rows marked "미지급" get no bookkeeping entries.
                    if (row["PAYMENT_YN"].ToString() == "미지급")
                        continue;

                    // A fresh key index is taken per employee, dated with the payment date and
                    // type 5. The Call row and the Inout row below share it, which pairs them.
                    long k_index = DBCONN_Helper.mdbconn.Db_appear_input(date_payment.DateTime.ToShortDateString(), 5);
                    // Employee account, or empty text when null. Like the bank text and Tag,
                    // single quotes are doubled before the value is embedded in the SQL text.
                    string account = Convert.ToString(DBCONN_Helper.mdbconn.ExecuteScalar("SELECT iif(isnull(account), '', account) FROM Users WHERE num = " + Convert.ToInt32(row["USERS_NUM"])));

                    // The Call row records the transfer: atype 5, call_type 14, amount TOTAL3,
                    // from the paying bank (Tag and text) to in_num "0" and the employee account,
                    // dated on the payment date with charge 0.
                    string sql = string.Format(@"
                        INSERT INTO Call
                        ( 
							keyindex 
							,atype 
							,o_num 
							,u_num 
							,call_type 
							,call_price 
							,out_num 
							,out_number 
							,in_num 
							,in_number 
							,cdate 
							,charge 
						) 
						VALUES
						( 
                            {0}
							, {1}
							, {2}

							, {3}
							, {4}
							, {5}

							, '{6}'
							, '{7}'
							, '{8}'

							, '{9}'
							, '{10}'
							, {11}
						) 
                    ", k_index, 5, 0, row["USERS_NUM"], 14, row["TOTAL3"], txt_pay_bank.Tag.ToString().Replace("'", "''"), txt_pay_bank.Text.Replace("'", "''"), "0", account.Replace("'", "''"), date_payment.DateTime.ToShortDateString(), 0);

                    // The matching Inout row is written only when the Call insert reports success.
                    // The Inout insert's own result is not examined.
                    if (DBCONN_Helper.mdbconn.ExecuteNonQuery(sql))
                    {
                        string sql2 = string.Format(@"
                        INSERT INTO Inout
                        ( 
							keyindex 
							,atype 
							,i_num 
							,ref_num 
							,total_price 
							,itype 
							,iuact 
							,igname 
							,adate 
							,relation 
						) 
						VALUES
						( 
                            {0}
							, {1}
							, {2}

							, {3}
							, {4}
							, {5}

							, {6}
							, '{7}'
							, '{8}'

							, {9}
						) 
                        ", k_index, 5, igidx, row["USERS_NUM"], row["TOTAL3"], 1, 1, "급(상)여지급", date_payment.DateTime.ToShortDateString(), 3);

                        DBCONN_Helper.mdbconn.ExecuteNonQuery(sql2);
                    }
                }
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// With check false, returns the DataTable bound to the grid itself, so changes to it show
        /// in the grid. With check true, returns a detached clone holding only rows whose CHECK
        /// converts to true.
        /// </summary>
        private DataTable gridMain_DatTable(bool check = false)
        {
            DataTable rtDt = new DataTable();
            DataTable dt = new DataTable();

            // Ending the edit through the navigator first commits a pending cell edit, such as a
            // just-ticked CHECK box, into the DataTable before the rows are read.
            gridMain.EmbeddedNavigator.Buttons.DoClick(gridMain.EmbeddedNavigator.Buttons.EndEdit);

            if (gridMain != null)
            {
                dt = gridMain.DataSource as DataTable;

                if (check)
                {
                    rtDt = dt.Clone();

                    foreach (DataRow drow in dt.Rows)
                    {
                        // CHECK must convert to a boolean; a DBNull value throws here.
                        if (Convert.ToBoolean(drow["CHECK"]))
                        {
                            rtDt.ImportRow(drow);
                        }
                    }
                }
                else
                {
                    rtDt = dt;
                }
            }

            return rtDt;
        }


        /*
         * 포인트, 웹아이디 정보 가져오기
         */
        void Get_Point_Info(bool check_start = false)
        {
            // The register button shows only while WebID is null or empty. The web ID label and
            // point balance are refreshed on every call, with the balance taken from
            // LoadUserPoint's MemberPoint.
            if (string.IsNullOrEmpty(clsEasyFax.WebID))
                btnRegisterWebid.Visible = true;
            else
                btnRegisterWebid.Visible = false;
            lbl_webID.Text = clsEasyFax.WebID;
            lbl_Point.Text = CallApiService.LoadUserPoint(clsEasyFax.WebID).MemberPoint;
        }
        #endregion
    }
}
