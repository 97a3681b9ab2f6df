namespace selvalin
{
    /// <summary>
    /// 모바일 연동 계정. mobile_acc is the account that the m_*_SERVICE classes write their rows
    /// for; its acc_num stays 0 until an account is set.
    /// </summary>
    public static class WebID_SERVICE
    {
        public static MOBILE_ACC mobile_acc = new MOBILE_ACC();

        public class MOBILE_ACC
        {
            public long acc_num;
        }
    }
}
