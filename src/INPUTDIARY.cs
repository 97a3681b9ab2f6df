#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraScheduler;

#endregion

namespace selvalin
{
    /// <summary>
    /// 일정 등록: one diary appointment of the main window's scheduler.
    /// </summary>
    public class INPUTDIARY : XtraForm
    {
        private IContainer components = null;

        private GroupControl groupControl1;
        private LabelControl label_subject;
        private TextEdit Textbox_subject;
        private LabelControl label_start;
        private DateEdit Datetime_start;
        private CheckEdit Check_allday;
        private CheckEdit Check_alarm;
        private LabelControl label_end;
        private DateEdit Datetime_end;
        private LabelControl label_memo;
        private MemoEdit Memo_description;
        private SimpleButton Button_save;
        private SimpleButton Button_delete;
        private SimpleButton Button_close;

        private SchedulerControl control;
        private Appointment apt;
        private bool openRecurrenceForm;
        private DBCONN_SCHEDULER Dbconn_scheduler;

        /// <summary>
        /// The appointment editor MAIN shows in place of the scheduler's own; its result goes back
        /// to the scheduler as the edit form's DialogResult.
        /// </summary>
        public INPUTDIARY(SchedulerControl control, Appointment apt, bool openRecurrenceForm, DBCONN_SCHEDULER Dbconn_scheduler)
        {
            InitializeComponent();
            this.control = control;
            this.apt = apt;
            this.openRecurrenceForm = openRecurrenceForm;
            this.Dbconn_scheduler = Dbconn_scheduler;
            DialogResult = DialogResult.Cancel;
            Datetime_start.DateTime = DateTime.Now;
            Datetime_end.DateTime = DateTime.Now.AddHours(1);
            load_appointment();
        }

        /// <summary>
        /// Shows the appointment. An all-day appointment ends at midnight after its last day, so
        /// its last day is shown as the end.
        /// </summary>
        private void load_appointment()
        {
            if (apt == null) return;
            Textbox_subject.Text = apt.Subject;
            Memo_description.Text = apt.Description;
            Check_allday.Checked = apt.AllDay;
            Check_alarm.Checked = Convert.ToString(apt.CustomFields["Alarm"]) == "True";
            if (apt.Start != DateTime.MinValue) Datetime_start.DateTime = apt.Start;
            if (apt.End != DateTime.MinValue) Datetime_end.DateTime = apt.AllDay && apt.End > apt.Start ? apt.End.AddDays(-1) : apt.End;
            // Only a stored appointment can be deleted.
            Button_delete.Enabled = control != null && control.Storage != null && !control.Storage.Appointments.IsNewAppointment(apt);
        }

        /// <summary>
        /// Writes the entries into the appointment and returns OK: the scheduler then stores it,
        /// and MAIN writes it to Diary_view. Alarm is kept as "True"/"False", as FillAlert reads it.
        /// </summary>
        private void save_appointment()
        {
            if (Datetime_end.DateTime < Datetime_start.DateTime)
            {
                MessageBox.Show("종료일시가 시작일시보다 빠릅니다.", "일정", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Datetime_end.Focus();
                return;
            }
            apt.Subject = Textbox_subject.Text;
            apt.Description = Memo_description.Text;
            apt.AllDay = Check_allday.Checked;
            if (apt.AllDay)
            {
                apt.Start = Datetime_start.DateTime.Date;
                apt.End = Datetime_end.DateTime.Date.AddDays(1);
            }
            else
            {
                apt.Start = Datetime_start.DateTime;
                apt.End = Datetime_end.DateTime;
            }
            apt.CustomFields["Alarm"] = Check_alarm.Checked.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Deletes a stored appointment from the scheduler after confirmation (MAIN removes it from
        /// Diary_view); the edit itself ends as cancelled.
        /// </summary>
        private void delete_appointment()
        {
            if (!Button_delete.Enabled) return;
            if (MessageBox.Show("일정을 삭제 하시겠습니까?", "일정", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) return;
            control.DeleteAppointment(apt);
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Button_save_Click(object sender, EventArgs e)
        {
            save_appointment();
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            delete_appointment();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void INPUTDIARY_KeyDown(object sender, KeyEventArgs e)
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
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.label_subject = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_subject = new DevExpress.XtraEditors.TextEdit();
            this.label_start = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_start = new DevExpress.XtraEditors.DateEdit();
            this.Check_allday = new DevExpress.XtraEditors.CheckEdit();
            this.Check_alarm = new DevExpress.XtraEditors.CheckEdit();
            this.label_end = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_end = new DevExpress.XtraEditors.DateEdit();
            this.label_memo = new DevExpress.XtraEditors.LabelControl();
            this.Memo_description = new DevExpress.XtraEditors.MemoEdit();
            this.Button_save = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.label_subject);
            this.groupControl1.Controls.Add(this.Textbox_subject);
            this.groupControl1.Controls.Add(this.label_start);
            this.groupControl1.Controls.Add(this.Datetime_start);
            this.groupControl1.Controls.Add(this.Check_allday);
            this.groupControl1.Controls.Add(this.Check_alarm);
            this.groupControl1.Controls.Add(this.label_end);
            this.groupControl1.Controls.Add(this.Datetime_end);
            this.groupControl1.Controls.Add(this.label_memo);
            this.groupControl1.Controls.Add(this.Memo_description);
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Location = new Point(8, 8);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(424, 222);
            this.groupControl1.TabIndex = 0;
            // 
            // label_subject
            // 
            this.label_subject.Appearance.Font = new Font("굴림", 9F);
            this.label_subject.Appearance.ForeColor = Color.FromArgb(0, 102, 204);
            this.label_subject.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_subject.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_subject.Location = new Point(6, 11);
            this.label_subject.Name = "label_subject";
            this.label_subject.Size = new Size(60, 14);
            this.label_subject.TabIndex = 0;
            this.label_subject.Text = "제목:";
            // 
            // Textbox_subject
            // 
            this.Textbox_subject.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Textbox_subject.Properties.Appearance.Options.UseFont = true;
            this.Textbox_subject.Properties.MaxLength = 100;
            this.Textbox_subject.Location = new Point(72, 8);
            this.Textbox_subject.Name = "Textbox_subject";
            this.Textbox_subject.Size = new Size(344, 18);
            this.Textbox_subject.TabIndex = 1;
            // 
            // label_start
            // 
            this.label_start.Appearance.Font = new Font("굴림", 9F);
            this.label_start.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_start.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_start.Location = new Point(6, 37);
            this.label_start.Name = "label_start";
            this.label_start.Size = new Size(60, 14);
            this.label_start.TabIndex = 2;
            this.label_start.Text = "시작:";
            // 
            // Datetime_start
            // 
            this.Datetime_start.EditValue = null;
            this.Datetime_start.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_start.Properties.Appearance.Options.UseFont = true;
            this.Datetime_start.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.Datetime_start.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";
            this.Datetime_start.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_start.Location = new Point(72, 34);
            this.Datetime_start.Name = "Datetime_start";
            this.Datetime_start.Size = new Size(140, 20);
            this.Datetime_start.TabIndex = 3;
            // 
            // Check_allday
            // 
            this.Check_allday.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Check_allday.Properties.Appearance.Options.UseFont = true;
            this.Check_allday.Properties.Caption = "종일";
            this.Check_allday.Location = new Point(222, 35);
            this.Check_allday.Name = "Check_allday";
            this.Check_allday.Size = new Size(80, 19);
            this.Check_allday.TabIndex = 4;
            // 
            // Check_alarm
            // 
            this.Check_alarm.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Check_alarm.Properties.Appearance.Options.UseFont = true;
            this.Check_alarm.Properties.Caption = "알림";
            this.Check_alarm.Location = new Point(306, 35);
            this.Check_alarm.Name = "Check_alarm";
            this.Check_alarm.Size = new Size(80, 19);
            this.Check_alarm.TabIndex = 5;
            // 
            // label_end
            // 
            this.label_end.Appearance.Font = new Font("굴림", 9F);
            this.label_end.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_end.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_end.Location = new Point(6, 63);
            this.label_end.Name = "label_end";
            this.label_end.Size = new Size(60, 14);
            this.label_end.TabIndex = 6;
            this.label_end.Text = "종료:";
            // 
            // Datetime_end
            // 
            this.Datetime_end.EditValue = null;
            this.Datetime_end.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_end.Properties.Appearance.Options.UseFont = true;
            this.Datetime_end.Properties.DisplayFormat.FormatString = "yyyy-MM-dd HH:mm";
            this.Datetime_end.Properties.Mask.EditMask = "yyyy-MM-dd HH:mm";
            this.Datetime_end.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_end.Location = new Point(72, 60);
            this.Datetime_end.Name = "Datetime_end";
            this.Datetime_end.Size = new Size(140, 20);
            this.Datetime_end.TabIndex = 7;
            // 
            // label_memo
            // 
            this.label_memo.Appearance.Font = new Font("굴림", 9F);
            this.label_memo.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_memo.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_memo.Location = new Point(6, 89);
            this.label_memo.Name = "label_memo";
            this.label_memo.Size = new Size(60, 14);
            this.label_memo.TabIndex = 8;
            this.label_memo.Text = "내용:";
            // 
            // Memo_description
            // 
            this.Memo_description.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Memo_description.Properties.Appearance.Options.UseFont = true;
            this.Memo_description.Properties.MaxLength = 1000;
            this.Memo_description.Location = new Point(72, 86);
            this.Memo_description.Name = "Memo_description";
            this.Memo_description.Size = new Size(344, 128);
            this.Memo_description.TabIndex = 9;
            // 
            // Button_save
            // 
            this.Button_save.Appearance.Font = new Font("굴림", 9F);
            this.Button_save.Appearance.Options.UseFont = true;
            this.Button_save.Location = new Point(195, 238);
            this.Button_save.Name = "Button_save";
            this.Button_save.Size = new Size(75, 25);
            this.Button_save.TabIndex = 1;
            this.Button_save.Text = "저 장";
            this.Button_save.Click += new EventHandler(this.Button_save_Click);
            // 
            // Button_delete
            // 
            this.Button_delete.Appearance.Font = new Font("굴림", 9F);
            this.Button_delete.Appearance.Options.UseFont = true;
            this.Button_delete.Location = new Point(276, 238);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Size = new Size(75, 25);
            this.Button_delete.TabIndex = 2;
            this.Button_delete.Text = "삭 제";
            this.Button_delete.Click += new EventHandler(this.Button_delete_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Location = new Point(357, 238);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 3;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // INPUTDIARY
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(440, 272);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.Button_save);
            this.Controls.Add(this.Button_delete);
            this.Controls.Add(this.Button_close);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "INPUTDIARY";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "일정";
            this.KeyDown += new KeyEventHandler(this.INPUTDIARY_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
