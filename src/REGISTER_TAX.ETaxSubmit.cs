/*
 * Handles the tax-invoice and transaction-statement screen: display text for status codes, a wait
 * panel, row selection and point-balance checks, plus sending the checked rows. Rows whose checks
 * value is "2" are the selected ones, and every send path reads them from dt_data. Electronic
 * tax-invoice sending runs in a fixed order: company settings, at least one checked row, a
 * non-zero point label, check_tax_valid, the certificate check, then one send per row. Each send
 * is gated by point_reflash with a minimum balance. Afterwards fill_data reloads the grid.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using System.Data;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using System.Threading;
using Newtonsoft.Json;
using System.Security.Principal;
using DevExpress.XtraPrinting;

namespace selvalin
{
    public partial class REGISTER_TAX : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shows the busy panel and sets the shared Main.running flag; nothing in this file hides
        /// it or clears the flag.
        /// </summary>
        private void show_wait()
        {
            // Centres a 280-wide panel horizontally, keeping its vertical position. For example, a
            // form 800 wide puts it at x = (800 - 280) / 2 = 260. A form narrower than 280 would
            // give a negative x, so the panel is pinned at x = 10 instead.
            if (base.Size.Width < 280) Panel_wait.Location = new Point(10, Panel_wait.Location.Y);
            else Panel_wait.Location = new Point((base.Size.Width - 280) / 2, Panel_wait.Location.Y);
            // Refresh repaints the panel at once, so it is visible before any long work that
            // follows on the UI thread.
            Panel_wait.Show(); Panel_wait.Refresh();
            Main.running = true;
        }
        /// <summary>
        /// Checks only rows with an empty stat_code, which the display mapping shows as not yet
        /// sent; rows that already have a status keep their current check value.
        /// </summary>
        private void Menuitem_CheckAll_Click(object sender, EventArgs e)
        {
            foreach (DataRow dw in ((DataTable)gridMain.DataSource).Rows)
            {
                if (dw["stat_code"].ToString() == "") dw["checks"] = "2";
            }
        }
        private void btn_error_manual_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", CallApiService.strHomeUrl + "share/php/etax_err_link.php");
        }
        private void btn_reflash_Click(object sender, EventArgs e)
        {
            point_reflash(-1);
        }

        /// <summary>
        /// Loads the point balance into lblEtaxCount and, unless intCheckPoint is -1, tests it
        /// against that minimum. It returns false in three cases: a rejected login, a balance below
        /// the minimum, or any exception (logged through Dbconn.exception). For example, a balance
        /// of 150 with intCheckPoint 200 shows the top-up message and returns false. A balance of
        /// exactly 200 passes.
        /// </summary>
        private bool point_reflash(int intCheckPoint)
        {
            try
            {
                lblEtaxId.Text = strWebId;

                // The label shows strWebId, but the balance is fetched with clsEasyFax.WebID; the
                // two are separate values.
                ReturnUserPointData response = CallApiService.LoadUserPoint(clsEasyFax.WebID);
                // A balance of "-1" is treated as an ID/password mismatch. The form closes and
                // false is returned, so callers must stop using the form.
                if(response.MemberPoint == "-1")
                {
                    MessageBox.Show("아이디나 비밀번호가 맞지 않습니다.\n기초자료등록 - 자사정보등록 에서 입력내용을 확인해주십시요.");
                    this.Close();
                    return false;
                }
                lblEtaxCount.Text = response.MemberPoint;

                // -1 means refresh the label only, with no threshold check.
                if (intCheckPoint == -1) return true;
                // A non-numeric MemberPoint makes Convert.ToInt32 throw, which ends in the catch
                // and a false result.
                if (Convert.ToInt32(response.MemberPoint) < intCheckPoint)
                {
                    MessageBox.Show("전송하고자 하는 수보다 남아있는 포인트가 작습니다.  '요금충전'버튼을 눌러 충전후 사용해주십시요.");
                    return false;
                }
                return true;
            }
            catch (Exception se)
            {
                Dbconn.exception(se.ToString());
            }
            return false;
        }
        
        /// <summary>
        /// Changes only the displayed text; the stored codes in dt_data stay as they are, so
        /// filters and the send logic still compare raw values such as "00" or "2".
        /// </summary>
        private void gviewMain_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Rows are looked up in dt_data by list source index. The guard skips negative
            // indices, such as the new-item row, and indices beyond dt_data's row count.
            if (e.ListSourceRowIndex < 0 || !(dt_data.Rows.Count > e.ListSourceRowIndex)) return;
            DataRow dr = dt_data.Rows[e.ListSourceRowIndex];

            if (type == "매출세금계산서")
            {
                switch (e.Column.FieldName)
                {
                    case "stat_code":
                        // Codes not listed, including an empty stat_code, fall to the default
                        // not-yet-sent label. "NULL" and "99" share the error label, and "04" and
                        // "88" share the deleted label.
                        switch (dr["stat_code"].ToString())
                        {
                            case "01": //접수대기  
                                e.DisplayText = "접수대기"; break;
                            case "02": //국세청전송대기(접수확인)
                                // For tax_option "3", status "02" gets the in-progress issuing
                                // label instead of the usual awaiting-transmission label.
                                if (dr["tax_option"].ToString() == "3") e.DisplayText = "발행중";
                                else e.DisplayText = "국세청전송대기(접수확인)";
                                break;
                            case "03": //접수거절
                                e.DisplayText = "접수거절"; break;
                            case "04": //삭제
                                e.DisplayText = "삭제"; break;
                            case "05": //발행취소(예약발행취소)  
                                e.DisplayText = "발행취소(예약발행취소)"; break;
                            case "06": //결재대기
                                e.DisplayText = "결재대기"; break;
                            case "07": //국세청처리중
                                e.DisplayText = "국세청처리중"; break;
                            case "08": //역발행등록
                                e.DisplayText = "역발행등록"; break;
                            case "09": //임시저장
                                e.DisplayText = "임시저장"; break;
                            case "NULL": //국세청오류  
                            case "99":
                                e.DisplayText = "국세청오류"; break;
                            case "00": //발행완료 
                                e.DisplayText = "발행완료"; break;
                            case "66": //예약발행
                                e.DisplayText = "예약발행"; break;
                            case "88": //삭제
                                e.DisplayText = "삭제"; break;
                            default:
                                e.DisplayText = "전송전"; break;
                        }
                        break;
                    case "tax_option":
                        // The label combines tax_option and tax_option_sub. Option "3" maps to the
                        // invoice family, any other option to the tax-invoice family, and sub "1"
                        // picks the amended variant of either.
                        if (dr["tax_option"].ToString() == "3")
                        {
                            if (dr["tax_option_sub"].ToString() == "1") e.DisplayText = "수정계산서";
                            else e.DisplayText = "계산서";
                        }
                        else
                        {
                            if (dr["tax_option_sub"].ToString() == "1") e.DisplayText = "수정세금계산서";
                            else e.DisplayText = "세금계산서";
                        }
                        break;
                    case "sbill":
                        // Only the value "0" counts as not sent or not opened; any other value
                        // shows the sent or opened label. For transaction statements,
                        // company_state is the reverse: only "1" counts as opened.
                        if (e.Value.ToString() == "0") e.DisplayText = "미전송";
                        else e.DisplayText = "전송";
                        break;
                    case "company_state":
                        if (e.Value.ToString() == "0") e.DisplayText = "미개봉";
                        else e.DisplayText = "개봉완료";
                        break;
                }
            }
            else if (type == "거래명세서관리")
            {
                switch (e.Column.FieldName)
                {
                    case "stat_code":
                        switch (dr["stat_code"].ToString())
                        {
                            case "1": //전송처리중
                                e.DisplayText = "전송처리중"; break;
                            case "2": //전송완료
                                e.DisplayText = "전송완료"; break;
                            default:
                                e.DisplayText = "전송전"; break;
                        }
                        break;
                    case "company_state":
                        if (e.Value.ToString() == "1") e.DisplayText = "개봉완료";
                        else e.DisplayText = "미개봉";
                        break;
                }
            }
        }
        private void gviewMain_DoubleClick(object sender, EventArgs e)
        {
            Menuitem_fix_Click(sender, e);
        }
        private void BarButtonEtaxPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new_print_fill();
        }

        /// <summary>
        /// Runs the pre-send checks on the checked rows in a fixed order and stops at the first
        /// failing group. It shows one message listing every offending row of that group and
        /// returns false. Only the previous-month group is a Yes/No question; the others block the
        /// send. Any exception is logged and also returns false, so a true result means every group
        /// passed.
        /// </summary>
        private bool check_tax_valid()
        {
            string mess = "";
            //print_etax 함수를 바꾸면 check_tax_valid 함수도 꼭 바꿔줌
            DataRow[] drs = dt_data.Select("checks=2");

            try
            {
                //set_print 하기전에 유효한 세금계산서인지 체크
                if (DateTime.Now.ToString("yyyy-MM-dd") != CallApiService.GetServerDateTime())
                {
                    MessageBox.Show(String.Format("PC의 날짜가 잘못 설정되어 있습니다. \nPC의 날짜를 정확히 설정하신뒤 다시 시도해주십시요.\n현재 PC설정일자 : {0}",DateTime.Now.ToString("yyyy-MM-dd")), "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                mess = "";
                //전월의 세금계산서를 해당월 10일까지 또는 해당월 세금계산서를 당월에만 보낼수 있도록
                foreach (DataRow dw in drs)
                {
                    // A row passes only if its pdate falls in the current month or the month
                    // before. For example, if today is in month M, a row dated in month M-2 is
                    // listed and blocks the send.
                    if ((Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM") != DateTime.Now.ToString("yyyy-MM")) && (Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM") != DateTime.Now.AddMonths(-1).ToString("yyyy-MM")))
                        mess += "발행번호 : " + dw["tax_number"].ToString() + ", 발행일자 : " + Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM-dd") + ", 거래처명 : " + dw["onames"].ToString() + "\n";
                }
                if (mess != "")
                {
                    MessageBox.Show("직전월 이전 세금계산서는 전송할수 없습니다. 전자세금계산서는 해당월 또는 전월데이터(해당월 10일 이전 전송시)만 전송 가능합니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                mess = "";
                //전월의 세금계산서를 해당월 10일까지  보낼수 있도록
                foreach (DataRow dw in drs)
                {
                    // Previous-month rows are not blocked here; the user is asked once, and only
                    // No cancels the whole send.
                    if ((Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM") != DateTime.Now.ToString("yyyy-MM")) && (Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM") == DateTime.Now.AddMonths(-1).ToString("yyyy-MM")))
                        mess += "발행번호 : " + dw["tax_number"].ToString() + ", 발행일자 : " + Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM-dd") + ", 거래처명 : " + dw["onames"].ToString() + "\n";
                }
                if (mess != "") if (MessageBox.Show("전월 세금계산서는 익월 10일 이전 전송시(10일이 휴일인경우 휴일이 아닌 익일까지)만 전송 가능합니다. 전송하시겠습니까?\n" + mess, "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No) return false;

                mess = "";
                //출력할수 있는지 밸류 체크
                foreach (DataRow dw in drs)
                {
                    //세금계산서에서 세액이 0 인데 보낼경우
                    if (dw["tax_option"].ToString() == "1" && Dbconn.ConvertInt64(dw["tax_price"].ToString()) == 0)
                        mess += "발행번호 : " + dw["tax_number"].ToString() + ", 발행일자 : " + Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM-dd") + ", 거래처명 : " + dw["onames"].ToString() + "\n";

                }
                if (mess != "")
                {
                    MessageBox.Show("세금계산서이면서 세액이 0 인경우 에는 발송할 수 없습니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                mess = "";
                //출력할수 있는지 밸류 체크
                foreach (DataRow dw in drs)
                {
                    //계산서에서 세액이 있는 경우 보낼경우
                    if (dw["tax_option"].ToString() == "3" && Dbconn.ConvertInt64(dw["tax_price"].ToString()) != 0)
                        mess += "발행번호 : " + dw["tax_number"].ToString() + ", 발행일자 : " + Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM-dd") + ", 거래처명 : " + dw["onames"].ToString() + "\n";

                }
                if (mess != "")
                {
                    MessageBox.Show("계산서이면서 세액이 0 이 아닌경우 에는 발송할 수 없습니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                mess = "";
                //출력할수 있는지 밸류 체크
                foreach (DataRow dw in drs)
                {
                    //공급액과 세액이 수정계산서가 아니면서 부호가 다른경우
                    if (dw["tax_option"].ToString() != "3" && dw["tax_option"].ToString() != "4")
                        if (dw["supply_price"].ToString().Substring(0, 1) == "-" || dw["tax_price"].ToString().Substring(0, 1) == "-")
                            if (dw["supply_price"].ToString().Substring(0, 1) != dw["tax_price"].ToString().Substring(0, 1))
                                mess += string.Format("발행번호 : {0}, 발행일자 : {1}, 거래처명 : {2}, 공급가액 : {3}, 세액 : {4}\n", dw["tax_number"].ToString(), Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM-dd"), dw["onames"].ToString(), Dbconn.com_clong(dw["supply_price"].ToString(), true), Dbconn.com_clong(dw["tax_price"].ToString(), true));
                }
                if (mess != "")
                {
                    MessageBox.Show("공급액과 세액의 부호가 다를수 없습니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                mess = "";
                //출력할수 있는지 밸류 체크
                foreach (DataRow dw in drs)
                {
                    //총액 체크
                    if (Dbconn.ConvertInt64(dw["total_price"].ToString()) != Dbconn.ConvertInt64(dw["supply_price"].ToString()) + Dbconn.ConvertInt64(dw["tax_price"].ToString()))
                        mess += "발행번호 : " + dw["tax_number"].ToString() + ", 발행일자 : " + Convert.ToDateTime(dw["pdate"]).ToString("yyyy-MM-dd") + ", 거래처명 : " + dw["onames"].ToString() + "\n";
                }
                if (mess != "")
                {
                    MessageBox.Show("공급가액과 세액의 합이 총금액과 다릅니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                string strnum = "";
                // Builds a comma-separated list of the checked rows' num values, such as "5,9",
                // for the database lookup that returns party and line-item data.
                foreach (DataRow dw in drs)
                {
                    if (strnum == "") strnum += dw["num"].ToString();
                    else strnum += "," + dw["num"].ToString();
                }

                DataTable dt_out = Dbconn.getRegisterValidList(strnum);

                mess = "";
                //사업자등록번호 및 거래처 명 이나 대표자명  유효성 검사
                foreach (DataRow dw in dt_out.Select("onames = '' OR oname = '' OR monames = '' OR moname = '' OR onames is null OR oname is null OR monames is null OR moname is null"))
                    mess += string.Format("발행번호 : {0}, 공급자 거래처명 : {1}, 대표자명 : {2}, 공급받는자 거래처명 : {3}, 대표자명 : {4} \n", dw["tax_number"].ToString(), dw["monames"].ToString(), dw["moname"].ToString(), dw["onames"].ToString(), dw["oname"].ToString());
                if (mess != "")
                {
                    MessageBox.Show("공급자와 공급받는자의 거래처명 이나 대표자명이 입력되어 있지 않습니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                mess = "";
                //사업자등록번호 유효성 검사
                foreach (DataRow dw in dt_out.Rows)
                    if (dw["oserial"].ToString().Replace("-", "") == dw["moserial"].ToString().Replace("-", "")) mess += string.Format("발행번호 : {0}, 거래처명 : {1}, 사업자등록번호 : {2}\n", dw["tax_number"].ToString(), dw["onames"].ToString(), dw["oserial"].ToString());
                if (mess != "")
                {
                    MessageBox.Show("공급자와 공급받는자가 같을 수 없습니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                mess = "";
                //사업자등록번호 유효성 검사
                foreach (DataRow dw in dt_out.Rows)
                    if (!Dbbill.IsValidBizNo(dw["oserial"].ToString()))
                        if (!Dbbill.IsAvailableRRN(dw["oserial"].ToString()))
                            mess += string.Format("발행번호 : {0}, 거래처명 : {1}, 사업자등록번호 : {2}\n", dw["tax_number"].ToString(), dw["onames"].ToString(), dw["oserial"].ToString());
                if (mess != "")
                {
                    MessageBox.Show("잘못된 사업자등록번호(주민등록번호) 입니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                mess = ""; long tsup = 0, ttax = 0;
                //세부내용 금액 합계 검사
                foreach (DataRow dw in dt_out.Rows)
                {
                    // The four supply and tax detail columns are summed and compared with the
                    // header amounts. The message shows each as detail sum -> header value, for
                    // example 900->1000 when the lines add up to 900 but supply_price is 1000.
                    tsup = Dbconn.ConvertInt64(dw["supply_0"]) + Dbconn.ConvertInt64(dw["supply_1"]) + Dbconn.ConvertInt64(dw["supply_2"]) + Dbconn.ConvertInt64(dw["supply_3"]);
                    ttax = Dbconn.ConvertInt64(dw["tax_0"]) + Dbconn.ConvertInt64(dw["tax_1"]) + Dbconn.ConvertInt64(dw["tax_2"]) + Dbconn.ConvertInt64(dw["tax_3"]);
                    if (Dbconn.ConvertInt64(dw["supply_price"]) != tsup || Dbconn.ConvertInt64(dw["tax_price"]) != ttax) mess += string.Format("발행번호 : {0}, 거래처명 : {1}, 공급가액 : {4}->{2}, 세액 : {5}->{3}\n", dw["tax_number"].ToString(), dw["onames"].ToString(), dw["supply_price"].ToString(), dw["tax_price"].ToString(), tsup, ttax);
                }
                if (mess != "")
                {
                    MessageBox.Show("세금계산서의 세부내용의 금액과 총합이 맞지 않습니다.\n" + mess, "정보", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            catch (Exception se)
            {
                Dbconn.exception(se.ToString());
                return false;
            }
            return true;
        }

        //국세청 전송
        private void BarButtonEtaxSubmit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Moving focus to Button_ok likely ends any pending grid edit, so a check toggled just
            // before clicking would be in dt_data when rows are read.
            Button_ok.Focus();

            string[] admin_serial = Dbconn.Db_load_admin_serial();
            // Without a registration number or web ID, the company settings screen opens through
            // btnRegisterWebid_Click and nothing is sent.
            if (admin_serial[0] == "" || admin_serial[1] == "")
            {
                MessageBox.Show("사업장 설정에서 사업자등록번호 또는 웹아이디가 입력되어 있지 않습니다. \n\n'자사정보등록'창에서 사업자등록번호와 웹아이디를 입력하여야 전자세금계산서 전송이 가능합니다.");
                btnRegisterWebid_Click(sender, e);
                return;
            }

            int icount = 0;
            foreach (DataRow dw in dt_data.Rows) if (dw["checks"].ToString() == "2") icount++;
            if (icount == 0)
            {
                MessageBox.Show("전송하고자 하는 세금계산서를 체크해 주십시요."); return;
            }
            // Compares the label text from the last point_reflash, not a fresh balance. Exactly
            // "0" opens the charge link; the per-row checks below query the balance again.
            if (lblEtaxCount.Text == "0")
            {
                MessageBox.Show("전자세금계산서 전송은 포인트 충전후 사용이 가능합니다. \n\n이지판매재고관리 홈페이지에서 포인트를 충전후 사용해주십시요.");
                linkLbl_charge_LinkClicked(new object(), new LinkLabelLinkClickedEventArgs(null)); return;
            }

            string mess = "";

            //유효성 체크
            if (!check_tax_valid()) return;

            //공인인증서 체크
            mess = Dbbill.CheckSign();
            //공인인증서 체크에 오류가 있는경우
            if (mess != "")
            {
                // CheckSign returns an empty string on success, or "code|message" otherwise. Code
                // "0" also triggers Main.CrossCertDllCheck(1) after showing the message; any other
                // code only shows it. Either way nothing is sent.
                if (mess.Split('|')[0] == "0")
                {
                    MessageBox.Show(mess.Split('|')[1] + "\n\n문제가 계속 되는 경우 고객센터로 문의 바랍니다.");
                    Main.CrossCertDllCheck(1);
                }
                else
                {
                    MessageBox.Show(mess.Split('|')[1] + "\n\n문제가 계속 되는 경우 고객센터로 문의 바랍니다.");
                }
                return;
            }

            //SMS전송을위한 설정
            bool SendSms = false;
            string contents1 = "", contents2 = "", contents3 = "", contents4 = "", strPhone = "";

            DataTable dt = Dbconn.Db_load_admin();
            // SMS settings are read only when exactly one admin row exists and sms_check_tax is
            // "1"; otherwise SendSms stays false and rows are still sent without texts.
            if (dt.Rows.Count == 1)
            {
                DataRow DR = dt.Rows[0];
                try
                {
                    if (DR["sms_check_tax"].ToString() == "1")
                    {
                        SendSms = true;
                        contents1 = DR["sms_contents1"].ToString();
                        contents2 = DR["sms_contents2"].ToString();
                        contents3 = DR["sms_contents3"].ToString();
                        contents4 = DR["sms_contents4"].ToString();
                        strPhone = DR["phone"].ToString();
                    }
                }
                catch (Exception se)
                {
                    Dbconn.exception(se.ToString());
                }
            }
            else
            {
                Dbconn.exception("세금계산서 자동문자전송에서 자사정보를 가져오지 못했음.");
            }


            // icheck counts rows that passed the point check and were submitted; it is what the
            // completion dialog shows.
            int icheck = 0;
            string contents = "";

            //실제 체크된 세금계산서 데이터들
            foreach (DataRow dw in dt_data.Rows)
            {
                if (dw["checks"].ToString() == "2")
                {
                    string sms_result = "";
                    contents = "";

                    try
                    {
                        // Each checked row needs a balance of at least 200 at the time it is sent.
                        // When a later row fails this, the method reloads the grid and returns.
                        // Rows already sent stay sent, and no summary or error list is shown.
                        if (point_reflash(200))
                        {
                            icheck++;

                            // Column 0 of the row is the key passed to send_data. An empty return
                            // counts as success, and anything else is appended to mess as an error
                            // text.
                            sms_result = Dbbill.send_data(dw[0].ToString());
                            // The loop pauses half a second after every submission before handling
                            // the SMS and the next row.
                            Thread.Sleep(500);
                            //세금계산서 발행 문자 전송.
                            if (sms_result == "")
                            {
                                //수신동의고객이면서 전송하고자 하는 문자가 있으며 사업장의 핸드폰번호가 등록되어있고 포인트가 20보다 큰 경우에만  
                                if (SendSms && contents1 != "" && dw["o_num"].ToString() != "0" && dw["o_num"].ToString() != "")
                                {
                                    // A separate balance of at least 20 is required for the text;
                                    // failing it skips only the SMS and does not stop the loop.
                                    if (point_reflash(20))
                                    {
                                        // Index 7 of the office record is used as the recipient
                                        // phone; an empty value skips the text.
                                        string Phone = Dbconn.Db_office_load(Convert.ToInt32(dw["o_num"].ToString()))[7];
                                        if (Phone != "")
                                        {
                                            // Option "3" with sub "0" uses contents3, and any
                                            // other option with sub "0" uses contents1; any other
                                            // sub, such as an amendment, uses contents4.
                                            if (dw["tax_option"].ToString() == "3")
                                            {
                                                if (dw["tax_option_sub"].ToString() == "0") contents = contents3;
                                                else contents = contents4;
                                            }
                                            else
                                            {
                                                if (dw["tax_option_sub"].ToString() == "0") contents = contents1;
                                                else contents = contents4;
                                            }

                                            // The text is scheduled ten minutes after the current
                                            // time, one recipient with an empty name, and replies
                                            // go to the company phone read from the admin row.
                                            CallApiService.SendSms(
                                                CallApiService.SmsType.API_TYPE_JSON, //전송방법 4가지 중 선택
                                                strWebId,    //웹아이디
                                                strPhone,          //회신번호
                                                "",                    //이미지경로
                                                contents,              //보낼내용
                                                new string[] { Phone }, //받는사람 여러명일시 new String[]{"번호1","번호2"}; 식으로 여러명을 지정을 할수 있습니다
                                                new string[] { "" },    //받는사람의 이름 받는사람의 수와같은 new String[]{"이름1","이름2"}; 식으로 보내시면 됩니다 이경우 {}사용법 숙지필요
                                                DateTime.Now.AddMinutes(10).ToString("yyyy-MM-dd HH:mm:ss"),
                                                "");                    //예약날짜 YYYY-MM-DD HH:MM:SS 식으로 보내시면 됩니다 지난 날짜를 입력시 ERROR리턴됩니다

                                            //문자전송 카운팅
                                            Dbbill.sms_send_count("1","sms");
                                        }
                                    }
                                }
                            }
                            mess += sms_result;
                        }
                        else
                        {
                            fill_data();
                            return;
                        }
                    }
                    catch (Exception se)
                    {
                        Dbconn.exception(se.ToString());
                        // An exception in one row is logged and its message added to mess, and the
                        // loop moves on to the next checked row.
                        mess += se.Message + "\n";
                    }
                }
            }
            // Only a fully clean run refreshes points, shows the count dialog and reloads the
            // grid. If any row returned an error, only the combined error text is shown and the
            // grid is not reloaded.
            if (mess == "")
            {
                point_reflash(-1);

                frmTaxMessage frmTaxMessage = new frmTaxMessage(icheck.ToString());
                // Choosing OK in the count dialog opens the automatic SMS settings screen before
                // the grid reload.
                if (frmTaxMessage.ShowDialog() == DialogResult.OK)
                {
                    Main.Menu_click("자동문자설정");
                }

                fill_data();
            }
            else
            {
                MessageBox.Show(mess, "전송중 에러", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //홈페이지로(국세청전송)
        private void BarButtonEtaxWeb_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Uses the same registration-number and web-ID gate as the send button; the web page
            // opens only when both are set.
            string[] admin_serial = Dbconn.Db_load_admin_serial();
            if (admin_serial[0] == "" || admin_serial[1] == "")
            {
                MessageBox.Show("사업장 설정에서 사업자등록번호 또는 웹아이디가 입력되어 있지 않습니다. \n\n'자사정보등록'창에서 사업자등록번호와 웹아이디를 입력하여야 전자세금계산서 전송이 가능합니다.");
                btnRegisterWebid_Click(sender, e);
                return;
            }

            try
            {
                System.Diagnostics.Process.Start("explorer.exe", "https://easypanme.taxbill365.com/");
            }
            catch (Exception se)
            {
                Dbconn.exception(se.ToString());
            }
        }

        //전송 거래명세서
        private void BarButtonTranSubmit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Sends checked transaction statements by email, one call per row; each row first
            // needs a balance of at least 50.
            try
            {
                int icheck = 0;
                Button_ok.Focus();

                string[] admin_serial = Dbconn.Db_load_admin_serial();
                if (admin_serial[0] == "" || admin_serial[1] == "")
                {
                    MessageBox.Show("사업장 설정에서 사업자등록번호 또는 웹아이디가 입력되어 있지 않습니다. \n\n'자사정보등록'창에서 사업자등록번호와 웹아이디를 입력하여야 거래명세서 이메일 전송이 가능합니다.");
                    btnRegisterWebid_Click(sender, e);
                    return;
                }
                string mess = "";

                foreach (DataRow dw in dt_data.Rows)
                {
                    if (dw["checks"].ToString() == "2")
                    {
                        // icheck counts a row before its point check, so a row that fails the
                        // check is counted, but the method returns before the count is used.
                        icheck++;
                        // Each non-empty return from tran_send_data is an error text and is
                        // collected in mess.
                        if (point_reflash(50)) mess += Dbbill.tran_send_data(strWebId, dw[0].ToString());
                        else
                        {
                            // On an insufficient balance the grid is reloaded and the rest of the
                            // checked rows are skipped.
                            fill_data();
                            return;
                        }
                    }
                }
                // With no errors, a zero count only prompts the user to check rows; otherwise
                // points are refreshed and the user may open Form_sms. The grid is reloaded in
                // both cases, but not when errors were collected.
                if (mess == "")
                {
                    if (icheck > 0)
                    {
                        point_reflash(-1);
                        if (MessageBox.Show("총 " + icheck + "건이 전송이 되었습니다.\n\n전송완료까지 최대 10분정도 시간이 소요될 수 있습니다.\n\n수신처에 확인 문자를 전송하시겠습니까?", "확인", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            Form_sms fsms = new Form_sms(Main, Dbconn);
                            fsms.Show();
                        }
                    }
                    else MessageBox.Show("전송하고자 하는 거래명세서를 체크해 주십시요.");
                    fill_data();
                }
                else
                {
                    MessageBox.Show(mess, "전송중 에러", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception se)
            {
                Dbconn.exception(se.ToString());
            }
        }

        private void BarButtonView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ((DevExpress.XtraBars.BarButtonItemLink)e.Link).ShowPopup();
        }

        private void BarButtonWidth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            gviewMain.BestFitColumns();
        }
        /// <summary>
        /// With Ctrl held, only Ctrl+F is handled, running the search. Without Ctrl or Alt, Escape
        /// closes the form, F5 to F9 open the slip screens, F2 runs the quick action and F3 fits
        /// column widths. Any key with Alt is ignored.
        /// </summary>
        private void REGISTER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.F) { Button_ok_Click(sender, e); }
            }
            else
            {
                if (!e.Alt)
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
                    else if (e.KeyCode == Keys.F3)
                    {
                        BarButtonWidth_ItemClick(sender, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation when checking a row that already has a stat_code, meaning it was
        /// sent before. Answering No unchecks the box again. The question reads the focused row,
        /// and its wording depends on type.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (((CheckEdit)sender).Checked)
                {
                    if (this.gviewMain.GetFocusedDataRow()["stat_code"].ToString() != "")
                    {
                        string mess = string.Format("이미 전송한 {0} 입니다.재전송하시겠습니까 ?", type == "거래명세서관리" ? "거래명세서" : "계산서");
                        if (MessageBox.Show(mess, "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.No)
                            ((CheckEdit)sender).Checked = false;
                    }
                }
            }
            catch (Exception se)
            {
                Dbconn.exception(se.ToString());
            }
        }


        private void BarButtonEtaxMenual_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the manual document from the application start folder through ShellExecute
            // with a normal window.
            REGISTER_TAX.ShellExecute(0, String.Empty, Application.StartupPath + "\\etax_manual.doc", String.Empty, String.Empty, SW_Constants.SW_NORMAL);
        }

        private void BarButtonetaxCheck_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Menuitem_CheckAll_Click(sender,e);
        }

        /// <summary>
        /// Opens the company info screen, then re-reads the web ID. If it is still empty the
        /// register button stays visible; otherwise the ID is copied to Dbbill and the point label
        /// is refreshed.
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
            Menuitem_insertRe_click(sender, e);
        }

        private void barButtonTaxReAdd_click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                Menuitem_insertRe_click(new object(), new EventArgs());
            }
            catch (Exception se)
            {
                MessageBox.Show(se.ToString());
            }
        }


        /// <summary>
        /// Sets both date pickers to the given date and stores regNo, then reloads the data. It
        /// afterwards picks the key column for the current type and sets IsSend. fill_data runs
        /// before strColumnName and IsSend are assigned, so anything it reads from them sees their
        /// earlier values.
        /// </summary>
        public void SendSetting(string date, string regNo)
        {
             Datetime_start.DateTime = Datetime_end.DateTime = Convert.ToDateTime(date);
            regno = regNo;
            fill_data();
            // tax_number is the default key column; transaction statements use num instead.
            strColumnName = "tax_number";
            if (type == "매출세금계산서")
                strColumnName = "tax_number";
            else if (type == "거래명세서관리")
                strColumnName = "num";
            IsSend = true;
        }
    }
}
