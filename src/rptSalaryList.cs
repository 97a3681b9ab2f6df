/*
 * Fills a DevExpress salary report for one month and expects its DataSource to be a DataSet
 * holding a salary_sum table and a salary_personal table. The constructor writes the title, date
 * and note text once, and the rest happens in BeforePrint handlers, which fetch the tables again
 * on each call through two small lookup helpers. The summary handlers copy salary_sum rows into
 * cells found by name: xrTableSum1 takes all but the last three rows and xrTableSum2 takes the
 * rows from index 3 on. The allowance columns are built at print time from the active TaxFree
 * codes: the header handler resets the shared row counter printCnt and adds one header cell per
 * code, then each detail print writes the matching COSTn values of personal row printCnt and
 * advances the counter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Linq;

namespace selvalin
{
    public partial class rptSalaryList : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Designer-made bands, tables, rows and cells. Several handlers below find rows and cells
        /// by comparing their Name strings with built names such as xrTableRowSum1 or cellSum1_1,
        /// so a control renamed in the designer simply stops receiving text and raises no error.
        /// </summary>
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTable xrTable5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTable xrTable6;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableCell cellSalaryDate;
        private DevExpress.XtraReports.UI.XRTable xrTable11;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow17;
        private DevExpress.XtraReports.UI.XRTableCell cellCompanyNm;
        private DevExpress.XtraReports.UI.XRTable xrTable9;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell cellTitle;
        private DevExpress.XtraReports.UI.XRTable xrTable13;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell43;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell47;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell44;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow22;
        private DevExpress.XtraReports.UI.XRTableCell idx_ApprovalAproActivePartner;
        private DevExpress.XtraReports.UI.XRTableCell idx_ApprovalActiveExec;
        private DevExpress.XtraReports.UI.XRTableCell idx_ApprovalOfficer;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.XRTable xrTable15;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell37;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell38;
        private DevExpress.XtraReports.UI.XRTable xrTable12;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private DevExpress.XtraReports.UI.XRTable xrTable14;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell29;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell32;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell33;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell35;
        private DevExpress.XtraReports.UI.XRTable xrTable10;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private DevExpress.XtraReports.UI.XRTable xrTable7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell colCostTop;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTable xrTable16;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow19;
        private DevExpress.XtraReports.UI.XRTableCell cellCostValue1;
        private DevExpress.XtraReports.UI.XRTable xrTable20;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow30;
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_total;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell170;
        private DevExpress.XtraReports.UI.XRTable xrTableSum2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowSum4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell98;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_1;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_2;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_3;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_4;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_5;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_6;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_7;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_9;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowSum5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell126;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_1;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_2;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_3;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_4;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_5;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_6;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_7;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_9;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowSum6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell135;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_1;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_2;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_3;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_4;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_5;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_6;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_7;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_9;
        private DevExpress.XtraReports.UI.XRTable xrTableSum1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowSum1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell103;
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_1;
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_2;
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_3;
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_4;
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_5;
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_6;
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowSum2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell67;
        private DevExpress.XtraReports.UI.XRTableCell cellSum2_1;
        private DevExpress.XtraReports.UI.XRTableCell cellSum2_2;
        private DevExpress.XtraReports.UI.XRTableCell cellSum2_3;
        private DevExpress.XtraReports.UI.XRTableCell cellSum2_4;
        private DevExpress.XtraReports.UI.XRTableCell cellSum2_5;
        private DevExpress.XtraReports.UI.XRTableCell cellSum2_6;
        private DevExpress.XtraReports.UI.XRTableCell cellSum2_7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowSum3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell100;
        private DevExpress.XtraReports.UI.XRTableCell cellSum3_1;
        private DevExpress.XtraReports.UI.XRTableCell cellSum3_2;
        private DevExpress.XtraReports.UI.XRTableCell cellSum3_3;
        private DevExpress.XtraReports.UI.XRTableCell cellSum3_4;
        private DevExpress.XtraReports.UI.XRTableCell cellSum3_5;
        private DevExpress.XtraReports.UI.XRTableCell cellSum3_6;
        private DevExpress.XtraReports.UI.XRTableCell cellSum3_7;
        private DevExpress.XtraReports.UI.XRTable xrTable17;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow20;
        private DevExpress.XtraReports.UI.XRTableCell cellCostSum1;
        private DevExpress.XtraReports.UI.XRTable xrTable22;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow35;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell163;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCellTotal;
        private DevExpress.XtraReports.UI.XRTable xrTableCost1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRowCost1;
        private DevExpress.XtraReports.UI.XRTableCell cellCost1;
        private DevExpress.XtraReports.UI.XRTable xrTable18;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell138;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell139;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell140;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell141;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell142;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell143;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell144;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell146;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell147;
        private DevExpress.XtraReports.UI.XRTable xrTable8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell53;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell54;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell55;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell56;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell57;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell58;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell68;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell69;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell71;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell72;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell73;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell96;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell97;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell99;
        private DevExpress.XtraReports.UI.XRTable xrTable21;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell114;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell115;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell116;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell117;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell118;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell119;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell120;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell122;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell123;
        private DevExpress.XtraReports.UI.XRTable xrTable19;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell36;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell39;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell40;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell41;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell42;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell46;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell45;
        /// <summary>
        /// The cellSumN_8 cells follow the same name pattern as the other summary cells, so each
        /// one is filled from column index 8 of its salary_sum row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRTableCell cellSum1_8;
        private DevExpress.XtraReports.UI.XRTableCell cellSum2_8;
        private DevExpress.XtraReports.UI.XRTableCell cellSum3_8;
        private DevExpress.XtraReports.UI.XRTableCell cellSum4_8;
        private DevExpress.XtraReports.UI.XRTableCell cellSum5_8;
        private DevExpress.XtraReports.UI.XRTableCell cellSum6_8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell48;
        private DevExpress.XtraReports.UI.XRTableCell cellBigo;
        /// <summary>
        /// This is the only control field declared public, so code outside the class can reach the
        /// note table directly.
        /// </summary>
        public DevExpress.XtraReports.UI.XRTable xrTableBigo;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow27;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell34;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell49;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell50;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell51;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell52;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell59;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell60;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell61;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow28;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell62;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell64;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell63;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell65;

        /// <summary>
        /// Index of the salary_personal row whose allowance amounts xrTable16 prints next. The
        /// report header sets it to 0 at the start of each document and it grows by one at the end
        /// of each xrTable16 BeforePrint, so it relies on the detail band printing once per
        /// personal row, in the table's order.
        /// </summary>
        private int printCnt = 0;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Constructor
        /// </summary>
        /// <param name="search_date">급여년월</param>
        public rptSalaryList(DateTime search_date)
        {
            // Must run before the text assignments below, which write to the designer's cell
            // fields.
            InitializeComponent();
            // MM pads the month to two digits, so a date in the third month prints as 03, and the
            // fixed suffix follows the formatted year and month.
            cellTitle.Text = search_date.ToString("yyyy년 MM월") + " 급여대장";
            // ToShortDateString follows the current culture, so the date's layout depends on the
            // machine's regional settings.
            cellSalaryDate.Text = search_date.ToShortDateString();
            // Only the bigo column of the first row returned for search_date is shown; any further
            // rows are ignored.
            cellBigo.Text = DB_SALARY_LIST.Select_Oth(search_date).Rows[0]["bigo"].ToString();
        }
        /// <summary>
        /// Returns the salary_sum table of the report's DataSet, or a new empty DataTable when the
        /// set holds no tables. Each summary handler calls it again on every print instead of
        /// caching the result.
        /// </summary>
        System.Data.DataTable BindingSumDT()
        {
            DataTable ds = new System.Data.DataTable();
            DataSet d = DataSource as DataSet;
            if (d.Tables.Count > 0)
            {
                ds = d.Tables["salary_sum"];
                return ds;
            }
            return ds;
        }

        /// <summary>
        /// Same lookup as BindingSumDT but for salary_personal. The detail handler reads the row at
        /// index printCnt from it on each detail print.
        /// </summary>
        System.Data.DataTable BindingPersonalDT()
        {
            DataTable ds = new System.Data.DataTable();
            DataSet d = DataSource as DataSet;
            if (d.Tables.Count > 0)
            {
                ds = d.Tables["salary_personal"];
				return ds;
            }
			return ds;
        }

        /// <summary>
        /// Writes the upper summary rows. For every salary_sum row handled, it scans the table's
        /// rows for the one named xrTableRowSum plus the row number, then scans that row's cells
        /// for names built from the row number and a column number.
        /// </summary>
        private void xrTableSum1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DevExpress.XtraReports.UI.XRTable x = (DevExpress.XtraReports.UI.XRTable)sender;
            DataTable dt = BindingSumDT();

            // Stops three rows short of the end, so the last three salary_sum rows go to
            // xrTableSum2 instead. With six rows, i runs 0, 1, 2 and fills xrTableRowSum1 to
            // xrTableRowSum3.
            for (int i = 0; i < dt.Rows.Count - 3; i++)
            {
                foreach (DevExpress.XtraReports.UI.XRControl row in x.Controls)
                {
                    if (row.Name == "xrTableRowSum" + (i + 1))
                    {
                        // Every column number is tried, but a cell is written only when a cell
                        // with that built name exists, so extra data columns leave the row
                        // untouched.
                        for (int j = 0; j < dt.Columns.Count; j++)
                        { 
                            foreach (DevExpress.XtraReports.UI.XRControl cell in row.Controls)
                            {
                                // Cell number j+1 reads data column j+1, so column 0 is never
                                // printed. For example, cellSum2_5 receives dt.Rows[1][5].
                                if (cell.Name == "cellSum" + (i + 1) + "_" + (j + 1))
                                {
                                    // A null value prints as an empty string. Otherwise the
                                    // "#,###" format groups thousands, so 1234567 prints as
                                    // 1,234,567, and because every digit placeholder is optional a
                                    // zero also prints as an empty string.
                                    cell.Text = Convert.IsDBNull(dt.Rows[i][j + 1]) ? "" : Convert.ToDecimal(dt.Rows[i][j + 1]).ToString("#,###");
                                }
                            }
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Writes the lower summary rows with the same name-matching scan as
        /// xrTableSum1_BeforePrint, only over a different range of salary_sum rows.
        /// </summary>
        private void xrTableSum2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DevExpress.XtraReports.UI.XRTable x = (DevExpress.XtraReports.UI.XRTable)sender;
            DataTable dt = BindingSumDT();
            
            // Starts at index 3, so the row at index 3 fills xrTableRowSum4. With six rows,
            // indexes 3, 4 and 5 fill xrTableRowSum4 to xrTableRowSum6, whose cells run up to
            // column number 9.
            for (int i = 3; i < dt.Rows.Count; i++)
            {
                foreach (DevExpress.XtraReports.UI.XRControl row in x.Controls)
                {
                    if (row.Name == "xrTableRowSum" + (i + 1))
                    {
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            foreach (DevExpress.XtraReports.UI.XRControl cell in row.Controls)
                            {
                                if (cell.Name == "cellSum" + (i + 1) + "_" + (j + 1))
                                {
                                    // The same formatting as the upper rows: a null or a zero
                                    // value prints as an empty string.
                                    cell.Text = Convert.IsDBNull(dt.Rows[i][j + 1]) ? "" : Convert.ToDecimal(dt.Rows[i][j + 1]).ToString("#,###");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shows the SUM_TOTAL column of the first salary_sum row. When salary_sum has no rows, the
        /// cell keeps the text it already had.
        /// </summary>
        private void cellSum1_total_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DataTable dt = BindingSumDT();
			// The row check keeps Rows[0] from being read on an empty table.
			if (dt.Rows.Count > 0)
                cellSum1_total.Text = Convert.IsDBNull(dt.Rows[0]["SUM_TOTAL"]) ? "" : Convert.ToDecimal(dt.Rows[0]["SUM_TOTAL"]).ToString("#,###");
        }

        /// <summary>
        /// Prints the grand total: the sum of TOTAL_PAY over every salary_personal row plus
        /// SUM_TOTAL from the first salary_sum row. Nothing is written unless salary_sum has at
        /// least one row.
        /// </summary>
        private void xrTableCellTotal_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DataTable dt = BindingSumDT();
			if (dt.Rows.Count > 0)
			{
				DataTable ds = new System.Data.DataTable();
				// The personal table is looked up here the same way BindingPersonalDT does it,
				// directly on the report's DataSet.
				DataSet d = DataSource as DataSet;
				if (d.Tables.Count > 0)
				{
					ds = d.Tables["salary_personal"];
					// TOTAL_PAY is read as a 64-bit integer, and the long sum is widened to
					// decimal. For example, two people at 2,000,000 and 3,000,000 give 5,000,000.
					decimal SumColumn = ds.AsEnumerable().Sum(x => x.Field<Int64>("TOTAL_PAY"));
					// Continuing that example, a SUM_TOTAL of 500,000 makes the cell show
					// 5,500,000.
					xrTableCellTotal.Text = (SumColumn + Convert.ToDecimal(dt.Rows[0]["SUM_TOTAL"])).ToString("#,###");
				}
			}
        }

        /// <summary>
        /// Sets the company name each time the cell prints, from whatever DB_Admin.Value returns
        /// for the query on the Admin table.
        /// </summary>
        private void cellCompanyNm_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            string company_name = DB_Admin.Value("select company_name from Admin");
            cellCompanyNm.Text = company_name;
        }

        /// <summary>
        /// Builds the header row of the allowance columns and resets printCnt. Because of that
        /// reset it has to print before the detail rows of each document, and the detail handler
        /// relies on the header and value rows having the same number of cells in the same order.
        /// </summary>
        private void xrTableCost1_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DevExpress.XtraReports.UI.XRTable x = (DevExpress.XtraReports.UI.XRTable)sender;
            // A document made again from the same report starts its value rows over.
            printCnt = 0;
            // Each active allowance becomes one header column. The first reuses the designer cell
            // cellCost1 and the rest are appended once; a document made again finds them there. The
            // row's width is shared out by weight, so every added column narrows all the others.
            DataTable dt = DB_Comcode.Select("where group_code_id = 'TaxFree' and useyn = 'Y' order by sort");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Only the row named xrTableRowCost1 is changed; any other rows in the table are
                // left as they are.
                foreach (DevExpress.XtraReports.UI.XRControl row in x.Controls)
                {
                    if (row.Name == "xrTableRowCost1")
                    {
                        DevExpress.XtraReports.UI.XRTableRow r = row as DevExpress.XtraReports.UI.XRTableRow;

                        // The first code reuses the designer cell at index 0. Its text is replaced
                        // on every print, so it always reflects the current first code.
                        if (i == 0)
                        {
                            r.Cells[0].Text = dt.Rows[i]["code_nm1"].ToString();
                            // Every allowance cell gets this same weight, so the columns share the
                            // row's width equally. With three codes and no other cells in the row,
                            // each column takes a third.
                            r.Cells[0].Weight = 1.8400000000000003d;
                        }
                        else if (r.Cells.Count <= i)
                        {
                            // Built only when the row has fewer than i+1 cells. Because of that, a
                            // cell that already exists keeps its header text from the earlier
                            // print.
                            DevExpress.XtraReports.UI.XRTableCell costCell = new DevExpress.XtraReports.UI.XRTableCell();
                            // No left border is drawn, so each new cell takes its left edge from
                            // the right border of the cell before it.
                            costCell.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Top)
                            | DevExpress.XtraPrinting.BorderSide.Bottom)));
                            costCell.Font = new System.Drawing.Font("굴림", 5.5F);
                            // Named by position, so the second code becomes cellCost2, the third
                            // cellCost3, and so on.
                            costCell.Name = "cellCost" + (i + 1);
                            // Setting these StylePriority flags to false lets the cell's own
                            // borders, font and alignment win over any style applied to the
                            // report.
                            costCell.StylePriority.UseBorders = false;
                            costCell.StylePriority.UseFont = false;
                            costCell.StylePriority.UseTextAlignment = false;
                            costCell.Text = dt.Rows[i]["code_nm1"].ToString();
                            costCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
                            costCell.Weight = 1.8400000000000003d;
                            costCell.WordWrap = false;
                            r.Cells.Add(costCell);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs once per detail print and fills the allowance cells of the row named xrTableRow19
        /// from the salary_personal row at index printCnt. It adds value cells the same way the
        /// header handler adds header cells.
        /// </summary>
        private void xrTable16_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            DevExpress.XtraReports.UI.XRTable x = (DevExpress.XtraReports.UI.XRTable)sender;
            DataTable dt = BindingPersonalDT();
            // The code list is queried again on every detail row, and it has to come back in the
            // same order as in the header handler for the values to sit under the right headings.
            DataTable taxFree = DB_Comcode.Select("where group_code_id = 'TaxFree' and useyn = 'Y' order by sort");

            for (int i = 0; i < taxFree.Rows.Count; i++)
            {
                foreach (DevExpress.XtraReports.UI.XRControl row in x.Controls)
                {
                    if (row.Name == "xrTableRow19")
                    {
                        DevExpress.XtraReports.UI.XRTableRow r = row as DevExpress.XtraReports.UI.XRTableRow;
                        if (i == 0)
                        {
                            // Cell 0 always holds COST1, the amount for the first code in sort
                            // order.
                            r.Cells[0].Weight = 1.8400000000000003D;
                            // printCnt picks the personal row, so the first detail print reads row
                            // 0, the second row 1, and so on.
                            r.Cells[0].Text = Convert.IsDBNull(dt.Rows[printCnt]["COST" + (i + 1)]) ? "" : Convert.ToDecimal(dt.Rows[printCnt]["COST" + (i + 1)]).ToString("#,###");
                        }
                        else
                        {
                            // Extra value cells are created only while the first detail row of
                            // the first document prints. The same row control is reused for every
                            // later row and document, so the cells added here persist and later
                            // rows just set their text through r.Cells[i].
                            if (r.Cells.Count <= i)
                            {
                                DevExpress.XtraReports.UI.XRTableCell costValue = new DevExpress.XtraReports.UI.XRTableCell();
                                costValue.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Right
                                | DevExpress.XtraPrinting.BorderSide.Bottom)));
                                costValue.Font = new System.Drawing.Font("굴림", 5.5F);
                                costValue.Name = "cellCostValue" + (i + 1);
                                // Two units of right padding keep the right-aligned amount off the
                                // cell's border.
                                costValue.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
                                costValue.StylePriority.UseBorders = false;
                                costValue.StylePriority.UseFont = false;
                                costValue.StylePriority.UsePadding = false;
                                costValue.StylePriority.UseTextAlignment = false;
                                costValue.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                                costValue.Weight = 1.8400000000000003d;
                                costValue.WordWrap = false;
                                r.Cells.Add(costValue);
                                // The text is set only after the cell joins the row. Here a null
                                // amount shows as 0, while the cells updated in the else branch
                                // and cell 0 show an empty string for null.
                                costValue.Text = Convert.IsDBNull(dt.Rows[printCnt]["COST" + (i + 1)]) ? "0" : Convert.ToDecimal(dt.Rows[printCnt]["COST" + (i + 1)]).ToString("#,###");
                            }
                            else
                            {
                                // Later detail rows land here: the cell added during the first row
                                // is reused, and only its text changes.
                                r.Cells[i].Text = Convert.IsDBNull(dt.Rows[printCnt]["COST" + (i + 1)]) ? "" : Convert.ToDecimal(dt.Rows[printCnt]["COST" + (i + 1)]).ToString("#,###");
                            }
                        }
                    }
                }
            }
            // Moves to the next personal row. With three personal rows, printCnt goes 0, 1, 2 and
            // ends at 3 until the header handler resets it.
            printCnt++;
        }
    }
}
