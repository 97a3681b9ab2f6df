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
    /// 월별현황차트: the monthly totals drawn as a chart.
    /// </summary>
    public class ChartTotal : XtraForm
    {
        private IContainer components = null;

        private PanelControl panel_top;
        private LabelControl label_date;
        private DateEdit Datetime_start;
        private LabelControl label_tilde;
        private DateEdit Datetime_end;
        private SimpleButton Button_search;
        private SimpleButton Button_close;
        private PanelControl panel_chart;

        private DBCONN Dbconn;
        private MAIN Main;
        private string id;
        private string type;
        /// <summary>One row per month of the period: month, then the total of each series.</summary>
        private DataTable chart;
        /// <summary>The lines of DBCONN5.db_total_statement drawn, and their names in the legend.</summary>
        private static readonly string[] lines = { "I.매출액", "III.매입액", "VII.수금액", "VIII.지급액" };
        private static readonly string[] names = { "매출", "매입", "수금", "지급" };
        private static readonly Color[] colors = { Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod };

        public ChartTotal(string type, MAIN main, string id, DBCONN Dbconn)
        {
            InitializeComponent();
            this.type = type;
            this.Main = main;
            this.id = id;
            this.Dbconn = Dbconn;
            Datetime_start.DateTime = new DateTime(DateTime.Today.Year, 1, 1);
            Datetime_end.DateTime = DateTime.Today;
            panel_chart.Paint += new PaintEventHandler(panel_chart_Paint);
            panel_chart.Resize += delegate { panel_chart.Invalidate(); };
            draw_chart();
        }

        /// <summary>
        /// Reads the monthly sales, purchases, collections and payments of the period
        /// (DBCONN5.db_total_statement by month) and redraws the chart.
        /// </summary>
        private void draw_chart()
        {
            try
            {
                DBCONN5 dbconn5 = new DBCONN5(Dbconn.Oledbconn);
                DataTable total = dbconn5.db_total_statement(
                    Datetime_start.DateTime.ToString("yyyy-MM-dd"), Datetime_end.DateTime.ToString("yyyy-MM-dd"), "0");
                chart = new DataTable("chart");
                chart.Columns.Add("month");
                foreach (string name in names) chart.Columns.Add(name, typeof(double));
                for (int c = 2; c < total.Columns.Count; c++)
                {
                    DataRow row = chart.NewRow();
                    row["month"] = total.Columns[c].ColumnName;
                    for (int i = 0; i < lines.Length; i++)
                    {
                        row[names[i]] = 0.0;
                        foreach (DataRow r in total.Rows)
                        {
                            double value;
                            if (r[0].ToString() == lines[i] && double.TryParse(r[c].ToString().Replace(",", ""), out value)) row[names[i]] = value;
                        }
                    }
                    chart.Rows.Add(row);
                }
                panel_chart.Invalidate();
            }
            catch (Exception ex)
            {
                Dbconn.exception(ex.ToString());
            }
        }

        /// <summary>
        /// A bar per series in each month, scaled to the largest amount, with the months under the
        /// axis and the legend at the top.
        /// </summary>
        private void panel_chart_Paint(object sender, PaintEventArgs e)
        {
            if (chart == null || chart.Rows.Count == 0) return;
            Graphics g = e.Graphics;
            Rectangle area = new Rectangle(70, 40, Math.Max(10, panel_chart.Width - 90), Math.Max(10, panel_chart.Height - 80));
            double max = 1;
            foreach (DataRow r in chart.Rows)
                foreach (string name in names) max = Math.Max(max, Math.Abs((double)r[name]));
            using (Font font = new Font("굴림", 9F))
            {
                for (int i = 0; i < names.Length; i++)
                {
                    using (Brush brush = new SolidBrush(colors[i])) g.FillRectangle(brush, area.Left + i * 80, 12, 12, 12);
                    g.DrawString(names[i], font, Brushes.Black, area.Left + i * 80 + 16, 11);
                }
                g.DrawLine(Pens.Gray, area.Left, area.Bottom, area.Right, area.Bottom);
                g.DrawLine(Pens.Gray, area.Left, area.Top, area.Left, area.Bottom);
                g.DrawString(max.ToString("#,0"), font, Brushes.Black, 2, area.Top);
                g.DrawString("0", font, Brushes.Black, 2, area.Bottom - 12);
                float group = (float)area.Width / chart.Rows.Count, bar = Math.Max(1f, (group - 10) / names.Length);
                for (int m = 0; m < chart.Rows.Count; m++)
                {
                    float left = area.Left + m * group + 5;
                    for (int i = 0; i < names.Length; i++)
                    {
                        float height = (float)(Math.Max(0, (double)chart.Rows[m][names[i]]) / max * area.Height);
                        using (Brush brush = new SolidBrush(colors[i])) g.FillRectangle(brush, left + i * bar, area.Bottom - height, bar - 1, height);
                    }
                    g.DrawString(chart.Rows[m]["month"].ToString(), font, Brushes.Black, left, area.Bottom + 4);
                }
            }
        }

        private void Button_search_Click(object sender, EventArgs e)
        {
            draw_chart();
        }

        private void Button_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ChartTotal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// MAIN keeps the handles of its open windows; this one leaves the list when it closes.
        /// </summary>
        private void ChartTotal_FormClosing(object sender, FormClosingEventArgs e)
        {
            Main.form_close(this.Handle);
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
            this.panel_top = new DevExpress.XtraEditors.PanelControl();
            this.label_date = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_start = new DevExpress.XtraEditors.DateEdit();
            this.label_tilde = new DevExpress.XtraEditors.LabelControl();
            this.Datetime_end = new DevExpress.XtraEditors.DateEdit();
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.Button_close = new DevExpress.XtraEditors.SimpleButton();
            this.panel_chart = new DevExpress.XtraEditors.PanelControl();
            this.panel_top.SuspendLayout();
            this.panel_chart.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_top
            // 
            this.panel_top.Controls.Add(this.label_date);
            this.panel_top.Controls.Add(this.Datetime_start);
            this.panel_top.Controls.Add(this.label_tilde);
            this.panel_top.Controls.Add(this.Datetime_end);
            this.panel_top.Controls.Add(this.Button_search);
            this.panel_top.Controls.Add(this.Button_close);
            this.panel_top.BorderStyle = BorderStyles.NoBorder;
            this.panel_top.Dock = DockStyle.Top;
            this.panel_top.Location = new Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new Size(760, 40);
            this.panel_top.TabIndex = 0;
            // 
            // label_date
            // 
            this.label_date.Appearance.Font = new Font("굴림", 9F);
            this.label_date.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
            this.label_date.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_date.Location = new Point(8, 13);
            this.label_date.Name = "label_date";
            this.label_date.Size = new Size(60, 12);
            this.label_date.TabIndex = 0;
            this.label_date.Text = "조회기간:";
            // 
            // Datetime_start
            // 
            this.Datetime_start.EditValue = null;
            this.Datetime_start.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_start.Properties.Appearance.Options.UseFont = true;
            this.Datetime_start.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_start.Location = new Point(72, 10);
            this.Datetime_start.Name = "Datetime_start";
            this.Datetime_start.Size = new Size(100, 20);
            this.Datetime_start.TabIndex = 1;
            // 
            // label_tilde
            // 
            this.label_tilde.Appearance.Font = new Font("굴림", 9F);
            this.label_tilde.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.label_tilde.AutoSizeMode = LabelAutoSizeMode.None;
            this.label_tilde.Location = new Point(174, 13);
            this.label_tilde.Name = "label_tilde";
            this.label_tilde.Size = new Size(14, 12);
            this.label_tilde.TabIndex = 2;
            this.label_tilde.Text = "~";
            // 
            // Datetime_end
            // 
            this.Datetime_end.EditValue = null;
            this.Datetime_end.Properties.Appearance.Font = new Font("굴림", 9F);
            this.Datetime_end.Properties.Appearance.Options.UseFont = true;
            this.Datetime_end.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.Datetime_end.Location = new Point(190, 10);
            this.Datetime_end.Name = "Datetime_end";
            this.Datetime_end.Size = new Size(100, 20);
            this.Datetime_end.TabIndex = 3;
            // 
            // Button_search
            // 
            this.Button_search.Appearance.Font = new Font("굴림", 9F);
            this.Button_search.Appearance.Options.UseFont = true;
            this.Button_search.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_search.Location = new Point(597, 8);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new Size(75, 25);
            this.Button_search.TabIndex = 4;
            this.Button_search.Text = "조 회";
            this.Button_search.Click += new EventHandler(this.Button_search_Click);
            // 
            // Button_close
            // 
            this.Button_close.Appearance.Font = new Font("굴림", 9F);
            this.Button_close.Appearance.Options.UseFont = true;
            this.Button_close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Button_close.Location = new Point(677, 8);
            this.Button_close.Name = "Button_close";
            this.Button_close.Size = new Size(75, 25);
            this.Button_close.TabIndex = 5;
            this.Button_close.Text = "닫 기";
            this.Button_close.Click += new EventHandler(this.Button_close_Click);
            // 
            // panel_chart
            // 
            this.panel_chart.BorderStyle = BorderStyles.NoBorder;
            this.panel_chart.Dock = DockStyle.Fill;
            this.panel_chart.Location = new Point(0, 40);
            this.panel_chart.Name = "panel_chart";
            this.panel_chart.Size = new Size(760, 440);
            this.panel_chart.TabIndex = 1;
            // 
            // ChartTotal
            // 
            this.Appearance.Font = new Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.ClientSize = new Size(760, 480);
            this.Controls.Add(this.panel_chart);
            this.Controls.Add(this.panel_top);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ChartTotal";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "월별현황차트";
            this.KeyDown += new KeyEventHandler(this.ChartTotal_KeyDown);
            this.FormClosing += new FormClosingEventHandler(this.ChartTotal_FormClosing);
            this.panel_top.ResumeLayout(false);
            this.panel_chart.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
