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
    /// The memo of a sales or purchase slip: a one-line memo that the trade statement prints and a
    /// longer memo kept with the slip. INPUTTRADE keeps one per slip and reads both texts back on OK.
    /// </summary>
    public class INPUTMEMO : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The main window's closing flag at the time the slip made this memo.
        /// </summary>
        private bool close;
        /// <summary>
        /// 0 for a purchase slip, 1 for a sales slip.
        /// </summary>
        private int mode;

        public INPUTMEMO(bool close, int mode)
        {
            InitializeComponent();
            this.close = close;
            this.mode = mode;
            Text = mode == 0 ? "매입전표 메모" : "매출전표 메모";
        }

        public string Memo_Text
        {
            get { return memo_text.Text; }
            set { memo_text.Text = value; }
        }

        public string One_Memo_Text
        {
            get { return txt_one_memo.Text; }
            set { txt_one_memo.Text = value; }
        }

        private void Button_ok_Click(object sender, EventArgs e)
        {
            
            DialogResult = DialogResult.OK;
            Close();
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void INPUTMEMO_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Button_exit_Click(sender, e);
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.LabelControl lbl_one_memo;
        private DevExpress.XtraEditors.TextEdit txt_one_memo;
        private DevExpress.XtraEditors.LabelControl lbl_text;
        private DevExpress.XtraEditors.MemoEdit memo_text;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_ok;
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
            this.lbl_one_memo = new DevExpress.XtraEditors.LabelControl();
            this.txt_one_memo = new DevExpress.XtraEditors.TextEdit();
            this.lbl_text = new DevExpress.XtraEditors.LabelControl();
            this.memo_text = new DevExpress.XtraEditors.MemoEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_ok = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_one_memo
            // 
            this.lbl_one_memo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_one_memo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_one_memo.Location = new System.Drawing.Point(6, 9);
            this.lbl_one_memo.Name = "lbl_one_memo";
            this.lbl_one_memo.Size = new System.Drawing.Size(76, 12);
            this.lbl_one_memo.TabIndex = 101;
            this.lbl_one_memo.Text = "한줄메모:";
            // 
            // txt_one_memo
            // 
            this.txt_one_memo.Location = new System.Drawing.Point(86, 6);
            this.txt_one_memo.Name = "txt_one_memo";
            this.txt_one_memo.Properties.MaxLength = 100;
            this.txt_one_memo.Size = new System.Drawing.Size(374, 20);
            this.txt_one_memo.TabIndex = 0;
            // 
            // lbl_text
            // 
            this.lbl_text.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lbl_text.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lbl_text.Location = new System.Drawing.Point(6, 33);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(76, 12);
            this.lbl_text.TabIndex = 103;
            this.lbl_text.Text = "메모:";
            // 
            // memo_text
            // 
            this.memo_text.Location = new System.Drawing.Point(86, 30);
            this.memo_text.Name = "memo_text";
            this.memo_text.Properties.MaxLength = 255;
            this.memo_text.Size = new System.Drawing.Size(374, 140);
            this.memo_text.TabIndex = 1;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "전표메모";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.lbl_one_memo);
            this.groupControl1.Controls.Add(this.txt_one_memo);
            this.groupControl1.Controls.Add(this.lbl_text);
            this.groupControl1.Controls.Add(this.memo_text);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(466, 178);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_ok
            // 
            this.Button_ok.Location = new System.Drawing.Point(318, 210);
            this.Button_ok.Name = "Button_ok";
            this.Button_ok.Size = new System.Drawing.Size(75, 25);
            this.Button_ok.TabIndex = 50;
            this.Button_ok.Text = "확 인";
            this.Button_ok.Click += new System.EventHandler(this.Button_ok_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(399, 210);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "취 소";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // INPUTMEMO
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(482, 243);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_ok);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTMEMO";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "메모";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTMEMO_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
