/*
 * Configuration dialog that builds its tab pages from the caller's mode value and fills its
 * settings controls. The constructor stores the database connection and the main form, restyles
 * every standard button and label, prepares the barcode and transaction-tax controls, and fills
 * the tax-mode and form-style combo boxes. It then picks the tab pages: modes 1 and 2 show only
 * the office page, mode 10 shows only the salary page, and any other mode shows the full set
 * ending with salary. Last, it resets two combo selections, loads XML settings and, when a web ID
 * is present, fetches sender numbers for the SMS page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using System.Runtime.InteropServices;
using MySql.Data;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace selvalin
{
    public partial class INPUTCONFIG : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Win32 call that reports the type of the drive for a given root path; being static
        /// extern, it can be called without a form instance.
        /// </summary>
        [DllImport("kernel32.dll")]

        public static extern long GetDriveType(string driveLetter);

        /// <summary>
        /// Created together with the form, separately from the tip list declared below.
        /// </summary>
        ToolTip mouseTip = new ToolTip();

        private List<ToolTip> tip;
        private XmlTextWriter tw;
        private XmlTextReader tr;

        /// <summary>
        /// Five search-option flags stored as strings rather than bools, each starting as the text
        /// "True".
        /// </summary>
        string search_pcode = "True", search_pname = "True", search_pbacode = "True", search_standard = "True", search_dstandard = "True";

        /// <summary>
        /// Replaced in the constructor by an empty table named admin.
        /// </summary>
        private DataTable dt;

        /// <summary>
        /// Connection supplied by the caller; whenever the salary page is added, the constructor
        /// also assigns it to the static sSearchLookUpTxt.dbconn_setting, so every lookup box
        /// shares it.
        /// </summary>
        private DBCONN Dbconn;

        private string num;
        /// <summary>
        /// Mode value kept from the constructor so that other members can read it after
        /// construction.
        /// </summary>
        int types = 0;

        public string officename;
        public string officename1;
        /// <summary>
        /// The constructor sets both office_num and office_num1 to "0".
        /// </summary>
        public string office_num;

        public bool change_db = false;
        public string office_num1;


        byte[] byteImage;
        bool ctrl_keydown = false;


        /// <summary>
        /// Main form passed in by the caller; this dialog stores it but does not create it.
        /// </summary>
        MAIN Main;

        bool first = true;

        bool check_addtaxfree = false;

        /// <summary>
        /// Disposed in Dispose only when non-null; it stays null unless something assigns it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private string m_CdromChildPath = null;
        private bool chkMessage = true;
        private string folder;

        /// <summary>
        /// Dialog controls; the tab pages among them exist apart from Tabcontrol, because the
        /// constructor clears its pages and adds back only the ones the mode needs.
        /// </summary>
        private SimpleButton Button_ok;
        private SimpleButton Button_cancel;
        private XtraTabPage Page_basic;
        private XtraTabPage Page_print;
        private GroupControl groupBox1;
        private GroupControl groupBox2;
        private LabelControl label2;
        private LabelControl label4;
        private SimpleButton Button_file;
        private SimpleButton Button_backup;
        private GroupControl groupBox3;
        private LabelControl label5;
        private SimpleButton Button_db;
        private GroupControl groupBox5;
        private XtraTabPage Page_Office;
        private LabelControl label17;
        private LabelControl label22;
        private LabelControl label23;
        private LabelControl label24;
        private LabelControl label25;
        private LabelControl label26;
        private GroupControl groupBox9;
        private GroupControl groupBox10;
        private XtraTabControl Tabcontrol;
        public TextEdit Textbox_office_names;
        private TextEdit Textbox_office_name;
        private TextEdit Textbox_office_number;
        private TextEdit Textbox_office_part;
        private TextEdit Textbox_office_address1;
        private TextEdit Textbox_office_address2;
        private TextEdit Textbox_basic_db;
        private ComboBoxEdit Combobox_basic_stock;
        private TextEdit Textbox_basic_backup;
        private TextEdit Textbox_office_item;
        private LabelControl label8;
        private TextEdit Textbox_office_mail;
        private TextEdit Textbox_office_fax;
        private LabelControl label12;
        private TextEdit Textbox_office_tel;
        private GroupControl groupBox6;
        private TextEdit Textbox_print_4;
        private TextEdit Textbox_print_5;
        private TextEdit Textbox_print_2;
        private TextEdit Textbox_print_3;
        private CheckBox Checkbox_print_vertical;
        private TextEdit Textbox_print_1;
        private SimpleButton button1;
        private GroupControl groupBox4;
        private PictureBox Picture_stamp;
        private LabelControl label7;
        private LabelControl label9;
        private ComboBoxEdit Combobox_masseage;
        private GroupControl groupBox7;
        private LabelControl label10;
        private LabelControl label11;
        private TextEdit Textbox_secu_id;
        private TextEdit Textbox_secu_pass;
        private CheckBox Checkbox_secu_on;
        private LabelControl label27;
        private SimpleButton Button_office_search;
        private GroupControl groupBox11;
        private LabelControl label31;
        private LabelControl label29;
        private LabelControl label1;
        private LabelControl label28;
        private ComboBoxEdit Combobox_basic_process_price;
        private ComboBoxEdit Combobox_basic_process_unit;
        private ComboBoxEdit Combobox_basic_num_unit;
        private ComboBoxEdit Combobox_basic_num_price;
        private CheckBox Checkbox_basic_backup;
        private XtraTabPage Page_barcode;
        private GroupControl groupBox12;
        private LabelControl label30;
        private LabelControl label32;
        private LabelControl label33;
        private LabelControl label34;
        private ComboBoxEdit Combo_sunit1;
        private ComboBoxEdit Combo_sunit2;
        private TextEdit Text_soffice;
        private SimpleButton Btn_soffice;
        private GroupControl groupBox13;
        private LabelControl label37;
        private LabelControl label38;
        private LabelControl label39;
        private LabelControl label40;
        private ComboBoxEdit Combo_sselect;
        private TextEdit Text_boffice;
        private ComboBoxEdit Combo_bselect;
        private ComboBoxEdit Combo_bunit2;
        private ComboBoxEdit Combo_bunit1;
        private SimpleButton Btn_boffice;
        private XtraTabPage Page_tran;
        private GroupControl groupBox14;
        private LabelControl label41;
        private ComboBoxEdit Combo_tresult;
        private CheckBox Check_tmemo;
        private TextEdit Text_tmemo;
        private GroupControl groupBox15;
        private ListView Listview_tax;
        private LabelControl label42;
        private ComboBoxEdit Combo_taxitem;
        private ListView Listview_tran;
        private CheckBox Checkbox_auto_cash;
        private CheckBox Checkbox_print_color;
        private CheckBox Checkbox_print_preview;
        private LabelControl label35;
        private ComboBoxEdit Combo_tax;
        private CheckBox Checkbox_billalert;
        private CheckBox Checkbox_stack_price;
        private CheckBox Checkbox_exitcheck;
        private XtraTabPage Page_etc;
        private LabelControl label3;
        private ComboBoxEdit Combobox_etc_lang;
        private CheckBox Checkbox_show_stock;
        private TextEdit Textbox_office_zipcode;
        private LabelControl label44;
        private LabelControl label46;
        private ComboBoxEdit Combo_saddproduct;
        private ComboBoxEdit Combo_baddproduct;
        private CheckBox Checkbox_basic_tax_add;
        private CheckBox Checkbox_auto_card_amount;
        private CheckBox Checkbox_business_sum_visible;
        private LabelControl label13;
        private ComboBoxEdit Combo_tform;
        private LabelControl label14;
        private GroupControl groupBox8;
        private LabelControl label15;
        private TextEdit Textbox_office_web_id;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl4;
        private LabelControl labelControl3;
        private GroupControl groupControl1;
        private CheckBox Checkbox_limitprice;
        private CheckBox Checkbox_remainunit;
        private WebBrowser webBrowser;
        private LabelControl labelControl5;
        private TextEdit txt_etc_memo;
        private GroupControl groupControl3;
        private CheckBox checkBox1;
        private GroupControl groupControl2;
        private CheckBox checkBox3;
        private SimpleButton simpleButton1;
        private LabelControl labelControl7;
        private LabelControl labelControl6;
        private XtraTabPage Page_Mobile;
        private LinkLabel lblMobile_Payment;
        private GroupControl grpMobileSyn2;
        private LabelControl lblMobile_Transfer;
        private LabelControl labelControl10;
        private LabelControl labelControl12;
        private SimpleButton btnMobilData_Tran;
        private LabelControl labelControl9;
        private DateEdit date_DataTran;
        private LabelControl lblWebIDCheck;
        private GroupControl grpMobileSyn1;
        private LabelControl labelControl11;
        private CheckEdit chk_Prog_End_YN;
        private CheckEdit chk_Prog_Start_YN;
        private ComboBoxEdit cmbMobile_Tran_Time;
        private LabelControl labelControl13;
        private LabelControl labelControl14;
        private GroupControl grpMobile;
        private SimpleButton btnCompany_Change;
        private DevExpress.XtraGrid.GridControl gridMobile;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMobile;
        private DevExpress.XtraGrid.Columns.GridColumn colCompany;
        private LabelControl lbl_Web_ID;
        private ListBoxControl lst_Mobile_Company;
        private SimpleButton btnMobile_Payment;
        private LabelControl lblCompany;
        private LabelControl lbl_Mobile_Period;
        private LabelControl lbl_Charging_Point;
        private LabelControl lblAlert_Message;
        private LabelControl lblWebID;
        private LabelControl lblCurrent_Company;
        private LabelControl lblReg_Company;
        private LabelControl lblPayment_Info;
        private LabelControl lblCharging_Point;
        private CheckEdit chkMobile_YN;
        private XtraTabPage Page_sms;
        private CheckBox chk_SMS_TAX;
        private SimpleButton btn_sms_regi;
        /// <summary>
        /// Plain WinForms combo box that LoadSendNumberList fills with one entry per sender number
        /// returned for the web ID.
        /// </summary>
        private ComboBox tb_sms_sender;
        private LabelControl labelControl31;
        private LabelControl labelControl32;
        private LabelControl labelControl33;
        private PopupContainerEdit popupSMS1;
        private PopupContainerControl popupContainer1;
        private SimpleButton btnClear1;
        private Label Label_byte1;
        private Label label6;
        private TextBox tb_sms_content1;
        private Label label16;
        private PopupContainerEdit popupSMS4;
        private LabelControl labelControl36;
        private PopupContainerEdit popupSMS3;
        private LabelControl labelControl35;
        private PopupContainerEdit popupSMS2;
        private LabelControl labelControl34;
        private PopupContainerControl popupContainer4;
        private SimpleButton btnClear4;
        private Label Label_byte4;
        private Label label47;
        private TextBox tb_sms_content4;
        private Label label48;
        private PopupContainerControl popupContainer3;
        private SimpleButton btnClear3;
        private Label Label_byte3;
        private Label label36;
        private TextBox tb_sms_content3;
        private Label label43;
        private PopupContainerControl popupContainer2;
        private SimpleButton btnClear2;
        private Label Label_byte2;
        private Label label19;
        private TextBox tb_sms_content2;
        private Label label20;
        private LabelControl labelControl38;
        private TextEdit txt_SMS_FAX;
        private LabelControl labelControl37;
        private CheckBox chk_SMS_FAX;
        private PopupContainerControl popupContainerFAX;
        private SimpleButton btnClearFAX;
        private Label Label_byteFAX;
        private Label label21;
        private TextBox tb_sms_contentFAX;
        private Label label45;
        private PopupContainerEdit popupFAX;
        private LabelControl labelControl39;
        private CheckBox checkBox2;
        private GroupControl groupControl4;
        private LabelControl labelControl40;
        private LabelControl labelControl8;
        private SimpleButton btnApplyFAX;
        private SimpleButton btnApply4;
        private SimpleButton btnApply3;
        private SimpleButton btnApply2;
        private SimpleButton btnApply1;
        private XtraTabPage Page_salary;
        private GroupControl grp_salary_oth_tax;
        private LabelControl lbl_percent_6;
        private LabelControl lbl_percent_5;
        private TextEdit txt_employ2_A;
        private LabelControl lbl_tax_employ2;
        private TextEdit txt_accident_A;
        private LabelControl lbl_tax_accident;
        private GroupControl groupControl9;
        private GroupControl grp_salary_taxfree;
        private SimpleButton btn_taxfree_del;
        private SimpleButton btn_taxfree_mod;
        private SimpleButton btn_taxfree_add;
        private DevExpress.XtraGrid.GridControl gridSalary;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewSalary;
        private DevExpress.XtraGrid.Columns.GridColumn colNum;
        private DevExpress.XtraGrid.Columns.GridColumn colCodeID;
        private DevExpress.XtraGrid.Columns.GridColumn colCodeNM;
        private DevExpress.XtraGrid.Columns.GridColumn colSort;
        private DevExpress.XtraGrid.Columns.GridColumn colUseYN;
        private GroupControl grp_salary_date;
        private LabelControl lbl_salary_account;
        private TextEdit txt_salary_date;
        private LabelControl lbl_salary_date;
        private GroupControl grp_salary_tax;
        private LabelControl lbl_percent_3;
        private LabelControl lbl_percent_4;
        private LabelControl lbl_percent_2;
        private LabelControl lbl_percent_1;
        private TextEdit txt_accident_B;
        private TextEdit txt_long_B;
        private TextEdit txt_employ_B;
        private TextEdit txt_health_B;
        private TextEdit txt_long_A;
        private LabelControl lbl_tax_longterm;
        private TextEdit txt_employ_A;
        private LabelControl lbl_tax_employ;
        private TextEdit txt_health_A;
        private LabelControl lbl_tax_health;
        private LabelControl lbl_salary_company;
        private LabelControl lbl_salary_employ;
        private TextEdit txt_pension_B;
        private TextEdit txt_pension_A;
        private LabelControl lbl_tax_pension;
        private LabelControl labelControl15;
        private LabelControl labelControl16;
        private LabelControl labelControl17;
        private LabelControl labelControl18;
        private CheckBox ChkDataSaveInfo;
        private PictureBox btnDataSaveInfo;
        private GroupControl groupControl5;
        private CheckBox Checkbox_barcode_use;

        /// <summary>
        /// types picks which tab pages appear and which one starts selected; any u_num other than
        /// zero hides the security checkbox and its group.
        /// </summary>
        public INPUTCONFIG(DBCONN Dbconn,int types,int u_num, MAIN mainform)
        {

            // Runs before anything else so that the control fields used below are populated.
            InitializeComponent();
            try
            {
                this.types = types;
                this.Main = mainform;

                // Walks the whole control tree from the form down, so this runs after
                // InitializeComponent has built that tree.
                style(this);
                this.Dbconn = Dbconn;

                this.dt = new DataTable("admin");
                barcode_set_basic();
                tran_tax_set();
                // Clearing first leaves exactly these five entries in this order, whatever items
                // were there before, so a selected index maps to its position in this list.
                Combo_tax.Properties.Items.Clear();
                Combo_tax.Properties.Items.Add("부가세별도");
                Combo_tax.Properties.Items.Add("부가세포함");
                Combo_tax.Properties.Items.Add("면세율적용");
                Combo_tax.Properties.Items.Add("영세율적용");
                Combo_tax.Properties.Items.Add("부가세없음");
                
                // Same clear-then-fill pattern, giving exactly three form-style entries; index 0
                // is the one selected later in the constructor.
                Combo_tform.Properties.Items.Clear();
                Combo_tform.Properties.Items.Add("'이지판매재고관리' 양식");
                Combo_tform.Properties.Items.Add("'스피드경영' 양식");
                Combo_tform.Properties.Items.Add("'얼마에요' 양식");


                office_num = "0";
                office_num1 = "0";
            }
            catch (Exception ex)
            {
                // A failure anywhere in this block skips the remaining setup steps, but
                // construction still goes on to the tab selection below.
                exception(ex.ToString());
            }

            


            // Removes every page so that only the pages added for this mode are shown.
            this.Tabcontrol.TabPages.Clear();
            
            // Mode 10 also takes this branch but receives only the salary page, while modes 1 and
            // 2 receive only the office page.
            if(types == 1 || types == 2 || types == 10)        //type값에 따라서 tabpage를 add   type: 2= 신규업체 , 신규업체 가입만 가능함.
            {
                if (types == 10)
                {
                    // The static connection is assigned before init_Salary runs, mirroring the
                    // same order in the full-set branch.
                    selvalin.UC.sSearchLookUpTxt.dbconn_setting = this.Dbconn;

                    this.Tabcontrol.TabPages.Add(this.Page_salary);
                    init_Salary();
                }
                else
                    this.Tabcontrol.TabPages.Add(this.Page_Office); 
                
                
            }
            else
            {
                // Full set in display order, so index 0 is the basic page and salary is always
                // last.
                this.Tabcontrol.TabPages.Add(this.Page_basic);
                this.Tabcontrol.TabPages.Add(this.Page_tran);
                this.Tabcontrol.TabPages.Add(this.Page_sms);
                this.Tabcontrol.TabPages.Add(this.Page_barcode);
                this.Tabcontrol.TabPages.Add(this.Page_print);
                this.Tabcontrol.TabPages.Add(this.Page_etc);

                // Same static connection assignment, made before the salary page is initialised.
                selvalin.UC.sSearchLookUpTxt.dbconn_setting = this.Dbconn;

                this.Tabcontrol.TabPages.Add(this.Page_salary);
                init_Salary();
            }
            // Zero keeps the security controls visible; any other number hides both the checkbox
            // and its group.
            if (u_num != 0)
            {
                Checkbox_secu_on.Visible = this.groupBox7.Visible = false;
            }

            // Mode 5 falls into the full-set branch, so the SMS page is present to select; for
            // example, mode 1 selects index 0, which is the office page because it is the only
            // page.
            if (types == 5)
                this.Tabcontrol.SelectedTabPage = this.Page_sms;
            else
                this.Tabcontrol.SelectedTabPageIndex = 0;
            
            // Defaults set before xml_loading, so any value it assigns to these combos replaces
            // them.
            this.Combo_tform.SelectedIndex = 0;
            this.Combobox_etc_lang.SelectedIndex = 0;
            xml_loading();
            
            // Checked after xml_loading has run; the test is on the untrimmed text, and the method
            // re-checks the trimmed value, so a whitespace-only ID returns early there.
            if(this.Textbox_office_web_id.Text != "")
                LoadSendNumberList();
        }

        /// <summary>
        /// Replaces the sender combo's items with the numbers the API returns for the trimmed web
        /// ID and selects the first one.
        /// </summary>
        private void LoadSendNumberList()
        {
            if (this.Textbox_office_web_id.Text.Trim() == "")
                return;
            
            //발신번호 목록
            PhoneList[] list = CallApiService.LoadSendNumberList(this.Textbox_office_web_id.Text.Trim());
            // A null result leaves whatever the combo already held untouched.
            if (list == null)
                return;
            
            // Old items are dropped only once a non-null list has arrived.
            if (tb_sms_sender.Items.Count > 0)
                tb_sms_sender.Items.Clear();

            // Adds call_no values in the order the API returned them, with no de-duplication.
            foreach (PhoneList item in list)
            {
                this.tb_sms_sender.Items.Add(item.call_no);
            }

            // An empty array leaves the combo cleared with nothing selected; otherwise, for
            // example, three numbers give three items with the first selected.
            if (list.Length > 0)
                this.tb_sms_sender.SelectedIndex = 0;
        }

        //윈도우 폼 적용에 폰트크기 작게 설정시 화면이 깨지는 부분을 해결함
        void style(Control parent)
        {
            // Recursively sets FlatStyle.System on every WinForms Button and Label found under
            // parent, at any depth.
            try
            {
                foreach (Control child in parent.Controls)
                {
                    // The type tests also match subclasses of Button and Label; controls of any
                    // other type are only walked into, not changed.
                    if (child is Button)
                    {
                        ((Button)child).FlatStyle = System.Windows.Forms.FlatStyle.System;
                    }
                    else if (child is Label)
                    {
                        ((Label)child).FlatStyle = System.Windows.Forms.FlatStyle.System;
                    }
                    // Recursion happens for every child, not only for matches, so labels and
                    // buttons inside group boxes and tab pages are reached.
                    style(child);
                }
            }
            catch (Exception ex)
            {
                // Each recursion level has its own catch, so an error deep in the tree is reported
                // there and the outer loop moves on to the next sibling.
                exception(ex.ToString());
            }
        }

        //선택된 Tab의 이름을 찾음
        string Search_Tab(Control parent)
        {
            // Returns the caption of the selected page of the first XtraTabControl found among the
            // direct children of parent, or "" if none is found.
            try
            {
                foreach (Control child in parent.Controls)
                {
                    // Only direct children are tested; a tab control nested deeper than one level
                    // is not found by this loop.
                    if (child is XtraTabControl)
                    {
                        // If no page is selected, the resulting exception is caught below and the
                        // method falls through to return "".
                        return ((XtraTabControl)child).SelectedTabPage.Text;
                    }
                    // Children passed over before the tab control is reached get restyled through
                    // style, which recurses into them.
                    style(child);

                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
            // Reached when no direct child is a tab control or when an exception was reported.
            return "";
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, never from the finalizer
        /// path, then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }



        
        
    }
}
