/*
 * Runs the main ribbon window's event handlers. On each activation it restores the daily grid's
 * column widths from config.xml, falling back to config_bak.xml, and reloads the list. On the
 * first activation only, it also binds the diary scheduler to a DBCONN_SCHEDULER table and starts
 * the alert timer. Column widths travel as strings in each column's Tag: config.xml fills them on
 * activation, gviewMain_ColumnWidthChanged updates them on resize, and save_form writes them back.
 * Scheduler edits are pushed row by row to the database and the table is then reloaded. The other
 * handlers open pages or external programs through explorer.exe, route keys and left-menu clicks
 * to Menu_click, search menu items, check the certificate module version and open trade or tax
 * forms, with most errors appended to err.log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using DevExpress.XtraReports.UI;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace selvalin
{
    public partial class MAIN : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region [ 로딩 ]

        //프로그램 로딩되면 초기 자동 설정
        private void MAIN_Activated(object sender, EventArgs e)
        {
            //설정값 읽어와 그리드 크기 반영
            DataSet ds = new DataSet("config");
            // Activated fires every time this window regains focus, so config reading, width
            // restore and the list refresh below run again on each activation; the bill alert, the
            // scheduler and the all-day alerts run at the first one only.
            try
            {
                // If reading fails, config_bak.xml overwrites config.xml (CopyTo with overwrite
                // true) and is read again. If that also fails the window is closed, but this
                // method keeps running with whatever the DataSet holds.
                ds.ReadXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config.xml");
            }
            catch
            {
                try
                {
                    MessageBox.Show("환경설정 파일을 읽을수 없습니다. 환경설정 파일을 복원하였습니다.");
                    FileInfo source = new FileInfo(System.Windows.Forms.Application.StartupPath.ToString() + "\\config_bak.xml");
                    source.CopyTo(System.Windows.Forms.Application.StartupPath.ToString() + "\\config.xml", true);
                    ds.ReadXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config.xml");
                }
                catch
                {
                    Close();
                }

            }

            try
            {
                // ReadXml can succeed and still produce no tables, so an empty result also
                // triggers the restore from config_bak.xml.
                if (ds.Tables.Count == 0)
                {
                    MessageBox.Show("환경설정 파일을 읽을수 없습니다. 환경설정 파일을 복원하였습니다.");
                    FileInfo source = new FileInfo(System.Windows.Forms.Application.StartupPath.ToString() + "\\config_bak.xml");
                    source.CopyTo(System.Windows.Forms.Application.StartupPath.ToString() + "\\config.xml", true);
                    ds.ReadXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config.xml");
                }
            }
            catch
            {
                Close();

            }
            int kk = 0;
            try
            {
                string gubun = "일별종합현황";
                // Each row of this section pairs an "item" caption with a "width". For every grid
                // column, the first row whose item equals the column caption supplies the width.
                // For example, a row with width "120" gives that column Width 120 and Tag "120".
                // Columns with no matching row keep their current width and Tag.
                if (ds.Tables.Contains(gubun))
                {
                    for (int i = 0; i < this.gviewMain.Columns.Count; i++)
                    {
                        for (int j = 0; j < ds.Tables[gubun].Rows.Count; j++)
                        {
                            if (this.gviewMain.Columns[i].Caption == ds.Tables[gubun].Rows[j]["item"].ToString())
                            {
                                // A width that is not an integer makes Convert.ToInt32 throw. The
                                // exception is logged through Dbconn.exception, and the columns
                                // after it keep their old widths.
                                gviewMain.Columns[i].Width = Convert.ToInt32(ds.Tables[gubun].Rows[j]["width"].ToString());
                                // The raw config value is kept in Tag so that save_form can write
                                // the same width back even when the user never resizes this
                                // column.
                                gviewMain.Columns[i].Tag = ds.Tables[gubun].Rows[j]["width"];
                                kk = kk + 1;
                                break;
                            }
                        }
                    }
                }


            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }

            // The bill flag is cleared before anything else, so the bill alert is tried only once
            // per time the flag is set. BillAlert is shown only when Dbconn.bill_show is on and
            // the form reports a nonzero count.
            if (bill)
            {
                bill = false;
                if (Dbconn.bill_show)
                {
                    BillAlert frm = new BillAlert(this, id, Dbconn);
                    if (frm.count != 0)
                    {
                        frm.Show();
                    }
                }
            }

            // Dbconn_scheduler stays null only until Fill_scheduler assigns it, which is what
            // limits this block to one run. The timer is enabled only after that assignment
            // because timerAlert_Tick calls Dbconn_scheduler.
            if (Dbconn_scheduler == null)
            {
                this.scheduler.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Day;
                Fill_scheduler();

                this.timerAlert.Enabled = true;

                //종일알림
                ShowAllDayDiary();
            }

            // Reloads the main list with the same argument the refresh button uses.
            update_list(-1);
        }
        #region [ 일정 & Scheduler & 알람 ]
        void Fill_scheduler()
        {
            // The scheduler data object shares Dbconn's OleDb connection. Its dt_data table
            // becomes the appointment source, which OnApptChangedInsertedDeleted later rebinds
            // after each reload.
            Dbconn_scheduler = new DBCONN_SCHEDULER(Dbconn.Oledbconn);
            schedulerStorage1.Appointments.DataSource = this.Dbconn_scheduler.dt_data;
            scheduler.Start = DateTime.Now;
        }
        #endregion // [ 일정 & Scheduler & 알람 ]
        #endregion // [ 로딩 ]

        #region [ 메뉴 이벤트 ]

        private void Button_reflash_Click(object sender, EventArgs e)
        {
            update_list(-1);
        }

        private void save_form()
        {
            try
            {
                // Reverses the restore in MAIN_Activated: for each column, the first config row
                // with a matching caption gets the column's Tag as its width. A missing section
                // table or a column with a null Tag throws, and the exception is logged. In that
                // case config.xml is not written, because WriteXml runs only after the whole loop.
                DataSet ds = new DataSet();
                ds.ReadXml(System.Windows.Forms.Application.StartupPath + "\\config.xml");
                int kk = 0;

                string gubun = "일별종합현황";
                for (int i = 0; i < this.gviewMain.Columns.Count; i++)
                {
                    for (int j = 0; j < ds.Tables[gubun].Rows.Count; j++)
                    {
                        if (this.gviewMain.Columns[i].Caption == ds.Tables[gubun].Rows[j]["item"].ToString())
                        {
                            ds.Tables[gubun].Rows[j]["width"] = this.gviewMain.Columns[i].Tag.ToString();
                            kk = kk + 1;
                            break;
                        }
                    }

                }

                // WriteSchema stores the table schema with the data, so the next ReadXml takes
                // column definitions from the file instead of inferring them.
                ds.WriteXml(System.Windows.Forms.Application.StartupPath + "\\config.xml", XmlWriteMode.WriteSchema);
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        private void Menu_bank_list_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                // Maps the clicked item's caption to a fixed web address opened with explorer.exe.
                // A caption with no case does nothing, and a failure to start the process is
                // logged.
                switch (e.Item.Caption)
                {
                    case "국민은행":
                        Process.Start("explorer.exe", "http://www.kbstar.com/");
                        break;
                    case "우리은행":
                        Process.Start("explorer.exe", "http://www.wooribank.com/");
                        break;
                    case "농협":
                        Process.Start("explorer.exe", "http://www.nonghyup.com/");
                        break;
                    case "신한은행":
                        Process.Start("explorer.exe", "http://www.shinhan.com/");
                        break;
                    case "하나은행":
                        Process.Start("explorer.exe", "http://www.hanabank.com/");
                        break;
                    case "기업은행":
                        Process.Start("explorer.exe", "http://www.ibk.co.kr/");
                        break;
                    case "외환은행":
                        Process.Start("explorer.exe", "http://www.keb.co.kr/");
                        break;
                    case "제일은행":
                        Process.Start("explorer.exe", "http://www.scfirstbank.com/newweb/");
                        break;
                    case "대구은행":
                        Process.Start("explorer.exe", "http://www.dgb.co.kr/index.jsp");
                        break;
                    case "씨티은행":
                        Process.Start("explorer.exe", "http://www.citibank.co.kr/");
                        break;
                    case "우체국":
                        Process.Start("explorer.exe", "http://www.epostbank.co.kr/");
                        break;
                    case "부산은행":
                        Process.Start("explorer.exe", "https://www.busanbank.co.kr/");
                        break;
                    case "새마을금고":
                        Process.Start("explorer.exe", "http://www.kfcc.co.kr/");
                        break;
                    case "광주은행":
                        Process.Start("explorer.exe", "http://www.kjbank.com/banking/index.jsp");
                        break;
                    case "경남은행":
                        Process.Start("explorer.exe", "http://www.knbank.co.kr/");
                        break;
                    case "전북은행":
                        Process.Start("explorer.exe", "http://www.jbbank.co.kr/");
                        break;
                    case "수협":
                        Process.Start("explorer.exe", "http://www.suhyup.co.kr/");
                        break;
                    case "산업은행":
                        Process.Start("explorer.exe", "http://www.kdb.co.kr/");
                        break;
                    case "HSBC":
                        Process.Start("explorer.exe", "http://www.kr.hsbc.com/kr/korean/");
                        break;
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
        }


        //프로그램 강제 종료시 로그를 남깁니다.
        private void exception(string ee)
        {
            try
            {
                // Appends to err.log, an XML-serialized DataSet. It loads the existing file if
                // present, ensures a "log" table with a "list" column, and adds one row holding
                // the current time, a newline and the message. It then rewrites the whole file.
                // Every failure is swallowed, so this logger never throws back to its caller.
                DataSet log = new DataSet();
                if (new FileInfo(System.Windows.Forms.Application.StartupPath + "\\err.log").Exists)
                {
                    log.ReadXml(System.Windows.Forms.Application.StartupPath + "\\err.log");

                }

                if (!log.Tables.Contains("log"))
                    log.Tables.Add("log");

                if (!log.Tables["log"].Columns.Contains("list"))
                    log.Tables["log"].Columns.Add("list");

                DataRow dr = log.Tables["log"].NewRow();
                dr["list"] = DateTime.Now.ToString() + "\n" + ee;

                log.Tables["log"].Rows.Add(dr);

                log.WriteXml(System.Windows.Forms.Application.StartupPath + "\\err.log");
            }
            catch { }

        }
        #endregion //[ 메뉴 이벤트 ]

        #region [ [ 이벤트 ] ]



        private void panel1_Click(object sender, EventArgs e)
        {
            // Gives the panel keyboard focus when clicked, and only if it does not already have
            // it.
            if (!this.panel1.Focused)
                this.panel1.Focus();
        }





        public string Office_name
        {
            get
            {
                // Returns Bar_office's text with its first seven characters removed. A text of
                // exactly seven characters gives "". A shorter text makes Substring throw, which
                // is logged, and "" is returned.
                string office_name = "";

                try
                {
                    office_name = Bar_office.Text.Substring(7);
                }
                catch (Exception e)
                {
                    exception(e.ToString());
                }

                return office_name;


            }

        }
        public int check_ins()
        {
            // Returns Dbconn.ins unchanged.
            return Dbconn.ins;
        }

        private void Browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Mirrors every loaded address into the address text box.
            this.Textbox_web.Text = this.Browser.Url.ToString();
            // When the embedded browser reaches the vendor's payment section, the user is told to
            // continue in a separate browser. That page opens externally with its query string
            // dropped (the text before the first '?'), and the embedded browser goes back to the
            // vendor home page.
            if (Browser.Url.ToString().Contains("www.shop-vendor.example/html/03"))
            {
                MessageBox.Show("상품결제는 새로운 인터넷창에서 진행하시기 바랍니다.");
                Process.Start("explorer.exe", Browser.Url.ToString().Split(new char[] { '?' })[0]);
                Browser.Navigate("www.shop-vendor.example");
            }

        }




        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Prints the scheduler in its current view.
            scheduler.Print();
        }


        #region [ 좌측동적메뉴 ]



        private void navBarItem_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            // A non-null Tag overrides the caption as the key passed to Menu_click, so an item can
            // show one caption and open a different menu.
            DevExpress.XtraNavBar.NavBarItem link = (DevExpress.XtraNavBar.NavBarItem)sender;
            if (link.Tag == null)
                Menu_click(link.Caption);
            else
                Menu_click(link.Tag.ToString());
        }
        #endregion // [ 좌측동적메뉴 ]

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            // The old document is cleared before the header and footer are replaced. The header's
            // three slots hold the title with the selected type on the left, nothing in the
            // centre, and the trade date on the right in a year-month-day pattern. The footer
            // shows page numbers in the centre slot.
            printLinkProduct.ClearDocument();
            printLinkProduct.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(new DevExpress.XtraPrinting.PageHeaderArea(new string[]{"일별종합현황("+this.Combobox_type.Text+")", "", "거래일자 : " +
                                                                                                                       this.Datetimepicker.DateTime.ToString("yyyy년MM월dd일")},
                                                                                                                       new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129))), DevExpress.XtraPrinting.BrickAlignment.Far),
                                                                                                 new DevExpress.XtraPrinting.PageFooterArea(new string[]{"", "[Page # of Pages #]", ""},
                                                                                                                           new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129))), DevExpress.XtraPrinting.BrickAlignment.Near));
        
            // Opens the print preview dialog modally over this window for printProduct, titled
            // with the section name.
            Print_diagram frm = new Print_diagram(printProduct,"일별종합현황",false);
            frm.ShowDialog(this);

        }
        #region [ [ 다이어리 ] ]
        private void scheduler_EditAppointmentFormShowing(object sender, DevExpress.XtraScheduler.AppointmentFormEventArgs e)
        {
            DevExpress.XtraScheduler.Appointment apt = e.Appointment;
            // The recurrence editor opens directly only for a recurring appointment that is not
            // yet in the storage. Existing recurring appointments open the normal editor first.
            bool openRecurrenceForm = apt.IsRecurring && this.schedulerStorage1.Appointments.IsNewAppointment(apt);
            try
            {
                // INPUTDIARY replaces the scheduler's built-in edit form and receives
                // Dbconn_scheduler for its database work. The using block disposes the dialog
                // after it closes.
                using (INPUTDIARY form = new INPUTDIARY((DevExpress.XtraScheduler.SchedulerControl)sender, apt, openRecurrenceForm, Dbconn_scheduler))
                {
                    try
                    {
                        form.LookAndFeel.ParentLookAndFeel = this.scheduler.LookAndFeel;
                        // The dialog's result is handed back to the scheduler. Handled is set only
                        // after the dialog returns, so an exception before that point leaves it
                        // false.
                        e.DialogResult = form.ShowDialog();
                        this.scheduler.Refresh();
                        e.Handled = true;
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }
                }
            }

            catch (Exception ee)
            {
                exception(ee.ToString());
            }


        }
        private void OnApptChangedInsertedDeleted(object sender, DevExpress.XtraScheduler.PersistentObjectsEventArgs e)
        {
            string s = "";
            try
            {
                // Pushes the storage's pending row changes to the database, one call per row
                // state. Deleted rows cannot have their current values read, so deletion uses the
                // row's original UniqueID instead. A failure on one row
                // ends the loop, but the reload below still runs.
                foreach (DataRow dr in Dbconn_scheduler.dt_data.Rows)
                {
                    switch (dr.RowState)
                    {
                        case DataRowState.Added:
                            Dbconn_scheduler.InsertAppointment(dr["StartDate"], dr["EndDate"], dr["AllDay"], dr["Subject"], dr["Description"], dr["Status"], dr["Label"], dr["Alarm"]);
                            break;
                        case DataRowState.Modified:
                            Dbconn_scheduler.UpdateAppointment(dr["StartDate"], dr["EndDate"], dr["AllDay"], dr["Subject"], dr["Description"], dr["Status"], dr["Label"], dr["Alarm"], dr["UniqueID"]);
                            break;
                        case DataRowState.Deleted:
                            Dbconn_scheduler.DeleteAppointment(dr["UniqueID", DataRowVersion.Original]);
                            break;
                    }
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }


            // The table is refilled and rebound after every change event, even when pushing a row
            // failed. The storage therefore shows what FillData returns rather than the local
            // edits.
            Dbconn_scheduler.FillData();
            schedulerStorage1.Appointments.DataSource = Dbconn_scheduler.dt_data;

            schedulerStorage1.RefreshData();
        }
        private void ShowAlert(string strSubject, string strDescription)
        {
            try
            {
                // Each call builds a new AlertControl, so every alert is its own popup with its
                // own handler subscription. The popup slides in vertically and closes by itself
                // after 20000 ms, which is 20 seconds.
                DevExpress.XtraBars.Alerter.AlertControl ac = new DevExpress.XtraBars.Alerter.AlertControl();

                ac.FormShowingEffect = DevExpress.XtraBars.Alerter.AlertFormShowingEffect.SlideVertical;
                ac.AppearanceCaption.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

                ac.AutoFormDelay = 20000;

                // The single button carries the alarm image and the subject as its hint. Its name
                // "buttonAlert" is what alertControl1_ButtonClick checks for.
                DevExpress.XtraBars.Alerter.AlertButton btn = new DevExpress.XtraBars.Alerter.AlertButton(global::selvalin.Properties.Resources.Alram);
                btn.Style = DevExpress.XtraBars.Alerter.AlertButtonStyle.Button;
                btn.Hint = strSubject;
                btn.Name = "buttonAlert";
                ac.Buttons.Add(btn);
                ac.ButtonClick += new DevExpress.XtraBars.Alerter.AlertButtonClickEventHandler(alertControl1_ButtonClick);
                DevExpress.XtraBars.Alerter.AlertInfo info = new DevExpress.XtraBars.Alerter.AlertInfo(strSubject, strDescription);
                ac.Show(this, info);
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }

        }
        private void alertControl1_ButtonClick(object sender, DevExpress.XtraBars.Alerter.AlertButtonClickEventArgs e)
        {
            // Only the button added in ShowAlert switches the main tabs to the diary page.
            if (e.ButtonName == "buttonAlert")
            {
                tabMain.SelectedTabPage = this.pageDiary;
            }
        }



        private void scheduler_SelectionChanged(object sender, EventArgs e)
        {
            // With several appointments selected, Tag ends up holding the Id of the last one.
            foreach (DevExpress.XtraScheduler.Appointment meeting in this.scheduler.SelectedAppointments)
            {
                this.scheduler.Tag = meeting.Id;
            }
        }
        private void ShowAllDayDiary()
        {
            // Queries with today's date as "yyyy-MM-dd" and the flag true. Each returned row
            // becomes one alert whose caption is the subject plus a fixed suffix. This runs once,
            // from the first activation.
            DataTable alarm_tbl = Dbconn_scheduler.FillAlert(System.DateTime.Now.ToString("yyyy-MM-dd"), true);
            foreach (DataRow dr in alarm_tbl.Rows)
            {
                ShowAlert(dr["Subject"].ToString() + "(종일)", dr["Description"].ToString());
            }
        }
        private void button_Diary_Add_Click(object sender, EventArgs e)
        {
            // Starts a new appointment, which then goes through
            // scheduler_EditAppointmentFormShowing.
            scheduler.CreateNewAppointment();
        }

        private void button_Diary_Modify_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit and delete act only on the first selected appointment and do nothing when
                // none is selected.
                if (this.scheduler.SelectedAppointments.Count > 0)
                    scheduler.ShowEditAppointmentForm(scheduler.SelectedAppointments[0]);
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
        }

        private void button_Diary_Delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.scheduler.SelectedAppointments.Count > 0)
                    scheduler.DeleteAppointment(scheduler.SelectedAppointments[0]);
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
        }

        private void MenuItemDiaryShowMonth_Click(object sender, EventArgs e)
        {
            // The four view menu items only switch the scheduler's active view type.
            scheduler.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Month;
        }

        private void MenuItemDiaryShowWeek_Click(object sender, EventArgs e)
        {
            scheduler.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Week;
        }

        private void MenuItemDiaryShowDay_Click(object sender, EventArgs e)
        {
            scheduler.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Day;
        }

        private void MenuItemDiaryShowTime_Click(object sender, EventArgs e)
        {
            scheduler.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Timeline;
        }

        private void button_Diary_Show_Click(object sender, EventArgs e)
        {
            // Drops the view menu down 20 pixels below the button's top-left corner.
            conMenuDiaryShow.Show(button_Diary_Show, new Point(0, 20));
        }

        private void MenuItemDiaryGoToday_Click(object sender, EventArgs e)
        {
            // Moves the visible range so that it starts at the current moment.
            scheduler.Start = DateTime.Now;
        }
        private void scheduler_PopupMenuShowing(object sender, DevExpress.XtraScheduler.PopupMenuShowingEventArgs e)
        {
            // Hides every entry of the scheduler's own context menu, so right-clicking offers none
            // of its built-in commands. Entries that are not SchedulerMenuItem are treated as
            // SchedulerPopupMenu submenus and hidden the same way.
            for (int i = 0; i < e.Menu.Items.Count; i++)
            {
                DevExpress.XtraScheduler.SchedulerMenuItem item = e.Menu.Items[i] as DevExpress.XtraScheduler.SchedulerMenuItem;
                if (item == null)
                {
                    DevExpress.XtraScheduler.SchedulerPopupMenu tmp = e.Menu.Items[i] as DevExpress.XtraScheduler.SchedulerPopupMenu;
                    tmp.Visible = false;
                }
                else
                {
                    item.Visible = false;
                }
            }
        }
        private void timerAlert_Tick(object sender, EventArgs e)
        {
            try
            {
                // Each tick queries with the current time cut to the minute ("yyyy-MM-dd HH:mm")
                // and the flag false. Each row raises an alert titled with the subject and its
                // start time reformatted to year, month, day, hour and minute. Failures go to
                // Dbconn.exception rather than this form's exception method.
                DataTable alarm_tbl = Dbconn_scheduler.FillAlert(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"), false);
                foreach (DataRow dr in alarm_tbl.Rows)
                {
                    ShowAlert(dr["Subject"].ToString() + "(" + Convert.ToDateTime(dr["StartDate"].ToString()).ToString("yyyy년MM월dd일 HH시mm분") + ")", dr["Description"].ToString());
                }
            }
            catch (Exception ee)
            {
                Dbconn.exception(ee.ToString());
            }
        }

        private void button_Diary_Print_Click(object sender, EventArgs e)
        {
            scheduler.Print();
        }
        #endregion // [ [ 다이어리 ] ]

        #endregion //[ [ 이벤트 ] ]


        #region [ [ 키보드 ] ]

        private void barButtonItem19_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the main window.
            Close();
        }

        private void barButtonItem22_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens CallApiService.strHomeUrl in an external browser.
            Process.Start("explorer.exe", CallApiService.strHomeUrl);
        }

        private void MAIN_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete acts only while the daily page is selected and calls menuDelete_Click with
            // null event args. F11 shows the search page. F1 shows the internet page and focuses
            // the help box. F3 best-fits the grid columns.
            switch (e.KeyCode)
            {
                //거래처 삭제
                case Keys.Delete:
                    if (tabMain.SelectedTabPage == this.pageDaily)
                        menuDelete_Click(sender,null);
                    break;
                case Keys.F11:
                    tabMain.SelectedTabPage=pageSearch;
                    break;
                case Keys.F1:
                    tabMain.SelectedTabPage = this.pageInternet;
                    Textbox_help.Focus();
                    break;
                case Keys.F3:
                    btnBestFit_Click(sender, null);
                    break;
            }
        }

        #endregion // [ [ 키보드 ] ]


        private void gviewMain_ColumnWidthChanged(object sender, DevExpress.XtraGrid.Views.Base.ColumnEventArgs e)
        {
            // Every resize stores the new width as a string in Tag, which is the value save_form
            // writes to config.xml.
            e.Column.Tag = e.Column.Width.ToString();
        }

        private void btnBestFit_Click(object sender, EventArgs e)
        {
            // Sizes every grid column to its content.
            gviewMain.BestFitColumns();
        }

        private void barButtonItem25_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Process.Start("explorer.exe", "http://www.shop-vendor.example/html/04/10.php");
        }

        #region [ 메뉴검색 ]
        private void textEdit1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character code 13) runs the menu search and expands the search group.
            // searchControl1_KeyPress does the same.
            if (e.KeyChar == 13)
            {
                FindMenu();
                this.navBarControl1.Groups["navbSearch"].Expanded = true;
            }

        }
        private void FindMenu()
        {
            // The search group is emptied first, so empty input leaves it empty. Every navigation
            // item whose caption contains the input as an exact, case-sensitive substring is then
            // linked into it. For example, input matching part of three captions yields three
            // links.
            this.navbSearch.ItemLinks.Clear();
            if (this.searchControl1.EditValue == null || this.searchControl1.EditValue.ToString() == "")
                return;

            foreach (DevExpress.XtraNavBar.NavBarItem bar in this.navBarControl1.Items)
            {
                if (bar.Caption.Contains(this.searchControl1.EditValue.ToString()))
                    this.navbSearch.ItemLinks.Add(bar);

            }

        }
        private void searchControl1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                FindMenu();
                this.navBarControl1.Groups["navbSearch"].Expanded = true;
            }
        }


        private void searchControl1_EditValueChanged(object sender, EventArgs e)
        {
            // The placeholder text is drawn light gray. Any other text is drawn in the dark color
            // (27, 41, 62).
            if (this.searchControl1.Text == "메뉴검색")
            {
                this.searchControl1.ForeColor = Color.LightGray;
            }
            else
            {
                this.searchControl1.ForeColor = Color.FromArgb(27, 41, 62);
            }
        }

        private void searchControl1_Leave(object sender, EventArgs e)
        {
            // Leaving the box puts the placeholder back and discards typed text. Search results
            // already linked stay in the group.
            this.searchControl1.Text = "메뉴검색";
        }


        private void searchControl1_Enter(object sender, EventArgs e)
        {
            // Entering the box clears it, including the placeholder.
            this.searchControl1.Text = "";
        }

        private void navBarControl1_Click(object sender, EventArgs e)
        {
            DevExpress.XtraNavBar.NavBarControl navBar = sender as DevExpress.XtraNavBar.NavBarControl;

            // PressedGroup is null unless a group header was clicked. One group caption opens its
            // menu through Menu_click instead of toggling. Every other group flips its Expanded
            // state.
            if (navBar != null && navBar.PressedGroup != null)
            {
                if (navBar.PressedGroup.Caption == "문자발송")
                    Menu_click("문자발송");
                else
                    navBar.PressedGroup.Expanded = !navBar.PressedGroup.Expanded;
            }

        }
        #endregion

        private void pop_link_Click(object sender, EventArgs e)
        {
            // Opens a fixed vendor page in an external browser.
            Process.Start("explorer.exe", "http://www.shop-vendor.example/easy_link.php");
        }

        #region [ 정품인증 ]

        //클릭원 전자계산서 발행 가능여부 상태변수
        public static string Homelink_Check
        {
            // Static, so every MAIN instance reads and writes the same homlink_chk_value field.
            get { return homlink_chk_value; }
            set { homlink_chk_value = value; }
        }

        #endregion

        #region [ 전자인증 ]
        public void CrossCertDllCheck(int process)
        {
            bool chk = false;

            // Removing " (x86)" turns the 32-bit Program Files path into the plain Program Files
            // path, so the DLL is always looked for under the plain folder.
            string getpath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles).Replace(" (x86)", "");

            FileInfo fi = new FileInfo(getpath + "\\CrossCert\\CrossCertWeb v2.0\\AxCrossCert.dll");

            // A missing DLL triggers setup first, and the version check below is then skipped.
            if (!fi.Exists)
            {
                setup_onclick("", process);
                return;
            }


            FileVersionInfo InstalledFileInfo = FileVersionInfo.GetVersionInfo(getpath + "\\CrossCert\\CrossCertWeb v2.0\\AxCrossCert.dll");
            // Reinstall is triggered when the file version is empty, when its first three
            // characters are not "10.", or when version_check finds it older than cert_version.
            // For example, cert_version "10.2.0" against an installed "10.1.5" triggers setup.
            if (InstalledFileInfo.FileVersion == "" || InstalledFileInfo.FileVersion.Substring(0, 3) != "10." || version_check(InstalledFileInfo.FileVersion))
            {
                InstalledFileInfo = null;
                setup_onclick("", process);
            }

        }

        //전자인증모듈 버전체크 시작
        private bool version_check(string strVer)
        {
            // Compares dot-separated parts from left to right as Int16 and returns true only when
            // cert_version is newer. For example, required "10.3.1" against installed "10.3.0" is
            // equal twice, then 1 > 0, so it returns true. Parts beyond the shorter string are
            // ignored, so "10.3" against "10.3.5" returns false. A part that is not a number, or
            // exceeds 32767, throws, and CrossCertDllCheck does not catch it.
            string[] set_version = cert_version.Split(new char[] { '.' });
            string[] current_version = strVer.Split(new char[] { '.' });

            for (int i = 0; i < current_version.Length && i < set_version.Length; i++)
            {
                if (Convert.ToInt16(set_version[i]) > Convert.ToInt16(current_version[i]))
                    return true;
                if (Convert.ToInt16(set_version[i]) < Convert.ToInt16(current_version[i]))
                    return false;
            }
            return false;
        }
        //전자인증모듈 버전체크 끝
        private void setup_onclick(string strMessage, int type = 1)
        {
            // Type 1 warns the user, launches one_click_setup.exe with "ApplicationRun" and exits
            // the application. Type 2 only launches the installer. Any other type does nothing.
            if (type == 1)
            {
                MessageBox.Show("인터넷 창을 모두 종료한뒤 '확인'을 누르시면 \n이지판매재고관리 프로그램 종료후 전자인증 프로그램이 재설치 됩니다.\n\n설치완료후 이지판매재고관리를 다시 실행해 주십시요.\n\n문제가 계속 되는 경우 고객센터로 문의 바랍니다.", "전자인증 프로그램 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\one_click_setup.exe", "ApplicationRun");
                // exit_now is set before Application.Exit, the same flag
                // barButtonRestore_ItemClick sets before closing.
                exit_now = true;
                System.Windows.Forms.Application.Exit();
            }
            else if (type == 2)
            {
                Process.Start(System.Windows.Forms.Application.StartupPath + "\\one_click_setup.exe", "ApplicationRun");
            }
        }

        #endregion

        public void ShowRegister(string name, string date, string number)
        {
            // The form is shown only when its own can_open check passes.
            REGISTER_TAX form = new REGISTER_TAX(name, this, id, Dbconn);
            if (form.can_open())
            {

                form.Text = setting_title("REGISTER", name);
                // The title from setting_title is replaced for the one name that is shown under a
                // different caption.
                form.Text = name == "매출세금계산서" ? "전자세금계산서" : form.Text;

                form.serial = serial;
                // Reading Handle creates the window handle, so the form's window exists before
                // SendSetting and Show run, and the handle is recorded in handl.
                handl.Add(form.Handle);
                form.SendSetting(date, number);
                form.Show();
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Opens the point-of-sale trade input as a modal dialog.
            INPUTTRADE_POS frm = new INPUTTRADE_POS();
            frm.ShowDialog();
        }

        public void copy_trade(Int64 keyindex,string type)
        {
            try
            {
                // Nothing happens unless asign_check passes.
                if (asign_check())
                {
                    //'전표, 기타 매출 구분.
                    type = type.Substring(0, 2) + "전표";

                    INPUTTRADE form = new INPUTTRADE(type, this, id, Dbconn);

                    // imageindex is set to 28 for sales and 29 for anything else, even when no
                    // form opens afterwards.
                    if (type.Substring(0, 2) == "매출")
                    {
                        imageindex = 28;
                    }
                    else
                    {
                        imageindex = 29;
                    }

                    if (type.Substring(0, 2) == "매출" || type.Substring(0, 2) == "매입")
                    {

                        if (form.can_open())
                        {
                            form.Text = setting_update_title("INPUTTRADE", type + "수정", keyindex);
                            // updating stays true while update_setting loads the source slip and
                            // the form is shown. It is turned off before fill_money recalculates
                            // the amounts.
                            form.updating = true;
                            form.update_setting(keyindex, true, true);
                            form.serial = serial;
                            handl.Add(form.Handle);
                            form.Show();
                            form.updating = false;
                            form.fill_money("");
                        }

                    }

                    form = null;
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }

        }

        private void btnSlipCopy_Click(object sender, EventArgs e)
        {
            try
            {
                // Negative row handles are not data rows, so copying needs a focused data row.
                // Only rows whose type is exactly the sales or purchase value are copied. Anything
                // else shows an information message.
                if (gviewMain.FocusedRowHandle >= 0)
                {
                    if (gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "type").ToString() == "매출" || gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "type").ToString() == "매입")
                    {
                        copy_trade(Dbconn.ConvertInt64(gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "keyindex")), gviewMain.GetRowCellValue(gviewMain.FocusedRowHandle, "type").ToString());
                    }
                    else
                    {
                        MessageBox.Show("전표복사는 매입/매출전표만 가능합니다.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("복사할 전표를 선택해주십시요.", "정보", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
        }

        private void barButtonProgramFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Process.Start("explorer.exe", System.Windows.Forms.Application.StartupPath);
        }

        private void barButtonDataFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the folder of the data file by removing "\office.mdb" from its full path.
            Process.Start("explorer.exe", Dbconn.mdbpoint.Replace("\\office.mdb", ""));
        }

        private void barButtonRestore_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //복구 프로그램 종료
            this.exit_now = true;
            Process.Start(System.Windows.Forms.Application.StartupPath + "\\backup.exe");
            this.Close();
        }

        private void lblStep1_Click(object sender, EventArgs e)
        {
            // The five step labels each open their own fixed manual page in an external browser.
            Process.Start("explorer.exe", "http://www.shop-vendor.example/manual01.php");
        }

        private void lblStep2_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "http://www.shop-vendor.example/manual02.php");
        }

        private void lblStep3_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "http://www.shop-vendor.example/manual03.php");
        }

        private void lblStep4_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "http://www.shop-vendor.example/manual04.php");
        }

        private void lblStep5_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", "http://www.shop-vendor.example/manual05.php");
        }

        private void lblStepExit_Click(object sender, EventArgs e)
        {
            // Passes false to panelStepShow when the exit label is clicked.
            panelStepShow(false);
        }
    }



}
