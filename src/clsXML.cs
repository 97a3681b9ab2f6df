/*
 * Stores a tooltip table as XML beside the executable, with a backup copy. SaveToFile loads the
 * current ToolTip.dat through LoadToFile and copies it to ToolTip.bak when it has rows. It then
 * overwrites ToolTip.dat with the new table. LoadToFile reads ToolTip.dat or, when that file is
 * missing, restores it from ToolTip.bak.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace selvalin
{
    public static class clsXML
    {
        public static bool SaveToFile(DataTable dt)
        {
            DataTable dtTooltip = new DataTable();

            try
            {
                dtTooltip = LoadToFile();
                dtTooltip.TableName = "ToolTip";
                string strTooltipbak = "\\ToolTip.bak";

                // An empty current file is not copied, so the last non-empty backup survives.
                if (dtTooltip.Rows.Count > 0)
                {
                    dtTooltip.WriteXml(Application.StartupPath + strTooltipbak);
                } 
                
                // WriteXml needs a table name; using the same name as the backup gives both files
                // one element structure.
                dt.TableName = "ToolTip";
                dt.WriteXml(Application.StartupPath + "\\ToolTip.dat");
            }
            catch (RowNotInTableException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
            return true;
        }

        public static DataTable LoadToFile()
        {
            DataTable dt = new DataTable();
            DataSet ds = new DataSet();

            try
            {
                if (File.Exists(Application.StartupPath + "\\ToolTip.dat"))
                {
                    ds.ReadXml(Application.StartupPath + "\\ToolTip.dat");                    
                }
                else
                {
                    // When both files are missing, ReadXml throws; the error is reported below and
                    // an empty table is returned.
                    ds.ReadXml(Application.StartupPath + "\\ToolTip.bak");
                    ds.Tables[0].WriteXml(Application.StartupPath + "\\ToolTip.dat");
                }

            }
            catch (XmlException)
            {
               // 데이타 읽기 에러

            }

            catch(Exception ex)
            {

                // Errors other than XmlException are reported unless the message equals this one
                // fixed text; every path still returns a table, never null.
                if (ex.Message== "루트 요소가 없습니다.")
                {
                    // 통과
                }
                else
                {
                    SelvaLin_Common.exception(ex.ToString());
                }
            }
           

            return ds.Tables.Count > 0 ? ds.Tables[0] : dt;
        }

    }
}
