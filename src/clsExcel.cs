/*
 * Exports the main GridView of a DevExpress GridControl to an Excel workbook through COM
 * automation. Callers first set the static fields Get_GridControl and the four margin values, plus
 * optional header and footer text, and then call Excel_Export. Excel_Export_End clears the grid
 * and the text fields afterward. Excel_Export asks for a file name and copies the view's display
 * text into a typed DataTable. It then writes that table to a new worksheet column by column,
 * formats numbers, summary rows, widths, borders and page setup, and finally saves the workbook
 * and quits Excel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Excel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.IO;

namespace selvalin
{
    /// <summary>
    /// DevExpress XtraGrid를 이용하여 Excel을 Export 하는 Class
    /// </summary>
    public static class clsExcel
    {
        /// <summary>
        /// ExcelExport를 위한 GridControl
        /// </summary>
        public static GridControl Get_GridControl;
        /// <summary>
        /// Text merged across the first row above the column titles; each CRLF-separated line adds
        /// 11.25 points of height, and empty text keeps the titles in row 1.
        /// </summary>
        public static string strHeader;
        /// <summary>
        /// Shown as the right footer only when the bottom margin exceeds 20; otherwise the page
        /// number goes to the center footer.
        /// </summary>
        public static string strFooter;
        /// <summary>
        /// Order is bottom, top, left, right, passed straight to Excel's page margins in points;
        /// Excel_Export reads indexes 0 to 3, so at least four values must be set.
        /// </summary>
        public static double[] margin;        
        /// <summary>
        /// Holds the path picked in the save dialog and keeps it after the export ends.
        /// </summary>
        public static string strFileName;
        /// <summary>
        /// Only the ProgID lookup runs here, and no Excel process is started; a null type means
        /// Excel automation is not registered.
        /// </summary>
        public static bool Check_Excel_Exists()
        {
            Type type1 = Type.GetTypeFromProgID("Excel.Application");
            if (type1 == null)
            {
                return false;
            }
            else { return true; }
        }
        /// <summary>
        /// Returns true after saving, and false when no grid is set, the dialog is cancelled or a
        /// step throws; it also returns true when the main view is not a GridView, with nothing
        /// written.
        /// </summary>
        public static bool Excel_Export(string strTitle)
        {

            
            // Declared outside the try block so the catch can log the Office version; it stays
            // empty if Excel never started.
            string Version="";
             Microsoft.Office.Interop.Excel.Application oXL = null;
             Microsoft.Office.Interop.Excel.Workbook oWB = null;
            Microsoft.Office.Interop.Excel.Worksheet oSheet = null;
            Microsoft.Office.Interop.Excel.Range oRng = null;

           
            try
            {                
                GridControl gc = Get_GridControl;

                if (gc != null)
                {
                    using (SaveFileDialog objSaveFileDialog = new SaveFileDialog())
                    {
                        objSaveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                        // The .xlsx entry comes first, so it is the default; on version 12 and above
                        // the chosen extension decides the format written.
                        objSaveFileDialog.Filter = "엑셀 파일 (*.xlsx)|*.xlsx;*.XLSX;|엑셀 파일 (*.xls)|*.xls;*.XLS";
                        objSaveFileDialog.FileName = strTitle;
                        if (objSaveFileDialog.ShowDialog() != DialogResult.OK)
                            return false;
                        strFileName = objSaveFileDialog.FileName;
                    }

                    // DataTable column names must be unique, so columns without a field name get
                    // the fixed prefix plus a running number: prefix0, prefix1 and so on.
                    int cntPrintNoneTitle = 0;
                    GridView gv = gc.MainView as GridView;
                    if (gv != null)
                    {
                        System.Data.DataTable dt = new System.Data.DataTable();
                        foreach (GridColumn c in gv.VisibleColumns)
                        {
                            if (!c.FieldName.Equals(""))
                            {
                                // Right-aligned columns are numeric: Int64 when ToolTip is
                                // "priceb" or "data", and Double otherwise; every other column is
                                // text. The first else belongs to the ToolTip test and the second
                                // to the alignment test.
                                if (c.AppearanceCell.HAlignment == HorzAlignment.Far)
                                    if (c.ToolTip != "priceb" && c.ToolTip != "data")
                                        dt.Columns.Add(c.Caption, Type.GetType("System.Double"));
                                    else
                                        dt.Columns.Add(c.Caption, Type.GetType("System.Int64"));
                                else
                                {
                                    dt.Columns.Add(c.Caption, Type.GetType("System.String"));

                                }                           
                            }
                            else
                            {
                                
                                    dt.Columns.Add("출력안됨" + cntPrintNoneTitle); cntPrintNoneTitle++;                              
                            }
                        }

                        // Cells are copied from display text, not from underlying values. Index j
                        // lines up with dt.Columns because both follow VisibleColumns in the same
                        // order.
                        for (int i = 0; i < gv.DataRowCount; i++)
                        {
                            DataRow row = dt.NewRow();
                            for (int j = 0; j < gv.VisibleColumns.Count; j++)
                            {
                                // Empty cells become 0 in numeric columns and an empty string in
                                // text columns.
                                if (gv.GetRowCellDisplayText(i, gv.VisibleColumns[j].FieldName).ToString().Equals(""))
                                {
                                    switch (dt.Columns[j].DataType.Name)
                                    {
                                        case "Int64" :
                                                row[j] = 0;
                                            break;
                                        case "Double" :
                                                row[j] = 0;
                                            break;
                                        case "String" :
                                                row[j] = "";
                                            break;
                                        default:
                                                row[j] = "";
                                            break;
                                    }
                                    continue;
                                }
                                switch (dt.Columns[j].DataType.Name)
                                {
                                    case "Int64" :
                                        try
                                        {
                                            // Thousands separators are stripped before parsing, so
                                            // "1,234,567" becomes 1234567; text that still fails
                                            // to parse is stored as 0.
                                            row[j] = Convert.ToDouble(gv.GetRowCellDisplayText(i, gv.VisibleColumns[j].FieldName).ToString().Replace(",", ""));
                                        }
                                        catch { // 숫자가 아닌것이 들어 온 경우 0 입력                                            
                                            row[j] = 0;
                                        }
                                        break;
                                    case "Double": 
                                        try
                                        {
                                            row[j] = Convert.ToDouble(gv.GetRowCellDisplayText(i, gv.VisibleColumns[j].FieldName).ToString().Replace(",", ""));
                                        }
                                        catch {
                                                row[j] = 0;
                                        }                                        
                                        break;
                                    case "String" :
                                            row[j] = Convert.ToString(gv.GetRowCellDisplayText(i, gv.VisibleColumns[j].FieldName));
                                        break;
                                    default:
                                            row[j] = "";
                                        break;
                                }
                            }
                            dt.Rows.Add(row);
                        }

                        // Sheet row of the column titles: 1 without strHeader and 2 with it; data
                        // starts on the next row.
                        int RowOfColumnName = 1;
                        oXL = new Microsoft.Office.Interop.Excel.Application();
                        // Suppresses Excel prompts, such as the overwrite question when SaveAs
                        // targets an existing file.
                        oXL.DisplayAlerts = false;
                        Version = oXL.Version;
                        oWB = oXL.Workbooks.Add(Type.Missing);
                        // Excel collections are 1-based, so index 1 is the new workbook's first
                        // sheet.
                        oSheet = (Microsoft.Office.Interop.Excel.Worksheet)oWB.Worksheets[1];
                        oSheet.Name = "이지판매재고관리-" + strTitle;
                        
                        oSheet.PageSetup.BottomMargin = margin[0];
                        oSheet.PageSetup.TopMargin = margin[1];
                        oSheet.PageSetup.LeftMargin = margin[2];
                        oSheet.PageSetup.RightMargin = margin[3];
                        // Header and footer sit 20 points inside the top and bottom margins,
                        // clamped at 0: a bottom margin of 50 gives a footer margin of 30, and one
                        // of 15 gives 0.
                        oSheet.PageSetup.FooterMargin = (margin[0] - 20 < 0 ? 0 : margin[0] - 20);
                        oSheet.PageSetup.HeaderMargin = (margin[1] - 20 < 0 ? 0 : margin[1] - 20);
                        
                        oXL.StandardFont = "굴림";
                        oXL.StandardFontSize = 9;

                        // Title and date appear only when the top margin exceeds 20; the leading
                        // &12 code sets a 12-point font.
                        if (margin[1] > 20)
                        {
                            oSheet.PageSetup.LeftHeader = "&12 " + strTitle;
                            oSheet.PageSetup.RightHeader = "&12 " + DateTime.Now.ToShortDateString();
                        }
                        // &P of &N is Excel's page-of-pages code; it moves to the left footer when
                        // strFooter takes the right one.
                        if (margin[0] > 20 && !string.IsNullOrEmpty(strFooter))
                        {
                            oSheet.PageSetup.LeftFooter = "&P of &N"; 
                            oSheet.PageSetup.RightFooter = strFooter;                            
                        }
                        else                            
                            oSheet.PageSetup.CenterFooter = "&P of &N";

                        if (!string.IsNullOrEmpty(strHeader))
                        {                          
                            oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[1, 1];
                            oRng = oRng.get_Resize(1, dt.Columns.Count);                                               
                            // Example: a header of two CRLF-separated lines gives a 22.5-point
                            // row, merged across all columns.
                            oRng.RowHeight = 11.25 * strHeader.Split(new string[] { "\r\n" }, StringSplitOptions.None).Length;
                            oRng.Merge(Type.Missing);           
                            oRng.set_Value(System.Reflection.Missing.Value, strHeader);                            
                            RowOfColumnName = 2;
                        }
                       
                        // Titles come from the column captions; Cells is 1-based, hence j + 1.
                        for (int j = 0; j < dt.Columns.Count; j++)
                            oSheet.Cells[RowOfColumnName, j + 1] = dt.Columns[j].ColumnName;
                        if (gv.RowCount > 0)
                        {
                            for (int j = 0; j < gv.VisibleColumns.Count; j++)
                            {
                                // Each column is written with one set_Value call from a rows-by-1
                                // array, which fills a one-column range without a COM call per
                                // cell.
                                string[,] strArray = new string[dt.Rows.Count, 1];
                                double[,] doubleArray = new double[dt.Rows.Count, 1];
                                long[] intArray = new long[dt.Rows.Count];
                                double[,] int64Array = new double[dt.Rows.Count, 1];

                                // The letters are computed from j in base 26, so columns after Z
                                // continue as AA, AB and so on.
                                string Header = GetColumnLetter(j);
                                // Example: column j = 2 with no header starts at C2 and is resized
                                // to dt.Rows.Count rows.
                                oRng = oSheet.get_Range(Header + (RowOfColumnName + 1).ToString(), Type.Missing);
                                oRng = (Microsoft.Office.Interop.Excel.Range)oRng.get_Resize(dt.Rows.Count, 1);

                                string DataType = dt.Columns[j].DataType.Name;
                                for (int rowCount = 0; rowCount < dt.Rows.Count; rowCount++)
                                {
                                    switch (DataType)
                                    {
                                        case "Double" :
                                            doubleArray[rowCount, 0] = Convert.ToDouble(dt.Rows[rowCount][j]);
                                            break;
                                        case "Int64" :
                                            // Int64 columns are also written as doubles; only
                                            // their number format below differs.
                                            int64Array[rowCount, 0] = Convert.ToDouble(dt.Rows[rowCount][j]);
                                            break;
                                        default:
                                            strArray[rowCount, 0] = dt.Rows[rowCount][j].ToString();
                                            break;
                                    }
                                }
                                if (DataType == "Double")
                                {
                                    oRng.set_Value(System.Reflection.Missing.Value, doubleArray);
                                    string sTemp = "";
                                    string sShortMark = "";

                                    // Decimal places come from the first row's display text:
                                    // "1,234.50" splits into two parts, and the second part is two
                                    // characters long, giving "#,##0.00". Text without a dot gives
                                    // "#,##0". Every row in the column uses that precision.
                                    string[] arrTemp = gv.GetRowCellDisplayText(0, gv.VisibleColumns[j].FieldName).Split('.');
                                    if (arrTemp.Length > 1)
                                    {
                                        sShortMark = ".";
                                        for (int i = 0; i < arrTemp[1].Length; i++)
                                        {
                                            sTemp = sTemp + "0";
                                        }
                                    }
                                    // ClearFormats drops the range's existing formatting before
                                    // the number format is set.
                                    oRng.ClearFormats();
                                    oRng.NumberFormat = "#,##0" + sShortMark + sTemp;
                                }
                                else if (DataType == "Int64")
                                {
                                    oRng.set_Value(System.Reflection.Missing.Value, int64Array);
                                    oRng.ClearFormats();
                                    oRng.NumberFormat = "#,##0";
                                }
                                else
                                    oRng.set_Value(System.Reflection.Missing.Value, strArray);
                            }
                        }
                        // 합계행 배경색 설정
                        for (int j = 0; j < gv.DataRowCount; j++)
                        {
                            // Rows are shaded by the RowError text of the grid's underlying
                            // DataRow. The three fixed labels get successively darker grays, while
                            // any other text, or a row with no DataRow, stays unshaded.
                            Microsoft.Office.Interop.Excel.Range oRng2 = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[j + (RowOfColumnName + 1), 1];
                            oRng2 = oRng2.get_Resize(1, dt.Columns.Count);
                            switch (gv.GetDataRow(j) != null ? gv.GetDataRow(j).RowError : "")
                            {
                                case "일계" :
                                    oRng2.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.WhiteSmoke);
                                    break;
                                case "월계" :
                                    oRng2.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.FromArgb(230, 230, 230));
                                    break;
                                case "누계" :
                                    oRng2.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.FromArgb(215, 215, 215));
                                    break;
                            }

                        }
                        
                        // Column 넓이 설정                        
                        int TotalWidth = 0;
                        // Sum of the grid column widths in pixels; each sheet column gets its
                        // share of the printable width in the same proportion.
                        foreach (GridColumn c in gv.VisibleColumns)
                        {
                            TotalWidth += c.Width;
                        }
                       
                        // Worked example with left and right margins of 56.7: (56.7 + 56.7) / 28.3
                        // ≈ 4.007, and 21 − 4.007 = 16.993. Dividing by 1.69 gives about 10.06,
                        // truncated to 10, and 10 × 8.5 = 85. A 100-pixel column in a 400-pixel
                        // total then gets 85 / 400 × 100 = 21.25, truncated to two decimals.
                        for (int j = 0; j < gv.VisibleColumns.Count; j++)
                        {
                            ((Microsoft.Office.Interop.Excel.Range)oSheet.Columns[j + 1, Type.Missing]).ColumnWidth = 
                                Math.Truncate((int)((21 - (margin[2] + margin[3]) / 28.3) / 1.69) * 8.5 / TotalWidth * gv.VisibleColumns[j].Width * 100) / 100;

                        }
                        // border 설정
                        oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[RowOfColumnName, 1];
                        // The bordered block covers the title row plus every data row; WrapText
                        // lets long text wrap within the computed widths.
                        oRng = oRng.get_Resize(dt.Rows.Count + 1, dt.Columns.Count);
                        oRng.Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        oRng.Borders.Color = System.Drawing.ColorTranslator.ToOle(Color.FromArgb(169, 169, 169));
                        oRng.WrapText = true;                                  

                        // 해더행 높이, 가운데 배열, 배경색 설정
                        oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[RowOfColumnName, 1];
                        oRng = oRng.get_Resize(1, dt.Columns.Count);
                        oRng.RowHeight = 13.75;
                        oRng.HorizontalAlignment = XlHAlign.xlHAlignCenter;

                        oRng.Interior.Color = System.Drawing.ColorTranslator.ToOle(Color.FromArgb(192, 192, 192));
                        // 해더행 제외한 행 Row Height
                        if (gv.RowCount > 0)
                        {
                            oRng = (Microsoft.Office.Interop.Excel.Range)oSheet.Cells[RowOfColumnName + 1, 1];
                            oRng = oRng.get_Resize(dt.Rows.Count, dt.Columns.Count);                            
                            oRng.RowHeight = 15.8;
                        }


                        // Version 12 and above write .xlsx, or the legacy format when .xls was chosen,
                        // and repeat the title row on every printed page; older versions save in the
                        // legacy workbook format.
                        if (Convert.ToDouble(oXL.Version) >= 12)
                        {
                            // 인쇄시 머릿글 반복 설정
                            oSheet.PageSetup.PrintTitleRows = "$" + RowOfColumnName + ":$" + RowOfColumnName;
                            oSheet.PageSetup.ScaleWithDocHeaderFooter = true;
                            // The extension test ignores case, so .XLS also selects the legacy
                            // format, and any other extension gets Open XML; CreateBackup is false
                            // and AddToMru is true.
                            oWB.SaveAs(strFileName, string.Equals(Path.GetExtension(strFileName), ".xls", StringComparison.OrdinalIgnoreCase) ? XlFileFormat.xlExcel8 : XlFileFormat.xlOpenXMLWorkbook,
                                Missing.Value, Missing.Value, false, false, XlSaveAsAccessMode.xlNoChange,
                                XlSaveConflictResolution.xlUserResolution,true,
                                Missing.Value, Missing.Value, Missing.Value);
                        }
                        else
                        {
                            // The chosen extension is not consulted on this path.
                            oWB.SaveAs(strFileName, XlFileFormat.xlWorkbookNormal,
                                Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlExclusive,
                                Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                        }
                        
                        // Quit and ReleaseComObject run here on success; the catch path does the same
                        // on failure. Only a COM object is released (the Excel stand-in is none).
                        oWB.Close(true, Type.Missing, Type.Missing);
                        oXL.Quit();
                        if (Marshal.IsComObject(oXL)) Marshal.ReleaseComObject(oXL);
                       
                    }
                    return true;
                }

            }
            catch (Exception ex)
            {
                // The failure is logged with the Office version appended. The workbook is then
                // closed without saving and Excel is quit, each in its own try, so one failing
                // cleanup does not skip the other.
                DBCONN_Helper.mdbconn.exception(ex.ToString() + "사용자 Office 버전 : " + Version);
                try
                {
                    if (oWB != null) oWB.Close(false, Type.Missing, Type.Missing);
                }
                catch { }
                try
                {
                    if (oXL != null) { oXL.Quit(); if (Marshal.IsComObject(oXL)) Marshal.ReleaseComObject(oXL); }
                }
                catch { }
                return false;
            }
            // Reached only when Get_GridControl is null.
            return false;
        }
        /// <summary>
        /// Bijective base 26, subtracting 1 at each step: index 27 gives n = 28, and 27 % 26 = 1
        /// gives B; then n = 27 / 26 = 1 gives A, so the result is "AB". Index 25 gives "Z".
        /// </summary>
        private static string GetColumnLetter(int index)
        {
            string letter = "";
            for (int n = index + 1; n > 0; n = (n - 1) / 26)
                letter = (char)('A' + (n - 1) % 26) + letter;
            return letter;
        }
        /// <summary>
        /// Opens the file for reading and reports true on any IOException. That includes a file
        /// held open elsewhere and, since FileNotFoundException derives from IOException, a missing
        /// file; other exceptions propagate.
        /// </summary>
        private static bool IsFileInUse(string path)
        {
            if (string.IsNullOrEmpty(path))
                throw new ArgumentException("'path' cannot be null or empty.", "path");
            try
            {
                using (FileStream fs = new FileStream(path,
                    FileMode.Open, FileAccess.Read)) { }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Clears the grid and the header and footer text, while margin and strFileName keep their
        /// values; a later export must set Get_GridControl again, or it returns false.
        /// </summary>
        public static void Excel_Export_End()
        {
            Get_GridControl = null;
            strHeader = null; 
            strFooter = null;
        }
    }
}
