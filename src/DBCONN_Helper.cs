using System;
using System.Data.OleDb;

namespace selvalin
{
    /// <summary>
    /// Name lookups the mobile services use when they copy slips to the mobile database. They read
    /// the masters of the shared DBCONN (mdbconn) on a command of their own.
    /// </summary>
    public partial class DBCONN_Helper
    {
        /// <summary>Partner name (Office.onames) of num; "" when none.</summary>
        public static string Get_Office_NM(long num)
        {
            return Get_Name("select onames from Office where num=?", num);
        }

        /// <summary>Employee name (Users.uname) of num; "" when none.</summary>
        public static string Get_User_NM(long num)
        {
            return Get_Name("select uname from Users where num=?", num);
        }

        /// <summary>Product name (Products.pname) of num; "" when none.</summary>
        public static string Get_Product_NM(long num)
        {
            return Get_Name("select pname from Products where num=?", num);
        }

        private static string Get_Name(string sql, long num)
        {
            try
            {
                using (OleDbCommand comm = new OleDbCommand(sql, mdbconn.Oledbconn))
                {
                    comm.Parameters.AddWithValue("@num", num);
                    object o = comm.ExecuteScalar();
                    return (o == null || o == DBNull.Value) ? "" : o.ToString();
                }
            }
            catch (Exception ex)
            {
                if (mdbconn != null) mdbconn.exception(ex.ToString());
            }
            return "";
        }
    }
}
