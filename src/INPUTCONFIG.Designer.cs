namespace selvalin
{
    public partial class INPUTCONFIG : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponent()
        {
            Button_ok = new DevExpress.XtraEditors.SimpleButton();
            Tabcontrol = new DevExpress.XtraTab.XtraTabControl();
            
            Page_basic = new DevExpress.XtraTab.XtraTabPage();
            groupBox3 = new DevExpress.XtraEditors.GroupControl();
            Textbox_basic_db = new DevExpress.XtraEditors.TextEdit();
            label5 = new DevExpress.XtraEditors.LabelControl();
            Button_db = new DevExpress.XtraEditors.SimpleButton();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            Checkbox_stack_price = new System.Windows.Forms.CheckBox();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            Checkbox_limitprice = new System.Windows.Forms.CheckBox();
            Checkbox_remainunit = new System.Windows.Forms.CheckBox();
            Checkbox_basic_tax_add = new System.Windows.Forms.CheckBox();
            Checkbox_exitcheck = new System.Windows.Forms.CheckBox();
            Checkbox_basic_backup = new System.Windows.Forms.CheckBox();
            groupBox11 = new DevExpress.XtraEditors.GroupControl();
            label28 = new DevExpress.XtraEditors.LabelControl();
            label1 = new DevExpress.XtraEditors.LabelControl();
            Combobox_basic_process_price = new DevExpress.XtraEditors.ComboBoxEdit();
            Combobox_basic_num_price = new DevExpress.XtraEditors.ComboBoxEdit();
            Combobox_basic_process_unit = new DevExpress.XtraEditors.ComboBoxEdit();
            Combobox_basic_num_unit = new DevExpress.XtraEditors.ComboBoxEdit();
            label29 = new DevExpress.XtraEditors.LabelControl();
            label31 = new DevExpress.XtraEditors.LabelControl();
            groupBox1 = new DevExpress.XtraEditors.GroupControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            Combobox_masseage = new DevExpress.XtraEditors.ComboBoxEdit();
            label9 = new DevExpress.XtraEditors.LabelControl();
            Combobox_basic_stock = new DevExpress.XtraEditors.ComboBoxEdit();
            label2 = new DevExpress.XtraEditors.LabelControl();
            groupBox2 = new DevExpress.XtraEditors.GroupControl();
            Button_backup = new DevExpress.XtraEditors.SimpleButton();
            Button_file = new DevExpress.XtraEditors.SimpleButton();
            label4 = new DevExpress.XtraEditors.LabelControl();
            Textbox_basic_backup = new DevExpress.XtraEditors.TextEdit();
            Combo_tax = new DevExpress.XtraEditors.ComboBoxEdit();
            label35 = new DevExpress.XtraEditors.LabelControl();
            Page_Office = new DevExpress.XtraTab.XtraTabPage();
            groupBox8 = new DevExpress.XtraEditors.GroupControl();
            btnDataSaveInfo = new System.Windows.Forms.PictureBox();
            ChkDataSaveInfo = new System.Windows.Forms.CheckBox();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            label15 = new DevExpress.XtraEditors.LabelControl();
            Textbox_office_web_id = new DevExpress.XtraEditors.TextEdit();
            groupBox9 = new DevExpress.XtraEditors.GroupControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            label25 = new DevExpress.XtraEditors.LabelControl();
            Textbox_office_item = new DevExpress.XtraEditors.TextEdit();
            label23 = new DevExpress.XtraEditors.LabelControl();
            label17 = new DevExpress.XtraEditors.LabelControl();
            label24 = new DevExpress.XtraEditors.LabelControl();
            Textbox_office_number = new DevExpress.XtraEditors.TextEdit();
            Textbox_office_part = new DevExpress.XtraEditors.TextEdit();
            Textbox_office_name = new DevExpress.XtraEditors.TextEdit();
            Textbox_office_names = new DevExpress.XtraEditors.TextEdit();
            label22 = new DevExpress.XtraEditors.LabelControl();
            groupBox10 = new DevExpress.XtraEditors.GroupControl();
            webBrowser = new System.Windows.Forms.WebBrowser();
            webBrowser.Stop(); // asked at once, as MAIN's Browser is (MAIN.Designer.cs)
            Textbox_office_zipcode = new DevExpress.XtraEditors.TextEdit();
            Button_office_search = new DevExpress.XtraEditors.SimpleButton();
            Textbox_office_fax = new DevExpress.XtraEditors.TextEdit();
            label12 = new DevExpress.XtraEditors.LabelControl();
            Textbox_office_tel = new DevExpress.XtraEditors.TextEdit();
            label27 = new DevExpress.XtraEditors.LabelControl();
            Textbox_office_address2 = new DevExpress.XtraEditors.TextEdit();
            Textbox_office_address1 = new DevExpress.XtraEditors.TextEdit();
            label26 = new DevExpress.XtraEditors.LabelControl();
            Textbox_office_mail = new DevExpress.XtraEditors.TextEdit();
            label8 = new DevExpress.XtraEditors.LabelControl();
            Page_tran = new DevExpress.XtraTab.XtraTabPage();
            label14 = new DevExpress.XtraEditors.LabelControl();
            Combo_tform = new DevExpress.XtraEditors.ComboBoxEdit();
            label13 = new DevExpress.XtraEditors.LabelControl();
            groupBox15 = new DevExpress.XtraEditors.GroupControl();
            Combo_taxitem = new DevExpress.XtraEditors.ComboBoxEdit();
            label42 = new DevExpress.XtraEditors.LabelControl();
            Listview_tax = new System.Windows.Forms.ListView();
            groupBox14 = new DevExpress.XtraEditors.GroupControl();
            Text_tmemo = new DevExpress.XtraEditors.TextEdit();
            Combo_tresult = new DevExpress.XtraEditors.ComboBoxEdit();
            Listview_tran = new System.Windows.Forms.ListView();
            Check_tmemo = new System.Windows.Forms.CheckBox();
            label41 = new DevExpress.XtraEditors.LabelControl();
            Page_barcode = new DevExpress.XtraTab.XtraTabPage();
            groupBox13 = new DevExpress.XtraEditors.GroupControl();
            Combo_baddproduct = new DevExpress.XtraEditors.ComboBoxEdit();
            label46 = new DevExpress.XtraEditors.LabelControl();
            Text_boffice = new DevExpress.XtraEditors.TextEdit();
            Combo_bselect = new DevExpress.XtraEditors.ComboBoxEdit();
            label37 = new DevExpress.XtraEditors.LabelControl();
            label38 = new DevExpress.XtraEditors.LabelControl();
            Combo_bunit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            label39 = new DevExpress.XtraEditors.LabelControl();
            Combo_bunit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            label40 = new DevExpress.XtraEditors.LabelControl();
            Btn_boffice = new DevExpress.XtraEditors.SimpleButton();
            groupBox12 = new DevExpress.XtraEditors.GroupControl();
            Combo_saddproduct = new DevExpress.XtraEditors.ComboBoxEdit();
            label44 = new DevExpress.XtraEditors.LabelControl();
            Text_soffice = new DevExpress.XtraEditors.TextEdit();
            Combo_sselect = new DevExpress.XtraEditors.ComboBoxEdit();
            label34 = new DevExpress.XtraEditors.LabelControl();
            label33 = new DevExpress.XtraEditors.LabelControl();
            Combo_sunit2 = new DevExpress.XtraEditors.ComboBoxEdit();
            label32 = new DevExpress.XtraEditors.LabelControl();
            Combo_sunit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            label30 = new DevExpress.XtraEditors.LabelControl();
            Btn_soffice = new DevExpress.XtraEditors.SimpleButton();
            Page_print = new DevExpress.XtraTab.XtraTabPage();
            groupBox4 = new DevExpress.XtraEditors.GroupControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            label7 = new DevExpress.XtraEditors.LabelControl();
            Picture_stamp = new System.Windows.Forms.PictureBox();
            button1 = new DevExpress.XtraEditors.SimpleButton();
            groupBox5 = new DevExpress.XtraEditors.GroupControl();
            Checkbox_print_preview = new System.Windows.Forms.CheckBox();
            Checkbox_print_color = new System.Windows.Forms.CheckBox();
            Checkbox_print_vertical = new System.Windows.Forms.CheckBox();
            groupBox6 = new DevExpress.XtraEditors.GroupControl();
            Textbox_print_1 = new DevExpress.XtraEditors.TextEdit();
            Textbox_print_4 = new DevExpress.XtraEditors.TextEdit();
            Textbox_print_5 = new DevExpress.XtraEditors.TextEdit();
            Textbox_print_2 = new DevExpress.XtraEditors.TextEdit();
            Textbox_print_3 = new DevExpress.XtraEditors.TextEdit();
            Page_etc = new DevExpress.XtraTab.XtraTabPage();
            checkBox2 = new System.Windows.Forms.CheckBox();
            groupControl4 = new DevExpress.XtraEditors.GroupControl();
            Checkbox_auto_cash = new System.Windows.Forms.CheckBox();
            Checkbox_billalert = new System.Windows.Forms.CheckBox();
            Checkbox_show_stock = new System.Windows.Forms.CheckBox();
            Checkbox_auto_card_amount = new System.Windows.Forms.CheckBox();
            Checkbox_business_sum_visible = new System.Windows.Forms.CheckBox();
            Checkbox_secu_on = new System.Windows.Forms.CheckBox();
            groupBox7 = new DevExpress.XtraEditors.GroupControl();
            Textbox_secu_pass = new DevExpress.XtraEditors.TextEdit();
            Textbox_secu_id = new DevExpress.XtraEditors.TextEdit();
            label10 = new DevExpress.XtraEditors.LabelControl();
            label11 = new DevExpress.XtraEditors.LabelControl();
            groupControl3 = new DevExpress.XtraEditors.GroupControl();
            checkBox1 = new System.Windows.Forms.CheckBox();
            txt_etc_memo = new DevExpress.XtraEditors.TextEdit();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            groupControl2 = new DevExpress.XtraEditors.GroupControl();
            checkBox3 = new System.Windows.Forms.CheckBox();
            Combobox_etc_lang = new DevExpress.XtraEditors.ComboBoxEdit();
            label3 = new DevExpress.XtraEditors.LabelControl();
            
            Page_Mobile = new DevExpress.XtraTab.XtraTabPage();
            grpMobileSyn2 = new DevExpress.XtraEditors.GroupControl();
            lblMobile_Transfer = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            btnMobilData_Tran = new DevExpress.XtraEditors.SimpleButton();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            date_DataTran = new DevExpress.XtraEditors.DateEdit();
            lblWebIDCheck = new DevExpress.XtraEditors.LabelControl();
            grpMobileSyn1 = new DevExpress.XtraEditors.GroupControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            chk_Prog_End_YN = new DevExpress.XtraEditors.CheckEdit();
            chk_Prog_Start_YN = new DevExpress.XtraEditors.CheckEdit();
            cmbMobile_Tran_Time = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl13 = new DevExpress.XtraEditors.LabelControl();
            labelControl14 = new DevExpress.XtraEditors.LabelControl();
            grpMobile = new DevExpress.XtraEditors.GroupControl();
            lblMobile_Payment = new System.Windows.Forms.LinkLabel();
            chkMobile_YN = new DevExpress.XtraEditors.CheckEdit();
            btnCompany_Change = new DevExpress.XtraEditors.SimpleButton();
            gridMobile = new DevExpress.XtraGrid.GridControl();
            gviewMobile = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            lbl_Web_ID = new DevExpress.XtraEditors.LabelControl();
            lst_Mobile_Company = new DevExpress.XtraEditors.ListBoxControl();
            btnMobile_Payment = new DevExpress.XtraEditors.SimpleButton();
            lblCompany = new DevExpress.XtraEditors.LabelControl();
            lbl_Mobile_Period = new DevExpress.XtraEditors.LabelControl();
            lbl_Charging_Point = new DevExpress.XtraEditors.LabelControl();
            lblAlert_Message = new DevExpress.XtraEditors.LabelControl();
            lblWebID = new DevExpress.XtraEditors.LabelControl();
            lblCurrent_Company = new DevExpress.XtraEditors.LabelControl();
            lblReg_Company = new DevExpress.XtraEditors.LabelControl();
            lblPayment_Info = new DevExpress.XtraEditors.LabelControl();
            lblCharging_Point = new DevExpress.XtraEditors.LabelControl();
            
            Page_sms = new DevExpress.XtraTab.XtraTabPage();
            labelControl15 = new DevExpress.XtraEditors.LabelControl();
            labelControl16 = new DevExpress.XtraEditors.LabelControl();
            labelControl17 = new DevExpress.XtraEditors.LabelControl();
            labelControl18 = new DevExpress.XtraEditors.LabelControl();
            popupContainerFAX = new DevExpress.XtraEditors.PopupContainerControl();
            btnApplyFAX = new DevExpress.XtraEditors.SimpleButton();
            btnClearFAX = new DevExpress.XtraEditors.SimpleButton();
            Label_byteFAX = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            tb_sms_contentFAX = new System.Windows.Forms.TextBox();
            label45 = new System.Windows.Forms.Label();
            popupContainer4 = new DevExpress.XtraEditors.PopupContainerControl();
            btnApply4 = new DevExpress.XtraEditors.SimpleButton();
            btnClear4 = new DevExpress.XtraEditors.SimpleButton();
            Label_byte4 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            tb_sms_content4 = new System.Windows.Forms.TextBox();
            label48 = new System.Windows.Forms.Label();
            popupContainer3 = new DevExpress.XtraEditors.PopupContainerControl();
            btnApply3 = new DevExpress.XtraEditors.SimpleButton();
            btnClear3 = new DevExpress.XtraEditors.SimpleButton();
            Label_byte3 = new System.Windows.Forms.Label();
            label36 = new System.Windows.Forms.Label();
            tb_sms_content3 = new System.Windows.Forms.TextBox();
            label43 = new System.Windows.Forms.Label();
            popupContainer2 = new DevExpress.XtraEditors.PopupContainerControl();
            btnApply2 = new DevExpress.XtraEditors.SimpleButton();
            btnClear2 = new DevExpress.XtraEditors.SimpleButton();
            Label_byte2 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            tb_sms_content2 = new System.Windows.Forms.TextBox();
            label20 = new System.Windows.Forms.Label();
            popupContainer1 = new DevExpress.XtraEditors.PopupContainerControl();
            btnApply1 = new DevExpress.XtraEditors.SimpleButton();
            btnClear1 = new DevExpress.XtraEditors.SimpleButton();
            Label_byte1 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            tb_sms_content1 = new System.Windows.Forms.TextBox();
            label16 = new System.Windows.Forms.Label();
            labelControl40 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            popupFAX = new DevExpress.XtraEditors.PopupContainerEdit();
            labelControl39 = new DevExpress.XtraEditors.LabelControl();
            labelControl38 = new DevExpress.XtraEditors.LabelControl();
            txt_SMS_FAX = new DevExpress.XtraEditors.TextEdit();
            labelControl37 = new DevExpress.XtraEditors.LabelControl();
            chk_SMS_FAX = new System.Windows.Forms.CheckBox();
            popupSMS4 = new DevExpress.XtraEditors.PopupContainerEdit();
            labelControl36 = new DevExpress.XtraEditors.LabelControl();
            popupSMS3 = new DevExpress.XtraEditors.PopupContainerEdit();
            labelControl35 = new DevExpress.XtraEditors.LabelControl();
            popupSMS2 = new DevExpress.XtraEditors.PopupContainerEdit();
            labelControl34 = new DevExpress.XtraEditors.LabelControl();
            popupSMS1 = new DevExpress.XtraEditors.PopupContainerEdit();
            labelControl33 = new DevExpress.XtraEditors.LabelControl();
            labelControl32 = new DevExpress.XtraEditors.LabelControl();
            btn_sms_regi = new DevExpress.XtraEditors.SimpleButton();
            tb_sms_sender = new System.Windows.Forms.ComboBox();
            labelControl31 = new DevExpress.XtraEditors.LabelControl();
            chk_SMS_TAX = new System.Windows.Forms.CheckBox();
            
            Page_salary = new DevExpress.XtraTab.XtraTabPage();
            grp_salary_oth_tax = new DevExpress.XtraEditors.GroupControl();
            lbl_percent_6 = new DevExpress.XtraEditors.LabelControl();
            lbl_percent_5 = new DevExpress.XtraEditors.LabelControl();
            txt_employ2_A = new DevExpress.XtraEditors.TextEdit();
            lbl_tax_employ2 = new DevExpress.XtraEditors.LabelControl();
            txt_accident_A = new DevExpress.XtraEditors.TextEdit();
            lbl_tax_accident = new DevExpress.XtraEditors.LabelControl();
            grp_salary_taxfree = new DevExpress.XtraEditors.GroupControl();
            btn_taxfree_del = new DevExpress.XtraEditors.SimpleButton();
            btn_taxfree_mod = new DevExpress.XtraEditors.SimpleButton();
            btn_taxfree_add = new DevExpress.XtraEditors.SimpleButton();
            gridSalary = new DevExpress.XtraGrid.GridControl();
            gviewSalary = new DevExpress.XtraGrid.Views.Grid.GridView();
            colNum = new DevExpress.XtraGrid.Columns.GridColumn();
            colCodeID = new DevExpress.XtraGrid.Columns.GridColumn();
            colCodeNM = new DevExpress.XtraGrid.Columns.GridColumn();
            colSort = new DevExpress.XtraGrid.Columns.GridColumn();
            colUseYN = new DevExpress.XtraGrid.Columns.GridColumn();
            grp_salary_date = new DevExpress.XtraEditors.GroupControl();
            lbl_salary_account = new DevExpress.XtraEditors.LabelControl();
            txt_salary_date = new DevExpress.XtraEditors.TextEdit();
            lbl_salary_date = new DevExpress.XtraEditors.LabelControl();
            grp_salary_tax = new DevExpress.XtraEditors.GroupControl();
            lbl_percent_3 = new DevExpress.XtraEditors.LabelControl();
            lbl_percent_4 = new DevExpress.XtraEditors.LabelControl();
            lbl_percent_2 = new DevExpress.XtraEditors.LabelControl();
            lbl_percent_1 = new DevExpress.XtraEditors.LabelControl();
            txt_accident_B = new DevExpress.XtraEditors.TextEdit();
            txt_long_B = new DevExpress.XtraEditors.TextEdit();
            txt_employ_B = new DevExpress.XtraEditors.TextEdit();
            txt_health_B = new DevExpress.XtraEditors.TextEdit();
            txt_long_A = new DevExpress.XtraEditors.TextEdit();
            lbl_tax_longterm = new DevExpress.XtraEditors.LabelControl();
            txt_employ_A = new DevExpress.XtraEditors.TextEdit();
            lbl_tax_employ = new DevExpress.XtraEditors.LabelControl();
            txt_health_A = new DevExpress.XtraEditors.TextEdit();
            lbl_tax_health = new DevExpress.XtraEditors.LabelControl();
            lbl_salary_company = new DevExpress.XtraEditors.LabelControl();
            lbl_salary_employ = new DevExpress.XtraEditors.LabelControl();
            txt_pension_B = new DevExpress.XtraEditors.TextEdit();
            txt_pension_A = new DevExpress.XtraEditors.TextEdit();
            lbl_tax_pension = new DevExpress.XtraEditors.LabelControl();
            Button_cancel = new DevExpress.XtraEditors.SimpleButton();
            
            groupControl9 = new DevExpress.XtraEditors.GroupControl();
            groupControl5 = new DevExpress.XtraEditors.GroupControl();
            Checkbox_barcode_use = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(Tabcontrol)).BeginInit();
            Tabcontrol.SuspendLayout();
            Page_basic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox3)).BeginInit();
            groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Textbox_basic_db.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox11)).BeginInit();
            groupBox11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Combobox_basic_process_price.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combobox_basic_num_price.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combobox_basic_process_unit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combobox_basic_num_unit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox1)).BeginInit();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Combobox_masseage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combobox_basic_stock.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox2)).BeginInit();
            groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Textbox_basic_backup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combo_tax.Properties)).BeginInit();
            Page_Office.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox8)).BeginInit();
            groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(btnDataSaveInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_web_id.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox9)).BeginInit();
            groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_item.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_number.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_part.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_name.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_names.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox10)).BeginInit();
            groupBox10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_zipcode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_fax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_tel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_address2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_address1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_office_mail.Properties)).BeginInit();
            Page_tran.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Combo_tform.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox15)).BeginInit();
            groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Combo_taxitem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox14)).BeginInit();
            groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Text_tmemo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combo_tresult.Properties)).BeginInit();
            Page_barcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox13)).BeginInit();
            groupBox13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Combo_baddproduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Text_boffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combo_bselect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combo_bunit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combo_bunit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox12)).BeginInit();
            groupBox12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Combo_saddproduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Text_soffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combo_sselect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combo_sunit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Combo_sunit1.Properties)).BeginInit();
            Page_print.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox4)).BeginInit();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Picture_stamp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupBox5)).BeginInit();
            groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox6)).BeginInit();
            groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Textbox_print_1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_print_4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_print_5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_print_2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_print_3.Properties)).BeginInit();
            Page_etc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl4)).BeginInit();
            groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupBox7)).BeginInit();
            groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Textbox_secu_pass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Textbox_secu_id.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl3)).BeginInit();
            groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txt_etc_memo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl2)).BeginInit();
            groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Combobox_etc_lang.Properties)).BeginInit();
            Page_Mobile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grpMobileSyn2)).BeginInit();
            grpMobileSyn2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(date_DataTran.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(date_DataTran.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpMobileSyn1)).BeginInit();
            grpMobileSyn1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chk_Prog_End_YN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chk_Prog_Start_YN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cmbMobile_Tran_Time.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grpMobile)).BeginInit();
            grpMobile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkMobile_YN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gviewMobile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lst_Mobile_Company)).BeginInit();
            Page_sms.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupContainerFAX)).BeginInit();
            popupContainerFAX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupContainer4)).BeginInit();
            popupContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupContainer3)).BeginInit();
            popupContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupContainer2)).BeginInit();
            popupContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupContainer1)).BeginInit();
            popupContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(popupFAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_SMS_FAX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupSMS4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupSMS3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupSMS2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(popupSMS1.Properties)).BeginInit();
            Page_salary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grp_salary_oth_tax)).BeginInit();
            grp_salary_oth_tax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txt_employ2_A.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_accident_A.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grp_salary_taxfree)).BeginInit();
            grp_salary_taxfree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gviewSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grp_salary_date)).BeginInit();
            grp_salary_date.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txt_salary_date.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(grp_salary_tax)).BeginInit();
            grp_salary_tax.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txt_accident_B.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_long_B.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_employ_B.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_health_B.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_long_A.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_employ_A.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_health_A.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_pension_B.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txt_pension_A.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(groupControl5)).BeginInit();
            groupControl5.SuspendLayout();
            SuspendLayout();
            // 
            // Button_ok
            // 
            Button_ok.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            Button_ok.Appearance.Options.UseFont = true;
            Button_ok.Location = new System.Drawing.Point(444, 521);
            Button_ok.Name = "Button_ok";
            Button_ok.Size = new System.Drawing.Size(75, 25);
            Button_ok.TabIndex = 20;
            Button_ok.Text = "저 장";
            Button_ok.Click += Button_ok_Click;
            // 
            // Tabcontrol
            // 
            Tabcontrol.AppearancePage.Header.Font = new System.Drawing.Font("굴림", 9F);
            Tabcontrol.AppearancePage.Header.Options.UseFont = true;
            Tabcontrol.AppearancePage.HeaderActive.Font = new System.Drawing.Font("굴림", 9F);
            Tabcontrol.AppearancePage.HeaderActive.Options.UseFont = true;
            Tabcontrol.AppearancePage.HeaderDisabled.Font = new System.Drawing.Font("굴림", 9F);
            Tabcontrol.AppearancePage.HeaderDisabled.Options.UseFont = true;
            Tabcontrol.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("굴림", 9F);
            Tabcontrol.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            Tabcontrol.AppearancePage.PageClient.Font = new System.Drawing.Font("굴림", 9F);
            Tabcontrol.AppearancePage.PageClient.Options.UseFont = true;
            Tabcontrol.Location = new System.Drawing.Point(8, 4);
            Tabcontrol.Name = "Tabcontrol";
            Tabcontrol.SelectedTabPage = Page_basic;
            Tabcontrol.Size = new System.Drawing.Size(592, 511);
            Tabcontrol.TabIndex = 2;
            Tabcontrol.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { Page_basic, Page_Office, Page_tran, Page_barcode, Page_print, Page_etc, Page_Mobile, Page_sms, Page_salary });
            Tabcontrol.SelectedPageChanged += Tabcontrol_SelectedPageChanged;
            // 
            // Page_basic
            // 
            Page_basic.Controls.Add(groupBox3);
            Page_basic.Controls.Add(labelControl4);
            Page_basic.Controls.Add(labelControl3);
            Page_basic.Controls.Add(Checkbox_stack_price);
            Page_basic.Controls.Add(groupControl1);
            Page_basic.Controls.Add(Checkbox_basic_tax_add);
            Page_basic.Controls.Add(Checkbox_exitcheck);
            Page_basic.Controls.Add(Checkbox_basic_backup);
            Page_basic.Controls.Add(groupBox11);
            Page_basic.Controls.Add(groupBox1);
            Page_basic.Controls.Add(groupBox2);
            Page_basic.Controls.Add(Combo_tax);
            Page_basic.Controls.Add(label35);
            Page_basic.Name = "Page_basic";
            Page_basic.Size = new System.Drawing.Size(590, 479);
            Page_basic.Text = "기본설정";
            // 
            // groupBox3
            // 
            groupBox3.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            groupBox3.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 67, 209);
            groupBox3.Appearance.Options.UseFont = true;
            groupBox3.Appearance.Options.UseForeColor = true;
            groupBox3.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
            groupBox3.AppearanceCaption.Options.UseFont = true;
            groupBox3.Controls.Add(Textbox_basic_db);
            groupBox3.Controls.Add(label5);
            groupBox3.Controls.Add(Button_db);
            groupBox3.Location = new System.Drawing.Point(18, 255);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(557, 56);
            groupBox3.TabIndex = 2;
            groupBox3.Text = "사업장 선택";
            // 
            // Textbox_basic_db
            // 
            Textbox_basic_db.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            Textbox_basic_db.Location = new System.Drawing.Point(52, 24);
            Textbox_basic_db.Name = "Textbox_basic_db";
            Textbox_basic_db.Properties.Appearance.BackColor = System.Drawing.Color.White;
            Textbox_basic_db.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            Textbox_basic_db.Properties.Appearance.Options.UseBackColor = true;
            Textbox_basic_db.Properties.Appearance.Options.UseFont = true;
            Textbox_basic_db.Properties.MaxLength = 80;
            Textbox_basic_db.Properties.ReadOnly = true;
            Textbox_basic_db.Size = new System.Drawing.Size(446, 18);
            Textbox_basic_db.TabIndex = 7;
            Textbox_basic_db.TextChanged += Textbox_basic_db_TextChanged;
            Textbox_basic_db.KeyPress += Textbox_basic_db_KeyPress;
            // 
            // label5
            // 
            label5.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            label5.Appearance.ForeColor = System.Drawing.Color.Black;
            label5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            label5.Location = new System.Drawing.Point(18, 27);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(28, 12);
            label5.TabIndex = 4;
            label5.Text = "경로:";
            // 
            // Button_db
            // 
            Button_db.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            Button_db.Appearance.ForeColor = System.Drawing.Color.Black;
            Button_db.Appearance.Options.UseFont = true;
            Button_db.Appearance.Options.UseForeColor = true;
            Button_db.Location = new System.Drawing.Point(504, 20);
            Button_db.Name = "Button_db";
            Button_db.Size = new System.Drawing.Size(48, 25);
            Button_db.TabIndex = 8;
            Button_db.Text = "검색";
            Button_db.Click += Button_db_Click;
            Button_db.KeyPress += Button_db_KeyPress;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            labelControl4.Appearance.ForeColor = System.Drawing.Color.Blue;
            labelControl4.Location = new System.Drawing.Point(13, 355);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(450, 12);
            labelControl4.TabIndex = 17;
            labelControl4.Text = "* 체크해제시 원가관련 보고서를 확인하기 전에 원가재계산을 실행해주시면 됩니다.";
            // 
            // labelControl3
            // 
            labelControl3.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            labelControl3.Appearance.ForeColor = System.Drawing.Color.Blue;
            labelControl3.Location = new System.Drawing.Point(13, 339);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new System.Drawing.Size(402, 12);
            labelControl3.TabIndex = 16;
            labelControl3.Text = "* 매출전표 작성시 속도가 느릴경우 체크를 해제하시면 속도가 빨라집니다.";
            // 
            // Checkbox_stack_price
            // 
            Checkbox_stack_price.ForeColor = System.Drawing.Color.Black;
            Checkbox_stack_price.Location = new System.Drawing.Point(22, 317);
            Checkbox_stack_price.Name = "Checkbox_stack_price";
            Checkbox_stack_price.Size = new System.Drawing.Size(218, 22);
            Checkbox_stack_price.TabIndex = 11;
            Checkbox_stack_price.Text = "매출전표작성시 원가계산";
            Checkbox_stack_price.KeyPress += Checkbox_limitprice_KeyPress;
            // 
            // groupControl1
            // 
            groupControl1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            groupControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 67, 209);
            groupControl1.Appearance.Options.UseFont = true;
            groupControl1.Appearance.Options.UseForeColor = true;
            groupControl1.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
            groupControl1.AppearanceCaption.Options.UseFont = true;
            groupControl1.Controls.Add(Checkbox_limitprice);
            groupControl1.Controls.Add(Checkbox_remainunit);
            groupControl1.Location = new System.Drawing.Point(18, 198);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new System.Drawing.Size(557, 51);
            groupControl1.TabIndex = 15;
            groupControl1.Text = "자동 알림 기능";
            // 
            // Checkbox_limitprice
            // 
            Checkbox_limitprice.ForeColor = System.Drawing.Color.Black;
            Checkbox_limitprice.Location = new System.Drawing.Point(224, 21);
            Checkbox_limitprice.Name = "Checkbox_limitprice";
            Checkbox_limitprice.Size = new System.Drawing.Size(132, 22);
            Checkbox_limitprice.TabIndex = 10;
            Checkbox_limitprice.Text = "한도액 초과시 알림";
            // 
            // Checkbox_remainunit
            // 
            Checkbox_remainunit.ForeColor = System.Drawing.Color.Black;
            Checkbox_remainunit.Location = new System.Drawing.Point(48, 21);
            Checkbox_remainunit.Name = "Checkbox_remainunit";
            Checkbox_remainunit.Size = new System.Drawing.Size(120, 22);
            Checkbox_remainunit.TabIndex = 9;
            Checkbox_remainunit.Text = "재고 부족시 알림";
            // 
            // Checkbox_basic_tax_add
            // 
            Checkbox_basic_tax_add.Checked = true;
            Checkbox_basic_tax_add.CheckState = System.Windows.Forms.CheckState.Checked;
            Checkbox_basic_tax_add.Font = new System.Drawing.Font("굴림", 9F);
            Checkbox_basic_tax_add.Location = new System.Drawing.Point(22, 402);
            Checkbox_basic_tax_add.Name = "Checkbox_basic_tax_add";
            Checkbox_basic_tax_add.Size = new System.Drawing.Size(264, 21);
            Checkbox_basic_tax_add.TabIndex = 13;
            Checkbox_basic_tax_add.Text = "매입/매출이익 계산시 세액 포함";
            // 
            // Checkbox_exitcheck
            // 
            Checkbox_exitcheck.Font = new System.Drawing.Font("굴림", 9F);
            Checkbox_exitcheck.Location = new System.Drawing.Point(22, 445);
            Checkbox_exitcheck.Name = "Checkbox_exitcheck";
            Checkbox_exitcheck.Size = new System.Drawing.Size(188, 21);
            Checkbox_exitcheck.TabIndex = 15;
            Checkbox_exitcheck.Text = "프로그램 종료시 확인창 표시";
            Checkbox_exitcheck.KeyPress += Checkbox_exitcheck_KeyPress;
            // 
            // Checkbox_basic_backup
            // 
            Checkbox_basic_backup.Font = new System.Drawing.Font("굴림", 9F);
            Checkbox_basic_backup.Location = new System.Drawing.Point(22, 423);
            Checkbox_basic_backup.Name = "Checkbox_basic_backup";
            Checkbox_basic_backup.Size = new System.Drawing.Size(264, 22);
            Checkbox_basic_backup.TabIndex = 14;
            Checkbox_basic_backup.Text = "프로그램 종료시 자동으로 백업하기";
            Checkbox_basic_backup.KeyPress += Checkbox_basic_backup_KeyPress;
            // 
            // groupBox11
            // 
            groupBox11.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            groupBox11.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 67, 209);
            groupBox11.Appearance.Options.UseFont = true;
            groupBox11.Appearance.Options.UseForeColor = true;
            groupBox11.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
            groupBox11.AppearanceCaption.Options.UseFont = true;
            groupBox11.Controls.Add(label28);
            groupBox11.Controls.Add(label1);
            groupBox11.Controls.Add(Combobox_basic_process_price);
            groupBox11.Controls.Add(Combobox_basic_num_price);
            groupBox11.Controls.Add(Combobox_basic_process_unit);
            groupBox11.Controls.Add(Combobox_basic_num_unit);
            groupBox11.Controls.Add(label29);
            groupBox11.Controls.Add(label31);
            groupBox11.Location = new System.Drawing.Point(18, 103);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(557, 89);
            groupBox11.TabIndex = 1;
            groupBox11.Text = "소수처리방법설정";
            // 
            // label28
            // 
            label28.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            label28.Appearance.ForeColor = System.Drawing.Color.Black;
            label28.Location = new System.Drawing.Point(164, 19);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(116, 12);
            label28.TabIndex = 5;
            label28.Text = "자리수 이하 처리방법";
            // 
            // label1
            // 
            label1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            label1.Appearance.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(96, 19);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(36, 12);
            label1.TabIndex = 4;
            label1.Text = "자리수";
            // 
            // Combobox_basic_process_price
            // 
            Combobox_basic_process_price.Location = new System.Drawing.Point(144, 59);
            Combobox_basic_process_price.Name = "Combobox_basic_process_price";
            Combobox_basic_process_price.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_process_price.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_process_price.Properties.Appearance.Options.UseFont = true;
            Combobox_basic_process_price.Properties.Appearance.Options.UseForeColor = true;
            Combobox_basic_process_price.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_process_price.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_process_price.Properties.AppearanceDropDown.Options.UseFont = true;
            Combobox_basic_process_price.Properties.AppearanceDropDown.Options.UseForeColor = true;
            Combobox_basic_process_price.Properties.AppearanceFocused.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_process_price.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_process_price.Properties.AppearanceFocused.Options.UseFont = true;
            Combobox_basic_process_price.Properties.AppearanceFocused.Options.UseForeColor = true;
            Combobox_basic_process_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Combobox_basic_process_price.Properties.Items.AddRange(new object[] { "지정자리이하올림", "지정자리이하반올림", "지정자리이하버림", "처리하지않음(입력값유지)" });
            Combobox_basic_process_price.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Combobox_basic_process_price.Size = new System.Drawing.Size(208, 18);
            Combobox_basic_process_price.TabIndex = 6;
            Combobox_basic_process_price.KeyPress += Combobox_basic_process_price_KeyPress;
            // 
            // Combobox_basic_num_price
            // 
            Combobox_basic_num_price.Location = new System.Drawing.Point(96, 59);
            Combobox_basic_num_price.Name = "Combobox_basic_num_price";
            Combobox_basic_num_price.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_num_price.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_num_price.Properties.Appearance.Options.UseFont = true;
            Combobox_basic_num_price.Properties.Appearance.Options.UseForeColor = true;
            Combobox_basic_num_price.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_num_price.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_num_price.Properties.AppearanceDropDown.Options.UseFont = true;
            Combobox_basic_num_price.Properties.AppearanceDropDown.Options.UseForeColor = true;
            Combobox_basic_num_price.Properties.AppearanceFocused.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_num_price.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_num_price.Properties.AppearanceFocused.Options.UseFont = true;
            Combobox_basic_num_price.Properties.AppearanceFocused.Options.UseForeColor = true;
            Combobox_basic_num_price.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Combobox_basic_num_price.Properties.Items.AddRange(new object[] { "0", "1", "2" });
            Combobox_basic_num_price.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Combobox_basic_num_price.Size = new System.Drawing.Size(42, 18);
            Combobox_basic_num_price.TabIndex = 5;
            Combobox_basic_num_price.KeyPress += Combobox_basic_num_price_KeyPress;
            // 
            // Combobox_basic_process_unit
            // 
            Combobox_basic_process_unit.Location = new System.Drawing.Point(144, 37);
            Combobox_basic_process_unit.Name = "Combobox_basic_process_unit";
            Combobox_basic_process_unit.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_process_unit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_process_unit.Properties.Appearance.Options.UseFont = true;
            Combobox_basic_process_unit.Properties.Appearance.Options.UseForeColor = true;
            Combobox_basic_process_unit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_process_unit.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_process_unit.Properties.AppearanceDropDown.Options.UseFont = true;
            Combobox_basic_process_unit.Properties.AppearanceDropDown.Options.UseForeColor = true;
            Combobox_basic_process_unit.Properties.AppearanceFocused.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_process_unit.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_process_unit.Properties.AppearanceFocused.Options.UseFont = true;
            Combobox_basic_process_unit.Properties.AppearanceFocused.Options.UseForeColor = true;
            Combobox_basic_process_unit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            Combobox_basic_process_unit.Properties.Items.AddRange(new object[] { "지정자리이하올림", "지정자리이하반올림", "지정자리이하버림", "처리하지않음(입력값유지)" });
            Combobox_basic_process_unit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Combobox_basic_process_unit.Size = new System.Drawing.Size(208, 18);
            Combobox_basic_process_unit.TabIndex = 4;
            Combobox_basic_process_unit.KeyPress += Combobox_basic_process_unit_KeyPress;
            // 
            // Combobox_basic_num_unit
            // 
            Combobox_basic_num_unit.Location = new System.Drawing.Point(96, 37);
            Combobox_basic_num_unit.Name = "Combobox_basic_num_unit";
            Combobox_basic_num_unit.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_num_unit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_num_unit.Properties.Appearance.Options.UseFont = true;
            Combobox_basic_num_unit.Properties.Appearance.Options.UseForeColor = true;
            Combobox_basic_num_unit.Properties.AppearanceDropDown.Font = new System.Drawing.Font("굴림", 9F);
            Combobox_basic_num_unit.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(27, 41, 62);
            Combobox_basic_num_unit.Properties.AppearanceDropDown.Options.UseFont = true;
            Combobox_basic_num_unit.Properties.AppearanceDropDown.Options.UseForeColor = true;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
