// Stand-in for the Microsoft Jet 4.0 / Access OLE DB provider (System.Data.OleDb), which exists only
// on Windows. This file holds the Access data types, the conversions between stored SQLite values and
// the .NET types Jet hands out, and the Access functions (CDate, CStr, Format, DateAdd, ...) registered
// as SQLite user functions through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>Access column types, kept in the SQLite file as declared column types (JET_...).</summary>
    internal enum JetType { Unknown, Counter, Long, Integer, Byte, Single, Double, Currency, Decimal, DateTime, YesNo, Text, Memo, Binary }

    internal static class JetErrors
    {
        public static OleDbException Syntax(string message) { return new OleDbException(message, null); }
        public static OleDbException Error(string message) { return new OleDbException(message, null); }
    }

    internal static class JetValue
    {
        // ---------------------------------------------------------------- types
        /// <summary>Maps a Jet DDL type word (long, string(8), memo, currency, ...) to an Access type.</summary>
        public static JetType FromDdlWord(string word)
        {
            switch (word.ToUpperInvariant())
            {
                case "COUNTER": case "AUTOINCREMENT": case "IDENTITY": return JetType.Counter;
                case "LONG": case "INT": case "INTEGER": case "INTEGER4": return JetType.Long;
                case "SMALLINT": case "SHORT": case "INTEGER2": return JetType.Integer;
                case "BYTE": case "TINYINT": case "INTEGER1": return JetType.Byte;
                case "DOUBLE": case "FLOAT": case "FLOAT8": case "NUMBER": case "IEEEDOUBLE": return JetType.Double;
                case "SINGLE": case "REAL": case "FLOAT4": case "IEEESINGLE": return JetType.Single;
                case "CURRENCY": case "MONEY": return JetType.Currency;
                case "DECIMAL": case "NUMERIC": case "DEC": return JetType.Decimal;
                case "DATETIME": case "DATE": case "TIME": case "TIMESTAMP": return JetType.DateTime;
                case "YESNO": case "BIT": case "LOGICAL": case "LOGICAL1": case "BOOLEAN": return JetType.YesNo;
                case "TEXT": case "VARCHAR": case "CHAR": case "STRING": case "NVARCHAR": case "NCHAR":
                case "ALPHANUMERIC": case "CHARACTER": return JetType.Text;
                case "MEMO": case "LONGTEXT": case "LONGCHAR": case "NOTE": case "NTEXT": return JetType.Memo;
                case "LONGBINARY": case "GENERAL": case "OLEOBJECT": case "IMAGE": case "BINARY": case "VARBINARY": return JetType.Binary;
            }
            throw JetErrors.Syntax("Syntax error in field definition: unknown type '" + word + "'.");
        }

        /// <summary>The declared SQLite type that records an Access type. Counter is the rowid column.</summary>
        public static string DeclaredType(JetType t, int size, int scale)
        {
            switch (t)
            {
                case JetType.Counter: return "INTEGER";
                case JetType.Long: return "JET_LONG";
                case JetType.Integer: return "JET_INTEGER";
                case JetType.Byte: return "JET_BYTE";
                case JetType.Single: return "JET_SINGLE";
                case JetType.Double: return "JET_DOUBLE";
                case JetType.Currency: return "JET_CURRENCY";
                case JetType.Decimal: return "JET_DECIMAL(" + (size < 0 ? 18 : size) + "," + (scale < 0 ? 0 : scale) + ")";
                case JetType.DateTime: return "JET_DATETIME";
                case JetType.YesNo: return "JET_YESNO";
                case JetType.Text: return "JET_TEXT(" + (size < 0 ? 255 : size) + ")";
                case JetType.Memo: return "JET_LONGTEXT";
                case JetType.Binary: return "JET_LONGBINARY";
            }
            return "";
        }

        /// <summary>Reads back a declared SQLite type written by <see cref="DeclaredType"/>.</summary>
        public static JetType FromDeclared(string decl, out int size)
        {
            size = -1;
            if (string.IsNullOrEmpty(decl)) return JetType.Unknown;
            string d = decl.Trim().ToUpperInvariant();
            int paren = d.IndexOf('(');
            if (paren >= 0)
            {
                string inner = d.Substring(paren + 1).TrimEnd(')', ' ');
                int comma = inner.IndexOf(',');
                int.TryParse(comma >= 0 ? inner.Substring(0, comma) : inner, out size);
                d = d.Substring(0, paren).Trim();
            }
            switch (d)
            {
                case "INTEGER": return JetType.Counter;
                case "JET_LONG": return JetType.Long;
                case "JET_INTEGER": return JetType.Integer;
                case "JET_BYTE": return JetType.Byte;
                case "JET_SINGLE": return JetType.Single;
                case "JET_DOUBLE": return JetType.Double;
                case "JET_CURRENCY": return JetType.Currency;
                case "JET_DECIMAL": return JetType.Decimal;
                case "JET_DATETIME": return JetType.DateTime;
                case "JET_YESNO": return JetType.YesNo;
                case "JET_TEXT": return JetType.Text;
                case "JET_LONGTEXT": return JetType.Memo;
                case "JET_LONGBINARY": return JetType.Binary;
            }
            return JetType.Unknown;
        }

        public static bool IsNumeric(JetType t)
        {
            return t == JetType.Counter || t == JetType.Long || t == JetType.Integer || t == JetType.Byte || t == JetType.Single
                || t == JetType.Double || t == JetType.Currency || t == JetType.Decimal || t == JetType.YesNo;
        }

        public static bool IsText(JetType t) { return t == JetType.Text || t == JetType.Memo; }

        public static bool IsWhole(JetType t)
        {
            return t == JetType.Counter || t == JetType.Long || t == JetType.Integer || t == JetType.Byte;
        }

        /// <summary>The .NET type Jet gives for an Access type.</summary>
        public static Type NetType(JetType t)
        {
            switch (t)
            {
                case JetType.Counter: case JetType.Long: return typeof(int);
                case JetType.Integer: return typeof(short);
                case JetType.Byte: return typeof(byte);
                case JetType.Single: return typeof(float);
                case JetType.Double: return typeof(double);
                case JetType.Currency: case JetType.Decimal: return typeof(decimal);
                case JetType.DateTime: return typeof(DateTime);
                case JetType.YesNo: return typeof(bool);
                case JetType.Text: case JetType.Memo: return typeof(string);
                case JetType.Binary: return typeof(byte[]);
            }
            return typeof(object);
        }

        /// <summary>OLE DB type code (COLUMNS rowset DATA_TYPE) for an Access type.</summary>
        public static int OleDbTypeCode(JetType t)
        {
            switch (t)
            {
                case JetType.Counter: case JetType.Long: return 3;
                case JetType.Integer: return 2;
                case JetType.Byte: return 17;
                case JetType.Single: return 4;
                case JetType.Double: return 5;
                case JetType.Currency: return 6;
                case JetType.Decimal: return 131;
                case JetType.DateTime: return 7;
                case JetType.YesNo: return 11;
                case JetType.Text: case JetType.Memo: return 130;
                case JetType.Binary: return 128;
            }
            return 12;
        }

        // ---------------------------------------------------------------- dates
        // A Date/Time value is stored as text: "yyyy-MM-dd" at midnight, "yyyy-MM-dd HH:mm:ss" otherwise.
        // Both forms sort and compare in time order, and a plain date string written by the program
        // compares equal to the stored midnight value.
        public static string Canonical(DateTime d)
        {
            if (d.TimeOfDay.Ticks == 0) return d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        static readonly string[] IsoFormats =
        {
            "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd H:mm:ss", "yyyy-MM-dd'T'HH:mm:ss",
            "yyyy-MM-dd HH:mm:ss'Z'", "yyyy-MM-dd HH:mm:ss.fff", "yyyy-M-d", "yyyy-M-d H:mm:ss", "yyyy/MM/dd", "yyyy/M/d",
            "yyyy/MM/dd HH:mm:ss", "yyyy.MM.dd", "yyyy.M.d"
        };

        static CultureInfo korean;
        static CultureInfo Korean
        {
            get
            {
                if (korean == null)
                {
                    try { korean = CultureInfo.GetCultureInfo("ko-KR"); }
                    catch { korean = CultureInfo.InvariantCulture; }
                }
                return korean;
            }
        }

        /// <summary>Text to date the way CDate reads it: ISO forms, then the current culture, then Korean.</summary>
        public static bool TryParseDate(string s, out DateTime d)
        {
            s = s.Trim();
            if (s.Length == 0) { d = DateTime.MinValue; return false; }
            if (DateTime.TryParseExact(s, IsoFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            if (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out d)) return true;
            if (DateTime.TryParse(s, Korean, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out d)) return true;
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault, out d);
        }

        /// <summary>A #...# literal: US month/day/year first (as Jet reads it), then day/month/year, then ISO.</summary>
        public static bool TryParseDateLiteral(string s, out DateTime d)
        {
            string[] us = { "M/d/yyyy", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm:ss tt", "M/d/yy", "M-d-yyyy" };
            string[] dmy = { "d/M/yyyy", "d/M/yyyy H:mm:ss", "d-M-yyyy" };
            if (DateTime.TryParseExact(s, us, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            if (DateTime.TryParseExact(s, dmy, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d)) return true;
            return DateTime.TryParseExact(s, IsoFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out d);
        }

        /// <summary>Any stored or bound value to a date, as Jet converts it (numbers are OLE Automation dates).</summary>
        public static bool TryToDate(object v, out DateTime d)
        {
            d = DateTime.MinValue;
            if (v == null || v is DBNull) return false;
            if (v is DateTime) { d = (DateTime)v; return true; }
            string s = v as string;
            if (s != null)
            {
                if (TryParseDate(s, out d)) return true;
                // numeric text is a date serial, as CDate("1") is 1899-12-31
                double serial;
                if (!double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out serial)) return false;
                v = serial;
            }
            if (v is long || v is double || v is int || v is decimal || v is float || v is short)
            {
                double x = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (x < -657434 || x > 2958465) return false;
                d = DateTime.FromOADate(x);
                return true;
            }
            return false;
        }

        // ---------------------------------------------------------------- numbers
        public static bool TryToDouble(object v, out double x)
        {
            x = 0;
            if (v == null || v is DBNull) return false;
            if (v is long) { x = (long)v; return true; }
            if (v is double) { x = (double)v; return true; }
            if (v is int || v is short || v is byte || v is float || v is decimal) { x = Convert.ToDouble(v, CultureInfo.InvariantCulture); return true; }
            if (v is bool) { x = (bool)v ? -1 : 0; return true; }
            string s = v as string;
            if (s == null) return false;
            s = s.Trim();
            if (s.Length == 0) return false;
            if (string.Equals(s, "True", StringComparison.OrdinalIgnoreCase)) { x = -1; return true; }
            if (string.Equals(s, "False", StringComparison.OrdinalIgnoreCase)) { x = 0; return true; }
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out x)) return true;
            return double.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out x);
        }

        /// <summary>Rounds half to even, as Jet does when it stores a fraction in a whole-number field.</summary>
        public static long RoundWhole(double x) { return (long)Math.Round(x, MidpointRounding.ToEven); }

        // ---------------------------------------------------------------- values on the way out
        /// <summary>A stored SQLite value as the .NET type Jet gives for the Access type. A value that does
        /// not convert is handed out unchanged.</summary>
        public static object ToNet(object raw, JetType t)
        {
            if (raw == null || raw is DBNull) return DBNull.Value;
            try
            {
                double x;
                switch (t)
                {
                    case JetType.Counter:
                    case JetType.Long:
                        if (TryToDouble(raw, out x))
                        {
                            long l = RoundWhole(x);
                            if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
                        }
                        return raw;
                    case JetType.Integer:
                        if (TryToDouble(raw, out x)) { long l = RoundWhole(x); if (l >= short.MinValue && l <= short.MaxValue) return (short)l; }
                        return raw;
                    case JetType.Byte:
                        if (TryToDouble(raw, out x)) { long l = RoundWhole(x); if (l >= 0 && l <= 255) return (byte)l; }
                        return raw;
                    case JetType.Single:
                        if (TryToDouble(raw, out x)) return (float)x;
                        return raw;
                    case JetType.Double:
                        if (TryToDouble(raw, out x)) return x;
                        return raw;
                    case JetType.Currency:
                        if (raw is long) return (decimal)(long)raw;
                        if (TryToDouble(raw, out x)) return Math.Round((decimal)x, 4, MidpointRounding.ToEven);
                        return raw;
                    case JetType.Decimal:
                        if (raw is long) return (decimal)(long)raw;
                        if (TryToDouble(raw, out x)) return (decimal)x;
                        return raw;
                    case JetType.DateTime:
                        {
                            DateTime d;
                            if (TryToDate(raw, out d)) return d;
                            return raw;
                        }
                    case JetType.YesNo:
                        if (TryToDouble(raw, out x)) return x != 0;
                        return raw;
                    case JetType.Text:
                    case JetType.Memo:
                        if (raw is string) return raw;
                        if (raw is byte[]) return raw;
                        return CStr(raw);
                    case JetType.Binary:
                        if (raw is string) return Encoding.Unicode.GetBytes((string)raw);
                        return raw;
                }
            }
            catch (OverflowException) { }
            return raw;
        }

        /// <summary>CStr of a number: whole numbers without decimals, otherwise up to 15 significant digits.</summary>
        public static string CStr(object v)
        {
            if (v is string) return (string)v;
            if (v is double)
            {
                double d = (double)v;
                return d.ToString("G15", CultureInfo.CurrentCulture);
            }
            if (v is float) return ((float)v).ToString("G7", CultureInfo.CurrentCulture);
            if (v is decimal) return ((decimal)v).ToString(CultureInfo.CurrentCulture);
            if (v is DateTime) return DateText((DateTime)v);
            if (v is bool) return (bool)v ? "True" : "False";
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>CStr of a date: the short date, with the long time when the time is not midnight.</summary>
        public static string DateText(DateTime d)
        {
            DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
            if (d.TimeOfDay.Ticks == 0) return d.ToString(f.ShortDatePattern, CultureInfo.CurrentCulture);
            return d.ToString(f.ShortDatePattern + " " + f.LongTimePattern, CultureInfo.CurrentCulture);
        }

        /// <summary>A parameter value as it is handed to SQLite.</summary>
        public static object Bind(object v, DbType type, bool typeSet)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (typeSet)
            {
                try
                {
                    switch (type)
                    {
                        case DbType.Int16: case DbType.Int32: case DbType.Int64: case DbType.Byte:
                            return Convert.ToInt64(v, CultureInfo.CurrentCulture);
                        case DbType.Double: case DbType.Single: case DbType.Currency: case DbType.Decimal:
                            return Convert.ToDouble(v, CultureInfo.CurrentCulture);
                        case DbType.String: case DbType.AnsiString: case DbType.StringFixedLength: case DbType.AnsiStringFixedLength:
                            if (!(v is string)) return CStr(v);
                            break;
                    }
                }
                catch (FormatException) { }
                catch (InvalidCastException) { }
            }
            if (v is string || v is long || v is double || v is byte[]) return v;
            if (v is DateTime) return Canonical((DateTime)v);
            if (v is bool) return (bool)v ? "True" : "False";
            if (v is int || v is short || v is byte || v is sbyte || v is ushort || v is uint) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is ulong) return (double)(ulong)v;
            if (v is decimal || v is float) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            if (v is char) return v.ToString();
            if (v is Enum) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is TimeSpan) return Canonical(new DateTime(1899, 12, 30) + (TimeSpan)v);
            return v.ToString();
        }
    }

    // ==================================================================== SQLite user functions
    /// <summary>The Access functions, called from the translated SQL. An error inside a function is kept
    /// here and raised after the statement, so that no exception crosses the SQLite engine.</summary>
    internal static class JetFunctions
    {
        [ThreadStatic] static string pending;
        static bool registered;
        static readonly object gate = new object();

        public static void Register()
        {
            lock (gate)
            {
                if (registered) return;
                registered = true;
                Type[] all =
                {
                    typeof(FnCDate), typeof(FnDateV), typeof(FnCStr), typeof(FnCInt), typeof(FnCLng), typeof(FnCDbl),
                    typeof(FnFormat), typeof(FnNow), typeof(FnDate), typeof(FnDateAdd), typeof(FnAdd), typeof(FnAmp),
                    typeof(FnLen), typeof(FnLeft), typeof(FnRight), typeof(FnMid), typeof(FnText), typeof(FnNum),
                    typeof(FnBool), typeof(FnPow)
                };
                foreach (Type t in all) SqliteFunction.RegisterFunction(t);
            }
        }

        public static object Fail(string message)
        {
            if (pending == null) pending = message;
            return DBNull.Value;
        }

        public static void Reset() { pending = null; }

        public static string TakeError()
        {
            string e = pending;
            pending = null;
            return e;
        }

        public static bool IsNull(object v) { return v == null || v is DBNull; }

        public static object Mismatch() { return Fail("Data type mismatch in criteria expression."); }
    }

    [SqliteFunction(Name = "jet_cdate", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class FnCDate : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            DateTime d;
            if (JetValue.TryToDate(a[0], out d)) return JetValue.Canonical(d);
            return JetFunctions.Mismatch();
        }
    }

    /// <summary>A value written to or compared with a Date/Time field: dates become the stored form,
    /// anything else is left as it is.</summary>
    [SqliteFunction(Name = "jet_datev", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class FnDateV : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            DateTime d;
            if (JetValue.TryToDate(a[0], out d)) return JetValue.Canonical(d);
            return a[0];
        }
    }

    [SqliteFunction(Name = "jet_cstr", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FnCStr : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            if ("D".Equals(a[1]))
            {
                DateTime d;
                if (JetValue.TryToDate(a[0], out d)) return JetValue.DateText(d);
            }
            if (a[0] is byte[]) return JetFunctions.Mismatch();
            return JetValue.CStr(a[0]);
        }
    }

    [SqliteFunction(Name = "jet_cint", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class FnCInt : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            double x;
            if (!JetValue.TryToDouble(a[0], out x)) return JetFunctions.Mismatch();
            long l = JetValue.RoundWhole(x);
            if (l < short.MinValue || l > short.MaxValue) return JetFunctions.Fail("Overflow");
            return l;
        }
    }

    [SqliteFunction(Name = "jet_clng", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class FnCLng : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            double x;
            if (!JetValue.TryToDouble(a[0], out x)) return JetFunctions.Mismatch();
            long l = JetValue.RoundWhole(x);
            if (l < int.MinValue || l > int.MaxValue) return JetFunctions.Fail("Overflow");
            return l;
        }
    }

    [SqliteFunction(Name = "jet_cdbl", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class FnCDbl : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            double x;
            if (!JetValue.TryToDouble(a[0], out x)) return JetFunctions.Mismatch();
            return x;
        }
    }

    /// <summary>Format(value, format): number formats (0, #,##0, 0.00) and date formats (yyyy, mm as month
    /// unless it follows an hour, dd, hh, nn, ss). The third argument says the value is a Date/Time field.</summary>
    [SqliteFunction(Name = "jet_format", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class FnFormat : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            object v = a[0];
            if (JetFunctions.IsNull(v)) return DBNull.Value;
            string fmt = JetFunctions.IsNull(a[1]) ? "" : JetValue.CStr(a[1]);
            bool isDate = "D".Equals(a[2]);
            if (fmt.Length == 0)
            {
                DateTime d0;
                if (isDate && JetValue.TryToDate(v, out d0)) return JetValue.DateText(d0);
                return JetValue.CStr(v);
            }
            if (IsDateFormat(fmt))
            {
                DateTime d;
                if (JetValue.TryToDate(v, out d)) return FormatDate(d, fmt);
                return JetValue.CStr(v);
            }
            double x;
            if (!isDate && JetValue.TryToDouble(v, out x))
            {
                try { return ((decimal)x).ToString(fmt, CultureInfo.CurrentCulture); }
                catch (OverflowException) { return x.ToString(fmt, CultureInfo.CurrentCulture); }
            }
            DateTime dd;
            if (isDate && JetValue.TryToDate(v, out dd))
                return ((decimal)dd.ToOADate()).ToString(fmt, CultureInfo.CurrentCulture);
            return JetValue.CStr(v);
        }

        static bool IsDateFormat(string f)
        {
            bool quoted = false;
            foreach (char c in f)
            {
                if (c == '"') { quoted = !quoted; continue; }
                if (quoted) continue;
                if ("ymdhnsYMDHNS".IndexOf(c) >= 0) return true;
            }
            return false;
        }

        static string FormatDate(DateTime d, string f)
        {
            StringBuilder sb = new StringBuilder();
            bool afterHour = false;
            int i = 0;
            while (i < f.Length)
            {
                char c = f[i];
                if (c == '"')
                {
                    int end = f.IndexOf('"', i + 1);
                    if (end < 0) end = f.Length;
                    sb.Append(f, i + 1, end - i - 1);
                    i = end + 1;
                    continue;
                }
                if (c == '\\' && i + 1 < f.Length) { sb.Append(f[i + 1]); i += 2; continue; }
                char lc = char.ToLowerInvariant(c);
                int run = 1;
                while (i + run < f.Length && char.ToLowerInvariant(f[i + run]) == lc) run++;
                switch (lc)
                {
                    case 'y':
                        if (run >= 3) { sb.Append(d.Year.ToString("0000", CultureInfo.InvariantCulture)); }
                        else if (run == 2) sb.Append((d.Year % 100).ToString("00", CultureInfo.InvariantCulture));
                        else sb.Append(d.DayOfYear.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 'm':
                        if (afterHour && run <= 2) sb.Append(run == 2 ? d.Minute.ToString("00", CultureInfo.InvariantCulture) : d.Minute.ToString(CultureInfo.InvariantCulture));
                        else if (run >= 4) sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(d.Month));
                        else if (run == 3) sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(d.Month));
                        else if (run == 2) sb.Append(d.Month.ToString("00", CultureInfo.InvariantCulture));
                        else sb.Append(d.Month.ToString(CultureInfo.InvariantCulture));
                        afterHour = false;
                        break;
                    case 'd':
                        if (run >= 4) sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(d.DayOfWeek));
                        else if (run == 3) sb.Append(CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(d.DayOfWeek));
                        else if (run == 2) sb.Append(d.Day.ToString("00", CultureInfo.InvariantCulture));
                        else sb.Append(d.Day.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 'h':
                        sb.Append(run >= 2 ? d.Hour.ToString("00", CultureInfo.InvariantCulture) : d.Hour.ToString(CultureInfo.InvariantCulture));
                        afterHour = true;
                        i += run;
                        continue;
                    case 'n':
                        sb.Append(run >= 2 ? d.Minute.ToString("00", CultureInfo.InvariantCulture) : d.Minute.ToString(CultureInfo.InvariantCulture));
                        break;
                    case 's':
                        sb.Append(run >= 2 ? d.Second.ToString("00", CultureInfo.InvariantCulture) : d.Second.ToString(CultureInfo.InvariantCulture));
                        break;
                    default:
                        sb.Append(f, i, run);
                        if (c != ':' && c != ' ') afterHour = false;
                        i += run;
                        continue;
                }
                i += run;
            }
            return sb.ToString();
        }
    }

    [SqliteFunction(Name = "jet_now", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class FnNow : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            DateTime n = DateTime.Now;
            return JetValue.Canonical(new DateTime(n.Year, n.Month, n.Day, n.Hour, n.Minute, n.Second));
        }
    }

    [SqliteFunction(Name = "jet_date", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal sealed class FnDate : SqliteFunction
    {
        public override object Invoke(object[] a) { return JetValue.Canonical(DateTime.Today); }
    }

    [SqliteFunction(Name = "jet_dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class FnDateAdd : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[1]) || JetFunctions.IsNull(a[2])) return DBNull.Value;
            string iv = JetFunctions.IsNull(a[0]) ? "" : JetValue.CStr(a[0]).ToLowerInvariant();
            double nd;
            DateTime d;
            if (!JetValue.TryToDouble(a[1], out nd) || !JetValue.TryToDate(a[2], out d)) return JetFunctions.Mismatch();
            int n = (int)Math.Truncate(nd);
            try
            {
                switch (iv)
                {
                    case "yyyy": d = d.AddYears(n); break;
                    case "q": d = d.AddMonths(3 * n); break;
                    case "m": d = d.AddMonths(n); break;
                    case "y": case "d": case "w": d = d.AddDays(n); break;
                    case "ww": d = d.AddDays(7 * n); break;
                    case "h": d = d.AddHours(n); break;
                    case "n": d = d.AddMinutes(n); break;
                    case "s": d = d.AddSeconds(n); break;
                    default: return JetFunctions.Fail("Invalid procedure call or argument");
                }
            }
            catch (ArgumentOutOfRangeException) { return JetFunctions.Fail("Overflow"); }
            return JetValue.Canonical(d);
        }
    }

    /// <summary>Jet's + on values whose types show only at run time: text + text joins, numbers add,
    /// Null gives Null.</summary>
    [SqliteFunction(Name = "jet_add", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FnAdd : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            object l = a[0], r = a[1];
            if (JetFunctions.IsNull(l) || JetFunctions.IsNull(r)) return DBNull.Value;
            if (l is string && r is string) return (string)l + (string)r;
            if (l is long && r is long) return (long)l + (long)r;
            double x, y;
            if (!(l is string) && !(r is string) && JetValue.TryToDouble(l, out x) && JetValue.TryToDouble(r, out y)) return x + y;
            // one side text: it is read as a number when it is one, otherwise the two are joined
            if (JetValue.TryToDouble(l, out x) && JetValue.TryToDouble(r, out y))
            {
                if (!(l is double) && !(r is double) && x == Math.Floor(x) && y == Math.Floor(y) && Math.Abs(x + y) < 9e15) return (long)(x + y);
                return x + y;
            }
            return JetValue.CStr(l) + JetValue.CStr(r);
        }
    }

    [SqliteFunction(Name = "jet_amp", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FnAmp : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0]) && JetFunctions.IsNull(a[1])) return DBNull.Value;
            string l = JetFunctions.IsNull(a[0]) ? "" : JetValue.CStr(a[0]);
            string r = JetFunctions.IsNull(a[1]) ? "" : JetValue.CStr(a[1]);
            return l + r;
        }
    }

    [SqliteFunction(Name = "jet_len", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class FnLen : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            return (long)JetValue.CStr(a[0]).Length;
        }
    }

    [SqliteFunction(Name = "jet_left", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FnLeft : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            string s = JetValue.CStr(a[0]);
            double n;
            if (!JetValue.TryToDouble(a[1], out n) || n < 0) return JetFunctions.Fail("Invalid procedure call or argument");
            return s.Substring(0, (int)Math.Min(s.Length, JetValue.RoundWhole(n)));
        }
    }

    [SqliteFunction(Name = "jet_right", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FnRight : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            string s = JetValue.CStr(a[0]);
            double n;
            if (!JetValue.TryToDouble(a[1], out n) || n < 0) return JetFunctions.Fail("Invalid procedure call or argument");
            int k = (int)Math.Min(s.Length, JetValue.RoundWhole(n));
            return s.Substring(s.Length - k);
        }
    }

    [SqliteFunction(Name = "jet_mid", Arguments = -1, FuncType = FunctionType.Scalar)]
    internal sealed class FnMid : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (a.Length < 2 || a.Length > 3) return JetFunctions.Fail("Wrong number of arguments used with function in query expression 'Mid'.");
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            string s = JetValue.CStr(a[0]);
            double st, ln = int.MaxValue;
            if (!JetValue.TryToDouble(a[1], out st) || st < 1) return JetFunctions.Fail("Invalid procedure call or argument");
            if (a.Length == 3 && (!JetValue.TryToDouble(a[2], out ln) || ln < 0)) return JetFunctions.Fail("Invalid procedure call or argument");
            int start = (int)JetValue.RoundWhole(st) - 1;
            if (start >= s.Length) return "";
            int len = (int)Math.Min(s.Length - start, ln);
            return s.Substring(start, len);
        }
    }

    /// <summary>A value written to a Text or Memo field: numbers become text the way Jet writes them.</summary>
    [SqliteFunction(Name = "jet_text", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class FnText : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            object v = a[0];
            if (JetFunctions.IsNull(v) || v is string || v is byte[]) return v;
            return JetValue.CStr(v);
        }
    }

    /// <summary>A value written to a number field: numeric text is read as a number (in the current
    /// culture too, "1,000"); whole-number fields round half to even; Currency keeps four decimals.
    /// Text that is no number is left as it is.</summary>
    [SqliteFunction(Name = "jet_num", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FnNum : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            object v = a[0];
            if (JetFunctions.IsNull(v) || v is byte[]) return v;
            double x;
            if (!JetValue.TryToDouble(v, out x)) return v;
            string kind = a[1] as string;
            if (kind == "W") return JetValue.RoundWhole(x);
            if (kind == "C") return (double)Math.Round((decimal)x, 4, MidpointRounding.ToEven);
            if (v is long) return v;
            return x;
        }
    }

    [SqliteFunction(Name = "jet_bool", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class FnBool : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0])) return DBNull.Value;
            double x;
            if (JetValue.TryToDouble(a[0], out x)) return x != 0 ? -1L : 0L;
            string s = a[0] as string;
            if (s != null && (s.Equals("Yes", StringComparison.OrdinalIgnoreCase) || s.Equals("On", StringComparison.OrdinalIgnoreCase))) return -1L;
            if (s != null && (s.Equals("No", StringComparison.OrdinalIgnoreCase) || s.Equals("Off", StringComparison.OrdinalIgnoreCase))) return 0L;
            return JetFunctions.Mismatch();
        }
    }

    [SqliteFunction(Name = "jet_pow", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class FnPow : SqliteFunction
    {
        public override object Invoke(object[] a)
        {
            if (JetFunctions.IsNull(a[0]) || JetFunctions.IsNull(a[1])) return DBNull.Value;
            double x, y;
            if (!JetValue.TryToDouble(a[0], out x) || !JetValue.TryToDouble(a[1], out y)) return JetFunctions.Mismatch();
            return Math.Pow(x, y);
        }
    }
}
