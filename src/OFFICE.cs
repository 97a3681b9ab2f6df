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
    /// 사업장구성관리: the business sites listed in probe.xml; rename, remove or choose one.
    /// </summary>
    public class OFFICE : XtraForm
    {
        private IContainer components = null;

        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private LabelControl label_name;
        private TextEdit Textbox_name;
        private SimpleButton Button_select;
        private SimpleButton Button_rename;
        private SimpleButton Button_delete;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "관리";

        /// <summary>
        /// Set when a site was renamed, added or removed, so MAIN refreshes its title.
        /// </summary>
        public bool change_list = false;
        /// <summary>
        /// Set when another site was chosen, so MAIN reconnects to it.
        /// </summary>
        public bool change_db = false;

        public OFFICE(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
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
        /// The sites listed in probe.xml next to the program: number, name, data file, and which
        /// one is in use.
        /// </summary>
        private void fill_list()
        {
            try
            {
                DataSet ds = DBCONN.probe_load();
                string select = ds.Tables["basic"].Rows[0]["select"].ToString();
                DataTable list = new DataTable("office");
                list.Columns.Add("번호");
                list.Columns.Add("사업장명");
                list.Columns.Add("자료위치");
                list.Columns.Add("사용");
                if (ds.Tables.Contains("office"))
                    foreach (DataRow r in ds.Tables["office"].Rows)
                        list.Rows.Add(r["num"].ToString(), r["name"].ToString(), r["office_Text"].ToString(), r["num"].ToString() == select ? "사용중" : "");
                gridMain.DataSource = list;
                focused_name();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// The office row of probe.xml of the focused site, or null.
        /// </summary>
        private DataRow find_office(DataSet ds)
        {
            DataRow dr = gviewMain.GetFocusedDataRow();
            if (dr == null || !ds.Tables.Contains("office")) return null;
            foreach (DataRow r in ds.Tables["office"].Rows)
                if (r["num"].ToString() == dr["번호"].ToString()) return r;
            return null;
        }

        private void focused_name()
        {
            DataRow dr = gviewMain.GetFocusedDataRow();
            Textbox_name.Text = dr == null ? "" : dr["사업장명"].ToString();
        }

        /// <summary>
        /// Gives the focused site the name typed below.
        /// </summary>
        private void rename_office()
        {
            try
            {
                DataSet ds = DBCONN.probe_load();
                DataRow office = find_office(ds);
                if (office == null) return;
                if (Textbox_name.Text.Trim() == "")
                {
                    MessageBox.Show("사업장명을 입력해 주십시요.", "경고");
                    Textbox_name.Focus();
                    return;
                }
                office["name"] = Textbox_name.Text.Trim();
                ds.WriteXml(DBCONN.probe_file());
                change_list = true;
                fill_list();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Takes the focused site off the list, after asking; the site in use cannot go, and its
        /// data file stays where it is.
        /// </summary>
        private void delete_office()
        {
            try
            {
                DataSet ds = DBCONN.probe_load();
                DataRow office = find_office(ds);
                if (office == null) return;
                if (office["num"].ToString() == ds.Tables["basic"].Rows[0]["select"].ToString())
                {
                    MessageBox.Show("현재 사용중인 사업장은 삭제할 수 없습니다.", "사업장 삭제");
                    return;
                }
                if (MessageBox.Show("[" + office["name"] + "] 사업장을 목록에서 삭제하시겠습니까?\n자료파일(" + office["office_Text"] + ")은 지워지지 않습니다.", "사업장 삭제",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                office.Table.Rows.Remove(office);
                ds.WriteXml(DBCONN.probe_file());
                change_list = true;
                fill_list();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// Makes the focused site the one in use: probe.xml names it, and MAIN reconnects after the
        /// window closes (change_db). As change_db_Click, every other window must be closed first.
        /// </summary>
        private void select_office()
        {
            try
            {
                DataSet ds = DBCONN.probe_load();
                DataRow office = find_office(ds);
                if (office == null) return;
                if (office["num"].ToString() == ds.Tables["basic"].Rows[0]["select"].ToString())
                {
                    MessageBox.Show("현재 사용중인 사업장입니다.", "사업장 선택");
                    return;
                }
                if (Main != null && Main.handl.Count != 0)
                {
                    MessageBox.Show("열려진 창을 모두 닫아야 사업장을 변경하실 수 있습니다.", "사업장 변경 취소");
                    return;
                }
                if (!System.IO.File.Exists(office["office_Text"].ToString()))
                {
                    MessageBox.Show("자료파일을 찾을 수 없습니다.\n" + office["office_Text"], "사업장 선택");
                    return;
                }
                DBCONN.Office_select(office["num"].ToString());
                change_db = true;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_rename_Click(object sender, EventArgs e)
        {
            rename_office();
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            delete_office();
        }

        private void Button_select_Click(object sender, EventArgs e)
        {
            select_office();
        }

        private void gviewMain_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            focused_name();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void OFFICE_KeyDown(object sender, KeyEventArgs e)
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
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.label_name = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_name = new DevExpress.XtraEditors.TextEdit();
            this.Button_select = new DevExpress.XtraEditors.SimpleButton();
            this.Button_rename = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 8);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(584, 250);
            this.gridMain.TabIndex = 0;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            this.gridMain.DoubleClick += new EventHandler(this.Button_select_Click);
            // 
            // gviewMain
            // 
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            this.gviewMain.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gviewMain_FocusedRowChanged);
            // 
            // label_name
            // 
            this.label_name.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_name.Appearance.Font = new Font("굴림", 9F);
            this.label_name.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_name.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_name.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_name.Location = new Point(8, 271);
            this.label_name.Name = "label_name";
            this.label_name.Size = new Size(60, 14);
            this.label_name.TabIndex = 5;
            this.label_name.Text = "사업장명:";
            // 
            // Textbox_name
            // 
            this.Textbox_name.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.Textbox_name.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_name.Properties.Appearance.Options.UseFont = true;
            this.Textbox_name.Properties.MaxLength = 30;
            this.Textbox_name.Location = new Point(72, 268);
            this.Textbox_name.Name = "Textbox_name";
            this.Textbox_name.Size = new Size(180, 18);
            this.Textbox_name.TabIndex = 6;
            // 
            // Button_select
            // 
            this.Button_select.Appearance.Font = new Font("굴림", 9F);
            this.Button_select.Appearance.Options.UseFont = true;
            this.Button_select.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_select.Location = new Point(260, 266);
            this.Button_select.Name = "Button_select";
            this.Button_select.Size = new Size(85, 25);
            this.Button_select.TabIndex = 1;
            this.Button_select.Text = "사업장 선택";
            this.Button_select.Click += new EventHandler(this.Button_select_Click);
            // 
            // Button_rename
            // 
            this.Button_rename.Appearance.Font = new Font("굴림", 9F);
            this.Button_rename.Appearance.Options.UseFont = true;
            this.Button_rename.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_rename.Location = new Point(351, 266);
            this.Button_rename.Name = "Button_rename";
            this.Button_rename.Size = new Size(75, 25);
            this.Button_rename.TabIndex = 2;
            this.Button_rename.Text = "이름 변경";
            this.Button_rename.Click += new EventHandler(this.Button_rename_Click);
            // 
            // Button_delete
            // 
            this.Button_delete.Appearance.Font = new Font("굴림", 9F);
            this.Button_delete.Appearance.Options.UseFont = true;
            this.Button_delete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_delete.Location = new Point(432, 266);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Size = new Size(75, 25);
            this.Button_delete.TabIndex = 3;
            this.Button_delete.Text = "삭 제";
            this.Button_delete.Click += new EventHandler(this.Button_delete_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_close.Location = new Point(513, 266);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 4;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // OFFICE
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(600, 300);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.Textbox_name);
            this.Controls.Add(this.Button_select);
            this.Controls.Add(this.Button_rename);
            this.Controls.Add(this.Button_delete);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OFFICE";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "사업장구성관리";
            this.KeyDown += new KeyEventHandler(this.OFFICE_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
