/*
 * Runs a modal editor for one month's salary plan. It reads the plan's year and month, lists that
 * month's employees, and for the focused employee builds editable copies of the salary row, the
 * benefit rows and the deduction rows. Each of the three kinds keeps a database snapshot (dtOld*)
 * beside a working copy (dtNew*); the grids, spin editors and INPUTEmpAttr dialogs change only the
 * working copy. refreshItems recomputes base pay, the benefit and deduction totals, and gross and
 * net pay whenever an input changes. Before focus leaves an employee or the form closes,
 * FindSaveNeed compares working and stored data and offers a save. save writes the salary row,
 * matches benefits and deductions by attr_num to decide updates, deletes and inserts, and then
 * reloads the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Management;
namespace selvalin
{
    public partial class INPUTEmpSalaryAdd : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Database gateway passed in by the caller. Every load and save in this form goes through
        /// it, and its exception method is where caught errors are logged.
        /// </summary>
        private DBCONN Dbconn;
        #region 전체리스트
        /// <summary>
        /// Number of the salary plan being edited, set by the constructor. It selects the plan
        /// header, is written as list_num on new salary rows, and is passed to updateSalaryList
        /// after each save.
        /// </summary>
        int EmpSalaryListNum = -1;
        #endregion

        #region 개인리스트
        /// <summary>
        /// Salary record number of the focused employee, read from the list's salary_num column. A
        /// value of -1 means no record exists yet for this plan, so the next save inserts one
        /// instead of updating.
        /// </summary>
        int EmpSalaryNum = -1;
        /// <summary>
        /// Employee currently loaded into the editors. -1 means none; FindSaveNeed, save and the
        /// add, modify and delete handlers then do nothing.
        /// </summary>
        int user_num = -1;
        /// <summary>
        /// Plan year and month, readonly and assigned only in the constructor. If the plan header
        /// can't be read they stay 0, and the form closes itself on Load.
        /// </summary>
        readonly int current_yy;
        readonly int current_mm;
        /// <summary>
        /// True when the focused employee has no stored salary for this plan. In that case
        /// Calc_price derives base pay from the reference price instead of showing a saved value.
        /// </summary>
        bool isNew = false;
        #endregion

        #region 급여
        /// <summary>
        /// Net pay from the last refreshItems pass: gross minus deductions. save stores it as
        /// price_recv.
        /// </summary>
        long price_recv = 0;
        /// <summary>
        /// Gross pay from the last refreshItems pass: base pay plus every benefit.
        /// </summary>
        long price_total = 0;
        /// <summary>
        /// Parent window, passed on to each INPUTEmpAttr dialog.
        /// </summary>
        MAIN main;
        /// <summary>
        /// Sum of every live benefit row's price. save stores it as price_benefit.
        /// </summary>
        long RecvRowTotal = 0;
        /// <summary>
        /// Sum of only the benefits whose apply_values is "1". Added to base pay, it is the amount
        /// that percentage deductions are taken from.
        /// </summary>
        long RecvApplyRowTotal = 0;
        /// <summary>
        /// Number of days in the plan month as counted by Calc_workday. It is the default worked
        /// days and the default denominator for monthly pay.
        /// </summary>
        Int32 workday = 0;
        /// <summary>
        /// Sum of deduction prices after refreshItems has recomputed the percentage rows.
        /// </summary>
        decimal DeductRowTotal = 0;
        #endregion

        #region 상태체크
        /// <summary>
        /// Set by most edits and by confirming a memo; cleared by init, by save, and when an edited
        /// value returns to its stored value.
        /// </summary>
        bool isSaveStatus = false;
        bool getBeforeData = false;
        #endregion

        #region 전체테이블
        /// <summary>
        /// Plan header returned by Db_salary. Only the yy and mm of its first row are read.
        /// </summary>
        DataTable EmpSalaryInfo = new DataTable();
        /// <summary>
        /// Employee list for the plan month, bound to gridUserList. Each row carries user_num,
        /// salary_num and the pay basis fields that are copied into new salary rows.
        /// </summary>
        DataTable EmpSalaryList = new DataTable();
        #endregion

        #region 개인테이블
        /// <summary>
        /// Stored salary, benefits and deductions of the focused employee. FindSaveNeed compares
        /// against them, btn_init restores from them, and save uses them to decide between update,
        /// delete and insert.
        /// </summary>
        DataTable dtOldSalary = new DataTable();
        DataTable dtOldRecv = new DataTable();
        DataTable dtOldDeduct = new DataTable();
        #endregion

        #region 파라매터테이블
        /// <summary>
        /// Working copies bound to the editors and grids. They start as column-only clones of the
        /// snapshots, and save writes them.
        /// </summary>
        DataTable dtNewSalary = new DataTable();
        DataTable dtNewRecv = new DataTable();
        DataTable dtNewDeduct = new DataTable();
        #endregion
        /// <summary>
        /// The plan header has to be read before getUserList, because the list query uses
        /// current_yy and current_mm. A failed read cannot close a form that is not shown yet, so
        /// it queues a Close on Load.
        /// </summary>
        public INPUTEmpSalaryAdd(MAIN main, String id, DBCONN dbconn, Int32 SalaryNum)
        {
            Dbconn = dbconn; 
            EmpSalaryListNum = SalaryNum;
            this.main = main;
            InitializeComponent();
            // Deleting a row from either working table commits the deletion at once, so the row
            // leaves the table instead of lingering in the Deleted state.
            dtNewRecv.RowDeleted += new DataRowChangeEventHandler(nEmpRecv_RowDeleted);
            dtNewDeduct.RowDeleted += new DataRowChangeEventHandler(nEmpDeduct_RowDeleted);
            try
            {
                // An empty result, or yy/mm values that can't be converted, leave the readonly
                // year and month at 0.
                EmpSalaryInfo = Dbconn.Db_salary(SalaryNum);
                if (EmpSalaryInfo.Rows.Count > 0)
                {
                    try
                    {
                        current_yy = Convert.ToInt32(EmpSalaryInfo.Rows[0]["yy"]);

                        current_mm = Convert.ToInt32(EmpSalaryInfo.Rows[0]["mm"]);
                        this.Text = current_yy.ToString() + "년 " + current_mm.ToString() + "월 급여계획등록";
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("데이터가 올바르지 않습니다.");
                        // This handler is added after the one wired in InitializeComponent, so
                        // EmpSalary_Load still runs before the form closes.
                        this.Load += (s, ev) => this.Close();
                    }
                }
                else
                {
                    MessageBox.Show("계획을 읽어 올 수 없었습니다.");
                    this.Load += (s, ev) => this.Close();
                }
            }
            catch (Exception ex)
            {
                // If the query throws, the form stays open and getUserList still runs, with year
                // and month left at 0.
                MessageBox.Show("EmpSalaryList 데이터를 불러 올 수 없습니다.\r\n" + ex.Message);
            }

            getUserList();

        }
        #region init
        /// <summary>
        /// Resets per-employee state and the panel editors but leaves the data tables alone.
        /// Because user_num becomes -1, FindSaveNeed then reports nothing to save, and
        /// changed_user_select reloads even the same employee.
        /// </summary>
        private void init()
        {
            EmpSalaryNum = -1;
            user_num = -1;
            isSaveStatus = false;
            isNew = false;
            price_recv = 0;
            price_total = 0;
            RecvRowTotal = 0;
            RecvApplyRowTotal = 0;
            DeductRowTotal = 0;
            btn_EditMemo.Text = "사원 메모(미입력)";
            btn_EditMemo.Checked = false;
            lbl_uname.Text = "사원명 : ";
            lbl_EmpName.Text = "선택하세요";
            lbl_price_basic.Text = "기본급 :";
            price_basic.Value = 0;
            lbl_f_price.Text = "기준급여 :";
            lbl_f_amount.Text = "분모 :";
            lbl_Total.Text = "0원";
            lbl_price_recv.Text = "0원";
            txt_memo.Text = "";
            txt_memo_admin.Text = "";
            f_amount_max.Value = 0;

            // The denominator editor stays hidden until Calc_price shows it for monthly pay.
            lbl_f_amount_max_deno.Visible = false;
            f_amount_max.Visible = false;
            
        }
        #endregion
        #region getUserList()
        /// <summary>
        /// Reloads the employee list with the focus handler detached, so rebinding the grid does
        /// not load an employee as a side effect. Callers set focus and load a row themselves
        /// afterwards.
        /// </summary>
        private void getUserList()
        {
            // A new delegate instance can remove the handler because delegates compare equal by
            // target and method.
            gridMainView.FocusedRowChanged -= new FocusedRowChangedEventHandler(gridMainView_FocusedRowChanged);
            EmpSalaryList.Clear();
            EmpSalaryList = Dbconn.Db_EmpSalaryUserList(current_yy.ToString(), current_mm.ToString());
            gridUserList.DataSource = EmpSalaryList;
            gridMainView.FocusedRowChanged += new FocusedRowChangedEventHandler(gridMainView_FocusedRowChanged);
            Console.WriteLine("getUserList call");
        }
        #endregion
        #region change_user_selectRow(object sender, RowClickEventArgs e)
        /// <summary>
        /// Passes a clicked row handle to changed_user_select.
        /// </summary>
        private void change_user_selectRow(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            changed_user_select(e.RowHandle);
        }
        #endregion
        #region changed_user_select(int user_row_id)
        /// <summary>
        /// Loads the employee at a list row handle into the editors. It reads user_num and
        /// salary_num, decides isNew, builds the working tables, binds the grids, counts the
        /// month's days, fills the pay editors and then the memo.
        /// </summary>
        private void changed_user_select(int user_row_id)
        {
            #region user index 가 0보다 작을 경우 어떠한 것도 하지 않음
            // Negative handles, such as no focus or a department group row, load nothing.
            if (user_row_id < 0)
            {
                return;
            }
            #endregion
            #region user_row_id not changed
            try
            {
                // Refocusing the employee already loaded is ignored, so edits in progress survive.
                // Callers that need a fresh load set user_num to -1 first.
                if (user_num == Convert.ToInt32(gridMainView.GetDataRow(user_row_id)["user_num"]))
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
                return;
            }
            #endregion

            #region 새로운 user_num 을 가져옴
            try
            {
                if (user_row_id > -1)
                {
                    user_num = Convert.ToInt32(gridMainView.GetDataRow(user_row_id)["user_num"]);
                    // salary_num comes from the list row; -1 there marks an employee without a
                    // saved salary in this plan.
                    EmpSalaryNum = Convert.ToInt32(gridMainView.GetDataRow(user_row_id)["salary_num"]);
                }
            }
            catch (Exception e)
            {
                Dbconn.exception("user_num 을 가져오지 못했습니다 :" + e.ToString());
                user_num = -1;
                EmpSalaryNum = -1;
            }
           
            #endregion

            #region 신규 여부 확인

            // isNew depends only on EmpSalaryNum, so it must be computed after salary_num is read
            // and before Load_data_user, which branches on it.
            isNew = ((EmpSalaryNum == -1) ? true : false);
            #endregion

            #region EmpSalary, EmpRecv table 에서 해당 사원에 대한 내용을 Data Table 로 가져옴
            Load_data_user();
            // If loading cleared the focus (NeedToShowINPUTUSER) or built no salary row, the
            // employee is dropped by resetting user_num. That keeps save and the item buttons
            // inactive.
            if (gridMainView.FocusedRowHandle < 0 || dtNewSalary.Rows.Count == 0)
            {
                user_num = -1;
                return;
            }
            #endregion
            #region 지급/공제내역 출력
            // Both grids are rebound because Load_data_user replaces the working table objects
            // instead of refilling them.
            gridBenefits.DataSource = dtNewRecv;
            gridDeduct.DataSource = dtNewDeduct;
            #endregion
            #region 근무일수 구하기
            // workday must be known before Calc_price, which uses it as the default for monthly
            // pay.
            Calc_workday();
            #endregion
            #region 계산정도
            // Calc_price takes the displayed pay basis from the focused list row.
            Calc_price(gridMainView.GetDataRow(gridMainView.FocusedRowHandle));
            #endregion
            #region 메모 
            Calc_memo();
            #endregion

        }
        #endregion
        #region Calc_workday()
        /// <summary>
        /// Counts every calendar day of the plan month by stepping from the 1st until the month
        /// changes. A 31-day month gives 31, and February of a non-leap year gives 28. The
        /// checkCount guard stops after 33 steps, more than any month needs.
        /// </summary>
        private void Calc_workday()
        {
            int count = 0;
            int checkCount = 0;
            // The first day is built from a year-month-01 string and parsed with the current
            // culture.
            DateTime date = Convert.ToDateTime(current_yy + "-" + current_mm + "-" + "01");
            while (date.Month == current_mm)
            {
                DayOfWeek week = (DayOfWeek)date.DayOfWeek;
                
                count++;
                date = date.AddDays(1);
                checkCount++;
                if (checkCount > 32)
                {
                    break;
                }
            }
            workday = count;
        }
        #endregion
        #region LoadData()
        /// <summary>
        /// Fetches the snapshot tables for the focused employee, then fills the working tables by
        /// one of three paths: a copy of the stored record, last month's record, or a default row
        /// built from the list. Errors are logged and reported; the working tables may be left
        /// empty.
        /// </summary>
        private void Load_data_user()
        {
            try
            {
                dtOldSalary = Dbconn.Db_EmpSalaryItem(EmpSalaryListNum, user_num);
                dtOldRecv = Dbconn.EmpRecvList(EmpSalaryNum);
                dtOldDeduct = Dbconn.EmpDeductList(EmpSalaryNum);
                // Clone copies only the columns, so the working tables start empty and are filled
                // below.
                dtNewSalary = dtOldSalary.Clone();
                dtNewRecv = dtOldRecv.Clone();
                dtNewDeduct = dtOldDeduct.Clone();

                #region 혹시 이전 해당 사원의 급여가 있을 경우, 이전 급여 참조
                if (isNew)
                {
                    // The previous month is the plan month's first day minus one month; for a
                    // January plan this is December of the year before.
                    DateTime check = Convert.ToDateTime(current_yy + "-" + current_mm + "-" + "01").AddMonths(-1);
                    // A count above zero means the employee has a stored salary for that month,
                    // which the user is offered as a template.
                    int valueCount = Dbconn.Db_check_BeforeEmpSalaryItem(user_num, check);
                    if (valueCount > 0)
                    {
                        if (MessageBox.Show(String.Format("{0}년 {1}달 급여가 입력되어 있습니다. 가져오시겠습니까?", check.Year, check.Month), "이전급여 가져오기", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            try
                            {
                                isNew = true;
                                // On success the working tables hold last month's rows, renumbered
                                // for this plan.
                                makeBeforeEmpSalary(user_num, Convert.ToDateTime(current_yy + "-" + current_mm + "-" + "01").AddMonths(-1), current_yy, current_mm);
                            }
                            catch (Exception e)
                            {
                                Dbconn.exception(e.ToString()); MessageBox.Show("이전 달 급여를 가져오질 못했습니다.");
                                // A failed copy sends the user to the employee editor and clears
                                // the list focus. changed_user_select then sees the negative
                                // handle and drops the employee.
                                NeedToShowINPUTUSER();
                                return;
                            }
                        }
                        else
                        {
                            // Declining the offer, or having no earlier salary, falls back to a
                            // default row built from the list.
                            get_user_info();
                        }

                    }
                    else
                    {
                        get_user_info();
                    }
                }
                else
                {
                    try
                    {
                        
                        // Stored record: the working tables are filled with copies of the snapshot
                        // rows through data readers, so edits never change dtOld*.
                        dtNewSalary.Load(dtOldSalary.CreateDataReader());
                        dtNewRecv.Load(dtOldRecv.CreateDataReader());
                        dtNewDeduct.Load(dtOldDeduct.CreateDataReader());
                    }
                    catch (Exception e)
                    {
                        Dbconn.exception(e.ToString());
                        DevExpress.XtraEditors.XtraMessageBox.Show("급여계획을 읽어 올 수 없었습니다.");
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString()); 
                DevExpress.XtraEditors.XtraMessageBox.Show("급여계획을 가져오지 못했습니다.");
            }

        }
        #endregion
        #region get_user_info
        /// <summary>
        /// Builds the single working salary row for an employee with no record this month. The pay
        /// basis and identity fields come from the focused list row; num -1 and zero totals mark
        /// the row as not yet stored.
        /// </summary>
        private void get_user_info()
        {
            DataRow dtNewSalaryRow = dtNewSalary.NewRow();
            dtNewSalaryRow["num"] = -1;
            dtNewSalaryRow["list_num"] = EmpSalaryListNum;
            dtNewSalaryRow["user_num"] = user_num;
            dtNewSalaryRow["complete_recv"] = null;
            dtNewSalaryRow["edate"] = DateTime.Now;
            dtNewSalaryRow["memo"] = "";
            dtNewSalaryRow["yy"] = current_yy;
            dtNewSalaryRow["mm"] = current_mm;
            // The focused list row is read directly, so this must run while the employee's row
            // still has focus.
            DataRow thisRow = gridMainView.GetDataRow(gridMainView.FocusedRowHandle);
            dtNewSalaryRow["ucode"] = thisRow["ucode"];
            dtNewSalaryRow["uname"] = thisRow["uname"];
            dtNewSalaryRow["part_name"] = thisRow["part_name"];
            dtNewSalaryRow["ustatus"] = thisRow["ustatus"];
            dtNewSalaryRow["stype"] = thisRow["stype"];
            dtNewSalaryRow["price_ref"] = thisRow["price_ref"];
            dtNewSalaryRow["amount"] = thisRow["amount"];
            dtNewSalaryRow["amount_max"] = thisRow["amount_max"];
            dtNewSalaryRow["price_basic"] = thisRow["price_basic"];
            dtNewSalaryRow["price_recv"] = 0;
            dtNewSalaryRow["price_deduct"] = 0;
            dtNewSalaryRow["price_benefit"] = 0;
            dtNewSalary.Rows.Add(dtNewSalaryRow);
        }
        #endregion
        #region makeBeforeEmpSalary
        /// <summary>
        /// Seeds the working tables from the employee's previous-month salary. The salary row and
        /// its benefit and deduction rows are fetched, then renumbered and moved to the plan month,
        /// so save inserts them as new records.
        /// </summary>
        private void makeBeforeEmpSalary(long user_num, DateTime beforeMonth, int current_yy, int current_mms)
        {
            
            #region 사원정보 저장
            // The current list row is kept so its pay basis can replace last month's values below.
            DataRow empInfo = gridMainView.GetDataRow(gridMainView.FocusedRowHandle);
            #endregion
            #region 이전 데이터 요청
            // The previous month is passed as zero-padded strings, for example "2014" and "11";
            // the plan month is passed without padding.
            String yy = beforeMonth.ToString("yyyy");
            String mm = beforeMonth.ToString("MM");
            String current_year = current_yy.ToString();
            String current_month = current_mms.ToString();
            dtNewSalary = Dbconn.Db_getBeforeEmpSalary(user_num, yy, mm, current_year, current_month);
            #endregion
            
            // Benefits and deductions are fetched by the previous record's num. An empty result
            // throws here, and Load_data_user catches and reports it.
            int dtBeforeNum = Convert.ToInt32(dtNewSalary.Rows[0]["num"]);
            dtNewRecv = Dbconn.EmpRecvList(dtBeforeNum);
            dtNewDeduct = Dbconn.EmpDeductList(dtBeforeNum);
            try
            {
                foreach ( DataRow newSalaryEmpRow in dtNewSalary.Rows)
                {
                    newSalaryEmpRow["num"] = -1;
                    newSalaryEmpRow["list_num"] = EmpSalaryListNum;
                    newSalaryEmpRow["yy"] = current_year;
                    newSalaryEmpRow["mm"] = current_month;
                    // Salary type, rates, amount and identity come from the current list row, so a
                    // changed pay basis applies to the new month. amount_max and the memos stay as
                    // they were last month.
                    newSalaryEmpRow["stype"] = empInfo["stype"];
                    newSalaryEmpRow["price_basic"] = empInfo["price_basic"];
                    newSalaryEmpRow["price_ref"] = empInfo["price_ref"];
                    newSalaryEmpRow["amount"] = empInfo["amount"];
                    newSalaryEmpRow["uname"] = empInfo["uname"];
                    newSalaryEmpRow["ucode"] = empInfo["ucode"];
                    newSalaryEmpRow["part_name"] = empInfo["part_name"];
                    newSalaryEmpRow["ustatus"] = empInfo["ustatus"];
                }

                foreach (DataRow newRecvEmpRow in dtNewRecv.Rows)
                {
                    // These rows are not stored for this plan. save inserts each one whose
                    // attr_num is absent from the snapshot, under the new salary number.
                    newRecvEmpRow["num"] = -1;
                    newRecvEmpRow["list_num"] = -1;
                    newRecvEmpRow["yy"] = current_year;
                    newRecvEmpRow["mm"] = current_month;
                }

                foreach (DataRow newDeductEmpRow in dtNewDeduct.Rows)
                {
                    newDeductEmpRow["num"] = -1;
                    newDeductEmpRow["list_num"] = -1;
                    newDeductEmpRow["yy"] = current_year;
                    newDeductEmpRow["mm"] = current_month;
                }
            }
            catch (Exception ws)
            {
                Dbconn.exception(ws.ToString());
            }
        }
        #endregion
        #region refreshItems()
        /// <summary>
        /// Recomputes base pay when a rate input changed, then the benefit total, the deduction
        /// total, and gross and net pay with their captions. Any exception is logged and stops the
        /// pass at the failing step.
        /// </summary>
        private void refreshItems()
        {
            try
            {
                // CausesValidation on f_amount and f_price serves as a flag. The rate editors'
                // handlers set it so base pay is derived from them; price_basic's handler clears
                // it so a typed base pay is kept.
                if (f_amount.CausesValidation || f_price.CausesValidation)
                {
                    DataRow salaryEmp = dtNewSalary.Rows[0];
                    if (salaryEmp["stype"] == null)
                    {
                        return;
                    }
                    // Writing price_basic.EditValue below raises its change handler. That handler
                    // clears the flag and calls back here, so the nested pass only recomputes
                    // totals.
                    switch (salaryEmp["stype"].ToString())
                    {
                        case "a":
                            if (Convert.ToDecimal(f_amount.EditValue) == 0)
                            {
                                price_basic.EditValue = 0;
                            }
                            else
                            {
                                // Annual pay: base = annual price / denominator, rounded to a
                                // whole number. For example, 10,000,000 over 3 gives 3,333,333. A
                                // zero denominator gives 0 instead of dividing.
                                price_basic.EditValue = Convert.ToInt64(Convert.ToInt64(f_price.EditValue) / Convert.ToDecimal(f_amount.EditValue));
                            }
                            break;

                        case "m":
                            try
                            {
                                // Monthly pay: base = monthly price × worked / denominator. For
                                // example, 3,000,000 × (15 / 30) gives 1,500,000. A zero
                                // denominator throws DivideByZeroException and gives 0.
                                price_basic.EditValue = Convert.ToInt64(Convert.ToInt64(f_price.EditValue) * (Convert.ToDecimal(f_amount.EditValue) / Convert.ToDecimal(f_amount_max.EditValue)));
                            }
                            catch (DivideByZeroException)
                            {
                                price_basic.EditValue = 0;
                            }
                            break;

                        case "t":
                            // Hourly pay: base = hourly rate × hours. For example, 10,000 × 209
                            // gives 2,090,000.
                            price_basic.EditValue = Convert.ToInt64(Convert.ToDecimal(f_price.EditValue) * Convert.ToDecimal(f_amount.EditValue));
                            break;
                    }
                }
                #region 윗부분은 계산식, 아랫부분은 패널에 올려추는 부분
                Int64 price;
                try
                {                     
                    // A base pay that can't be converted counts as 0 for every total below.
                    price = Convert.ToInt64(price_basic.EditValue);
                }
                catch (Exception e)
                {
                    Dbconn.exception(e.ToString());
                    price = 0;
                }



                #region 수당 합계 구하기
                // Both benefit sums are rebuilt from zero on every pass, so deleted or edited rows
                // never leave stale amounts.
                RecvRowTotal = 0;
                RecvApplyRowTotal = 0;
                foreach (DataRow recvEmp in dtNewRecv.Rows)
                {
                    if (recvEmp.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    RecvRowTotal += Convert.ToInt64(recvEmp["price"]);

                    // Only benefits flagged "1" add to the base that percentage deductions use.
                    if (recvEmp["apply_values"].ToString() == "1")
                        RecvApplyRowTotal += Convert.ToInt64(recvEmp["price"]);

                }
                grp_benefit.Text = String.Format("수당내역 : (총 {0:n0}원)", RecvRowTotal);
                #endregion
                #region 공제 합계 구하기
                DeductRowTotal = 0;
                foreach (DataRow deductEmp in dtNewDeduct.Rows)
                {
                    // A nonzero apply_amount is a percentage of base pay plus flagged benefits.
                    // The long sum is divided by 100 in integer arithmetic first, which drops its
                    // last two digits, and then multiplied. For example, 2,150,055 becomes 21,500
                    // × 4.5 = 96,750. The casts unbox, so apply_amount must be stored as double.
                    if (deductEmp.RowState != DataRowState.Deleted && (double)deductEmp["apply_amount"] != 0)
                    {
                        // The computed amount is written back to the row, so the grid and save
                        // both see it.
                        deductEmp["price"] = (decimal)(Convert.ToInt64(RecvApplyRowTotal + price) / 100 * (double)deductEmp["apply_amount"]);

                        DeductRowTotal += Convert.ToInt64(deductEmp["price"]);
                    }
                    else if (deductEmp.RowState != DataRowState.Deleted && (double)deductEmp["apply_amount"] == 0)
                    {
                        // A zero apply_amount means the row's price is a fixed amount and is added
                        // unchanged.
                        DeductRowTotal += Convert.ToInt64(deductEmp["price"]);
                    }
                }
                grp_deduct.Text = String.Format("공제내역 : (총 {0:n0}원)", DeductRowTotal);
                #endregion
                #region 금액 총합 구하기
                price_total = RecvRowTotal + price;
                // The #,# format prints nothing for 0, which is why the "0 원" texts below are set
                // explicitly.
                this.lbl_Total.Text = String.Format("{0:#,#} 원", price_total);
                // Net pay can go negative when deductions exceed gross pay.
                price_recv = price_total - Convert.ToInt64(DeductRowTotal);
                this.lbl_price_recv.Text = String.Format("{0:#,#} 원", price_recv);
                if (price_total == 0)
                {
                    this.lbl_Total.Text = "0 원";
                }
                if (price_recv == 0)
                {
                    this.lbl_price_recv.Text = "0 원";
                }
                #endregion

                #endregion

            }
            catch (Exception e)
            {
                #region 예외가 발생했을 경우, exception log를 작성합니다.
                Dbconn.exception(e.ToString());
                #endregion

            }

        }
        #endregion
        #region Calc_price
        /// <summary>
        /// Sets the panel captions and masks for the salary type in dtNewSalary, and for a new
        /// record computes base pay into that row. It then fills the rate, amount and base editors
        /// from selectedEmpSalaryItem: the focused list row when an employee is selected, or the
        /// salary row itself after btn_init.
        /// </summary>
        private void Calc_price(DataRow selectedEmpSalaryItem)
        {

            DataRow dtNewSalaryRow = dtNewSalary.Rows[0];
            switch (dtNewSalaryRow["stype"].ToString())
            {
                #region 연봉
                case "a":
                    // A zero denominator gives base pay 0 whether or not the record is new.
                    if (Convert.ToDecimal(dtNewSalaryRow["amount"]) == 0)
                    {
                        dtNewSalaryRow["price_basic"] = 0;
                    }
                    else if (isNew)
                    {
                        // Only new records are recomputed; stored records keep their saved base
                        // pay.
                        try
                        {
                            dtNewSalaryRow["price_basic"] = Convert.ToInt64(Convert.ToInt64(dtNewSalaryRow["price_ref"]) / Convert.ToDecimal(dtNewSalaryRow["amount"]));
                        }
                        catch (DivideByZeroException)
                        {
                            dtNewSalaryRow["price_baisc"] = 0;
                        }
                        catch (Exception e)
                        {
                            Dbconn.exception(e.ToString());
                        }
                    }
                    lbl_f_price.Text = "연봉 :";
                    lbl_f_amount.Text = "분모 :";
                    lbl_f_amount_max_deno.Visible = false;
                    f_amount_max.Visible = false;
                    // Annual pay takes a whole-number denominator, and the separate maximum editor
                    // is hidden.
                    f_amount.Properties.EditMask = "##";
                    break;
                #endregion
                #region 월급
                case "m":
                    lbl_f_amount.Text = "근무일 :";
                    lbl_f_price.Text = "월 기준급 :";
                    lbl_f_amount_max_deno.Visible = true;
                    f_amount_max.Visible = true;
                    f_amount.Properties.EditMask = "##.##";
                    f_amount.Properties.DisplayFormat.FormatString = "##.##";
                    f_amount_max.Properties.EditMask = "##.##";
                    try
                    {
                        // A missing or sub-1 denominator defaults to the month's day count. A
                        // value that can't be converted also falls back to it in the editor.
                        if (Convert.ToDecimal(dtNewSalaryRow["amount_max"]) < 1)
                        {
                            dtNewSalaryRow["amount_max"] = workday;
                            f_amount_max.EditValue = workday;
                        }
                        else
                        {
                            f_amount_max.EditValue = Convert.ToDecimal(dtNewSalaryRow["amount_max"]);
                        }
                    }
                    catch
                    {
                        f_amount_max.EditValue = workday;
                    }
                        if (isNew)
                        {
                            try
                            {
                                // A new monthly record counts the whole month as worked, so its
                                // base equals the monthly price whenever amount_max also came from
                                // workday.
                                dtNewSalaryRow["amount"] = workday;
                                f_amount.EditValue = workday;
                                dtNewSalaryRow["price_basic"] = Convert.ToInt64(Convert.ToInt64(dtNewSalaryRow["price_ref"]) * (Convert.ToDecimal(dtNewSalaryRow["amount"]) / Convert.ToDecimal(dtNewSalaryRow["amount_max"])));
                            }
                            catch (DivideByZeroException)
                            {
                                dtNewSalaryRow["price_basic"] = 0;
                            }
                            catch (Exception e)
                            {
                                Dbconn.exception(e.ToString());
                            }
                        }
                    break;
                #endregion
                #region 시급
                case "t":
                    lbl_f_amount.Text = "근무시간 :";
                    lbl_f_price.Text = "시급 :";
                    lbl_f_amount_max_deno.Visible = false;
                    f_amount_max.Visible = false;
                    f_amount.Properties.EditMask = "###.##";
                    // New hourly records get base = hourly rate × stored hours.
                    if (isNew)
                        dtNewSalaryRow["price_basic"] = Convert.ToInt64(Convert.ToDecimal(dtNewSalaryRow["price_ref"]) * Convert.ToDecimal(dtNewSalaryRow["amount"]));
                    break;
                #endregion
                // Unknown or empty salary types get base pay 0 and the annual captions.
                default:
                    dtNewSalaryRow["price_basic"] = 0;
                    lbl_f_price.Text = "연봉 :";
                    lbl_f_amount.Text = "분모 :";
                    break;
            }
            // SpinEdit 에 내용물 가져오기.
            f_price.EditValue = Convert.ToInt64(selectedEmpSalaryItem["price_ref"]);
            if (selectedEmpSalaryItem["stype"].ToString() == "m")
            {
                // A monthly row whose amount reads as "0" or "0.000" starts with the whole month
                // as both worked days and denominator.
                if (selectedEmpSalaryItem["amount"] == null || selectedEmpSalaryItem["amount"].ToString() == "0.000" || selectedEmpSalaryItem["amount"].ToString() == "0")
                {
                    
                    f_amount.EditValue = workday;
                    f_amount_max.EditValue = workday;
                }
                else
                {
                    f_amount.EditValue = selectedEmpSalaryItem["amount"];
                    f_amount_max.EditValue = selectedEmpSalaryItem["amount_max"];
                }
                
            }
            else
            {
                // Annual and hourly types use only the amount; the denominator editor stays as it
                // is.
                f_amount.EditValue = Convert.ToDecimal(selectedEmpSalaryItem["amount"]);
                
            }
            // Assigning the rate editors above raises their change handlers, which derive a base
            // pay through refreshItems. Base pay is assigned last, so the value chosen here is the
            // one that remains.
            if (isNew)
            {
                price_basic.EditValue = Convert.ToInt64(dtNewSalaryRow["price_basic"]);
            }
            else
            {
                price_basic.EditValue = Convert.ToInt64(selectedEmpSalaryItem["price_basic"]);
            }
            
            try
            {
                lbl_EmpName.Text = selectedEmpSalaryItem["uname"].ToString();
            }
            catch
            {
            }
            // Both memos are filled from the source row. Calc_memo then overwrites txt_memo from
            // the working row.
            txt_memo.Text = selectedEmpSalaryItem["memo"].ToString();
            txt_memo_admin.Text = selectedEmpSalaryItem["memo_admin"].ToString();
        }
        #endregion
        #region Calc_memo
        /// <summary>
        /// Puts the working row's memo into its editor and updates the memo button caption.
        /// </summary>
        private void Calc_memo()
        {
            #region 메모내용 불러옴
            txt_memo.Text = dtNewSalary.Rows[0]["memo"].ToString();
            @checkMemo();
            #endregion
        }
        #endregion

        #region show_unselect
        /// <summary>
        /// Warns and returns true when no employee row has focus; every caller then stops.
        /// </summary>
        private bool show_unselect()
        {
            if (gridMainView.FocusedRowHandle < 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("'사원목록' 에서 해당 사원을 선택해 주세요");
                return true;
            }
            return false;
        }
        #endregion
        #region show_save
        /// <summary>
        /// Offers a save when FindSaveNeed finds a change. Both answers reset the editors with
        /// init, but only Yes writes through btn_save_Click. Returns true only when the save path
        /// was taken.
        /// </summary>
        private bool ShowSave()
        {
            Console.WriteLine("ShowSave call");
            if (FindSaveNeed())
            {
                Console.WriteLine("FindSaveNeed() - is need to save");
                if (MessageBox.Show("아직 저장하지 않으셨습니다. 저장하시겠습니까?", "저장여부", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // btn_save_Click ends by reloading the list and the focused employee; init
                    // then clears the editors again.
                    btn_save_Click(null, null);
                    isSaveStatus = false;
                    init();
                    return true;
                }
                else
                {
                    isSaveStatus = false;
                    init();
                    return false;
                }
            }
            else
            {
                Console.WriteLine("FindSaveNeed() - Exit");
                return false;
            }
         }
        #endregion
        #region FindSaveNeed
        /// <summary>
        /// Reports whether the working data differs from what is stored. It checks base pay,
        /// reference price and amount against the editors, the memos against the snapshot (or
        /// against empty text for a new record), and then the benefit and deduction rows through
        /// getDifferentRecords. A conversion error shows a warning and counts as no change.
        /// </summary>
        private bool FindSaveNeed()
        {

            // With no employee loaded there is nothing to compare, so the answer is no change.
            if (dtNewSalary.Rows.Count > 0 && user_num > -1)
            {
                DataRow dtNewSalaryRow = dtNewSalary.Rows[0];
                try
                {
                    // input basic value
                    if (Convert.ToInt64(dtNewSalaryRow["price_basic"]) != Convert.ToInt64(price_basic.EditValue))
                    {
                        return true;
                    }

                    if (Convert.ToInt64(dtNewSalaryRow["price_ref"]) != Convert.ToInt64(f_price.EditValue))
                    {
                        return true;
                    }
                    // Amounts are compared as rounded whole numbers.
                    if (Convert.ToInt64(dtNewSalaryRow["amount"]) != Convert.ToInt64(f_amount.EditValue))
                    {
                        return true;
                    }
                    // find memo change
                    if (dtOldSalary.Rows.Count > 0)
                    {
                        if (dtOldSalary.Rows[0]["memo"].ToString() != dtNewSalary.Rows[0]["memo"].ToString())
                        {
                            return true;
                        }
                        if (dtOldSalary.Rows[0]["memo_admin"].ToString() != dtNewSalary.Rows[0]["memo_admin"].ToString())
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // With no stored record, any memo text counts as a change.
                        if (dtNewSalary.Rows[0]["memo"].ToString() != "")
                        {
                            return true;
                        }
                        if (dtNewSalary.Rows[0]["memo_admin"].ToString() != "")
                        {
                            return true;
                        }
                    }
                    // find recv change
                    DataTable recvDtTable = getDifferentRecords(dtOldRecv, dtNewRecv);
                    // Any row that appears in only one of the two tables, counting every column,
                    // means the benefits changed.
                    if (recvDtTable.Rows.Count > 0)
                    {
                        return true;
                    }
                    //  find deduct change
                    DataTable deductDtTable = getDifferentRecords(dtOldDeduct, dtNewDeduct);
                    if (deductDtTable.Rows.Count > 0)
                    {
                        return true;
                    }
                }
                catch (Exception e)
                {
                    Dbconn.exception(e.ToString());
                    MessageBox.Show("값이 잘못되어 있어, 급여를 저장 할 수 없는 상태입니다. \r\n 기본급, 기준금액, 근무정도, 지급항목, 공제항목 부분을 확인해 주세요");
                }
            }
            else
            {
                return false;
            }
            return false;
        }
        #endregion
        #region insertMemo
        /// <summary>
        /// "confirm" copies both memo boxes into the working row; "cancel" leaves the row as it is.
        /// Either way the button caption is refreshed and the panel hidden.
        /// </summary>
        private void insertMemo(string status)
        {
            switch (status)
            {
                case "confirm":
                    dtNewSalary.Rows[0]["memo"] = System.Convert.ToString(txt_memo.Text);
                    dtNewSalary.Rows[0]["memo_admin"] = System.Convert.ToString(txt_memo_admin.Text);
                    isSaveStatus = true;
                    break;
                case "cancel":
                    break;
            }
            checkMemo();
            panel_memo.Hide();
        }
        #endregion
        #region checkMemo
        /// <summary>
        /// The caption and checked state show whether either memo box holds text.
        /// </summary>
        private void checkMemo()
        {
            if (txt_memo.Text == "" && txt_memo_admin.Text == "")
            {
                btn_EditMemo.Text = "사원 메모(미입력)";
                btn_EditMemo.Checked = false;
            }
            else
            {
                btn_EditMemo.Text = "사원 메모(입력됨)";
                btn_EditMemo.Checked = true;
            }
        }
        #endregion

        #region NeedToshowINPUTUSER
        /// <summary>
        /// Opens the employee editor, then clears the list focus with the focus handler detached,
        /// so clearing it does not start another load.
        /// </summary>
        private void NeedToShowINPUTUSER()
        {
            MessageBox.Show("급여관련 정보가 지정되어 있지 않습니다. 급여탭에서 급여정보를 수정해주세요");
            btn_EditEmpInfo.PerformClick();
            gridMainView.FocusedRowChanged -= new FocusedRowChangedEventHandler(gridMainView_FocusedRowChanged);
            gridMainView.FocusedRowHandle = -1;
            gridMainView.FocusedRowChanged += new FocusedRowChangedEventHandler(gridMainView_FocusedRowChanged);
        }
        #endregion
        #region getRowIndex
        /// <summary>
        /// Returns the first selected row handle of the benefit ("recv") or deduction ("deduct")
        /// grid. It returns -1 when nothing is selected or the type is unknown.
        /// </summary>
        private int getRowIndex(string type)
        {
            if (type == "recv")
            {
                if (gridBenefitList.SelectedRowsCount > 0)
                {
                    return gridBenefitList.GetSelectedRows()[0];
                }
                else
                {
                    return -1;
                }
            }
            else if (type == "deduct")
            {
                if (gridDeductList.SelectedRowsCount > 0)
                {
                    return gridDeductList.GetSelectedRows()[0];
                }
                else
                {
                    return -1;
                }
            }
            return -1;
        }
        #endregion
        #region getTaxPrice()
        /// <summary>
        /// Returns base pay plus the prices of benefits flagged "1", skipping deleted or detached
        /// rows. This is the same base that refreshItems uses for percentage deductions.
        /// </summary>
        private long getTaxPrice()
        {
            long TaxPrice = Convert.ToInt64(price_basic.EditValue);
            foreach (DataRow recvEmp in dtNewRecv.Rows)
            {

                if (recvEmp.RowState == DataRowState.Deleted || recvEmp.RowState == DataRowState.Detached)
                {
                }
                else if (recvEmp["apply_values"].ToString() == "1")
                {
                    TaxPrice += Convert.ToInt64(recvEmp["price"]);
                }
            }
            return TaxPrice;
        }
        #endregion

        /// <summary>
        /// Double-clicking a benefit row opens it for editing; clicks outside a data row are
        /// ignored.
        /// </summary>
        private void gridBenefits_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (gridBenefitList.FocusedRowHandle < 0)
                return;
            btn_benefitMod_Click(null, null);
        }

        /// <summary>
        /// Double-clicking a deduction row opens it for editing; clicks outside a data row are
        /// ignored.
        /// </summary>
        private void gridDeduct_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (gridDeductList.FocusedRowHandle < 0)
                return;
            btn_deductMod_Click(null, null);
        }

        /// <summary>
        /// Closing always proceeds. An unsaved change only triggers ShowSave's offer to save first.
        /// </summary>
        private void INPUTEmpSalaryAdd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(FindSaveNeed())
            {
                if (ShowSave())
                {
                    e.Cancel = false;
                }

                else 
                {
                    e.Cancel = false;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Shows salary type codes as words in the list. Codes other than the four handled are
        /// shown unchanged.
        /// </summary>
        private void gridMainView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "stype")
            {
                switch (e.DisplayText)
                {
                    case "a":
                        e.DisplayText = "연봉";
                        break;
                    case "m":
                        e.DisplayText = "월급";
                        break;
                    case "t":
                        e.DisplayText = "시급";
                        break;
                    case "":
                        e.DisplayText = "미기재";
                        break;
                }
            }
        }

        /// <summary>
        /// Commits a deletion in the working deduction table right away, so the removed row no
        /// longer appears in it.
        /// </summary>
        private void nEmpDeduct_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            dtNewDeduct.AcceptChanges();
        }

        /// <summary>
        /// Commits a deletion in the working benefit table right away, so the removed row no longer
        /// appears in it.
        /// </summary>
        private void nEmpRecv_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            dtNewRecv.AcceptChanges();
           
        }

        /// <summary>
        /// Discards working edits: the working tables are reloaded from the snapshot and all values
        /// recomputed. An employee with no stored record gets a fresh default row.
        /// </summary>
        private void btn_init_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            try
            {
                dtNewSalary.Clear();
                dtNewSalary.Load(dtOldSalary.CreateDataReader());

                dtNewRecv.Clear();
                dtNewRecv.Load(dtOldRecv.CreateDataReader());

                dtNewDeduct.Clear();
                dtNewDeduct.Load(dtOldDeduct.CreateDataReader());

                gridBenefits.DataSource = dtNewRecv;
                gridDeduct.DataSource = dtNewDeduct;
                if (dtNewSalary.Rows.Count == 0)
                {
                    get_user_info();
                }
                
                // The salary row itself is the source here, so the editors show the restored
                // values rather than the list's values.
                Calc_price(dtNewSalary.Rows[0]);
                Calc_memo();
                refreshItems();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.Message);
            }
        }

        /// <summary>
        /// Opens the memo panel for the loaded employee. The button's checked state is then set
        /// from whether the employee memo box is empty.
        /// </summary>
        private void btn_EditMemo_Click_1(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            bool stat = btn_EditMemo.Checked;
            
            if (user_num > -1)
            {
                btn_EditMemo.Checked = !stat;

            }
            if (dtNewSalary.Rows.Count > 0)
            {
                // txt_memo is refilled from the working row, so text left from a cancelled edit is
                // replaced.
                txt_memo.Text = dtNewSalary.Rows[0]["memo"].ToString();
            
                panel_memo.Show();
                if ( txt_memo.Text != "")
                {
                    btn_EditMemo.Checked = false;
                }
                else
                {
                    btn_EditMemo.Checked = true;
                } 
            }
            else
            {
                btn_EditMemo.Checked = true;
            }
        }
        /// <summary>
        /// Opens the attribute dialog in recv_insert mode on the working benefit table, with the
        /// current base pay and employee. Totals are then recomputed from whatever the table holds
        /// afterwards.
        /// </summary>
        private void btn_benefitAdd_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            isSaveStatus = true;
            if (user_num < 0)
            {
                return;
            }
            // The month is passed with two digits, for example "03" for March.
            INPUTEmpAttr emp = new INPUTEmpAttr(main, Dbconn, "recv_insert", -1, EmpSalaryNum, current_yy.ToString(), String.Format("{0:d2}", current_mm));
            emp.price_basic = Convert.ToInt64(price_basic.EditValue);
            emp.user_num = user_num;
            emp.tTable = dtNewRecv;
            emp.ShowDialog(this);
            refreshItems();
        }

        /// <summary>
        /// Runs each time focus is about to leave a list row, including moves made by the previous
        /// and next buttons. When there are changes, ShowSave resets the editor, so the newly
        /// focused row loads afresh.
        /// </summary>
        private void gridMainView_BeforeLeaveRow(object sender, RowAllowEventArgs e)
        {
            ShowSave();
        }

        private void btn_Memo_confirm_Click(object sender, EventArgs e)
        {
            insertMemo("confirm");
        }

        private void btn_Memo_cancel_Click(object sender, EventArgs e)
        {
            insertMemo("cancel");
        }

        /// <summary>
        /// A new denominator means base pay has to be derived again from the rate inputs.
        /// </summary>
        private void f_amount_max_EditValueChanged(object sender, EventArgs e)
        {
            f_price.CausesValidation = true;
            f_amount.CausesValidation = true;
            refreshItems();
        }

        /// <summary>
        /// Edits the benefit under focus in recv_update mode. With no selected row it falls back to
        /// adding a new benefit.
        /// </summary>
        private void btn_benefitMod_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            isSaveStatus = true;
            if (user_num < 0)
            {
                return;
            }
            int index = getRowIndex("recv");
            if (index > -1)
            {
                // The attribute number is read from the focused row, while the check above looks
                // at the selection.
                int attr_num = Convert.ToInt32(gridBenefitList.GetDataRow(gridBenefitList.FocusedRowHandle)["attr_num"]);
                INPUTEmpAttr emp = new INPUTEmpAttr(main, Dbconn, "recv_update", attr_num, EmpSalaryNum, current_yy.ToString(), String.Format("{0:d2}", current_mm));
                emp.tTable = dtNewRecv;
                emp.price_basic = Convert.ToInt64(price_basic.EditValue);
                emp.user_num = user_num;
                emp.ShowDialog(this);
                refreshItems();
            }
            else
            {
                btn_benefitAdd.PerformClick();
            }
        }

        private void EmpSalary_Load(object sender, EventArgs e)
        {
            init();
            // The list was bound with the focus handler detached, so the employee focused when the
            // window opens is loaded here.
            changed_user_select(gridMainView.FocusedRowHandle);
        }

        /// <summary>
        /// After confirmation, removes the selected benefit from the working table only. The stored
        /// row is deleted at save, when InputEmpRecv no longer finds its attr_num.
        /// </summary>
        private void btn_benefitDel_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("삭제하시겠습니까?", "수당항목삭제", MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            
            isSaveStatus = true;
            if (user_num < 0)
            {
                return;
            }
            
            if (gridBenefitList.SelectedRowsCount > 0)
            {
                try
                {
                    int index = gridBenefitList.GetSelectedRows()[0];
                    if (index == -1) return;
                    DataRow attr = gridBenefitList.GetDataRow(index);
                    // Delete followed by AcceptChanges removes the row outright, so later loops
                    // and readers see only live rows.
                    attr.Delete();
                    dtNewRecv.AcceptChanges();
                }
                catch { }
                refreshItems();
               
            }
        }

        /// <summary>
        /// Opens the attribute dialog in deduct_insert mode on the working deduction table; unlike
        /// the benefit dialog, it is not given a base pay.
        /// </summary>
        private void btn_deductAdd_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            
            isSaveStatus = true;
            if (user_num < 0)
            {
                return;
            }
            long TaxPrice = getTaxPrice();
            INPUTEmpAttr emp = new INPUTEmpAttr(main, Dbconn, "deduct_insert", -1, EmpSalaryNum, current_yy.ToString(), String.Format("{0:d2}", current_mm));
            emp.user_num = user_num;
            emp.tTable = dtNewDeduct;
            emp.ShowDialog(this);
            refreshItems();
        }

        /// <summary>
        /// Edits the selected deduction in deduct_update mode. With no selection it falls back to
        /// adding a new deduction.
        /// </summary>
        private void btn_deductMod_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            isSaveStatus = true;
            if (user_num < 0)
            {
                return;
            }
            int index = getRowIndex("deduct");
            if (index > -1)
            {
                try
                {
                    long TaxPrice = getTaxPrice();
                    int attr_num = Convert.ToInt32(gridDeductList.GetDataRow(index)["attr_num"].ToString());

                    INPUTEmpAttr emp = new INPUTEmpAttr(main, Dbconn, "deduct_update", attr_num, EmpSalaryNum, current_yy.ToString(), String.Format("{0:d2}", current_mm));
                    emp.user_num = user_num;
                    emp.tTable = dtNewDeduct;
                    emp.ShowDialog(this);
                }
                catch (Exception ee)
                {
                    Dbconn.exception(ee.ToString());
                }
                refreshItems();
                
            }
            else
            {
                btn_deductAdd.PerformClick();
            }
        }

        /// <summary>
        /// Recomputes totals whenever the form is validated.
        /// </summary>
        private void EmpSalary_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            refreshItems();
        }

        /// <summary>
        /// Opens the employee editor, in insert mode with no employee loaded or in modify mode
        /// otherwise. After it closes, the list is reloaded and the same row is loaded again so
        /// edited pay data shows.
        /// </summary>
        private void btn_EditEmpInfo_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            INPUTUSER emp;
            if (user_num == -1)
            {
                emp = new INPUTUSER(Dbconn);
                Console.WriteLine("EmpInfo Insert");
            }
            else
            {
                Console.WriteLine("EmpInfo Modify");
                emp = new INPUTUSER(Convert.ToInt32(user_num), Dbconn);
            }
            emp.ShowDialog();
            int index = gridMainView.FocusedRowHandle;
            getUserList();
            // Resetting user_num stops changed_user_select from skipping the same employee.
            user_num = -1;
            gridMainView.FocusedRowHandle = index;
            // When the handle is unchanged, focusing it raises no FocusedRowChanged, so the load
            // is called directly.
            changed_user_select(index);
        }

        private void price_basic_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            String valueString = price_basic.EditValue.ToString();
        }

        /// <summary>
        /// Marks a base pay that differs from the stored one as unsaved, then recomputes totals
        /// without deriving base pay again.
        /// </summary>
        private void price_basic_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtNewSalary.Rows.Count > 0)
                {

                }
                else return;

                try
                {
                    if (Convert.ToInt64(dtNewSalary.Rows[0]["price_basic"]) != Convert.ToInt64(price_basic.EditValue))
                    {
                        isSaveStatus = true;
                    }
                    else
                    {
                        if (isSaveStatus) isSaveStatus = false;
                    }
                }
                catch (OverflowException)
                {
                    // If the conversion overflows, Int32.MaxValue is put into the editor.
                    price_basic.EditValue = Int32.MaxValue;
                }
                catch (Exception ee)
                {
                    Dbconn.exception(ee.ToString());
                }


                // Clearing both flags keeps the typed base pay when refreshItems runs.
                f_amount.CausesValidation = false;
                f_price.CausesValidation = false;
                refreshItems();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// After confirmation, removes the selected deduction from the working table. The stored
        /// row is deleted at save, when InputEmpDeduct no longer finds its attr_num.
        /// </summary>
        private void btn_deductDel_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            DialogResult result = DevExpress.XtraEditors.XtraMessageBox.Show("삭제하시겠습니까?", "공제항목삭제", MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            
            isSaveStatus = true;
            if (user_num < 0)
            {
                return;
            }
            
            if (gridDeductList.SelectedRowsCount > 0)
            {

                try
                {
                    int index = gridDeductList.GetSelectedRows()[0];
                    if (index == -1) return;
                    DataRow attr = gridDeductList.GetDataRow(index);
                    // Delete followed by AcceptChanges removes the row outright, so later loops
                    // and readers see only live rows.
                    attr.Delete();
                    dtNewDeduct.AcceptChanges();
                }
                catch { }
                refreshItems();
                
            }
        }

        /// <summary>
        /// Moves focus to the row before the first selected one. The focus change raises
        /// BeforeLeaveRow and FocusedRowChanged, which offer a save and load the employee.
        /// </summary>
        private void btn_beforeEmp_Click(object sender, EventArgs e)
        {
            if (gridMainView.GetSelectedRows().Length != 0)
            {
                int index = gridMainView.GetSelectedRows()[0];
                if (index - 1 < 0)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("가장 처음입니다.");
                }
                else
                {
                    gridMainView.FocusedRowHandle = (index - 1);
                }
            }
            else
            {
                // With no selection, focus jumps to the last data row.
                gridMainView.FocusedRowHandle = gridMainView.DataRowCount - 1;
            }
        }

        private void gridMainView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            changed_user_select(e.FocusedRowHandle);
        }

        /// <summary>
        /// Moves focus to the row after the first selected one, or to handle 0 when nothing is
        /// selected.
        /// </summary>
        private void btn_nextEmp_Click(object sender, EventArgs e)
        {
            if (gridMainView.GetSelectedRows().Length != 0)
            {
                int index = gridMainView.GetSelectedRows()[0];
                if (index + 1 > gridMainView.DataRowCount - 1)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show("가장 마지막입니다.");
                }
                else
                {
                    gridMainView.FocusedRowHandle = (index + 1);
                }
            }
            else
            {
                try
                {
                    gridMainView.FocusedRowHandle = 0;
                }
                catch (Exception ee)
                {
                    Dbconn.exception(ee.ToString());
                }
                
            }
        }
        /// <summary>
        /// Marks a changed reference price as unsaved and derives base pay again from the rate
        /// inputs.
        /// </summary>
        private void f_price_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtNewSalary.Rows.Count > 0)
                {
                }
                else return;

                if (Convert.ToInt64(dtNewSalary.Rows[0]["price_ref"]) != Convert.ToInt64(f_price.EditValue))
                {
                    isSaveStatus = true;
                }
                else
                {
                    if (isSaveStatus) isSaveStatus = false;
                }
                f_price.CausesValidation = true;
                f_amount.CausesValidation = true;
                refreshItems();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Marks a changed amount as unsaved and derives base pay again from the rate inputs.
        /// </summary>
        private void f_amount_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (dtNewSalary.Rows.Count > 0)
                {
                }
                else return;

                if (Convert.ToDecimal(dtNewSalary.Rows[0]["amount"]) != Convert.ToDecimal(f_amount.EditValue))
                {
                    isSaveStatus = true;
                }
                else
                {
                    if (isSaveStatus) isSaveStatus = false;
                }
            f_price.CausesValidation = true;
            f_amount.CausesValidation = true;
            refreshItems();
        }
            catch (Exception ex)
            {
            Dbconn.exception(ex.ToString());
        }
        }

        /// <summary>
        /// Recomputes totals when a benefit row is validated.
        /// </summary>
        private void gridBenefitList_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            refreshItems();
        }
        
        

        /// <summary>
        /// Recomputes totals when a deduction row is validated.
        /// </summary>
        private void gridDeductList_ValidateRow(object sender, ValidateRowEventArgs e)
        {
            refreshItems();
        }

        /// <summary>
        /// A zero rate is shown as a fixed-amount label instead of 0.00%. A display text of only
        /// "%" is shown as "0.00%".
        /// </summary>
        private void gridDeductList_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Value.ToString() == "0" && e.Column.FieldName == "apply_amount")
            {
                e.DisplayText = "금액만 적용";
            }
            if (e.DisplayText == "%")
            {
                e.DisplayText = "0.00%";
            }
        }

        /// <summary>
        /// Saves the loaded employee, then has the plan's list figures recalculated.
        /// updateSalaryList runs even when save returned early.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (show_unselect())
            {
                return;
            }
            save();
            updateSalaryList();
        }
        #region inputEmpDeduct
        /// <summary>
        /// Brings the stored deductions in line with the working table, matching rows by attr_num.
        /// Each stored row with one match is updated, each stored row without a match is deleted,
        /// and each working row missing from the snapshot is inserted under the salary number.
        /// </summary>
        private void InputEmpDeduct(long NewEmpSalaryNum)
        {
            /////  update Or Delete
            DataTableReader reader = dtOldDeduct.CreateDataReader();
            while (reader.Read())
            {
                try
                {
                    // The filter is built from the number, so attr_num must be numeric.
                    DataRow[] arr = dtNewDeduct.Select("attr_num=" + Convert.ToInt32(reader["attr_num"]));
                    // Exactly one match updates the row. No match, or an attr_num that appears
                    // twice in the working table, takes the delete path.
                    if (arr.Length == 1)
                    {
                        DataRow value = arr[0];
                        if (value != null)
                        {
                            int return_value = Dbconn.Db_updateEmpDeduct(Convert.ToInt32(reader["num"]), value);
                        }
                    }
                    else
                    {
                        int num = Convert.ToInt32(reader["num"]);
                        // Stored rows numbered -1 have no database row to delete.
                        if (num == -1)
                        {
                            continue;
                        }
                        int result = Dbconn.Db_deleteEmpDeduct(num);
                        if (result == 0)
                        {
                        }
                    }
                }
                catch { } // 변경 없을 경우
            }
            /////// Insert
            DataTableReader reader2 = dtNewDeduct.CreateDataReader();
            while (reader2.Read())
            {
                try
                {
                    // Only attributes missing from the snapshot are inserted; matched ones were
                    // updated in the first pass.
                    if (dtOldDeduct.Select("attr_num=" + reader2["attr_num"]).Length == 0)
                    {
                        // A -1 argument means the salary record already existed, so its current
                        // number is used.
                        Dbconn.Db_InsertEmpDeduct((NewEmpSalaryNum == -1) ? EmpSalaryNum : NewEmpSalaryNum, current_yy, current_mm, Convert.ToInt32(reader2["attr_num"]), Convert.ToInt64(reader2["price"]), Convert.ToDecimal(reader2["apply_amount"]));
                    }
                    else
                    {

                    }
                }
                catch (Exception ex)
                {
                    Dbconn.exception(ex.ToString());
                }

            }
        }
        #endregion 
        #region InputEmpRecv
        /// <summary>
        /// Brings the stored benefits in line with the working table in the same three steps as
        /// InputEmpDeduct. Inserts also carry the apply_values flag.
        /// </summary>
        private void InputEmpRecv(long NewEmpSalaryNum)
        {
            /////  update Or Delete
            DataTableReader reader = dtOldRecv.CreateDataReader();
            while (reader.Read())
            {
                try
                {

                    // The filter is built from the number, so attr_num must be numeric.
                    DataRow[] arr = dtNewRecv.Select("attr_num=" + Convert.ToInt64(reader["attr_num"]));
                    // Exactly one match updates the row. No match, or a duplicated attr_num, takes
                    // the delete path.
                    if (arr.Length == 1)
                    {
                        DataRow value = arr[0];
                        if (value != null)
                        {
                            int return_value = Dbconn.Db_updateEmpRecv(Convert.ToInt32(reader["num"]), value);
                        }
                    }
                    else
                    {
                        // Stored rows numbered -1 have no database row to delete.
                        int num = Convert.ToInt32(reader["num"]);
                        if (num == -1)
                        {
                            continue;
                        }
                        int result = Dbconn.Db_deleteEmpRecv(num);
                        if (result == 0)
                        {
                        }
                    }
                }
                catch { } // 변경 없을 경우
            }
            /////// Insert
            DataTableReader reader2 = dtNewRecv.CreateDataReader();
            while (reader2.Read())
            {
                try
                {
                    // Only attributes missing from the snapshot are inserted; matched ones were
                    // updated in the first pass.
                    if (dtOldRecv.Select("attr_num=" + reader2["attr_num"]).Length == 0)
                    {
                        // apply_values must convert to a single character, such as "1".
                        Dbconn.Db_InsertEmpRecv((NewEmpSalaryNum == -1) ? EmpSalaryNum : NewEmpSalaryNum, current_yy, current_mm, Convert.ToInt32(reader2["attr_num"]), Convert.ToInt64(reader2["price"]), Convert.ToDecimal(reader2["apply_amount"]), Convert.ToChar(reader2["apply_values"]));
                    }
                    else
                    {

                    }
                }
                catch (Exception ex)
                {
                    Dbconn.exception(ex.ToString());
                }
            }
        }
        #endregion

        #region updateEmpSalary
        /// <summary>
        /// Writes every field of the working salary row as text to the stored record with that
        /// number.
        /// </summary>
        private int updateEmpSalary(long EmpSalaryNum, DataTable dtNewSalary)
        {
            DataRow row = dtNewSalary.Rows[0];
            #region update sql
            return Dbconn.Db_EmpSalaryUpdate(EmpSalaryNum,
                row["memo"].ToString(),
                row["memo_admin"].ToString(),
                row["stype"].ToString(),
                row["price_ref"].ToString(),
                row["amount"].ToString(),
                row["price_basic"].ToString(),
                row["price_recv"].ToString(),
                row["price_deduct"].ToString(),
                row["price_benefit"].ToString(),
                row["amount_max"].ToString());
            #endregion
        }
        #endregion
        #region saveEmpSalary
        /// <summary>
        /// Inserts a salary record only when none exists and returns its new number; an existing
        /// number is returned unchanged.
        /// </summary>
        private long saveEmpSalary(Int64 EmpSalaryListNum, Int64 EmpSalaryNum, Int64 user_num, DataTable dtNewSalary)
        {
            if (EmpSalaryNum == -1)
            {
                EmpSalaryNum = Dbconn.Db_insertNewEmpSalary(EmpSalaryListNum, user_num, current_yy, current_mm, dtNewSalary);
            }
            else
            {

            }
            return EmpSalaryNum;
        }

        #endregion

        #region updateSalaryList
        /// <summary>
        /// Passes the plan number and the plan month's first day to Db_mtotalEmpSalaryList.
        /// </summary>
        private void updateSalaryList()
        {
            Dbconn.Db_mtotalEmpSalaryList(EmpSalaryListNum, Convert.ToDateTime(current_yy + "-" + current_mm + "-" + "01"));
        }
        #endregion

        #region save
        /// <summary>
        /// Copies the editors and the last refreshItems totals into the working salary row, inserts
        /// or updates it, and then syncs benefits and deductions under its number. Afterwards the
        /// editor is reset and the same row is loaded again.
        /// </summary>
        private void save()
        {
            // Without a loaded employee nothing is written.
            if (user_num > -1)
            {
                Console.WriteLine("Save : usernum " + user_num);
            }
            else
            {
                Console.WriteLine("Save : usernum -1 ");
                return;
            }

            // The editors, not the row, are the source of truth at save time.
            dtNewSalary.Rows[0]["price_ref"] = Convert.ToInt64(f_price.EditValue);
            dtNewSalary.Rows[0]["amount"] = Convert.ToDecimal(f_amount.EditValue);
            try
            {
                // The denominator is stored as a rounded whole number; a value that can't be
                // converted stores 0.
                dtNewSalary.Rows[0]["amount_max"] = Convert.ToInt32(f_amount_max.EditValue);
            }
            catch
            {
                dtNewSalary.Rows[0]["amount_max"] = 0;
            }
            dtNewSalary.Rows[0]["memo"] = txt_memo.Text;
            dtNewSalary.Rows[0]["memo_admin"] = txt_memo_admin.Text;
            dtNewSalary.Rows[0]["price_basic"] = Convert.ToInt64(price_basic.EditValue);
            // These totals are only as current as the last refreshItems pass.
            dtNewSalary.Rows[0]["price_recv"] = price_recv;
            dtNewSalary.Rows[0]["price_deduct"] = Convert.ToInt64(DeductRowTotal);
            dtNewSalary.Rows[0]["price_benefit"] = RecvRowTotal;

            long NewEmpSalaryNum = -1;

            // A negative salary number means no record exists yet, so one is inserted; otherwise
            // the existing one is updated.
            if (EmpSalaryNum < 0)
            {
                NewEmpSalaryNum = saveEmpSalary(EmpSalaryListNum, EmpSalaryNum, user_num, dtNewSalary);
                // -1 from the insert means failure. Benefits and deductions are then not written,
                // and the editor is not reset.
                if (NewEmpSalaryNum == -1)
                {
                    MessageBox.Show("저장 할 수 없었습니다.");
                    return;
                }
            }
            else
            {
                int result = updateEmpSalary(EmpSalaryNum, dtNewSalary);
            }

            // The child rows use the new number after an insert and the existing one after an
            // update.
            InputEmpRecv(((NewEmpSalaryNum == -1) ? EmpSalaryNum : NewEmpSalaryNum));
            InputEmpDeduct(((NewEmpSalaryNum == -1) ? EmpSalaryNum : NewEmpSalaryNum));
            Console.WriteLine("DataTable Clear");
            isSaveStatus = false;
            // The focused row is remembered because init and the list reload reset the editor.
            // Restoring focus then reloads the employee of that row; the list was bound with the
            // focus handler detached, so the row is loaded here when the focus stays on it.
            int index = gridMainView.FocusedRowHandle;
            DevExpress.XtraEditors.XtraMessageBox.Show("저장되었습니다.");
            init();
            getUserList();
            gridMainView.FocusedRowHandle = index;
            changed_user_select(gridMainView.FocusedRowHandle);
        }
        #endregion
        /// <summary>
        /// Returns the rows that appear in only one of the two tables, comparing every column; for
        /// example, attr 3 at price 100 in one and at price 120 in the other yields both rows.
        /// Copies are added to a local DataSet because a table can belong to only one DataSet.
        /// </summary>
        private DataTable getDifferentRecords(DataTable FirstDataTable, DataTable SecondDataTable)
        {
            //Create Empty Table 
            DataTable ResultDataTable = new DataTable("ResultDataTable");

            //use a Dataset to make use of a DataRelation object 
            using (DataSet ds = new DataSet())
            {
                //Add tables 
                ds.Tables.AddRange(new DataTable[] { FirstDataTable.Copy(), SecondDataTable.Copy() });

                //Get Columns for DataRelation 
                DataColumn[] firstColumns = new DataColumn[ds.Tables[0].Columns.Count];
                // All columns take part in matching, so the tables need the same column count with
                // matching types in each position.
                for (int i = 0; i < firstColumns.Length; i++)
                {
                    firstColumns[i] = ds.Tables[0].Columns[i];
                }

                DataColumn[] secondColumns = new DataColumn[ds.Tables[1].Columns.Count];
                for (int i = 0; i < secondColumns.Length; i++)
                {
                    secondColumns[i] = ds.Tables[1].Columns[i];
                }

                //Create DataRelation 
                DataRelation r1 = new DataRelation(string.Empty, firstColumns, secondColumns, false);
                // Relations are built both ways, without constraints, so each table's rows can
                // look up exact matches in the other.
                ds.Relations.Add(r1);

                DataRelation r2 = new DataRelation(string.Empty, secondColumns, firstColumns, false);
                ds.Relations.Add(r2);

                //Create columns for return table 
                for (int i = 0; i < FirstDataTable.Columns.Count; i++)
                {
                    ResultDataTable.Columns.Add(FirstDataTable.Columns[i].ColumnName, FirstDataTable.Columns[i].DataType);
                }

                //If FirstDataTable Row not in SecondDataTable, Add to ResultDataTable. 
                ResultDataTable.BeginLoadData();
                // First-table rows with no exact match in the second are added.
                foreach (DataRow parentrow in ds.Tables[0].Rows)
                {
                    DataRow[] childrows = parentrow.GetChildRows(r1);
                    if (childrows == null || childrows.Length == 0)
                        ResultDataTable.LoadDataRow(parentrow.ItemArray, true);
                }

                //If SecondDataTable Row not in FirstDataTable, Add to ResultDataTable. 
                foreach (DataRow parentrow in ds.Tables[1].Rows)
                {
                    // Second-table rows with no exact match in the first are added.
                    DataRow[] childrows = parentrow.GetChildRows(r2);
                    if (childrows == null || childrows.Length == 0)
                        ResultDataTable.LoadDataRow(parentrow.ItemArray, true);
                }
                ResultDataTable.EndLoadData();
            }

            return ResultDataTable;
        }

        private void INPUTEmpSalaryAdd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape (27) closes the memo panel when it is open, and otherwise closes the form;
            // KeyPreview lets the form see the key first.
            if ((int)e.KeyChar == 27)
            {
                if (panel_memo.Visible == true)
                    panel_memo.Visible = false;
                else this.Close();
            }
        }

        private void gridMainView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "planned")
            {
                if ((object)e.CellValue == (object)"미입력")
                {
                }
                else
                {
                }
            }
        }

        
        
    }
}
