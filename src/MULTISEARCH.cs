/*
 * A modal picker form that is built from a cause string, a keyword and a DBCONN. The first two
 * characters of cause choose the list columns from config.xml, the database search, the setting
 * code and the relation menu entries. Each search method stores its DataTable in dts and hands it
 * to fill_item, which turns table rows into list rows and keeps column 0 in each row's Tag.
 * Return, the search buttons and each add or edit dialog run the search again through the setting
 * code. Choosing a row fills the public select fields and closes with DialogResult OK. Closing
 * writes product search flags to probe.xml and column widths to config.xml, and caught exceptions
 * are appended to err.log instead of being shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.IO;
using System.Xml;

namespace selvalin
{
	/// <summary>
	/// MULTISEARCH에 대한 요약 설명입니다.
	/// </summary>
	public class MULTISEARCH :DevExpress.XtraEditors.XtraForm
	{
        /// <summary>
        /// Search code chosen by the constructor from the type and read by Textbox_search_KeyUp to
        /// rerun the matching fill method; codes 4 and 7 share fill_inout.
        /// </summary>
        private int setting;
        /// <summary>
        /// Kind string whose first two characters pick the type, the config.xml table and the menu
        /// actions; later characters carry a subtype read at offsets that differ by type: 3–4 for
        /// the 거래 branch, 2–3 for 입출, 그룹, 마진 and fill_bill, and 4–5 for 채권.
        /// </summary>
        private string cause;
        /// <summary>
        /// Keyword of the latest Return search; it is emptied instead of copied from the box while
        /// where is true.
        /// </summary>
        private string search_text;
        /// <summary>
        /// When true, the next Return searches with an empty keyword; Textbox_search_KeyUp resets
        /// it to false after handling any key.
        /// </summary>
        private bool where;
        private DBCONN Dbconn=null;
        /// <summary>
        /// Value of search_lang from probe.xml, read only for the 상품 type and passed on to
        /// INPUTPRODUCT; it stays 0 for every other type.
        /// </summary>
        private int lang = 0;

        /// <summary>
        /// These public fields carry the chosen row out of the form and are filled by
        /// Listview_result_DoubleClick just before DialogResult becomes OK; the constructor starts
        /// the first three as empty strings, and selectcode starts as null.
        /// </summary>
        public string select_num;
        public string selectname;
        public string selectinto;
        public string selectcode;
        /// <summary>
        /// Position of the chosen row in the list as currently displayed, so after a column sort it
        /// follows the sorted order, not the database order.
        /// </summary>
        public long index_num;

        /// <summary>
        /// Consulted by fill_item: when true, any three-column result uses the text/Tag/one-subitem
        /// layout before the type-specific branches are checked.
        /// </summary>
        private bool use_num = false;
        
        private string[] Columnname;

        /// <summary>
        /// Table from the most recent search; every fill method overwrites it before passing it to
        /// fill_item.
        /// </summary>
        private DataTable dts;
        /// <summary>
        /// Holds config.xml with one table per type named by the two-character prefix, whose rows
        /// carry item, width, align and visible; Fill_listview reads it and xml_save reloads and
        /// rewrites it.
        /// </summary>
        private DataSet ds;

        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit Textbox_search;
        private ListView Listview_result;
        
        /// <summary>
        /// Sort direction toggle shared by all columns: false means the next header click sorts
        /// ascending, true means descending.
        /// </summary>
        private bool click = false;

        private DevExpress.XtraEditors.SimpleButton Button_submit;
        private DevExpress.XtraEditors.LabelControl Label_state;
        private ImageList i2;
        private LinkLabel Link_relation;
        private ContextMenu Context_relation;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private CheckBox Checkbox_code;
        private CheckBox Checkbox_name;
        private CheckBox Checkbox_barcode;
        private DevExpress.XtraEditors.LabelControl label2;
        private CheckBox Checkbox_standard;
        private CheckBox Checkbox_dstandard;
        private DevExpress.XtraEditors.SimpleButton button1;
        private MenuItem menuItem4;
        private DevExpress.XtraEditors.SimpleButton Button_submit_all;
        /// <summary>
        /// Last size and position seen while the window was in the normal state, recorded by
        /// Listview_result_Move on every move of the form or the list.
        /// </summary>
        private int top = 0;
        private int left = 0;
        private int height = 0;
        private int width = 0;


		/// <summary>
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Sets up the form for one kind of search: builds the columns from config.xml, configures
		/// title, menu and checkboxes for the type and runs the first search with keyword, which is
		/// also placed in the search box. Any exception during setup is logged to err.log and the
		/// form stays open with whatever was built so far.
		/// </summary>
		public MULTISEARCH(string cause, string keyword, DBCONN Dbconn)
		{
			//
			// Windows Form 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
            try
            {
                // Stored first because every fill and Context method below queries through it.
                this.Dbconn = Dbconn;

                // Walks all child controls recursively before anything else touches them, so the
                // flat style applies to every nested button, group box and label.
                style(this);
                select_num = "";
                selectname = "";
                selectinto = "";
                where = false;
                search_text = "";

                this.cause = cause;

                // Default result for any close that does not go through a row choice, such as
                // Escape or a double-click with nothing selected; only Listview_result_DoubleClick
                // sets OK.
                DialogResult = DialogResult.Cancel;

                // Hidden here and made visible again only in the 상품 branch, since fill_product is
                // the only search that reads them.
                Checkbox_code.Visible = false;
                Checkbox_name.Visible = false;
                Checkbox_barcode.Visible = false;
                Checkbox_standard.Visible = false;
                Checkbox_dstandard.Visible = false;
                // Code search starts on, matching the designer default, until xml_loading replaces
                // it with the saved value for products.
                Checkbox_code.Checked = true;

                // Read before the switch because Fill_listview needs the per-type column rows; a
                // cause shorter than two characters makes Substring throw, which the outer catch
                // logs.
                ds = new DataSet("config");
                try
                {
                    // If config.xml cannot be read the form is closed once it loads, and the rest
                    // of the setup is skipped.
                    ds.ReadXml(Application.StartupPath.ToString() + "\\config.xml");
                }
                catch
                {
                    MessageBox.Show("환경설정 파일을 읽을수 없습니다.");
                    this.Load += delegate { this.Close(); };
                    return;
                }



                // Columns are built and old items cleared before the type's first search adds
                // rows, so the row layout in fill_item has matching columns.
                Fill_listview(cause.Substring(0, 2));


                // Each type sets the setting code that Textbox_search_KeyUp uses to choose which
                // search runs again. Types whose code has no case there (11) show their first
                // list only, and Return just clears it.
                switch (cause.Substring(0, 2))
                {
                    // Substring(3, 2) needs a cause of at least five characters; a shorter one
                    // throws after the title is set and leaves the list empty. This branch keeps
                    // the designer's four relation menu entries.
                    case "거래":
                        setting = 0;
                        use_num = true;
                        this.Text = "거래처 선택";
                        Columnname = new string[4];
                        // Widens the form by 100 pixels beyond the designer size for the wider
                        // office rows.
                        Width = Width + 100;
                        Textbox_search.Text = keyword;
                        fill_office(keyword, cause.Substring(3, 2));
                        break;
                    case "사원":
                        // Replaces the designer's relation entries with two for this type;
                        // handlers are attached by index, so entry 0 runs menuItem1_Click and
                        // entry 1 runs menuItem2_Click, which branch on the same prefix.
                        Context_relation.MenuItems.Clear();
                        Context_relation.MenuItems.Add("사원등록");
                        Context_relation.MenuItems.Add("사원정보수정");
                        Context_relation.MenuItems[0].Click += new EventHandler(menuItem1_Click);
                        Context_relation.MenuItems[1].Click += new EventHandler(menuItem2_Click);

                        setting = 1;
                        use_num = true;
                        this.Text = "사원 선택";

                        Textbox_search.Text = keyword;
                        fill_user(keyword);
                        break;
                    case "카드":
                        Context_relation.MenuItems.Clear();
                        Context_relation.MenuItems.Add("신용카드 등록");
                        Context_relation.MenuItems.Add("선택된 신용카드 수정");
                        Context_relation.MenuItems[0].Click += new EventHandler(menuItem1_Click);
                        Context_relation.MenuItems[1].Click += new EventHandler(menuItem2_Click);

                        setting = 2;
                        use_num = true;
                        this.Text = "카드 선택";

                        Textbox_search.Text = keyword;

                        fill_card(keyword);
                        break;
                    case "계좌":
                        Context_relation.MenuItems.Clear();
                        Context_relation.MenuItems.Add("은행계좌 등록");
                        Context_relation.MenuItems.Add("선택된 은행계좌 수정");
                        Context_relation.MenuItems[0].Click += new EventHandler(menuItem1_Click);
                        Context_relation.MenuItems[1].Click += new EventHandler(menuItem2_Click);

                        setting = 3;
                        use_num = true;
                        this.Text = "계좌 선택";

                        Textbox_search.Text = keyword;

                        fill_bank(keyword);
                        break;
                    case "입출":
                        Context_relation.MenuItems.Clear();
                        Context_relation.MenuItems.Add("입출금항목 추가");
                        Context_relation.MenuItems.Add("입출금항목정보수정");
                        Context_relation.MenuItems[0].Click += new EventHandler(menuItem1_Click);
                        Context_relation.MenuItems[1].Click += new EventHandler(menuItem2_Click);

                        setting = 4;
                        use_num = true;
                        this.Text = "입출금항목";

                        Textbox_search.Text = keyword;

                        // A two-character cause searches with an empty type, and so does a repeat
                        // search in Textbox_search_KeyUp.
                        if (cause.Length == 2)
                        {
                            fill_inout(keyword, "");
                        }
                        else
                        {
                            fill_inout(keyword, cause.Substring(2, 2));
                        }
                        break;
                    // Order matters here: the menu entries are wired and xml_loading restores the
                    // saved checkbox flags before fill_product runs, so the first search already
                    // uses those flags.
                    case "상품":
                        Checkbox_code.Visible = true;
                        Checkbox_name.Visible = true;
                        Checkbox_barcode.Visible = true;
                        Checkbox_standard.Visible = true;
                        Checkbox_dstandard.Visible = true;
                            Context_relation.MenuItems.Clear();
                            Context_relation.MenuItems.Add("상품등록");
                            Context_relation.MenuItems.Add("같은상품의 규격등록");
                            Context_relation.MenuItems.Add("상품정보수정");
                            Context_relation.MenuItems[0].Click += new EventHandler(menuItem1_Click);
                            Context_relation.MenuItems[1].Click += new EventHandler(menuItem2_Click);
                            Context_relation.MenuItems[2].Click += new EventHandler(menuItem3_Click);
                            // Also sets lang and, for search_lang "1", switches the search box to
                            // alphabetic input.
                            xml_loading();

                        setting = 5;
                        use_num = true;
                        this.Text = "상품 선택";

                        Textbox_search.Text = keyword;

                        fill_product(keyword);

                        // Fixed width for the product layout; the confirm button and status label
                        // are then moved to match it.
                        Width = 530;

                        // Example: with Width 530, button1.Left becomes 431 and Label_state.Left
                        // 293, and both drop 5 pixels.
                        button1.Left = this.Width - 99;
                        button1.Top = button1.Top + 5;
                        Label_state.Left = button1.Left - 138;
                        Label_state.Top = Label_state.Top + 5;
                        break;
                    case "어음":
                        Link_relation.Visible = false;
                        setting = 6;
                        use_num = true;
                        this.Text = "어음 선택";

                        Textbox_search.Text = keyword;

                        fill_bill(keyword);
                        break;
                    case "마진":
                        Link_relation.Visible = false;
                        // Only the 그룹 subtype at offset 2 loads anything; for other 마진 causes the
                        // list stays empty and the title keeps its designer value.
                        if (cause.Substring(2, 2) == "그룹")
                        {
                            setting = 14;
                            use_num = true;
                            this.Text = "그룹항목";

                            Textbox_search.Text = keyword;

                            fill_m_group(keyword);
                        }
                        break;
                    // Uses the same fill_inout search as 입출, but fill_item drops rows whose second
                    // column is 어음 or 계좌 when the prefix is 그룹.
                    case "그룹":
                        Link_relation.Visible = false;
                        setting = 7;
                        use_num = true;
                        this.Text = "그룹항목";

                        Textbox_search.Text = keyword;

                        fill_inout(keyword, cause.Substring(2, 2));
                        break;
                    case "비용":
                        Link_relation.Visible = false;
                        setting = 8;
						// With use_num false, fill_item skips its three-column branch, so expense
						// rows always reach the single-column expense layout.
						use_num = false;
						this.Text = "비용수익그룹";

						Textbox_search.Text = keyword;

						// The whole cause string, not a slice, is the second search argument here
						// and again on each Return.
						fill_expense(keyword, cause);
						break;
                    case "채권":
                        Link_relation.Visible = false;
                        // Needs at least six characters; only the 그룹 subtype at offset 4 loads the
                        // debt list.
                        if (cause.Substring(4, 2) == "그룹")
                        {
                            setting = 10;
                            use_num = false;
                            this.Text = "채권채무그룹";

                            Textbox_search.Text = keyword;

                            fill_debt(keyword);
                        }
                        break;
                    case "분류":
                        Link_relation.Visible = false;
                        
                        setting = 11;
                        use_num = false;
                        this.Text = "마진항목";
                        // The list is loaded once; search box and search button are disabled and
                        // the count label hidden, leaving only selection.
                        fill_type(keyword);
                        Textbox_search.Enabled = false;
                        Button_submit.Enabled = false;
                        Label_state.Visible = false;
                        break;
                }

            }
            catch(Exception e)
            {exception(e.ToString());
            }
		}

        /// <summary>
        /// Adds one column for each config row whose visible value is "1", using the row's item as
        /// header and width as pixel width, in table row order. A missing table or a non-numeric
        /// width throws and is logged, keeping the columns added so far.
        /// </summary>
        private void Fill_listview(string xml_type)
        {
            // Counts the columns actually added; it differs from the row index i once a hidden row
            // is skipped.
            int a = 0;
            try
            {
                Listview_result.View = View.Details;

                Listview_result.Columns.Clear();
                Listview_result.Items.Clear();

                for (int i = 0; i < ds.Tables[xml_type].Rows.Count; i++)
                {
                    if (ds.Tables[xml_type].Rows[i]["visible"].ToString() == "1")
                    {
                        Listview_result.Columns.Add(ds.Tables[xml_type].Rows[i]["item"].ToString(), Convert.ToInt32(ds.Tables[xml_type].Rows[i]["width"].ToString()), HorizontalAlignment.Left);
                        // Example: rows visible 1, 0, 1 with the third aligned right give two
                        // columns, and row i = 2 sets alignment on column a = 1. Any align value
                        // other than right or center leaves the column left-aligned.
                        if (ds.Tables[xml_type].Rows[i]["align"].ToString() == "right")
                        {
                            Listview_result.Columns[a].TextAlign = HorizontalAlignment.Right;
                        }
                        else if (ds.Tables[xml_type].Rows[i]["align"].ToString() == "center")
                        {
                            Listview_result.Columns[a].TextAlign = HorizontalAlignment.Center;
                        }
                        a++;
                    }
                }
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Sets System flat style on buttons, group boxes and labels, then recurses into each
        /// child. LinkLabel derives from Label, so the relation link is matched too.
        /// </summary>
        private void style(Control parent)
        {
            try
            {
                foreach (Control control in parent.Controls)
                {
                    Button mybutton = control as Button;
                    GroupBox mygroup = control as GroupBox;
                    Label mylabel = control as Label;
                    if (mybutton != null)
                        mybutton.FlatStyle = FlatStyle.System;
                    else if (mygroup != null)
                        mygroup.FlatStyle = FlatStyle.System;
                    // Checked apart from the button/group chain; a control is only one of these
                    // types, so at most one assignment runs.
                    if (mylabel != null)
                        mylabel.FlatStyle = FlatStyle.System;
                    // Recursion covers controls nested inside containers, not only the form's
                    // direct children.
                    style(control);
                }
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }
		/// <summary>
		/// 사용중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer components only when called from Dispose(); the base call then
			// releases the form itself.
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Restores product search settings from probe.xml by scanning for known element names
        /// anywhere in the file. Each element has its own try, so one bad value is logged and
        /// skipped while the rest still load.
        /// </summary>
        private void xml_loading()
        {
            try
            {
                XmlTextReader textReader = new XmlTextReader(Application.StartupPath.ToString() + "\\probe.xml");
                while (textReader.Read())
                {
                    if (textReader.NodeType == XmlNodeType.Element)
                    {
                        try
                        {
                            switch (textReader.Name)
                            {
                                case "search_lang":
                                    // Moves from the element to its text node, whose Value holds
                                    // the setting; an empty element yields no usable text and the
                                    // conversion throws into the inner catch.
                                    textReader.Read();
                                    lang = Convert.ToInt32(textReader.Value);
                                    // Only the exact text "1" switches the box to alphabetic
                                    // input; any other number only sets lang.
                                    if (textReader.Value == "1") Textbox_search.ImeMode = ImeMode.Alpha;
                                    break;
                                case "search_pcode":
                                    textReader.Read();
                                    // Convert.ToBoolean accepts "True" and "False" in any case,
                                    // which is what xml_save writes via bool.ToString().
                                    Checkbox_code.Checked = Convert.ToBoolean(textReader.Value);
                                    break;
                                case "search_pname":
                                    textReader.Read();
                                    Checkbox_name.Checked = Convert.ToBoolean(textReader.Value);
                                    break;
                                case "search_pbacode":
                                    textReader.Read();
                                    Checkbox_barcode.Checked = Convert.ToBoolean(textReader.Value);
                                    break;
                                case "search_standard":
                                    textReader.Read();
                                    Checkbox_standard.Checked = Convert.ToBoolean(textReader.Value);
                                    break;
                                case "search_dstandard":
                                    textReader.Read();
                                    Checkbox_dstandard.Checked = Convert.ToBoolean(textReader.Value);
                                    break;
                            }
                        }
                        catch (Exception e)
                        {
                            exception(e.ToString());
                        }
                    }
                }
                // Not reached when the outer try catches, for example when probe.xml is missing.
                textReader.Close();
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Called on every close. First writes the five checkbox states into row 0 of probe.xml's
        /// basic table, then copies the current list column widths into config.xml. The two parts
        /// have separate catches, so a probe.xml failure does not stop the widths from being saved.
        /// </summary>
        private void xml_save()
        {
            try
            {
                DataSet probexml = new DataSet("probe");
                probexml.ReadXml(Application.StartupPath.ToString() + "\\probe.xml");
                // Each missing flag column is added before the write, so a probe.xml without them
                // gains them. Row 0 must already exist, or the assignment throws and nothing is
                // written.
                if (!probexml.Tables["basic"].Columns.Contains("search_pcode")) probexml.Tables["basic"].Columns.Add("search_pcode");
                probexml.Tables["basic"].Rows[0]["search_pcode"] = Checkbox_code.Checked.ToString();
                if (!probexml.Tables["basic"].Columns.Contains("search_pname")) probexml.Tables["basic"].Columns.Add("search_pname");
                probexml.Tables["basic"].Rows[0]["search_pname"] = Checkbox_name.Checked.ToString();
                if (!probexml.Tables["basic"].Columns.Contains("search_pbacode")) probexml.Tables["basic"].Columns.Add("search_pbacode");
                probexml.Tables["basic"].Rows[0]["search_pbacode"] = Checkbox_barcode.Checked.ToString();
                if (!probexml.Tables["basic"].Columns.Contains("search_standard")) probexml.Tables["basic"].Columns.Add("search_standard");
                probexml.Tables["basic"].Rows[0]["search_standard"] = Checkbox_standard.Checked.ToString();
                if (!probexml.Tables["basic"].Columns.Contains("search_dstandard")) probexml.Tables["basic"].Columns.Add("search_dstandard");
                probexml.Tables["basic"].Rows[0]["search_dstandard"] = Checkbox_dstandard.Checked.ToString();
                // Rewrites the whole file from the DataSet, including every table it read.
                probexml.WriteXml(Application.StartupPath.ToString() + "\\probe.xml");
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
            try
            {
                // ReadXml into a DataSet that already has rows appends to them, so clearing first
                // keeps the rewritten config.xml from holding every row twice.
                ds.Clear();
                ds.ReadXml(Application.StartupPath + "\\config.xml");
                string xml_type = cause.Substring(0, 2);

                // Matches list columns to config rows by header text; the first row with the same
                // item wins, and rows with no matching column keep their stored width.
                for (int a = 0; a < Listview_result.Columns.Count; a++)
                {
                    for (int i = 0; i < ds.Tables[xml_type].Rows.Count; i++)
                    {
                        if (Listview_result.Columns[a].Text == ds.Tables[xml_type].Rows[i]["item"].ToString())
                        {
                            // Example: a column dragged to 120 pixels stores "120" in its row's
                            // width, which Fill_listview reads back as the width the next time
                            // this type opens.
                            ds.Tables[xml_type].Rows[i]["width"] = Listview_result.Columns[a].Width.ToString();
                            break;
                        }
                    }
                }
                ds.WriteXml(Application.StartupPath + "\\config.xml");
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        #region Windows Form 디자이너에서 생성한 코드 
        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MULTISEARCH));
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.Textbox_search = new DevExpress.XtraEditors.TextEdit();
            this.Listview_result = new System.Windows.Forms.ListView();
            this.i2 = new System.Windows.Forms.ImageList();
            this.Button_submit = new DevExpress.XtraEditors.SimpleButton();
            this.Label_state = new DevExpress.XtraEditors.LabelControl();
            this.Link_relation = new System.Windows.Forms.LinkLabel();
            this.Context_relation = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.Checkbox_code = new System.Windows.Forms.CheckBox();
            this.Checkbox_name = new System.Windows.Forms.CheckBox();
            this.Checkbox_barcode = new System.Windows.Forms.CheckBox();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.Checkbox_standard = new System.Windows.Forms.CheckBox();
            this.Checkbox_dstandard = new System.Windows.Forms.CheckBox();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.Button_submit_all = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_search.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.label1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label1.Location = new System.Drawing.Point(8, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "검색어";
            // 
            // Textbox_search
            // 
            this.Textbox_search.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Textbox_search.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.Textbox_search.Location = new System.Drawing.Point(62, 32);
            this.Textbox_search.Name = "Textbox_search";
            this.Textbox_search.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.Textbox_search.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Textbox_search.Properties.Appearance.Options.UseBackColor = true;
            this.Textbox_search.Properties.Appearance.Options.UseFont = true;
            this.Textbox_search.Properties.MaxLength = 30;
            this.Textbox_search.Size = new System.Drawing.Size(213, 18);
            this.Textbox_search.TabIndex = 1;
            this.Textbox_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Textbox_search_KeyUp);
            // 
            // Listview_result
            // 
            this.Listview_result.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Listview_result.Font = new System.Drawing.Font("굴림", 9F);
            this.Listview_result.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            this.Listview_result.FullRowSelect = true;
            this.Listview_result.GridLines = true;
            this.Listview_result.HideSelection = false;
            this.Listview_result.Location = new System.Drawing.Point(8, 56);
            this.Listview_result.MultiSelect = false;
            this.Listview_result.Name = "Listview_result";
            this.Listview_result.Size = new System.Drawing.Size(408, 227);
            this.Listview_result.SmallImageList = this.i2;
            this.Listview_result.TabIndex = 2;
            this.Listview_result.UseCompatibleStateImageBehavior = false;
            this.Listview_result.View = System.Windows.Forms.View.Details;
            this.Listview_result.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.Listview_result_ColumnClick);
            this.Listview_result.DoubleClick += new System.EventHandler(this.Listview_result_DoubleClick);
            this.Listview_result.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Listview_result_KeyUp);
            this.Listview_result.Move += new System.EventHandler(this.Listview_result_Move);
            // 
            // i2
            // 
            this.i2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("i2.ImageStream")));
            this.i2.TransparentColor = System.Drawing.Color.Transparent;
            this.i2.Images.SetKeyName(0, "");
            // 
            // Button_submit
            // 
            this.Button_submit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_submit.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Button_submit.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Button_submit.Appearance.Options.UseFont = true;
            this.Button_submit.Appearance.Options.UseForeColor = true;
            this.Button_submit.Location = new System.Drawing.Point(290, 30);
            this.Button_submit.Name = "Button_submit";
            this.Button_submit.Size = new System.Drawing.Size(60, 22);
            this.Button_submit.TabIndex = 3;
            this.Button_submit.Text = "검 색";
            this.Button_submit.Click += new System.EventHandler(this.Button_submit_Click);
            // 
            // Label_state
            // 
            this.Label_state.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Label_state.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Label_state.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Label_state.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.Label_state.Location = new System.Drawing.Point(203, 304);
            this.Label_state.Name = "Label_state";
            this.Label_state.Size = new System.Drawing.Size(123, 15);
            this.Label_state.TabIndex = 4;
            // 
            // Link_relation
            // 
            this.Link_relation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Link_relation.Font = new System.Drawing.Font("굴림", 9F);
            this.Link_relation.Location = new System.Drawing.Point(8, 309);
            this.Link_relation.Name = "Link_relation";
            this.Link_relation.Size = new System.Drawing.Size(72, 15);
            this.Link_relation.TabIndex = 27;
            this.Link_relation.TabStop = true;
            this.Link_relation.Text = "관련항목>>";
            this.Link_relation.Click += new System.EventHandler(this.Link_relation_Click);
            // 
            // Context_relation
            // 
            this.Context_relation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "신규업체등록";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "선택업체정보수정";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "매출처원장_A";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "매입처원장";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // Checkbox_code
            // 
            this.Checkbox_code.Checked = true;
            this.Checkbox_code.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Checkbox_code.Font = new System.Drawing.Font("굴림", 9F);
            this.Checkbox_code.Location = new System.Drawing.Point(62, 8);
            this.Checkbox_code.Name = "Checkbox_code";
            this.Checkbox_code.Size = new System.Drawing.Size(55, 20);
            this.Checkbox_code.TabIndex = 28;
            this.Checkbox_code.Text = "코드";
            this.Checkbox_code.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // Checkbox_name
            // 
            this.Checkbox_name.Checked = true;
            this.Checkbox_name.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Checkbox_name.Font = new System.Drawing.Font("굴림", 9F);
            this.Checkbox_name.Location = new System.Drawing.Point(123, 8);
            this.Checkbox_name.Name = "Checkbox_name";
            this.Checkbox_name.Size = new System.Drawing.Size(65, 20);
            this.Checkbox_name.TabIndex = 29;
            this.Checkbox_name.Text = "상품명";
            this.Checkbox_name.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // Checkbox_barcode
            // 
            this.Checkbox_barcode.Checked = true;
            this.Checkbox_barcode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Checkbox_barcode.Font = new System.Drawing.Font("굴림", 9F);
            this.Checkbox_barcode.Location = new System.Drawing.Point(194, 8);
            this.Checkbox_barcode.Name = "Checkbox_barcode";
            this.Checkbox_barcode.Size = new System.Drawing.Size(65, 20);
            this.Checkbox_barcode.TabIndex = 30;
            this.Checkbox_barcode.Text = "바코드";
            this.Checkbox_barcode.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.label2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.label2.Location = new System.Drawing.Point(8, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 12);
            this.label2.TabIndex = 31;
            this.label2.Text = "검색옵션";
            // 
            // Checkbox_standard
            // 
            this.Checkbox_standard.Checked = true;
            this.Checkbox_standard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Checkbox_standard.Font = new System.Drawing.Font("굴림", 9F);
            this.Checkbox_standard.Location = new System.Drawing.Point(265, 8);
            this.Checkbox_standard.Name = "Checkbox_standard";
            this.Checkbox_standard.Size = new System.Drawing.Size(55, 20);
            this.Checkbox_standard.TabIndex = 32;
            this.Checkbox_standard.Text = "규격";
            this.Checkbox_standard.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // Checkbox_dstandard
            // 
            this.Checkbox_dstandard.Checked = true;
            this.Checkbox_dstandard.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Checkbox_dstandard.Font = new System.Drawing.Font("굴림", 9F);
            this.Checkbox_dstandard.Location = new System.Drawing.Point(326, 8);
            this.Checkbox_dstandard.Name = "Checkbox_dstandard";
            this.Checkbox_dstandard.Size = new System.Drawing.Size(75, 20);
            this.Checkbox_dstandard.TabIndex = 33;
            this.Checkbox_dstandard.Text = "상세규격";
            this.Checkbox_dstandard.CheckedChanged += new System.EventHandler(this.Checkbox_name_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.button1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.button1.Appearance.Options.UseFont = true;
            this.button1.Appearance.Options.UseForeColor = true;
            this.button1.Location = new System.Drawing.Point(341, 299);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.TabIndex = 34;
            this.button1.Text = "확  인";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Button_submit_all
            // 
            this.Button_submit_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_submit_all.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Button_submit_all.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Button_submit_all.Appearance.Options.UseFont = true;
            this.Button_submit_all.Appearance.Options.UseForeColor = true;
            this.Button_submit_all.Location = new System.Drawing.Point(356, 30);
            this.Button_submit_all.Name = "Button_submit_all";
            this.Button_submit_all.Size = new System.Drawing.Size(60, 22);
            this.Button_submit_all.TabIndex = 4;
            this.Button_submit_all.Text = "전체검색";
            this.Button_submit_all.Click += new System.EventHandler(this.Button_submit_all_Click);
            // 
            // MULTISEARCH
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(422, 329);
            this.Controls.Add(this.Button_submit_all);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Checkbox_dstandard);
            this.Controls.Add(this.Checkbox_standard);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Checkbox_barcode);
            this.Controls.Add(this.Checkbox_name);
            this.Controls.Add(this.Checkbox_code);
            this.Controls.Add(this.Link_relation);
            this.Controls.Add(this.Label_state);
            this.Controls.Add(this.Button_submit);
            this.Controls.Add(this.Listview_result);
            this.Controls.Add(this.Textbox_search);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MULTISEARCH";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MULTISEARCH_Closing);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MULTISEARCH_KeyUp);
            this.Move += new System.EventHandler(this.Listview_result_Move);
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_search.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Shows the searching status, queries offices by keyword and subtype with 0 as the third
        /// argument, and fills rows in the office layout. Like every fill method here it does not
        /// clear the list; Textbox_search_KeyUp clears it before a repeat search.
        /// </summary>
        private void fill_office(string keyword, string type)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_office(keyword, type, 0);
                fill_item(dts, "office");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// Same pattern for users; the result goes through fill_item with the "user" key, which has
        /// no branch of its own.
        /// </summary>
        private void fill_user(string keyword)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_user(keyword);

                fill_item(dts, "user");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// type is the two-character subtype or an empty string; the layout in fill_item also
        /// depends on whether the prefix is 그룹.
        /// </summary>
        private void fill_inout(string keyword, string type)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_inout(keyword, type);
                fill_item(dts, "inout");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// Bank search, filled through fill_item's generic or three-column path.
        /// </summary>
        private void fill_bank(string keyword)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_bank(keyword);

                fill_item(dts, "bank");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// Card search, filled through fill_item's generic or three-column path.
        /// </summary>
        private void fill_card(string keyword)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_card(keyword);
                fill_item(dts, "card");
            }
            catch( Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// Turns the five checkboxes into a flag string of five 0/1 characters and picks the
        /// product or bom search from cause.
        /// </summary>
        private void fill_product(string keyword)
        {
            try
            {
            Label_state.Text = "검색중...";
            // Each checked box keeps the characters before its position, sets its own to 1 and
            // zeroes the rest, which later boxes set again. Example: code, barcode and detailed
            // spec checked gives "10000", then "10100", then "10101".
            string search_option = "00000";
            if (Checkbox_code.Checked)
                search_option = "10000";
            if (Checkbox_name.Checked)
                search_option = search_option.Substring(0, 1) + "1000";
            if (Checkbox_barcode.Checked)
                search_option = search_option.Substring(0, 2) + "100";
            if (Checkbox_standard.Checked)
                search_option = search_option.Substring(0, 3) + "10";
            if (Checkbox_dstandard.Checked)
                search_option = search_option.Substring(0, 4) + "1";

            // Compares the whole cause, so only a cause exactly equal to "상품" uses the product
            // search with the flags; a longer cause starting with 상품 uses Db_search_bom, which
            // ignores them.
            if (cause == "상품")
                dts = Dbconn.Db_search_product(keyword, search_option);
            else
                dts = Dbconn.Db_search_bom(keyword);
            fill_item(dts, "product");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// The subtype at offset 2 goes to the bill search with an empty third argument, so cause
        /// needs at least four characters.
        /// </summary>
        private void fill_bill(string keyword)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_bill(keyword, cause.Substring(2, 2), "");
                fill_item(dts, "bill");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// Called only from setting 9 in Textbox_search_KeyUp; its result uses the "expense_items"
        /// layout.
        /// </summary>
        private void fill_expense_item(string keyword)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_expense_item(keyword);
                fill_item(dts, "expense_items");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// Group list for the 마진 그룹 type; the "m_group" key has no branch of its own in fill_item.
        /// </summary>
        private void fill_m_group(string keyword)
        {
            try
            {
            Label_state.Text = "검색중...";
            dts = Dbconn.Db_basic_group(keyword);
            fill_item(dts, "m_group");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

		/// <summary>
		/// Loads the list shown for the 분류 type using the "margin" layout, where column 0 is both
		/// text and Tag.
		/// </summary>
		private void fill_type(string keyword)
		{
			try
			{
				Label_state.Text = "검색중...";
				dts = Dbconn.Db_margin(keyword);
				fill_item(dts, "margin");
			}
			catch(Exception e)
			{
				exception(e.ToString());
			}
		}

        /// <summary>
        /// str is the whole cause string, passed unchanged to the expense search.
        /// </summary>
        private void fill_expense(string keyword, string str)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_expense(keyword, str);
                fill_item(dts, "expense");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

        /// <summary>
        /// Debt group list, shown one column per row like the expense list.
        /// </summary>
        private void fill_debt(string keyword)
        {
            try
            {
                Label_state.Text = "검색중...";
                dts = Dbconn.Db_search_debt(keyword);
                fill_item(dts, "debt");
            }
            catch(Exception e)
            {exception(e.ToString());
            }
        }

		/// <summary>
		/// Maps a result table onto list rows according to the layout key str; in every layout the
		/// row Tag holds column 0 as a string for edits and selection. Branches are tested in
		/// order, so the three-column check wins over the expense, expense_items, product and
		/// generic branches. An empty table only moves focus back to the search box, and the count
		/// label is set either way.
		/// </summary>
		private void fill_item(DataTable dt, string str)
		{
            try
            {
                if (dt.Rows.Count == 0)
                { Textbox_search.Focus(); }
                else
                {
                    // Office rows show columns 1 to 4 and 6; column 5 of the table is not
                    // displayed.
                    if (str == "office")//거래처(매출,매입,무역)
                    {
                        Listview_result.BeginUpdate();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            ListViewItem items = new ListViewItem(dt.Rows[i][1].ToString());

                            items.Tag = dt.Rows[i][0].ToString();
                            items.SubItems.Add(dt.Rows[i][2].ToString());
                            items.SubItems.Add(dt.Rows[i][3].ToString());
                            items.SubItems.Add(dt.Rows[i][4].ToString());
                            items.SubItems.Add(dt.Rows[i][6].ToString());

                            Listview_result.Items.Add(items);
                        }
                        Listview_result.EndUpdate();
                    }
                    else if (str == "inout")
                    {
                        // Rows whose second column is 어음 or 계좌 are left out, so the count can be
                        // lower than the table's row count.
                        if (cause.Substring(0, 2) == "그룹")
                        {
                            Listview_result.BeginUpdate();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (dt.Rows[i][1].ToString() != "어음" && dt.Rows[i][1].ToString() != "계좌")
                                {
                                    ListViewItem items = new ListViewItem(dt.Rows[i][1].ToString());

                                    items.Tag = dt.Rows[i][0].ToString();
                                    // Columns 3, 2, 4 in that order, so the second list column
                                    // shows table column 3.
                                    items.SubItems.Add(dt.Rows[i][3].ToString());
                                    items.SubItems.Add(dt.Rows[i][2].ToString());
                                    items.SubItems.Add(dt.Rows[i][4].ToString());

                                    Listview_result.Items.Add(items);
                                }
                            }
                            Listview_result.EndUpdate();
                        }
                        else
                        {
                            // Other in/out rows show columns 1, 2, 4, 5 and then 3 last.
                            Listview_result.BeginUpdate();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
								ListViewItem items = new ListViewItem(dt.Rows[i][1].ToString());

                                items.Tag = dt.Rows[i][0].ToString();
								items.SubItems.Add(dt.Rows[i][2].ToString());
								items.SubItems.Add(dt.Rows[i][4].ToString());
								items.SubItems.Add(dt.Rows[i][5].ToString());
                                items.SubItems.Add(dt.Rows[i][3].ToString());

								Listview_result.Items.Add(items);
                            }
                            Listview_result.EndUpdate();
                        }
                    }
                    else if (str == "bill")
                    {
                            Listview_result.BeginUpdate();
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                ListViewItem items = new ListViewItem(dt.Rows[i][1].ToString());

                                items.Tag = dt.Rows[i][0].ToString();
                                items.SubItems.Add(dt.Rows[i][2].ToString());
                                items.SubItems.Add(dt.Rows[i][3].ToString());

                                Listview_result.Items.Add(items);
                            }
                            Listview_result.EndUpdate();
                    }
					else if (str == "margin")
					{
                        // Margin rows show column 0 as text and also keep it as Tag, then columns
                        // 1 and 2.
                        Listview_result.BeginUpdate();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            ListViewItem items = new ListViewItem(dt.Rows[i][0].ToString());

                            items.Tag = dt.Rows[i][0].ToString();
                            items.SubItems.Add(dt.Rows[i][1].ToString());
                            items.SubItems.Add(dt.Rows[i][2].ToString());

                            Listview_result.Items.Add(items);
                        }
                        Listview_result.EndUpdate();
					}
                    else if (dt.Columns.Count == 3 && use_num)
                    {
                        // Reached for any three-column table when use_num is true. Example: a row
                        // ("7", "A01", "B") shows "A01" with subitem "B" and Tag "7".
                        Listview_result.BeginUpdate();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            ListViewItem items = new ListViewItem(dt.Rows[i][1].ToString());

                            items.Tag = dt.Rows[i][0].ToString();
                            items.SubItems.Add(dt.Rows[i][2].ToString());

                            Listview_result.Items.Add(items);
                        }
                        Listview_result.EndUpdate();
                    }
                    else if (str == "expense" || str == "debt")
                    {
                        // One visible column per row: column 0 is both text and Tag, so selection
                        // later reads the same value for every output field.
                        Listview_result.BeginUpdate();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            ListViewItem items = new ListViewItem(dt.Rows[i][0].ToString());

                            items.Tag = dt.Rows[i][0].ToString();

                            Listview_result.Items.Add(items);
                        }
                        Listview_result.EndUpdate();
                    }
                    else if (str == "expense_items" || str == "debt_item")
                    {
                        // Text from column 1, Tag from column 0 and a single subitem from column
                        // 2.
                        Listview_result.BeginUpdate();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            ListViewItem items = new ListViewItem(dt.Rows[i][1].ToString());

                            items.Tag = dt.Rows[i][0].ToString();
                            items.SubItems.Add(dt.Rows[i][2].ToString());

                             Listview_result.Items.Add(items);
                        }
                        Listview_result.EndUpdate();
                    }
                    else if (str == "product")
                    {
                        // Product rows show columns 1 to 5 as code and four subitems, the
                        // positions Listview_result_DoubleClick reads for 상품.
                        Listview_result.BeginUpdate();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            ListViewItem items = new ListViewItem(dt.Rows[i][1].ToString());

                            items.Tag = dt.Rows[i][0].ToString();
                            items.SubItems.Add(dt.Rows[i][2].ToString());
                            items.SubItems.Add(dt.Rows[i][3].ToString());
                            items.SubItems.Add(dt.Rows[i][4].ToString());
                            items.SubItems.Add(dt.Rows[i][5].ToString());

                            Listview_result.Items.Add(items);
                        }
                        Listview_result.EndUpdate();
                    }
                    else
                    {

                        // Fallback: text from column 1 and every column from 2 to the last as
                        // subitems, so the row width follows the table.
                        Listview_result.BeginUpdate();
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            ListViewItem items = new ListViewItem(dt.Rows[i][1].ToString());

                            items.Tag = dt.Rows[i][0].ToString();
                            for (int a = 2; a < dt.Columns.Count; a++)
                            {
                                items.SubItems.Add(dt.Rows[i][a].ToString());
                            }

                            Listview_result.Items.Add(items);
                        }
                        Listview_result.EndUpdate();
                    }
                }
                // Counts all items now in the list, which after a cleared repeat search equals the
                // rows this call added. Example: 10 그룹 rows with two 어음 rows show 8.
                Label_state.Text = "총 " + Listview_result.Items.Count + "개 검색됨";
            }
            catch(Exception e)
            {exception(e.ToString());
            }
		}

        #region 이벤트핸들러 함수

        /// <summary>
        /// 해당 폼에서 단축키를 지원합니다.
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 클래스</param>
        /// <param name="e">이벤트 발생시 전달되어지는 정보를 갖고있는 인수</param>
        private void MULTISEARCH_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form from any focused control; Escape
            // closes with the Cancel result unless a choice already set OK.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.Control && e.KeyCode == Keys.R)
            {
                // Opens the relation menu just under the link, as clicking the link does.
                Context_relation.Show(Link_relation, new Point(0, 12));
            }
        }

        /// <summary>
        /// 찾고자하는 단어를 입력받아 검색을 시작합니다.
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 클래스</param>
        /// <param name="e">이벤트 발생시 전달되어지는 정보를 갖고있는 인수</param>
        private void Textbox_search_KeyUp(object sender, KeyEventArgs e)
		{
            // Return reruns the search chosen by setting after clearing the list, selects the
            // first row and moves focus to the list, so a second Enter picks that row. Down only
            // moves focus to the list. Every key resets where to false afterwards.
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // An empty keyword is passed when where is set; otherwise the current box
                    // text.
                    if (where) search_text = "";
                    else search_text = Textbox_search.Text;
                    // Clearing here is required because the fill methods only append rows.
                    Listview_result.Items.Clear();

                    // A setting with no case here (11) leaves the list cleared and empty.
                    switch (setting)
                    {
                        case 0:
                            // Substring(3, 2) again needs a cause of five or more characters, as
                            // in the constructor.
                            fill_office(search_text, cause.Substring(3, 2));
                            break;
                        case 1:
                            fill_user(search_text);
                            break;
                        case 2:
                            fill_card(search_text);
                            break;
					case 3:
						fill_bank(search_text);
						break;
					case 4:
					case 7:
						// Same subtype rule as the constructor's 입출 branch: a two-character cause
						// searches with an empty type.
						fill_inout(search_text, cause.Length == 2 ? "" : cause.Substring(2, 2));
						break;
					case 5:
						fill_product(search_text);
						break;
                    case 6:
                        fill_bill(search_text);
                        break;
					case 8:
						fill_expense(search_text, cause);
						break;
					case 9:
						fill_expense_item(search_text);
						break;
					case 10:
						fill_debt(search_text);
						break;
                    case 14:
                        fill_m_group(search_text);
                        break;
                    }
                    // Preselecting row 0 lets Enter in the list confirm the top result at once.
                    if (Listview_result.Items.Count != 0) Listview_result.Items[0].Selected = true;
                    Listview_result.Focus();
                }
                else if (e.KeyCode == Keys.Down)
                {
                    Listview_result.Focus();
                }
                where = false;
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// 더블클릭시 선택한 항목에 대한 정보를 상위폼으로 반환하고 닫습니다.
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 클래스</param>
        /// <param name="e">이벤트 발생시 전달되어지는 정보를 갖고있는 인수</param>
        private void Listview_result_DoubleClick(object sender, System.EventArgs e)
		{
            // Copies the selected row into select_num, selectcode, selectname and selectinto,
            // records its index, sets OK and closes. With nothing selected it closes and keeps the
            // Cancel result. The list shows one column, a 상품 layout or any other, and each case
            // reads different positions.
            try
            {
                if (Listview_result.SelectedItems.Count != 0)
                {
                    // With a single column every output gets the row's Tag, which is the only
                    // value the one-column layouts keep.
                    if (Listview_result.Columns.Count == 1)
                    {
                        selectinto = Listview_result.SelectedItems[0].Tag.ToString();
                        select_num = Listview_result.SelectedItems[0].Tag.ToString();
                        selectname = Listview_result.SelectedItems[0].Tag.ToString();
                        selectcode = Listview_result.SelectedItems[0].Tag.ToString();
                    }
                    else
                    {


                        if (cause.Substring(0, 2) == "상품")
                        {
                            select_num = Listview_result.SelectedItems[0].Tag.ToString();
                            // Product rows: Tag to select_num, table column 2 to selectcode,
                            // column 3 to selectname, and columns 4 and 5 joined by a comma into
                            // selectinto.
                            selectcode = Listview_result.SelectedItems[0].SubItems[1].Text;
                            selectname = Listview_result.SelectedItems[0].SubItems[2].Text;
                            selectinto = Listview_result.SelectedItems[0].SubItems[3].Text + "," + Listview_result.SelectedItems[0].SubItems[4].Text;
                        }
                        else
                        {
                            select_num = Listview_result.SelectedItems[0].Tag.ToString();
                            selectcode = Listview_result.SelectedItems[0].SubItems[0].Text;
                            selectname = Listview_result.SelectedItems[0].SubItems[1].Text;
                            // Exactly three columns give selectinto the third cell; with two
                            // columns it keeps its earlier value.
                            if (Listview_result.Columns.Count == 3)
                            {
                                selectinto = Listview_result.SelectedItems[0].SubItems[2].Text;
                            }
                            else if (Listview_result.Columns.Count > 3)
                            {
                                // Joins cells 2 to the last with commas, then drops the trailing
                                // comma. Example: cells "X", "Y", "Z" build "X,Y,Z," and end as
                                // "X,Y,Z". This relies on selectinto starting as the empty string
                                // set in the constructor.
                                for (int i = 2; i < Listview_result.Columns.Count; i++)
                                {
                                    selectinto = selectinto + Listview_result.SelectedItems[0].SubItems[i].Text + ",";
                                }
                                selectinto = selectinto.Substring(0, selectinto.Length - 1);
                            }
                        }
                    }
                    DialogResult = DialogResult.OK;

                    // Set before Close so the caller sees the index once ShowDialog returns.
                    index_num = Listview_result.SelectedItems[0].Index;

                    Close();
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// 검색버튼 
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 클래스</param>
        /// <param name="e">이벤트 발생시 전달되어지는 정보를 갖고있는 인수</param>
        private void Button_submit_Click(object sender, System.EventArgs e)
        {
            // Runs the same path as pressing Return in the search box, so the button follows the
            // setting switch exactly.
            KeyEventArgs key = new KeyEventArgs(Keys.Return);
            Textbox_search_KeyUp(sender, key);
        }

        /// <summary>
        /// Columnheader테스트
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 클래스</param>
        /// <param name="e">이벤트 발생시 전달되어지는 정보를 갖고있는 인수</param>
        private void Listview_result_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Direction alternates on every header click, whichever column is clicked: clicking
			// column 1 and then column 2 sorts column 2 descending.
			if (!click)
			{
                Listview_result.ListViewItemSorter = new ListViewItemComparerASC(e.Column);
				Listview_result.Sort();
                click = true;
			}
			else
			{
                Listview_result.ListViewItemSorter = new ListViewItemComparerDESC(e.Column);
				Listview_result.Sort();
                click = false;
			}
        }

        private void Link_relation_Click(object sender, System.EventArgs e)
        {
            // The menu opens 12 pixels below the link's top-left corner.
            Context_relation.Show(Link_relation, new Point(0, 12));
        }

        /// <summary>
        /// Opens the add dialog for the type given by the prefix with an empty key, which means a
        /// new record; other prefixes do nothing.
        /// </summary>
        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            switch (cause.Substring(0, 2))
            {
                case "거래":
                    Context_office("");
                    break;
                case "사원":
                    Context_user("");
                    break;
                case "카드":
                    Context_card("");
                    break;
                case "입출":
                    Context_item("");
                    break;
                case "상품":
                    Context_product("", false);
                    break;
                case "계좌":
                    Context_bank("");
                    break;
            }
        }

        /// <summary>
        /// Edit actions that need a selected row: the row's Tag is passed as the record key, and
        /// with no selection nothing happens.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            try
            {
                switch (cause.Substring(0, 2))
                {
                    case "거래":
                        if (Listview_result.SelectedItems.Count != 0) Context_office(Listview_result.SelectedItems[0].Tag.ToString());
                        break;
                    case "사원":
                        if (Listview_result.SelectedItems.Count == 0) return;
                        Context_user(Listview_result.SelectedItems[0].Tag.ToString());
                        break;
                    case "카드":
                        if (Listview_result.SelectedItems.Count == 0) return;
                        Context_card(Listview_result.SelectedItems[0].Tag.ToString());
                        break;
                    case "입출":
                        if (Listview_result.SelectedItems.Count == 0) return;
                        Context_item(Listview_result.SelectedItems[0].Tag.ToString());
                        break;
                    case "상품":
                        if (Listview_result.SelectedItems.Count == 0) return;
                        // For products this entry opens a new product prefilled from the selected
                        // row rather than editing it.
                        Context_product("",true);
                        break;
                    case "계좌":
                        if (Listview_result.SelectedItems.Count == 0) return;
                        Context_bank(Listview_result.SelectedItems[0].Tag.ToString());
                        break;
                }
            }
            catch(Exception ex)
            {
                exception(ex.ToString());
            }
        }

        /// <summary>
        /// For products, edits the selected product by its Tag or opens an empty add dialog when
        /// nothing is selected. For other types it asks the owner form to show 매출처원장_A for the
        /// selected row.
        /// </summary>
        private void menuItem3_Click(object sender, System.EventArgs e)
        {
            if (cause.Substring(0, 2) == "상품")
            {
                // Context_product with a non-empty key loads that record for editing.
                if (Listview_result.SelectedItems.Count != 0) Context_product(Listview_result.SelectedItems[0].Tag.ToString(), false);
                else Context_product("", false);
            }
            else
            {
                // With a selection the text passed is the second list cell and the data is the
                // first and second cells joined by a comma; without one both are empty.
                if (selectname != "" && select_num != "0")
                {
                    if (Listview_result.SelectedItems.Count == 0) Context_show("매출처원장_A", "", "", "");
                    else Context_show("매출처원장_A", "", Listview_result.SelectedItems[0].SubItems[1].Text, Listview_result.SelectedItems[0].SubItems[0].Text + "," + Listview_result.SelectedItems[0].SubItems[1].Text);
                }
                else
                {
                    if (Listview_result.SelectedItems.Count == 0) Context_show("매출처원장_A", "", "", "");
                    else Context_show("매출처원장_A", "", Listview_result.SelectedItems[0].SubItems[1].Text, Listview_result.SelectedItems[0].SubItems[0].Text + "," + Listview_result.SelectedItems[0].SubItems[1].Text);
                }
            }
        }

        /// <summary>
        /// Same pattern as the non-product path of menuItem3_Click, but with 매입처원장 as the name.
        /// </summary>
        private void menuItem4_Click(object sender, System.EventArgs e)
        {
            if (selectname != "" && select_num != "0")
            {
                if (Listview_result.SelectedItems.Count == 0) Context_show("매입처원장", "", "", "");
                else Context_show("매입처원장", "", Listview_result.SelectedItems[0].SubItems[1].Text, Listview_result.SelectedItems[0].SubItems[0].Text + "," + Listview_result.SelectedItems[0].SubItems[1].Text);
            }
            else
            {
                if (Listview_result.SelectedItems.Count == 0) Context_show("매입처원장", "", "", "");
                else Context_show("매입처원장", "", Listview_result.SelectedItems[0].SubItems[1].Text, Listview_result.SelectedItems[0].SubItems[0].Text + "," + Listview_result.SelectedItems[0].SubItems[1].Text);
            }
        }

        /// <summary>
        /// Forwards a display request to the owning form. The owner's Name selects the form type
        /// that receives diagram_show; an owner with any other name gets nothing. The form must
        /// have an owner, since Owner.Name is read directly.
        /// </summary>
        private void Context_show(string names, string date, string text, string data1)
        {
            switch (base.Owner.Name) 
            {
                // Each case casts Owner to the type matching its name and calls diagram_show with
                // the same four arguments.
                case "INPUTTRADE":
                    INPUTTRADE p = Owner as INPUTTRADE;
                    if (p != null) p.diagram_show(names, date, text, data1);
                    break;
                case "INPUTOTHER" :
                    INPUTOTHER o = Owner as INPUTOTHER;
                    if (o != null) o.diagram_show(names, date, text, data1);
                    break;
                case "INPUTORDER":
                    INPUTORDER order = Owner as INPUTORDER;
                    if (order != null) order.diagram_show(names, date, text, data1);
                    break;
                case "FORMTAX":
                    FORMTAX taxrequest = Owner as FORMTAX;
                    if (taxrequest != null) taxrequest.diagram_show(names, date, text, data1);
                    break;
                case "INPUTTAX":
                    INPUTTAX tax = Owner as INPUTTAX;
                    if (tax != null) tax.diagram_show(names, date, text, data1);
                    break;
                case "DIAGRAM":
                    DIAGRAM diagram = Owner as DIAGRAM;
                    if (diagram != null) diagram.diagram_show(names, date, text, data1);
                    break;
                case "INPUTCONFIG":
                    INPUTCONFIG config = Owner as INPUTCONFIG;
                    config.diagram_show(names, date, text, data1);
                break;
            }
        }

        /// <summary>
        /// Opens the office dialog: a non-empty names is the record key and loads it for editing,
        /// an empty one opens a blank add form. After the modal dialog closes, Return is simulated
        /// so the list is searched again with the current box text. A true result from can_open
        /// shows a no-permission message and returns with no dialog and no re-search.
        /// </summary>
        private void Context_office(string names)
        {
            try
            {
                if (Dbconn.can_open("", "", "거래처등록"))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                INPUTOFFICE input = new INPUTOFFICE(Dbconn);
                if (names != "")
                {
                    // The key comes from a row Tag; a non-numeric value makes Convert.ToInt32
                    // throw, which is logged, and no dialog opens.
                    input.update_fill(Convert.ToInt32(names));
                    input.ShowDialog(this);
                }
                else
                    input.ShowDialog(this);
                // Runs the search again through setting so added or changed records show up in the
                // list.
                Textbox_search_KeyUp(new object(), new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Same flow as Context_office, guarded by the 부서별사원등록 permission and using INPUTUSER.
        /// </summary>
        private void Context_user(string names)
        {
            try
            {
                if (Dbconn.can_open("", "", "부서별사원등록"))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                INPUTUSER input = new INPUTUSER(Dbconn);
                if (names != "")
                {
                    input.update_fill(Convert.ToInt32(names));
                    input.ShowDialog(this);
                }
                else
                    input.ShowDialog(this);
                Textbox_search_KeyUp(new object(), new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Same flow as Context_office with INPUTPRODUCT, which also receives lang. With an empty
        /// key and standard true, the new product form is first seeded from the selected row.
        /// </summary>
        private void Context_product(string names, bool standard)
        {
            try
            {
                if (Dbconn.can_open("", "", "상품등록"))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                INPUTPRODUCT input = new INPUTPRODUCT(Dbconn, lang);
                if (names != "")
                {
                    input.update_fill(Convert.ToInt32(names));
                    input.ShowDialog(this);
                }
                else
                {
                    if (standard)
                    {
                        // Passes the selected row's code and name cells, the same cells
                        // Listview_result_DoubleClick reads as selectcode and selectname;
                        // menuItem2_Click checks for a selection before calling.
                        input.same_item(Listview_result.SelectedItems[0].SubItems[1].Text, Listview_result.SelectedItems[0].SubItems[2].Text);
                    }
                    input.ShowDialog(this);
                }
                Textbox_search_KeyUp(new object(), new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Same flow as Context_office, guarded by the 신용카드등록 permission and using INPUTCARD.
        /// </summary>
        private void Context_card(string names)
        {
            try
            {
                if (Dbconn.can_open("", "", "신용카드등록"))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                INPUTCARD input = new INPUTCARD(Dbconn);
                if (names != "")
                {
                    input.update_fill(Convert.ToInt32(names));
                    input.ShowDialog(this);
                }
                else
                    input.ShowDialog(this);
                Textbox_search_KeyUp(new object(), new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Same flow as Context_office, guarded by the 입출금항목등록 permission and using INPUTINOUT.
        /// </summary>
        private void Context_item(string names)
        {
            try
            {
                if (Dbconn.can_open("", "", "입출금항목등록"))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                INPUTINOUT input = new INPUTINOUT(Dbconn);
                if (names != "")
                {
                    input.update_fill(Convert.ToInt32(names));
                    input.ShowDialog(this);
                }
                else
                    input.ShowDialog(this);
                Textbox_search_KeyUp(new object(), new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }

        /// <summary>
        /// Same flow as Context_office, guarded by the 자사은행계좌등록 permission and using INPUTBANK.
        /// </summary>
        private void Context_bank(string names)
        {
            try
            {
                if (Dbconn.can_open("", "", "자사은행계좌등록"))
                {
                    MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.", "사용권한 제한", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                INPUTBANK input = new INPUTBANK(Dbconn);
                if (names != "")
                {
                    input.update_fill(Convert.ToInt32(names));
                    input.ShowDialog(this);
                }
                else
                    input.ShowDialog(this);
                Textbox_search_KeyUp(new object(), new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return));
            }
            catch (Exception e)
            {
                exception(e.ToString());
            }
        }
        #endregion

        private void MULTISEARCH_Closing(object sender, FormClosingEventArgs e)
        {            
            // Runs on every close path, including Escape, a selection and the close scheduled when
            // config.xml could not be read.
            xml_save();
        }

        private void Checkbox_name_CheckedChanged(object sender, EventArgs e)
        {
            // All five checkboxes share this handler; it only returns focus to the search box, and
            // the new flags take effect on the next Return.
            Textbox_search.Focus();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The confirm button takes the same path as a double-click, including closing with
            // Cancel when nothing is selected.
            Listview_result_DoubleClick(sender, e);
        }

        private void Listview_result_Move(object sender, EventArgs e)
        {
            try
            {
                // Only normal-state bounds are kept, so maximized or minimized moves do not
                // overwrite them.
                if (WindowState == FormWindowState.Normal)
                {
                    width = Width;
                    height = Height;
                    top = Top;
                    left = Left;
                }
            }
            catch (Exception ee)
            {
                exception(ee.ToString());
            }
        }

        /// <summary>
        /// Appends one entry to err.log, which is held as a DataSet XML file with a log table and a
        /// list column. The whole file is read and written back on each call. The empty catch keeps
        /// a logging failure from throwing into the catch block that called it.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                DataSet err = new DataSet();
                // When no log exists yet, the table and column are created below and the first
                // write creates the file.
                if (new FileInfo(Application.StartupPath + "\\err.log").Exists)
                    err.ReadXml(Application.StartupPath + "\\err.log");
                if (!err.Tables.Contains("log"))
                    err.Tables.Add("log");
                if (!err.Tables["log"].Columns.Contains("list"))
                    err.Tables["log"].Columns.Add("list");
                DataRow dr = err.Tables["log"].NewRow();
                // Each entry is the local time, a newline and the exception text.
                dr["list"] = DateTime.Now.ToString() + "\n" + ee;
                err.Tables["log"].Rows.Add(dr);
                err.WriteXml(Application.StartupPath + "\\err.log");
            }
            catch
            {
            }
        }

        private void Button_submit_all_Click(object sender, EventArgs e)
        {
            // Clears the box and then searches, so the search runs with an empty keyword.
            Textbox_search.Text = "";
            Button_submit_Click(sender, e);
        }

        private void Listview_result_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter on the list confirms the selected row just as a double-click does.
            if (e.KeyCode == Keys.Return)
            { Listview_result_DoubleClick(sender, e); }
        }
	}
}
