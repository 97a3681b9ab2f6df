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
    /// 어음이월 / 채권채무이월: the bills and the receivables/payables carried into the business
    /// site.
    /// </summary>
    public class INPUTMOVE : XtraForm
    {
        private IContainer components = null;

        private LabelControl Label_title;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private SimpleButton Button_add;
        private SimpleButton Button_fix;
        private SimpleButton Button_delete;
        private SimpleButton Button_close;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        private string group = "이월";

        /// <summary>
        /// type is "어음이월" (bills, table Call) or "채권채무이월" (receivables and payables,
        /// table Inout).
        /// </summary>
        public INPUTMOVE(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Label_title.Text = type == "어음이월" ? "이월된 어음 목록" : "이월된 채권채무 목록";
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
        /// The carried-over rows: bills for 어음이월, opening Inout rows for 채권채무이월.
        /// </summary>
        private void fill_list()
        {
            try
            {
                if (type == "어음이월")
                    gridMain.DataSource = Dbconn.Db_move_bill("");
                else
                    gridMain.DataSource = Dbconn.Db_move_inout("");
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void input_move(DataRow dr)
        {
            throw new NotImplementedException("carry-overs: " + type + " 입력/수정");
        }

        /// <summary>
        /// Deletes the focused carried-over row by its num, after asking.
        /// </summary>
        private void delete_move()
        {
            try
            {
                DataRow dr = gviewMain.GetFocusedDataRow();
                if (dr == null) return;
                if (MessageBox.Show("선택한 이월 자료를 삭제하시겠습니까?", "삭제", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
                if (type == "어음이월")
                    Dbconn.Db_move_bill_delete(Convert.ToInt64(dr["num"]));
                else
                    Dbconn.Db_move_inout_delete(Convert.ToInt64(dr["num"]));
                fill_list();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            input_move(null);
        }

        private void Button_fix_Click(object sender, EventArgs e)
        {
            input_move(gviewMain.GetFocusedDataRow());
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            delete_move();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTMOVE_KeyDown(object sender, KeyEventArgs e)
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
            this.Label_title = new DevExpress.XtraEditors.LabelControl();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_fix = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // Label_title
            // 
            this.Label_title.Appearance.Font = new Font("굴림", 9F);
            this.Label_title.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.Label_title.AutoSizeMode = LabelAutoSizeMode.None;
            this.Label_title.Location = new Point(8, 10);
            this.Label_title.Name = "Label_title";
            this.Label_title.Size = new Size(300, 14);
            this.Label_title.TabIndex = 0;
            // 
            // gridMain
            // 
            this.gridMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridMain.Location = new Point(8, 30);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new Size(584, 330);
            this.gridMain.TabIndex = 1;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gviewMain});
            this.gridMain.DoubleClick += new EventHandler(this.Button_fix_Click);
            // 
            // gviewMain
            // 
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // Button_add
            // 
            this.Button_add.Appearance.Font = new Font("굴림", 9F);
            this.Button_add.Appearance.Options.UseFont = true;
            this.Button_add.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_add.Location = new Point(274, 368);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new Size(75, 25);
            this.Button_add.TabIndex = 2;
            this.Button_add.Text = "추 가";
            this.Button_add.Click += new EventHandler(this.Button_add_Click);
            // 
            // Button_fix
            // 
            this.Button_fix.Appearance.Font = new Font("굴림", 9F);
            this.Button_fix.Appearance.Options.UseFont = true;
            this.Button_fix.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_fix.Location = new Point(355, 368);
            this.Button_fix.Name = "Button_fix";
            this.Button_fix.Size = new Size(75, 25);
            this.Button_fix.TabIndex = 3;
            this.Button_fix.Text = "수 정";
            this.Button_fix.Click += new EventHandler(this.Button_fix_Click);
            // 
            // Button_delete
            // 
            this.Button_delete.Appearance.Font = new Font("굴림", 9F);
            this.Button_delete.Appearance.Options.UseFont = true;
            this.Button_delete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_delete.Location = new Point(436, 368);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Size = new Size(75, 25);
            this.Button_delete.TabIndex = 4;
            this.Button_delete.Text = "삭 제";
            this.Button_delete.Click += new EventHandler(this.Button_delete_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_close.Location = new Point(517, 368);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 5;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // INPUTMOVE
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.Label_title);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_fix);
            this.Controls.Add(this.Button_delete);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTMOVE";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "이월";
            this.KeyDown += new KeyEventHandler(this.INPUTMOVE_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
