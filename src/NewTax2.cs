/*
 * Lets the user write a sales or purchase tax invoice, or reopen a stored one by key, with four
 * item lines whose amounts are totalled as they change. The constructor picks the side from the
 * first two characters of atype, binds the six modification-reason codes and hides the search
 * buttons on the supplier side for sales and on the receiver side for purchases. NewTax_Load then
 * wires the two address-lookup browsers, builds the ListComponents grid and either binds the
 * stored row or resets the form to new-invoice defaults. Amount editors raise spCalc_ValueChanged,
 * which calls CalculateTotalAmt to rebuild one line and re-sum the footer totals. Save and
 * save-and-next run eTaxValidateCheck before Db_insert, and save-and-next and clear both end with
 * ClearComponents plus the side's setting method. The office number chosen in a customer search is
 * kept in office_num.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Data.OleDb;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace selvalin
{
    public partial class NewTax2 : DevExpress.XtraEditors.XtraForm
    {
        private DataTable dt;
        private DataTable dt_buySell;
        /// <summary>
        /// Row of the stored invoice, fetched in NewTax_Load only when keys is above zero; it stays
        /// null for a new invoice.
        /// </summary>
        private DataRow taxDr;
        private SelectSell sell;


        private DBCONN Dbconn;
        private REGISTER_TAX register;

        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private System.Windows.Forms.TableLayoutPanel tlp2;
        private DevExpress.XtraEditors.LabelControl lbTx_B;
        private DevExpress.XtraEditors.LabelControl lbTxRegNum;
        private DevExpress.XtraEditors.LabelControl lbTxAddress;
        private DevExpress.XtraEditors.LabelControl lbTxCustName;
        private DevExpress.XtraEditors.LabelControl lbTxBizType;
        private DevExpress.XtraEditors.LabelControl lbTxEmail_B;
        private DevExpress.XtraEditors.PanelControl pcTxBizItem;
        private DevExpress.XtraEditors.PanelControl pcTxRepName;
        private DevExpress.XtraEditors.PanelControl pcTxRegNum;
        private DevExpress.XtraEditors.PanelControl pcTxCustName;
        private DevExpress.XtraEditors.PanelControl pcTxEmail_B;
        private DevExpress.XtraEditors.PanelControl pcTxAddress;
        private DevExpress.XtraEditors.LabelControl lbTxBizItem;
        private DevExpress.XtraEditors.PanelControl pcTxBizType;
        private DevExpress.XtraEditors.LabelControl lbTxRepName;
        private DevExpress.XtraEditors.TextEdit txtTxBizItem;
        private DevExpress.XtraEditors.TextEdit txtTxRepName;
        private DevExpress.XtraEditors.TextEdit txtTxRegNum;
        private DevExpress.XtraEditors.TextEdit txtTxCustName;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtTxEmail2;
        private DevExpress.XtraEditors.TextEdit txtTxEmail1;
        private DevExpress.XtraEditors.TextEdit txtTxAddress;
        private DevExpress.XtraEditors.TextEdit txtTxBizType;
        private DevExpress.XtraEditors.TextEdit txtItem1;
        private DevExpress.XtraEditors.SpinEdit spItemSupplyAmt1;
        private DevExpress.XtraEditors.SpinEdit spItemVatAmt1;
        private DevExpress.XtraEditors.SpinEdit spQty1;
        private DevExpress.XtraEditors.SpinEdit spMonth1;
        private DevExpress.XtraEditors.SpinEdit spUnitPrice1;
        private DevExpress.XtraEditors.SpinEdit spMonth2;
        private DevExpress.XtraEditors.TextEdit txtItem2;
        private DevExpress.XtraEditors.SpinEdit spQty2;
        private DevExpress.XtraEditors.SpinEdit spUnitPrice2;
        private DevExpress.XtraEditors.SpinEdit spItemSupplyAmt2;
        private DevExpress.XtraEditors.SpinEdit spItemVatAmt2;
        private DevExpress.XtraEditors.SpinEdit spMonth3;
        private DevExpress.XtraEditors.TextEdit txtItem3;
        private DevExpress.XtraEditors.SpinEdit spQty3;
        private DevExpress.XtraEditors.SpinEdit spUnitPrice3;
        private DevExpress.XtraEditors.SpinEdit spItemSupplyAmt3;
        private DevExpress.XtraEditors.SpinEdit spItemVatAmt3;
        private DevExpress.XtraEditors.SpinEdit spMonth4;
        private DevExpress.XtraEditors.TextEdit txtItem4;
        private DevExpress.XtraEditors.SpinEdit spQty4;
        private DevExpress.XtraEditors.SpinEdit spUnitPrice4;
        private DevExpress.XtraEditors.SpinEdit spItemSupplyAmt4;
        private DevExpress.XtraEditors.SpinEdit spItemVatAmt4;
        private System.Windows.Forms.TableLayoutPanel tlp3;
        private DevExpress.XtraEditors.PanelControl pcRxBizItem_R;
        private DevExpress.XtraEditors.TextEdit txtRxBizItem;
        private DevExpress.XtraEditors.PanelControl pcRxRepName_R;
        private DevExpress.XtraEditors.TextEdit txtRxRepName;
        private DevExpress.XtraEditors.PanelControl pcRxCustName;
        private DevExpress.XtraEditors.TextEdit txtRxCustName;
        private DevExpress.XtraEditors.PanelControl pcRxEmail_BR;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtRxEmail2;
        private DevExpress.XtraEditors.TextEdit txtRxEmail1;
        private DevExpress.XtraEditors.PanelControl pcRxAddress_R;
        private DevExpress.XtraEditors.SimpleButton btnRxAddressSearch;
        private DevExpress.XtraEditors.TextEdit txtRxAddress;
        private DevExpress.XtraEditors.PanelControl pcRxBizType;
        private DevExpress.XtraEditors.TextEdit txtRxBizType;
        private DevExpress.XtraEditors.LabelControl lbRxEmail_B;
        private DevExpress.XtraEditors.LabelControl lbRxBizType;
        private DevExpress.XtraEditors.LabelControl lbRxAddress;
        private DevExpress.XtraEditors.LabelControl lbRxCustName;
        private System.Windows.Forms.TableLayoutPanel tlp4;
        private DevExpress.XtraEditors.LabelControl lbGrWriteDate;
        private DevExpress.XtraEditors.LabelControl lbGrWarnning_B;
        private DevExpress.XtraEditors.LabelControl lbGrTotalAmt;
        private DevExpress.XtraEditors.LabelControl lbGrSupplyAmt;
        private DevExpress.XtraEditors.LabelControl lbGrVatAmt;
        private DevExpress.XtraEditors.LabelControl lbGrMemo_B;
        private DevExpress.XtraEditors.PanelControl pcGrWriteDate;
        private DevExpress.XtraEditors.PanelControl pcGrTotalAmt;
        private DevExpress.XtraEditors.PanelControl pcGrSupplyAmt;
        private DevExpress.XtraEditors.PanelControl pcGrVatAmt_R;
        private DevExpress.XtraEditors.PanelControl pcGrMemo_BR;
        private DevExpress.XtraEditors.DateEdit dtWriteDate;
        private DevExpress.XtraEditors.SpinEdit spTotalAmt;
        private DevExpress.XtraEditors.SpinEdit spSupplyAmt;
        private DevExpress.XtraEditors.SpinEdit spVatAmt;
        private DevExpress.XtraEditors.TextEdit txtMemo;
        private System.Windows.Forms.TableLayoutPanel tlp5;
        private DevExpress.XtraEditors.LabelControl lbGrMonth;
        private DevExpress.XtraEditors.LabelControl lbGrDay;
        private DevExpress.XtraEditors.LabelControl lbGrItem;
        private DevExpress.XtraEditors.LabelControl lbGrQty;
        private DevExpress.XtraEditors.LabelControl lbGrPrice;
        private DevExpress.XtraEditors.LabelControl lbGrDSupplyAmt;
        private DevExpress.XtraEditors.LabelControl lbGrDSupplyAmt_R;
        private DevExpress.XtraEditors.PanelControl pcGrMonth1;
        private DevExpress.XtraEditors.PanelControl pcGrDay1;
        private DevExpress.XtraEditors.PanelControl pcGrItem1;
        private DevExpress.XtraEditors.PanelControl pcGrQty1;
        private DevExpress.XtraEditors.PanelControl pcGrPrice1;
        private DevExpress.XtraEditors.PanelControl pcGrSupplyAmt1;
        private DevExpress.XtraEditors.PanelControl pcGrVatAmt1_R;
        private DevExpress.XtraEditors.PanelControl pcGrMonth2;
        private DevExpress.XtraEditors.PanelControl pcGrDay2;
        private DevExpress.XtraEditors.PanelControl pcGrItem2;
        private DevExpress.XtraEditors.PanelControl pcGrQty2;
        private DevExpress.XtraEditors.PanelControl pcGrPrice2;
        private DevExpress.XtraEditors.PanelControl pcGrSupplyAmt2;
        private DevExpress.XtraEditors.PanelControl pcGrVatAmt2_R;
        private DevExpress.XtraEditors.PanelControl pcGrMonth3;
        private DevExpress.XtraEditors.PanelControl pcGrMonth4_B;
        private DevExpress.XtraEditors.PanelControl pcGrDay3;
        private DevExpress.XtraEditors.PanelControl pcGrDay4_B;
        private DevExpress.XtraEditors.PanelControl pcGrItem3;
        private DevExpress.XtraEditors.PanelControl pcGrItem4_B;
        private DevExpress.XtraEditors.PanelControl pcGrQty3;
        private DevExpress.XtraEditors.PanelControl pcGrQty_B;
        private DevExpress.XtraEditors.PanelControl pcGrPrice3;
        private DevExpress.XtraEditors.PanelControl pcGrPrice4_B;
        private DevExpress.XtraEditors.PanelControl pcGrSupplyAmt3;
        private DevExpress.XtraEditors.PanelControl pcGrSupplyAmt4_B;
        private DevExpress.XtraEditors.PanelControl pcGrVatAmt3_R;
        private DevExpress.XtraEditors.PanelControl pcGrVatAmt4_BR;
        private DevExpress.XtraEditors.SimpleButton btnSearchProducts1;
        private DevExpress.XtraEditors.SimpleButton btnSearchProducts2;
        private DevExpress.XtraEditors.SimpleButton btnSearchProducts3;
        private DevExpress.XtraEditors.SimpleButton btnSearchProducts4;
        private System.Windows.Forms.TableLayoutPanel tlp6;
        private DevExpress.XtraEditors.LabelControl lbGrCash;
        private DevExpress.XtraEditors.LabelControl lbGrBill;
        private DevExpress.XtraEditors.PanelControl pcGrCash_B;
        private DevExpress.XtraEditors.PanelControl pcGrcheck_B;
        private DevExpress.XtraEditors.LabelControl lbGrCheck;
        private DevExpress.XtraEditors.PanelControl pcGrReceivable_B;
        private DevExpress.XtraEditors.LabelControl lbGrReceivable;
        private DevExpress.XtraEditors.PanelControl pcGrBill_B;
        private DevExpress.XtraEditors.PanelControl pcGrReceivableType;
        private DevExpress.XtraEditors.RadioGroup rgpay;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnRxCustSearch;
        private DevExpress.XtraEditors.TextEdit spDay1;
        private DevExpress.XtraEditors.TextEdit spDay2;
        private DevExpress.XtraEditors.TextEdit spDay3;
        private DevExpress.XtraEditors.TextEdit spDay4;
        private System.Windows.Forms.WebBrowser webBrowserTx;
        private System.Windows.Forms.WebBrowser webBrowserRx;
        private System.Windows.Forms.TableLayoutPanel tlp1;
        private DevExpress.XtraEditors.LabelControl lbGrBillType_B;
        private DevExpress.XtraEditors.PanelControl pcGrTaxType_BR;
        private DevExpress.XtraEditors.RadioGroup rgOtype;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabTax1;
        private DevExpress.XtraEditors.SimpleButton Button_save;
        private DevExpress.XtraEditors.SimpleButton Button_cancel;
        private DevExpress.XtraEditors.SimpleButton Button_savego;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton btnClear;
        /// <summary>
        /// Modification panel, made visible in NewTax_Load only when eMode is "2".
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlpFix;
        private DevExpress.XtraEditors.PanelControl plGrModify_BR;
        private DevExpress.XtraEditors.TextEdit txtPreTaxNumber;
        private DevExpress.XtraEditors.LabelControl lbGrModify_B;
        private DevExpress.XtraEditors.TextEdit spCash;
        private DevExpress.XtraEditors.TextEdit spCheck;
        private DevExpress.XtraEditors.TextEdit spReceivable;
        private DevExpress.XtraEditors.TextEdit spBill;
        private DevExpress.XtraEditors.SimpleButton btnSearchSell;
        private System.Drawing.Printing.PrintDocument printDocument1;
        /// <summary>
        /// When checked, editing a line's quantity or unit price recomputes that line's supply and
        /// VAT; when unchecked, any amount change only re-sums the footer totals.
        /// </summary>
        private System.Windows.Forms.CheckBox Check_automoney;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl pcGrTaxType_B;
        /// <summary>
        /// Index 0 takes VAT as a truncated tenth of supply, index 1 treats quantity × price as
        /// VAT-inclusive and splits it, and any higher index gives no VAT and leaves VAT out of the
        /// total.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup rgTaxType;
        private DevExpress.XtraEditors.RadioGroup radioWriteType;
        private DevExpress.XtraEditors.LabelControl lbGrWriteType_B;
        private DevExpress.XtraEditors.SimpleButton btnTxAddressSearch;
        private DevExpress.XtraEditors.SimpleButton btnTxCustSearch;
        private DevExpress.XtraEditors.PanelControl pcRxRegNum_R;
        private DevExpress.XtraEditors.TextEdit txtRxRegNum;
        private DevExpress.XtraEditors.LabelControl lbRxBizItem;
        private DevExpress.XtraEditors.LabelControl lbRxRegNum;
        private DevExpress.XtraEditors.LabelControl lbRx_B;
        private DevExpress.XtraEditors.LabelControl lbRxRepName;
        /// <summary>
        /// Bound in the constructor to the six reason codes "01" to "06"; EditValue yields the code
        /// and the dropdown shows only the reason text.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cbeModify;
        /// <summary>
        /// Shown by NewTax_Load only when the loaded invoice has stat_code "00".
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnResendMail;

        /// <summary>
        /// Written by the supplier-side browser handler together with txAddress2; the supplier
        /// address box gets both values joined with no separator.
        /// </summary>
        private string txAddress1 = ""; //도로명
        private string txAddress2 = ""; //상세주소
        private string rxAddress1 = ""; //도로명
        private string rxAddress2 = ""; //상세주소

        /// <summary>
        /// Number of the office picked in the last customer search, shared by the supplier and
        /// receiver searches. When it is not "0" and the searched side's name box is not empty, it
        /// is passed back to the dialog as the preselection.
        /// </summary>
        private string office_num = "";
        private string tax_number = "";

        /// <summary>
        /// Mirrors type once the constructor ends: "1" for purchase, "2" for sale.
        /// </summary>
        private string tax_type = "2";
        /// <summary>
        /// "1" when atype starts with 매입, otherwise the default "2". It decides which side's
        /// setting method runs and which side keeps its search buttons.
        /// </summary>
        private string type = "2";
        /// <summary>
        /// Above zero means an existing invoice is loaded by this key in NewTax_Load; zero opens a
        /// blank new invoice.
        /// </summary>
        private long keys = 0;
        private bool boolinRemodify = false;
        private string bfo_issu_seqno = "";
        private string bfo_issu_id = "";

        private string eMode = "1"; //이이텍스 작성 모드 :: 1 = 신규, 2 = 수정, 3 = 역발행(신규), 4 = 역발행(수정)
        private string modifyCode = ""; //수정세금계산서 사유코드

        /// <summary>
        /// NewTax_Load applies this as radioWriteType.SelectedIndex = writeType - 1, so the default
        /// 1 selects the first option.
        /// </summary>
        private int writeType = 1; //1 = 영수, 2 = 청구

        // 가계산서 용
        object[][] ListComponents = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the arguments and sets up side-dependent layout and the reason lookup. All
        /// data loading waits for NewTax_Load, so ListComponents is still null while the
        /// constructor runs.
        /// </summary>
        public NewTax2(DBCONN Dbconn, REGISTER_TAX register, string atype, string eMode = "0", long keys = 0)
        {
            InitializeComponent();
            this.keys = keys;
            this.eMode = eMode;

            this.register = register;
            this.Dbconn = Dbconn;
            dt = new DataTable("admin");
            dt_buySell = new DataTable("buysell");
            dt_buySell.Columns.Add("keyindex"); //각 항목 키를 기억해야 마지막 저장시 한번에 storstats 해줄 수 있음. 
            this.DoubleBuffered = true; //글자 깜빡임 방지 ! Double-Buffering은 .NET의 각 Controls들에 대해 Display 깜빡임을 감소시키기 위해 고안된 기술이다.

            // atype must have at least two characters, or Substring throws
            // ArgumentOutOfRangeException; any other prefix leaves the form on the sales side.
            if (atype.Substring(0, 2) == "매입")
                type = "1";

            // Runs the write-type handler once during construction with a new object as sender.
            // This happens before sell is created.
            radioWriteType_EditValueChanged(new object(), new EventArgs());
            sell = new SelectSell(Dbconn);

            // For a purchase the receiver's name and address boxes are widened to fill the space
            // of the hidden search buttons; for a sale the supplier's boxes are widened instead.
            if (type == "1")
            {
                txtRxCustName.Width = 165;
                txtRxAddress.Width = 350;
                btnRxAddressSearch.Visible = btnRxCustSearch.Visible = false;
            }
            else
            {
                txtTxCustName.Width = 165;
                txtTxAddress.Width = 350;
                btnTxAddressSearch.Visible = btnTxCustSearch.Visible = false;
            }

            //수정세금계산서 사유코드 바인딩 
            DataTable dtModify = new DataTable();
            // Both columns are strings, so the codes keep their leading zero, as in "01".
            dtModify.Columns.Add("editValue", typeof(string));
            dtModify.Columns.Add("displayText", typeof(string));

            dtModify.Rows.Add(new object[] { "01", "기재사항 착오 정정" });
            dtModify.Rows.Add(new object[] { "02", "공급가액의 변동" });
            dtModify.Rows.Add(new object[] { "03", "재화의 환입" });
            dtModify.Rows.Add(new object[] { "04", "계약의 해제" });
            dtModify.Rows.Add(new object[] { "05", "내국신용장 등 사후 개설" });
            dtModify.Rows.Add(new object[] { "06", "착오에의한 이중발급" });

            this.cbeModify.Properties.DataSource = dtModify;
            this.cbeModify.Properties.ValueMember = "editValue";
            this.cbeModify.Properties.DisplayMember = "displayText";

            this.cbeModify.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("editValue", "선택값"));
            this.cbeModify.Properties.Columns.Add(new DevExpress.XtraEditors.Controls.LookUpColumnInfo("displayText", "수정사유"));
            // Column 0 is the code column; hiding it leaves only the reason text visible in the
            // dropdown.
            this.cbeModify.Properties.Columns[0].Visible = false;

            if (boolinRemodify)
                this.Text = "수정세금계산서 발행";

            // Sets tax_type to match the side and prefixes the window title with 매출 or 매입.
            if (type == "2")
            {
                tax_type = "2";
                this.Text = "매출 " + this.Text;
            }
            else
            {
                tax_type = "1";
                this.Text = "매입 " + this.Text;
            }
        }

        private void NewTax_Load(object sender, EventArgs e)
        {
            // The browser handlers are attached first so that an address search works as soon as
            // the form is shown. The grid is built next, before any data binding, because binding
            // may set editor values that call CalculateTotalAmt.
            webBrowserTx.DocumentCompleted += (x, y) =>
            {
                try
                {
                    // Reacts only when the last path segment of the loaded page is
                    // "/zipcode_new.php", for example ".../zipcode_new.php". The starting page
                    // from the search button does not match, and neither does the same page with a
                    // query string. Any exception, such as a missing element, is swallowed and
                    // leaves the address unchanged.
                    if (webBrowserTx.Url.AbsoluteUri.Substring(webBrowserTx.Url.AbsoluteUri.LastIndexOf('/')) == "/zipcode_new.php")
                    {
                        txAddress1 = webBrowserTx.Document.GetElementById("sample6_address").GetAttribute("value");
                        txAddress2 = webBrowserTx.Document.GetElementById("sample6_address2").GetAttribute("value");
                        txtTxAddress.Text = txAddress1 + txAddress2;
                    }
                }
                catch { }
            };

            webBrowserRx.DocumentCompleted += (x, y) =>
            {
                try
                {
                    if (webBrowserRx.Url.AbsoluteUri.Substring(webBrowserRx.Url.AbsoluteUri.LastIndexOf('/')) == "/zipcode_new.php")
                    {
                        // Unlike the supplier side, the two receiver parts are joined with a space
                        // and are not kept in fields. Focus then moves to the address box.
                        txtRxAddress.Text = webBrowserRx.Document.GetElementById("sample6_address").GetAttribute("value") + " " + webBrowserRx.Document.GetElementById("sample6_address2").GetAttribute("value");
                        txtRxAddress.Focus();
                    }
                }
                catch { }
            };

            //가계산서용 가계산서 컴포넌트 7x4 배열 구성.
            ListComponents = new object[7][] 
            {
                new object[4], new object[4], new object[4], new object[4], new object[4], new object[4], new object[4] 
            };

            // 월
            ListComponents[0][0] = spMonth1;
            // The first index picks the field kind and the second the item line, so
            // ListComponents[5][2] is the third line's supply amount. Rows 1 and 2 hold TextEdits,
            // and CalculateTotalAmt casts only rows 3 to 6 to SpinEdit.
            ListComponents[0][1] = spMonth2;
            ListComponents[0][2] = spMonth3;
            ListComponents[0][3] = spMonth4;
            //일
            ListComponents[1][0] = spDay1;
            ListComponents[1][1] = spDay2;
            ListComponents[1][2] = spDay3;
            ListComponents[1][3] = spDay4;
            //품목
            ListComponents[2][0] = txtItem1;
            ListComponents[2][1] = txtItem2;
            ListComponents[2][2] = txtItem3;
            ListComponents[2][3] = txtItem4;
            //수량
            ListComponents[3][0] = spQty1;
            ListComponents[3][1] = spQty2;
            ListComponents[3][2] = spQty3;
            ListComponents[3][3] = spQty4;
            //단가
            ListComponents[4][0] = spUnitPrice1;
            ListComponents[4][1] = spUnitPrice2;
            ListComponents[4][2] = spUnitPrice3;
            ListComponents[4][3] = spUnitPrice4;
            //공급가액
            ListComponents[5][0] = spItemSupplyAmt1;
            ListComponents[5][1] = spItemSupplyAmt2;
            ListComponents[5][2] = spItemSupplyAmt3;
            ListComponents[5][3] = spItemSupplyAmt4;
            //세액
            ListComponents[6][0] = spItemVatAmt1;
            ListComponents[6][1] = spItemVatAmt2;
            ListComponents[6][2] = spItemVatAmt3;
            ListComponents[6][3] = spItemVatAmt4;

            if (eMode.Equals("2")) tlpFix.Visible = true;

            // 기존 계산서라면 계산서 데이터를 셋팅하고, 아니라면 신규 폼 데이터를 셋팅한다.
            if (keys > 0)
            {
                // Convert.ToInt32 throws OverflowException for a key above int.MaxValue, and
                // Rows[0] throws if the load returns no row.
                taxDr = Dbconn.Db_tax_load(Convert.ToInt32(keys)).Rows[0];

                // 계산서 데이터 바인딩
                newTaxDataBind(taxDr);

                // Resending mail is offered only for status "00"; every other status hides the
                // button.
                if (taxDr["stat_code"].ToString() != "00")
                    btnResendMail.Visible = false;
                else
                    btnResendMail.Visible = true;

            }
            else
            {
                // New invoice: the side's default setting runs first, then ClearComponents empties
                // the entry fields.
                if (type == "1") eTaxRxSetting();
                else eTaxTxSetting();

                ClearComponents();
            }

            // Runs for both new and loaded invoices, so the write-type radio always ends in step
            // with writeType.
            radioWriteType.SelectedIndex = writeType - 1;
        }

        //자동계산
        private void spCalc_ValueChanged(object sender, EventArgs e)
        {
            // With auto-calculation off, index 4 is passed only because the "CalcTotalAmt"
            // operation never reads a line; the call just re-sums the totals.
            if (Check_automoney.Checked == false)
            {
                CalculateTotalAmt(4, "CalcTotalAmt");
            }
            else
            {
                // The sender must be a SpinEdit whose name has the line number after its first
                // character. For example, spQty2 matches "2" and, because it contains "Qty",
                // triggers "CalcSupply" on line index 1. spItemSupplyAmt2 only re-sums the totals.
                DevExpress.XtraEditors.SpinEdit spObj = sender as DevExpress.XtraEditors.SpinEdit;
                string operation = "CalcTotalAmt";

                if (spObj.Name.IndexOf("1") > 0) {
                    if (spObj.Name.IndexOf("Qty") >= 0 || spObj.Name.IndexOf("Price") >= 0) { operation = "CalcSupply"; }
                    CalculateTotalAmt(0, operation);
                }
                else if (spObj.Name.IndexOf("2") > 0) {
                    if (spObj.Name.IndexOf("Qty") >= 0 || spObj.Name.IndexOf("Price") >= 0) { operation = "CalcSupply"; }
                    CalculateTotalAmt(1, operation);
                }
                else if (spObj.Name.IndexOf("3") > 0) {
                    if (spObj.Name.IndexOf("Qty") >= 0 || spObj.Name.IndexOf("Price") >= 0) { operation = "CalcSupply"; }
                    CalculateTotalAmt(2, operation);
                }
                else if (spObj.Name.IndexOf("4") > 0) {
                    if (spObj.Name.IndexOf("Qty") >= 0 || spObj.Name.IndexOf("Price") >= 0) { operation = "CalcSupply"; }
                    CalculateTotalAmt(3, operation);
                }
            }

        }

        // 품목컨트롤 인덱스, 작업종류
        private void CalculateTotalAmt(int index, string operation)
        {
            // Returns without changes while the grid is not built yet, i.e. for value changes
            // raised before NewTax_Load reaches it.
            if (ListComponents == null) return;
            // Derives the line's supply and VAT from quantity × unit price, then falls through to
            // the totals loop below.
            if (operation.Equals("CalcSupply")) {
                DevExpress.XtraEditors.SpinEdit compQtyObj = ListComponents[3][index] as DevExpress.XtraEditors.SpinEdit;     //수량 
                DevExpress.XtraEditors.SpinEdit compUnitPriceObj = ListComponents[4][index] as DevExpress.XtraEditors.SpinEdit; //단가 
                DevExpress.XtraEditors.SpinEdit compItemSupplyAmtObj = ListComponents[5][index] as DevExpress.XtraEditors.SpinEdit; //공급가액 
                DevExpress.XtraEditors.SpinEdit compItemVatAmtObj = ListComponents[6][index] as DevExpress.XtraEditors.SpinEdit; //세액 

                if (compQtyObj != null && compUnitPriceObj != null && compItemSupplyAmtObj != null) {
                    compItemSupplyAmtObj.Value = compUnitPriceObj.Value * compQtyObj.Value;
                    // VAT-inclusive mode. Example: price 1000, qty 1 gives 1000, and 1000 / 1.1 =
                    // 909.09 rounds to a supply of 909; the VAT branch below then gives 1000 - 909
                    // = 91, so supply plus VAT still equals the entered gross.
                    if (rgTaxType.SelectedIndex == 1) compItemSupplyAmtObj.Value = compItemSupplyAmtObj.Value == 0 ? 0 : Convert.ToDecimal(Math.Round(Convert.ToInt64(compItemSupplyAmtObj.Value) / 1.1));
                }
                if (compItemVatAmtObj != null && compItemSupplyAmtObj != null) {
                    // In mode 0, supply 12345 gives 1234.5, truncated to VAT 1234. Any mode above
                    // 1 forces the line's VAT to 0.
                    if (rgTaxType.SelectedIndex == 1) //과세면
                        compItemVatAmtObj.Value = compUnitPriceObj.Value * compQtyObj.Value - compItemSupplyAmtObj.Value;
                    else if (rgTaxType.SelectedIndex == 0) //일반
                        compItemVatAmtObj.Value = Math.Truncate(compItemSupplyAmtObj.Value == 0 ? 0 : (compItemSupplyAmtObj.Value / 10));
                    else
                        compItemVatAmtObj.Value = 0;
                }
            }

            // Recomputes only the line's VAT from its current supply amount and leaves supply
            // untouched.
            if (operation.Equals("CalcVat")) {
                DevExpress.XtraEditors.SpinEdit compItemSupplyAmtObj = ListComponents[5][index] as DevExpress.XtraEditors.SpinEdit;
                DevExpress.XtraEditors.SpinEdit compItemVatAmtObj = ListComponents[6][index] as DevExpress.XtraEditors.SpinEdit;

                if (compItemVatAmtObj != null && compItemSupplyAmtObj != null) {
                    if (rgTaxType.SelectedIndex != 1)
                        compItemVatAmtObj.Value = Math.Truncate(compItemSupplyAmtObj.Value == 0 ? 0 : (compItemSupplyAmtObj.Value / 10));
                    else
                        compItemVatAmtObj.Value = 0;
                }
            }

            // The footer fields are zeroed on the first pass and then accumulate all four lines,
            // whatever index was passed. Example: supplies 1000 and 909 with VAT 100 and 91 give
            // supply 1909, VAT 191 and total 2100.
            for (int i = 0 ; i < 4; i++) {
                if (i == 0) {
                    spSupplyAmt.Value = 0;
                    spVatAmt.Value = 0;
                }

                spSupplyAmt.Value += ((DevExpress.XtraEditors.SpinEdit)ListComponents[5][i]).Value;

                // In modes above 1 the line VAT values are not summed, so spVatAmt stays 0.
                if (rgTaxType.SelectedIndex <= 1) 
                    spVatAmt.Value += ((DevExpress.XtraEditors.SpinEdit)ListComponents[6][i]).Value;
            }

            if (rgTaxType.SelectedIndex <= 1) //일반, 과세
            {
                spTotalAmt.Value = spSupplyAmt.Value + spVatAmt.Value;
            }
            else
            {
                spTotalAmt.Value = spSupplyAmt.Value;
            }
        }

        //각품목별 세액, 공급가, 합계액을 다시계산
        private void rgTaxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds every line from quantity × price even when auto-calculation is off, so a
            // supply typed by hand is replaced. Each call re-sums the totals, and the last call
            // leaves them final.
            CalculateTotalAmt(0, "CalcSupply");
            CalculateTotalAmt(1, "CalcSupply");
            CalculateTotalAmt(2, "CalcSupply");
            CalculateTotalAmt(3, "CalcSupply");
        }

        private void beSearch_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit control = sender as DevExpress.XtraEditors.ButtonEdit;

            switch (Convert.ToInt32(control.Tag)) {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;

            }
        }

        //공급받는자 정보 거래처 찾기 버튼 누르면 
        private void btnRxCustSearch_Click(object sender, EventArgs e)
        {
            try {
                // "거래처매출" selects the dialog used for the receiver search. Only the receiver's
                // fields are filled from the chosen office.
                MULTISEARCH uiSearch = new MULTISEARCH("거래처매출", "", Dbconn);

                if (office_num != "0" && txtRxCustName.Text != "") {
                    uiSearch.select_num = office_num;
                    uiSearch.selectname = txtRxCustName.Text;
                }
                uiSearch.ShowDialog(this);

                // office_num and the receiver fields change only when the dialog returns OK with a
                // non-empty selection; otherwise the previous office_num is kept.
                if ((uiSearch.DialogResult == System.Windows.Forms.DialogResult.OK) && uiSearch.select_num != "") {
                    office_num = uiSearch.select_num;
                    quick_fill_office_data_Rx();

                    txtRxRegNum.Focus();
                }
                uiSearch.Dispose();
            } catch (Exception ex) {
                exception(ex.ToString());
            }
        }

        //주소검색버튼 
        private void btnTxAddressSearch_Click(object sender, EventArgs e)
        {
            // This only starts the lookup page. The address is written by the DocumentCompleted
            // handler set up in NewTax_Load once the browser reaches zipcode_new.php.
            webBrowserTx.Navigate(CallApiService.strHomeUrl + "zipcode_new.html");
        }

        private void btnRxAddressSearch_Click(object sender, EventArgs e)
        {
            webBrowserRx.Navigate(CallApiService.strHomeUrl + "zipcode_new.html");
        }

        //공급자 정보 거래처 찾기 버튼 누르면.
        private void btnTxCustSearch_Click(object sender, EventArgs e)
        {
            try {
                // Same flow as the receiver search, but with "거래처매입" and the supplier fields; both
                // searches write the single office_num field.
                MULTISEARCH uiSearch = new MULTISEARCH("거래처매입", "", Dbconn);

                if (office_num != "0" && txtTxCustName.Text != "") {
                    uiSearch.select_num = office_num;
                    uiSearch.selectname = txtTxCustName.Text;
                }
                uiSearch.ShowDialog(this);

                if ((uiSearch.DialogResult == System.Windows.Forms.DialogResult.OK) && uiSearch.select_num != "") {
                    office_num = uiSearch.select_num;
                    quick_fill_office_data_Tx();

                    txtTxRegNum.Focus();
                }
                uiSearch.Dispose();
            } catch (Exception ex) {
                exception(ex.ToString());
            }
        }

        #region 세금계산서 입력 유효성 검증

        private void Button_save_Click(object sender, EventArgs e)
        {
            //유효성 체크 하고. 
            string checkTxt = "";
            // On a validation failure the message is shown with Yes/No buttons, but the answer is
            // not read: nothing is saved and the form stays open either way. The form closes only
            // when Db_insert returns true.
            if ((checkTxt = eTaxValidateCheck()) != "") {
                DialogResult RST = MessageBox.Show(checkTxt, "데이터 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            } else { 
                if (Db_insert()) this.Close(); 
            } 
        }

        private void NewTax_KeyDown(object sender, KeyEventArgs e)
        {
            // ESC ( 창닫기)
            if (e.KeyCode == Keys.Escape) {
                this.Close();
            }

            //입력
            if (e.Control) {
                if (e.KeyCode == Keys.S) {
                    Button_save_Click(sender, e);
                }

                // Ctrl+N runs save-and-next and then the Clear button, in that order. Clear asks
                // for confirmation only if a total or a receiver name is still present at that
                // point.
                if (e.KeyCode == Keys.N) {
                    Button_savego_Click(sender, e);
                }

                if (e.KeyCode == Keys.N) {
                    btnClear.PerformClick();
                }
            }
        }
        #endregion

        #region 저장 및 다음 버튼
        private void Button_savego_Click(object sender, EventArgs e)
        {
            string checkTxt = "";
            // Same validation gate as Button_save_Click; a failure keeps all entered data in
            // place.
            if ((checkTxt = eTaxValidateCheck()) != "") {
                DialogResult RST = MessageBox.Show(checkTxt, "데이터 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
            } else { 
                // Only after a successful insert is the form cleared and reset to the defaults
                // for its side for the next invoice.
                if (Db_insert()) {
                    ClearComponents();
                    if (type == "1") eTaxRxSetting();
                    else eTaxTxSetting();
                }
            }
        }
        #endregion

        #region 초기화

        private void btnClear_Click(object sender, EventArgs e)
        {
            // The confirmation depends only on the total and the receiver name. A form with just a
            // supplier name and a zero total is cleared without asking.
            if (spTotalAmt.Value > 0 || txtRxCustName.Text != "") {
                DialogResult RST = MessageBox.Show("작성중인 계산서가 존재합니다. 초기화 하시겠습니까?", "초기화 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (RST == DialogResult.No) return;
            }

            ClearComponents();
            if (type == "1") eTaxRxSetting();
            else eTaxTxSetting();
        }

        #endregion

        #region 닫기
        /// <summary>
        /// Closes without saving, like Esc in NewTax_KeyDown.
        /// </summary>
        private void Button_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
