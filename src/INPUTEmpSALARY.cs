#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace selvalin
{
    /// <summary>
    /// 급여관리: the monthly salary rows per employee, with writing, fixing, deleting and paying them.
    /// </summary>
    public class INPUTEmpSALARY : XtraForm
    {
        private IContainer components = null;

        private PanelControl panel_top;
        private LabelControl label_date;
        private DateEdit Datetime_start;
        private LabelControl label_tilde;
        private DateEdit Datetime_end;
        private SimpleButton Button_search;
        private SimpleButton Button_add;
        private SimpleButton Button_fix;
        private SimpleButton Button_delete;
        private SimpleButton Button_pay;
        private SimpleButton Button_paycancel;
        private SimpleButton Button_close;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;

        public INPUTEmpSALARY(MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Datetime_start.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            Datetime_end.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            search();
        }

        /// <summary>
        /// The salary rows whose pay month (yy-mm-01) lies between the two dates, newest first.
        /// </summary>
        private void search()
        {
            try
            {
                gridMain.DataSource = Dbconn.Db_EmpSalaryBatchList(Datetime_start.DateTime, Datetime_end.DateTime, "");
                SelvaLin_Common.Set_Columns(gviewMain, "yymm", "급여년월", "ucode", "사번", "uname", "사원명", "part_name", "부서", "ustatus", "직책",
                    "sDate", "급여일", "price_basic", "기본급", "price_benefit", "수당총액", "price_total", "지급총액", "price_deduct", "공제총액",
                    "price_recv", "차인지급액", "complete_recv", "지급일자", "Account", "계좌번호");
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// 급여작성: the salary entry (INPUTEmpSalaryAdd) of the month of the end date; the month's pay
        /// list is added first when it has none.
        /// </summary>
        private void salary_add()
        {
            try
            {
                long num = Dbconn.Db_EmpSalaryListNum(Datetime_end.DateTime.Year, Datetime_end.DateTime.Month);
                if (num == 0)
                {
                    MessageBox.Show("급여계획을 만들 수 없습니다.", "확인");
                    return;
                }
                open_salary(num);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the salary entry of one month's pay list and lists again when it closes.
        /// </summary>
        private void open_salary(long list_num)
        {
            using (INPUTEmpSalaryAdd add = new INPUTEmpSalaryAdd(Main, id, Dbconn, Convert.ToInt32(list_num)))
            {
                add.ShowDialog(this);
            }
            search();
        }

        /// <summary>
        /// The chosen salary row, or null after telling the user to choose one.
        /// </summary>
        private DataRow selected_row(string work)
        {
            DataRow dr = gviewMain.GetFocusedDataRow();
            if (dr == null)
                MessageBox.Show(work + "할 급여를 선택 후 클릭하십시오.", "확인");
            return dr;
        }

        /// <summary>
        /// 수정: the salary entry of the month of the chosen row.
        /// </summary>
        private void salary_fix()
        {
            try
            {
                DataRow dr = selected_row("수정");
                if (dr != null)
                    open_salary(Convert.ToInt64(dr["list_num"]));
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// 삭제: the chosen salary with its allowances and deductions; the month's totals follow.
        /// </summary>
        private void salary_delete()
        {
            try
            {
                DataRow dr = selected_row("삭제");
                if (dr == null) return;
                if (MessageBox.Show(string.Format("{0}년 {1}월 {2}의 급여를 삭제하시겠습니까?", dr["yy"], dr["mm"], dr["uname"]), "급여삭제", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                long num = Convert.ToInt64(dr["num"]);
                foreach (DataRow item in Dbconn.EmpRecvList(num).Rows)
                    Dbconn.Db_deleteEmpRecv(Convert.ToInt64(item["num"]));
                foreach (DataRow item in Dbconn.EmpDeductList(num).Rows)
                    Dbconn.Db_deleteEmpDeduct(Convert.ToInt64(item["num"]));
                Dbconn.Db_deleteEmpSalary(num);
                update_month(dr);
                search();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// 지급처리 (paid today) or 지급취소 of the chosen salary; 급여지급현황 lists the paid ones.
        /// </summary>
        private void salary_pay(bool pay)
        {
            try
            {
                DataRow dr = selected_row(pay ? "지급" : "지급취소");
                if (dr == null) return;
                if ((dr["complete_recv"].ToString().Trim() != "") == pay)
                {
                    MessageBox.Show(pay ? "이미 지급된 급여입니다." : "지급되지 않은 급여입니다.", "확인");
                    return;
                }
                if (MessageBox.Show(pay ? "지급을 하시겠습니까?" : "지급을 취소하시겠습니까?", pay ? "지급처리" : "지급취소", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                long num = Convert.ToInt64(dr["num"]);
                if (pay) Dbconn.Db_completeRecv(num, DateTime.Today); else Dbconn.Db_cancelRecv(num);
                update_month(dr);
                search();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Recounts the totals of the pay list of the row's month.
        /// </summary>
        private void update_month(DataRow dr)
        {
            Dbconn.Db_mtotalEmpSalaryList(Convert.ToInt64(dr["list_num"]), new DateTime(Convert.ToInt32(dr["yy"]), Convert.ToInt32(dr["mm"]), 1));
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            search();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            salary_add();
        }

        private void Button_fix_Click(object sender, EventArgs e)
        {
            salary_fix();
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            salary_delete();
        }

        private void Button_pay_Click(object sender, EventArgs e)
        {
            salary_pay(true);
        }

        private void Button_paycancel_Click(object sender, EventArgs e)
        {
            salary_pay(false);
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTEmpSALARY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// MAIN keeps the handles of its open windows; this one leaves the list when it closes.
        /// </summary>
        private void INPUTEmpSALARY_FormClosing(object sender, FormClosingEventArgs e)
        {
            Main.form_close(this.Handle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_top = new DevExpress.XtraEditors.PanelControl();
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_start = new DevExpress.XtraEditors.DateEdit();
            this.label_tilde = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_end = new DevExpress.XtraEditors.DateEdit();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_fix = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
            this.Button_pay = new DevExpress.XtraEditors.SimpleButton();
            this.Button_paycancel = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.label_date);
            this.panel_top.Controls.Add(this.Datetime_start);
            this.panel_top.Controls.Add(this.label_tilde);
            this.panel_top.Controls.Add(this.Datetime_end);
            this.panel_top.Controls.Add(this.Button_search);
            this.panel_top.Controls.Add(this.Button_add);
            this.panel_top.Controls.Add(this.Button_fix);
            this.panel_top.Controls.Add(this.Button_delete);
            this.panel_top.Controls.Add(this.Button_pay);
            this.panel_top.Controls.Add(this.Button_paycancel);
            this.panel_top.Controls.Add(this.Button_close);
            this.panel_top.BorderStyle = BorderStyles.NoBorder;
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(860, 40);
            this.panel_top.TabIndex = 0;
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(8, 13);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 12);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "급여년월:";
            // 
            // Datetime_start
            // 
            this.Datetime_start.EditValue = null;
            this.Datetime_start.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_start.Properties.Appearance.Options.UseFont = true;
            this.Datetime_start.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_start.Location = new Point(72, 10);
            this.Datetime_start.Name = "Datetime_start";
            this.Datetime_start.Size = new Size(100, 20);
            this.Datetime_start.TabIndex = 1;
            // 
            // label_tilde
            // 
            this.label_tilde.Appearance.Font = new Font("굴림", 9F);
            this.label_tilde.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.label_tilde.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_tilde.Location = new Point(174, 13);
            this.label_tilde.Name = "label_tilde";
            this.label_tilde.Size = new Size(14, 12);
            this.label_tilde.TabIndex = 2;
            this.label_tilde.Text = "~";
            // 
            // Datetime_end
            // 
            this.Datetime_end.EditValue = null;
            this.Datetime_end.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_end.Properties.Appearance.Options.UseFont = true;
            this.Datetime_end.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_end.Location = new Point(190, 10);
            this.Datetime_end.Name = "Datetime_end";
            this.Datetime_end.Size = new Size(100, 20);
            this.Datetime_end.TabIndex = 3;
            // 
            // Button_search
            // 
            this.Button_search.Appearance.Font = new Font("굴림", 9F);
            this.Button_search.Appearance.Options.UseFont = true;
            this.Button_search.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_search.Location = new Point(297, 8);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new Size(75, 25);
            this.Button_search.TabIndex = 4;
            this.Button_search.Text = "조 회";
            this.Button_search.Click += new EventHandler(this.Button_search_Click);
            // 
            // Button_add
            // 
            this.Button_add.Appearance.Font = new Font("굴림", 9F);
            this.Button_add.Appearance.Options.UseFont = true;
            this.Button_add.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_add.Location = new Point(377, 8);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new Size(75, 25);
            this.Button_add.TabIndex = 5;
            this.Button_add.Text = "급여작성";
            this.Button_add.Click += new EventHandler(this.Button_add_Click);
            // 
            // Button_fix
            // 
            this.Button_fix.Appearance.Font = new Font("굴림", 9F);
            this.Button_fix.Appearance.Options.UseFont = true;
            this.Button_fix.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_fix.Location = new Point(457, 8);
            this.Button_fix.Name = "Button_fix";
            this.Button_fix.Size = new Size(75, 25);
            this.Button_fix.TabIndex = 6;
            this.Button_fix.Text = "수 정";
            this.Button_fix.Click += new EventHandler(this.Button_fix_Click);
            // 
            // Button_delete
            // 
            this.Button_delete.Appearance.Font = new Font("굴림", 9F);
            this.Button_delete.Appearance.Options.UseFont = true;
            this.Button_delete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_delete.Location = new Point(537, 8);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Size = new Size(75, 25);
            this.Button_delete.TabIndex = 7;
            this.Button_delete.Text = "삭 제";
            this.Button_delete.Click += new EventHandler(this.Button_delete_Click);
            // 
            // Button_pay
            // 
            this.Button_pay.Appearance.Font = new Font("굴림", 9F);
            this.Button_pay.Appearance.Options.UseFont = true;
            this.Button_pay.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_pay.Location = new Point(617, 8);
            this.Button_pay.Name = "Button_pay";
            this.Button_pay.Size = new Size(75, 25);
            this.Button_pay.TabIndex = 8;
            this.Button_pay.Text = "지급처리";
            this.Button_pay.Click += new EventHandler(this.Button_pay_Click);
            // 
            // Button_paycancel
            // 
            this.Button_paycancel.Appearance.Font = new Font("굴림", 9F);
            this.Button_paycancel.Appearance.Options.UseFont = true;
            this.Button_paycancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_paycancel.Location = new Point(697, 8);
            this.Button_paycancel.Name = "Button_paycancel";
            this.Button_paycancel.Size = new Size(75, 25);
            this.Button_paycancel.TabIndex = 9;
            this.Button_paycancel.Text = "지급취소";
            this.Button_paycancel.Click += new EventHandler(this.Button_paycancel_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_close.Location = new Point(777, 8);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 10;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // gridMain
            // 
            this.gridMain.Dock = DockStyle.Fill;
            this.gridMain.Location = new Point(0, 40);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(860, 440);
            this.gridMain.TabIndex = 1;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            this.gridMain.DoubleClick += new EventHandler(this.Button_fix_Click);
            // 
            // gviewMain
            // 
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // INPUTEmpSALARY
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(860, 480);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "INPUTEmpSALARY";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "급여관리";
            this.KeyDown += new KeyEventHandler(this.INPUTEmpSALARY_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.INPUTEmpSALARY_FormClosing);
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
