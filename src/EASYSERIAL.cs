namespace selvalin
{
    /// <summary>
    /// 제품번호 확인. No serial is accepted here: every key reads as not valid.
    /// </summary>
    public class EASYSERIAL
    {
        /// <summary>
        /// A positive result would mean a valid product key; it is always 0, so INFORMATION takes
        /// the seat count from the count value.
        /// </summary>
        public int check_serial(string keys, string count)
        {
            return 0;
        }
    }
}
