namespace selvalin
{
    partial class rptSalaryList
    {
        #region Designer generated code

        /// <summary>
        /// 급여대장 report: the header (title, company, pay date, approval boxes and the column labels),
        /// one detail band per salary_personal row (two lines per employee: the upper line with the
        /// employee, the basic pay items and the insurance deductions, the lower one with the working days,
        /// the totals and the payment details), and the footer with the tax-free totals, the salary_sum rows
        /// (회사부담분, 총납부액, 급여성 총계), the grand total and the month's remarks. Cells named cellCost*,
        /// cellSum* and xrTableRowSum* are filled by the BeforePrint handlers in rptSalaryList.cs/.2.cs.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrTable9 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow15 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable11 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow17 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellCompanyNm = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSalaryDate = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable13 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow21 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell43 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell47 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell44 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow22 = new DevExpress.XtraReports.UI.XRTableRow();
            this.idx_ApprovalAproActivePartner = new DevExpress.XtraReports.UI.XRTableCell();
            this.idx_ApprovalActiveExec = new DevExpress.XtraReports.UI.XRTableCell();
            this.idx_ApprovalOfficer = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable18 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow23 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell138 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell139 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell140 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell141 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell142 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell143 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell144 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell146 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell147 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable19 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow24 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell36 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell39 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell40 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell41 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell42 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell46 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell45 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable8 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell53 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell54 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell55 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell56 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell57 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell58 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell68 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell69 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell71 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell72 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell73 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell96 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell97 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell99 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable7 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.colCostTop = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCost1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowCost1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellCost1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable14 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow16 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell29 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell30 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell31 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell32 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell33 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell35 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable3 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow28 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell62 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell64 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell63 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell65 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable5 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable4 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable16 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow19 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellCostValue1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable6 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow27 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell34 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell49 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell50 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell51 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell52 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell59 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell60 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell61 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable10 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable17 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow20 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellCostSum1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable21 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow25 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell114 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell115 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell116 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell117 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell118 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell119 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell120 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell122 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell123 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableSum1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowSum1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell103 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum1_1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum1_2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum1_3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum1_4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum1_5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum1_6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum1_7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum1_8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowSum2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell67 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum2_1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum2_2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum2_3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum2_4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum2_5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum2_6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum2_7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum2_8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowSum3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell100 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum3_1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum3_2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum3_3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum3_4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum3_5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum3_6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum3_7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum3_8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable15 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow18 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell37 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell38 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable12 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell27 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell28 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable20 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow30 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellSum1_total = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow31 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell170 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableSum2 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRowSum4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell98 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum4_9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowSum5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell126 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum5_9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRowSum6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell135 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellSum6_9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTable22 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow35 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell163 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCellTotal = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableBigo = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow26 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell48 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellBigo = new DevExpress.XtraReports.UI.XRTableCell();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableCost1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableSum1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableSum2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableBigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 40F;
            this.TopMargin.Name = "TopMargin";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable9,
            this.xrTable11,
            this.xrTable1,
            this.xrTable13,
            this.xrTable18,
            this.xrTable19,
            this.xrTable8,
            this.xrTable7,
            this.xrTableCost1,
            this.xrTable14});
            this.ReportHeader.HeightF = 190F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable3,
            this.xrTable5,
            this.xrTable4,
            this.xrTable2,
            this.xrTable16,
            this.xrTable6});
            this.Detail.HeightF = 40F;
            this.Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable10,
            this.xrTable17,
            this.xrTable21,
            this.xrTableSum1,
            this.xrTable15,
            this.xrTable12,
            this.xrTable20,
            this.xrTableSum2,
            this.xrTable22,
            this.xrTableBigo});
            this.ReportFooter.HeightF = 230F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 40F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // xrTable9
            // 
            this.xrTable9.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable9.Name = "xrTable9";
            this.xrTable9.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow15});
            this.xrTable9.StylePriority.UseFont = false;
            // 
            // xrTableRow15
            // 
            this.xrTableRow15.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellTitle});
            this.xrTableRow15.Name = "xrTableRow15";
            this.xrTableRow15.Weight = 1D;
            // 
            // cellTitle
            // 
            this.cellTitle.Font = new System.Drawing.Font("굴림", 16F, System.Drawing.FontStyle.Bold);
            this.cellTitle.StylePriority.UseFont = false;
            this.cellTitle.Name = "cellTitle";
            this.cellTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.cellTitle.StylePriority.UseTextAlignment = false;
            this.cellTitle.Text = "급여대장";
            this.cellTitle.Weight = 1D;
            // 
            // xrTable11
            // 
            this.xrTable11.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable11.Name = "xrTable11";
            this.xrTable11.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow17});
            this.xrTable11.StylePriority.UseFont = false;
            // 
            // xrTableRow17
            // 
            this.xrTableRow17.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellCompanyNm});
            this.xrTableRow17.Name = "xrTableRow17";
            this.xrTableRow17.Weight = 1D;
            // 
            // cellCompanyNm
            // 
            this.cellCompanyNm.Name = "cellCompanyNm";
            this.cellCompanyNm.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.cellCompanyNm.StylePriority.UseTextAlignment = false;
            this.cellCompanyNm.Text = "";
            this.cellCompanyNm.Weight = 1D;
            this.cellCompanyNm.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cellCompanyNm_BeforePrint);
            // 
            // xrTable1
            // 
            this.xrTable1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable1.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1});
            this.xrTable1.StylePriority.UseBorders = false;
            this.xrTable1.StylePriority.UseFont = false;
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell7,
            this.cellSalaryDate});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell7.StylePriority.UseBackColor = false;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell7.StylePriority.UseTextAlignment = false;
            this.xrTableCell7.Text = "지급일자";
            this.xrTableCell7.Weight = 1D;
            // 
            // cellSalaryDate
            // 
            this.cellSalaryDate.Name = "cellSalaryDate";
            this.cellSalaryDate.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.cellSalaryDate.StylePriority.UseTextAlignment = false;
            this.cellSalaryDate.Text = "";
            this.cellSalaryDate.Weight = 1D;
            // 
            // xrTable13
            // 
            this.xrTable13.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable13.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable13.Name = "xrTable13";
            this.xrTable13.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow21,
            this.xrTableRow22});
            this.xrTable13.StylePriority.UseBorders = false;
            this.xrTable13.StylePriority.UseFont = false;
            // 
            // xrTableRow21
            // 
            this.xrTableRow21.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell43,
            this.xrTableCell47,
            this.xrTableCell44});
            this.xrTableRow21.Name = "xrTableRow21";
            this.xrTableRow21.Weight = 1D;
            // 
            // xrTableCell43
            // 
            this.xrTableCell43.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell43.StylePriority.UseBackColor = false;
            this.xrTableCell43.Name = "xrTableCell43";
            this.xrTableCell43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell43.StylePriority.UseTextAlignment = false;
            this.xrTableCell43.Text = "담 당";
            this.xrTableCell43.Weight = 1D;
            // 
            // xrTableCell47
            // 
            this.xrTableCell47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell47.StylePriority.UseBackColor = false;
            this.xrTableCell47.Name = "xrTableCell47";
            this.xrTableCell47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell47.StylePriority.UseTextAlignment = false;
            this.xrTableCell47.Text = "검 토";
            this.xrTableCell47.Weight = 1D;
            // 
            // xrTableCell44
            // 
            this.xrTableCell44.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell44.StylePriority.UseBackColor = false;
            this.xrTableCell44.Name = "xrTableCell44";
            this.xrTableCell44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell44.StylePriority.UseTextAlignment = false;
            this.xrTableCell44.Text = "승 인";
            this.xrTableCell44.Weight = 1D;
            // 
            // xrTableRow22
            // 
            this.xrTableRow22.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.idx_ApprovalAproActivePartner,
            this.idx_ApprovalActiveExec,
            this.idx_ApprovalOfficer});
            this.xrTableRow22.Name = "xrTableRow22";
            this.xrTableRow22.Weight = 1D;
            // 
            // idx_ApprovalAproActivePartner
            // 
            this.idx_ApprovalAproActivePartner.Name = "idx_ApprovalAproActivePartner";
            this.idx_ApprovalAproActivePartner.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.idx_ApprovalAproActivePartner.StylePriority.UseTextAlignment = false;
            this.idx_ApprovalAproActivePartner.Text = "";
            this.idx_ApprovalAproActivePartner.Weight = 1D;
            // 
            // idx_ApprovalActiveExec
            // 
            this.idx_ApprovalActiveExec.Name = "idx_ApprovalActiveExec";
            this.idx_ApprovalActiveExec.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.idx_ApprovalActiveExec.StylePriority.UseTextAlignment = false;
            this.idx_ApprovalActiveExec.Text = "";
            this.idx_ApprovalActiveExec.Weight = 1D;
            // 
            // idx_ApprovalOfficer
            // 
            this.idx_ApprovalOfficer.Name = "idx_ApprovalOfficer";
            this.idx_ApprovalOfficer.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.idx_ApprovalOfficer.StylePriority.UseTextAlignment = false;
            this.idx_ApprovalOfficer.Text = "";
            this.idx_ApprovalOfficer.Weight = 1D;
            // 
            // xrTable18
            // 
            this.xrTable18.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable18.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable18.Name = "xrTable18";
            this.xrTable18.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow23});
            this.xrTable18.StylePriority.UseBorders = false;
            this.xrTable18.StylePriority.UseFont = false;
            // 
            // xrTableRow23
            // 
            this.xrTableRow23.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell138,
            this.xrTableCell139,
            this.xrTableCell140,
            this.xrTableCell141,
            this.xrTableCell142,
            this.xrTableCell143,
            this.xrTableCell144,
            this.xrTableCell146,
            this.xrTableCell147});
            this.xrTableRow23.Name = "xrTableRow23";
            this.xrTableRow23.Weight = 1D;
            // 
            // xrTableCell138
            // 
            this.xrTableCell138.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell138.StylePriority.UseBackColor = false;
            this.xrTableCell138.Name = "xrTableCell138";
            this.xrTableCell138.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell138.StylePriority.UseTextAlignment = false;
            this.xrTableCell138.Text = "사 원";
            this.xrTableCell138.Weight = 1D;
            // 
            // xrTableCell139
            // 
            this.xrTableCell139.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell139.StylePriority.UseBackColor = false;
            this.xrTableCell139.Name = "xrTableCell139";
            this.xrTableCell139.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell139.StylePriority.UseTextAlignment = false;
            this.xrTableCell139.Text = "근 무";
            this.xrTableCell139.Weight = 1D;
            // 
            // xrTableCell140
            // 
            this.xrTableCell140.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell140.StylePriority.UseBackColor = false;
            this.xrTableCell140.Name = "xrTableCell140";
            this.xrTableCell140.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell140.StylePriority.UseTextAlignment = false;
            this.xrTableCell140.Text = "지 급 내 역";
            this.xrTableCell140.Weight = 1D;
            // 
            // xrTableCell141
            // 
            this.xrTableCell141.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell141.StylePriority.UseBackColor = false;
            this.xrTableCell141.Name = "xrTableCell141";
            this.xrTableCell141.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell141.StylePriority.UseTextAlignment = false;
            this.xrTableCell141.Text = "비 과 세";
            this.xrTableCell141.Weight = 1D;
            // 
            // xrTableCell142
            // 
            this.xrTableCell142.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell142.StylePriority.UseBackColor = false;
            this.xrTableCell142.Name = "xrTableCell142";
            this.xrTableCell142.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell142.StylePriority.UseTextAlignment = false;
            this.xrTableCell142.Text = "공 제 내 역";
            this.xrTableCell142.Weight = 1D;
            // 
            // xrTableCell143
            // 
            this.xrTableCell143.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell143.StylePriority.UseBackColor = false;
            this.xrTableCell143.Name = "xrTableCell143";
            this.xrTableCell143.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell143.StylePriority.UseTextAlignment = false;
            this.xrTableCell143.Text = "차인지급액";
            this.xrTableCell143.Weight = 1D;
            // 
            // xrTableCell144
            // 
            this.xrTableCell144.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell144.StylePriority.UseBackColor = false;
            this.xrTableCell144.Name = "xrTableCell144";
            this.xrTableCell144.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell144.StylePriority.UseTextAlignment = false;
            this.xrTableCell144.Text = "지급정보";
            this.xrTableCell144.Weight = 1D;
            // 
            // xrTableCell146
            // 
            this.xrTableCell146.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell146.StylePriority.UseBackColor = false;
            this.xrTableCell146.Name = "xrTableCell146";
            this.xrTableCell146.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell146.StylePriority.UseTextAlignment = false;
            this.xrTableCell146.Text = "비 고";
            this.xrTableCell146.Weight = 1D;
            // 
            // xrTableCell147
            // 
            this.xrTableCell147.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell147.StylePriority.UseBackColor = false;
            this.xrTableCell147.Name = "xrTableCell147";
            this.xrTableCell147.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell147.StylePriority.UseTextAlignment = false;
            this.xrTableCell147.Text = "영수인";
            this.xrTableCell147.Weight = 1D;
            // 
            // xrTable19
            // 
            this.xrTable19.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable19.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable19.Name = "xrTable19";
            this.xrTable19.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow24});
            this.xrTable19.StylePriority.UseBorders = false;
            this.xrTable19.StylePriority.UseFont = false;
            // 
            // xrTableRow24
            // 
            this.xrTableRow24.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell21,
            this.xrTableCell23,
            this.xrTableCell24,
            this.xrTableCell25,
            this.xrTableCell36,
            this.xrTableCell39,
            this.xrTableCell40,
            this.xrTableCell41,
            this.xrTableCell42,
            this.xrTableCell46,
            this.xrTableCell45});
            this.xrTableRow24.Name = "xrTableRow24";
            this.xrTableRow24.Weight = 1D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell21.StylePriority.UseBackColor = false;
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell21.StylePriority.UseTextAlignment = false;
            this.xrTableCell21.Text = "사원코드";
            this.xrTableCell21.Weight = 1D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell23.StylePriority.UseBackColor = false;
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell23.StylePriority.UseTextAlignment = false;
            this.xrTableCell23.Text = "성 명";
            this.xrTableCell23.Weight = 1D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell24.StylePriority.UseBackColor = false;
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell24.StylePriority.UseTextAlignment = false;
            this.xrTableCell24.Text = "직 위";
            this.xrTableCell24.Weight = 1D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell25.StylePriority.UseBackColor = false;
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell25.StylePriority.UseTextAlignment = false;
            this.xrTableCell25.Text = "부 서";
            this.xrTableCell25.Weight = 1D;
            // 
            // xrTableCell36
            // 
            this.xrTableCell36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell36.StylePriority.UseBackColor = false;
            this.xrTableCell36.Name = "xrTableCell36";
            this.xrTableCell36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell36.StylePriority.UseTextAlignment = false;
            this.xrTableCell36.Text = "기본급";
            this.xrTableCell36.Weight = 1D;
            // 
            // xrTableCell39
            // 
            this.xrTableCell39.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell39.StylePriority.UseBackColor = false;
            this.xrTableCell39.Name = "xrTableCell39";
            this.xrTableCell39.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell39.StylePriority.UseTextAlignment = false;
            this.xrTableCell39.Text = "직책수당";
            this.xrTableCell39.Weight = 1D;
            // 
            // xrTableCell40
            // 
            this.xrTableCell40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell40.StylePriority.UseBackColor = false;
            this.xrTableCell40.Name = "xrTableCell40";
            this.xrTableCell40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell40.StylePriority.UseTextAlignment = false;
            this.xrTableCell40.Text = "연장수당";
            this.xrTableCell40.Weight = 1D;
            // 
            // xrTableCell41
            // 
            this.xrTableCell41.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell41.StylePriority.UseBackColor = false;
            this.xrTableCell41.Name = "xrTableCell41";
            this.xrTableCell41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell41.StylePriority.UseTextAlignment = false;
            this.xrTableCell41.Text = "야간수당";
            this.xrTableCell41.Weight = 1D;
            // 
            // xrTableCell42
            // 
            this.xrTableCell42.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell42.StylePriority.UseBackColor = false;
            this.xrTableCell42.Name = "xrTableCell42";
            this.xrTableCell42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell42.StylePriority.UseTextAlignment = false;
            this.xrTableCell42.Text = "휴일수당";
            this.xrTableCell42.Weight = 1D;
            // 
            // xrTableCell46
            // 
            this.xrTableCell46.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell46.StylePriority.UseBackColor = false;
            this.xrTableCell46.Name = "xrTableCell46";
            this.xrTableCell46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell46.StylePriority.UseTextAlignment = false;
            this.xrTableCell46.Text = "과세총액";
            this.xrTableCell46.Weight = 1D;
            // 
            // xrTableCell45
            // 
            this.xrTableCell45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell45.StylePriority.UseBackColor = false;
            this.xrTableCell45.Name = "xrTableCell45";
            this.xrTableCell45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell45.StylePriority.UseTextAlignment = false;
            this.xrTableCell45.Text = "영수인";
            this.xrTableCell45.Weight = 1D;
            // 
            // xrTable8
            // 
            this.xrTable8.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable8.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable8.Name = "xrTable8";
            this.xrTable8.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow11});
            this.xrTable8.StylePriority.UseBorders = false;
            this.xrTable8.StylePriority.UseFont = false;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell53,
            this.xrTableCell54,
            this.xrTableCell55,
            this.xrTableCell56,
            this.xrTableCell57,
            this.xrTableCell58,
            this.xrTableCell68,
            this.xrTableCell69,
            this.xrTableCell71,
            this.xrTableCell72,
            this.xrTableCell73,
            this.xrTableCell96,
            this.xrTableCell97,
            this.xrTableCell99});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 1D;
            // 
            // xrTableCell53
            // 
            this.xrTableCell53.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell53.StylePriority.UseBackColor = false;
            this.xrTableCell53.Name = "xrTableCell53";
            this.xrTableCell53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell53.StylePriority.UseTextAlignment = false;
            this.xrTableCell53.Text = "근무일수";
            this.xrTableCell53.Weight = 1D;
            // 
            // xrTableCell54
            // 
            this.xrTableCell54.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell54.StylePriority.UseBackColor = false;
            this.xrTableCell54.Name = "xrTableCell54";
            this.xrTableCell54.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell54.StylePriority.UseTextAlignment = false;
            this.xrTableCell54.Text = "연장근무";
            this.xrTableCell54.Weight = 1D;
            // 
            // xrTableCell55
            // 
            this.xrTableCell55.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell55.StylePriority.UseBackColor = false;
            this.xrTableCell55.Name = "xrTableCell55";
            this.xrTableCell55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell55.StylePriority.UseTextAlignment = false;
            this.xrTableCell55.Text = "야간근무";
            this.xrTableCell55.Weight = 1D;
            // 
            // xrTableCell56
            // 
            this.xrTableCell56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell56.StylePriority.UseBackColor = false;
            this.xrTableCell56.Name = "xrTableCell56";
            this.xrTableCell56.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell56.StylePriority.UseTextAlignment = false;
            this.xrTableCell56.Text = "휴일근무";
            this.xrTableCell56.Weight = 1D;
            // 
            // xrTableCell57
            // 
            this.xrTableCell57.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell57.StylePriority.UseBackColor = false;
            this.xrTableCell57.Name = "xrTableCell57";
            this.xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell57.StylePriority.UseTextAlignment = false;
            this.xrTableCell57.Text = "기타수당";
            this.xrTableCell57.Weight = 1D;
            // 
            // xrTableCell58
            // 
            this.xrTableCell58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell58.StylePriority.UseBackColor = false;
            this.xrTableCell58.Name = "xrTableCell58";
            this.xrTableCell58.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell58.StylePriority.UseTextAlignment = false;
            this.xrTableCell58.Text = "지급총액";
            this.xrTableCell58.Weight = 1D;
            // 
            // xrTableCell68
            // 
            this.xrTableCell68.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell68.StylePriority.UseBackColor = false;
            this.xrTableCell68.Name = "xrTableCell68";
            this.xrTableCell68.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell68.StylePriority.UseTextAlignment = false;
            this.xrTableCell68.Text = "산재보험";
            this.xrTableCell68.Weight = 1D;
            // 
            // xrTableCell69
            // 
            this.xrTableCell69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell69.StylePriority.UseBackColor = false;
            this.xrTableCell69.Name = "xrTableCell69";
            this.xrTableCell69.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell69.StylePriority.UseTextAlignment = false;
            this.xrTableCell69.Text = "기타공제";
            this.xrTableCell69.Weight = 1D;
            // 
            // xrTableCell71
            // 
            this.xrTableCell71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell71.StylePriority.UseBackColor = false;
            this.xrTableCell71.Name = "xrTableCell71";
            this.xrTableCell71.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell71.StylePriority.UseTextAlignment = false;
            this.xrTableCell71.Text = "공제총액";
            this.xrTableCell71.Weight = 1D;
            // 
            // xrTableCell72
            // 
            this.xrTableCell72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell72.StylePriority.UseBackColor = false;
            this.xrTableCell72.Name = "xrTableCell72";
            this.xrTableCell72.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell72.StylePriority.UseTextAlignment = false;
            this.xrTableCell72.Text = "차인지급액";
            this.xrTableCell72.Weight = 1D;
            // 
            // xrTableCell73
            // 
            this.xrTableCell73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell73.StylePriority.UseBackColor = false;
            this.xrTableCell73.Name = "xrTableCell73";
            this.xrTableCell73.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell73.StylePriority.UseTextAlignment = false;
            this.xrTableCell73.Text = "계좌";
            this.xrTableCell73.Weight = 1D;
            // 
            // xrTableCell96
            // 
            this.xrTableCell96.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell96.StylePriority.UseBackColor = false;
            this.xrTableCell96.Name = "xrTableCell96";
            this.xrTableCell96.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell96.StylePriority.UseTextAlignment = false;
            this.xrTableCell96.Text = "지급여부";
            this.xrTableCell96.Weight = 1D;
            // 
            // xrTableCell97
            // 
            this.xrTableCell97.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell97.StylePriority.UseBackColor = false;
            this.xrTableCell97.Name = "xrTableCell97";
            this.xrTableCell97.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell97.StylePriority.UseTextAlignment = false;
            this.xrTableCell97.Text = "메일전송";
            this.xrTableCell97.Weight = 1D;
            // 
            // xrTableCell99
            // 
            this.xrTableCell99.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell99.StylePriority.UseBackColor = false;
            this.xrTableCell99.Name = "xrTableCell99";
            this.xrTableCell99.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell99.StylePriority.UseTextAlignment = false;
            this.xrTableCell99.Text = "비고";
            this.xrTableCell99.Weight = 1D;
            // 
            // xrTable7
            // 
            this.xrTable7.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable7.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable7.Name = "xrTable7";
            this.xrTable7.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow9,
            this.xrTableRow10});
            this.xrTable7.StylePriority.UseBorders = false;
            this.xrTable7.StylePriority.UseFont = false;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.colCostTop});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 1D;
            // 
            // colCostTop
            // 
            this.colCostTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.colCostTop.StylePriority.UseBackColor = false;
            this.colCostTop.Name = "colCostTop";
            this.colCostTop.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.colCostTop.StylePriority.UseTextAlignment = false;
            this.colCostTop.Text = "비 과 세";
            this.colCostTop.Weight = 1D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell22});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 1D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell22.StylePriority.UseBackColor = false;
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell22.StylePriority.UseTextAlignment = false;
            this.xrTableCell22.Text = "";
            this.xrTableCell22.Weight = 1D;
            // 
            // xrTableCost1
            // 
            this.xrTableCost1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableCost1.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTableCost1.Name = "xrTableCost1";
            this.xrTableCost1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowCost1});
            this.xrTableCost1.StylePriority.UseBorders = false;
            this.xrTableCost1.StylePriority.UseFont = false;
            this.xrTableCost1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCost1_BeforePrint);
            // 
            // xrTableRowCost1
            // 
            this.xrTableRowCost1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellCost1});
            this.xrTableRowCost1.Name = "xrTableRowCost1";
            this.xrTableRowCost1.Weight = 1D;
            // 
            // cellCost1
            // 
            this.cellCost1.Font = new System.Drawing.Font("굴림", 5.5F);
            this.cellCost1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.cellCost1.StylePriority.UseFont = false;
            this.cellCost1.StylePriority.UsePadding = false;
            this.cellCost1.WordWrap = false;
            this.cellCost1.Name = "cellCost1";
            this.cellCost1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.cellCost1.StylePriority.UseTextAlignment = false;
            this.cellCost1.Text = "";
            this.cellCost1.Weight = 1.8400000000000003D;
            // 
            // xrTable14
            // 
            this.xrTable14.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable14.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable14.Name = "xrTable14";
            this.xrTable14.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow16});
            this.xrTable14.StylePriority.UseBorders = false;
            this.xrTable14.StylePriority.UseFont = false;
            // 
            // xrTableRow16
            // 
            this.xrTableRow16.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell29,
            this.xrTableCell30,
            this.xrTableCell31,
            this.xrTableCell32,
            this.xrTableCell33,
            this.xrTableCell35});
            this.xrTableRow16.Name = "xrTableRow16";
            this.xrTableRow16.Weight = 1D;
            // 
            // xrTableCell29
            // 
            this.xrTableCell29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell29.StylePriority.UseBackColor = false;
            this.xrTableCell29.Name = "xrTableCell29";
            this.xrTableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell29.StylePriority.UseTextAlignment = false;
            this.xrTableCell29.Text = "소득세";
            this.xrTableCell29.Weight = 1D;
            // 
            // xrTableCell30
            // 
            this.xrTableCell30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell30.StylePriority.UseBackColor = false;
            this.xrTableCell30.Name = "xrTableCell30";
            this.xrTableCell30.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell30.StylePriority.UseTextAlignment = false;
            this.xrTableCell30.Text = "지방소득세";
            this.xrTableCell30.Weight = 1D;
            // 
            // xrTableCell31
            // 
            this.xrTableCell31.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell31.StylePriority.UseBackColor = false;
            this.xrTableCell31.Name = "xrTableCell31";
            this.xrTableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell31.StylePriority.UseTextAlignment = false;
            this.xrTableCell31.Text = "건강보험";
            this.xrTableCell31.Weight = 1D;
            // 
            // xrTableCell32
            // 
            this.xrTableCell32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell32.StylePriority.UseBackColor = false;
            this.xrTableCell32.Name = "xrTableCell32";
            this.xrTableCell32.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell32.StylePriority.UseTextAlignment = false;
            this.xrTableCell32.Text = "장기요양";
            this.xrTableCell32.Weight = 1D;
            // 
            // xrTableCell33
            // 
            this.xrTableCell33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell33.StylePriority.UseBackColor = false;
            this.xrTableCell33.Name = "xrTableCell33";
            this.xrTableCell33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell33.StylePriority.UseTextAlignment = false;
            this.xrTableCell33.Text = "국민연금";
            this.xrTableCell33.Weight = 1D;
            // 
            // xrTableCell35
            // 
            this.xrTableCell35.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell35.StylePriority.UseBackColor = false;
            this.xrTableCell35.Name = "xrTableCell35";
            this.xrTableCell35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell35.StylePriority.UseTextAlignment = false;
            this.xrTableCell35.Text = "고용보험";
            this.xrTableCell35.Weight = 1D;
            // 
            // xrTable3
            // 
            this.xrTable3.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable3.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable3.Name = "xrTable3";
            this.xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow4,
            this.xrTableRow28});
            this.xrTable3.StylePriority.UseBorders = false;
            this.xrTable3.StylePriority.UseFont = false;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell2,
            this.xrTableCell5,
            this.xrTableCell4,
            this.xrTableCell1});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.UCODE")});
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.StylePriority.UseTextAlignment = false;
            this.xrTableCell2.Text = "";
            this.xrTableCell2.Weight = 1D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.UNAME")});
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell5.StylePriority.UseTextAlignment = false;
            this.xrTableCell5.Text = "";
            this.xrTableCell5.Weight = 1D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.USTATUS")});
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell4.StylePriority.UseTextAlignment = false;
            this.xrTableCell4.Text = "";
            this.xrTableCell4.Weight = 1D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.PART_NAME")});
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell1.StylePriority.UseTextAlignment = false;
            this.xrTableCell1.Text = "";
            this.xrTableCell1.Weight = 1D;
            // 
            // xrTableRow28
            // 
            this.xrTableRow28.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell62,
            this.xrTableCell64,
            this.xrTableCell63,
            this.xrTableCell65});
            this.xrTableRow28.Name = "xrTableRow28";
            this.xrTableRow28.Weight = 1D;
            // 
            // xrTableCell62
            // 
            this.xrTableCell62.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.WORK_DAY", "{0:#,##0}")});
            this.xrTableCell62.Name = "xrTableCell62";
            this.xrTableCell62.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell62.StylePriority.UseTextAlignment = false;
            this.xrTableCell62.Text = "";
            this.xrTableCell62.Weight = 1D;
            this.xrTableCell62.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell64
            // 
            this.xrTableCell64.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.WORK_EXTENDED", "{0:#,##0}")});
            this.xrTableCell64.Name = "xrTableCell64";
            this.xrTableCell64.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell64.StylePriority.UseTextAlignment = false;
            this.xrTableCell64.Text = "";
            this.xrTableCell64.Weight = 1D;
            this.xrTableCell64.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell63
            // 
            this.xrTableCell63.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.WORK_NIGHT", "{0:#,##0}")});
            this.xrTableCell63.Name = "xrTableCell63";
            this.xrTableCell63.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell63.StylePriority.UseTextAlignment = false;
            this.xrTableCell63.Text = "";
            this.xrTableCell63.Weight = 1D;
            this.xrTableCell63.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell65
            // 
            this.xrTableCell65.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.WORK_HOLIDAY", "{0:#,##0}")});
            this.xrTableCell65.Name = "xrTableCell65";
            this.xrTableCell65.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell65.StylePriority.UseTextAlignment = false;
            this.xrTableCell65.Text = "";
            this.xrTableCell65.Weight = 1D;
            this.xrTableCell65.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTable5
            // 
            this.xrTable5.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable5.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable5.Name = "xrTable5";
            this.xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow8});
            this.xrTable5.StylePriority.UseBorders = false;
            this.xrTable5.StylePriority.UseFont = false;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell17,
            this.xrTableCell18,
            this.xrTableCell3,
            this.xrTableCell19});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.BASE_PAY", "{0:#,##0}")});
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell17.StylePriority.UseTextAlignment = false;
            this.xrTableCell17.Text = "";
            this.xrTableCell17.Weight = 1D;
            this.xrTableCell17.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.POSITION_PAY", "{0:#,##0}")});
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell18.StylePriority.UseTextAlignment = false;
            this.xrTableCell18.Text = "";
            this.xrTableCell18.Weight = 1D;
            this.xrTableCell18.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.EXTENDED_PAY", "{0:#,##0}")});
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell3.StylePriority.UseTextAlignment = false;
            this.xrTableCell3.Text = "";
            this.xrTableCell3.Weight = 1D;
            this.xrTableCell3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.NIGHT_PAY", "{0:#,##0}")});
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell19.StylePriority.UseTextAlignment = false;
            this.xrTableCell19.Text = "";
            this.xrTableCell19.Weight = 1D;
            this.xrTableCell19.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTable4
            // 
            this.xrTable4.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable4.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable4.Name = "xrTable4";
            this.xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow6,
            this.xrTableRow7});
            this.xrTable4.StylePriority.UseBorders = false;
            this.xrTable4.StylePriority.UseFont = false;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell15});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.HOLIDAY_PAY", "{0:#,##0}")});
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell15.StylePriority.UseTextAlignment = false;
            this.xrTableCell15.Text = "";
            this.xrTableCell15.Weight = 1D;
            this.xrTableCell15.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell16});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.OTH_PAY", "{0:#,##0}")});
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell16.StylePriority.UseTextAlignment = false;
            this.xrTableCell16.Text = "";
            this.xrTableCell16.Weight = 1D;
            this.xrTableCell16.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTable2
            // 
            this.xrTable2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable2.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable2.Name = "xrTable2";
            this.xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow2,
            this.xrTableRow3});
            this.xrTable2.StylePriority.UseBorders = false;
            this.xrTable2.StylePriority.UseFont = false;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell8});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TOTAL1", "{0:#,##0}")});
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell8.StylePriority.UseTextAlignment = false;
            this.xrTableCell8.Text = "";
            this.xrTableCell8.Weight = 1D;
            this.xrTableCell8.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell9});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TOTAL_PAY", "{0:#,##0}")});
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell9.StylePriority.UseTextAlignment = false;
            this.xrTableCell9.Text = "";
            this.xrTableCell9.Weight = 1D;
            this.xrTableCell9.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTable16
            // 
            this.xrTable16.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable16.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable16.Name = "xrTable16";
            this.xrTable16.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow19});
            this.xrTable16.StylePriority.UseBorders = false;
            this.xrTable16.StylePriority.UseFont = false;
            this.xrTable16.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTable16_BeforePrint);
            // 
            // xrTableRow19
            // 
            this.xrTableRow19.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellCostValue1});
            this.xrTableRow19.Name = "xrTableRow19";
            this.xrTableRow19.Weight = 1D;
            // 
            // cellCostValue1
            // 
            this.cellCostValue1.Font = new System.Drawing.Font("굴림", 5.5F);
            this.cellCostValue1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.cellCostValue1.StylePriority.UseFont = false;
            this.cellCostValue1.StylePriority.UsePadding = false;
            this.cellCostValue1.WordWrap = false;
            this.cellCostValue1.Name = "cellCostValue1";
            this.cellCostValue1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellCostValue1.StylePriority.UseTextAlignment = false;
            this.cellCostValue1.Text = "";
            this.cellCostValue1.Weight = 1.8400000000000003D;
            // 
            // xrTable6
            // 
            this.xrTable6.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable6.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable6.Name = "xrTable6";
            this.xrTable6.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow5,
            this.xrTableRow27});
            this.xrTable6.StylePriority.UseBorders = false;
            this.xrTable6.StylePriority.UseFont = false;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell10,
            this.xrTableCell11,
            this.xrTableCell12,
            this.xrTableCell13,
            this.xrTableCell14,
            this.xrTableCell20});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TAX_INCOME", "{0:#,##0}")});
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell10.StylePriority.UseTextAlignment = false;
            this.xrTableCell10.Text = "";
            this.xrTableCell10.Weight = 1D;
            this.xrTableCell10.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TAX_LOCAL", "{0:#,##0}")});
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell11.StylePriority.UseTextAlignment = false;
            this.xrTableCell11.Text = "";
            this.xrTableCell11.Weight = 1D;
            this.xrTableCell11.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TAX_HEALTH", "{0:#,##0}")});
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell12.StylePriority.UseTextAlignment = false;
            this.xrTableCell12.Text = "";
            this.xrTableCell12.Weight = 1D;
            this.xrTableCell12.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TAX_LONG_TERM", "{0:#,##0}")});
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell13.StylePriority.UseTextAlignment = false;
            this.xrTableCell13.Text = "";
            this.xrTableCell13.Weight = 1D;
            this.xrTableCell13.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TAX_PENSION", "{0:#,##0}")});
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell14.StylePriority.UseTextAlignment = false;
            this.xrTableCell14.Text = "";
            this.xrTableCell14.Weight = 1D;
            this.xrTableCell14.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TAX_EMPLOY", "{0:#,##0}")});
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell20.StylePriority.UseTextAlignment = false;
            this.xrTableCell20.Text = "";
            this.xrTableCell20.Weight = 1D;
            this.xrTableCell20.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableRow27
            // 
            this.xrTableRow27.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell6,
            this.xrTableCell34,
            this.xrTableCell49,
            this.xrTableCell50,
            this.xrTableCell51,
            this.xrTableCell52,
            this.xrTableCell59,
            this.xrTableCell60,
            this.xrTableCell61});
            this.xrTableRow27.Name = "xrTableRow27";
            this.xrTableRow27.Weight = 1D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TAX_ACCIDENT", "{0:#,##0}")});
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell6.StylePriority.UseTextAlignment = false;
            this.xrTableCell6.Text = "";
            this.xrTableCell6.Weight = 1D;
            this.xrTableCell6.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell34
            // 
            this.xrTableCell34.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TAX_OTH", "{0:#,##0}")});
            this.xrTableCell34.Name = "xrTableCell34";
            this.xrTableCell34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell34.StylePriority.UseTextAlignment = false;
            this.xrTableCell34.Text = "";
            this.xrTableCell34.Weight = 1D;
            this.xrTableCell34.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell49
            // 
            this.xrTableCell49.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TOTAL2", "{0:#,##0}")});
            this.xrTableCell49.Name = "xrTableCell49";
            this.xrTableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell49.StylePriority.UseTextAlignment = false;
            this.xrTableCell49.Text = "";
            this.xrTableCell49.Weight = 1D;
            this.xrTableCell49.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell50
            // 
            this.xrTableCell50.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.TOTAL3", "{0:#,##0}")});
            this.xrTableCell50.Name = "xrTableCell50";
            this.xrTableCell50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell50.StylePriority.UseTextAlignment = false;
            this.xrTableCell50.Text = "";
            this.xrTableCell50.Weight = 1D;
            this.xrTableCell50.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTableCell51
            // 
            this.xrTableCell51.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.UBANK")});
            this.xrTableCell51.Name = "xrTableCell51";
            this.xrTableCell51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell51.StylePriority.UseTextAlignment = false;
            this.xrTableCell51.Text = "";
            this.xrTableCell51.Weight = 1D;
            // 
            // xrTableCell52
            // 
            this.xrTableCell52.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.PAYMENT_YN")});
            this.xrTableCell52.Name = "xrTableCell52";
            this.xrTableCell52.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell52.StylePriority.UseTextAlignment = false;
            this.xrTableCell52.Text = "";
            this.xrTableCell52.Weight = 1D;
            // 
            // xrTableCell59
            // 
            this.xrTableCell59.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.MAIL_SEND_YN")});
            this.xrTableCell59.Name = "xrTableCell59";
            this.xrTableCell59.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell59.StylePriority.UseTextAlignment = false;
            this.xrTableCell59.Text = "";
            this.xrTableCell59.Weight = 1D;
            // 
            // xrTableCell60
            // 
            this.xrTableCell60.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
            new DevExpress.XtraReports.UI.XRBinding("Text", null, "salary_personal.BIGO")});
            this.xrTableCell60.Name = "xrTableCell60";
            this.xrTableCell60.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell60.StylePriority.UseTextAlignment = false;
            this.xrTableCell60.Text = "";
            this.xrTableCell60.Weight = 1D;
            // 
            // xrTableCell61
            // 
            this.xrTableCell61.Name = "xrTableCell61";
            this.xrTableCell61.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell61.StylePriority.UseTextAlignment = false;
            this.xrTableCell61.Text = "";
            this.xrTableCell61.Weight = 1D;
            // 
            // xrTable10
            // 
            this.xrTable10.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable10.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable10.Name = "xrTable10";
            this.xrTable10.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow12});
            this.xrTable10.StylePriority.UseBorders = false;
            this.xrTable10.StylePriority.UseFont = false;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell26});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 1D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell26.StylePriority.UseBackColor = false;
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell26.StylePriority.UseTextAlignment = false;
            this.xrTableCell26.Text = "비과세 합계";
            this.xrTableCell26.Weight = 1D;
            // 
            // xrTable17
            // 
            this.xrTable17.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable17.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable17.Name = "xrTable17";
            this.xrTable17.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow20});
            this.xrTable17.StylePriority.UseBorders = false;
            this.xrTable17.StylePriority.UseFont = false;
            this.xrTable17.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTable17_BeforePrint);
            // 
            // xrTableRow20
            // 
            this.xrTableRow20.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellCostSum1});
            this.xrTableRow20.Name = "xrTableRow20";
            this.xrTableRow20.Weight = 1D;
            // 
            // cellCostSum1
            // 
            this.cellCostSum1.Font = new System.Drawing.Font("굴림", 5.5F);
            this.cellCostSum1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
            this.cellCostSum1.StylePriority.UseFont = false;
            this.cellCostSum1.StylePriority.UsePadding = false;
            this.cellCostSum1.WordWrap = false;
            this.cellCostSum1.Name = "cellCostSum1";
            this.cellCostSum1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellCostSum1.StylePriority.UseTextAlignment = false;
            this.cellCostSum1.Text = "";
            this.cellCostSum1.Weight = 1.8400000000000003D;
            this.cellCostSum1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cell_zero_BeforePrint);
            // 
            // xrTable21
            // 
            this.xrTable21.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable21.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable21.Name = "xrTable21";
            this.xrTable21.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow25});
            this.xrTable21.StylePriority.UseBorders = false;
            this.xrTable21.StylePriority.UseFont = false;
            // 
            // xrTableRow25
            // 
            this.xrTableRow25.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell114,
            this.xrTableCell115,
            this.xrTableCell116,
            this.xrTableCell117,
            this.xrTableCell118,
            this.xrTableCell119,
            this.xrTableCell120,
            this.xrTableCell122,
            this.xrTableCell123});
            this.xrTableRow25.Name = "xrTableRow25";
            this.xrTableRow25.Weight = 1D;
            // 
            // xrTableCell114
            // 
            this.xrTableCell114.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell114.StylePriority.UseBackColor = false;
            this.xrTableCell114.Name = "xrTableCell114";
            this.xrTableCell114.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell114.StylePriority.UseTextAlignment = false;
            this.xrTableCell114.Text = "구 분";
            this.xrTableCell114.Weight = 1D;
            // 
            // xrTableCell115
            // 
            this.xrTableCell115.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell115.StylePriority.UseBackColor = false;
            this.xrTableCell115.Name = "xrTableCell115";
            this.xrTableCell115.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell115.StylePriority.UseTextAlignment = false;
            this.xrTableCell115.Text = "소득세";
            this.xrTableCell115.Weight = 1D;
            // 
            // xrTableCell116
            // 
            this.xrTableCell116.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell116.StylePriority.UseBackColor = false;
            this.xrTableCell116.Name = "xrTableCell116";
            this.xrTableCell116.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell116.StylePriority.UseTextAlignment = false;
            this.xrTableCell116.Text = "지방소득세";
            this.xrTableCell116.Weight = 1D;
            // 
            // xrTableCell117
            // 
            this.xrTableCell117.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell117.StylePriority.UseBackColor = false;
            this.xrTableCell117.Name = "xrTableCell117";
            this.xrTableCell117.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell117.StylePriority.UseTextAlignment = false;
            this.xrTableCell117.Text = "건강보험";
            this.xrTableCell117.Weight = 1D;
            // 
            // xrTableCell118
            // 
            this.xrTableCell118.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell118.StylePriority.UseBackColor = false;
            this.xrTableCell118.Name = "xrTableCell118";
            this.xrTableCell118.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell118.StylePriority.UseTextAlignment = false;
            this.xrTableCell118.Text = "장기요양";
            this.xrTableCell118.Weight = 1D;
            // 
            // xrTableCell119
            // 
            this.xrTableCell119.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell119.StylePriority.UseBackColor = false;
            this.xrTableCell119.Name = "xrTableCell119";
            this.xrTableCell119.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell119.StylePriority.UseTextAlignment = false;
            this.xrTableCell119.Text = "국민연금";
            this.xrTableCell119.Weight = 1D;
            // 
            // xrTableCell120
            // 
            this.xrTableCell120.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell120.StylePriority.UseBackColor = false;
            this.xrTableCell120.Name = "xrTableCell120";
            this.xrTableCell120.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell120.StylePriority.UseTextAlignment = false;
            this.xrTableCell120.Text = "고용보험";
            this.xrTableCell120.Weight = 1D;
            // 
            // xrTableCell122
            // 
            this.xrTableCell122.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell122.StylePriority.UseBackColor = false;
            this.xrTableCell122.Name = "xrTableCell122";
            this.xrTableCell122.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell122.StylePriority.UseTextAlignment = false;
            this.xrTableCell122.Text = "산재보험";
            this.xrTableCell122.Weight = 1D;
            // 
            // xrTableCell123
            // 
            this.xrTableCell123.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell123.StylePriority.UseBackColor = false;
            this.xrTableCell123.Name = "xrTableCell123";
            this.xrTableCell123.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell123.StylePriority.UseTextAlignment = false;
            this.xrTableCell123.Text = "기타공제";
            this.xrTableCell123.Weight = 1D;
            // 
            // xrTableSum1
            // 
            this.xrTableSum1.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableSum1.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTableSum1.Name = "xrTableSum1";
            this.xrTableSum1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowSum1,
            this.xrTableRowSum2,
            this.xrTableRowSum3});
            this.xrTableSum1.StylePriority.UseBorders = false;
            this.xrTableSum1.StylePriority.UseFont = false;
            this.xrTableSum1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableSum1_BeforePrint);
            // 
            // xrTableRowSum1
            // 
            this.xrTableRowSum1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell103,
            this.cellSum1_1,
            this.cellSum1_2,
            this.cellSum1_3,
            this.cellSum1_4,
            this.cellSum1_5,
            this.cellSum1_6,
            this.cellSum1_7,
            this.cellSum1_8});
            this.xrTableRowSum1.Name = "xrTableRowSum1";
            this.xrTableRowSum1.Weight = 1D;
            // 
            // xrTableCell103
            // 
            this.xrTableCell103.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell103.StylePriority.UseBackColor = false;
            this.xrTableCell103.Name = "xrTableCell103";
            this.xrTableCell103.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell103.StylePriority.UseTextAlignment = false;
            this.xrTableCell103.Text = "회사부담분";
            this.xrTableCell103.Weight = 1D;
            // 
            // cellSum1_1
            // 
            this.cellSum1_1.Name = "cellSum1_1";
            this.cellSum1_1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_1.StylePriority.UseTextAlignment = false;
            this.cellSum1_1.Text = "";
            this.cellSum1_1.Weight = 1D;
            // 
            // cellSum1_2
            // 
            this.cellSum1_2.Name = "cellSum1_2";
            this.cellSum1_2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_2.StylePriority.UseTextAlignment = false;
            this.cellSum1_2.Text = "";
            this.cellSum1_2.Weight = 1D;
            // 
            // cellSum1_3
            // 
            this.cellSum1_3.Name = "cellSum1_3";
            this.cellSum1_3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_3.StylePriority.UseTextAlignment = false;
            this.cellSum1_3.Text = "";
            this.cellSum1_3.Weight = 1D;
            // 
            // cellSum1_4
            // 
            this.cellSum1_4.Name = "cellSum1_4";
            this.cellSum1_4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_4.StylePriority.UseTextAlignment = false;
            this.cellSum1_4.Text = "";
            this.cellSum1_4.Weight = 1D;
            // 
            // cellSum1_5
            // 
            this.cellSum1_5.Name = "cellSum1_5";
            this.cellSum1_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_5.StylePriority.UseTextAlignment = false;
            this.cellSum1_5.Text = "";
            this.cellSum1_5.Weight = 1D;
            // 
            // cellSum1_6
            // 
            this.cellSum1_6.Name = "cellSum1_6";
            this.cellSum1_6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_6.StylePriority.UseTextAlignment = false;
            this.cellSum1_6.Text = "";
            this.cellSum1_6.Weight = 1D;
            // 
            // cellSum1_7
            // 
            this.cellSum1_7.Name = "cellSum1_7";
            this.cellSum1_7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_7.StylePriority.UseTextAlignment = false;
            this.cellSum1_7.Text = "";
            this.cellSum1_7.Weight = 1D;
            // 
            // cellSum1_8
            // 
            this.cellSum1_8.Name = "cellSum1_8";
            this.cellSum1_8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_8.StylePriority.UseTextAlignment = false;
            this.cellSum1_8.Text = "";
            this.cellSum1_8.Weight = 1D;
            // 
            // xrTableRowSum2
            // 
            this.xrTableRowSum2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell67,
            this.cellSum2_1,
            this.cellSum2_2,
            this.cellSum2_3,
            this.cellSum2_4,
            this.cellSum2_5,
            this.cellSum2_6,
            this.cellSum2_7,
            this.cellSum2_8});
            this.xrTableRowSum2.Name = "xrTableRowSum2";
            this.xrTableRowSum2.Weight = 1D;
            // 
            // xrTableCell67
            // 
            this.xrTableCell67.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell67.StylePriority.UseBackColor = false;
            this.xrTableCell67.Name = "xrTableCell67";
            this.xrTableCell67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell67.StylePriority.UseTextAlignment = false;
            this.xrTableCell67.Text = "회사부담분(고용안정)";
            this.xrTableCell67.Weight = 1D;
            // 
            // cellSum2_1
            // 
            this.cellSum2_1.Name = "cellSum2_1";
            this.cellSum2_1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum2_1.StylePriority.UseTextAlignment = false;
            this.cellSum2_1.Text = "";
            this.cellSum2_1.Weight = 1D;
            // 
            // cellSum2_2
            // 
            this.cellSum2_2.Name = "cellSum2_2";
            this.cellSum2_2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum2_2.StylePriority.UseTextAlignment = false;
            this.cellSum2_2.Text = "";
            this.cellSum2_2.Weight = 1D;
            // 
            // cellSum2_3
            // 
            this.cellSum2_3.Name = "cellSum2_3";
            this.cellSum2_3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum2_3.StylePriority.UseTextAlignment = false;
            this.cellSum2_3.Text = "";
            this.cellSum2_3.Weight = 1D;
            // 
            // cellSum2_4
            // 
            this.cellSum2_4.Name = "cellSum2_4";
            this.cellSum2_4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum2_4.StylePriority.UseTextAlignment = false;
            this.cellSum2_4.Text = "";
            this.cellSum2_4.Weight = 1D;
            // 
            // cellSum2_5
            // 
            this.cellSum2_5.Name = "cellSum2_5";
            this.cellSum2_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum2_5.StylePriority.UseTextAlignment = false;
            this.cellSum2_5.Text = "";
            this.cellSum2_5.Weight = 1D;
            // 
            // cellSum2_6
            // 
            this.cellSum2_6.Name = "cellSum2_6";
            this.cellSum2_6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum2_6.StylePriority.UseTextAlignment = false;
            this.cellSum2_6.Text = "";
            this.cellSum2_6.Weight = 1D;
            // 
            // cellSum2_7
            // 
            this.cellSum2_7.Name = "cellSum2_7";
            this.cellSum2_7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum2_7.StylePriority.UseTextAlignment = false;
            this.cellSum2_7.Text = "";
            this.cellSum2_7.Weight = 1D;
            // 
            // cellSum2_8
            // 
            this.cellSum2_8.Name = "cellSum2_8";
            this.cellSum2_8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum2_8.StylePriority.UseTextAlignment = false;
            this.cellSum2_8.Text = "";
            this.cellSum2_8.Weight = 1D;
            // 
            // xrTableRowSum3
            // 
            this.xrTableRowSum3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell100,
            this.cellSum3_1,
            this.cellSum3_2,
            this.cellSum3_3,
            this.cellSum3_4,
            this.cellSum3_5,
            this.cellSum3_6,
            this.cellSum3_7,
            this.cellSum3_8});
            this.xrTableRowSum3.Name = "xrTableRowSum3";
            this.xrTableRowSum3.Weight = 1D;
            // 
            // xrTableCell100
            // 
            this.xrTableCell100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell100.StylePriority.UseBackColor = false;
            this.xrTableCell100.Name = "xrTableCell100";
            this.xrTableCell100.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell100.StylePriority.UseTextAlignment = false;
            this.xrTableCell100.Text = "총납부액(보험)";
            this.xrTableCell100.Weight = 1D;
            // 
            // cellSum3_1
            // 
            this.cellSum3_1.Name = "cellSum3_1";
            this.cellSum3_1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum3_1.StylePriority.UseTextAlignment = false;
            this.cellSum3_1.Text = "";
            this.cellSum3_1.Weight = 1D;
            // 
            // cellSum3_2
            // 
            this.cellSum3_2.Name = "cellSum3_2";
            this.cellSum3_2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum3_2.StylePriority.UseTextAlignment = false;
            this.cellSum3_2.Text = "";
            this.cellSum3_2.Weight = 1D;
            // 
            // cellSum3_3
            // 
            this.cellSum3_3.Name = "cellSum3_3";
            this.cellSum3_3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum3_3.StylePriority.UseTextAlignment = false;
            this.cellSum3_3.Text = "";
            this.cellSum3_3.Weight = 1D;
            // 
            // cellSum3_4
            // 
            this.cellSum3_4.Name = "cellSum3_4";
            this.cellSum3_4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum3_4.StylePriority.UseTextAlignment = false;
            this.cellSum3_4.Text = "";
            this.cellSum3_4.Weight = 1D;
            // 
            // cellSum3_5
            // 
            this.cellSum3_5.Name = "cellSum3_5";
            this.cellSum3_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum3_5.StylePriority.UseTextAlignment = false;
            this.cellSum3_5.Text = "";
            this.cellSum3_5.Weight = 1D;
            // 
            // cellSum3_6
            // 
            this.cellSum3_6.Name = "cellSum3_6";
            this.cellSum3_6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum3_6.StylePriority.UseTextAlignment = false;
            this.cellSum3_6.Text = "";
            this.cellSum3_6.Weight = 1D;
            // 
            // cellSum3_7
            // 
            this.cellSum3_7.Name = "cellSum3_7";
            this.cellSum3_7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum3_7.StylePriority.UseTextAlignment = false;
            this.cellSum3_7.Text = "";
            this.cellSum3_7.Weight = 1D;
            // 
            // cellSum3_8
            // 
            this.cellSum3_8.Name = "cellSum3_8";
            this.cellSum3_8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum3_8.StylePriority.UseTextAlignment = false;
            this.cellSum3_8.Text = "";
            this.cellSum3_8.Weight = 1D;
            // 
            // xrTable15
            // 
            this.xrTable15.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable15.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable15.Name = "xrTable15";
            this.xrTable15.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow18});
            this.xrTable15.StylePriority.UseBorders = false;
            this.xrTable15.StylePriority.UseFont = false;
            // 
            // xrTableRow18
            // 
            this.xrTableRow18.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell37,
            this.xrTableCell38});
            this.xrTableRow18.Name = "xrTableRow18";
            this.xrTableRow18.Weight = 1D;
            // 
            // xrTableCell37
            // 
            this.xrTableCell37.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell37.StylePriority.UseBackColor = false;
            this.xrTableCell37.Name = "xrTableCell37";
            this.xrTableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell37.StylePriority.UseTextAlignment = false;
            this.xrTableCell37.Text = "구 분";
            this.xrTableCell37.Weight = 1D;
            // 
            // xrTableCell38
            // 
            this.xrTableCell38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell38.StylePriority.UseBackColor = false;
            this.xrTableCell38.Name = "xrTableCell38";
            this.xrTableCell38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell38.StylePriority.UseTextAlignment = false;
            this.xrTableCell38.Text = "합 계";
            this.xrTableCell38.Weight = 1D;
            // 
            // xrTable12
            // 
            this.xrTable12.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable12.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable12.Name = "xrTable12";
            this.xrTable12.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow13,
            this.xrTableRow14});
            this.xrTable12.StylePriority.UseBorders = false;
            this.xrTable12.StylePriority.UseFont = false;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell27});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 1D;
            // 
            // xrTableCell27
            // 
            this.xrTableCell27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell27.StylePriority.UseBackColor = false;
            this.xrTableCell27.Name = "xrTableCell27";
            this.xrTableCell27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell27.StylePriority.UseTextAlignment = false;
            this.xrTableCell27.Text = "회사부담분 합계";
            this.xrTableCell27.Weight = 1D;
            // 
            // xrTableRow14
            // 
            this.xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell28});
            this.xrTableRow14.Name = "xrTableRow14";
            this.xrTableRow14.Weight = 1D;
            // 
            // xrTableCell28
            // 
            this.xrTableCell28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell28.StylePriority.UseBackColor = false;
            this.xrTableCell28.Name = "xrTableCell28";
            this.xrTableCell28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell28.StylePriority.UseTextAlignment = false;
            this.xrTableCell28.Text = "총납부액(보험) 합계";
            this.xrTableCell28.Weight = 1D;
            // 
            // xrTable20
            // 
            this.xrTable20.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable20.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable20.Name = "xrTable20";
            this.xrTable20.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow30,
            this.xrTableRow31});
            this.xrTable20.StylePriority.UseBorders = false;
            this.xrTable20.StylePriority.UseFont = false;
            // 
            // xrTableRow30
            // 
            this.xrTableRow30.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellSum1_total});
            this.xrTableRow30.Name = "xrTableRow30";
            this.xrTableRow30.Weight = 1D;
            // 
            // cellSum1_total
            // 
            this.cellSum1_total.Name = "cellSum1_total";
            this.cellSum1_total.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum1_total.StylePriority.UseTextAlignment = false;
            this.cellSum1_total.Text = "";
            this.cellSum1_total.Weight = 1D;
            this.cellSum1_total.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.cellSum1_total_BeforePrint);
            // 
            // xrTableRow31
            // 
            this.xrTableRow31.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell170});
            this.xrTableRow31.Name = "xrTableRow31";
            this.xrTableRow31.Weight = 1D;
            // 
            // xrTableCell170
            // 
            this.xrTableCell170.Name = "xrTableCell170";
            this.xrTableCell170.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCell170.StylePriority.UseTextAlignment = false;
            this.xrTableCell170.Text = "";
            this.xrTableCell170.Weight = 1D;
            // 
            // xrTableSum2
            // 
            this.xrTableSum2.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableSum2.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTableSum2.Name = "xrTableSum2";
            this.xrTableSum2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRowSum4,
            this.xrTableRowSum5,
            this.xrTableRowSum6});
            this.xrTableSum2.StylePriority.UseBorders = false;
            this.xrTableSum2.StylePriority.UseFont = false;
            this.xrTableSum2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableSum2_BeforePrint);
            // 
            // xrTableRowSum4
            // 
            this.xrTableRowSum4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell98,
            this.cellSum4_1,
            this.cellSum4_2,
            this.cellSum4_3,
            this.cellSum4_4,
            this.cellSum4_5,
            this.cellSum4_6,
            this.cellSum4_7,
            this.cellSum4_8,
            this.cellSum4_9});
            this.xrTableRowSum4.Name = "xrTableRowSum4";
            this.xrTableRowSum4.Weight = 1D;
            // 
            // xrTableCell98
            // 
            this.xrTableCell98.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell98.StylePriority.UseBackColor = false;
            this.xrTableCell98.Name = "xrTableCell98";
            this.xrTableCell98.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell98.StylePriority.UseTextAlignment = false;
            this.xrTableCell98.Text = "총납부액(세금)";
            this.xrTableCell98.Weight = 1D;
            // 
            // cellSum4_1
            // 
            this.cellSum4_1.Name = "cellSum4_1";
            this.cellSum4_1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_1.StylePriority.UseTextAlignment = false;
            this.cellSum4_1.Text = "";
            this.cellSum4_1.Weight = 1D;
            // 
            // cellSum4_2
            // 
            this.cellSum4_2.Name = "cellSum4_2";
            this.cellSum4_2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_2.StylePriority.UseTextAlignment = false;
            this.cellSum4_2.Text = "";
            this.cellSum4_2.Weight = 1D;
            // 
            // cellSum4_3
            // 
            this.cellSum4_3.Name = "cellSum4_3";
            this.cellSum4_3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_3.StylePriority.UseTextAlignment = false;
            this.cellSum4_3.Text = "";
            this.cellSum4_3.Weight = 1D;
            // 
            // cellSum4_4
            // 
            this.cellSum4_4.Name = "cellSum4_4";
            this.cellSum4_4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_4.StylePriority.UseTextAlignment = false;
            this.cellSum4_4.Text = "";
            this.cellSum4_4.Weight = 1D;
            // 
            // cellSum4_5
            // 
            this.cellSum4_5.Name = "cellSum4_5";
            this.cellSum4_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_5.StylePriority.UseTextAlignment = false;
            this.cellSum4_5.Text = "";
            this.cellSum4_5.Weight = 1D;
            // 
            // cellSum4_6
            // 
            this.cellSum4_6.Name = "cellSum4_6";
            this.cellSum4_6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_6.StylePriority.UseTextAlignment = false;
            this.cellSum4_6.Text = "";
            this.cellSum4_6.Weight = 1D;
            // 
            // cellSum4_7
            // 
            this.cellSum4_7.Name = "cellSum4_7";
            this.cellSum4_7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_7.StylePriority.UseTextAlignment = false;
            this.cellSum4_7.Text = "";
            this.cellSum4_7.Weight = 1D;
            // 
            // cellSum4_8
            // 
            this.cellSum4_8.Name = "cellSum4_8";
            this.cellSum4_8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_8.StylePriority.UseTextAlignment = false;
            this.cellSum4_8.Text = "";
            this.cellSum4_8.Weight = 1D;
            // 
            // cellSum4_9
            // 
            this.cellSum4_9.Name = "cellSum4_9";
            this.cellSum4_9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum4_9.StylePriority.UseTextAlignment = false;
            this.cellSum4_9.Text = "";
            this.cellSum4_9.Weight = 1D;
            // 
            // xrTableRowSum5
            // 
            this.xrTableRowSum5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell126,
            this.cellSum5_1,
            this.cellSum5_2,
            this.cellSum5_3,
            this.cellSum5_4,
            this.cellSum5_5,
            this.cellSum5_6,
            this.cellSum5_7,
            this.cellSum5_8,
            this.cellSum5_9});
            this.xrTableRowSum5.Name = "xrTableRowSum5";
            this.xrTableRowSum5.Weight = 1D;
            // 
            // xrTableCell126
            // 
            this.xrTableCell126.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell126.StylePriority.UseBackColor = false;
            this.xrTableCell126.Name = "xrTableCell126";
            this.xrTableCell126.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell126.StylePriority.UseTextAlignment = false;
            this.xrTableCell126.Text = "총납부액";
            this.xrTableCell126.Weight = 1D;
            // 
            // cellSum5_1
            // 
            this.cellSum5_1.Name = "cellSum5_1";
            this.cellSum5_1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_1.StylePriority.UseTextAlignment = false;
            this.cellSum5_1.Text = "";
            this.cellSum5_1.Weight = 1D;
            // 
            // cellSum5_2
            // 
            this.cellSum5_2.Name = "cellSum5_2";
            this.cellSum5_2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_2.StylePriority.UseTextAlignment = false;
            this.cellSum5_2.Text = "";
            this.cellSum5_2.Weight = 1D;
            // 
            // cellSum5_3
            // 
            this.cellSum5_3.Name = "cellSum5_3";
            this.cellSum5_3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_3.StylePriority.UseTextAlignment = false;
            this.cellSum5_3.Text = "";
            this.cellSum5_3.Weight = 1D;
            // 
            // cellSum5_4
            // 
            this.cellSum5_4.Name = "cellSum5_4";
            this.cellSum5_4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_4.StylePriority.UseTextAlignment = false;
            this.cellSum5_4.Text = "";
            this.cellSum5_4.Weight = 1D;
            // 
            // cellSum5_5
            // 
            this.cellSum5_5.Name = "cellSum5_5";
            this.cellSum5_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_5.StylePriority.UseTextAlignment = false;
            this.cellSum5_5.Text = "";
            this.cellSum5_5.Weight = 1D;
            // 
            // cellSum5_6
            // 
            this.cellSum5_6.Name = "cellSum5_6";
            this.cellSum5_6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_6.StylePriority.UseTextAlignment = false;
            this.cellSum5_6.Text = "";
            this.cellSum5_6.Weight = 1D;
            // 
            // cellSum5_7
            // 
            this.cellSum5_7.Name = "cellSum5_7";
            this.cellSum5_7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_7.StylePriority.UseTextAlignment = false;
            this.cellSum5_7.Text = "";
            this.cellSum5_7.Weight = 1D;
            // 
            // cellSum5_8
            // 
            this.cellSum5_8.Name = "cellSum5_8";
            this.cellSum5_8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_8.StylePriority.UseTextAlignment = false;
            this.cellSum5_8.Text = "";
            this.cellSum5_8.Weight = 1D;
            // 
            // cellSum5_9
            // 
            this.cellSum5_9.Name = "cellSum5_9";
            this.cellSum5_9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum5_9.StylePriority.UseTextAlignment = false;
            this.cellSum5_9.Text = "";
            this.cellSum5_9.Weight = 1D;
            // 
            // xrTableRowSum6
            // 
            this.xrTableRowSum6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell135,
            this.cellSum6_1,
            this.cellSum6_2,
            this.cellSum6_3,
            this.cellSum6_4,
            this.cellSum6_5,
            this.cellSum6_6,
            this.cellSum6_7,
            this.cellSum6_8,
            this.cellSum6_9});
            this.xrTableRowSum6.Name = "xrTableRowSum6";
            this.xrTableRowSum6.Weight = 1D;
            // 
            // xrTableCell135
            // 
            this.xrTableCell135.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell135.StylePriority.UseBackColor = false;
            this.xrTableCell135.Name = "xrTableCell135";
            this.xrTableCell135.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell135.StylePriority.UseTextAlignment = false;
            this.xrTableCell135.Text = "급여성 총계";
            this.xrTableCell135.Weight = 1D;
            // 
            // cellSum6_1
            // 
            this.cellSum6_1.Name = "cellSum6_1";
            this.cellSum6_1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_1.StylePriority.UseTextAlignment = false;
            this.cellSum6_1.Text = "";
            this.cellSum6_1.Weight = 1D;
            // 
            // cellSum6_2
            // 
            this.cellSum6_2.Name = "cellSum6_2";
            this.cellSum6_2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_2.StylePriority.UseTextAlignment = false;
            this.cellSum6_2.Text = "";
            this.cellSum6_2.Weight = 1D;
            // 
            // cellSum6_3
            // 
            this.cellSum6_3.Name = "cellSum6_3";
            this.cellSum6_3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_3.StylePriority.UseTextAlignment = false;
            this.cellSum6_3.Text = "";
            this.cellSum6_3.Weight = 1D;
            // 
            // cellSum6_4
            // 
            this.cellSum6_4.Name = "cellSum6_4";
            this.cellSum6_4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_4.StylePriority.UseTextAlignment = false;
            this.cellSum6_4.Text = "";
            this.cellSum6_4.Weight = 1D;
            // 
            // cellSum6_5
            // 
            this.cellSum6_5.Name = "cellSum6_5";
            this.cellSum6_5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_5.StylePriority.UseTextAlignment = false;
            this.cellSum6_5.Text = "";
            this.cellSum6_5.Weight = 1D;
            // 
            // cellSum6_6
            // 
            this.cellSum6_6.Name = "cellSum6_6";
            this.cellSum6_6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_6.StylePriority.UseTextAlignment = false;
            this.cellSum6_6.Text = "";
            this.cellSum6_6.Weight = 1D;
            // 
            // cellSum6_7
            // 
            this.cellSum6_7.Name = "cellSum6_7";
            this.cellSum6_7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_7.StylePriority.UseTextAlignment = false;
            this.cellSum6_7.Text = "";
            this.cellSum6_7.Weight = 1D;
            // 
            // cellSum6_8
            // 
            this.cellSum6_8.Name = "cellSum6_8";
            this.cellSum6_8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_8.StylePriority.UseTextAlignment = false;
            this.cellSum6_8.Text = "";
            this.cellSum6_8.Weight = 1D;
            // 
            // cellSum6_9
            // 
            this.cellSum6_9.Name = "cellSum6_9";
            this.cellSum6_9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellSum6_9.StylePriority.UseTextAlignment = false;
            this.cellSum6_9.Text = "";
            this.cellSum6_9.Weight = 1D;
            // 
            // xrTable22
            // 
            this.xrTable22.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTable22.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTable22.Name = "xrTable22";
            this.xrTable22.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow35});
            this.xrTable22.StylePriority.UseBorders = false;
            this.xrTable22.StylePriority.UseFont = false;
            // 
            // xrTableRow35
            // 
            this.xrTableRow35.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell163,
            this.xrTableCellTotal});
            this.xrTableRow35.Name = "xrTableRow35";
            this.xrTableRow35.Weight = 1D;
            // 
            // xrTableCell163
            // 
            this.xrTableCell163.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell163.StylePriority.UseBackColor = false;
            this.xrTableCell163.Name = "xrTableCell163";
            this.xrTableCell163.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell163.StylePriority.UseTextAlignment = false;
            this.xrTableCell163.Text = "급 여 성 총 계";
            this.xrTableCell163.Weight = 1D;
            // 
            // xrTableCellTotal
            // 
            this.xrTableCellTotal.Name = "xrTableCellTotal";
            this.xrTableCellTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrTableCellTotal.StylePriority.UseTextAlignment = false;
            this.xrTableCellTotal.Text = "";
            this.xrTableCellTotal.Weight = 1D;
            this.xrTableCellTotal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTableCellTotal_BeforePrint);
            // 
            // xrTableBigo
            // 
            this.xrTableBigo.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right) | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrTableBigo.Font = new System.Drawing.Font("굴림", 8F);
            this.xrTableBigo.Name = "xrTableBigo";
            this.xrTableBigo.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow26});
            this.xrTableBigo.StylePriority.UseBorders = false;
            this.xrTableBigo.StylePriority.UseFont = false;
            // 
            // xrTableRow26
            // 
            this.xrTableRow26.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell48,
            this.cellBigo});
            this.xrTableRow26.Name = "xrTableRow26";
            this.xrTableRow26.Weight = 1D;
            // 
            // xrTableCell48
            // 
            this.xrTableCell48.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.xrTableCell48.StylePriority.UseBackColor = false;
            this.xrTableCell48.Name = "xrTableCell48";
            this.xrTableCell48.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell48.StylePriority.UseTextAlignment = false;
            this.xrTableCell48.Text = "비 고";
            this.xrTableCell48.Weight = 1D;
            // 
            // cellBigo
            // 
            this.cellBigo.Name = "cellBigo";
            this.cellBigo.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellBigo.StylePriority.UseTextAlignment = false;
            this.cellBigo.Text = "";
            this.cellBigo.Weight = 1D;
            // 
            // rptSalaryList
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.ReportHeader,
            this.Detail,
            this.ReportFooter,
            this.BottomMargin});
            this.DataMember = "salary_personal";
            this.Font = new System.Drawing.Font("굴림", 8F);
            this.Landscape = true;
            this.Margins = new System.Drawing.Printing.Margins(30, 30, 40, 40);
            this.Name = "rptSalaryList";
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            ((System.ComponentModel.ISupportInitialize)(this.xrTable9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableCost1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableSum1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableSum2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTable22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xrTableBigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
