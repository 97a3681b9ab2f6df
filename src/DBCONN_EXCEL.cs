/*
 * Writes rows into an Excel workbook through the Jet OLE DB provider. The calls must come in this
 * order: Connect, then Add_column1 for each column, then Make_column once, then Add_data or
 * Add_data_grid for each row, then Close. Make_column creates the sheet and keeps the INSERT
 * prefix in comm_header, which every row insert starts from. Columns flagged "1" in ints are
 * numeric: their cells are written with commas removed and empty values written as zero.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace selvalin
{
    public class DBCONN_EXCEL
    {
        private OleDbConnection Econn;
        private OleDbCommand Ecomm;

        private System.Collections.ArrayList Columns;
        /// <summary>
        /// Holds one flag per column, in step with Columns. "1" marks a float column and anything
        /// else marks text.
        /// </summary>
        private System.Collections.ArrayList ints;

        private string filename = "";
        private string comm_header = "";

        /// <summary>
        /// Add_data_grid writes this many values from each row, so the caller must set it before
        /// inserting rows.
        /// </summary>
        public int columns_count = 0;

        public DBCONN_EXCEL()
        {
            Columns = new System.Collections.ArrayList();
            ints = new System.Collections.ArrayList();

        }

        public bool Connect(string file)
        {
            try
            {
                filename = file;
                // HDR=YES makes the first sheet row hold the column names. Any failure makes the
                // method return false instead of throwing.
                String ConnStr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename + ";" + "Extended Properties=" + "'Excel 8.0;HDR=YES'";
                Econn = new OleDbConnection(ConnStr);
                Econn.Open();
                Ecomm = new OleDbCommand();
                Ecomm.Connection = Econn;
            }
            catch { return false; }
            return true;

        }

        public void Close()
        {
            try
            {
                Econn.Close();
            }
            catch (Exception EE) { exception(EE.ToString()); }
        }

        public void Add_column1(string column, string intss)
        {
            Columns.Add(column);
            ints.Add(intss);
        }
        /// <summary>
        /// Adds no flag to ints. Make_column and the insert methods read ints[i] for every column,
        /// so each column needs its flag from Add_column1.
        /// </summary>
        public void Add_column(string column)
        {
            Columns.Add(column);
        }

        public bool Make_column()
        {
            try
            {
                // With columns Qty (flag "1") and Name, the command becomes "CREATE TABLE [Sheet1]
                // ([Qty] float ,[Name] nvarchar )" and the prefix becomes "INSERT
                // INTO[Sheet1$]([Qty],[Name]) VALUES(". The trailing comma is cut off before each
                // closing parenthesis.
                string comst = "CREATE TABLE [Sheet1] (";
                comm_header = "INSERT INTO[Sheet1$](";
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (ints[i].ToString() == "1")
                        comst = comst + "[" + Columns[i] + "] float ,";
                    else
                        comst = comst + "[" + Columns[i] + "] nvarchar ,";

                    comm_header = comm_header + "[" + Columns[i] + "],";
                }
                comst = comst.Substring(0, comst.Length - 1) + ")";
                comm_header = comm_header.Substring(0, comm_header.Length - 1) + ") VALUES(";

                Ecomm.CommandText = comst;
                Ecomm.ExecuteNonQuery();

            }
            catch { return false; }
            return true;
        }

        public void Add_data(System.Windows.Forms.ListViewItem li)
        {
            try
            {
                Ecomm.CommandText = comm_header;
                Ecomm.Parameters.Clear();
                // Writes one placeholder for each subitem, in order. OleDb binds parameters by
                // position, so subitem i goes into the i-th column.
                for (int i = 0; i < li.SubItems.Count; i++)
                {
                    if (ints[i].ToString() == "1") Ecomm.Parameters.AddWithValue("@" + i, decom(li.SubItems[i].Text));
                    else Ecomm.Parameters.AddWithValue("@" + i, li.SubItems[i].Text);
                    Ecomm.CommandText += "@" + i + ",";
                }
                Ecomm.CommandText = Ecomm.CommandText.Substring(0, Ecomm.CommandText.Length - 1) + ")";
                Ecomm.ExecuteNonQuery();
            }
            catch (Exception EE) { exception(EE.ToString()); }
        }

        public void Add_data_grid(System.Data.DataRow li)
        {
            try
            {
                Ecomm.CommandText = comm_header;
                Ecomm.Parameters.Clear();
                for (int i = 0; i < columns_count; i++)
                {
                    if (ints[i].ToString() == "1") Ecomm.Parameters.Add(i.ToString(), decom(li[i].ToString()));
                    else Ecomm.Parameters.Add(i.ToString(), li[i].ToString());
                    Ecomm.CommandText += "@" + i + ",";
                }
                Ecomm.CommandText = Ecomm.CommandText.Substring(0, Ecomm.CommandText.Length - 1) + ")";
                Ecomm.ExecuteNonQuery();
            }
            catch (Exception EE) { exception(EE.ToString()); }
        }
        /// <summary>
        /// Empty numeric cells become "0" so that they can be stored in float columns.
        /// </summary>
        public string decom(string str)
        {
            if (str == "") return "0";
            else
                return str.Replace(",", "");
        }

        private void exception(string ee)
        {
            try
            {
                DataSet logds = new DataSet();

                if (new System.IO.FileInfo(Application.StartupPath + "\\err.log").Exists) logds.ReadXml(Application.StartupPath + "\\err.log");

                if (!logds.Tables.Contains("log")) logds.Tables.Add("log");
                if (!logds.Tables["log"].Columns.Contains("list")) logds.Tables["log"].Columns.Add("list");

                DataRow dr = logds.Tables["log"].NewRow();
                dr["list"] = DateTime.Now.ToString() + "\n" + ee;
                logds.Tables["log"].Rows.Add(dr);
                logds.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch { }
        }

    }
}
