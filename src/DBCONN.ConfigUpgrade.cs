/*
 * Brings the program's column-layout settings file up to the current format in place, then does
 * the same for a second summary settings file. Check_config_version loads config.xml, or
 * config.bck if that read fails, into a DataSet. It reads the stored version from the first row of
 * the "con" table and runs every numbered upgrade block whose number is above that version, in
 * ascending order. Each block edits rows of named tables (alignment, viewer kind, visibility
 * order, added rows, added tables or form entries) and then records its own number, so later
 * blocks compare against it. After the last block the whole DataSet is written back to config.xml
 * with its schema, and the same read, version check and write cycle then runs on config_sum.xml,
 * which has a single upgrade step.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;


namespace selvalin
{
    public partial class DBCONN
    {
        /// <summary>
        /// Returns false in four cases: neither config.xml nor config.bck can be read; neither
        /// config_sum.xml nor config_sum.bck can be read; or a block whose catch ends in return
        /// false throws, in either file. A false return before the config.xml save leaves that file
        /// as it was on disk. The exceptions are probe.xml, written by block 1010, and config.xml
        /// itself, written at the start of block 1016. Every other path returns true, including an
        /// exception that reaches the outer catch, which passes the text to exception() and then
        /// falls through to the final return.
        /// </summary>
        public bool Check_config_version()
        {
            //config.xml을 실행 경로에 있는 파일을 읽어 버전에 따라 파일을 변경해 준다.
            try
            {
                // Holds the version being upgraded from. Each block that succeeds sets it to its
                // own number, so the next guard compares against the updated value and never
                // reruns an earlier block in the same call. The same variable is reset and reused
                // for config_sum.xml further down.
                long CONFIG_NUMS = 0;
               
                // The DataSet name becomes the root element name when WriteXml saves the file.
                // Everything loaded here is changed only in memory until the WriteXml after the
                // last block, apart from the save inside block 1016.
                using (DataSet config = new DataSet("config"))
                {
                    try
                    {
                        // StartupPath is the folder of the running executable, so the file is
                        // looked up beside the program, not in the current working directory. Any
                        // read failure, such as a missing file or malformed XML, falls through to
                        // the backup file below.
                        config.ReadXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config.xml");
                    }
                    catch
                    {
                        try
                        {
                            // When config.bck is the source, the upgraded result is still saved to
                            // config.xml at the end. The backup's contents, once upgraded,
                            // therefore replace whatever config.xml held.
                            config.ReadXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config.bck");
                        }

                        catch
                        {
                            // With neither file readable there is nothing to upgrade, and the
                            // method stops before config_sum.xml is touched.
                            return false;
                        }
                    }


                    // Used only when a new "con" table has to be built in the catch below.
                    DataRow row;
                    try
                    {
                        // Expects a "con" table whose first row has a "version" column. If the
                        // table is absent, the name indexer returns null and the access throws. An
                        // empty table or a missing column throws too, and so does any exception
                        // from ConvertInt64. Every such case lands in the catch, which treats the
                        // file as version 1000.
                        CONFIG_NUMS = ConvertInt64(config.Tables["con"].Rows[0]["version"].ToString());
                    }

                    catch
                    {
                        // Creates the version table with one column of the default string type.
                        // The number assigned below is therefore stored as the text "1000", and
                        // every later version number written into this row is stored as text the
                        // same way.
                        config.Tables.Add("con");
                        config.Tables["con"].Columns.Add("version");

                        row = config.Tables["con"].NewRow();

                        // The new row is the only row of "con", so the later writes to Rows[0] of
                        // this table always address it.
                        row["version"] = 1000;
                        config.Tables["con"].Rows.Add(row);
                        // Starting at 1000 makes every block from 1001 on run, so a file without a
                        // version record receives the full chain of edits.
                        CONFIG_NUMS = 1000;
                    }

                    


                    // Every block below follows one pattern. It is guarded by the counter being
                    // below its number, it edits its named tables inside a try, and then it writes
                    // its number into the "con" row and into the counter. A table name that is not
                    // in the DataSet makes config.Tables[...] return null, so the first .Rows
                    // access throws and most blocks' catch returns false, which abandons the whole
                    // upgrade without the final save.
                    if (CONFIG_NUMS < 1001)
                    {


                        try
                        {
                            // Rows are matched by their "item" text. Only the matching rows get a
                            // new "align" value, and all other rows keep what they had. An empty
                            // table skips the loop and is not an error.
                            for (int i = 0; i < config.Tables["매입명세서"].Rows.Count; i++)
                            {
                                // An "item" value that is null or DBNull gives an empty string
                                // from ToString here, so such a row simply matches nothing.
                                if (config.Tables["매입명세서"].Rows[i]["item"].ToString() == "상품메모" || config.Tables["매입명세서"].Rows[i]["item"].ToString() == "전표메모")
                                {
                                    config.Tables["매입명세서"].Rows[i]["align"] = "left";
                                }
                            }

                            // Recording the version inside the try means it advances only after
                            // every edit above has succeeded.
                            config.Tables["con"].Rows[0]["version"] = 1001;
                            CONFIG_NUMS = 1001;
                        }
                        catch
                        {
                            // Returning here skips the final WriteXml, so config.xml stays as it
                            // was on disk and the same upgrade is tried again the next time this
                            // method runs.
                            return false;
                        }

                    }


                    // Block 1002 edits six tables inside one try. If a later table is missing, the
                    // edits already made to the earlier tables exist only in memory and are
                    // dropped, because the return false skips the save.
                    if (CONFIG_NUMS < 1002)
                    {
                        try
                        {
                            // "거래일자" and "거래처명" in "매입매출명세서" are set to "left".
                            for (int i = 0; i < config.Tables["매입매출명세서"].Rows.Count; i++)
                            {
                                if (config.Tables["매입매출명세서"].Rows[i]["item"].ToString() == "거래일자" || config.Tables["매입매출명세서"].Rows[i]["item"].ToString() == "거래처명")
                                {

                                    config.Tables["매입매출명세서"].Rows[i]["align"] = "left";
                                }
                            }

                            // Two items, "거래처코드" and "날짜", are left-aligned in "매입매출장_거래처별". The
                            // next loop does the same pair, in the other order of tests, for
                            // "매입매출장_일별".
                            for (int i = 0; i < config.Tables["매입매출장_거래처별"].Rows.Count; i++)
                            {
                                if (config.Tables["매입매출장_거래처별"].Rows[i]["item"].ToString() == "거래처코드" || config.Tables["매입매출장_거래처별"].Rows[i]["item"].ToString() == "날짜")
                                {

                                    config.Tables["매입매출장_거래처별"].Rows[i]["align"] = "left";
                                }
                            }

                            for (int i = 0; i < config.Tables["매입매출장_일별"].Rows.Count; i++)
                            {
                                if (config.Tables["매입매출장_일별"].Rows[i]["item"].ToString() == "날짜" || config.Tables["매입매출장_일별"].Rows[i]["item"].ToString() == "거래처코드")
                                {

                                    config.Tables["매입매출장_일별"].Rows[i]["align"] = "left";
                                }

                            }

                            // Only one item is tested here, so a single comparison per row decides
                            // it.
                            for (int i = 0; i < config.Tables["매입매출원장"].Rows.Count; i++)
                            {
                                if (config.Tables["매입매출원장"].Rows[i]["item"].ToString() == "거래처코드")
                                {

                                    config.Tables["매입매출원장"].Rows[i]["align"] = "left";
                                }

                            }

                            // The "메모" row of "매입처원장" is set to "left" here, to "right" in block
                            // 1009, and back to "left" by the general sweep in block 1030. A file
                            // starting at 1000 therefore ends with "left".
                            for (int i = 0; i < config.Tables["매입처원장"].Rows.Count; i++)
                            {
                                if (config.Tables["매입처원장"].Rows[i]["item"].ToString() == "메모")
                                {

                                    config.Tables["매입처원장"].Rows[i]["align"] = "left";
                                }

                            }


                            // "담당사원" in "매출카드명세서" is the last edit of this block. Any of the six
                            // tables missing makes the block return false.
                            for (int i = 0; i < config.Tables["매출카드명세서"].Rows.Count; i++)
                            {
                                if (config.Tables["매출카드명세서"].Rows[i]["item"].ToString() == "담당사원")
                                {

                                    config.Tables["매출카드명세서"].Rows[i]["align"] = "left";
                                }
                            }

                            config.Tables["con"].Rows[0]["version"] = 1002;
                            CONFIG_NUMS = 1002;
                        }
                        catch
                        {
                            return false;
                        }

                    }




                    // Block 1003 changes a "viewer" value rather than an alignment for "재고현황",
                    // then right-aligns note-type columns in three more tables.
                    if (CONFIG_NUMS < 1003)
                    {
                        try
                        {
                            // The "재고수량" row of "재고현황" gets the viewer "units". Blocks 1004 and
                            // 1006 repeat this assignment, so the value after all three is "units"
                            // either way.
                            for (int i = 0; i < config.Tables["재고현황"].Rows.Count; i++)
                            {
                                if (config.Tables["재고현황"].Rows[i]["item"].ToString() == "재고수량")
                                {

                                    config.Tables["재고현황"].Rows[i]["viewer"] = "units";
                                }
                            }

                            // The "메모" rows of "매출처원장_A" and "매출처원장_B" get "right" here. The block
                            // 1030 sweep later sets every item containing "메모" to "left", so a
                            // file starting below 1003 ends with "left" for both.
                            for (int i = 0; i < config.Tables["매출처원장_A"].Rows.Count; i++)
                            {
                                if (config.Tables["매출처원장_A"].Rows[i]["item"].ToString() == "메모")
                                {

                                    config.Tables["매출처원장_A"].Rows[i]["align"] = "right";
                                }
                            }


                            for (int i = 0; i < config.Tables["매출처원장_B"].Rows.Count; i++)
                            {
                                if (config.Tables["매출처원장_B"].Rows[i]["item"].ToString() == "메모")
                                {

                                    config.Tables["매출처원장_B"].Rows[i]["align"] = "right";
                                }
                            }


                            for (int i = 0; i < config.Tables["지급명세서"].Rows.Count; i++)
                            {
                                // Three items of "지급명세서" get "right" here. Block 1030 later sets
                                // "결재방법" back to "left" directly, and sets "비고" and "메모사항" to
                                // "left" through its sweep. A file starting below 1003 therefore
                                // ends with all three left-aligned.
                                if (config.Tables["지급명세서"].Rows[i]["item"].ToString() == "결재방법"
                                    || config.Tables["지급명세서"].Rows[i]["item"].ToString() == "비고"
                                    || config.Tables["지급명세서"].Rows[i]["item"].ToString() == "메모사항")
                                {

                                    config.Tables["지급명세서"].Rows[i]["align"] = "right";
                                }
                            }

                            config.Tables["con"].Rows[0]["version"] = 1003;
                            CONFIG_NUMS = 1003;
                        }
                        catch
                        {
                            return false;
                        }

                    }


                    // This is the same "재고수량" assignment as block 1003. For a file recorded at
                    // 1003 it writes "units" over whatever value is stored there now.
                    if (CONFIG_NUMS < 1004)
                    {
                        try
                        {
                            // Because the value is fixed, running this loop on a row that already
                            // holds "units" leaves it unchanged in content.
                            for (int i = 0; i < config.Tables["재고현황"].Rows.Count; i++)
                            {
                                if (config.Tables["재고현황"].Rows[i]["item"].ToString() == "재고수량")
                                {

                                    config.Tables["재고현황"].Rows[i]["viewer"] = "units";
                                }
                            }



                            config.Tables["con"].Rows[0]["version"] = 1004;
                            CONFIG_NUMS = 1004;
                        }
                        catch
                        {
                            return false;
                        }

                    }





                    // Block 1005 assigns one of three viewer kinds to each row of "업체별매출집계표"
                    // through an if/else-if chain, so each row takes at most one branch. Rows
                    // matching none of the listed items keep their viewer.
                    if (CONFIG_NUMS < 1005)
                    {
                        try
                        {


                            // "수량" gets "unit"; "공급가액", "세액" and "매출합계" get "price"; "매출원가" and
                            // "매출이익" get "priceb". Block 1030 later changes the last two to
                            // "price". A file starting below 1005 thus ends with "price" for all
                            // five amount items.
                            for (int i = 0; i < config.Tables["업체별매출집계표"].Rows.Count; i++)
                            {
                                if (config.Tables["업체별매출집계표"].Rows[i]["item"].ToString() == "수량")
                                {
                                    config.Tables["업체별매출집계표"].Rows[i]["viewer"] = "unit";
                                }

                                else if (config.Tables["업체별매출집계표"].Rows[i]["item"].ToString() == "공급가액"
                                    || config.Tables["업체별매출집계표"].Rows[i]["item"].ToString() == "세액"
                                    || config.Tables["업체별매출집계표"].Rows[i]["item"].ToString() == "매출합계")
                                {
                                    config.Tables["업체별매출집계표"].Rows[i]["viewer"] = "price";
                                }

                                else if (config.Tables["업체별매출집계표"].Rows[i]["item"].ToString() == "매출원가"
                                    || config.Tables["업체별매출집계표"].Rows[i]["item"].ToString() == "매출이익")
                                {
                                    config.Tables["업체별매출집계표"].Rows[i]["viewer"] = "priceb";
                                }
                            }



                            config.Tables["con"].Rows[0]["version"] = 1005;
                            CONFIG_NUMS = 1005;
                        }
                        catch
                        {
                            return false;
                        }

                    }





                    // This is the third copy of the "재고수량" assignment from blocks 1003 and 1004.
                    // When those have already run, it rewrites the value it finds.
                    if (CONFIG_NUMS < 1006)
                    {
                        try
                        {
                            for (int i = 0; i < config.Tables["재고현황"].Rows.Count; i++)
                            {
                                if (config.Tables["재고현황"].Rows[i]["item"].ToString() == "재고수량")
                                {

                                    config.Tables["재고현황"].Rows[i]["viewer"] = "units";
                                }
                            }

                            config.Tables["con"].Rows[0]["version"] = 1006;
                            CONFIG_NUMS = 1006;
                        }
                        catch
                        {
                            return false;
                        }

                    }




                    // Block 1007 sets "구분" in "거래처별미수미지급현황" to "right". Block 1030 sets the same
                    // row back to "left".
                    if (CONFIG_NUMS < 1007)
                    {
                        try
                        {
                            for (int i = 0; i < config.Tables["거래처별미수미지급현황"].Rows.Count; i++)
                            {
                                if (config.Tables["거래처별미수미지급현황"].Rows[i]["item"].ToString() == "구분")
                                {

                                    config.Tables["거래처별미수미지급현황"].Rows[i]["align"] = "right";
                                }
                            }


                            config.Tables["con"].Rows[0]["version"] = 1007;
                            CONFIG_NUMS = 1007;
                        }
                        catch
                        {
                            return false;
                        }

                    }



                    // Block 1008 sets "적요" in "비용수익명세서" to "right". Block 1030 later returns it to
                    // "left".
                    if (CONFIG_NUMS < 1008)
                    {
                        try
                        {
                            for (int i = 0; i < config.Tables["비용수익명세서"].Rows.Count; i++)
                            {
                                if (config.Tables["비용수익명세서"].Rows[i]["item"].ToString() == "적요")
                                {

                                    config.Tables["비용수익명세서"].Rows[i]["align"] = "right";
                                }
                            }


                            config.Tables["con"].Rows[0]["version"] = 1008;
                            CONFIG_NUMS = 1008;
                        }
                        catch
                        {
                            return false;
                        }

                    }



                    // Block 1009 changes alignments in seven tables. Within one row the separate
                    // if statements are not exclusive, but an item can equal only one literal, so
                    // at most one of them fires for any row.
                    if (CONFIG_NUMS < 1009)
                    {
                        try
                        {
                            // Both "상품메모" and "전표메모" of "매출명세서" become "right" here. The block
                            // 1030 sweep matches both through Contains("메모") and sets them to
                            // "left".
                            for (int i = 0; i < config.Tables["매출명세서"].Rows.Count; i++)
                            {
                                if (config.Tables["매출명세서"].Rows[i]["item"].ToString() == "상품메모")
                                {

                                    config.Tables["매출명세서"].Rows[i]["align"] = "right";
                                }

                                if (config.Tables["매출명세서"].Rows[i]["item"].ToString() == "전표메모")
                                {

                                    config.Tables["매출명세서"].Rows[i]["align"] = "right";
                                }
                            }



                            // The "메모" row of "매입세금계산서" goes to "right" here, then to "left" in
                            // block 1014, and to "left" again in the block 1030 sweep.
                            for (int i = 0; i < config.Tables["매입세금계산서"].Rows.Count; i++)
                            {
                                if (config.Tables["매입세금계산서"].Rows[i]["item"].ToString() == "메모")
                                {

                                    config.Tables["매입세금계산서"].Rows[i]["align"] = "right";
                                }
                            }


                            // "메모사항" contains "메모", so this right alignment is also reversed by
                            // the block 1030 sweep.
                            for (int i = 0; i < config.Tables["종합전표현황"].Rows.Count; i++)
                            {
                                if (config.Tables["종합전표현황"].Rows[i]["item"].ToString() == "메모사항")
                                {

                                    config.Tables["종합전표현황"].Rows[i]["align"] = "right";
                                }
                            }

                            // In "수금명세서", "결제방법" is later set to "left" directly by block 1030,
                            // and "비고" and "메모사항" are set to "left" by its sweep.
                            for (int i = 0; i < config.Tables["수금명세서"].Rows.Count; i++)
                            {
                                if (config.Tables["수금명세서"].Rows[i]["item"].ToString() == "결제방법")
                                {

                                    config.Tables["수금명세서"].Rows[i]["align"] = "right";
                                }
                                if (config.Tables["수금명세서"].Rows[i]["item"].ToString() == "비고")
                                {

                                    config.Tables["수금명세서"].Rows[i]["align"] = "right";
                                }
                                if (config.Tables["수금명세서"].Rows[i]["item"].ToString() == "메모사항")
                                {

                                    config.Tables["수금명세서"].Rows[i]["align"] = "right";
                                }
                            }

                            // This table is "미수미지급집계표", a different name from the "미수미지급집계" edited
                            // in block 1011. Its "구분" row is set to "right" here and to "left" in
                            // block 1028.
                            for (int i = 0; i < config.Tables["미수미지급집계표"].Rows.Count; i++)
                            {
                                if (config.Tables["미수미지급집계표"].Rows[i]["item"].ToString() == "구분")
                                {

                                    config.Tables["미수미지급집계표"].Rows[i]["align"] = "right";
                                }
                            }



                            // This reverses the "left" that block 1002 gave the same row of
                            // "매입처원장".
                            for (int i = 0; i < config.Tables["매입처원장"].Rows.Count; i++)
                            {
                                if (config.Tables["매입처원장"].Rows[i]["item"].ToString() == "메모")
                                {
                                    config.Tables["매입처원장"].Rows[i]["align"] = "right";
                                }
                                
                            }

                            
                            config.Tables["con"].Rows[0]["version"] = 1009;
                            CONFIG_NUMS = 1009;
                        }
                        catch
                        {
                            return false;
                        }
                    }



                    // Block 1010 edits a second file, probe.xml, in its own DataSet. The inner
                    // catch is empty, so a missing probe.xml, or a missing "print" or "tran" table
                    // or column, is ignored. The block is still recorded as done, so probe.xml is
                    // not revisited on later runs.
                    if (CONFIG_NUMS < 1010)
                    {
                        try
                        {


                            //프로브설정을 여기서 초기화함
                            using (DataSet configtwo = new DataSet("probe"))
                            {
                                try
                                {
                                    // Reads probe.xml from the program folder. The values below
                                    // replace the first row of "print" and "tran" no matter what
                                    // was stored there.
                                    configtwo.ReadXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\probe.xml");

                                    // All values are written as text such as "5", not as numbers.
                                    configtwo.Tables["print"].Rows[0]["margin_top"] = "5";
                                    configtwo.Tables["print"].Rows[0]["margin_left"] = "5";
                                    
                                    configtwo.Tables["print"].Rows[0]["tax_margin_top"] = "6";
                                    configtwo.Tables["print"].Rows[0]["tax_margin_left"] = "5";

                                    // The ten "tran" values are decimal text that increases in the
                                    // order of the keys, from "0.2" for "p_code" to "19.5" for
                                    // "p_memo".
                                    configtwo.Tables["tran"].Rows[0]["p_code"] = "0.2";
                                    configtwo.Tables["tran"].Rows[0]["p_name"] = "2.4";
                                    configtwo.Tables["tran"].Rows[0]["p_stan"] = "6";
                                    configtwo.Tables["tran"].Rows[0]["p_dstan"] = "7";
                                    configtwo.Tables["tran"].Rows[0]["p_unit"] = "9";
                                    configtwo.Tables["tran"].Rows[0]["p_count"] = "11";
                                    configtwo.Tables["tran"].Rows[0]["p_price"] = "13";
                                    configtwo.Tables["tran"].Rows[0]["p_gong"] = "15";
                                    configtwo.Tables["tran"].Rows[0]["p_tax"] = "18";
                                    configtwo.Tables["tran"].Rows[0]["p_memo"] = "19.5";
                                    // Saves with WriteXml's default mode, which writes the data
                                    // without a schema. The config.xml saves, by contrast, pass
                                    // XmlWriteMode.WriteSchema.
                                    configtwo.WriteXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\probe.xml");
                                }
                                catch
                                {
                                }
                            }

                            // Reached even when the probe.xml update failed, because that failure
                            // is swallowed by the inner catch above.
                            config.Tables["con"].Rows[0]["version"] = 1010;
                            CONFIG_NUMS = 1010;
                        }
                        catch
                        {
                            return false;
                        }
                    }


                    // Block 1011 sets viewer kinds in thirteen tables inside one try. All thirteen
                    // must exist, or none of these edits is kept.
                    if (CONFIG_NUMS < 1011)
                    {
                        try
                        {
                            // Five balance and amount items of "담당별업체매출수금현황" get "priceb".
                            for (int i = 0; i < config.Tables["담당별업체매출수금현황"].Rows.Count; i++)
                            {
                                if (config.Tables["담당별업체매출수금현황"].Rows[i]["item"].ToString() == "전일미수액" 
                                    || config.Tables["담당별업체매출수금현황"].Rows[i]["item"].ToString() == "기간내매출"
                                    || config.Tables["담당별업체매출수금현황"].Rows[i]["item"].ToString() == "기간내수금"
                                    || config.Tables["담당별업체매출수금현황"].Rows[i]["item"].ToString() == "미수액"
                                    || config.Tables["담당별업체매출수금현황"].Rows[i]["item"].ToString() == "상계미수액")
                                {

                                    config.Tables["담당별업체매출수금현황"].Rows[i]["viewer"] = "priceb";
                                }
                            }


                            // "미수미지급집계" is a separate table from the "미수미지급집계표" used in blocks
                            // 1009 and 1028.
                            for (int i = 0; i < config.Tables["미수미지급집계"].Rows.Count; i++)
                            {
                                if (config.Tables["미수미지급집계"].Rows[i]["item"].ToString() == "미수액" 
                                    || config.Tables["미수미지급집계"].Rows[i]["item"].ToString() == "미지급액"
                                    || config.Tables["미수미지급집계"].Rows[i]["item"].ToString() == "상계액")
                                {
                                    config.Tables["미수미지급집계"].Rows[i]["viewer"] = "priceb";
                                }
                            }


                            // For "상품별매출집계표" the mapping is the reverse of block 1005's mapping
                            // for "업체별매출집계표". The amount items get "priceb", while "매출원가" and
                            // "매출이익" get "price".
                            for (int i = 0; i < config.Tables["상품별매출집계표"].Rows.Count; i++)
                            {
                                if (config.Tables["상품별매출집계표"].Rows[i]["item"].ToString() == "수량")
                                {
                                    config.Tables["상품별매출집계표"].Rows[i]["viewer"] = "unit";
                                }

                                else if (config.Tables["상품별매출집계표"].Rows[i]["item"].ToString() == "공급가액"
                                    || config.Tables["상품별매출집계표"].Rows[i]["item"].ToString() == "세액"
                                    || config.Tables["상품별매출집계표"].Rows[i]["item"].ToString() == "매출합계")
                                {
                                    config.Tables["상품별매출집계표"].Rows[i]["viewer"] = "priceb";
                                }

                                else if (config.Tables["상품별매출집계표"].Rows[i]["item"].ToString() == "매출원가"
                                    || config.Tables["상품별매출집계표"].Rows[i]["item"].ToString() == "매출이익")
                                {
                                    config.Tables["상품별매출집계표"].Rows[i]["viewer"] = "price";
                                }
                            }





                            // In this "_상세" table only "매출원가" gets "price". A "매출이익" row, if the
                            // table has one, keeps its viewer.
                            for (int i = 0; i < config.Tables["상품별매출집계표_상세"].Rows.Count; i++)
                            {
                                if (config.Tables["상품별매출집계표_상세"].Rows[i]["item"].ToString() == "수량")
                                {
                                    config.Tables["상품별매출집계표_상세"].Rows[i]["viewer"] = "unit";
                                }

                                else if (config.Tables["상품별매출집계표_상세"].Rows[i]["item"].ToString() == "공급가액"
                                    || config.Tables["상품별매출집계표_상세"].Rows[i]["item"].ToString() == "세액"
                                    || config.Tables["상품별매출집계표_상세"].Rows[i]["item"].ToString() == "매출합계")
                                {
                                    config.Tables["상품별매출집계표_상세"].Rows[i]["viewer"] = "priceb";
                                }

                                else if (config.Tables["상품별매출집계표_상세"].Rows[i]["item"].ToString() == "매출원가")
                                {
                                    config.Tables["상품별매출집계표_상세"].Rows[i]["viewer"] = "price";
                                }
                            }


                            // Same three-way chain as "상품별매출집계표", including "매출이익" in the "price"
                            // branch.
                            for (int i = 0; i < config.Tables["업체별매출집계표_상세"].Rows.Count; i++)
                            {
                                if (config.Tables["업체별매출집계표_상세"].Rows[i]["item"].ToString() == "수량")
                                {
                                    config.Tables["업체별매출집계표_상세"].Rows[i]["viewer"] = "unit";
                                }

                                else if (config.Tables["업체별매출집계표_상세"].Rows[i]["item"].ToString() == "공급가액"
                                    || config.Tables["업체별매출집계표_상세"].Rows[i]["item"].ToString() == "세액"
                                    || config.Tables["업체별매출집계표_상세"].Rows[i]["item"].ToString() == "매출합계")
                                {
                                    config.Tables["업체별매출집계표_상세"].Rows[i]["viewer"] = "priceb";
                                }

                                else if (config.Tables["업체별매출집계표_상세"].Rows[i]["item"].ToString() == "매출원가"
                                    || config.Tables["업체별매출집계표_상세"].Rows[i]["item"].ToString() == "매출이익")
                                {
                                    config.Tables["업체별매출집계표_상세"].Rows[i]["viewer"] = "price";
                                }
                            }


                            // Each of the two price-list tables has a single "단가" item that gets
                            // "price".
                            for (int i = 0; i < config.Tables["업체별상품단가표"].Rows.Count; i++)
                            {
                                if (config.Tables["업체별상품단가표"].Rows[i]["item"].ToString() == "단가")
                                {
                                    config.Tables["업체별상품단가표"].Rows[i]["viewer"] = "price";
                                }
                            }


                            for (int i = 0; i < config.Tables["상품별업체단가표"].Rows.Count; i++)
                            {
                                if (config.Tables["상품별업체단가표"].Rows[i]["item"].ToString() == "단가")
                                {
                                    config.Tables["상품별업체단가표"].Rows[i]["viewer"] = "price";
                                }
                            }

                            // Six amount and balance items of "거래처원장" get "priceb". The detailed
                            // ledger below uses a partly different list of seven items.
                            for (int i = 0; i < config.Tables["거래처원장"].Rows.Count; i++)
                            {
                                if (config.Tables["거래처원장"].Rows[i]["item"].ToString() == "매출"
                                    || config.Tables["거래처원장"].Rows[i]["item"].ToString() == "수금"
                                    || config.Tables["거래처원장"].Rows[i]["item"].ToString() == "지급"
                                    || config.Tables["거래처원장"].Rows[i]["item"].ToString() == "미수금"
                                    || config.Tables["거래처원장"].Rows[i]["item"].ToString() == "미지급금"
                                    || config.Tables["거래처원장"].Rows[i]["item"].ToString() == "잔액")
                                {
                                    config.Tables["거래처원장"].Rows[i]["viewer"] = "priceb";
                                }
                            }


                            for (int i = 0; i < config.Tables["거래처원장_상세"].Rows.Count; i++)
                            {
                                if (config.Tables["거래처원장_상세"].Rows[i]["item"].ToString() == "매출액"
                                    || config.Tables["거래처원장_상세"].Rows[i]["item"].ToString() == "수금액"
                                    || config.Tables["거래처원장_상세"].Rows[i]["item"].ToString() == "매입액"
                                    || config.Tables["거래처원장_상세"].Rows[i]["item"].ToString() == "지급액"
                                    || config.Tables["거래처원장_상세"].Rows[i]["item"].ToString() == "미수금"
                                    || config.Tables["거래처원장_상세"].Rows[i]["item"].ToString() == "미지급금"
                                     || config.Tables["거래처원장_상세"].Rows[i]["item"].ToString() == "상계액")
                                {
                                    config.Tables["거래처원장_상세"].Rows[i]["viewer"] = "priceb";
                                }
                            }

                            // The purchase summaries use only two branches. "수량" gets "unit" and
                            // the tax amount items get "priceb", and there is no cost or profit
                            // branch.
                            for (int i = 0; i < config.Tables["상품별매입집계표_상세"].Rows.Count; i++)
                            {
                                if (config.Tables["상품별매입집계표_상세"].Rows[i]["item"].ToString() == "수량")
                                {
                                    config.Tables["상품별매입집계표_상세"].Rows[i]["viewer"] = "unit";
                                }

                                else if (config.Tables["상품별매입집계표_상세"].Rows[i]["item"].ToString() == "공급가액"
                                    || config.Tables["상품별매입집계표_상세"].Rows[i]["item"].ToString() == "세액")
                                {
                                    config.Tables["상품별매입집계표_상세"].Rows[i]["viewer"] = "priceb";
                                }
                            }


                            for (int i = 0; i < config.Tables["상품별매입집계표"].Rows.Count; i++)
                            {
                                if (config.Tables["상품별매입집계표"].Rows[i]["item"].ToString() == "수량")
                                {
                                    config.Tables["상품별매입집계표"].Rows[i]["viewer"] = "unit";
                                }

                                else if (config.Tables["상품별매입집계표"].Rows[i]["item"].ToString() == "공급가액"
                                    || config.Tables["상품별매입집계표"].Rows[i]["item"].ToString() == "세액")
                                {
                                    config.Tables["상품별매입집계표"].Rows[i]["viewer"] = "priceb";
                                }
                            }

                            for (int i = 0; i < config.Tables["업체별매입집계표"].Rows.Count; i++)
                            {
                                if (config.Tables["업체별매입집계표"].Rows[i]["item"].ToString() == "수량")
                                {
                                    config.Tables["업체별매입집계표"].Rows[i]["viewer"] = "unit";
                                }

                                else if (config.Tables["업체별매입집계표"].Rows[i]["item"].ToString() == "공급가액"
                                    || config.Tables["업체별매입집계표"].Rows[i]["item"].ToString() == "세액")
                                {
                                    config.Tables["업체별매입집계표"].Rows[i]["viewer"] = "priceb";
                                }
                            }

                            // Only the detailed company purchase table also lists "매입합계" among the
                            // "priceb" items.
                            for (int i = 0; i < config.Tables["업체별매입집계표_상세"].Rows.Count; i++)
                            {
                                if (config.Tables["업체별매입집계표_상세"].Rows[i]["item"].ToString() == "수량")
                                {
                                    config.Tables["업체별매입집계표_상세"].Rows[i]["viewer"] = "unit";
                                }

                                else if (config.Tables["업체별매입집계표_상세"].Rows[i]["item"].ToString() == "공급가액"
                                    || config.Tables["업체별매입집계표_상세"].Rows[i]["item"].ToString() == "세액"
                                    || config.Tables["업체별매입집계표_상세"].Rows[i]["item"].ToString() == "매입합계")
                                {
                                    config.Tables["업체별매입집계표_상세"].Rows[i]["viewer"] = "priceb";
                                }
                            }

                            // Reached only after all thirteen loops have finished without an
                            // exception.
                            config.Tables["con"].Rows[0]["version"] = 1011;
                            CONFIG_NUMS = 1011;
                        }
                        catch
                        {
                            return false;
                        }



                    }


                    // Block 1012 adds one column row, "전자발행", to "매출세금계산서" at position 1, directly
                    // after the first row. NewRow gives the row the table's columns, and any
                    // column not assigned here keeps its column default.
                    if (CONFIG_NUMS < 1012)
                    {
                        try
                        {
                            DataRow newrows = config.Tables["매출세금계산서"].NewRow();
                            newrows["item"] = "전자발행";
                            newrows["width"] = "80";
                            newrows["align"] = "left";
                            newrows["visible"] = "1";
                            newrows["viewer"] = "data";
                            // InsertAt with a position past the current row count appends the row
                            // at the end, so a table with fewer than two rows still receives it.
                            config.Tables["매출세금계산서"].Rows.InsertAt(newrows, 1);

                            config.Tables["con"].Rows[0]["version"] = 1012;
                            CONFIG_NUMS = 1012;
                        }
                        catch
                        {
                            return false;
                        }
                    }

                    // Block 1013 inserts three rows by position and then renames and realigns rows
                    // by item text. Each insert shifts later rows down, so the positions refer to
                    // the list as it stands at that moment.
                    if (CONFIG_NUMS < 1013)
                    {
                        try
                        {
                            DataRow newrows = config.Tables["매출세금계산서"].NewRow();
                            newrows["item"] = "분류";
                            newrows["width"] = "80";
                            newrows["align"] = "center";
                            newrows["visible"] = "1";
                            newrows["viewer"] = "data";
                            // Starting from [A, 전자발행, B, …] as left by block 1012, inserting "분류"
                            // at 1 gives [A, 분류, 전자발행, B, …]. Inserting "거래처상태" at 3 then gives
                            // [A, 분류, 전자발행, 거래처상태, B, …].
                            config.Tables["매출세금계산서"].Rows.InsertAt(newrows, 1);

                            newrows = config.Tables["매출세금계산서"].NewRow();
                            newrows["item"] = "거래처상태";
                            newrows["width"] = "80";
                            newrows["align"] = "center";
                            newrows["visible"] = "1";
                            newrows["viewer"] = "data";
                            config.Tables["매출세금계산서"].Rows.InsertAt(newrows, 3);

                            newrows = config.Tables["매입세금계산서"].NewRow();
                            newrows["item"] = "전송상태";
                            newrows["width"] = "80";
                            newrows["align"] = "center";
                            newrows["visible"] = "1";
                            newrows["viewer"] = "data";
                            // For "매입세금계산서", [A, B, …] becomes [A, 전송상태, B, …] after this insert.
                            // The next insert at 1 gives [A, 분류, 전송상태, B, …], and the insert at 3
                            // gives [A, 분류, 전송상태, 거래처상태, B, …].
                            config.Tables["매입세금계산서"].Rows.InsertAt(newrows, 1);

                            newrows = config.Tables["매입세금계산서"].NewRow();
                            newrows["item"] = "분류";
                            newrows["width"] = "80";
                            newrows["align"] = "center";
                            newrows["visible"] = "1";
                            newrows["viewer"] = "data";
                            config.Tables["매입세금계산서"].Rows.InsertAt(newrows, 1);

                            newrows = config.Tables["매입세금계산서"].NewRow();
                            newrows["item"] = "거래처상태";
                            newrows["width"] = "80";
                            newrows["align"] = "center";
                            newrows["visible"] = "1";
                            newrows["viewer"] = "data";
                            config.Tables["매입세금계산서"].Rows.InsertAt(newrows, 3);

                            // Renames by item text rather than by position. After this loop the
                            // sales table reads [A, 분류, 전송상태, 거래처상태, …], the same order the
                            // purchase table got from its inserts.
                            for (int i = 0; i < config.Tables["매출세금계산서"].Rows.Count; i++)
                            {
                                if (config.Tables["매출세금계산서"].Rows[i]["item"].ToString() == "전자발행")
                                {
                                    config.Tables["매출세금계산서"].Rows[i]["item"] = "전송상태";
                                }
                            }

                            // The "발행번호" row of "매입세금계산서" is set to "right" here and then to
                            // "center" by the loop two further down. "center" is the value that
                            // remains.
                            for (int i = 0; i < config.Tables["매입세금계산서"].Rows.Count; i++)
                            {
                                if (config.Tables["매입세금계산서"].Rows[i]["item"].ToString() == "발행번호")
                                {
                                    config.Tables["매입세금계산서"].Rows[i]["align"] = "right";
                                }
                            }

                            // On the sales side "발행번호" becomes "center" in a single step.
                            for (int i = 0; i < config.Tables["매출세금계산서"].Rows.Count; i++)
                            {
                                if (config.Tables["매출세금계산서"].Rows[i]["item"].ToString() == "발행번호")
                                {
                                    config.Tables["매출세금계산서"].Rows[i]["align"] = "center";
                                }
                            }
                            for (int i = 0; i < config.Tables["매입세금계산서"].Rows.Count; i++)
                            {
                                
                                if (config.Tables["매입세금계산서"].Rows[i]["item"].ToString() == "발행번호")
                                {
                                    config.Tables["매입세금계산서"].Rows[i]["align"] = "center";
                                }
                            }

                            config.Tables["con"].Rows[0]["version"] = 1013;
                            CONFIG_NUMS = 1013;
                        }
                        catch { return false; }
                    }


                    // Block 1014 restores "left" for the "메모" row of "매입세금계산서", which block 1009
                    // had set to "right".
                    if (CONFIG_NUMS < 1014)
                    {
                        try
                        {
                            for (int i = 0; i < config.Tables["매입세금계산서"].Rows.Count; i++)
                            {
                                if (config.Tables["매입세금계산서"].Rows[i]["item"].ToString() == "메모")
                                {
                                    config.Tables["매입세금계산서"].Rows[i]["align"] = "left";
                                }
                            }

                            config.Tables["con"].Rows[0]["version"] = 1014;
                            CONFIG_NUMS = 1014;
                        }
                        catch { return false; }
                    }



                    // Block 1015 appends an "오류메세지" row 300 wide to the end of both tax invoice
                    // tables. Rows.Add places it after every existing row, unlike the positional
                    // inserts of blocks 1012 and 1013.
                    if (CONFIG_NUMS < 1015)
                    {
                        try
                        {
                            DataRow newrows = config.Tables["매출세금계산서"].NewRow();
                            newrows["item"] = "오류메세지";
                            newrows["width"] = "300";
                            newrows["align"] = "left";
                            newrows["visible"] = "1";
                            newrows["viewer"] = "data";
                            config.Tables["매출세금계산서"].Rows.Add(newrows);

                            newrows = config.Tables["매입세금계산서"].NewRow();
                            newrows["item"] = "오류메세지";
                            newrows["width"] = "300";
                            newrows["align"] = "left";
                            newrows["visible"] = "1";
                            newrows["viewer"] = "data";
                            config.Tables["매입세금계산서"].Rows.Add(newrows);


                            config.Tables["con"].Rows[0]["version"] = 1015;
                            CONFIG_NUMS = 1015;
                        }
                        catch { return false; }
                    }

                    // Block 1016 first saves the current DataSet with its schema and then reloads
                    // it. Clear empties every table but keeps the tables and columns, and ReadXml
                    // loads the saved rows back. These three calls sit outside the try, so an
                    // exception there goes to the outer handler, which logs it and returns true
                    // without the final save. config.xml then holds the version recorded before
                    // this block.
                    if (CONFIG_NUMS < 1016)
                    {
                        // After this write, any later return false leaves config.xml at the
                        // version reached so far, not at the one read at the start.
                        config.WriteXml(System.Windows.Forms.Application.StartupPath + "\\config.xml", XmlWriteMode.WriteSchema);
                        config.Clear();
                        config.ReadXml(System.Windows.Forms.Application.StartupPath + "\\config.xml");
                        try
                        {
                            // Adds a window entry to "form" with a fixed position of 40,40, a size
                            // of 700 by 500 and the state "Max". Blocks 1017 to 1019 add entries
                            // with the same geometry.
                            DataRow newrow = config.Tables["form"].NewRow();

                            newrow["name"] = "수당항목등록";
                            newrow["x"] = "40";
                            newrow["y"] = "40";
                            newrow["width"] = "700";
                            newrow["height"] = "500";
                            newrow["state"] = "Max";
                            newrow["vertical"] = "0";
                            config.Tables["form"].Rows.Add(newrow);

                            // Clone copies the column structure of "매출명세서" without its rows. The
                            // new table therefore has the same columns, including item, width,
                            // align, visible and viewer, and starts empty. "매출명세서" must exist or
                            // this block returns false.
                            DataTable newtable = config.Tables["매출명세서"].Clone();

                            // Table names must be unique within the DataSet. If a table with this
                            // name already exists, Tables.Add below throws and the block returns
                            // false.
                            newtable.TableName = "수당항목등록";
                            newrow = newtable.NewRow();
                            newrow["item"] = "수당항목명";
                            newrow["width"] = "150";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            // Five rows are added in display order. Only the two percentage and
                            // amount rows use the "priceb" viewer and right alignment.
                            newtable.Rows.Add(newrow);
                            newrow = newtable.NewRow();
                            newrow["item"] = "과세적용여부";
                            newrow["width"] = "100";
                            newrow["align"] = "center";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            newtable.Rows.Add(newrow);
                            newrow = newtable.NewRow();
                            newrow["item"] = "과세율(%)";
                            newrow["width"] = "80";
                            newrow["align"] = "right";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "priceb";
                            newtable.Rows.Add(newrow);
                            newrow = newtable.NewRow();
                            newrow["item"] = "기준금액";
                            newrow["width"] = "80";
                            newrow["align"] = "right";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "priceb";
                            newtable.Rows.Add(newrow);
                            newrow = newtable.NewRow();
                            newrow["item"] = "등록일";
                            newrow["width"] = "80";
                            newrow["align"] = "center";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            newtable.Rows.Add(newrow);
                            // The table joins the DataSet only after all its rows are filled, so
                            // the config.xml save writes it as a complete table.
                            config.Tables.Add(newtable);



                            newrow = config.Tables["form"].NewRow();

                            newrow["name"] = "공제항목";
                            newrow["x"] = "40";
                            newrow["y"] = "40";
                            newrow["width"] = "700";
                            newrow["height"] = "500";
                            newrow["state"] = "Max";
                            newrow["vertical"] = "0";
                            config.Tables["form"].Rows.Add(newrow);

                            // A second cloned table, "공제항목등록", receives the same five-row pattern
                            // with its own item names.
                            DataTable newtable1 = config.Tables["매출명세서"].Clone();

                            newtable1.TableName = "공제항목등록";
                            newrow = newtable1.NewRow();
                            newrow["item"] = "공제항목명";
                            newrow["width"] = "150";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            newtable1.Rows.Add(newrow);
                            newrow = newtable1.NewRow();
                            newrow["item"] = "공제율적용여부";
                            newrow["width"] = "100";
                            newrow["align"] = "center";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            newtable1.Rows.Add(newrow);
                            newrow = newtable1.NewRow();
                            newrow["item"] = "공제율(%)";
                            newrow["width"] = "80";
                            newrow["align"] = "right";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "priceb";
                            newtable1.Rows.Add(newrow);
                            newrow = newtable1.NewRow();
                            newrow["item"] = "기준금액";
                            newrow["width"] = "80";
                            newrow["align"] = "right";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "priceb";
                            newtable1.Rows.Add(newrow);
                            newrow = newtable1.NewRow();
                            newrow["item"] = "등록일";
                            newrow["width"] = "80";
                            newrow["align"] = "center";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            newtable1.Rows.Add(newrow);
                            config.Tables.Add(newtable1);



                            config.Tables["con"].Rows[0]["version"] = 1016;
                            CONFIG_NUMS = 1016;
                        }
                        catch { return false; }
                    }

                    // Blocks 1017 to 1019 each add one "form" entry and nothing else, and each
                    // records its own version, so a failure in one keeps the earlier ones in
                    // memory only until the return false discards them.
                    if (CONFIG_NUMS < 1017)
                    {
                        try
                        {
                            DataRow newrow = config.Tables["form"].NewRow();

                            newrow["name"] = "급여관리";
                            newrow["x"] = "40";
                            newrow["y"] = "40";
                            newrow["width"] = "700";
                            newrow["height"] = "500";
                            newrow["state"] = "Max";
                            newrow["vertical"] = "0";
                            config.Tables["form"].Rows.Add(newrow);

                            config.Tables["con"].Rows[0]["version"] = 1017;
                            CONFIG_NUMS = 1017;
                        }
                        catch { return false; }
                    }

                    if (CONFIG_NUMS < 1018)
                    {
                        try
                        {
                            DataRow newrow = config.Tables["form"].NewRow();

                            newrow["name"] = "급여지급현황";
                            newrow["x"] = "40";
                            newrow["y"] = "40";
                            newrow["width"] = "700";
                            newrow["height"] = "500";
                            newrow["state"] = "Max";
                            newrow["vertical"] = "0";
                            config.Tables["form"].Rows.Add(newrow);

                            config.Tables["con"].Rows[0]["version"] = 1018;
                            CONFIG_NUMS = 1018;
                        }
                        catch { return false; }
                    }

                    if (CONFIG_NUMS < 1019)
                    {
                        try
                        {
                            DataRow newrow = config.Tables["form"].NewRow();

                            newrow["name"] = "급여항목별지급현황";
                            newrow["x"] = "40";
                            newrow["y"] = "40";
                            newrow["width"] = "700";
                            newrow["height"] = "500";
                            newrow["state"] = "Max";
                            newrow["vertical"] = "0";
                            config.Tables["form"].Rows.Add(newrow);

                            config.Tables["con"].Rows[0]["version"] = 1019;
                            CONFIG_NUMS = 1019;
                        }
                        catch { return false; }
                    }


                    // Block 1020 rewrites "visible" for the known item rows of "매출전표" and "매입전표"
                    // to a fixed sequence from "0" to "10", chosen by item text. Rows whose item
                    // matches no case keep their value.
                    if (CONFIG_NUMS < 1020)
                    {
                        try
                        {
                            DataRow newrow = config.Tables["form"].NewRow();


                            for (int i = 0; i < config.Tables["매출전표"].Rows.Count; i++)
                            {
                                // For example, a row whose item is "단가" gets "7", and a row whose
                                // item is "번호" gets "0". The two tables use identical case lists.
                                switch (config.Tables["매출전표"].Rows[i]["item"].ToString())
                                {
                                    case "번호": config.Tables["매출전표"].Rows[i]["visible"] = "0"; break;
                                    case "구분": config.Tables["매출전표"].Rows[i]["visible"] = "1"; break;
                                    case "상품명": config.Tables["매출전표"].Rows[i]["visible"] = "2"; break;
                                    case "규격": config.Tables["매출전표"].Rows[i]["visible"] = "3"; break;
                                    case "상세규격": config.Tables["매출전표"].Rows[i]["visible"] = "4"; break;
                                    case "단위": config.Tables["매출전표"].Rows[i]["visible"] = "5"; break;
                                    case "수량": config.Tables["매출전표"].Rows[i]["visible"] = "6"; break;
                                    case "단가": config.Tables["매출전표"].Rows[i]["visible"] = "7"; break;
                                    case "공급가액": config.Tables["매출전표"].Rows[i]["visible"] = "8"; break;
                                    case "부가세": config.Tables["매출전표"].Rows[i]["visible"] = "9"; break;
                                    case "메모": config.Tables["매출전표"].Rows[i]["visible"] = "10"; break;
                                }
                            }
                            for (int i = 0; i < config.Tables["매입전표"].Rows.Count; i++)
                            {
                                switch (config.Tables["매입전표"].Rows[i]["item"].ToString())
                                {
                                    case "번호": config.Tables["매입전표"].Rows[i]["visible"] = "0"; break;
                                    case "구분": config.Tables["매입전표"].Rows[i]["visible"] = "1"; break;
                                    case "상품명": config.Tables["매입전표"].Rows[i]["visible"] = "2"; break;
                                    case "규격": config.Tables["매입전표"].Rows[i]["visible"] = "3"; break;
                                    case "상세규격": config.Tables["매입전표"].Rows[i]["visible"] = "4"; break;
                                    case "단위": config.Tables["매입전표"].Rows[i]["visible"] = "5"; break;
                                    case "수량": config.Tables["매입전표"].Rows[i]["visible"] = "6"; break;
                                    case "단가": config.Tables["매입전표"].Rows[i]["visible"] = "7"; break;
                                    case "공급가액": config.Tables["매입전표"].Rows[i]["visible"] = "8"; break;
                                    case "부가세": config.Tables["매입전표"].Rows[i]["visible"] = "9"; break;
                                    case "메모": config.Tables["매입전표"].Rows[i]["visible"] = "10"; break;
                                }
                            }

                            config.Tables["con"].Rows[0]["version"] = 1020;
                            CONFIG_NUMS = 1020;
                        }
                        catch { return false; }
                    }



                    // Block 1021 builds a new table, "일별종합현황", from the columns of "매출명세서", with
                    // six rows whose "visible" values run from "1" to "6". Unlike most blocks, its
                    // catch passes the exception text to exception() and carries on. The counter
                    // stays below 1021, the next guard still passes, and once block 1022 succeeds
                    // the version moves past 1021, so this table is not attempted again on a later
                    // run.
                    if (CONFIG_NUMS < 1021)
                    {
                        try
                        {
                            DataTable temp = config.Tables["매출명세서"].Clone();
                            temp.TableName = "일별종합현황";
                            DataRow row1 = temp.NewRow();


                            row1["item"] = "전표번호";
                            row1["width"] = "80";
                            row1["align"] = "center";
                            row1["visible"] = "1";
                            row1["viewer"] = "data";
                            temp.Rows.Add(row1);


                            row1 = temp.NewRow();
                            row1["item"] = "거래처";
                            row1["width"] = "150";
                            row1["align"] = "left";
                            row1["visible"] = "2";
                            row1["viewer"] = "data";
                            temp.Rows.Add(row1);


                            row1 = temp.NewRow();
                            row1["item"] = "담당자";
                            row1["width"] = "80";
                            row1["align"] = "center";
                            row1["visible"] = "3";
                            row1["viewer"] = "data";
                            temp.Rows.Add(row1);

                            row1 = temp.NewRow();
                            row1["item"] = "전표종류";
                            row1["width"] = "100";
                            row1["align"] = "center";
                            row1["visible"] = "4";
                            row1["viewer"] = "data";
                            temp.Rows.Add(row1);

                            row1 = temp.NewRow();
                            row1["item"] = "거래금액";
                            row1["width"] = "100";
                            row1["align"] = "right";
                            row1["visible"] = "5";
                            row1["viewer"] = "priceb";
                            temp.Rows.Add(row1);

                            row1 = temp.NewRow();
                            row1["item"] = "비고";
                            row1["width"] = "200";
                            row1["align"] = "left";
                            row1["visible"] = "6";
                            row1["viewer"] = "data";
                            temp.Rows.Add(row1);


                            // Added only after all six rows are in place, so a failure while
                            // filling it leaves no partial table in the DataSet.
                            config.Tables.Add(temp);

                            config.Tables["con"].Rows[0]["version"] = 1021;
                            CONFIG_NUMS = 1021;
                        }
                        catch(Exception ex) { exception(ex.ToString()); }
                    }


                    // Renames the table "거래명세표관리" to "거래명세서관리". If the old name is absent, the
                    // lookup returns null and the rename throws. If the new name is already taken,
                    // setting TableName throws as well. Either way the exception is logged, later
                    // blocks continue, and block 1027 renames again.
                    if(CONFIG_NUMS < 1022)
                    { 
                        try
                        {
                            config.Tables["거래명세표관리"].TableName = "거래명세서관리";

                            config.Tables["con"].Rows[0]["version"] = 1022;
                            CONFIG_NUMS = 1022;
                        }
                        catch (Exception ex) { exception(ex.ToString()); }
                    }

                    // Block 1023 adds a "form" entry with its own position and size, 385,152 and
                    // 1010 by 750, instead of the 40,40 defaults used earlier.
                    if (CONFIG_NUMS < 1023)
                    {
                        try
                        {
                            DataRow newrow = config.Tables["form"].NewRow();

                            newrow["name"] = "급여대장";
                            newrow["x"] = "385";
                            newrow["y"] = "152";
                            newrow["width"] = "1010";
                            newrow["height"] = "750";
                            newrow["state"] = "Max";
                            newrow["vertical"] = "0";
                            config.Tables["form"].Rows.Add(newrow);

                            config.Tables["con"].Rows[0]["version"] = 1023;
                            CONFIG_NUMS = 1023;
                        }
                        catch { return false; }
                    }


                    // Block 1024 adds one "form" entry in the "Normal" state and three tables
                    // cloned from "매출명세서". "바코드출력" gets seven rows, and "바코드출력_상품" and "바코드출력_거래처"
                    // get six rows each. Some rows receive "-1" in "visible" and others positive
                    // numbers. The values are stored exactly as written.
                    if (CONFIG_NUMS < 1024)
                    {
                        try
                        {
                            DataRow newrow = config.Tables["form"].NewRow();

                            newrow["name"] = "바코드출력";
                            newrow["x"] = "385";
                            newrow["y"] = "152";
                            newrow["width"] = "1010";
                            newrow["height"] = "798";
                            newrow["state"] = "Normal";
                            newrow["vertical"] = "0";
                            config.Tables["form"].Rows.Add(newrow);

                            DataTable temp = config.Tables["매출명세서"].Clone();
                            temp.TableName = "바코드출력";
                            newrow = temp.NewRow();                            
                            newrow["item"] = "코드";
                            newrow["width"] = "80";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            temp.Rows.Add(newrow);

                            newrow = temp.NewRow();
                            newrow["item"] = "구분";
                            newrow["width"] = "80";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            temp.Rows.Add(newrow);

                            newrow = temp.NewRow();
                            newrow["item"] = "바코드";
                            newrow["width"] = "80";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            temp.Rows.Add(newrow);

                            newrow = temp.NewRow();
                            newrow["item"] = "명칭";
                            newrow["width"] = "170";
                            newrow["align"] = "left";
                            newrow["visible"] = "2";
                            newrow["viewer"] = "data";
                            temp.Rows.Add(newrow);

                            newrow = temp.NewRow();
                            // The item text, including its parenthesised part, is stored verbatim
                            // and serves as the key other code matches against.
                            newrow["item"] = "옵션1(소매가, 대표자명)";
                            newrow["width"] = "170";
                            newrow["align"] = "left";
                            newrow["visible"] = "3";
                            newrow["viewer"] = "data";
                            temp.Rows.Add(newrow);

                            newrow = temp.NewRow();
                            newrow["item"] = "옵션2(규격, 사업자번호)";
                            newrow["width"] = "100";
                            newrow["align"] = "left";
                            newrow["visible"] = "4";
                            newrow["viewer"] = "data";
                            temp.Rows.Add(newrow);

                            newrow = temp.NewRow();
                            newrow["item"] = "옵션3(상세규격, 없음)";
                            newrow["width"] = "100";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            temp.Rows.Add(newrow);

                            // Each of the three tables is added right after its own rows. A
                            // failure in a later table still discards all three, because the
                            // return false skips the save.
                            config.Tables.Add(temp);

                            DataTable temp1 = config.Tables["매출명세서"].Clone();
                            temp1.TableName = "바코드출력_상품";
                            newrow = temp1.NewRow();
                            newrow["item"] = "바코드";
                            newrow["width"] = "94";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            temp1.Rows.Add(newrow);

                            newrow = temp1.NewRow();
                            newrow["item"] = "상품명";
                            newrow["width"] = "212";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            temp1.Rows.Add(newrow);

                            newrow = temp1.NewRow();
                            newrow["item"] = "소매가";
                            newrow["width"] = "100";
                            newrow["align"] = "right";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "price";
                            temp1.Rows.Add(newrow);
                            
                            newrow = temp1.NewRow();
                            newrow["item"] = "규격";
                            newrow["width"] = "75";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            temp1.Rows.Add(newrow);

                            newrow = temp1.NewRow();
                            newrow["item"] = "상품코드";
                            newrow["width"] = "100";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            temp1.Rows.Add(newrow);

                            newrow = temp1.NewRow();
                            newrow["item"] = "상세규격";
                            newrow["width"] = "100";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            temp1.Rows.Add(newrow);

                            config.Tables.Add(temp1);


                            DataTable temp2 = config.Tables["매출명세서"].Clone();
                            temp2.TableName = "바코드출력_거래처";
                            newrow = temp2.NewRow();
                            newrow["item"] = "바코드";
                            newrow["width"] = "94";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            temp2.Rows.Add(newrow);

                            newrow = temp2.NewRow();
                            newrow["item"] = "거래처명";
                            newrow["width"] = "116";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            temp2.Rows.Add(newrow);

                            newrow = temp2.NewRow();
                            newrow["item"] = "대표자명";
                            newrow["width"] = "86";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            temp2.Rows.Add(newrow);

                            newrow = temp2.NewRow();
                            newrow["item"] = "사업자번호";
                            newrow["width"] = "100";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            temp2.Rows.Add(newrow);

                            newrow = temp2.NewRow();
                            newrow["item"] = "거래처코드";
                            newrow["width"] = "100";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            temp2.Rows.Add(newrow);

                            newrow = temp2.NewRow();
                            newrow["item"] = "없음";
                            newrow["width"] = "100";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            temp2.Rows.Add(newrow);

                            config.Tables.Add(temp2);

                            config.Tables["con"].Rows[0]["version"] = 1024;
                            CONFIG_NUMS = 1024;
                        }
                        catch { return false; }
                    }


                    // The guard jumps to 1027 because there are no blocks numbered 1025 or 1026. A
                    // file recorded at 1024, 1025 or 1026 runs this block next.
                    if (CONFIG_NUMS < 1027)
                    {
                        try
                        {

                            // Renames matching "form" entries by their "name" value and then
                            // renames any table with the old name. Neither loop throws when
                            // nothing matches, so this works whether or not block 1022 already
                            // renamed the table.
                            for (int i = 0; i < config.Tables["form"].Rows.Count; i++)
                            {
                                if (config.Tables["form"].Rows[i]["name"].ToString() == "거래명세표관리") config.Tables["form"].Rows[i]["name"] = "거래명세서관리";
                            }
                            foreach (DataTable datatable in config.Tables)
                            {
                                // If tables with both the old and the new name exist, setting
                                // TableName throws and the block returns false.
                                if (datatable.TableName == "거래명세표관리") datatable.TableName = "거래명세서관리";
                            }

                            config.Tables["con"].Rows[0]["version"] = 1027;
                            CONFIG_NUMS = 1027;
                        }
                        catch { return false; }
                    }

                    // Block 1028 sets "구분" of "미수미지급집계표" back to "left" after block 1009 made it
                    // "right".
                    if (CONFIG_NUMS < 1028)
                    {
                        try
                        {
                            

                            for (int i = 0; i < config.Tables["미수미지급집계표"].Rows.Count; i++)
                            {
                                if (config.Tables["미수미지급집계표"].Rows[i]["item"].ToString() == "구분")
                                {

                                    config.Tables["미수미지급집계표"].Rows[i]["align"] = "left";
                                }
                            }

                            config.Tables["con"].Rows[0]["version"] = 1028;
                            CONFIG_NUMS = 1028;
                        }
                        catch { return false; }
                    }

                    // Block 1029 replaces every row of "견적서관리" with thirteen fixed rows, and every
                    // row of "발주서관리" with ten, so any widths or order stored before are dropped.
                    // Item texts have two parts separated by "|", and several have an empty first
                    // part. "visible" runs 1 to 11 for the first table and 1 to 9 for the second,
                    // with "-1" on the rows whose second part is "메일일련번호".
                    if (CONFIG_NUMS < 1029)
                    {
                        try
                        {
                            // Clear runs before the first new row is built, so the table holds
                            // only the rows added below. A missing table makes this call throw and
                            // the block return false.
                            config.Tables["견적서관리"].Rows.Clear();
                            DataRow newrow = config.Tables["견적서관리"].NewRow();

                            
                            newrow["item"] = "|발행번호";
                            newrow["width"] = "122";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);


                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "|발행일";
                            newrow["width"] = "122";
                            newrow["align"] = "left";
                            newrow["visible"] = "2";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "거래처|명칭";
                            newrow["width"] = "122";
                            newrow["align"] = "left";
                            newrow["visible"] = "3";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "거래처|이메일";
                            newrow["width"] = "122";
                            newrow["align"] = "left";
                            newrow["visible"] = "4";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "|건명";
                            newrow["width"] = "200";
                            newrow["align"] = "left";
                            newrow["visible"] = "5";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "|합계";
                            newrow["width"] = "200";
                            newrow["align"] = "right";
                            newrow["visible"] = "6";
                            newrow["viewer"] = "priceb";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "|전표발행여부";
                            newrow["width"] = "200";
                            newrow["align"] = "center";
                            newrow["visible"] = "7";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "견적서|메일일련번호";
                            newrow["width"] = "200";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "견적서|메일전송상태";
                            newrow["width"] = "80";
                            newrow["align"] = "left";
                            newrow["visible"] = "8";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "견적서|메일수신확인";
                            newrow["width"] = "80";
                            newrow["align"] = "center";
                            newrow["visible"] = "9";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "납품서|메일일련번호";
                            newrow["width"] = "200";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "납품서|메일전송상태";
                            newrow["width"] = "80";
                            newrow["align"] = "left";
                            newrow["visible"] = "10";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            newrow = config.Tables["견적서관리"].NewRow();
                            newrow["item"] = "납품서|메일수신확인";
                            newrow["width"] = "80";
                            newrow["align"] = "center";
                            newrow["visible"] = "11";
                            newrow["viewer"] = "data";
                            config.Tables["견적서관리"].Rows.Add(newrow);

                            //발주서
                            config.Tables["발주서관리"].Rows.Clear();
                            // The Clear call just above empties "발주서관리" first, so the ten rows
                            // below become its whole column list.
                            newrow = config.Tables["발주서관리"].NewRow();


                            newrow["item"] = "|발행번호";
                            newrow["width"] = "122";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);


                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "|발행일";
                            newrow["width"] = "122";
                            newrow["align"] = "left";
                            newrow["visible"] = "2";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "거래처|명칭";
                            newrow["width"] = "122";
                            newrow["align"] = "left";
                            newrow["visible"] = "3";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "거래처|이메일";
                            newrow["width"] = "122";
                            newrow["align"] = "left";
                            newrow["visible"] = "4";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "|건명";
                            newrow["width"] = "200";
                            newrow["align"] = "left";
                            newrow["visible"] = "5";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "|합계";
                            newrow["width"] = "200";
                            newrow["align"] = "right";
                            newrow["visible"] = "6";
                            newrow["viewer"] = "priceb";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "|전표발행여부";
                            newrow["width"] = "200";
                            newrow["align"] = "center";
                            newrow["visible"] = "7";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "발주서|메일일련번호";
                            newrow["width"] = "200";
                            newrow["align"] = "left";
                            newrow["visible"] = "-1";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "발주서|메일전송상태";
                            newrow["width"] = "80";
                            newrow["align"] = "left";
                            newrow["visible"] = "8";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            newrow = config.Tables["발주서관리"].NewRow();
                            newrow["item"] = "발주서|메일수신확인";
                            newrow["width"] = "80";
                            newrow["align"] = "center";
                            newrow["visible"] = "9";
                            newrow["viewer"] = "data";
                            config.Tables["발주서관리"].Rows.Add(newrow);

                            // If "발주서관리" is missing, the rows already rebuilt for "견적서관리" are
                            // dropped together with everything else, because the return false
                            // skips the save.
                            config.Tables["con"].Rows[0]["version"] = 1029;
                            CONFIG_NUMS = 1029;
                        }
                        catch { return false; }
                    }



                    // Block 1030 makes four targeted alignment changes and one viewer change. It
                    // then sweeps every table except "form" and "con": any row whose item contains
                    // "메모", or equals "전표번호" or "비고", gets "left". The sweep reads "item" from
                    // every row of every other table, so any such table without that column makes
                    // the indexer throw and the block return false.
                    if (CONFIG_NUMS < 1030)
                    {
                        try
                        {


                            // "매출원가" and "매출이익" of "업체별매출집계표" move from the "priceb" set in block
                            // 1005 to "price".
                            for (int i = 0; i < config.Tables["업체별매출집계표"].Rows.Count; i++)
                            {

                                if (config.Tables["업체별매출집계표"].Rows[i]["item"].ToString() == "매출원가"
                                    || config.Tables["업체별매출집계표"].Rows[i]["item"].ToString() == "매출이익")
                                {
                                    config.Tables["업체별매출집계표"].Rows[i]["viewer"] = "price";
                                }
                            }

                            for (int i = 0; i < config.Tables["수금명세서"].Rows.Count; i++)
                            {

                                if (config.Tables["수금명세서"].Rows[i]["item"].ToString() == "결제방법")
                                {

                                    config.Tables["수금명세서"].Rows[i]["align"] = "left";
                                }

                            }

                            for (int i = 0; i < config.Tables["지급명세서"].Rows.Count; i++)
                            {

                                if (config.Tables["지급명세서"].Rows[i]["item"].ToString() == "결재방법")
                                {

                                    config.Tables["지급명세서"].Rows[i]["align"] = "left";
                                }

                            }

                            for (int i = 0; i < config.Tables["거래처별미수미지급현황"].Rows.Count; i++)
                            {
                                if (config.Tables["거래처별미수미지급현황"].Rows[i]["item"].ToString() == "구분")
                                {

                                    config.Tables["거래처별미수미지급현황"].Rows[i]["align"] = "left";
                                }
                            }

                            for (int i = 0; i < config.Tables["비용수익명세서"].Rows.Count; i++)
                            {
                                if (config.Tables["비용수익명세서"].Rows[i]["item"].ToString() == "적요")
                                {

                                    config.Tables["비용수익명세서"].Rows[i]["align"] = "left";
                                }
                            }

                            // The sweep also reaches the tables added by earlier blocks, such as
                            // "수당항목등록", "일별종합현황" and the barcode tables, since it walks the whole
                            // collection.
                            foreach (DataTable dt in config.Tables)
                            {
                                if (dt.TableName.ToString() == "form" || dt.TableName.ToString() == "con")
                                {

                                }
                                else
                                {
                                    foreach(DataRow itemRow in dt.Rows)
                                    {
                                        // Contains matches anywhere in the text. "메모", "상품메모",
                                        // "전표메모" and "메모사항" are all caught, while "전표번호" and "비고"
                                        // need the exact matches below.
                                        if (itemRow["item"].ToString().Contains("메모"))
                                        {
                                            itemRow["align"] = "left";
                                        }
                                        if (itemRow["item"].ToString() == "전표번호")
                                        {
                                            itemRow["align"] = "left";
                                        }
                                        if (itemRow["item"].ToString() == "비고")
                                        {
                                            itemRow["align"] = "left";
                                        }
                                    }
                                }
                            }
                                

                            config.Tables["con"].Rows[0]["version"] = 1030;
                            CONFIG_NUMS = 1030;
                        }
                        catch
                        {
                            return false;
                        }
                    }


                    // The guard jumps from 1030 to 1032 because there is no block 1031. This
                    // block's catch is empty: a failure leaves the counter at 1030, later blocks
                    // still run, and block 1033 can record 1033, so the change here is not
                    // retried.
                    if (CONFIG_NUMS < 1032)
                    {
                        try
                        {
                            // The "이전재고" row of "재고현황" gets "unit", not the "units" value that
                            // blocks 1003, 1004 and 1006 gave to "재고수량".
                            for (int i = 0; i < config.Tables["재고현황"].Rows.Count; i++)
                            {
                                if (config.Tables["재고현황"].Rows[i]["item"].ToString() == "이전재고")
                                {

                                    config.Tables["재고현황"].Rows[i]["viewer"] = "unit";
                                }
                            }



                            config.Tables["con"].Rows[0]["version"] = 1032;
                            CONFIG_NUMS = 1032;
                        }
                        catch
                        {
                        }
                    }

                    // Block 1033 appends a single "상호" row at the end of the "거래" table.
                    if (CONFIG_NUMS < 1033)
                    {
                        try
                        {
                            DataRow newrow = config.Tables["거래"].NewRow();


                            newrow["item"] = "상호";
                            newrow["width"] = "116";
                            newrow["align"] = "left";
                            newrow["visible"] = "1";
                            newrow["viewer"] = "data";
                            config.Tables["거래"].Rows.Add(newrow);
                            


                            config.Tables["con"].Rows[0]["version"] = 1033;
                            CONFIG_NUMS = 1033;
                        }
                        catch { return false; }
                    }


                    // This is the single save of the upgraded settings, with the schema embedded
                    // so the columns are read back the same way. It runs even when no block was
                    // needed, rewriting the file with the same content.
                    config.WriteXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config.xml", XmlWriteMode.WriteSchema);

                    // Resets the counter for the second file. The version read below overwrites it
                    // in every path that does not return.
                    CONFIG_NUMS = 0;

                    //config_sum.xml 파일을 처리
                    using (DataSet config_sum = new DataSet("config"))
                    {
                        try
                        {
                            // Uses the same read-then-backup fallback as config.xml, and a file
                            // read from config_sum.bck is saved back as config_sum.xml.
                            config_sum.ReadXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config_sum.xml");
                        }
                        catch
                        {
                            try
                            {
                                config_sum.ReadXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config_sum.bck");
                            }
                            catch
                            {
                                // This return comes after config.xml has already been saved, so a
                                // false result here does not mean config.xml was left untouched.
                                return false;
                            }

                        }


                        //config_sum.xml의 버전을 읽어 해당 버전이 없을경우 버전을 추가해준다.
                        try
                        {
                            // Same version lookup as for config.xml. A missing table, row or
                            // column sends the file to the catch, which starts it at 1000.
                            CONFIG_NUMS = ConvertInt64(config_sum.Tables["con"].Rows[0]["version"].ToString());
                        }

                        catch
                        {
                            config_sum.Tables.Add("con");
                            // As before, the column has the default string type, so the version is
                            // stored as text.
                            config_sum.Tables["con"].Columns.Add("version");

                            DataRow newrow = config_sum.Tables["con"].NewRow();

                            newrow["version"] = 1000;
                            config_sum.Tables["con"].Rows.Add(newrow);
                            CONFIG_NUMS = 1000;
                        }

                    
                        // config_sum has one upgrade step. It sets "nums" in every row of each
                        // table except "con" to that row's "item" text with every occurrence of
                        // "표시" removed. For example, an item "A표시" gives "A", and an item without
                        // it is copied as is. Each non-"con" table must have both columns, or the
                        // step returns false and config_sum.xml is not saved.
                        if (CONFIG_NUMS < 1001)
                        {
                            try
                            {

                                for (int i = 0; i < config_sum.Tables.Count; i++)
                                {
                                    if (config_sum.Tables[i].TableName != "con") //버전을 처리하는 "con" 테이블 제외
                                    {
                                        // A null "item" gives an empty string from ToString, so
                                        // "nums" becomes empty for such a row.
                                        for (int j = 0; j < config_sum.Tables[i].Rows.Count; j++)
                                            config_sum.Tables[i].Rows[j]["nums"] = config_sum.Tables[i].Rows[j]["item"].ToString().Replace("표시", "");
                                    }
                                }
                                config_sum.Tables["con"].Rows[0]["version"] = 1001;
                                CONFIG_NUMS = 1001;
                            }
                            catch
                            {
                                return false;
                            }

                        }
                        // Saved with its schema whether or not the step ran. A file loaded from
                        // config_sum.bck is therefore written back as config_sum.xml.
                        config_sum.WriteXml(System.Windows.Forms.Application.StartupPath.ToString() + "\\config_sum.xml", XmlWriteMode.WriteSchema);
                    }

                }
            }
            catch(Exception ex) { exception(ex.ToString()); }

            // Also reached after the outer catch has logged an exception, so a true result does
            // not by itself mean that every block and both saves completed.
            return true;
        }


    }
}
