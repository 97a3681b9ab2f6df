/*
 * Builds the data behind a printed trade statement (거래명세서) preview for one stored transaction and
 * passes it to Print_tran. The constructor reads probe.xml once into a one-row config table, five
 * check strings and a rows-per-page count. update_setting then loads the transaction header and
 * its product lines through DBCONN and calls DataSet_input, which turns them into the checklist,
 * users, datas, datas1, other and tran_sub tables gathered in Ds_data. DataSet_input also writes
 * page subtotals, pads item rows to whole pages and computes the previous and new balances, with a
 * 세금 branch that takes its totals from a tax record through setting_tax and fill_datas. Most steps
 * catch exceptions and hand the text to Dbconn.exception instead of throwing.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
using System.Xml;

namespace selvalin
{
    /// <summary>
    /// 거래명세서 , 거래명세서 상세 , 영수증.. 의 OPEN후의 데이타 셋팅 클래스
    /// </summary>
    public class clsTran
    {

        /// <summary>
        /// Rebuilt on every DataSet_input call and passed by update_setting to Print_tran; its
        /// tables are added only at the end of DataSet_input, so after a failure it is empty.
        /// </summary>
        DataSet Ds_data;

        /// <summary>
        /// Party table for the print: DataSet_input first gives it two mirrored column groups (s*
        /// and c*), and for type "2" replaces it wholesale with the table from Crystal_member.
        /// </summary>
        DataTable Dt_users;
        /// <summary>
        /// One row per printed line: product lines, then the charge rows, then a memo row, then
        /// blank padding. Its 번호 column ends up holding a page index, not the product number.
        /// </summary>
        DataTable Dt_datas;
        /// <summary>
        /// Totals and tax-slot table; it comes from Dbconn.Make_datas and only its first row is
        /// written here.
        /// </summary>
        DataTable Dt_datas1;
        /// <summary>
        /// Single row with date parts, statement number, balances and the tax flag; update_setting
        /// reads tran_number from its first row.
        /// </summary>
        DataTable Dt_other;

        /// <summary>
        /// One-row settings table from probe.xml, kept for the object's lifetime; every cell starts
        /// as an empty string so the ToString comparisons below never meet DBNull.
        /// </summary>
        DataTable Dt_config;
        /// <summary>
        /// Subtotal rows, one per page break plus a final one, each tagged with sub_num.
        /// </summary>
        DataTable Dt_transub;

        /// <summary>
        /// Product lines of the current transaction, loaded by update_setting before DataSet_input
        /// reads them.
        /// </summary>
        DataTable Dt_product;
        /// <summary>
        /// Tax record used only on the 세금 path; fill_datas reads its first row.
        /// </summary>
        DataTable Dt_tax;

        /// <summary>
        /// Values of the first, second, third, force and fifth elements of probe.xml, copied as
        /// they are into the checklist table.
        /// </summary>
        string[] check;

        /// <summary>
        /// Item rows per printed page: 12 once probe.xml has a tform element whose value is not
        /// "0", otherwise 0. At 0 there are no page subtotals or padding, and every row gets page
        /// index 0.
        /// </summary>
        int tax_count = 0;

        DBCONN Dbconn;

        /// <summary>
        /// Transaction date from the header's adate; supplies the printed year, month and day and
        /// the cutoff for the previous balance.
        /// </summary>
        DateTime dateTime;

        /// <summary>
        /// Transaction header; only row 0 is read, so an empty result makes the first Rows[0]
        /// access throw into update_setting's catch.
        /// </summary>
        DataTable BuySell;

        /// <summary>
        /// When true, page indexes are counted in blocks of 48 rows instead of tax_count.
        /// </summary>
        bool tran_check = false;

        /// <summary>
        /// Statement number written into Dt_other; only fill_datas assigns it, from the tax record,
        /// so the 거래 path prints whatever value it already holds.
        /// </summary>
        string tax_number = "";


        MAIN Main;

        
        /// <summary>
        /// probe.xml is read here, so the configuration is loaded once per instance and reused by
        /// every update_setting call.
        /// </summary>
        public clsTran(DBCONN dbconn,MAIN main)
        {
            Main = main;
            Dbconn = dbconn;
            xml_loading();
        }

        
        /// <summary>
        /// Key of the transaction being printed; also passed to the balance query.
        /// </summary>
        long keyindex = -1;

        /// <summary>
        /// Decides how Dt_users is filled: "2" takes Crystal_member's table as it is, and any other
        /// value exchanges the s* and c* groups.
        /// </summary>
        string type = "2";

        /// <summary>
        /// 인쇄하기 클릭시 미리보기에 띄울 데이터셋에 들어갈 데이터 셋팅
        /// </summary>
        public void update_setting(long num, long key, string type = "2")
        {

            // Stores key and type in fields because DataSet_input reads them from there rather
            // than from parameters.
            keyindex = key;
            this.type = type;
            BuySell = new System.Data.DataTable();
            

            try
            {
                // The header must be loaded first: DataSet_input reads card, discount, other-cost,
                // memo, balance and party fields from its row 0.
                BuySell = Dbconn.GetbuySell(keyindex);
                
                // Must be set before DataSet_input, which uses it for the date parts and the
                // balance cutoff.
                dateTime = Convert.ToDateTime(BuySell.Rows[0]["adate"]);

                Dt_product = Dbconn.Db_trade_products(keyindex);

                // Only the 거래 path is taken here, so setting_tax and fill_datas do not run and the
                // plain totals branch fills Dt_datas1.
                DataSet_input("거래");

                // The using block disposes the Print_tran instance after Print_go returns. If
                // DataSet_input failed before adding its row to Dt_other, the Rows[0] read below
                // throws and the catch logs it, so no preview is shown.
                using (Print_tran a = new Print_tran(Main))
                {
                    a.setting_basic("거래명세서", Ds_data, Dt_other.Rows[0]["tran_number"].ToString());
                    a.Print_go(false);
                }
            }
            catch (Exception e)
            {
                // Any failure on the way, such as a header query with no rows, is logged as text
                // and not rethrown.
                Dbconn.exception(e.ToString());
            }
        }

        /// <summary>
        /// xml에서 데이터 불러오기
        /// </summary>
        private void xml_loading()
        {
            // The layout is built before reading the file so every setting exists even when
            // probe.xml lacks the matching element.
            Dt_config = new DataTable("config");
            Dt_config.Columns.Add("autocash");
            Dt_config.Columns.Add("sunit1");
            Dt_config.Columns.Add("sunit2");
            Dt_config.Columns.Add("sofficenum");
            Dt_config.Columns.Add("soffice");
            Dt_config.Columns.Add("sautobarcode");
            Dt_config.Columns.Add("saddproduct");
            Dt_config.Columns.Add("bunit1");
            Dt_config.Columns.Add("bunit2");
            Dt_config.Columns.Add("bofficenum");
            Dt_config.Columns.Add("boffice");
            Dt_config.Columns.Add("bautobarcode");
            Dt_config.Columns.Add("baddproduct");
            Dt_config.Columns.Add("tranmemocheck");
            Dt_config.Columns.Add("tranmemo");
            Dt_config.Columns.Add("tranremain1");
            Dt_config.Columns.Add("tranremain2");
            Dt_config.Columns.Add("tranremain3");
            Dt_config.Columns.Add("trantax");
            Dt_config.Columns.Add("taxdefault");
            Dt_config.Columns.Add("tranresult");
            Dt_config.Columns.Add("remainunit");
            Dt_config.Columns.Add("limitprice");
            Dt_config.Columns.Add("taxtool2");

            // Reset to five empty strings so the checklist row has values even without the
            // matching elements.
            check = new string[] { "", "", "", "", "" };

            try
            {
                // A single row pre-filled for every column; the switch below overwrites individual
                // cells, and a missing element leaves its cell as it was.
                DataRow dr1 = Dt_config.NewRow();
                for (int i = 0; i < Dt_config.Columns.Count; i++)
                {
                    dr1[i] = "";
                }

                Dt_config.Rows.Add(dr1);


                // Reads probe.xml from the executable's folder. A missing or malformed file makes
                // Read throw into the outer catch, and the values stored up to that point stay in
                // place.
                XmlTextReader textReader = new XmlTextReader(Application.StartupPath.ToString() + "\\probe.xml");
                // With no resolver, DTDs and external entities referenced by the file are not
                // fetched.
                textReader.XmlResolver = null;

                // Forward-only scan; each known element start is followed by one extra Read so
                // that Value holds the element's text content.
                while (textReader.Read())
                {
                    // Per-node try: a failure on one element is logged and the scan goes on with
                    // the next node.
                    try
                    {
                        if (textReader.NodeType == XmlNodeType.Element)
                        {
                            switch (textReader.Name)
                            {
                                // Each case steps into the element and stores its text; when an
                                // element appears twice, the later value overwrites the earlier
                                // one.
                                case "first":
                                    textReader.Read();
                                    check[0] = textReader.Value;
                                    break;

                                case "second":
                                    textReader.Read();
                                    check[1] = textReader.Value;
                                    break;

                                case "third":
                                    textReader.Read();
                                    check[2] = textReader.Value;
                                    break;

                                case "force":
                                    textReader.Read();
                                    check[3] = textReader.Value;
                                    break;

                                case "fifth":
                                    textReader.Read();
                                    check[4] = textReader.Value;
                                    break;

                                case "tranremain1":
                                    textReader.Read();
                                    Dt_config.Rows[0]["tranremain1"] = textReader.Value;
                                    break;

                                case "tranremain2":
                                    textReader.Read();
                                    Dt_config.Rows[0]["tranremain2"] = textReader.Value;
                                    break;

                                case "tranremain3":
                                    textReader.Read();
                                    Dt_config.Rows[0]["tranremain3"] = textReader.Value;
                                    break;

                                case "trantax":
                                    textReader.Read();
                                    Dt_config.Rows[0]["trantax"] = textReader.Value;
                                    break;

                                case "remainunit":
                                    textReader.Read();
                                    Dt_config.Rows[0]["remainunit"] = textReader.Value;
                                    break;

                                case "limitprice":
                                    textReader.Read();
                                    Dt_config.Rows[0]["limitprice"] = textReader.Value;
                                    break;

                                case "autocash":
                                    textReader.Read();
                                    Dt_config.Rows[0]["autocash"] = textReader.Value;
                                    break;

                                case "sunit1":
                                    textReader.Read();
                                    Dt_config.Rows[0]["sunit1"] = textReader.Value;
                                    break;

                                case "sunit2":
                                    textReader.Read();
                                    Dt_config.Rows[0]["sunit2"] = textReader.Value;
                                    break;

                                case "sofficenum":
                                    textReader.Read();
                                    Dt_config.Rows[0]["sofficenum"] = textReader.Value;
                                    break;

                                case "soffice":
                                    textReader.Read();
                                    Dt_config.Rows[0]["soffice"] = textReader.Value;
                                    break;

                                // The sbarcode, sadd, bbarcode and badd elements are stored under
                                // the longer column names sautobarcode, saddproduct, bautobarcode
                                // and baddproduct.
                                case "sbarcode":
                                    textReader.Read();
                                    Dt_config.Rows[0]["sautobarcode"] = textReader.Value;
                                    break;

                                case "sadd":
                                    textReader.Read();
                                    Dt_config.Rows[0]["saddproduct"] = textReader.Value;
                                    break;

                                case "bunit1":
                                    textReader.Read();
                                    Dt_config.Rows[0]["bunit1"] = textReader.Value;
                                    break;

                                case "bunit2":
                                    textReader.Read();
                                    Dt_config.Rows[0]["bunit2"] = textReader.Value;
                                    break;

                                case "bofficenum":
                                    textReader.Read();
                                    Dt_config.Rows[0]["bofficenum"] = textReader.Value;
                                    break;

                                case "boffice":
                                    textReader.Read();
                                    Dt_config.Rows[0]["boffice"] = textReader.Value;
                                    break;

                                case "bbarcode":
                                    textReader.Read();
                                    Dt_config.Rows[0]["bautobarcode"] = textReader.Value;
                                    break;

                                case "badd":
                                    textReader.Read();
                                    Dt_config.Rows[0]["baddproduct"] = textReader.Value;
                                    break;

                                case "tranmemocheck":
                                    textReader.Read();
                                    Dt_config.Rows[0]["tranmemocheck"] = textReader.Value;
                                    break;

                                case "tranmemo":
                                    textReader.Read();
                                    Dt_config.Rows[0]["tranmemo"] = textReader.Value;
                                    break;

                                case "taxdefault":
                                    textReader.Read();
                                    Dt_config.Rows[0]["taxdefault"] = textReader.Value;
                                    break;


                                case "taxtool2":
                                    textReader.Read();
                                    Dt_config.Rows[0]["taxtool2"] = textReader.Value;
                                    break;


                                // tform itself is not stored: any value other than "0" sets 12
                                // rows per page, and nothing in this class sets it back to 0.
                                case "tform":
                                    textReader.Read();
                                    if (textReader.Value != "0")
                                    {
                                        tax_count = 12;
                                    }
                                    break;
                            }
                        }
                    }
                    catch (Exception e)
                    { Dbconn.exception(e.ToString()); }
                }
                textReader.Close();
            }
            catch (Exception e)
            {
                // Covers opening the file and errors from Read itself, which sit outside the
                // per-node try.
                Dbconn.exception(e.ToString());
            }
        }


        /// <summary>
        /// DataSet으로 보낼 부분
        /// </summary>
        private void DataSet_input(string print_type)
        {
            // Builds the print tables in a fixed order: product rows, charge rows, memo row,
            // subtotals and padding, page indexes, totals, the other row, parties, then the
            // checklist. Later steps depend on earlier ones: the subtotal loop also sums the
            // charge rows added above it, and on the 세금 path fill_datas must set tax_number before
            // Dt_other is built.
            try
            {

                // A new DataSet on each call; tables are added only at the very end.
                Ds_data = new DataSet();
                // Receives Crystal_member's result when the two party groups have to be exchanged.
                DataTable Dt_users2 = new System.Data.DataTable("users2");

                //receiver table 추가  공급받는 자
                Dt_users = new DataTable("users");

                //DataSet으로 보낼 거래명세서 상세 table 형식 생성
                Dt_datas = new DataTable("datas");
                //DataSet으로 보낼 거래명세서 상세 table 형식 생성
                Dt_datas1 = new DataTable("datas1");

                //DataSet으로 보낼 거래명세서 기타 table 형식 생성
                Dt_other = new DataTable("other");

                // The s* and c* columns are two mirrored groups of the same seven fields; the
                // exchange branch near the end copies between them by these names.
                Dt_users.Columns.Add("snumber");
                Dt_users.Columns.Add("snames");
                Dt_users.Columns.Add("sname");
                Dt_users.Columns.Add("sphone");
                Dt_users.Columns.Add("saddress");
                Dt_users.Columns.Add("soption1");
                Dt_users.Columns.Add("soption2");

                Dt_users.Columns.Add("cnumber");
                Dt_users.Columns.Add("cnames");
                Dt_users.Columns.Add("cname");
                Dt_users.Columns.Add("cphone");
                Dt_users.Columns.Add("caddress");
                Dt_users.Columns.Add("coption1");
                Dt_users.Columns.Add("coption2");


                Dt_users.Columns.Add("sfax");
                Dt_users.Columns.Add("office");

                // stamp holds binary data, so it is typed byte[] unlike the string columns.
                Dt_users.Columns.Add("stamp", System.Type.GetType("System.Byte[]"));




                Dt_users.Columns.Add("email");

                // tran_bremain is the previous balance and tran_remain that balance plus this
                // header's nright_price; each is blank when its config flag is off.
                Dt_other.Columns.Add("year");
                Dt_other.Columns.Add("month");
                Dt_other.Columns.Add("day");
                Dt_other.Columns.Add("tran_number");
                Dt_other.Columns.Add("tran_bremain");
                Dt_other.Columns.Add("tran_remain");
                Dt_other.Columns.Add("tax_check");



                //번호 , 품명 , 규격 , 수량 , 단가 , 공급가액
                Dt_datas.Columns.Add("번호");
                Dt_datas.Columns.Add("구분");
                Dt_datas.Columns.Add("상품명");
                Dt_datas.Columns.Add("규격");
                Dt_datas.Columns.Add("상세규격");
                Dt_datas.Columns.Add("단위");
                Dt_datas.Columns.Add("수량");
                Dt_datas.Columns.Add("단가");
                Dt_datas.Columns.Add("공급가액");
                Dt_datas.Columns.Add("세액");
                Dt_datas.Columns.Add("메모");
                // 제품코드 also carries the memo text on the memo row, and numbers holds the 1-based
                // position of each product line.
                Dt_datas.Columns.Add("pnum");
                Dt_datas.Columns.Add("제품코드");
                Dt_datas.Columns.Add("numbers");


                // One row per page subtotal plus a final total; sub_num matches the page index
                // later stored in Dt_datas.번호.
                Dt_transub = new System.Data.DataTable("tran_sub");

                Dt_transub.Columns.Add("all_supply");
                Dt_transub.Columns.Add("all_tax");
                Dt_transub.Columns.Add("all_total");
                Dt_transub.Columns.Add("sub_num");

                // Per-row try: a product line whose values fail to convert is logged and skipped,
                // so the printed list can be shorter than Dt_product.
                for (int i = 0; i < Dt_product.Rows.Count; i++)
                {
                    try
                    {

                        // 데이터 셋 넘길 테이블 데이터 입력
                        DataRow dr1 = Dt_datas.NewRow();
                        dr1["번호"] = Dt_product.Rows[i]["num"].ToString();
                        dr1["구분"] = Dt_product.Rows[i]["sub_type"].ToString();
                        dr1["상품명"] = Dt_product.Rows[i]["pname"].ToString();
                        dr1["규격"] = Dt_product.Rows[i]["pstandard"].ToString();
                        dr1["상세규격"] = Dt_product.Rows[i]["pdstandard"].ToString();
                        dr1["단위"] = Dt_product.Rows[i]["punit"].ToString();
                        dr1["단가"] = Dbconn.com(Dt_product.Rows[i]["stock_price"].ToString(), true, "price");

                        // Return lines (반품입, 반품출) print with negated quantity, supply and tax,
                        // e.g. unit 3 and supply 30000 become -3 and -30000, which also lowers the
                        // subtotals computed later.
                        if (dr1["구분"].ToString() == "반품입" || dr1["구분"].ToString() == "반품출")
                        {
                            dr1["수량"] = Dbconn.com(((Convert.ToDouble(Dt_product.Rows[i]["unit"].ToString())) * -1).ToString(), true, "unit");
                            dr1["공급가액"] = Dbconn.com_clong(((Convert.ToDouble(Dt_product.Rows[i]["supply_price"].ToString())) * -1).ToString(), true);
                            dr1["세액"] = Dbconn.com_clong(((Convert.ToDouble(Dt_product.Rows[i]["tax_price"].ToString()))*-1).ToString(), true);
 
                        }
                            else
                        {
                            dr1["수량"] = Dbconn.com(Dt_product.Rows[i]["unit"].ToString(), true, "unit");
                            dr1["공급가액"] = Dbconn.com_clong(Dt_product.Rows[i]["supply_price"].ToString(), true);
                            dr1["세액"] = Dbconn.com_clong(Dt_product.Rows[i]["tax_price"].ToString(), true);

                        }


                        dr1["제품코드"] = Dt_product.Rows[i]["pcode"].ToString();
                        dr1["메모"] = Dt_product.Rows[i]["memo"].ToString();
                        // 1-based, e.g. the third product line gets 3; charge and memo rows leave
                        // it blank.
                        dr1["numbers"] = i+1;
                        Dt_datas.Rows.Add(dr1);
                    }
                    catch (Exception e)
                    {
                        Dbconn.exception(e.ToString());
                    }
                }



                // Card fee, discount and other-cost rows each appear only when the header amount
                // is not the string "0"; they fill only 상품명 and 공급가액, with every other cell blank.
                if (BuySell.Rows[0]["card_price"].ToString() != "0")
                {
                    DataRow dr2 = Dt_datas.NewRow();
                    for (int k = 0; k < Dt_datas.Columns.Count; k++)
                    {
                        dr2[k] = "";
                    }
                    dr2["번호"] = 0;

                    dr2["상품명"] = "카드수수료";

                    dr2["공급가액"] = Dbconn.com_clong(BuySell.Rows[0]["card_price"].ToString(), true);


                    Dt_datas.Rows.Add(dr2);
                }

                // The discount is printed as a negative supply amount, e.g. sale_price 5000
                // becomes -5000, so it reduces the summed supply.
                if (BuySell.Rows[0]["sale_price"].ToString() != "0")
                {
                    DataRow dr2 = Dt_datas.NewRow();
                    for (int k = 0; k < Dt_datas.Columns.Count; k++)
                    {
                        dr2[k] = "";
                    }
                    dr2["번호"] = 0;

                    dr2["상품명"] = "할인액";

                    dr2["공급가액"] = Dbconn.com_clong((Convert.ToDouble(BuySell.Rows[0]["sale_price"].ToString()) * -1).ToString(), true);


                    Dt_datas.Rows.Add(dr2);
                }


                if (BuySell.Rows[0]["etc_price"].ToString() != "0")
                {
                    DataRow dr2 = Dt_datas.NewRow();
                    for (int k = 0; k < Dt_datas.Columns.Count; k++)
                    {
                        dr2[k] = "";
                    }
                    dr2["번호"] = 0;

                    dr2["상품명"] = "제비용";

                    dr2["공급가액"] = Dbconn.com_clong(BuySell.Rows[0]["etc_price"].ToString(), true);


                    Dt_datas.Rows.Add(dr2);
                }



                // The memo row uses the header's one_memo when it has text, or when no other row
                // exists so the grid is never empty; otherwise it uses the configured tranmemo if
                // tranmemocheck is "True". The text goes into 제품코드, not 메모.
                if (BuySell.Rows[0]["one_memo"].ToString() != "" || Dt_datas.Rows.Count == 0)
                {
                    DataRow dr1 = Dt_datas.NewRow();
                    for (int j = 0; j < Dt_datas.Columns.Count; j++)
                    {
                        dr1[j] = "";
                    }
                    dr1["번호"] = 0;
                    dr1["제품코드"] = BuySell.Rows[0]["one_memo"].ToString();
                    Dt_datas.Rows.Add(dr1);
                }
                else
                {
                    if (Dt_config.Rows[0]["tranmemocheck"].ToString() == "True")
                    {
                        DataRow dr1 = Dt_datas.NewRow();
                        for (int j = 0; j < Dt_datas.Columns.Count; j++)
                        {
                            dr1[j] = "";
                        }
                        dr1["번호"] = 0;
                        dr1["제품코드"] = Dt_config.Rows[0]["tranmemo"];
                        Dt_datas.Rows.Add(dr1);
                    }
                }

                // Subtotals and padding run only when the transaction has product lines; a header
                // with only charges gets no tran_sub rows.
                if (Dt_product.Rows.Count != 0)
                {


                    // sup and vat accumulate supply and tax across rows; gz is the index of the
                    // page being closed.
                    double sup = 0;
                    double vat = 0;

                    int gz = 0;


                    for (int i = 0; i < Dt_datas.Rows.Count; i++)
                    {

                        // A page break falls before row i whenever i is a positive multiple of
                        // tax_count, e.g. i = 12 and 24 at 12 per page. The finished page's
                        // subtotal is written first, then row i is counted toward the next page.
                        if (i != 0 && tax_count != 0 && i % tax_count == 0)
                        {
                            // tranresult "2" writes blank subtotal cells; "0" zeroes the sums
                            // after each subtotal so each page shows only its own totals; any
                            // other value keeps running totals, e.g. page sums 100 and 50 print as
                            // 100 then 150.
                            if (Dt_config.Rows[0]["tranresult"].ToString() == "2")
                            {
                                DataRow dr1 = Dt_transub.NewRow();
                                dr1["all_supply"] = " ";
                                dr1["all_tax"] = " ";
                                dr1["all_total"] = " ";
                                dr1["sub_num"] = gz;


                                Dt_transub.Rows.Add(dr1);

                            }
                            else
                            {


                                DataRow dr1 = Dt_transub.NewRow();
                                dr1["all_supply"] = Dbconn.com_clong(sup.ToString(), true);

                                // The subtotal's tax cell is filled only when trantax is "True",
                                // but all_total includes vat either way.
                                if (Dt_config.Rows[0]["trantax"].ToString() == "True")
                                    dr1["all_tax"] = Dbconn.com_clong(vat.ToString(), true);
                                else
                                    dr1["all_tax"] = "";
                                dr1["all_total"] = Dbconn.com_clong((sup + vat).ToString(), true);
                                dr1["sub_num"] = gz;
                                Dt_transub.Rows.Add(dr1);

                                if (Dt_config.Rows[0]["tranresult"].ToString() == "0")
                                {

                                    sup = 0;
                                    vat = 0;
                                }



                            }
                            

                            // Advance to the page that row i starts.
                            gz++;


                            if (Dt_datas.Rows[i]["공급가액"].ToString() != "")
                            {
                               


                                // Rows of kind 샘플, 대여 or 기증 are left out of both sums; on a
                                // page-starting row the 카드수수료 line is left out of the supply sum
                                // as well.
                                if (Dt_datas.Rows[i]["상품명"].ToString() != "카드수수료" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "샘플" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "대여" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "기증")

                                    sup += Convert.ToDouble(Dt_datas.Rows[i]["공급가액"].ToString());
                            }

                            if (Dt_datas.Rows[i]["세액"].ToString() != "" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "샘플" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "대여" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "기증")
                                vat += Convert.ToDouble(Dt_datas.Rows[i]["세액"].ToString());



                        }
                        else
                        {
                            if (Dt_datas.Rows[i]["공급가액"].ToString() != "" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "샘플" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "대여" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "기증")
                                sup += Convert.ToDouble(Dt_datas.Rows[i]["공급가액"].ToString());

                            if (Dt_datas.Rows[i]["세액"].ToString() != "" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "샘플" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "대여" &&
                                Dt_datas.Rows[i]["구분"].ToString() != "기증")
                                vat += Convert.ToDouble(Dt_datas.Rows[i]["세액"].ToString());
                        }
                    }

                    // Final total row, whose tax cell is filled whatever trantax says. With 15
                    // rows at 12 per page, the row at i = 12 got sub_num 0 and gz became 1, so
                    // this row gets sub_num 1.
                    DataRow drs = Dt_transub.NewRow();
                    drs["all_supply"] = Dbconn.com_clong(sup.ToString(), true);
                    
                    drs["all_tax"] = Dbconn.com_clong(vat.ToString(), true);
                    drs["all_total"] = Dbconn.com_clong((sup + vat).ToString(), true);
                    drs["sub_num"] = gz;
                    Dt_transub.Rows.Add(drs);

                    // Pads with blank rows to whole pages, e.g. 15 rows at 12 per page: 15 % 12 =
                    // 3, so 9 blank rows bring it to 24. There is no padding when tax_count is 0
                    // or the count already divides evenly.
                    if (tax_count != 0 && (Dt_datas.Rows.Count) % tax_count != 0)
                    {
                        int sz = 0;
                        int sx = 0;

                        sz = (Dt_datas.Rows.Count) % tax_count;
                        sx = tax_count - sz;

                        if (sx != 0)
                        {

                            for (int hj = 0; hj < sx; hj++)
                            {
                                DataRow dr1 = Dt_datas.NewRow();
                                for (int k = 0; k < Dt_datas.Columns.Count; k++)
                                {
                                    dr1[k] = "";
                                }
                                Dt_datas.Rows.Add(dr1);
                            }
                            
                        }

                    }

                }

                // Replaces each 번호 with its page index by integer division, e.g. rows 0 to 11 get
                // 0 and rows 12 to 23 get 1 at 12 per page, which matches the sub_num values in
                // tran_sub.
                for (int ss = 0; ss < Dt_datas.Rows.Count; ss++)
                {
                    if (tran_check)
                        Dt_datas.Rows[ss]["번호"] = Dbconn.ConvertInt64(ss / 48);
                    else
                        Dt_datas.Rows[ss]["번호"] = Dbconn.ConvertInt64(tax_count == 0 ? 0 : ss / tax_count);
                }

               

                // A fresh totals table from Make_datas; both branches below write into its first
                // row.
                Dt_datas1 = Dbconn.Make_datas();

                // 세금 path: the tax record selected by the header's tax_out supplies the totals,
                // the payment text and four item slots, and fill_datas sets tax_number before
                // Dt_other is built below.
                if (print_type == "세금")
                {
                    setting_tax();
                    Dt_tax = Dbconn.Db_tax_load(Convert.ToInt32(BuySell.Rows[0]["tax_out"].ToString()));
                    fill_datas();
                }
                else
                {

                    // net_total = supply + tax (amount_price) − discount. sd then adds the card fee and
                    // other costs. sum_supply is sd minus tax. For example, with supply 100000,
                    // tax 10000, discount 5000, card 2000 and other 3000: net_total is 105000, sd is
                    // 110000 and sum_supply is 100000. The values pass through formatted strings
                    // and decom between steps, so com_clong and decom must stay inverse.
                    string net_total = Dbconn.com_clong((Convert.ToInt64(BuySell.Rows[0]["supply_price"].ToString()) + Convert.ToInt64(BuySell.Rows[0]["amount_price"].ToString()) - Dbconn.ConvertInt64(BuySell.Rows[0]["sale_price"].ToString())).ToString(), true);
                    string sd = Dbconn.com_clong((Convert.ToInt64(Dbconn.decom(net_total)) + Convert.ToInt64(BuySell.Rows[0]["card_price"].ToString()) + Convert.ToInt64(BuySell.Rows[0]["etc_price"].ToString())).ToString(), true);

                    DataRow totals_row = Dt_datas1.Rows[0];

                    totals_row["sum_supply"] = Dbconn.com((Dbconn.ConvertInt64(Dbconn.decom(sd)) - Dbconn.ConvertInt64(BuySell.Rows[0]["amount_price"].ToString())).ToString(), true, "price");
                    // On this path sum_tex and tex_total both receive the same amount_price value.
                    totals_row["sum_tex"] = Dbconn.com(BuySell.Rows[0]["amount_price"].ToString(), true, "price");
                    totals_row["tex_total"] = Dbconn.com(BuySell.Rows[0]["amount_price"].ToString(), true, "price");
                }


                // Built after the totals so that, on the 세금 path, tax_number already holds the
                // value set by fill_datas.
                DataRow dr6 = Dt_other.NewRow();
                dr6["year"] = dateTime.Year.ToString();
                dr6["month"] = dateTime.Month.ToString();
                dr6["day"] = dateTime.Day.ToString();
                dr6["tran_number"] = tax_number;

                double prev_balance = 0;
                // Previous balance for the header's o_num up to the transaction date. The "u"
                // format begins with yyyy-MM-dd, so its first 10 characters are the date alone.
                // keyindex and the tranremain3 setting are passed along as well.
                prev_balance = Dbconn.tran_office_nright(BuySell.Rows[0]["o_num"].ToString(), dateTime.ToString("u").Substring(0, 10), keyindex, Dt_config.Rows[0]["tranremain3"].ToString());

                // Each balance prints only when its config flag is exactly the string "True".
                if (Dt_config.Rows[0]["tranremain1"].ToString() == "True")
                    dr6["tran_bremain"] = Dbconn.com_clong(prev_balance.ToString(), true);
                else
                    dr6["tran_bremain"] = "";

                // New balance = previous balance + nright_price, e.g. 50000 + 20000 = 70000. An
                // empty or "0" nright_price, or one that num_check rejects after Dbconn.com,
                // prints only the previous balance.
                if (Dt_config.Rows[0]["tranremain2"].ToString() == "True")
                {
                    if (BuySell.Rows[0]["nright_price"].ToString() != "")
                    {
                        if (BuySell.Rows[0]["nright_price"].ToString() != "0")
                        {
                            if (num_check(Dbconn.com(BuySell.Rows[0]["nright_price"].ToString(), false, "price")))
                                dr6["tran_remain"] = Dbconn.com_clong((prev_balance + Convert.ToDouble(BuySell.Rows[0]["nright_price"].ToString())).ToString(), true);
                            else
                                dr6["tran_remain"] = Dbconn.com_clong(prev_balance.ToString(), true);

                        }
                        else
                            dr6["tran_remain"] = Dbconn.com_clong(prev_balance.ToString(), true);
                    }
                    else
                        dr6["tran_remain"] = Dbconn.com_clong(prev_balance.ToString(), true);
                }
                else
                    dr6["tran_remain"] = "";

                // Passes the trantax setting to the report as lowercase "true" or "false".
                if (Dt_config.Rows[0]["trantax"].ToString() == "True")
                    dr6["tax_check"] = "true";
                else
                    dr6["tax_check"] = "false";

                Dt_other.Rows.Add(dr6);

                // For type "2", Crystal_member's table replaces Dt_users. For any other type its
                // first row is copied into the prepared layout with the s* and c* groups
                // exchanged, sfax and office blank, and no stamp.
                if (type == "2")
                    Dt_users = Dbconn.Crystal_member(BuySell.Rows[0]["o_num"].ToString(), Convert.ToInt32(BuySell.Rows[0]["tax_out"].ToString()), false);
                else
                {
                    Dt_users2 = Dbconn.Crystal_member(BuySell.Rows[0]["o_num"].ToString(), Convert.ToInt32(BuySell.Rows[0]["tax_out"].ToString()), false);

                    DataRow drs = Dt_users.NewRow();
                    drs["snumber"] = Dt_users2.Rows[0]["cnumber"];
                    drs["snames"] = Dt_users2.Rows[0]["cnames"];
                    drs["sname"] = Dt_users2.Rows[0]["cname"];
                    drs["sphone"] = Dt_users2.Rows[0]["cphone"];
                    drs["saddress"] = Dt_users2.Rows[0]["caddress"];
                    drs["soption1"] = Dt_users2.Rows[0]["coption1"];
                    drs["soption2"] = Dt_users2.Rows[0]["coption2"];

                    drs["cnumber"] = Dt_users2.Rows[0]["snumber"];
                    drs["cnames"] = Dt_users2.Rows[0]["snames"];
                    drs["cname"] = Dt_users2.Rows[0]["sname"];
                    drs["cphone"] = Dt_users2.Rows[0]["sphone"];
                    drs["caddress"] = Dt_users2.Rows[0]["saddress"];
                    drs["coption1"] = Dt_users2.Rows[0]["soption1"];
                    drs["coption2"] = Dt_users2.Rows[0]["soption2"];

                    drs["sfax"] = "";
                    drs["office"] = "";


                    drs["email"] = Dt_users2.Rows[0]["email"];

                    Dt_users.Rows.Add(drs);
                }

                // One row holding the five check values read from probe.xml.
                DataTable Dt_check = new DataTable("checklist");

                Dt_check.Columns.Add("check1");
                Dt_check.Columns.Add("check2");
                Dt_check.Columns.Add("check3");
                Dt_check.Columns.Add("check4");
                Dt_check.Columns.Add("check5");

                DataRow dr7 = Dt_check.NewRow();
                dr7["check1"] = check[0];
                dr7["check2"] = check[1];
                dr7["check3"] = check[2];
                dr7["check4"] = check[3];
                dr7["check5"] = check[4];
                Dt_check.Rows.Add(dr7);


                // The tables are added last, in this order; an exception in any step above skips
                // all of these adds.
                Ds_data.Tables.Add(Dt_check);
                Ds_data.Tables.Add(Dt_users);
                Ds_data.Tables.Add(Dt_datas);
                Ds_data.Tables.Add(Dt_datas1);
                Ds_data.Tables.Add(Dt_other);
                Ds_data.Tables.Add(Dt_transub);
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }
        }


        /// <summary>
        /// 숫자 형식인지 확인
        /// </summary>
        private bool num_check(string str)
        {
            int dot_count = 0;

            try
            {
                for (int i = 0; i < str.Length; i++)
                {
                    if (!char.IsNumber(str, i))
                    {
                        if (str.Substring(0, 1) == "-")
                        {
                        }
                        else if (str.Substring(i, 1) == ".")
                        {
                            if (dot_count > 1)
                                return false;

                            dot_count++;
                        }
                        else
                            return false;
                    }
                }
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }

            return true;
        }


        /// <summary>
        /// 세금계산서용 table 형식 생성
        /// </summary>
        private void setting_tax()
        {
            // Lays out the tax-record columns: header fields, the o* party fields, totals, four
            // item slots (month, day, product, unit, price, supply and tax for _0 to _3), the m*
            // fields and etc. DataSet_input calls it just before assigning Dt_tax from
            // Db_tax_load.
            try
            {
                Dt_tax = new System.Data.DataTable("tax");

                Dt_tax.Columns.Add("pdate");
                Dt_tax.Columns.Add("tax_number");
                Dt_tax.Columns.Add("write_type");
                Dt_tax.Columns.Add("pay_type");
                Dt_tax.Columns.Add("search_date1");
                Dt_tax.Columns.Add("search_date2");
                Dt_tax.Columns.Add("search_option1");
                Dt_tax.Columns.Add("search_option2");

                Dt_tax.Columns.Add("o_num");
                Dt_tax.Columns.Add("oserial");
                Dt_tax.Columns.Add("onames");
                Dt_tax.Columns.Add("oname");
                Dt_tax.Columns.Add("oaddress1");
                Dt_tax.Columns.Add("oaddress2");
                Dt_tax.Columns.Add("ooption1");
                Dt_tax.Columns.Add("ooption2");
                Dt_tax.Columns.Add("oemail");

                Dt_tax.Columns.Add("detail_type");
                Dt_tax.Columns.Add("memos");
                Dt_tax.Columns.Add("tax_option");

                Dt_tax.Columns.Add("tax");
                Dt_tax.Columns.Add("supply_price");
                Dt_tax.Columns.Add("tax_price");
                Dt_tax.Columns.Add("total_price");

                Dt_tax.Columns.Add("month_0");
                Dt_tax.Columns.Add("day_0");
                Dt_tax.Columns.Add("product_0");
                Dt_tax.Columns.Add("unit_0");
                Dt_tax.Columns.Add("price_0");
                Dt_tax.Columns.Add("supply_0");
                Dt_tax.Columns.Add("tax_0");

                Dt_tax.Columns.Add("month_1");
                Dt_tax.Columns.Add("day_1");
                Dt_tax.Columns.Add("product_1");
                Dt_tax.Columns.Add("unit_1");
                Dt_tax.Columns.Add("price_1");
                Dt_tax.Columns.Add("supply_1");
                Dt_tax.Columns.Add("tax_1");

                Dt_tax.Columns.Add("month_2");
                Dt_tax.Columns.Add("day_2");
                Dt_tax.Columns.Add("product_2");
                Dt_tax.Columns.Add("unit_2");
                Dt_tax.Columns.Add("price_2");
                Dt_tax.Columns.Add("supply_2");
                Dt_tax.Columns.Add("tax_2");

                Dt_tax.Columns.Add("month_3");
                Dt_tax.Columns.Add("day_3");
                Dt_tax.Columns.Add("product_3");
                Dt_tax.Columns.Add("unit_3");
                Dt_tax.Columns.Add("price_3");
                Dt_tax.Columns.Add("supply_3");
                Dt_tax.Columns.Add("tax_3");

                Dt_tax.Columns.Add("monames");
                Dt_tax.Columns.Add("moname");
                Dt_tax.Columns.Add("moserial");
                Dt_tax.Columns.Add("mooption1");
                Dt_tax.Columns.Add("mooption2");
                Dt_tax.Columns.Add("mzipcode");
                Dt_tax.Columns.Add("moaddress1");
                Dt_tax.Columns.Add("moaddress2");
                Dt_tax.Columns.Add("moemail");
                Dt_tax.Columns.Add("etc");
            }
            catch (Exception e)
            {
                Dbconn.exception(e.ToString());
            }


        }

        /// <summary>
        /// 세금계산서 데이터를 인쇄용 데이터에 셋팅
        /// </summary>
        private void fill_datas()
        {
            try
            {
                // Reads only the first tax row; if Db_tax_load returns no rows, Rows[0] throws and
                // the catch logs it, leaving tax_number and the totals as they were.
                DataRow dr = Dt_tax.Rows[0];

                // Kept in the field so DataSet_input can print it as the statement number.
                tax_number = dr["tax_number"].ToString();


                // Supply and tax are copied as stored, while the total goes through com_clong.
                Dt_datas1.Rows[0]["sum_supply"] = dr["supply_price"];
                Dt_datas1.Rows[0]["sum_tex"] = dr["tax_price"];
                Dt_datas1.Rows[0]["tex_total"] = Dbconn.com_clong(dr["total_price"].ToString(), true);

                // pay_type "1" prints 영수; any other value prints 청구.
                if (dr["pay_type"].ToString() == "1")
                    Dt_datas1.Rows[0]["etc"] = "영수";
                else
                    Dt_datas1.Rows[0]["etc"] = "청구";

                //월.일.품목.수량.단가.금액
                Dt_datas1.Rows[0]["month_0"] = dr["month_0"];
                Dt_datas1.Rows[0]["day_0"] = dr["day_0"];
                Dt_datas1.Rows[0]["product_0"] = dr["product_0"];
                // Unit and price are formatted only when present, so an unused slot keeps what
                // Make_datas put there; supply and tax of every slot go through com_clong
                // regardless.
                if(dr["unit_0"].ToString() != "")
                Dt_datas1.Rows[0]["unit_0"] = Dbconn.com(dr["unit_0"].ToString(), true, "unit");
                if(dr["price_0"].ToString() != "")
                Dt_datas1.Rows[0]["price_0"] = Dbconn.com(dr["price_0"].ToString(), true, "price");
                Dt_datas1.Rows[0]["supply_0"] = Dbconn.com_clong(dr["supply_0"].ToString(), true);
                Dt_datas1.Rows[0]["tax_0"] = Dbconn.com_clong(dr["tax_0"].ToString(), true);

                //월.일.품목.수량.단가.금액
                Dt_datas1.Rows[0]["month_1"] = dr["month_1"];
                // Slots 1 to 3 repeat slot 0's mapping with their own suffix.
                Dt_datas1.Rows[0]["day_1"] = dr["day_1"];
                Dt_datas1.Rows[0]["product_1"] = dr["product_1"];
                if (dr["unit_1"].ToString() != "")
                    Dt_datas1.Rows[0]["unit_1"] = Dbconn.com(dr["unit_1"].ToString(), true, "unit");
                if (dr["price_1"].ToString() != "")
                    Dt_datas1.Rows[0]["price_1"] = Dbconn.com(dr["price_1"].ToString(), true, "price");
                Dt_datas1.Rows[0]["supply_1"] = Dbconn.com_clong(dr["supply_1"].ToString(), true);
                Dt_datas1.Rows[0]["tax_1"] = Dbconn.com_clong(dr["tax_1"].ToString(), true);


                //월.일.품목.수량.단가.금액
                Dt_datas1.Rows[0]["month_2"] = dr["month_2"];
                Dt_datas1.Rows[0]["day_2"] = dr["day_2"];
                Dt_datas1.Rows[0]["product_2"] = dr["product_2"];
                if (dr["unit_2"].ToString() != "")
                    Dt_datas1.Rows[0]["unit_2"] = Dbconn.com(dr["unit_2"].ToString(), true, "unit");
                if (dr["price_2"].ToString() != "")
                    Dt_datas1.Rows[0]["price_2"] = Dbconn.com(dr["price_2"].ToString(), true, "price");
                Dt_datas1.Rows[0]["supply_2"] = Dbconn.com_clong(dr["supply_2"].ToString(), true);
                Dt_datas1.Rows[0]["tax_2"] = Dbconn.com_clong(dr["tax_2"].ToString(), true);


                //월.일.품목.수량.단가.금액
                Dt_datas1.Rows[0]["month_3"] = dr["month_3"];
                Dt_datas1.Rows[0]["day_3"] = dr["day_3"];
                Dt_datas1.Rows[0]["product_3"] = dr["product_3"];
                if (dr["unit_3"].ToString() != "")
                    Dt_datas1.Rows[0]["unit_3"] = Dbconn.com(dr["unit_3"].ToString(), true, "unit");
                if (dr["price_3"].ToString() != "")
                    Dt_datas1.Rows[0]["price_3"] = Dbconn.com(dr["price_3"].ToString(), true, "price");
                Dt_datas1.Rows[0]["supply_3"] = Dbconn.com_clong(dr["supply_3"].ToString(), true);
                Dt_datas1.Rows[0]["tax_3"] = Dbconn.com_clong(dr["tax_3"].ToString(), true);
            }
            catch (Exception e)
            {
                // A failure partway through leaves the cells already written in place.
                Dbconn.exception(e.ToString());
            }
        }



    }
}
