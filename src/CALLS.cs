/*
 * Carries one call record for the extension m_CALLS_SERVICE.Insert, which copies every property
 * into the Calls column of the same name, escaping and quoting the string fields and writing the
 * numbers bare.
 */
using System;

namespace selvalin
{
    public class CALLS
    {
        public Int64 NUM { get; set; }
        public Int64 keyindex { get; set; }
        public Int64 atype { get; set; }
        public Int64 o_num { get; set; }
        public Int64 u_num { get; set; }
        public Int64 call_type { get; set; }
        public Int64 call_price { get; set; }
        public string out_num { get; set; }
        public string out_number { get; set; }
        public string in_num { get; set; }
        public string in_number { get; set; }
        public string call_option { get; set; }
        public Double card_per { get; set; }
        public DateTime cdate { get; set; }
        public decimal charge { get; set; }
        public Int64 ACC_NUM { get; set; }

    }
}
