using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace selvalin.Tests
{
    /// <summary>
    /// The vendor's servers: menu log, points, SMS and fax sending, the mobile copies of slips, against
    /// the stand-ins that stubs/servers/start.sh starts (MariaDB, FTP, REST). Each test works on a web ID of its
    /// own, so what other runs left on the shared stand-ins does not matter.
    /// </summary>
    public class VendorTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        const string Rest = "http://127.0.0.1:8089";

        static object Get(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        static void Click(object o, string handler) { o.GetType().GetMethod(handler, Any).Invoke(o, new object[] { null, EventArgs.Empty }); }
        static void Text(object o, string field, string text) { ((Control)Get(o, field)).Text = text; }

        /// <summary>A web ID no other test or run uses, set where the program keeps it; its balance is given points.</summary>
        static string Account(int points)
        {
            string web = "vt" + Guid.NewGuid().ToString("N").Substring(0, 10);
            clsEasyFax.WebID = web;
            if (points > 0) Give(web, points);
            return web;
        }

        /// <summary>Sets the balance of web through the stand-in's test endpoint (billing: only a test does this).</summary>
        static void Give(string web, int points)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                wc.UploadString(Rest + "/__test/points", "{\"webid\":\"" + web + "\",\"mb_point\":" + points + "}");
            }
        }

        /// <summary>What the REST stand-in kept of the messages (SMS, LMS, fax) of web.</summary>
        static JObject[] Messages(string web)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
                return JObject.Parse(wc.DownloadString(Rest + "/__test/state"))["messages"]
                    .Cast<JObject>().Where(m => (string)m["webid"] == web).ToArray();
        }

        static int Balance(string web) { return int.Parse(CallApiService.LoadUserPoint(web).MemberPoint); }

        /// <summary>Rows of a stand-in database, read with the program's own setting.</summary>
        static DataTable Query(string setting, string sql)
        {
            var dt = new DataTable();
            using (var conn = new MySql.Data.MySqlClient.MySqlConnection(ConfigurationManager.AppSettings[setting]))
                new MySql.Data.MySqlClient.MySqlDataAdapter(sql, conn).Fill(dt);
            return dt;
        }

        /// <summary>A file as the fax server keeps it, fetched with the fax upload's own account.</summary>
        static byte[] FaxSpool(string name)
        {
            using (var wc = new WebClient())
            {
                wc.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FtpFaxUser"], ConfigurationManager.AppSettings["FtpFaxPassword"]);
                return wc.DownloadData(ConfigurationManager.AppSettings["FtpFaxUrl"] + name);
            }
        }

        [Fact]
        public void MenuClickIsLogged()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            using (var main = new MAIN(false, false, "0", "관리자"))
            {
                Collect_Log.uuid = Guid.NewGuid().ToString("N");
                main.Menu_click("홈페이지 연결");
            }

            var rows = Query("MysqlConnection", "SELECT menu_name FROM log_menu WHERE KEY_UUID = '" + Collect_Log.uuid + "'");
            Assert.Equal(new[] { "홈페이지 연결" }, rows.Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }

        static Form_sms SmsWindow(DBCONN db, string text, params string[] numbers)
        {
            var sms = new Form_sms(null, db);
            Text(sms, "Memo_message", text);
            Text(sms, "Textbox_callback", "02-123-4567");
            foreach (string n in numbers)
            {
                Text(sms, "Textbox_phone", n);
                Click(sms, "Button_add_Click");
            }
            return sms;
        }

        /// <summary>
        /// A short text goes as one SMS to every listed number and costs 20 points each; a text over 80 bytes goes
        /// as LMS (50 points). The stand-in keeps both, and the balance is what the deductions left.
        /// </summary>
        [Fact]
        public void SmsFromTheSmsWindowWithPointsReachesTheService()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            string web = Account(200);

            Click(SmsWindow(db, "내일 오전 배송 예정입니다.", "010-1111-2222", "010-3333-4444"), "Button_send_Click");
            Click(SmsWindow(db, new string('가', 41), "010-5555-6666"), "Button_send_Click");

            var sent = Messages(web);
            Assert.Equal(new[] { "SMS", "LMS" }, sent.Select(m => (string)m["kind"]));
            Assert.Equal("021234567", (string)sent[0]["sender"]);
            Assert.Equal("내일 오전 배송 예정입니다.", (string)sent[0]["msg_contents"]);
            Assert.Equal(new[] { "01011112222", "01033334444" }, sent[0]["reciver_list"].Select(r => (string)r["call_no"]));
            Assert.Equal(200 - 2 * 20 - 50, Balance(web));
        }

        [Fact]
        public void SmsWithoutPointsIsRefused()
        {
            var db = TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            string web = Account(0);
            var sms = SmsWindow(db, "안녕하세요", "010-1111-2222");

            Click(sms, "Button_send_Click");

            Assert.Contains(TestSupport.Messages, m => m.StartsWith("포인트가 부족합니다. (보유포인트 : 0,  차감할포인트 : -20)"));
            Assert.Empty(Messages(web));
            Assert.Equal(1, ((ListBox)Get(sms, "Listbox_phone")).Items.Count);
        }

        /// <summary>
        /// 팩스전송: the chosen file reaches the fax server's spool under the name the fax request names, the
        /// request reaches the service, 100 points are deducted and the working copy is removed.
        /// </summary>
        [Fact]
        public void FaxFromTheMenuIsUploadedAndRequested()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            string web = Account(100);
            string file = Path.Combine(Path.GetTempPath(), web + "견적서.pdf");
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n");
            File.WriteAllBytes(file, pdf);
            var fax = new frmSendFaxMenu();
            Text(fax, "Textbox_file", file);
            Text(fax, "Textbox_fax", "02-555-6666");

            Click(fax, "Button_send_Click");

            var sent = Messages(web).Single();
            Assert.Equal("FAX", (string)sent["kind"]);
            Assert.Equal("025556666", (string)sent["reciver_list"][0]["call_no"]);
            string spooled = (string)sent["fax_file"];
            Assert.Equal(pdf, FaxSpool(spooled));
            Assert.False(File.Exists(spooled));
            Assert.Equal(0, Balance(web));
        }

        /// <summary>
        /// Fax from a grid's print preview: with 0 points the form's own refusal runs and nothing is sent; with
        /// points the preview is exported as PDF, uploaded and requested, and 100 points are deducted.
        /// </summary>
        [Fact]
        public void FaxFromAPrintPreviewIsRefusedWithoutPointsAndSentWithThem()
        {
            TestSupport.FreshDb();
            TestSupport.AnswerMessageBoxes(DialogResult.No);
            string web = Account(0);
            var table = new DataTable();
            table.Columns.Add("상품명");
            table.Rows.Add("볼펜");
            var printing = new DevExpress.XtraPrinting.PrintingSystem();
            var link = new DevExpress.XtraPrinting.PrintableComponentLink { Component = new DevExpress.XtraGrid.GridControl { DataSource = table }, PrintingSystem = printing };
            link.PageHeaderFooter = new DevExpress.XtraPrinting.PageHeaderFooter(
                new DevExpress.XtraPrinting.PageHeaderArea(new[] { "상품등록", "", "[Date Printed]" }, new System.Drawing.Font("굴림", 12), DevExpress.XtraPrinting.BrickAlignment.Center),
                new DevExpress.XtraPrinting.PageFooterArea(new[] { "", "[Page # of Pages #]", "" }, new System.Drawing.Font("굴림", 9), DevExpress.XtraPrinting.BrickAlignment.Far));
            link.CreateDocument();
            var fax = new frmSendFaxXtra();
            fax.Init_PrintPreviewDoc(printing, "상품등록");
            Text(fax, "txt_Receive_Fax_No", "02-555-7777");

            Click(fax, "btn_Fax_Send_Click");
            Assert.Contains("충전된 포인트를 모두 사용하셨습니다. '충전하기'버튼을 눌러 충전후 사용해주십시요.", TestSupport.Messages);
            Assert.Empty(Messages(web));

            Give(web, 100);
            Click(fax, "btn_Fax_Send_Click");
            var sent = Messages(web).Single();
            Assert.Equal("025557777", (string)sent["reciver_list"][0]["call_no"]);
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(FaxSpool((string)sent["fax_file"])));
            Assert.Equal(0, Balance(web));
        }

        /// <summary>
        /// The mobile copy of the day's slips: a slip of the local book is copied into easyMobile under the mobile
        /// account with its partner's name, and deleting that day removes it while another day's copy stays. Dates
        /// go in the PC's own format (a Korean PC's), as the code writes them.
        /// </summary>
        [Fact]
        public void MobileCopyOfSlipsIsInsertedAndDeleted()
        {
            var db = TestSupport.FreshDb();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ko-KR");
            try
            {
                long acc = DateTime.Now.Ticks;
                WebID_SERVICE.mobile_acc.acc_num = acc;
                DateTime day = new DateTime(2026, 3, 2), other = day.AddDays(1);
                Assert.True(db.ExecuteNonQuery("INSERT INTO Office (ocode, onames) VALUES ('T01', '한빛상사')"));
                foreach (DateTime d in new[] { day, other })
                    Assert.True(db.ExecuteNonQuery("INSERT INTO BuySell (keyindex, adate, o_num, u_num, atype, amount_option, amount, supply_price, amount_price, sale_price, product_price, etc_price, card_price, total_price, right_price, nright_price, addinfo, one_memo, tax_out) " +
                        "VALUES (" + d.Day + ", #" + d.ToString("yyyy-MM-dd") + "#, 1, 0, 1, 1, 10, 10000, 1000, 0, 11000, 0, 0, 11000, 0, 11000, '', '', 0)"));

                foreach (DateTime d in new[] { day, other })
                    foreach (DataRow slip in m_BUYSELL_SERVICE.Get_Data(d).Rows)
                        Assert.True(m_BUYSELL_SERVICE.Insert(slip, null));
                string copies = "SELECT KEYINDEX, OFFICE_NM, TOTAL_PRICE, DATE_FORMAT(ADATE, '%Y-%m-%d') FROM BUYSELL WHERE ACC_NUM = " + acc + " ORDER BY KEYINDEX";
                Assert.Equal(new[] { "2|한빛상사|11000|2026-03-02", "3|한빛상사|11000|2026-03-03" },
                    Query("MobileConnection", copies).Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

                Assert.True(m_BUYSELL_SERVICE.Delete(day));
                Assert.Equal(new[] { "3" }, Query("MobileConnection", copies).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// clsPoint on the member's row: the balance is read; each use takes its unit price times the count and
        /// writes its history; a use the balance can't cover is refused with the program's message.
        /// </summary>
        [Fact]
        public void PointsAreReadAndDeducted()
        {
            TestSupport.AnswerMessageBoxes(DialogResult.OK);
            string web = Account(200);

            Assert.Equal("200", clsPoint.Get_Web_Point(clsPoint.point_enum.SMS));
            Assert.True(clsPoint.CountPoint(clsPoint.point_enum.SMS, 2));
            Assert.True(clsPoint.CountPoint(clsPoint.point_enum.LMS, 1, "장문"));
            Assert.Equal("90", clsPoint.Get_Web_Point(clsPoint.point_enum.SMS));
            Assert.False(clsPoint.Check_CountPoint(clsPoint.point_enum.FAX, 1));
            Assert.Contains("포인트가 부족합니다. (보유포인트 : 90,  차감할포인트 : -100)\r\n'충전하기'버튼을 눌러 충전 후 사용해주십시오.", TestSupport.Messages);

            var history = Query("MysqlConnection", "SELECT po_content, po_point, po_mb_point FROM g5_point WHERE mb_id = '" + web + "' ORDER BY po_id");
            Assert.Equal(new[] { "SMS 전송 2건|-60|140", "장문 전송 1건|-50|90" }, history.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            Assert.Equal(90, Balance(web));
        }
    }
}
