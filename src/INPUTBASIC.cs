/*
 * Lists and edits one kind of basic record, such as products, departments, staff, clients, bank
 * accounts, cards, in/out items, categories, margin data or pay items, chosen by the type string
 * given to the constructor. The constructor reads config.xml into ds, restoring it from
 * config_bak.xml when it cannot be read. It then uses the table named by the text before the first
 * comma of type to build the grid columns and a matching check item under Context_view for each
 * config row. Load runs Button_search_Click, which queries Dbconn for that type into dt; fill_data
 * then binds dt to the grid by column position and applies the stored visibility. Insert, edit and
 * delete open a dialog or call Dbconn, and on OK they search again so the grid is reloaded.
 * Closing calls save_form, which writes window geometry and column visibility and width back into
 * config.xml. Caught errors go to exception(), which appends them to err.log.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Xml;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Data.OleDb;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace selvalin
{
	/// <summary>
	/// Nearly every branch below compares type against exact literal strings. A type that matches
	/// none of them gets no search label, no query, no dialog and no delete table name.
	/// </summary>
	public class INPUTBASIC : DevExpress.XtraEditors.XtraForm
	{
		//----------------------------------------------------------클래스-------------------------------------------------------
		private DBCONN Dbconn;
		/// <summary>
		/// The owning main form. It receives the running flag, the close notice and the F5–F9 menu
		/// requests, and it is passed on to the order and pay-item dialogs.
		/// </summary>
		private MAIN Main;

		//----------------------------------------------------------데이터-------------------------------------------------------
		private DataSet ds;
		private DataSet ds_print;
		/// <summary>
		/// The current result table. Each search replaces it, fill_data binds it to the grid, and a
		/// delete removes a row from it locally before the next search.
		/// </summary>
		private DataTable dt;
		/// <summary>
		/// Filled once in the constructor with the "viewer" value of each config row, in row order.
		/// </summary>
		private ArrayList com_list;
		//----------------------------------------------------------값형-------------------------------------------------------
		public string serial;
		/// <summary>
		/// Matched as a whole string for every branch choice. The text before the first comma is
		/// the config table name in the constructor, Fill_listview, save_form and Load.
		/// showitem_Click, ColumnGetVisible, ColumnSetVisible and fill_data index ds.Tables by the
		/// whole string.
		/// </summary>
		private string type;
		/// <summary>
		/// User id passed to Dbconn.can_open together with group and type.
		/// </summary>
		private string id;
		//사용자id
		private string icon;
		//폼 타이틀 아이콘
		private string formIcon;
		//폼 타이틀 이미지
		private string group;
		//권한 설정 그룹명
		private string[] check;
		/// <summary>
		/// Read from the "preview" element of probe.xml. print_fill uses it to choose between the
		/// Print_diagram preview and the print dialog.
		/// </summary>
		private bool preview;
		//프로그램 환경 설정
		//----------------------------------------------------------상수-------------------------------------------------------
		//----------------------------------------------------------플래그-------------------------------------------------------
		private bool first = true;
		//폼 생성시 첨 로드에서 빠져나오기 위해
		private bool click = false;
		//----------------------------------------------------------컨트롤-------------------------------------------------------
		private DevExpress.XtraEditors.SimpleButton Button_search;
		private DevExpress.XtraEditors.TextEdit Textbox_search;
		private DevExpress.XtraEditors.LabelControl Label_search;
		private System.Windows.Forms.ToolBarButton show_list;
        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListBox Listbox_office;
		private System.Windows.Forms.ImageList imageList1;
		private DevExpress.XtraEditors.PanelControl panel1;
		private DevExpress.XtraEditors.PanelControl Panel_wait;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.StatusBarPanel status;
		private System.Windows.Forms.StatusBarPanel Bar_all;
		private System.Windows.Forms.StatusBarPanel Bar_now;
		private DevExpress.XtraEditors.SimpleButton Button_search_all;
		private DevExpress.XtraGrid.GridControl gridMain;
		private MyGridView gviewMain;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.Bar bar3;
		private DevExpress.XtraBars.BarButtonItem BarButtonPreview;
		private DevExpress.XtraBars.BarButtonItem BarButtonReflash;
		private DevExpress.XtraBars.BarButtonItem BarButtonView;
		private DevExpress.XtraBars.BarButtonItem BarButtonAdd;		
		private DevExpress.XtraBars.BarButtonItem BarButtonModify;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private DevExpress.XtraBars.BarButtonItem BarButtonDelete;		
		private DevExpress.XtraBars.BarButtonItem BarButtonBox;
		private DevExpress.XtraBars.BarSubItem Context_view;
		private DevExpress.XtraPrinting.PrintingSystem printProduct;
		private DevExpress.XtraPrinting.PrintableComponentLink printLink;
		private ContextMenuStrip Menu;
		private System.Windows.Forms.ToolStripMenuItem Menuitem_insert;
		private System.Windows.Forms.ToolStripMenuItem Menuitem_fix;
		private System.Windows.Forms.ToolStripMenuItem Menuitem_delete;
		private DevExpress.XtraBars.PopupMenu popupProduct;
		private DevExpress.XtraBars.BarButtonItem btnNew;
		private DevExpress.XtraBars.BarButtonItem btnSame;
		private DevExpress.XtraBars.BarButtonItem BarButtonExcel;
		private DevExpress.XtraBars.BarButtonItem BarButtonWidth;
		private DevExpress.XtraBars.BarButtonItem BarButtonBarcode;
		private DevExpress.XtraEditors.CheckButton btnContextSearch;
		private PopupMenu popupView;

		//----------------------------------------------------------기타-------------------------------------------------------
		//------------------------------------------------------생성/소멸 코드------------------------------------------------
		private int lang = 0;
		/// <summary>
		/// Data-source row index remembered by edit and delete; fill_data refocuses it after
		/// reloading. Zero means no refocus, and "search all" resets it to zero.
		/// </summary>
		private int intSelectNum = 0;
		/// <summary>
		/// These four values are filled from the dot_ elements of probe.xml by xml_load. AddColumn
		/// formats numbers from Dbconn.p_num and Dbconn.u_num instead.
		/// </summary>
		public int u_num = 0;	//소숫점1째
		public int u_pro = 0;	//소숫점2째
		public int p_num = 0;	//소숫점1째
		public int p_pro = 0;	//소숫점2째
		/// <summary>
		/// Order matters here. InitializeComponent must create the controls before style walks
		/// them. fill must set formIcon before Set_Form_Icon reads it. Fill_listview needs ds
		/// loaded, because it builds one column per row of the config table. Any exception after
		/// the config read is logged, and the form is left only partly set up.
		/// </summary>
		public INPUTBASIC(string type, MAIN mainform,string id,DBCONN Dbconn)
		{
			InitializeComponent();

			try
			{
				style(this); 
				//프로버 메모리 클래스 등록
				this.Main = mainform;
				//심사항목 그룹명
				this.group = "기초자료";
				//넘어온 정보 변수에 등록
				this.type=type;
				//작성자 아이디 변수에 등록
				this.id=id;
				//DB 자원 넘기기
				this.Dbconn = Dbconn;
				// The connection is opened here only when Oledb_run returns true. Each search
				// branch repeats the same check before querying.
				if(this.Dbconn.Oledb_run())
                    Dbconn.Oledb_Open();

				//리스트 인스턴스
				com_list = new ArrayList();
				//환경설정 기억공간 할당
				ds = new DataSet("config");
		
				// If the first read throws, a message is shown, config_bak.xml is copied over
				// config.xml and the read is tried again. If that also fails, Close is called.
				try
				{
					//현제 프로그램 에서 환경 설정 파일 열기
					this.ds.ReadXml(Application.StartupPath.ToString()+"\\config.xml");
				}
				catch
				{
					try
					{
						MessageBox.Show("환경설정 파일을 읽을수 없습니다. 환경설정 파일을 복원하였습니다.");
						new FileInfo(Application.StartupPath.ToString()+"\\config_bak.xml").CopyTo(Application.StartupPath.ToString()+"\\config.xml",true);
						this.ds.ReadXml(Application.StartupPath.ToString()+"\\config.xml");
					}
					catch
					{
						this.Close();
					}
				}
				
				try
				{
					// A file that parses but yields no tables is handled the same way as an
					// unreadable one: the backup is restored and read again.
					if(this.ds.Tables.Count==0)
					{
						MessageBox.Show("환경설정 파일을 읽을수 없습니다. 환경설정 파일을 복원하였습니다.");
						new FileInfo(Application.StartupPath.ToString()+"\\config_bak.xml").CopyTo(Application.StartupPath.ToString()+"\\config.xml",true);
						this.ds.ReadXml(Application.StartupPath.ToString()+"\\config.xml");
					}
				}
				catch
				{
					this.Close();
				}
				//기초자료 컬럼 정보 추출
				for(int g =0;g<ds.Tables[type.Split(',')[0]].Rows.Count;g++)
				{
					com_list.Add(ds.Tables[type.Split(',')[0]].Rows[g]["viewer"]);
				}
                
				//------------------기초자료 폼 설정
				Listbox_office.Visible=false;
				// fill sets the label and icon and wires events, xml_load reads probe.xml options,
				// and Fill_listview builds the grid columns from ds.
				fill();
				//기초자료 폼 디피를 읽어서 표시항목 설정
				xml_load();
				//환경설정 파일에서 가져와서 표시항목 버튼목록 채우기
				Fill_listview();
				//폼 타이틀 설정
				SelvaLin_Common.Set_Form_Icon(this, formIcon);
                           
    			//첫 커서 활성화
				Textbox_search.Focus();                
			}
			catch(Exception e)
			{
				exception(e.ToString());
			}
		}
		//---------------------------------------------------------대리자---------------------------------------------------
		private void event_connect()
		{
			Listbox_office.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Listbox_office_KeyUp);
			Listbox_office.SelectedValueChanged += new System.EventHandler(this.Listbox_office_SelectedValueChanged);
			Listbox_office.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Listbox_office_MouseUp);
			Listbox_office.Leave +=new System.EventHandler(Listbox_office_Leave);
			Textbox_search.Leave +=new System.EventHandler(Textbox_search_Leave);
		}
		/// <summary>
		/// Loads the icon from an embedded resource named "icons.&lt;icon&gt;.ico", resolved
		/// relative to this form's namespace. A missing resource throws, and the exception is
		/// logged.
		/// </summary>
		private void set_icon()
		{
			try
			{
				this.Icon= new Icon(this.GetType(), "icons."+icon+".ico");
			}
			catch(Exception e)
			{
				exception(e.ToString());
			}
		}
		//----------------------------------------------------------메서드----------------------------------------------------
		private void Fill_listview()
		{
			int g=0;
			try
			{
				//리스트 뷰 초기화
                this.gviewMain.Columns.Clear();
				//해당 환경설정 타입으로 화면에 리스트뷰 그리는 부분
				string type1 = type.Split(',')[0];
					
				DataTable dt = this.ds.Tables[type1];
					
				for(g=0;g<dt.Rows.Count;g++)
				{

                    // Check items are added only while the menu count differs from the row count.
                    // With 5 rows and an empty menu, counts 0 to 4 each differ, so 5 items are
                    // added. A second call finds 5 equal to 5 and adds none, so items are never
                    // duplicated.
                    if (dt.Rows.Count != this.Context_view.LinksPersistInfo.Count)
                    {
                        DevExpress.XtraBars.BarCheckItem menu = new BarCheckItem(this.barManager1);
                        // "-1" is the only value treated as hidden; any other visible value leaves
                        // the item checked.
                        if (dt.Rows[g]["visible"].ToString() == "-1")
                            menu.Checked = false;
                        else
                            menu.Checked = true;
                        menu.Caption = dt.Rows[g]["item"].ToString();
                        menu.ItemClick += new ItemClickEventHandler(this.showitem_Click);
                        this.Context_view.LinksPersistInfo.Add(new LinkPersistInfo(menu));
                    }

                    // A non-numeric width makes Convert.ToInt32 throw. The catch then ends the
                    // loop, so later rows get no column.
                    gviewMain.Columns.Add(this.AddColumn("column_" + g, dt.Rows[g]["item"].ToString(), Convert.ToInt32(dt.Rows[g]["width"].ToString()), dt.Rows[g]["align"].ToString(), dt.Rows[g]["visible"].ToString(),
                        true, dt.Rows[g]["viewer"].ToString()));
				}
			}
			catch(Exception e)
			{
				exception(e.ToString());
			}
		}
		/// <summary>
		/// Sets the search label text, the icon code and formIcon for each type. For "견적서관리",
		/// "발주서관리" and the later types no event_connect call is made. "테마분류별마진정보" changes nothing.
		/// </summary>
		private void fill()
		{
			try
			{
                if (type == "상품등록")
				{
					//이벤트 연결
					event_connect();
                    // Only products show the Excel, component-product and barcode buttons; the
                    // designer sets them to OnlyInMenus.
                    BarButtonExcel.Visibility = BarButtonBox.Visibility = BarItemVisibility.Always;
					BarButtonAdd.ButtonStyle =BarButtonStyle.DropDown;
                    BarButtonBarcode.Visibility = BarItemVisibility.Always;

					BarButtonAdd.ActAsDropDown = true;
					// Detaching the designer click handler makes Add act purely as a drop-down.
					// Product inserts then go through btnNew and btnSame in popupProduct rather
					// than Menuitem_insert_Click.
					BarButtonAdd.ItemClick -= new ItemClickEventHandler(this.BarButtonAdd_ItemClick);

					this.Label_search.Text="상품명:";
					this.icon="014";
					formIcon = "상품등록";
				}
				else if(type =="부서등록")
				{
					//이벤트 연결
					event_connect();
					this.Label_search.Text="부서명:";
					this.icon="155";
				}
                else if (type == "부서별사원등록")
                {
                    //이벤트 연결
                    event_connect();
                    this.Label_search.Text = "사원명:";
                    this.icon = "018";
					formIcon = "부서별사원등록";
				}
				else if(type =="거래처등록")
				{
                    BarButtonBarcode.Visibility = BarItemVisibility.Always;

					BarButtonExcel.Visibility = BarItemVisibility.Always;

					//이벤트 연결
					event_connect();
					this.Label_search.Text="거래처명:";
					this.icon="015";
					formIcon = "거래처등록";
				}
				else if(type =="자사은행계좌등록")
				{
					//이벤트 연결
					event_connect();
					this.Label_search.Text="은행명:";
					this.icon="017";
					formIcon = "자사은행계좌등록";
				}
				else if(type =="신용카드등록")
				{
					//이벤트 연결
					event_connect();
					this.Label_search.Text="카드명:";
					this.icon="020";
					formIcon = "신용카드등록";
				}
				else if(type =="입출금항목등록")
				{
					//이벤트 연결
					event_connect();
					this.Label_search.Text="항목명:";
					this.icon="019";
					formIcon = "입출금항목등록";
				}
				else if(type == "견적서관리")
				{
					this.Label_search.Text = "거래처:";
					this.icon = "036";
					formIcon = "견적서";
				}
				else if(type == "발주서관리")
				{
					this.Label_search.Text = "거래처:";
					this.icon = "037";
					formIcon = "발주서";
				}
                else if (type == "분류등록")
                {
                    this.Label_search.Text = "분류명:";
                    this.icon = "106";
                }
                else if (type == "테마등록")
                {
                    this.Label_search.Text = "분류명:";
                    this.icon = "107";
                }
                else if (type == "마진율그룹정보")
                {
                    this.Label_search.Text = "그룹명:";
                    this.icon = "207";
                }
                else if (type == "수당항목명등록")
                {
                    this.Label_search.Text = "수당항목명:";
                    this.icon = "042";
                }
                else if (type == "공제항목명등록")
                {
                    this.Label_search.Text = "공제항목명:";
                    this.icon = "044";
                }
                else if (type == "상품분류별마진정보")
                {
                    this.Label_search.Text = "분류명:";
                    this.icon = "208";
                }
                else if (type == "테마분류별마진정보")
                {
                }
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//----------------------------------------------------------  기초자료 메서드 ----------------------------------
		//리스트뷰 항목명 새로 바인딩
		private void showitem_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			//활성화된 컨텍스트 메뉴 항목의 보조 컨텍스트 메뉴에서 해당 항목 선택
			try
			{
                // Only BarCheckItem clicks are handled. Any other item returns at once.
                DevExpress.XtraBars.BarCheckItem clickedMenu =
					e.Item as DevExpress.XtraBars.BarCheckItem;
                if (clickedMenu == null)
                    return;
				//환경설정 파일에서 체크 상태 -1로 변경
				for(int g = 0;g<this.ds.Tables[this.type].Rows.Count;g++)
				{
					// The config row is found by matching its item caption to the menu caption.
					if(this.ds.Tables[this.type].Rows[g]["item"].ToString()==clickedMenu.Caption.ToString())
					{
                        if (clickedMenu.Checked)
                        {
							// A checked item stores its own row index as the visible position. For
							// example, the third row stores "2"; unchecked stores "-1".
							this.ds.Tables[this.type].Rows[g]["visible"]=g.ToString();
						}
						else
						{
							this.ds.Tables[this.type].Rows[g]["visible"]="-1";
						}

						break;
					}
				}
				//리스트뷰 항목명 새로 바인딩
				this.ColumnGetVisible();
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//사용 권한
		public bool can_open()
		{
			try
			{
				//사용권한 체크 --------------------------------------
				// 사용 권한이 없을때
				if(Dbconn.can_open(this.id,this.group,this.type))
				{
					MessageBox.Show("사용 권한이 없습니다. \n관리자에게 문의해주십시요.","사용권한 제한",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					return false;
				}				
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}

			return true;
		}
		// 폰트 스타일(양식파일에서 가지고옴)
		private void style(Control parent)
		{
			try
			{
				foreach(Control c in parent.Controls)
				{
					Button button = c as Button;
					Label label = c as Label;
					if(button!=null)
						button.FlatStyle=System.Windows.Forms.FlatStyle.System;
					else if(label!=null)
						label.FlatStyle=System.Windows.Forms.FlatStyle.System;
					// Recurse into this control.
					style(c);
				}
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 디자이너에서 생성된 코드
        /// <summary>
        /// Designer layout. Double-clicking the grid runs Menuitem_fix_Click. The search box KeyUp
        /// is wired for every type. KeyPreview is true, so INPUTBASIC_KeyDown sees keys before the
        /// focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(INPUTBASIC));
            this.Button_search = new DevExpress.XtraEditors.SimpleButton();
            this.Textbox_search = new DevExpress.XtraEditors.TextEdit();
            this.Label_search = new DevExpress.XtraEditors.LabelControl();
            this.show_list = new System.Windows.Forms.ToolBarButton();
            this.Listbox_office = new System.Windows.Forms.ListBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new DevExpress.XtraEditors.PanelControl();
            this.Button_search_all = new DevExpress.XtraEditors.SimpleButton();
            this.Panel_wait = new DevExpress.XtraEditors.PanelControl();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.status = new System.Windows.Forms.StatusBarPanel();
            this.Bar_all = new System.Windows.Forms.StatusBarPanel();
            this.Bar_now = new System.Windows.Forms.StatusBarPanel();
            this.gridMain = new DevExpress.XtraGrid.GridControl();
            this.Menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menuitem_insert = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_fix = new System.Windows.Forms.ToolStripMenuItem();
            this.Menuitem_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.gviewMain = new selvalin.MyGridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.BarButtonAdd = new DevExpress.XtraBars.BarButtonItem();
            this.popupProduct = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnNew = new DevExpress.XtraBars.BarButtonItem();
            this.btnSame = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonModify = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonDelete = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonBox = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonPreview = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonReflash = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonView = new DevExpress.XtraBars.BarButtonItem();
            this.popupView = new DevExpress.XtraBars.PopupMenu(this.components);
            this.BarButtonWidth = new DevExpress.XtraBars.BarButtonItem();
            this.Context_view = new DevExpress.XtraBars.BarSubItem();
            this.BarButtonExcel = new DevExpress.XtraBars.BarButtonItem();
            this.BarButtonBarcode = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
            this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
            this.printProduct = new DevExpress.XtraPrinting.PrintingSystem(this.components);
            this.printLink = new DevExpress.XtraPrinting.PrintableComponentLink(this.components);
            this.btnContextSearch = new DevExpress.XtraEditors.CheckButton();
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_search.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel_wait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar_all)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar_now)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).BeginInit();
            this.Menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gviewMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.printLink.ImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // Button_search
            // 
            this.Button_search.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Button_search.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Button_search.Appearance.Options.UseFont = true;
            this.Button_search.Appearance.Options.UseForeColor = true;
            this.Button_search.Location = new System.Drawing.Point(272, 6);
            this.Button_search.Name = "Button_search";
            this.Button_search.Size = new System.Drawing.Size(75, 22);
            this.Button_search.TabIndex = 2;
            this.Button_search.Text = "검 색(&F)";
            this.Button_search.Click += new System.EventHandler(this.Button_search_Click);
            // 
            // Textbox_search
            // 
            this.Textbox_search.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.Textbox_search.Location = new System.Drawing.Point(111, 8);
            this.Textbox_search.Name = "Textbox_search";
            this.Textbox_search.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Textbox_search.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            this.Textbox_search.Properties.Appearance.Options.UseFont = true;
            this.Textbox_search.Properties.Appearance.Options.UseForeColor = true;
            this.Textbox_search.Properties.MaxLength = 40;
            this.Textbox_search.Size = new System.Drawing.Size(146, 18);
            this.Textbox_search.TabIndex = 1;
            this.Textbox_search.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Textbox_search_KeyUp);
            // 
            // Label_search
            // 
            this.Label_search.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Label_search.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            this.Label_search.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Label_search.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.Label_search.Location = new System.Drawing.Point(8, 11);
            this.Label_search.Name = "Label_search";
            this.Label_search.Size = new System.Drawing.Size(100, 12);
            this.Label_search.TabIndex = 3;
            this.Label_search.Text = "그룹명:";
            // 
            // show_list
            // 
            this.show_list.ImageIndex = 4;
            this.show_list.Name = "show_list";
            this.show_list.Text = "표시할 항목";
            this.show_list.ToolTipText = "표시할 항목";
            // 
            // Listbox_office
            // 
            this.Listbox_office.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Listbox_office.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            this.Listbox_office.ItemHeight = 12;
            this.Listbox_office.Location = new System.Drawing.Point(111, 65);
            this.Listbox_office.Name = "Listbox_office";
            this.Listbox_office.Size = new System.Drawing.Size(160, 62);
            this.Listbox_office.TabIndex = 134;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Empty;
            this.imageList1.Images.SetKeyName(0, "BOProductGroup_32x32.png");
            this.imageList1.Images.SetKeyName(1, "Cancel_32x32.png");
            this.imageList1.Images.SetKeyName(2, "Add_32x32.png");
            this.imageList1.Images.SetKeyName(3, "Apply_32x32.png");
            this.imageList1.Images.SetKeyName(4, "ContentAutoArrange_32x32.png");
            this.imageList1.Images.SetKeyName(5, "Refresh_32x32.png");
            this.imageList1.Images.SetKeyName(6, "Group_32x32.png");
            this.imageList1.Images.SetKeyName(7, "ConvertToRange_32x32.png");
            this.imageList1.Images.SetKeyName(8, "Barcode2_32x32.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Textbox_search);
            this.panel1.Controls.Add(this.Label_search);
            this.panel1.Controls.Add(this.Button_search);
            this.panel1.Controls.Add(this.Button_search_all);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(876, 34);
            this.panel1.TabIndex = 136;
            // 
            // Button_search_all
            // 
            this.Button_search_all.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Button_search_all.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Button_search_all.Appearance.Options.UseFont = true;
            this.Button_search_all.Appearance.Options.UseForeColor = true;
            this.Button_search_all.Location = new System.Drawing.Point(353, 6);
            this.Button_search_all.Name = "Button_search_all";
            this.Button_search_all.Size = new System.Drawing.Size(75, 22);
            this.Button_search_all.TabIndex = 4;
            this.Button_search_all.Text = "전체보기";
            this.Button_search_all.Click += new System.EventHandler(this.Button_search_all_Click);
            // 
            // Panel_wait
            // 
            this.Panel_wait.Appearance.BackColor = System.Drawing.Color.White;
            this.Panel_wait.Appearance.Options.UseBackColor = true;
            this.Panel_wait.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.Panel_wait.Location = new System.Drawing.Point(216, 103);
            this.Panel_wait.Name = "Panel_wait";
            this.Panel_wait.Size = new System.Drawing.Size(256, 56);
            this.Panel_wait.TabIndex = 137;
            this.Panel_wait.Visible = false;
            this.Panel_wait.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_wait_Paint);
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 495);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.status,
            this.Bar_all,
            this.Bar_now});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(876, 18);
            this.statusBar1.SizingGrip = false;
            this.statusBar1.TabIndex = 138;
            this.statusBar1.Text = "statusBar1";
            // 
            // status
            // 
            this.status.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.status.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.status.MinWidth = 100;
            this.status.Name = "status";
            this.status.Width = 616;
            // 
            // Bar_all
            // 
            this.Bar_all.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.Bar_all.MinWidth = 130;
            this.Bar_all.Name = "Bar_all";
            this.Bar_all.Width = 130;
            // 
            // Bar_now
            // 
            this.Bar_now.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.Bar_now.MinWidth = 130;
            this.Bar_now.Name = "Bar_now";
            this.Bar_now.Width = 130;
            // 
            // gridMain
            // 
            this.gridMain.ContextMenuStrip = this.Menu;
            this.gridMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMain.Location = new System.Drawing.Point(0, 74);
            this.gridMain.LookAndFeel.SkinName = "VS2010";
            this.gridMain.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridMain.MainView = this.gviewMain;
            this.gridMain.Name = "gridMain";
            this.gridMain.Size = new System.Drawing.Size(876, 421);
            this.gridMain.TabIndex = 149;
            this.gridMain.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gviewMain});
            this.gridMain.DoubleClick += new System.EventHandler(this.Menuitem_fix_Click);
            // 
            // Menu
            // 
            this.Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menuitem_insert,
            this.Menuitem_fix,
            this.Menuitem_delete});
            this.Menu.Name = "Menu";
            this.Menu.Size = new System.Drawing.Size(116, 70);
            // 
            // Menuitem_insert
            // 
            this.Menuitem_insert.Name = "Menuitem_insert";
            this.Menuitem_insert.Size = new System.Drawing.Size(115, 22);
            this.Menuitem_insert.Text = "등록(&I)";
            this.Menuitem_insert.Click += new System.EventHandler(this.Menuitem_insert_Click);
            // 
            // Menuitem_fix
            // 
            this.Menuitem_fix.Name = "Menuitem_fix";
            this.Menuitem_fix.Size = new System.Drawing.Size(115, 22);
            this.Menuitem_fix.Text = "수정(&R)";
            this.Menuitem_fix.Click += new System.EventHandler(this.Menuitem_fix_Click);
            // 
            // Menuitem_delete
            // 
            this.Menuitem_delete.Name = "Menuitem_delete";
            this.Menuitem_delete.Size = new System.Drawing.Size(115, 22);
            this.Menuitem_delete.Text = "삭제(&D)";
            this.Menuitem_delete.Click += new System.EventHandler(this.Menuitem_del_Click);
            // 
            // gviewMain
            // 
            this.gviewMain.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.gviewMain.GridControl = this.gridMain;
            this.gviewMain.IndicatorWidth = 23;
            this.gviewMain.Name = "gviewMain";
            this.gviewMain.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gviewMain.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gviewMain.OptionsBehavior.Editable = false;
            this.gviewMain.OptionsCustomization.AllowQuickHideColumns = false;
            this.gviewMain.OptionsMenu.EnableColumnMenu = false;
            this.gviewMain.OptionsMenu.EnableFooterMenu = false;
            this.gviewMain.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            this.gviewMain.OptionsMenu.ShowAutoFilterRowItem = false;
            this.gviewMain.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gviewMain.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gviewMain.OptionsMenu.ShowSplitItem = false;
            this.gviewMain.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gviewMain.OptionsView.ShowGroupPanel = false;
            this.gviewMain.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gviewMain_CustomColumnDisplayText);
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // barManager1
            // 
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar3});
            this.barManager1.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("popupProduct", new System.Guid("eb9c560d-4163-4df4-9543-6da77f1093cb"))});
            this.barManager1.DockControls.Add(this.barDockControl1);
            this.barManager1.DockControls.Add(this.barDockControl2);
            this.barManager1.DockControls.Add(this.barDockControl3);
            this.barManager1.DockControls.Add(this.barDockControl4);
            this.barManager1.Form = this;
            this.barManager1.Images = this.imageList1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.BarButtonPreview,
            this.BarButtonReflash,
            this.BarButtonView,
            this.BarButtonAdd,
            this.BarButtonModify,
            this.BarButtonDelete,
            this.BarButtonBox,
            this.Context_view,
            this.btnNew,
            this.btnSame,
            this.BarButtonExcel,
            this.BarButtonWidth,
            this.BarButtonBarcode});
            this.barManager1.MainMenu = this.bar3;
            this.barManager1.MaxItemId = 24;
            // 
            // bar3
            // 
            this.bar3.BarName = "Main menu";
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar3.FloatLocation = new System.Drawing.Point(48, 194);
            this.bar3.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonAdd),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonModify),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonBox),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonPreview, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonReflash, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonView),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonExcel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonBarcode)});
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Main menu";
            // 
            // BarButtonAdd
            // 
            this.BarButtonAdd.Caption = "추가";
            this.BarButtonAdd.DropDownControl = this.popupProduct;
            this.BarButtonAdd.Id = 12;
            this.BarButtonAdd.ImageIndex = 2;
            this.BarButtonAdd.Name = "BarButtonAdd";
            this.BarButtonAdd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonAdd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonAdd_ItemClick);
            // 
            // popupProduct
            // 
            this.popupProduct.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSame)});
            this.popupProduct.Manager = this.barManager1;
            this.popupProduct.Name = "popupProduct";
            // 
            // btnNew
            // 
            this.btnNew.Caption = "신규 품목 추가";
            this.btnNew.CategoryGuid = new System.Guid("eb9c560d-4163-4df4-9543-6da77f1093cb");
            this.btnNew.Id = 18;
            this.btnNew.Name = "btnNew";
            this.btnNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem2_Click);
            // 
            // btnSame
            // 
            this.btnSame.Caption = "같은 품목의 규격 추가";
            this.btnSame.CategoryGuid = new System.Guid("eb9c560d-4163-4df4-9543-6da77f1093cb");
            this.btnSame.Id = 19;
            this.btnSame.Name = "btnSame";
            this.btnSame.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuItem3_Click);
            // 
            // BarButtonModify
            // 
            this.BarButtonModify.Caption = "수정";
            this.BarButtonModify.Id = 13;
            this.BarButtonModify.ImageIndex = 3;
            this.BarButtonModify.Name = "BarButtonModify";
            this.BarButtonModify.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonModify.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonModify_ItemClick);
            // 
            // BarButtonDelete
            // 
            this.BarButtonDelete.Caption = "삭제";
            this.BarButtonDelete.Id = 14;
            this.BarButtonDelete.ImageIndex = 1;
            this.BarButtonDelete.Name = "BarButtonDelete";
            this.BarButtonDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonDelete_ItemClick);
            // 
            // BarButtonBox
            // 
            this.BarButtonBox.Caption = "구성상품";
            this.BarButtonBox.Id = 15;
            this.BarButtonBox.ImageIndex = 0;
            this.BarButtonBox.Name = "BarButtonBox";
            this.BarButtonBox.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonBox.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInMenus;
            this.BarButtonBox.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonBox_ItemClick);
            // 
            // BarButtonPreview
            // 
            this.BarButtonPreview.Caption = "미리보기";
            this.BarButtonPreview.Id = 0;
            this.BarButtonPreview.ImageIndex = 4;
            this.BarButtonPreview.Name = "BarButtonPreview";
            this.BarButtonPreview.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonPreview.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonPreview_ItemClick);
            // 
            // BarButtonReflash
            // 
            this.BarButtonReflash.Caption = "새로고침";
            this.BarButtonReflash.Id = 1;
            this.BarButtonReflash.ImageIndex = 5;
            this.BarButtonReflash.Name = "BarButtonReflash";
            this.BarButtonReflash.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonReflash.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonReflash_ItemClick);
            // 
            // BarButtonView
            // 
            this.BarButtonView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.BarButtonView.Caption = "표시항목";
            this.BarButtonView.DropDownControl = this.popupView;
            this.BarButtonView.Id = 4;
            this.BarButtonView.ImageIndex = 6;
            this.BarButtonView.Name = "BarButtonView";
            this.BarButtonView.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonView_ItemClick);
            // 
            // popupView
            // 
            this.popupView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.BarButtonWidth),
            new DevExpress.XtraBars.LinkPersistInfo(this.Context_view)});
            this.popupView.Manager = this.barManager1;
            this.popupView.Name = "popupView";
            // 
            // BarButtonWidth
            // 
            this.BarButtonWidth.Caption = "자동조절(F3)";
            this.BarButtonWidth.Id = 22;
            this.BarButtonWidth.Name = "BarButtonWidth";
            this.BarButtonWidth.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonWidth_ItemClick);
            // 
            // Context_view
            // 
            this.Context_view.Caption = "표시항목";
            this.Context_view.Id = 16;
            this.Context_view.Name = "Context_view";
            // 
            // BarButtonExcel
            // 
            this.BarButtonExcel.Caption = "엑셀입력";
            this.BarButtonExcel.Id = 21;
            this.BarButtonExcel.ImageIndex = 7;
            this.BarButtonExcel.Name = "BarButtonExcel";
            this.BarButtonExcel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInMenus;
            this.BarButtonExcel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonExcel_ItemClick);
            // 
            // BarButtonBarcode
            // 
            this.BarButtonBarcode.Caption = "바코드출력";
            this.BarButtonBarcode.Id = 23;
            this.BarButtonBarcode.ImageIndex = 8;
            this.BarButtonBarcode.Name = "BarButtonBarcode";
            this.BarButtonBarcode.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.BarButtonBarcode.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInMenus;
            this.BarButtonBarcode.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BarButtonBarcode_ItemClick);
            // 
            // barDockControl1
            // 
            this.barDockControl1.CausesValidation = false;
            this.barDockControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControl1.Location = new System.Drawing.Point(0, 0);
            this.barDockControl1.Size = new System.Drawing.Size(876, 40);
            // 
            // barDockControl2
            // 
            this.barDockControl2.CausesValidation = false;
            this.barDockControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControl2.Location = new System.Drawing.Point(0, 513);
            this.barDockControl2.Size = new System.Drawing.Size(876, 0);
            // 
            // barDockControl3
            // 
            this.barDockControl3.CausesValidation = false;
            this.barDockControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControl3.Location = new System.Drawing.Point(0, 40);
            this.barDockControl3.Size = new System.Drawing.Size(0, 473);
            // 
            // barDockControl4
            // 
            this.barDockControl4.CausesValidation = false;
            this.barDockControl4.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControl4.Location = new System.Drawing.Point(876, 40);
            this.barDockControl4.Size = new System.Drawing.Size(0, 473);
            // 
            // printProduct
            // 
            this.printProduct.Links.AddRange(new object[] {
            this.printLink});
            // 
            // printLink
            // 
            this.printLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printLink.ImageCollection.ImageStream")));
            this.printLink.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.printLink.PrintingSystem = this.printProduct;
            this.printLink.PrintingSystemBase = this.printProduct;
            // 
            // btnContextSearch
            // 
            this.btnContextSearch.AllowFocus = false;
            this.btnContextSearch.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btnContextSearch.Appearance.ForeColor = System.Drawing.Color.Black;
            this.btnContextSearch.Appearance.Options.UseFont = true;
            this.btnContextSearch.Appearance.Options.UseForeColor = true;
            this.btnContextSearch.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.btnContextSearch.Image = global::selvalin.Properties.Resources.context_search;
            this.btnContextSearch.Location = new System.Drawing.Point(0, 74);
            this.btnContextSearch.Name = "btnContextSearch";
            this.btnContextSearch.Size = new System.Drawing.Size(24, 23);
            this.btnContextSearch.TabIndex = 211;
            this.btnContextSearch.Click += new System.EventHandler(this.Button_context_search_Click);
            // 
            // INPUTBASIC
            // 
            this.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.Appearance.Options.UseFont = true;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(876, 513);
            this.Controls.Add(this.btnContextSearch);
            this.Controls.Add(this.Listbox_office);
            this.Controls.Add(this.gridMain);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.Panel_wait);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barDockControl3);
            this.Controls.Add(this.barDockControl4);
            this.Controls.Add(this.barDockControl2);
            this.Controls.Add(this.barDockControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "INPUTBASIC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "INPUTBASIC";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.INPUTBASIC_Closing);
            this.Load += new System.EventHandler(this.INPUTBASIC_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.INPUTBASIC_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.INPUTBASIC_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.Textbox_search.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Panel_wait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar_all)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Bar_now)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMain)).EndInit();
            this.Menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gviewMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.printLink.ImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
		//리스트 뷰 항목체크
		private void ColumnGetVisible()
		{
        
            // Applies stored visibility to the grid by index. Menu item i, grid column i and
            // config row i must be in the same order, which Fill_listview guarantees by building
            // all three from the same rows.
            DevExpress.XtraBars.BarCheckItem preference;
            for (int i = 0; i < this.Context_view.LinksPersistInfo.Count; i++)
            {
                preference = this.Context_view.LinksPersistInfo[i].Item as DevExpress.XtraBars.BarCheckItem;

                // For example, visible "3" puts column i at display position 3, and "-1" hides it.
                // A non-numeric value throws to the caller.
                this.gviewMain.Columns[i].VisibleIndex = Convert.ToInt32(ds.Tables[type].Rows[i]["visible"].ToString());
            }
		}
		//리스트 뷰 항목체크
		private void ColumnSetVisible()
		{
            // The reverse of ColumnGetVisible. For each config row it stores the column's current
            // display position when the matching menu item is checked, and -1 when it is not.
            DevExpress.XtraBars.BarCheckItem preference;
            for (int i = 0; i < ds.Tables[type].Rows.Count; i++)
            {
                preference = this.Context_view.LinksPersistInfo[i].Item as DevExpress.XtraBars.BarCheckItem;

                if (preference.Checked)
                    ds.Tables[type].Rows[i]["visible"] = this.gviewMain.Columns[i].VisibleIndex;
                else
                    ds.Tables[type].Rows[i]["visible"] = -1;
            }
		}
		//모든 항목 표시
		private void fill_data()
		{
			// Binds the latest dt to the grid and restores focus. Grid column i is bound to dt
			// column i+1, so dt column 0 is never shown. Column 0 is the key that the edit and
			// delete paths read through GetFocusedDataRow()[0].
			try
			{
				Button_search.Enabled = false;
				//리스트뷰 초기화
				Int32 intCount=0;
				//--------------- 상단표시줄의 현제 항목 정보 표시
					
				Bar_now.Text = Dbconn.com_clong(dt.Rows.Count.ToString(),true) +" 항목표시";

                // The loop runs once per config row. If dt has fewer than rows+1 columns, the
                // index throws; the catch logs it and the grid keeps its previous binding.
                for (int i = 0; i < ds.Tables[type].Rows.Count; i++)
                    this.gviewMain.Columns[i].FieldName = dt.Columns[i + 1].ColumnName;
                this.gridMain.DataSource = dt;
				//--------------- 리스트뷰에 출력
				//해당 환경설정 타입으로 화면에 리스트뷰 그리는 부분
				ColumnGetVisible();
				// The remembered row is clamped to the last row. Example: intSelectNum 12 with 10
				// data rows focuses row 9.
				if(intSelectNum >0)
				{
                    if (intSelectNum > this.gviewMain.DataRowCount - 1)
                        this.gviewMain.FocusedRowHandle = this.gviewMain.DataRowCount - 1;
                    else
                        this.gviewMain.FocusedRowHandle = intSelectNum;
                }
				
			}
			catch(Exception r)
			{
				exception(r.ToString());
			}
			
			// This line is outside the try, so the search button is re-enabled even when binding
			// failed.
			Button_search.Enabled = true;
		}
		//기초자료 폼 수정
		private void product_fix()
		{
			// Opens the product editor filled from the focused row's column 0 key.
			// Menuitem_fix_Click checks that a row is focused before calling. On OK the search is
			// re-run so the grid shows the change.
			try
			{
				INPUTPRODUCT input_PRODUCT = new INPUTPRODUCT(this.Dbconn,lang);
				
				input_PRODUCT.update_fill(Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()));
				input_PRODUCT.ShowDialog(this);
				if(input_PRODUCT.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
				input_PRODUCT.Dispose();
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//기초자료 폼 수정
		private void office_fix()
		{
			try
			{
				// The client, user, department, bank, card and in/out editors below follow the
				// same pattern: load by the Int32 key in column 0, show modally, and search again
				// on OK.
				INPUTOFFICE input_OFFICE = new INPUTOFFICE(this.Dbconn);
				
				input_OFFICE.update_fill(Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()));
				input_OFFICE.ShowDialog(this);
				if(input_OFFICE.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//기초자료 폼 수정
		private void user_fix()
		{
			try
			{
				INPUTUSER input_USER = new INPUTUSER(this.Dbconn);
				
				input_USER.update_fill(Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()));
				input_USER.ShowDialog(this);
				if(input_USER.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//기초자료 폼 수정
		private void upart_fix()
		{
			try
			{
				INPUTUPART input_UPART = new INPUTUPART(this.Dbconn);
				
				input_UPART.update_fill(Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()));
				input_UPART.ShowDialog(this);
				if(input_UPART.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//기초자료 폼 수정
		private void bank_fix()
		{
			try
			{
				INPUTBANK input_BANK = new INPUTBANK(this.Dbconn);
				
				input_BANK.update_fill(Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()));
				input_BANK.ShowDialog(this);
				if(input_BANK.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//기초자료 폼 수정
		private void card_fix()
		{
			try
			{
				INPUTCARD input_CARD = new INPUTCARD(this.Dbconn);
				
				input_CARD.update_fill(Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()));
				input_CARD.ShowDialog(this);
				if(input_CARD.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//기초자료 폼 수정
		private void inout_fix()
		{
			try
			{
                INPUTINOUT input_INOUT = new INPUTINOUT(Dbconn);
				
                input_INOUT.update_fill(Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()));
                input_INOUT.ShowDialog(this);
				if(input_INOUT.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//상품분류 수정창 호출
		private void cate_fix()
		{
			try
			{
                INPUTPPART input_CATE = new INPUTPPART(this.Dbconn);

                // Category and theme editors take their key through Dbconn.ConvertInt64 and are
                // loaded with update_setting rather than update_fill.
                input_CATE.update_setting(this.Dbconn.ConvertInt64(this.gviewMain.GetFocusedDataRow()[0].ToString()));
				input_CATE.ShowDialog(this);
				if(input_CATE.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//테마상품 수정창 호출
		private void tema_fix()
		{
			try
			{
                INPUTTEMA input_TEMA = new INPUTTEMA(this.Dbconn);

                input_TEMA.update_setting(this.Dbconn.ConvertInt64(this.gviewMain.GetFocusedDataRow()[0].ToString()));
				input_TEMA.ShowDialog(this);
				if(input_TEMA.DialogResult==DialogResult.OK)
					Button_search_Click(new object(), new System.EventArgs());
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
        //마진율 정보 수정창 호출
        private void m_group_fix()
        {
            try
            {
                INPUT_M_GROUP input_MGROUP = new INPUT_M_GROUP(this.Dbconn);

                input_MGROUP.update_setting(this.Dbconn.ConvertInt64(this.gviewMain.GetFocusedDataRow()[0].ToString()));
                input_MGROUP.ShowDialog(this);
                if (input_MGROUP.DialogResult == DialogResult.OK)
                    Button_search_Click(new object(), new System.EventArgs());

            }
            catch (Exception f)
            {
                exception(f.ToString());
            }
        }
        //상품분류별 마진 수정창 호출
        private void m_cate_fix()
        {
            try
            {
                // The current type is passed so INPUT_M_CATE knows which margin list it edits.
                // m_tcate_fix runs the same code, and only type differs.
                INPUT_M_CATE input_MCATE = new INPUT_M_CATE(this.Dbconn, this.type);

                input_MCATE.update_setting(this.Dbconn.ConvertInt64(this.gviewMain.GetFocusedDataRow()[0].ToString()));
                input_MCATE.ShowDialog(this);
                if (input_MCATE.DialogResult == DialogResult.OK)
                    Button_search_Click(new object(), new System.EventArgs());
                input_MCATE.Dispose();
            }
            catch (Exception f)
            {
                exception(f.ToString());
            }
        }
        //테마별 마진 수정창 호출
        private void m_tcate_fix()
        {
            try
            {
                INPUT_M_CATE input_MCATE = new INPUT_M_CATE(this.Dbconn, this.type);

                input_MCATE.update_setting(this.Dbconn.ConvertInt64(this.gviewMain.GetFocusedDataRow()[0].ToString()));
                input_MCATE.ShowDialog(this);
                if (input_MCATE.DialogResult == DialogResult.OK)
                    Button_search_Click(new object(), new System.EventArgs());
                input_MCATE.Dispose();
            }
            catch (Exception f)
            {
                exception(f.ToString());
            }
        }
        //공제항목명 수정창 호출
        private void attr_ded_fix()
        {
            try
            {
                // Opened in "deduct_attr_update" mode with the focused key. attr_rec_fix uses
                // "recv_attr_update" with the same remaining arguments.
                INPUTEmpAttr emp_attr = new INPUTEmpAttr(this.Main,this.Dbconn, "deduct_attr_update",
                    System.Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()), -1, "", "");
                
                emp_attr.ShowDialog(this);
                if (emp_attr.DialogResult == DialogResult.OK)
                    Button_search_Click(new object(), new System.EventArgs());
                emp_attr.Dispose();
            }
            catch (Exception f)
            {
                exception(f.ToString());
            }
        }
        //수당항목명 수정창 호출
        private void attr_rec_fix()
        {
            try
            {
                INPUTEmpAttr emp_attr = new INPUTEmpAttr(this.Main, 
                    this.Dbconn, "recv_attr_update", System.Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()), -1, "", "");

                emp_attr.ShowDialog(this);
                if (emp_attr.DialogResult == DialogResult.OK)
                    Button_search_Click(new object(), new System.EventArgs());
                emp_attr.Dispose();

            }
            catch (Exception f)
            {
                exception(f.ToString());
            }
        }
		//기초자료 폼 삭제
		private void del_data(string name,int number)
		{
			try
			{
                //기초자료 해당항목 삭제 메서드
                if (number != -1)
                {
                    Dbconn.Db_basic_delete(name, number, type);
                }
                else
                {
                    MessageBox.Show("대상을 선택해 주세요.");
                }
			}
			catch(Exception g)
			{
				exception(g.ToString());
			}
		}
		//반올림 함수
		private string Roundup(string value,int digits)
		{
			//리턴값
			string ret_value="";
			try
			{
				double dbvalue = Convert.ToDouble(value);
				int sign = Math.Sign(dbvalue);
				double move = Math.Pow(10,digits);
				double dbres = Math.Floor(Math.Abs(dbvalue) * move+0.5);
				double dbret = sign * dbres / move;
				ret_value = dbret.ToString();
			}
			catch
			{
				return value;
			}
			return ret_value;
		}
		//올림 함수
		private string Mathup(string value,int digits)
		{
			//리턴값
			string ret_value="";
			try
			{
				double dbvalue = Convert.ToDouble(value);
				int sign = Math.Sign(dbvalue);
				double move = Math.Pow(10,digits);
				double dbres = Math.Floor(Math.Abs(dbvalue) * move+0.9);
				double dbret = sign * dbres / move;
				ret_value = dbret.ToString();
			}
			catch
			{
				return value;
			}
			return ret_value;
		}
		//환경 설정 xml 파일 불러오기
		private void xml_load()
		{
			// Streams probe.xml and, for each known element name, steps to the next node and takes
			// its Value. An empty or self-closing element hands the following node's value, often
			// "", to the matching branch.
			try
			{
                // The five slots hold, in order, first, second, third, force and fifth.
                check = new string[5];
				//환경 설정 파일 열어서
				XmlTextReader textReader = new XmlTextReader(Application.StartupPath.ToString()+"\\probe.xml");
				// A null resolver stops the reader from fetching external DTDs or entities named
				// in the file.
				textReader.XmlResolver = null;
				//데이터 추출 루프
				while(textReader.Read())
				{
					//현제 노드가 엘리먼트 이면
					if(textReader.NodeType == XmlNodeType.Element)
					{
						//데이터를 트리비 항목으로 구분
						if (textReader.Name == "first")
						{
							// Read moves from the start tag to its child text node, whose Value is
							// the element's text.
							textReader.Read();
							
							check[0]=textReader.Value;
						}
						else if(textReader.Name =="second")
						{
							textReader.Read();
							check[1]=textReader.Value;
						}
						else if(textReader.Name =="third")
						{
							textReader.Read();
							check[2]=textReader.Value;
						}
						else if(textReader.Name =="force")
						{
							textReader.Read();
							check[3]=textReader.Value;
						}
                        else if (textReader.Name == "fifth")
                        {
                            textReader.Read();
                            //금액 문자 옵션 플래그
                            check[4] = textReader.Value;
                        }
                        else if (textReader.Name == "preview")
                        {
                            textReader.Read();
                            // Convert.ToBoolean accepts only "True" or "False" in any case. Other
                            // text throws, which ends the read at this point, and the remaining
                            // options keep their defaults.
                            preview=Convert.ToBoolean(textReader.Value);
                        }
                        else if (textReader.Name == "dot_unit")
                        {
              
                            textReader.Read();
                            // Blank values are skipped, so these settings keep their defaults of
                            // 0. search_lang then becomes the lang passed to INPUTPRODUCT.
                            if (textReader.Value.ToString().Trim() != "")
                                u_num = Convert.ToInt32(textReader.Value.ToString());
                        }
                        else if (textReader.Name == "dot_price")
                        {
                            textReader.Read();
                            if (textReader.Value.ToString().Trim() != "")
                                p_num = Convert.ToInt32(textReader.Value.ToString());
                        }
                        else if (textReader.Name == "dot_process_unit")
                        {
                            textReader.Read();
                            if (textReader.Value.ToString().Trim() != "")
                                u_pro = Convert.ToInt32(textReader.Value.ToString());
                        }
                        else if (textReader.Name == "dot_process_price")
                        {
                            textReader.Read();
                            if (textReader.Value.Trim() != "")
                                p_pro = Convert.ToInt32(textReader.Value.ToString());
                        }
                        else if (textReader.Name == "search_lang")
                        {
                            textReader.Read();
                            if (textReader.Value.Trim() != "")
                                lang = Convert.ToInt32(textReader.Value);
                        }
					}
				}
				//파일 닫기
				textReader.Close();
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		//	출력 문서 바인딩
        
		private void print_fill()
		{
			//구분에 따라서 서식파일 호출하여 인쇄
			try
			{
                // Nothing is printed unless a row is focused, even though the whole grid is
                // printed.
                if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                {
                    // save_form runs first, so the current column layout and window size are
                    // written to config.xml before printing.
                    save_form();

                    printLink.ClearDocument();
                    printLink.Component = this.gridMain;

                    printLink.PageHeaderFooter = new PageHeaderFooter(
                        new PageHeaderArea(
                        new string[] {type, "", "[Date Printed]" },
                        new Font("굴림",12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))),
                            BrickAlignment.Center), new PageFooterArea(
                            new string[] { "", "[Page # of Pages #]", "" },
                        new Font("굴림",9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129))),
                            BrickAlignment.Far));

                    // The grid is handed to clsExcel before the preview or print dialog opens.
                    clsExcel.Get_GridControl = this.gridMain;
                    if(preview)
                        new Print_diagram(printProduct,type,false).ShowDialog(this);
                    else
                        printProduct.PrintDlg();
                }
                
            }
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
        
		//마진 율그룹정보 바인딩
		private void fill_m_group2()
		{
			try
			{
                // Rebinds dt as it stands, without the column-name mapping or visibility pass that
                // fill_data performs.
                this.gridMain.DataSource = this.dt;
			}
			catch(Exception g)
			{
				exception(g.ToString());
			}
		}
		//상품 분류별 마진 정보 바인딩
		private void fill_m_cate2()
		{
			try
			{
                this.gridMain.DataSource = this.dt;
			}
			catch(Exception g)
			{
				exception(g.ToString());
			}
		}
		//테마 분류별 마진 정보 바인딩
		private void fill_m_tcate2()
		{
			try
			{
                this.gridMain.DataSource = this.dt;
			}
			catch(Exception g)
			{
				exception(g.ToString());
			}
		}

		//마진정보 데이터 채우기
		private void just_fill()
		{
			//데이터 갱신
			try
			{
				// Centers the 280-px-wide slot for the wait panel. Example: a form width of 880
				// puts it at x=(880-280)/2=300; widths under 280 pin it at x=10.
				if(this.Size.Width < 280)
					Panel_wait.Location = new Point(10, Panel_wait.Location.Y);
				else
					Panel_wait.Location = new Point((this.Size.Width - 280)/2, Panel_wait.Location.Y);
				
				Panel_wait.Show();
				// Main.running is true while the data loads. It is set back to false after the
				// try, so an error cannot leave it set.
				Main.running=true;
				
				this.Cursor=Cursors.WaitCursor;
				gridMain.Cursor=Cursors.WaitCursor;
				fill_data();
			}
			catch(Exception a)
			{
				exception(a.ToString());
			}
			Panel_wait.Hide();
			gridMain.Cursor=Cursors.Arrow;
			this.Cursor=Cursors.Arrow;
				
			Main.running=false;
		}
		//현재 폼의 사이즈 정보 저장
		private void save_form()
		{
			try
			{
				//값 형
				int article=0;

				ds.Clear();

				ds.ReadXml(Application.StartupPath+"\\config.xml");

				// Local copy of type, holding the text before the first comma; it hides the field
				// for the rest of the method.
				string type = this.type.Split(',')[0];

				for(int ac = 0;ac<this.ds.Tables["form"].Rows.Count;ac++)
				{
					if(this.ds.Tables["form"].Rows[ac]["name"].ToString()==type)
					{
						this.ds.Tables["form"].Rows[ac]["width"]=this.Width.ToString();
						this.ds.Tables["form"].Rows[ac]["height"]=this.Height.ToString();
						this.ds.Tables["form"].Rows[ac]["x"]=this.Left.ToString();
						this.ds.Tables["form"].Rows[ac]["y"]=this.Top.ToString();
                        
                        // The strings "Normal", "Max" and "Mini" are the ones INPUTBASIC_Load
                        // switches on when restoring the window.
                        if(this.WindowState==FormWindowState.Normal)
						{
							this.ds.Tables["form"].Rows[ac]["state"]="Normal";
						}
						else if(this.WindowState==FormWindowState.Maximized) 
							this.ds.Tables["form"].Rows[ac]["state"]="Max";
						else if(this.WindowState==FormWindowState.Minimized) 
							this.ds.Tables["form"].Rows[ac]["state"]="Mini";
						break;
					}
				}
				//환경설정 파일에서 해당 타입의 모든 레코드 가져오기
				//기초자료 표시항목 루프
				
				for(int g = 0;g<this.Context_view.LinksPersistInfo.Count;g++)
				{
					//환경설정 파일의 항목과 표시항목과 동일한지 체크하여
					//해당 항목의 표시속성 체크한 부분에 따라 화면에서 가져온 속성값 기록
					for(int f = 0;f<ds.Tables[type].Rows.Count;f++)
					{
						if(this.Context_view.LinksPersistInfo[g].Item.Caption==ds.Tables[type].Rows[f]["item"].ToString())
						{
                            if (((BarCheckItem)this.Context_view.LinksPersistInfo[g].Item).Checked)
                            {
                                this.ds.Tables[type].Rows[f]["visible"] = this.gviewMain.Columns[g].VisibleIndex;
                                this.ds.Tables[type].Rows[f]["width"] = gviewMain.Columns[g].Width;
                                
                                article++;
                            }
                            else
								this.ds.Tables[type].Rows[f]["visible"]="-1";
							//반복문 종료
							break;
						}
					}
				}
				// WriteSchema embeds the schema, so the next ReadXml gets the same tables and
				// column types back.
				this.ds.WriteXml(Application.StartupPath+"\\config.xml",XmlWriteMode.WriteSchema);

			}
			catch(Exception e)
			{
				exception(e.ToString());
			}
		}
		//------------------------이벤트 핸들러------------------------

		private void Listbox_office_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// A click on an item hides the list and searches with the text that
				// SelectedValueChanged has already copied into the box.
				if(Listbox_office.SelectedItem!=null)
				{
						if(Listbox_office.Visible)
							Listbox_office.Visible=false;
						//기초자료 불러오기
						Button_search_Click(sender,e);
				}
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		private void Listbox_office_SelectedValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(Listbox_office.SelectedIndex!=-1)
				{
					// Selecting all means the next keystroke in the box replaces the suggestion
					// instead of appending to it.
					Textbox_search.Text=Listbox_office.SelectedItem.ToString();
					Textbox_search.SelectAll();
				}
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		private void Listbox_office_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				if(Listbox_office.SelectedIndex !=-1)
				{
					// Enter commits the highlighted name and searches. Up on the first item hands
					// focus back to the text box. With nothing selected, focus returns to the box
					// and the list hides.
					if(e.KeyCode==Keys.Return)
					{
						Textbox_search.Text=Listbox_office.SelectedItem.ToString();
						//리스트 선택
						Listbox_office.Visible=false;
						//기초자료 불러오기
						Button_search_Click(sender,e);
					}
					else if(e.KeyCode == Keys.Up && Listbox_office.SelectedItem==Listbox_office.Items[0])
					{
						Textbox_search.Focus();
						Textbox_search.SelectAll();
					}
				}
				else
				{	
					Textbox_search.Focus();
					Listbox_office.Visible=false;
				}
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		private void Listbox_office_Leave(object sender, System.EventArgs e)
		{
		
			try
			{
				// These two Leave handlers hide the list only when focus moves outside the
				// box-and-list pair, so moving between the two keeps it open.
				if(!Textbox_search.Focused)
					Listbox_office.Visible=false;
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		private void Textbox_search_Leave(object sender, System.EventArgs e)
		{
			try
			{
			
				if(!Listbox_office.Focused)
				{
					if(Listbox_office.Visible)
					Listbox_office.Visible=false;
				}
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		private void Textbox_search_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
                // Keys.ProcessKey arrives while the input method is composing a character.
                // Skipping it keeps the list from being queried mid-composition.
                if (e.KeyCode == Keys.ProcessKey)
                    return;

				// Only these six types have a quick search. For every other type, the search box
				// reacts to Enter alone.
				if(type =="상품등록" || type =="부서별사원등록" || type =="거래처등록" || type=="자사은행계좌등록" || type=="신용카드등록" || type=="입출금항목등록" )
				{
					// Up enters the list only when it is already showing. Down always moves focus
					// into the list and selects its first item.
					if(e.KeyCode==Keys.Up)
					{
						if(Listbox_office.Visible)
						{
							Listbox_office.Focus();
							if(Listbox_office.Items.Count !=0)
								Listbox_office.SelectedItem=Listbox_office.Items[0];
						}
					}
					else if(e.KeyCode==Keys.Down)
					{
						Listbox_office.Focus();
						if(Listbox_office.Items.Count !=0)
							Listbox_office.SelectedItem=Listbox_office.Items[0];
					}
					else if(e.KeyCode==Keys.Return)
					{
						Listbox_office.Visible=false;
						//기초자료 불러오기
						Button_search_Click(sender,e);
					}
					else
					{
						try
						{
							//리스트 초기화
							Listbox_office.Items.Clear();
							if(Textbox_search.Text.Trim() !="")
							{	
								// This local dt hides the field, so quick-search results fill only
								// the drop-down list and never replace the grid's table.
								DataTable dt = new DataTable("aaa");
								//상품 검색일땐
								if(type =="상품등록")
									dt = Dbconn.quick_search_product(Textbox_search.Text);
								else if(type =="부서별사원등록")
									dt = Dbconn.quick_search_user(Textbox_search.Text);
								else if(type =="거래처등록")
									dt = Dbconn.quick_search_office(Textbox_search.Text,"",2);
								else if(type =="자사은행계좌등록")
									dt = Dbconn.quick_search_bank(Textbox_search.Text);
								else if(type =="신용카드등록")
									dt = Dbconn.quick_search_card(Textbox_search.Text);
								else if(type =="입출금항목등록")
									dt = Dbconn.quick_search_iuname(Textbox_search.Text);
							
								if(dt.Rows.Count!=0)
								{
									for(int j=0;j < dt.Rows.Count;j++)
									{
										// Each result row must have a "name" column; its value
										// becomes one list entry.
										Listbox_office.Items.Add(dt.Rows[j]["name"]);
									}
								}
								// The list is shown even when no row matched, as an empty box
								// under the search field.
								Listbox_office.Visible=true;
							}
							else
							{
								if(Listbox_office.Visible)
									Listbox_office.Visible=false;
							}
						}
						catch(Exception f)
						{
							exception(f.ToString());
						}
					}
				}
				else
				{
					if(e.KeyCode==Keys.Return)
						//기초자료 불러오기
						Button_search_Click(sender,e);
				}
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}
		private void Listview_main_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            // Delete, Enter and Insert map to the delete, edit and insert handlers.
            if (e.KeyCode == Keys.Delete)
                Menuitem_del_Click(sender, e);
            else if (e.KeyCode == Keys.Return)
                Menuitem_fix_Click(sender, e);
            else if (e.KeyCode == Keys.Insert)
                Menuitem_insert_Click(sender, e);
		}
		private void Panel_wait_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draws two fixed lines of text at x=50, at y=10 and y=28, inside the wait panel.
			Brush aBrush = new SolidBrush(Color.Black);
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			e.Graphics.DrawString("자료를 불러오는 중입니다.",this.Font,aBrush,50.0F,10.0F);
			e.Graphics.DrawString("잠시만 기다려 주십시요...",this.Font,aBrush,50.0F,28.0F);
		}
		//검색 클릭 이벤트 핸들러
		public void Button_search_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(this.Size.Width < 280)
					Panel_wait.Location = new Point(10, Panel_wait.Location.Y);
				else
					Panel_wait.Location = new Point((this.Size.Width - 280)/2, Panel_wait.Location.Y);
				
				Panel_wait.Show();

				this.Cursor=Cursors.WaitCursor;
				gridMain.Cursor=Cursors.WaitCursor;
				
				//버튼 처리 분기
				if(type =="상품등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					// Blank or whitespace-only text is passed as ""; other text is passed trimmed.
					if(Textbox_search.Text.Trim() =="")
					{
					    dt=Dbconn.Db_basic_product("");
					}
					else
					{
						dt=Dbconn.Db_basic_product(Textbox_search.Text.Trim());
					}
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Products"),true)+" 항목";
				}
				else if(type =="부서등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					if(Textbox_search.Text.Trim() =="")
						dt=Dbconn.Db_basic_upart("");
					else
						dt=Dbconn.Db_basic_upart(Textbox_search.Text.Trim());
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Part"),true)+" 항목";
				}
				else if(type =="부서별사원등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					if(Textbox_search.Text.Trim() =="")
						dt=Dbconn.Db_basic_user("");
					else
						dt=Dbconn.Db_basic_user(Textbox_search.Text.Trim());
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Users"),true)+" 항목";
				}
				else if(type =="거래처등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					if(Textbox_search.Text.Trim() =="")
					{
						dt=Dbconn.Db_basic_office("");
					}
					else
					{
						dt=Dbconn.Db_basic_office(Textbox_search.Text.Trim());
					}
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Office"),true)+" 항목";
				}
				else if(type =="자사은행계좌등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					if(Textbox_search.Text.Trim() =="")
						dt=Dbconn.Db_basic_bank("");
					else
						dt=Dbconn.Db_basic_bank(Textbox_search.Text.Trim());
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Bank"),true)+" 항목";
				}
				else if(type =="신용카드등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					if(Textbox_search.Text.Trim() =="")
						dt=Dbconn.Db_basic_card("");
					else
						dt=Dbconn.Db_basic_card(Textbox_search.Text.Trim());
					
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Card"),true)+" 항목";
				}
				else if(type =="입출금항목등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					if(Textbox_search.Text.Trim() =="")
						dt=Dbconn.Db_basic_inout("");
					else
						dt=Dbconn.Db_basic_inout(Textbox_search.Text.Trim());
					
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Item"),true)+" 항목";
				}
				else if(type =="분류등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					if(Textbox_search.Text.Trim() =="")
						dt=Dbconn.Db_basic_cate2("");
					else
						dt=Dbconn.Db_basic_cate2(Textbox_search.Text.Trim());
					
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Category"),true)+" 항목";
				}
				else if(type =="테마등록")
				{
					if(this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
					if(Textbox_search.Text.Trim() =="")
						dt=Dbconn.Db_basic_tema2("");
					else
						dt=Dbconn.Db_basic_tema2(Textbox_search.Text.Trim());
					
					// 스테이터스 바 표시
					Bar_all.Text	="전체 "+Dbconn.com_clong(Dbconn.Db_basic_allcount("Tcategory"),true)+" 항목";
				}
                else if (type == "마진율그룹정보")
                {
                    if (this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
                    if (Textbox_search.Text.Trim() == "")
                        dt = Dbconn.Db_basic_m_group2("");
                    else
                        dt = Dbconn.Db_basic_m_group2(Textbox_search.Text.Trim());

                    // 스테이터스 바 표시
                    Bar_all.Text = "전체 " + Dbconn.com_clong(Dbconn.Db_basic_allcount("Margin_group"), true) + " 항목";
                }
                else if (type == "상품분류별마진정보")
                {
                    // The margin and pay-item branches do not touch Bar_all, so it keeps its
                    // previous text.
                    if (this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
                    if (Textbox_search.Text.Trim() == "")
                        dt = Dbconn.Db_basic_m_cate2("");
                    else
                        dt = Dbconn.Db_basic_m_cate2(Textbox_search.Text.Trim());
                }
                else if (type == "테마분류별마진정보")
                {
                    if (this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
                    if (Textbox_search.Text.Trim() == "")
                        dt = Dbconn.Db_basic_m_tcate2("");
                    else
                        dt = Dbconn.Db_basic_m_tcate2(Textbox_search.Text.Trim());
                }
                else if (type == "수당항목등록")
                {
                    if (this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
                    // Both pay-item lists use Db_EmpAttrList: "rec" for this list and "ded" for
                    // the next, each with false as the third argument.
                    if (Textbox_search.Text.Trim() == "")
                        dt = Dbconn.Db_EmpAttrList("rec", "",false);
                    else
                        dt = Dbconn.Db_EmpAttrList("rec", Textbox_search.Text.Trim(), false);
                }
                else if (type == "공제항목등록")
                {
                    if (this.Dbconn.Oledb_run())
                        Dbconn.Oledb_Open();
                    if (Textbox_search.Text.Trim() == "")
                        dt = Dbconn.Db_EmpAttrList("ded", "", false);
                    else
                        dt = Dbconn.Db_EmpAttrList("ded", Textbox_search.Text.Trim(), false);
                }
			}
			catch(Exception f)
			{
				this.exception(f.ToString());
			}

			try
			{
				// If this step throws, the panel and cursors are not reset here; fill_data catches
				// its own errors, though.
				fill_data();
				Panel_wait.Hide();
				gridMain.Cursor=Cursors.Arrow;
				this.Cursor=Cursors.Arrow;
			}
			catch(Exception f)
			{
				this.exception(f.ToString());
			}
		}
		/// <summary>
		/// Opens probe.chm at a keyword that depends on type. Several types share one keyword, and
		/// a type not listed opens nothing. F1 in INPUTBASIC_KeyDown calls this.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			if(type =="상품등록")
				Help.ShowHelp(this, Application.StartupPath+"\\probe.chm",HelpNavigator.KeywordIndex ,"상품등록");
			else if(type =="부서별사원등록")
				Help.ShowHelp(this, Application.StartupPath+"\\probe.chm",HelpNavigator.KeywordIndex ,"사원등록");
			else if(type =="거래처등록")
				Help.ShowHelp(this, Application.StartupPath+"\\probe.chm",HelpNavigator.KeywordIndex ,"거래처등록");
			else if(type =="자사은행계좌등록")
				Help.ShowHelp(this, Application.StartupPath+"\\probe.chm",HelpNavigator.KeywordIndex ,"은행계좌등록");
			else if(type =="신용카드등록")
				Help.ShowHelp(this, Application.StartupPath+"\\probe.chm",HelpNavigator.KeywordIndex ,"신용카드등록");
			else if(type =="입출금항목등록")
				Help.ShowHelp(this, Application.StartupPath+"\\probe.chm",HelpNavigator.KeywordIndex ,"입출금항목등록");
			else if(type =="분류등록")
				Help.ShowHelp(this, Application.StartupPath+"\\probe.chm",HelpNavigator.KeywordIndex ,"이지판매란");
			else if(type =="테마등록")
				Help.ShowHelp(this, Application.StartupPath+"\\probe.chm",HelpNavigator.KeywordIndex ,"이지판매란");
            else if (type == "마진율그룹정보")
                Help.ShowHelp(this, Application.StartupPath + "\\probe.chm", HelpNavigator.KeywordIndex, "이지판매란");
            else if (type == "상품분류별마진정보")
                Help.ShowHelp(this, Application.StartupPath + "\\probe.chm", HelpNavigator.KeywordIndex, "이지판매란");
            else if (type == "테마분류별마진정보")
                Help.ShowHelp(this, Application.StartupPath + "\\probe.chm", HelpNavigator.KeywordIndex, "이지판매란");

		}
		//------------------------파일 메뉴 항목 -------------------------
		private void item_close_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		private void item_preview_Click(object sender, System.EventArgs e)
		{
			
			// Preview and print both go through print_fill, which decides between preview and
			// direct printing from the preview option.
			print_fill();			
		}
		private void item_print_Click(object sender, System.EventArgs e)
		{
			print_fill();	
		}
		private void item_setup_Click(object sender, System.EventArgs e)
		{
			// Shows the standard print dialog for a new, empty document and then disposes the
			// dialog.
			PrintDocument aa=new PrintDocument();
			PrintDialog bb=new PrintDialog();
			bb.Document=aa;
			
			bb.ShowDialog(this);
			bb.Dispose();
			
		}
		//-------------------------아래 컨텍스트 메뉴 항목------------------------
		
		
		private void INPUTBASIC_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		
		}
	
		/// <summary>
		/// Opens the insert dialog for the current type and, on OK, searches again so the new
		/// record appears. Quotes and purchase orders share INPUTORDER, which receives type to tell
		/// them apart.
		/// </summary>
		private void Menuitem_insert_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(type =="상품등록")
				{
					INPUTPRODUCT input_PRODUCT = new INPUTPRODUCT(Dbconn,lang);
				
					input_PRODUCT.ShowDialog(this);

					if(input_PRODUCT.DialogResult==DialogResult.OK)
					{
						Button_search_Click(sender,e);
					}
					input_PRODUCT.Dispose();
				}
				else if(type =="부서등록")
				{
					INPUTUPART input_UPART = new INPUTUPART(Dbconn);
				
					input_UPART.ShowDialog(this);

					if(input_UPART.DialogResult==DialogResult.OK)
						Button_search_Click(sender,e);
					input_UPART.Dispose();
				}
                else if (type == "부서별사원등록")
                {
                    INPUTUSER input_USER = new INPUTUSER(Dbconn);

                    input_USER.ShowDialog(this);

                    if (input_USER.DialogResult == DialogResult.OK)
                        Button_search_Click(sender, e);
                    input_USER.Dispose();
				}
                    else if (type == "거래처등록")
				{
                    INPUTOFFICE input_OFFICE = new INPUTOFFICE(Dbconn);

					input_OFFICE.ShowDialog(this);

                    if (input_OFFICE.DialogResult == DialogResult.OK)
						Button_search_Click(sender,e);
					input_OFFICE.Dispose();
				}
                    //자사은행등록
				else if(type =="자사은행계좌등록")
				{
					INPUTBANK input_BANK = new INPUTBANK(Dbconn);
				
					input_BANK.ShowDialog(this);

					if(input_BANK.DialogResult==DialogResult.OK)
						Button_search_Click(sender,e);
					input_BANK.Dispose();
				}
					//신용카드등록
				else if(type =="신용카드등록")
				{
                    INPUTCARD input_CARD = new INPUTCARD(Dbconn);
				
					input_CARD.ShowDialog(this);

					if(input_CARD.DialogResult==DialogResult.OK)
						Button_search_Click(sender,e);
					input_CARD.Dispose();
				}
					//입출금내역명칭등록
				else if(type =="입출금항목등록")
				{
					INPUTINOUT input_INOUT = new INPUTINOUT(Dbconn);
				
					input_INOUT.ShowDialog(this);

					if(input_INOUT.DialogResult==DialogResult.OK)
						Button_search_Click(sender,e);
					input_INOUT.Dispose();
				}
				else if(type =="견적서관리" )
				{
					INPUTORDER input_ORDER = new INPUTORDER(type,Dbconn,Main);
					
					input_ORDER.ShowDialog(this);

					if(input_ORDER.DialogResult==DialogResult.OK)
						Button_search_Click(sender,e);
					input_ORDER.Dispose();
				}
				else if(type =="발주서관리" )
				{
					INPUTORDER input_ORDER = new INPUTORDER(type,Dbconn,Main);
					
					input_ORDER.ShowDialog(this);

					if(input_ORDER.DialogResult==DialogResult.OK)
						Button_search_Click(sender,e);
					input_ORDER.Dispose();
				}
					//상품분류등록
				else if(type =="분류등록")
				{
					INPUTPPART input_PPART = new INPUTPPART(this.Dbconn);
					
					input_PPART.ShowDialog(this);

					if(input_PPART.DialogResult==DialogResult.OK)
						Button_search_Click(sender,e);
					input_PPART.Dispose();
				}
					//테마상품등록
				else if(type =="테마등록")
				{
					INPUTTEMA input_TEMA = new INPUTTEMA(this.Dbconn);
					
					input_TEMA.ShowDialog(this);

					if(input_TEMA.DialogResult==DialogResult.OK)
						Button_search_Click(sender,e);
					input_TEMA.Dispose();
				}
                else if (type == "마진율그룹정보")
                {
                    INPUT_M_GROUP input_MGROUP = new INPUT_M_GROUP(this.Dbconn);

                    input_MGROUP.ShowDialog(this);

                    if (input_MGROUP.DialogResult == DialogResult.OK)
                        Button_search_Click(sender, e);
                    input_MGROUP.Dispose();
                }
                else if (type == "수당항목등록")
                {
                    INPUTEmpAttr emp_attr = new INPUTEmpAttr(this.Main, this.Dbconn, 
                        "recv_attr_insert", -1, -1, "", "");

                    emp_attr.ShowDialog(this);
                    if (emp_attr.DialogResult == DialogResult.OK)
                        Button_search_Click(sender, e);
                    emp_attr.Dispose();
                }
                else if (type == "공제항목등록")
                {
                    INPUTEmpAttr emp_attr = new INPUTEmpAttr(this.Main,
                         this.Dbconn, "deduct_attr_insert", -1, -1, "", "");

                    emp_attr.ShowDialog(this);
                    if (emp_attr.DialogResult == DialogResult.OK)
                        Button_search_Click(sender, e);
                    emp_attr.Dispose();
                }
			}
			catch(Exception g)
			{
				exception(g.ToString());
			}
		}
		private void Menuitem_fix_Click(object sender, System.EventArgs e)
		{
            // The focused index is stored before the edit, 0 when none is focused, so the reload
            // triggered on OK returns focus to the edited row.
            this.intSelectNum = this.gviewMain.GetFocusedDataSourceRowIndex() > -1 ? this.gviewMain.GetFocusedDataSourceRowIndex() :0;
			try
			{
				if(type =="상품등록")
				{
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        product_fix();
                    }
				}
                else if (type == "부서등록")
                {
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        upart_fix();
                    }
                }
                else if (type == "부서별사원등록")
                {
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        user_fix();
                    }
                }
				else if(type =="거래처등록")
				{
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        office_fix();
                    }
				}
				else if(type =="자사은행계좌등록")
				{
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        bank_fix();
                    }
				}
				else if(type =="신용카드등록")
				{
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        card_fix();
                    }
				}
				else if(type =="입출금항목등록")
				{
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        inout_fix();
                    }
				}
				else if(type =="분류등록")
				{
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        cate_fix();
                    }
				}
				else if(type =="테마등록")
				{
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        tema_fix();
                    }
				}
                else if (type == "마진율그룹정보")
                {
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        m_group_fix();
                    }
                }
                else if (type == "상품분류별마진정보")
                {
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        m_cate_fix();
                    }
                }
                else if (type == "테마분류별마진정보")
                {
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        m_tcate_fix();
                    }
                }
                else if (type == "공제항목등록")
                {
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        attr_ded_fix();
                    }
                }
                else if (type == "수당항목등록")
                {
                    if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                    {
                        attr_rec_fix();
                    }
                }
			}
			catch(Exception g)
			{
				exception(g.ToString());
			}
		}
		private void Menuitem_del_Click(object sender, System.EventArgs e)
		{	
            // Maps type to the table name given to Db_basic_delete; both pay-item types use
            // "EmpAttr". After confirmation it deletes in the database, removes the row from dt,
            // then searches again.
            this.intSelectNum = this.gviewMain.GetFocusedDataSourceRowIndex() > -1 ? this.gviewMain.GetFocusedDataSourceRowIndex() : 0;
            int intID = -1;
            string name = "";
			try
			{
				if(type =="상품등록") 
					name="Products";
				else if(type =="부서등록") 
					name="Part";
				else if(type =="부서별사원등록") 
					name="Users";
				else if(type =="거래처등록") 
					name="Office";
				else if(type =="자사은행계좌등록")
					name="Bank";
				else if(type =="신용카드등록") 
					name="Card";
				else if(type =="입출금항목등록") 
					name="Item";
				else if(type =="견적서관리") 
					name="orders";
				else if(type =="발주서관리") 
                	name="orders";
				else if(type =="분류등록")
					name="Category";
				else if(type =="테마등록")
					name="Tcategory";
                else if (type == "마진율그룹정보")
                    name = "Margin_group";
                else if (type == "수당항목등록")
                    name = "EmpAttr";
                else if (type == "공제항목등록")
                    name = "EmpAttr";


                if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                {
                    string str = "삭제 하시겠습니까?";
                    // Staff deletes warn that payroll data goes with them. Product and client
                    // deletes warn that existing slips will no longer show the deleted record.
                    if (type == "부서별사원등록" || name == "Users")
                        str = "삭제 하시겠습니까?\r\n※ 급여가 등록된 사원은 급여정보도 함께 삭제됩니다.";
                    else if (name == "Products")
                    {
                        str = string.Format("상품정보를 지우면 삭제된 정보는 복구할 수 없으며, \r\n" +
                        "이미 작성된 전표의 상품정보가 조회되지 않습니다.\r\n\r\n" +
                        "상품정보를 삭제하시겠습니까 ? ");
                    }
                    else if (name == "Office")
                    {
                        str = string.Format("거래처정보를 지우면 삭제된 정보는 복구할 수 없으며, \r\n" +
                        "이미 작성된 전표의 거래처정보가 조회되지 않습니다.\r\n\r\n" +
                        "거래처정보를 삭제하시겠습니까 ? ");
                    }
                    if (MessageBox.Show(str, "정보", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                    DialogResult.Yes)
                    {
                        // Column 0 of the focused row is the key, and it must parse as Int32.
                        intID = Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString());

                        del_data(name, intID);

                        for (int j = 0; j < this.dt.Rows.Count; j++)
                        {
                            // The matching dt row is found by comparing column 0 text and removed.
                            // The loop stops at the first match.
                            if (dt.Rows[j][0].ToString() == gviewMain.GetFocusedDataRow()[0].ToString())
                            {
                                this.dt.Rows.RemoveAt(j);
                                break;
                            }
                        }

                        Button_search_Click(sender, e);
                    }
                }
                else
                {
                    MessageBox.Show("대상을 선택해 주세요.");
                }
			}
			catch(Exception f)
			{
				exception(f.ToString());
			}
		}

		//----------------------------------코드 버티컬 라인-----------------------------------
		
		//폼이 닫히기 전에
		private void INPUTBASIC_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// save_form runs before the main form is told this window's handle is closing, so the
			// layout is written first.
			save_form();

			Main.form_close(this.Handle);
		}
		//예외처리 오류로그 저장
		private void exception(string ee)
		{
			try
			{
				DataSet ds_ex = new DataSet();
				
				//환경설정 파일 참조
				if(new FileInfo(Application.StartupPath+"\\err.log").Exists)
					ds_ex.ReadXml(Application.StartupPath+"\\err.log");
				
				if(!ds_ex.Tables.Contains("log"))
					ds_ex.Tables.Add("log");
				if(!ds_ex.Tables["log"].Columns.Contains("list"))
					ds_ex.Tables["log"].Columns.Add("list");
			
				DataRow dr = ds_ex.Tables["log"].NewRow();

				dr["list"] = DateTime.Now.ToString()+"\n"+ee;

                ds_ex.Tables["log"].Rows.Add(dr);
                ds_ex.WriteXml(Application.StartupPath + "\\err.log");
            }
			catch
			{}
		}


        private void Button_search_all_Click(object sender, System.EventArgs e)
        {
            // Clearing the box makes the search pass "" for every type, and index 0 means the
            // reload does not refocus a row.
            this.intSelectNum = 0;
            this.Textbox_search.Text = "";
            Button_search_Click(sender, e);
        }

        #region 컨텍스트화면의 상품등록 버튼 메서드
        private void menuItem2_Click(object sender, ItemClickEventArgs e)
        {
            // New-product entry from the Add drop-down, which replaces the plain Add click for
            // products.
            INPUTPRODUCT input_PRODUCT = new INPUTPRODUCT(this.Dbconn, lang);

            input_PRODUCT.ShowDialog(this);

            if (input_PRODUCT.DialogResult == DialogResult.OK)
            {
                Button_search_Click(sender, e);
            }
            input_PRODUCT.Dispose();
        }
        private void menuItem3_Click(object sender, ItemClickEventArgs e)
        {
            INPUTPRODUCT input_PRODUCT = new INPUTPRODUCT(this.Dbconn, lang);

            // With a row focused, the dialog is prefilled with that row's pcode and pname. Without
            // one, it opens blank, like a new product.
            if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
            {
                input_PRODUCT.same_item(this.gviewMain.GetFocusedDataRow()["pcode"].ToString(),
                    this.gviewMain.GetFocusedDataRow()["pname"].ToString());
            }
            input_PRODUCT.ShowDialog(this);

            if (input_PRODUCT.DialogResult == DialogResult.OK)
            {
                Button_search_Click(sender, e);
            }
            input_PRODUCT.Dispose();
        }
        #endregion

        #region INPUTBASIC_Load
        private void INPUTBASIC_Load(object sender, System.EventArgs e)
        {
            // Sets the grid localizer to MyGridLocalizer. FindMode.Always makes the find panel
            // filter as the user types, without pressing a find button.
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = new MyGridLocalizer();
            this.gviewMain.OptionsFind.FindMode = FindMode.Always;

            string type = this.type.Split(',')[0];

            // The first search runs before the window is sized, so the grid is filled while the
            // designer size still applies.
            Button_search_Click(sender, e);

            for (int ac = 0; ac < this.ds.Tables["form"].Rows.Count; ac++)
            {
                if (this.ds.Tables["form"].Rows[ac]["name"].ToString() == type)
                {
                    // Restores the saved window state. Any value other than the three known
                    // strings opens the form maximized. With no matching form row, the designer
                    // size and position stay.
                    switch (this.ds.Tables["form"].Rows[ac]["state"].ToString())
                    {
                        case "Normal":
                            this.WindowState = FormWindowState.Normal;
                            break;
                        case "Max":
                            this.WindowState = FormWindowState.Maximized;
                            break;
                        case "Mini":
                            this.WindowState = FormWindowState.Minimized;
                            break;
                        default:
                            this.WindowState = FormWindowState.Maximized;
                            break;
                    }
                    //폼 출력좌표정보 불러오기
                    try
                    {
                        // Each geometry value is set in its own try, so one bad number does not
                        // stop the others from being applied.
                        this.Left = Convert.ToInt32(this.ds.Tables["form"].Rows[ac]["x"].ToString());
                    }
                    catch(Exception ex)
                    {
                        this.exception(ex.ToString());
                    }
                    try
                    {
                        this.Top = Convert.ToInt32(this.ds.Tables["form"].Rows[ac]["y"].ToString());
                    }
                    catch (Exception ex)
                    {
                        this.exception(ex.ToString());
                    }
                    try
                    {
                        this.Width = Convert.ToInt32(this.ds.Tables["form"].Rows[ac]["width"].ToString());
                    }
                    catch (Exception ex)
                    {
                        this.exception(ex.ToString());
                    }
                    try
                    {
                        this.Height = Convert.ToInt32(this.ds.Tables["form"].Rows[ac]["height"].ToString());
                    }
                    catch (Exception ex)
                    {
                        this.exception(ex.ToString());
                    }
                    break;
                }
            }
        }
        #endregion
        
        #region 헬퍼 메서드들

        /// <summary>
        /// Builds a read-only grid column that cannot be filtered. The alignment string picks the
        /// cell alignment; "right" also adds a number format. A visible value of "-1" hides the
        /// column. The priceType string is kept as the column's tooltip.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn AddColumn(string strName, string strCaption, int intWidth, string strAlign, string visible,bool sort,string priceType)
        {
            DevExpress.XtraGrid.Columns.GridColumn Column = new DevExpress.XtraGrid.Columns.GridColumn();
            Column.ToolTip = priceType;
            Column.AppearanceCell.Font = new System.Drawing.Font("굴림", 9F); 
            Column.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            Column.AppearanceHeader.Font = new System.Drawing.Font("굴림", 9F);
            Column.AppearanceHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(41)))), ((int)(((byte)(62)))));
            Column.AppearanceCell.Options.UseFont =
            Column.AppearanceCell.Options.UseTextOptions = 
            Column.AppearanceCell.Options.UseForeColor = true;
            Column.AppearanceHeader.Options.UseFont = 
            Column.AppearanceHeader.Options.UseTextOptions = 
            Column.AppearanceHeader.Options.UseForeColor = true;
            Column.OptionsColumn.AllowFocus = Column.OptionsColumn.AllowEdit =
            Column.OptionsFilter.AllowAutoFilter = Column.OptionsFilter.AllowFilter = false;
            Column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            switch (strAlign)
            {
                case "left":
                    Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    break;
                case "right":
                    Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    Column.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                    // Example: priceType "price" with Dbconn.p_num 2 gives "n2", which shows
                    // 1234.5 as 1,234.50. Any other priceType uses u_num.
                    if (priceType == "price")
                        Column.DisplayFormat.FormatString = "n" + this.Dbconn.p_num;
                    else
                        Column.DisplayFormat.FormatString = "n" + this.Dbconn.u_num;
                    break;
                case "center":
                    Column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    break;
            }
            Column.Caption = strCaption;
            Column.Name = strName;
            Column.Width = intWidth;
            if (sort)
            {
                // Every column built by Fill_listview passes true, so each one gets custom sort
                // mode with sorting allowed.
                Column.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

                Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            }
            else
            {
                Column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            }
            Column.VisibleIndex = Convert.ToInt32(visible);
            return Column;
        }
        
        #endregion

        #region Main class 버튼 이벤트 핸들러
        /// <summary>
        /// The toolbar buttons route to the same handlers as the context menu items.
        /// </summary>
        private void BarButtonAdd_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Menuitem_insert_Click(sender, e);
        }

        private void BarButtonModify_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Menuitem_fix_Click(sender, e);
        }

        private void BarButtonDelete_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Menuitem_del_Click(sender, e);
        }

        private void BarButtonBox_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // Opens the component-product editor for the focused row's key, and only when a
                // row is focused.
                if (this.gviewMain.GetFocusedDataSourceRowIndex() > -1)
                {
                    INPUTPRODUCT_BOM box =
                    new INPUTPRODUCT_BOM(this.Dbconn, Convert.ToInt32(this.gviewMain.GetFocusedDataRow()[0].ToString()));
                    box.ShowDialog(this);
                    box.Dispose();
                }
            }
            catch(Exception ex)
            {
                this.exception(ex.ToString());
            }
        }

        private void BarButtonPreview_ItemClick(object sender, ItemClickEventArgs e)
        {
            print_fill();
        }

        private void BarButtonReflash_ItemClick(object sender, ItemClickEventArgs e)
        {
            this.Button_search_Click(sender, new System.EventArgs());
            
        }

        /// <summary>
        /// Opens the drop-down holding the auto-width button and the column check items.
        /// </summary>
        private void BarButtonView_ItemClick(object sender, ItemClickEventArgs e)
        {
            ((DevExpress.XtraBars.BarButtonItemLink)e.Link).ShowPopup();
        }
        #endregion
        private void BarButtonWidth_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Resizes every column to fit its content. F3 triggers the same action.
            this.gviewMain.BestFitColumns();
        }

        private void gviewMain_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column.FieldName == "apply")
            {
                // In a column bound to the "apply" field, the value "1" shows as "적용" and any
                // other value as "미적용".
                if (e.Value.ToString() == "1")
                    e.DisplayText = "적용";
                else
                    e.DisplayText = "미적용";
            }
        }

        /// <summary>
        /// Starts iexcel.exe from the startup folder and returns without waiting for it, so the
        /// grid is not reloaded afterwards.
        /// </summary>
        private void BarButtonExcel_ItemClick(object sender, ItemClickEventArgs e)
        {
            // iexcel.exe is a separate program; when it is not beside this one the start fails.
            try
            {
                System.Diagnostics.Process.Start(Application.StartupPath + "\\iexcel.exe");
            }
            catch (Exception ex)
            {
                exception(ex.ToString());
                MessageBox.Show("엑셀입력 프로그램(iexcel.exe)을 실행할 수 없습니다.", "확인");
            }
        }

        private void BarButtonBarcode_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the barcode form modally without an owner window, unlike the other dialogs
            // here.
            frmBarcode bcord = new frmBarcode("바코드출력");
            bcord.ShowDialog();
        }

        private void INPUTBASIC_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+P, I, R, D and F mirror print, insert, edit, delete and search. Without Alt,
            // Escape closes, F1 opens help, F3 fits column widths, and F5 to F9 ask the main form
            // to open a named slip menu.
            if (e.Control)
            {
                if (e.KeyCode == Keys.P)
                {
                    print_fill();
                }
                else if (e.KeyCode == Keys.I)
                {
                    this.Menuitem_insert_Click(sender, e);
                }
                else if (e.KeyCode == Keys.R)
                {
                    this.Menuitem_fix_Click(sender, e);
                }
                else if (e.KeyCode == Keys.D)
                {
                    this.Menuitem_del_Click(sender, e);
                }
                else if (e.KeyCode == Keys.F)
                {
                    this.Button_search_Click(sender, e);
                }
            }
            else if (!e.Alt)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.F1)
                {
                    this.menuItem1_Click(sender, new System.EventArgs());
                }
                else if (e.KeyCode == Keys.F5)
                {
                    this.Main.Menu_click("매출전표");
                }
                else if (e.KeyCode == Keys.F6)
                {
                    this.Main.Menu_click("매입전표");
                }
                else if (e.KeyCode == Keys.F7)
                {
                    this.Main.Menu_click("지급전표");
                }
                else if (e.KeyCode == Keys.F8)
                {
                    this.Main.Menu_click("수금전표");
                }
                else if (e.KeyCode == Keys.F9)
                {
                    this.Main.Menu_click("입출금전표");
                }
                else if (e.KeyCode == Keys.F3)
                {
                    // Empty event args are passed because the width handler does not read them.
                    this.BarButtonWidth_ItemClick(sender, new ItemClickEventArgs(null, null));
                }
            }
        }

        private void Button_context_search_Click(object sender, EventArgs e)
        {
            // Shows the grid's find panel when it is hidden and hides it when it is showing.
            this.btnContextSearch.Checked = this.gviewMain.IsFindPanelVisible;
            if (this.gviewMain.IsFindPanelVisible)
                this.gviewMain.HideFindPanel();
            else
                this.gviewMain.ShowFindPanel();
        }
	}
}
