/*
 * Brings an existing OleDb database up to the schema and data this program expects by running
 * numbered upgrade steps in ascending order. ChecK_db_version reads the stored number from the
 * Check_db table into the shared version field. When that read fails, it creates the table at
 * 10000. It then runs each block whose threshold is above the current number. Every block works
 * through the shared Oledbcomm command on Oledbconn and then calls version_up, which writes the
 * new number to Check_db and to the field so that the next comparison sees it. Steps 10001 to
 * 10003 end the run on failure, while the later steps report errors through exception and carry
 * on.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows;

namespace selvalin {
    public partial class DBCONN {

        #region// DB 테이블 버전 수정하는 거
        /// <summary>
        /// DB 테이블 버전 수정하는 거
        /// </summary>
        public bool ChecK_db_version() {
            // A new command replaces the shared Oledbcomm and is bound to Oledbconn, which must
            // already be open because nothing here opens it. Every SQL statement below, and
            // version_up too, reuses this one command by changing its CommandText.
            Oledbcomm = new OleDbCommand();
            Oledbcomm.Connection = Oledbconn;
            Oledbcomm.CommandText = "select ver from Check_db";
            // The field is reset before the read so that a stale value from an earlier call cannot
            // let any step be skipped.
            version = 0;
            try
            {
                // ExecuteScalar returns the first column of the first row. When Check_db exists
                // but is empty, it returns null and ToString throws. That case lands in the catch
                // below, just as a missing table does.
                version = ConvertInt64(Oledbcomm.ExecuteScalar().ToString());
            }
            catch
            {
                // This is the first-run path. It creates Check_db and seeds it with 10000. Each
                // statement has its own try, so if the table already exists (the empty-table
                // case), the failed CREATE is reported and the INSERT still runs.
                try
                {
                    Oledbcomm.CommandText = "CREATE TABLE Check_db ( ver long )";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                try
                {
                    Oledbcomm.CommandText = "insert into Check_db(ver) values(10000)";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                // The field is set to 10000 whether or not the create and insert succeeded. Every
                // numbered block from 10001 upward therefore runs on this call.
                version = 10000;
            }
            // In the first three steps, a failure returns false at once. No later block runs, and
            // Check_db keeps the last completed number, so the next call starts again from the
            // step that failed. The number rises by one per success: a database at 10001 skips
            // this block and runs 10002.
            if (version < 10001)
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Office ADD zipcode string(8)";
                    Oledbcomm.ExecuteNonQuery();
                    // version_up sits inside the try, so the number only advances when the ALTER
                    // succeeds.
                    version_up(10001);
                }
                catch
                {
                    return false;
                }
            }
            if (version < 10002)
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Admin ADD zipcode string(8)";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10002);
                }
                catch
                {
                    return false;
                }
            }
            if (version < 10003)
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Users ADD zipcode string(8)";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10003);
                }
                catch
                {
                    return false;
                }
            }
            if (version < 10004)
            {
                try
                {
                    // The table and its index on (p_num, o_num) are created in one try. If the
                    // CREATE throws, for example because the table already exists, the index
                    // statement is skipped and the number does not advance here.
                    Oledbcomm.CommandText = "CREATE TABLE Last_price (num autoincrement, p_num long ,o_num long,p_type string(10),unit long,l_price currency,keyindex long, list_num long,adate date)";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "CREATE INDEX pp ON Last_price(p_num,o_num)";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10004);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            // From this step to 10029, a failure is reported and the block's version_up is
            // skipped, but the run continues. A later block that succeeds writes a higher number,
            // so the failed step is not attempted again on a later call.
            if (version < 10005)
            {
                try
                {
                    // This changes one Item row, the one with num 5, setting its iuact to 4. It
                    // does nothing if that row is absent.
                    Oledbcomm.CommandText = "update Item set iuact=4 where num=5";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10005);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10006)
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Tran_office ADD zipcode string(8)";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10006);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10007)
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Tax_office ADD zipcode string(8)";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10007);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10008)
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE BuySell_products ADD pmemo MEMO";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10008);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            // The threshold is 10010, so a database stored at 10008 or 10009 runs this block.
            // Thresholds do not have to be consecutive; each block only checks that the stored
            // number is below its own.
            if (version < 10010)
            {
                try
                {
                    // The first string ends with a comma and the second continues the column list.
                    // Together they form one ALTER that adds eight New_tax columns.
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ADD monames STRING(50), moname STRING(20), moserial STRING(15), ";
                    Oledbcomm.CommandText += " mooption1 STRING(30), mooption2 STRING(40), mzipcode STRING(8), moaddress1 STRING(70), moaddress2 STRING(50)";
                    Oledbcomm.ExecuteNonQuery();
                    // The new Orders.state column is filled with 0 right after it is added, so
                    // existing orders do not keep a null state.
                    Oledbcomm.CommandText = "ALTER TABLE Orders ADD state int";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "UPDATE Orders SET state=0";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10010);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10011)
            {
                try
                {
                    // The update names both tables with no join condition, so each New_tax row
                    // takes its company fields from Admin. It fills the columns added in the 10010
                    // block, so it has to run after that block.
                    Oledbcomm.CommandText = "UPDATE New_tax,Admin set monames=company_name, moname=president, moserial=serial,mooption1=cate1,mooption2=cate2,";
                    Oledbcomm.CommandText += "mzipcode=zipcode,moaddress1=address1,moaddress2=address2";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10011);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10012)//매출 중 카드 이용 내역 불명 수정
            {
                try
                {
                    // The new BuySell.tran column is set to 0 on every existing row straight after
                    // the ALTER, giving old rows a defined value.
                    Oledbcomm.CommandText = "ALTER TABLE BuySell ADD tran int";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "update BuySell SET tran=0";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10012);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10013)//발주 재고매입단가 오류
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE inout ADD relation int";
                    Oledbcomm.ExecuteNonQuery();
                    // The join on inout.i_num = Item.num copies each item's irelative into the new
                    // relation column. inout rows with no matching Item keep a null relation,
                    // because the inner join does not reach them.
                    Oledbcomm.CommandText = "update inout inner join Item on inout.i_num=Item.num set inout.relation=Item.irelative";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10013);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10014)//call 테이블 charge 컬럼값 오류
            {
                try
                {
                    // Rows whose charge is null get 0. Rows that already have a value are left as
                    // they are.
                    Oledbcomm.CommandText = "update call set charge=0 where charge is null";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10014);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10015)//경비 단가 컬럼값 오류
            {
                try
                {
                    // For BuySell_products rows whose sub_type is 9, 11 or 12, stock_price is set
                    // to 0. Other rows are not touched.
                    Oledbcomm.CommandText = "update BuySell_products set stock_price=0 where sub_type in (9,11,12)";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10015);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10016)
            {
                try
                {
                    // This step changes no tables; it only raises the stored number to 10016.
                    version_up(10016);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10017)//call 테이블 charge 컬럼값 오류
            {
                try
                {
                    // This repeats the 10014 update for databases that passed that step without it
                    // taking effect. Running it twice is harmless, because rows already set to 0
                    // no longer match "is null".
                    Oledbcomm.CommandText = "update Call set charge=0 where charge is null";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10017);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10018)//제품삭제시 규격이 널이면 자동으로 널 표기 연산안됨
            {
                try
                {
                    // Null pdstandard and pstandard values become empty strings, so code that
                    // concatenates or compares these columns never receives null from Products.
                    Oledbcomm.CommandText = "update Products set pdstandard='' where pdstandard is null";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "update Products set pstandard='' where pstandard is null";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10018);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }            
            if (version < 10019)
            {
                try
                {
                    // This deletes BuySell_products rows that have atype 93 and a unit of 0.
                    Oledbcomm.CommandText = "delete from BuySell_products where atype=93 and unit=0";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10019);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10020)
            {
                try
                {
                    // Office rows with no otype receive 2. Rows that already have a type keep it.
                    Oledbcomm.CommandText = "update Office set otype=2 where otype is null";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10020);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10021)
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Office ADD onamed string(50)";
                    Oledbcomm.ExecuteNonQuery();
                    // The new onamed column starts as a copy of each row's onames.
                    Oledbcomm.CommandText = "update Office set onamed=onames";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10021);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10022)
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Orders ADD manager string(10)";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10022);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10023)
            {
                try
                {
                    try
                    {
                        // This step touches no data. It lets the Windows Forms message loop
                        // process pending messages, catching and reporting any error, and then
                        // records 10023.
                        System.Windows.Forms.Application.DoEvents();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                    version_up(10023);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10025)//전자세금 000013번등록
            {
                try
                {
                    // sbill_seq is added and set to 0 on every row, then Admin gets web_id.
                    // Because all three statements share one try, a failure in the third leaves
                    // the number unchanged even though New_tax has already been altered.
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ADD sbill_seq long";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "update New_tax set sbill_seq=0";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "ALTER TABLE Admin ADD web_id string(20)";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10025);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10026)//전자계산서 격리 bill_type 확인
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ADD  BILL_TYPE string(2), MOD_CODE STRING(2)";
                    Oledbcomm.ExecuteNonQuery();
                    // The order matters. Every row first gets BILL_TYPE '01' and MOD_CODE '00',
                    // and then only rows with tax_option 3 are overwritten to '03'. Running these
                    // in reverse order would reset those rows back to '01'.
                    Oledbcomm.CommandText = "update New_tax set BILL_TYPE='01', MOD_CODE='00'";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "update New_tax set BILL_TYPE='03' where tax_option=3";
                    Oledbcomm.ExecuteNonQuery();
                    version_up(10026);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10027)//전자계산서 등록
            {
                try
                {
                    // These are the same three statements as the 10025 block, but each sits in its
                    // own try. A column that already exists raises an error that is only reported,
                    // so the remaining statements still run and 10027 is recorded.
                    try
                    {
                        Oledbcomm.CommandText = "ALTER TABLE New_tax ADD sbill_seq long";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                    try
                    {
                        Oledbcomm.CommandText = "update New_tax set sbill_seq=0";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                    try
                    {
                        Oledbcomm.CommandText = "ALTER TABLE Admin ADD web_id string(20)";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                    version_up(10027);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10028)
            {
                try
                {
                    try
                    {
                        // This adds seven columns at once; the trailing semicolon is part of the
                        // command text. The two updates that follow set defaults on every row and
                        // then mark rows with sbill_seq above 0 as company_state 1 with stat_code
                        // '00'. That order lets the second update override the first.
                        Oledbcomm.CommandText = "ALTER TABLE New_tax ADD issu_id string(24), issu_seqno string(24), company_state long, bfo_issu_seqno string(24), bfo_issu_id string(24), stat_code string(2), tax_option_sub long;";
                        Oledbcomm.ExecuteNonQuery();
                        Oledbcomm.CommandText = "update new_tax set tax_option_sub=0, company_state=0, stat_code='';";
                        Oledbcomm.ExecuteNonQuery();
                        Oledbcomm.CommandText = "update new_tax set company_state=1, stat_code='00' where sbill_seq>0;";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                    try
                    {
                        // issu_seqno is cleared to an empty string in a try of its own, so it
                        // still runs when the ALTER above failed because the columns already
                        // existed.
                        Oledbcomm.CommandText = "update New_tax set issu_seqno=''";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                    try
                    {
                        Oledbcomm.CommandText = "ALTER TABLE Admin ADD web_id string(20)";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        exception(ex.ToString());
                    }
                    version_up(10028);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 10029)
            {
                try
                {
                    try
                    {
                        Oledbcomm.CommandText = "ALTER TABLE New_tax DROP MOD_CODE";
                    }
                    catch
                    {
                    }
                    
                    // MODY_CODE is added and set to '00' on every New_tax row. From this block
                    // onward, where version_up sits outside the try, the number advances even when
                    // the SQL fails.
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ADD MODY_CODE STRING(2)";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "update New_tax set MODY_CODE='00'";
                    Oledbcomm.ExecuteNonQuery();                    
                    version_up(10029);
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
            }
            if (version < 20030)//START date 2014-12-15
            {
                try
                {
                    // Orders_products gains amount, price and tax columns plus list_num and pmemo.
                    // A failure is only reported, and version_up below still records 20030.
                    Oledbcomm.CommandText = "ALTER TABLE Orders_products ADD amount MONEY,supply_price MONEY,tax_price MONEY,list_num SMALLINT, pmemo text(50)";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20030);
            }

            if (version < 20031)//20141203 일정 버전 임시로..
            {
                try
                {
                    // This creates the Diary_view schedule table with an autoincrement UniqueID.
                    // If the table already exists, the CREATE error is reported and the step still
                    // counts as done.
                    Oledbcomm.CommandText = "CREATE TABLE Diary_view (UniqueID autoincrement, Type int, StartDate datetime, EndDate datetime, AllDay int, Subject text(50), Description memo, Status int, Label int, ResourceID long, Alarm string(5))";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20031);
            }

            if (version < 20032)//20141208 리베이트율 추가
            {
                try
                {
                    // use_type and commision are added to Office, and then every row is set to '0'
                    // and 0 so that existing rows start from a defined value.
                    Oledbcomm.CommandText = "ALTER TABLE  Office ADD  use_type STRING(1),  commision double";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "UPDATE Office SET use_type='0', commision=0";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20032);
            }

            if (version < 20033)//20141217
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE  Tran_office ADD email STRING(20);";
                    Oledbcomm.ExecuteNonQuery();
                    // Both ALTERs share one try. If the Tran_office email column already exists,
                    // the Tran columns are not added in this step.
                    Oledbcomm.CommandText = "ALTER TABLE  Tran ADD  issu_seqno string(24), stat_code string(1), issu_id string(24), company_state long, supply_price MONEY, tax_price MONEY, nright_price MONEY, right_price MONEY, total_nright_price MONEY";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20033);
            }
            if (version < 20034)//START date 2015-01-11
            {
                try
                {
                    // This runs the same ALTER as the 20030 block. Where those columns already
                    // exist, the failure is reported and 20034 is still recorded.
                    Oledbcomm.CommandText = "ALTER TABLE Orders_products ADD amount MONEY,supply_price MONEY,tax_price MONEY,list_num SMALLINT, pmemo text(50)";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20034);
            }
            if (version < 20036)//START date 2015-02-04 직원급여 항목
            {
                try
                {
                    // Backticks quote each identifier in the column list. sdate is two characters
                    // long, and the update below sets it to '01'.
                    Oledbcomm.CommandText = "ALTER TABLE Users ADD `stype` string(1),  `price` MONEY,  `amount` MONEY,  `sstep` int,  `odate` string(10),  `sdate` string(2) ,  `family_count` int ,  `account` string(50),  `email` string(50)";
                    Oledbcomm.ExecuteNonQuery();
                    // This fills rows whose new sdate is still null or an empty string. A freshly
                    // added column is null, so both cases are matched.
                    Oledbcomm.CommandText = "UPDATE Users SET stype='a', price=0, amount=0, sstep=0,sdate='01',family_count=0 where sdate is null or sdate=''";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20036);
            }
            if (version < 20039)//전자세금신고 직인 스템프 저장
            {
                try
                {
                    // stamp_image is a LONGBINARY column that holds raw bytes in the Admin row.
                    // memos then receives a fixed default text.
                    Oledbcomm.CommandText = "ALTER TABLE Admin ADD memos string(10), stamp_image LONGBINARY";
                    Oledbcomm.ExecuteNonQuery();
                    // The same applies here: memos is null right after the ALTER, so both cases are matched.
                    Oledbcomm.CommandText = "UPDATE Admin SET memos='메모' where memos is null or memos=''";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20039);
            }
            if (version < 20040)//제품별 개별 메모
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Tran_products ADD memos string(100)";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20040);
            }
            if (version < 20041)//20150520 일정 버전 임시로..
            {
                try
                {
                    // This repeats the Diary_view creation from the 20031 block. When the table is
                    // already there, only the error report results.
                    Oledbcomm.CommandText = "CREATE TABLE Diary_view (UniqueID autoincrement, Type int, StartDate datetime, EndDate datetime, AllDay int, Subject text(50), Description memo, Status int, Label int, ResourceID long, Alarm string(5))";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20041);
            }
            if (version < 20042)//20151008 일정 확인일자 0000-00-.. 인항목 삭제
            {
                try
                {
                    // This deletes call rows whose atype is between 1 and 5 and whose keyindex is
                    // -1. Other call rows are kept.
                    Oledbcomm.CommandText = "DELETE FROM call where atype in (1,2,3,4,5) AND keyindex=-1";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20042);
            }
            if (version < 20043)//20151116 이메일, 제품 smpl 칼럼 문자열 길이 변경
            {
                try
                {
                    // ALTER COLUMN changes an existing column's declared length: email becomes 50
                    // characters and p_standard becomes 60. Both statements share one try, so if
                    // the first fails the second is skipped.
                    Oledbcomm.CommandText = "ALTER TABLE Tran_office ALTER COLUMN email string(50);";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "ALTER TABLE Tran_products ALTER COLUMN p_standard string(60);";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20043);
            }
            if (version < 20044)//20151119 직원급여 - 신고연월, 국민연금요율, 건강보험요율, 고용보험요율, 노인장기보험요율, 산재보험요율, 고용부담금요율 컬럼추가
            {
                try
                {
                    // An Admin ALTER that fails, for example because the columns already exist, is
                    // swallowed without a report so that the rest of this step still runs.
                    try
                    {
                        Oledbcomm.CommandText = "ALTER TABLE Admin ADD salary_date int, rate_pension_A decimal(10,4), rate_pension_B decimal(10,4), rate_health_A decimal(10,4), rate_health_B decimal(10,4), rate_employ_A decimal(10,4), rate_employ_B decimal(10,4), rate_long_A decimal(10,4), rate_long_B decimal(10,4), rate_accident_A decimal(10,4), rate_accident_B decimal(10,4), rate_employ2_A decimal(10,4), salary_bank_num int;";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    catch { }

                    // This sets the *_A rate columns on every Admin row to fixed values, including
                    // 0 for rate_employ2_A. The *_B columns are not assigned here.
                    Oledbcomm.CommandText = @"
                    UPDATE Admin
                        set rate_pension_A = 4.500, 
                        rate_health_A = 3.060,
                        rate_employ_A =0.650, 
                        rate_long_A = 6.550, 
                        rate_accident_A = 0.600,
                        rate_employ2_A = 0;";
                    Oledbcomm.ExecuteNonQuery();

                    // com_code is a general code table keyed by an autoincrement num.
                    // group_code_id and code_id are required, and upt_time is a timestamp column.
                    // The 20049 step later copies Part and Category entries into it.
                    Oledbcomm.CommandText = @"
                          CREATE TABLE com_code (
                          `num` autoincrement ,
                          `group_code_id` string(50) NOT NULL ,
                          `code_id` string(50) NOT NULL ,
                          `group_code_nm` string(50),
                          `code_nm1` string(50),
                          `code_nm2` string(50),
                          `code_nm3` string(50),
                          `sort` long,
                          `up_group_code_id` string(50),
                          `up_code_id` string(50),
                          `etc1` string(50),
                          `etc2` string(255),
                          `etc3` string(255),
                          `useyn` string(50),
                          `upt_time` timestamp,
                          PRIMARY KEY (`num`)
                        );
                    ";
                    Oledbcomm.ExecuteNonQuery();

                    // This seeds com_code with one TaxFree group entry, code '001', sort 1 and
                    // useyn 'Y'. The other optional columns are null.
                    Oledbcomm.CommandText = @"
                        INSERT INTO com_code( group_code_id,code_id,group_code_nm,code_nm1,code_nm2,code_nm3,sort,up_group_code_id,up_code_id,etc1,etc2,etc3,useyn)
                        VALUES('TaxFree','001','비과세','항목1',null,null,1,null,null,null,null,null,'Y');                    ";
                    Oledbcomm.ExecuteNonQuery();

                    Oledbcomm.CommandText = @"ALTER TABLE Users ADD bank_nm string(50), base_pay long, position_pay long , tax_income long, chk_tax_health string(2), chk_tax_pension string(2), chk_tax_employ string(2), chk_tax_accident string(2)";
                    Oledbcomm.ExecuteNonQuery();

                    // Defaults go only to Users rows whose base_pay is still null, which after the
                    // ALTER above means the existing rows. The four chk_tax_* flags start at '1'.
                    Oledbcomm.CommandText = @"
                    UPDATE Users
                        set base_pay = 0, 
                        position_pay = 0,
                        tax_income =0, 
                        chk_tax_health ='1', 
                        chk_tax_pension ='1', 
                        chk_tax_employ ='1', 
                        chk_tax_accident ='1'
                    where base_pay is null;";
                    Oledbcomm.ExecuteNonQuery();

                    // Any Users row whose account is exactly ")" has that value replaced by an
                    // empty string.
                    Oledbcomm.CommandText = @"
                    UPDATE Users
                        set account =''
                    where account = ')';";
                    Oledbcomm.ExecuteNonQuery();

                    // Users_Salary_List holds one row per salary record, linked to Users through
                    // users_num. It is the last statement in this try, so every statement above
                    // has to succeed before it runs.
                    Oledbcomm.CommandText = @"
                    CREATE TABLE Users_Salary_List(
                        `num` autoincrement,
                        `users_num` int,
                        `salary_date` datetime,
                        `work_day` int,
                        `work_extended` int,
                        `work_night` int,
                        `work_holiday` int,
                        `base_pay` long,
                        `position_pay` long,
                        `extended_pay` long,
                        `night_pay` long,
                        `holiday_pay` long,
                        `cost1` long,
                        `cost2` long,
                        `cost3` long,
                        `cost4` long,
                        `cost5` long,
                        `tax_income` long,
                        `tax_local` long,
                        `tax_health` long,
                        `tax_long_term` long,
                        `tax_pension` long,
                        `tax_employ` long,
                        `tax_accident` long,
                        `bigo` memo,
                        `payment_yn` string(3),
                        `inouts_num` int,
                        `tax_oth` long,
                        `up_date` string(7),
                        `mail_subject` string(100),
                        `mail_message` memo,
                        `mail_send_yn` string(3),
                        `oth_pay` long,
                          PRIMARY KEY (`num`)
                    );
                    ";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }

                version_up(20044);
            }

            if (version < 20045)//20151126 전자세금신고 직인 sms 전송 강제 2단계, 약식 강제 와 스팸 문구 저장
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Admin ADD sms_check_tax string(2), sms_check_fax string(2), sms_contents1 string(200),sms_contents2 string(200),sms_contents3 string(200),sms_contents4 string(200),sms_contents_fax string(200), sms_send_tax string(30), sms_send_fax string(30)";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "update Admin SET sms_check_tax='0', sms_check_fax='0' where sms_check_tax='';";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20045);
            }
            if (version < 20047)//New_tax에 사업자.주소, 공급받은자.사업자,주소 칼럼길이 늘림, email 칼럼 추가
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ALTER COLUMN tax_number string(20);";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ALTER COLUMN oaddress1 string(200);";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ALTER COLUMN moaddress1 string(200);";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ADD oemail string(50);";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "ALTER TABLE New_tax ADD moemail string(50);";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20047);
            }

            if (version < 20048)//Orders에 문서번호 칼럼 추가, 전송상태 칼럼 추가, 회신상태 칼럼 추가
            {
                try
                {
                    // The failure of this ALTER is swallowed without a report, and 20048 is
                    // recorded either way.
                    Oledbcomm.CommandText = "ALTER TABLE Orders ADD mail_num long,mail_snd_stat string(2),mail_rcv_yn string(1),mail_num_2 long,mail_snd_stat_2 string(2),mail_rcv_yn_2 string(1);";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch { }

                version_up(20048);
            }

            if (version < 20049)//카테고리, 부서, 회사설정의 오피스 관련 설정 값을 com_code테이블에 세팅.
            {
                try
                {
                    // This copies each distinct (part_code, part_name) pair from Part into
                    // com_code under the group 'Part'. Each inserted row receives a new
                    // autoincrement num, which the statements below use as the new department key.
                    Oledbcomm.CommandText = @"
                        INSERT INTO com_code
                        ( 
                            group_code_id
                            , code_id
                            , group_code_nm
                            , code_nm1
                            , sort
                            , useyn
                        )
                        SELECT 
                            'Part' AS group_code_id
                            , part_code AS code_id
                            , '부서' AS group_code_nm
                            , part_name as code_nm1
                            , 1 AS sort
                            , 'Y' AS useyn
                        FROM Part
                        group by part_code, part_name;";
                    Oledbcomm.ExecuteNonQuery();

                    Oledbcomm.CommandText = "ALTER TABLE Part ADD temp_num int;";
                    Oledbcomm.ExecuteNonQuery();
                    // The order matters. temp_num records the com_code num for each Part row by
                    // matching code and name, and Users.part_num is then rewritten to that num
                    // before temp_num is dropped. For example, a Part row with num 3 whose pair
                    // landed in com_code as num 12 moves its users from 3 to 12.
                    Oledbcomm.CommandText = @"update Part as A 
                        left outer join com_code AS B
                            on A.part_code = B.code_id
                            and A.part_name = B.code_nm1
                        set A.temp_num = B.num;";
                    Oledbcomm.ExecuteNonQuery();

                    // Because this is a left outer join, a Users row whose part_num matches no
                    // Part row receives that Part side's null temp_num.
                    Oledbcomm.CommandText = @"update Users as A 
                        left outer join Part AS B
                            on A.part_num = B.num
                        set A.part_num = B.temp_num;";
                    Oledbcomm.ExecuteNonQuery();

                    Oledbcomm.CommandText = "ALTER TABLE Part DROP COLUMN temp_num;";
                    Oledbcomm.ExecuteNonQuery();
                    
                    // Categories follow the same steps as Part: distinct (ccode, cname) pairs go
                    // into com_code under 'Category', Category.temp_num holds the new num, and
                    // Products.c_num is remapped before temp_num is dropped. All of this is in one
                    // try, so a failure stops the rest of this step.
                    Oledbcomm.CommandText = @"
                        INSERT INTO com_code
                        ( 
                            group_code_id
                            , code_id
                            , group_code_nm
                            , code_nm1
                            , sort
                            , useyn
                        )
                        SELECT 
                            'Category' AS group_code_id
                            , ccode AS code_id
                            , '상품분류' AS group_code_nm
                            , cname as code_nm1
                            , 1 AS sort
                            , 'Y' AS useyn
                        FROM Category 
                        group by ccode, cname;";
                    Oledbcomm.ExecuteNonQuery();
                    
                    Oledbcomm.CommandText = "ALTER TABLE Category ADD temp_num int;";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = @"update Category as A 
                        left outer join com_code AS B
                            on A.ccode = B.code_id
                            and A.cname = B.code_nm1
                        set A.temp_num = B.num;";
                    Oledbcomm.ExecuteNonQuery();

                    Oledbcomm.CommandText = @"update Products as A 
                        left outer join Category AS B
                            on A.c_num = B.num
                        set A.c_num = B.temp_num;";
                    Oledbcomm.ExecuteNonQuery();

                    Oledbcomm.CommandText = "ALTER TABLE Category DROP COLUMN temp_num;";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }

                version_up(20049);
            }

            if (version < 20050)//orders 테이블에 저장하면 확인에 어려움이 있어 개별로 저장함
            {
                try
                {
                    // A second connection built from the same connection string reads the column
                    // schema, and the using block closes it. The DROP and ADD statements
                    // themselves still go through Oledbcomm on the main connection.
                    using (OleDbConnection conn_ = new OleDbConnection(Oledbconn.ConnectionString))
                    {
                        conn_.Open();
                        DataTable tbl = conn_.GetSchema("COLUMNS");
                        // GetSchema("COLUMNS") returns one row per table column. The filter
                        // matches only when Orders still has a mail_issu_seqno column, and
                        // otherwise this block changes nothing.
                        DataRow[] rows = tbl.Select("TABLE_NAME='Orders' AND COLUMN_NAME='mail_issu_seqno'");
                        if (rows.Length > 0)
                        {
                            // When the old columns exist, all six are dropped and then replaced by
                            // the six columns that start with mail_num. A failure on any DROP
                            // skips the remaining statements, and 20050 is still recorded.
                            Oledbcomm.CommandText = "ALTER TABLE Orders DROP mail_issu_seqno;";
                            Oledbcomm.ExecuteNonQuery();
                            Oledbcomm.CommandText = "ALTER TABLE Orders DROP mail_snd_stat;";
                            Oledbcomm.ExecuteNonQuery();
                            Oledbcomm.CommandText = "ALTER TABLE Orders DROP mail_rcv_yn;";
                            Oledbcomm.ExecuteNonQuery();
                            Oledbcomm.CommandText = "ALTER TABLE Orders DROP mail_issu_seqno_2;";
                            Oledbcomm.ExecuteNonQuery();
                            Oledbcomm.CommandText = "ALTER TABLE Orders DROP mail_snd_stat_2;";
                            Oledbcomm.ExecuteNonQuery();
                            Oledbcomm.CommandText = "ALTER TABLE Orders DROP mail_rcv_yn_2;";
                            Oledbcomm.ExecuteNonQuery();

                            Oledbcomm.CommandText = "ALTER TABLE Orders ADD mail_num long,mail_snd_stat string(2),mail_rcv_yn string(1),mail_num_2 long,mail_snd_stat_2 string(2),mail_rcv_yn_2 string(1);";
                            Oledbcomm.ExecuteNonQuery();
                        }
                    }
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20050);
            }
            if (version < 20052)//거래처 팩스번호 추가
            {
                try
                {
                    // A fax column of up to 20 characters is added to Tran_office. Existing rows
                    // get no value.
                    Oledbcomm.CommandText = "ALTER TABLE Tran_office ADD fax string(20);";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20052);
            }            
            if (version < 20053)//데이터 너무 크면 연결 못하는 문제 , UI 보기 설정 메뉴 추가
            {
                try
                {
                    // data_saver is added to Admin and then set to '0' on every Admin row.
                    Oledbcomm.CommandText = "ALTER TABLE Admin ADD data_saver string(2);";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "update Admin SET data_saver='0'";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20053);
            }
            if (version < 20055)//단가설정 .. 구매가, 판매가 선택
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Office ADD price_sell int, price_buy int;";
                    Oledbcomm.ExecuteNonQuery();
                    // price_sell and price_buy are int columns. The quoted '0' values are stored
                    // as 0 for every Office row.
                    Oledbcomm.CommandText = "update Office SET price_sell='0', price_buy='0';";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20055);
            }
            if (version < 20056)//제품 즐겨찾기 기능추가
            {
                try
                {
                    Oledbcomm.CommandText = "ALTER TABLE Products ADD bookmark string(1);";
                    Oledbcomm.ExecuteNonQuery();
                    // Every existing product starts with bookmark '0'.
                    Oledbcomm.CommandText = "update Products SET bookmark='0';";
                    Oledbcomm.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    exception(ex.ToString());
                }
                version_up(20056);
            }            
            // true is returned once every block has been attempted, even if steps from 10004
            // onward reported failures. Only the first three steps return false.
            return true;
        }
        #endregion

        /// <summary>
        /// Writes a step number to Check_db and the version field. It returns false and leaves the
        /// field at its previous value when the update throws, so a failed write does not move the
        /// field forward.
        /// </summary>
        bool version_up(long versions) {
            try
            {
                // The long is appended with its default formatting, so 20044 gives "update
                // Check_db set ver=20044". There is no WHERE clause, so every row of Check_db
                // receives the number.
                Oledbcomm.CommandText = "update Check_db set ver=" + versions;
                Oledbcomm.ExecuteNonQuery();
                // The field is assigned only after the write succeeds, so the next block's
                // comparison sees the number that was just stored.
                version = versions;
            }
            catch
            {
                return false;
            }
            return true;
        }
    }
}
