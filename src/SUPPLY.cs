/*
 * Carries one SUPPLY row for m_SUPPLY_SERVICE.Insert, which writes each property into the
 * like-named column and takes ACC_NUM from this object rather than from the logged-in account.
 */
using System;

namespace selvalin
{
    public class SUPPLY
    {
        public Int64? num { get; set; }
        public Int64? keyindex { get; set; }
        public Int32? atype { get; set; }
        public string OFFICE_NM { get; set; }
        public string USER_NM { get; set; }

        public decimal total_price { get; set; }
        public decimal sale_price { get; set; }

        public DateTime adate { get; set; }
        public string addinfo { get; set; }
        public Int64? ACC_NUM { get; set; }
    }
}
