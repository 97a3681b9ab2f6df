/*
 * Wraps each server API call behind a static method. Each method builds a JObject body or a query
 * string, sends it through a new ApiService via CallAPI<T>, and unpacks the Data field of the
 * ApiReturnData envelope. On failure the methods return null, an empty string, -1 or a "-1" point
 * value. Point prices live in SmsPoint, and DeductUserPoint multiplies them by a count. The
 * helpers com_clong, Roundup and decom format amounts for the tax invoice payload. exception
 * appends each error message to an XML err.log file next to the executable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace selvalin
{
    /// <summary>
    /// 소개: sollerex 관련 json api
    /// </summary>
    public static class CallApiService
    {
        /// <summary>
        /// 소개: 담당자 SMS 번호 리스트 요청
        /// </summary>
        /// <param name="strWebId">Web ID</param>
        public static PhoneList[] LoadSendNumberList(string strWebId)
        {
            ApiService apiSvc = new ApiService();

            // The web id is appended to the query string exactly as given.
            ApiReturnData<PhoneList[]> apiRet = apiSvc.CallAPI<PhoneList[]>("/sms/?webid=" + strWebId, ApiService.RequestMethod.GET, null);
            if (apiRet != null)
            {
                if (apiRet.Data != null)
                {
                    PhoneList[] phoneListData = apiRet.Data;
                    if (phoneListData != null) return phoneListData;
                }
            }

            // Null covers both a missing response and a response without data, so callers cannot
            // tell these apart.
            return null;
        }

        #region [포인트 충전 금액]

        /// <summary>
        /// The enum names double as the server's use_type value in DeductUserPoint, through
        /// ToString, so renaming a member changes what is sent.
        /// </summary>
        public enum SmsType
        {
            SMS,
            LMS,
            FAX,
            TAX,
            TRAN,
            ORDER,
            SALARY,
            API_TYPE_JSON
        }

        /// <summary>
        /// Points charged per item, looked up in DeductUserPoint by literal key. API_TYPE_JSON has
        /// no entry here. ReturnUserPointDataDisplay repeats the SMS and LMS prices in its message
        /// text instead of reading them from this table.
        /// </summary>
        public static readonly Dictionary<string, int> SmsPoint = new Dictionary<string, int>()
        {
            {"SMS", 20}, // 단문
            {"LMS", 50},  // 장문
            
            {"FAX", 100},
            {"TAX", 200},
            
            {"SALARY", 50}, // 급여명세서
            {"TRAN", 50}, // 거래명세서1
            {"ORDER", 50} // 발주서,견적서
        };

        #endregion

        /// <summary>
        /// 서버 datetime
        /// </summary>
        public static string GetServerDateTime()
        {
            ApiService apiSvc = new ApiService();

            // Reuses the tax endpoint with a GET and reads only now_time from the payload.
            ApiReturnData<ReturnServerDateTime> apiRet = apiSvc.CallAPI<ReturnServerDateTime>("/tax/", ApiService.RequestMethod.GET, null);
            if (apiRet != null)
            {
                if (apiRet.Data != null)
                {
                    return apiRet.Data.NowTime;
                }
            }

            // An empty string, not null, signals that the server time could not be read.
            return "";
        }

        /// <summary>
        /// Read once, when the class is first used; falls back to the built-in default only when
        /// the HomeUrl app setting is absent.
        /// </summary>
        public static string strHomeUrl = System.Configuration.ConfigurationManager.AppSettings["HomeUrl"] ?? "https://www.sollerex.example/";
        /// <summary>
        /// Starts empty and holds its value for the whole process because it is static.
        /// </summary>
        public static string strUserToken = "";

        /// <summary>
        /// 사용자 포인트
        /// </summary>
        public static ReturnUserPointData LoadUserPoint(string strWebId)
        {
            ApiService apiSvc = new ApiService();

            // A null response and an envelope without data both lead to the failure branch.
            ApiReturnData<ReturnUserPointData> apiRet = apiSvc.CallAPI<ReturnUserPointData>("/point/?webid=" + strWebId, ApiService.RequestMethod.GET, null);
            if (apiRet != null && apiRet.Data != null)
            {
                return apiRet.Data;
            }
            else
            {
                // Callers treat MemberPoint "-1" as a failed lookup. ReturnUserPointDataDisplay
                // checks for exactly that value.
                ReturnUserPointData errorUserPointData = new ReturnUserPointData();
                errorUserPointData.MemberId = strWebId;
                errorUserPointData.MemberPoint = "-1";
                return errorUserPointData;
            }
        }

        /// <summary>
        /// 포인트 체크
        /// </summary>
        /// <param name="intSmsPoint">SMS 단가</param>
        /// <param name="intSendCount">건수</param>
        public static bool CheckUserPoint(int intSmsPoint, int intSendCount)
        {
            int intMemberPoint = 0;
            // The cost is a plain int product. For example, 3 items at the LMS price of 50 cost
            // 150.
            int intUsePoint = intSendCount*intSmsPoint;

            // Always checks the account in clsEasyFax.WebID, not a passed-in id. A lookup failure
            // yields "-1", and a non-numeric value parses to 0. In both cases any positive cost
            // fails the check below.
            int.TryParse(CallApiService.LoadUserPoint(clsEasyFax.WebID).MemberPoint, out intMemberPoint);

            // Equal balance and cost pass. With 150 points and a cost of 150, the method returns
            // true.
            if (intMemberPoint < intUsePoint)
            {
                // Shows the shortfall to the user directly, so this method must run on the UI
                // thread.
                MessageBox.Show(string.Format("포인트가 부족합니다. (보유포인트 : {0},  차감할포인트 : -{1})\r\n'충전하기'버튼을 눌러 충전 후 사용해주십시오.", intMemberPoint, intUsePoint));                
                return false;
            }

            return true;
        }

        /// <summary>
        /// 포인트 출력
        /// </summary>
        public static string ReturnUserPointDataDisplay(string strWebId)
        {
            int intUserPoint = 0;
            // A MemberPoint that does not parse as an int leaves intUserPoint at 0, which shows
            // the out-of-points message below.
            int.TryParse(LoadUserPoint(strWebId).MemberPoint, out intUserPoint);

            // -1 is the failure marker from LoadUserPoint, so it is reported as a login problem
            // rather than a balance.
            if (intUserPoint == -1)
            {
                MessageBox.Show("아이디나 비밀번호가 맞지 않습니다.\n기초자료등록 - 자사정보등록 에서 입력내용을 확인해주십시요.");
            }
            else if (intUserPoint <= 0)
            {
                // Reached for 0 and for any negative balance other than -1.
                MessageBox.Show("충전된 문자를 모두 사용하셨습니다(건당 SMS : 20포인트, LMS : 50포인트). '문자 충전하기'버튼을 눌러 충전후 사용해주십시요.");
            }

            // Returns the parsed number, so an unparsable balance comes back as "0".
            return intUserPoint.ToString();
        }

        /// <summary>
        /// 차감 포인트
        /// </summary>
        /// <param name="intDeductCount">건수</param>
        /// <param name="strFaxNumber">팩스 번호</param>
        /// <param name="smsType">SMS 타입</param>
        public static ReturnUserPointData DeductUserPoint(string strWebId, int intDeductCount, SmsType smsType, string strFaxNumber = null)
        {
            int intDeductPoint = 0;
            string strUseContext = "";

            // Each case multiplies the count by its SmsPoint price and builds a usage text. For
            // example, FAX with 2 pages costs 2 × 100 = 200 points, with the fax number in
            // parentheses. API_TYPE_JSON matches no case, so it posts 0 points and an empty usage
            // text.
            switch (smsType)
            {
                case SmsType.FAX:
                    intDeductPoint = intDeductCount * SmsPoint["FAX"];
                    strUseContext = string.Format("FAX 전송 {0} 건({1})", intDeductCount, strFaxNumber);
                    break;
                case SmsType.SMS:
                    intDeductPoint = intDeductCount * SmsPoint["SMS"];
                    strUseContext = "SMS 전송 " + intDeductCount + "건";
                    break;
                case SmsType.LMS:
                    intDeductPoint = intDeductCount * SmsPoint["LMS"];
                    strUseContext = "LMS 전송 " + intDeductCount + "건";
                    break;
                case SmsType.TAX:
                    intDeductPoint = intDeductCount * SmsPoint["TAX"];
                    strUseContext = "세금계산서 전송 " + intDeductCount + "건";
                    break;
                case SmsType.TRAN:
                    intDeductPoint = intDeductCount * SmsPoint["TRAN"];
                    strUseContext = "거래명세서 전송 " + intDeductCount + "건";
                    break;
                case SmsType.ORDER:
                    intDeductPoint = intDeductCount * SmsPoint["ORDER"];
                    strUseContext = "견적/발주서 전송 " + intDeductCount + "건";
                    break;
                case SmsType.SALARY:
                    intDeductPoint = intDeductCount * SmsPoint["SALARY"];
                    strUseContext = "급여명세서 전송 " + intDeductCount + "건";
                    break;
            }

            ApiService apiSvc = new ApiService();

            JObject joParam = new JObject();
            joParam.Add("webid", strWebId);
            // The server receives the computed total, not the unit price, so the count and type
            // must match what was actually sent.
            joParam.Add("use_point", intDeductPoint);
            joParam.Add("use_type", smsType.ToString());
            joParam.Add("use_context", strUseContext);

            // The server is expected to return the updated point data. On failure, the same "-1"
            // marker as LoadUserPoint is returned.
            ApiReturnData<ReturnUserPointData> apiRet = apiSvc.CallAPI<ReturnUserPointData>("/point/", ApiService.RequestMethod.POST, joParam);
            if (apiRet != null && apiRet.Data != null)
            {
                return apiRet.Data;
            }
            else
            {
                ReturnUserPointData errorUserPointData = new ReturnUserPointData();
                errorUserPointData.MemberId = strWebId;
                errorUserPointData.MemberPoint = "-1";
                return errorUserPointData;
            }
        }

        /// <summary>
        /// SMS 보내기
        /// </summary>
        /// <param name="smsType">SMS 타입</param>
        /// <param name="strWebId">Web ID</param>
        /// <param name="recive_number">보낸사람</param>
        /// <param name="sms_subject">제목</param>
        /// <param name="sms_contents">내용</param>
        /// <param name="recv_number">받는사람 번호 리스트</param>
        /// <param name="recv_name">받는사람 이름 리스트</param>
        /// <param name="dtSchedule">예약발송 시간</param>
        /// <param name="strFaxFile">팩스 파일</param>
        public static int SendSms(SmsType smsType, string strWebId, string recive_number, string sms_subject, string sms_contents, string[] recv_number, string[] recv_name, string dtSchedule, string strFaxFile = "")
        {
            JObject joParam = new JObject();
            joParam.Add("webid", strWebId);

            // Maps the type to the server's msg_type code: SMS "0", LMS "5", FAX "2". Any other
            // type leaves msg_type out of the body.
            switch (smsType)
            {
                case SmsType.SMS :
                    joParam.Add("msg_type", "0");
                    break;
                case SmsType.LMS :
                    joParam.Add("msg_type", "5");
                    break;
                case SmsType.FAX :
                    joParam.Add("msg_type", "2");
                    break;
            }

            joParam.Add("sender", recive_number);
            joParam.Add("msg_subject", sms_subject);
            joParam.Add("msg_contents", sms_contents);
            // A null schedule or the all-zero timestamp means send now. It is replaced by the
            // local clock formatted as yyyy-MM-dd HH:mm:ss. Any other string is passed through
            // unchecked.
            joParam.Add("send_time", dtSchedule == null || dtSchedule == "0000-00-00 00:00:00" ? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") : dtSchedule);
            joParam.Add("fax_file", strFaxFile);

            JArray jaReciverList = new JArray();
            // recv_name is indexed in step with recv_number, so it must have at least as many
            // entries.
            for (int i = 0; i < recv_number.Length; i++)
            {
                JObject joReciver = new JObject();
                joReciver.Add("call_no", recv_number[i]);
                joReciver.Add("call_name", recv_name[i]);
                jaReciverList.Add(joReciver);
            }
            joParam.Add("reciver_list", jaReciverList);

            ApiService apiSvc = new ApiService();

            ApiReturnData<ReturnSendCountData> apiRet =
                apiSvc.CallAPI<ReturnSendCountData>("/sms/", ApiService.RequestMethod.POST, joParam);
            // -1 is returned only when the status is ERROR and no data came back. That error
            // message is also written to err.log.
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
                return -1;
            }
            else
            {
                // On success, the count comes from the server's send_count. No local count is
                // used.
                return apiRet.Data.SendCount;
            }
        }

        #region [국세청 전자세금계산서 전송]

        /// <summary>
        /// 세금계산서 전자일련번호
        /// </summary>
        public static ApiReturnData<ReturnTaxInsert> MakeTaxNum(string strWebId, string strOserial, string strOnames, string strRegsDate)
        {
            JObject joParam = new JObject();
            joParam.Add("method_type", "make_seq");
            joParam.Add("webid", strWebId);
            // Hyphens are stripped from the registration number, so "123-45-67890" is sent as
            // "1234567890".
            joParam.Add("moserial", strOserial.Replace("-", ""));
            joParam.Add("monames", strOnames);
            joParam.Add("regs_date", strRegsDate);

            ApiService apiSvc = new ApiService();

            ApiReturnData<ReturnTaxInsert> apiRet = apiSvc.CallAPI<ReturnTaxInsert>("/tax/", ApiService.RequestMethod.POST, joParam);
            // Both branches return the envelope unchanged. The error branch only adds an err.log
            // entry, so callers must check Status and Data themselves.
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
                return apiRet;
            }
            else
            {
                return apiRet;
            }
        }

        /// <summary>
        /// 세금계산서 전송
        /// </summary>
        /// <param name="drData">세금계산서 정보 데이터 Row</param>
        /// <param name="strIssuSEQNO">일련번호</param>
        /// <param name="strIssuId">발행ID</param>
        /// <param name="strTaxOption">세금계산서 종류</param>
        /// <param name="strReqStatCode">문서작성</param>
        /// <param name="strBuyr_GB">구분</param>
        /// <param name="strgetR">추심</param>
        /// <param name="signeddata">인증정보</param>
        /// <returns></returns>
        public static string SendTax(DataRow drData, string strIssuSEQNO, string strIssuId, string strTaxOption, string strReqStatCode, string strBuyr_GB, string strgetR, string signeddata)
        {
            JObject joParam = new JObject();
            joParam.Add("method_type", "send_tax");
            // Every field is read from named columns of drData, so the row must contain all of
            // them, including month_0…tax_3, or an exception is thrown.
            joParam.Add("webid", drData["sweb_id"].ToString());
            joParam.Add("issu_seqno", strIssuSEQNO);
            joParam.Add("issu_id", strIssuId);
            joParam.Add("selr_mgr_id3", drData["tax_number"].ToString());
            // Takes the first ten characters of pdate and drops hyphens. A value shaped
            // yyyy-MM-dd… becomes yyyyMMdd, and a pdate shorter than ten characters throws.
            joParam.Add("regs_date", drData["pdate"].ToString().Substring(0, 10).Replace("-", ""));
            joParam.Add("tax_type", strTaxOption);
            // Pads the payment type to two digits, so "1" is sent as "01".
            joParam.Add("pops_code", drData["pay_type"].ToString().PadLeft(2, '0'));
            joParam.Add("selr_corp_no", drData["moserial"].ToString().Replace("-", ""));

            joParam.Add("selr_corp_nm", drData["monames"].ToString());
            joParam.Add("selr_ceo", drData["moname"].ToString());
            joParam.Add("selr_addr", drData["moaddress1"].ToString() + " " + drData["moaddress2"].ToString());
            joParam.Add("selr_buss_cons", drData["mooption1"].ToString());
            joParam.Add("selr_buss_type", drData["mooption2"].ToString());

            joParam.Add("buyr_corp_no", drData["oserial"].ToString().Replace("-", ""));
            joParam.Add("buyr_corp_nm", drData["onames"].ToString());
            joParam.Add("buyr_ceo", drData["oname"].ToString());
            joParam.Add("buyr_addr", drData["oaddress1"].ToString() + " " + drData["oaddress2"].ToString());
            joParam.Add("buyr_buss_cons", drData["ooption1"].ToString());
            joParam.Add("buyr_buss_type", drData["ooption2"].ToString());

            // Amounts are rounded to whole numbers without commas by com_clong. For example,
            // "1234.5" becomes "1235". A blank value is sent as is.
            joParam.Add("totl_amt", com_clong(drData["total_price"].ToString(), false));
            joParam.Add("chrg_amt", com_clong(drData["supply_price"].ToString(), false));
            joParam.Add("tax_amt", com_clong(drData["tax_price"].ToString(), false));

            joParam.Add("mody_code", drData["MODY_CODE"].ToString());
            joParam.Add("req_stat_code", strReqStatCode);

            joParam.Add("selr_chrg_email", drData["moemail"].ToString());
            joParam.Add("note1", drData["memos"].ToString());
            joParam.Add("buyr_chrg_email1", drData["oemail"].ToString());

            joParam.Add("buyr_gb", strBuyr_GB);
            // atype "1" is sent as bill_type "2". Every other atype, including blank, is sent as
            // "1".
            joParam.Add("bill_type", drData["atype"].ToString() == "1" ? "2" : "1");

            joParam.Add("user_r", strgetR);
            joParam.Add("sgin_data", signeddata);

            joParam.Add("snd_mal_yn", "Y");
            joParam.Add("snd_sms_yn", "N");
            joParam.Add("snd_fax_yn", "N");

            JArray jaReciverList = new JArray();
            // Always produces exactly four detail entries, one per column group 0–3. A group is
            // filled only when month is set and not "00", and day and product are set. Otherwise
            // an empty object keeps its slot. seq_no is i + 1, so the groups are numbered 1 to 4.
            for (int i = 0; i < 4; i++)
            {
                try
                {
                    JObject joDetails = new JObject();
                    // Price, quantity, amount and tax have their commas removed by decom, and
                    // blanks are sent as "0". They are not rounded.
                    if (drData["month_" + i].ToString() != "" && drData["month_" + i].ToString() != "00" && drData["day_" + i].ToString() != "" && drData["product_" + i].ToString() != "")
                    {
                        joDetails.Add("seq_no", i + 1);
                        joDetails.Add("month", drData["month_" + i].ToString());
                        joDetails.Add("day", drData["day_" + i].ToString());
                        joDetails.Add("buy_date", drData["pdate"].ToString().Substring(0, 10).Replace("-", ""));
                        joDetails.Add("item_name", drData["product_" + i].ToString());
                        joDetails.Add("unit_price", drData["price_" + i].ToString() == "" ? "0" : decom(drData["price_" + i].ToString()));
                        joDetails.Add("item_qty", drData["unit_" + i].ToString() == "" ? "0" : decom(drData["unit_" + i].ToString()));
                        joDetails.Add("item_amt", drData["supply_" + i].ToString() == "" ? "0" : decom(drData["supply_" + i].ToString()));
                        joDetails.Add("item_tax", drData["tax_" + i].ToString() == "" ? "0" : decom(drData["tax_" + i].ToString()));
                    }
                    jaReciverList.Add(joDetails);
                }
                catch (Exception e)
                {
                    // A failure in any group stops the send before the server is called. The row's
                    // RowError is set, and the same text is returned to the caller.
                    exception("ITIS_ISSU_DETAIL" + i + " 전송 error\n" + e.ToString());
                    drData.RowError = "세금계산서 전송에 실패하였습니다. 잠시후 다시 시도해 주십시요.";
                    return drData.RowError;
                }
            }

            joParam.Add("details", jaReciverList);

            ApiService apiSvc = new ApiService();

            ApiReturnData<ReturnTaxInsert> apiRet =
                apiSvc.CallAPI<ReturnTaxInsert>("/tax/", ApiService.RequestMethod.POST, joParam);
            // The return value is the server's error message when the status is ERROR and no data
            // came back. In every other case it is an empty string, so an empty result does not
            // prove the status was OK.
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
                return apiRet.err_message;
            }
            else if (apiRet.Status == "OK" && apiRet.Data != null)
            {
                return "";
            }

            return "";
        }

        /// <summary>
        /// 세금계산서 목록
        /// </summary>
        public static ReturnTaxStatus[] GetTaxStatus(string strWebId, string strBillType, string strDateStart, string strDateEnd)
        {
            JObject joParam = new JObject();
            joParam.Add("method_type", "tax_status");
            joParam.Add("webid", strWebId);
            joParam.Add("bill_type", strBillType);
            joParam.Add("date_start", strDateStart);
            joParam.Add("date_end", strDateEnd);

            ApiService apiSvc = new ApiService();

            // Null is returned both on an ERROR status and when the data is missing. Only the
            // ERROR case is logged.
            ApiReturnData<ReturnTaxStatus[]> apiRet = apiSvc.CallAPI<ReturnTaxStatus[]>("/tax/", ApiService.RequestMethod.POST, joParam);
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
            }
            else
            {
                ReturnTaxStatus[] returnTaxStatuses = apiRet.Data;
                if (returnTaxStatuses != null) return returnTaxStatuses;
            }

            return null;
        }

        /// <summary>
        /// Email 세금계산서 재 전송
        /// </summary>  
        public static ApiReturnData<ReturnSendReMail> SendReMail(string strWebId, string strIssuId, string strSelrCorpNo, string strResAddr, string strSndGb)
        {
            JObject joParam = new JObject();
            joParam.Add("method_type", "send_re_mail");
            joParam.Add("webid", strWebId);
            joParam.Add("issu_id", strIssuId);
            joParam.Add("corp_no", strSelrCorpNo);
            joParam.Add("snd_gb", strSndGb);
            joParam.Add("res_addr", strResAddr);

            ApiService apiSvc = new ApiService();

            // As in MakeTaxNum, the envelope is returned in both branches, and only the error path
            // writes to err.log.
            ApiReturnData<ReturnSendReMail> apiRet =
                apiSvc.CallAPI<ReturnSendReMail>("/tax/", ApiService.RequestMethod.POST, joParam);
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
                return apiRet;
            }
            else
            {
                return apiRet;
            }
        }

        #endregion
        
        /// <summary>
        /// 거래명세서 전자일련번호
        /// </summary>
        public static ApiReturnData<ReturnTranInsert> MakeTranNum(string strWebId, string strOserial, string strOnames)
        {
            JObject joParam = new JObject();
            joParam.Add("method_type", "make_seq");
            joParam.Add("webid", strWebId);
            joParam.Add("moserial", strOserial.Replace("-", ""));
            joParam.Add("monames", strOnames);

            ApiService apiSvc = new ApiService();

            ApiReturnData<ReturnTranInsert> apiRet = apiSvc.CallAPI<ReturnTranInsert>("/tran/", ApiService.RequestMethod.POST, joParam);
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
                return apiRet;
            }
            else
            {
                return apiRet;
            }
        }

        /// <summary>
        /// 거래명세서 전송
        /// </summary>
        public static string SendTran(JObject jobj)
        {
            // Adds method_type to the caller's own object. JObject.Add throws if that key is
            // already present, so the same object cannot be passed twice.
            jobj.Add("method_type", "send_tran");

            ApiService apiSvc = new ApiService();

            ApiReturnData<ReturnTaxInsert> apiRet =
                apiSvc.CallAPI<ReturnTaxInsert>("/tran/", ApiService.RequestMethod.POST, jobj);
            // Returns the server error text on an ERROR status with no data. Otherwise it returns
            // null, which callers read as no error.
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
                return apiRet.err_message;
            }
            else if (apiRet.Status == "OK" && apiRet.Data != null)
            {
                return null;
            }

            return null;
        }


        /// <summary>
        /// 거래명세서 목록
        /// </summary>
        public static ReturnTranStatus[] GetTranStatus(string strWebId, string strDateStart, string strDateEnd)
        {
            JObject joParam = new JObject();
            joParam.Add("method_type", "tran_status");
            joParam.Add("webid", strWebId);
            joParam.Add("date_start", strDateStart);
            joParam.Add("date_end", strDateEnd);

            ApiService apiSvc = new ApiService();

            ApiReturnData<ReturnTranStatus[]> apiRet = apiSvc.CallAPI<ReturnTranStatus[]>("/tran/", ApiService.RequestMethod.POST, joParam);
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
            }
            else
            {
                ReturnTranStatus[] returnTranStatuses = apiRet.Data;
                if (returnTranStatuses != null) return returnTranStatuses;
            }

            return null;
        }


        #region [이메일 전송]

        /// <summary>
        /// 이메일 보내기
        /// </summary>
        public static string SendEmail(ClsSendEmail sendData)
        {
            JObject joParam = new JObject();
            joParam.Add("ord_keyindex", sendData.ord_keyindex);
            // An empty order date is replaced by the all-zero date string. A null date is passed
            // through as null.
            joParam.Add("ord_adate", sendData.ord_adate == "" ? "0000-00-00" : sendData.ord_adate);
            joParam.Add("web_id", sendData.webid);
            joParam.Add("snd_nm", sendData.snd_nm);
            joParam.Add("snd_mail", sendData.snd_mail);
            joParam.Add("res_nm", sendData.res_nm);
            joParam.Add("res_mail", sendData.res_mail);
            joParam.Add("file_nm", sendData.file_name);
            joParam.Add("snd_gb", sendData.snd_gb);
            joParam.Add("mail_subject", sendData.mail_subject);
            joParam.Add("mail_message", sendData.mail_message);

            ApiService apiSvc = new ApiService();

            ApiReturnData<string> apiRet =
                apiSvc.CallAPI<string>("/email/", ApiService.RequestMethod.POST, joParam);
            // Returns the server's data string as is. Null means no response or no data, and
            // nothing is logged.
            if (apiRet != null)
            {
                if (apiRet.Data != null) return apiRet.Data;
            }

            return null;
        }

        /// <summary>
        /// 이메일 발송 목록
        /// </summary>
        public static ReturnEmailStatus[] GetEmailStatus(string strWebId, string strSndGb, string strDateStart, string strDateEnd)
        {
            JObject joParam = new JObject();
            joParam.Add("method_type", "mail_status");
            joParam.Add("webid", strWebId);
            joParam.Add("snd_gb", strSndGb);
            joParam.Add("date_start", strDateStart);
            joParam.Add("date_end", strDateEnd);

            ApiService apiSvc = new ApiService();

            ApiReturnData<ReturnEmailStatus[]> apiRet = apiSvc.CallAPI<ReturnEmailStatus[]>("/email/", ApiService.RequestMethod.POST, joParam);
            if (apiRet.Status == "ERROR" && apiRet.Data == null)
            {
                exception(apiRet.err_message);
            }
            else
            {
                ReturnEmailStatus[] emailData = apiRet.Data;
                if (emailData != null) return emailData;
            }

            return null;
        }

        #endregion

        /// <summary>
        /// 백업 기간
        /// </summary>
        public static ReturnDataBackupPeriod GetDataBackupPeriod(string strWebId)
        {
            ApiService apiSvc = new ApiService();

            // Null covers every failure. Nothing is logged, unlike the POST methods above.
            ApiReturnData<ReturnDataBackupPeriod> apiRet = apiSvc.CallAPI<ReturnDataBackupPeriod>("/backup/?webid=" + strWebId, ApiService.RequestMethod.GET, null);
            if (apiRet != null)
            {
                if (apiRet.Data != null) return apiRet.Data;
            }

            return null;
        }

        /// <summary>
        /// 유저 등록 체크
        /// </summary>
        public static string GetUserRegister(string strWebId, string strWebPass)
        {
            ApiService apiSvc = new ApiService();

            JObject joParam = new JObject();
            joParam.Add("webid", strWebId);
            joParam.Add("webpass", strWebPass);
            joParam.Add("method_type", "login");

            // Sends the credentials in the POST body with method_type "login". The returned data
            // string is passed back untouched, and null means no response or no data.
            ApiReturnData<string> apiRet = apiSvc.CallAPI<string>("/cloud/", ApiService.RequestMethod.POST, joParam);
            if (apiRet != null)
            {
                if (apiRet.Data != null) return apiRet.Data;
            }

            return null;
        }

        /// <summary>
        /// 클라우드 DB 만기일
        /// </summary>
        public static ReturnCloudDbEndDateTime GetCloudDateTime(string strCloudDbName)
        {
            ApiService apiSvc = new ApiService();

            ApiReturnData<ReturnCloudDbEndDateTime> apiRet = apiSvc.CallAPI<ReturnCloudDbEndDateTime>("/cloud/?cloud_db_name=" + strCloudDbName, ApiService.RequestMethod.GET, null);
            if (apiRet != null)
            {
                if (apiRet.Data != null) return apiRet.Data;
            }

            return null;
        }

        /// <summary>
        /// 클라우드 사업장 리스트
        /// </summary>
        public static ReturnCompanyList[] GetCloudCompanyList(string strWebId)
        {
            ApiService apiSvc = new ApiService();

            JObject joParam = new JObject();
            joParam.Add("webid", strWebId);
            joParam.Add("method_type", "company_list");

            ApiReturnData<ReturnCompanyList[]> apiRet = apiSvc.CallAPI<ReturnCompanyList[]>("/cloud/", ApiService.RequestMethod.POST, joParam);
            if (apiRet != null)
            {
                if (apiRet.Data != null) return apiRet.Data;
            }

            return null;
        }

        public static string com_clong(string aa, bool com)
        {
            // A blank or whitespace-only input is returned unchanged, before any rounding.
            if (aa.Trim() == "") return aa;
            try
            {
                if (com) // 콤마(,) 붙추기
                {
                    // Rounds to a whole number, then inserts a comma before every group of three
                    // digits counted from the end. For example, "1234567.6" becomes "1234568",
                    // then "1,234,568". A negative value keeps its sign: "-1234" becomes "-1,234".
                    return System.Text.RegularExpressions.Regex.Replace(Roundup(aa, 0),
                        "(?<=\\d)(?=(\\d\\d\\d)+$)", ",",
                        System.Text.RegularExpressions.RegexOptions.None);
                }
                else
                {
                    return Roundup(aa, 0);
                }
            }
            catch (Exception e)
            {
                // A failure is logged and the original text is returned, so the caller always gets
                // a string.
                exception(e.ToString());
                return aa;
            }
        }

        private static string Roundup(string value, int digits)
        {
            try
            {
                // Parses with the current culture. A value that fails to parse is returned
                // unchanged by the catch below.
                double src = Convert.ToDouble(value);
                int i = Math.Sign(src);
                double rank = Math.Pow(10, digits);
                // Rounds half away from zero by working on the absolute value and restoring the
                // sign. With 0 digits, -2.5 gives floor(2.5 + 0.5) = 3, then -3. 2.45 gives
                // floor(2.95) = 2.
                double num = Math.Floor(Math.Abs(src) * rank + 0.5);
                double target = i * num / rank;
                return target.ToString();
            }
            catch
            {
                return value;
            }
        }

        public static string decom(string str)  // 콤마 날리기
        {
            // Only commas are removed, so "1,200" becomes "1200". Other characters stay, and a
            // null input throws.
            return str.Replace(",", "");
        }

        #region [예외검색 exception]

        public static void exception(string ee)
        {
            try
            {
                // Loads the whole log, appends one row and rewrites the file. Each call therefore
                // costs time in proportion to the log's size.
                DataSet ds = new DataSet();

                // On the first call the file does not exist yet, so the table and column are
                // created below.
                if (new FileInfo(System.Windows.Forms.Application.StartupPath + "\\err.log").Exists)
                    ds.ReadXml(System.Windows.Forms.Application.StartupPath + "\\err.log");

                if (!ds.Tables.Contains("log"))
                    ds.Tables.Add("log");
                if (!ds.Tables["log"].Columns.Contains("list"))
                    ds.Tables["log"].Columns.Add("list");

                DataRow row = ds.Tables["log"].NewRow();

                // The local time and the message are stored in the single "list" column, separated
                // by a newline.
                row["list"] = DateTime.Now.ToString() + "\n" + ee;
                ds.Tables["log"].Rows.Add(row);

                // Every failure in logging is swallowed, so exception never throws back into the
                // calling method.
                ds.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch
            {

            }
        }

        #endregion
    }
}
