using Newtonsoft.Json;

namespace selvalin
{
    /// <summary>
    /// 발신번호 (/sms/?webid=)
    /// </summary>
    public class PhoneList
    {
        [JsonProperty("call_no")]
        public string call_no { get; set; }
    }

    /// <summary>
    /// 세금계산서 상태 (/tax/ tax_status)
    /// </summary>
    public class ReturnTaxStatus
    {
        [JsonProperty("issu_id")]
        public string IssuId { get; set; }
        /// <summary>
        /// "000000" or empty means no error.
        /// </summary>
        [JsonProperty("err_code")]
        public string ErrCode { get; set; }
        [JsonProperty("err_msg")]
        public string ErrMsg { get; set; }
        [JsonProperty("stat_code")]
        public string StatCode { get; set; }
        /// <summary>
        /// "Y" once the buyer has viewed it.
        /// </summary>
        [JsonProperty("rcv_view_yn")]
        public string RcvViewYn { get; set; }
    }

    /// <summary>
    /// 거래명세서 상태 (/tran/ tran_status)
    /// </summary>
    public class ReturnTranStatus
    {
        /// <summary>
        /// The erp_seq the statement was sent with (the local issu_seqno).
        /// </summary>
        [JsonProperty("erp_seq")]
        public string ErpSeq { get; set; }
        /// <summary>
        /// The service's id for the statement (stored locally as issu_id).
        /// </summary>
        [JsonProperty("trans_stat_seq")]
        public string TransStatSeq { get; set; }
        [JsonProperty("err_code")]
        public string ErrCode { get; set; }
        [JsonProperty("err_msg")]
        public string ErrMsg { get; set; }
        [JsonProperty("stat_code")]
        public string StatCode { get; set; }
        [JsonProperty("rcv_view_yn")]
        public string RcvViewYn { get; set; }
    }

    /// <summary>
    /// 거래명세서 전자일련번호 (/tran/ make_seq)
    /// </summary>
    public class ReturnTranInsert
    {
        [JsonProperty("erp_seq")]
        public string ErpSeq { get; set; }
    }

    /// <summary>
    /// 이메일 발송 목록 (/email/ mail_status)
    /// </summary>
    public class ReturnEmailStatus
    {
    }

    /// <summary>
    /// 데이터보관 서비스 기간 (/backup/?webid=); null when the id has no period.
    /// </summary>
    public class ReturnDataBackupPeriod
    {
    }

    /// <summary>
    /// 세금계산서 이메일 재전송 (/tax/ send_re_mail)
    /// </summary>
    public class ReturnSendReMail
    {
    }

    /// <summary>
    /// 클라우드 사업장 리스트 (/cloud/ company_list)
    /// </summary>
    public class ReturnCompanyList
    {
    }
}
