-- The shipped Access database (office.mdb) in its plainest form, written in Jet SQL.
-- The build places an empty office.mdb in the Data folder next to the program; on its first open the
-- Jet stand-in (stubs/Jet) creates the tables below in it and adds the rows a first start needs.
-- The database is at version 10000 (Check_db.ver): every column and table that ChecK_db_version
-- (DBCONN.DbUpgrade.cs) adds after 10000 is left to it, and a first start runs that upgrade.
-- No business data ships: Admin holds one row with login off, Check_db its version, Item the five
-- built-in rows the code refers to by number (1-5; user items start above 5), Cash its one balance row.

CREATE TABLE Check_db (ver long);
INSERT INTO Check_db (ver) VALUES (10000);

CREATE TABLE Admin (
    company_name text(50), president text(30), serial text(20), cate1 text(50), cate2 text(50),
    phone text(30), fax text(30), email text(50), address1 text(100), address2 text(100),
    regdate datetime, login long, aid text(30), apass text(30), accept_check text(20));
INSERT INTO Admin (company_name, president, serial, cate1, cate2, phone, fax, email, address1, address2, regdate, login, aid, apass, accept_check)
    VALUES ('', '', '', '', '', '', '', '', '', '', Now(), 0, '', '', '0');

CREATE TABLE Office (
    num counter PRIMARY KEY, ocode text(20), otype long, onames text(50), oname text(30), oserial text(20),
    ophone text(30), ocellphone text(30), ofax text(30), oemail text(50), ohomepage text(100),
    oaddress1 text(100), oaddress2 text(100), ooption1 text(50), ooption2 text(50), u_num long,
    olimit_price currency, plevel long, tcate_use long, opass text(30), odate datetime,
    obank text(50), obanknumber text(50), obankowner text(50), obacode text(50), memos memo);

CREATE TABLE Users (
    num counter PRIMARY KEY, ucode text(20), upass text(30), part_num long, uname text(30), uphone text(30),
    ucellphone text(30), uaddress1 text(100), uaddress2 text(100), uresno text(20), udate datetime,
    act long, ulevel long, ustatus text(20), umemo memo);

CREATE TABLE Part (num counter PRIMARY KEY, part_code text(20), part_name text(50), part_content text(255));

CREATE TABLE Category (num counter PRIMARY KEY, ccode text(20), cname text(50));

CREATE TABLE Tcategory (num counter PRIMARY KEY, tcode text(20), tname text(50));

CREATE TABLE Margin_group (num counter PRIMARY KEY, mg_code text(20), mg_name text(50));
CREATE TABLE Margin_cate (num counter PRIMARY KEY, mg_num long, cate_num long, margin double);
CREATE TABLE Margin_tcate (num counter PRIMARY KEY, mg_num long, tcate_num long, margin double);

CREATE TABLE Products (
    num counter PRIMARY KEY, pcode text(30), pname text(100), c_num long, pstandard text(50), pdstandard text(100),
    punit text(20), pstock_price currency, psale_price currency, pretail_price currency, pright_unit double,
    pinfo memo, pstatus long, pdate datetime, t_num long, prate double, prate_option long, padd_unit double,
    pact long, ptype long, pbacode text(50), last_price currency, box long);
CREATE TABLE Products_punit (num counter PRIMARY KEY, punit_name text(20));
CREATE TABLE Products_change (pc_num counter PRIMARY KEY, pc_date datetime);
CREATE TABLE Bom (p_num long, sp_num long, sp_unit double);

CREATE TABLE Bank (
    num counter PRIMARY KEY, bacode text(20), baname text(50), banumber text(50), baurl text(100),
    person text(30), baact long, baremain currency);
CREATE TABLE Card (num counter PRIMARY KEY, bacode text(20), baname text(50), baamount double);
CREATE TABLE Cash (caremain currency);
INSERT INTO Cash (caremain) VALUES (0);

CREATE TABLE Item (
    num counter PRIMARY KEY, icode text(20), igname text(50), iuname text(50), itype long, iuact long, irelative long);
-- i_num 1 received note, 2 paid note, 3 own note (DBCONN.Settlements.cs), 4 card (card receivable/payable),
-- 5 the payable kept at iuact 4 (DBCONN.DbUpgrade.cs 10005); lists of user items show num > 5 only.
INSERT INTO Item (icode, igname, iuname, itype, iuact, irelative) VALUES ('', '받을어음', '입금어음', 2, 2, 5);
INSERT INTO Item (icode, igname, iuname, itype, iuact, irelative) VALUES ('', '지급어음', '출금어음', 1, 4, 5);
INSERT INTO Item (icode, igname, iuname, itype, iuact, irelative) VALUES ('', '받을어음', '자체어음', 1, 3, 5);
INSERT INTO Item (icode, igname, iuname, itype, iuact, irelative) VALUES ('', '카드채권', '카드', 2, 2, 4);
INSERT INTO Item (icode, igname, iuname, itype, iuact, irelative) VALUES ('', '카드채무', '카드', 1, 4, 4);

CREATE TABLE Appear (keyindex counter PRIMARY KEY, adate datetime, atype long);
CREATE TABLE Appear_ord (num counter PRIMARY KEY, a_date datetime, a_type long);

CREATE TABLE BuySell (
    num counter PRIMARY KEY, keyindex long, adate datetime, o_num long, u_num long, atype long,
    amount_option long, amount double, supply_price currency, amount_price currency, sale_price currency,
    product_price currency, etc_price currency, card_price currency, total_price currency,
    right_price currency, nright_price currency, addinfo memo, one_memo memo, tax_out long);
CREATE TABLE BuySell_products (
    num counter PRIMARY KEY, keyindex long, list_num long, p_num long, o_num long, u_num long, atype long,
    sub_type long, bsdate datetime, unit double, unit_price currency, amount_option long, amount double,
    stock_price currency, remain_unit double, supply_price currency, tax_price currency);
CREATE TABLE BuySell_tran (keyindex long);

CREATE TABLE Orders (
    num counter PRIMARY KEY, keyindex long, adate datetime, o_num long, u_num long, atype long,
    amount_option long, amount double, supply_price currency, amount_price currency, sale_price currency,
    product_price currency, etc_price currency, etcorder text(255), total_price currency,
    validate datetime, enddate datetime, otitle text(100), order_memo memo);
CREATE TABLE Orders_products (
    num counter PRIMARY KEY, keyindex long, p_num long, o_num long, u_num long, atype long, sub_type long,
    bsdate datetime, unit double, unit_price currency, amount_option long, stock_price currency, remain_unit double);

CREATE TABLE Supply (
    num counter PRIMARY KEY, keyindex long, atype long, adate datetime, o_num long, u_num long,
    total_price currency, sale_price currency, addinfo memo);

CREATE TABLE Inout (
    num counter PRIMARY KEY, keyindex long, atype long, adate datetime, itype long, iuact long, i_num long,
    igname text(50), ref_num long, call_num long, total_price currency, addinfo memo);

CREATE TABLE Call (
    num counter PRIMARY KEY, keyindex long, atype long, cdate datetime, o_num long, u_num long, call_type long,
    call_price currency, call_option long, card_per double, charge currency,
    out_num text(50), out_number text(50), in_num text(50), in_number text(50));

CREATE TABLE Tax (
    num counter PRIMARY KEY, t_num long, d_type long, b_num long, o_num long, total_price currency,
    amount_option long, amount double, t_date datetime);
CREATE TABLE Tax_office (
    t_num long, c_name text(50), o_name text(50), p_name text(30), serial text(20), address1 text(100),
    address2 text(100), cate1 text(50), cate2 text(50));
CREATE TABLE Tax_products (
    t_num long, p_code text(30), p_name text(100), p_standard text(50), p_unit text(20), p_punit text(20),
    p_stock text(30), p_price text(30), p_tax text(30));

CREATE TABLE Tran (
    num counter PRIMARY KEY, t_num long, t_date datetime, o_num long, b_num long, total_price currency, memos memo);
CREATE TABLE Tran_office (
    t_num long, c_name text(50), p_name text(30), serial text(20), address1 text(100), address2 text(100),
    cate1 text(50), cate2 text(50), phone text(30));
CREATE TABLE Tran_products (
    t_num long, p_name text(100), p_standard text(50), p_unit text(20), p_stock text(30), p_price text(30), p_tax text(30));

CREATE TABLE New_tax (
    num counter PRIMARY KEY, atype long, o_num long, tax_number text(15), tax_option long, pdate datetime,
    write_type long, pay_type long, detail_type long, search_date1 datetime, search_date2 datetime,
    search_option1 long, search_option2 long,
    onames text(50), oname text(20), oserial text(15), ooption1 text(30), ooption2 text(40),
    oaddress1 text(70), oaddress2 text(50), memos memo, tax long,
    supply_price currency, tax_price currency, total_price currency,
    month_0 text(2), day_0 text(2), product_0 text(100), unit_0 text(20), price_0 text(20), supply_0 text(20), tax_0 text(20),
    month_1 text(2), day_1 text(2), product_1 text(100), unit_1 text(20), price_1 text(20), supply_1 text(20), tax_1 text(20),
    month_2 text(2), day_2 text(2), product_2 text(100), unit_2 text(20), price_2 text(20), supply_2 text(20), tax_2 text(20),
    month_3 text(2), day_3 text(2), product_3 text(100), unit_3 text(20), price_3 text(20), supply_3 text(20), tax_3 text(20));

CREATE TABLE EmpSalaryList (
    num counter PRIMARY KEY, yy text(4), mm text(2), price_total long, user_count long, user_nplan long,
    user_plan long, user_nrecv long, user_recv long, notice memo, edate datetime);
CREATE TABLE EmpSalary (
    num counter PRIMARY KEY, list_num long, user_num long, yy text(4), mm text(2), ucode text(20), uname text(30),
    part_name text(50), ustatus text(20), stype text(1), complete_recv text(20), edate datetime,
    price_ref long, amount double, amount_max double, price_basic long, price_benefit long,
    price_recv long, price_deduct long, memo memo, memo_admin memo);
CREATE TABLE EmpAttr (
    num counter PRIMARY KEY, `group` text(10), attr_name text(50), `apply` text(1), apply_amount double,
    price long, edate datetime);
CREATE TABLE EmpRecv (
    num counter PRIMARY KEY, list_num long, yy text(4), mm text(2), attr_num long, price long,
    apply_amount double, `apply` text(1));
CREATE TABLE EmpDeduct (
    num counter PRIMARY KEY, list_num long, yy text(4), mm text(2), attr_num long, price long, apply_amount double);
