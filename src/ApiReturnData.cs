/*
 * Defines the JSON shapes the server API returns, mapped by Newtonsoft.Json attributes.
 * ApiReturnData<T> is the common envelope (timestamp, response time, status, error message) whose
 * Data holds one of the payload classes below, or an array or string, chosen by the caller of
 * CallAPI<T>.
 */
using Newtonsoft.Json;

namespace selvalin
{
    /// <summary>
    /// API 리턴 데이터
    /// </summary>
    public class ApiReturnData<T>
    {
        [JsonProperty("timestamp")]
        public string Timestamp { get; set; }
        [JsonProperty("response_time_ms")]
        public string ResponseTimeMs { get; set; }
        /// <summary>
        /// CallApiService tests this against the literals "ERROR" and "OK", so the exact casing the
        /// server sends matters.
        /// </summary>
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("err_message")]
        public string err_message { get; set; }
        /// <summary>
        /// Stays null when the payload is absent; every caller checks this before using the result.
        /// </summary>
        [JsonProperty("data")]
        public T Data { get; set; }
    }

    /// <summary>
    /// 서버 DateTime 리턴
    /// </summary>
    public class ReturnServerDateTime
    {
        [JsonProperty("now_time")]
        public string NowTime { get; set; }
    }

    /// <summary>
    /// DB 만기일
    /// </summary>
    public class ReturnCloudDbEndDateTime
    {
        /// <summary>
        /// Kept as a raw string; no date parsing happens here.
        /// </summary>
        [JsonProperty("end_date")]
        public string EndDate { get; set; }
        /// <summary>
        /// I 인터넷, N 네트워크
        /// </summary>
        [JsonProperty("cloud_user_type")]
        public string CloudUserType { get; set; }
    }

    /// <summary>
    /// 포인트 리턴
    /// </summary>
    public class ReturnUserPointData
    {
        /// <summary>
        /// A string rather than a number; CallApiService writes "-1" here as its own marker for a
        /// failed lookup.
        /// </summary>
        [JsonProperty("mb_point")]
        public string MemberPoint { get; set; }
        [JsonProperty("mb_id")]
        public string MemberId { get; set; }
    }

    /// <summary>
    /// 전송 건수
    /// </summary>
    public class ReturnSendCountData
    {
        /// <summary>
        /// Returned by SendSms as the number of messages the server accepted.
        /// </summary>
        [JsonProperty("send_count")]
        public int SendCount { get; set; }
    }

    /// <summary>
    /// TAX BILL 전송
    /// </summary>
    public class ReturnTaxInsert
    {
        [JsonProperty("issu_seqno")]
        public string IssuSeqno { get; set; }
        [JsonProperty("issu_id")]
        public string IssuId { get; set; }
        [JsonProperty("err_message")]
        public string err_message { get; set; }
    }
}
