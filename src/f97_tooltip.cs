/*
 * Loads tooltip rows from clsXML.LoadToFile into the static tip_ctl list, one ToolTip_Ctl per row,
 * each with its own ToolTip, and then shows or hides them on a form. Init_ToolTip must run first;
 * it clears the list, so calling it again replaces the earlier entries. ShowAllToolTips picks the
 * rows of one form and, if the form holds a tab control, only those of the selected tab page,
 * placing each tip at its stored X,Y. Every tooltip starts inactive and becomes active only when
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using DevExpress.XtraTab;

#pragma warning disable CS0618 // 형식 또는 멤버는 사용되지 않습니다.

namespace selvalin
{
  public static class clsToolTip
  {
    /// <summary>
    /// Filled by Init_ToolTip and read by Get_ToolTip, ShowAllToolTips and HideAllToolTips.
    /// </summary>
    public static List<ToolTip_Ctl> tip_ctl = new List<ToolTip_Ctl>();
    public static void Init_ToolTip()
    {
      ToolTip_Ctl tip;
      DataTable dt = new DataTable();

      tip_ctl.Clear();
      try
      {
        dt = clsXML.LoadToFile();
        int n = 0, m = 0;
        foreach (DataRow dr in dt.Rows)
        {
          tip = new ToolTip_Ctl();
          tip.No = dr["No"].ToString();
          tip.FormName = dr["FormName"].ToString();
          tip.CtrlName = dr["CtrlName"].ToString();
          tip.TabGubun = dr["TabGubun"].ToString();
          tip.Type = dr["Type"].ToString();
          tip.Infogubun = dr["InfoGubun"].ToString();
          // Text that is not an integer, such as "" or "12.5", gives a position of 0.
          if (int.TryParse(dr["X"].ToString(), out n)) tip.X = n; else tip.X = 0;
          if (int.TryParse(dr["Y"].ToString(), out m)) tip.Y = m; else tip.Y = 0;
          tip.Memo_kor = dr["Memo_kor"].ToString();
          tip.Memo_eng = dr["Memo_eng"].ToString();
          tip.Memo_chn = dr["Memo_chn"].ToString();
          tip.Memo_viet = dr["Memo_viet"].ToString();
          if (tip.Infogubun == "아이콘")tip.tool_tip = insert_ToolTip(dr["Memo_kor"].ToString(), dr["Type"].ToString()); 
          else tip.tool_tip = insert_ToolTip(dr["Memo_kor"].ToString(), dr["Type"].ToString());
          tip_ctl.Add(tip);
        }
      }
      catch (Exception ex)
      {
        // Rows added before the failure stay in tip_ctl, so the list can be partial.
        SelvaLin_Common.exception(ex.ToString());
      }
    }

    public static void Init_ToolTip_New()
    {
      DataTable dt = new DataTable();
      try
      {
        dt = clsXML.LoadToFile();
      }
      catch (Exception ex)
      {
        SelvaLin_Common.exception(ex.ToString());
      }
    }
    static ToolTip insert_ToolTip(string ToolTipTitle, string tag, bool balloon = false)
    {
      ToolTip toolTip1 = new ToolTip();
      // Kept inactive until ShowAllToolTips sets Active.
      toolTip1.Active = false;
      toolTip1.IsBalloon = balloon;
      toolTip1.UseAnimation = true;
      toolTip1.OwnerDraw = true;
      toolTip1.BackColor = Color.White;
      toolTip1.OwnerDraw = false;
      toolTip1.ToolTipIcon = ToolTipIcon.Info;
      toolTip1.ToolTipIcon = ToolTipIcon.Info;
      toolTip1.ToolTipTitle = ToolTipTitle;
      toolTip1.UseFading = true;
      toolTip1.Tag = tag;
      // OwnerDraw ends up false, so this handler only draws if OwnerDraw is later set to true.
      toolTip1.Draw += new DrawToolTipEventHandler(toolTip1_Draw);
      return toolTip1;
    }
    public static void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
    {
      Font font = new Font("굴림", 9);
      e.DrawBackground();
      e.DrawBorder();
      // Draws the tip text at offset 2,2 in a 9-point font over the default background and border.
      e.Graphics.DrawString(e.ToolTipText, font, Brushes.Black, new PointF(2, 2));
    }
    /// <summary>
    /// Returns the ToolTip of every row whose FormName equals formName exactly, in load order; an
    /// unknown form gives an empty list.
    /// </summary>
    public static List<ToolTip> Get_ToolTip(string formName)
    {
      List<ToolTip> list_tool = new List<ToolTip>();
      string fmName = string.Empty;
      try
      {
        fmName = formName;
        foreach (ToolTip_Ctl t in tip_ctl)
        {
          if (t.FormName == fmName)
            list_tool.Add(t.tool_tip);
        }
      }
      catch (Exception ex)
      {
        SelvaLin_Common.exception(ex.ToString());
      }
      return list_tool;
    }

    /// <summary>
    /// Each matching row's Memo_kor text is shown at its X,Y relative to the form, and the tip is
    /// made active first.
    /// </summary>
    public static void ShowAllToolTips(string formName, DevExpress.XtraEditors.XtraForm xTraForm)
    {
      string strTab = Search_Tab(xTraForm);
      if (string.IsNullOrEmpty(strTab))
      {
        foreach (ToolTip_Ctl t in tip_ctl)
        {
          if (t.FormName == formName)
          {
            Point p = new Point();
            p.X = t.X;
            p.Y = t.Y;
            t.tool_tip.Active = true;
            t.tool_tip.Show(t.Memo_kor, xTraForm, p);
          }
        }
      }
      else
      {
        foreach (ToolTip_Ctl t in tip_ctl)
        {
          // Rows are matched on the selected page's caption text, so TabGubun must equal that
          // caption exactly.
          if (t.FormName == formName && t.TabGubun == strTab)
          {
            Point p = new Point();
            p.X = t.X;
            p.Y = t.Y;
            t.tool_tip.Active = true;
            t.tool_tip.Show(t.Memo_kor, xTraForm, p);
          }
        }
      }
    }

    /// <summary>
    /// Deactivates every loaded tooltip, whatever form it belongs to.
    /// </summary>
    public static void HideAllToolTips()
    {
      foreach (ToolTip_Ctl t in tip_ctl)
      {
        t.tool_tip.Active = false;
      }
    }

    /// <summary>
    /// Searches the control tree depth first in Controls order and returns the selected page text
    /// of the first XtraTabControl found. Any exception, such as no selected page, is logged and
    /// gives "", so ShowAllToolTips falls back to all of the form's tips.
    /// </summary>
    private static string Search_Tab(System.Windows.Forms.Control parent)
    {
      try
      {
        foreach (Control ctl in parent.Controls)
        {
          XtraTabControl t = ctl as XtraTabControl;
          if (t != null) return t.SelectedTabPage.Text;
          string found = Search_Tab(ctl);
          if (!string.IsNullOrEmpty(found)) return found;
        }
      }
      catch (Exception ex)
      {
        SelvaLin_Common.exception(ex.ToString());
      }
      return "";
    }
  }

  /// <summary>
  /// One row of tooltip data; tool_tip is the ToolTip built from the row, and both its title and
  /// its shown text come from Memo_kor.
  /// </summary>
  public class ToolTip_Ctl
  {
    public string No { get; set; }
    public string FormName { get; set; }
    public string CtrlName { get; set; }
    public string TabGubun { get; set; }
    public string Type { get; set; }
    public string Infogubun { get; set; }
    public int X { get; set; }
    public int Y { get; set; }
    public string Memo_kor { get; set; }
    public string Memo_eng { get; set; }
    public string Memo_chn { get; set; }
    public string Memo_viet { get; set; }
    public ToolTip tool_tip { get; set; }
  }

}
