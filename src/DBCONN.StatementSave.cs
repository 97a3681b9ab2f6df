using System;
using System.Data;

namespace selvalin
{
    public partial class DBCONN
    {
        #region 거래명세서

        /// <summary>
        /// Stores statement num as INPUTTAX edits it: its date and totals (Tran), its customer
        /// (Tran_office: name, representative, serial, address1, address2, business type and item)
        /// and its lines (Tran_products, written again from the p_name ... memos columns of lines).
        /// num 0 makes a new statement. Returns the statement's num, 0 when it fails.
        /// </summary>
        public long tran_save_office(long num, string t_date, string[] office, long supply_price, long tax_price, DataTable lines)
        {
            try
            {
                if (num == 0)
                {
                    if (run_query("insert into Tran(t_date,o_num,b_num,total_price,supply_price,tax_price,nright_price,right_price,total_nright_price,memos,stat_code,company_state) values(cdate(?),0,0,0,0,0,0,0,0,'','',0)", t_date) == 0) return 0;
                    num = ConvertInt64(run_scalar("select max(num) from Tran"));
                    run_query("update Tran set t_num=? where num=?", num, num);
                }
                run_query("update Tran set t_date=cdate(?),total_price=?,supply_price=?,tax_price=? where num=?", t_date, supply_price + tax_price, supply_price, tax_price, num);
                run_query("delete from Tran_products where t_num=?", num);
                foreach (DataRow r in lines.Rows)
                    run_query("insert into Tran_products(t_num,p_name,p_standard,p_unit,p_stock,p_price,p_tax,memos) values(?,?,?,?,?,?,?,?)",
                        num, r["p_name"].ToString(), r["p_standard"].ToString(), r["p_unit"].ToString(), r["p_stock"].ToString(), r["p_price"].ToString(), r["p_tax"].ToString(), r["memos"].ToString());
                run_query("delete from Tran_office where t_num=?", num);
                if (run_query("insert into Tran_office(t_num,c_name,p_name,serial,address1,address2,cate1,cate2) values(?,?,?,?,?,?,?,?)",
                    num, office[0], office[1], office[2], office[3], office[4], office[5], office[6]) == 1) return num;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            return 0;
        }

        #endregion
    }
}
