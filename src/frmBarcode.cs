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
    /// 바코드출력: gathers products or customers (picked through frmSearchItem), the number of labels
    /// for each, and prints their barcode labels with the options of frmBarcodeOption. Opened from
    /// INPUTBASIC's barcode button.
    /// </summary>
    public class frmBarcode : DevExpress.XtraEditors.XtraForm
    {
        private DataTable dt_items;

        public frmBarcode(string title)
        {
            InitializeComponent();
            Text = title;
            dt_items = new DataTable("barcode");
            dt_items.Columns.Add("num");
            dt_items.Columns.Add("type");
            dt_items.Columns.Add("barcode");
            dt_items.Columns.Add("name");
            dt_items.Columns.Add("option1");
            dt_items.Columns.Add("option2");
            dt_items.Columns.Add("option3");
            dt_items.Columns.Add("count", typeof(int));
            gridMain.DataSource = dt_items;
        }

        /// <summary>
        /// Opens frmSearchItem for type (상품 or 거래처) and adds what was checked there, one label
        /// each; an item already listed is not added twice.
        /// </summary>
        private void add_items(string type)
        {
            try
            {
                using (frmSearchItem search = new frmSearchItem())
                {
                    search.type = type;
                    search.strSearch = "";
                    if (search.ShowDialog(this) != DialogResult.OK || search.returnDT == null)
                        return;
                    foreach (DataRow dr in search.returnDT.Rows)
                    {
                        bool listed = false;
                        foreach (DataRow row in dt_items.Rows)
                        {
                            if (row["num"].ToString() == dr["num"].ToString() && row["type"].ToString() == dr["type"].ToString())
                            {
                                listed = true;
                                break;
                            }
                        }
                        if (listed) continue;
                        dt_items.Rows.Add(dr["num"].ToString(), dr["type"].ToString(), dr["barcode"].ToString(), dr["name"].ToString(),
                            dr["option1"].ToString(), dr["option2"].ToString(), dr["option3"].ToString(), 1);
                    }
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
        }

        private void Button_addproduct_Click(object sender, EventArgs e)
        {
            add_items("상품");
        }

        private void Button_addoffice_Click(object sender, EventArgs e)
        {
            add_items("거래처");
        }

        private void Button_delete_Click(object sender, EventArgs e)
        {
            DataRow dr = gviewMain.GetFocusedDataRow();
            if (dr != null)
                dt_items.Rows.Remove(dr);
        }

        private void Button_option_Click(object sender, EventArgs e)
        {
            using (frmBarcodeOption option = new frmBarcodeOption())
            {
                option.ShowDialog(this);
            }
        }

        private void Button_print_Click(object sender, EventArgs e)
        {
            if (dt_items.Rows.Count == 0)
            {
                MessageBox.Show("출력할 항목을 추가한 후 클릭하십시오.", "확인");
                return;
            }
            print_labels();
        }

        // The label sheet: 3 x 8 labels of 64 x 34 mm on A4, in millimetres. The page is drawn in its
        // default unit (1/100 inch, see mm): Mono's GDI+ does not place text drawn in millimetres.
        private const int label_cols = 3, label_rows = 8;
        private const float label_w = 64f, label_h = 34f, sheet_left = 9f, sheet_top = 12.5f;

        /// <summary>
        /// The labels of the print under way, count labels per listed item in list order, and the
        /// first one of the next page.
        /// </summary>
        private System.Collections.Generic.List<DataRow> labels;
        private int next_label;

        /// <summary>
        /// Prints count labels per listed item: the barcode symbol and the name and options that
        /// frmBarcodeOption turns on. As the program's other prints, the preview setting of probe.xml
        /// chooses between the preview window and the print dialog.
        /// </summary>
        private void print_labels()
        {
            try
            {
                gviewMain.CloseEditor();
                using (System.Drawing.Printing.PrintDocument doc = label_document())
                {
                    if (read_preview())
                    {
                        using (PrintPreviewDialog preview = new PrintPreviewDialog())
                        {
                            preview.Document = doc;
                            preview.Text = Text;
                            preview.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (PrintDialog dialog = new PrintDialog())
                        {
                            dialog.Document = doc;
                            if (dialog.ShowDialog(this) == DialogResult.OK)
                                doc.Print();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
                MessageBox.Show("바코드를 인쇄하지 못했습니다.\n" + ex.Message, "확인");
            }
        }

        /// <summary>
        /// The document of the listed labels, a page per sheet of label_cols x label_rows.
        /// </summary>
        private System.Drawing.Printing.PrintDocument label_document()
        {
            labels = new System.Collections.Generic.List<DataRow>();
            foreach (DataRow dr in dt_items.Rows)
            {
                int count = dr["count"] == DBNull.Value ? 0 : Convert.ToInt32(dr["count"]);
                for (int i = 0; i < count; i++) labels.Add(dr);
            }
            string[] options = read_options();
            System.Drawing.Printing.PrintDocument doc = new System.Drawing.Printing.PrintDocument();
            doc.DocumentName = Text;
            doc.BeginPrint += delegate { next_label = 0; };
            doc.PrintPage += delegate (object sender, System.Drawing.Printing.PrintPageEventArgs e)
            {
                for (int i = 0; i < label_cols * label_rows && next_label < labels.Count; i++, next_label++)
                {
                    RectangleF r = new RectangleF(mm(sheet_left + (i % label_cols) * label_w), mm(sheet_top + (i / label_cols) * label_h), mm(label_w), mm(label_h));
                    draw_label(e.Graphics, r, labels[next_label], options);
                }
                e.HasMorePages = next_label < labels.Count;
            };
            return doc;
        }

        /// <summary>
        /// One label: the name (a product's with its spec and detail spec when the options say so),
        /// the bars with the code under them, and a product's price (with 원 when the option says so).
        /// An item without a barcode, or with one Code 128 cannot hold, gets its text only.
        /// </summary>
        private void draw_label(Graphics g, RectangleF r, DataRow item, string[] options)
        {
            bool product = item["type"].ToString() == "상품";
            string name = item["name"].ToString();
            if (product && options[0] == "1" && item["option2"].ToString() != "") name += " " + item["option2"];
            if (product && options[1] == "1" && item["option3"].ToString() != "") name += " " + item["option3"];
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            using (Font font = new Font("굴림", 9f, FontStyle.Bold))
            using (Font small = new Font("굴림", 7f))
            {
                g.DrawString(name, font, Brushes.Black, new RectangleF(r.X + mm(2), r.Y + mm(2), r.Width - mm(4), mm(6)), center);
                string code = item["barcode"].ToString();
                string modules = "";
                try
                {
                    if (code != "") modules = new BarcodeLib.Code128(code).Encoded_Value;
                }
                catch (Exception ex)
                {
                    SelvaLin_Common.exception(ex.ToString());
                }
                if (modules != "")
                {
                    // Ten modules of quiet zone each side; a module no wider than 0.5 mm.
                    float module = Math.Min(mm(0.5f), (r.Width - mm(4)) / (modules.Length + 20));
                    float x = r.X + (r.Width - modules.Length * module) / 2;
                    for (int i = 0; i < modules.Length; i++)
                        if (modules[i] == '1') g.FillRectangle(Brushes.Black, x + i * module, r.Y + mm(9), module, mm(14));
                    g.DrawString(code, small, Brushes.Black, new RectangleF(r.X + mm(2), r.Y + mm(23), r.Width - mm(4), mm(4)), center);
                }
                if (product && item["option1"].ToString() != "")
                    g.DrawString(item["option1"] + (options[2] == "1" ? "원" : ""), font, Brushes.Black, new RectangleF(r.X + mm(2), r.Y + mm(27), r.Width - mm(4), mm(5)), center);
            }
        }

        /// <summary>Millimetres in the page's unit, 1/100 inch.</summary>
        private static float mm(float millimetres)
        {
            return millimetres * 100f / 25.4f;
        }

        /// <summary>
        /// frmBarcodeOption's settings in probe.xml: barcode_pstandard, barcode_pdstandard and
        /// barcode_won, each "1" when on.
        /// </summary>
        private static string[] read_options()
        {
            string[] options = { "0", "0", "0" };
            string[] names = { "barcode_pstandard", "barcode_pdstandard", "barcode_won" };
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Application.StartupPath + "\\probe.xml");
                for (int i = 0; i < names.Length; i++)
                {
                    System.Xml.XmlNode node = doc.SelectSingleNode("//" + names[i]);
                    if (node != null) options[i] = node.InnerText.Trim();
                }
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            return options;
        }

        /// <summary>
        /// The preview setting of probe.xml, as INPUTBASIC reads it; off when it cannot be read.
        /// </summary>
        private static bool read_preview()
        {
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.XmlResolver = null;
                doc.Load(Application.StartupPath + "\\probe.xml");
                System.Xml.XmlNode node = doc.SelectSingleNode("//preview");
                return node != null && node.InnerText.Trim().ToLower() == "true";
            }
            catch (Exception ex)
            {
                SelvaLin_Common.exception(ex.ToString());
            }
            return false;
        }

        private void Button_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (!e.Alt && e.KeyCode == Keys.Escape)
                Close();
        }

        #region 디자이너 코드
        private DevExpress.XtraEditors.SimpleButton Button_addproduct;
        private DevExpress.XtraEditors.SimpleButton Button_addoffice;
        private DevExpress.XtraEditors.SimpleButton Button_delete;
        private DevExpress.XtraEditors.SimpleButton Button_option;
        private DevExpress.XtraGrid.GridControl gridMain;
        private DevExpress.XtraGrid.Views.Grid.GridView gviewMain;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_num;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_type;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_barcode;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_name;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_option1;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_option2;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_option3;
        private DevExpress.XtraGrid.Columns.GridColumn gcol_count;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton Button_print;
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
            this.Button_addproduct = new DevExpress.XtraEditors.SimpleButton();
            this.Button_addoffice = new DevExpress.XtraEditors.SimpleButton();
            this.Button_delete = new DevExpress.XtraEditors.SimpleButton();
            this.Button_option = new DevExpress.XtraEditors.SimpleButton();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.gviewMain = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcol_num = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_barcode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_option1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_option2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_option3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcol_count = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.Button_print = new DevExpress.XtraEditors.SimpleButton();
            this.Button_exit = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Button_addproduct
            // 
            this.Button_addproduct.Location = new System.Drawing.Point(6, 6);
            this.Button_addproduct.Name = "Button_addproduct";
            this.Button_addproduct.Text = "상품추가";
            this.Button_addproduct.Size = new System.Drawing.Size(75, 22);
            this.Button_addproduct.TabIndex = 0;
            this.Button_addproduct.Click += new System.EventHandler(this.Button_addproduct_Click);
            // 
            // Button_addoffice
            // 
            this.Button_addoffice.Location = new System.Drawing.Point(87, 6);
            this.Button_addoffice.Name = "Button_addoffice";
            this.Button_addoffice.Text = "거래처추가";
            this.Button_addoffice.Size = new System.Drawing.Size(75, 22);
            this.Button_addoffice.TabIndex = 1;
            this.Button_addoffice.Click += new System.EventHandler(this.Button_addoffice_Click);
            // 
            // Button_delete
            // 
            this.Button_delete.Location = new System.Drawing.Point(168, 6);
            this.Button_delete.Name = "Button_delete";
            this.Button_delete.Text = "삭 제";
            this.Button_delete.Size = new System.Drawing.Size(75, 22);
            this.Button_delete.TabIndex = 2;
            this.Button_delete.Click += new System.EventHandler(this.Button_delete_Click);
            // 
            // Button_option
            // 
            this.Button_option.Location = new System.Drawing.Point(579, 6);
            this.Button_option.Name = "Button_option";
            this.Button_option.Text = "출력옵션";
            this.Button_option.Size = new System.Drawing.Size(75, 22);
            this.Button_option.TabIndex = 3;
            this.Button_option.Click += new System.EventHandler(this.Button_option_Click);
            // 
            // gridMain
            // 
            this.gridMain.Location = new System.Drawing.Point(6, 30);
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(654, 332);
            this.gridMain.TabIndex = 4;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gviewMain});
            // 
            // gviewMain
            // 
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcol_num,
            this.gcol_type,
            this.gcol_barcode,
            this.gcol_name,
            this.gcol_option1,
            this.gcol_option2,
            this.gcol_option3,
            this.gcol_count});
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.Editable = true;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            // 
            // gcol_num
            // 
            this.gcol_num.Caption = "번호";
            this.gcol_num.FieldName = "num";
            this.gcol_num.Name = "gcol_num";
            this.gcol_num.OptionsColumn.AllowEdit = false;
            this.gcol_num.Visible = false;
            // 
            // gcol_type
            // 
            this.gcol_type.Caption = "구분";
            this.gcol_type.FieldName = "type";
            this.gcol_type.Name = "gcol_type";
            this.gcol_type.OptionsColumn.AllowEdit = false;
            this.gcol_type.Visible = true;
            this.gcol_type.VisibleIndex = 1;
            this.gcol_type.Width = 60;
            // 
            // gcol_barcode
            // 
            this.gcol_barcode.Caption = "바코드";
            this.gcol_barcode.FieldName = "barcode";
            this.gcol_barcode.Name = "gcol_barcode";
            this.gcol_barcode.OptionsColumn.AllowEdit = false;
            this.gcol_barcode.Visible = true;
            this.gcol_barcode.VisibleIndex = 2;
            this.gcol_barcode.Width = 110;
            // 
            // gcol_name
            // 
            this.gcol_name.Caption = "명칭";
            this.gcol_name.FieldName = "name";
            this.gcol_name.Name = "gcol_name";
            this.gcol_name.OptionsColumn.AllowEdit = false;
            this.gcol_name.Visible = true;
            this.gcol_name.VisibleIndex = 3;
            this.gcol_name.Width = 170;
            // 
            // gcol_option1
            // 
            this.gcol_option1.Caption = "옵션1";
            this.gcol_option1.FieldName = "option1";
            this.gcol_option1.Name = "gcol_option1";
            this.gcol_option1.OptionsColumn.AllowEdit = false;
            this.gcol_option1.Visible = true;
            this.gcol_option1.VisibleIndex = 4;
            this.gcol_option1.Width = 90;
            // 
            // gcol_option2
            // 
            this.gcol_option2.Caption = "옵션2";
            this.gcol_option2.FieldName = "option2";
            this.gcol_option2.Name = "gcol_option2";
            this.gcol_option2.OptionsColumn.AllowEdit = false;
            this.gcol_option2.Visible = true;
            this.gcol_option2.VisibleIndex = 5;
            this.gcol_option2.Width = 90;
            // 
            // gcol_option3
            // 
            this.gcol_option3.Caption = "옵션3";
            this.gcol_option3.FieldName = "option3";
            this.gcol_option3.Name = "gcol_option3";
            this.gcol_option3.OptionsColumn.AllowEdit = false;
            this.gcol_option3.Visible = true;
            this.gcol_option3.VisibleIndex = 6;
            this.gcol_option3.Width = 70;
            // 
            // gcol_count
            // 
            this.gcol_count.Caption = "매수";
            this.gcol_count.FieldName = "count";
            this.gcol_count.Name = "gcol_count";
            this.gcol_count.OptionsColumn.AllowEdit = true;
            this.gcol_count.Visible = true;
            this.gcol_count.VisibleIndex = 7;
            this.gcol_count.Width = 50;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Bind_Text = "출력할 항목";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 200;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.Button_addproduct);
            this.groupControl1.Controls.Add(this.Button_addoffice);
            this.groupControl1.Controls.Add(this.Button_delete);
            this.groupControl1.Controls.Add(this.Button_option);
            this.groupControl1.Controls.Add(this.gridMain);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(666, 370);
            this.groupControl1.TabIndex = 0;
            // 
            // Button_print
            // 
            this.Button_print.Location = new System.Drawing.Point(518, 402);
            this.Button_print.Name = "Button_print";
            this.Button_print.Size = new System.Drawing.Size(75, 25);
            this.Button_print.TabIndex = 50;
            this.Button_print.Text = "인 쇄";
            this.Button_print.Click += new System.EventHandler(this.Button_print_Click);
            // 
            // Button_exit
            // 
            this.Button_exit.Location = new System.Drawing.Point(599, 402);
            this.Button_exit.Name = "Button_exit";
            this.Button_exit.Size = new System.Drawing.Size(75, 25);
            this.Button_exit.TabIndex = 51;
            this.Button_exit.Text = "닫 기";
            this.Button_exit.Click += new System.EventHandler(this.Button_exit_Click);
            // 
            // frmBarcode
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(682, 435);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.Button_print);
            this.Controls.Add(this.Button_exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBarcode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "바코드출력";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBarcode_KeyDown);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
