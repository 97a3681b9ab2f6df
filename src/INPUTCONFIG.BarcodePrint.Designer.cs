namespace selvalin
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTab;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class INPUTCONFIG : XtraForm
    {
        private void InitializeComponentPart3()
        {
        
            this.groupBox14.Appearance.ForeColor = Color.FromArgb(0, 0x43, 0xd1);
            this.groupBox14.Appearance.Options.UseFont = true;
            this.groupBox14.Appearance.Options.UseForeColor = true;
            this.groupBox14.AppearanceCaption.Font = new Font("굴림", 9f);
            this.groupBox14.AppearanceCaption.Options.UseFont = true;
            this.groupBox14.Controls.Add(this.Text_tmemo);
            this.groupBox14.Controls.Add(this.Combo_tresult);
            this.groupBox14.Controls.Add(this.Listview_tran);
            this.groupBox14.Controls.Add(this.Check_tmemo);
            this.groupBox14.Controls.Add(this.label41);
            this.groupBox14.Location = new Point(0x12, 0x43);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new Size(0x22d, 0xef);
            this.groupBox14.TabIndex = 0;
            this.groupBox14.Text = "거래명세서";
           
            this.Text_tmemo.Location = new Point(0x74, 0xcf);
            this.Text_tmemo.Name = "Text_tmemo";
            this.Text_tmemo.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Text_tmemo.Properties.Appearance.Options.UseFont = true;
            this.Text_tmemo.Properties.MaxLength = 0x32;
            this.Text_tmemo.Size = new Size(0x1aa, 0x12);
            this.Text_tmemo.TabIndex = 3;
            this.Text_tmemo.KeyPress += new KeyPressEventHandler(this.Text_tmemo_KeyPress);
       
            this.Combo_tresult.Location = new Point(0x6c, 0xb1);
            this.Combo_tresult.Name = "Combo_tresult";
            this.Combo_tresult.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_tresult.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_tresult.Properties.Appearance.Options.UseFont = true;
            this.Combo_tresult.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_tresult.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_tresult.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_tresult.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_tresult.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_tresult.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_tresult.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_tresult.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_tresult.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_tresult.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_tresult.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_tresult.Size = new Size(0x1b2, 0x12);
            this.Combo_tresult.TabIndex = 1;
            this.Combo_tresult.KeyPress += new KeyPressEventHandler(this.Combo_tresult_KeyPress);
     
            this.Listview_tran.CheckBoxes = true;
            this.Listview_tran.Font = new Font("굴림", 9f);
            this.Listview_tran.FullRowSelect = true;
            this.Listview_tran.GridLines = true;
            this.Listview_tran.HeaderStyle = ColumnHeaderStyle.None;
            this.Listview_tran.HideSelection = false;
            this.Listview_tran.HoverSelection = true;
            this.Listview_tran.Location = new Point(12, 0x11);
            this.Listview_tran.MultiSelect = false;
            this.Listview_tran.Name = "Listview_tran";
            this.Listview_tran.Size = new Size(530, 0x9a);
            this.Listview_tran.TabIndex = 0;
            this.Listview_tran.UseCompatibleStateImageBehavior = false;
            this.Listview_tran.View = View.Details;
            this.Listview_tran.KeyPress += new KeyPressEventHandler(this.Listview_tran_KeyPress);
       
            this.Check_tmemo.Font = new Font("굴림", 9f);
            this.Check_tmemo.ForeColor = Color.Black;
            this.Check_tmemo.Location = new Point(0x10, 0xcf);
            this.Check_tmemo.Name = "Check_tmemo";
            this.Check_tmemo.Size = new Size(0x68, 0x15);
            this.Check_tmemo.TabIndex = 2;
            this.Check_tmemo.Text = "자동메모사용:";
            this.Check_tmemo.CheckedChanged += new EventHandler(this.Check_tmemo_CheckedChanged);
            this.Check_tmemo.KeyPress += new KeyPressEventHandler(this.Check_tmemo_KeyPress);
           
            this.label41.Appearance.Font = new Font("굴림", 9f);
            this.label41.Appearance.ForeColor = Color.Black;
            this.label41.Location = new Point(0x10, 0xb5);
            this.label41.Name = "label41";
            this.label41.Size = new Size(0x54, 12);
            this.label41.TabIndex = 1;
            this.label41.Text = "합계 표시 방법:";

      
            this.Page_barcode.Controls.Add(this.groupControl5);
            this.Page_barcode.Controls.Add(this.groupBox13);
            this.Page_barcode.Controls.Add(this.groupBox12);
            this.Page_barcode.Name = "Page_barcode";
            this.Page_barcode.Size = new Size(590, 0x1df);
            this.Page_barcode.Text = "바코드";
     
            this.groupBox13.Appearance.Font = new Font("굴림", 9f);
            this.groupBox13.Appearance.ForeColor = Color.FromArgb(0, 0x43, 0xd1);
            this.groupBox13.Appearance.Options.UseFont = true;
            this.groupBox13.Appearance.Options.UseForeColor = true;
            this.groupBox13.AppearanceCaption.Font = new Font("굴림", 9f);
            this.groupBox13.AppearanceCaption.Options.UseFont = true;
            this.groupBox13.Controls.Add(this.Combo_baddproduct);
            this.groupBox13.Controls.Add(this.label46);
            this.groupBox13.Controls.Add(this.Text_boffice);
            this.groupBox13.Controls.Add(this.Combo_bselect);
            this.groupBox13.Controls.Add(this.label37);
            this.groupBox13.Controls.Add(this.label38);
            this.groupBox13.Controls.Add(this.Combo_bunit2);
            this.groupBox13.Controls.Add(this.label39);
            this.groupBox13.Controls.Add(this.Combo_bunit1);
            this.groupBox13.Controls.Add(this.label40);
            this.groupBox13.Controls.Add(this.Btn_boffice);
            this.groupBox13.Location = new Point(0x12, 0xab);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new Size(0x22e, 0x9b);
            this.groupBox13.TabIndex = 1;
            this.groupBox13.Text = "매입";
       
            this.Combo_baddproduct.Location = new Point(0x12c, 0x79);
            this.Combo_baddproduct.Name = "Combo_baddproduct";
            this.Combo_baddproduct.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_baddproduct.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_baddproduct.Properties.Appearance.Options.UseFont = true;
            this.Combo_baddproduct.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_baddproduct.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_baddproduct.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_baddproduct.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_baddproduct.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_baddproduct.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_baddproduct.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_baddproduct.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_baddproduct.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_baddproduct.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_baddproduct.Properties.Items.AddRange(new object[] { "기존항목의 수량 추가", "새로운 항목 추가", "상품 입력창 표시" });
            this.Combo_baddproduct.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_baddproduct.Size = new Size(0xf4, 0x12);
            this.Combo_baddproduct.TabIndex = 11;
            this.Combo_baddproduct.KeyPress += new KeyPressEventHandler(this.Check_baddproduct_KeyPress);
      
            this.label46.Appearance.Font = new Font("굴림", 9f);
            this.label46.Appearance.ForeColor = Color.Black;
            this.label46.Location = new Point(12, 0x7c);
            this.label46.Name = "label46";
            this.label46.Size = new Size(0xe8, 12);
            this.label46.TabIndex = 12;
            this.label46.Text = "매입전표에서 상품 바코드 입력시 처리방법";
           
            this.Text_boffice.ImeMode = ImeMode.Hangul;
            this.Text_boffice.Location = new Point(0x12c, 0x45);
            this.Text_boffice.Name = "Text_boffice";
            this.Text_boffice.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Text_boffice.Properties.Appearance.Options.UseFont = true;
            this.Text_boffice.Size = new Size(0xda, 0x12);
            this.Text_boffice.TabIndex = 8;
            this.Text_boffice.KeyPress += new KeyPressEventHandler(this.Text_boffice_KeyPress);
          
            this.Combo_bselect.Location = new Point(0x12c, 0x60);
            this.Combo_bselect.Name = "Combo_bselect";
            this.Combo_bselect.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_bselect.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bselect.Properties.Appearance.Options.UseFont = true;
            this.Combo_bselect.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_bselect.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_bselect.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bselect.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_bselect.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_bselect.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_bselect.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bselect.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_bselect.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_bselect.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_bselect.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_bselect.Size = new Size(0xf4, 0x12);
            this.Combo_bselect.TabIndex = 10;
            this.Combo_bselect.KeyPress += new KeyPressEventHandler(this.Combo_bselect_KeyPress);
           
            this.label37.Appearance.Font = new Font("굴림", 9f);
            this.label37.Appearance.ForeColor = Color.Black;
            this.label37.Location = new Point(12, 0x63);
            this.label37.Name = "label37";
            this.label37.Size = new Size(0xe8, 12);
            this.label37.TabIndex = 5;
            this.label37.Text = "매입전표에서 다음 바코드 입력란 자동선택";
          
            this.label38.Appearance.Font = new Font("굴림", 9f);
            this.label38.Appearance.ForeColor = Color.Black;
            this.label38.Location = new Point(12, 0x48);
            this.label38.Name = "label38";
            this.label38.Size = new Size(0xac, 12);
            this.label38.TabIndex = 4;
            this.label38.Text = "바코드 입력시 자동 매입처 선택";
     
            this.Combo_bunit2.Location = new Point(0x12c, 0x2b);
            this.Combo_bunit2.Name = "Combo_bunit2";
            this.Combo_bunit2.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_bunit2.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bunit2.Properties.Appearance.Options.UseFont = true;
            this.Combo_bunit2.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_bunit2.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_bunit2.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bunit2.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_bunit2.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_bunit2.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_bunit2.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bunit2.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_bunit2.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_bunit2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_bunit2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_bunit2.Size = new Size(0xf4, 0x12);
            this.Combo_bunit2.TabIndex = 7;
            this.Combo_bunit2.KeyPress += new KeyPressEventHandler(this.Combo_bunit2_KeyPress);
         
            this.label39.Appearance.Font = new Font("굴림", 9f);
            this.label39.Appearance.ForeColor = Color.Black;
            this.label39.Location = new Point(12, 0x2e);
            this.label39.Name = "label39";
            this.label39.Size = new Size(0x10e, 12);
            this.label39.TabIndex = 2;
            this.label39.Text = "바코드 입력시 다음 단가 우선적용(거래처 입력시)";

            this.Combo_bunit1.Location = new Point(0x12c, 0x11);
            this.Combo_bunit1.Name = "Combo_bunit1";
            this.Combo_bunit1.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_bunit1.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bunit1.Properties.Appearance.Options.UseFont = true;
            this.Combo_bunit1.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_bunit1.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_bunit1.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bunit1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_bunit1.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_bunit1.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_bunit1.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_bunit1.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_bunit1.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_bunit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_bunit1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_bunit1.Size = new Size(0xf4, 0x12);
            this.Combo_bunit1.TabIndex = 6;
            this.Combo_bunit1.KeyPress += new KeyPressEventHandler(this.Combo_bunit1_KeyPress);
        
            this.label40.Appearance.Font = new Font("굴림", 9f);
            this.label40.Appearance.ForeColor = Color.Black;
            this.label40.Location = new Point(12, 20);
            this.label40.Name = "label40";
            this.label40.Size = new Size(0x11a, 12);
            this.label40.TabIndex = 0;
            this.label40.Text = "바코드 입력시 다음 단가 우선적용(거래처 미입력시)";
       
            this.Btn_boffice.Appearance.Font = new Font("굴림", 9f);
            this.Btn_boffice.Appearance.Options.UseFont = true;
            this.Btn_boffice.Location = new Point(0x20c, 0x43);
            this.Btn_boffice.Name = "Btn_boffice";
            this.Btn_boffice.Size = new Size(20, 0x17);
            this.Btn_boffice.TabIndex = 9;
            this.Btn_boffice.Text = "...";
            this.Btn_boffice.Click += new EventHandler(this.Btn_boffice_Click);
       
            this.groupBox12.Appearance.Font = new Font("굴림", 9f);
            this.groupBox12.Appearance.ForeColor = Color.FromArgb(0, 0x43, 0xd1);
            this.groupBox12.Appearance.Options.UseFont = true;
            this.groupBox12.Appearance.Options.UseForeColor = true;
            this.groupBox12.AppearanceCaption.Font = new Font("굴림", 9f);
            this.groupBox12.AppearanceCaption.Options.UseFont = true;
            this.groupBox12.Controls.Add(this.Combo_saddproduct);
            this.groupBox12.Controls.Add(this.label44);
            this.groupBox12.Controls.Add(this.Text_soffice);
            this.groupBox12.Controls.Add(this.Combo_sselect);
            this.groupBox12.Controls.Add(this.label34);
            this.groupBox12.Controls.Add(this.label33);
            this.groupBox12.Controls.Add(this.Combo_sunit2);
            this.groupBox12.Controls.Add(this.label32);
            this.groupBox12.Controls.Add(this.Combo_sunit1);
            this.groupBox12.Controls.Add(this.label30);
            this.groupBox12.Controls.Add(this.Btn_soffice);
            this.groupBox12.Location = new Point(0x12, 9);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(0x22e, 0x9a);
            this.groupBox12.TabIndex = 0;
            this.groupBox12.Text = "매출";
  
            this.Combo_saddproduct.Location = new Point(0x12c, 120);
            this.Combo_saddproduct.Name = "Combo_saddproduct";
            this.Combo_saddproduct.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_saddproduct.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_saddproduct.Properties.Appearance.Options.UseFont = true;
            this.Combo_saddproduct.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_saddproduct.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_saddproduct.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_saddproduct.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_saddproduct.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_saddproduct.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_saddproduct.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_saddproduct.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_saddproduct.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_saddproduct.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_saddproduct.Properties.Items.AddRange(new object[] { "기존항목의 수량 추가", "새로운 항목 추가", "상품 입력창 표시" });
            this.Combo_saddproduct.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_saddproduct.Size = new Size(0xf4, 0x12);
            this.Combo_saddproduct.TabIndex = 5;
            this.Combo_saddproduct.KeyPress += new KeyPressEventHandler(this.Check_saddproduct_KeyPress);
           
            this.label44.Appearance.Font = new Font("굴림", 9f);
            this.label44.Appearance.ForeColor = Color.Black;
            this.label44.Location = new Point(12, 0x7b);
            this.label44.Name = "label44";
            this.label44.Size = new Size(0xe8, 12);
            this.label44.TabIndex = 12;
            this.label44.Text = "매출전표에서 상품 바코드 입력시 처리방법";
          
            this.Text_soffice.ImeMode = ImeMode.Hangul;
            this.Text_soffice.Location = new Point(0x12c, 0x45);
            this.Text_soffice.Name = "Text_soffice";
            this.Text_soffice.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Text_soffice.Properties.Appearance.Options.UseFont = true;
            this.Text_soffice.Size = new Size(0xda, 0x12);
            this.Text_soffice.TabIndex = 2;
            this.Text_soffice.KeyPress += new KeyPressEventHandler(this.Text_soffice_KeyPress);
         
            this.Combo_sselect.Location = new Point(0x12c, 0x5f);
            this.Combo_sselect.Name = "Combo_sselect";
            this.Combo_sselect.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_sselect.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sselect.Properties.Appearance.Options.UseFont = true;
            this.Combo_sselect.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_sselect.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_sselect.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sselect.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_sselect.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_sselect.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_sselect.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sselect.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_sselect.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_sselect.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_sselect.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_sselect.Size = new Size(0xf4, 0x12);
            this.Combo_sselect.TabIndex = 4;
            this.Combo_sselect.KeyPress += new KeyPressEventHandler(this.Combo_sselect_KeyPress);
           
            this.label34.Appearance.Font = new Font("굴림", 9f);
            this.label34.Appearance.ForeColor = Color.Black;
            this.label34.Location = new Point(12, 0x62);
            this.label34.Name = "label34";
            this.label34.Size = new Size(0xe8, 12);
            this.label34.TabIndex = 5;
            this.label34.Text = "매출전표에서 다음 바코드 입력란 자동선택";
         
            this.label33.Appearance.Font = new Font("굴림", 9f);
            this.label33.Appearance.ForeColor = Color.Black;
            this.label33.Location = new Point(12, 0x48);
            this.label33.Name = "label33";
            this.label33.Size = new Size(0xac, 12);
            this.label33.TabIndex = 4;
            this.label33.Text = "바코드 입력시 자동 매출처 선택";
         
            this.Combo_sunit2.Location = new Point(0x12c, 0x2b);
            this.Combo_sunit2.Name = "Combo_sunit2";
            this.Combo_sunit2.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_sunit2.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sunit2.Properties.Appearance.Options.UseFont = true;
            this.Combo_sunit2.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_sunit2.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_sunit2.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sunit2.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_sunit2.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_sunit2.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_sunit2.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sunit2.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_sunit2.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_sunit2.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_sunit2.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_sunit2.Size = new Size(0xf4, 0x12);
            this.Combo_sunit2.TabIndex = 1;
            this.Combo_sunit2.KeyPress += new KeyPressEventHandler(this.Combo_sunit2_KeyPress);
          
            this.label32.Appearance.Font = new Font("굴림", 9f);
            this.label32.Appearance.ForeColor = Color.Black;
            this.label32.Location = new Point(12, 0x2e);
            this.label32.Name = "label32";
            this.label32.Size = new Size(0x10e, 12);
            this.label32.TabIndex = 2;
            this.label32.Text = "바코드 입력시 다음 단가 우선적용(거래처 입력시)";
    
            this.Combo_sunit1.Location = new Point(0x12c, 0x11);
            this.Combo_sunit1.Name = "Combo_sunit1";
            this.Combo_sunit1.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Combo_sunit1.Properties.Appearance.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sunit1.Properties.Appearance.Options.UseFont = true;
            this.Combo_sunit1.Properties.Appearance.Options.UseForeColor = true;
            this.Combo_sunit1.Properties.AppearanceDropDown.Font = new Font("굴림", 9f);
            this.Combo_sunit1.Properties.AppearanceDropDown.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sunit1.Properties.AppearanceDropDown.Options.UseFont = true;
            this.Combo_sunit1.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.Combo_sunit1.Properties.AppearanceFocused.Font = new Font("굴림", 9f);
            this.Combo_sunit1.Properties.AppearanceFocused.ForeColor = Color.FromArgb(0x1b, 0x29, 0x3e);
            this.Combo_sunit1.Properties.AppearanceFocused.Options.UseFont = true;
            this.Combo_sunit1.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.Combo_sunit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.Combo_sunit1.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.Combo_sunit1.Size = new Size(0xf4, 0x12);
            this.Combo_sunit1.TabIndex = 0;
            this.Combo_sunit1.KeyPress += new KeyPressEventHandler(this.Combo_sunit1_KeyPress);
            
            this.label30.Appearance.Font = new Font("굴림", 9f);
            this.label30.Appearance.ForeColor = Color.Black;
            this.label30.Location = new Point(12, 20);
            this.label30.Name = "label30";
            this.label30.Size = new Size(0x11a, 12);
            this.label30.TabIndex = 0;
            this.label30.Text = "바코드 입력시 다음 단가 우선적용(거래처 미입력시)";
            
            this.Btn_soffice.Appearance.Font = new Font("굴림", 9f);
            this.Btn_soffice.Appearance.Options.UseFont = true;
            this.Btn_soffice.Location = new Point(0x20c, 0x43);
            this.Btn_soffice.Name = "Btn_soffice";
            this.Btn_soffice.Size = new Size(20, 0x17);
            this.Btn_soffice.TabIndex = 3;
            this.Btn_soffice.Text = "...";
            this.Btn_soffice.Click += new EventHandler(this.Btn_soffice_Click);
            
            this.Page_print.Controls.Add(this.groupBox4);
            this.Page_print.Controls.Add(this.groupBox5);
            this.Page_print.Controls.Add(this.groupBox6);
            this.Page_print.Name = "Page_print";
            this.Page_print.Size = new Size(590, 0x1df);
            this.Page_print.Text = "프린트설정";
          
            this.groupBox4.Appearance.Font = new Font("굴림", 9f);
            this.groupBox4.Appearance.ForeColor = Color.FromArgb(0, 0x43, 0xd1);
            this.groupBox4.Appearance.Options.UseFont = true;
            this.groupBox4.Appearance.Options.UseForeColor = true;
            this.groupBox4.AppearanceCaption.Font = new Font("굴림", 9f);
            this.groupBox4.AppearanceCaption.Options.UseFont = true;
            this.groupBox4.Controls.Add(this.simpleButton1);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.Picture_stamp);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Location = new Point(0x10, 14);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(0x234, 0x45);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.Text = "인감 이미지(출력용)";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Appearance.Font = new Font("굴림", 9f);
            this.simpleButton1.Appearance.ForeColor = Color.Black;
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Appearance.Options.UseForeColor = true;
            this.simpleButton1.Location = new Point(0xb6, 0x17);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(0x6f, 0x18);
            this.simpleButton1.TabIndex = 0x10;
            this.simpleButton1.Text = "인감 이미지 삭제";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
       
            this.label7.Appearance.Font = new Font("굴림", 9f);
            this.label7.Location = new Point(0x41, 0x35);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0xea, 12);
            this.label7.TabIndex = 5;
            this.label7.Text = "* 이미지는 50X50 Pixel 크기로 나타납니다.";
           
            this.Picture_stamp.BackColor = Color.White;
            this.Picture_stamp.BorderStyle = BorderStyle.FixedSingle;
            this.Picture_stamp.Location = new Point(5, 14);
            this.Picture_stamp.Name = "Picture_stamp";
            this.Picture_stamp.Size = new Size(0x35, 0x35);
            this.Picture_stamp.TabIndex = 0;
            this.Picture_stamp.TabStop = false;

            this.button1.Appearance.Font = new Font("굴림", 9f);
            this.button1.Appearance.ForeColor = Color.Black;
            this.button1.Appearance.Options.UseFont = true;
            this.button1.Appearance.Options.UseForeColor = true;
            this.button1.Location = new Point(0x41, 0x17);
            this.button1.Name = "button1";
            this.button1.Size = new Size(0x6f, 0x18);
            this.button1.TabIndex = 15;
            this.button1.Text = "인감 이미지 등록";
            this.button1.Click += new EventHandler(this.button1_Click);
           
            this.groupBox5.Appearance.Font = new Font("굴림", 9f);
            this.groupBox5.Appearance.ForeColor = Color.FromArgb(0, 0x43, 0xd1);
            this.groupBox5.Appearance.Options.UseFont = true;
            this.groupBox5.Appearance.Options.UseForeColor = true;
            this.groupBox5.AppearanceCaption.Font = new Font("굴림", 9f);
            this.groupBox5.AppearanceCaption.Options.UseFont = true;
            this.groupBox5.Controls.Add(this.Checkbox_print_preview);
            this.groupBox5.Controls.Add(this.Checkbox_print_color);
            this.groupBox5.Controls.Add(this.Checkbox_print_vertical);
            this.groupBox5.Location = new Point(0x10, 100);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size(0x234, 0x51);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.Text = "기타설정";
       
            
            this.Checkbox_print_preview.Font = new Font("굴림", 9f);
            this.Checkbox_print_preview.ForeColor = Color.Black;
            this.Checkbox_print_preview.Location = new Point(0x24, 0x1a);
            this.Checkbox_print_preview.Name = "Checkbox_print_preview";
            this.Checkbox_print_preview.Size = new Size(0x130, 0x15);
            this.Checkbox_print_preview.TabIndex = 11;
            this.Checkbox_print_preview.Text = "미리보기 사용 (거래명세서, 세금계산서 제외)";
            this.Checkbox_print_preview.KeyPress += new KeyPressEventHandler(this.Checkbox_print_preview_KeyPress_1);

            this.Checkbox_print_color.Font = new Font("굴림", 9f);
            this.Checkbox_print_color.ForeColor = Color.Black;
            this.Checkbox_print_color.Location = new Point(0x24, 0x33);
            this.Checkbox_print_color.Name = "Checkbox_print_color";
            this.Checkbox_print_color.Size = new Size(0x130, 0x16);
            this.Checkbox_print_color.TabIndex = 13;
            this.Checkbox_print_color.Text = "컬러인쇄 기능 사용";
            this.Checkbox_print_color.KeyPress += new KeyPressEventHandler(this.Checkbox_print_color_KeyPress);
      
            this.Checkbox_print_vertical.Location = new Point(0x104, 0x55);
            this.Checkbox_print_vertical.Name = "Checkbox_print_vertical";
            this.Checkbox_print_vertical.Size = new Size(0x130, 0x16);
            this.Checkbox_print_vertical.TabIndex = 10;
            this.Checkbox_print_vertical.Text = "가로방향으로 인쇄 (거래명세서, 세금계산서 제외)";
            this.Checkbox_print_vertical.Visible = false;
            this.Checkbox_print_vertical.KeyPress += new KeyPressEventHandler(this.Checkbox_print_vertical_KeyPress);
       
            
            this.groupBox6.Appearance.Font = new Font("굴림", 9f);
            this.groupBox6.Appearance.ForeColor = Color.FromArgb(0, 0x43, 0xd1);
            this.groupBox6.Appearance.Options.UseFont = true;
            this.groupBox6.Appearance.Options.UseForeColor = true;
            this.groupBox6.AppearanceCaption.Font = new Font("굴림", 9f);
            this.groupBox6.AppearanceCaption.Options.UseFont = true;
            this.groupBox6.Controls.Add(this.Textbox_print_1);
            this.groupBox6.Controls.Add(this.Textbox_print_4);
            this.groupBox6.Controls.Add(this.Textbox_print_5);
            this.groupBox6.Controls.Add(this.Textbox_print_2);
            this.groupBox6.Controls.Add(this.Textbox_print_3);
            this.groupBox6.Location = new Point(0x10, 199);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(0x234, 0x33);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.Text = "결제란 출력 내용(일계표, 일계표_상세, 기간별통계분석, 종합손익현황)";
            this.Textbox_print_1.ImeMode = ImeMode.Hangul;
            this.Textbox_print_1.Location = new Point(20, 0x15);
            this.Textbox_print_1.Name = "Textbox_print_1";
            this.Textbox_print_1.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Textbox_print_1.Properties.Appearance.Options.UseFont = true;
            this.Textbox_print_1.Properties.MaxLength = 7;
            this.Textbox_print_1.Size = new Size(0x4c, 0x12);
            this.Textbox_print_1.TabIndex = 1;
            this.Textbox_print_1.KeyPress += new KeyPressEventHandler(this.Textbox_print_1_KeyPress);

            this.Textbox_print_4.ImeMode = ImeMode.Hangul;
            this.Textbox_print_4.Location = new Point(260, 0x15);
            this.Textbox_print_4.Name = "Textbox_print_4";
            this.Textbox_print_4.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Textbox_print_4.Properties.Appearance.Options.UseFont = true;
            this.Textbox_print_4.Properties.MaxLength = 7;
            this.Textbox_print_4.Size = new Size(0x4c, 0x12);
            this.Textbox_print_4.TabIndex = 4;
            this.Textbox_print_4.KeyPress += new KeyPressEventHandler(this.Textbox_print_4_KeyPress);

            this.Textbox_print_5.ImeMode = ImeMode.Hangul;
            this.Textbox_print_5.Location = new Point(340, 0x15);
            this.Textbox_print_5.Name = "Textbox_print_5";
            this.Textbox_print_5.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Textbox_print_5.Properties.Appearance.Options.UseFont = true;
            this.Textbox_print_5.Properties.MaxLength = 7;
            this.Textbox_print_5.Size = new Size(0x4c, 0x12);
            this.Textbox_print_5.TabIndex = 5;

            this.Textbox_print_2.ImeMode = ImeMode.Hangul;
            this.Textbox_print_2.Location = new Point(100, 0x15);
            this.Textbox_print_2.Name = "Textbox_print_2";
            this.Textbox_print_2.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Textbox_print_2.Properties.Appearance.Options.UseFont = true;
            this.Textbox_print_2.Properties.MaxLength = 7;
            this.Textbox_print_2.Size = new Size(0x4c, 0x12);
            this.Textbox_print_2.TabIndex = 2;
            this.Textbox_print_2.KeyPress += new KeyPressEventHandler(this.Textbox_print_2_KeyPress);
 
            this.Textbox_print_3.ImeMode = ImeMode.Hangul;
            this.Textbox_print_3.Location = new Point(180, 0x15);
            this.Textbox_print_3.Name = "Textbox_print_3";
            this.Textbox_print_3.Properties.Appearance.Font = new Font("굴림", 9f);
            this.Textbox_print_3.Properties.Appearance.Options.UseFont = true;
            this.Textbox_print_3.Properties.MaxLength = 7;
            this.Textbox_print_3.Size = new Size(0x4c, 0x12);
            this.Textbox_print_3.TabIndex = 3;
            this.Textbox_print_3.KeyPress += new KeyPressEventHandler(this.Textbox_print_3_KeyPress);
          
            this.Page_etc.Controls.Add(this.checkBox2);
            this.Page_etc.Controls.Add(this.groupControl4);
            this.Page_etc.Controls.Add(this.Checkbox_secu_on);
            this.Page_etc.Controls.Add(this.groupBox7);
            this.Page_etc.Controls.Add(this.groupControl3);
            this.Page_etc.Controls.Add(this.groupControl2);
            this.Page_etc.Name = "Page_etc";
            this.Page_etc.Size = new Size(590, 0x1df);
            this.Page_etc.Text = "기타";
          
            this.checkBox2.Location = new Point(0xc4, 0x1c9);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(0x130, 0x16);
            this.checkBox2.TabIndex = 10;
            this.checkBox2.Text = "가로방향으로 인쇄 (거래명세서, 세금계산서 제외)";
            this.checkBox2.Visible = false;
      
            this.groupControl4.Appearance.Font = new Font("굴림", 9f);
            this.groupControl4.Appearance.ForeColor = Color.FromArgb(0, 0x43, 0xd1);
            this.groupControl4.Appearance.Options.UseFont = true;
            this.groupControl4.Appearance.Options.UseForeColor = true;
            this.groupControl4.AppearanceCaption.Font = new Font("굴림", 9f);
            this.groupControl4.AppearanceCaption.Options.UseFont = true;
            this.groupControl4.Controls.Add(this.Checkbox_auto_cash);
            this.groupControl4.Controls.Add(this.Checkbox_billalert);
            this.groupControl4.Controls.Add(this.Checkbox_show_stock);
            this.groupControl4.Controls.Add(this.Checkbox_auto_card_amount);
            this.groupControl4.Controls.Add(this.Checkbox_business_sum_visible);
            this.groupControl4.Location = new Point(14, 0x9a);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new Size(0x234, 0x7f);
            this.groupControl4.TabIndex = 0x10;
            this.groupControl4.Text = "기타설정";

            this.Checkbox_auto_cash.Font = new Font("굴림", 9f);
            this.Checkbox_auto_cash.ForeColor = Color.Black;
            this.Checkbox_auto_cash.Location = new Point(0x11, 0x16);
            this.Checkbox_auto_cash.Name = "Checkbox_auto_cash";
            this.Checkbox_auto_cash.Size = new Size(0x130, 0x16);
            this.Checkbox_auto_cash.TabIndex = 1;
            this.Checkbox_auto_cash.Text = "전표저장시 자동으로 현금결제 처리";
            this.Checkbox_auto_cash.KeyPress += new KeyPressEventHandler(this.Checkbox_auto_cash_KeyPress);

            this.Checkbox_billalert.Font = new Font("굴림", 9f);
            this.Checkbox_billalert.ForeColor = Color.Black;
           
        }
    }
}
