/*
 * Issues electronic tax invoices and transaction statements through a remote API. CheckSign first
 * picks and checks a signing certificate with the CrossCert control, keeping that control and the
 * chosen user DN in fields. send_data then loads a tax row through DBCONN, gets issue numbers from
 * CallApiService, and stores the invoice values as parameters on a MySqlCommand. FillXmlSheet
 * reads those parameters back into an XML document, which is signed with the same certificate and
 * sent. tran_send_data builds a JSON statement instead and needs no signature. Helpers validate
 * 13- and 10-digit registration numbers and append errors to a local log file.
 */
namespace selvalin
{
    using System;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;

    internal class DBBILL_mysql : IDisposable
    {
        /// <summary>
        /// Never executed: send_data uses it only as a named value store that FillXmlSheet reads,
        /// so every parameter name used there must be added here first.
        /// </summary>
        private MySql.Data.MySqlClient.MySqlCommand com;
        private DBCONN dbconn;
        /// <summary>
        /// The invoice row loaded by send_data; FillXmlSheet reads its line-item columns from row
        /// 0.
        /// </summary>
        private DataTable dt_tax;
        private DataTable dt_tran;
        /// <summary>
        /// Created in CheckSign and reused in send_data for signing, so CheckSign must have
        /// succeeded on this instance before send_data runs.
        /// </summary>
        private AXCROSSCERTLib.AxCrossCert CrossCert;
        private bool disposed = false;
        /// <summary>
        /// Value from GetRFromKey for the chosen certificate; an empty string means the certificate
        /// gave none and issuing stops.
        /// </summary>
        private string getR;
        private int Ret = 0;
        public string SBILL_SEQ;
        public string strWebId = "";
        /// <summary>
        /// Certificate DN picked by the user in CheckSign; send_data signs and reads the key with
        /// it.
        /// </summary>
        private string userdn;

        public DBBILL_mysql(DBCONN db = null)
        {
            this.dbconn = db;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns "" when the certificate is usable; otherwise a message prefixed "0|" (setup or
        /// install failure) or "1|" (user cancelled or certificate rejected), so callers can split
        /// on the bar.
        /// </summary>
        public string CheckSign()
        {
            try
            {
                string policies = "";
                // Bar-separated list of accepted certificate policy identifiers, passed as is to
                // SetCommonInfoFromVal.
                policies = ((((((((((((((policies + "1.2.410.200004.5.1.1.7|") + "1.2.410.200004.5.2.1.1|") + "1.2.410.200004.5.2.1.3|") + "1.2.410.200004.5.3.1.1|") + "1.2.410.200004.5.3.1.2|") + "1.2.410.200004.5.4.1.2|") + "1.2.410.200004.5.4.1.3|") + "1.2.410.200004.5.4.1.46|") + "1.2.410.200004.5.4.1.5|") + "1.2.410.200004.5.4.2.64|") + "1.2.410.200004.5.4.2.65|") + "1.2.410.200004.5.4.2.67|") + "1.2.410.200005.1.1.5|") + "1.2.410.200005.1.1.6.8|") + "1.2.410.200012.1.1.3|";
                this.CrossCert = new AXCROSSCERTLib.AxCrossCertClass();
                this.Ret = this.CrossCert.SetCommonInfoFromVal("211.192.169.70", 4502, "211.192.169.180", 389, "211.192.169.180", 389, "CN=ROOT-RSA-CRL,OU=ROOTCA,O=KISA,C=KR", "no", policies);
                // A nonzero code from the control means failure; in this branch only a message box
                // is shown and control falls through to the final "0|" return.
                if (this.Ret != 0)
                {
                    MessageBox.Show("인증 초기 설정에 실패하였습니다");
                }
                else
                {
                    this.Ret = this.CrossCert.SetUBIKeyInfo("1, 0, 4, 1", "INFOVINE|http://www.ubikey.co.kr/download/download.html", "CROSSCERT|NULL", "http://www.ubikey.co.kr/download/download.html");
                    if (this.Ret != 0)
                    {
                        return ("0|" + "휴대폰 인증서 관리 초기 설정에 실패하였습니다.");
                    }
                    this.userdn = this.CrossCert.GetUserDn();
                    // An empty DN is read as the user closing the certificate picker without
                    // choosing.
                    if ((this.userdn == null) || (this.userdn == ""))
                    {
                        return ("1|" + "사용자 DN 선택이 취소 되었습니다.");
                    }
                    this.getR = this.CrossCert.GetRFromKey(this.userdn, "");
                    if (this.getR == "")
                    {
                        return ("1|" + "주민번호/사업자번호를 확인할 수 없는 인증서입니다.");
                    }
                    // The certificate must match the logged-in business number, read from the
                    // admin record with dashes removed; a nonzero result rejects it.
                    if (this.CrossCert.ValidCert_VID(this.userdn, this.getR, this.dbconn.Db_load_admin_serial()[0].Replace("-", "")) != 0)
                    {
                        return ("1|" + "로그인한 사업장의 사업자번호로 \n발행된 인증서로 전자서명을 해 주십시오.");
                    }
                    return "";
                }
            }
            catch (Exception ex)
            {
                this.exception(ex.ToString());
                return ("0|" + "전자결제 프로그램이 설치되지 않았습니다.");
            }
            return "0|";
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed && disposing)
            {
            }
            this.disposed = true;
        }

        ~DBBILL_mysql()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Builds the tax invoice XML from the parameters send_data put on com and from the
        /// line-item columns of dt_tax row 0, so it only works after send_data has filled both.
        /// Optional elements are left out when their value is empty, and amount elements when the
        /// value is "0". If any step throws, the error is logged and the partly built string is
        /// returned.
        /// </summary>
        private string FillXmlSheet()
        {
            string xml = "";
            try
            {
                string issueSeqNo = this.com.Parameters["@ISSU_SEQNO"].Value.ToString();
                string issueId = this.com.Parameters["@ISSU_ID"].Value.ToString();
                string taxType = this.com.Parameters["@TAX_TYPE"].Value.ToString();
                // The document issue time is the current local time, e.g. yyyyMMddHHmmss gives 14
                // digits; the invoice date below comes from REGS_DATE instead.
                string issueDateTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                string note = this.com.Parameters["@NOTE1"].Value.ToString();
                string regsDate = this.com.Parameters["@REGS_DATE"].Value.ToString();
                string modifyCode = this.com.Parameters["@MODY_CODE"].Value.ToString();
                string purposeCode = this.com.Parameters["@POPS_CODE"].Value.ToString();
                string sellerCorpNo = this.com.Parameters["@SELR_CORP_NO"].Value.ToString();
                string sellerBussCons = this.com.Parameters["@SELR_BUSS_CONS"].Value.ToString();
                string sellerCorpName = this.com.Parameters["@SELR_CORP_NM"].Value.ToString();
                string sellerBussType = this.com.Parameters["@SELR_BUSS_TYPE"].Value.ToString();
                string sellerCeo = this.com.Parameters["@SELR_CEO"].Value.ToString();
                string sellerEmail = this.com.Parameters["@SELR_CHRG_EMAIL"].Value.ToString();
                string sellerAddr = this.com.Parameters["@SELR_ADDR"].Value.ToString();
                string buyerCorpNo = this.com.Parameters["@BUYR_CORP_NO"].Value.ToString();
                string buyerBussCons = this.com.Parameters["@BUYR_BUSS_CONS"].Value.ToString();
                string buyerCorpName = this.com.Parameters["@BUYR_CORP_NM"].Value.ToString();
                string buyerBussType = this.com.Parameters["@BUYR_BUSS_TYPE"].Value.ToString();
                string buyerGb = this.com.Parameters["@BUYR_GB"].Value.ToString();
                string buyerCeo = this.com.Parameters["@BUYR_CEO"].Value.ToString();
                string buyerEmail = this.com.Parameters["@BUYR_CHRG_EMAIL1"].Value.ToString();
                string buyerAddr = this.com.Parameters["@BUYR_ADDR"].Value.ToString();
                string chargeAmount = this.com.Parameters["@CHRG_AMT"].Value.ToString();
                string taxAmount = this.com.Parameters["@TAX_AMT"].Value.ToString();
                string totalAmount = this.com.Parameters["@TOTL_AMT"].Value.ToString();

                xml += "<TaxInvoice xmlns=\"urn:kr:or:kec:standard:Tax:ReusableAggregateBusinessInformationEntitySchemaModule:1:0\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:schemaLocation=\"urn:kr:or:kec:standard:Tax:ReusableAggregateBusinessInformationEntitySchemaModule:1:0 http://www.kec.or.kr/standard/Tax/TaxInvoiceSchemaModule_1.0.xsd\">";
                xml += "<ExchangedDocument>";
                xml += "<ID>" + issueSeqNo.Trim() + "</ID>";
                xml += "<IssueDateTime>" + issueDateTime + "</IssueDateTime>";
                xml += "</ExchangedDocument>";

                xml += "<TaxInvoiceDocument>";
                xml += "<IssueID>" + issueId + "</IssueID>";
                xml += "<TypeCode>" + taxType + "</TypeCode>";
                if (!"".Equals(note))
                {
                    // Double quotes in the note become two backticks before being wrapped in
                    // CDATA.
                    xml += "<DescriptionText><![CDATA[" + note.Trim().Replace("\"", "``") + "]]></DescriptionText>";
                }
                xml += "<IssueDateTime>" + regsDate.Trim() + "</IssueDateTime>";
                if (!"".Equals(modifyCode))
                {
                    xml += "<AmendmentStatusCode>" + modifyCode.Trim() + "</AmendmentStatusCode>";
                }
                xml += "<PurposeCode>" + purposeCode.Trim() + "</PurposeCode>";
                xml += "</TaxInvoiceDocument>";

                xml += "<TaxInvoiceTradeSettlement>";
                xml += "<InvoicerParty>";
                xml += "<ID>" + sellerCorpNo.Trim() + "</ID>";
                if (!"".Equals(sellerBussCons))
                {
                    xml += "<TypeCode><![CDATA[" + sellerBussCons + "]]></TypeCode>";
                }
                xml += "<NameText><![CDATA[" + sellerCorpName + "]]></NameText>";
                if (!"".Equals(sellerBussType))
                {
                    xml += "<ClassificationCode><![CDATA[" + sellerBussType + "]]></ClassificationCode>";
                }
                xml += "<SpecifiedPerson>";
                xml += "<NameText><![CDATA[" + sellerCeo + "]]></NameText>";
                xml += "</SpecifiedPerson>";
                if (!"".Equals(sellerEmail))
                {
                    xml += "<DefinedContact>";
                    xml += "<URICommunication><![CDATA[" + sellerEmail + "]]></URICommunication>";
                    xml += "</DefinedContact>";
                }
                if (!"".Equals(sellerAddr))
                {
                    xml += "<SpecifiedAddress>";
                    xml += "<LineOneText><![CDATA[" + sellerAddr + "]]></LineOneText>";
                    xml += "</SpecifiedAddress>";
                }
                xml += "</InvoicerParty>";

                xml += "<InvoiceeParty>";
                xml += "<ID>" + buyerCorpNo.Trim() + "</ID>";
                if (!"".Equals(buyerBussCons))
                {
                    xml += "<TypeCode><![CDATA[" + buyerBussCons + "]]></TypeCode>";
                }
                xml += "<NameText><![CDATA[" + buyerCorpName + "]]></NameText>";
                if (!"".Equals(buyerBussType))
                {
                    xml += "<ClassificationCode><![CDATA[" + buyerBussType + "]]></ClassificationCode>";
                }
                xml += "<SpecifiedOrganization>";
                xml += "<BusinessTypeCode>" + buyerGb.Trim() + "</BusinessTypeCode>";
                xml += "</SpecifiedOrganization>";
                xml += "<SpecifiedPerson>";
                xml += "<NameText><![CDATA[" + buyerCeo + "]]></NameText>";
                xml += "</SpecifiedPerson>";
                if (!"".Equals(buyerEmail))
                {
                    xml += "<PrimaryDefinedContact>";
                    xml += "<URICommunication><![CDATA[" + buyerEmail + "]]></URICommunication>";
                    xml += "</PrimaryDefinedContact>";
                }
                if (!"".Equals(buyerAddr))
                {
                    xml += "<SpecifiedAddress>";
                    xml += "<LineOneText><![CDATA[" + buyerAddr + "]]></LineOneText>";
                    xml += "</SpecifiedAddress>";
                }
                xml += "</InvoiceeParty>";

                xml += "<SpecifiedMonetarySummation>";
                xml += "<ChargeTotalAmount>" + chargeAmount + "</ChargeTotalAmount>";
                // TaxTotalAmount is written only when the tax amount string is not exactly "0",
                // e.g. for tax-free invoices.
                if (!"0".Equals(taxAmount))
                {
                    xml += "<TaxTotalAmount>" + taxAmount + "</TaxTotalAmount>";
                }
                xml += "<GrandTotalAmount>" + totalAmount + "</GrandTotalAmount>";
                xml += "</SpecifiedMonetarySummation>";
                xml += "</TaxInvoiceTradeSettlement>";

                DataRow row = this.dt_tax.Rows[0];
                // Up to four line-item slots (suffix 0 to 3) are read. A slot is written only if
                // month, day and product are all non-empty, and its sequence number is its slot
                // index plus one, so filled slots 0 and 2 give sequences 1 and 3.
                for (int i = 0; i < 4; i++)
                {
                    if (((row["month_" + i].ToString() != "") && (row["day_" + i].ToString() != "")) && (row["product_" + i].ToString() != ""))
                    {
                        string sequence = (i + 1).ToString();
                        // Amounts go through decom and then com_clong on DBCONN, and null_to_zero
                        // turns an empty result into "0" so the zero checks below omit them.
                        string invoiceAmount = this.null_to_zero(this.dbconn.com_clong(this.dbconn.decom(row["supply_" + i].ToString()), false));
                        string quantity = this.null_to_zero(this.dbconn.decom(row["unit_" + i].ToString()));
                        string productName = row["product_" + i].ToString();
                        // Purchase date is the first ten characters of pdate with dashes removed,
                        // e.g. a YYYY-MM-DD prefix becomes YYYYMMDD; a pdate shorter than ten
                        // characters throws and ends the build.
                        string purchaseDate = row["pdate"].ToString().Substring(0, 10).Replace("-", "");
                        string lineTax = this.null_to_zero(this.dbconn.com_clong(this.dbconn.decom(row["tax_" + i].ToString()), false));
                        string unitPrice = this.null_to_zero(this.dbconn.com_clong(this.dbconn.decom(row["price_" + i].ToString()), false));

                        xml += "<TaxInvoiceTradeLineItem>";
                        xml += "<SequenceNumeric>" + sequence + "</SequenceNumeric>";
                        if (!"0".Equals(invoiceAmount))
                        {
                            xml += "<InvoiceAmount>" + invoiceAmount + "</InvoiceAmount>";
                        }
                        if (!"0".Equals(quantity) && !"".Equals(quantity))
                        {
                            xml += "<ChargeableUnitQuantity><![CDATA[" + quantity + "]]></ChargeableUnitQuantity>";
                        }
                        if (!"".Equals(productName))
                        {
                            xml += "<NameText><![CDATA[" + productName + "]]></NameText>";
                        }
                        if (!"".Equals(purchaseDate))
                        {
                            xml += "<PurchaseExpiryDateTime>" + purchaseDate + "</PurchaseExpiryDateTime>";
                        }
                        xml += "<TotalTax>";
                        xml += "<CalculatedAmount>" + lineTax + "</CalculatedAmount>";
                        xml += "</TotalTax>";
                        if (!"0".Equals(unitPrice) && !"".Equals(unitPrice))
                        {
                            xml += "<UnitPrice>";
                            xml += "<UnitAmount>" + unitPrice + "</UnitAmount>";
                            xml += "</UnitPrice>";
                        }
                        xml += "</TaxInvoiceTradeLineItem>";
                    }
                }
                xml += "</TaxInvoice>";
            }
            catch (Exception exception)
            {
                this.exception(exception.ToString());
            }
            return xml;
        }

        /// <summary>
        /// Asks the database server for its current date formatted as yyyy-MM-dd; any failure gives
        /// "".
        /// </summary>
        public string getNowDate()
        {
            try
            {
                return Mysql_DbHelper.ExecuteScalar("SELECT DATE_FORMAT(now(), '%Y-%m-%d');").ToString();
            }
            catch
            {
            }
            return "";
        }

        public ReturnDataBackupPeriod GetDatabackupServicePeriod(string webid)
        {
            return CallApiService.GetDataBackupPeriod(webid);
        }

        /// <summary>
        /// Checksum test for a 13-digit number after removing spaces and dashes. The first 12
        /// digits are weighted 2 to 9 and then 2 to 5 (i % 8 + 2), and the check digit is (11 - sum
        /// % 11) % 10. For 111111-1111118 the weights add up to 58, 58 % 11 = 3, 11 - 3 = 8, so the
        /// last digit 8 passes.
        /// </summary>
        public bool IsAvailableRRN(string RRN)
        {
            RRN = RRN.Replace(" ", "");
            RRN = RRN.Replace("-", "");
            if (RRN.Length != 13)
            {
                return false;
            }
            int sum = 0;
            for (int i = 0; i < (RRN.Length - 1); i++)
            {
                char c = RRN[i];
                if (!char.IsNumber(c))
                {
                    // Any non-digit among the first 12 characters fails at once; the last
                    // character is only compared as text.
                    return false;
                }
                if (i < RRN.Length)
                {
                    sum += int.Parse(c.ToString()) * ((i % 8) + 2);
                }
            }
            return (((11 - (sum % 11)) % 10).ToString() == RRN[RRN.Length - 1].ToString());
        }

        /// <summary>
        /// Checksum test for a 10-digit number after removing spaces and dashes. The first nine
        /// digits are weighted 1,3,7,1,3,7,1,3,5, the ninth digit times 5 divided by 10 (integer)
        /// is added, and the check digit is (10 - sum % 10) % 10. For 1234567891 the sum is 165 + 4
        /// = 169, so the check digit is 1 and it passes.
        /// </summary>
        public bool IsValidBizNo(string biz_no)
        {
            biz_no = biz_no.Replace(" ", "");
            biz_no = biz_no.Replace("-", "");
            if (biz_no.Length != 10)
            {
                return false;
            }
            int sum = 0;
            int checkDigit = 0;
            int[] digits = new int[10];
            int[] weights = new int[] { 1, 3, 7, 1, 3, 7, 1, 3, 5 };
            for (int i = 0; i < 10; i++)
            {
                // Convert.ToInt32 throws on a non-digit character, so unlike IsAvailableRRN this
                // method does not return false for letters.
                digits[i] = Convert.ToInt32(biz_no[i].ToString());
            }
            for (int j = 0; j < 9; j++)
            {
                sum += digits[j] * weights[j];
            }
            sum += (digits[8] * 5) / 10;
            checkDigit = (10 - (sum % 10)) % 10;
            return (checkDigit == digits[9]);
        }

        /// <summary>
        /// Maps null or "" to "0" so the XML builder can treat a missing amount as zero.
        /// </summary>
        private string null_to_zero(string strValue)
        {
            if ((strValue == null) || (strValue == ""))
            {
                return "0";
            }
            return strValue;
        }

        /// <summary>
        /// Maps "sms", "lms", "tax" and "tran" to the matching API point type and deducts
        /// send_count points for the current WebID; any other string is charged as FAX. A
        /// non-numeric send_count throws in Convert.ToInt32.
        /// </summary>
        public void sms_send_count(string send_count, string strType)
        {
            CallApiService.SmsType type = CallApiService.SmsType.FAX;
            switch (strType)
            {
                case "sms":
                    type = CallApiService.SmsType.SMS;
                    break;

                case "lms":
                    type = CallApiService.SmsType.LMS;
                    break;

                case "tax":
                    type = CallApiService.SmsType.TAX;
                    break;

                case "tran":
                    type = CallApiService.SmsType.TRAN;
                    break;
            }
            ReturnUserPointData data = CallApiService.DeductUserPoint(clsEasyFax.WebID, Convert.ToInt32(send_count), type, null);
        }

        /// <summary>
        /// Cuts a decimal string to at most two fractional digits without rounding, e.g. "12.3456"
        /// becomes "12.34"; strings without exactly one dot, such as "12" or "1.2.3", come back
        /// unchanged.
        /// </summary>
        private string strCutPont3(string strValue)
        {
            string[] parts = strValue.Split(new char[] { '.' });
            if (parts.Length == 2)
            {
                if (parts[1].Length > 2)
                {
                    return (parts[0] + "." + parts[1].Substring(0, 2));
                }
            }
            return strValue;
        }

        /// <summary>
        /// Issues one tax invoice by its number. Returns "" on success, otherwise the error text
        /// collected in the row's RowError. It needs CheckSign to have set CrossCert and userdn
        /// first.
        /// </summary>
        public string send_data(string tax_num)
        {
            this.SBILL_SEQ = "";
            this.dt_tax = this.dbconn.tax_load_data(tax_num);
            DataRow row = this.dt_tax.Rows[0];
            // tax_load_data reports load errors through RowError on the first row, so a non-empty
            // value stops issuing before any API call.
            if (row.RowError != "")
            {
                return row.RowError;
            }
            if (row["moserial"].ToString().Replace("-", "") == "")
            {
                row.RowError = "공급자 사업자번호가 입력이 되어있지 않습니다. 다시 확인하여 주십시요.\n";
                return row.RowError;
            }
            if (row["oserial"].ToString().Replace("-", "") == "")
            {
                row.RowError = "공급받는자 사업자번호가 입력이 되어있지 않습니다. 다시 확인하여 주십시요.\n";
                return row.RowError;
            }
            string taxType = "";
            string issueId = "";
            string issueSeqNo = "";
            string reqStatCode = "";
            string buyerGb = "01";
            // The issue numbers come from the API before anything is signed, so a failure after
            // this point leaves numbers that were requested but never used.
            ApiReturnData<ReturnTaxInsert> data = CallApiService.MakeTaxNum(row["sweb_id"].ToString(), row["moserial"].ToString(), row["monames"].ToString(), row["pdate"].ToString().Substring(0, 10).Replace("-", ""));
            if ((data.err_message != "") || (data.Data == null))
            {
                return "세금계산서 발행번호 생성실패\n";
            }
            issueSeqNo = data.Data.IssuSeqno;
            issueId = data.Data.IssuId;
            // Type code is two digits from tax_option and tax_option_sub plus a two-digit suffix.
            // tax_option "3" gives 03, or 04 when sub is "1"; other options give 01, or 02 when
            // sub is "1". The suffix is 02 only for tax_option "4". E.g. option 3 and sub 1 gives
            // "0401"; option 4 and sub 0 gives "0102".
            if (row["tax_option"].ToString() == "3")
            {
                if (row["tax_option_sub"].ToString() == "1")
                {
                    taxType = "04";
                }
                else
                {
                    taxType = "03";
                }
            }
            else if (row["tax_option_sub"].ToString() == "1")
            {
                taxType = "02";
            }
            else
            {
                taxType = "01";
            }
            taxType = taxType + ((row["tax_option"].ToString() == "4") ? "02" : "01");
            // Sub option "1" is sent with request status 06 and keeps its amendment code; every
            // other case uses 01 and clears MODY_CODE so FillXmlSheet leaves out
            // AmendmentStatusCode.
            if (row["tax_option_sub"].ToString() == "1")
            {
                reqStatCode = "06";
            }
            else
            {
                reqStatCode = "01";
                row["MODY_CODE"] = "";
            }
            string buyerSerial = row["oserial"].ToString().Replace("-", "");
            // Buyer kind follows the dash-free buyer number: 13 digits give 02, or 03 for the
            // all-nines value; any other length gives 01.
            if (buyerSerial.Length == 13)
            {
                buyerGb = (buyerSerial == "9999999999999") ? "03" : "02";
            }
            else
            {
                buyerGb = "01";
            }
            this.com = new MySql.Data.MySqlClient.MySqlCommand();
            this.com.Parameters.Clear();
            this.com.Parameters.AddWithValue("@ISSU_SEQNO", issueSeqNo);
            this.com.Parameters.AddWithValue("@ISSU_ID", issueId);
            this.com.Parameters.AddWithValue("@SELR_MGR_ID3", row["tax_number"].ToString());
            this.com.Parameters.AddWithValue("@REGS_DATE", row["pdate"].ToString().Substring(0, 10).Replace("-", ""));
            this.com.Parameters.AddWithValue("@TAX_TYPE", taxType);
            // Purpose code is pay_type left-padded with zeros to two characters, e.g. "1" becomes
            // "01".
            this.com.Parameters.AddWithValue("@POPS_CODE", row["pay_type"].ToString().PadLeft(2, '0'));
            this.com.Parameters.AddWithValue("@SELR_CORP_NO", row["moserial"].ToString().Replace("-", ""));
            this.com.Parameters.AddWithValue("@SELR_CORP_NM", row["monames"].ToString());
            this.com.Parameters.AddWithValue("@SELR_CEO", row["moname"].ToString());
            this.com.Parameters.AddWithValue("@SELR_ADDR", row["moaddress1"].ToString() + " " + row["moaddress2"].ToString());
            this.com.Parameters.AddWithValue("@SELR_BUSS_CONS", row["mooption1"].ToString());
            this.com.Parameters.AddWithValue("@SELR_BUSS_TYPE", row["mooption2"].ToString());
            this.com.Parameters.AddWithValue("@BUYR_CORP_NO", row["oserial"].ToString().Replace("-", ""));
            this.com.Parameters.AddWithValue("@BUYR_CORP_NM", row["onames"].ToString());
            this.com.Parameters.AddWithValue("@BUYR_CEO", row["oname"].ToString());
            this.com.Parameters.AddWithValue("@BUYR_ADDR", row["oaddress1"].ToString() + " " + row["oaddress2"].ToString());
            this.com.Parameters.AddWithValue("@BUYR_BUSS_CONS", row["ooption1"].ToString());
            this.com.Parameters.AddWithValue("@BUYR_BUSS_TYPE", row["ooption2"].ToString());
            // The invoice totals go through com_clong; FillXmlSheet reads them back as strings and
            // compares the tax amount with "0".
            this.com.Parameters.AddWithValue("@TOTL_AMT", this.dbconn.com_clong(row["total_price"].ToString(), false));
            this.com.Parameters.AddWithValue("@CHRG_AMT", this.dbconn.com_clong(row["supply_price"].ToString(), false));
            this.com.Parameters.AddWithValue("@TAX_AMT", this.dbconn.com_clong(row["tax_price"].ToString(), false));
            this.com.Parameters.AddWithValue("@RECP_CD", "1");
            this.com.Parameters.AddWithValue("@MODY_CODE", row["MODY_CODE"].ToString());
            this.com.Parameters.AddWithValue("@REQ_STAT_CODE", reqStatCode);
            this.com.Parameters.AddWithValue("@SELR_CHRG_EMAIL", row["moemail"].ToString());
            this.com.Parameters.AddWithValue("@NOTE1", row["memos"].ToString());
            this.com.Parameters.AddWithValue("@BUYR_CHRG_EMAIL1", row["oemail"].ToString());
            this.com.Parameters.AddWithValue("@BUYR_GB", buyerGb);
            // atype "1" sets BILL_TYPE to 2; any other value, including empty, sets 1.
            switch (row["atype"].ToString())
            {
                case "1":
                    this.com.Parameters.AddWithValue("@BILL_TYPE", "2");
                    break;

                default:
                    this.com.Parameters.AddWithValue("@BILL_TYPE", "1");
                    break;
            }
            this.com.Parameters.AddWithValue("@SND_MAL_YN", "Y");
            this.com.Parameters.AddWithValue("@SND_SMS_YN", "N");
            this.com.Parameters.AddWithValue("@SND_FAX_YN", "N");
            // Unit prices and quantities are cut to two decimals in the row itself before
            // FillXmlSheet reads them.
            for (int i = 0; i < 4; i++)
            {
                row["price_" + i] = this.strCutPont3(row["price_" + i].ToString());
                row["unit_" + i] = this.strCutPont3(row["unit_" + i].ToString());
            }
            string xml = this.FillXmlSheet();
            // Signs the XML with the certificate chosen in CheckSign; a null or empty signature
            // stops issuing with a message box and an error string.
            string signText = this.CrossCert.MakeTaxXMLDSIG(this.userdn, "", xml, 0);
            if ((signText == null) || (signText == ""))
            {
                MessageBox.Show("전자서명값 생성실패!!");
                return "전자서명값 생성실패!!\n";
            }
            // The key value is read again for the send, so an empty result here stops issuing even
            // if CheckSign accepted it earlier.
            this.getR = this.CrossCert.GetRFromKey(this.userdn, "");
            if (this.getR == "")
            {
                MessageBox.Show("주민번호/사업자번호를 확인할 수 없는 인증서입니다.");
                return "주민번호/사업자번호를 확인할 수 없는 인증서입니다.\n";
            }
            this.com.Parameters.AddWithValue("@USER_R", this.getR);
            this.com.Parameters.AddWithValue("@SGIN_DATA", signText);
            // SendTax gets the row and the computed codes directly; an empty return means success,
            // and anything else is appended to RowError.
            string result = CallApiService.SendTax(row, issueSeqNo, issueId, taxType, reqStatCode, buyerGb, this.getR, signText);
            if (result == "")
            {
                // On success one tax point is deducted and the issue numbers are saved against
                // tax_num; a failed save appends a note but the invoice stays sent.
                this.sms_send_count("1", "tax");
                if (!this.dbconn.save_issu_seqno(issueSeqNo, issueId, tax_num))
                {
                    row.RowError = row.RowError + "\nissu_seqno중 에러";
                }
            }
            else
            {
                row.RowError = row.RowError + result;
            }
            return row.RowError;
        }

        /// <summary>
        /// Appends one entry, the current time and the message, to err.log in the startup folder.
        /// The file is read as a DataSet, a "log" table and "list" column are made if missing, and
        /// the whole set is written back. Any error while logging is swallowed so logging never
        /// throws to the caller.
        /// </summary>
        private void exception(string ee)
        {
            try
            {
                using (DataSet set = new DataSet())
                {
                    if (new FileInfo(Application.StartupPath + @"\err.log").Exists)
                    {
                        set.ReadXml(Application.StartupPath + @"\err.log");
                    }
                    if (!set.Tables.Contains("log"))
                    {
                        set.Tables.Add("log");
                    }
                    if (!set.Tables["log"].Columns.Contains("list"))
                    {
                        set.Tables["log"].Columns.Add("list");
                    }
                    DataRow row = set.Tables["log"].NewRow();
                    row["list"] = DateTime.Now.ToString() + "\n" + ee;
                    set.Tables["log"].Rows.Add(row);
                    set.WriteXml(Application.StartupPath + @"\err.log");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends one transaction statement as JSON and returns its RowError text, empty on success.
        /// The office, header and product rows are all loaded by the numeric tran_num, and a
        /// non-numeric value throws before anything is sent. Unlike send_data, nothing is signed
        /// here, so CheckSign is not needed.
        /// </summary>
        public string tran_send_data(string strWebId, string tran_num)
        {
            string result;
            this.SBILL_SEQ = "";
            string[] office = this.dbconn.tran_load_office(Convert.ToInt32(tran_num));
            string[] tran = this.dbconn.tran_load(Convert.ToInt32(tran_num));
            this.dt_tran = this.dbconn.tran_load_product(Convert.ToInt32(tran_num));
            try
            {
                // An empty memo (tran[7]) is filled from probe.xml when its tranmemocheck flag is
                // "True", cut to 50 characters. A missing file or table only goes to the DBCONN
                // log and the memo stays empty.
                if (tran[7] == "")
                {
                    DataSet probeSet = new DataSet("probe_set");
                    probeSet.ReadXml(Application.StartupPath.ToString() + @"\probe.xml");
                    if (probeSet.Tables["tran"].Rows[0]["tranmemocheck"].ToString() == "True")
                    {
                        tran[7] = (probeSet.Tables["tran"].Rows[0]["tranmemo"] == null) ? "" : probeSet.Tables["tran"].Rows[0]["tranmemo"].ToString();
                        if (tran[7].Length > 50)
                        {
                            tran[7] = tran[7].Substring(0, 50);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.dbconn.exception(ex.ToString());
            }
            // The seller's details come from the first row of Crystal_member, and a RowError
            // already set there is returned before any API call.
            DataTable table = this.dbconn.Crystal_member("0", 0, true);
            DataRow row = table.Rows[0];
            if (row.RowError != "")
            {
                return row.RowError;
            }
            // Only the buyer business number (office[5]) is required; an empty one stops before a
            // number is requested.
            if (office[5].Replace("-", "") == "")
            {
                row.RowError = "공급자 사업자번호가 입력이 되어있지 않습니다. 다시 확인하여 주십시요.\n";
                return row.RowError;
            }
            string issueId = "";
            string erpSeq = "";
            ApiReturnData<ReturnTranInsert> data = CallApiService.MakeTranNum(strWebId, row["snumber"].ToString(), row["snames"].ToString());
            if ((data.err_message != "") || (data.Data == null))
            {
                return "거래명세서 발행번호 생성실패\n";
            }
            erpSeq = data.Data.ErpSeq;
            Newtonsoft.Json.Linq.JObject json = new Newtonsoft.Json.Linq.JObject();
            json.Add("webid", strWebId);
            json.Add("erp_seq", erpSeq);
            json.Add("regs_date", office[0].Substring(0, 10).Replace("-", ""));
            json.Add("selr_corp_no", row["snumber"].ToString().Replace("-", ""));
            json.Add("selr_corp_nm", row["snames"].ToString());
            json.Add("selr_ceo", row["sname"].ToString());
            json.Add("selr_addr", row["saddress"].ToString());
            json.Add("selr_buss_cons", row["soption1"].ToString());
            json.Add("selr_buss_type", row["soption2"].ToString());
            json.Add("selr_tal", row["sphone"].ToString());
            json.Add("selr_fax", row["sfax"].ToString());
            json.Add("buyr_corp_no", office[5].Replace("-", ""));
            json.Add("buyr_corp_nm", office[3]);
            json.Add("buyr_ceo", office[4]);
            json.Add("buyr_addr", office[6] + " " + office[7]);
            json.Add("buyr_buss_cons", office[8]);
            json.Add("buyr_buss_type", office[9]);
            json.Add("buyr_tal", office[10]);
            json.Add("buyr_fax", office[15]);
            // totl_amt goes through Convert.ToInt64 so it is sent as a whole-number string; the
            // other amounts go through com_clong only.
            json.Add("totl_amt", Convert.ToInt64(this.dbconn.com_clong(tran[4], false)).ToString());
            json.Add("chrg_amt", this.dbconn.com_clong(tran[15], false));
            json.Add("tax_amt", this.dbconn.com_clong(tran[16], false));
            json.Add("befr_unrecap_amt", this.dbconn.com_clong(tran[17], false));
            json.Add("deps_amt", this.dbconn.com_clong(tran[18], false));
            json.Add("totl_unrecp_amt", this.dbconn.com_clong(tran[19], false));
            // sum_amt is the earlier unpaid balance (tran[17]) plus this statement's total
            // (tran[4]), e.g. 50000 plus 33000 gives 83000.
            json.Add("sum_amt", this.dbconn.com_clong((Convert.ToInt64(this.dbconn.com_clong(tran[17], false)) + Convert.ToInt64(this.dbconn.com_clong(tran[4], false))).ToString(), false));
            json.Add("buyr_chrg_email1", office[11]);
            json.Add("note2", tran[7]);
            Newtonsoft.Json.Linq.JArray details = new Newtonsoft.Json.Linq.JArray();
            string itemName = "";
            int seqNo = 1;
            foreach (DataRow productRow in this.dt_tran.Rows)
            {
                Newtonsoft.Json.Linq.JObject item = new Newtonsoft.Json.Linq.JObject();
                // Item name is product name and spec joined by a space and cut to 60 characters.
                itemName = productRow["p_name"].ToString() + " " + productRow["p_standard"].ToString();
                if (itemName.Length > 60)
                {
                    itemName = itemName.Substring(0, 60);
                }
                // Sequence numbers start at 1 and follow the row order of dt_tran.
                item.Add("seq_no", seqNo);
                item.Add("item_name", itemName);
                item.Add("unit_price", (productRow["p_stock"].ToString() == "") ? "0" : this.dbconn.decom(productRow["p_stock"].ToString()));
                item.Add("item_qty", (productRow["p_unit"].ToString() == "") ? "0" : this.dbconn.decom(productRow["p_unit"].ToString()));
                item.Add("item_amt", (productRow["p_price"].ToString() == "") ? "0" : this.dbconn.com_clong(productRow["p_price"].ToString(), false));
                item.Add("item_tax", (productRow["p_tax"].ToString() == "") ? "0" : this.dbconn.com_clong(productRow["p_tax"].ToString(), false));
                // Characters 5 to 9 of office[0] are taken and dashes removed, so a YYYY-MM-DD
                // value gives MMDD.
                item.Add("trans_date", office[0].Substring(5, 5).Replace("-", ""));
                details.Add(item);
                seqNo++;
            }
            json.Add("details", details);
            // Here a null result means success, unlike SendTax, where success is an empty string.
            result = CallApiService.SendTran(json);
            if (result == null)
            {
                this.sms_send_count("1", "tran");
            }
            else
            {
                row.RowError = result;
            }
            // The ERP sequence is saved whether or not the send succeeded, and a failed save is
            // appended to any error already recorded.
            if (!this.dbconn.tran_save_issu_seqno(erpSeq, issueId, tran_num))
            {
                row.RowError = row.RowError + "\nERP_SEQ중 에러";
            }
            return row.RowError;
        }
    }
}
