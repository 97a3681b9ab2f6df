/*
 * Lets the user pick a bank account from a searchable dropdown and exposes the chosen row's num as
 * a code. On Load it queries the Bank table through the shared static connection and binds the
 * result to the editor, with num as the value and the combined name|number column as the display
 * text, then clears the selection. Typing reopens the filtered popup. The X button, or leaving the
 * editor with empty text, resets the value. The width is split between the editor and a 20-pixel
 * clear button.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace selvalin.UC
{
    public partial class sSearchLookUpTxt : XtraUserControl
    {
        /// <summary>
        /// Views over the queried table, created in Data_Bind alongside tmpDt, which is the table
        /// actually bound as the data source.
        /// </summary>
        DataView dvMain;
        DataView dvDropDown;
        DataTable tmpDt;

        Size p_size;
        /// <summary>
        /// Fixed control height reported by MinimumSize and MaximumSize, also used as the width
        /// reserved for the clear button.
        /// </summary>
        const int MaxHeight = 20;
        public enum DataBindText { 자사은행 }
        public enum btn_clear_string { False, True }


        public sSearchLookUpTxt()
        {
            InitializeComponent();
        }

        public bool EnterMoveNextControl
        {
            get { return grdLookuptxt.EnterMoveNextControl; }
            set { grdLookuptxt.EnterMoveNextControl = value; }
        }

        private void sSearchLookUpTxt_Load(object sender, EventArgs e)
        {
            try
            {
                // Order matters: Data_Bind must fill tmpDt before InitLookUp binds it and builds
                // columns from it, and Clear then starts with no selection.
                grdLookuptxt.Popup += new EventHandler(gridLookUpEdit1_Popup);

                Data_Bind();
                InitLookUp();
                Clear();
            }
            catch (Exception se)
            {
                SelvaLin_Common.exception(se.ToString());
            }
        }

        public override Size MaximumSize
        {
            // Only the width is caller-controlled; the height is always reported as 20.
            get { return new Size(base.MaximumSize.Width, MaxHeight); }
            set { base.MaximumSize = new Size(value.Width, MaxHeight); }

        }

        public override Size MinimumSize
        {
            get { return new Size(base.MinimumSize.Width, MaxHeight); }
            set { base.MinimumSize = new Size(value.Width, MaxHeight); }
        }

        public Size Form_Size
        {
            get { return p_size; }
            set
            {
                // Adds room for the clear button: a requested 168x18 stores 188x18 and applies it
                // as the control size.
                p_size.Width = value.Width + MaxHeight;
                p_size.Height = value.Height;
                base.Size = p_size;
            }
        }

        public long GetCode
        {
            get
            {
                // A null or empty value means nothing is selected and yields 0; otherwise the
                // value is the row's num, and a non-numeric value makes Convert.ToInt64 throw.
                if (grdLookuptxt.EditValue == null)
                    return 0;
                if (String.IsNullOrEmpty(grdLookuptxt.EditValue.ToString()))
                    return 0;
                return Convert.ToInt64(grdLookuptxt.EditValue);
            }
        }

        public void Clear()
        {
            grdLookuptxt.EditValue = null;
        }

        public string GetCodeNm
        {
            get
            {
                try
                {
                    // The display text has the form baname|banumber, so element 1 is the account
                    // number; text without a bar throws inside the try and yields an empty string.
                    String[] typeStr = grdLookuptxt.Text.Split('|');
                    return typeStr[1].ToString().Trim();
                }
                catch { return ""; }
            }
        }


        public DataBindText DATA_BIND_TEXT
        {
            get { return data_bind_text; }
            set
            {
                grdLookuptxt.Text = value.ToString();
                data_bind_text = value;
            }
        }

        public btn_clear_string BTN_CLEAR_VISIBLE
        {
            get { return btn_clear_visible; }
            set
            {
                btn_clear_visible = value;
                // Compares the enum's name: False gives the editor the full width, and True leaves
                // 20 pixels for the button.
                if (btn_clear_visible.ToString() == "False")
                {
                    btn_clear.Visible = false;
                    grdLookuptxt.Width = base.Width;
                }
                else
                {
                    btn_clear.Visible = true;
                    grdLookuptxt.Width = base.Width - MaxHeight;
                }
            }
        }
        /// <summary>
        /// DB 하강시 비활성화을 가진상태에서 강제적으로 호출시 남아있는 텍스트박스 정리
        /// </summary>
        /// <param name="num">강제로 넣어줄 값</param>
        public void SetBind(long? num)
        {
            // A disabled editor is enabled just for the assignment and then disabled again, so the
            // control keeps its disabled state after the value changes.
            if (!grdLookuptxt.Enabled)
            {
                grdLookuptxt.Enabled = true;
                grdLookuptxt.EditValue = num;
                grdLookuptxt.Enabled = false;
            }
            else
                grdLookuptxt.EditValue = num;
        }

        private DataBindText data_bind_text;
        private btn_clear_string btn_clear_visible;

        /// <summary>
        /// Static, so one connection serves every instance; it must be assigned before any instance
        /// loads, since Data_Bind queries through it.
        /// </summary>
        private static DBCONN _dbconn = null;
        public static DBCONN dbconn_setting
        {
            set { _dbconn = value; }
            get { return _dbconn; }
        }

        public void Data_Bind()
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            DataViewManager dvm = null;

            try
            {
                if (String.IsNullOrEmpty(data_bind_text.ToString()))
                    return;
                
                // bank_info joins name and number with a bar, which GetCodeNm later splits.
                dt = dbconn_setting.ExecuteQuery("select num, baname, banumber, (baname + '|' + banumber) as bank_info from Bank"); // 기본뿌리는 컬럼

                // A null result leaves tmpDt as it was, so InitLookUp binds no new data.
                if (dt == null)
                    return;

                ds.Tables.Add(dt);
                dvm = new DataViewManager(ds); // 지원하는 DataView 생성 
                dvMain = dvm.CreateDataView(ds.Tables[0]);
                dvDropDown = dvm.CreateDataView(ds.Tables[0]);

                tmpDt = ds.Tables[0];


            }
            catch (Exception se)
            {
                // Failures are reported and swallowed, so Load still goes on to InitLookUp.
                SelvaLin_Common.exception(se.ToString());
            }
        }

        protected void InitLookUp()
        {
            // Runs on Load, so the clear button starts hidden whatever BTN_CLEAR_VISIBLE was set
            // to earlier.
            btn_clear.Visible = false;
            grdLookuptxt.Width = base.Width;

            grdLookuptxt.Properties.View.OptionsBehavior.AutoPopulateColumns = false;
            grdLookuptxt.Properties.DataSource = tmpDt;

            grdLookuptxt.Properties.DisplayMember = "bank_info"; // 내가보여줄 컬럼
            grdLookuptxt.Properties.ValueMember = "num"; // 검색조건


            grdLookuptxt.Properties.View.BestFitColumns(); // 드롭다운 컬럼사이즈 
            grdLookuptxt.Properties.PopupFilterMode = PopupFilterMode.Contains; // 필터모드 설정
            grdLookuptxt.Properties.TextEditStyle = TextEditStyles.Standard; // 텍스트박스 기본 설정
            // Columns are built from tmpDt here, so the loop below sees num, baname, banumber and
            // bank_info in query order.
            grdLookuptxt.Properties.PopulateViewColumns();
            grdLookuptxt.Properties.ImmediatePopup = true;


            string _DisplayFindColumns = string.Empty;

            foreach (GridColumn cl in grdLookuptxt.Properties.View.Columns)
            {
                // Builds a find list such as [num],[baname],[banumber],[bank_info],; the trailing
                // comma is cut below.
                _DisplayFindColumns += "[" + cl.FieldName + "],";
                cl.Visible = true;
            }
            // An empty list, as when there are no columns, leaves FindFilterColumns untouched.
            if ((!string.IsNullOrEmpty(_DisplayFindColumns)))
            {
                _DisplayFindColumns = _DisplayFindColumns.Substring(0, _DisplayFindColumns.Length - 1);
                grdLookuptxt.Properties.View.OptionsFind.FindFilterColumns = _DisplayFindColumns;
            }

            grdLookuptxt.Properties.View.OptionsView.ShowColumnHeaders = false;
            grdLookuptxt.Properties.View.OptionsView.ShowIndicator = false;
            grdLookuptxt.Properties.View.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;

            // Hides num and bank_info by index, leaving name and number as the popup's visible
            // columns; this depends on the query's column order.
            grdLookuptxt.Properties.View.Columns[0].Visible = false;
            grdLookuptxt.Properties.View.Columns[3].Visible = false;

        }

        private void gridLookUpEdit1_Popup(object sender, EventArgs e)
        {
            FilterLookup(sender);
        }

        private void FilterLookup(object sender)
        {
        }

        private void grdLookuptxt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key except Enter queues ShowPopup with BeginInvoke, so it runs after the
            // keystroke is handled and the Contains-filtered popup stays open while typing.
            if (e.KeyChar != (char)13)
            {
                grdLookuptxt.BeginInvoke(new MethodInvoker(() =>
                {
                    grdLookuptxt.ShowPopup();
                }));
                grdLookuptxt.Refresh();
            }
        }


        private void grdLookuptxt_Leave(object sender, EventArgs e)
        {
            if (sender == grdLookuptxt)
            {
                // Emptied text resets the value to null, so GetCode reports 0 instead of the
                // previous selection.
                if (grdLookuptxt.Text == "")
                {
                    Clear();
                }
            }
        }

        private void grdLookuptxt_Resize(object sender, EventArgs e)
        {
            Size psize = new Size();
            // Always reserves 20 pixels for the clear button: a 188-wide control gives a 168-wide
            // editor.
            psize.Width = base.Size.Width - MaxHeight;
            psize.Height = base.Size.Height;
            grdLookuptxt.Size = psize;
        }

        public event EventHandler EditValueChanged
        {
            // Handlers attach directly to the inner editor, so sender is the GridLookUpEdit rather
            // than this control.
            add { grdLookuptxt.EditValueChanged += value; }
            remove { grdLookuptxt.EditValueChanged -= value; }
        }

        public string GetDisplayText()
        {
            // Looks up the display member for the current value, giving the row's name|number text
            // whatever has been typed.
            return grdLookuptxt.Properties.GetDisplayTextByKeyValue(grdLookuptxt.EditValue);
        }

        private void btn_clear_Click(object sender, EventArgs e)
        {
            Clear();
        }
    }
}
