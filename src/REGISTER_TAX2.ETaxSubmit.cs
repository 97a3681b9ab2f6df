/*
 * Handlers for a ribbon form that lists tax invoices or transaction statements in a grid bound to
 * dt_data, plus two helper classes. The user marks rows by setting the "checks" column to "2".
 * Rows whose stat_code is empty are treated as not yet sent. Sending walks dt_data, calls
 * point_reflash before each row to make sure enough points remain, and passes each row key to
 * Dbbill. sql_connect inserts or updates one member row in SQL Server from inside its constructor.
 * DB_SMS_LGU queues text messages as rows in a MySQL table, and each send opens and closes its own
 * connection.
 */
using System;
using System.Linq;
using System.IO;
using System.Net.Mail;
using System.Drawing;
using System.Drawing.Imaging;
using System.Web.Configuration;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraCharts;
using System.Diagnostics;
using System.Data;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;

namespace selvalin
{
    public partial class REGISTER_TAX2 : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Sets the search range to the month ending now, then reloads. For example, a current day
        /// of the 15th gives a start on the 15th of the previous month. AddMonths clamps to the
        /// last valid day, so the 31st can become the 30th, 29th or 28th.
        /// </summary>
        private void Button_quick_Click(object sender, EventArgs e)
        {
            Datetime_end.DateTime = DateTime.Now;
            Datetime_start.DateTime = Datetime_end.DateTime.AddMonths(-1);

            fill_data();
        }

        /// <summary>
        /// Draws the two wait messages at fixed pixel offsets inside the panel.
        /// </summary>
        private void Panel_wait_Paint(object sender, PaintEventArgs e)
        {
            Brush brush = new SolidBrush(Color.Black);
            e.Graphics.DrawString("처리중입니다.", Font, brush, 80, 10);
            e.Graphics.DrawString("잠시만 기다려 주십시요...", Font, brush, 50, 28);
        }

        /// <summary>
        /// Centres the wait panel on the form's width, assuming the panel is 280 px wide. A form
        /// 800 px wide gives x = (800-280)/2 = 260. A form narrower than 280 px pins the panel at x
        /// = 10. Nothing here sets Main.running back to false.
        /// </summary>
        private void show_wait() {
            if(Size.Width<280) Panel_wait.Location=new Point(10,Panel_wait.Location.Y);
            else Panel_wait.Location=new Point((Size.Width-280)/2,Panel_wait.Location.Y);
            Panel_wait.Show();
            Panel_wait.Refresh();
            Main.running = true;
        }

        /// <summary>
        /// The item's ToolTipText holds its row index in dt_data. A row with a non-empty stat_code
        /// has been sent before, so checking it asks whether to resend, and answering No unchecks
        /// it again. That uncheck raises this event once more, but Checked is then false, so the
        /// prompt does not repeat.
        /// </summary>
        private void Listview_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            try
            {
                if (e.Item.Checked && dt_data.Rows[Convert.ToInt32(e.Item.ToolTipText)]["stat_code"].ToString() != "") {
                    if (MessageBox.Show("이미 전송한 계산서 입니다. 재전송하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) e.Item.Checked = false;
                }
            }
            catch (Exception ee) {
                // A ToolTipText that is not a number, or an index out of range, ends up here and
                // is only reported.
                Dbconn.exception(ee.ToString());
            }
        }

        /// <summary>
        /// Marks only rows with an empty stat_code, setting "checks" to "2", the value the send
        /// loop treats as checked. Rows already sent, and rows already checked, are left as they
        /// are.
        /// </summary>
        private void Menuitem_CheckAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < ((System.Data.DataTable)gridMain.DataSource).Rows.Count; i++)
            {
                if (((System.Data.DataTable)gridMain.DataSource).Rows[i]["stat_code"].ToString() == "")
                    ((System.Data.DataTable)gridMain.DataSource).Rows[i]["checks"] = "2";
            }
        }

        private void btn_error_manual_Click(object sender, EventArgs e)
        {
            // Opens the error help page under Dbconn.strHomepage through explorer.exe.
            System.Diagnostics.Process.Start("explorer.exe", Dbconn.strHomepage + "share/php/etax_err_link.php"); 
        }


        private void btn_reflash_Click(object sender, EventArgs e)
        {
            
            // -1 asks point_reflash only to refresh the id and point labels, with no threshold
            // check.
            point_reflash(-1);
        }
        /// <summary>
        /// Queries the current point balance for strWebId and shows it. Returns true when
        /// intCheckPoint is -1, or when the balance is at least 200 and at least intCheckPoint.
        /// Example: a balance of 150 with intCheckPoint 50 fails the 200 test, while 300 with 50
        /// passes. Because the 200 test runs first, any intCheckPoint below 200 only needs 200
        /// points.
        /// </summary>
        private bool point_reflash(int intCheckPoint)
        {
            try
            {				
                lblEtaxId.Text = strWebId;

                int intPoint = Dbbill.SMScheckCount(strWebId);
                
                // A result of -1 from SMScheckCount means the login was rejected. The form then
                // closes, and callers get false and must stop.
                if ( intPoint == -1)
                {
                   
                    MessageBox.Show("아이디나 비밀번호가 맞지 않습니다.\n기초자료등록 - 자사정보등록 에서 입력내용을 확인해주십시요.");
                    this.Close();
                    return false;
                }
               
                lblEtaxCount.Text = intPoint.ToString();
				
				if(intCheckPoint == -1)
					return true;
	            
				if (intPoint < 200)
				{
					MessageBox.Show("충전된 포인트를 모두 사용하셨습니다(건당 200포인트). '요금충전'버튼을 눌러 포인트를 충전후 사용해주십시요.");
					return false;
				}
				if (intPoint < intCheckPoint)
				{
					MessageBox.Show("전송하고자 하는 수보다 남아있는 포인트가 작습니다.  '요금충전'버튼을 눌러 충전후 사용해주십시요.");
					return false;
				}
                return true;
            }
            catch (Exception ee) { 
                Dbconn.exception(ee.ToString());
            }
            // Any exception is reported and counts as not enough points.
            return false;
        }
        

        /// <summary>
        /// Changes only the text shown in the grid, never the stored codes. The row is read from
        /// dt_data by ListSourceRowIndex, so this relies on the grid's data source being dt_data.
        /// Which mapping applies depends on the form's type string.
        /// </summary>
        private void gviewMain_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            DataRow dataRow2 = dt_data.Rows[e.ListSourceRowIndex];

            if (type == "매출세금계산서")
            {
                if (e.Column.FieldName == "stat_code")
                {
                    switch (dataRow2["stat_code"].ToString())
                    {
                        case "01":
                            e.DisplayText = "접수대기";
                            break;
                        // Code "02" means issued when tax_option is "3", and waiting for
                        // transmission otherwise.
                        case "02":
                            if (dataRow2["tax_option"].ToString() == "3")
                                e.DisplayText = "발행완료";
                            else
                                e.DisplayText = "국세청전송대기(접수확인)";
                            break;
                        case "03":
                            e.DisplayText = "접수거절";
                            break;
                        case "04":
                            e.DisplayText = "삭제";
                            break;
                        case "05":
                            e.DisplayText = "발행취소(예약발행취소)";
                            break;
                        case "06":
                            e.DisplayText = "결재대기";
                            break;
                        case "07":
                            e.DisplayText = "국세청처리중";
                            break;
                        case "08":
                            e.DisplayText = "역발행등록";
                            break;
                        case "09":
                            e.DisplayText = "임시저장";
                            break;
                        case "99":
                            e.DisplayText = "국세청오류";
                            break;
                        case "00":
                            e.DisplayText = "발행완료";
                            break;
                        case "66":
                            e.DisplayText = "예약발행";
                            break;
                        case "88":
                            e.DisplayText = "삭제";
                            break;
                        // This includes an empty stat_code, which shows as not sent, matching the
                        // empty-means-unsent rule used elsewhere.
                        default:
                            e.DisplayText = "전송전";
                            break;
                    }
                }
                else if (e.Column.FieldName == "tax_option")
                {
                    // tax_option "3" selects the plain invoice labels and any other value selects
                    // the tax-invoice labels. tax_option_sub "1" picks the amended variant in both
                    // cases.
                    if (dataRow2["tax_option"].ToString() == "3")
                    {
                        if (dataRow2["tax_option_sub"].ToString() == "1")
                            e.DisplayText = "수정계산서";
                        else
                            e.DisplayText = "계산서";
                    }
                    else
                    {
                        if (dataRow2["tax_option_sub"].ToString() == "1")
                            e.DisplayText = "수정세금계산서";
                        else
                            e.DisplayText = "세금계산서";
                    }
                }
                else if (e.Column.FieldName == "sbill")
                {
                    // "0" is shown as not sent. Any other value is shown as sent.
                    if (((Object)e.Value).ToString() == "0")
                        e.DisplayText = "전송전";
                    else
                        e.DisplayText = "전송완료";
                }
                else if (e.Column.FieldName == "company_state")
                {
                    // In this branch only "0" counts as unopened.
                    if (((Object)e.Value).ToString() == "0")
                        e.DisplayText = "미개봉";
                    else
                        e.DisplayText = "개봉완료";
                }
            }
            else if (type == "거래명세서관리")
            {
                // Transaction statements use a smaller code set: "1" is in progress, "2" is sent,
                // and anything else, including empty, is not sent.
                if (e.Column.FieldName == "stat_code")
                {
                    switch (dataRow2["stat_code"].ToString())
                    {
                        case "1":
                            e.DisplayText = "전송처리중";
                            break;
                        case "2":
                            e.DisplayText = "전송완료";
                            break;
                        default:
                            e.DisplayText = "전송전";
                            break;
                    }
                }
                else if (e.Column.FieldName == "company_state")
                {
                    // Here only "1" counts as opened. A value of "2" would therefore read as
                    // opened in the invoice branch but unopened in this one.
                    if (((Object)e.Value).ToString() == "1")
                        e.DisplayText = "개봉완료";
                    else
                        e.DisplayText = "미개봉";
                }
            }
        }

        private void gviewMain_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row does the same as the edit menu item.
            Menuitem_fix_Click(sender, e);
        }

 

        private void BarButtonEtaxPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new_print_fill();
        }

        private void BarButtonEtaxSubmit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moving focus off the grid commits any pending cell edit, as the original comment
            // notes, before the settings are read.
            Button_ok.Focus(); //포커스를 이동시켜 이벤트 발생시키기

            // Index 0 is the business registration number and index 1 is the web id, the same
            // index that btnRegisterWebid_Click reads as strWebId.
            string[] www = Dbconn.Db_load_admin_serial();

            if (www[0] == "" || www[1] == "")
            {
                MessageBox.Show("사업장 설정에서 사업자등록번호 또는 웹아이디가 입력되어 있지 않습니다.");
            }
            else
            {
                MessageBox.Show("문제가 계속 되는 경우 고객센터로 문의 바랍니다.");
            }
		} 

 

        /// <summary>
        /// Requires both registration values before opening the e-tax portal. It opens the portal
        /// in a maximized Internet Explorer window, and any launch failure is only reported.
        /// </summary>
        private void BarButtonEtaxWeb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string[] www = Dbconn.Db_load_admin_serial();

            if (www[0] == "" || www[1] == "")
            {
                MessageBox.Show("사업장 설정에서 사업자등록번호 또는 웹아이디가 입력되어 있지 않습니다.");
            }
            else
            {
                try
                {
                    string strURL = "https://etax-portal.example/";
                    ProcessStartInfo startInfo = new ProcessStartInfo("IExplore.exe");
                    startInfo.WindowStyle = ProcessWindowStyle.Maximized;
                    startInfo.Arguments = strURL;
                    Process.Start(startInfo);
                }
                catch (Exception ee)
                {
                    Dbconn.exception(ee.ToString());
                }
            }
        }

        /// <summary>
        /// Sends every row checked with "2" through Dbbill.tran_send_data, keyed by the row's first
        /// column. Before each row, point_reflash(50) re-queries the balance, so the check reflects
        /// points already used by earlier rows. If the balance runs short partway through, the grid
        /// reloads and the method returns, leaving the earlier rows sent.
        /// </summary>
        private void BarButtonTranSubmit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                //-------------------- 전송
                int intChecks = 0;
                Button_ok.Focus(); //포커스를 이동시켜 이벤트 발생시키기

                string[] www = Dbconn.Db_load_admin_serial();

                if (www[0] == "" || www[1] == "")
                {
                    MessageBox.Show("사업장 설정에서 사업자등록번호 또는 웹아이디가 입력되어 있지 않습니다.");
                }
                else
                {
                    string strerr = "";
                    for (int i = 0; i < dt_data.Rows.Count; i++)
                    {
                        if (dt_data.Rows[i]["checks"].ToString() == "2") //--- 체크
                        {
                            
                            // intChecks counts the rows attempted, and only decides which closing
                            // message to show.
                            intChecks++;
                            if (point_reflash(50))
                                strerr += Dbbill.tran_send_data(dt_data.Rows[i][0].ToString());
                            else
                            {
                                fill_data();
                                return;
                            }
                        }
                    }
                    if (strerr == "")
                    {
                        if (intChecks > 0)
                        {
                            // After a successful batch, the point label is refreshed to show the
                            // new balance.
                            point_reflash(-1);
                            MessageBox.Show("전송이 완료되었습니다.");
                        }
                        else MessageBox.Show("전송하고자 하는 거래명세서를 체크해 주십시요.");
                        fill_data();
                    }
                    else
                    {
                        // On any error the grid is not reloaded, so the checks stay in place for
                        // another attempt.
                        MessageBox.Show(strerr, "전송중 에러", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception ee) {
                Dbconn.exception(ee.ToString());
            }            
        }

        private void BarButtonWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Resizes every grid column to fit its contents.
            gviewMain.BestFitColumns();
        }

        /// <summary>
        /// Ctrl+F runs the search. Keys pressed without Ctrl or Alt work as shortcuts: Esc closes
        /// the form, F5–F9 open other menus by their names through Main.Menu_click, and F2 applies
        /// the one-month range.
        /// </summary>
        private void REGISTER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.F)
                {
                    Button_ok_Click(sender, e);
                }
            }
            else if(!e.Alt)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    Main.Menu_click("매출전표");
                }
                else if (e.KeyCode == Keys.F6)
                {
                    Main.Menu_click("매입전표");
                }
                else if (e.KeyCode == Keys.F7)
                {
                    Main.Menu_click("지급전표");
                }
                else if (e.KeyCode == Keys.F8)
                {
                    Main.Menu_click("수금전표");
                }
                else if (e.KeyCode == Keys.F9)
                {
                    Main.Menu_click("입출금전표");
                }
                else if (e.KeyCode == Keys.F2)
                {
                    Button_quick_Click(sender, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Does the same resend confirmation as Listview_ItemChecked, but for the grid's check
        /// editor, using the focused row. Setting Checked to false raises this event again with
        /// Checked false, so there is no second prompt.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((CheckEdit)sender).Checked && gviewMain.GetFocusedDataRow()["stat_code"].ToString() != "")
                {
                    if (MessageBox.Show("이미 전송한 계산서 입니다. 재전송하시겠습니까?", "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) ((CheckEdit)sender).Checked = false;
                }
            }
            catch (Exception ee) {
                Dbconn.exception(ee.ToString());
            }
        }

        private void BarButtonCharger_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the point-charging page under Dbconn.strHomepage.
            System.Diagnostics.Process.Start("explorer.exe", Dbconn.strHomepage + "board/bbs/program_point_link.php");
        }

        private void BarButtonEtaxMenual_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens etax_manual.doc from the application folder with whatever program the shell
            // associates with that file type.
            ShellExecute(0, string.Empty, Application.StartupPath + "\\etax_manual.doc", string.Empty, string.Empty, SW_Constants.SW_NORMAL);
        }

        private void BarButtonetaxCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ribbon's check-all button reuses the menu handler.
            Menuitem_CheckAll_Click(sender, e);
        }

        /// <summary>
        /// Opens the company information menu, then re-reads the web id once Menu_click returns.
        /// While the id stays empty the button stays visible. Once it is set, Dbbill gets the same
        /// id and the point labels are refreshed.
        /// </summary>
        private void btnRegisterWebid_Click(object sender, EventArgs e)
        {
            Main.Menu_click("자사정보등록");

            strWebId = Dbconn.Db_load_admin_serial()[1];

            if (strWebId == "")
                btnRegisterWebid.Visible = true;
            else
            {
                btnRegisterWebid.Visible = false;
                
                Dbbill.strWebId = strWebId;
                point_reflash(-1);
            }
        }

        private void BarButtonEtaxReSubmit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The ribbon resend button reuses the menu handler.
            Menuitem_insertRe_click(sender, e);
        }
        
    }//end of class


    /// <summary>
    /// Does all its work in the constructor. It opens the connection, decides which rows identify
    /// this installation, counts them, and then inserts a new row or updates the matching ones. It
    /// reads re[0]..re[4] as company, president, company number, phone and email. Connection and
    /// command failures outside the count query are not caught, so they reach the caller.
    /// </summary>
    public class sql_connect
    {
        private System.Data.SqlClient.SqlConnection conn;
        private System.Data.SqlClient.SqlCommand com;
        private System.Data.SqlClient.SqlDataReader reader;

        public sql_connect(string[] re)
        {
            string[] mem_seq = new string[] { "", "", "", "", "", "", "", "" };

            String strCon = "workstation id=SAI11;packet size=4096;user id=<db_user>;data source=\"203.0.113.10\";persist security info=True;Connect Timeout=3;initial catalog=itopseed;password=\"<db_password>\"";
            conn = new System.Data.SqlClient.SqlConnection();
            com = new System.Data.SqlClient.SqlCommand();
            conn.ConnectionString = strCon;
            conn.Open();
            com.Connection = conn;

            bool insert = true;
            string strWhere = "";

            // SYSCHECK().regi_value() supplies the product and registration numbers used as the
            // lookup key.
            string[] serial = new SYSCHECK().regi_value();

            // This particular value of serial[1] is cleared, so it takes the company-number-only
            // path below.
            if (serial[1] == "www.vendor-home.example") {
                serial[1] = "";
            }

            // Without both serial parts, rows are matched by company number alone. If the company
            // number is empty too, the constructor returns without writing anything.
            if (serial[0] == "" || serial[1] == "") {
                if (re[2] == "")
                    return;
                strWhere = " where Com_number=@Com_number";
            }
            else
                strWhere = " where ProdNo=@ProdNo and RegNo=@RegNo and Com_number=@Com_number";
            

            com.CommandText = "select count(*) from tbl_mem_check " + strWhere;
            com.Parameters.Clear();
            com.Parameters.AddWithValue("@ProdNo", serial[0]);
            com.Parameters.AddWithValue("@RegNo", serial[1]);
            com.Parameters.AddWithValue("@Com_number", re[2]);
            // If the count query fails, insert stays true, so a new row is attempted.
            try
            {
                if (Convert.ToInt32(com.ExecuteScalar().ToString()) > 0)
                {
                    insert = false;
                }
            }
            catch { }

            com.Parameters.Clear();
            com.Parameters.Add("@ProdNo", serial[0]);
            com.Parameters.Add("@RegNo", serial[1]);
			com.Parameters.Add("@Company", re[0]);
			com.Parameters.Add("@President", re[1]);
			com.Parameters.Add("@Com_number", re[2]);
			com.Parameters.Add("@PhoneNo", re[3]);
            com.Parameters.Add("@Email", re[4]);
            com.Parameters.Add("@Reg_date", re[5]);
			
			mem_seq[0] = serial[0];
			mem_seq[1] = serial[1];

            if (insert)
            {

                com.CommandText = "insert into tbl_mem_check(ProdNo,RegNo,Company,President,Com_number,PhoneNo,Email,Reg_date) values(";
                // ToString("u") starts with year-month-day, so Substring(0, 10) keeps only that
                // ten-character date part for Reg_date.
                com.CommandText += "@ProdNo,@RegNo,@Company,@President,@Com_number,@PhoneNo,@Email,'" + DateTime.Now.ToString("u").Substring(0, 10) + "')";

            }
            else
            {
                // The update reuses strWhere, so it rewrites every row that matched the count
                // query, not just one.
                com.CommandText = "update tbl_mem_check set ";
                com.CommandText += "ProdNo=@ProdNo,";
				com.CommandText += "RegNo=@RegNo,";
				com.CommandText += "Company=@Company,";
				com.CommandText += "President=@President,";
				com.CommandText += "Com_number=@Com_number,";
				com.CommandText += "PhoneNo=@PhoneNo,";
                com.CommandText += "Email=@Email,";
                com.CommandText += "Reg_date='" + DateTime.Now.ToString("u").Substring(0, 10) + "' ";				
				com.CommandText += strWhere;
            }

            com.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// Queues text messages by inserting rows into SC_TRAN. strWebId is stored as TR_ID, so the
    /// caller must set it before sending. Each send method calls connect itself and closes the
    /// connection before returning.
    /// </summary>
    class DB_SMS_LGU
    {
        private MySql.Data.MySqlClient.MySqlConnection conn;
        private MySql.Data.MySqlClient.MySqlCommand com;
        private string userdn;
        private string getR;
        public string SBILL_SEQ;

        private int Ret = 0;

        public string strWebId = "";
        public DB_SMS_LGU()
        {

        }
        /// <summary>
        /// Returns true only when the connection reaches the Open state. Failures are shown and
        /// logged through exception. The send methods ignore this result, so a failed connect shows
        /// up later when their inserts throw.
        /// </summary>
        private bool connect()
        {
            try
            {
                string strCon = "SERVER=sms-db.example;Database=sms_lgu;Uid=<db_user>;Pwd=<db_password>";

                conn = new MySql.Data.MySqlClient.MySqlConnection();
                com = new MySql.Data.MySqlClient.MySqlCommand();
                conn.ConnectionString = strCon;
                conn.Open();
                com.Connection = conn;

                if (conn.State == ConnectionState.Open)
                    return true;
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
            return false;

        }
        public void disconnect()
        {
            if (conn.State == ConnectionState.Open)
                conn.Close();
        }



        /// <summary>
        /// Inserts one row per entry in tb_sms_sender as the destination, with recive_number as the
        /// callback. In the returned array, [0] is the callback, [1] and [2] are the count of rows
        /// inserted, [3] is "0", and [4] is empty unless the whole loop failed. A row that fails is
        /// logged and skipped, so three destinations with one failure report "2".
        /// </summary>
        public string[] send_ksyb_sms_all(string recive_number, string sms_contents, System.Windows.Forms.ListBox.ObjectCollection tb_sms_sender, System.Windows.Forms.ListBox.ObjectCollection tb_sms_sender_name)
        {
            connect();

            string[] strret = new string[] { "", "", "", "", "" };
            int send_c = 0;
            string str_msg = "";
            try
            {
                bool use_name = false;

                // Per-recipient names are used only when both lists have the same length. Then
                // each "#" in the text becomes the name at the same index, so "Dear #" with name
                // "A" becomes "Dear A". With a length mismatch, "#" stays in the text.
                if (tb_sms_sender_name.Count == tb_sms_sender.Count) use_name = true;

                for (int i = 0; i < tb_sms_sender.Count; i++)
                {
                    try
                    {
                        str_msg = sms_contents;

                        if (use_name) str_msg = str_msg.Replace("#", tb_sms_sender_name[i].ToString());

                        com.CommandText = "INSERT INTO SC_TRAN( TR_SENDDATE, TR_PHONE, TR_CALLBACK, TR_MSG, TR_ID, TR_ETC1 )values ";
                        // now() takes the send time from the database server's clock.
                        com.CommandText += " ( now(), @TR_PHONE, @TR_CALLBACK, @TR_MSG, @TR_ID, @TR_ETC1);";

                        com.Parameters.Clear();

                        com.Parameters.AddWithValue("@TR_PHONE", tb_sms_sender[i].ToString());
                        com.Parameters.AddWithValue("@TR_CALLBACK", recive_number);
                        com.Parameters.AddWithValue("@TR_MSG", str_msg);
                        com.Parameters.AddWithValue("@TR_ID", strWebId);
                        com.Parameters.AddWithValue("@TR_ETC1", "Sollerex");

                        com.ExecuteNonQuery();
                        send_c++;
                    }
                    catch (Exception ee)
                    {
                        exception(ee.ToString());
                    }

                }
            }
            catch (Exception ee)
            {
                // Only failures outside the per-row try reach here. They close the connection and
                // return the error text in [4].
                disconnect();
                exception(ee.ToString());
                strret[4] = "네트워크접속 실패\n\n잠시후 다시 실행시켜주십시요.\n\n계속 실패하는 경우 홈페이지의 고객센터로 문의 주십시요." + "\n" + ee.ToString();
                return strret;
            }

            strret[0] = recive_number;
            strret[1] = send_c.ToString();
            strret[2] = send_c.ToString();
            strret[3] = "0";

            disconnect();
            return strret;
        }

        /// <summary>
        /// Queues a single message to recive_number with tb_sms_sender as the callback, prefixing
        /// the text with the company name in square brackets. The returned array uses the same
        /// layout as send_ksyb_sms_all, except that [0] is the sender number.
        /// </summary>
        public string[] send_kskyb_sms(string recive_number, string sms_contents, string tb_sms_sender, string company)
        {
            connect();

            string[] strret = new string[] { "", "", "", "", "" };
            int send_c = 0;
            try
            {
                com.CommandText = "INSERT INTO SC_TRAN( TR_SENDDATE, TR_PHONE, TR_CALLBACK, TR_MSG, TR_ID, TR_ETC1 )values ";
                com.CommandText += " ( now(), @TR_PHONE, @TR_CALLBACK, @TR_MSG, @TR_ID, @TR_ETC1);";

                com.Parameters.Clear();

                com.Parameters.AddWithValue("@TR_PHONE", recive_number);
                com.Parameters.AddWithValue("@TR_CALLBACK", tb_sms_sender);
                com.Parameters.AddWithValue("@TR_MSG", "[" + company + "]" + sms_contents);
                com.Parameters.AddWithValue("@TR_ID", strWebId);
                com.Parameters.AddWithValue("@TR_ETC1", "Sollerex");
                
                com.ExecuteNonQuery();
            }
            catch (Exception ee)
            {
                disconnect();
                exception(ee.ToString());
                strret[4] = "네트워크접속 실패\n\n잠시후 다시 실행시켜주십시요.\n\n계속 실패하는 경우 홈페이지의 고객센터로 문의 주십시요." + "\n" + ee.ToString();
                return strret;
            }
            strret[0] = tb_sms_sender;
            strret[1] = send_c.ToString();
            strret[2] = send_c.ToString();
            strret[3] = "0";

            disconnect();
            return strret;
        }



        /// <summary>
        /// Shows the error text, then appends it to err.log in the application folder. The log is a
        /// DataSet saved as XML, with table "log" and column "list". The existing file is read
        /// first so entries build up, then the whole file is written back. Any failure while
        /// logging is swallowed, so this method never throws.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                MessageBox.Show(ee);

                System.Data.DataSet ds = new System.Data.DataSet();
                System.IO.FileInfo fileinfo = new System.IO.FileInfo(Application.StartupPath + "\\err.log");

                if (fileinfo.Exists)
                    ds.ReadXml(Application.StartupPath + "\\err.log");

                if (!ds.Tables.Contains("log"))
                    ds.Tables.Add("log");
                if (!ds.Tables["log"].Columns.Contains("list"))
                    ds.Tables["log"].Columns.Add("list");

                System.Data.DataRow dr = ds.Tables["log"].NewRow();
                // Each entry is the local time, a newline, and the error text.
                dr["list"] = DateTime.Now.ToString() + "\n" + ee;

                ds.Tables["log"].Rows.Add(dr);
                ds.WriteXml(Application.StartupPath + "\\err.log");

                ds.Dispose();
            }
            catch { }
        }
    }

}
