/*
 * Fills a summary row of a salary report with one column total for each active tax-free code, and
 * blanks cells whose text is "0". The table's BeforePrint handler reads the code list in sort
 * order along with the personal data table. The first total goes into the row's existing first
 * cell, and a new cell is appended for every later code, so the i-th code maps to column "COST" +
 * (i + 1).
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace selvalin
{
    public partial class rptSalaryList : DevExpress.XtraReports.UI.XtraReport
    {
        private void xrTable17_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {

            XRTable sd = (XRTable)sender;

            // Only the first data row is checked for DBNull, but the sum runs over every row and
            // reads each COST value as long, so the table needs at least one row.
            System.Data.DataTable pDT = BindingPersonalDT();

            System.Data.DataTable CodeDT
     = DB_Comcode.Select("where group_code_id = 'TaxFree' and useyn = 'Y' order by sort");

            for (int i = 0; i < CodeDT.Rows.Count; i++)
            {
                foreach (XRControl item in sd.Controls)
                {
                    // Only the row named xrTableRow20 receives totals; the other rows of the table
                    // keep their designed content.
                    if (item.Name == "xrTableRow20")
                    {
                        XRTableRow tr = item as XRTableRow;
                        
                        if (i == 0)
                        {
                            // With "#,###" a total of 0 formats as an empty string, and "0"
                            // appears only when the first row holds DBNull; for example, totals of
                            // 1200 and 3400 give "4,600".
                            tr.Cells[0].Text =
                              Convert.IsDBNull(pDT.Rows[0]["COST" + (i + 1)]) ? "0" : Convert.ToDecimal(pDT.AsEnumerable().Sum(x => x.Field<long>("COST" + (i + 1)))).ToString("#,###");

                            tr.Cells[0].Weight = 1.8400000000000003;
                        }
                        else
                        {
                            // Each later code gets a new cell styled like the first one, with its
                            // StylePriority flags off so its own border, font, padding and
                            // alignment take precedence over the report style.
                            XRTableCell newCell = new DevExpress.XtraReports.UI.XRTableCell();
                            newCell.Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom;
                            newCell.Font = new System.Drawing.Font("굴림", 5.5F);
                            newCell.Name = "cellCostSum" + (i + 1);
                            newCell.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 2, 0, 0, 100F);
                            newCell.StylePriority.UseBackColor = false;
                            newCell.StylePriority.UseBorders = false;
                            newCell.StylePriority.UseFont = false;
                            newCell.StylePriority.UsePadding = false;
                            newCell.StylePriority.UseTextAlignment = false;
                            newCell.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
                            newCell.Weight = 1.8399999380216947; //셀크기
                            newCell.WordWrap = false;

                            //행에 셀 1칸을 추가함.

                            tr.Cells.Add(newCell);

                            newCell.Text =
                              Convert.IsDBNull(pDT.Rows[0]["COST" + (i + 1)]) ? "0" : Convert.ToDecimal(pDT.AsEnumerable().Sum(x => x.Field<long>("COST" + (i + 1)))).ToString("#,###");
                        }
                    }
                }
                

                


            }
        }


        private void cell_zero_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            XRTableCell cell = (XRTableCell)sender;

            if (cell == null) return;

            //소등합계 행에서 "0" 문자를 "" 로 변경한다.
            if (cell.Text == "0")
            {
                // Only the exact text "0" is blanked; formatted totals such as "1,200" are kept.
                cell.Text = "";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, before the base report
            // does its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
