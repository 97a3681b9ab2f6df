/*
 * Holds one sales or purchase slip for m_BUYSELL_SERVICE.Insert, which writes each nullable
 * property into a BUYSELL column, for example 전표번호 into KEYINDEX, 매입_매출액 into TOTAL_PRICE and
 * 거래명세서_한줄메모 into ONE_MEMO.
 */
using System;

namespace selvalin
{
    public class BUYSELL
    {
        public Int64? 일련번호 { get; set; }
        public Int64? 전표번호 { get; set; }
        public Int64? 계정번호 { get; set; }
        /// <summary>
        /// Goes into the unquoted ATYPE slot of the insert, so it must hold numeric text.
        /// </summary>
        public string 전표분류 { get; set; }
        public string 거래처명 { get; set; }
        public string 담당자명 { get; set; }
        public System.DateTime? 전표날짜 { get; set; }
        public Int32? 부가세율 { get; set; }
        public Int32? 부가세옵션 { get; set; }
        public decimal? 공급가액 { get; set; }
        public decimal? 세액 { get; set; }
        public decimal? 할인액 { get; set; }
        public decimal? 상품대금 { get; set; }
        public decimal? 운송비 { get; set; }
        public decimal? 카드수수료 { get; set; }
        public decimal? 매입_매출액 { get; set; }
        public string 메모 { get; set; }
        public decimal? 결제액 { get; set; }
        public decimal? 미결제액 { get; set; }
        public Int32? 세금계산서번호 { get; set; }
        public string 거래명세서_한줄메모 { get; set; }
    }
}
