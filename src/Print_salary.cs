#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraPrinting;

#endregion

namespace selvalin
{
    /// <summary>
    /// 급여지급현황: paid salaries over a period, per month or per year.
    /// </summary>
    public class Print_salary : XtraForm
    {
        private IContainer components = null;

        private PanelControl panel_top;
        private LabelControl label_date;
        private DateEdit Datetime_start;
        private LabelControl label_tilde;
        private DateEdit Datetime_end;
        private LabelControl label_choice;
        private ComboBoxEdit Combobox_choice;
        private LabelControl label_search;
        private TextEdit Textbox_search;
        private SimpleButton Button_search;
        private SimpleButton Button_print;
        private SimpleButton Button_close;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private PrintingSystem printSalary;
        private PrintableComponentLink printLink;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;

        public Print_salary(MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Datetime_start.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            Datetime_end.DateTime = DateTime.Today;
            Combobox_choice.SelectedIndex = 0;
        }

        /// <summary>
        /// Paid salaries whose pay date lies in the range, one row per month ("m") or summed per
        /// year ("y"), optionally only employees whose name contains the search text.
        /// </summary>
        private void search()
        {
            try
            {
                DBCONN5 dbconn5 = new DBCONN5(Dbconn.Oledbconn);
                bool year = Combobox_choice.SelectedIndex == 1;
                gridMain.DataSource = dbconn5.Db_EmpSalaryTotal(Datetime_start.DateTime, Datetime_end.DateTime,
                    year ? "y" : "m", Textbox_search.Text);
                SelvaLin_Common.Set_Columns(gviewMain, year ? "yy" : "yymm", year ? "년도" : "급여년월", "stype", "급여구분", "part_name", "부서",
                    "ustatus", "직책", "uname", "사원명", "price_basic", "기본급", "price_benefit", "수당총액", "price_total", "지급총액",
                    "price_deduct", "공제총액", "price_recv", "차인지급액");
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// 인쇄: previews the listed rows with the title and the period in the page header; the
        /// preview prints them.
        /// </summary>
        private void print()
        {
            try
            {
                if (gviewMain.RowCount == 0)
                {
                    MessageBox.Show("인쇄할 항목을 조회 후 클릭하십시오.", "확인");
                    return;
                }
                printLink.ClearDocument();
                printLink.Component = gridMain;
                printLink.PageHeaderFooter = new PageHeaderFooter(
                    new PageHeaderArea(new string[] { Text, Datetime_start.DateTime.ToString("yyyy-MM-dd") + " ~ " + Datetime_end.DateTime.ToString("yyyy-MM-dd") + " (" + Combobox_choice.Text + ")", "[Date Printed]" },
                        new Font("굴림", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))), BrickAlignment.Center),
                    new PageFooterArea(new string[] { "", "[Page # of Pages #]", "" },
                        new Font("굴림", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))), BrickAlignment.Far));
                clsExcel.Get_GridControl = gridMain;
                new Print_diagram(printSalary, Text, false).ShowDialog(this);
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            search();
        }

        private void Button_print_Click(object sender, EventArgs e)
        {
            print();
        }

        private void Textbox_search_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
                search();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Print_salary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// MAIN keeps the handles of its open windows; this one leaves the list when it closes.
        /// </summary>
        private void Print_salary_FormClosing(object sender, FormClosingEventArgs e)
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
            this.label_choice = new DevExpress.XtraEditors.LabelControl();
            this.Combobox_choice = new DevExpress.XtraEditors.ComboBoxEdit();
            this.label_search = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_search = new DevExpress.XtraEditors.TextEdit();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.components = new System.ComponentModel.Container();
            this.printSalary = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.panel_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.label_date);
            this.panel_top.Controls.Add(this.Datetime_start);
            this.panel_top.Controls.Add(this.label_tilde);
            this.panel_top.Controls.Add(this.Datetime_end);
            this.panel_top.Controls.Add(this.label_choice);
            this.panel_top.Controls.Add(this.Combobox_choice);
            this.panel_top.Controls.Add(this.label_search);
            this.panel_top.Controls.Add(this.Textbox_search);
            this.panel_top.Controls.Add(this.Button_search);
            this.panel_top.Controls.Add(this.Button_print);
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
            this.label_date.Text = "조회기간:";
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
            // label_choice
            // 
            this.label_choice.Appearance.Font = new Font("굴림", 9F);
            this.label_choice.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_choice.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_choice.Location = new Point(300, 13);
            this.label_choice.Name = "label_choice";
            this.label_choice.Size = new Size(40, 12);
            this.label_choice.TabIndex = 4;
            this.label_choice.Text = "구분:";
            // 
            // Combobox_choice
            // 
            this.Combobox_choice.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Combobox_choice.Properties.Appearance.Options.UseFont = true;
            this.Combobox_choice.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Combobox_choice.Properties.Items.AddRange(new object[] {
                "월별",
                "연도별"});
            this.Combobox_choice.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combobox_choice.Location = new Point(344, 10);
            this.Combobox_choice.Name = "Combobox_choice";
            this.Combobox_choice.Size = new Size(70, 20);
            this.Combobox_choice.TabIndex = 5;
            // 
            // label_search
            // 
            this.label_search.Appearance.Font = new Font("굴림", 9F);
            this.label_search.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_search.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_search.Location = new Point(418, 13);
            this.label_search.Name = "label_search";
            this.label_search.Size = new Size(50, 12);
            this.label_search.TabIndex = 6;
            this.label_search.Text = "사원명:";
            // 
            // Textbox_search
            // 
            this.Textbox_search.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_search.Properties.Appearance.Options.UseFont = true;
            this.Textbox_search.Properties.MaxLength = 20;
            this.Textbox_search.Location = new Point(472, 11);
            this.Textbox_search.Name = "Textbox_search";
            this.Textbox_search.Size = new Size(90, 18);
            this.Textbox_search.TabIndex = 7;
            this.Textbox_search.KeyPress += new KeyPressEventHandler(this.Textbox_search_KeyPress);
            // 
            // Button_search
            // 
            this.Button_search.Appearance.Font = new Font("굴림", 9F);
            this.Button_search.Appearance.Options.UseFont = true;
            this.Button_search.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_search.Location = new Point(617, 8);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new Size(75, 25);
            this.Button_search.TabIndex = 8;
            this.Button_search.Text = "조 회";
            this.Button_search.Click += new EventHandler(this.Button_search_Click);
            // 
            // Button_print
            // 
            this.Button_print.Appearance.Font = new Font("굴림", 9F);
            this.Button_print.Appearance.Options.UseFont = true;
            this.Button_print.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_print.Location = new Point(697, 8);
            this.Button_print.Name = "Button_print";
            this.Button_print.Size = new Size(75, 25);
            this.Button_print.TabIndex = 9;
            this.Button_print.Text = "인 쇄";
            this.Button_print.Click += new EventHandler(this.Button_print_Click);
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
            // 
            // gviewMain
            // 
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // printSalary
            // 
            this.printSalary.Links.AddRange(new object[] {
            this.printLink});
            // 
            // printLink
            // 
            this.printLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printLink.PrintingSystem = this.printSalary;
            // 
            // Print_salary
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
            this.Name = "Print_salary";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "급여지급현황";
            this.KeyDown += new KeyEventHandler(this.Print_salary_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.Print_salary_FormClosing);
            this.panel_top.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
