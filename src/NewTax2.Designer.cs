using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace selvalin
{
    // Designer code of the electronic tax invoice window (NewTax2): the invoice drawn as bordered
    // table cells (BorderPaint colours them by name: Tx supplier red, Rx buyer blue, Gr gray), with
    // the wiring its handlers imply.
    partial class NewTax2
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabTax1 = new DevExpress.XtraTab.XtraTabPage();
            this.panelControl1 = new PanelControl();
            this.Button_save = new SimpleButton();
            this.Button_savego = new SimpleButton();
            this.Button_cancel = new SimpleButton();
            this.btnClear = new SimpleButton();
            this.btnResendMail = new SimpleButton();
            this.tlp1 = new TableLayoutPanel();
            this.lbGrWriteType_B = new LabelControl();
            this.panelControl3 = new PanelControl();
            this.radioWriteType = new RadioGroup();
            this.btnSearchSell = new SimpleButton();
            this.Check_automoney = new CheckBox();
            this.lbGrBillType_B = new LabelControl();
            this.pcGrTaxType_B = new PanelControl();
            this.rgTaxType = new RadioGroup();
            this.pcGrTaxType_BR = new PanelControl();
            this.rgOtype = new RadioGroup();
            this.tlpFix = new TableLayoutPanel();
            this.lbGrModify_B = new LabelControl();
            this.plGrModify_BR = new PanelControl();
            this.cbeModify = new LookUpEdit();
            this.txtPreTaxNumber = new TextEdit();
            this.tlp2 = new TableLayoutPanel();
            this.lbTx_B = new LabelControl();
            this.lbTxRegNum = new LabelControl();
            this.lbTxCustName = new LabelControl();
            this.lbTxRepName = new LabelControl();
            this.lbTxAddress = new LabelControl();
            this.lbTxBizType = new LabelControl();
            this.lbTxBizItem = new LabelControl();
            this.lbTxEmail_B = new LabelControl();
            this.pcTxRegNum = new PanelControl();
            this.pcTxCustName = new PanelControl();
            this.pcTxRepName = new PanelControl();
            this.pcTxAddress = new PanelControl();
            this.pcTxBizType = new PanelControl();
            this.pcTxBizItem = new PanelControl();
            this.pcTxEmail_B = new PanelControl();
            this.txtTxRegNum = new TextEdit();
            this.txtTxCustName = new TextEdit();
            this.btnTxCustSearch = new SimpleButton();
            this.txtTxRepName = new TextEdit();
            this.txtTxAddress = new TextEdit();
            this.btnTxAddressSearch = new SimpleButton();
            this.txtTxBizType = new TextEdit();
            this.txtTxBizItem = new TextEdit();
            this.txtTxEmail1 = new TextEdit();
            this.labelControl15 = new LabelControl();
            this.txtTxEmail2 = new TextEdit();
            this.tlp3 = new TableLayoutPanel();
            this.lbRx_B = new LabelControl();
            this.lbRxRegNum = new LabelControl();
            this.lbRxCustName = new LabelControl();
            this.lbRxRepName = new LabelControl();
            this.lbRxAddress = new LabelControl();
            this.lbRxBizType = new LabelControl();
            this.lbRxBizItem = new LabelControl();
            this.lbRxEmail_B = new LabelControl();
            this.pcRxRegNum_R = new PanelControl();
            this.pcRxCustName = new PanelControl();
            this.pcRxRepName_R = new PanelControl();
            this.pcRxAddress_R = new PanelControl();
            this.pcRxBizType = new PanelControl();
            this.pcRxBizItem_R = new PanelControl();
            this.pcRxEmail_BR = new PanelControl();
            this.txtRxRegNum = new TextEdit();
            this.txtRxCustName = new TextEdit();
            this.btnRxCustSearch = new SimpleButton();
            this.txtRxRepName = new TextEdit();
            this.txtRxAddress = new TextEdit();
            this.btnRxAddressSearch = new SimpleButton();
            this.txtRxBizType = new TextEdit();
            this.txtRxBizItem = new TextEdit();
            this.txtRxEmail1 = new TextEdit();
            this.labelControl3 = new LabelControl();
            this.txtRxEmail2 = new TextEdit();
            this.tlp4 = new TableLayoutPanel();
            this.lbGrWriteDate = new LabelControl();
            this.lbGrSupplyAmt = new LabelControl();
            this.lbGrVatAmt = new LabelControl();
            this.lbGrTotalAmt = new LabelControl();
            this.lbGrMemo_B = new LabelControl();
            this.lbGrWarnning_B = new LabelControl();
            this.pcGrWriteDate = new PanelControl();
            this.pcGrSupplyAmt = new PanelControl();
            this.pcGrVatAmt_R = new PanelControl();
            this.pcGrTotalAmt = new PanelControl();
            this.pcGrMemo_BR = new PanelControl();
            this.dtWriteDate = new DateEdit();
            this.spSupplyAmt = new SpinEdit();
            this.spVatAmt = new SpinEdit();
            this.spTotalAmt = new SpinEdit();
            this.txtMemo = new TextEdit();
            this.tlp5 = new TableLayoutPanel();
            this.lbGrMonth = new LabelControl();
            this.lbGrDay = new LabelControl();
            this.lbGrItem = new LabelControl();
            this.lbGrQty = new LabelControl();
            this.lbGrPrice = new LabelControl();
            this.lbGrDSupplyAmt = new LabelControl();
            this.lbGrDSupplyAmt_R = new LabelControl();
            this.pcGrMonth1 = new PanelControl();
            this.pcGrMonth2 = new PanelControl();
            this.pcGrMonth3 = new PanelControl();
            this.pcGrMonth4_B = new PanelControl();
            this.pcGrDay1 = new PanelControl();
            this.pcGrDay2 = new PanelControl();
            this.pcGrDay3 = new PanelControl();
            this.pcGrDay4_B = new PanelControl();
            this.pcGrItem1 = new PanelControl();
            this.pcGrItem2 = new PanelControl();
            this.pcGrItem3 = new PanelControl();
            this.pcGrItem4_B = new PanelControl();
            this.pcGrQty1 = new PanelControl();
            this.pcGrQty2 = new PanelControl();
            this.pcGrQty3 = new PanelControl();
            this.pcGrQty_B = new PanelControl();
            this.pcGrPrice1 = new PanelControl();
            this.pcGrPrice2 = new PanelControl();
            this.pcGrPrice3 = new PanelControl();
            this.pcGrPrice4_B = new PanelControl();
            this.pcGrSupplyAmt1 = new PanelControl();
            this.pcGrSupplyAmt2 = new PanelControl();
            this.pcGrSupplyAmt3 = new PanelControl();
            this.pcGrSupplyAmt4_B = new PanelControl();
            this.pcGrVatAmt1_R = new PanelControl();
            this.pcGrVatAmt2_R = new PanelControl();
            this.pcGrVatAmt3_R = new PanelControl();
            this.pcGrVatAmt4_BR = new PanelControl();
            this.spMonth1 = new SpinEdit();
            this.spMonth2 = new SpinEdit();
            this.spMonth3 = new SpinEdit();
            this.spMonth4 = new SpinEdit();
            this.spDay1 = new TextEdit();
            this.spDay2 = new TextEdit();
            this.spDay3 = new TextEdit();
            this.spDay4 = new TextEdit();
            this.txtItem1 = new TextEdit();
            this.txtItem2 = new TextEdit();
            this.txtItem3 = new TextEdit();
            this.txtItem4 = new TextEdit();
            this.btnSearchProducts1 = new SimpleButton();
            this.btnSearchProducts2 = new SimpleButton();
            this.btnSearchProducts3 = new SimpleButton();
            this.btnSearchProducts4 = new SimpleButton();
            this.spQty1 = new SpinEdit();
            this.spQty2 = new SpinEdit();
            this.spQty3 = new SpinEdit();
            this.spQty4 = new SpinEdit();
            this.spUnitPrice1 = new SpinEdit();
            this.spUnitPrice2 = new SpinEdit();
            this.spUnitPrice3 = new SpinEdit();
            this.spUnitPrice4 = new SpinEdit();
            this.spItemSupplyAmt1 = new SpinEdit();
            this.spItemSupplyAmt2 = new SpinEdit();
            this.spItemSupplyAmt3 = new SpinEdit();
            this.spItemSupplyAmt4 = new SpinEdit();
            this.spItemVatAmt1 = new SpinEdit();
            this.spItemVatAmt2 = new SpinEdit();
            this.spItemVatAmt3 = new SpinEdit();
            this.spItemVatAmt4 = new SpinEdit();
            this.tlp6 = new TableLayoutPanel();
            this.lbGrCash = new LabelControl();
            this.lbGrCheck = new LabelControl();
            this.lbGrBill = new LabelControl();
            this.lbGrReceivable = new LabelControl();
            this.pcGrCash_B = new PanelControl();
            this.pcGrcheck_B = new PanelControl();
            this.pcGrBill_B = new PanelControl();
            this.pcGrReceivable_B = new PanelControl();
            this.pcGrReceivableType = new PanelControl();
            this.labelControl2 = new LabelControl();
            this.rgpay = new RadioGroup();
            this.spCash = new TextEdit();
            this.spCheck = new TextEdit();
            this.spBill = new TextEdit();
            this.spReceivable = new TextEdit();
            this.webBrowserTx = new WebBrowser();
            this.webBrowserRx = new WebBrowser();
            this.webBrowserTx.Stop(); // asked at once, as MAIN's Browser is (MAIN.Designer.cs)
            this.webBrowserRx.Stop();
            this.SuspendLayout();

            Font gulim = new Font("굴림", 9F);
            Color cellBack = Color.FromArgb(245, 245, 245);

            // --- local helpers ---
            // A header cell: bordered by BorderPaint according to its name.
            LabelControl Head(LabelControl l, string name, string text)
            {
                l.Name = name;
                l.Text = text;
                l.AutoSizeMode = LabelAutoSizeMode.None;
                l.AutoSize = false;
                l.Dock = DockStyle.Fill;
                l.Margin = Padding.Empty;
                l.TextAlign = ContentAlignment.MiddleCenter;
                l.Font = gulim;
                l.BackColor = cellBack;
                l.Paint += new PaintEventHandler(this.BorderPaint);
                return l;
            }
            // A value cell holding its editors: the first one fills the cell, the others dock right.
            PanelControl Cell(PanelControl p, string name, params Control[] inside)
            {
                p.Name = name;
                p.BorderStyle = BorderStyles.NoBorder;
                p.Dock = DockStyle.Fill;
                p.Margin = Padding.Empty;
                p.Padding = new Padding(2);
                p.Paint += new PaintEventHandler(this.BorderPaint);
                for (int i = 0; i < inside.Length; i++)
                {
                    inside[i].Dock = i == 0 ? DockStyle.Fill : DockStyle.Right;
                    p.Controls.Add(inside[i]);
                }
                return p;
            }
            TextEdit Edit(TextEdit t, string name)
            {
                t.Name = name;
                t.Font = gulim;
                return t;
            }
            SimpleButton Btn(SimpleButton b, string name, string text, int width, System.EventHandler click)
            {
                b.Name = name;
                b.Text = text;
                b.Width = width;
                b.Click += click;
                return b;
            }
            // Number editors: amounts show thousands separators and no decimals.
            SpinEdit Spin(SpinEdit s, string name, bool calc)
            {
                s.Name = name;
                s.Font = gulim;
                s.Properties.Mask.EditMask = "n0";
                s.Properties.DisplayFormat.FormatString = "n0";
                s.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                s.Properties.EndInit();
                if (calc) s.EditValueChanged += new System.EventHandler(this.spCalc_ValueChanged);
                return s;
            }
            RadioGroup Radio(RadioGroup r, string name, params RadioGroupItem[] items)
            {
                r.Name = name;
                r.Dock = DockStyle.Fill;
                r.Properties.Items.AddRange(items);
                r.SelectedIndex = 0;
                return r;
            }
            TableLayoutPanel Table(TableLayoutPanel t, string name, int x, int y, int w, float[] columns, float[] rows)
            {
                t.Name = name;
                t.Location = new Point(x, y);
                t.Margin = Padding.Empty;
                int h = 0;
                t.ColumnCount = columns.Length;
                foreach (float c in columns) t.ColumnStyles.Add(c < 1 ? new ColumnStyle(SizeType.Percent, c * 100F) : new ColumnStyle(SizeType.Absolute, c));
                t.RowCount = rows.Length;
                foreach (float r in rows) { t.RowStyles.Add(new RowStyle(SizeType.Absolute, r)); h += (int)r; }
                t.Size = new Size(w, h);
                this.xtraTabTax1.Controls.Add(t);
                return t;
            }
            void Put(TableLayoutPanel t, Control c, int col, int row, int colSpan = 1, int rowSpan = 1)
            {
                t.Controls.Add(c, col, row);
                if (colSpan > 1) t.SetColumnSpan(c, colSpan);
                if (rowSpan > 1) t.SetRowSpan(c, rowSpan);
            }
            // The e-mail cell: local part, "@", domain.
            PanelControl Email(PanelControl p, string name, TextEdit left, LabelControl at, TextEdit right, string leftName, string atName, string rightName)
            {
                Cell(p, name);
                Edit(left, leftName).SetBounds(2, 3, 130, 20);
                at.Name = atName;
                at.Text = "@";
                at.SetBounds(136, 6, 14, 14);
                Edit(right, rightName).SetBounds(152, 3, 130, 20);
                p.Controls.AddRange(new Control[] { left, at, right });
                return p;
            }

            // 
            // tlp1: how the invoice is written and its tax kind
            // 
            Table(this.tlp1, "tlp1", 5, 5, 735, new float[] { 90F, 0.65F, 0.35F }, new float[] { 30F, 28F });
            Put(this.tlp1, Head(this.lbGrWriteType_B, "lbGrWriteType_B", "작성방법"), 0, 0);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.BorderStyle = BorderStyles.NoBorder;
            this.panelControl3.Dock = DockStyle.Fill;
            this.panelControl3.Margin = Padding.Empty;
            Radio(this.radioWriteType, "radioWriteType", new RadioGroupItem(1, "직접 입력"), new RadioGroupItem(2, "전표에서 불러오기"));
            this.radioWriteType.Dock = DockStyle.None;
            this.radioWriteType.SetBounds(2, 2, 260, 24);
            Btn(this.btnSearchSell, "btnSearchSell", "전표 선택", 90, this.simpleButton1_Click).SetBounds(268, 3, 90, 22);
            this.Check_automoney.Name = "Check_automoney";
            this.Check_automoney.Text = "금액 자동계산";
            this.Check_automoney.SetBounds(370, 5, 130, 20);
            this.panelControl3.Controls.AddRange(new Control[] { this.radioWriteType, this.btnSearchSell, this.Check_automoney });
            Put(this.tlp1, this.panelControl3, 1, 0, 2);
            Put(this.tlp1, Head(this.lbGrBillType_B, "lbGrBillType_B", "과세구분"), 0, 1);
            // The values are the tax_option codes the register and the sending read (1 taxed, 2 taxed
            // with VAT included, 3 exempt invoice, 4 zero-rated); newTaxDataBind sets them as Int64.
            Radio(this.rgTaxType, "rgTaxType", new RadioGroupItem(1L, "부가세별도"), new RadioGroupItem(2L, "부가세포함"),
                new RadioGroupItem(3L, "면세"), new RadioGroupItem(4L, "영세율"));
            Put(this.tlp1, Cell(this.pcGrTaxType_B, "pcGrTaxType_B", this.rgTaxType), 1, 1);
            Radio(this.rgOtype, "rgOtype", new RadioGroupItem(1L, "정발행"), new RadioGroupItem(2L, "역발행"));
            Put(this.tlp1, Cell(this.pcGrTaxType_BR, "pcGrTaxType_BR", this.rgOtype), 2, 1);
            // 
            // tlpFix: amendment reason (edit mode "2" only)
            // 
            Table(this.tlpFix, "tlpFix", 5, 64, 735, new float[] { 90F, 1F }, new float[] { 28F });
            Put(this.tlpFix, Head(this.lbGrModify_B, "lbGrModify_B", "수정사유"), 0, 0);
            Cell(this.plGrModify_BR, "plGrModify_BR");
            this.cbeModify.Name = "cbeModify";
            this.cbeModify.SetBounds(2, 3, 220, 20);
            Edit(this.txtPreTaxNumber, "txtPreTaxNumber").SetBounds(230, 3, 200, 20);
            this.txtPreTaxNumber.Properties.ReadOnly = true;
            this.plGrModify_BR.Controls.AddRange(new Control[] { this.cbeModify, this.txtPreTaxNumber });
            Put(this.tlpFix, this.plGrModify_BR, 1, 0);
            this.tlpFix.Visible = false;
            // 
            // tlp2: supplier (공급자)
            // 
            float[] partyColumns = { 24F, 62F, 0.5F, 44F, 0.5F };
            float[] partyRows = { 28F, 28F, 28F, 28F, 28F };
            Table(this.tlp2, "tlp2", 5, 96, 365, partyColumns, partyRows);
            Put(this.tlp2, Head(this.lbTx_B, "lbTx_B", "공\r\n급\r\n자"), 0, 0, 1, 5);
            Put(this.tlp2, Head(this.lbTxRegNum, "lbTxRegNum", "등록번호"), 1, 0);
            Put(this.tlp2, Cell(this.pcTxRegNum, "pcTxRegNum", Edit(this.txtTxRegNum, "txtTxRegNum")), 2, 0, 3);
            Put(this.tlp2, Head(this.lbTxCustName, "lbTxCustName", "상호"), 1, 1);
            Put(this.tlp2, Cell(this.pcTxCustName, "pcTxCustName", Edit(this.txtTxCustName, "txtTxCustName"),
                Btn(this.btnTxCustSearch, "btnTxCustSearch", "…", 22, this.btnTxCustSearch_Click)), 2, 1);
            Put(this.tlp2, Head(this.lbTxRepName, "lbTxRepName", "성명"), 3, 1);
            Put(this.tlp2, Cell(this.pcTxRepName, "pcTxRepName", Edit(this.txtTxRepName, "txtTxRepName")), 4, 1);
            Put(this.tlp2, Head(this.lbTxAddress, "lbTxAddress", "사업장"), 1, 2);
            Put(this.tlp2, Cell(this.pcTxAddress, "pcTxAddress", Edit(this.txtTxAddress, "txtTxAddress"),
                Btn(this.btnTxAddressSearch, "btnTxAddressSearch", "주소", 40, this.btnTxAddressSearch_Click)), 2, 2, 3);
            Put(this.tlp2, Head(this.lbTxBizType, "lbTxBizType", "업태"), 1, 3);
            Put(this.tlp2, Cell(this.pcTxBizType, "pcTxBizType", Edit(this.txtTxBizType, "txtTxBizType")), 2, 3);
            Put(this.tlp2, Head(this.lbTxBizItem, "lbTxBizItem", "종목"), 3, 3);
            Put(this.tlp2, Cell(this.pcTxBizItem, "pcTxBizItem", Edit(this.txtTxBizItem, "txtTxBizItem")), 4, 3);
            Put(this.tlp2, Head(this.lbTxEmail_B, "lbTxEmail_B", "이메일"), 1, 4);
            Put(this.tlp2, Email(this.pcTxEmail_B, "pcTxEmail_B", this.txtTxEmail1, this.labelControl15, this.txtTxEmail2,
                "txtTxEmail1", "labelControl15", "txtTxEmail2"), 2, 4, 3);
            // 
            // tlp3: buyer (공급받는자)
            // 
            Table(this.tlp3, "tlp3", 375, 96, 365, partyColumns, partyRows);
            Put(this.tlp3, Head(this.lbRx_B, "lbRx_B", "공\r\n급\r\n받\r\n는\r\n자"), 0, 0, 1, 5);
            Put(this.tlp3, Head(this.lbRxRegNum, "lbRxRegNum", "등록번호"), 1, 0);
            Put(this.tlp3, Cell(this.pcRxRegNum_R, "pcRxRegNum_R", Edit(this.txtRxRegNum, "txtRxRegNum")), 2, 0, 3);
            Put(this.tlp3, Head(this.lbRxCustName, "lbRxCustName", "상호"), 1, 1);
            Put(this.tlp3, Cell(this.pcRxCustName, "pcRxCustName", Edit(this.txtRxCustName, "txtRxCustName"),
                Btn(this.btnRxCustSearch, "btnRxCustSearch", "…", 22, this.btnRxCustSearch_Click)), 2, 1);
            Put(this.tlp3, Head(this.lbRxRepName, "lbRxRepName", "성명"), 3, 1);
            Put(this.tlp3, Cell(this.pcRxRepName_R, "pcRxRepName_R", Edit(this.txtRxRepName, "txtRxRepName")), 4, 1);
            Put(this.tlp3, Head(this.lbRxAddress, "lbRxAddress", "사업장"), 1, 2);
            Put(this.tlp3, Cell(this.pcRxAddress_R, "pcRxAddress_R", Edit(this.txtRxAddress, "txtRxAddress"),
                Btn(this.btnRxAddressSearch, "btnRxAddressSearch", "주소", 40, this.btnRxAddressSearch_Click)), 2, 2, 3);
            Put(this.tlp3, Head(this.lbRxBizType, "lbRxBizType", "업태"), 1, 3);
            Put(this.tlp3, Cell(this.pcRxBizType, "pcRxBizType", Edit(this.txtRxBizType, "txtRxBizType")), 2, 3);
            Put(this.tlp3, Head(this.lbRxBizItem, "lbRxBizItem", "종목"), 3, 3);
            Put(this.tlp3, Cell(this.pcRxBizItem_R, "pcRxBizItem_R", Edit(this.txtRxBizItem, "txtRxBizItem")), 4, 3);
            Put(this.tlp3, Head(this.lbRxEmail_B, "lbRxEmail_B", "이메일"), 1, 4);
            Put(this.tlp3, Email(this.pcRxEmail_BR, "pcRxEmail_BR", this.txtRxEmail1, this.labelControl3, this.txtRxEmail2,
                "txtRxEmail1", "labelControl3", "txtRxEmail2"), 2, 4, 3);
            // 
            // tlp4: date, totals and memo
            // 
            Table(this.tlp4, "tlp4", 5, 242, 735, new float[] { 0.25F, 0.25F, 0.25F, 0.25F }, new float[] { 24F, 28F, 28F });
            Put(this.tlp4, Head(this.lbGrWriteDate, "lbGrWriteDate", "작성일자"), 0, 0);
            Put(this.tlp4, Head(this.lbGrSupplyAmt, "lbGrSupplyAmt", "공급가액"), 1, 0);
            Put(this.tlp4, Head(this.lbGrVatAmt, "lbGrVatAmt", "세액"), 2, 0);
            Put(this.tlp4, Head(this.lbGrTotalAmt, "lbGrTotalAmt", "합계금액"), 3, 0);
            this.dtWriteDate.Name = "dtWriteDate";
            this.dtWriteDate.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
            this.dtWriteDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.dtWriteDate.Properties.Mask.EditMask = "yyyy-MM-dd";
            this.dtWriteDate.EditValue = System.DateTime.Today;
            Put(this.tlp4, Cell(this.pcGrWriteDate, "pcGrWriteDate", this.dtWriteDate), 0, 1);
            Put(this.tlp4, Cell(this.pcGrSupplyAmt, "pcGrSupplyAmt", Spin(this.spSupplyAmt, "spSupplyAmt", false)), 1, 1);
            Put(this.tlp4, Cell(this.pcGrVatAmt_R, "pcGrVatAmt_R", Spin(this.spVatAmt, "spVatAmt", false)), 2, 1);
            Put(this.tlp4, Cell(this.pcGrTotalAmt, "pcGrTotalAmt", Spin(this.spTotalAmt, "spTotalAmt", false)), 3, 1);
            Put(this.tlp4, Head(this.lbGrMemo_B, "lbGrMemo_B", "비고"), 0, 2);
            Put(this.tlp4, Cell(this.pcGrMemo_BR, "pcGrMemo_BR", Edit(this.txtMemo, "txtMemo")), 1, 2, 2);
            Put(this.tlp4, Head(this.lbGrWarnning_B, "lbGrWarnning_B", "※ 품목을 입력하면 합계가 계산됩니다"), 3, 2);
            this.lbGrWarnning_B.ForeColor = Color.Red;
            // 
            // tlp5: four item lines
            // 
            Table(this.tlp5, "tlp5", 5, 326, 735, new float[] { 40F, 40F, 0.34F, 0.14F, 0.17F, 0.18F, 0.17F }, new float[] { 24F, 28F, 28F, 28F, 28F });
            Put(this.tlp5, Head(this.lbGrMonth, "lbGrMonth", "월"), 0, 0);
            Put(this.tlp5, Head(this.lbGrDay, "lbGrDay", "일"), 1, 0);
            Put(this.tlp5, Head(this.lbGrItem, "lbGrItem", "품목"), 2, 0);
            Put(this.tlp5, Head(this.lbGrQty, "lbGrQty", "수량"), 3, 0);
            Put(this.tlp5, Head(this.lbGrPrice, "lbGrPrice", "단가"), 4, 0);
            Put(this.tlp5, Head(this.lbGrDSupplyAmt, "lbGrDSupplyAmt", "공급가액"), 5, 0);
            Put(this.tlp5, Head(this.lbGrDSupplyAmt_R, "lbGrDSupplyAmt_R", "세액"), 6, 0);
            PanelControl[][] lineCells = {
                new[] { this.pcGrMonth1, this.pcGrDay1, this.pcGrItem1, this.pcGrQty1, this.pcGrPrice1, this.pcGrSupplyAmt1, this.pcGrVatAmt1_R },
                new[] { this.pcGrMonth2, this.pcGrDay2, this.pcGrItem2, this.pcGrQty2, this.pcGrPrice2, this.pcGrSupplyAmt2, this.pcGrVatAmt2_R },
                new[] { this.pcGrMonth3, this.pcGrDay3, this.pcGrItem3, this.pcGrQty3, this.pcGrPrice3, this.pcGrSupplyAmt3, this.pcGrVatAmt3_R },
                new[] { this.pcGrMonth4_B, this.pcGrDay4_B, this.pcGrItem4_B, this.pcGrQty_B, this.pcGrPrice4_B, this.pcGrSupplyAmt4_B, this.pcGrVatAmt4_BR } };
            string[][] lineCellNames = {
                new[] { "pcGrMonth1", "pcGrDay1", "pcGrItem1", "pcGrQty1", "pcGrPrice1", "pcGrSupplyAmt1", "pcGrVatAmt1_R" },
                new[] { "pcGrMonth2", "pcGrDay2", "pcGrItem2", "pcGrQty2", "pcGrPrice2", "pcGrSupplyAmt2", "pcGrVatAmt2_R" },
                new[] { "pcGrMonth3", "pcGrDay3", "pcGrItem3", "pcGrQty3", "pcGrPrice3", "pcGrSupplyAmt3", "pcGrVatAmt3_R" },
                new[] { "pcGrMonth4_B", "pcGrDay4_B", "pcGrItem4_B", "pcGrQty_B", "pcGrPrice4_B", "pcGrSupplyAmt4_B", "pcGrVatAmt4_BR" } };
            SpinEdit[] months = { this.spMonth1, this.spMonth2, this.spMonth3, this.spMonth4 };
            TextEdit[] days = { this.spDay1, this.spDay2, this.spDay3, this.spDay4 };
            TextEdit[] itemBoxes = { this.txtItem1, this.txtItem2, this.txtItem3, this.txtItem4 };
            SimpleButton[] searches = { this.btnSearchProducts1, this.btnSearchProducts2, this.btnSearchProducts3, this.btnSearchProducts4 };
            System.EventHandler[] searchClicks = { this.btnSearchProducts1_Click, this.btnSearchProducts2_Click, this.btnSearchProducts3_Click, this.btnSearchProducts4_Click };
            SpinEdit[] qtys = { this.spQty1, this.spQty2, this.spQty3, this.spQty4 };
            SpinEdit[] prices = { this.spUnitPrice1, this.spUnitPrice2, this.spUnitPrice3, this.spUnitPrice4 };
            SpinEdit[] supplies = { this.spItemSupplyAmt1, this.spItemSupplyAmt2, this.spItemSupplyAmt3, this.spItemSupplyAmt4 };
            SpinEdit[] vats = { this.spItemVatAmt1, this.spItemVatAmt2, this.spItemVatAmt3, this.spItemVatAmt4 };
            for (int i = 0; i < 4; i++)
            {
                string n = (i + 1).ToString();
                months[i].Name = "spMonth" + n;
                months[i].Properties.MinValue = 1;
                months[i].Properties.MaxValue = 12;
                months[i].Properties.EndInit();
                Edit(days[i], "spDay" + n).MaxLength = 2;
                Put(this.tlp5, Cell(lineCells[i][0], lineCellNames[i][0], months[i]), 0, i + 1);
                Put(this.tlp5, Cell(lineCells[i][1], lineCellNames[i][1], days[i]), 1, i + 1);
                Put(this.tlp5, Cell(lineCells[i][2], lineCellNames[i][2], Edit(itemBoxes[i], "txtItem" + n),
                    Btn(searches[i], "btnSearchProducts" + n, "…", 22, searchClicks[i])), 2, i + 1);
                Put(this.tlp5, Cell(lineCells[i][3], lineCellNames[i][3], Spin(qtys[i], "spQty" + n, true)), 3, i + 1);
                Put(this.tlp5, Cell(lineCells[i][4], lineCellNames[i][4], Spin(prices[i], "spUnitPrice" + n, true)), 4, i + 1);
                Put(this.tlp5, Cell(lineCells[i][5], lineCellNames[i][5], Spin(supplies[i], "spItemSupplyAmt" + n, true)), 5, i + 1);
                Put(this.tlp5, Cell(lineCells[i][6], lineCellNames[i][6], Spin(vats[i], "spItemVatAmt" + n, true)), 6, i + 1);
            }
            // 
            // tlp6: how it is paid, and whether the amount is received (영수) or claimed (청구)
            // 
            Table(this.tlp6, "tlp6", 5, 470, 735, new float[] { 0.18F, 0.18F, 0.18F, 0.18F, 0.28F }, new float[] { 24F, 28F });
            Put(this.tlp6, Head(this.lbGrCash, "lbGrCash", "현금"), 0, 0);
            Put(this.tlp6, Head(this.lbGrCheck, "lbGrCheck", "수표"), 1, 0);
            Put(this.tlp6, Head(this.lbGrBill, "lbGrBill", "어음"), 2, 0);
            Put(this.tlp6, Head(this.lbGrReceivable, "lbGrReceivable", "외상미수금"), 3, 0);
            Put(this.tlp6, Cell(this.pcGrCash_B, "pcGrCash_B", Edit(this.spCash, "spCash")), 0, 1);
            Put(this.tlp6, Cell(this.pcGrcheck_B, "pcGrcheck_B", Edit(this.spCheck, "spCheck")), 1, 1);
            Put(this.tlp6, Cell(this.pcGrBill_B, "pcGrBill_B", Edit(this.spBill, "spBill")), 2, 1);
            Put(this.tlp6, Cell(this.pcGrReceivable_B, "pcGrReceivable_B", Edit(this.spReceivable, "spReceivable")), 3, 1);
            foreach (TextEdit pay in new[] { this.spCash, this.spCheck, this.spBill, this.spReceivable })
                pay.TextAlign = HorizontalAlignment.Right;
            // pay_type 1 prints as 영수 and 2 as 청구; newTaxDataBind sets it as Int64.
            Radio(this.rgpay, "rgpay", new RadioGroupItem(1L, "영수"), new RadioGroupItem(2L, "청구"));
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "이 금액을";
            this.labelControl2.AutoSize = false;
            this.labelControl2.Dock = DockStyle.Left;
            this.labelControl2.Width = 64;
            this.labelControl2.TextAlign = ContentAlignment.MiddleCenter;
            Put(this.tlp6, Cell(this.pcGrReceivableType, "pcGrReceivableType", this.rgpay, this.labelControl2), 4, 0, 1, 2);
            this.labelControl2.Dock = DockStyle.Left;
            // 
            // webBrowserTx / webBrowserRx: the address lookup pages (NewTax_Load reads their result)
            // 
            this.webBrowserTx.Name = "webBrowserTx";
            this.webBrowserTx.SetBounds(5, 530, 1, 1);
            this.webBrowserTx.Visible = false;
            this.webBrowserRx.Name = "webBrowserRx";
            this.webBrowserRx.SetBounds(375, 530, 1, 1);
            this.webBrowserRx.Visible = false;
            this.xtraTabTax1.Controls.Add(this.webBrowserTx);
            this.xtraTabTax1.Controls.Add(this.webBrowserRx);
            // 
            // xtraTabControl1
            // 
            this.xtraTabTax1.Name = "xtraTabTax1";
            this.xtraTabTax1.Text = "세금계산서";
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.Dock = DockStyle.Fill;
            this.xtraTabControl1.TabPages.Add(this.xtraTabTax1);
            // 
            // panelControl1: buttons
            // 
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Height = 40;
            Btn(this.btnResendMail, "btnResendMail", "이메일 재전송", 100, this.btnResendMail_Click).SetBounds(8, 8, 100, 24);
            this.btnResendMail.Visible = false;
            Btn(this.btnClear, "btnClear", "초기화", 70, this.btnClear_Click).SetBounds(300, 8, 70, 24);
            Btn(this.Button_savego, "Button_savego", "저장후 새로작성(Ctrl+N)", 150, this.Button_savego_Click).SetBounds(376, 8, 150, 24);
            Btn(this.Button_save, "Button_save", "저장(Ctrl+S)", 100, this.Button_save_Click).SetBounds(532, 8, 100, 24);
            Btn(this.Button_cancel, "Button_cancel", "닫기(Esc)", 100, this.Button_cancel_Click).SetBounds(638, 8, 100, 24);
            this.panelControl1.Controls.AddRange(new Control[] { this.btnResendMail, this.btnClear, this.Button_savego, this.Button_save, this.Button_cancel });
            // 
            // wiring that must wait until every control exists (the handlers read several of them)
            // 
            this.rgTaxType.SelectedIndexChanged += new System.EventHandler(this.rgTaxType_SelectedIndexChanged);
            this.radioWriteType.EditValueChanged += new System.EventHandler(this.radioWriteType_EditValueChanged);
            this.Check_automoney.CheckedChanged += new System.EventHandler(this.Check_automoney_CheckedChanged);
            this.dtWriteDate.EditValueChanged += new System.EventHandler(this.dtWriteDate_DateTimeChanged);
            this.cbeModify.EditValueChanged += new System.EventHandler(this.cbeModify_EditValueChanged);
            // 
            // NewTax2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(752, 600);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.KeyPreview = true;
            this.Name = "NewTax2";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "세금계산서 발행";
            this.Load += new System.EventHandler(this.NewTax_Load);
            this.KeyDown += new KeyEventHandler(this.NewTax_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.NewTax_ResizeEnd);
            this.MouseUp += new MouseEventHandler(this.NewTax_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
