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
        /// The sites listed in probe.xml next to the program: number, name and data file.
        /// </summary>
        private void fill_list()
        {
            try
            {
                DataSet ds = new DataSet("config");
                ds.ReadXml(Application.StartupPath + "\\probe.xml");
                if (ds.Tables.Contains("office"))
                    gridMain.DataSource = ds.Tables["office"];
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private void rename_office()
        {
            throw new NotImplementedException("carry-overs: 사업장명 변경");
        }

        private void delete_office()
        {
            throw new NotImplementedException("carry-overs: 사업장 삭제");
        }

        private void select_office()
        {
            throw new NotImplementedException("carry-overs: 사업장 선택");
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
            this.gridMain.Size = new Size(484, 250);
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
            // 
            // Button_select
            // 
            this.Button_select.Appearance.Font = new Font("굴림", 9F);
            this.Button_select.Appearance.Options.UseFont = true;
            this.Button_select.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.Button_select.Location = new Point(174, 266);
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
            this.Button_rename.Location = new Point(265, 266);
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
            this.Button_delete.Location = new Point(346, 266);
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
            this.Button_close.Location = new Point(417, 266);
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
            this.ClientSize = new Size(500, 300);
            this.Controls.Add(this.gridMain);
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
