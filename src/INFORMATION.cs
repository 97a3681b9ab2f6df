/*
 * Shows a fixed-size dialog whose picture box paints up to three white text lines: product
 * version, product number and office name. The constructor stores the office and database version,
 * then show_information builds those strings from the current user's registry values before the
 * form is shown. The paint handler only draws whatever strings are stored at that moment. Any
 * exception in these steps is appended to an XML error log beside the executable instead of being
 * raised.
 */
namespace selvalin
{
    using DevExpress.XtraEditors;
    using Microsoft.Win32;
    using selvalin.Properties;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Management;
    using System.Windows.Forms;

    public class INFORMATION : XtraForm
    {
        private IContainer components = null;
        /// <summary>
        /// These display strings start empty, so any line that show_information never fills is
        /// painted as blank text.
        /// </summary>
        private string db_versions = "";
        private string keys = "";
        private string officename = "";
        private PictureBox pictureBox1;
        private string product_name = "프리미엄";
        private string program = "";
        private string version = "V3.61";

        public INFORMATION(string offices, string db_version)
        {
            // The designer setup runs first so the picture box exists before any text fields are
            // filled for painting.
            this.InitializeComponent();
            try
            {
                this.officename = offices;
                this.db_versions = db_version;
                this.show_information();
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
            // Set last, this title replaces the one the designer code assigned.
            this.Text = "프로그램 정보";
        }

        /// <summary>
        /// Appends one row to the "log" table in err.log, holding the current time, a newline and
        /// the message, then rewrites the whole file; any failure while logging is swallowed, so
        /// this method never throws.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                DataSet set = new DataSet();
                // If err.log exists but cannot be read as XML, ReadXml throws and this entry is
                // dropped by the empty catch.
                if (new FileInfo(Application.StartupPath + @"\err.log").Exists)
                {
                    set.ReadXml(Application.StartupPath + @"\err.log");
                }
                // The table and column are created on demand, so a missing file or one lacking
                // them both start a fresh log.
                if (!set.Tables.Contains("log"))
                {
                    set.Tables.Add("log");
                }
                if (!set.Tables["log"].Columns.Contains("list"))
                {
                    set.Tables["log"].Columns.Add("list");
                }
                DataRow row = set.Tables["log"].NewRow();
                row["list"] = DateTime.Now.ToString()+ "\n" + ee;
                set.Tables["log"].Rows.Add(row);
                set.WriteXml(Application.StartupPath + @"\err.log");
            }
            catch
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(INFORMATION));
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.BackgroundImage = Resources.loading;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x1c0, 0x142);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new PaintEventHandler(this.pictureBox1_Paint);
            base.Appearance.Font = new Font("굴림", 9f);
            base.Appearance.Options.UseFont = true;
            this.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(0x1c0, 0x142);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.LookAndFeel.SkinName = "VS2010";
            base.LookAndFeel.UseDefaultLookAndFeel = false;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "INFORMATION";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "INFORMATION";
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Brush brush = new SolidBrush(Color.White);
                System.Drawing.Font font = new System.Drawing.Font("굴림", 9f, FontStyle.Bold);
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                // The three lines sit at x 18 and y 220, 240 and 260, 20 pixels apart, over the
                // stretched background image.
                e.Graphics.DrawString(this.program, font, brush, 18f, 220f);
                e.Graphics.DrawString(this.keys, font, brush, 18f, 240f);
                e.Graphics.DrawString(this.officename, new System.Drawing.Font("굴림", 9f, FontStyle.Bold), new SolidBrush(Color.White), 18f, 260f);
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }

        private void show_information()
        {
            try
            {
                string str = "";
                RegistryKey currentUser = Registry.CurrentUser;
                // CreateSubKey opens the key, or creates an empty one if it is absent; with no
                // values the fields stay empty.
                currentUser = currentUser.CreateSubKey(@"SOFTWARE\WellaZo");
                if ((currentUser != null) && (currentUser.ValueCount != 0))
                {
                    // The trial branch fills only the version line, so the product-number line
                    // stays blank.
                    if (currentUser.GetValue("keys").ToString() == "www.sollerex.co.kr")
                    {
                        this.program = "제품 버젼 : " + this.product_name + " 체험판 " + this.version + " (DB Version " + this.db_versions + ")";
                    }
                    else
                    {
                        // A positive result from check_serial takes the seat digit from the key,
                        // otherwise from the count value.
                        int num = new EASYSERIAL().check_serial(currentUser.GetValue("keys").ToString(), currentUser.GetValue("count").ToString());
                        this.keys = "제품 번호 : " + currentUser.GetValue("keys").ToString();
                        if (num > 0)
                        {
                            str = currentUser.GetValue("keys").ToString();
                            // Substring(5, 1) takes the sixth character of the key as the user
                            // count; a shorter key throws and is logged.
                            this.program = "제품 버젼 : " + this.product_name + " " + str.Substring(5, 1) + "인용 " + this.version + " (DB Version " + this.db_versions + ")";
                        }
                        else
                        {
                            str = currentUser.GetValue("count").ToString();
                            // Here the fifth character of the count value is used; a value under
                            // five characters throws into the catch below.
                            this.program = "제품 버젼 : " + this.product_name + " " + str.Substring(4, 1) + "인용 " + this.version + " (DB Version " + this.db_versions + ")";
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
        }
    }
}
