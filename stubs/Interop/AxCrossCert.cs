// Stand-in for AXCROSSCERTLib, the interop library of the CrossCert certificate-signing ActiveX
// control (AxCrossCert.dll), used by DBBILL_mysql.cs for e-tax invoices. The real control is a
// sign-in service and a device (certificates on disk or on tokens). This stand-in has the members
// the code calls and nothing behind them: setup calls succeed, and wherever the code asks for a
// certificate it answers that none is selected or installed, so the code's own "no certificate"
// path runs. It holds no key and signs nothing.
namespace AXCROSSCERTLib
{
    public interface AxCrossCert
    {
        int SetCommonInfoFromVal(string caIp, int caPort, string ldapIp, int ldapPort, string ldapIp2, int ldapPort2, string crlDn, string option, string policies);
        int SetUBIKeyInfo(string version, string phoneInfo, string tokenInfo, string downloadUrl);
        string GetUserDn();
        string GetRFromKey(string userDn, string password);
        int ValidCert_VID(string userDn, string r, string idn);
        string MakeTaxXMLDSIG(string userDn, string password, string xml, int option);
    }

    public class AxCrossCertClass : AxCrossCert
    {
        /// <summary>Accepts the server settings; 0 = done.</summary>
        public int SetCommonInfoFromVal(string caIp, int caPort, string ldapIp, int ldapPort, string ldapIp2, int ldapPort2, string crlDn, string option, string policies)
        {
            return 0;
        }

        /// <summary>Accepts the phone-certificate settings; 0 = done.</summary>
        public int SetUBIKeyInfo(string version, string phoneInfo, string tokenInfo, string downloadUrl)
        {
            return 0;
        }

        /// <summary>No certificate is installed, so none is selected: empty.</summary>
        public string GetUserDn()
        {
            return "";
        }

        /// <summary>No certificate, so no identity value: empty.</summary>
        public string GetRFromKey(string userDn, string password)
        {
            return "";
        }

        /// <summary>No certificate to check: never 0 (valid).</summary>
        public int ValidCert_VID(string userDn, string r, string idn)
        {
            return -1;
        }

        /// <summary>No key: signs nothing and returns empty.</summary>
        public string MakeTaxXMLDSIG(string userDn, string password, string xml, int option)
        {
            return "";
        }
    }
}
