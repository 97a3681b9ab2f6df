/*
 * Loads program-wide settings from probe.xml in the startup folder, or writes that file with
 * defaults, then keeps one OleDb connection open to the selected office's Access database. The
 * constructor calls xml_setting first to fill the settings, the office lists and mdbpoint. It then
 * loops until the database opens and the Admin login flag is read; a missing or failing file sends
 * the user to default_setting, which rewrites the office path in probe.xml. Login, can_open and
 * the Db_*_input save methods all share one command object, so each sets its own text and
 * parameters before running. Save methods choose insert or update from a sentinel argument (-1 or
 * 0), report errors through exception(), and return false or -1 instead of throwing.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections;

namespace selvalin
{
    public partial class DBCONN
    {
        //-----------------------------------
        public bool bool_mobile_use = false;
        public string Mysql_connection_string;
        //-----------------------------------
        public string mdbpoint = "";
            //db 경로
        private bool after_setup = false;
            //환경설정이 셋업되었는가?
        public int dot;
            //기본 계산 소수점
        private bool sub_types = false;
        /// <summary>
        /// The constructor sets this to 1, and xml_setting replaces it from the "stock" element
        /// when that element is not blank.
        /// </summary>
        public int stock;
            //기본 운영 방법
            //0:선입선출
            //1:총평균
            //2:이동 평균
        public int ins = 0;
        public bool backup = true;
        public bool bill_show = true;
        public bool exit_check = true;
        public bool bool_tax_add = true;
        public bool bool_stack_price = true;
        public bool error;
            //db관련 에러에 대한 메시지
        public bool message;
            //프로그램시작시 업뎃 촉구 메시지를 할것인가?
        private SYSCHECK sys;
        private string se;
        public bool login;
        public bool barcode_use = false;
        public long version = 0;
        public long keyindex;
        public string office_title = "";
        /// <summary>
        /// Filled from the "dot_unit" element; a stored 3 is lowered to 2 when read, and any other
        /// value passes through unchanged.
        /// </summary>
        public int u_num = 0;
        public int u_pro = 0;
        /// <summary>
        /// Filled from the "dot_price" element with the same rule: "3" becomes 2, while "0", "1" or
        /// "2" are kept as they are.
        /// </summary>
        public int p_num = 0;
        public int p_pro = 0;
        public int user_num = 0;
        /// <summary>
        /// Read from "search_lang" without a blank check, so an empty value throws and ends the
        /// settings read through the outer catch.
        /// </summary>
        public int lang = 0;
        [DllImport("kernel32.dll", EntryPoint = "GetDriveType")]
        public static extern long GetDriveType(string driveLetter);
            //Drive Type
        private string m_CdromChildPath = null;
        /// <summary>
        /// Created once by the constructor when the database opens; Disconnect, Oledb_Open and
        /// Oledb_Close all act on this same object.
        /// </summary>
        public OleDbConnection Oledbconn;
        /// <summary>
        /// The single command shared by every query method. Its Parameters collection persists
        /// between calls, and OleDb binds parameters by position rather than by name.
        /// </summary>
        private OleDbCommand Oledbcomm;
        private OleDbDataAdapter Oledbadapter;
        private OleDbDataReader Oledbreader;
        /// <summary>
        /// A shared table that Db_ppart_input, Db_m_group_input and Db_tema_input replace with a
        /// new instance before filling it.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// nums, names and offices are filled together by xml_setting, so entry i of each list
        /// describes the same office element.
        /// </summary>
        public ArrayList nums;
        public ArrayList names;
        public ArrayList offices;
        /// <summary>
        /// num holds the selected office code taken from the "select" setting; name is that
        /// office's name once it is matched.
        /// </summary>
        public string num, name, stamp;
        public OleDbDataAdapter public_adapter;
        //--------------------------
        private double last_price = 0.0;
        private double remain_unit = 0.0;
        //--------------------------
        //db-connection
        public DBCONN(bool setup)
        {
            // Must be set before xml_setting runs, because true makes xml_setting rewrite
            // probe.xml with defaults instead of reading it.
            after_setup = setup;  
            // The lists are created before xml_setting, which appends to them.
            nums = new ArrayList();
            names = new ArrayList();
            offices = new ArrayList();
            //-------------------------------
            sys = new SYSCHECK();
            error = message = false;
            dot = 0;
            stock = 1;
            keyindex = -1;
            mdbpoint = "";
            // Stores the value returned by SYSCHECK.check_version.
            ins = sys.check_version();
            //========================================
            //전역환경설정파일을 읽어들이는 작업
            //========================================
            xml_setting();
            // The loop ends only by the return after a successful open and Admin read, or by
            // Environment.Exit when the folder dialog is cancelled; every failed attempt asks for
            // a new folder and retries.
            while (true)
            {
                //========================================
                //mdb file이 있는지 확인한다
                //========================================
                FileInfo fi = new FileInfo(mdbpoint);
                if (fi.Exists == false)
                {
                    if (mdbpoint != "")
                    {
                        new frmOffieMessage(mdbpoint).ShowDialog();
                    }
                    // default_setting stores the chosen folder's office.mdb in mdbpoint and in
                    // probe.xml, and the next pass of the loop tries that path.
                    default_setting();
                }   
                else
                {
                    // This string is passed to sys.zion_runner, and the result is placed in the
                    // connection string as the Jet database password.
                    se = "92 6 47 25 195 146 195 163 195 185 16 195 148 64 74 3 107 195 178 194 189 108 194 140 195 191";
                    try
                    {
                        // The Jet 4.0 OLE DB provider opens the .mdb file at mdbpoint, with the
                        // password and the path embedded in the string.
                        string cnstr = "Provider=Microsoft.Jet.OLEDB.4.0;"
                        + "Jet OLEDB:Database Password="+sys.zion_runner(se) +";"
                        + "Data Source=" + mdbpoint + ";";
                        // New connection, command and adapters are created on each attempt, and
                        // the command is bound to the new connection before it opens.
                        Oledbconn = new OleDbConnection(cnstr);
                        Oledbcomm = new OleDbCommand();
                        Oledbadapter = new OleDbDataAdapter();
                        public_adapter = new OleDbDataAdapter();
                        Oledbcomm.Connection = Oledbconn;
                        Oledbconn.Open();
                        // ExecuteScalar returns the first column of the first Admin row; login
                        // becomes true only when that text is exactly "1". An empty Admin table
                        // gives null, and the ToString call then throws into the catch.
                        Oledbcomm.CommandText = "select login from Admin";
                        if (Oledbcomm.ExecuteScalar().ToString() == "1") login = true; else login = false;
                        return;
                    }
                    catch (Exception e){
                        // Any failure while opening or reading Admin is logged, the office message
                        // is shown, and the user is asked for a new folder.
                        exception(e.ToString());
                        new frmOffieMessage(mdbpoint).ShowDialog();
                        default_setting();
                    }
                }
            }
        }
        //---------------------------------------
        //connection 닫기
        public void Disconnect()
        {
            // Closes without checking State or catching errors, unlike Oledb_Close.
            Oledbconn.Close();
        }
        //---------------------------------------
        public void xml_setting()
        {
            names.Clear();
            nums.Clear();
            try
            {
                FileInfo fi = new FileInfo(Application.StartupPath + "\\probe.xml");
                // Reads the file only when it exists and the object was not built with setup true;
                // in every other case the else branch writes a new default file.
                if (after_setup==false && fi.Exists == true)
                {
                    XmlTextReader reader = new XmlTextReader(Application.StartupPath.ToString()
                        + "\\probe.xml");
                    // Each recognised element branch calls Read to step from the element onto its
                    // text content, then takes the setting from Value.
                    while (reader.Read())
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == "dot_unit")
                            {
                                reader.Read();
                                if (reader.Value.ToString().Trim() != "") u_num = Convert.ToInt32(reader.Value.ToString());
                                // Example: <dot_unit>3</dot_unit> sets u_num to 3 and then to 2,
                                // while <dot_unit>1</dot_unit> leaves it at 1.
                                if (u_num == 3) u_num = 2;
                            }
                            else if (reader.Name == "dot_price")
                            {
                                reader.Read();
                                if (reader.Value.ToString().Trim() != "") p_num = Convert.ToInt32(reader.Value.ToString());
                                if (p_num == 3) p_num = 2;
                            }
                            else if (reader.Name == "dot_process_unit")
                            {
                                reader.Read();
                                if (reader.Value.ToString().Trim() != "") u_pro = Convert.ToInt32(reader.Value.ToString());
                            }
                            else if (reader.Name == "dot_process_price")
                            {
                                reader.Read();
                                if (reader.Value.ToString().Trim() != "") p_pro = Convert.ToInt32(reader.Value.ToString());
                            }
                            else if (reader.Name == "tax_add")
                            {
                                reader.Read();
                                // Convert.ToBoolean accepts "True" or "False" in any letter case;
                                // other text throws, and the outer catch then stops the reading of
                                // every later element.
                                if (reader.Value.Trim() != "") bool_tax_add = Convert.ToBoolean(reader.Value);
                            }
                            else if (reader.Name == "stamp")
                            {
                                reader.Read();
                                stamp = reader.Value.ToString();
                            }
                            else if (reader.Name == "search_lang")
                            {
                                reader.Read();
                                lang = Convert.ToInt32(reader.Value);
                            }
                            else if (reader.Name == "message")
                            {
                                //업그레이드시 메시지의 표기여부
                                reader.Read();
                                // Only the text "1" turns message on; any other value leaves it
                                // false, as the constructor set it.
                                if (reader.Value.ToString() == "1")
                                {
                                    message = true;
                                }
                            }
                            else if (reader.Name == "stock")
                            {
                                //결과 매출원가 운영방법
                                reader.Read();
                                if (reader.Value.ToString().Trim() != "")
                                {
                                    stock = Convert.ToInt32(reader.Value.ToString());
                                }
                            }
                            else if (reader.Name == "backup")
                            {
                                //백업 미백업
                                reader.Read();
                                if (reader.Value.ToString().Trim() != "") backup = Convert.ToBoolean(reader.Value.ToString());
                            }
                            else if (reader.Name == "select")
                            {
                                //환경설정 파일에서 선택된 사업장의 코드
                                reader.Read();
                                // The "select" value must come before the office elements in the
                                // file, because each office is compared with num as it stands at
                                // that moment. In the default file, select sits in basic, which is
                                // written before office.
                                if (reader.Value.ToString().Trim() != "")
                                {
                                    num = reader.Value.ToString();
                                }
                            }
                            else if (reader.Name == "billalert")
                            {
                                reader.Read();
                                if (reader.Value.Trim() != "") bill_show = Convert.ToBoolean(reader.Value);
                            }
                            else if (reader.Name == "stackprice")
                            {
                                reader.Read();
                                if (reader.Value.Trim() != "") bool_stack_price = Convert.ToBoolean(reader.Value);
                            }
                            else if (reader.Name == "exitcheck")
                            {
                                reader.Read();
                                if (reader.Value.Trim() != "") exit_check = Convert.ToBoolean(reader.Value);
                            }
                            else if (reader.Name == "barcode_use")
                            {
                                reader.Read();
                                if (reader.Value.Trim() != "") barcode_use = Convert.ToBoolean(reader.Value);
                            }
                            else if (reader.Name == "office")
                            {
                                //사업장 콤보박스에 추가할 자료 셋팅
                                if (reader.GetAttribute("num") == num)
                                {
                                    // For the selected office, the name is kept in name, and its
                                    // path becomes mdbpoint and its name becomes office_title, but
                                    // only if the text is not blank.
                                    name = reader.GetAttribute("name");
                                    names.Add(name);
                                    nums.Add(num);
                                    reader.Read();
                                    if (reader.Value.ToString().Trim() != "")
                                    {
                                        mdbpoint = reader.Value;
                                        office_title = name;
                                    }
                                    // The text is added even when it is blank, so offices stays
                                    // aligned with nums and names.
                                    offices.Add(reader.Value);
                                }
                                else
                                {
                                    // Offices other than the selected one are listed by their
                                    // attributes and text, without touching mdbpoint.
                                    names.Add(reader.GetAttribute("name"));
                                    nums.Add(reader.GetAttribute("num"));
                                    reader.Read();
                                    offices.Add(reader.Value);
                                }
                            }
                        }
                    }
                    reader.Close();
                }
                else
                {
                    //환경설정 파일이 없는경우 생성자에 의해
                        mdbpoint = set_default_db();
                        if (mdbpoint == "") Environment.Exit(0);
                    // XmlTextWriter with a null encoding writes UTF-8 and creates or overwrites
                    // probe.xml.
                    XmlTextWriter w = new XmlTextWriter(Application.StartupPath.ToString()
                        + "\\probe.xml", null);
                    w.Formatting = Formatting.Indented;
                    w.WriteStartDocument();
                    // Layout: probe root holding basic, print, office, tran and barcode.
                    // default_setting relies on basic/select and office, and xml_setting relies on
                    // the element names inside them.
                    w.WriteStartElement("probe");
                    w.WriteStartElement("basic");
                    w.WriteElementString("dot", "0");
                    // The in-memory defaults match the values written to the file: dot 0, stock 1,
                    // selected office "1".
                    dot = 0;
                    stock = 1;
                    num = "1";
                    // One office entry is added here and its path is added to offices below, so
                    // the three lists each hold exactly one aligned entry.
                    nums.Add("1");
                    names.Add("초기상점");
                    w.WriteElementString("stock", "1");
                    w.WriteElementString("backup", "True");
                    w.WriteElementString("stamp", "");
                    w.WriteElementString("message","1");
                    w.WriteElementString("select","1");
                    w.WriteElementString("taxdefault", "0");
                    w.WriteElementString("tax_add", "True");
                    w.WriteElementString("auto_card_amount", "True");
                    w.WriteElementString("dot_unit","0");
                    w.WriteElementString("dot_price","0");
                    w.WriteElementString("dot_process_unit", "0");
                    w.WriteElementString("dot_process_price", "0");
                    w.WriteElementString("show_stock", "True");
                    w.WriteElementString("search_lang", "0");
                    w.WriteElementString("search_pcode", "True");
                    w.WriteElementString("search_pname", "True");
                    w.WriteElementString("search_pbacode", "True");
                    w.WriteElementString("search_standard", "True");
                    w.WriteElementString("search_dstandard", "True");
                    w.WriteEndElement();
                            // Print layout and margin defaults, plus the billalert, stackprice and
                            // exitcheck flags that xml_setting reads back on the next start.
                            w.WriteStartElement("print");
                            w.WriteElementString("top","15");
                            w.WriteElementString("buttom","15");
                            w.WriteElementString("left","15");
                            w.WriteElementString("right","15");
                            w.WriteElementString("margin_top", "5");
                            w.WriteElementString("margin_left", "5");
                            w.WriteElementString("first", " ");
                            w.WriteElementString("second", " ");
                            w.WriteElementString("third", " ");
                            w.WriteElementString("force", " ");
                            w.WriteElementString("fifth", " ");
                            w.WriteElementString("preview", "True");
                            w.WriteElementString("vertical","False");
                            w.WriteElementString("autocash","False");
                            w.WriteElementString("colors","True");
                            w.WriteElementString("billalert", "False");
                            w.WriteElementString("remainunit", "False");
                            w.WriteElementString("limitprice", "False");
                            w.WriteElementString("stackprice", "True");
                            w.WriteElementString("exitcheck", "True");
                            w.WriteElementString("business_sum_visible", "True");
                            w.WriteEndElement();
                    // The office num "1" matches select "1", so the next read picks this office,
                    // and its element text is the database path.
                    w.WriteStartElement("office");
                    w.WriteAttributeString("num", "1");
                    w.WriteAttributeString("name", "기본사업장");
                    offices.Add(mdbpoint);
                    // The path is stored as element text; DataSet.ReadXml in default_setting
                    // exposes that text as the office_Text column.
                    w.WriteString(mdbpoint);
                    w.WriteEndElement();
                    // Default settings for the tran and tax print sections, including column
                    // positions and fonts.
                    w.WriteStartElement("tran");
                        w.WriteElementString("tranremain1","True");
                        w.WriteElementString("tranremain2","True");
                        w.WriteElementString("tranremain3","True");
                        w.WriteElementString("tranuser", "True");
                        w.WriteElementString("tranpage", "True");
                        w.WriteElementString("trantax", "True");
                        w.WriteElementString("tranpreview", "True");
                        w.WriteElementString("trantool", "True");
                        w.WriteElementString("trannumber", "True");
                        w.WriteElementString("tranresult","0");
                        w.WriteElementString("tranaccepter", "True");
                        w.WriteElementString("tranmemocheck","False");
                        w.WriteElementString("tranmemo", " ");
                        w.WriteElementString("tranfont", "굴림");
                        w.WriteElementString("p_code", "0.5");
                        w.WriteElementString("p_name", "2.5");
                        w.WriteElementString("p_stan", "6.0");
                        w.WriteElementString("p_dstan", "50.0");
                        w.WriteElementString("p_unit", "7.5");
                        w.WriteElementString("p_count", "9.5");
                        w.WriteElementString("p_price", "12.0");
                        w.WriteElementString("p_gong", "14.5");
                        w.WriteElementString("p_tax", "16.5");
                        w.WriteElementString("p_memo", "17.5");
                        w.WriteElementString("taxpreview", "True");
                        w.WriteElementString("taxtool2", "True");
                        w.WriteElementString("taxtool","True");
                        w.WriteElementString("taxnumber","True");
                        w.WriteElementString("taxitem", "0");
                        w.WriteElementString("taxfont", "굴림");
                        w.WriteElementString("alllistfont", "굴림");
                        w.WriteElementString("alllistfontsize", "9");
                        w.WriteEndElement();
                    // Default settings for the barcode section.
                    w.WriteStartElement("barcode");
                    w.WriteElementString("sunit1","2");
                    w.WriteElementString("sunit2","2");
                    w.WriteElementString("sofficenum", "0");
                    w.WriteElementString("soffice", " ");
                    w.WriteElementString("sbarcode", "0");
                    w.WriteElementString("sadd", "0");
                    w.WriteElementString("bunit1", "0");
                    w.WriteElementString("bunit2", "0");
                    w.WriteElementString("bofficenum","0");
                    w.WriteElementString("boffice"," ");
                    w.WriteElementString("bbarcode","0");
                    w.WriteElementString("badd","0");
                    w.WriteEndElement();
                    // Closes the probe root element before the writer is closed.
                    w.WriteEndElement();
                    w.Close();
                }
            }catch (Exception e){
                // Any failure is logged, and settings read before the failure keep their new
                // values.
                exception(e.ToString());
            }
        }
        private string set_default_db()
        {
            // The default database is office.mdb in the Data subfolder of the startup folder.
            return Application.StartupPath + "\\Data\\office.mdb";
        }
        //---------------------------------------
        private void default_setting()
        {
            try
            {
                FolderBrowserDialog browserDialog = new FolderBrowserDialog();
                // The folder dialog opens at the Desktop as its root.
                browserDialog.RootFolder = Environment.SpecialFolder.Desktop;
                if (browserDialog.ShowDialog() == DialogResult.OK)
                {
                    // ReadXml infers one table per section element. Each office row gets num and
                    // name columns from its attributes, and an office_Text column from its text.
                    DataSet ds = new DataSet("config");
                    ds.ReadXml(Application.StartupPath.ToString()
                      + "\\probe.xml");
                    //-------------------------------
                    for (int i = 0; i < ds.Tables["office"].Rows.Count; i++)
                    {
                        // Example: basic select "1" and an office row with num "1" means that
                        // row's path is replaced by SelectedPath + "\office.mdb". Only the first
                        // basic row is consulted.
                        if (ds.Tables["basic"].Rows[0]["select"].ToString() == ds.Tables["office"].Rows[i]["num"].ToString())
                        {
                            ds.Tables["office"].Rows[i]["office_Text"] =
                            browserDialog.SelectedPath + "\\office.mdb";  
                        }
                    }
                    // mdbpoint takes the new path even when no office row matched, so the
                    // constructor retries with it regardless.
                    mdbpoint = browserDialog.SelectedPath + "\\office.mdb";  
                    // WriteXml writes the whole DataSet back over probe.xml, including the changed
                    // office_Text.
                    ds.WriteXml(Application.StartupPath.ToString()
                        + "\\probe.xml");
                    //------------
                }
                else
                {
                    // Cancelling the dialog ends the process; this is the user's only way out of
                    // the constructor's retry loop.
                    Environment.Exit(0);
                }
            }catch(Exception e){
                // On failure mdbpoint is left unchanged, so the constructor loop tries the same
                // path again.
                exception(e.ToString());
            }
        }
        //---------------------------------------
        public void Oledb_Open()
        {
            try
            {
                // Opening a connection that is already open throws InvalidOperationException; that
                // error is caught and logged here.
                Oledbconn.Open();
            }catch (Exception e){
                exception(e.ToString());
            }
        }
        //---------------------------------------
        public bool Oledb_run()
        {
            try
            {
                // The state is compared as text; this method returns false only while the
                // connection is Open.
                if (Oledbconn.State.ToString() == "Open")
                {
                    return false;
                }
            }catch (Exception e){
                exception(e.ToString());
            }            
            // Every other state returns true, and so does a failure to read State, such as when
            // Oledbconn is null.
            return true;
        }
        //---------------------------------------
        public void Oledb_Close()
        {
            try
            {
                if (Oledbconn.State.ToString() == "Open")
                {
                    Oledbconn.Close();
                }
            }catch (Exception e){
                exception(e.ToString());
            }
        }
        //LOGIN
        public int Login(string id, string pass)
        {
            // -1 means no match in Users or Admin.
            int result = -1;
            try
            {
                // Cleared first because the shared command still carries parameters from earlier
                // calls.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@id", id);
                Oledbcomm.Parameters.AddWithValue("@pass", pass);
                Oledbcomm.CommandText = "select num from Users where uname=@id and upass=@pass";
                Oledbreader = Oledbcomm.ExecuteReader();
                // If several Users rows match, the last one read wins; a num that can't be
                // converted is logged and leaves the earlier result.
                while (Oledbreader.Read())
                {
                    try
                    {
                        result = Convert.ToInt32(Oledbreader[0].ToString());
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
                // The administrator (Admin's aid / apass from the 기타 page) logs in as user 0.
                Oledbcomm.CommandText = "select count(*) from Admin where aid=? and apass=?";
                // Admin is checked only when no Users row matched. Example: Users num 5 gives 5;
                // no Users row but a matching Admin row gives 0; neither gives -1.
                if (result < 0 && Convert.ToInt32(Oledbcomm.ExecuteScalar()) > 0) result = 0;
            }catch (Exception e){
                // After an error the method returns whatever result was reached so far, usually
                // -1.
                exception(e.ToString());
            }
            return result;
        }
        //-------------------------------
        public bool can_open(string id, string group,string type)
        {
            string result = "";
            // The login flag comes from Admin.login in the constructor; when it is off, every
            // permission check fails.
            if (login == false) return false;
            try
            {
                // The user is taken from the user_num field, not from the arguments. If no Users
                // row has that num, result stays empty, and only an empty type could match.
                Oledbcomm.CommandText = "select ulevel from Users where num=" + user_num;
                Oledbreader = Oledbcomm.ExecuteReader();
                while (Oledbreader.Read())
                {
                    try
                    {
                        result = Oledbreader[0].ToString();
                    }
                    catch (Exception e)
                    {
                        exception(e.ToString());
                    }
                }
                Oledbreader.Close();
                //--------------------------
                foreach (string v in result.Split(','))
                {
                    // Returning here is allowed because the reader was already closed above.
                    if (v == type) return true;
                }
                //--------------------------
                Oledbreader.Close();
            }catch (Exception e){
                exception(e.ToString());
            }
            //--------------------------
            return false;
        }
        //-------------------------------
        //-------------------------------
        public bool Db_product_input(string[] product_list,int num)
        {
            bool result = false;
            try
            {
                // OleDb binds by position, so these AddWithValue calls must follow the order of
                // the @ markers in the SQL below. Both the update and the insert use code, name,
                // standard, dstandard, unit, info, bacode.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@code", product_list[0]);
                Oledbcomm.Parameters.AddWithValue("@name", product_list[1]);
                Oledbcomm.Parameters.AddWithValue("@standard", product_list[3]);
                Oledbcomm.Parameters.AddWithValue("@dstandard", product_list[4]);
                Oledbcomm.Parameters.AddWithValue("@unit", product_list[5]);
                Oledbcomm.Parameters.AddWithValue("@info", product_list[10]);
                Oledbcomm.Parameters.AddWithValue("@bacode", product_list[20]);
                //--------------------
                string str = "";
                // num is the Products row to update; -1 means insert a new product.
                if (num != -1)
                {
                    str = "update Products set ";
                    str += "pcode=@code";
                    str += ",pname=@name";
                    str += "," + "c_num=" + product_list[2];
                    str += ",pstandard=@standard";
                    str += ",pdstandard=@dstandard";
                    str += ",punit=@unit";
                    str += "," + "pstock_price=" + product_list[6];
                    str += "," + "psale_price=" + product_list[7];
                    str += "," + "pretail_price=" + product_list[8];
                    str += "," + "pright_unit=" + product_list[9];
                    str += ",pinfo=@info";
                    str += "," + "pstatus=" + product_list[11];
                    str += "," + "t_num=" + product_list[14];
                    str += "," + "prate=" + product_list[15];
                    str += "," + "prate_option=" + product_list[16];
                    str += ",padd_unit=" + product_list[17];
                    str += ",pact=" + product_list[18];
                    str += ",ptype=" + product_list[19];
                    str += ",pbacode=@bacode";
                    str += " where num=" + num;
                }
                else
                {
                    str = "insert into Products(pcode,pname,c_num,pstandard,pdstandard,punit,pstock_price,psale_price,pretail_price,pright_unit,pinfo,";
                    str += "pstatus,pdate,t_num,prate,prate_option,padd_unit,pact,ptype,pbacode";
                    str += ") values(";
                    str += "@code";
                    str += ",@name";
                    str += ",";
                    str += product_list[2];
                    str += ",@standard";

                    str += ",@dstandard";
                    str += ",@unit";
                    str += ",";
                    str += product_list[6];
                    str += ",";
                    str += product_list[7];
                    str += ",";
                    str += product_list[8];
                    str += ",";
                    str += product_list[9];
                    str += ",@info";
                    str += "," + product_list[11];
                    str += ",'" + product_list[12] + "'";
                    str += "," + product_list[14];
                    str += "," + product_list[15];
                    str += "," + product_list[16];
                    str += "," + product_list[17];
                    str += "," + product_list[18];
                    str += "," + product_list[19];
                    str += ",@bacode";
                    str += ")";
                }
                Oledbcomm.CommandText = str;
                // The follow-up work runs only when exactly one Products row was written.
                if (Oledbcomm.ExecuteNonQuery() == 1)
                {
                    if (num == -1)
                    {
                        //자동입고 처리
                        Oledbcomm.CommandText = "select @@IDENTITY";
                        // On the same connection, @@IDENTITY returns the AutoNumber that the
                        // Products insert just created.
                        long r = ConvertInt64(Oledbcomm.ExecuteScalar());
                        // Every new product gets an opening BuySell_products row with atype 99:
                        // unit price product_list[6], zero units, dated product_list[12].
                        Oledbcomm.CommandText = "insert into BuySell_products(p_num,atype,bsdate,stock_price,remain_unit,unit,unit_price) values(" + r + ",99,'"+product_list[12]+"',"
                            + product_list[6] + ",0,0,0)";
                        Oledbcomm.ExecuteNonQuery();
                        //-----------------------
                    }
                    else
                    {
                        //편집 후 누리재고가 0 이면 재고에 넣는다
                        Oledbcomm.CommandText = "select unit from BuySell_products where atype=99 and p_num=" 
                            + num ;
                        // The atype 99 row's price is synced only while its unit is still 0; once
                        // units are recorded there, editing the product leaves that row alone.
                        if (Oledbcomm.ExecuteScalar().ToString() == "0")
                        {
                            //unit이 0인 누리재고 단가변경
                            Oledbcomm.CommandText = "update BuySell_products set stock_price=" +
                                product_list[6] + " where atype=99 and p_num=" + num;
                            Oledbcomm.ExecuteNonQuery();
                        }
                    }
                    result = true;
                }
                //-------------------------------
                if (product_list[5] != "" && product_list[5] != "개" && product_list[5] != "EA")
                {
                    // Product parameters are cleared so that @punit is the only parameter bound to
                    // the next queries.
                    Oledbcomm.Parameters.Clear();
                    Oledbcomm.Parameters.AddWithValue("@punit", product_list[5]);
                    int db = 0;
                    // The count check stores each unit name once; for example, saving two products
                    // with unit "box" adds a single Products_punit row.
                    Oledbcomm.CommandText = "select count(*) from Products_punit where punit_name=@punit";
                    db = Convert.ToInt32(Oledbcomm.ExecuteScalar().ToString());
                    if (db == 0)
                    {
                        Oledbcomm.CommandText = "insert into Products_punit(punit_name) values(@punit)";
                        if (Oledbcomm.ExecuteNonQuery() == 1) result = true;
                    }
                    return result;
                }
            }
            catch (Exception e)
            {
                // Errors are logged and the method returns the result reached so far.
                exception(e.ToString());
            }
            return result;
        }
        //-------------------------------
        public bool Db_upart_input(string code, string name,string content,int num,string code1)
        {
            string str = "";
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@code", code);
                Oledbcomm.Parameters.AddWithValue("@name", name);
                Oledbcomm.Parameters.AddWithValue("@content", content);
                // num -1 inserts a new Part row; any other value updates the row with that num.
                if (num != -1)
                {
                    str = "update Part set ";
                    str += " part_code=@code";
                    str += ",part_name=@name";
                    str += ",part_content=@content";
                    str += " where num="+ num;
                    Oledbcomm.CommandText = str;
                }
                else
                {
                    Oledbcomm.CommandText = "insert into Part(part_code, part_name, part_content) values(@code,@name,@content)";
                }
                // True only when exactly one row was inserted or updated.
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
        //-------------------------------
        public bool Db_bank_input(string bacode, string baname, string banumber, string baurl, bool baact, int num, 
            string code, string number, string person)
        {
            string str = "";
            try
            {
                // The active flag is written as a 0 or 1 literal.
                int e = 0;
                if (baact == true) e = 1;
                // The parameter order matches the @ markers in both the update and the insert:
                // code, name, number, url, person.
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@code", bacode);
                Oledbcomm.Parameters.AddWithValue("@name", baname);
                Oledbcomm.Parameters.AddWithValue("@number", banumber);
                Oledbcomm.Parameters.AddWithValue("@url", baurl);
                Oledbcomm.Parameters.AddWithValue("@person", person);
                if (num != -1)
                {
                    str = "update Bank set ";
                    str += "bacode=@code";
                    str += ",baname=@name";
                    str += ",banumber=@number";
                    str += ",baurl=@url";
                    str += ",person=@person";
                    str += ",baact=" + e;
                    str += " where num=" + num;
                    Oledbcomm.CommandText = str;
                }
                else
                {
                    Oledbcomm.CommandText = "insert into Bank(bacode,baname,banumber,baurl,person,baact) values(@code,@name,@number,@url,@person," + e + ")";
                }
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
        //-------------------------------
        public bool Db_ppart_input(string code, string name, long number)
        {
            try
            {
                long num;
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@code", code);
                Oledbcomm.Parameters.AddWithValue("@name", name);
                // number 0 inserts a new category; any other value updates the Category row with
                // that num.
                if (number == 0)
                {
                    //--------------------------
                    Oledbcomm.CommandText = "select num from Margin_group";
                    // The list of margin groups is read before the insert so that every group gets
                    // a link row for the new category.
                    Oledbadapter.SelectCommand = Oledbcomm;
                    dt = new DataTable("num"); // a fresh table: the shared dt may hold the caller's list
                    Oledbadapter.Fill(dt);
                    //--------------------------
                    Oledbcomm.CommandText = "insert into Category(ccode,cname) values(@code,@name)";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "select @@IDENTITY";
                    // @@IDENTITY gives the num of the Category row just inserted on this
                    // connection.
                    num = ConvertInt64(Oledbcomm.ExecuteScalar());
                    //--------------------------
                    //상품-대분류에 대한 마진율에 추가
                    //--------------------------
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Example: groups 1, 2 and 4 with new category 9 add Margin_cate rows
                        // (1,9,0), (2,9,0) and (4,9,0).
                        Oledbcomm.CommandText = "insert into Margin_cate(mg_num,cate_num,margin) values(" +
                            dt.Rows[i]["num"].ToString() + "," + num + ",0)";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    //--------------------------
                }
                else
                {
                    Oledbcomm.CommandText = "update Category set ccode=@code, cname=@name where num=" + number;
                    Oledbcomm.ExecuteNonQuery();
                    //--------------------------
                }
                // Returns true whenever no exception occurred, even if the update matched no row.
                return true;
            }
            catch(Exception e)
            {
                exception(e.ToString());
            }
            return false;
        }
        //------------------------------
        public bool Db_m_cate_update(long number,string margin,string table)
        {
            try
            {
                // The table name and the margin come from the caller and are pasted straight into
                // the SQL text.
                Oledbcomm.CommandText = "update "+table+" set margin=" + margin + " where num="+number;
                if (Oledbcomm.ExecuteNonQuery() == 1) return true;
            }
            catch
            {
                // Failures return false without being logged.
                return false;
            }
            return false;
        }
        //------------------------------
        public bool Db_m_group_input(string code, string name, long number)
        {
            // A separate table holds the Tcategory list, because dt is filled with the Category
            // list in the same call.
            DataTable dt2 = new DataTable("tcate");
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@code", code);
                Oledbcomm.Parameters.AddWithValue("@name", name);
                if (number == 0)
                {
                    Oledbcomm.CommandText = "insert into Margin_group(mg_code,mg_name) values(@code,@name)";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "select @@IDENTITY";
                    // max_mg is the num of the Margin_group row just inserted.
                    long max_mg = ConvertInt64(Oledbcomm.ExecuteScalar());
                    //--------------------------
                    Oledbcomm.CommandText = "select num from Category";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    dt = new DataTable("num"); // a fresh table: the shared dt may hold the caller's list
                    Oledbadapter.Fill(dt);
                    //--------------------------
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Links the new group to each category with a zero margin.
                        if (dt.Rows[i]["num"].ToString() != "") Oledbcomm.CommandText = "insert into Margin_cate(mg_num,cate_num,margin) values(" +
                            max_mg + "," + dt.Rows[i]["num"].ToString() + ",0)";
                        Oledbcomm.ExecuteNonQuery();
                    }
                    //---------------------------
                    Oledbcomm.CommandText = "select num from Tcategory";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    Oledbadapter.Fill(dt2);
                    //--------------------------
                    for (int j = 0; j < dt2.Rows.Count; j++)
                    {
                        if (dt2.Rows[j]["num"].ToString() != "")
                        {
                            // Links the new group to each Tcategory row with a zero margin,
                            // skipping blank nums.
                            Oledbcomm.CommandText = "insert into Margin_tcate(mg_num,tcate_num,margin) values(" + max_mg + "," + dt2.Rows[j]["num"].ToString() + ",0)";
                            Oledbcomm.ExecuteNonQuery();
                        }
                    }
                    //--------------------------
                }
                else
                {
                    // An existing group only has its code and name changed; its margin link rows
                    // stay as they are.
                    Oledbcomm.CommandText = "update Margin_group set mg_code=@code, mg_name=@name where num=" + number;
                    Oledbcomm.ExecuteNonQuery();
                    //--------------------------
                }
                // Returns true whenever no exception occurred.
                return true;
            }
            catch (Exception e)
            {
                 exception(e.ToString());
            }
            return false;
        }
        //-------------------------------
        public bool Db_tema_input(string code, string name, long number)
        {
            try
            {
                long num;
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@code", code);
                Oledbcomm.Parameters.AddWithValue("@name", name);
                // number 0 inserts a new Tcategory row; any other value updates that row.
                if (number == 0)
                {
                    //--------------------------
                    Oledbcomm.CommandText = "select num from Margin_group";
                    Oledbadapter.SelectCommand = Oledbcomm;
                    dt = new DataTable("num"); // a fresh table: the shared dt may hold the caller's list
                    Oledbadapter.Fill(dt);
                    //--------------------------
                    Oledbcomm.CommandText = "insert into Tcategory(tcode,tname) values(@code,@name)";
                    Oledbcomm.ExecuteNonQuery();
                    Oledbcomm.CommandText = "select @@IDENTITY";
                    // num is the AutoNumber of the Tcategory row just inserted.
                    num = ConvertInt64(Oledbcomm.ExecuteScalar());
                    //--------------------------
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if(dt.Rows[i]["num"].ToString()!="")
                        {
                            // Example: groups 1 and 3 with new Tcategory 7 add Margin_tcate rows
                            // (1,7,0) and (3,7,0).
                            Oledbcomm.CommandText = "insert into Margin_tcate(mg_num,tcate_num,margin) values(" +
                                dt.Rows[i]["num"].ToString() + "," + num + ",0)";
                            Oledbcomm.ExecuteNonQuery();
                        }
                    }
                    //--------------------------
                }
                else
                {
                    Oledbcomm.CommandText = "update Tcategory set tcode=@code, tname=@name where num=" + number;
                    Oledbcomm.ExecuteNonQuery();
                    //--------------------------
                }
                // Returns true whenever no exception occurred, even if the update matched no row.
                return true;
            }
            catch (Exception e)
            {
                 exception(e.ToString());
            }
            return false;
        }
        //-------------------------------
        //카드정보 서브루틴
        public bool Db_card_input(string bacode, string baname, double baamount, int num, string code)
        {
            string str = "";
            try
            {
                Oledbcomm.Parameters.Clear();
                Oledbcomm.Parameters.AddWithValue("@code", bacode);
                Oledbcomm.Parameters.AddWithValue("@name", baname);
                // num -1 inserts a new Card row; any other value updates the Card row with that
                // num.
                if (num != -1)
                {
                    str = "update Card set ";
                    str += "bacode=@code";
                    str += ",baname=@name";
                    // The amount is pasted into the SQL as a number, while code and name are bound
                    // as parameters in the same order as their markers.
                    str += ",baamount=" + baamount;
                    str += " where num=" + num;
                    Oledbcomm.CommandText = str;
                }
                else
                {
                    Oledbcomm.CommandText = "insert into Card(bacode,baname,baamount) values(@code,@name," + baamount + ")";
                }
                // True only when exactly one row was inserted or updated.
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
    }
}
