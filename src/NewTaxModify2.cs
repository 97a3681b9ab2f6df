/*
 * A modal DevExpress form that shows one revised-tax-invoice entry page, chosen by a two-digit
 * mode code. The constructor keeps the caller's key, mode, REGISTER_TAX form and DBCONN, then
 * replaces the tab control's pages with the single page for that mode. Only after that does it
 * call TaxModifyDataBind. Pressing Escape closes the form. The customer search button opens a
 * MULTISEARCH dialog seeded from the office_num field and the txtOname box. When the user confirms
 * a choice, the handler writes the result back to both and calls quick_fill_office_data. Errors
 * from the search are passed to DBCONN.exception instead of being thrown to the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;
using AXCROSSCERTLib;
using MySql.Data.MySqlClient;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using System.Drawing.Printing;
using System.Net.Mail;
using DevExpress.XtraGrid;
using System.Net.Sockets;
using DevExpress.XtraPrinting;
using DevExpress.Utils;

namespace selvalin
{
    public partial class NewTaxModify2 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Connection object from the constructor. It is handed to the MULTISEARCH dialog and also
        /// receives exception text from the search handler.
        /// </summary>
        private DBCONN Dbconn;
        /// <summary>
        /// REGISTER_TAX form passed to the constructor and kept for as long as this dialog exists.
        /// </summary>
        private REGISTER_TAX frmRegister;
        //세금계산서 공급자/공급받는자 주소
        private string txAddress1 = "";
        private string txAddress2 = "";
        private string rxZipCode1 = "";
        private string rxZipCode2 = "";
        private string rxAddress1 = "";
        private string rxAddress2 = "";
        /// <summary>
        /// Number of the selected customer. btnSearchOnames reads it to seed the search dialog and
        /// overwrites it after a confirmed, non-empty selection.
        /// </summary>
        private string office_num = "";
        private string tax_number = "";
        private string tax_type = "2";

        private string type = "2";
        /// <summary>
        /// The constructor replaces this default with its argument, and its switch tests only the
        /// two-digit codes "01" to "06".
        /// </summary>
        private string modifyMode = "1";
        private System.Int64 keys = 0;
        private System.Int64 keys1 = 0;
        /// <summary>
        /// Set from the constructor argument before TaxModifyDataBind is called, so it already
        /// holds the caller's value when that method runs.
        /// </summary>
        private System.Int64 preKeys = 0;
        private System.Int64 taxRate = 0;
        private bool boolinRemodify = false;
        private string bfo_issu_seqno = "";
        private string bfo_issu_id = "";
        private string[] o_data = null;
        private string[] email = null;
        private System.Data.DataTable dt = null;
        private System.Data.DataTable taxDt = null;


        /// <summary>
        /// Designer-created controls. InitializeComponent builds them all, and the constructor then
        /// decides which tab page is visible.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tlp1;
        private DevExpress.XtraEditors.LabelControl lbGrMemo1;
        private DevExpress.XtraEditors.LabelControl lbGrMemo2;
        private DevExpress.XtraEditors.LabelControl lbGrMemo3;
        /// <summary>
        /// The constructor empties this tab control's page list and adds back a single page, so the
        /// user never switches between modes inside one dialog.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtcmodify1;
        private DevExpress.XtraTab.XtraTabPage page01;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lbGrMemo4_R;
        private DevExpress.XtraEditors.LabelControl lbGrMemoText4;
        private DevExpress.XtraEditors.LabelControl lbGrMemoText3_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemoText2_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemoText1_B;
        private System.Windows.Forms.TableLayoutPanel tlpModify_01;
        private DevExpress.XtraEditors.PanelControl pcGrRegNum_R;
        private DevExpress.XtraEditors.PanelControl pcGrCustName_R;
        private DevExpress.XtraEditors.TextEdit txtModifySupply1;
        private DevExpress.XtraEditors.PanelControl pcGrAddress_R;
        private DevExpress.XtraEditors.TextEdit txtModifyVat1;
        private DevExpress.XtraEditors.PanelControl pcGrBizType_BR;
        private DevExpress.XtraEditors.LabelControl lbGrmodify11;
        private DevExpress.XtraEditors.LabelControl lbGrmodify14_B;
        private DevExpress.XtraEditors.LabelControl lbGrmodify13;
        private DevExpress.XtraEditors.LabelControl lbGrmodify12;
        private DevExpress.XtraEditors.SimpleButton Button_save;
        private DevExpress.XtraEditors.SimpleButton Button_cancel;
        private System.Windows.Forms.TableLayoutPanel tlpModify_02;
        private DevExpress.XtraEditors.PanelControl pcGrModify31_R;
        private DevExpress.XtraEditors.DateEdit dtModify31;
        private DevExpress.XtraEditors.PanelControl pcGrModify32_R;
        private DevExpress.XtraEditors.PanelControl pcGrModify33_R;
        private DevExpress.XtraEditors.PanelControl pcGrModify34_BR;
        private DevExpress.XtraEditors.LabelControl lbGrmodify31;
        private DevExpress.XtraEditors.LabelControl lbGrmodify34_B;
        private DevExpress.XtraEditors.LabelControl lbGrmodify33;
        private DevExpress.XtraEditors.LabelControl lbGrmodify32;
        private DevExpress.XtraEditors.DateEdit dtModify11;
        private DevExpress.XtraEditors.DateEdit dtModify32;
        private System.Windows.Forms.TableLayoutPanel tlpModify_03;
        private DevExpress.XtraEditors.PanelControl pcGrModify41_R;
        private DevExpress.XtraEditors.DateEdit dtModify41;
        private DevExpress.XtraEditors.PanelControl pcGrModify42_R;
        private DevExpress.XtraEditors.DateEdit dtModify42;
        private DevExpress.XtraEditors.PanelControl pcGrModify43_R;
        private DevExpress.XtraEditors.PanelControl pcGrModify44_BR;
        private DevExpress.XtraEditors.LabelControl lbGrmodify41;
        private DevExpress.XtraEditors.LabelControl lbGrmodify44_B;
        private DevExpress.XtraEditors.LabelControl lbGrmodify43;
        private DevExpress.XtraEditors.LabelControl lbGrmodify42;
        private DevExpress.XtraTab.XtraTabPage page02;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lcGrMemo211_R;
        private DevExpress.XtraEditors.LabelControl lcGrMemo29_B;
        private DevExpress.XtraEditors.LabelControl lcGrMemo28_B;
        private DevExpress.XtraEditors.LabelControl lcGrMemo25_R;
        private DevExpress.XtraEditors.LabelControl lcGrMemo22;
        private DevExpress.XtraEditors.LabelControl lcGrMemo23;
        private DevExpress.XtraEditors.LabelControl lcGrMemo24;
        private DevExpress.XtraTab.XtraTabPage page03;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.LabelControl lbGrMemo37_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo36_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo35_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo31_R;
        private DevExpress.XtraEditors.LabelControl lbGrMemo31;
        private DevExpress.XtraEditors.LabelControl lbGrMemo32;
        private DevExpress.XtraEditors.LabelControl lbGrMemo33;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        /// <summary>
        /// Group of controls for the name fields: txtOname holds the customer name that
        /// btnSearchOnames reads and fills.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl pcGrModify21_R;
        private DevExpress.XtraEditors.DateEdit dtModify22;
        private DevExpress.XtraEditors.PanelControl pcGrModify22_R;
        private DevExpress.XtraEditors.TextEdit txtOname;
        private DevExpress.XtraEditors.PanelControl pcGrModify23_R;
        private DevExpress.XtraEditors.LabelControl lbGrmodify21;
        private DevExpress.XtraEditors.LabelControl lbGrmodify23_B;
        private DevExpress.XtraEditors.LabelControl lbGrmodify22;
        private DevExpress.XtraTab.XtraTabPage page04;
        private DevExpress.XtraEditors.PanelControl panelControl8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private DevExpress.XtraEditors.LabelControl lbGrMemo47_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo46_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo45_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo44_R;
        private DevExpress.XtraEditors.LabelControl lbGrMemo41;
        private DevExpress.XtraEditors.LabelControl lbGrMemo42;
        private DevExpress.XtraEditors.LabelControl lbGrMemo43;
        private DevExpress.XtraTab.XtraTabPage page05;
        private DevExpress.XtraTab.XtraTabPage page06;
        private DevExpress.XtraEditors.LabelControl lcGrMemo21;
        private DevExpress.XtraEditors.LabelControl lcGrMemo26;
        private DevExpress.XtraEditors.LabelControl lcGrMemo27_B;
        private DevExpress.XtraEditors.PanelControl panelControl9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private DevExpress.XtraEditors.PanelControl pCGrModify51_R;
        private DevExpress.XtraEditors.DateEdit dtModify51;
        private DevExpress.XtraEditors.PanelControl pCGrModify52_R;
        private DevExpress.XtraEditors.DateEdit dtModify52;
        private DevExpress.XtraEditors.PanelControl pCGrModify53_R;
        private DevExpress.XtraEditors.TextEdit txtModifySupply5;
        private DevExpress.XtraEditors.PanelControl pCGrModify54_BR;
        private DevExpress.XtraEditors.TextEdit txtModifyVat5;
        private DevExpress.XtraEditors.LabelControl lbGrmodify51;
        private DevExpress.XtraEditors.LabelControl lbGrmodify54_B;
        private DevExpress.XtraEditors.LabelControl lbGrmodify53;
        private DevExpress.XtraEditors.LabelControl lbGrmodify52;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private DevExpress.XtraEditors.LabelControl lbGrMemo51_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo50_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo49_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo57_R;
        private DevExpress.XtraEditors.LabelControl lbGrMemo54;
        private DevExpress.XtraEditors.LabelControl lbGrMemo55;
        private DevExpress.XtraEditors.LabelControl lbGrMemo56;
        private DevExpress.XtraEditors.PanelControl panelControl14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private DevExpress.XtraEditors.PanelControl pCGrModify61_R;
        private DevExpress.XtraEditors.DateEdit dtModify61;
        private DevExpress.XtraEditors.PanelControl pCGrModify62_R;
        private DevExpress.XtraEditors.TextEdit txtModifySupply6;
        private DevExpress.XtraEditors.PanelControl pCGrModify63_BR;
        private DevExpress.XtraEditors.TextEdit txtModifyVat6;
        private DevExpress.XtraEditors.LabelControl lbGrmodify61;
        private DevExpress.XtraEditors.LabelControl lbGrmodify63_B;
        private DevExpress.XtraEditors.LabelControl lbGrmodify62;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private DevExpress.XtraEditors.LabelControl lbGrMemo65_BR;
        private DevExpress.XtraEditors.LabelControl lbGrMemo63_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo62_B;
        private DevExpress.XtraEditors.LabelControl lbGrMemo61_R;
        private DevExpress.XtraEditors.LabelControl lbGrMemo58;
        private DevExpress.XtraEditors.LabelControl lbGrMemo59;
        private DevExpress.XtraEditors.LabelControl lbGrMemo60;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private DevExpress.XtraEditors.PanelControl pcGrModify25_R;
        private DevExpress.XtraEditors.DateEdit dtModify21;
        private DevExpress.XtraEditors.PanelControl pcGrModify26_R;
        private DevExpress.XtraEditors.TextEdit txtModifySupply21;
        private DevExpress.XtraEditors.PanelControl pcGrModify27_R;
        private DevExpress.XtraEditors.TextEdit txtModifyVat21;
        private DevExpress.XtraEditors.LabelControl lbGrmodify25;
        private DevExpress.XtraEditors.LabelControl lbGrmodify27;
        private DevExpress.XtraEditors.LabelControl lbGrmodify26;
        /// <summary>
        /// Button whose Click handler opens the customer search and updates office_num and
        /// txtOname.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnSearchOnames;
        private DevExpress.XtraEditors.TextEdit txtprevOname;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private DevExpress.XtraEditors.PanelControl pCGrModify55_R;
        private DevExpress.XtraEditors.TextEdit txtModifySupply52;
        private DevExpress.XtraEditors.PanelControl pCGrModify56_BR;
        private DevExpress.XtraEditors.DateEdit dtModify53;
        private DevExpress.XtraEditors.LabelControl lbGrmodify55;
        private DevExpress.XtraEditors.LabelControl lbGrmodify56_B;
        private DevExpress.XtraEditors.DateEdit dtMonth12;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.PanelControl pcGrTitle1_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.PanelControl pcGrTitle2_BR;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl pcGrTitle3_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.PanelControl pcGrTitle4_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.PanelControl pcGrTitle5_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.PanelControl pcGrTitle6_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.PanelControl pcGrMemo1_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.PanelControl pcGrMemo210_B;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl lcGrMemo212_BR;
        private DevExpress.XtraEditors.PanelControl pcGrMemo3_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private DevExpress.XtraEditors.LabelControl labelControl27;
        private DevExpress.XtraEditors.LabelControl labelControl28;
        private DevExpress.XtraEditors.LabelControl labelControl29;
        private DevExpress.XtraEditors.LabelControl labelControl30;
        private DevExpress.XtraEditors.PanelControl pcGrMemo4_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private DevExpress.XtraEditors.LabelControl labelControl31;
        private DevExpress.XtraEditors.LabelControl labelControl32;
        private DevExpress.XtraEditors.LabelControl labelControl33;
        private DevExpress.XtraEditors.LabelControl labelControl34;
        private DevExpress.XtraEditors.PanelControl pcGrMemo5_BR;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl35;
        private DevExpress.XtraEditors.LabelControl labelControl36;
        private DevExpress.XtraEditors.LabelControl labelControl37;
        private DevExpress.XtraEditors.PanelControl pcGrMemo6_B;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private DevExpress.XtraEditors.LabelControl labelControl38;
        private DevExpress.XtraEditors.LabelControl labelControl39;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl lbGrmodify70_B;
        private DevExpress.XtraEditors.PanelControl pcGrModify70_BR;
        private DevExpress.XtraEditors.LabelControl labelControl42_BR;
        /// <summary>
        /// Standard designer container field, kept null until the designer code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The supply and VAT inputs in groups 3 and 4 are SpinEdit controls, while the matching
        /// inputs in groups 1, 5 and 6 are TextEdit controls.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit txtModifySupply3;
        private DevExpress.XtraEditors.SpinEdit txtModifyVat3;
        private DevExpress.XtraEditors.SpinEdit txtModifySupply4;
        private DevExpress.XtraEditors.SpinEdit txtModifyVat4;

        /// <summary>
        /// Builds the dialog for one modification mode. The caller passes the database connection,
        /// the register form, a key (preKeys) and the mode code that picks the page.
        /// </summary>
        public NewTaxModify2(DBCONN Dbconn, REGISTER_TAX frmRegister, long preKeys, string modifyMode)
        {
            // Must come first: the tab control and all six pages are created here, and the lines
            // below would hit null references before this call.
            InitializeComponent();

            // Both values are stored before the switch and before TaxModifyDataBind, so the method
            // sees the caller's values rather than the field defaults.
            this.preKeys = preKeys;
            this.modifyMode = modifyMode;

            this.frmRegister = frmRegister;
            this.Dbconn = Dbconn;
            // Removes every designer page so only the page added below is shown. Pages removed
            // from the tab control still exist as objects and can be re-added.
            xtcmodify1.TabPages.Clear();

            // Mode-to-page mapping is "01" to page02, "02" to page03, "03" to page04, "04" to
            // page01, "05" to page05 and "06" to page06. Any other code adds no page, so the tab
            // control stays empty and the title and size keep their designer values.
            switch (modifyMode)
            {
                case "01":
                    xtcmodify1.TabPages.Add(page02);
                    // Only modes "01", "05" and "06" resize the form: 750 by 630, 750 by 555 and
                    // 750 by 450. Modes "02" to "04" keep the designer size.
                    this.Size = new System.Drawing.Size(750, 630);
                    this.Text = "수정세금계산서 발행";
                    break;
                case "02":
                    xtcmodify1.TabPages.Add(page03);
                    this.Text = "수정세금계산서 발행";
                    break;
                case "03":
                    xtcmodify1.TabPages.Add(page04);
                    this.Text = "수정세금계산서 발행";
                    break;
                case "04":
                    xtcmodify1.TabPages.Add(page01);
                    this.Text = "수정세금계산서 발행";
                    break;
                case "05":
                    xtcmodify1.TabPages.Add(page05);
                    this.Size = new System.Drawing.Size(750, 555);
                    this.Text = "수정세금계산서 발행";
                    break;
                case "06":
                    xtcmodify1.TabPages.Add(page06);
                    this.Size = new System.Drawing.Size(750, 450);
                    this.Text = "수정세금계산서 발행";
                    break;
            }


            // Runs last, after the fields are assigned and the single page is in place, so it
            // works with the final layout of the form.
            TaxModifyDataBind();
        }




        /// <summary>
        /// KeyDown handler for the form. The only key with a visible effect in this handler is
        /// Escape.
        /// </summary>
        private void NewTax_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape calls Close directly. Nothing is saved or confirmed first, and the
            // Control-key checks below still run afterwards.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.Control)
            {
                if (e.KeyCode == Keys.S)
                {
                }


                if (e.KeyCode == Keys.N)
                {
                }
                if (e.KeyCode == Keys.N)
                {
                }
            }
        }


        /// <summary>
        /// Lets the user pick a customer through MULTISEARCH. A confirmed selection updates
        /// office_num and txtOname, then calls quick_fill_office_data with both already set.
        /// </summary>
        private void btnSearchOnames_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets a fixed category string, an empty second argument and this
                // form's connection, so its lookups share the same DBCONN instance.
                MULTISEARCH searcher = new MULTISEARCH("거래처매출", "", Dbconn);
                // The dialog is seeded with the current selection only if office_num is not "0"
                // and the name box is not empty. For example, office_num "0" with any name opens
                // the dialog unseeded.
                if (office_num != "0" && txtOname.Text != "")
                {
                    searcher.select_num = office_num;
                    searcher.selectname = txtOname.Text;
                }
                // Passing this as owner shows the search modally over this form. Execution waits
                // here until the dialog closes.
                searcher.ShowDialog(this);

                // Result is read from the dialog object after it has closed. Any result other than
                // OK leaves office_num and txtOname unchanged.
                if (searcher.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // An OK result with an empty select_num is ignored, so the previous customer
                    // selection is kept.
                    if (searcher.select_num != "")
                    {
                        office_num = searcher.select_num;
                        txtOname.Text = searcher.selectname;
                        // Called after office_num and txtOname are updated, so it runs with the
                        // newly chosen customer rather than the previous one.
                        quick_fill_office_data();
                        // Moves focus back to the name box after the automatic fill.
                        txtOname.Focus();

                    }
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is released
                // here once its results have been read.
                searcher.Dispose();

            }
            catch (Exception ex)
            {
                // ToString passes the exception type, message and stack trace to the connection's
                // handler. The exception is not rethrown, so this form stays open.
                Dbconn.exception(ex.ToString());
            }
        }
    }
}
