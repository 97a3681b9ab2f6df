using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using selvalin;

namespace selvalin.Tests
{
    /// <summary>Shared test helpers: a fresh office.mdb beside the program, and answers to modal message boxes.</summary>
    static class TestSupport
    {
        public static string Dir { get { return Application.StartupPath; } }

        /// <summary>Puts an empty Data\office.mdb in place (the Jet stand-in fills it from office.sql), opens it through
        /// the program's own DBCONN and upgrades it with the program's own ChecK_db_version, as MAIN does at start.</summary>
        public static DBCONN FreshDb()
        {
            // The settings files start as shipped: config.xml as at the first fresh database of the run (the
            // build puts the shipped one in place), probe.xml as the program writes it when there is none.
            string cfg = Path.Combine(Dir, "config.xml");
            if (config == null) config = File.ReadAllBytes(cfg); else File.WriteAllBytes(cfg, config);
            File.Delete(Path.Combine(Dir, "probe.xml"));
            // Windows an earlier test left open are gone, and the program starts as a later start of the trial:
            // it has run on this computer before (the registry mark), and this process has not asked yet.
            foreach (Form old in Application.OpenForms.Cast<Form>().ToList()) old.Dispose();
            FieldInfo state = typeof(SYSCHECK).GetField("run_state", BindingFlags.NonPublic | BindingFlags.Static);
            state.SetValue(null, 0);
            new SYSCHECK().check_version();
            state.SetValue(null, 0);
            string data = Path.Combine(Dir, "Data");
            Directory.CreateDirectory(data);
            string mdb = Path.Combine(data, "office.mdb");
            if (DBCONN_Helper.mdbconn != null) { try { DBCONN_Helper.mdbconn.Disconnect(); } catch { } }
            Mono.Data.Sqlite.SqliteConnection.ClearAllPools();
            GC.Collect(); GC.WaitForPendingFinalizers();
            File.WriteAllBytes(mdb, new byte[0]);
            var db = new DBCONN(false);
            DBCONN_Helper.mdbconn = db;
            if (!db.ChecK_db_version()) throw new InvalidOperationException("upgrade failed");
            return db;
        }

        static byte[] config;

        /// <summary>Texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;

        [ThreadStatic] static Timer closer;

        /// <summary>From now on, on this thread, every message box is answered with Answer and its text kept in Messages.</summary>
        public static void AnswerMessageBoxes(DialogResult answer)
        {
            Answer = answer;
            Messages.Clear();
            if (closer != null) return;
            closer = new Timer { Interval = 100 };
            closer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(text == null ? f.Text : (string)text.GetValue(f));
                    f.DialogResult = Answer;
                }
            };
            closer.Start();
        }
    }
}
