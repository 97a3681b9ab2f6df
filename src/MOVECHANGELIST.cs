#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace selvalin
{
    /// <summary>
    /// 재고조정: adjusts the stock of products on a day. MAIN calls its permission check can_open.
    /// </summary>
    public class MOVECHANGELIST : XtraForm
    {
        private IContainer components = null;

        private LabelControl label_date;
        private DateEdit Datetime_date;
        private LabelControl label_search;
        private TextEdit Textbox_search;
        private SimpleButton Button_search;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private SimpleButton Button_save;
        private DevExpress.XtraGrid.Columns.GridColumn col_p_num;
        private DevExpress.XtraGrid.Columns.GridColumn col_pcode;
        private DevExpress.XtraGrid.Columns.GridColumn col_pname;
        private DevExpress.XtraGrid.Columns.GridColumn col_pstandard;
        private DevExpress.XtraGrid.Columns.GridColumn col_pdstandard;
        private DevExpress.XtraGrid.Columns.GridColumn col_remain_unit;
        private DevExpress.XtraGrid.Columns.GridColumn col_change_unit;
        private DevExpress.XtraGrid.Columns.GridColumn col_unit_price;
        private DevExpress.XtraGrid.Columns.GridColumn col_after_unit;
        private DevExpress.XtraGrid.Columns.GridColumn col_keyindex;
        private SimpleButton Button_delete;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "이월";

        public MOVECHANGELIST(MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = "재고조정";
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Datetime_date.DateTime = DateTime.Today;
            fill_list();
            Datetime_date.EditValueChanged += new EventHandler(this.Datetime_date_EditValueChanged);
        }

        /// <summary>
        /// Dbconn.can_open returns true when this user's level blocks the window, so true there
        /// means the window must not open.
        /// </summary>
        public bool can_open()
        {
            try
            {
                if (Dbconn.can_open(id, group, type))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return true;
        }

        /// <summary>
        /// Lists every product (or those whose name holds the search text) with its stock before
        /// the day's adjustment, the adjustment and the stock after it (Db_move_change). Only the
        /// adjustment and its price can be edited.
        /// </summary>
        private void fill_list()
        {
            try
            {
                DataTable dt = Dbconn.Db_move_change(Datetime_date.DateTime.ToString("yyyy-MM-dd"), Textbox_search.Text.Trim());
                dt.AcceptChanges();
                gridMain.DataSource = dt;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Stores the changed adjustments of the day: each product's old adjustment of that day is
        /// removed (Db_movechange_delete) and a non-zero one is written again (Db_movechange_insert).
        /// </summary>
        private bool save_list()
        {
            try
            {
                DataTable dt = gridMain.DataSource as DataTable;
                if (dt == null) return false;
                gviewMain.CloseEditor();
                string date = Datetime_date.DateTime.ToString("yyyy-MM-dd");
                foreach (DataRow dr in dt.Rows)
                {
                    double d;
                    if (!double.TryParse(Dbconn.decom(dr["change_unit"].ToString()), out d) || !double.TryParse(Dbconn.decom(dr["unit_price"].ToString()), out d))
                    {
                        MessageBox.Show("조정수량과 단가는 숫자로 입력해 주십시요.", "경고");
                        return false;
                    }
                }
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState != DataRowState.Modified) continue;
                    string p_num = dr["p_num"].ToString();
                    Dbconn.Db_movechange_delete(new string[] { date, p_num });
                    string unit = Dbconn.decom(dr["change_unit"].ToString());
                    if (Convert.ToDouble(unit) != 0)
                        Dbconn.Db_movechange_insert(new string[] { date, p_num, unit, Dbconn.decom(dr["unit_price"].ToString()), "-1" });
                }
                MessageBox.Show("저장되었습니다.", "재고조정");
                fill_list();
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Removes the day's adjustment of the focused product, after asking.
        /// </summary>
        private void delete_change()
        {
            try
            {
                DataRow dr = gviewMain.GetFocusedDataRow();
                if (dr == null || dr["keyindex"].ToString() == "") return;
                if (MessageBox.Show("선택한 상품의 재고조정을 삭제하시겠습니까?", "삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                Dbconn.Db_movechange_delete(new string[] { Datetime_date.DateTime.ToString("yyyy-MM-dd"), dr["p_num"].ToString() });
                fill_list();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            delete_change();
        }

        private void Datetime_date_EditValueChanged(object sender, EventArgs e)
        {
            fill_list();
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            fill_list();
        }

        private void Button_save_Click(object sender, EventArgs e)
        {
            save_list();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MOVECHANGELIST_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_date = new DevExpress.XtraEditors.DateEdit();
            this.label_search = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_search = new DevExpress.XtraEditors.TextEdit();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
            this.col_p_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_pcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_pname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_pstandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_pdstandard = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_remain_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_change_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_unit_price = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_after_unit = new DevExpress.XtraGrid.Columns.GridColumn();
            this.col_keyindex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(8, 11);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 14);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "조정일자:";
            // 
            // Datetime_date
            // 
            this.Datetime_date.EditValue = null;
            this.Datetime_date.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_date.Properties.Appearance.Options.UseFont = true;
            this.Datetime_date.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_date.Location = new Point(72, 8);
            this.Datetime_date.Name = "Datetime_date";
            this.Datetime_date.Size = new Size(110, 20);
            this.Datetime_date.TabIndex = 1;
            // 
            // label_search
            // 
            this.label_search.Appearance.Font = new Font("굴림", 9F);
            this.label_search.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_search.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_search.Location = new Point(186, 11);
            this.label_search.Name = "label_search";
            this.label_search.Size = new Size(50, 14);
            this.label_search.TabIndex = 2;
            this.label_search.Text = "상품명:";
            // 
            // Textbox_search
            // 
            this.Textbox_search.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_search.Properties.Appearance.Options.UseFont = true;
            this.Textbox_search.Properties.MaxLength = 50;
            this.Textbox_search.Location = new Point(240, 9);
            this.Textbox_search.Name = "Textbox_search";
            this.Textbox_search.Size = new Size(140, 18);
            this.Textbox_search.TabIndex = 3;
            // 
            // Button_search
            // 
            this.Button_search.Appearance.Font = new Font("굴림", 9F);
            this.Button_search.Appearance.Options.UseFont = true;
            this.Button_search.Location = new Point(386, 6);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new Size(75, 25);
            this.Button_search.TabIndex = 4;
            this.Button_search.Text = "조 회";
            this.Button_search.Click += new EventHandler(this.Button_search_Click);
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 36);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(684, 324);
            this.gridMain.TabIndex = 5;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            // 
            // gviewMain
            // 
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.col_p_num,
                this.col_pcode,
                this.col_pname,
                this.col_pstandard,
                this.col_pdstandard,
                this.col_remain_unit,
                this.col_change_unit,
                this.col_unit_price,
                this.col_after_unit,
                this.col_keyindex});
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = true;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // col_p_num
            // 
            this.col_p_num.Caption = "상품번호";
            this.col_p_num.FieldName = "p_num";
            this.col_p_num.Name = "col_p_num";
            this.col_p_num.OptionsColumn.AllowEdit = false;
            // 
            // col_pcode
            // 
            this.col_pcode.Caption = "상품코드";
            this.col_pcode.FieldName = "pcode";
            this.col_pcode.Name = "col_pcode";
            this.col_pcode.OptionsColumn.AllowEdit = false;
            this.col_pcode.Visible = true;
            this.col_pcode.VisibleIndex = 0;
            // 
            // col_pname
            // 
            this.col_pname.Caption = "상품명";
            this.col_pname.FieldName = "pname";
            this.col_pname.Name = "col_pname";
            this.col_pname.OptionsColumn.AllowEdit = false;
            this.col_pname.Visible = true;
            this.col_pname.VisibleIndex = 1;
            // 
            // col_pstandard
            // 
            this.col_pstandard.Caption = "규격";
            this.col_pstandard.FieldName = "pstandard";
            this.col_pstandard.Name = "col_pstandard";
            this.col_pstandard.OptionsColumn.AllowEdit = false;
            this.col_pstandard.Visible = true;
            this.col_pstandard.VisibleIndex = 2;
            // 
            // col_pdstandard
            // 
            this.col_pdstandard.Caption = "상세규격";
            this.col_pdstandard.FieldName = "pdstandard";
            this.col_pdstandard.Name = "col_pdstandard";
            this.col_pdstandard.OptionsColumn.AllowEdit = false;
            this.col_pdstandard.Visible = true;
            this.col_pdstandard.VisibleIndex = 3;
            // 
            // col_remain_unit
            // 
            this.col_remain_unit.Caption = "조정전수량";
            this.col_remain_unit.FieldName = "remain_unit";
            this.col_remain_unit.Name = "col_remain_unit";
            this.col_remain_unit.OptionsColumn.AllowEdit = false;
            this.col_remain_unit.Visible = true;
            this.col_remain_unit.VisibleIndex = 4;
            // 
            // col_change_unit
            // 
            this.col_change_unit.Caption = "조정수량";
            this.col_change_unit.FieldName = "change_unit";
            this.col_change_unit.Name = "col_change_unit";
            this.col_change_unit.OptionsColumn.AllowEdit = true;
            this.col_change_unit.Visible = true;
            this.col_change_unit.VisibleIndex = 5;
            // 
            // col_unit_price
            // 
            this.col_unit_price.Caption = "단가";
            this.col_unit_price.FieldName = "unit_price";
            this.col_unit_price.Name = "col_unit_price";
            this.col_unit_price.OptionsColumn.AllowEdit = true;
            this.col_unit_price.Visible = true;
            this.col_unit_price.VisibleIndex = 6;
            // 
            // col_after_unit
            // 
            this.col_after_unit.Caption = "조정후수량";
            this.col_after_unit.FieldName = "after_unit";
            this.col_after_unit.Name = "col_after_unit";
            this.col_after_unit.OptionsColumn.AllowEdit = false;
            this.col_after_unit.Visible = true;
            this.col_after_unit.VisibleIndex = 7;
            // 
            // col_keyindex
            // 
            this.col_keyindex.Caption = "조정번호";
            this.col_keyindex.FieldName = "keyindex";
            this.col_keyindex.Name = "col_keyindex";
            this.col_keyindex.OptionsColumn.AllowEdit = false;
            // 
            // Button_delete
            // 
            this.Button_delete.Appearance.Font = new Font("굴림", 9F);
            this.Button_delete.Appearance.Options.UseFont = true;
            this.Button_delete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_delete.Location = new Point(455, 368);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Size = new Size(75, 25);
            this.Button_delete.TabIndex = 6;
            this.Button_delete.Text = "삭 제";
            this.Button_delete.Click += new EventHandler(this.Button_delete_Click);
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Font = new Font("굴림", 9F);
            this.Button_save.Appearance.Options.UseFont = true;
            this.Button_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_save.Location = new Point(374, 368);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new Size(75, 25);
            this.Button_save.TabIndex = 6;
            this.Button_save.Text = "저 장";
            this.Button_save.Click += new EventHandler(this.Button_save_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_close.Location = new Point(617, 368);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 7;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // MOVECHANGELIST
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(700, 400);
            this.Controls.Add(this.label_date);
            this.Controls.Add(this.Datetime_date);
            this.Controls.Add(this.label_search);
            this.Controls.Add(this.Textbox_search);
            this.Controls.Add(this.Button_search);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_delete);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MOVECHANGELIST";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "재고조정";
            this.KeyDown += new KeyEventHandler(this.MOVECHANGELIST_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
