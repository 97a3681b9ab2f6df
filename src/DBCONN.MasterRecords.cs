/*
 * Reads and writes master records (Users, Office, Item, Bom, Products, Part, Bank, Card and
 * Margin_group) through the command, reader, adapter and dt fields that all DBCONN methods share.
 * Each query overwrites CommandText on Oledbcomm, so a reader has to be closed before the next
 * query runs. Save methods bind free text as OleDb parameters and put numbers into the SQL only
 * after SqlNum accepts them. A num of -1 selects insert, and any other num updates that row. Load
 * methods return fixed-size string arrays or DataTables, and Db_product_info adds a stock quantity
 * and average cost computed from BuySell_products. Errors go to exception and become false, empty
 * or partly filled results rather than being thrown.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace selvalin
{
    public partial class DBCONN
    {
        //사원등록의 수정, 입력 5, 6
        public bool Db_user_input(string ucode, string upass, string part_num, string uname, string uphone, string ucellphone, string uaddress1,
            string uaddress2, string uresno, string udate, int act, string ulevel, int num, string code, string ustatus, string umemo, string zipcode,
            string stype, long price, decimal amount, int sstep, string odate, int sdate, int family_count, string account, 
            string email, string bank_nm, long base_pay, long position_pay, long tax_income, string chk_tax_health,
            string chk_tax_pension, string chk_tax_employ, string chk_tax_accident)
        {
            // Saves one Users row. The method returns true as soon as ExecuteNonQuery returns,
            // without checking how many rows changed, so an update whose num matches no row also
            // returns true. Any exception, including a SqlNum rejection, is passed to exception
            // and gives false.
            string sql = "";
            
            try
            {
                // Oledbcomm is shared by every method of the class, so parameters left over from
                // the previous call are removed before these are added.
                Oledbcomm.Parameters.Clear();
                // OleDb binds parameters by position, not by name. These AddWithValue calls must
                // therefore stay in the same order as the @ placeholders appear in both SQL texts
                // below. part_num, udate and act sit between them as literals and take no
                // parameter.
                Oledbcomm.Parameters.AddWithValue("@code", ucode);
                Oledbcomm.Parameters.AddWithValue("@pass", upass);
               
                Oledbcomm.Parameters.AddWithValue("@name", uname);
                Oledbcomm.Parameters.AddWithValue("@phone", uphone);
                Oledbcomm.Parameters.AddWithValue("@cellphone", ucellphone);

                Oledbcomm.Parameters.AddWithValue("@zipcode", zipcode);
                Oledbcomm.Parameters.AddWithValue("@address1", uaddress1);
                Oledbcomm.Parameters.AddWithValue("address2", uaddress2);
                Oledbcomm.Parameters.AddWithValue("@resno", uresno);

                Oledbcomm.Parameters.AddWithValue("@level", ulevel);
                Oledbcomm.Parameters.AddWithValue("@ustatus", ustatus);
                Oledbcomm.Parameters.AddWithValue("@umemo", umemo);

                Oledbcomm.Parameters.AddWithValue("@stype", stype);
                // AddWithValue infers the OleDb type from the CLR type, so price goes in as a
                // 64-bit integer, amount as a decimal and sstep as a 32-bit integer.
                Oledbcomm.Parameters.AddWithValue("@price", price);
                Oledbcomm.Parameters.AddWithValue("@amount", amount);
                Oledbcomm.Parameters.AddWithValue("@sstep", sstep);
                Oledbcomm.Parameters.AddWithValue("@odate", odate);
                Oledbcomm.Parameters.AddWithValue("@sdate", sdate);
                Oledbcomm.Parameters.AddWithValue("@family_count", family_count);

                Oledbcomm.Parameters.AddWithValue("@account", account);
                Oledbcomm.Parameters.AddWithValue("@email", email);
                Oledbcomm.Parameters.AddWithValue("@bank_nm", bank_nm);
                Oledbcomm.Parameters.AddWithValue("@base_pay", base_pay);
                Oledbcomm.Parameters.AddWithValue("@position_pay", position_pay);
                Oledbcomm.Parameters.AddWithValue("@tax_income", tax_income);
                Oledbcomm.Parameters.AddWithValue("@chk_tax_health", chk_tax_health);
                Oledbcomm.Parameters.AddWithValue("@chk_tax_pension", chk_tax_pension);
                Oledbcomm.Parameters.AddWithValue("@chk_tax_employ", chk_tax_employ);
                Oledbcomm.Parameters.AddWithValue("@chk_tax_accident", chk_tax_accident);

                // -1 marks a new row, and any other value is taken as the num key of an existing
                // row.
                if (num != -1)
                {
                    sql = "update Users set ";
                    sql += "ucode=@code";    //사원 코드
                    sql += ",upass=@pass";
                    // part_num is spliced in as text, so SqlNum must accept it first. A value such
                    // as "1,000" throws ArgumentException before the command runs, and the catch
                    // below returns false.
                    sql += ",part_num=" + SqlNum(part_num);

                    sql += ",uname=@name";
                    sql += ",uphone=@phone";
                    sql += ",ucellphone=@cellphone";

                    sql += ",zipcode=@zipcode";
                    sql += ",uaddress1=@address1";
                    sql += ",uaddress2=@address2";
                    sql += ",uresno=@resno";

                    // udate goes between quotes as a literal. SqlText doubles any single quote
                    // inside it, so ab'c becomes ab''c and cannot close the string early.
                    sql += ",udate='" + SqlText(udate) + "'";//입사일
                    // act is an int, so its digits are appended directly without SqlNum.
                    sql += ",act=" + act;        // 숫자 = 활동수치

                    sql += ",ulevel=@level";    //레벨
                    sql += ",ustatus=@ustatus";    //상태
                    sql += ",umemo=@umemo";    //메모

                    sql += ",stype=@stype";   // varchar(4)
                    sql += ",price=@price";   // int8
                    sql += ",amount=@amount"; // decimal(2,2)
                    sql += ",sstep=@sstep";   // int4
                    sql += ",odate=@odate";   // varchar(16)
                    sql += ",sdate=@sdate";   // int4
                    sql += ",family_count=@family_count"; // int4

                    sql += ",account=@account";  // varchar(2)
                    sql += ",email=@email";  // varchar(20)
                    sql += ",bank_nm=@bank_nm";  // varchar(30)
                    sql += ",base_pay=@base_pay";  // int8
                    sql += ",position_pay=@position_pay";  // int8
                    sql += ",tax_income=@tax_income";  // int8
                    sql += ",chk_tax_health=@chk_tax_health";  // varchar(1)
                    sql += ",chk_tax_pension=@chk_tax_pension";  // varchar(1)
                    sql += ",chk_tax_employ=@chk_tax_employ";  // varchar(1)
                    sql += ",chk_tax_accident=@chk_tax_accident";

                    // num is an int and is concatenated directly. The where clause limits the
                    // update to rows with that num.
                    sql += " where num=" + num;
                    Oledbcomm.CommandText = sql;
                }
                else   // input
                {
                    // The column list and the values list line up one to one: 32 columns and 32
                    // values, with part_num, udate and act as the literal 3rd, 11th and 12th
                    // values.
                    sql = "insert into Users(ucode, upass, part_num, uname, uphone, ucellphone, zipcode, uaddress1, uaddress2, uresno, udate, act,ulevel,ustatus,umemo, ";
                    sql += " stype, price, amount, sstep, odate, sdate, family_count, account, email, bank_nm, base_pay, position_pay, tax_income, chk_tax_health, chk_tax_pension, chk_tax_employ, chk_tax_accident ) values(";
                    sql += "@code";         //사원 코드
                    sql += ",@pass";
                    sql += "," + SqlNum(part_num);

                    sql += ",@name";
                    sql += ",@phone";
                    sql += ",@cellphone";

                    sql += ",@zipcode";
                    sql += ",@address1";
                    sql += ",@address2";
                    sql += ",@resno";

                    sql += ",'" + SqlText(udate) + "'";//입사일
                    sql += "," + act;        // 숫자
                    sql += ",@level";    //레벨
                    sql += ",@ustatus";    //상태
                    sql += ",@umemo";    //메모
                    sql += ",@stype";   // varchar(4)
                    sql += ",@price";   // int8
                    sql += ",@amount"; // decimal(2,2)
                    sql += ",@sstep";   // int4
                    sql += ",@odate";   // varchar(16)
                    sql += ",@sdate";   // int4
                    sql += ",@family_count"; // int4

                    sql += ",@account";  // varchar(2)
                    sql += ",@email";  // varchar(20)
                    sql += ",@bank_nm";  // varchar(30)
                    sql += ",@base_pay";  // int8
                    sql += ",@position_pay";  // int8
                    sql += ",@tax_income";  // int8
                    sql += ",@chk_tax_health";  // varchar(1)
                    sql += ",@chk_tax_pension";  // varchar(1)
                    sql += ",@chk_tax_employ";  // varchar(1)
                    sql += ",@chk_tax_accident";  // varchar(1)

                    sql += ")";
                }
                Oledbcomm.CommandText = sql;
                // The count of affected rows is ignored here, unlike in Db_office_input and
                // Db_item_input.
                Oledbcomm.ExecuteNonQuery();
                return true;
            }
            catch (Exception err) { exception(err.ToString()); }
            return false;
        }
        //수정, 입력 1, 2
        public bool Db_office_input(
            string ocode,       //코드
            string otype,       //구분
            string ophone,      //전화
            string ocellphone,  //핸드폰
            string ofax,        //팩스
            string oemail,      //이메일
            string ohomepage,   //홈페이지
            string oaddress1,   //주소
            string oaddress2,   //주소상세
            string oname,       //대표
            string onames,      //업체명/이름
            string oserial,     //사업자번호/주민번호
            string u_num,       //거래자 레벨           
            string olimit_price,//미수한도
            int num,            //num
            string code,        //num1
            string option1,
            string option2,
            string group,      //판매 정책
            string pass,        //비밀번호
            string tema,        //카테고리
            string banks,
            string banknumber,
            string bankowner,
            string bacode,
            string memos,
            string zipcode,
            string onamed,
            string strUse,
            string commision,
            string price_sell,
            string price_buy
            )
        {
            // Saves one Office row the same way Db_user_input saves a Users row. Unlike that
            // method, it returns true only when ExecuteNonQuery reports exactly one affected row,
            // so an update whose num matches nothing returns false.
            string sql = "";
            try
            {
                Oledbcomm.Parameters.Clear();
                // As in Db_user_input, the order of these calls must match the order of the @
                // placeholders in both SQL texts. u_num, olimit_price, group, tema and commision
                // are literals checked by SqlNum and have no parameter.
                Oledbcomm.Parameters.AddWithValue("@code",ocode);
                Oledbcomm.Parameters.AddWithValue("@type",otype);
                Oledbcomm.Parameters.AddWithValue("@phone",ophone);
                Oledbcomm.Parameters.AddWithValue("@cellphone",ocellphone);
                Oledbcomm.Parameters.AddWithValue("@fax",ofax);
                Oledbcomm.Parameters.AddWithValue("@email",oemail);
                Oledbcomm.Parameters.AddWithValue("@homepage",ohomepage);

                Oledbcomm.Parameters.AddWithValue("@zipcode",zipcode);
                Oledbcomm.Parameters.AddWithValue("@address1",oaddress1);
                Oledbcomm.Parameters.AddWithValue("@address2", oaddress2);
                Oledbcomm.Parameters.AddWithValue("@name",oname);
                Oledbcomm.Parameters.AddWithValue("@names", onames);
                Oledbcomm.Parameters.AddWithValue("@serial", oserial);

                Oledbcomm.Parameters.AddWithValue("@option1", option1);
                Oledbcomm.Parameters.AddWithValue("@option2", option2);

                Oledbcomm.Parameters.AddWithValue("@pass", pass);

                Oledbcomm.Parameters.AddWithValue("@obank",banks);
                Oledbcomm.Parameters.AddWithValue("@obanknumber", banknumber);
                Oledbcomm.Parameters.AddWithValue("@obankowner", bankowner);
                Oledbcomm.Parameters.AddWithValue("@bacode", bacode);
                Oledbcomm.Parameters.AddWithValue("@memos", memos);
                
                Oledbcomm.Parameters.AddWithValue("@named", onamed);
                Oledbcomm.Parameters.AddWithValue("@use_type", strUse);
                // price_sell and price_buy arrive as strings and are bound as string parameters,
                // unlike commision, which is spliced in through SqlNum.
                Oledbcomm.Parameters.AddWithValue("@price_sell", price_sell);
                Oledbcomm.Parameters.AddWithValue("@price_buy", price_buy);

                if (num != -1)
                {
                    
                    sql = "update Office set ";
                    sql += "ocode=@code";        //코드
                    sql += ",otype=@type";       //형태
                    sql += ",ophone=@phone";      //전화
                    sql += ",ocellphone=@cellphone";  //핸드폰
                    sql += ",ofax=@fax";        //팩스
                    sql += ",oemail=@email";      //이메일
                    sql += ",ohomepage=@homepage";   //홈페이지

                    sql += ",zipcode=@zipcode";
                    sql += ",oaddress1=@address1";   //주소
                    sql += ",oaddress2=@address2";   //주소상세
                    sql += ",oname=@name";       //대표
                    sql += ",onames=@names";      //업체명
                    sql += ",oserial=@serial";     //사업자번호
                    sql += ",u_num=" + SqlNum(u_num);       //거래자 레벨
                    sql += ",olimit_price=" + SqlNum(olimit_price); //미수한도
                    sql += ",ooption1=@option1";
                    sql += ",ooption2=@option2";
                    // group fills the plevel column and tema fills tcate_use, so the argument
                    // names differ from the column names.
                    sql += ",plevel=" + SqlNum(group);      //판매 정책                    
                    sql += ",tcate_use=" + SqlNum(tema);     //카테고리    
                    sql += ",opass=@pass";        //비번                                    
                    sql += ",obank=@obank";
                    sql += ",obanknumber=@obanknumber";
                    sql += ",obankowner=@obankowner";
                    sql += ",obacode=@bacode";
                    sql += ",memos=@memos";
                    sql += ",onamed=@named";
                    sql += ",use_type=@use_type";
                    sql += ",price_sell=@price_sell";
                    sql += ",price_buy=@price_buy";
                    // commision is the last assignment in the update but comes before price_sell
                    // and price_buy in the insert. Because it is a literal, that difference does
                    // not disturb the parameter order.
                    sql += ",commision=" + SqlNum(commision);

                    sql += " where num=" + num;
                    Oledbcomm.CommandText = sql;
                }
                else   // input
                {
                    // 31 columns are matched one to one by the values below. odate is the only
                    // column whose value comes from the clock.
                    sql = "insert into Office(ocode,otype,ophone,ocellphone,ofax,oemail,ohomepage,zipcode,oaddress1,oaddress2,oname,onames,oserial,u_num,";
                    sql += "olimit_price,ooption1,ooption2,plevel,tcate_use,opass,odate,obank,obanknumber,obankowner,obacode," +
                           "memos,onamed,use_type,commision, price_sell, price_buy) values(";
                    sql += "@code";
                    sql += ",@type";
                    sql += ",@phone";
                    sql += ",@cellphone";
                    sql += ",@fax";
                    sql += ",@email";
                    sql += ",@homepage";

                    sql += ",@zipcode";
                    sql += ",@address1";
                    sql += ",@address2";
                    sql += ",@name";
                    sql += ",@names";
                    sql += ",@serial";
                    sql += "," + SqlNum(u_num);
                    sql += "," + SqlNum(olimit_price);
                    sql += ",@option1";
                    sql += ",@option2";
                    sql += "," + SqlNum(group);
                    sql += "," + SqlNum(tema);
                    sql += ",@pass";     //비번
                    // odate is set only on insert, to the local date. The "u" format yields
                    // yyyy-MM-dd HH:mm:ssZ, and the first 10 characters keep yyyy-MM-dd. The
                    // update branch leaves odate untouched.
                    sql += ",'" + System.DateTime.Now.ToString("u").Substring(0, 10) + "'";
                    sql += ",@obank";
                    sql += ",@obanknumber";
                    sql += ",@obankowner";
                    sql += ",@bacode";
                    sql += ",@memos";
                    sql += ",@named";
                    sql += ",@use_type";
                    sql += "," + SqlNum(commision);
                    sql += ",@price_sell";
                    sql += ",@price_buy";
                    sql += ")";

                    Oledbcomm.CommandText = sql;
                }  // end else
                
                // Exactly one affected row counts as success. Zero rows from an update with an
                // unknown num falls through to false.
                if (Oledbcomm.ExecuteNonQuery() == 1)
                {
                    return true;
                }
            }
            catch (Exception err) { exception(err.ToString()); }
            return false;
        }

        //수정, 입력 1, 2
        public bool Db_item_input(
            string code,       //분류코드
            string igname,       //분류명
            string iuname,      //품목명
            string itype,  //분류타입
            string iuact,        //사용여부
            string irelative, //관계(여러)
            int num,            //num
            string _num1
            )
        {
            // Saves one Item row. Here the test is written the other way round, with num == -1
            // inserting and anything else updating. itype, iuact and irelative must pass SqlNum,
            // so a non-numeric value throws and the method returns false.
            string sql = "";
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@code", code);
                Oledbcomm.Parameters.AddWithValue("@igname", igname);
                Oledbcomm.Parameters.AddWithValue("@iuname", iuname);

                if (num == -1)
                {
                    // The three bound parameters appear first in both SQL texts, in the order they
                    // were added above.
                    sql = "insert into Item(icode,igname,iuname,itype,iuact,irelative) values(";
                    sql += "@code";
                    sql += ",@igname";
                    sql += ",@iuname";
                    sql += "," + SqlNum(itype);
                    sql += "," + SqlNum(iuact);
                    sql += "," + SqlNum(irelative);
                    sql += ")";
                }
                else
                {

                    sql = "update Item set ";
                    sql += "icode=@code";
                    sql += ",igname=@igname";
                    sql += ",iuname=@iuname";
                    sql += ",itype=" + SqlNum(itype);
                    sql += ",iuact=" + SqlNum(iuact);
                    sql += ",irelative=" + SqlNum(irelative);
                    sql += " where num=" + num;
                }

                Oledbcomm.CommandText = sql;
                // Returns true only when exactly one row was inserted or updated.
                if (Oledbcomm.ExecuteNonQuery() == 1)
                {
                    return true;
                }
            }
            catch (Exception err) { exception(err.ToString()); }
            return false;
        }

        /// <summary>
        /// Removes every Bom row whose p_num equals pnum. Errors go to exception and nothing is
        /// returned, so the caller cannot tell whether any rows were deleted.
        /// </summary>
        public void Db_bom_delete(int pnum)
        {
            try
            {
                Oledbcomm.CommandText = "delete from Bom where p_num=" + pnum;
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception err) { exception(err.ToString()); }
        }

        /// <summary>
        /// Stores box on the Products row whose num is pnum. Like Db_bom_delete, it returns
        /// nothing, and failures are handled only by exception.
        /// </summary>
        public void Db_bom_products(int pnum, int box)
        {
            try
            {
                Oledbcomm.CommandText = "update Products set box=" + box + " where num=" + pnum;
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception err) { exception(err.ToString()); }
        }

        /// <summary>
        /// Adds one Bom row linking product bom_pnum to source_pnum, with count stored as sp_unit.
        /// Both strings must pass SqlNum: "3" or "0.5" are accepted, while "3pcs" throws and gives
        /// false. The method returns true only when one row was inserted.
        /// </summary>
        public bool Db_bom_input(int bom_pnum, string source_pnum, string count)
        {
            string sql = "";
            try
            {
                sql = "insert into Bom(p_num,sp_num,sp_unit) VALUES(";
                sql += bom_pnum + "," + SqlNum(source_pnum) + "," + SqlNum(count) + ")";
                Oledbcomm.CommandText = sql;
                if (Oledbcomm.ExecuteNonQuery() == 1) return true;
            }
            catch (Exception err) { exception(err.ToString()); }
            return false;
        }

        //품목의 현재수량, 총재고액 구한다.
        public DataTable Db_product_info(string p_num, string o_num, string type)
        {
            // Builds a one-row table for product p_num with the current and proper quantity,
            // average stock price, list prices, the partner's price_sell and price_buy, and the
            // last trade date and unit price with partner o_num. An o_num of "0" or empty means no
            // partner: the stock sums then cover every partner and the partner lookups are
            // skipped. Columns.Add with only a name creates string columns, so every cell is
            // stored as text.
            DataTable temp = new DataTable("product");
            double total = 0;
            double remains = 0;
            try
            {
                temp.Columns.Add("pnow_unit");
                temp.Columns.Add("pright_unit");
                temp.Columns.Add("last_date");
                temp.Columns.Add("stock_price");
                temp.Columns.Add("pstock_price");
                temp.Columns.Add("psale_price");
                temp.Columns.Add("pretail_price");
                temp.Columns.Add("price_sell");
                temp.Columns.Add("price_buy");
                temp.Columns.Add("last_price");
                // The row is filled across all the queries below and added to temp only at the
                // end. An exception before that point returns temp with columns but no row.
                DataRow dr = temp.NewRow();
                // 매입시 1, 첫재고 7, 반납 93 출고시 2 , 반품 8 :이 합치면 현재 수량(품목별 수량합계 총재고액)
                Oledbcomm.CommandText = "SELECT IIf(IsNull(bp.total),0,bp.total) as totals,pright_unit,pstock_price,psale_price,pretail_price,IIf(IsNull(bp.remain1),0,bp.remain1) as remains1, IIf(IsNull(bp.remain2),0,bp.remain2) as remains2 ";
                Oledbcomm.CommandText += "FROM Products AS pr LEFT OUTER JOIN ";
                // The subquery sums per product. total adds remain_unit*stock_price over atype 1
                // rows. remain1 adds unit over atype 1, 7, 93 and 99, negated where sub_type is 2.
                // remain2 adds unit over atype 2 and 6, negated where sub_type is 8.
                Oledbcomm.CommandText += "(SELECT bp.p_num,sum(IIF((atype=1),remain_unit*stock_price,0)) as total, SUM(IIF((atype in (1,7,93,99)),IIF((sub_type=2),(unit*-1),unit),0)) as remain1, SUM(IIF((atype in (2,6)),IIF((sub_type=8),(unit*-1),unit),0)) as remain2 ";
                Oledbcomm.CommandText += "FROM BuySell_products AS bp where p_num=" + SqlNum(p_num);
                // With a partner given, the sums cover only that partner's rows. pnow_unit is
                // still filled later from Db_product_now_unit, which ignores o_num.
                if ((o_num != "0")&&(o_num != "")) Oledbcomm.CommandText += " and o_num=" + SqlNum(o_num);
                // The LEFT OUTER JOIN keeps the Products row even when the subquery has no group
                // for it. In that case the IIf(IsNull(...),0,...) wrappers turn the missing sums
                // into zeros.
                Oledbcomm.CommandText += " Group by p_num) AS bp ON(bp.p_num = pr.num) where num=" + SqlNum(p_num);
                Oledbreader = Oledbcomm.ExecuteReader();

                while (Oledbreader.Read())
                {
                    try
                    {
                        dr["pright_unit"] = Oledbreader["pright_unit"];
                        dr["pstock_price"] = Oledbreader["pstock_price"];
                        dr["psale_price"] = Oledbreader["psale_price"];
                        dr["pretail_price"] = Oledbreader["pretail_price"];
                        total = Convert.ToDouble(Oledbreader["totals"].ToString());
                        // remains is the net quantity. Example: two atype 1 rows have unit and
                        // remain_unit 10 at stock_price 100 and 5 at 120, giving total 1600 and
                        // remain1 15. One atype 2 row of unit 3 gives remain2 3, so remains is 12.
                        remains = Convert.ToDouble(Oledbreader["remains1"].ToString()) - Convert.ToDouble(Oledbreader["remains2"].ToString());
                        // With zero net quantity the division is skipped. The product's own
                        // pstock_price is used instead, or 0 when that is empty.
                        if (remains == 0) {
                            if (Oledbreader["pstock_price"].ToString() != "") dr["stock_price"] = Oledbreader["pstock_price"].ToString();
                            else dr["stock_price"] = 0;
                        }
                        else
                        {
                            // The average stock price is total / remains. In the example above,
                            // 1600 / 12 = 133.33..., which passes through com here and again at
                            // the end.
                            dr["stock_price"] = com((total / remains).ToString(), false, "price");
                        }
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                // The reader is closed here because Oledbcomm runs further queries below.
                Oledbreader.Close();
                // 최종판매일, 최종판매가
                dr["last_date"] = "";
                dr["last_price"] = "0";
                dr["price_sell"] = 0;
                dr["price_buy"] = 0;
                if ((o_num != "0")&&(o_num != ""))
                {
                    Oledbcomm.CommandText = "select price_sell,price_buy from Office where num=" + SqlNum(o_num);
                    Oledbreader = Oledbcomm.ExecuteReader();
                    if (Oledbreader.Read()) {
                        // price_sell is checked for empty first, and price_buy is read only inside
                        // that check. A partner with an empty price_sell therefore keeps both at
                        // 0.
                        if (Oledbreader[0].ToString() != "")
                        {
                            dr["price_sell"] = Convert.ToDouble(Oledbreader["price_sell"].ToString());
                            if (Oledbreader["price_buy"].ToString() != "") dr["price_buy"] = Convert.ToDouble(Oledbreader["price_buy"].ToString());
                        }
                    }
                    Oledbreader.Close();
                    // 최종거래일, 최종단가
                    if ((type.Substring(0,2) == "매출") || (type.Substring(0,2) == "견적"))
                    {
                        // 매출
                        try
                        {
                            // Sales and quotes take the latest atype 2 row for this partner and
                            // product. The type test above compares only the first two characters,
                            // so a null type or one shorter than two characters throws in
                            // Substring; the outer catch then returns temp without its row.
                            // Ordering by bsdate, then keyindex, then list_num, all descending,
                            // picks the last entered line when several share a date.
                            Oledbcomm.CommandText = "select top 1 bsdate,unit_price from BuySell_products where o_num=" + SqlNum(o_num) +
                            " and p_num=" + SqlNum(p_num) + " and atype=2 order by bsdate desc,keyindex desc,list_num desc";
                            Oledbreader = Oledbcomm.ExecuteReader();
                            if (Oledbreader.Read())
                            {
                                if (Oledbreader[0].ToString() != "")
                                {
                                    // A null bsdate reads as "" and leaves the defaults. Otherwise
                                    // the "u" format plus Substring(0, 10) keeps yyyy-MM-dd.
                                    dr["last_date"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                                    dr["last_price"] = Convert.ToDouble(Oledbreader["unit_price"].ToString());
                                }
                            }
                            // The bare catch after this discards any error from the lookup,
                            // leaving last_date and last_price at their defaults.
                            Oledbreader.Close();
                        }
                        catch {}
                    }
                    else if ((type.Substring(0,2) == "매입") || (type.Substring(0,2) == "발주"))
                    {
                        // 매입
                        try
                        {
                            Oledbcomm.CommandText = "select top 1 bsdate,unit_price from BuySell_products where o_num=" + SqlNum(o_num) +
                        " and p_num=" + SqlNum(p_num) + " and atype=1 order by bsdate desc,keyindex desc,list_num desc ";
                            Oledbreader = Oledbcomm.ExecuteReader();
                            if (Oledbreader.Read())
                            {
                                if (Oledbreader[0].ToString() != "")
                                {
                                    dr["last_date"] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                                    dr["last_price"] = Oledbreader["unit_price"];
                                }
                            }
                            Oledbreader.Close();
                        }
                        catch { }
                    }
                }

                //품목 단위,금액 작업
                temp.Rows.Add(dr);
                if (temp.Rows.Count != 0)
                {
                    // pnow_unit comes from a separate query over every trade row of the product.
                    // Each quantity cell is then passed to com with "unit" and each price cell
                    // with "price".
                    temp.Rows[0]["pnow_unit"] = com(Db_product_now_unit(p_num), true, "unit");
                    temp.Rows[0]["pright_unit"] = com(temp.Rows[0]["pright_unit"].ToString(), true, "unit");
                    temp.Rows[0]["stock_price"] = com(temp.Rows[0]["stock_price"].ToString(), true, "price");
                    temp.Rows[0]["pstock_price"] = com(temp.Rows[0]["pstock_price"].ToString(), true, "price");
                    temp.Rows[0]["psale_price"] = com(temp.Rows[0]["psale_price"].ToString(), true, "price");
                    temp.Rows[0]["pretail_price"] = com(temp.Rows[0]["pretail_price"].ToString(), true, "price");
                    temp.Rows[0]["last_price"] = com(temp.Rows[0]["last_price"].ToString(), true, "price");
                }
            }
            catch (Exception err) { exception(err.ToString()); }
            return temp;
        }
        // 품목별 현재수량 구한다
        public string Db_product_now_unit(string num)
        {
            // Returns the product's net quantity as text. Any error, including a num rejected by
            // SqlNum, returns "0" instead of being reported.
            try
            {
                // Same incoming minus outgoing rule as Db_product_info. SUM over no rows gives
                // null, which the IIf turns into 0.
                Oledbcomm.CommandText = "select " +
                " IIf(IsNull((SUM(IIF((atype in (1,7,93,99)),IIF((sub_type=2),(unit*-1),unit),0))" +
                "-SUM(IIF((atype in (2,6)),IIF((sub_type=8),(unit*-1),unit),0)))),0," +
                "(SUM(IIF((atype in (1,7,93,99)),IIF((sub_type=2),(unit*-1),unit),0))" +
                "-SUM(IIF((atype in (2,6)),IIF((sub_type=8),(unit*-1),unit),0))))" +
                " from BuySell_products where p_num=" + SqlNum(num);
                // SUM without GROUP BY always yields one row, so ExecuteScalar gets either the
                // computed value or the 0 from IIf.
                return Oledbcomm.ExecuteScalar().ToString();
            }
            catch { 
                return "0"; 
            }
        }
        // 분류 로드
        public DataTable Db_load_gname()
        {
            try
            {
                // dt is a class field used by several load methods, so each call replaces it with
                // a new table. Tables returned earlier are not changed.
                dt = new DataTable("gname");
                // DISTINCT returns each igname once, in a single column.
                Oledbcomm.CommandText = "select DISTINCT igname from Item";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }catch(Exception err){ exception(err.ToString());}
            return dt;
        }
        //품목 Load
        public string[] Db_product_load(int num)
        {
            // Returns the 21 columns of one Products row in select order, e.g. r[0] pcode, r[6]
            // pstock_price and r[12] pdate. Entries stay null when no row matches, unlike
            // Db_office_load, which pre-fills empty strings.
            string[] r = new string[21];
            try
            {
                // cstr turns the price and quantity columns into text inside the query, so their
                // string form comes from the database.
                Oledbcomm.CommandText = "select pcode,pname,c_num,pstandard,pdstandard,punit,cstr(pstock_price),cstr(psale_price),cstr(pretail_price),cstr(pright_unit),pinfo,";
                Oledbcomm.CommandText += "pstatus,pdate,num,t_num,prate,prate_option,padd_unit,pact,ptype,pbacode";
                Oledbcomm.CommandText += " from Products where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        for (int i = 0; i < 21; i++)
                        {
                    
                            // pdate is found by column name and, when not empty, cut to
                            // yyyy-MM-dd. Every other column keeps its ToString form, where a
                            // database null becomes "".
                            if (Oledbreader.GetName(i) == "pdate" && Oledbreader["pdate"].ToString() != "") r[i] = Oledbreader.GetDateTime(i).ToString("u").Substring(0, 10);
                            else r[i] = Oledbreader[i].ToString();
                        }
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                Oledbreader.Close();
            }
            catch (Exception err) { exception(err.ToString()); }
            return r;
        }
        //Office 정보 Load
        public string[] Db_office_load(int num)
        {
            // The 30 slots are filled with empty strings first, so a missing Office row yields ""
            // everywhere rather than nulls.
            string[] r = new string[30];
            for (int i = 0; i < r.Length; i++){r[i] = "";}
            try
            {
                // Indexes follow this select order, not the parameter order of Db_office_input:
                // r[0] ocode, r[1] onames, r[2] otype and r[13] olimit_price as text.
                Oledbcomm.CommandText = "select ocode,onames,otype,u_num,oname,ophone,oserial,ocellphone,ofax,oemail,ohomepage,oaddress1,oaddress2,";
                Oledbcomm.CommandText += "cstr(olimit_price),ooption1,ooption2,plevel,tcate_use,opass,obank,obanknumber,obankowner,obacode,memos,zipcode,onamed,use_type, ";
                Oledbcomm.CommandText += "commision, price_sell, price_buy from Office where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        for (int i = 0; i < 30; i++)
                        {
                            r[i] = Oledbreader[i].ToString();
                        }
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                Oledbreader.Close();
            }
            catch (Exception err) { exception(err.ToString()); }
            Oledbreader.Close();
            return r;
        }
        public string Db_office_email_load(string num)
        {
            // Returns the oemail of one Office row. ExecuteScalar gives null when no row matches,
            // so ToString throws; that case, like a SqlNum rejection, goes to exception and
            // returns "".
            try
            {
                Oledbcomm.CommandText = "select oemail from Office where num=" + SqlNum(num);
                return Oledbcomm.ExecuteScalar().ToString();
            }
            catch (Exception err) { exception(err.ToString()); }
            return "";
        }
        //유저 정보 Load
        public string[] Db_user_load(int num)
        {
            // The 32 slots are one per selected column: r[2] is part_num, r[9] udate, r[14]
            // zipcode and r[31] chk_tax_accident. Entries stay null when no row matches.
            string[] r = new string[32];
            try
            {
                Oledbcomm.CommandText = "select ucode, upass, part_num, uname, uphone, ucellphone, uaddress1, uaddress2, uresno, udate, act,ulevel,ustatus,umemo,zipcode,";
                Oledbcomm.CommandText += "stype, price, amount, sstep, odate, sdate, family_count, account, email, bank_nm, base_pay, position_pay, tax_income, ";
                Oledbcomm.CommandText += "chk_tax_health, chk_tax_pension, chk_tax_employ, chk_tax_accident ";
                Oledbcomm.CommandText += "from Users where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        for (int i = 0; i < r.Length; i++)
                        {
                            r[i] = Oledbreader[i].ToString();
                        }
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                Oledbreader.Close();
            }
            catch (Exception err) { exception(err.ToString()); }
            return r;
        }
        //파트명 정보 load
        public string[] Db_upart_load(int num)
        {
            // The three entries are part_code, part_name and part_content, and they stay null when
            // no Part row has this num.
            string[] r = new string[3];
            try
            {
                Oledbcomm.CommandText = "select part_code,part_name,part_content from Part where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            r[i] = Oledbreader[i].ToString();
                        }
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                Oledbreader.Close();
            }
            catch (Exception err) { exception(err.ToString()); }
            return r;
        }
        //Bank 정보 Load
        public string[] Db_bank_load(int num)
        {
            // The six entries follow the select order: bacode, baname, banumber, baurl, baact and
            // person.
            string[] r = new string[6];
            try
            {
                Oledbcomm.CommandText = "select bacode,baname,banumber,baurl,baact,person from Bank where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        for (int i = 0; i < 6; i++)
                        {
                            r[i] = Oledbreader[i].ToString();
                        }
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                Oledbreader.Close();
            }
            catch (Exception err) { exception(err.ToString()); }
            return r;
        }
        //Card 정보 Load
        public string[] Db_card_load(int num)
        {
            // The three entries are bacode, baname and baamount from the Card row with this num.
            string[] r = new string[3];
            try
            {
                Oledbcomm.CommandText = "select bacode,baname,baamount from Card where num=" + num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            r[i] = Oledbreader[i].ToString();
                        }
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                Oledbreader.Close();
            }
            catch (Exception err) { exception(err.ToString()); }
            return r;
        }

        //사원 Load
        public DataTable Db_load_user()
        {
            // The blank row with num "0" is added before Fill, so it is always the first row and
            // the Users rows follow it. Fill matches the uname and num result columns to the
            // existing string columns by name.
            dt = new DataTable("result");
            dt.Columns.Add("uname");
            dt.Columns.Add("num");
            DataRow dr = dt.NewRow();
            dr["uname"] = "";
            dr["num"] = "0";
            dt.Rows.Add(dr);
            try
            {
                Oledbcomm.CommandText = "select uname,num from Users";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                return dt;
            }catch(Exception err){ exception(err.ToString());}
            return dt;
        }
        //판매정책 Load
        public DataTable Db_load_group()
        {
            // Returns mg_name and num for every Margin_group row, or the empty table on error.
            dt = new DataTable("group");
            try
            {
                Oledbcomm.CommandText = "select mg_name,num from Margin_group";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                return dt;
            }
            catch (Exception err) { exception(err.ToString()); }
            return dt;
        }
        public string[] Db_load_cardname(string _num)
        {
            // Both entries start as "", so an unknown card or a rejected num leaves empty strings.
            string[] r = new string[2]{"","" };
            try
            {
                Oledbcomm.CommandText = "select baname,baamount from Card where num=" + SqlNum(_num);
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        r[0] = Oledbreader[0].ToString();
                        r[1] = Oledbreader[1].ToString();
                     }catch(Exception err){exception(err.ToString());}
                }
                Oledbreader.Close();
            }catch(Exception err){exception(err.ToString());}
            return r;
        }
        public DataTable Db_load_num(string str, string table, string column)
        {
            // Finds the highest value of column in table that starts with str, one row per value
            // length. Grouping by len matters because text compares character by character. With
            // prefix A and values A9 and A10, a plain max gives A9, while the grouped result has
            // A9 for length 2 and A10 for length 3. Only str is a parameter; table and column are
            // placed into the SQL as given.
            dt = new DataTable("_num");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@str", str);
                Oledbcomm.CommandText = "select max(" + column + ") from " + table + " where " + column + " like @str+'%' group by len(" + column + ")";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                return dt;
            }
            catch (Exception err) { exception(err.ToString()); }
            return dt;
        }

        // 은행 load : select 문
        public DataTable Db_load_bank()
        {
            dt = new DataTable("bank");
            try
            {
                // The first column joins baname and banumber with " : " for display, and the
                // second carries bacode.
                Oledbcomm.CommandText = "select baname+' : '+banumber, bacode from Bank";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }catch(Exception err){ exception(err.ToString());}
            return dt;
        }
        public DataTable Db_load_upart()
        {
            // Returns part_name and num for every Part row, in a table named u_num.
            dt = new DataTable("u_num");
            try
            {
                Oledbcomm.CommandText = "select part_name,num from Part";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
            }catch(Exception err){ exception(err.ToString());}
            return dt;
        }

        //메인화면 거래처명옆에 미수한도,매입한도 표시
        public string[] Db_load_office_data(string o_num)
        {
            // Returns six strings for one partner: [0] olimit_price, [1] ophone, [2] ofax and [3]
            // the last trade date. [4] and [5] hold the two values from nright_ngive or
            // nright_ngive2, in swapped order. Entries that are not reached stay null.
            bool flag = false;
            long o_num1 = 0;
            string[] o_data = new string[6];
            string[] sum_data = new string[2];

            // o_num may come as "12,5": the first part is the partner num and the second is passed
            // on as o_num1 to nright_ngive2.
            if (o_num.Split(new char[] { ',' }).Length == 2) // 0 : o_num, 1 : o_num1
            {
                flag = true;
                o_num1 = ConvertInt64(o_num.Split(new char[] { ',' })[1]);
                o_num = o_num.Split(new char[] { ',' })[0];
            }
            try
            {
                Oledbcomm.CommandText = "select olimit_price, ophone, ofax from Office where num=" + SqlNum(o_num);
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        o_data[0] = Oledbreader["olimit_price"].ToString();
                        o_data[1] = Oledbreader["ophone"].ToString();
                        o_data[2] = Oledbreader["ofax"].ToString();
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                Oledbreader.Close();

                //최종 거래일
                Oledbcomm.CommandText = "select adate from BuySell where num=(select max(num) from BuySell where atype<3 and o_num=" + SqlNum(o_num) + ")";
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        // A null adate makes GetDateTime throw. The inner catch reports it and
                        // leaves o_data[3] null.
                        o_data[3] = Oledbreader.GetDateTime(0).ToString("u").Substring(0, 10);
                    }
                    catch (Exception err) { exception(err.ToString()); }
                }
                Oledbreader.Close();
                // 미수, 미지급
                if (flag) sum_data = nright_ngive2(o_num, o_num1);
                else sum_data = nright_ngive(o_num, "");
                // o_data[4] takes the second returned value and o_data[5] the first.
                o_data[4] = sum_data[1];
                o_data[5] = sum_data[0];
            }
            catch (Exception err) { exception(err.ToString()); }
            return o_data;
        }

        // SQL에 그대로 붙이는 값은 숫자(또는 True/False)만 허용
        private static string SqlNum(string value)
        {
            // Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(value)) return value;
            decimal number;
            bool flag;
            // Accepts invariant-culture decimals with optional surrounding spaces, a leading sign
            // and a decimal point. "42", " -3.5 " and "0.25" pass, while "1,000", "1e3" and "$5"
            // fail because thousands separators, exponents and currency symbols are not allowed.
            // The original string is returned, not the parsed number, so its spaces also go into
            // the SQL.
            if (decimal.TryParse(value, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out number)) return value;
            // bool.TryParse accepts "True" or "False" in any letter case, so those can be spliced
            // as Boolean literals.
            if (bool.TryParse(value, out flag)) return value;
            // Anything else throws ArgumentException. Each method above calls SqlNum inside a try,
            // so a rejection turns a save into false and a load into its default result.
            throw new ArgumentException("invalid numeric value: " + value);
        }

        // SQL 문자열 안의 작은따옴표 처리
        private static string SqlText(string value)
        {
            // null becomes an empty string and each single quote is doubled, so it's becomes it''s
            // and can sit between the quotes the caller adds.
            return (value ?? "").Replace("'", "''");
        }
    }
}
