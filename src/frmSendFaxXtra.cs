using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;

namespace selvalin {
	public class frmSendFaxXtra : XtraForm {
		private DevExpress.XtraEditors.SimpleButton btn_Cancel;
		private DevExpress.XtraEditors.SimpleButton btn_Fax_Send;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private Label lbl_Point;
		private Label lbl_webID;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.SimpleButton btn_point_UseList;
		private DevExpress.XtraEditors.SimpleButton btn_point_charge;
		private DevExpress.XtraEditors.SimpleButton btn_Point_Refresh;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private GridControl grdOffice;
		private GridView grdOfficeView;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.SimpleButton btn_All_Search;
		private DevExpress.XtraEditors.SimpleButton btn_Search;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.TextEdit txt_Office_NM;
		private DevExpress.XtraEditors.TextEdit txt_Receive_Fax_No;
		private DevExpress.XtraPrinting.Control.PrintControl printControlMain;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private SimpleButton btn_zoom;
		private SimpleButton Button_pre;
		private SimpleButton Button_first;
		private SimpleButton Button_next;
		private SimpleButton Button_zoom;
		private SimpleButton Button_far;
		private SimpleButton Button_last;
		private TextEdit txt_Send_Fax_No;

		[DllImport("shell32.dll", EntryPoint = "ShellExecute")]
		public static extern int ShellExecute(int hwnd, string IpOperation, string IpFile, string IpParameters, string IpDirectory, int nShowCmd);

		private string Title = string.Empty;
		private string FileName = string.Empty;

		private bool isXtraReport = false;

		/// <summary>
		/// 필요한 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmSendFaxXtra() {
			InitializeComponent();
			SelvaLin_Common.Set_Form_Icon(this, "팩스");
		}

		private void sms_reflash() {
			try {
				if (clsEasyFax.WebID == "") {
					MessageBox.Show("사업장 설정에서 웹아이디가 입력되어 있지 않습니다.\n기초자료등록 - 자사정보등록 에서 입력내용을 확인해주십시요.");
					this.DialogResult = DialogResult.Abort;
					return;
				}
				ReturnUserPointData pointData = CallApiService.LoadUserPoint(clsEasyFax.WebID);
				if (pointData.MemberPoint == "-1") {
					MessageBox.Show("아이디나 비밀번호가 맞지 않습니다.\n기초자료등록 - 자사정보등록 에서 입력내용을 확인해주십시요.");
					this.DialogResult = DialogResult.Abort;
					return;
				}
				lbl_Point.Text = pointData.MemberPoint;
			} catch (Exception ex) {
				CallApiService.exception(ex.ToString());
			}
		}

		private void btn_Cancel_Click(object sender, EventArgs e) {
			this.Close();
		}

		private void btn_Fax_Send_Click(object sender, EventArgs e) {
			sms_reflash();
			int point;
			if (!int.TryParse(lbl_Point.Text, out point)) return;
			if (point < 100) {
				MessageBox.Show("충전된 포인트를 모두 사용하셨습니다. '충전하기'버튼을 눌러 충전후 사용해주십시요.");
				return;
			}

			string pdfFileName = string.Empty;
			try {
				if (txt_Receive_Fax_No.Text.Trim() == "" || txt_Receive_Fax_No.Text.Replace("-", "").Length < 9) {
					MessageBox.Show("수신 팩스번호를 입력해주세요.", "확인");
					return;
				}

				int usedCount = 0;
				PdfExportOptions pdfOptions = new PdfExportOptions();
				pdfOptions.DocumentOptions.Subject = Title;
				pdfOptions.DocumentOptions.Author = "이지판매재고관리";
				pdfOptions.DocumentOptions.Keywords = "이지판매재고관리," + Title;
				pdfFileName = clsEasyFax.Ret_Fax_FileName(clsEasyFax.WebID, "pdf");

				if (isXtraReport) {
					Print_diagram diagram = this.Owner as Print_diagram;
					if (diagram != null && Title != "급여대장" && Title != "급여명세서") {
						diagram.changeWatermark(true).PrintingSystem.ExportToPdf(pdfFileName, pdfOptions);
						diagram.changeWatermark(false);
					} else {
						printControlMain.PrintingSystem.ExportToPdf(pdfFileName, pdfOptions);
					}
				} else {
					ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSendFaxXtra));
					PrintingSystem printingSystem = printControlMain.PrintingSystem as PrintingSystem;
					PrintableComponentLink printLink = (PrintableComponentLink)printingSystem.Links[0];
					PageHeaderFooter headerFooter = (PageHeaderFooter)printLink.PageHeaderFooter;
					printLink.ImageCollection.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("printLink.ImageCollection.ImageStream");
					printLink.ImageCollection.InsertImage(Properties.Resources.easyLogo_gray, "easyLogo_gray", typeof(Properties.Resources), 0);
					printLink.ImageCollection.Images.SetKeyName(0, "easyLogo_gray");
					headerFooter.Footer.Content[headerFooter.Footer.Content.Count - 1] += "  [Image 0]";
					printLink.PageHeaderFooter = headerFooter;
					printingSystem.Links[0] = printLink;
					((PrintingSystem)printControlMain.PrintingSystem).Links[0].CreateDocument(false);
					printControlMain.PrintingSystem = printingSystem;
					printControlMain.PrintingSystem.ExportToPdf(pdfFileName, pdfOptions);

					headerFooter.Footer.Content[2] = headerFooter.Footer.Content[2].Replace(" [Image 0]", "");
					((PrintingSystem)printControlMain.PrintingSystem).Links[0].CreateDocument(false);
					printControlMain.PrintingSystem = printingSystem;
				}

				string uploadResult = clsEasyFax.FtpUpload(pdfFileName, FtpType.Fax);
				if (uploadResult != "") {
					string sendFaxNo = string.IsNullOrEmpty(txt_Send_Fax_No.Text.Trim()) ? "1600-0000" : txt_Send_Fax_No.Text;
					int sendResult = CallApiService.SendSms(CallApiService.SmsType.FAX, clsEasyFax.WebID, sendFaxNo, "", "frmSendFaxXtra",
						new string[] { txt_Receive_Fax_No.Text.Replace("-", "") }, new string[] { clsEasyFax.WebID }, null, pdfFileName);
					if (sendResult == -1) {
						usedCount = -1;
					} else {
						usedCount += sendResult;
					}

					clsEasyFax.File_Del(pdfFileName);

					if (usedCount == -1) {
						MessageBox.Show("팩스 전송에 실패 하였습니다. 네트워크를 확인 해주세요.", "확인");
					} else {
						CallApiService.DeductUserPoint(clsEasyFax.WebID, usedCount, CallApiService.SmsType.FAX, txt_Receive_Fax_No.Text.Replace("-", ""));
						txt_Receive_Fax_No.Text = "";
						DialogResult answer = MessageBox.Show("전송 완료되었습니다.\r\n\r\n팩스전송까지 최대 10분정도 시간이 소요될 수 있습니다. \r\n\r\n수신처에 확인 문자를 전송하시겠습니까?", "확인", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
						if (answer == DialogResult.Yes) {
							Form_sms smsForm = new Form_sms(SelvaLin_Common.main, DBCONN_Helper.mdbconn);
							smsForm.Show();
						}
					}
				}
			} catch (Exception ex) {
				SelvaLin_Common.exception(ex.ToString());
			}
			sms_reflash();
		}

		private void frmSendFax_Load(object sender, EventArgs e) {
			try {
				lbl_webID.Text = clsEasyFax.WebID;
				lbl_Point.Text = CallApiService.LoadUserPoint(clsEasyFax.WebID).MemberPoint;

				grdOfficeView.OptionsCustomization.AllowQuickHideColumns = false;
				grdOfficeView.OptionsMenu.EnableColumnMenu = false;
				grdOfficeView.OptionsMenu.EnableFooterMenu = false;
				grdOfficeView.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
				grdOfficeView.OptionsMenu.ShowAutoFilterRowItem = false;
				grdOfficeView.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
				grdOfficeView.OptionsMenu.ShowGroupSortSummaryItems = false;
				grdOfficeView.OptionsMenu.ShowSplitItem = false;
				grdOfficeView.OptionsSelection.EnableAppearanceFocusedCell = false;
				grdOfficeView.OptionsView.ShowGroupPanel = false;

				grdOffice.DataSource = clsEasyFax.Get_Office(txt_Office_NM.Text, "", 0);
				txt_Send_Fax_No.Text = clsEasyFax.Get_Admin_Fax().ToString();
				txt_Office_NM.Focus();
			} catch {
			}
		}

		private void btn_point_charge_Click(object sender, EventArgs e) {
			Process.Start("explorer.exe", CallApiService.strHomeUrl + "/board/bbs/program_point_link.php");
		}

		private void btn_point_UseList_Click(object sender, EventArgs e) {
			Process.Start("explorer.exe", CallApiService.strHomeUrl + "/html/07/05.php");
		}

		private void btn_Point_Refresh_Click(object sender, EventArgs e) {
			lbl_Point.Text = CallApiService.LoadUserPoint(clsEasyFax.WebID).MemberPoint;
		}

		private void btn_Search_Click(object sender, EventArgs e) {
			grdOffice.DataSource = clsEasyFax.Get_Office(txt_Office_NM.Text, "", 0);
		}

		private void btn_All_Search_Click(object sender, EventArgs e) {
			grdOffice.DataSource = clsEasyFax.Get_Office("", "", 0);
		}

		private void grdOffice_DataSourceChanged(object sender, EventArgs e) {
			foreach (GridColumn column in grdOfficeView.Columns) {
				column.AppearanceHeader.Font = new Font("굴림", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(129)));
				column.AppearanceCell.Font = new Font("굴림", 9F);
				column.AppearanceHeader.Options.UseTextOptions = true;
				column.AppearanceHeader.Options.UseFont = true;
				column.AppearanceCell.Options.UseTextOptions = true;
				column.AppearanceCell.Options.UseFont = true;

				column.OptionsFilter.AllowFilter = false;
				column.OptionsFilter.AllowAutoFilter = false;
				column.OptionsColumn.AllowFocus = false;
				column.OptionsColumn.AllowEdit = false;
				column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
				column.OptionsColumn.AllowMove = false;
				column.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

				if (column.FieldName == "NUM") column.Visible = false;

				switch (column.FieldName) {
					case "num":
						column.Visible = false;
						column.OptionsColumn.AllowEdit = false;
						column.OptionsColumn.AllowFocus = false;
						break;
					default:
						column.OptionsColumn.AllowEdit = false;
						column.OptionsColumn.AllowFocus = false;
						column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
						break;
				}

				column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
				column.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			}
			grdOffice.Refresh();
		}

		private void grdOfficeView_RowClick(object sender, RowClickEventArgs e) {
			DataRow row = grdOfficeView.GetDataRow(e.RowHandle);
			if (row["팩스번호"].ToString().Length > 13) {
				MessageBox.Show("팩스번호가 잘못되었습니다. 확인 해주세요.", "확인");
			} else {
				txt_Receive_Fax_No.Text = row["팩스번호"].ToString();
			}
		}

		private void txt_Receive_Fax_No_KeyPress(object sender, KeyPressEventArgs e) {
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '-') {
				e.Handled = true;
			}
		}

		private void txt_Send_Fax_No_KeyPress(object sender, KeyPressEventArgs e) {
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '-') {
				e.Handled = true;
			}
		}

		private void txt_Send_Msg_No_KeyPress(object sender, KeyPressEventArgs e) {
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != '\b' && e.KeyChar != '-') {
				e.Handled = true;
			}
		}

		private bool File_Move(string fileName) {
			string startupPath = Application.StartupPath;
			string sendFaxPath = Application.StartupPath + "\\sendFax";
			string sourceFile = Path.Combine(startupPath, fileName);
			string targetFile = Path.Combine(sendFaxPath, fileName);
			try {
				if (!Directory.Exists(sendFaxPath)) {
					Directory.CreateDirectory(sendFaxPath);
				}
				File.Move(sourceFile, targetFile);
			} catch {
				return false;
			}
			return true;
		}

		public void Init_PrintPreviewDoc(PrintingSystemBase printSystem, string strtitle, bool pageSetting = false, bool isxtraReport = false) {
			Title = strtitle;
			isXtraReport = isxtraReport;
			printControlMain.PrintingSystem = printSystem;
			printControlMain.PrintingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			printControlMain.PrintingSystem.PageSettings.PaperName = strtitle;
		}

		private void PrintSettingChart() {
			printControlMain.PrintingSystem.PageSettings.Landscape = true;
			printControlMain.PrintingSystem.PageSettings.LeftMargin = 5;
			printControlMain.PrintingSystem.PageSettings.RightMargin = 5;
			printControlMain.PrintingSystem.PageSettings.TopMargin = 5;
			printControlMain.PrintingSystem.PageSettings.BottomMargin = 5;
			printControlMain.PrintingSystem.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
		}

		private void txt_Office_NM_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r') btn_Search_Click(sender, e);
		}

		private void Button_first_Click(object sender, EventArgs e) {
			printControlMain.SelectFirstPage();
		}

		private void Button_last_Click(object sender, EventArgs e) {
			printControlMain.SelectLastPage();
		}

		private void Button_pre_Click(object sender, EventArgs e) {
			printControlMain.SelectPrevPage();
		}

		private void Button_next_Click(object sender, EventArgs e) {
			printControlMain.SelectNextPage();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 디자이너에서 생성한 코드
		/// <summary>
		/// 디자이너 지원에 필요한 메서드입니다. 
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
		/// </summary>
		private void InitializeComponent() {
			this.btn_Cancel = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Fax_Send = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.txt_Send_Fax_No = new DevExpress.XtraEditors.TextEdit();
			this.txt_Receive_Fax_No = new DevExpress.XtraEditors.TextEdit();
			this.lbl_Point = new System.Windows.Forms.Label();
			this.lbl_webID = new System.Windows.Forms.Label();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.btn_Point_Refresh = new DevExpress.XtraEditors.SimpleButton();
			this.btn_point_UseList = new DevExpress.XtraEditors.SimpleButton();
			this.btn_point_charge = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.grdOffice = new DevExpress.XtraGrid.GridControl();
			this.grdOfficeView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.txt_Office_NM = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.btn_All_Search = new DevExpress.XtraEditors.SimpleButton();
			this.btn_Search = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.printControlMain = new DevExpress.XtraPrinting.Control.PrintControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.btn_zoom = new DevExpress.XtraEditors.SimpleButton();
			this.Button_pre = new DevExpress.XtraEditors.SimpleButton();
			this.Button_first = new DevExpress.XtraEditors.SimpleButton();
			this.Button_next = new DevExpress.XtraEditors.SimpleButton();
			this.Button_zoom = new DevExpress.XtraEditors.SimpleButton();
			this.Button_far = new DevExpress.XtraEditors.SimpleButton();
			this.Button_last = new DevExpress.XtraEditors.SimpleButton();

			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Send_Fax_No.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Receive_Fax_No.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdOffice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOfficeView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Office_NM.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.btn_Cancel.Appearance.Options.UseFont = true;
			this.btn_Cancel.Location = new System.Drawing.Point(426, 401);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Size = new System.Drawing.Size(76, 25);
			this.btn_Cancel.TabIndex = 18;
			this.btn_Cancel.Text = "닫기";
			this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
			// 
			// btn_Fax_Send
			// 
			this.btn_Fax_Send.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.btn_Fax_Send.Appearance.Options.UseFont = true;
			this.btn_Fax_Send.Location = new System.Drawing.Point(324, 401);
			this.btn_Fax_Send.Name = "btn_Fax_Send";
			this.btn_Fax_Send.Size = new System.Drawing.Size(96, 25);
			this.btn_Fax_Send.TabIndex = 17;
			this.btn_Fax_Send.Text = "팩스 전송";
			this.btn_Fax_Send.Click += new System.EventHandler(this.btn_Fax_Send_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Blue;
			this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl1.Location = new System.Drawing.Point(41, 22);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(60, 12);
			this.labelControl1.TabIndex = 10;
			this.labelControl1.Text = "수신 팩스 :";
			// 
			// groupControl2
			// 
			this.groupControl2.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.groupControl2.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(67)))), ((int)(((byte)(209)))));
			this.groupControl2.Appearance.Options.UseFont = true;
			this.groupControl2.Appearance.Options.UseForeColor = true;
			this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
			this.groupControl2.AppearanceCaption.Options.UseFont = true;
			this.groupControl2.Controls.Add(this.txt_Send_Fax_No);
			this.groupControl2.Controls.Add(this.txt_Receive_Fax_No);
			this.groupControl2.Controls.Add(this.labelControl1);
			this.groupControl2.Location = new System.Drawing.Point(12, 339);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(490, 50);
			this.groupControl2.TabIndex = 19;
			this.groupControl2.Text = "수신번호";
			// 
			// txt_Send_Fax_No
			// 
			this.txt_Send_Fax_No.Location = new System.Drawing.Point(359, 19);
			this.txt_Send_Fax_No.Name = "txt_Send_Fax_No";
			this.txt_Send_Fax_No.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_Send_Fax_No.Properties.Appearance.Options.UseFont = true;
			this.txt_Send_Fax_No.Size = new System.Drawing.Size(126, 18);
			this.txt_Send_Fax_No.TabIndex = 14;
			this.txt_Send_Fax_No.Visible = false;
			this.txt_Send_Fax_No.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Receive_Fax_No_KeyPress);
			// 
			// txt_Receive_Fax_No
			// 
			this.txt_Receive_Fax_No.Location = new System.Drawing.Point(107, 19);
			this.txt_Receive_Fax_No.Name = "txt_Receive_Fax_No";
			this.txt_Receive_Fax_No.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_Receive_Fax_No.Properties.Appearance.Options.UseFont = true;
			this.txt_Receive_Fax_No.Size = new System.Drawing.Size(126, 18);
			this.txt_Receive_Fax_No.TabIndex = 14;
			this.txt_Receive_Fax_No.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Receive_Fax_No_KeyPress);
			// 
			// lbl_Point
			// 
			this.lbl_Point.BackColor = System.Drawing.Color.LightYellow;
			this.lbl_Point.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_Point.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_Point.Location = new System.Drawing.Point(107, 46);
			this.lbl_Point.Name = "lbl_Point";
			this.lbl_Point.Size = new System.Drawing.Size(126, 22);
			this.lbl_Point.TabIndex = 17;
			this.lbl_Point.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_webID
			// 
			this.lbl_webID.BackColor = System.Drawing.Color.LightYellow;
			this.lbl_webID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl_webID.Font = new System.Drawing.Font("굴림", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
			this.lbl_webID.Location = new System.Drawing.Point(107, 19);
			this.lbl_webID.Name = "lbl_webID";
			this.lbl_webID.Size = new System.Drawing.Size(126, 22);
			this.lbl_webID.TabIndex = 15;
			this.lbl_webID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupControl1
			// 
			this.groupControl1.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.groupControl1.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(67)))), ((int)(((byte)(209)))));
			this.groupControl1.Appearance.Options.UseFont = true;
			this.groupControl1.Appearance.Options.UseForeColor = true;
			this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
			this.groupControl1.AppearanceCaption.Options.UseFont = true;
			this.groupControl1.Controls.Add(this.labelControl4);
			this.groupControl1.Controls.Add(this.lbl_Point);
			this.groupControl1.Controls.Add(this.labelControl5);
			this.groupControl1.Controls.Add(this.lbl_webID);
			this.groupControl1.Controls.Add(this.btn_Point_Refresh);
			this.groupControl1.Controls.Add(this.btn_point_UseList);
			this.groupControl1.Controls.Add(this.btn_point_charge);
			this.groupControl1.Location = new System.Drawing.Point(12, 12);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(490, 82);
			this.groupControl1.TabIndex = 21;
			this.groupControl1.Text = "결제정보";
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.labelControl4.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl4.Location = new System.Drawing.Point(17, 25);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(84, 12);
			this.labelControl4.TabIndex = 8;
			this.labelControl4.Text = "사용자 아이디 :";
			// 
			// labelControl5
			// 
			this.labelControl5.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.labelControl5.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControl5.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl5.Location = new System.Drawing.Point(17, 51);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(84, 12);
			this.labelControl5.TabIndex = 10;
			this.labelControl5.Text = "충전된 포인트 :";
			// 
			// btn_Point_Refresh
			// 
			this.btn_Point_Refresh.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.btn_Point_Refresh.Appearance.Options.UseFont = true;
			this.btn_Point_Refresh.Location = new System.Drawing.Point(239, 45);
			this.btn_Point_Refresh.Name = "btn_Point_Refresh";
			this.btn_Point_Refresh.Size = new System.Drawing.Size(96, 25);
			this.btn_Point_Refresh.TabIndex = 17;
			this.btn_Point_Refresh.Text = "새로고침";
			this.btn_Point_Refresh.Click += new System.EventHandler(this.btn_Point_Refresh_Click);
			// 
			// btn_point_UseList
			// 
			this.btn_point_UseList.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.btn_point_UseList.Appearance.Options.UseFont = true;
			this.btn_point_UseList.Location = new System.Drawing.Point(341, 17);
			this.btn_point_UseList.Name = "btn_point_UseList";
			this.btn_point_UseList.Size = new System.Drawing.Size(132, 25);
			this.btn_point_UseList.TabIndex = 17;
			this.btn_point_UseList.Text = "포인트 사용내역 조회";
			this.btn_point_UseList.Click += new System.EventHandler(this.btn_point_UseList_Click);
			// 
			// btn_point_charge
			// 
			this.btn_point_charge.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.btn_point_charge.Appearance.Options.UseFont = true;
			this.btn_point_charge.Location = new System.Drawing.Point(239, 17);
			this.btn_point_charge.Name = "btn_point_charge";
			this.btn_point_charge.Size = new System.Drawing.Size(96, 25);
			this.btn_point_charge.TabIndex = 17;
			this.btn_point_charge.Text = "충전하기";
			this.btn_point_charge.Click += new System.EventHandler(this.btn_point_charge_Click);
			// 
			// groupControl3
			// 
			this.groupControl3.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.groupControl3.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(67)))), ((int)(((byte)(209)))));
			this.groupControl3.Appearance.Options.UseFont = true;
			this.groupControl3.Appearance.Options.UseForeColor = true;
			this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
			this.groupControl3.AppearanceCaption.Options.UseFont = true;
			this.groupControl3.Controls.Add(this.grdOffice);
			this.groupControl3.Controls.Add(this.panelControl1);
			this.groupControl3.Location = new System.Drawing.Point(12, 100);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(490, 233);
			this.groupControl3.TabIndex = 19;
			this.groupControl3.Text = "거래처 검색";
			// 
			// grdOffice
			// 
			this.grdOffice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdOffice.Location = new System.Drawing.Point(2, 50);
			this.grdOffice.LookAndFeel.SkinName = "VS2010";
			this.grdOffice.LookAndFeel.UseDefaultLookAndFeel = false;
			this.grdOffice.MainView = this.grdOfficeView;
			this.grdOffice.Name = "grdOffice";
			this.grdOffice.Size = new System.Drawing.Size(486, 181);
			this.grdOffice.TabIndex = 0;
			this.grdOffice.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																						this.grdOfficeView});
			this.grdOffice.DataSourceChanged +=new System.EventHandler(this.grdOffice_DataSourceChanged);
			// 
			// grdOfficeView
			// 
			this.grdOfficeView.GridControl = this.grdOffice;
			this.grdOfficeView.Name = "grdOfficeView";
			this.grdOfficeView.OptionsView.ShowGroupPanel = false;
			this.grdOfficeView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.grdOfficeView_RowClick);
			// 
			// panelControl1
			// 
			this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl1.Controls.Add(this.txt_Office_NM);
			this.panelControl1.Controls.Add(this.labelControl3);
			this.panelControl1.Controls.Add(this.btn_All_Search);
			this.panelControl1.Controls.Add(this.btn_Search);
			this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl1.Location = new System.Drawing.Point(2, 14);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(486, 36);
			this.panelControl1.TabIndex = 1;
			// 
			// txt_Office_NM
			// 
			this.txt_Office_NM.Location = new System.Drawing.Point(105, 9);
			this.txt_Office_NM.Name = "txt_Office_NM";
			this.txt_Office_NM.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txt_Office_NM.Properties.Appearance.Options.UseFont = true;
			this.txt_Office_NM.Size = new System.Drawing.Size(126, 18);
			this.txt_Office_NM.TabIndex = 12;
			this.txt_Office_NM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_Office_NM_KeyPress);
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.labelControl3.Appearance.ForeColor = System.Drawing.Color.Black;
			this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.labelControl3.Location = new System.Drawing.Point(55, 12);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(44, 12);
			this.labelControl3.TabIndex = 10;
			this.labelControl3.Text = "검색어 :";
			// 
			// btn_All_Search
			// 
			this.btn_All_Search.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.btn_All_Search.Appearance.Options.UseFont = true;
			this.btn_All_Search.Location = new System.Drawing.Point(339, 5);
			this.btn_All_Search.Name = "btn_All_Search";
			this.btn_All_Search.Size = new System.Drawing.Size(96, 25);
			this.btn_All_Search.TabIndex = 17;
			this.btn_All_Search.Text = "전체보기";
			this.btn_All_Search.Click += new System.EventHandler(this.btn_All_Search_Click);
			// 
			// btn_Search
			// 
			this.btn_Search.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.btn_Search.Appearance.Options.UseFont = true;
			this.btn_Search.Location = new System.Drawing.Point(237, 5);
			this.btn_Search.Name = "btn_Search";
			this.btn_Search.Size = new System.Drawing.Size(96, 25);
			this.btn_Search.TabIndex = 17;
			this.btn_Search.Text = "검색";
			this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
			// 
			// groupControl4
			// 
			this.groupControl4.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
			this.groupControl4.AppearanceCaption.Options.UseFont = true;
			this.groupControl4.Controls.Add(this.printControlMain);
			this.groupControl4.Controls.Add(this.panelControl2);
			this.groupControl4.Location = new System.Drawing.Point(562, 12);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(566, 418);
			this.groupControl4.TabIndex = 23;
			this.groupControl4.Text = "미리보기";
			// 
			// printControlMain
			// 
			this.printControlMain.AutoZoom = true;
			this.printControlMain.BackColor = System.Drawing.Color.Empty;
			this.printControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.printControlMain.Font = new System.Drawing.Font("굴림", 9F);
			this.printControlMain.ForeColor = System.Drawing.Color.Empty;
			this.printControlMain.IsMetric = true;
			this.printControlMain.Location = new System.Drawing.Point(2, 44);
			this.printControlMain.Name = "printControlMain";
			this.printControlMain.Size = new System.Drawing.Size(562, 372);
			this.printControlMain.TabIndex = 2;
			this.printControlMain.TooltipFont = new System.Drawing.Font("굴림", 9F);
			// 
			// panelControl2
			// 
			this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelControl2.Controls.Add(this.btn_zoom);
			this.panelControl2.Controls.Add(this.Button_pre);
			this.panelControl2.Controls.Add(this.Button_first);
			this.panelControl2.Controls.Add(this.Button_next);
			this.panelControl2.Controls.Add(this.Button_zoom);
			this.panelControl2.Controls.Add(this.Button_far);
			this.panelControl2.Controls.Add(this.Button_last);
			this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelControl2.Location = new System.Drawing.Point(2, 14);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(562, 30);
			this.panelControl2.TabIndex = 26;
			this.panelControl2.Visible = false;
			// 
			// btn_zoom
			// 
			this.btn_zoom.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.btn_zoom.Appearance.Options.UseFont = true;
			this.btn_zoom.Location = new System.Drawing.Point(294, 4);
			this.btn_zoom.Name = "btn_zoom";
			this.btn_zoom.Size = new System.Drawing.Size(40, 21);
			this.btn_zoom.TabIndex = 23;
			this.btn_zoom.Text = "기본";
			// 
			// Button_pre
			// 
			this.Button_pre.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.Button_pre.Appearance.Options.UseFont = true;
			this.Button_pre.Location = new System.Drawing.Point(46, 4);
			this.Button_pre.Name = "Button_pre";
			this.Button_pre.Size = new System.Drawing.Size(40, 21);
			this.Button_pre.TabIndex = 19;
			this.Button_pre.Text = "<";
			this.Button_pre.Click += new System.EventHandler(this.Button_pre_Click);
			// 
			// Button_first
			// 
			this.Button_first.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.Button_first.Appearance.Options.UseFont = true;
			this.Button_first.Location = new System.Drawing.Point(6, 4);
			this.Button_first.Name = "Button_first";
			this.Button_first.Size = new System.Drawing.Size(40, 21);
			this.Button_first.TabIndex = 18;
			this.Button_first.Text = "|<<";
			this.Button_first.Click += new System.EventHandler(this.Button_first_Click);
			// 
			// Button_next
			// 
			this.Button_next.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.Button_next.Appearance.Options.UseFont = true;
			this.Button_next.Location = new System.Drawing.Point(86, 4);
			this.Button_next.Name = "Button_next";
			this.Button_next.Size = new System.Drawing.Size(40, 21);
			this.Button_next.TabIndex = 20;
			this.Button_next.Text = ">";
			this.Button_next.Click += new System.EventHandler(this.Button_next_Click);
			// 
			// Button_zoom
			// 
			this.Button_zoom.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.Button_zoom.Appearance.Options.UseFont = true;
			this.Button_zoom.Location = new System.Drawing.Point(190, 4);
			this.Button_zoom.Name = "Button_zoom";
			this.Button_zoom.Size = new System.Drawing.Size(40, 21);
			this.Button_zoom.TabIndex = 22;
			this.Button_zoom.Text = "확대";
			// 
			// Button_far
			// 
			this.Button_far.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.Button_far.Appearance.Options.UseFont = true;
			this.Button_far.Location = new System.Drawing.Point(230, 4);
			this.Button_far.Name = "Button_far";
			this.Button_far.Size = new System.Drawing.Size(40, 21);
			this.Button_far.TabIndex = 23;
			this.Button_far.Text = "축소";
			// 
			// Button_last
			// 
			this.Button_last.Appearance.Font = new System.Drawing.Font("굴림", 9F);
			this.Button_last.Appearance.Options.UseFont = true;
			this.Button_last.Location = new System.Drawing.Point(126, 4);
			this.Button_last.Name = "Button_last";
			this.Button_last.Size = new System.Drawing.Size(40, 21);
			this.Button_last.TabIndex = 21;
			this.Button_last.Text = ">>|";
			this.Button_last.Click += new System.EventHandler(this.Button_last_Click);
			// 
			// frmSendFaxXtra
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(510, 438);
			this.Controls.Add(this.groupControl4);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.groupControl3);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.btn_Cancel);
			this.Controls.Add(this.btn_Fax_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.LookAndFeel.SkinName = "VS2010";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSendFaxXtra";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "팩스 전송";
			this.Load += new System.EventHandler(this.frmSendFax_Load);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Send_Fax_No.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txt_Receive_Fax_No.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdOffice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdOfficeView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txt_Office_NM.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion		
	}

}
