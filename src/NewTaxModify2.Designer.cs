using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;

namespace selvalin
{
    // Designer code of the amended tax invoice window (NewTaxModify2): one tab page per amendment
    // reason (the constructor keeps only the page of the chosen reason), each with its title, a
    // table that explains how that amendment is issued, the fields the save reads, and notes.
    partial class NewTaxModify2
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtcmodify1 = new XtraTabControl();
            this.page01 = new XtraTabPage();
            this.page02 = new XtraTabPage();
            this.page03 = new XtraTabPage();
            this.page04 = new XtraTabPage();
            this.page05 = new XtraTabPage();
            this.page06 = new XtraTabPage();
            this.Button_save = new SimpleButton();
            this.Button_cancel = new SimpleButton();
            // page01 (04 계약의 해제)
            this.panelControl1 = new PanelControl();
            this.pcGrTitle1_BR = new PanelControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelControl5 = new LabelControl();
            this.labelControl6 = new LabelControl();
            this.labelControl7 = new LabelControl();
            this.tlp1 = new TableLayoutPanel();
            this.lbGrMemo1 = new LabelControl();
            this.lbGrMemo2 = new LabelControl();
            this.lbGrMemo3 = new LabelControl();
            this.lbGrMemo4_R = new LabelControl();
            this.lbGrMemoText1_B = new LabelControl();
            this.lbGrMemoText2_B = new LabelControl();
            this.lbGrMemoText3_B = new LabelControl();
            this.lbGrMemoText4 = new LabelControl();
            this.tlpModify_01 = new TableLayoutPanel();
            this.lbGrmodify11 = new LabelControl();
            this.lbGrmodify12 = new LabelControl();
            this.lbGrmodify13 = new LabelControl();
            this.lbGrmodify14_B = new LabelControl();
            this.pcGrRegNum_R = new PanelControl();
            this.pcGrCustName_R = new PanelControl();
            this.pcGrAddress_R = new PanelControl();
            this.pcGrBizType_BR = new PanelControl();
            this.dtModify11 = new DateEdit();
            this.txtModifySupply1 = new TextEdit();
            this.txtModifyVat1 = new TextEdit();
            this.dtMonth12 = new DateEdit();
            this.pcGrMemo1_BR = new PanelControl();
            this.tableLayoutPanel17 = new TableLayoutPanel();
            this.labelControl20 = new LabelControl();
            this.labelControl21 = new LabelControl();
            this.labelControl22 = new LabelControl();
            // page02 (01 기재사항 착오 정정)
            this.panelControl2 = new PanelControl();
            this.pcGrTitle2_BR = new PanelControl();
            this.labelControl4 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.lcGrMemo21 = new LabelControl();
            this.lcGrMemo22 = new LabelControl();
            this.lcGrMemo23 = new LabelControl();
            this.lcGrMemo24 = new LabelControl();
            this.lcGrMemo25_R = new LabelControl();
            this.lcGrMemo26 = new LabelControl();
            this.lcGrMemo27_B = new LabelControl();
            this.lcGrMemo28_B = new LabelControl();
            this.lcGrMemo29_B = new LabelControl();
            this.lcGrMemo211_R = new LabelControl();
            this.lcGrMemo212_BR = new LabelControl();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel15 = new TableLayoutPanel();
            this.lbGrmodify25 = new LabelControl();
            this.lbGrmodify26 = new LabelControl();
            this.lbGrmodify27 = new LabelControl();
            this.pcGrModify25_R = new PanelControl();
            this.pcGrModify26_R = new PanelControl();
            this.pcGrModify27_R = new PanelControl();
            this.dtModify21 = new DateEdit();
            this.txtModifySupply21 = new TextEdit();
            this.txtModifyVat21 = new TextEdit();
            this.tableLayoutPanel6 = new TableLayoutPanel();
            this.lbGrmodify21 = new LabelControl();
            this.lbGrmodify22 = new LabelControl();
            this.lbGrmodify23_B = new LabelControl();
            this.lbGrmodify70_B = new LabelControl();
            this.pcGrModify21_R = new PanelControl();
            this.pcGrModify22_R = new PanelControl();
            this.pcGrModify23_R = new PanelControl();
            this.pcGrModify70_BR = new PanelControl();
            this.dtModify22 = new DateEdit();
            this.txtOname = new TextEdit();
            this.btnSearchOnames = new SimpleButton();
            this.txtprevOname = new TextEdit();
            this.labelControl42_BR = new LabelControl();
            this.pcGrMemo210_B = new PanelControl();
            this.tableLayoutPanel18 = new TableLayoutPanel();
            this.labelControl23 = new LabelControl();
            this.labelControl24 = new LabelControl();
            this.labelControl25 = new LabelControl();
            this.labelControl26 = new LabelControl();
            // page03 (02 공급가액 변동)
            this.panelControl3 = new PanelControl();
            this.pcGrTitle3_BR = new PanelControl();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.labelControl8 = new LabelControl();
            this.labelControl9 = new LabelControl();
            this.labelControl10 = new LabelControl();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.lbGrMemo31 = new LabelControl();
            this.lbGrMemo32 = new LabelControl();
            this.lbGrMemo33 = new LabelControl();
            this.lbGrMemo31_R = new LabelControl();
            this.lbGrMemo35_B = new LabelControl();
            this.lbGrMemo36_B = new LabelControl();
            this.lbGrMemo37_B = new LabelControl();
            this.tlpModify_02 = new TableLayoutPanel();
            this.lbGrmodify31 = new LabelControl();
            this.lbGrmodify32 = new LabelControl();
            this.lbGrmodify33 = new LabelControl();
            this.lbGrmodify34_B = new LabelControl();
            this.pcGrModify31_R = new PanelControl();
            this.pcGrModify32_R = new PanelControl();
            this.pcGrModify33_R = new PanelControl();
            this.pcGrModify34_BR = new PanelControl();
            this.dtModify31 = new DateEdit();
            this.dtModify32 = new DateEdit();
            this.txtModifySupply3 = new SpinEdit();
            this.txtModifyVat3 = new SpinEdit();
            this.pcGrMemo3_BR = new PanelControl();
            this.tableLayoutPanel19 = new TableLayoutPanel();
            this.labelControl27 = new LabelControl();
            this.labelControl28 = new LabelControl();
            this.labelControl29 = new LabelControl();
            this.labelControl30 = new LabelControl();
            // page04 (03 재화의 환입)
            this.panelControl8 = new PanelControl();
            this.pcGrTitle4_BR = new PanelControl();
            this.tableLayoutPanel7 = new TableLayoutPanel();
            this.labelControl11 = new LabelControl();
            this.labelControl12 = new LabelControl();
            this.labelControl13 = new LabelControl();
            this.tableLayoutPanel8 = new TableLayoutPanel();
            this.lbGrMemo41 = new LabelControl();
            this.lbGrMemo42 = new LabelControl();
            this.lbGrMemo43 = new LabelControl();
            this.lbGrMemo44_R = new LabelControl();
            this.lbGrMemo45_B = new LabelControl();
            this.lbGrMemo46_B = new LabelControl();
            this.lbGrMemo47_B = new LabelControl();
            this.tlpModify_03 = new TableLayoutPanel();
            this.lbGrmodify41 = new LabelControl();
            this.lbGrmodify42 = new LabelControl();
            this.lbGrmodify43 = new LabelControl();
            this.lbGrmodify44_B = new LabelControl();
            this.pcGrModify41_R = new PanelControl();
            this.pcGrModify42_R = new PanelControl();
            this.pcGrModify43_R = new PanelControl();
            this.pcGrModify44_BR = new PanelControl();
            this.dtModify41 = new DateEdit();
            this.dtModify42 = new DateEdit();
            this.txtModifySupply4 = new SpinEdit();
            this.txtModifyVat4 = new SpinEdit();
            this.pcGrMemo4_BR = new PanelControl();
            this.tableLayoutPanel20 = new TableLayoutPanel();
            this.labelControl31 = new LabelControl();
            this.labelControl32 = new LabelControl();
            this.labelControl33 = new LabelControl();
            this.labelControl34 = new LabelControl();
            // page05 (05 내국신용장 등 사후 개설)
            this.panelControl9 = new PanelControl();
            this.pcGrTitle5_BR = new PanelControl();
            this.tableLayoutPanel10 = new TableLayoutPanel();
            this.labelControl14 = new LabelControl();
            this.labelControl15 = new LabelControl();
            this.labelControl16 = new LabelControl();
            this.tableLayoutPanel11 = new TableLayoutPanel();
            this.lbGrMemo54 = new LabelControl();
            this.lbGrMemo55 = new LabelControl();
            this.lbGrMemo56 = new LabelControl();
            this.lbGrMemo57_R = new LabelControl();
            this.lbGrMemo49_B = new LabelControl();
            this.lbGrMemo50_B = new LabelControl();
            this.lbGrMemo51_B = new LabelControl();
            this.tableLayoutPanel9 = new TableLayoutPanel();
            this.lbGrmodify51 = new LabelControl();
            this.lbGrmodify52 = new LabelControl();
            this.lbGrmodify53 = new LabelControl();
            this.lbGrmodify54_B = new LabelControl();
            this.pCGrModify51_R = new PanelControl();
            this.pCGrModify52_R = new PanelControl();
            this.pCGrModify53_R = new PanelControl();
            this.pCGrModify54_BR = new PanelControl();
            this.dtModify51 = new DateEdit();
            this.dtModify52 = new DateEdit();
            this.txtModifySupply5 = new TextEdit();
            this.txtModifyVat5 = new TextEdit();
            this.tableLayoutPanel16 = new TableLayoutPanel();
            this.lbGrmodify55 = new LabelControl();
            this.lbGrmodify56_B = new LabelControl();
            this.pCGrModify55_R = new PanelControl();
            this.pCGrModify56_BR = new PanelControl();
            this.txtModifySupply52 = new TextEdit();
            this.dtModify53 = new DateEdit();
            this.pcGrMemo5_BR = new PanelControl();
            this.tableLayoutPanel21 = new TableLayoutPanel();
            this.labelControl1 = new LabelControl();
            this.labelControl35 = new LabelControl();
            this.labelControl36 = new LabelControl();
            this.labelControl37 = new LabelControl();
            // page06 (06 착오에 의한 이중발급)
            this.panelControl14 = new PanelControl();
            this.pcGrTitle6_BR = new PanelControl();
            this.tableLayoutPanel13 = new TableLayoutPanel();
            this.labelControl17 = new LabelControl();
            this.labelControl18 = new LabelControl();
            this.labelControl19 = new LabelControl();
            this.tableLayoutPanel14 = new TableLayoutPanel();
            this.lbGrMemo58 = new LabelControl();
            this.lbGrMemo59 = new LabelControl();
            this.lbGrMemo60 = new LabelControl();
            this.lbGrMemo61_R = new LabelControl();
            this.lbGrMemo62_B = new LabelControl();
            this.lbGrMemo63_B = new LabelControl();
            this.lbGrMemo65_BR = new LabelControl();
            this.tableLayoutPanel12 = new TableLayoutPanel();
            this.lbGrmodify61 = new LabelControl();
            this.lbGrmodify62 = new LabelControl();
            this.lbGrmodify63_B = new LabelControl();
            this.pCGrModify61_R = new PanelControl();
            this.pCGrModify62_R = new PanelControl();
            this.pCGrModify63_BR = new PanelControl();
            this.dtModify61 = new DateEdit();
            this.txtModifySupply6 = new TextEdit();
            this.txtModifyVat6 = new TextEdit();
            this.pcGrMemo6_B = new PanelControl();
            this.tableLayoutPanel22 = new TableLayoutPanel();
            this.labelControl38 = new LabelControl();
            this.labelControl39 = new LabelControl();
            this.labelControl40 = new LabelControl();
            this.labelControl41 = new LabelControl();
            this.SuspendLayout();

            Font gulim = new Font("굴림", 9F);
            Color cellBack = Color.FromArgb(245, 245, 245);
            const int width = 712;

            // --- local helpers ---
            // A bordered table cell label (BorderPaint draws it gray, as its name holds "Gr").
            LabelControl Head(LabelControl l, string name, string text, bool shaded = true)
            {
                l.Name = name;
                l.Text = text;
                l.AutoSizeMode = LabelAutoSizeMode.None;
                l.AutoSize = false;
                l.Dock = DockStyle.Fill;
                l.Margin = Padding.Empty;
                l.Padding = new Padding(4, 0, 4, 0);
                l.TextAlign = shaded ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                l.Font = gulim;
                if (shaded) l.BackColor = cellBack;
                l.Paint += new PaintEventHandler(this.BorderPaint);
                return l;
            }
            // A plain line of text (title and note lines), without border.
            LabelControl Line(LabelControl l, string name, string text)
            {
                l.Name = name;
                l.Text = text;
                l.AutoSizeMode = LabelAutoSizeMode.None;
                l.AutoSize = false;
                l.Dock = DockStyle.Fill;
                l.Margin = Padding.Empty;
                l.TextAlign = ContentAlignment.MiddleLeft;
                l.Font = gulim;
                return l;
            }
            // A value cell: the first control fills it, the others dock right.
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
            TableLayoutPanel Table(TableLayoutPanel t, string name, float[] columns, int rows, int rowHeight)
            {
                t.Name = name;
                t.Margin = Padding.Empty;
                t.ColumnCount = columns.Length;
                foreach (float c in columns) t.ColumnStyles.Add(c < 1 ? new ColumnStyle(SizeType.Percent, c * 100F) : new ColumnStyle(SizeType.Absolute, c));
                t.RowCount = rows;
                for (int r = 0; r < rows; r++) t.RowStyles.Add(new RowStyle(SizeType.Absolute, rowHeight));
                t.Size = new Size(width, rows * rowHeight);
                return t;
            }
            // Cells of one table row, left to right; a null repeats the previous cell over one more column.
            void Row(TableLayoutPanel t, int row, params Control[] cells)
            {
                Control last = null;
                for (int col = 0; col < cells.Length; col++)
                {
                    if (cells[col] == null) { t.SetColumnSpan(last, t.GetColumnSpan(last) + 1); continue; }
                    t.Controls.Add(cells[col], col, row);
                    last = cells[col];
                }
            }
            // Places a block under the previous one on a page panel.
            void Stack(Control parent, Control c, ref int top)
            {
                c.Location = new Point(8, top);
                c.Width = width;
                parent.Controls.Add(c);
                top += c.Height + 8;
            }
            DateEdit Date(DateEdit d, string name, bool editable)
            {
                d.Name = name;
                d.Properties.DisplayFormat.FormatString = "yyyy-MM-dd";
                d.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                d.Properties.Mask.EditMask = "yyyy-MM-dd";
                d.Enabled = editable;
                return d;
            }
            TextEdit Amount(TextEdit t, string name)
            {
                t.Name = name;
                t.Properties.ReadOnly = true;
                t.TextAlign = HorizontalAlignment.Right;
                return t;
            }
            SpinEdit Spin(SpinEdit s, string name)
            {
                s.Name = name;
                s.Properties.Mask.EditMask = "n0";
                s.Properties.DisplayFormat.FormatString = "n0";
                s.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                s.Properties.EndInit();
                return s;
            }
            // The title strip of a page: "수정사유", the reason, and how it is issued.
            PanelControl Title(PanelControl p, string name, TableLayoutPanel t, string tableName, LabelControl a, string aName,
                LabelControl b, string bName, LabelControl c, string cName, string reason, string how)
            {
                p.Name = name;
                p.Height = 30;
                p.BorderStyle = BorderStyles.NoBorder;
                p.Paint += new PaintEventHandler(this.BorderPaint);
                Table(t, tableName, new float[] { 80F, 160F, 1F }, 1, 28);
                t.Dock = DockStyle.Fill;
                Row(t, 0, Line(a, aName, "수정사유"), Line(b, bName, reason), Line(c, cName, how));
                b.Font = new Font("굴림", 9F, FontStyle.Bold);
                p.Controls.Add(t);
                return p;
            }
            // The notes under the fields, one line each.
            PanelControl Notes(PanelControl p, string name, TableLayoutPanel t, string tableName, LabelControl[] lines, string[] lineNames, string[] texts)
            {
                p.Name = name;
                p.BorderStyle = BorderStyles.NoBorder;
                p.Paint += new PaintEventHandler(this.BorderPaint);
                Table(t, tableName, new float[] { 1F }, lines.Length, 20);
                t.Dock = DockStyle.Fill;
                t.Padding = new Padding(4, 2, 4, 2);
                for (int i = 0; i < lines.Length; i++) Row(t, i, Line(lines[i], lineNames[i], texts[i]));
                p.Height = lines.Length * 20 + 6;
                p.Controls.Add(t);
                return p;
            }
            PanelControl Page(XtraTabPage page, string pageName, string text, PanelControl panel, string panelName)
            {
                page.Name = pageName;
                page.Text = text;
                panel.Name = panelName;
                panel.BorderStyle = BorderStyles.NoBorder;
                panel.Dock = DockStyle.Fill;
                page.Controls.Add(panel);
                return panel;
            }
            float[] memoColumns = { 0.2F, 0.2F, 0.25F, 0.35F };
            float[] fieldColumns = { 150F, 1F };
            int y;

            // 
            // page01: 계약의 해제 (mode "04")
            // 
            Page(this.page01, "page01", "계약의 해제", this.panelControl1, "panelControl1");
            y = 8;
            Stack(this.panelControl1, Title(this.pcGrTitle1_BR, "pcGrTitle1_BR", this.tableLayoutPanel1, "tableLayoutPanel1",
                this.labelControl5, "labelControl5", this.labelControl6, "labelControl6", this.labelControl7, "labelControl7",
                "계약의 해제", "계약이 해제된 날을 작성일자로 부(-)의 세금계산서 1장을 발급합니다."), ref y);
            Table(this.tlp1, "tlp1", memoColumns, 2, 28);
            Row(this.tlp1, 0, Head(this.lbGrMemo1, "lbGrMemo1", "발급사유"), Head(this.lbGrMemo2, "lbGrMemo2", "작성일자"),
                Head(this.lbGrMemo3, "lbGrMemo3", "발급매수"), Head(this.lbGrMemo4_R, "lbGrMemo4_R", "비고"));
            Row(this.tlp1, 1, Head(this.lbGrMemoText1_B, "lbGrMemoText1_B", "계약의 해제", false), Head(this.lbGrMemoText2_B, "lbGrMemoText2_B", "계약해제일", false),
                Head(this.lbGrMemoText3_B, "lbGrMemoText3_B", "부(-)의 세금계산서 1장", false), Head(this.lbGrMemoText4, "lbGrMemoText4", "비고란에 당초 작성일자 기재", false));
            Stack(this.panelControl1, this.tlp1, ref y);
            Table(this.tlpModify_01, "tlpModify_01", fieldColumns, 4, 28);
            Row(this.tlpModify_01, 0, Head(this.lbGrmodify11, "lbGrmodify11", "당초 작성일자"), Cell(this.pcGrRegNum_R, "pcGrRegNum_R", Date(this.dtModify11, "dtModify11", false)));
            Row(this.tlpModify_01, 1, Head(this.lbGrmodify12, "lbGrmodify12", "당초 공급가액"), Cell(this.pcGrCustName_R, "pcGrCustName_R", Amount(this.txtModifySupply1, "txtModifySupply1")));
            Row(this.tlpModify_01, 2, Head(this.lbGrmodify13, "lbGrmodify13", "당초 세액"), Cell(this.pcGrAddress_R, "pcGrAddress_R", Amount(this.txtModifyVat1, "txtModifyVat1")));
            Row(this.tlpModify_01, 3, Head(this.lbGrmodify14_B, "lbGrmodify14_B", "계약해제일"), Cell(this.pcGrBizType_BR, "pcGrBizType_BR", Date(this.dtMonth12, "dtMonth12", true)));
            Stack(this.panelControl1, this.tlpModify_01, ref y);
            Stack(this.panelControl1, Notes(this.pcGrMemo1_BR, "pcGrMemo1_BR", this.tableLayoutPanel17, "tableLayoutPanel17",
                new[] { this.labelControl20, this.labelControl21, this.labelControl22 },
                new[] { "labelControl20", "labelControl21", "labelControl22" },
                new[] { "※ 당초 세금계산서의 공급가액과 세액 전체가 부(-)로 발급됩니다.",
                        "※ 작성일자는 계약해제일이며, 비고란에 당초 작성일자가 기재됩니다.",
                        "※ 저장 후 열리는 수정세금계산서를 확인하고 전송하십시요." }), ref y);
            // 
            // page02: 기재사항 착오 정정 (mode "01")
            // 
            Page(this.page02, "page02", "기재사항 착오 정정", this.panelControl2, "panelControl2");
            y = 8;
            this.pcGrTitle2_BR.Name = "pcGrTitle2_BR";
            this.pcGrTitle2_BR.Height = 30;
            this.pcGrTitle2_BR.BorderStyle = BorderStyles.NoBorder;
            this.pcGrTitle2_BR.Paint += new PaintEventHandler(this.BorderPaint);
            Line(this.labelControl3, "labelControl3", "당초분은 부(-)로, 바르게 고친 내용은 정(+)으로 각 1장씩 발급합니다.");
            Line(this.labelControl2, "labelControl2", "기재사항 착오 정정").Dock = DockStyle.Left;
            this.labelControl2.Width = 160;
            this.labelControl2.Font = new Font("굴림", 9F, FontStyle.Bold);
            Line(this.labelControl4, "labelControl4", "수정사유").Dock = DockStyle.Left;
            this.labelControl4.Width = 80;
            this.pcGrTitle2_BR.Controls.AddRange(new Control[] { this.labelControl3, this.labelControl2, this.labelControl4 });
            Stack(this.panelControl2, this.pcGrTitle2_BR, ref y);
            Table(this.tableLayoutPanel3, "tableLayoutPanel3", memoColumns, 3, 28);
            Row(this.tableLayoutPanel3, 0, Head(this.lcGrMemo21, "lcGrMemo21", "발급사유"), Head(this.lcGrMemo22, "lcGrMemo22", "작성일자"),
                Head(this.lcGrMemo23, "lcGrMemo23", "발급매수"), Head(this.lcGrMemo25_R, "lcGrMemo25_R", "비고"));
            Row(this.tableLayoutPanel3, 1, Head(this.lcGrMemo24, "lcGrMemo24", "당초분 취소", false), Head(this.lcGrMemo26, "lcGrMemo26", "당초 작성일자", false),
                Head(this.lcGrMemo27_B, "lcGrMemo27_B", "부(-)의 세금계산서 1장", false), Head(this.lcGrMemo211_R, "lcGrMemo211_R", "당초 내용 전체를 부(-)로", false));
            Row(this.tableLayoutPanel3, 2, Head(this.lcGrMemo28_B, "lcGrMemo28_B", "정정분 발급", false), Head(this.lcGrMemo29_B, "lcGrMemo29_B", "정정 작성일자", false),
                Head(this.lcGrMemo212_BR, "lcGrMemo212_BR", "정(+)의 세금계산서 1장, 비고란에 당초 작성일자 기재", false), null);
            Stack(this.panelControl2, this.tableLayoutPanel3, ref y);
            // tableLayoutPanel2 holds the original (left) and the corrected (right) fields side by side.
            Table(this.tableLayoutPanel2, "tableLayoutPanel2", new float[] { 0.5F, 0.5F }, 1, 112);
            Table(this.tableLayoutPanel15, "tableLayoutPanel15", new float[] { 110F, 1F }, 3, 28);
            this.tableLayoutPanel15.Dock = DockStyle.Top;
            Row(this.tableLayoutPanel15, 0, Head(this.lbGrmodify25, "lbGrmodify25", "당초 작성일자"), Cell(this.pcGrModify25_R, "pcGrModify25_R", Date(this.dtModify21, "dtModify21", false)));
            Row(this.tableLayoutPanel15, 1, Head(this.lbGrmodify26, "lbGrmodify26", "당초 공급가액"), Cell(this.pcGrModify26_R, "pcGrModify26_R", Amount(this.txtModifySupply21, "txtModifySupply21")));
            Row(this.tableLayoutPanel15, 2, Head(this.lbGrmodify27, "lbGrmodify27", "당초 세액"), Cell(this.pcGrModify27_R, "pcGrModify27_R", Amount(this.txtModifyVat21, "txtModifyVat21")));
            Table(this.tableLayoutPanel6, "tableLayoutPanel6", new float[] { 110F, 1F }, 4, 28);
            this.tableLayoutPanel6.Dock = DockStyle.Top;
            this.txtOname.Name = "txtOname";
            this.txtOname.Properties.ReadOnly = true;
            this.btnSearchOnames.Name = "btnSearchOnames";
            this.btnSearchOnames.Text = "찾기";
            this.btnSearchOnames.Width = 50;
            this.btnSearchOnames.Click += new System.EventHandler(this.btnSearchOnames_Click);
            this.txtprevOname.Name = "txtprevOname";
            this.txtprevOname.Properties.ReadOnly = true;
            Row(this.tableLayoutPanel6, 0, Head(this.lbGrmodify21, "lbGrmodify21", "정정 작성일자"), Cell(this.pcGrModify21_R, "pcGrModify21_R", Date(this.dtModify22, "dtModify22", true)));
            Row(this.tableLayoutPanel6, 1, Head(this.lbGrmodify22, "lbGrmodify22", "공급받는자"), Cell(this.pcGrModify22_R, "pcGrModify22_R", this.txtOname, this.btnSearchOnames));
            Row(this.tableLayoutPanel6, 2, Head(this.lbGrmodify23_B, "lbGrmodify23_B", "당초 공급받는자"), Cell(this.pcGrModify23_R, "pcGrModify23_R", this.txtprevOname));
            Row(this.tableLayoutPanel6, 3, Head(this.lbGrmodify70_B, "lbGrmodify70_B", "안내"), Cell(this.pcGrModify70_BR, "pcGrModify70_BR",
                Line(this.labelControl42_BR, "labelControl42_BR", "공급받는자를 바꾸려면 '찾기'를 누르십시요.")));
            Row(this.tableLayoutPanel2, 0, this.tableLayoutPanel15, this.tableLayoutPanel6);
            Stack(this.panelControl2, this.tableLayoutPanel2, ref y);
            Stack(this.panelControl2, Notes(this.pcGrMemo210_B, "pcGrMemo210_B", this.tableLayoutPanel18, "tableLayoutPanel18",
                new[] { this.labelControl23, this.labelControl24, this.labelControl25, this.labelControl26 },
                new[] { "labelControl23", "labelControl24", "labelControl25", "labelControl26" },
                new[] { "※ 1번 부(-)수정계산서는 당초 세금계산서를 그대로 취소합니다.",
                        "※ 2번 정(+)수정계산서는 당초 내용을 복사하여 만들어지며, 저장 후 품목과 금액을 바르게 고치십시요.",
                        "※ 공급받는자가 바뀐 경우 새 거래처를 선택하면 2번 계산서에 반영됩니다.",
                        "※ 두 장 모두 확인한 뒤 함께 전송하십시요." }), ref y);
            // 
            // page03: 공급가액의 변동 (mode "02")
            // 
            Page(this.page03, "page03", "공급가액 변동", this.panelControl3, "panelControl3");
            y = 8;
            Stack(this.panelControl3, Title(this.pcGrTitle3_BR, "pcGrTitle3_BR", this.tableLayoutPanel4, "tableLayoutPanel4",
                this.labelControl8, "labelControl8", this.labelControl9, "labelControl9", this.labelControl10, "labelControl10",
                "공급가액의 변동", "변동된 금액만큼 정(+) 또는 부(-)의 세금계산서 1장을 발급합니다."), ref y);
            Table(this.tableLayoutPanel5, "tableLayoutPanel5", memoColumns, 2, 28);
            Row(this.tableLayoutPanel5, 0, Head(this.lbGrMemo31, "lbGrMemo31", "발급사유"), Head(this.lbGrMemo32, "lbGrMemo32", "작성일자"),
                Head(this.lbGrMemo33, "lbGrMemo33", "발급매수"), Head(this.lbGrMemo31_R, "lbGrMemo31_R", "비고"));
            Row(this.tableLayoutPanel5, 1, Head(this.lbGrMemo35_B, "lbGrMemo35_B", "공급가액 변동", false), Head(this.lbGrMemo36_B, "lbGrMemo36_B", "변동사유 발생일", false),
                Head(this.lbGrMemo37_B, "lbGrMemo37_B", "증감분만 정(+) 또는 부(-)의 세금계산서 1장", false), null);
            Stack(this.panelControl3, this.tableLayoutPanel5, ref y);
            Table(this.tlpModify_02, "tlpModify_02", fieldColumns, 4, 28);
            Row(this.tlpModify_02, 0, Head(this.lbGrmodify31, "lbGrmodify31", "당초 작성일자"), Cell(this.pcGrModify31_R, "pcGrModify31_R", Date(this.dtModify31, "dtModify31", false)));
            Row(this.tlpModify_02, 1, Head(this.lbGrmodify32, "lbGrmodify32", "변동일자"), Cell(this.pcGrModify32_R, "pcGrModify32_R", Date(this.dtModify32, "dtModify32", true)));
            Row(this.tlpModify_02, 2, Head(this.lbGrmodify33, "lbGrmodify33", "변동 공급가액(증감)"), Cell(this.pcGrModify33_R, "pcGrModify33_R", Spin(this.txtModifySupply3, "txtModifySupply3")));
            Row(this.tlpModify_02, 3, Head(this.lbGrmodify34_B, "lbGrmodify34_B", "변동 세액(증감)"), Cell(this.pcGrModify34_BR, "pcGrModify34_BR", Spin(this.txtModifyVat3, "txtModifyVat3")));
            this.txtModifySupply3.EditValueChanged += new System.EventHandler(this.txtModifySupply3_TextChanged);
            Stack(this.panelControl3, this.tlpModify_02, ref y);
            Stack(this.panelControl3, Notes(this.pcGrMemo3_BR, "pcGrMemo3_BR", this.tableLayoutPanel19, "tableLayoutPanel19",
                new[] { this.labelControl27, this.labelControl28, this.labelControl29, this.labelControl30 },
                new[] { "labelControl27", "labelControl28", "labelControl29", "labelControl30" },
                new[] { "※ 늘어난 금액은 양수로, 줄어든 금액은 음수(-)로 입력하십시요.",
                        "※ 세액은 공급가액을 입력하면 당초 세율로 계산됩니다.",
                        "※ 작성일자는 변동사유가 발생한 날입니다.",
                        "※ 비고란에 당초 작성일자가 기재됩니다." }), ref y);
            // 
            // page04: 재화의 환입 (mode "03")
            // 
            Page(this.page04, "page04", "재화의 환입", this.panelControl8, "panelControl8");
            y = 8;
            Stack(this.panelControl8, Title(this.pcGrTitle4_BR, "pcGrTitle4_BR", this.tableLayoutPanel7, "tableLayoutPanel7",
                this.labelControl11, "labelControl11", this.labelControl12, "labelControl12", this.labelControl13, "labelControl13",
                "재화의 환입", "환입된 금액만큼 부(-)의 세금계산서 1장을 발급합니다."), ref y);
            Table(this.tableLayoutPanel8, "tableLayoutPanel8", memoColumns, 2, 28);
            Row(this.tableLayoutPanel8, 0, Head(this.lbGrMemo41, "lbGrMemo41", "발급사유"), Head(this.lbGrMemo42, "lbGrMemo42", "작성일자"),
                Head(this.lbGrMemo43, "lbGrMemo43", "발급매수"), Head(this.lbGrMemo44_R, "lbGrMemo44_R", "비고"));
            Row(this.tableLayoutPanel8, 1, Head(this.lbGrMemo45_B, "lbGrMemo45_B", "재화의 환입", false), Head(this.lbGrMemo46_B, "lbGrMemo46_B", "환입된 날", false),
                Head(this.lbGrMemo47_B, "lbGrMemo47_B", "환입 금액만큼 부(-)의 세금계산서 1장", false), null);
            Stack(this.panelControl8, this.tableLayoutPanel8, ref y);
            Table(this.tlpModify_03, "tlpModify_03", fieldColumns, 4, 28);
            Row(this.tlpModify_03, 0, Head(this.lbGrmodify41, "lbGrmodify41", "당초 작성일자"), Cell(this.pcGrModify41_R, "pcGrModify41_R", Date(this.dtModify41, "dtModify41", false)));
            Row(this.tlpModify_03, 1, Head(this.lbGrmodify42, "lbGrmodify42", "환입일자"), Cell(this.pcGrModify42_R, "pcGrModify42_R", Date(this.dtModify42, "dtModify42", true)));
            Row(this.tlpModify_03, 2, Head(this.lbGrmodify43, "lbGrmodify43", "환입 공급가액"), Cell(this.pcGrModify43_R, "pcGrModify43_R", Spin(this.txtModifySupply4, "txtModifySupply4")));
            Row(this.tlpModify_03, 3, Head(this.lbGrmodify44_B, "lbGrmodify44_B", "환입 세액"), Cell(this.pcGrModify44_BR, "pcGrModify44_BR", Spin(this.txtModifyVat4, "txtModifyVat4")));
            Stack(this.panelControl8, this.tlpModify_03, ref y);
            Stack(this.panelControl8, Notes(this.pcGrMemo4_BR, "pcGrMemo4_BR", this.tableLayoutPanel20, "tableLayoutPanel20",
                new[] { this.labelControl31, this.labelControl32, this.labelControl33, this.labelControl34 },
                new[] { "labelControl31", "labelControl32", "labelControl33", "labelControl34" },
                new[] { "※ 환입된 금액을 양수로 입력하면 부(-)로 발급됩니다.",
                        "※ 작성일자는 재화가 환입된 날입니다.",
                        "※ 비고란에 당초 작성일자가 기재됩니다.",
                        "※ 저장 후 열리는 수정세금계산서를 확인하고 전송하십시요." }), ref y);
            // 
            // page05: 내국신용장 등 사후 개설 (mode "05")
            // 
            Page(this.page05, "page05", "내국신용장 사후개설", this.panelControl9, "panelControl9");
            y = 8;
            Stack(this.panelControl9, Title(this.pcGrTitle5_BR, "pcGrTitle5_BR", this.tableLayoutPanel10, "tableLayoutPanel10",
                this.labelControl14, "labelControl14", this.labelControl15, "labelControl15", this.labelControl16, "labelControl16",
                "내국신용장 등 사후 개설", "당초분 부(-) 1장과 영세율 정(+) 1장을 발급합니다."), ref y);
            Table(this.tableLayoutPanel11, "tableLayoutPanel11", memoColumns, 2, 28);
            Row(this.tableLayoutPanel11, 0, Head(this.lbGrMemo54, "lbGrMemo54", "발급사유"), Head(this.lbGrMemo55, "lbGrMemo55", "작성일자"),
                Head(this.lbGrMemo56, "lbGrMemo56", "발급매수"), Head(this.lbGrMemo57_R, "lbGrMemo57_R", "비고"));
            Row(this.tableLayoutPanel11, 1, Head(this.lbGrMemo49_B, "lbGrMemo49_B", "내국신용장 사후개설", false), Head(this.lbGrMemo50_B, "lbGrMemo50_B", "당초 작성일자", false),
                Head(this.lbGrMemo51_B, "lbGrMemo51_B", "부(-) 1장, 영세율 정(+) 1장 (비고란에 개설일 기재)", false), null);
            Stack(this.panelControl9, this.tableLayoutPanel11, ref y);
            Table(this.tableLayoutPanel9, "tableLayoutPanel9", fieldColumns, 4, 28);
            Row(this.tableLayoutPanel9, 0, Head(this.lbGrmodify51, "lbGrmodify51", "당초 작성일자"), Cell(this.pCGrModify51_R, "pCGrModify51_R", Date(this.dtModify51, "dtModify51", false)));
            Row(this.tableLayoutPanel9, 1, Head(this.lbGrmodify52, "lbGrmodify52", "내국신용장 개설일"), Cell(this.pCGrModify52_R, "pCGrModify52_R", Date(this.dtModify52, "dtModify52", true)));
            Row(this.tableLayoutPanel9, 2, Head(this.lbGrmodify53, "lbGrmodify53", "당초 공급가액"), Cell(this.pCGrModify53_R, "pCGrModify53_R", Amount(this.txtModifySupply5, "txtModifySupply5")));
            Row(this.tableLayoutPanel9, 3, Head(this.lbGrmodify54_B, "lbGrmodify54_B", "당초 세액"), Cell(this.pCGrModify54_BR, "pCGrModify54_BR", Amount(this.txtModifyVat5, "txtModifyVat5")));
            Stack(this.panelControl9, this.tableLayoutPanel9, ref y);
            Table(this.tableLayoutPanel16, "tableLayoutPanel16", fieldColumns, 2, 28);
            Row(this.tableLayoutPanel16, 0, Head(this.lbGrmodify55, "lbGrmodify55", "영세율 공급가액"), Cell(this.pCGrModify55_R, "pCGrModify55_R", Amount(this.txtModifySupply52, "txtModifySupply52")));
            Row(this.tableLayoutPanel16, 1, Head(this.lbGrmodify56_B, "lbGrmodify56_B", "영세율 작성일자"), Cell(this.pCGrModify56_BR, "pCGrModify56_BR", Date(this.dtModify53, "dtModify53", true)));
            Stack(this.panelControl9, this.tableLayoutPanel16, ref y);
            Stack(this.panelControl9, Notes(this.pcGrMemo5_BR, "pcGrMemo5_BR", this.tableLayoutPanel21, "tableLayoutPanel21",
                new[] { this.labelControl1, this.labelControl35, this.labelControl36, this.labelControl37 },
                new[] { "labelControl1", "labelControl35", "labelControl36", "labelControl37" },
                new[] { "※ 1번 부(-)수정계산서는 당초 세금계산서를 그대로 취소합니다.",
                        "※ 2번 정(+)수정계산서는 영세율로 발급되며 세액은 0원입니다.",
                        "※ 비고란에는 내국신용장 개설일이 기재됩니다.",
                        "※ 두 장 모두 확인한 뒤 함께 전송하십시요." }), ref y);
            // 
            // page06: 착오에 의한 이중발급 (mode "06")
            // 
            Page(this.page06, "page06", "착오에 의한 이중발급", this.panelControl14, "panelControl14");
            y = 8;
            Stack(this.panelControl14, Title(this.pcGrTitle6_BR, "pcGrTitle6_BR", this.tableLayoutPanel13, "tableLayoutPanel13",
                this.labelControl17, "labelControl17", this.labelControl18, "labelControl18", this.labelControl19, "labelControl19",
                "착오에 의한 이중발급", "잘못 발급한 세금계산서를 부(-)로 1장 발급하여 취소합니다."), ref y);
            Table(this.tableLayoutPanel14, "tableLayoutPanel14", memoColumns, 2, 28);
            Row(this.tableLayoutPanel14, 0, Head(this.lbGrMemo58, "lbGrMemo58", "발급사유"), Head(this.lbGrMemo59, "lbGrMemo59", "작성일자"),
                Head(this.lbGrMemo60, "lbGrMemo60", "발급매수"), Head(this.lbGrMemo61_R, "lbGrMemo61_R", "비고"));
            Row(this.tableLayoutPanel14, 1, Head(this.lbGrMemo62_B, "lbGrMemo62_B", "이중발급", false), Head(this.lbGrMemo63_B, "lbGrMemo63_B", "당초 작성일자", false),
                Head(this.lbGrMemo65_BR, "lbGrMemo65_BR", "부(-)의 세금계산서 1장", false), null);
            Stack(this.panelControl14, this.tableLayoutPanel14, ref y);
            Table(this.tableLayoutPanel12, "tableLayoutPanel12", fieldColumns, 3, 28);
            Row(this.tableLayoutPanel12, 0, Head(this.lbGrmodify61, "lbGrmodify61", "당초 작성일자"), Cell(this.pCGrModify61_R, "pCGrModify61_R", Date(this.dtModify61, "dtModify61", false)));
            Row(this.tableLayoutPanel12, 1, Head(this.lbGrmodify62, "lbGrmodify62", "당초 공급가액"), Cell(this.pCGrModify62_R, "pCGrModify62_R", Amount(this.txtModifySupply6, "txtModifySupply6")));
            Row(this.tableLayoutPanel12, 2, Head(this.lbGrmodify63_B, "lbGrmodify63_B", "당초 세액"), Cell(this.pCGrModify63_BR, "pCGrModify63_BR", Amount(this.txtModifyVat6, "txtModifyVat6")));
            Stack(this.panelControl14, this.tableLayoutPanel12, ref y);
            Stack(this.panelControl14, Notes(this.pcGrMemo6_B, "pcGrMemo6_B", this.tableLayoutPanel22, "tableLayoutPanel22",
                new[] { this.labelControl38, this.labelControl39, this.labelControl40, this.labelControl41 },
                new[] { "labelControl38", "labelControl39", "labelControl40", "labelControl41" },
                new[] { "※ 같은 거래에 두 번 발급한 세금계산서 가운데 하나를 취소합니다.",
                        "※ 작성일자는 당초 작성일자와 같습니다.",
                        "※ 당초 공급가액과 세액 전체가 부(-)로 발급됩니다.",
                        "※ 저장 후 열리는 수정세금계산서를 확인하고 전송하십시요." }), ref y);
            // 
            // xtcmodify1: every page; the constructor keeps the one of the chosen reason
            // 
            this.xtcmodify1.Name = "xtcmodify1";
            this.xtcmodify1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.xtcmodify1.SetBounds(6, 6, 732, 412);
            this.xtcmodify1.TabPages.AddRange(new System.Windows.Forms.TabPage[] { this.page01, this.page02, this.page03, this.page04, this.page05, this.page06 });
            // 
            // buttons
            // 
            this.Button_save.Name = "Button_save";
            this.Button_save.Text = "발행(저장)";
            this.Button_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_save.SetBounds(548, 426, 92, 26);
            this.Button_save.Click += new System.EventHandler(this.Button_save_Click);
            this.Button_cancel.Name = "Button_cancel";
            this.Button_cancel.Text = "취소(Esc)";
            this.Button_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_cancel.SetBounds(646, 426, 92, 26);
            this.Button_cancel.Click += new System.EventHandler(this.Button_cancel_Click);
            // 
            // NewTaxModify2
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(744, 460);
            this.Controls.Add(this.xtcmodify1);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_cancel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.KeyPreview = true;
            this.Name = "NewTaxModify2";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "수정세금계산서 발행";
            this.Load += new System.EventHandler(this.NewTax_Load);
            this.KeyDown += new KeyEventHandler(this.NewTax_KeyDown);
            this.ResizeEnd += new System.EventHandler(this.NewTaxModify_ResizeEnd);
            this.MouseUp += new MouseEventHandler(this.NewTaxModify_MouseUp);
            this.ResumeLayout(false);
        }
    }
}
