/*
 * Adds inbound allow rules for the application's executables to the Windows Firewall, through the
 * COM policy object HNetCfg.FwPolicy2. Creating a FireWall registers three executables under a
 * given folder. A rule is added only when no rule with the same name and program path exists, so
 * repeated runs create no duplicates.
 */
using System;
using System.Linq;
using NetFwTypeLib;

namespace selvalin
{
    public class FireWall
    {
        public FireWall(string Path)
        {
            // Path is the folder holding the executables, and each rule pairs a fixed display name
            // with one file in it.
            AddInboundRule("이지판매재고관리 10 프리미엄", Path + "\\wellazo.exe");
            AddInboundRule("이지판매재고관리 10 프리미엄업데이트", Path + "\\update.exe");
            AddInboundRule("이지판매재고관리 10 프리미엄홈링크", Path + "\\Homelink2015Barcode.exe");
        }

        /// <summary>
        /// Created once for the type through the COM ProgID. If the policy object cannot be
        /// created, the type initializer fails, and FireWall cannot be used at all.
        /// </summary>
        private static INetFwPolicy2 _firewallPolicy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));

        /// <summary>
        /// 프로그램 등록 추가
        /// </summary>
        /// <param name="name">규칙 이름</param>
        /// <param name="programFullPath">경로</param>
        public static bool AddInboundRule(string name, string programFullPath)
        {
            try
            {
                // already exist, no need to add
                if (IsInboundRuleExist(name, programFullPath))
                {
                    return true;
                }

                // A new COM rule object is filled in and added to the shared policy. Adding a rule
                // typically needs administrator rights.
                var rule = (INetFwRule)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FWRule"));
                rule.Name = name;
                rule.ApplicationName = programFullPath;

                // any protocol
                rule.Protocol = 256;
                // "in"
                rule.Direction = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
                rule.Enabled = true;
                rule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;

                // Any COM error, such as missing rights, is swallowed here.
                _firewallPolicy.Rules.Add(rule);
            }
            catch
            {
            }

            // The result comes from checking the firewall again, so it is true only if a matching
            // rule exists after the attempt.
            return IsInboundRuleExist(name, programFullPath);
        }

        /// <summary>
        /// 등록 여부 확인
        /// </summary>
        /// <param name="name">규칙 이름</param>
        /// <param name="programFullPath">경로</param>
        /// <returns></returns>
        private static bool IsInboundRuleExist(string name, string programFullPath)
        {
            // A rule matches only when both its name and its application path are equal, with
            // exact, case-sensitive string comparison.
            return _firewallPolicy.Rules.Cast<INetFwRule>().Any(rule => rule.Name == name && rule.ApplicationName == programFullPath);
        }
    }
}
