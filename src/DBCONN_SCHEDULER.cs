/*
 * Stores calendar appointments in the Diary_view table over a connection the caller provides,
 * already opened. The constructor loads every row into dt_data straight away. OleDbcommDiary
 * handles that load and the insert, update and delete calls. OleDbcomm, through OleDbadapter, runs
 * the alarm queries in FillAlert. Each method clears the parameters and resets the text of its
 * shared command, so the calls must not overlap. Errors are written to err.log rather than thrown.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;

namespace selvalin
{
    public class DBCONN_SCHEDULER
    {

        private OleDbConnection OleDbconn;

        private OleDbCommand OleDbcommDiary;
        private OleDbCommand OleDbcomm;

        private OleDbDataAdapter OleDbadapterDiary;

        private OleDbDataAdapter OleDbadapter;

        /// <summary>
        /// FillData replaces this table on every call, so a reference held from before keeps
        /// showing the old rows.
        /// </summary>
        public DataTable dt_data;


        public DBCONN_SCHEDULER(OleDbConnection conn)
        {
            OleDbconn = conn;

            OleDbcomm = new OleDbCommand();
            OleDbcommDiary = new OleDbCommand();

            OleDbadapterDiary = new OleDbDataAdapter();
            OleDbadapter = new OleDbDataAdapter();

            OleDbcomm.Connection = OleDbconn;
            OleDbcommDiary.Connection = OleDbconn;

            OleDbadapter.SelectCommand = OleDbcomm;

            FillData();

        }

        public void FillData()
        {
            try
            {
                dt_data = new DataTable("Appointment");
                this.OleDbadapterDiary.SelectCommand = this.OleDbcommDiary;
                this.OleDbcommDiary.CommandText = "SELECT * FROM Diary_view";
                this.OleDbadapterDiary.Fill(this.dt_data);

            }
            catch (Exception EE) { exception(EE.ToString()); }
        }
        /// <summary>
        /// The dates are sent as "yyyy-MM-dd HH:mm:ss" strings. Type and ResourceID are fixed at 0.
        /// Parameters are added in the same order as their placeholders because OleDb binds them by
        /// position.
        /// </summary>
        public long InsertAppointment(object datetStartDate, object datetEndDate, object intAllDay, object strSubject, object strDescription, object intSatus, object intLabel, object alarm)
        {
            long a = -1;

            try
            {
                this.OleDbcommDiary.Parameters.Clear();
                this.OleDbcommDiary.CommandText = "INSERT INTO Diary_view (Type, StartDate, EndDate, AllDay, Subject, Description, Alarm, Status, Label, ResourceID) VALUES ";
                this.OleDbcommDiary.CommandText += "(0, @StartDate, @EndDate, @AllDay, @Subject, @Description, @Alarm, @Status, @Label, 0);";
                this.OleDbcommDiary.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(datetStartDate).ToString("yyyy-MM-dd HH:mm:ss"));
                this.OleDbcommDiary.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(datetEndDate).ToString("yyyy-MM-dd HH:mm:ss"));
                this.OleDbcommDiary.Parameters.AddWithValue("@AllDay", intAllDay);
                this.OleDbcommDiary.Parameters.AddWithValue("@Subject", strSubject);
                this.OleDbcommDiary.Parameters.AddWithValue("@Description", strDescription);
                this.OleDbcommDiary.Parameters.AddWithValue("@Alarm", alarm);
                this.OleDbcommDiary.Parameters.AddWithValue("@Status", intSatus);
                this.OleDbcommDiary.Parameters.AddWithValue("@Label", intLabel);
                this.OleDbcommDiary.ExecuteNonQuery();
            }
            catch (Exception ex) { exception(ex.ToString()); }
            return a;
        }

        public void UpdateAppointment(object datetStartDate, object datetEndDate, object intAllDay, object strSubject, object strDescription, object intSatus, object intLabel, object alarm, object intUniqueID)
        {
            try
            {
                this.OleDbcommDiary.Parameters.Clear();
                this.OleDbcommDiary.CommandText = "UPDATE Diary_view SET StartDate=@StartDate, EndDate=@EndDate, AllDay=@AllDay, Subject=@Subject, Description=@Description, Alarm=@Alarm, Status=@Status, Label=@Label WHERE UniqueID=@UniqueID";

                this.OleDbcommDiary.Parameters.AddWithValue("@StartDate", Convert.ToDateTime(datetStartDate).ToString("yyyy-MM-dd HH:mm:ss"));
                this.OleDbcommDiary.Parameters.AddWithValue("@EndDate", Convert.ToDateTime(datetEndDate).ToString("yyyy-MM-dd HH:mm:ss"));
                this.OleDbcommDiary.Parameters.AddWithValue("@AllDay", intAllDay);
                this.OleDbcommDiary.Parameters.AddWithValue("@Subject", strSubject);
                this.OleDbcommDiary.Parameters.AddWithValue("@Description", strDescription);
                this.OleDbcommDiary.Parameters.AddWithValue("@Alarm", alarm);
                this.OleDbcommDiary.Parameters.AddWithValue("@Status", intSatus);
                this.OleDbcommDiary.Parameters.AddWithValue("@Label", intLabel);
                // UniqueID is added last because its placeholder comes last in the statement.
                this.OleDbcommDiary.Parameters.AddWithValue("@UniqueID", intUniqueID);
                this.OleDbcommDiary.ExecuteNonQuery();
            }
            catch (Exception EE) { exception(EE.ToString()); }
        }

        public void DeleteAppointment(object strUniqueID)
        {
            // A null or empty id does nothing and sends no command.
            if (strUniqueID != null && strUniqueID.ToString() != "")
            {
                try
                {
                    this.OleDbcommDiary.Parameters.Clear();
                    this.OleDbcommDiary.CommandText = "DELETE FROM Diary_view WHERE UniqueID = @UniqueID";
                    this.OleDbcommDiary.Parameters.AddWithValue("@UniqueID", strUniqueID);
                    this.OleDbcommDiary.ExecuteNonQuery();
                }
                catch(Exception EE) { exception(EE.ToString()); }
            }
        }

        /// <summary>
        /// With AllDay set, strDateTime should be a date only; rows match when their start is
        /// exactly midnight of that day. Otherwise strDateTime should be given to the minute, and
        /// rows match any start from second :00 to :59 of that minute. Only rows with Alarm='True'
        /// are returned. On error the table comes back empty.
        /// </summary>
        public DataTable FillAlert(string strDateTime, bool AllDay)
        {
            DataTable dataTable_data = new DataTable();

            try
            {
                this.OleDbcomm.Parameters.Clear();
                if (AllDay)
                {
                    this.OleDbcomm.CommandText = "SELECT * FROM Diary_view WHERE Alarm='True' AND startdate = cdate(@Start)";
                    this.OleDbcomm.Parameters.AddWithValue("@Start", strDateTime + " 00:00:00");
                }
                else
                {
                    this.OleDbcomm.CommandText = "SELECT * FROM Diary_view WHERE Alarm='True' AND startdate between cdate(@Start) AND cdate(@End)";
                    this.OleDbcomm.Parameters.AddWithValue("@Start", strDateTime + ":00");
                    this.OleDbcomm.Parameters.AddWithValue("@End", strDateTime + ":59");
                }

                this.OleDbadapter.Fill(dataTable_data);
            }
            catch (Exception EE) { exception(EE.ToString()); }
            return dataTable_data;
        }

        /// <summary>
        /// Returns -1 for anything that is not a plain integer string. This includes "1.5" and also
        /// null, because the NullReferenceException is caught here too.
        /// </summary>
        public long ConvertInt64(object aaa)
        {

            long a;
            try
            {
                a = Convert.ToInt64(aaa.ToString());
            }
            catch
            {
                a = -1;
            }
            return a;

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
