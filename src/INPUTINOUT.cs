#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion

namespace selvalin
{
    /// <summary>
    /// 입출금항목등록: enters or fixes one income/expense item (table Item) through
    /// DBCONN.Db_inout_load, Db_load_gname and Db_item_input. Opened from INPUTBASIC and MULTISEARCH.
    /// </summary>
    public class INPUTINOUT : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        private int num = -1;
        /// <summary>
        /// iuact of the loaded item. A new item has none and takes it from the income/expense choice.
        /// </summary>
        private string iuact = "";
        private bool saved;

        public INPUTINOUT(DBCONN Dbconn)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            DialogResult = DialogResult.Cancel;
            try
            {
                DataTable gname = Dbconn.Db_load_gname();
                foreach (DataRow dr in gname.Rows)
                    cmb_gname.Properties.Items.Add(dr["igname"].ToString());
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
            cmb_type.SelectedIndex = 1;
            cmb_relative.SelectedIndex = 0;
        }

        public void update_fill(int num)
        {
            try
            {
                // Slots: icode, igname, iuname, itype, iuact, irelative.
                string[] r = Dbconn.Db_inout_load(num);
                this.num = num;
                txt_code.Text = r[0];
                cmb_gname.Text = r[1];
                txt_iuname.Text = r[2];
                // itype 1 is 출금, any other value 입금 (as Db_search_inout shows it).
                cmb_type.SelectedIndex = r[3] == "1" ? 1 : 0;
                iuact = r[4] ?? "";
                int relative;
                // irelative 1 to 5: 없음, 거래처, 사원, 신용카드, 어음.
                if (int.TryParse(r[5], out relative) && relative >= 1 && relative <= 5)
                    cmb_relative.SelectedIndex = relative - 1;
                Button_conadd.Visible = false;
                Text = "입출금항목 수정";
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private bool save_item()
        {
            // A name of only spaces counts as empty.
            if (txt_iuname.Text.Trim() == "")
            {
                MessageBox.Show("항목명은 필수 사항입니다. 입력 후 저장버튼을 클릭하세요.", "경고");
                txt_iuname.Focus();
                return false;
            }
            string itype = cmb_type.SelectedIndex == 1 ? "1" : "2";
            // A new item is an ordinary expense (iuact 1) or income (iuact 7) item, the two kinds the
            // slip searches list; a fixed item keeps its own iuact.
            string act = iuact != "" ? iuact : (itype == "1" ? "1" : "7");
            if (!Dbconn.Db_item_input(txt_code.Text.Trim(), cmb_gname.Text.Trim(), txt_iuname.Text.Trim(), itype, act,
                (cmb_relative.SelectedIndex + 1).ToString(), num, ""))
                return false;
            saved = true;
            return true;
        }

        private void control_clear()
        {
            txt_code.Text = txt_iuname.Text = "";
            txt_code.Focus();
        }

        private void Button_conadd_Click(object sender, EventArgs e)
        {
            if (save_item())
                control_clear();
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_item())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTINOUT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row stored through 저장후추가 makes the caller reload its list even when the window
            // is closed with 취소 or Escape afterwards.
            if (saved || DialogResult == DialogResult.OK)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        #region 단축키

        private void INPUTINOUT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt) return;
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Enter && !(ActiveControl is MemoEdit) && !(ActiveControl is SimpleButton))
            {
                // Enter moves to the next field, as in the other entry windows.
                SelectNextControl(ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        #endregion

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_code;
        private DevExpress.XtraEditors.TextEdit txt_code;
        private DevExpress.XtraEditors.LabelControl lbl_gname;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_gname;
        private DevExpress.XtraEditors.LabelControl lbl_iuname;
        private DevExpress.XtraEditors.TextEdit txt_iuname;
        private DevExpress.XtraEditors.LabelControl lbl_type;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_type;
        private DevExpress.XtraEditors.LabelControl lbl_relative;
        private DevExpress.XtraEditors.ComboBoxEdit cmb_relative;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_conadd;
        private DevExpress.XtraEditors.SimpleButton Button_add;
        private DevExpress.XtraEditors.SimpleButton Button_exit;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbl_code = new DevExpress.XtraEditors.LabelControl();
            this.txt_code = new DevExpress.XtraEditors.TextEdit();
            this.lbl_gname = new DevExpress.XtraEditors.LabelControl();
            this.cmb_gname = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_iuname = new DevExpress.XtraEditors.LabelControl();
            this.txt_iuname = new DevExpress.XtraEditors.TextEdit();
            this.lbl_type = new DevExpress.XtraEditors.LabelControl();
            this.cmb_type = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbl_relative = new DevExpress.XtraEditors.LabelControl();
            this.cmb_relative = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_conadd = new DevExpress.XtraEditors.SimpleButton();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_code
            // 
            this.lbl_code.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_code.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_code.Location = new System.Drawing.Point(6, 9);
            this.lbl_code.Name = "lbl_code";
            this.lbl_code.Size = new System.Drawing.Size(68, 12);
            this.lbl_code.TabIndex = 101;
            this.lbl_code.Text = "항목코드:";
            // 
            // txt_code
            // 
            this.txt_code.Location = new System.Drawing.Point(78, 6);
            this.txt_code.Name = "txt_code";
            this.txt_code.Properties.MaxLength = 20;
            this.txt_code.Size = new System.Drawing.Size(172, 20);
            this.txt_code.TabIndex = 0;
            // 
            // lbl_gname
            // 
            this.lbl_gname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_gname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_gname.Location = new System.Drawing.Point(256, 9);
            this.lbl_gname.Name = "lbl_gname";
            this.lbl_gname.Size = new System.Drawing.Size(68, 12);
            this.lbl_gname.TabIndex = 103;
            this.lbl_gname.Text = "분류명:";
            // 
            // cmb_gname
            // 
            this.cmb_gname.Location = new System.Drawing.Point(328, 6);
            this.cmb_gname.Name = "cmb_gname";
            this.cmb_gname.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_gname.Size = new System.Drawing.Size(172, 20);
            this.cmb_gname.TabIndex = 1;
            // 
            // lbl_iuname
            // 
            this.lbl_iuname.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(204)))));
            this.lbl_iuname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_iuname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_iuname.Location = new System.Drawing.Point(6, 33);
            this.lbl_iuname.Name = "lbl_iuname";
            this.lbl_iuname.Size = new System.Drawing.Size(68, 12);
            this.lbl_iuname.TabIndex = 105;
            this.lbl_iuname.Text = "항목명:";
            // 
            // txt_iuname
            // 
            this.txt_iuname.Location = new System.Drawing.Point(78, 30);
            this.txt_iuname.Name = "txt_iuname";
            this.txt_iuname.Properties.MaxLength = 50;
            this.txt_iuname.Size = new System.Drawing.Size(172, 20);
            this.txt_iuname.TabIndex = 2;
            // 
            // lbl_type
            // 
            this.lbl_type.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_type.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_type.Location = new System.Drawing.Point(256, 33);
            this.lbl_type.Name = "lbl_type";
            this.lbl_type.Size = new System.Drawing.Size(68, 12);
            this.lbl_type.TabIndex = 107;
            this.lbl_type.Text = "입출금구분:";
            // 
            // cmb_type
            // 
            this.cmb_type.Location = new System.Drawing.Point(328, 30);
            this.cmb_type.Name = "cmb_type";
            this.cmb_type.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_type.Properties.Items.AddRange(new object[] {
            "입금",
            "출금"});
            this.cmb_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_type.Size = new System.Drawing.Size(172, 20);
            this.cmb_type.TabIndex = 3;
            // 
            // lbl_relative
            // 
            this.lbl_relative.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_relative.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_relative.Location = new System.Drawing.Point(6, 57);
            this.lbl_relative.Name = "lbl_relative";
            this.lbl_relative.Size = new System.Drawing.Size(68, 12);
            this.lbl_relative.TabIndex = 109;
            this.lbl_relative.Text = "관계:";
            // 
            // cmb_relative
            // 
            this.cmb_relative.Location = new System.Drawing.Point(78, 54);
            this.cmb_relative.Name = "cmb_relative";
            this.cmb_relative.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmb_relative.Properties.Items.AddRange(new object[] {
            "없음",
            "거래처",
            "사원",
            "신용카드",
            "어음"});
            this.cmb_relative.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmb_relative.Size = new System.Drawing.Size(172, 20);
            this.cmb_relative.TabIndex = 4;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "입출금항목정보";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_code);
            this.groupControl1.Controls.Add(this.txt_code);
            this.groupControl1.Controls.Add(this.lbl_gname);
            this.groupControl1.Controls.Add(this.cmb_gname);
            this.groupControl1.Controls.Add(this.lbl_iuname);
            this.groupControl1.Controls.Add(this.txt_iuname);
            this.groupControl1.Controls.Add(this.lbl_type);
            this.groupControl1.Controls.Add(this.cmb_type);
            this.groupControl1.Controls.Add(this.lbl_relative);
            this.groupControl1.Controls.Add(this.cmb_relative);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(506, 82);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_conadd
            // 
            this.Button_conadd.Location = new System.Drawing.Point(277, 114);
            this.Button_conadd.Name = "Button_conadd";
            this.Button_conadd.Size = new System.Drawing.Size(75, 25);
            this.Button_conadd.TabIndex = 50;
            this.Button_conadd.Text = "저장후추가";
            this.Button_conadd.Click += new System.EventHandler(this.Button_conadd_Click);
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(358, 114);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 51;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(439, 114);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 52;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTINOUT
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(522, 147);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_conadd);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTINOUT";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "입출금항목 등록";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTINOUT_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTINOUT_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
