using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using Microsoft.Win32;

namespace selvalin
{
    /// <summary>
    /// 정품/체험판 상태와 PC 정보. The licence state lives in the current user's registry key that
    /// INFORMATION also reads (regist): "keys" holds the product key and "count" the seat code, and
    /// trial_mark in "keys" marks a trial install, as INFORMATION reads it. No serial is made or
    /// accepted here, so the state is never the registered one.
    /// </summary>
    public class SYSCHECK
    {
        private const string regist = @"SOFTWARE\WellaZo";
        private const string trial_mark = "www.sollerex.co.kr";

        /// <summary>
        /// State of this process, decided by the first check_version call: 0 = not read yet, -1 =
        /// first run, -2 = trial. MAIN and DBCONN each ask once at start, and both must see the same
        /// answer during the first run.
        /// </summary>
        private static int run_state = 0;
        private static readonly object run_lock = new object();

        /// <summary>
        /// 등록상태: 0 = 제품번호 입력 필요, -1 = 처음 실행, -2 = 체험판. Set by the callers from
        /// check_version (and from INPUTSERIAL).
        /// </summary>
        public int ins;

        /// <summary>
        /// -1 on the first run of the program on this account, -2 (trial) on every later run. The
        /// first run writes the trial mark into the registry; every call in the same process
        /// returns the same value. A registry that cannot be read or written counts as trial.
        /// </summary>
        public int check_version()
        {
            lock (run_lock)
            {
                if (run_state == 0)
                {
                    try
                    {
                        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(regist))
                        {
                            object keys = key.GetValue("keys");
                            if (keys == null || keys.ToString() == "")
                            {
                                key.SetValue("keys", trial_mark);
                                key.SetValue("count", trial_mark);
                                run_state = -1;
                            }
                            else
                            {
                                run_state = -2;
                            }
                        }
                    }
                    catch
                    {
                        run_state = -2;
                    }
                }
                return run_state;
            }
        }

        /// <summary>
        /// Called on the code's hidden strings (the database password, the trial bounds). Nothing is
        /// decoded: the result is always empty. The database stand-in needs no password, and empty
        /// trial bounds read as 0, so asign_check keeps the trial limit at its tightest.
        /// </summary>
        public string zion_runner(string text)
        {
            return "";
        }

        /// <summary>
        /// { keys, count } from the registry; "" where a value is absent.
        /// </summary>
        public string[] regi_value()
        {
            string[] outvalue = new string[] { "", "" };
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regist))
                {
                    if (key == null) return outvalue;
                    object keys = key.GetValue("keys");
                    object count = key.GetValue("count");
                    if (keys != null) outvalue[0] = keys.ToString();
                    if (count != null) outvalue[1] = count.ToString();
                }
            }
            catch
            {
            }
            return outvalue;
        }

        /// <summary>
        /// { computer name, IPv4 address, MAC address } of the first working network card that is
        /// not a loopback; the MAC is written as 00-11-22-33-44-55. "" where nothing is found.
        /// </summary>
        public string[] MacAddress()
        {
            string[] outvalue = new string[] { "", "", "" };
            try
            {
                outvalue[0] = Environment.MachineName;
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (nic.NetworkInterfaceType == NetworkInterfaceType.Loopback || nic.OperationalStatus != OperationalStatus.Up)
                        continue;
                    string ip = "";
                    foreach (UnicastIPAddressInformation addr in nic.GetIPProperties().UnicastAddresses)
                    {
                        if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ip = addr.Address.ToString();
                            break;
                        }
                    }
                    if (ip == "") continue;

                    byte[] mac = nic.GetPhysicalAddress().GetAddressBytes();
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < mac.Length; i++)
                    {
                        if (i > 0) sb.Append("-");
                        sb.Append(mac[i].ToString("X2"));
                    }
                    outvalue[1] = ip;
                    outvalue[2] = sb.ToString();
                    break;
                }
            }
            catch (Exception e)
            {
                SelvaLin_Common.exception(e.ToString());
            }
            return outvalue;
        }

        /// <summary>
        /// The .NET Framework versions installed, for the usage report: the versions listed under
        /// HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP separated by "|", or, where that key is
        /// absent, the version of the runtime in use.
        /// </summary>
        public string GetFrameWorkInformation()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                using (RegistryKey ndp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP"))
                {
                    if (ndp != null)
                    {
                        foreach (string name in ndp.GetSubKeyNames())
                        {
                            if (!name.StartsWith("v")) continue;
                            using (RegistryKey ver = ndp.OpenSubKey(name))
                            {
                                object version = ver == null ? null : ver.GetValue("Version");
                                if (version == null && ver != null)
                                {
                                    using (RegistryKey full = ver.OpenSubKey("Full"))
                                    {
                                        if (full != null) version = full.GetValue("Version");
                                    }
                                }
                                if (sb.Length > 0) sb.Append("|");
                                sb.Append(version == null ? name : version.ToString());
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            if (sb.Length == 0) sb.Append(Environment.Version.ToString());
            return sb.ToString();
        }

        /// <summary>
        /// Makes the WebBrowser control of this program render as the installed Internet Explorer
        /// instead of its IE7 default: writes HKCU\...\FEATURE_BROWSER_EMULATION for this program's
        /// file name. Failures are ignored; where no Internet Explorer is installed nothing is
        /// written.
        /// </summary>
        public void SetBrowserEmulationVersion()
        {
            try
            {
                int major = 0;
                using (RegistryKey ie = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer"))
                {
                    if (ie == null) return;
                    object version = ie.GetValue("svcVersion") ?? ie.GetValue("Version");
                    if (version == null) return;
                    int.TryParse(version.ToString().Split('.')[0], out major);
                }

                int emulation;
                if (major >= 11) emulation = 11001;
                else if (major == 10) emulation = 10001;
                else if (major == 9) emulation = 9999;
                else if (major == 8) emulation = 8888;
                else return;

                string program = System.IO.Path.GetFileName(System.Windows.Forms.Application.ExecutablePath);
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
                {
                    key.SetValue(program, emulation, RegistryValueKind.DWord);
                }
            }
            catch
            {
            }
        }
    }
}
