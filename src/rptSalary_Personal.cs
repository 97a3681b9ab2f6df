using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace selvalin
{
    /// <summary>
    /// 급여명세서: one pay slip per employee row of the bound DataSet (its first table, the rows of
    /// the salary ledger), showing the pay items, the deductions and the net pay. frmSalary builds it
    /// for the checked employees or for one row and shows it through Print_diagram.
    /// </summary>
    public partial class rptSalary_Personal : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;

        /// <param name="title">급여년월, for example "2015년 03월"</param>
        public rptSalary_Personal(string title)
        {
            InitializeComponent();
            cellTitle.Text = title + " 급여명세서";
        }

        /// <summary>
        /// The first table of the bound DataSet, or an empty table when nothing is bound.
        /// </summary>
        private DataTable BindingPersonalDT()
        {
            DataSet d = DataSource as DataSet;
            if (d != null && d.Tables.Count > 0)
                return d.Tables[0];
            return new DataTable();
        }

        private static string money(DataRow dr, string column)
        {
            if (!dr.Table.Columns.Contains(column) || Convert.IsDBNull(dr[column])) return "";
            decimal value;
            if (!decimal.TryParse(dr[column].ToString(), out value)) return dr[column].ToString();
            // "#,###" prints 1234567 as "1,234,567" and zero as an empty cell, as the ledger does.
            return value.ToString("#,###");
        }

        private static string text(DataRow dr, string column)
        {
            return dr.Table.Columns.Contains(column) ? dr[column].ToString() : "";
        }

        private void xrTable1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            // The detail band prints once per row of the table; CurrentRowIndex is the row being
            // printed, so the slip is right however often the document is created.
            DataTable dt = BindingPersonalDT();
            int index = CurrentRowIndex;
            if (index < 0 || index >= dt.Rows.Count) return;
            DataRow dr = dt.Rows[index];

            cellUNAME.Text = text(dr, "UNAME");
            cellPART_NAME.Text = text(dr, "PART_NAME");
            cellUCODE.Text = text(dr, "UCODE");
            cellUBANK.Text = text(dr, "UBANK");
            cellBASE_PAY.Text = money(dr, "BASE_PAY");
            cellPOSITION_PAY.Text = money(dr, "POSITION_PAY");
            cellEXTENDED_PAY.Text = money(dr, "EXTENDED_PAY");
            cellNIGHT_PAY.Text = money(dr, "NIGHT_PAY");
            cellHOLIDAY_PAY.Text = money(dr, "HOLIDAY_PAY");
            cellOTH_PAY.Text = money(dr, "OTH_PAY");
            // The tax-free allowances COST1 to COST5 are printed as one sum.
            decimal cost = 0;
            for (int i = 1; i <= 5; i++)
            {
                decimal value;
                string column = "COST" + i;
                if (dr.Table.Columns.Contains(column) && decimal.TryParse(dr[column].ToString(), out value)) cost += value;
            }
            cellCOST.Text = cost.ToString("#,###");
            cellTAX_INCOME.Text = money(dr, "TAX_INCOME");
            cellTAX_LOCAL.Text = money(dr, "TAX_LOCAL");
            cellTAX_PENSION.Text = money(dr, "TAX_PENSION");
            cellTAX_HEALTH.Text = money(dr, "TAX_HEALTH");
            cellTAX_LONG_TERM.Text = money(dr, "TAX_LONG_TERM");
            cellTAX_EMPLOY.Text = money(dr, "TAX_EMPLOY");
            cellTAX_OTH.Text = money(dr, "TAX_OTH");
            cellTOTAL_PAY.Text = money(dr, "TOTAL_PAY");
            cellTOTAL2.Text = money(dr, "TOTAL2");
            cellTOTAL3.Text = money(dr, "TOTAL3");
            cellBIGO.Text = text(dr, "BIGO");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell cellTitle;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell cellUNAME;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell cellPART_NAME;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell cellUCODE;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell cellUBANK;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableCell cellBASE_PAY;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell cellTAX_INCOME;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell cellPOSITION_PAY;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell cellTAX_LOCAL;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell cellEXTENDED_PAY;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRTableCell cellTAX_PENSION;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell cellNIGHT_PAY;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTableCell cellTAX_HEALTH;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell cellHOLIDAY_PAY;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell cellTAX_LONG_TERM;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRTableCell cellOTH_PAY;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell cellTAX_EMPLOY;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell cellCOST;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTableCell cellTAX_OTH;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell cellTOTAL_PAY;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableCell cellTOTAL2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private DevExpress.XtraReports.UI.XRTableCell cellTOTAL3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private DevExpress.XtraReports.UI.XRTableCell cellBIGO;

        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrTable1 = new DevExpress.XtraReports.UI.XRTable();
            this.xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
            this.cellTitle = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellUNAME = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPART_NAME = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellUCODE = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellUBANK = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellBASE_PAY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTAX_INCOME = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellPOSITION_PAY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTAX_LOCAL = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellEXTENDED_PAY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTAX_PENSION = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellNIGHT_PAY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTAX_HEALTH = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell17 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellHOLIDAY_PAY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell18 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTAX_LONG_TERM = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell19 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellOTH_PAY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTAX_EMPLOY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell21 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellCOST = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell22 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTAX_OTH = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell23 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTOTAL_PAY = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell24 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTOTAL2 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
            this.xrTableCell25 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellTOTAL3 = new DevExpress.XtraReports.UI.XRTableCell();
            this.xrTableCell26 = new DevExpress.XtraReports.UI.XRTableCell();
            this.cellBIGO = new DevExpress.XtraReports.UI.XRTableCell();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 40F;
            this.TopMargin.Name = "TopMargin";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrTable1});
            this.Detail.HeightF = 340F;
            this.Detail.Name = "Detail";
            // 
            // xrTable1
            // 
            this.xrTable1.Font = new System.Drawing.Font("굴림", 9F);
            this.xrTable1.Name = "xrTable1";
            this.xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] {
            this.xrTableRow1,
            this.xrTableRow2,
            this.xrTableRow3,
            this.xrTableRow4,
            this.xrTableRow5,
            this.xrTableRow6,
            this.xrTableRow7,
            this.xrTableRow8,
            this.xrTableRow9,
            this.xrTableRow10,
            this.xrTableRow11,
            this.xrTableRow12,
            this.xrTableRow13});
            this.xrTable1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrTable1_BeforePrint);
            // 
            // xrTableRow1
            // 
            this.xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.cellTitle});
            this.xrTableRow1.Name = "xrTableRow1";
            this.xrTableRow1.Weight = 1D;
            // 
            // cellTitle
            // 
            this.cellTitle.Font = new System.Drawing.Font("굴림", 14F, System.Drawing.FontStyle.Bold);
            this.cellTitle.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.cellTitle.Name = "cellTitle";
            this.cellTitle.Text = "";
            this.cellTitle.Weight = 4D;
            // 
            // xrTableRow2
            // 
            this.xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell1,
            this.cellUNAME,
            this.xrTableCell2,
            this.cellPART_NAME});
            this.xrTableRow2.Name = "xrTableRow2";
            this.xrTableRow2.Weight = 1D;
            // 
            // xrTableCell1
            // 
            this.xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell1.Name = "xrTableCell1";
            this.xrTableCell1.Text = "성명";
            this.xrTableCell1.Weight = 1D;
            // 
            // cellUNAME
            // 
            this.cellUNAME.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellUNAME.Name = "cellUNAME";
            this.cellUNAME.Text = "";
            this.cellUNAME.Weight = 1D;
            // 
            // xrTableCell2
            // 
            this.xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell2.Name = "xrTableCell2";
            this.xrTableCell2.Text = "부서";
            this.xrTableCell2.Weight = 1D;
            // 
            // cellPART_NAME
            // 
            this.cellPART_NAME.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellPART_NAME.Name = "cellPART_NAME";
            this.cellPART_NAME.Text = "";
            this.cellPART_NAME.Weight = 1D;
            // 
            // xrTableRow3
            // 
            this.xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell3,
            this.cellUCODE,
            this.xrTableCell4,
            this.cellUBANK});
            this.xrTableRow3.Name = "xrTableRow3";
            this.xrTableRow3.Weight = 1D;
            // 
            // xrTableCell3
            // 
            this.xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell3.Name = "xrTableCell3";
            this.xrTableCell3.Text = "사원코드";
            this.xrTableCell3.Weight = 1D;
            // 
            // cellUCODE
            // 
            this.cellUCODE.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellUCODE.Name = "cellUCODE";
            this.cellUCODE.Text = "";
            this.cellUCODE.Weight = 1D;
            // 
            // xrTableCell4
            // 
            this.xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell4.Name = "xrTableCell4";
            this.xrTableCell4.Text = "계좌";
            this.xrTableCell4.Weight = 1D;
            // 
            // cellUBANK
            // 
            this.cellUBANK.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellUBANK.Name = "cellUBANK";
            this.cellUBANK.Text = "";
            this.cellUBANK.Weight = 1D;
            // 
            // xrTableRow4
            // 
            this.xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell5,
            this.xrTableCell6,
            this.xrTableCell7,
            this.xrTableCell8});
            this.xrTableRow4.Name = "xrTableRow4";
            this.xrTableRow4.Weight = 1D;
            // 
            // xrTableCell5
            // 
            this.xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell5.Name = "xrTableCell5";
            this.xrTableCell5.Text = "지급항목";
            this.xrTableCell5.Weight = 1D;
            // 
            // xrTableCell6
            // 
            this.xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell6.Name = "xrTableCell6";
            this.xrTableCell6.Text = "금액";
            this.xrTableCell6.Weight = 1D;
            // 
            // xrTableCell7
            // 
            this.xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell7.Name = "xrTableCell7";
            this.xrTableCell7.Text = "공제항목";
            this.xrTableCell7.Weight = 1D;
            // 
            // xrTableCell8
            // 
            this.xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell8.Name = "xrTableCell8";
            this.xrTableCell8.Text = "금액";
            this.xrTableCell8.Weight = 1D;
            // 
            // xrTableRow5
            // 
            this.xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell9,
            this.cellBASE_PAY,
            this.xrTableCell10,
            this.cellTAX_INCOME});
            this.xrTableRow5.Name = "xrTableRow5";
            this.xrTableRow5.Weight = 1D;
            // 
            // xrTableCell9
            // 
            this.xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell9.Name = "xrTableCell9";
            this.xrTableCell9.Text = "기본급";
            this.xrTableCell9.Weight = 1D;
            // 
            // cellBASE_PAY
            // 
            this.cellBASE_PAY.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellBASE_PAY.Name = "cellBASE_PAY";
            this.cellBASE_PAY.Text = "";
            this.cellBASE_PAY.Weight = 1D;
            // 
            // xrTableCell10
            // 
            this.xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell10.Name = "xrTableCell10";
            this.xrTableCell10.Text = "소득세";
            this.xrTableCell10.Weight = 1D;
            // 
            // cellTAX_INCOME
            // 
            this.cellTAX_INCOME.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTAX_INCOME.Name = "cellTAX_INCOME";
            this.cellTAX_INCOME.Text = "";
            this.cellTAX_INCOME.Weight = 1D;
            // 
            // xrTableRow6
            // 
            this.xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell11,
            this.cellPOSITION_PAY,
            this.xrTableCell12,
            this.cellTAX_LOCAL});
            this.xrTableRow6.Name = "xrTableRow6";
            this.xrTableRow6.Weight = 1D;
            // 
            // xrTableCell11
            // 
            this.xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell11.Name = "xrTableCell11";
            this.xrTableCell11.Text = "직책수당";
            this.xrTableCell11.Weight = 1D;
            // 
            // cellPOSITION_PAY
            // 
            this.cellPOSITION_PAY.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellPOSITION_PAY.Name = "cellPOSITION_PAY";
            this.cellPOSITION_PAY.Text = "";
            this.cellPOSITION_PAY.Weight = 1D;
            // 
            // xrTableCell12
            // 
            this.xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell12.Name = "xrTableCell12";
            this.xrTableCell12.Text = "지방소득세";
            this.xrTableCell12.Weight = 1D;
            // 
            // cellTAX_LOCAL
            // 
            this.cellTAX_LOCAL.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTAX_LOCAL.Name = "cellTAX_LOCAL";
            this.cellTAX_LOCAL.Text = "";
            this.cellTAX_LOCAL.Weight = 1D;
            // 
            // xrTableRow7
            // 
            this.xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell13,
            this.cellEXTENDED_PAY,
            this.xrTableCell14,
            this.cellTAX_PENSION});
            this.xrTableRow7.Name = "xrTableRow7";
            this.xrTableRow7.Weight = 1D;
            // 
            // xrTableCell13
            // 
            this.xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell13.Name = "xrTableCell13";
            this.xrTableCell13.Text = "연장수당";
            this.xrTableCell13.Weight = 1D;
            // 
            // cellEXTENDED_PAY
            // 
            this.cellEXTENDED_PAY.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellEXTENDED_PAY.Name = "cellEXTENDED_PAY";
            this.cellEXTENDED_PAY.Text = "";
            this.cellEXTENDED_PAY.Weight = 1D;
            // 
            // xrTableCell14
            // 
            this.xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell14.Name = "xrTableCell14";
            this.xrTableCell14.Text = "국민연금";
            this.xrTableCell14.Weight = 1D;
            // 
            // cellTAX_PENSION
            // 
            this.cellTAX_PENSION.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTAX_PENSION.Name = "cellTAX_PENSION";
            this.cellTAX_PENSION.Text = "";
            this.cellTAX_PENSION.Weight = 1D;
            // 
            // xrTableRow8
            // 
            this.xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell15,
            this.cellNIGHT_PAY,
            this.xrTableCell16,
            this.cellTAX_HEALTH});
            this.xrTableRow8.Name = "xrTableRow8";
            this.xrTableRow8.Weight = 1D;
            // 
            // xrTableCell15
            // 
            this.xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell15.Name = "xrTableCell15";
            this.xrTableCell15.Text = "야간수당";
            this.xrTableCell15.Weight = 1D;
            // 
            // cellNIGHT_PAY
            // 
            this.cellNIGHT_PAY.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellNIGHT_PAY.Name = "cellNIGHT_PAY";
            this.cellNIGHT_PAY.Text = "";
            this.cellNIGHT_PAY.Weight = 1D;
            // 
            // xrTableCell16
            // 
            this.xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell16.Name = "xrTableCell16";
            this.xrTableCell16.Text = "건강보험";
            this.xrTableCell16.Weight = 1D;
            // 
            // cellTAX_HEALTH
            // 
            this.cellTAX_HEALTH.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTAX_HEALTH.Name = "cellTAX_HEALTH";
            this.cellTAX_HEALTH.Text = "";
            this.cellTAX_HEALTH.Weight = 1D;
            // 
            // xrTableRow9
            // 
            this.xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell17,
            this.cellHOLIDAY_PAY,
            this.xrTableCell18,
            this.cellTAX_LONG_TERM});
            this.xrTableRow9.Name = "xrTableRow9";
            this.xrTableRow9.Weight = 1D;
            // 
            // xrTableCell17
            // 
            this.xrTableCell17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell17.Name = "xrTableCell17";
            this.xrTableCell17.Text = "휴일수당";
            this.xrTableCell17.Weight = 1D;
            // 
            // cellHOLIDAY_PAY
            // 
            this.cellHOLIDAY_PAY.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellHOLIDAY_PAY.Name = "cellHOLIDAY_PAY";
            this.cellHOLIDAY_PAY.Text = "";
            this.cellHOLIDAY_PAY.Weight = 1D;
            // 
            // xrTableCell18
            // 
            this.xrTableCell18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell18.Name = "xrTableCell18";
            this.xrTableCell18.Text = "장기요양보험";
            this.xrTableCell18.Weight = 1D;
            // 
            // cellTAX_LONG_TERM
            // 
            this.cellTAX_LONG_TERM.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTAX_LONG_TERM.Name = "cellTAX_LONG_TERM";
            this.cellTAX_LONG_TERM.Text = "";
            this.cellTAX_LONG_TERM.Weight = 1D;
            // 
            // xrTableRow10
            // 
            this.xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell19,
            this.cellOTH_PAY,
            this.xrTableCell20,
            this.cellTAX_EMPLOY});
            this.xrTableRow10.Name = "xrTableRow10";
            this.xrTableRow10.Weight = 1D;
            // 
            // xrTableCell19
            // 
            this.xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell19.Name = "xrTableCell19";
            this.xrTableCell19.Text = "기타수당";
            this.xrTableCell19.Weight = 1D;
            // 
            // cellOTH_PAY
            // 
            this.cellOTH_PAY.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellOTH_PAY.Name = "cellOTH_PAY";
            this.cellOTH_PAY.Text = "";
            this.cellOTH_PAY.Weight = 1D;
            // 
            // xrTableCell20
            // 
            this.xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell20.Name = "xrTableCell20";
            this.xrTableCell20.Text = "고용보험";
            this.xrTableCell20.Weight = 1D;
            // 
            // cellTAX_EMPLOY
            // 
            this.cellTAX_EMPLOY.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTAX_EMPLOY.Name = "cellTAX_EMPLOY";
            this.cellTAX_EMPLOY.Text = "";
            this.cellTAX_EMPLOY.Weight = 1D;
            // 
            // xrTableRow11
            // 
            this.xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell21,
            this.cellCOST,
            this.xrTableCell22,
            this.cellTAX_OTH});
            this.xrTableRow11.Name = "xrTableRow11";
            this.xrTableRow11.Weight = 1D;
            // 
            // xrTableCell21
            // 
            this.xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell21.Name = "xrTableCell21";
            this.xrTableCell21.Text = "비과세수당";
            this.xrTableCell21.Weight = 1D;
            // 
            // cellCOST
            // 
            this.cellCOST.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellCOST.Name = "cellCOST";
            this.cellCOST.Text = "";
            this.cellCOST.Weight = 1D;
            // 
            // xrTableCell22
            // 
            this.xrTableCell22.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell22.Name = "xrTableCell22";
            this.xrTableCell22.Text = "기타공제";
            this.xrTableCell22.Weight = 1D;
            // 
            // cellTAX_OTH
            // 
            this.cellTAX_OTH.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTAX_OTH.Name = "cellTAX_OTH";
            this.cellTAX_OTH.Text = "";
            this.cellTAX_OTH.Weight = 1D;
            // 
            // xrTableRow12
            // 
            this.xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell23,
            this.cellTOTAL_PAY,
            this.xrTableCell24,
            this.cellTOTAL2});
            this.xrTableRow12.Name = "xrTableRow12";
            this.xrTableRow12.Weight = 1D;
            // 
            // xrTableCell23
            // 
            this.xrTableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell23.Name = "xrTableCell23";
            this.xrTableCell23.Text = "지급합계";
            this.xrTableCell23.Weight = 1D;
            // 
            // cellTOTAL_PAY
            // 
            this.cellTOTAL_PAY.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTOTAL_PAY.Name = "cellTOTAL_PAY";
            this.cellTOTAL_PAY.Text = "";
            this.cellTOTAL_PAY.Weight = 1D;
            // 
            // xrTableCell24
            // 
            this.xrTableCell24.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell24.Name = "xrTableCell24";
            this.xrTableCell24.Text = "공제합계";
            this.xrTableCell24.Weight = 1D;
            // 
            // cellTOTAL2
            // 
            this.cellTOTAL2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTOTAL2.Name = "cellTOTAL2";
            this.cellTOTAL2.Text = "";
            this.cellTOTAL2.Weight = 1D;
            // 
            // xrTableRow13
            // 
            this.xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] {
            this.xrTableCell25,
            this.cellTOTAL3,
            this.xrTableCell26,
            this.cellBIGO});
            this.xrTableRow13.Name = "xrTableRow13";
            this.xrTableRow13.Weight = 1D;
            // 
            // xrTableCell25
            // 
            this.xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell25.Name = "xrTableCell25";
            this.xrTableCell25.Text = "실지급액";
            this.xrTableCell25.Weight = 1D;
            // 
            // cellTOTAL3
            // 
            this.cellTOTAL3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellTOTAL3.Name = "cellTOTAL3";
            this.cellTOTAL3.Text = "";
            this.cellTOTAL3.Weight = 1D;
            // 
            // xrTableCell26
            // 
            this.xrTableCell26.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrTableCell26.Name = "xrTableCell26";
            this.xrTableCell26.Text = "비고";
            this.xrTableCell26.Weight = 1D;
            // 
            // cellBIGO
            // 
            this.cellBIGO.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.cellBIGO.Name = "cellBIGO";
            this.cellBIGO.Text = "";
            this.cellBIGO.Weight = 1D;
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 40F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // rptSalary_Personal
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.Detail,
            this.BottomMargin});
            this.Margins = new System.Drawing.Printing.Margins(60, 60, 40, 40);
        }
        #endregion
    }
}
