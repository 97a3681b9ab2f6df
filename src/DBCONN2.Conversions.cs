/*
 * Maps numeric code strings to Korean labels, converts loosely typed values to long, and appends
 * error text to an XML log next to the executable. Convert_type2 passes anything it catches to
 * exception, which reloads and rewrites the whole log file on every call.
 */
using System;
using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data;
using System.Windows.Forms;

namespace selvalin
{
    public partial class DBCONN2
    {
        /// <summary>
        /// Codes 1–6 and 7–12 form two parallel sets, and 3–6 return the same labels as 9–12, so
        /// the label alone does not tell those codes apart.
        /// </summary>
        public string Convert_type2(string str)
        {
            try
            {
                if (str == "1") { return "매출"; }
                if (str == "2") { return "반품출"; }
                if (str == "3") { return "기증"; }
                if (str == "4") { return "대여"; }
                if (str == "5") { return "샘플"; }
                if (str == "6") { return "지원"; }
                if (str == "7") { return "매입"; }
                if (str == "8") { return "반품입"; }
                if (str == "9") { return "기증"; }
                if (str == "10") { return "대여"; }
                if (str == "11") { return "샘플"; }
                if (str == "12") { return "지원"; }
            }
            catch (Exception err)
            {
                exception(err.ToString());
            }
            // Any other input gives an empty string, including null or padded text such as " 1".
            return "";
        }

        public long ConvertInt64(object aaa)
        {
            // Only null or an empty string short-circuits to 0; whitespace and other text still go to the
            // conversion.
            if (aaa == null || (aaa as string) == "") return 0;
            try
            {
                // The text goes through Roundup with 0 before conversion; the fallback runs only
                // if that call or the conversion throws.
                return Convert.ToInt64(Roundup(aaa.ToString(),0));
            }
            catch
            {
                // The fallback keeps the text before the first dot, so "12.9" gives 12; text that
                // still is not an integer throws out of this method.
                return Convert.ToInt64(aaa.ToString().Split('.')[0]);
            }
        }

        /// <summary>
        /// Any failure while reading or writing the log is swallowed, so logging never throws to
        /// the caller.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                System.Data.DataSet log_ds = new System.Data.DataSet();
                // An existing log is loaded first so that earlier entries survive when the file is
                // rewritten below.
                if (new FileInfo(Application.StartupPath + "\\err.log").Exists) log_ds.ReadXml(Application.StartupPath + "\\err.log");
                if (!log_ds.Tables.Contains("log")) log_ds.Tables.Add("log");
                if (!log_ds.Tables["log"].Columns.Contains("list")) log_ds.Tables["log"].Columns.Add("list");
                System.Data.DataRow newrow = log_ds.Tables["log"].NewRow();
                // Each entry is the local timestamp, then a newline, then the message.
                newrow["list"] = DateTime.Now.ToString() + "\n" + ee;
                log_ds.Tables["log"].Rows.Add(newrow);
                log_ds.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch { }
        }

    }
}
