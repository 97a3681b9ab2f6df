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
    /// 상품재고이월 / 미수미지급금이월 / 은행잔고이월: opening balances entered in a grid.
    /// </summary>
    public class INPUTMOVEGRID : XtraForm
    {
        private IContainer components = null;

        private LabelControl label_date;
        private DateEdit Datetime_date;
        private SimpleButton Button_search;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private SimpleButton Button_save;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "이월";

        /// <summary>
        /// type is "상품재고이월", "미수미지급금이월" or "은행잔고이월".
        /// </summary>
        public INPUTMOVEGRID(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Datetime_date.DateTime = DateTime.Today;
            fill_list();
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
        /// Loads the carry-overs of every product, partner or account (Db_move_*_new); the record
        /// number of each row is in its RowError. Only the carried amounts can be edited.
        /// </summary>
        private void fill_list()
        {
            try
            {
                DataTable dt;
                string[] editable;
                if (type == "상품재고이월")
                {
                    dt = Dbconn.Db_move_product_new("");
                    editable = new string[] { "이월수량", "이월단가" };
                }
                else if (type == "미수미지급금이월")
                {
                    dt = Dbconn.Db_move_nright_new("");
                    editable = new string[] { "미수금", "미지급금" };
                }
                else
                {
                    dt = Dbconn.Db_move_bank_new("");
                    editable = new string[] { "이월계좌잔고" };
                }
                // The list shows the carried date of its first row; saving writes one date for all.
                if (dt.Columns.Contains("이월일자") && dt.Rows.Count > 0 && dt.Rows[0]["이월일자"].ToString() != "")
                    Datetime_date.DateTime = Convert.ToDateTime(dt.Rows[0]["이월일자"]);
                dt.AcceptChanges();
                gridMain.DataSource = dt;
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gviewMain.Columns)
                    col.OptionsColumn.AllowEdit = Array.IndexOf(editable, col.FieldName) >= 0;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Writes the rows that were changed through the carry-over methods, then gives every
        /// carry-over of this kind the date chosen above (Db_move_*_update_all_date).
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
                    foreach (DataColumn col in dt.Columns)
                    {
                        if (!gviewMain.Columns.ColumnByFieldName(col.ColumnName).OptionsColumn.AllowEdit) continue;
                        double d;
                        if (!double.TryParse(Dbconn.decom(dr[col].ToString()), out d))
                        {
                            MessageBox.Show(col.ColumnName + "은(는) 숫자로 입력해 주십시요.", "경고");
                            return false;
                        }
                    }
                }
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState != DataRowState.Modified) continue;
                    string num = dr.RowError;
                    if (type == "상품재고이월")
                        Dbconn.Db_move_product_update(num, Dbconn.decom(dr["이월수량"].ToString()), Dbconn.decom(dr["이월단가"].ToString()), date, "", num);
                    else if (type == "미수미지급금이월")
                    {
                        Dbconn.Db_move_nright_update(num, dr["업체명"].ToString(), Dbconn.com_clong(Dbconn.decom(dr["미수금"].ToString()), false), date, 92);
                        Dbconn.Db_move_nright_update(num, dr["업체명"].ToString(), Dbconn.com_clong(Dbconn.decom(dr["미지급금"].ToString()), false), date, 91);
                    }
                    else
                        Dbconn.Db_move_bank_update(num, dr["은행명"].ToString(), dr["계좌번호"].ToString(), Dbconn.com_clong(Dbconn.decom(dr["이월계좌잔고"].ToString()), false),
                            date, dr["이월계좌잔고", DataRowVersion.Original].ToString());
                }
                if (type == "상품재고이월") Dbconn.Db_move_product_update_all_date(date);
                else if (type == "미수미지급금이월") Dbconn.Db_move_nright_update_all_date(date);
                else Dbconn.Db_move_bank_update_all_date(date);
                MessageBox.Show("저장되었습니다.", type);
                fill_list();
                return true;
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            return false;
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

        private void INPUTMOVEGRID_KeyDown(object sender, KeyEventArgs e)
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
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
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
            this.label_date.Text = "이월일자:";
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
            // Button_search
            // 
            this.Button_search.Appearance.Font = new Font("굴림", 9F);
            this.Button_search.Appearance.Options.UseFont = true;
            this.Button_search.Location = new Point(188, 6);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new Size(75, 25);
            this.Button_search.TabIndex = 2;
            this.Button_search.Text = "다시 읽기";
            this.Button_search.Click += new EventHandler(this.Button_search_Click);
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 36);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(684, 324);
            this.gridMain.TabIndex = 3;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            // 
            // gviewMain
            // 
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = true;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Font = new Font("굴림", 9F);
            this.Button_save.Appearance.Options.UseFont = true;
            this.Button_save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_save.Location = new Point(536, 368);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new Size(75, 25);
            this.Button_save.TabIndex = 4;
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
            this.Button_close.TabIndex = 5;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // INPUTMOVEGRID
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(700, 400);
            this.Controls.Add(this.label_date);
            this.Controls.Add(this.Datetime_date);
            this.Controls.Add(this.Button_search);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTMOVEGRID";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "이월";
            this.KeyDown += new KeyEventHandler(this.INPUTMOVEGRID_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
