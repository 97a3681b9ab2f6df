/*
 * Stores and edits settlement records in an OLE DB database through the shared command, adapter
 * and reader members of DBCONN, and reads back balances and trade sheets. Every statement goes
 * through the one Oledbcomm, so each method clears its Parameters and sets CommandText just before
 * executing. OLE DB binds parameters by position, not by name, so the order of the AddWithValue
 * calls must match the order of the placeholders in the SQL text. Write methods catch exceptions,
 * pass the text to exception() and return false or a default value. Several delete methods read
 * the keyindex field, where -1 selects every row.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace selvalin
{
    public partial class DBCONN
    {
        #region 입력수정 및 조회

        /// <summary>
        /// Saves one settlement line from a string array: inout_call[0] picks the kind ('현금', '은행',
        /// '어음' or '카드'), and inout_call[16] holds the Call num to edit or is empty for a new row.
        /// Bill and card lines write a Call row and then a linked Inout row, while cash and bank
        /// lines write only Call. It returns true only when the last statement it runs affects
        /// exactly one row. An unknown kind matches no case and returns false.
        /// </summary>
        public bool Db_inout_call_input(String[]inout_call, Int64 keyindex_now)     //기본적인 정산 입력 및 수정
        {
            String ssql = "";
            String inout_values_tail = "";
            try
            {
                
                // The empty-to-"0" defaults are written into the caller's array, so the caller
                // sees them after the call. Index 3 is compared to "" as it stands, while index 4
                // is trimmed first, so a value of only spaces becomes "0" only for index 4.
                if (inout_call[3] == null || inout_call[3] == "")             inout_call[3] = "0";
                if (inout_call[4] == null || inout_call[4].Trim() == "")              inout_call[4] = "0";
                // An empty inout_call[16] means a new row and runs the inserts below. Any other
                // value, including null, runs the updates that target that num.
                if (inout_call[16] == "")
                {
                    // Every case that finds no single affected row breaks out of the switch and
                    // falls through to the final return false.
                    switch (inout_call[0].ToString())
                    {
                        case "현금":
                            // Clearing first drops the parameters left by the previous statement
                            // on the shared command. Without it, stale values would bind to this
                            // statement's placeholders by position.
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@atype", inout_call[1]);
                            Oledbcomm.Parameters.AddWithValue("@cdate", inout_call[2]);
                            Oledbcomm.Parameters.AddWithValue("@o_num", inout_call[3]);
                            Oledbcomm.Parameters.AddWithValue("@u_num", inout_call[4]);
                            Oledbcomm.Parameters.AddWithValue("@call_type", inout_call[6]);
                            Oledbcomm.Parameters.AddWithValue("@call_price", inout_call[7]);
                            ssql = "insert into Call(atype,cdate,o_num,u_num,keyindex,call_type,call_price) values(";
                            ssql += "@atype";
                            ssql += ",@cdate";
                            ssql += ",@o_num";
                            ssql += ",@u_num";
                            // keyindex_now is an Int64, so it is written into the SQL as a plain
                            // number and does not need a parameter.
                            ssql += "," + keyindex_now;
                            ssql += ",@call_type";
                            ssql += ",@call_price";
                            ssql += ")";
                            Oledbcomm.CommandText = ssql;
                            // ExecuteNonQuery returns the number of affected rows, so any count
                            // other than 1 reaches the break and gives false.
                            if (Oledbcomm.ExecuteNonQuery() == 1)
                            {                                 
                                return true;
                            }
                            break;
                        case "은행":
                            // For bank lines, indexes 8, 10 and 17 fill the out_num, in_num and
                            // charge columns, so an empty entry becomes "0" before it is bound.
                            if (inout_call[8] == "") inout_call[8] = "0";
                            if (inout_call[10] == "") inout_call[10] = "0";
                            if (inout_call[17] == "") inout_call[17] = "0";
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@atype", inout_call[1]);
                            Oledbcomm.Parameters.AddWithValue("@cdate", inout_call[2]);
                            Oledbcomm.Parameters.AddWithValue("@o_num", inout_call[3]);
                            Oledbcomm.Parameters.AddWithValue("@u_num", inout_call[4]);
                            Oledbcomm.Parameters.AddWithValue("@call_type", inout_call[6]);
                            Oledbcomm.Parameters.AddWithValue("@call_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@out_num", inout_call[8]);
                            Oledbcomm.Parameters.AddWithValue("@out_number", inout_call[9]);
                            Oledbcomm.Parameters.AddWithValue("@in_num", inout_call[10]);
                            Oledbcomm.Parameters.AddWithValue("@in_number", inout_call[11]);
                            Oledbcomm.Parameters.AddWithValue("@call_option", inout_call[12]);
                            Oledbcomm.Parameters.AddWithValue("@charge", inout_call[17]);
                            // The thirteen columns and twelve placeholders line up in order. The
                            // only column without a placeholder is keyindex, which is inserted as
                            // a literal.
                            ssql = "insert into Call(atype,cdate,o_num,u_num,keyindex,call_type,call_price,out_num,out_number,in_num,in_number,call_option,charge) values(";
                            ssql += "@atype";
                            ssql += ",@cdate";
                            ssql += ",@o_num";
                            ssql += ",@u_num";
                            ssql += "," + keyindex_now;
                            ssql += ",@call_type";
                            ssql += ",@call_price";
                            ssql += ",@out_num";
                            ssql += ",@out_number";
                            ssql += ",@in_num";
                            ssql += ",@in_number";
                            ssql += ",@call_option";
                            ssql += ",@charge";
                            ssql += ")";
                            Oledbcomm.CommandText = ssql;
                            if (Oledbcomm.ExecuteNonQuery() == 1)
                            {                                 
                                return true;
                            }
                            break;
                        case "어음":
                            // The column list stays open here so that in_num can be appended for
                            // call_type "23" before the values list begins.
                            ssql = "insert into Call(atype,cdate,o_num,u_num,keyindex,call_type,call_price,out_num,call_option";
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@atype", inout_call[1]);
                            Oledbcomm.Parameters.AddWithValue("@cdate", inout_call[2]);
                            Oledbcomm.Parameters.AddWithValue("@o_num", inout_call[3]);
                            Oledbcomm.Parameters.AddWithValue("@u_num", inout_call[4]);
                            Oledbcomm.Parameters.AddWithValue("@call_type", inout_call[6]);
                            Oledbcomm.Parameters.AddWithValue("@call_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@out_num", inout_call[5]);
                            Oledbcomm.Parameters.AddWithValue("@call_option", inout_call[8]);
                            if (inout_call[6] == "23")
                            {
                                ssql += ",in_num";
                                Oledbcomm.Parameters.AddWithValue("@in_num", inout_call[10]);
                            }
                            ssql += ") values(";
                            ssql += "@atype";
                            ssql += ",@cdate";
                            ssql += ",@o_num";
                            ssql += ",@u_num";
                            ssql += "," + keyindex_now;
                            ssql += ",@call_type";
                            ssql += ",@call_price";
                            ssql += ",@out_num";
                            ssql += ",@call_option";
                            if (inout_call[6] == "23") ssql += ",@in_num";
                            ssql += ")";
                            Oledbcomm.CommandText = ssql;
                            // The row count of this Call insert is not checked. Only the Inout
                            // insert that follows decides the return value.
                            Oledbcomm.ExecuteNonQuery();

                            // @@IDENTITY returns the autonumber of the last insert on this
                            // connection, which is the Call row just written. That value becomes
                            // Inout.call_num, and for types 21 and 22 it is also Inout.ref_num.
                            Oledbcomm.CommandText = "select @@IDENTITY";
                            String new_call_num = Oledbcomm.ExecuteScalar().ToString();
                            // The Call insert above has already bound inout_call[10] unchanged, so
                            // the "0" default here affects only the Inout ref_num for type 23.
                            if (inout_call[10] == "") inout_call[10]="0";
                            Oledbcomm.Parameters.Clear();
                            // @ref_num is bound only for type 23, because only that branch uses a
                            // placeholder for ref_num. Types 21 and 22 write new_call_num into the
                            // SQL text instead.
                            if (inout_call[6] == "23") Oledbcomm.Parameters.AddWithValue("@ref_num", inout_call[10]);
                            Oledbcomm.Parameters.AddWithValue("@total_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@adate", inout_call[2]);
                            // inout_values_tail supplies itype, iuact, igname, relation and the closing paren.
                            // A call_type other than 21, 22 or 23 leaves it empty, so the insert
                            // throws and the method logs the error and returns false.
                            if (inout_call[6] == "21")
                            {
                                inout_values_tail = ",2,2,'받을어음',5)";
                            }
                            else if (inout_call[6] == "22")
                            {
                                inout_values_tail = ",1,4,'지급어음',5)";
                            }
                            else if (inout_call[6] == "23")
                            {
                                inout_values_tail = ",1,3,'받을어음',5)";
                            }
                            // The type sets i_num: 23 gives 3 with ref_num taken from
                            // inout_call[10], 22 gives 2, and every other type gives 1. For 22 and
                            // 21, both ref_num and call_num are the new Call num. For example, if
                            // the insert got num 57 and the type is 21, the values start with
                            // keyindex, 1, 57, 57.
                            if (inout_call[6] == "23")
                            {                             
                                ssql = "insert into Inout(keyindex,i_num,ref_num,call_num,total_price,adate,itype,iuact,igname,relation) values(" + keyindex_now + ",";
                                ssql += "3,@ref_num," + new_call_num;
                            }                          
                            else if(inout_call[6] == "22")
                            {
                                ssql = "insert into Inout(keyindex,i_num,ref_num,call_num,total_price,adate,itype,iuact,igname,relation) values(" + keyindex_now + ",";
                                ssql += "2," + new_call_num + "," + new_call_num;
                            }
                            else
                            {
                                ssql = "insert into Inout(keyindex,i_num,ref_num,call_num,total_price,adate,itype,iuact,igname,relation) values(" + keyindex_now + ",";
                                ssql += "1," + new_call_num + "," + new_call_num;
                            }
                            ssql += ",@total_price";
                            ssql += ",@adate";
                            // The tail fills itype, iuact, igname and relation. For example, type
                            // 22 adds 1, 4, '지급어음', 5 and closes the values list.
                            ssql += inout_values_tail;
                            Oledbcomm.CommandText = ssql;
                            if (Oledbcomm.ExecuteNonQuery() == 1)
                            {                            
                                return true;
                            }
                            break;
                        // A card line stores call_option and card_per from indexes 8 and 9, and
                        // out_num from index 5. Index 5 is also bound below as the Inout ref_num.
                        case "카드":
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@atype", inout_call[1]);
                            Oledbcomm.Parameters.AddWithValue("@cdate", inout_call[2]);
                            Oledbcomm.Parameters.AddWithValue("@o_num", inout_call[3]);
                            Oledbcomm.Parameters.AddWithValue("@u_num", inout_call[4]);
                            Oledbcomm.Parameters.AddWithValue("@call_type", inout_call[6]);
                            Oledbcomm.Parameters.AddWithValue("@call_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@call_option", inout_call[8]);
                            Oledbcomm.Parameters.AddWithValue("@card_per", inout_call[9]);
                            Oledbcomm.Parameters.AddWithValue("@out_num", inout_call[5]);
                            ssql = "insert into Call(atype,cdate,o_num,u_num,keyindex,call_type,call_price,call_option,card_per,out_num) values(";
                            ssql += "@atype";
                            ssql += ",@cdate";
                            ssql += ",@o_num";
                            ssql += ",@u_num";
                            ssql += "," + keyindex_now;
                            ssql += ",@call_type";
                            ssql += ",@call_price";
                            ssql += ",@call_option";
                            ssql += ",@card_per";
                            ssql += ",@out_num";
                            ssql += ")";
                            Oledbcomm.CommandText = ssql;
                            // As with bills, the Call insert count is ignored, and the row it
                            // created is identified through @@IDENTITY.
                            Oledbcomm.ExecuteNonQuery();

                            Oledbcomm.CommandText = "select @@IDENTITY";
                            String new_call_num2 = Oledbcomm.ExecuteScalar().ToString();
                            // This inout_values_tail also carries i_num 4 before relation, because the card
                            // column list puts i_num after igname. Any call_type other than 31 or
                            // 32 leaves the values list unclosed, and the insert throws.
                            if(inout_call[6] == "31") 
                            {                             
                                inout_values_tail = ",2,2,'카드채권',4,4)";
                            }
                            else if(inout_call[6] == "32")
                            {
                                inout_values_tail = ",1,4,'카드채무',5,4)";
                            }
                            // In this column list call_num comes before ref_num, and i_num comes
                            // after igname. The tail therefore supplies itype, iuact, igname,
                            // i_num and relation: type 31 gives i_num 4 and type 32 gives i_num 5,
                            // both with relation 4.
                            ssql = "insert into Inout(keyindex,call_num,ref_num,total_price,adate,itype,iuact,igname,i_num,relation) values(" + keyindex_now + ",";      
                            ssql += new_call_num2;
                            ssql += ",@ref_num";
                            ssql += ",@total_price";
                            ssql += ",@adate";
                            // The parameters are set after the SQL is partly built. That works
                            // because only the order of AddWithValue must match the placeholders
                            // (ref_num, total_price, adate), not where in the code the parameters
                            // are added.
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@ref_num", inout_call[5].ToString());
                            Oledbcomm.Parameters.AddWithValue("@total_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@adate", inout_call[2]);
                            ssql += inout_values_tail;
                            Oledbcomm.CommandText = ssql;
                            if (Oledbcomm.ExecuteNonQuery() == 1)
                            {                                
                                return true;
                            }
                            break;
                    }
                }
                else
                {
                    // In the update branch, each kind rewrites the Call row whose num is
                    // inout_call[16]. Bill and card kinds then add a fresh Inout row for it rather
                    // than changing an existing one.
                    switch (inout_call[0].ToString())
                    {
                        case "현금":
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@atype", inout_call[1]);
                            Oledbcomm.Parameters.AddWithValue("@cdate", inout_call[2]);
                            Oledbcomm.Parameters.AddWithValue("@o_num", inout_call[3]);
                            Oledbcomm.Parameters.AddWithValue("@u_num", inout_call[4]);
                            Oledbcomm.Parameters.AddWithValue("@call_type", inout_call[6]);
                            Oledbcomm.Parameters.AddWithValue("@call_price", inout_call[7]);
                            // A null inout_call[8] is bound as an empty string, so a cash edit
                            // always sets call_option. A cash insert never writes that column.
                            Oledbcomm.Parameters.AddWithValue("@call_option", inout_call[8] ?? "");
                            Oledbcomm.Parameters.AddWithValue("@num", inout_call[16]);
                            ssql = "update Call set ";
                            ssql += "atype=@atype";
                            ssql += ",cdate=@cdate";
                            ssql += ",o_num=@o_num";
                            ssql += ",u_num=@u_num";
                            ssql += ",call_type=@call_type";
                            ssql += ",call_price=@call_price";
                            ssql += ",call_option=@call_option";
                            ssql += " where num=@num";
                            // The keyindex condition limits the update to rows of the current
                            // record. A num that belongs to another keyindex updates 0 rows, and
                            // the method returns false.
                            ssql += " AND keyindex=" + keyindex_now;

                            Oledbcomm.CommandText = ssql;
                            if (Oledbcomm.ExecuteNonQuery() == 1)
                            {                                
                                return true;
                            }
                            break;
                        case "은행":
                            // Unlike the bank insert, the update defaults only the charge. Empty
                            // out_num and in_num values are bound as empty strings.
                            if (inout_call[17] == "") inout_call[17] = "0";
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@atype", inout_call[1]);
                            Oledbcomm.Parameters.AddWithValue("@cdate", inout_call[2]);
                            Oledbcomm.Parameters.AddWithValue("@o_num", inout_call[3]);
                            Oledbcomm.Parameters.AddWithValue("@u_num", inout_call[4]);
                            Oledbcomm.Parameters.AddWithValue("@call_type", inout_call[6]);
                            Oledbcomm.Parameters.AddWithValue("@call_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@out_num", inout_call[8]);
                            Oledbcomm.Parameters.AddWithValue("@out_number", inout_call[9]);
                            Oledbcomm.Parameters.AddWithValue("@in_num", inout_call[10]);
                            Oledbcomm.Parameters.AddWithValue("@in_number", inout_call[11]);
                            Oledbcomm.Parameters.AddWithValue("@call_option", inout_call[12]);
                            Oledbcomm.Parameters.AddWithValue("@charge", inout_call[17]);
                            Oledbcomm.Parameters.AddWithValue("@num", inout_call[16]);
                            ssql = "update Call set ";
                            ssql += "atype=@atype";
                            ssql += ",cdate=@cdate";
                            ssql += ",o_num=@o_num";
                            ssql += ",u_num=@u_num";
                            ssql += ",call_type=@call_type";
                            ssql += ",call_price=@call_price";
                            ssql += ",out_num=@out_num";
                            ssql += ",out_number=@out_number";
                            ssql += ",in_num=@in_num";
                            ssql += ",in_number=@in_number";
                            ssql += ",call_option=@call_option";
                            ssql += ",charge=@charge";
                            ssql += " where num=@num";
                            ssql += " AND keyindex=" + keyindex_now;
                            Oledbcomm.CommandText = ssql;
                            if (Oledbcomm.ExecuteNonQuery() == 1)
                            {                                
                                return true;
                            }
                            break;
                        case "어음": //수정시에 Inout 자동분류
                            // The bill update binds out_num from index 5 and call_option from
                            // index 8, the same indexes the bill insert uses.
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@atype", inout_call[1]);
                            Oledbcomm.Parameters.AddWithValue("@cdate", inout_call[2]);
                            Oledbcomm.Parameters.AddWithValue("@o_num", inout_call[3]);
                            Oledbcomm.Parameters.AddWithValue("@u_num", inout_call[4]);
                            Oledbcomm.Parameters.AddWithValue("@call_type", inout_call[6]);
                            Oledbcomm.Parameters.AddWithValue("@call_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@out_num", inout_call[5]);
                            Oledbcomm.Parameters.AddWithValue("@call_option", inout_call[8]);
                            ssql = "update Call set ";
                            ssql += "atype=@atype";
                            ssql += ",cdate=@cdate";
                            ssql += ",o_num=@o_num";
                            ssql += ",u_num=@u_num";
                            ssql += ",call_type=@call_type";
                            ssql += ",call_price=@call_price";
                            ssql += ",out_num=@out_num";
                            ssql += ",call_option=@call_option";
                            // in_num is changed only for type 23. For other types the stored
                            // in_num is left as it was.
                            if (inout_call[6] == "23")
                            {
                                Oledbcomm.Parameters.AddWithValue("@in_num", inout_call[10]);
                                ssql += ",in_num=@in_num";
                            }
                            Oledbcomm.Parameters.AddWithValue("@num", inout_call[16]);
                            ssql += " where num=@num";
                            ssql += " AND keyindex=" + keyindex_now;
                            Oledbcomm.CommandText = ssql;
                            // The Call update count is ignored. The return value depends only on
                            // the Inout insert below.
                            Oledbcomm.ExecuteNonQuery();

                            if (inout_call[10] == "") inout_call[10] = "0";
                            Oledbcomm.Parameters.Clear();
                            // For type 23, ref_num is the bill number from index 10, defaulted to
                            // "0" just above. For 21 and 22 it is the edited Call num from index
                            // 16, which matches what the insert path stores through @@IDENTITY.
                            Oledbcomm.Parameters.AddWithValue("@ref_num", inout_call[6] == "23" ? inout_call[10] : inout_call[16]);
                            Oledbcomm.Parameters.AddWithValue("@call_num", inout_call[16]);
                            Oledbcomm.Parameters.AddWithValue("@total_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@adate", inout_call[2]);
                            if (inout_call[6] == "21")
                            {
                                inout_values_tail = ",2,2,'받을어음',5)";
                            }
                            else if (inout_call[6] == "22")
                            {
                                inout_values_tail = ",1,4,'지급어음',5)";
                            }
                            else if (inout_call[6] == "23")
                            {
                                inout_values_tail = ",1,3,'받을어음',5)";
                            }
                            //i_num 1 입금어음 //2 출금어음 //3자체어음
                            if (inout_call[6] == "23")
                            {
                                // The i_num, igname and tail values follow the same type mapping
                                // as the insert path, but call_num comes from inout_call[16]
                                // instead of a new identity.
                                ssql = "insert into Inout(keyindex,i_num,ref_num,call_num,total_price,adate,itype,iuact,igname,relation) values(" + keyindex_now + ",";
                                ssql += "3,@ref_num,@call_num";
                            }
                            else if (inout_call[6] == "22")
                            {
                                ssql = "insert into Inout(keyindex,i_num,ref_num,call_num,total_price,adate,itype,iuact,igname,relation) values(" + keyindex_now + ",";
                                ssql += "2,@ref_num,@call_num";
                            }
                            else
                            {
                                ssql = "insert into Inout(keyindex,i_num,ref_num,call_num,total_price,adate,itype,iuact,igname,relation) values(" + keyindex_now + ",";
                                ssql += "1,@ref_num,@call_num";
                            }
                            ssql += ",@total_price";
                            ssql += ",@adate";
                            ssql += inout_values_tail;
                            Oledbcomm.CommandText = ssql;
                            if (Oledbcomm.ExecuteNonQuery() == 1)
                            {                               
                                return true;
                            }
                            break;

                        // The card update binds its nine fields plus num in exactly the order of
                        // the SET list and the WHERE clause.
                        case "카드":
                            Oledbcomm.Parameters.Clear();
                            Oledbcomm.Parameters.AddWithValue("@atype", inout_call[1]);
                            Oledbcomm.Parameters.AddWithValue("@cdate", inout_call[2]);
                            Oledbcomm.Parameters.AddWithValue("@o_num", inout_call[3]);
                            Oledbcomm.Parameters.AddWithValue("@u_num", inout_call[4]);
                            Oledbcomm.Parameters.AddWithValue("@call_type", inout_call[6]);
                            Oledbcomm.Parameters.AddWithValue("@call_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@call_option", inout_call[8]);
                            Oledbcomm.Parameters.AddWithValue("@card_per", inout_call[9]);
                            Oledbcomm.Parameters.AddWithValue("@out_num", inout_call[5]);
                            Oledbcomm.Parameters.AddWithValue("@num", inout_call[16]);
                            ssql = "update Call set ";
                            ssql += "atype=@atype";
                            ssql += ",cdate=@cdate";
                            ssql += ",o_num=@o_num";
                            ssql += ",u_num=@u_num";
                            ssql += ",call_type=@call_type";
                            ssql += ",call_price=@call_price";
                            ssql += ",call_option=@call_option";
                            ssql += ",card_per=@card_per";
                            ssql += ",out_num=@out_num";
                            ssql += " where num=@num";
                            ssql += " AND keyindex=" + keyindex_now;
                            Oledbcomm.CommandText = ssql;
                            Oledbcomm.ExecuteNonQuery();

                            if (inout_call[6] == "31")
                            {
                                inout_values_tail = ",2,2,'카드채권',4,4)";
                            }
                            else if (inout_call[6] == "32")
                            {
                                inout_values_tail = ",1,4,'카드채무',5,4)";
                            }
                            // This uses the same column order as the card insert, with a call_num
                            // placeholder in place of the new identity. A type other than 31 or 32
                            // leaves the tail empty, and the statement fails.
                            ssql = "insert into Inout(keyindex,call_num,ref_num,total_price,adate,itype,iuact,igname,i_num,relation) values(" + keyindex_now + ",";
                            ssql += "@call_num";
                            ssql += ",@ref_num";
                            ssql += ",@total_price";
                            ssql += ",@adate";
                            Oledbcomm.Parameters.Clear();
                            // call_num is the existing Call num being edited, so the new Inout row
                            // points at the row that was just updated.
                            Oledbcomm.Parameters.AddWithValue("@call_num", inout_call[16]);
                            Oledbcomm.Parameters.AddWithValue("@ref_num", inout_call[5].ToString());
                            Oledbcomm.Parameters.AddWithValue("@total_price", inout_call[7]);
                            Oledbcomm.Parameters.AddWithValue("@adate", inout_call[2]);
                            ssql += inout_values_tail;
                            Oledbcomm.CommandText = ssql;
                            if (Oledbcomm.ExecuteNonQuery() == 1)
                            {                                
                                return true;
                            }
                            break;
                    }
                    

                }



            }
            catch (Exception e)
            {
                // Any failure, including a SQL error from an empty tail, is logged here, and the
                // method returns false.
                exception(e.ToString());
            }

           
            return false;
        }

        /// <summary>
        /// Inserts one Supply row for keyindex_now from the array: [0] atype, [2] adate, [3] o_num,
        /// [4] u_num, [5] total_price, [6] sale_price and [7] addinfo. It returns true only when
        /// exactly one row is inserted.
        /// </summary>
        public bool Db_supply_collect_input(String[] supply_collect, Int64 keyindex_now)
        {
            String ssql = "";
            try
            {

                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@atype", supply_collect[0]);
                Oledbcomm.Parameters.AddWithValue("@adate", supply_collect[2]);
                Oledbcomm.Parameters.AddWithValue("@o_num", supply_collect[3]);
                Oledbcomm.Parameters.AddWithValue("@u_num", supply_collect[4]);
                Oledbcomm.Parameters.AddWithValue("@total_price", supply_collect[5]);
                // Only sale_price passes through decom before it is bound. The other fields are
                // bound as strings.
                Oledbcomm.Parameters.AddWithValue("@sale_price", decom(supply_collect[6]));
                Oledbcomm.Parameters.AddWithValue("@addinfo", supply_collect[7]);
                ssql = "insert into Supply(atype,keyindex,adate,o_num,u_num,total_price,sale_price,addinfo) values(";
                ssql += "@atype";
                ssql += "," + keyindex_now;
                ssql += ",@adate";
                ssql += ",@o_num";
                ssql += ",@u_num";
                ssql += ",@total_price";
                ssql += ",@sale_price";
                ssql += ",@addinfo";
                ssql += ")";
                Oledbcomm.CommandText = ssql;
                if (Oledbcomm.ExecuteNonQuery() == 1)
                {               
                    return true;
                }
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }


            return false;
        }

        /// <summary>
        /// Replaces the Supply data of keyindex_now. It deletes the existing Supply rows, copies
        /// the new date to the Appear row, then inserts a new Supply row with the same layout as
        /// Db_supply_collect_input.
        /// </summary>
        public bool Db_supply_collect_update(String[] supply_collect, Int64 keyindex_now)
        {
            String ssql = "";

            // This delete runs before the try, so an exception from it reaches the caller rather
            // than being logged. If the later insert fails, the keyindex is left with no Supply
            // row.
            Oledbcomm.CommandText = "delete from Supply where keyindex=" + keyindex_now;   //등록된 정산 자료 삭제
            Oledbcomm.ExecuteNonQuery();

            try
            {

                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@adate", supply_collect[2]);
                // The Appear row of the same keyindex takes the new date from supply_collect[2],
                // so the two records keep the same adate.
                Oledbcomm.CommandText = "update Appear set adate=@adate where keyindex=" + keyindex_now;
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@atype", supply_collect[0]);
                Oledbcomm.Parameters.AddWithValue("@adate", supply_collect[2]);
                Oledbcomm.Parameters.AddWithValue("@o_num", supply_collect[3]);
                Oledbcomm.Parameters.AddWithValue("@u_num", supply_collect[4]);
                Oledbcomm.Parameters.AddWithValue("@total_price", supply_collect[5]);
                Oledbcomm.Parameters.AddWithValue("@sale_price", decom(supply_collect[6]));
                Oledbcomm.Parameters.AddWithValue("@addinfo", supply_collect[7]);
                ssql = "insert into Supply(atype,keyindex,adate,o_num,u_num,total_price,sale_price,addinfo) values(";
                ssql += "@atype";
                ssql += "," + keyindex_now;
                ssql += ",@adate";
                ssql += ",@o_num";
                ssql += ",@u_num";
                ssql += ",@total_price";
                ssql += ",@sale_price";
                ssql += ",@addinfo";
                ssql += ")";
                Oledbcomm.CommandText = ssql;
                // Only the reinsert's row count decides the return value. The delete and the
                // Appear update counts are not checked.
                if (Oledbcomm.ExecuteNonQuery() == 1)
                {                 
                    return true;
                }
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }

            return false;
        }

        /// <summary>
        /// Loads every Category row (cname, num) into a new DataTable assigned to the shared dt
        /// field, so it replaces any table that field held before.
        /// </summary>
        public DataTable Db_select_category()
        {
            dt = new DataTable("Category");

            try
            {
                Oledbcomm.CommandText = "select cname, num from Category";
                // The adapter runs the shared command as its SelectCommand, so the CommandText set
                // just above is the query that Fill executes.
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }

            // After a logged error the method returns the same table, which may be empty or partly
            // filled.
            return dt;
        }

        /// <summary>
        /// Same pattern as Db_select_category, but for Tcategory (tname, num).
        /// </summary>
        public DataTable Db_select_tcategory()
        {
            dt = new DataTable("Tcategory");

            try
            {
                Oledbcomm.CommandText = "select tname,num from Tcategory";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }

            return dt;
        }
        /// <summary>
        /// Returns a two-item array: [0] the company name, and [1] a contact line built from the
        /// phone and fax. Both stay empty if Admin has no row or the query fails.
        /// </summary>
        public String[] Db_Admin()
        {
            String[] admin = { "", "" };

            try
            {
                Oledbcomm.CommandText = "select company_name,phone,fax from Admin"; 
                Oledbreader = Oledbcomm.ExecuteReader();
                // Only the first Admin row is read.
                if (Oledbreader.Read())
                {
                    if (Oledbreader["company_name"].ToString() != "")
                    {
                        admin[0] = Oledbreader["company_name"].ToString();
                    }
                    else
                    {
                        admin[0] = "";
                    }

                    if (Oledbreader["phone"].ToString() != "")
                    {
                        admin[1] = "TEL) " + Oledbreader["phone"].ToString();
                    }
                    // Phone "123" with fax "456" gives "TEL) 123   FAX) 456". With an empty phone,
                    // the line starts with the spaces before "FAX)".
                    if (Oledbreader["fax"].ToString() != "")
                    {
                        admin[1] += "   FAX) " + Oledbreader["fax"].ToString();
                    }
                  
                }
                Oledbreader.Close();
              

            }
            catch (Exception e)
            {
                exception(e.ToString());
            }

            return admin;
        }

        /// <summary>
        /// Returns the data_saver value of the first Admin row as text. A DBNull value gives "".
        /// </summary>
        public String Db_Admin_data_saver()
        {
            // "0" is what callers get when Admin has no row or the query throws.
            String ret = "0";

            try
            {
                Oledbcomm.CommandText = "select data_saver from Admin";
                Oledbreader = Oledbcomm.ExecuteReader();
                if (Oledbreader.Read())
                {
                    ret = Oledbreader["data_saver"].ToString();
                }
                Oledbreader.Close();

            }
            catch (Exception e)
            {
                exception(e.ToString());
            }

            return ret;
        }
        public Boolean Db_input_cash_bank_inout(String[] inout_call)
        {
            return true;
        }

        /// <summary>
        /// Deletes Appear rows by the keyindex field rather than by a parameter. -1 clears the
        /// whole table, and any other value deletes only that record.
        /// </summary>
        public void delete_appear()     //전체 삭제
        {
            try
            {
                if (keyindex == -1) //전체삭제
                {
                    Oledbcomm.CommandText = "delete from appear";
                }
                else
                {
                    Oledbcomm.CommandText = "delete from appear where keyindex=" + keyindex;
                }
                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }
    
        
        /// <summary>
        /// Deletes the BuySell_products and Last_price rows of keyindex_now. When bool_stack_price
        /// is set, it first gives each removed line's quantity back to the remain_unit of that
        /// product's lots.
        /// </summary>
        public Boolean delete_products_part(Int64 keyindex_now)     //선택 삭제
        {
            // The removed lines are read into the shared dt before the delete, because the stock
            // restore below needs their quantities after the rows are gone.
            dt = new DataTable("products");
            try
            {
                // A failure deleting Last_price is caught and ignored, so the product delete still
                // runs.
                try
                {
                    Oledbcomm.CommandText = "delete from Last_price where keyindex=" + keyindex_now;
                    Oledbcomm.ExecuteNonQuery();
                }
                catch 
                {
                    
                }


                // units is negated when sub_type is 8. Only rows with sub_type below 7 are
                // restored later.
                Oledbcomm.CommandText = "select IIF(sub_type=8,unit*-1,unit) as units,p_num,sub_type from BuySell_products where keyindex=" + keyindex_now + " order by bsdate,keyindex,num desc";
                Oledbadapter.SelectCommand = Oledbcomm;
                Oledbadapter.Fill(dt);

                Oledbcomm.CommandText = "delete from BuySell_products where keyindex=" + keyindex_now;
                // The stock restore runs only when the delete removed at least one row.
                if (Oledbcomm.ExecuteNonQuery() != 0)
                {
                    if (this.bool_stack_price)
                    {
                        double cost, total_rest;
                        int lot_index;

                        for (int l = 0; l < dt.Rows.Count; l++)
                        {
                            cost = 0;

                            if (System.Convert.ToInt32(dt.Rows[l]["sub_type"].ToString()) < 7)
                            {
                                DataTable lots = new DataTable("rest");

                                // total_rest is the quantity still to give back for this line. It
                                // is spread over the product's lots in query order.
                                total_rest = System.Convert.ToDouble(dt.Rows[l]["units"].ToString());
                                // The lots are the product's rows that match the listed sub_type
                                // or atype values, ordered by bsdate and then by num descending.
                                // remain keeps the original remain_unit so that unchanged rows can
                                // be skipped on write-back.
                                Oledbcomm.CommandText = "select remain_unit,unit,remain_unit AS remain,num,unit_price from BuySell_products where p_num=" + dt.Rows[l]["p_num"].ToString() + " and (sub_type in (7,8,9,10,11,12,21) or atype in (77,93,99))  order by bsdate,num desc";

                                Oledbadapter.SelectCommand = Oledbcomm;
                                Oledbadapter.Fill(lots);

                                for (lot_index = 0; lot_index < lots.Rows.Count; lot_index++)
                                {
                                    // A lot whose remain_unit is negative is skipped and keeps its
                                    // value.
                                    if (System.Convert.ToDouble(lots.Rows[lot_index]["remain_unit"]) < 0)
                                    {

                                    }
                                    else
                                    {
                                        if (lots.Rows[lot_index]["remain_unit"].ToString() == "") lots.Rows[lot_index]["remain_unit"] = "0";
                                        // cost is the amount already taken from the lot (unit
                                        // minus remain_unit), which is the most this lot can take
                                        // back.
                                        cost = System.Convert.ToDouble(lots.Rows[lot_index]["unit"]) - System.Convert.ToDouble(lots.Rows[lot_index]["remain_unit"]);

                                        // Breaking here leaves lot_index at the first row not visited.
                                        // The write-back loops stop at lot_index, so rows past it are
                                        // never rewritten.
                                        if (total_rest == 0)
                                            break;
                                        else
                                        {
                                            // Example: the lots are (unit 10, remain 4) and (unit
                                            // 5, remain 0), and total_rest is 8. The first lot has
                                            // cost 6, which is below 8, so its remain becomes 10
                                            // and 2 is left. The second lot has cost 5, which is
                                            // above 2, so its remain becomes 2 and 0 is left.
                                            if (cost > total_rest)
                                            {
                                                lots.Rows[lot_index]["remain_unit"] = System.Convert.ToDouble(lots.Rows[lot_index]["remain_unit"]) + total_rest;
                                                total_rest = 0;
                                            }
                                            else if (cost == total_rest)
                                            {
                                                lots.Rows[lot_index]["remain_unit"] = lots.Rows[lot_index]["unit"];
                                                total_rest = 0;
                                            }

                                            else if (cost < total_rest)
                                            {
                                                lots.Rows[lot_index]["remain_unit"] = lots.Rows[lot_index]["unit"];
                                                total_rest = total_rest - cost;
                                            }
                                        }
                                    }
                                }

                                // Any quantity no lot could absorb is added to the first lot's
                                // remain_unit, so the total given back stays equal to the line's
                                // units.
                                if (total_rest != 0)
                                {
                                    lots.Rows[0]["remain_unit"] = System.Convert.ToDouble(lots.Rows[0]["remain_unit"].ToString()) + total_rest;
                                }

                                // When stock is 1, only remain_unit is written back. In the other
                                // mode, a lot restored to its full unit also has its stock_price
                                // reset to its unit_price.
                                if (stock == 1)
                                {
                                    for (int j = 0; j < lot_index; j++)
                                    {
                                        // Comparing with the saved remain column skips the UPDATE
                                        // for lots this pass did not change.
                                        if (lots.Rows[j]["remain"].ToString() != lots.Rows[j]["remain_unit"].ToString())
                                        {
                                            Oledbcomm.CommandText = "update BuySell_products set remain_unit=" + lots.Rows[j]["remain_unit"].ToString() + " where num=" + lots.Rows[j]["num"].ToString();
                                            Oledbcomm.ExecuteNonQuery();
                                        }
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < lot_index; j++)
                                    {
                                        if (lots.Rows[j]["remain"].ToString() != lots.Rows[j]["remain_unit"].ToString())
                                        {
                                            if (lots.Rows[j]["remain_unit"].ToString() == lots.Rows[j]["unit"].ToString())
                                            {
                                                Oledbcomm.CommandText = "update BuySell_products set remain_unit=" + lots.Rows[j]["remain_unit"].ToString() + ",stock_price=" + lots.Rows[j]["unit_price"].ToString() + " where num=" + lots.Rows[j]["num"].ToString();
                                            }
                                            else
                                            {
                                                Oledbcomm.CommandText = "update BuySell_products set remain_unit=" + lots.Rows[j]["remain_unit"].ToString() + " where num=" + lots.Rows[j]["num"].ToString();
                                            }
                                            Oledbcomm.ExecuteNonQuery();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            // The method returns true on every path, including after a logged exception.
            return true;
        }

        public Boolean delete_call_part()
        {
            return true;
        }
        /// <summary>
        /// Deletes the Supply and Inout rows of keyindex_now. Call rows are left for
        /// delete_call_sub.
        /// </summary>
        public void delete_call_key(Int64 keyindex_now)     //선택 삭제
        {
            try
            {

                Oledbcomm.CommandText = "delete from Supply where keyindex=" + keyindex_now;
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.CommandText = "delete from Inout where keyindex=" + keyindex_now;
                Oledbcomm.ExecuteNonQuery();
                

            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }
        /// <summary>
        /// Deletes one Call row and every Inout row that points at it through call_num. The linked
        /// Inout rows are removed first.
        /// </summary>
        public void delete_call_num(String num)     //선택 삭제
        {
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@call_num", num);
                Oledbcomm.CommandText = "delete from Inout where call_num=@call_num";
                Oledbcomm.ExecuteNonQuery();

                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@num", num);
                Oledbcomm.CommandText = "delete from Call where num=@num";
                Oledbcomm.ExecuteNonQuery();


            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }
        /// <summary>
        /// Deletes every Call row of keyindex_now.
        /// </summary>
        public void delete_call_sub(Int64 keyindex_now)     //선택 삭제
        {
            try
            {
                Oledbcomm.CommandText = "delete from Call where keyindex=" + keyindex_now;
                Oledbcomm.ExecuteNonQuery();


            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Like delete_appear: the keyindex field of -1 empties BuySell, and any other value
        /// deletes only that keyindex.
        /// </summary>
        public void delete_buysell()     //전체 삭제
        {
            try
            {
                if (keyindex == -1) //전체삭제
                {
                    Oledbcomm.CommandText = "delete from BuySell";
                }
                else
                {
                    Oledbcomm.CommandText = "delete from BuySell where keyindex=" + keyindex;
                }

                Oledbcomm.ExecuteNonQuery();


            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Like delete_appear, for Inout: -1 clears the table, and any other value deletes one
        /// keyindex.
        /// </summary>
        public void delete_inout()     //전체 삭제
        {
            try
            {
                if (keyindex == -1) //전체삭제
                {
                    Oledbcomm.CommandText = "delete from Inout";
                }
                else
                {
                    Oledbcomm.CommandText = "delete from Inout where keyindex=" + keyindex;
                }

                Oledbcomm.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        #endregion 입력수정 및 조회

        #region 현금 금액
        /// <summary>
        /// Returns the cash balance over all Call rows. Types 1 and 12 add call_price, types 2 and
        /// 11 subtract it, and other types count 0.
        /// </summary>
        public Int64 cash_now()      //현금 현재 정산
        {
            Int64 ret = 0;

            try
            {

                // Example: rows (type 1, 1000), (type 2, 300) and (type 11, 200) give 1000 - 300 -
                // 200 = 500.
                Oledbcomm.CommandText = "select SUM(IIF((call_type in (1,12)),call_price,IIF((call_type in (2,11)),call_price*-1,0))) FROM Call";

                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())     //여러 필드값 불러오기
                {
                    try
                    {
                        // With no Call rows, SUM returns null, which reads as "", so ret stays 0.
                        // Otherwise the sum is parsed as a double and passed to ConvertInt64.
                        if (Oledbreader[0].ToString() != "")
                            ret = this.ConvertInt64(Convert.ToDouble(Oledbreader[0].ToString()));
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }

                }
                Oledbreader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Returns one bank's balance: call_price of rows with in_num equal to bank_num, minus
        /// call_price of rows with out_num equal to it, counting only call_type 11 to 15. An empty
        /// bank_num returns 0 without a query.
        /// </summary>
        public Int64 bank_now(string bank_num)      //은행 현재 정산
        {
            Int64 ret = 0;

            if (bank_num != "")
            {
                ret = 0;

                try
                {
                    Oledbcomm.Parameters.Clear();
                    // OLE DB binds by position, so each of the four placeholders in the query
                    // needs its own parameter, even though all four carry the same bank_num.
                    Oledbcomm.Parameters.AddWithValue("@in_num1", bank_num ?? "");
                    Oledbcomm.Parameters.AddWithValue("@out_num1", bank_num ?? "");
                    Oledbcomm.Parameters.AddWithValue("@in_num2", bank_num ?? "");
                    Oledbcomm.Parameters.AddWithValue("@out_num2", bank_num ?? "");
                    // Example: one type 11 row with in_num equal to the bank and price 5000, and
                    // one type 12 row with out_num equal to the bank and price 2000, give 3000. A
                    // row with both in_num and out_num equal to the bank adds and subtracts its
                    // price, so it nets 0.
                    Oledbcomm.CommandText = "select SUM(IIF((in_num=@in_num1),call_price,0))-SUM(IIF((out_num=@out_num1),call_price,0)) from Call where (in_num=@in_num2 or out_num=@out_num2) AND call_type in (11,12,13,14,15)";

                    Oledbreader = Oledbcomm.ExecuteReader();
                    while (Oledbreader.Read())     //여러 필드값 불러오기
                    {
                        try
                        {
                            if (Oledbreader[0].ToString() != "")
                                ret = this.ConvertInt64(Oledbreader[0].ToString());
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                        }

                    }
                    Oledbreader.Close();
                    return ret;
                }
                catch (Exception e)
                {
                    exception(e.ToString());
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        #endregion 현금 금액

        #region 판매시트 자료 조회

        /// <summary>
        /// Reads the header of one BuySell record, with the office and user names joined in, into a
        /// 16-slot string array. Slots 9 to 12 are not filled here and stay empty.
        /// </summary>
        public String[] Db_trade_first(Int64 keyindex_in)      //전체목록보기 최초리스트
        {
            //G0 거래원장 일차

            String[] ret = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

            try
            {

                // The two LEFT JOINs add u_name from Users and o_names from Office. A BuySell row
                // whose u_num or o_num has no match still returns, with an empty name.
                Oledbcomm.CommandText = "SELECT bs.num,adate,o_num,u_num,o_names,u_name,amount_option,sale_price,etc_price,amount,addinfo,one_memo,card_price ";
                Oledbcomm.CommandText += "FROM (BuySell AS bs LEFT JOIN (SELECT num, uname AS u_name ";
                Oledbcomm.CommandText += "FROM   Users AS us) AS us ON bs.u_num = us.num) ";
                Oledbcomm.CommandText += "LEFT JOIN (SELECT num,onames AS o_names FROM    Office AS os ";
                Oledbcomm.CommandText += ") AS os ON bs.o_num = os.num where keyindex=" + keyindex_in;

                Oledbreader = Oledbcomm.ExecuteReader();
                // If several rows match the keyindex, each one overwrites the array, so the last
                // row read wins.
                while (Oledbreader.Read())     //여러 필드값 불러오기
                {
                    try
                    {
                        // Column 1 is adate. The "u" format starts with year-month-day, and
                        // Substring(0, 10) keeps just that date part.
                        ret[0] = Oledbreader.GetDateTime(1).ToString("u").Substring(0, 10);
                        ret[1] = Oledbreader["o_num"].ToString();
                        ret[2] = Oledbreader["u_num"].ToString();
                        ret[3] = Oledbreader["o_names"].ToString();
                        ret[4] = Oledbreader["u_name"].ToString();
                        ret[5] = Oledbreader["amount_option"].ToString();
                        ret[6] = Oledbreader["sale_price"].ToString();
                        ret[7] = Oledbreader["etc_price"].ToString();
                        ret[8] = Oledbreader["amount"].ToString();
                        ret[13] = Oledbreader["addinfo"].ToString();
                        ret[14] = Oledbreader["one_memo"].ToString();
                        ret[15] = Oledbreader["card_price"].ToString();

                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }

                }
                Oledbreader.Close();
                return ret;
            }
            catch (Exception e)
            {
                exception(e.ToString());
                return ret;
            }
          
        }
        /// <summary>
        /// Builds a DataTable of one record's product lines, joined with Products for name, code,
        /// standards and unit, and with Last_price for price_type. The lines are ordered by
        /// list_num.
        /// </summary>
        public DataTable Db_trade_products(Int64 keyindex_in)      //전체목록보기 거래목록보기
        {
            dt = new DataTable("products");
            // The columns are added without a type, so they are string columns. The double
            // assigned to unit_price is stored as its text.
            dt.Columns.Add("p_num");
            dt.Columns.Add("pname");
            dt.Columns.Add("pstandard");
            dt.Columns.Add("pdstandard");
            dt.Columns.Add("sub_type");
            dt.Columns.Add("unit");
            dt.Columns.Add("unit_price");

            dt.Columns.Add("punit");
            dt.Columns.Add("pcode");
            dt.Columns.Add("price_type");
            dt.Columns.Add("memo");
            
            try
            {

                Oledbcomm.CommandText = "SELECT bs.num,p_num,p_name,p_code,stan,dstan,pu,sub_type,unit,unit_price,p_type,pmemo FROM (BuySell_products AS bs ";
                Oledbcomm.CommandText += "LEFT JOIN (SELECT num, pname AS p_name ,pcode AS p_code,pstandard AS stan, pdstandard AS dstan, punit AS pu FROM   Products AS us) AS us ON bs.p_num = us.num) ";
                // The Last_price subquery is filtered by the same keyindex, so p_type comes only
                // from this record's price rows and is matched on list_num.
                Oledbcomm.CommandText += "LEFT JOIN (SELECT list_num,p_type FROM Last_price where keyindex="+keyindex_in+") AS lp ON lp.list_num=bs.list_num where keyindex=" + keyindex_in+" Order by bs.list_num";
                
                Oledbreader = Oledbcomm.ExecuteReader();
                System.Data.DataRow dr;
                while (Oledbreader.Read())     //여러 필드값 불러오기
                {
                    try
                    {
                        dr = dt.NewRow();
                        dr["p_num"] = Oledbreader["p_num"];
                        dr["pname"] = Oledbreader["p_name"];
                        dr["pstandard"] = Oledbreader["stan"];
                        dr["pdstandard"] = Oledbreader["dstan"];
                        dr["punit"] = Oledbreader["pu"];
                        dr["sub_type"] = Oledbreader["sub_type"].ToString();
                        dr["unit"] = Oledbreader["unit"].ToString();
                        // A row whose unit_price does not parse as a number throws here. That row
                        // is logged and left out, and reading continues with the next row.
                        dr["unit_price"] = Convert.ToDouble(Oledbreader["unit_price"].ToString());
                        dr["pcode"] = Oledbreader["p_code"].ToString();
                        dr["price_type"] = Oledbreader["p_type"].ToString();
                        dr["memo"] = Oledbreader["pmemo"].ToString();
                        dt.Rows.Add(dr);
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }

                }
                Oledbreader.Close();

                // The table is also kept in the shared dt field, so a later call that assigns dt
                // replaces it there.
                return dt;
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            return dt;
        }
        #endregion 판매시트 자료입력

    }
}
