// Stand-in for NetFwTypeLib, the COM interop library of the Windows Firewall (FirewallAPI.dll),
// used by FireWall.cs (the other files only import the namespace). There is no firewall here:
// NetFwPolicy2 is a plain in-memory rule list that Add, Item, Remove and enumeration work on, and
// NetFwRule a plain rule. Under Mono, FireWall gets its objects from Type.GetTypeFromProgID,
// which throws there, so these classes are never reached by the program.
using System;
using System.Collections;
using System.Collections.Generic;

namespace NetFwTypeLib
{
    public enum NET_FW_RULE_DIRECTION_
    {
        NET_FW_RULE_DIR_IN = 1,
        NET_FW_RULE_DIR_OUT = 2
    }

    public enum NET_FW_ACTION_
    {
        NET_FW_ACTION_BLOCK = 0,
        NET_FW_ACTION_ALLOW = 1
    }

    public interface INetFwRule
    {
        string Name { get; set; }
        string ApplicationName { get; set; }
        int Protocol { get; set; }
        NET_FW_RULE_DIRECTION_ Direction { get; set; }
        bool Enabled { get; set; }
        NET_FW_ACTION_ Action { get; set; }
    }

    public interface INetFwRules : IEnumerable
    {
        int Count { get; }
        void Add(INetFwRule rule);
        void Remove(string Name);
        INetFwRule Item(string Name);
    }

    public interface INetFwPolicy2
    {
        INetFwRules Rules { get; }
    }

    /// <summary>A firewall rule that only holds its values.</summary>
    public class NetFwRule : INetFwRule
    {
        public NetFwRule()
        {
            Protocol = 256;
            Direction = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
            Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
        }

        public string Name { get; set; }
        public string ApplicationName { get; set; }
        public int Protocol { get; set; }
        public NET_FW_RULE_DIRECTION_ Direction { get; set; }
        public bool Enabled { get; set; }
        public NET_FW_ACTION_ Action { get; set; }
    }

    /// <summary>A firewall policy whose rules live in memory for the life of the object.</summary>
    public class NetFwPolicy2 : INetFwPolicy2
    {
        private readonly RuleList rules = new RuleList();

        public INetFwRules Rules { get { return rules; } }

        private class RuleList : INetFwRules
        {
            private readonly List<INetFwRule> list = new List<INetFwRule>();

            public int Count { get { return list.Count; } }

            public void Add(INetFwRule rule)
            {
                if (rule == null) throw new ArgumentNullException("rule");
                list.Add(rule);
            }

            /// <summary>Removes the first rule of that name, if any.</summary>
            public void Remove(string Name)
            {
                int i = list.FindIndex(r => r.Name == Name);
                if (i >= 0) list.RemoveAt(i);
            }

            /// <summary>The first rule of that name; like the firewall, an unknown name throws.</summary>
            public INetFwRule Item(string Name)
            {
                INetFwRule rule = list.Find(r => r.Name == Name);
                if (rule == null) throw new System.IO.FileNotFoundException("No firewall rule named '" + Name + "'.");
                return rule;
            }

            public IEnumerator GetEnumerator()
            {
                return list.GetEnumerator();
            }
        }
    }
}
