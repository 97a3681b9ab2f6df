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
    /// 상품분류별마진정보 / 테마분류별마진정보: changes the margin of one margin group for one category
    /// (Margin_cate) or theme (Margin_tcate) through DBCONN.Db_basic_m_cate / Db_basic_m_tcate and
    /// Db_m_cate_update. Opened from INPUTBASIC for a fix only.
    /// </summary>
    public class INPUT_M_CATE : DevExpress.XtraEditors.XtraForm
    {
        private DBCONN Dbconn;
        /// <summary>
        /// True for theme margins (테마분류별마진정보), false for category margins.
        /// </summary>
        private bool tema;
        private long number = 0;
        private bool saved;

        public INPUT_M_CATE(DBCONN Dbconn, string type)
        {
            InitializeComponent();
            this.Dbconn = Dbconn;
            tema = type == "테마분류별마진정보";
            if (tema)
            {
                lbl_cate.Text = "테마분류:";
                Text = "테마별 마진율 수정";
            }
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Loads margin row number (Margin_cate.num or Margin_tcate.num).
        /// </summary>
        public void update_setting(long number)
        {
            try
            {
                this.number = number;
                DataTable dt = tema ? Dbconn.Db_basic_m_tcate(number, "num") : Dbconn.Db_basic_m_cate(number, "num");
                if (dt.Rows.Count > 0)
                {
                    txt_group.Text = dt.Rows[0]["mg"].ToString();
                    txt_cate.Text = dt.Rows[0]["cate"].ToString();
                    decimal margin;
                    sp_margin.Value = decimal.TryParse(dt.Rows[0]["margin"].ToString(), out margin) ? margin : 0;
                }
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        private bool save_margin()
        {
            if (number == 0)
            {
                MessageBox.Show("수정할 마진율 항목이 없습니다.", "경고");
                return false;
            }
            string margin = Convert.ToDouble(sp_margin.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (!Dbconn.Db_m_cate_update(number, margin, tema ? "Margin_tcate" : "Margin_cate"))
                return false;
            saved = true;
            return true;
        }

        private void Button_add_Click(object sender, EventArgs e)
        {
            if (save_margin())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUT_M_CATE_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A row stored through 저장후추가 makes the caller reload its list even when the window
            // is closed with 취소 or Escape afterwards.
            if (saved || DialogResult == DialogResult.OK)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }

        #region 단축키

        private void INPUT_M_CATE_KeyDown(object sender, KeyEventArgs e)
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
        private DevExpress.XtraEditors.LabelControl lbl_group;
        private DevExpress.XtraEditors.TextEdit txt_group;
        private DevExpress.XtraEditors.LabelControl lbl_cate;
        private DevExpress.XtraEditors.TextEdit txt_cate;
        private DevExpress.XtraEditors.LabelControl lbl_margin;
        private DevExpress.XtraEditors.SpinEdit sp_margin;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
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
            this.lbl_group = new DevExpress.XtraEditors.LabelControl();
            this.txt_group = new DevExpress.XtraEditors.TextEdit();
            this.lbl_cate = new DevExpress.XtraEditors.LabelControl();
            this.txt_cate = new DevExpress.XtraEditors.TextEdit();
            this.lbl_margin = new DevExpress.XtraEditors.LabelControl();
            this.sp_margin = new DevExpress.XtraEditors.SpinEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_add = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_group
            // 
            this.lbl_group.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_group.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_group.Location = new System.Drawing.Point(6, 9);
            this.lbl_group.Name = "lbl_group";
            this.lbl_group.Size = new System.Drawing.Size(68, 12);
            this.lbl_group.TabIndex = 101;
            this.lbl_group.Text = "마진율그룹:";
            // 
            // txt_group
            // 
            this.txt_group.Location = new System.Drawing.Point(78, 6);
            this.txt_group.Name = "txt_group";
            this.txt_group.Properties.ReadOnly = true;
            this.txt_group.Size = new System.Drawing.Size(172, 20);
            this.txt_group.TabIndex = 0;
            // 
            // lbl_cate
            // 
            this.lbl_cate.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_cate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_cate.Location = new System.Drawing.Point(256, 9);
            this.lbl_cate.Name = "lbl_cate";
            this.lbl_cate.Size = new System.Drawing.Size(68, 12);
            this.lbl_cate.TabIndex = 103;
            this.lbl_cate.Text = "상품분류:";
            // 
            // txt_cate
            // 
            this.txt_cate.Location = new System.Drawing.Point(328, 6);
            this.txt_cate.Name = "txt_cate";
            this.txt_cate.Properties.ReadOnly = true;
            this.txt_cate.Size = new System.Drawing.Size(172, 20);
            this.txt_cate.TabIndex = 1;
            // 
            // lbl_margin
            // 
            this.lbl_margin.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_margin.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_margin.Location = new System.Drawing.Point(6, 33);
            this.lbl_margin.Name = "lbl_margin";
            this.lbl_margin.Size = new System.Drawing.Size(68, 12);
            this.lbl_margin.TabIndex = 105;
            this.lbl_margin.Text = "마진율(%):";
            // 
            // sp_margin
            // 
            this.sp_margin.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sp_margin.Location = new System.Drawing.Point(78, 30);
            this.sp_margin.Name = "sp_margin";
            this.sp_margin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.sp_margin.Properties.DisplayFormat.FormatString = "n2";
            this.sp_margin.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.sp_margin.Properties.EditFormat.FormatString = "n2";
            this.sp_margin.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.sp_margin.Properties.Mask.EditMask = "n2";
            this.sp_margin.Properties.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.sp_margin.Size = new System.Drawing.Size(172, 20);
            this.sp_margin.TabIndex = 2;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "마진율정보";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_group);
            this.groupControl1.Controls.Add(this.txt_group);
            this.groupControl1.Controls.Add(this.lbl_cate);
            this.groupControl1.Controls.Add(this.txt_cate);
            this.groupControl1.Controls.Add(this.lbl_margin);
            this.groupControl1.Controls.Add(this.sp_margin);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(506, 58);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_add
            // 
            this.Button_add.Location = new System.Drawing.Point(358, 90);
            this.Button_add.Name = "Button_add";
            this.Button_add.Size = new System.Drawing.Size(75, 25);
            this.Button_add.TabIndex = 50;
            this.Button_add.Text = "저 장";
            this.Button_add.Click += new System.EventHandler(this.Button_add_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(439, 90);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUT_M_CATE
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(522, 123);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_add);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUT_M_CATE";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "분류별 마진율 수정";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUT_M_CATE_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUT_M_CATE_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
