/*
 * Runs a modal picker that searches offices or products in the database, lets the user check rows,
 * and hands the checked rows back to the caller in returnDT. The caller sets type and strSearch
 * before showing the form. On Load, Fill_listview builds the columns from config.xml, and
 * Set_ListView picks the office or product branch and runs the first search. Every search goes
 * through Fill_Office or Fill_Product into Bind_ListView. The edit dialogs opened from the
 * relation menu log the records they touch in modDT and rerun the search afterwards. On closing,
 * the search options are written to probe.xml and the column widths to config.xml.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace selvalin
{
    public partial class frmSearchItem : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Loaded in Fill_listview and read again in xml_save, so the Load path must have run
        /// before the form closes.
        /// </summary>
        DataSet ds_config;                        // 리스트뷰 폭 정보를 저장하고 불러올 config 파일
        /// <summary>
        /// Set to "0" on Load and not changed by the code shown here.
        /// </summary>
        public string select_num;                       // 선택한 레코드 번호
        public string selectname;                       // 선택한 항목의 이름
        private string[] Columnname;                    // 리스트뷰 컬럼이름 관리
        /// <summary>
        /// Set_ListView and every menu handler compare this exactly with "거래처" or "상품"; any other
        /// value loads no rows. Fill_listview and xml_save only test Contains("거래처") and treat
        /// everything else as a product.
        /// </summary>
        private string _type;                           // 검색타입 (상품, 거래처)
        private string _strSearch;                      // 검색단어
        /// <summary>
        /// Built by btn_ok_Click with the columns num, type, barcode, name, option1, option2 and
        /// option3; it stays null when no row was checked.
        /// </summary>
        public DataTable returnDT;                      // 선택된 항목들을 선택한 종류별로 분류하여 넘길때 Tag에 담아 쓰는 용
        /// <summary>
        /// Holds the result of the last query. Its column order (num first, then the fields of the
        /// select) is what Bind_ListView indexes by position.
        /// </summary>
        private DataTable dbDT;                         // 검색한 항목들
        /// <summary>
        /// Holds one num/type row for each record opened for editing. It can contain duplicates,
        /// and any rows at all make FormClosing report DialogResult.OK.
        /// </summary>
        public DataTable modDT;                         // 수정한 항목들
        public string focusedNum;                       // 검색하기 전 포커스된 항목이 있을 경우 포커스됐던 레코드의 numn번호 넘김
        /// <summary>
        /// When set by the caller, it must have "num" and "type" columns; Bind_ListView selects the
        /// list row whose Tag and search type match them.
        /// </summary>
        public DataRow focusedDR;

        /// <summary>
        /// Must be set before the form loads, because Fill_listview calls Contains on it outside
        /// its try block.
        /// </summary>
        public string type {
            get { return _type; }
            set
            {
                _type = value;
            }
        }
        /// <summary>
        /// Copied into the search box and used as the keyword of the first search made by
        /// Set_ListView.
        /// </summary>
        public string strSearch {
            get { return _strSearch; }
            set
            {
                _strSearch = value;
            }
        }

        /// <summary>
        /// Read from the search_lang element of probe.xml and passed on to the product edit form. A
        /// value of 1 also switches the search box to Alpha input.
        /// </summary>
        int lang = 0;

        /// <summary>
        /// Only the designer setup runs here; columns and data wait for the Load event, once type
        /// and strSearch have been assigned.
        /// </summary>
        public frmSearchItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 환경설정 파일의 내용으로 리스트뷰 세팅
        /// </summary>
        private void Fill_listview()
        {
            ////폼로드 시 환경설정파일로 폼리스트뷰 컬럼 폭 셋팅
            ds_config = new DataSet("config");

            // The catch shows a message and calls Close. Execution still reaches the column setup
            // below, whose own try/catch logs the error when the table is missing.
            try
            {
                ds_config.ReadXml(Application.StartupPath.ToString() + "\\config.xml");
            }
            catch
            {
                MessageBox.Show("환경설정 파일을 읽을수 없습니다.");
                this.Close();
            }
            //폼로드 시 환경설정파일로 폼리스트뷰 컬럼 폭 셋팅

            int i = 1;
            // The config table is named by this prefix plus the search type, so offices and
            // products each keep their own column list.
            string _tablename = "바코드출력_";

            if (_type.Contains("거래처")) _tablename += "거래처"; else _tablename += "상품";

            try
            {
                Listview_result.View = System.Windows.Forms.View.Details;
                Listview_result.Columns.Clear();
                Listview_result.Items.Clear();
                // Column 0 has an empty header and width 25. It holds the item check boxes, and
                // Listview_result_DrawColumnHeader draws the select-all box in it, so every config
                // column sits one index later.
                Listview_result.Columns.Add(string.Empty, 25, HorizontalAlignment.Center);

                // One column is added for each config row, whether it is visible or not, in row
                // order. Bind_ListView fills sub-items by position, so the config rows must follow
                // the same order as the sub-items it adds.
                for (int j = 0; j < ds_config.Tables[_tablename].Rows.Count; j++)
                {
                    // The visibility flag only decides whether the align value is applied; hidden
                    // rows still get a column of their configured width.
                    if (ds_config.Tables[_tablename].Rows[j]["visible"].ToString() == "1")
                    {
                        Listview_result.Columns.Add(ds_config.Tables[_tablename].Rows[j]["item"].ToString(), Convert.ToInt32(ds_config.Tables[_tablename].Rows[j]["width"].ToString()), HorizontalAlignment.Left);

                        if (ds_config.Tables[_tablename].Rows[j]["align"].ToString() == "right")
                        {
                            // i starts at 1 and rises once per config row, so it always points at
                            // the column just added for row j.
                            Listview_result.Columns[i].TextAlign = HorizontalAlignment.Right;
                        }
                        else if (ds_config.Tables[_tablename].Rows[j]["align"].ToString() == "center")
                        {
                            Listview_result.Columns[i].TextAlign = HorizontalAlignment.Center;
                        }
                    }
                    else
                    {
                        Listview_result.Columns.Add(ds_config.Tables[_tablename].Rows[j]["item"].ToString(), Convert.ToInt32(ds_config.Tables[_tablename].Rows[j]["width"].ToString()), HorizontalAlignment.Left);
                    }
                    i++;
                }
                // With MultiSelect false, selecting an item deselects the others; Bind_ListView
                // relies on this when it moves the selection to focusedDR.
                Listview_result.MultiSelect = false;                       //리스트뷰 멀티선택 허용을 false

                Listview_result.CheckBoxes = true;
                // OwnerDraw is turned on only so that header 0 can be drawn as a check box; the
                // draw handlers pass every other header, item and sub-item back to default
                // drawing.
                Listview_result.OwnerDraw = true;
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        /// <summary>
        /// 거래처, 상품 여부에 따라 디비에서 불러올 정보컬럼이름과 DataTable 이름을 상속
        /// </summary>
        private void Set_ListView()
        {
            try
            {
                //검색종류(거래처, 상품)에 따라 리스트뷰 컬럼이름과 DataTable을 분리한다.
                switch (_type)
                {
                    // Office mode keeps the four designer menu items and leaves the option check
                    // boxes hidden, so the office search ignores them.
                    case "거래처":
                        Text = "거래처 선택";
                        Columnname = new string[4];
                        txt_search.Text = _strSearch;
                        Fill_Office(txt_search.Text);
                        break;
                    case "상품":
                        // The Load handler hides these boxes first; only product mode shows them
                        // again.
                        chk_pcode.Visible = true;
                        chk_pname.Visible = true;
                        chk_barcode.Visible = true;
                        chk_standard.Visible = true;
                        chk_dstandard.Visible = true;
                        // The designer menu is replaced by three product entries. They are wired
                        // to menuItem1, 2 and 3 by position, so menuItem3_Click is the product
                        // edit action here.
                        Context_relation.MenuItems.Clear();
                        Context_relation.MenuItems.Add("상품등록");
                        Context_relation.MenuItems.Add("같은상품의 규격등록");
                        Context_relation.MenuItems.Add("상품정보수정");

                        Context_relation.MenuItems[0].Click += new System.EventHandler(this.menuItem1_Click);
                        Context_relation.MenuItems[1].Click += new System.EventHandler(this.menuItem2_Click);
                        Context_relation.MenuItems[2].Click += new System.EventHandler(this.menuItem3_Click);

                        // Runs before Fill_Product so that the first query already uses the option
                        // boxes saved in probe.xml.
                        xml_loading();
                        this.Text = "상품 선택";
                        txt_search.Text = _strSearch;
                        Fill_Product(txt_search.Text);
                        // The wider form fits the product columns. The OK button is placed at 530
                        // − 105 = 425 and the status label 130 px left of it, at 295; each is
                        // moved up 1 px.
                        this.Width = 530;
                        btn_ok.Left = this.Width - 105;
                        btn_ok.Top = btn_ok.Top - 1;
                        Label_state.Left = btn_ok.Left - 130;
                        Label_state.Top = Label_state.Top - 1;
                        break;
                }
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        /// <summary>
        /// 환경설정파일에서 검색옵션 불러오기
        /// </summary>
        private void xml_loading()
        {
            try
            {
                // After the reader stops on a known element, a further Read moves it to the text
                // node, whose Value is the setting. An empty element would leave the reader on the
                // end tag, and the conversion would then fail.
                XmlTextReader xmlR = new XmlTextReader(Application.StartupPath.ToString() + "\\probe.xml");
                while (xmlR.Read())
                {
                    if (xmlR.NodeType == XmlNodeType.Element)//현재 노드가 시작 태그인지 체크하는 조건문
                    {
                        // Each element has its own try, so a malformed value is logged and only
                        // that one setting keeps its previous state.
                        try
                        {
                            switch (xmlR.Name)//현재 노드의 이름를 가져오는 코드
                            {
                                case "search_lang":
                                    xmlR.Read();
                                    lang = Convert.ToInt32(xmlR.Value);
                                    if (xmlR.Value == "1")
                                        txt_search.ImeMode = ImeMode.Alpha;
                                    break;
                                case "search_pcode":
                                    xmlR.Read();
                                    chk_pcode.Checked = Convert.ToBoolean(xmlR.Value);
                                    break;
                                case "search_pname":
                                    xmlR.Read();
                                    chk_pname.Checked = Convert.ToBoolean(xmlR.Value);
                                    break;
                                // The element name is spelled "search_pbacode" here and in
                                // xml_save, and the two must match.
                                case "search_pbacode":
                                    xmlR.Read();
                                    chk_barcode.Checked = Convert.ToBoolean(xmlR.Value);
                                    break;
                                case "search_standard":
                                    xmlR.Read();
                                    chk_standard.Checked = Convert.ToBoolean(xmlR.Value);
                                    break;
                                case "search_dstandard":
                                    xmlR.Read();
                                    chk_dstandard.Checked = Convert.ToBoolean(xmlR.Value);
                                    break;
                            }

                        }
                        catch (Exception ex)
                        {
                            DBCONN_Helper.mdbconn.exception(ex.ToString());
                        }
                    }
                }
                xmlR.Close();
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        /// <summary>
        /// 닫을 때 환경설정파일로 검색옵션과 리스트뷰 컬럼 폭 저장
        /// </summary>
        private void xml_save()
        {
            try
            {
                // probe.xml is read as a DataSet. The settings are the columns of row 0 of its
                // "basic" table; this step throws if that table or row is missing, and the catch
                // below logs it.
                DataSet ds = new DataSet("probe");
                ds.ReadXml(Application.StartupPath.ToString() + "\\probe.xml");

                // A missing column is added first, so the file gains the setting on its first
                // save. The value is written as bool.ToString(), "True" or "False", which
                // Convert.ToBoolean reads back in xml_loading.
                if (!ds.Tables["basic"].Columns.Contains("search_pcode"))
                    ds.Tables["basic"].Columns.Add("search_pcode");
                ds.Tables["basic"].Rows[0]["search_pcode"] = this.chk_pcode.Checked.ToString();

                if (!ds.Tables["basic"].Columns.Contains("search_pname"))
                    ds.Tables["basic"].Columns.Add("search_pname");
                ds.Tables["basic"].Rows[0]["search_pname"] = this.chk_pname.Checked.ToString();

                if (!ds.Tables["basic"].Columns.Contains("search_pbacode"))
                    ds.Tables["basic"].Columns.Add("search_pbacode");
                ds.Tables["basic"].Rows[0]["search_pbacode"] = this.chk_barcode.Checked.ToString();

                if (!ds.Tables["basic"].Columns.Contains("search_standard"))
                    ds.Tables["basic"].Columns.Add("search_standard");
                ds.Tables["basic"].Rows[0]["search_standard"] = this.chk_standard.Checked.ToString();

                if (!ds.Tables["basic"].Columns.Contains("search_dstandard"))
                    ds.Tables["basic"].Columns.Add("search_dstandard");
                ds.Tables["basic"].Rows[0]["search_dstandard"] = this.chk_dstandard.Checked.ToString();

                ds.WriteXml(Application.StartupPath.ToString() + "\\probe.xml");
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }

            try
            {
                //폼 닫을때 환경설정파일에 폼리스트뷰 컬럼 폭 저장
                string _tablename = "바코드출력_";
                if (type.Contains("거래처")) _tablename += "거래처"; else _tablename += "상품";
                // The config is read again from disk instead of saving the Load-time copy, so only
                // the width fields of the current table are changed.
                ds_config.Clear();
                ds_config.ReadXml(Application.StartupPath + "\\config.xml");


                // 각 리스트뷰 컬럼마다 폭 조사해서 변경
                for (int i = 0; i < Listview_result.Columns.Count; i++)
                {
                    // Columns are matched to config rows by header text against "item", and only
                    // the first match gets the width. The two trailing columns that Bind_ListView
                    // shrank to zero are written back with width 0.
                    for (int j = 0; j < ds_config.Tables[_tablename].Rows.Count; j++)
                    {
                        if (Listview_result.Columns[i].Text == ds_config.Tables[_tablename].Rows[j]["item"].ToString())
                        {
                            ds_config.Tables[_tablename].Rows[j]["width"] = Listview_result.Columns[i].Width.ToString();
                            break;
                        }
                    }
                }
                //폼 닫을때 환경설정 파일에 폼리스트뷰 컬럼 폭 저장

                ds_config.WriteXml(Application.StartupPath + "\\config.xml");
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        /// <summary>
        /// 업체 DB 검색
        /// </summary>
        /// <param name="keyword">검색어</param>
        private void Fill_Office(string keyword)
        {
            // The list is not cleared here; btn_search_Click clears it, and on the first load
            // Fill_listview has already cleared it.
            try
            {
                // 검색중임을 상태 레이블에 표시
                Label_state.Text = "검색중...";

                //디비 리스트에서 가져오는 컬럼, 테이블
                string strsql = string.Empty;
                string _selectkeyword = string.Empty;
                // Single quotes are doubled before the keyword is placed inside the quoted LIKE
                // pattern; for example O'Neil becomes O''Neil.
                if (keyword != null) keyword = keyword.Replace("'", "''");
                // An empty keyword adds no filter, so every office with use_type '0' is listed. A
                // null keyword passes this test and builds the pattern '%%'.
                if (keyword != string.Empty)
                    _selectkeyword = "and (ocode + onames + onames + oname + ophone) like '%" + keyword + "%'";

                // Bind_ListView reads the columns by position: 0 num, 1 obacode, 2 ocode, 3
                // onames, 4 ophone, 5 oname, 6 oserial.
                strsql = "select num,obacode,ocode,onames,ophone,oname,oserial from Office where use_type= '0' " + _selectkeyword + " Order by ocode,onames";
                dbDT = DBCONN_Helper.mdbconn.ExecuteQuery(strsql);
                Bind_ListView(dbDT, "거래처");
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        /// <summary>
        /// 상품 DB 검색
        /// </summary>
        /// <param name="keyword">검색어</param>
        private void Fill_Product(string keyword)
        {
            try
            {
                // 검색중임을 상태 레이블에 표시
                Label_state.Text = "검색중...";

                //디비 리스트에서 가져오는 컬럼, 테이블
                string strsql = string.Empty;
                string _selectkeyword = string.Empty;
                if (keyword != null) keyword = keyword.Replace("'", "''");

                // Each checked option adds one LIKE test, and the tests are joined with OR. For
                // example, with code and barcode checked and keyword A1, the filter is "pcode like
                // '%A1%' or pbacode like '%A1%'".
                if (chk_pcode.Checked)
                {
                    _selectkeyword = "pcode like '%" + keyword + "%'";
                }
                if (chk_pname.Checked)
                {
                    if (_selectkeyword == string.Empty)
                        _selectkeyword = "pname like '%" + keyword + "%'";
                    else
                        _selectkeyword = _selectkeyword + " or pname like '%" + keyword + "%'";
                }
                if (chk_barcode.Checked)
                {
                    if (_selectkeyword == "")
                        _selectkeyword = "pbacode like '%" + keyword + "%'";
                    else
                        _selectkeyword = _selectkeyword + " or pbacode like '%" + keyword + "%'";
                }
                if (chk_standard.Checked)
                {
                    if (_selectkeyword == string.Empty)
                        _selectkeyword = "pstandard like '%" + keyword + "%'";
                    else
                        _selectkeyword = _selectkeyword + " or pstandard like '%" + keyword + "%'";
                }
                if (chk_dstandard.Checked)
                {
                    if (_selectkeyword == string.Empty)
                        _selectkeyword = "pdstandard like '%" + keyword + "%'";
                    else
                        _selectkeyword = _selectkeyword + " or pdstandard like '%" + keyword + "%'";
                }
                // With every option unchecked, the search falls back to a single LIKE over pcode,
                // pname and pbacode joined together.
                if (_selectkeyword == string.Empty)
                {
                    _selectkeyword = " (pcode + pname + pbacode) like '%" + keyword + "%'";
                }
                // The column order num, pbacode, pcode, pname, pstandard, pdstandard,
                // pretail_price is what Bind_ListView indexes by position.
                strsql = "select num,pbacode,pcode,pname,pstandard,pdstandard,pretail_price from Products where " + _selectkeyword + " order by pcode,pname,pstandard,pdstandard";
                dbDT = DBCONN_Helper.mdbconn.ExecuteQuery(strsql);
                Bind_ListView(dbDT, "상품");
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        /// <summary>
        /// DT를 받아와서 리스트뷰에 출력해주는 함수
        /// </summary>
        /// <param name="dt">리스트뷰에 넣을 DataTable</param>
        /// <param name="str">받아온 데이타가 업체인지, 상품인지</param>
        private void Bind_ListView(DataTable dt, string str)
        {
            try
            {
                // With no rows, the list is left as it is, focus returns to the search box, and
                // the status label below shows the current item count.
                if (dt.Rows.Count == 0)     //검색 결과 == 0 
                {
                    txt_search.Focus();
                }
                else          //검색 결과 >= 1
                {
                    Listview_result.BeginUpdate();
                    if (str == "거래처")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Each office row gives sub-items 0 (blank, the check box), 1 obacode,
                            // 2 onames, 3 oname, 4 oserial, 5 ocode and 6 blank. Tag holds num,
                            // which the menus and btn_ok_Click read back.
                            ListViewItem item = new ListViewItem(string.Empty);

                            // 컬럼 추가
                            item.SubItems.Add(dt.Rows[i][1].ToString());

                            item.Tag = dt.Rows[i][0].ToString();
                            item.SubItems.Add(dt.Rows[i][3].ToString()); // 업체명
                            item.SubItems.Add(dt.Rows[i][5].ToString()); // 담당자
                            item.SubItems.Add(dt.Rows[i][6].ToString());
                            item.SubItems.Add(dt.Rows[i][2].ToString()); // 업체코드
                            item.SubItems.Add(string.Empty);
                            Listview_result.Items.Add(item);
                        }
                    }
                    else if (str == "상품")
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // Each product row gives sub-items 1 pbacode, 2 pname, 3 the retail
                            // price formatted by com, 4 pstandard, 5 pcode and 6 pdstandard.
                            ListViewItem item = new ListViewItem(string.Empty);
                            item.SubItems.Add(dt.Rows[i][1].ToString());
                            item.Tag = dt.Rows[i][0].ToString();
                            item.SubItems.Add(dt.Rows[i][3].ToString());
                            item.SubItems.Add(DBCONN_Helper.mdbconn.com(dt.Rows[i][6].ToString(), true, "price"));// 상품소비자가격
                            item.SubItems.Add(dt.Rows[i][4].ToString());//규격
                            item.SubItems.Add(dt.Rows[i][2].ToString());   // 상품코드
                            item.SubItems.Add(dt.Rows[i][5].ToString());   // 상세규격

                            Listview_result.Items.Add(item);
                        }
                    }
                    Listview_result.EndUpdate();
                    // The last two columns, whichever config.xml puts there, are shrunk to zero
                    // width. Their values stay in the sub-items for btn_ok_Click and the ledger
                    // menu to read.
                    Listview_result.Columns[Listview_result.Columns.Count - 1].Width = 0;//해당 항목을 폭 없앤다
                    Listview_result.Columns[Listview_result.Columns.Count - 2].Width = 0;//해당 항목을 폭 없앤다

                    // The first row is selected by default; a match with focusedDR below then
                    // takes over the single selection.
                    if (Listview_result.Items.Count > 0) Listview_result.Items[0].Selected = true;

                    // 선택된 항목 DR 셋팅
                    if (focusedDR != null)
                    {
                        foreach (ListViewItem lvi in Listview_result.Items)
                        {
                            // The loop does not stop at a match, so when several rows match, the
                            // last one stays selected and scrolled into view.
                            if (lvi.Tag.ToString() == focusedDR["num"].ToString() && str == focusedDR["type"].ToString())
                            {
                                Listview_result.Items[lvi.Index].Selected = true;
                                Listview_result.Select();
                                Listview_result.Items[lvi.Index].EnsureVisible();
                            }
                        }
                    }
                }

                Label_state.Text = "총 " + Listview_result.Items.Count + "개 검색됨";
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        // 검색옵션 체크박스 변경 시 검색어 입력창으로 포커스 이동
        private void Checkbox_name_CheckedChanged(object sender, EventArgs e)
        {
            txt_search.Focus();
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            try
            {
                // When nothing is checked, the form just closes, and returnDT stays as it was.
                // FormClosing can still report OK if records were edited.
                if (Listview_result.CheckedItems.Count > 0)
                {
                    DataTable tempDT = new DataTable();

                    tempDT.Columns.Add("num", System.Type.GetType("System.Int32"));
                    tempDT.Columns.Add("type", System.Type.GetType("System.String"));
                    tempDT.Columns.Add("barcode", System.Type.GetType("System.String"));
                    tempDT.Columns.Add("name", System.Type.GetType("System.String"));
                    tempDT.Columns.Add("option1", System.Type.GetType("System.String"));
                    tempDT.Columns.Add("option2", System.Type.GetType("System.String"));
                    tempDT.Columns.Add("option3", System.Type.GetType("System.String"));

                    for (int i = 0; (i < Listview_result.CheckedItems.Count); i++)
                    {
                        DataRow tempDR = tempDT.NewRow();
                        // Tag holds num as a string; the DataRow converts it to the Int32 type of
                        // the num column.
                        tempDR[0] = Listview_result.CheckedItems[i].Tag.ToString();
                        tempDR[1] = _type;

                        // With seven sub-items, j runs from 1 to 4 and fills columns 2 to 5.
                        // Sub-item 5 (the code) is skipped, and sub-item 6 goes to option3. For
                        // products this gives barcode, name, price, standard and detailed
                        // standard.
                        for (int j = 1; (j < Listview_result.CheckedItems[i].SubItems.Count - 2); j++)
                        {
                            tempDR[j + 1] = Listview_result.CheckedItems[i].SubItems[j].Text;
                        }
                        tempDR[6] = Listview_result.CheckedItems[i].SubItems[6].Text;

                        tempDT.Rows.Add(tempDR);
                    }
                    returnDT = new DataTable();
                    returnDT = tempDT;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
                else
                {
                    this.Close();
                }
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        private void txt_search_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick sends the Enter key through the same path as the search button. The
                // edit helpers also call this handler to refresh the list.
                btn_search.PerformClick();                  //엔터 입력 시 검색 Click
            }
            else if (e.KeyCode == Keys.Down)
            {
                Listview_result.Focus();                    //txt_search 내에서 Down 키를 누르면 Listview로 포커스 이동
            }
        }
        private void btn_search_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is cleared first because Bind_ListView only appends items.
                string _keyword = txt_search.Text;              //인자값을 전달하여 Listview_result에 Select문을 통한 Index값 채우기

                //리스트안의 아이템 지운다.
                Listview_result.Items.Clear();

                switch (_type)
                {
                    case "거래처":
                        Fill_Office(_keyword);
                        break;
                    case "상품":
                        Fill_Product(_keyword);
                        break;
                }
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        private void btn_all_search_Click(object sender, EventArgs e)
        {
            // With an empty keyword, the office search drops its filter, and the product search
            // uses the pattern '%%' on the checked fields.
            txt_search.Text = "";
            btn_search.PerformClick();
        }
        private void frmSearchItem_Load(object sender, EventArgs e)
        {
            // 리턴 데이타 테이블 초기화
            selectname = "";
            // The option boxes start hidden and product mode shows them again. Fill_listview must
            // run before Set_ListView, because the search fills items into the columns it creates.
            select_num = "0";
            chk_pcode.Visible = false;
            chk_pname.Visible = false;
            chk_barcode.Visible = false;
            chk_standard.Visible = false;
            chk_dstandard.Visible = false;
            chk_pcode.Checked = true;

            Fill_listview();
            Set_ListView();

            // 수정된 항목 리턴을 위한 테이블
            modDT = new DataTable();
            // Created after the first search, and before any menu action that calls Add_ModDt.
            modDT.Columns.Add("num");
            modDT.Columns.Add("type");
        }
        private void Link_relation_Click(object sender, EventArgs e)
        {
            // The menu opens 12 px below the top-left corner of the link; Ctrl+R in
            // frmSearchItem_KeyUp opens it at the same place.
            Context_relation.Show(Link_relation, new Point(0, 12));
        }
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            // An empty record number makes both helpers open a blank form for a new record.
            switch(_type)
            {
                case "거래처":
                    Context_office("");
                    break;
                case "상품":
                    Context_product("", false);
                    break;
            }
        }
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            try
            {
                switch (_type)
                {
                    case "거래처":
                        if(Listview_result.SelectedItems.Count != 0)
                            Context_office(Listview_result.Items[Listview_result.SelectedIndices[0]].Tag.ToString());
                        break;
                    case "상품":
                        // In product mode this entry is "같은상품의 규격등록". It needs a selected row
                        // because Context_product reads the selected Tag to copy the name and
                        // code.
                        if (Listview_result.SelectedItems.Count == 0)
                            break;
                        
                        Context_product("",true);
                        break;
                }
            }            
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            // In product mode this handler serves the third product menu entry: it edits the
            // selected product, or opens a blank product form when nothing is selected.
            if (_type == "상품")
            {
                if (Listview_result.SelectedItems.Count != 0)
                    Context_product(Listview_result.Items[Listview_result.SelectedIndices[0]].Tag.ToString(),false);
                else
                    Context_product("",false);
            }
            else
            {
                // In office mode, text is the office name (sub-item 2). data1 joins sub-item
                // Columns.Count − 2 and the name with a comma; with seven columns that is sub-item
                // 5, the office code, giving "code,name".
                if (Listview_result.SelectedItems.Count == 0)
                    Context_show("매출처원장_A","","","");
                else
                    Context_show("매출처원장_A", "" , Listview_result.Items[Listview_result.SelectedIndices[0]].SubItems[2].Text, Listview_result.Items[Listview_result.SelectedIndices[0]].SubItems[Listview_result.Columns.Count - 2].Text  + "," + Listview_result.Items[Listview_result.SelectedIndices[0]].SubItems[2].Text);
            }
        }
        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            // This entry is only in the designer menu, which product mode replaces, so it only
            // opens in office mode; its arguments are built as in menuItem3_Click.
            if (Listview_result.SelectedItems.Count == 0)
                 Context_show("매입처원장","","","");
            else
                Context_show("매입처원장", "", Listview_result.Items[Listview_result.SelectedIndices[0]].SubItems[2].Text, Listview_result.Items[Listview_result.SelectedIndices[0]].SubItems[Listview_result.Columns.Count - 2].Text + "," + Listview_result.Items[Listview_result.SelectedIndices[0]].SubItems[2].Text);
        }
        /// <summary>
        /// 체인콜 함수
        /// 날짜에 맞는 거래처 원장 열기
        /// </summary>
        /// <param name="names">원장프로그램 이름</param>
        /// <param name="date">날짜</param>
        /// <param name="text">텍스트</param>
        private void Context_show(string names, string date, string text,string data1)
        {
            // All four arguments are passed unchanged to the DIAGRAM window, built with the shared
            // main form, its id and the database connection.
            DIAGRAM view = new DIAGRAM(names, SelvaLin_Common.main, SelvaLin_Common.main.id, DBCONN_Helper.mdbconn, false);
            view.diagram_show(names, date, text, data1);
        }
        /// <summary>
        /// 업체 등록 /수정 폼 열기
        /// </summary>
        /// <param name="num">레코드 번호
        /// 공백일 시 새로추가</param>
        private void Context_office(string num)
        {
            try
            {
                // When can_open returns true, the permission message is shown and no form opens.
                if (DBCONN_Helper.mdbconn.can_open("", "", "거래처등록"))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }


                INPUTOFFICE officeForm = new INPUTOFFICE(DBCONN_Helper.mdbconn);
                if (num != "")          //레코드 번호가 공백이면 새로 추가
                {
                    // The record is added to modDT before the dialog is shown, so it counts as
                    // edited even when the dialog is cancelled.
                    officeForm.update_fill(Convert.ToInt32(num));
                    Add_ModDt(Convert.ToInt32(num), "거래처");
                    officeForm.ShowDialog(this);
                }
                else
                    officeForm.ShowDialog(this);

                // A simulated Enter key reruns the search with the current search box text, so new
                // or changed offices show up.
                txt_search_KeyUp(new Object(), new KeyEventArgs(Keys.Return));
            }
            catch(Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        /// <summary>
        /// 상품 등록/ 수정 폼 열기
        /// </summary>
        /// <param name="num">레코드 번호
        /// 공백일 시 새로추가</param>
        /// <param name="standard">상품규격등록을 위해 같은 상품의 상품명과 코드를 받아옴</param>
        private void Context_product(string num,bool standard)
        {
            try
            {
                if (DBCONN_Helper.mdbconn.can_open("", "", "상품등록"))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // lang is passed along, so the product form gets the same language setting that
                // xml_loading read.
                INPUTPRODUCT productForm = new INPUTPRODUCT(DBCONN_Helper.mdbconn, lang);
                if (num != "")          //레코드 번호가 공백이면 새로 추가
                {
                    productForm.update_fill(Convert.ToInt32(num));
                    Add_ModDt(Convert.ToInt32(num), "상품");
                    productForm.ShowDialog(this);
                }
                else
                {
                    if (standard)
                    {
                        //같은거 등록할 때 INPUTPRODUCT.same_item(pname, pcode) 함수호출
                        string[] str = DBCONN_Helper.mdbconn.Db_product_load(Convert.ToInt32(Listview_result.Items[Listview_result.SelectedIndices[0]].Tag));
                        string pname = str[0];
                        string pcode = str[1];
                        productForm.same_item(pname, pcode);
                    }
                    productForm.ShowDialog(this);
                }

                // The list is refreshed after the dialog closes, in the same way as in
                // Context_office.
                txt_search_KeyUp(new Object(), new KeyEventArgs(Keys.Return));
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }
        /// <summary>
        /// 돌아갈 테이블에 갱신하기 위해 갱신 내역을 기록
        /// </summary>
        /// <param name="num"></param>
        /// <param name="type"></param>
        private void Add_ModDt(int num, string type)
        {
            // Repeated edits of one record add repeated rows, and only the row count is checked in
            // FormClosing.
            DataRow dr = modDT.NewRow();
            dr["num"] = num;
            dr["type"] = type;
            modDT.Rows.Add(dr);
        }
        
        #region 리스트뷰 체크박스 선택
        private void Listview_result_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                e.DrawBackground();

                bool value = false;
                try
                {
                    // A null Tag converts to false, so the header box starts unchecked until the
                    // first click sets the Tag.
                    value = Convert.ToBoolean(e.Header.Tag);
                }
                catch (Exception) { }

                System.Windows.Forms.CheckBoxRenderer.DrawCheckBox(e.Graphics,
                    new Point(e.Bounds.Left + 4, e.Bounds.Top + 4),
                value ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal);
            }
            else
            {
                // Headers other than column 0 use default drawing.
                e.DrawDefault = true;
            }
        }
        private void Listview_result_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // Needed because OwnerDraw is on; without it, rows and cells would not be painted.
            e.DrawDefault = true;
        }
        private void Listview_result_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }
        private void Listview_result_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == 0)
            {
                bool value = false;
                try
                {
                    // The header Tag holds the select-all state: a click flips it and sets every
                    // item's check to the new value. For example, the first click turns null into
                    // true and checks all rows.
                    value = Convert.ToBoolean(Listview_result.Columns[e.Column].Tag);
                }
                catch (Exception)
                {
                }
                Listview_result.Columns[e.Column].Tag = !value;
                foreach (ListViewItem item in Listview_result.Items)
                    item.Checked = !(value);
                // Invalidate repaints the header, so the drawn check box shows the new Tag.
                Listview_result.Invalidate(); // repaint header
            }
        }
        #endregion
        private void frmSearchItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including Escape, OK and the window button, so options and
            // widths are always saved.
            xml_save();

            // Reporting OK after edits lets the caller refresh even when no row was checked.
            if(modDT.Rows.Count > 0) this.DialogResult = DialogResult.OK;
        }
        private void frmSearchItem_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form even while the search box or the list
            // has focus.
            if(e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if(e.Control && e.KeyCode == Keys.R)
            {
                Context_relation.Show(Link_relation, new Point(0, 12));
            }
        }

        private void Listview_result_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
