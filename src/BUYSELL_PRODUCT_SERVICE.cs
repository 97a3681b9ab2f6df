/*
 * Writes trade rows into the BUYSELL_PRODUCTS table and reads or deletes them by date. The
 * extension Insert copies a BUYSELL_PRODUCT object into an INSERT. Both DataRow overloads first
 * turn the row's o_num, p_num and u_num ids into office, product and user names through
 * DBCONN_Helper, then build an INSERT that also stores the ids and the current account number. One
 * of those overloads runs the statement and the other returns its text. The account number comes
 * from the shared WebID_SERVICE.mobile_acc, so that object must be loaded before the DataRow
 * inserts or Delete are called.
 */
using System;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;


namespace selvalin
{
    public static class m_BUYSELL_PRODUCT_SERVICE
    {
        /// <summary>
        /// Of the text columns, only the three names, BSDATE and PMEMO are quoted. Every other
        /// value goes in unquoted through its default ToString, so numbers follow the current
        /// culture's format. This overload names a schema-qualified table, while the DataRow
        /// overloads use the bare table name, which resolves against the connection's default
        /// database.
        /// </summary>
        public static bool Insert(this BUYSELL_PRODUCT buysell_product)
        {
            string strSql = string.Format(@"
                INSERT INTO easyMobile.BUYSELL_PRODUCTS
                ( 
                    KEYINDEX
                   , ATYPE
                   , OFFICE_NM
                   , USER_NM
                   , PROD_NM
                   , UNIT
                   , UNIT_PRICE
                   , AMOUNT
                   , AMOUNT_OPTION
                   , SUB_TYPE
                   , REMAIN_UNIT    -- 10
                   , STOCK_PRICE
                   , BSDATE
                   , SUPPLY_PRICE
                   , TAX_PRICE
                   , LIST_NUM
                   , PMEMO         -- 16
                ) 
                VALUES
                (
                    {0}
                    , {1}
                    , '{2}'
                    , '{3}'
                    , '{4}'
                    , {5}
                    , {6}
                    , {7}
                    , {8}
                    , {9}
                    , {10}
                    , {11}
                    , '{12}'
                    , {13}
                    , {14}
                    , {15}
                    , '{16}'
                )
            ", buysell_product.KEYINDEX
             , buysell_product.ATYPE
             , MySqlHelper.EscapeString(buysell_product.OFFICE_NM ?? string.Empty)
             , MySqlHelper.EscapeString(buysell_product.USER_NM ?? string.Empty)
             , MySqlHelper.EscapeString(buysell_product.PROD_NM ?? string.Empty)
             , buysell_product.UNIT
             , buysell_product.UNIT_PRICE
             , buysell_product.AMOUNT
             , buysell_product.AMOUNT_OPTION
             , buysell_product.SUB_TYPE
             , buysell_product.REMAIN_UNIT
             , buysell_product.STOCK_PRICE
             , buysell_product.BSDATE
             , buysell_product.SUPPLY_PRICE
             , buysell_product.TAX_PRICE
             , buysell_product.LIST_NUM
             , MySqlHelper.EscapeString(buysell_product.PMEMO ?? string.Empty)
             );

            return Mobile_DbHelper.ExecuteNonQuery(strSql);
        }
        /// <summary>
        /// Returns false when a lookup or id conversion throws. Database errors are logged inside
        /// Mobile_DbHelper.ExecuteNonQuery and also come back as false.
        /// </summary>
        public static bool Insert(DataRow dr, MySqlConnection m_conn)
        {
            // The names default to empty, so a blank id stores '' in its name column instead of
            // skipping the lookup's column.
            string strOfc_nm = string.Empty;
            string strPrd_nm = string.Empty;
            string strUsr_user_nm = string.Empty;

            try
            {
                // The ids are read as text. A non-empty value must parse as Int64 or Convert
                // throws into the catch below; for example an o_num of "12" becomes
                // Get_Office_NM(12).
                if (!string.IsNullOrEmpty(dr["o_num"].ToString()))
                {
                    strOfc_nm = DBCONN_Helper.Get_Office_NM(Convert.ToInt64(dr["o_num"].ToString()));
                }
                if (!string.IsNullOrEmpty(dr["p_num"].ToString()))
                {
                    strPrd_nm = DBCONN_Helper.Get_Product_NM(Convert.ToInt64(dr["p_num"].ToString()));
                }
                if (!string.IsNullOrEmpty(dr["u_num"].ToString()))
                {
                    strUsr_user_nm = DBCONN_Helper.Get_User_NM(Convert.ToInt64(dr["u_num"].ToString()));
                }

                // Placeholders 17 to 19 are unquoted and fill OFFICE_NUM, PROD_NUM and ACC_NUM. An
                // empty or DBNull REMAIN_UNIT is replaced by "0" so its unquoted slot still holds
                // a number. BSDATE comes from the row's value ToString inside quotes. PMEMO is the
                // only cell taken straight from the row that is escaped.
                string strSql = string.Format(@"
                INSERT INTO BUYSELL_PRODUCTS
                ( 
                    KEYINDEX
                    , ATYPE
                    , OFFICE_NM
                    , USER_NM
                    , PROD_NM               
                    
                    , UNIT
                    , UNIT_PRICE
                    , AMOUNT
                    , AMOUNT_OPTION
                    , SUB_TYPE              
                    
                    , REMAIN_UNIT    
                    , STOCK_PRICE
                    , BSDATE
                    , SUPPLY_PRICE
                    , TAX_PRICE             
                    
                    , LIST_NUM
                    , PMEMO         
                    , OFFICE_NUM
                    , PROD_NUM
                    , ACC_NUM               
                ) 
                VALUES
                (
                    {0}
                    , {1}
                    , '{2}'
                    , '{3}'
                    , '{4}'            
                    
                    , {5}
                    , {6}
                    , {7}
                    , {8}
                    , {9}               
                    
                    , {10}
                    , {11}
                    , '{12}'
                    , {13}
                    , {14}              
                    
                    , {15}
                    , '{16}'
                    , {17}
                    , {18}
                    , {19}
                )
            ", dr["KEYINDEX"]
                 , dr["ATYPE"]
                 , MySqlHelper.EscapeString(strOfc_nm ?? string.Empty)
                 , MySqlHelper.EscapeString(strUsr_user_nm ?? string.Empty)
                 , MySqlHelper.EscapeString(strPrd_nm ?? string.Empty)

                 , dr["UNIT"]
                 , dr["UNIT_PRICE"]
                 , dr["AMOUNT"]
                 , dr["AMOUNT_OPTION"]
                 , dr["SUB_TYPE"]

                 , string.IsNullOrEmpty(dr["REMAIN_UNIT"].ToString())?"0": dr["REMAIN_UNIT"]
                 , dr["STOCK_PRICE"]
                 , dr["BSDATE"]
                 , dr["SUPPLY_PRICE"]
                 , dr["TAX_PRICE"]

                 , dr["LIST_NUM"]
                 , MySqlHelper.EscapeString(dr["PMEMO"].ToString())
                 , string.IsNullOrEmpty(dr["o_num"].ToString()) ? "" : dr["o_num"].ToString()
                 , string.IsNullOrEmpty(dr["p_num"].ToString()) ? "" : dr["p_num"].ToString()
                 , WebID_SERVICE.mobile_acc.acc_num
                 );

                // The caller does not see exceptions from the lookups or from formatting; the
                // catch turns them into a log entry and false.
                return Mobile_DbHelper.ExecuteNonQuery(strSql);
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());

                return false;
            }




        }
        /// <summary>
        /// Builds the same INSERT as the overload above, ending in a semicolon, and returns the SQL
        /// text instead of running it. Only the name lookups touch the database. Because of the
        /// semicolon, several returned strings can be joined into one multi-statement command.
        /// </summary>
        public static string Insert(DataRow dr)
        {
            string strOfc_nm = string.Empty;
            string strPrd_nm = string.Empty;
            string strUsr_user_nm = string.Empty;

            try
            {
                // Same id rules as the other overload: a blank id skips its lookup, and a
                // non-numeric id throws into the catch.
                if (!string.IsNullOrEmpty(dr["o_num"].ToString()))
                {
                    strOfc_nm = DBCONN_Helper.Get_Office_NM(Convert.ToInt64(dr["o_num"].ToString()));
                }
                if (!string.IsNullOrEmpty(dr["p_num"].ToString()))
                {
                    strPrd_nm = DBCONN_Helper.Get_Product_NM(Convert.ToInt64(dr["p_num"].ToString()));
                }
                if (!string.IsNullOrEmpty(dr["u_num"].ToString()))
                {
                    strUsr_user_nm = DBCONN_Helper.Get_User_NM(Convert.ToInt64(dr["u_num"].ToString()));
                }




                string strSql = string.Format(@"
                INSERT INTO BUYSELL_PRODUCTS
                ( 
                    KEYINDEX
                    , ATYPE
                    , OFFICE_NM
                    , USER_NM
                    , PROD_NM               
                    
                    , UNIT
                    , UNIT_PRICE
                    , AMOUNT
                    , AMOUNT_OPTION
                    , SUB_TYPE              
                    
                    , REMAIN_UNIT    
                    , STOCK_PRICE
                    , BSDATE
                    , SUPPLY_PRICE
                    , TAX_PRICE             
                    
                    , LIST_NUM
                    , PMEMO         
                    , OFFICE_NUM
                    , PROD_NUM
                    , ACC_NUM               
                ) 
                VALUES
                (
                    {0}
                    , {1}
                    , '{2}'
                    , '{3}'
                    , '{4}'            
                    
                    , {5}
                    , {6}
                    , {7}
                    , {8}
                    , {9}               
                    
                    , {10}
                    , {11}
                    , '{12}'
                    , {13}
                    , {14}              
                    
                    , {15}
                    , '{16}'
                    , {17}
                    , {18}
                    , {19}
                );
            ", dr["KEYINDEX"]
                 , dr["ATYPE"]
                 , MySqlHelper.EscapeString(strOfc_nm ?? string.Empty)
                 , MySqlHelper.EscapeString(strUsr_user_nm ?? string.Empty)
                 , MySqlHelper.EscapeString(strPrd_nm ?? string.Empty)

                 , dr["UNIT"]
                 , dr["UNIT_PRICE"]
                 , dr["AMOUNT"]
                 , dr["AMOUNT_OPTION"]
                 , dr["SUB_TYPE"]

                 , string.IsNullOrEmpty(dr["REMAIN_UNIT"].ToString())?"0": dr["REMAIN_UNIT"]
                 , dr["STOCK_PRICE"]
                 , dr["BSDATE"]
                 , dr["SUPPLY_PRICE"]
                 , dr["TAX_PRICE"]

                 , dr["LIST_NUM"]
                 , MySqlHelper.EscapeString(dr["PMEMO"].ToString())
                 , string.IsNullOrEmpty(dr["o_num"].ToString()) ? "" : dr["o_num"].ToString()
                 , string.IsNullOrEmpty(dr["p_num"].ToString()) ? "" : dr["p_num"].ToString()
                 , WebID_SERVICE.mobile_acc.acc_num
                 );

                 // The statement is returned unexecuted; the caller is responsible for running it.
                 return strSql;
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
                // An empty string means building the statement failed, so callers must check for
                // "" before running it.
                return "";
            }



        }
        public static bool Update(this BUYSELL_PRODUCT bp)
        {
            string strSql = string.Format(@"
                UPDATE easyMobile.BUYSELL_PRODUCT
                SET        
                    bacode = '{1}'
                    , baname = '{2}'
                    , banumber = '{3}'
                    , baurl = '{4}'
                    , baremain = {5}
                    , baact = {6}
                    , person = {7}
                where num = {0}
            ");

            return Mobile_DbHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// Deletes every row of the current account whose bsdate equals the given day. The day is
        /// written with DateTime's default culture-dependent ToString, which includes the time
        /// part, so the stored value must compare equal to that text.
        /// </summary>
        public static bool Delete(DateTime day)
        {
            try
            {
                string qstr = string.Format(@"
                delete from BUYSELL_PRODUCTS
                where acc_num = {0}
                    and bsdate = '{1}'
            ", WebID_SERVICE.mobile_acc.acc_num, day);

                return Mobile_DbHelper.ExecuteNonQuery(qstr);
            }
            catch (Exception ex)
            {
                // ExecuteNonQuery already handles database errors, so this catch only sees
                // exceptions raised while building the query.
                SelvaLin_Common.exception(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Unlike Delete, there is no account filter, so rows of every account for that date come
        /// back. The query runs through DBCONN_Helper.mdbconn instead of Mobile_DbHelper, and the
        /// date is formatted the same way as in Delete.
        /// </summary>
        public static DataTable Get_Data(DateTime date)
        {
            string qstr = string.Format(@"
                SELECT * FROM BuySell_products
                WHERE bsdate = '{0}'
            ", date);

            return DBCONN_Helper.mdbconn.ExecuteQuery(qstr);
        }

    }
    /// <summary>
    /// Data holder used by the extension Insert. NUM is never written, and the other properties map
    /// to the columns of the same names.
    /// </summary>
    public class BUYSELL_PRODUCT
    {

        public Int64? NUM { get; set; }
        public Int64? KEYINDEX { get; set; }
        public int? ATYPE { get; set; }
        public string OFFICE_NM { get; set; }
        public string USER_NM { get; set; }
        public string PROD_NM { get; set; }
        public Decimal? UNIT { get; set; }
        public Decimal? UNIT_PRICE { get; set; }
        public int? AMOUNT { get; set; }
        public int? AMOUNT_OPTION { get; set; }
        public int? SUB_TYPE { get; set; }
        public Int64? REMAIN_UNIT { get; set; }
        /// <summary>
        /// STOCK_PRICE, BSDATE, SUPPLY_PRICE and TAX_PRICE are not nullable, so when left unset
        /// they are written as 0 or DateTime.MinValue and never left empty.
        /// </summary>
        public Decimal STOCK_PRICE { get; set; }
        public DateTime BSDATE { get; set; }
        public Decimal SUPPLY_PRICE { get; set; }
        public Decimal TAX_PRICE { get; set; }
        public int? LIST_NUM { get; set; }
        public string PMEMO { get; set; }
    }
}
