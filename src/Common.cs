/*
 * Static helpers shared by the forms: a holder for the one database connection object, window
 * state and position restored from config.xml beside the executable, form icons from embedded
 * resources, grid column layout, an error log kept as XML in err.log, and conversion of a list
 * into a DataTable. The exception method is where these helpers, and others in the program, send
 * failures, so errors are logged instead of thrown. WebID is a pass-through to clsEasyFax.WebID,
 * so both classes read and write one value.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using System.Collections.Concurrent;


using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

using Newtonsoft.Json;

using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using System.Windows.Forms.VisualStyles;

namespace selvalin
{
  public partial class DBCONN_Helper
  {
    /// <summary>
    /// Shared connection read by the clsEasyFax queries and by its catch blocks through
    /// DBCONN_Helper.mdbconn; it must be assigned before those helpers run.
    /// </summary>
    private static DBCONN _mdbconn;
    public static DBCONN mdbconn
    {
      get { return _mdbconn; }
      set { _mdbconn = value; }
    }
  }

  public static class SelvaLin_Common
  {
    /// <summary>
    /// LMS, 거래명세서Email and 급여명세서Email all have the value 50, so they compare equal and a stored 50
    /// cannot tell them apart.
    /// </summary>
    public enum point_enum
    {
      FAX = 100,
      SMS = 20,
      LMS = 50,
      모바일 = 2000,
      거래명세서Email = 50,
      급여명세서Email = 50,
      전자세금계산서 = 200
    }

    private static MAIN _main;
    public static MAIN main
    {
      set { _main = value; }
      get { return _main; }
    }

    public static string WebID
    {
      get { return clsEasyFax.WebID; }
      set { clsEasyFax.WebID = value; }
    }

    /// <summary>
    /// Loads config.xml into a DataSet, where each form element becomes a row of the "form" table,
    /// and applies the first row whose name equals xml_type; an unreadable file shows a message and
    /// leaves the form unchanged.
    /// </summary>
    public static void Form_Location_Load(XtraForm frm, string xml_type)
    {
      DataSet dts = new DataSet("config");
      try
      {
        dts.ReadXml(Application.StartupPath.ToString() + "\\config.xml");
      }
      catch
      { MessageBox.Show("환경설정 파일을 읽을수 없습니다."); return; }

      if (!dts.Tables.Contains("form"))
        return;

      for (int i = 0; i < dts.Tables["form"].Rows.Count; i++)
      {
        if (dts.Tables["form"].Rows[i]["name"].ToString() == xml_type)
        {
          switch (dts.Tables["form"].Rows[i]["state"].ToString())
          {
            case "Normal":
              frm.WindowState = FormWindowState.Normal;
              break;
            case "Max":
              frm.WindowState = FormWindowState.Maximized;
              break;
            case "Mini":
              frm.WindowState = FormWindowState.Minimized;
              break;
            // Any other state text, including an empty one, maximizes the form.
            default:
              frm.WindowState = FormWindowState.Maximized;
              break;
          }
          // Each of x, y, width and height has its own try, so one missing or non-numeric value is
          // logged and the others are still applied.
          try
          { frm.Left = Convert.ToInt32(dts.Tables["form"].Rows[i]["x"].ToString()); }
          catch (Exception ex) { exception(ex.ToString()); }
          try
          { frm.Top = Convert.ToInt32(dts.Tables["form"].Rows[i]["y"].ToString()); }
          catch (Exception ex) { exception(ex.ToString()); }
          try
          { frm.Width = Convert.ToInt32(dts.Tables["form"].Rows[i]["width"].ToString()); }
          catch (Exception ex) { exception(ex.ToString()); }
          try
          { frm.Height = Convert.ToInt32(dts.Tables["form"].Rows[i]["height"].ToString()); }
          catch (Exception ex) { exception(ex.ToString()); }
          // Only the first matching row is used; later rows with the same name are ignored.
          break;
        }
      }
    }

    public static void Form_Location_Save(XtraForm frm, string xml_type)
    {     

    }

    public static void Set_Form_Icon(XtraForm frm, string formIcon)
    {
      try
      {
        // Icon(Type, string) looks the resource up in the form type's assembly, prefixed with that
        // type's namespace, so formIcon "save" needs a resource named
        // "<namespace>.FormImages.save.ico"; a missing resource is logged and the icon stays
        // unchanged.
        frm.Icon = new System.Drawing.Icon(frm.GetType(), "FormImages." + formIcon + ".ico");
      }
      catch (Exception ex) { exception(ex.ToString()); }
    }

    /// <summary>
    /// Shows, of a list bound to a query, only the given fields, in their order and under their captions (pairs of
    /// field name and caption); a field the query did not return is passed over.
    /// </summary>
    public static void Set_Columns(GridView view, params string[] fieldsAndCaptions)
    {
      // Every column is hidden first, so a query column not named in the list stays hidden.
      foreach (GridColumn column in view.Columns) column.Visible = false;
      // shown counts only columns that were found, so visible indexes have no gaps:
      // ("a","A","zz","Z","b","B") with no zz column gives a→0 and b→1; an odd trailing name
      // without a caption is skipped by the i + 1 check.
      for (int i = 0, shown = 0; i + 1 < fieldsAndCaptions.Length; i += 2)
      {
        GridColumn column = view.Columns[fieldsAndCaptions[i]];
        if (column == null) continue;
        column.Caption = fieldsAndCaptions[i + 1];
        column.VisibleIndex = shown++;
      }
    }

    // 예외 처리
    public static void exception(string ex)
    { 
      // Each call rereads the whole err.log, appends one row holding the current time and the
      // text, and rewrites the file, so the work grows with the log size; every failure is
      // swallowed so logging never throws back to the caller.
      try
      {
        DataSet dts = new DataSet();
        if (new FileInfo(Application.StartupPath + "\\err.log")
            .Exists) dts.ReadXml(Application.StartupPath + "\\err.log");
        // On the first call there is no file, so the table and its column are created here before
        // the row is added.
        if (!dts.Tables.Contains("log")) dts.Tables.Add("log");
        if (!dts.Tables["log"].Columns.Contains("list")) dts.Tables["log"].Columns.Add("list");

        DataRow adr = dts.Tables["log"].NewRow();
        adr["list"] = DateTime.Now.ToString() + "\n" + ex;
        dts.Tables["log"].Rows.Add(adr);
        dts.WriteXml(Application.StartupPath + "\\err.log");
      }
      catch (Exception ){ }
    }

    public static Boolean EasyPass_Reg()
    {
      Boolean b = false;
      string pwd = string.Empty;
      try
      {
        pwd = "";
      }
      catch(Exception ex) { exception(ex.ToString()); }
      return b;
    }

    public static void EndEdit(this GridControl gridControl)
    {
      // Clicks the embedded navigator's EndEdit button in code, so a pending cell edit is
      // committed through the same path as a user click.
      gridControl.EmbeddedNavigator.Buttons.DoClick(
              gridControl.EmbeddedNavigator.Buttons.EndEdit);
    }

    /// <summary>
    /// Builds one column per public instance property, named after the property, and one row per
    /// item in list order; a row's values line up with the columns because both come from the same
    /// props array.
    /// </summary>
    public static DataTable ConvertToDataTable<TSource>(this IList<TSource> data)
    {
      DataTable dataTable = new DataTable(typeof(TSource).Name);
      PropertyInfo[] props = typeof(TSource).GetProperties(BindingFlags.Public | BindingFlags.Instance);
      foreach (PropertyInfo prop in props)
      {
        // DataTable columns cannot use Nullable<T>, so the underlying type is used instead: an
        // int? Qty property becomes an Int32 column.
        dataTable.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
      }
      foreach (TSource item in data)
      {
        var values = new object[props.Length];
        for (var i = 0; i < props.Length; i++)
        {
          values[i] = props[i].GetValue(item, null);
        }
        dataTable.Rows.Add(values);
      }
      return dataTable;
    }

  }
}
