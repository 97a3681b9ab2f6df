// Stands in for the vendor's REST service (ApiService.strAPIURL, setting ApiUrl =
// http://127.0.0.1:8089/service), for its web pages (CallApiService.strHomeUrl, setting HomeUrl =
// http://127.0.0.1:8089/home/) and for its mail trigger (clsSendMail, setting SendMailTriggerUrl =
// http://127.0.0.1:8089/mail/sendmail_file.php).
//
// It answers the calls of CallApiService.cs and DBBILL_mysql.cs with the envelope of ApiReturnData.cs
// ({timestamp, response_time_ms, status "OK"/"ERROR", err_message, data}) and the DTO shapes of
// ApiReturnData.cs / ApiReturnTypes.cs. It keeps what it is sent (SMS/LMS/fax requests, point use, tax
// invoices, transaction statements, mails, re-mail, backup and cloud requests, mail triggers) in memory
// and in a JSON file, and answers the status and list queries from what it keeps. It delivers nothing:
// a tax invoice stays "01" (접수대기), a statement "1" (전송처리중), a message or mail stays queued.
//
//   GET  /service/sms/?webid=W       sender numbers of W (PhoneList[]; none unless a test registers one)
//   POST /service/sms/               keeps the message; data {send_count = number of receivers}
//   GET  /service/point/?webid=W     {mb_point, mb_id}: the member's balance, g5_member.mb_point
//   POST /service/point/             {webid, use_point, use_type, use_context}: deducts from g5_member and
//                                    writes g5_point as clsPoint does; never below 0 (ERROR
//                                    "포인트가 부족합니다." when the balance is short)
//   GET  /service/tax/               {now_time = today, yyyy-MM-dd}
//   POST /service/tax/               method_type make_seq | send_tax | tax_status | send_re_mail
//   POST /service/tran/              method_type make_seq | send_tran | tran_status
//   POST /service/email/             keeps a mail (data = its id); method_type mail_status lists them
//   GET  /service/backup/?webid=W    keeps the request; data null (no account has the backup service)
//   GET  /service/cloud/?cloud_db_name=, POST /service/cloud/ login | company_list: no cloud account
//                                    exists (null data, ERROR for login, an empty company list)
//   GET  /mail/sendmail_file.php     keeps the trigger, answers "OK"
//   GET  /home/...                   a plain local page in place of the vendor's web site
//
// Points are billing and live where clsPoint and MOBILE_SERVICE read them: g5_member / g5_point of the
// easypanme stand-in database (--mysql, the program's MysqlConnection setting), one ledger for all.
// An account without a g5_member row has 0 points. Only a test changes that, through the test-only
// endpoints below (or its own SQL); the program never calls them:
//   POST /__test/points   {"webid": W, "mb_point": N}   sets W's balance to N (adds W's g5_member row)
//   POST /__test/senders  {"webid": W, "call_no": C}    registers a sender number for W
//   GET  /__test/state                                  everything kept, as JSON
//   POST /__test/reset    {}                            forgets everything kept; every balance back to 0
//
// Usage: mono RestStub.exe --mysql "<MysqlConnection>" [--prefix http://127.0.0.1:8089/] [--state FILE]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RestStub
{
    /// <summary>Everything the stand-in keeps; saved as one JSON file after each change.</summary>
    public class State
    {
        public long counter;
        public Dictionary<string, List<string>> senders = new Dictionary<string, List<string>>();
        public List<JObject> messages = new List<JObject>();
        public List<JObject> point_log = new List<JObject>();
        public List<JObject> tax_seqs = new List<JObject>();
        public List<JObject> tax_invoices = new List<JObject>();
        public List<JObject> tax_remails = new List<JObject>();
        public List<JObject> tran_seqs = new List<JObject>();
        public List<JObject> trans = new List<JObject>();
        public List<JObject> mails = new List<JObject>();
        public List<JObject> backup_requests = new List<JObject>();
        public List<JObject> cloud_requests = new List<JObject>();
        public List<JObject> mail_triggers = new List<JObject>();
    }

    /// <summary>A request refused with an ERROR envelope (HTTP 400, which the client reads).</summary>
    class ApiError : Exception
    {
        public ApiError(string message) : base(message) { }
    }

    public static class Program
    {
        static State state = new State();
        static string statePath;
        static string mysql;

        public static int Main(string[] args)
        {
            string prefix = "http://127.0.0.1:8089/";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--prefix") prefix = args[++i];
                else if (args[i] == "--state") statePath = args[++i];
                else if (args[i] == "--mysql") mysql = args[++i];
            }
            if (!prefix.EndsWith("/")) prefix += "/";
            if (statePath != null && File.Exists(statePath))
            {
                try { state = JsonConvert.DeserializeObject<State>(File.ReadAllText(statePath, Encoding.UTF8)) ?? new State(); }
                catch (Exception ex) { Console.Error.WriteLine("state file unreadable, starting empty: " + ex.Message); }
            }

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("RestStub listening on " + prefix);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Handle(ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
                finally { try { ctx.Response.Close(); } catch { } }
            }
        }

        static void Handle(HttpListenerContext ctx)
        {
            DateTime started = DateTime.Now;
            HttpListenerRequest req = ctx.Request;
            string path = req.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            string method = req.HttpMethod.ToUpperInvariant();
            JObject body = new JObject();
            if (req.HasEntityBody)
            {
                string text;
                using (StreamReader sr = new StreamReader(req.InputStream, Encoding.UTF8)) text = sr.ReadToEnd();
                if (text.Trim() != "")
                {
                    try { body = JObject.Parse(text); }
                    catch { WriteEnvelope(ctx, started, null, "JSON 형식이 올바르지 않습니다."); return; }
                }
            }
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + method + " " + req.Url.PathAndQuery);

            if (path.StartsWith("/home"))
            {
                WriteText(ctx, 200, "text/html; charset=utf-8",
                    "<html><head><meta charset=\"utf-8\"><title>로컬 대체 페이지</title></head><body>" +
                    "<p>이 PC의 대체 서버입니다. 홈페이지는 연결되지 않습니다.</p></body></html>");
                return;
            }
            if (path == "/mail/sendmail_file.php")
            {
                Keep(state.mail_triggers, new JObject { ["query"] = req.Url.Query });
                WriteText(ctx, 200, "text/plain; charset=utf-8", "OK");
                return;
            }
            if (path.StartsWith("/__test"))
            {
                HandleTest(ctx, path, method, body);
                return;
            }

            try
            {
                JToken data;
                switch (method + " " + path)
                {
                    case "GET /service/sms": data = SenderList(Q(req, "webid")); break;
                    case "POST /service/sms": data = SendMessage(body); break;
                    case "GET /service/point": data = PointData(Required(Q(req, "webid"), "webid")); break;
                    case "POST /service/point": data = UsePoint(body); break;
                    case "GET /service/tax": data = new JObject { ["now_time"] = DateTime.Now.ToString("yyyy-MM-dd") }; break;
                    case "POST /service/tax": data = Tax(body); break;
                    case "POST /service/tran": data = Tran(body); break;
                    case "POST /service/email": data = Email(body); break;
                    case "GET /service/backup":
                        Keep(state.backup_requests, new JObject { ["webid"] = Q(req, "webid") });
                        data = null;
                        break;
                    case "GET /service/cloud":
                        Keep(state.cloud_requests, new JObject { ["cloud_db_name"] = Q(req, "cloud_db_name") });
                        data = null;
                        break;
                    case "POST /service/cloud": data = Cloud(body); break;
                    default:
                        WriteText(ctx, 404, "text/plain; charset=utf-8", "not found");
                        return;
                }
                WriteEnvelope(ctx, started, data, null);
            }
            catch (ApiError ex)
            {
                WriteEnvelope(ctx, started, null, ex.Message);
            }
        }

        // ---- /sms/ --------------------------------------------------------------------------------

        static JToken SenderList(string webid)
        {
            List<string> list;
            JArray arr = new JArray();
            if (webid != null && state.senders.TryGetValue(webid, out list))
                foreach (string no in list) arr.Add(new JObject { ["call_no"] = no });
            return arr;
        }

        static JToken SendMessage(JObject b)
        {
            string webid = Required(S(b, "webid"), "webid");
            JArray receivers = b["reciver_list"] as JArray;
            if (receivers == null || receivers.Count == 0) throw new ApiError("수신번호가 없습니다.");
            JObject kept = (JObject)b.DeepClone();
            string type = S(b, "msg_type");
            kept["kind"] = type == "0" ? "SMS" : type == "5" ? "LMS" : type == "2" ? "FAX" : "";
            kept["msg_id"] = NextId("MSG");
            kept["status"] = "queued";
            Keep(state.messages, kept);
            return new JObject { ["send_count"] = receivers.Count };
        }

        // ---- /point/ ------------------------------------------------------------------------------

        static MySqlConnection Open()
        {
            if (mysql == null) throw new ApiError("포인트 DB가 설정되지 않았습니다.");
            MySqlConnection conn = new MySqlConnection(mysql);
            try { conn.Open(); }
            catch (Exception ex) { conn.Dispose(); throw new ApiError("포인트 DB에 연결할 수 없습니다. " + ex.Message); }
            return conn;
        }

        static int Balance(MySqlConnection conn, string webid)
        {
            MySqlCommand cmd = new MySqlCommand("SELECT mb_point FROM g5_member WHERE mb_id = @id", conn);
            cmd.Parameters.AddWithValue("@id", webid);
            object v = cmd.ExecuteScalar();
            return v == null || v == DBNull.Value ? 0 : Convert.ToInt32(v);
        }

        static JToken PointData(string webid)
        {
            using (MySqlConnection conn = Open())
                return new JObject { ["mb_point"] = Balance(conn, webid).ToString(CultureInfo.InvariantCulture), ["mb_id"] = webid };
        }

        static JToken UsePoint(JObject b)
        {
            string webid = Required(S(b, "webid"), "webid");
            int use;
            if (!int.TryParse(S(b, "use_point"), NumberStyles.Integer, CultureInfo.InvariantCulture, out use) || use < 0)
                throw new ApiError("use_point 값이 올바르지 않습니다.");
            using (MySqlConnection conn = Open())
            {
                if (use > 0)
                {
                    MySqlCommand cmd = new MySqlCommand(
                        "UPDATE g5_member SET mb_point = mb_point - @use WHERE mb_id = @id AND mb_point >= @use", conn);
                    cmd.Parameters.AddWithValue("@use", use);
                    cmd.Parameters.AddWithValue("@id", webid);
                    if (cmd.ExecuteNonQuery() == 0) throw new ApiError("포인트가 부족합니다.");
                    int balance = Balance(conn, webid);
                    MySqlCommand log = new MySqlCommand(
                        "INSERT INTO g5_point (mb_id, po_datetime, po_content, po_expire_date, po_point, po_mb_point) " +
                        "VALUES (@id, NOW(), @content, '9999-12-31', @point, @balance)", conn);
                    log.Parameters.AddWithValue("@id", webid);
                    log.Parameters.AddWithValue("@content", S(b, "use_context"));
                    log.Parameters.AddWithValue("@point", -use);
                    log.Parameters.AddWithValue("@balance", balance);
                    log.ExecuteNonQuery();
                }
                JObject kept = (JObject)b.DeepClone();
                kept["mb_point"] = Balance(conn, webid);
                Keep(state.point_log, kept);
                return new JObject { ["mb_point"] = kept["mb_point"].ToString(), ["mb_id"] = webid };
            }
        }

        // ---- /tax/ --------------------------------------------------------------------------------

        static JToken Tax(JObject b)
        {
            string webid = Required(S(b, "webid"), "webid");
            switch (S(b, "method_type"))
            {
                case "make_seq":
                {
                    string regs = Digits(S(b, "regs_date"));
                    if (regs.Length != 8) regs = DateTime.Now.ToString("yyyyMMdd");
                    long n = ++state.counter;
                    string seq = regs + n.ToString("D8");
                    string id = "T" + DateTime.Now.ToString("yyyyMMddHHmmss") + n.ToString("D8");
                    JObject kept = (JObject)b.DeepClone();
                    kept["issu_seqno"] = seq;
                    kept["issu_id"] = id;
                    Keep(state.tax_seqs, kept);
                    return new JObject { ["issu_seqno"] = seq, ["issu_id"] = id, ["err_message"] = "" };
                }
                case "send_tax":
                {
                    string id = Required(S(b, "issu_id"), "issu_id");
                    if (!state.tax_seqs.Any(t => S(t, "issu_id") == id && S(t, "webid") == webid))
                        throw new ApiError("발행번호가 없습니다: " + id);
                    if (state.tax_invoices.Any(t => S(t, "issu_id") == id))
                        throw new ApiError("이미 전송된 세금계산서입니다: " + id);
                    JObject kept = (JObject)b.DeepClone();
                    kept["stat_code"] = "01";
                    kept["err_code"] = "000000";
                    kept["err_msg"] = "";
                    kept["rcv_view_yn"] = "N";
                    Keep(state.tax_invoices, kept);
                    return new JObject { ["issu_seqno"] = S(b, "issu_seqno"), ["issu_id"] = id, ["err_message"] = "" };
                }
                case "tax_status":
                {
                    string billType = S(b, "bill_type");
                    JArray list = new JArray();
                    foreach (JObject t in state.tax_invoices)
                    {
                        if (S(t, "webid") != webid) continue;
                        if (billType != "" && S(t, "bill_type") != billType) continue;
                        if (!InRange(S(t, "regs_date"), S(b, "date_start"), S(b, "date_end"))) continue;
                        list.Add(new JObject
                        {
                            ["issu_id"] = S(t, "issu_id"),
                            ["err_code"] = S(t, "err_code"),
                            ["err_msg"] = S(t, "err_msg"),
                            ["stat_code"] = S(t, "stat_code"),
                            ["rcv_view_yn"] = S(t, "rcv_view_yn")
                        });
                    }
                    return list;
                }
                case "send_re_mail":
                {
                    string id = Required(S(b, "issu_id"), "issu_id");
                    if (!state.tax_invoices.Any(t => S(t, "issu_id") == id && S(t, "webid") == webid))
                        throw new ApiError("전송된 세금계산서가 없습니다: " + id);
                    Required(S(b, "res_addr"), "res_addr");
                    Keep(state.tax_remails, (JObject)b.DeepClone());
                    return new JObject { ["issu_id"] = id, ["res_addr"] = S(b, "res_addr") };
                }
            }
            throw new ApiError("method_type 값이 올바르지 않습니다.");
        }

        // ---- /tran/ -------------------------------------------------------------------------------

        static JToken Tran(JObject b)
        {
            string webid = Required(S(b, "webid"), "webid");
            switch (S(b, "method_type"))
            {
                case "make_seq":
                {
                    long n = ++state.counter;
                    string seq = "E" + DateTime.Now.ToString("yyyyMMdd") + n.ToString("D8");
                    JObject kept = (JObject)b.DeepClone();
                    kept["erp_seq"] = seq;
                    Keep(state.tran_seqs, kept);
                    return new JObject { ["erp_seq"] = seq };
                }
                case "send_tran":
                {
                    string seq = Required(S(b, "erp_seq"), "erp_seq");
                    if (!state.tran_seqs.Any(t => S(t, "erp_seq") == seq && S(t, "webid") == webid))
                        throw new ApiError("발행번호가 없습니다: " + seq);
                    if (state.trans.Any(t => S(t, "erp_seq") == seq))
                        throw new ApiError("이미 전송된 거래명세서입니다: " + seq);
                    string id = NextId("S");
                    JObject kept = (JObject)b.DeepClone();
                    kept["trans_stat_seq"] = id;
                    kept["stat_code"] = "1";
                    kept["err_code"] = "000000";
                    kept["err_msg"] = "";
                    kept["rcv_view_yn"] = "N";
                    Keep(state.trans, kept);
                    return new JObject { ["issu_seqno"] = seq, ["issu_id"] = id, ["err_message"] = "" };
                }
                case "tran_status":
                {
                    JArray list = new JArray();
                    foreach (JObject t in state.trans)
                    {
                        if (S(t, "webid") != webid) continue;
                        if (!InRange(S(t, "regs_date"), S(b, "date_start"), S(b, "date_end"))) continue;
                        list.Add(new JObject
                        {
                            ["erp_seq"] = S(t, "erp_seq"),
                            ["trans_stat_seq"] = S(t, "trans_stat_seq"),
                            ["err_code"] = S(t, "err_code"),
                            ["err_msg"] = S(t, "err_msg"),
                            ["stat_code"] = S(t, "stat_code"),
                            ["rcv_view_yn"] = S(t, "rcv_view_yn")
                        });
                    }
                    return list;
                }
            }
            throw new ApiError("method_type 값이 올바르지 않습니다.");
        }

        // ---- /email/ ------------------------------------------------------------------------------

        static JToken Email(JObject b)
        {
            if (S(b, "method_type") == "mail_status")
            {
                string webid = Required(S(b, "webid"), "webid");
                string sndGb = S(b, "snd_gb");
                JArray list = new JArray();
                foreach (JObject m in state.mails)
                {
                    if (S(m, "web_id") != webid) continue;
                    if (sndGb != "" && S(m, "snd_gb") != sndGb) continue;
                    if (!InRange(S(m, "received_at").Substring(0, 10).Replace("-", ""), S(b, "date_start"), S(b, "date_end"))) continue;
                    list.Add(m.DeepClone());
                }
                return list;
            }
            Required(S(b, "web_id"), "web_id");
            Required(S(b, "res_mail"), "res_mail");
            JObject kept = (JObject)b.DeepClone();
            string id = NextId("M");
            kept["mail_id"] = id;
            kept["status"] = "queued";
            Keep(state.mails, kept);
            return id;
        }

        // ---- /cloud/ ------------------------------------------------------------------------------

        static JToken Cloud(JObject b)
        {
            JObject kept = (JObject)b.DeepClone();
            kept.Remove("webpass");
            Keep(state.cloud_requests, kept);
            switch (S(b, "method_type"))
            {
                case "login": throw new ApiError("클라우드 서비스에 가입된 아이디가 아닙니다.");
                case "company_list": return new JArray();
            }
            throw new ApiError("method_type 값이 올바르지 않습니다.");
        }

        // ---- test-only endpoints ------------------------------------------------------------------

        static void HandleTest(HttpListenerContext ctx, string path, string method, JObject b)
        {
            if (method == "GET" && path == "/__test/state")
            {
                WriteText(ctx, 200, "application/json; charset=utf-8", JsonConvert.SerializeObject(state, Formatting.Indented));
                return;
            }
            if (method == "POST" && path == "/__test/points")
            {
                string webid = S(b, "webid");
                int p;
                if (webid == "" || !int.TryParse(S(b, "mb_point"), NumberStyles.Integer, CultureInfo.InvariantCulture, out p) || p < 0)
                {
                    WriteText(ctx, 400, "text/plain; charset=utf-8", "need webid and mb_point >= 0");
                    return;
                }
                try
                {
                    using (MySqlConnection conn = Open())
                    {
                        MySqlCommand cmd = new MySqlCommand(
                            "INSERT INTO g5_member (mb_id, mb_point) VALUES (@id, @p) ON DUPLICATE KEY UPDATE mb_point = @p", conn);
                        cmd.Parameters.AddWithValue("@id", webid);
                        cmd.Parameters.AddWithValue("@p", p);
                        cmd.ExecuteNonQuery();
                    }
                    WriteText(ctx, 200, "application/json; charset=utf-8", PointData(webid).ToString(Formatting.None));
                }
                catch (ApiError ex) { WriteText(ctx, 500, "text/plain; charset=utf-8", ex.Message); }
                return;
            }
            if (method == "POST" && path == "/__test/senders")
            {
                string webid = S(b, "webid"), no = S(b, "call_no");
                if (webid == "" || no == "")
                {
                    WriteText(ctx, 400, "text/plain; charset=utf-8", "need webid and call_no");
                    return;
                }
                List<string> list;
                if (!state.senders.TryGetValue(webid, out list)) state.senders[webid] = list = new List<string>();
                if (!list.Contains(no)) list.Add(no);
                Save();
                WriteText(ctx, 200, "text/plain; charset=utf-8", "OK");
                return;
            }
            if (method == "POST" && path == "/__test/reset")
            {
                state = new State();
                Save();
                try
                {
                    using (MySqlConnection conn = Open())
                        new MySqlCommand("UPDATE g5_member SET mb_point = 0", conn).ExecuteNonQuery();
                    WriteText(ctx, 200, "text/plain; charset=utf-8", "OK");
                }
                catch (ApiError ex) { WriteText(ctx, 500, "text/plain; charset=utf-8", ex.Message); }
                return;
            }
            WriteText(ctx, 404, "text/plain; charset=utf-8", "not found");
        }

        // ---- helpers ------------------------------------------------------------------------------

        static string Q(HttpListenerRequest req, string name)
        {
            return req.QueryString[name] ?? "";
        }

        static string S(JObject o, string name)
        {
            JToken t = o[name];
            return t == null || t.Type == JTokenType.Null ? "" : t.ToString();
        }

        static string Required(string value, string name)
        {
            if (string.IsNullOrEmpty(value)) throw new ApiError(name + " 값이 없습니다.");
            return value;
        }

        static string Digits(string s)
        {
            return new string(s.Where(char.IsDigit).ToArray());
        }

        /// <summary>yyyyMMdd strings compare as dates; an empty bound is open.</summary>
        static bool InRange(string date, string start, string end)
        {
            date = Digits(date);
            start = Digits(start);
            end = Digits(end);
            if (start != "" && string.CompareOrdinal(date, start) < 0) return false;
            if (end != "" && string.CompareOrdinal(date, end) > 0) return false;
            return true;
        }

        static string NextId(string prefix)
        {
            return prefix + (++state.counter).ToString("D8");
        }

        static void Keep(List<JObject> list, JObject item)
        {
            item["received_at"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            list.Add(item);
            Save();
        }

        static void Save()
        {
            if (statePath == null) return;
            string tmp = statePath + ".tmp";
            File.WriteAllText(tmp, JsonConvert.SerializeObject(state, Formatting.Indented), new UTF8Encoding(false));
            if (File.Exists(statePath)) File.Delete(statePath);
            File.Move(tmp, statePath);
        }

        static void WriteEnvelope(HttpListenerContext ctx, DateTime started, JToken data, string error)
        {
            JObject env = new JObject
            {
                ["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                ["response_time_ms"] = ((long)(DateTime.Now - started).TotalMilliseconds).ToString(CultureInfo.InvariantCulture),
                ["status"] = error == null ? "OK" : "ERROR",
                ["err_message"] = error ?? "",
                ["data"] = data ?? JValue.CreateNull()
            };
            WriteText(ctx, error == null ? 200 : 400, "application/json; charset=utf-8", env.ToString(Formatting.None));
        }

        static void WriteText(HttpListenerContext ctx, int status, string contentType, string text)
        {
            byte[] bytes = new UTF8Encoding(false).GetBytes(text);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = contentType;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
