/*
 * Shows a small dialog with three checkboxes whose values are kept as "1" or "0" text in probe.xml
 * in the application's startup folder. The constructor fills the boxes from that file; Save writes
 * them back into a barcode_option group under the root element and closes the dialog with OK. Load
 * and save both report failures through DBCONN_Helper.mdbconn.exception rather than throwing.
 */
using System;
using DevExpress.XtraEditors;

namespace selvalin
{
    public class frmBarcodeOption : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraEditors.SimpleButton btn_cancel;
        private DevExpress.XtraEditors.SimpleButton btn_save;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        /// <summary>
        /// Each checkbox maps to the XML element with the same suffix, for example chk_won to
        /// barcode_won.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chk_pdstandard;
        private DevExpress.XtraEditors.CheckEdit chk_won;
        private DevExpress.XtraEditors.CheckEdit chk_pstandard;
        private selvalin.UC.ucTitleLbl ucTitleLbl1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The controls must exist before xml_loading assigns their EditValue, so
        /// InitializeComponent runs first.
        /// </summary>
        public frmBarcodeOption()
        {
            InitializeComponent();
            xml_loading();
        }

        private void xml_loading()
        {
            try
            {
                System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(System.Windows.Forms.Application.StartupPath.ToString() + "\\probe.xml");
                reader.XmlResolver = null;

                // Any element with a matching name is read wherever it sits, not only inside
                // barcode_option.
                while (reader.Read())
                {
                    if (reader.NodeType == System.Xml.XmlNodeType.Element)
                    {
                        switch (reader.Name)
                        {
                            case "barcode_pstandard":
                                // Moves to the node after the start tag, expected to be its text;
                                // a value of "1" checks the box because ValueChecked is "1".
                                reader.Read();
                                chk_pstandard.EditValue = Convert.ToString(reader.Value);
                                break;
                            case "barcode_pdstandard":
                                reader.Read();
                                chk_pdstandard.EditValue = Convert.ToString(reader.Value);
                                break;
                            case "barcode_won":
                                reader.Read();
                                chk_won.EditValue = Convert.ToString(reader.Value);
                                break;
                        }
                    }
                }

                reader.Close();
            }
            catch (Exception e)
            {
                // The constructor then carries on, so boxes not yet read keep their designer
                // state.
                DBCONN_Helper.mdbconn.exception(e.ToString());
            }
        }

        private void xml_save()
        {
            try
            {
                // Becomes true once any of the three leaf elements is found and rewritten; a
                // barcode_option group holding none of them leaves it false.
                bool iCheck = false;

                System.Xml.XmlDocument XmlDoc;
                XmlDoc = new System.Xml.XmlDocument();
                XmlDoc.XmlResolver = null;

                // If the file is missing or malformed, Load throws, the catch reports it, and
                // nothing is written.
                XmlDoc.Load(System.Windows.Forms.Application.StartupPath.ToString() + "\\probe.xml");

                System.Xml.XmlNode rootNode = XmlDoc.DocumentElement;

                // Only direct children of the root are checked for the barcode_option group.
                foreach (System.Xml.XmlNode xNode in rootNode.ChildNodes)
                {
                    if (xNode.LocalName.Equals("barcode_option"))
                    {
                        foreach (System.Xml.XmlNode uNode in xNode.ChildNodes)
                        {
                            if (uNode.LocalName.Equals("barcode_pstandard"))
                            {
                                // EditValue is "1" or "0", so assigning it as InnerXml yields
                                // plain text content.
                                uNode.InnerXml = chk_pstandard.EditValue.ToString();
                                iCheck = true;
                            }
                            if (uNode.LocalName.Equals("barcode_pdstandard"))
                            {
                                uNode.InnerXml = chk_pdstandard.EditValue.ToString();
                                iCheck = true;
                            }
                            if (uNode.LocalName.Equals("barcode_won"))
                            {
                                uNode.InnerXml = chk_won.EditValue.ToString();
                                iCheck = true;
                            }
                        }
                    }
                }

                // If the file has no barcode_option group yet, a new group is appended holding the
                // user's current choices.
                if (iCheck == false)
                {
                    System.Xml.XmlNode xNode = XmlDoc.CreateElement("barcode_option");
                    rootNode.AppendChild(xNode);

                    System.Xml.XmlNode pstandardNode = XmlDoc.CreateElement("barcode_pstandard");
                    pstandardNode.InnerXml = chk_pstandard.EditValue.ToString();
                    xNode.AppendChild(pstandardNode);

                    System.Xml.XmlNode pdstandardNode = XmlDoc.CreateElement("barcode_pdstandard");
                    pdstandardNode.InnerXml = chk_pdstandard.EditValue.ToString();
                    xNode.AppendChild(pdstandardNode);

                    System.Xml.XmlNode wonNode = XmlDoc.CreateElement("barcode_won");
                    wonNode.InnerXml = chk_won.EditValue.ToString();
                    xNode.AppendChild(wonNode);
                }

                // The whole loaded document is written back, so other settings in probe.xml are
                // kept.
                XmlDoc.Save(System.Windows.Forms.Application.StartupPath.ToString() + "\\probe.xml");
            }
            catch (Exception e)
            {
                DBCONN_Helper.mdbconn.exception(e.ToString());
            }
        }

        #region Event

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                xml_save();
                // Setting DialogResult closes a modally shown form and returns OK to the caller.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch (Exception ex)
            {
                DBCONN_Helper.mdbconn.exception(ex.ToString());
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // For a dialog shown with ShowDialog, closing this way returns Cancel, and the file is
            // left untouched.
            this.Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The designer code never assigns components, so normally only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// NullStyle Unchecked shows a null value as unchecked, and ValueChecked and ValueUnchecked
        /// fix the "1" and "0" strings that load and save use.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.btn_save = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chk_pdstandard = new DevExpress.XtraEditors.CheckEdit();
            this.chk_won = new DevExpress.XtraEditors.CheckEdit();
            this.chk_pstandard = new DevExpress.XtraEditors.CheckEdit();
            this.ucTitleLbl1 = new selvalin.UC.ucTitleLbl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chk_pdstandard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_won.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_pstandard.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_cancel
            // 
            this.btn_cancel.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_cancel.Appearance.Options.UseFont = true;
            this.btn_cancel.Location = new System.Drawing.Point(111, 113);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 25);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "취 소";
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btn_save
            // 
            this.btn_save.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.btn_save.Appearance.Options.UseFont = true;
            this.btn_save.Location = new System.Drawing.Point(30, 113);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(75, 25);
            this.btn_save.TabIndex = 3;
            this.btn_save.Text = "저 장";
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("굴림", 9F);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.chk_pdstandard);
            this.groupControl1.Controls.Add(this.chk_won);
            this.groupControl1.Controls.Add(this.chk_pstandard);
            this.groupControl1.Location = new System.Drawing.Point(8, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(178, 83);
            this.groupControl1.TabIndex = 0;
            // 
            // chk_pdstandard
            // 
            this.chk_pdstandard.Location = new System.Drawing.Point(8, 33);
            this.chk_pdstandard.Name = "chk_pdstandard";
            this.chk_pdstandard.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.chk_pdstandard.Properties.Appearance.Options.UseFont = true;
            this.chk_pdstandard.Properties.Caption = "상품명에 상세규격 포함";
            this.chk_pdstandard.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chk_pdstandard.Properties.ValueChecked = "1";
            this.chk_pdstandard.Properties.ValueUnchecked = "0";
            this.chk_pdstandard.Size = new System.Drawing.Size(160, 19);
            this.chk_pdstandard.TabIndex = 1;
            // 
            // chk_won
            // 
            this.chk_won.Location = new System.Drawing.Point(8, 58);
            this.chk_won.Name = "chk_won";
            this.chk_won.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.chk_won.Properties.Appearance.Options.UseFont = true;
            this.chk_won.Properties.Caption = "금액 인쇄 시 (원) 표기";
            this.chk_won.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chk_won.Properties.ValueChecked = "1";
            this.chk_won.Properties.ValueUnchecked = "0";
            this.chk_won.Size = new System.Drawing.Size(160, 19);
            this.chk_won.TabIndex = 2;
            // 
            // chk_pstandard
            // 
            this.chk_pstandard.Location = new System.Drawing.Point(8, 8);
            this.chk_pstandard.Name = "chk_pstandard";
            this.chk_pstandard.Properties.Appearance.Font = new System.Drawing.Font("굴림", 9F);
            this.chk_pstandard.Properties.Appearance.Options.UseFont = true;
            this.chk_pstandard.Properties.Caption = "상품명에 규격 포함";
            this.chk_pstandard.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            this.chk_pstandard.Properties.ValueChecked = "1";
            this.chk_pstandard.Properties.ValueUnchecked = "0";
            this.chk_pstandard.Size = new System.Drawing.Size(160, 19);
            this.chk_pstandard.TabIndex = 0;
            // 
            // ucTitleLbl1
            // 
            this.ucTitleLbl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.ucTitleLbl1.Appearance.Options.UseBackColor = true;
            this.ucTitleLbl1.Bind_Text = "상품";
            this.ucTitleLbl1.Location = new System.Drawing.Point(8, 8);
            this.ucTitleLbl1.LookAndFeel.SkinName = "VS2010";
            this.ucTitleLbl1.Name = "ucTitleLbl1";
            this.ucTitleLbl1.Size = new System.Drawing.Size(200, 12);
            this.ucTitleLbl1.TabIndex = 5;
            // 
            // frmBarcodeOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 145);
            this.Controls.Add(this.ucTitleLbl1);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "VS2010";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBarcodeOption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "인쇄 옵션";
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chk_pdstandard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_won.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chk_pstandard.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
