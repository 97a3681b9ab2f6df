// Stand-in for the Microsoft Jet 4.0 / Access OLE DB provider (System.Data.OleDb), which exists only
// on Windows. This file reads the Access (Jet) SQL the program sends: a tokenizer and a
// recursive-descent parser that build a small syntax tree. JetSqlWriter turns the tree into SQLite SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
    internal enum JetTok { Ident, QIdent, Str, Num, Date, Param, Identity, Op, End }

    internal sealed class JetToken
    {
        public JetTok Kind;
        public string Text;
        public int Pos;
        public override string ToString() { return Kind + ":" + Text; }
    }

    /// <summary>Splits Jet SQL into tokens. Jet quotes names with [..] or `..`, strings with '..' or "..",
    /// dates with #..#; parameters are ? or @name.</summary>
    internal static class JetLexer
    {
        public static List<JetToken> Tokenize(string sql)
        {
            List<JetToken> list = new List<JetToken>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i;
                if (c == '\'' || c == '"')
                {
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= n) throw JetErrors.Syntax("Syntax error in string in query expression '" + sql.Substring(start) + "'.");
                        if (sql[i] == c)
                        {
                            if (i + 1 < n && sql[i + 1] == c) { sb.Append(c); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i]); i++;
                    }
                    list.Add(new JetToken { Kind = JetTok.Str, Text = sb.ToString(), Pos = start });
                    continue;
                }
                if (c == '[' || c == '`')
                {
                    char close = c == '[' ? ']' : '`';
                    int end = sql.IndexOf(close, i + 1);
                    if (end < 0) throw JetErrors.Syntax("Invalid bracketing of name '" + sql.Substring(start) + "'.");
                    list.Add(new JetToken { Kind = JetTok.QIdent, Text = sql.Substring(i + 1, end - i - 1), Pos = start });
                    i = end + 1;
                    continue;
                }
                if (c == '#')
                {
                    int end = sql.IndexOf('#', i + 1);
                    if (end < 0) throw JetErrors.Syntax("Syntax error in date in query expression '" + sql.Substring(start) + "'.");
                    list.Add(new JetToken { Kind = JetTok.Date, Text = sql.Substring(i + 1, end - i - 1).Trim(), Pos = start });
                    i = end + 1;
                    continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && char.IsDigit(sql[i])) i++;
                    if (i < n && sql[i] == '.') { i++; while (i < n && char.IsDigit(sql[i])) i++; }
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n &&
                        (char.IsDigit(sql[i + 1]) || ((sql[i + 1] == '+' || sql[i + 1] == '-') && i + 2 < n && char.IsDigit(sql[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    list.Add(new JetToken { Kind = JetTok.Num, Text = sql.Substring(start, i - start), Pos = start });
                    continue;
                }
                if (c == '?')
                {
                    list.Add(new JetToken { Kind = JetTok.Param, Text = "?", Pos = start });
                    i++;
                    continue;
                }
                if (c == '@')
                {
                    if (i + 1 < n && sql[i + 1] == '@')
                    {
                        i += 2;
                        while (i < n && IsNameChar(sql[i])) i++;
                        string word = sql.Substring(start + 2, i - start - 2);
                        if (!word.Equals("IDENTITY", StringComparison.OrdinalIgnoreCase))
                            throw JetErrors.Syntax("Syntax error in query expression '" + sql.Substring(start, i - start) + "'.");
                        list.Add(new JetToken { Kind = JetTok.Identity, Text = "@@IDENTITY", Pos = start });
                        continue;
                    }
                    i++;
                    while (i < n && IsNameChar(sql[i])) i++;
                    list.Add(new JetToken { Kind = JetTok.Param, Text = sql.Substring(start, i - start), Pos = start });
                    continue;
                }
                if (IsNameStart(c))
                {
                    while (i < n && (IsNameChar(sql[i]) || sql[i] == '$')) i++;
                    list.Add(new JetToken { Kind = JetTok.Ident, Text = sql.Substring(start, i - start), Pos = start });
                    continue;
                }
                if (i + 1 < n)
                {
                    string two = sql.Substring(i, 2);
                    if (two == "<>" || two == "<=" || two == ">=")
                    {
                        list.Add(new JetToken { Kind = JetTok.Op, Text = two, Pos = start });
                        i += 2;
                        continue;
                    }
                }
                if ("(),.;+-*/\\=<>&^".IndexOf(c) >= 0)
                {
                    list.Add(new JetToken { Kind = JetTok.Op, Text = c.ToString(), Pos = start });
                    i++;
                    continue;
                }
                throw JetErrors.Syntax("Invalid character '" + c + "' in query expression.");
            }
            list.Add(new JetToken { Kind = JetTok.End, Text = "", Pos = n });
            return list;
        }

        static bool IsNameStart(char c) { return char.IsLetter(c) || c == '_'; }
        static bool IsNameChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }
    }

    // ------------------------------------------------------------------ syntax tree
    internal abstract class JExpr { }
    internal sealed class JLit : JExpr { public object Value; public bool IsDate; }          // string, long, double, DBNull
    internal sealed class JParam : JExpr { public int Index; }                               // position among the placeholders
    internal sealed class JIdentity : JExpr { }
    internal sealed class JCol : JExpr { public string Qual; public string Name; }             // Name "*" for t.* / *
    internal sealed class JFunc : JExpr { public string Name; public List<JExpr> Args = new List<JExpr>(); public bool Star; }
    internal sealed class JUnary : JExpr { public string Op; public JExpr X; }               // "-", "+", "NOT"
    internal sealed class JBin : JExpr { public string Op; public JExpr L, R; }              // OR AND = <> < > <= >= LIKE NOTLIKE + - * / \ MOD & ^
    internal sealed class JBetween : JExpr { public JExpr X, Lo, Hi; public bool Not; }
    internal sealed class JIn : JExpr { public JExpr X; public List<JExpr> List; public JSelect Sub; public bool Not; }
    internal sealed class JIsNull : JExpr { public JExpr X; public bool Not; }
    internal sealed class JSubq : JExpr { public JSelect Sel; }
    internal sealed class JExists : JExpr { public JSelect Sel; }

    internal abstract class JSrc { }
    internal sealed class JTable : JSrc { public string Name; public string Alias; }
    internal sealed class JDerived : JSrc { public JSelect Sel; public string Alias; }
    internal sealed class JJoin : JSrc { public JSrc L, R; public string Kind; public JExpr On; }   // INNER, LEFT, RIGHT

    internal sealed class JSelItem { public JExpr Expr; public string Alias; }
    internal sealed class JOrder { public JExpr Expr; public bool Desc; }

    internal abstract class JStmt { public int ParamCount; }
    internal sealed class JSelect : JStmt
    {
        public bool Distinct;
        public int Top = -1;
        public List<JSelItem> Items = new List<JSelItem>();
        public List<JSrc> From = new List<JSrc>();
        public JExpr Where, Having;
        public List<JExpr> GroupBy = new List<JExpr>();
        public List<JOrder> OrderBy = new List<JOrder>();
    }
    internal sealed class JInsert : JStmt { public string Table; public List<string> Columns; public List<JExpr> Values; public JSelect Select; }
    internal sealed class JSet { public JCol Target; public JExpr Value; }
    internal sealed class JUpdate : JStmt { public JSrc Target; public List<JSrc> Others = new List<JSrc>(); public List<JSet> Sets = new List<JSet>(); public JExpr Where; }
    internal sealed class JDelete : JStmt { public JTable Table; public JExpr Where; }

    internal sealed class JColDef { public string Name; public string TypeWord; public int Size = -1; public int Scale = -1; public bool NotNull; public bool PrimaryKey; }
    internal sealed class JCreateTable : JStmt { public string Name; public List<JColDef> Cols = new List<JColDef>(); public List<string> PrimaryKey; }
    internal sealed class JCreateIndex : JStmt { public string Name; public string Table; public List<string> Cols = new List<string>(); public bool Unique; }
    internal sealed class JAlterAdd : JStmt { public string Table; public List<JColDef> Cols = new List<JColDef>(); }
    internal sealed class JAlterColumn : JStmt { public string Table; public JColDef Col; }
    internal sealed class JAlterDrop : JStmt { public string Table; public string Column; }
    internal sealed class JDropTable : JStmt { public string Name; }

    /// <summary>Recursive-descent parser for the Jet SQL statements the program sends.</summary>
    internal sealed class JetParser
    {
        readonly List<JetToken> toks;
        readonly string sql;
        int p;
        int paramCount;
        readonly Dictionary<string, int> paramNames = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","FROM","WHERE","GROUP","ORDER","BY","HAVING","AS","ON","JOIN","LEFT","RIGHT","INNER","OUTER",
            "SET","VALUES","UNION","ASC","DESC","INTO","AND","OR","NOT","LIKE","BETWEEN","IN","IS","NULL","MOD",
            "DISTINCT","DISTINCTROW","TOP","INSERT","UPDATE","DELETE","EXISTS","CASE","WHEN","THEN","ELSE","END",
            "CREATE","ALTER","DROP","TABLE","COLUMN","ADD","INDEX","PRIMARY","KEY","CONSTRAINT","FULL","CROSS"
        };

        JetParser(string sql)
        {
            this.sql = sql;
            toks = JetLexer.Tokenize(sql);
        }

        public static JStmt Parse(string sql)
        {
            JetParser ps = new JetParser(sql);
            JStmt st = ps.Statement();
            while (ps.IsOp(";")) ps.p++;
            if (ps.Cur.Kind != JetTok.End) throw JetErrors.Syntax("Characters found after end of SQL statement.");
            st.ParamCount = ps.paramCount;
            return st;
        }

        // ---- token helpers
        JetToken Cur { get { return toks[p]; } }
        JetToken Peek(int k) { int i = Math.Min(p + k, toks.Count - 1); return toks[i]; }
        bool IsOp(string op) { return Cur.Kind == JetTok.Op && Cur.Text == op; }
        bool IsKw(string kw) { return Cur.Kind == JetTok.Ident && string.Equals(Cur.Text, kw, StringComparison.OrdinalIgnoreCase); }
        bool IsKwAt(int k, string kw) { JetToken t = Peek(k); return t.Kind == JetTok.Ident && string.Equals(t.Text, kw, StringComparison.OrdinalIgnoreCase); }
        bool AcceptKw(string kw) { if (IsKw(kw)) { p++; return true; } return false; }
        bool AcceptOp(string op) { if (IsOp(op)) { p++; return true; } return false; }
        void ExpectKw(string kw) { if (!AcceptKw(kw)) throw Error(); }
        void ExpectOp(string op) { if (!AcceptOp(op)) throw Error(); }

        Exception Error()
        {
            string near = Cur.Kind == JetTok.End ? "" : sql.Substring(Cur.Pos, Math.Min(40, sql.Length - Cur.Pos));
            return JetErrors.Syntax("Syntax error (missing operator) in query expression near '" + near + "'.");
        }

        bool IsName(JetToken t)
        {
            return t.Kind == JetTok.QIdent || (t.Kind == JetTok.Ident && !Reserved.Contains(t.Text));
        }

        string Name()
        {
            if (!IsName(Cur)) throw Error();
            return toks[p++].Text;
        }

        // ---- statements
        JStmt Statement()
        {
            if (IsKw("SELECT")) return Select();
            if (AcceptKw("INSERT")) return Insert();
            if (AcceptKw("UPDATE")) return Update();
            if (AcceptKw("DELETE")) return Delete();
            if (AcceptKw("CREATE")) return Create();
            if (AcceptKw("ALTER")) return Alter();
            if (AcceptKw("DROP"))
            {
                ExpectKw("TABLE");
                return new JDropTable { Name = Name() };
            }
            if (IsOp("("))
            {
                // a statement wrapped in parentheses: ( SELECT ... )
                p++;
                JStmt s = Statement();
                ExpectOp(")");
                return s;
            }
            throw JetErrors.Syntax("Invalid SQL statement; expected 'DELETE', 'INSERT', 'PROCEDURE', 'SELECT', or 'UPDATE'.");
        }

        JSelect Select()
        {
            ExpectKw("SELECT");
            JSelect s = new JSelect();
            if (AcceptKw("DISTINCT") || AcceptKw("DISTINCTROW")) s.Distinct = true;
            if (AcceptKw("TOP"))
            {
                if (Cur.Kind != JetTok.Num) throw Error();
                s.Top = int.Parse(toks[p++].Text, CultureInfo.InvariantCulture);
                if (IsKw("PERCENT")) throw JetErrors.Syntax("TOP n PERCENT is not supported.");
            }
            do
            {
                JSelItem item = new JSelItem();
                if (IsOp("*")) { p++; item.Expr = new JCol { Name = "*" }; }
                else if (IsName(Cur) && Peek(1).Kind == JetTok.Op && Peek(1).Text == "." && Peek(2).Kind == JetTok.Op && Peek(2).Text == "*")
                {
                    string q = Name(); p += 2;
                    item.Expr = new JCol { Qual = q, Name = "*" };
                }
                else
                {
                    item.Expr = Expr();
                    if (AcceptKw("AS")) item.Alias = AliasName();
                    else if (IsName(Cur)) item.Alias = Name();
                }
                s.Items.Add(item);
            } while (AcceptOp(","));

            if (AcceptKw("INTO")) throw JetErrors.Syntax("SELECT ... INTO is not supported.");
            if (AcceptKw("FROM"))
            {
                do { s.From.Add(TableRef()); } while (AcceptOp(","));
            }
            if (AcceptKw("WHERE")) s.Where = Expr();
            if (IsKw("GROUP"))
            {
                p++; ExpectKw("BY");
                do { s.GroupBy.Add(Expr()); } while (AcceptOp(","));
            }
            if (AcceptKw("HAVING")) s.Having = Expr();
            if (IsKw("ORDER"))
            {
                p++; ExpectKw("BY");
                do
                {
                    JOrder o = new JOrder { Expr = Expr() };
                    if (AcceptKw("DESC")) o.Desc = true; else AcceptKw("ASC");
                    s.OrderBy.Add(o);
                } while (AcceptOp(","));
            }
            if (IsKw("UNION")) throw JetErrors.Syntax("UNION is not supported.");
            return s;
        }

        string AliasName()
        {
            if (Cur.Kind == JetTok.Str) return toks[p++].Text;
            return Name();
        }

        JSrc TableRef()
        {
            JSrc left = TablePrimary();
            while (true)
            {
                string kind = null;
                if (IsKw("INNER") && IsKwAt(1, "JOIN")) { p += 2; kind = "INNER"; }
                else if (IsKw("JOIN")) { p++; kind = "INNER"; }
                else if (IsKw("LEFT") || IsKw("RIGHT"))
                {
                    kind = toks[p++].Text.ToUpperInvariant();
                    AcceptKw("OUTER");
                    ExpectKw("JOIN");
                }
                if (kind == null) break;
                JSrc right = TablePrimary();
                ExpectKw("ON");
                JExpr on = Expr();
                left = new JJoin { L = left, R = right, Kind = kind, On = on };
            }
            return left;
        }

        JSrc TablePrimary()
        {
            if (IsOp("("))
            {
                if (IsKwAt(1, "SELECT"))
                {
                    p++;
                    JSelect sub = Select();
                    ExpectOp(")");
                    JDerived d = new JDerived { Sel = sub };
                    if (AcceptKw("AS")) d.Alias = Name();
                    else if (IsName(Cur)) d.Alias = Name();
                    return d;
                }
                p++;
                JSrc inner = TableRef();
                ExpectOp(")");
                return inner;
            }
            JTable t = new JTable { Name = Name() };
            if (AcceptKw("AS")) t.Alias = Name();
            else if (IsName(Cur)) t.Alias = Name();
            return t;
        }

        JInsert Insert()
        {
            ExpectKw("INTO");
            JInsert ins = new JInsert { Table = Name() };
            if (IsOp("(") && !IsKwAt(1, "SELECT"))
            {
                p++;
                ins.Columns = new List<string>();
                do { ins.Columns.Add(Name()); } while (AcceptOp(","));
                ExpectOp(")");
            }
            if (AcceptKw("VALUES"))
            {
                ExpectOp("(");
                ins.Values = new List<JExpr>();
                do { ins.Values.Add(Expr()); } while (AcceptOp(","));
                ExpectOp(")");
            }
            else if (IsKw("SELECT")) ins.Select = Select();
            else if (IsOp("(") && IsKwAt(1, "SELECT")) { p++; ins.Select = Select(); ExpectOp(")"); }
            else throw Error();
            return ins;
        }

        JUpdate Update()
        {
            JUpdate u = new JUpdate { Target = TableRef() };
            while (AcceptOp(",")) u.Others.Add(TableRef());
            ExpectKw("SET");
            do
            {
                JSet s = new JSet();
                string a = Name();
                if (AcceptOp(".")) s.Target = new JCol { Qual = a, Name = Name() };
                else s.Target = new JCol { Name = a };
                ExpectOp("=");
                s.Value = Expr();
                u.Sets.Add(s);
            } while (AcceptOp(","));
            if (AcceptKw("WHERE")) u.Where = Expr();
            return u;
        }

        JDelete Delete()
        {
            // DELETE FROM t, DELETE * FROM t, DELETE t.* FROM t
            if (AcceptOp("*")) { }
            else if (IsName(Cur) && Peek(1).Text == "." && Peek(2).Text == "*") p += 3;
            ExpectKw("FROM");
            JDelete d = new JDelete { Table = new JTable { Name = Name() } };
            if (AcceptKw("AS")) d.Table.Alias = Name();
            else if (IsName(Cur)) d.Table.Alias = Name();
            if (AcceptKw("WHERE")) d.Where = Expr();
            return d;
        }

        JStmt Create()
        {
            bool unique = AcceptKw("UNIQUE");
            if (AcceptKw("INDEX"))
            {
                JCreateIndex ci = new JCreateIndex { Unique = unique, Name = Name() };
                ExpectKw("ON");
                ci.Table = Name();
                ExpectOp("(");
                do
                {
                    ci.Cols.Add(Name());
                    if (!AcceptKw("ASC")) AcceptKw("DESC");
                } while (AcceptOp(","));
                ExpectOp(")");
                if (AcceptKw("WITH"))
                {
                    // WITH PRIMARY | DISALLOW NULL | IGNORE NULL: accepted, not kept
                    while (Cur.Kind == JetTok.Ident) p++;
                }
                return ci;
            }
            ExpectKw("TABLE");
            JCreateTable ct = new JCreateTable { Name = Name() };
            ExpectOp("(");
            do
            {
                if (AcceptKw("CONSTRAINT")) Name();
                if (IsKw("PRIMARY"))
                {
                    p++; ExpectKw("KEY");
                    ExpectOp("(");
                    ct.PrimaryKey = new List<string>();
                    do { ct.PrimaryKey.Add(Name()); } while (AcceptOp(","));
                    ExpectOp(")");
                }
                else ct.Cols.Add(ColDef());
            } while (AcceptOp(","));
            ExpectOp(")");
            return ct;
        }

        JColDef ColDef()
        {
            JColDef c = new JColDef { Name = Name() };
            if (Cur.Kind != JetTok.Ident) throw Error();
            c.TypeWord = toks[p++].Text;
            if (AcceptOp("("))
            {
                if (Cur.Kind != JetTok.Num) throw Error();
                c.Size = int.Parse(toks[p++].Text, CultureInfo.InvariantCulture);
                if (AcceptOp(","))
                {
                    if (Cur.Kind != JetTok.Num) throw Error();
                    c.Scale = int.Parse(toks[p++].Text, CultureInfo.InvariantCulture);
                }
                ExpectOp(")");
            }
            while (true)
            {
                if (IsKw("NOT") && IsKwAt(1, "NULL")) { p += 2; c.NotNull = true; }
                else if (AcceptKw("NULL")) { }
                else if (IsKw("PRIMARY") && IsKwAt(1, "KEY")) { p += 2; c.PrimaryKey = true; }
                else break;
            }
            return c;
        }

        JStmt Alter()
        {
            ExpectKw("TABLE");
            string table = Name();
            if (AcceptKw("ADD"))
            {
                AcceptKw("COLUMN");
                JAlterAdd a = new JAlterAdd { Table = table };
                do { a.Cols.Add(ColDef()); } while (AcceptOp(","));
                return a;
            }
            if (AcceptKw("ALTER"))
            {
                AcceptKw("COLUMN");
                return new JAlterColumn { Table = table, Col = ColDef() };
            }
            if (AcceptKw("DROP"))
            {
                AcceptKw("COLUMN");
                return new JAlterDrop { Table = table, Column = Name() };
            }
            throw Error();
        }

        // ---- expressions (Jet precedence: OR < AND < NOT < comparison < & < +- < MOD < \ < */ < ^ < unary -)
        JExpr Expr() { return OrExpr(); }

        JExpr OrExpr()
        {
            JExpr l = AndExpr();
            while (AcceptKw("OR")) l = new JBin { Op = "OR", L = l, R = AndExpr() };
            return l;
        }

        JExpr AndExpr()
        {
            JExpr l = NotExpr();
            while (AcceptKw("AND")) l = new JBin { Op = "AND", L = l, R = NotExpr() };
            return l;
        }

        JExpr NotExpr()
        {
            if (AcceptKw("NOT")) return new JUnary { Op = "NOT", X = NotExpr() };
            return CmpExpr();
        }

        JExpr CmpExpr()
        {
            JExpr l = AmpExpr();
            while (true)
            {
                if (Cur.Kind == JetTok.Op && (Cur.Text == "=" || Cur.Text == "<>" || Cur.Text == "<" || Cur.Text == ">" || Cur.Text == "<=" || Cur.Text == ">="))
                {
                    string op = toks[p++].Text;
                    l = new JBin { Op = op, L = l, R = AmpExpr() };
                    continue;
                }
                bool not = false;
                if (IsKw("NOT") && (IsKwAt(1, "LIKE") || IsKwAt(1, "BETWEEN") || IsKwAt(1, "IN"))) { p++; not = true; }
                if (AcceptKw("LIKE")) { l = new JBin { Op = not ? "NOTLIKE" : "LIKE", L = l, R = AmpExpr() }; continue; }
                if (AcceptKw("BETWEEN"))
                {
                    JExpr lo = AmpExpr();
                    ExpectKw("AND");
                    JExpr hi = AmpExpr();
                    l = new JBetween { X = l, Lo = lo, Hi = hi, Not = not };
                    continue;
                }
                if (AcceptKw("IN"))
                {
                    ExpectOp("(");
                    JIn jin = new JIn { X = l, Not = not };
                    if (IsKw("SELECT")) jin.Sub = Select();
                    else
                    {
                        jin.List = new List<JExpr>();
                        do { jin.List.Add(Expr()); } while (AcceptOp(","));
                    }
                    ExpectOp(")");
                    l = jin;
                    continue;
                }
                if (not) throw Error();
                if (AcceptKw("IS"))
                {
                    bool isnot = AcceptKw("NOT");
                    ExpectKw("NULL");
                    l = new JIsNull { X = l, Not = isnot };
                    continue;
                }
                return l;
            }
        }

        JExpr AmpExpr()
        {
            JExpr l = AddExpr();
            while (AcceptOp("&")) l = new JBin { Op = "&", L = l, R = AddExpr() };
            return l;
        }

        JExpr AddExpr()
        {
            JExpr l = ModExpr();
            while (IsOp("+") || IsOp("-"))
            {
                string op = toks[p++].Text;
                l = new JBin { Op = op, L = l, R = ModExpr() };
            }
            return l;
        }

        JExpr ModExpr()
        {
            JExpr l = IDivExpr();
            while (AcceptKw("MOD")) l = new JBin { Op = "MOD", L = l, R = IDivExpr() };
            return l;
        }

        JExpr IDivExpr()
        {
            JExpr l = MulExpr();
            while (AcceptOp("\\")) l = new JBin { Op = "\\", L = l, R = MulExpr() };
            return l;
        }

        JExpr MulExpr()
        {
            JExpr l = UnaryExpr();
            while (IsOp("*") || IsOp("/"))
            {
                string op = toks[p++].Text;
                l = new JBin { Op = op, L = l, R = UnaryExpr() };
            }
            return l;
        }

        JExpr UnaryExpr()
        {
            if (AcceptOp("-")) return new JUnary { Op = "-", X = UnaryExpr() };
            if (AcceptOp("+")) return UnaryExpr();
            JExpr l = Primary();
            while (AcceptOp("^")) l = new JBin { Op = "^", L = l, R = Primary() };
            return l;
        }

        JExpr Primary()
        {
            JetToken t = Cur;
            switch (t.Kind)
            {
                case JetTok.Str: p++; return new JLit { Value = t.Text };
                case JetTok.Num:
                    {
                        p++;
                        long lv;
                        if (t.Text.IndexOf('.') < 0 && t.Text.IndexOfAny(new[] { 'e', 'E' }) < 0 && long.TryParse(t.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out lv))
                            return new JLit { Value = lv };
                        return new JLit { Value = double.Parse(t.Text, NumberStyles.Float, CultureInfo.InvariantCulture) };
                    }
                case JetTok.Date:
                    {
                        p++;
                        DateTime d;
                        if (!JetValue.TryParseDateLiteral(t.Text, out d)) throw JetErrors.Syntax("Syntax error in date in query expression '#" + t.Text + "#'.");
                        return new JLit { Value = JetValue.Canonical(d), IsDate = true };
                    }
                case JetTok.Param:
                    {
                        // A named parameter that comes again is the same parameter (one value), as in Jet;
                        // each ? is a parameter of its own.
                        p++;
                        int index;
                        if (t.Text == "?" || !paramNames.TryGetValue(t.Text, out index))
                        {
                            index = paramCount++;
                            if (t.Text != "?") paramNames[t.Text] = index;
                        }
                        return new JParam { Index = index };
                    }
                case JetTok.Identity: p++; return new JIdentity();
                case JetTok.Op:
                    if (t.Text == "(")
                    {
                        p++;
                        if (IsKw("SELECT"))
                        {
                            JSelect s = Select();
                            ExpectOp(")");
                            return new JSubq { Sel = s };
                        }
                        JExpr e = Expr();
                        ExpectOp(")");
                        return e;
                    }
                    throw Error();
                case JetTok.QIdent:
                case JetTok.Ident:
                    break;
                default:
                    throw Error();
            }
            if (t.Kind == JetTok.Ident)
            {
                string up = t.Text.ToUpperInvariant();
                if (up == "NULL") { p++; return new JLit { Value = DBNull.Value }; }
                if (up == "TRUE" || up == "YES") { p++; return new JLit { Value = -1L }; }
                if (up == "FALSE" || up == "NO") { p++; return new JLit { Value = 0L }; }
                if (up == "EXISTS")
                {
                    p++; ExpectOp("(");
                    JSelect s = Select();
                    ExpectOp(")");
                    return new JExists { Sel = s };
                }
                bool call = Peek(1).Kind == JetTok.Op && Peek(1).Text == "(";
                // LEFT and RIGHT are join words, and the functions Left() and Right() as well
                if (Reserved.Contains(up) && !(call && (up == "LEFT" || up == "RIGHT"))) throw Error();
                if (call)
                {
                    JFunc f = new JFunc { Name = t.Text };
                    p += 2;
                    if (AcceptOp("*")) f.Star = true;
                    else if (!IsOp(")"))
                    {
                        do { f.Args.Add(Expr()); } while (AcceptOp(","));
                    }
                    ExpectOp(")");
                    return f;
                }
            }
            string name = Name();
            if (AcceptOp("."))
            {
                string col = Cur.Kind == JetTok.Ident ? toks[p++].Text : Name();
                return new JCol { Qual = name, Name = col };
            }
            return new JCol { Name = name };
        }
    }
}
