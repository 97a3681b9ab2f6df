// Stand-in for the Microsoft Jet 4.0 / Access OLE DB provider (System.Data.OleDb), which exists only
// on Windows. This file turns the parsed Access (Jet) SQL into SQLite SQL. It resolves every column
// against the tables of its query to know its Access type, and uses the types where Jet and SQLite
// differ: + joins text but adds numbers, Date/Time comparisons and writes go through the stored date
// form, IIf/IsNull/Switch become CASE, TOP becomes LIMIT, an UPDATE over a join becomes UPDATE ... FROM
// or a correlated sub-select, and the result columns get Jet's names (Expr1000, alias.field for
// duplicates) and types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace System.Data.OleDb
{
    internal sealed class JetColumn
    {
        public string Name;
        public JetType Type;
        public int Size = -1;
        public bool NotNull;
        public bool PrimaryKey;
        public string Declared;
    }

    internal sealed class JetTableInfo
    {
        public string Name;
        public List<JetColumn> Columns = new List<JetColumn>();
        public JetColumn Find(string name)
        {
            foreach (JetColumn c in Columns)
                if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }
    }

    internal interface IJetSchema
    {
        JetTableInfo Table(string name);
    }

    /// <summary>A translated statement: the SQLite text, or a DDL statement for the engine.</summary>
    internal sealed class JetPlan
    {
        public JStmt Stmt;
        public string Sql;
        public bool IsQuery;
        public bool IsDdl;
        public int ParamCount;
        public bool UsesIdentity;
        public string InsertTable;
        public List<string> ColumnNames;
        public List<JetType> ColumnTypes;
    }

    internal sealed class JetSqlWriter
    {
        public const string IdentityParam = "@jpid";

        sealed class OutCol { public string Name; public JetType Type; }

        sealed class Source
        {
            public string Alias;            // the name columns are qualified with
            public JetTableInfo Table;      // a stored table, or
            public List<OutCol> Cols;       // the columns of a derived table
            public bool Known { get { return Table != null || Cols != null; } }
            public bool Has(string name, out JetType t)
            {
                t = JetType.Unknown;
                if (Table != null)
                {
                    JetColumn c = Table.Find(name);
                    if (c == null) return false;
                    t = c.Type;
                    return true;
                }
                if (Cols != null)
                    foreach (OutCol o in Cols)
                        if (string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)) { t = o.Type; return true; }
                return false;
            }
            public List<OutCol> AllColumns()
            {
                if (Cols != null) return Cols;
                List<OutCol> r = new List<OutCol>();
                if (Table != null) foreach (JetColumn c in Table.Columns) r.Add(new OutCol { Name = c.Name, Type = c.Type });
                return r;
            }
        }

        sealed class Scope
        {
            public Scope Parent;
            public List<Source> Sources = new List<Source>();
            public Source Find(string alias)
            {
                foreach (Source s in Sources)
                    if (string.Equals(s.Alias, alias, StringComparison.OrdinalIgnoreCase)) return s;
                return null;
            }
        }

        readonly IJetSchema schema;
        bool usesIdentity;

        JetSqlWriter(IJetSchema schema) { this.schema = schema; }

        public static JetPlan Translate(string jetSql, IJetSchema schema)
        {
            JStmt st = JetParser.Parse(jetSql);
            JetPlan plan = new JetPlan { Stmt = st, ParamCount = st.ParamCount };
            if (st is JCreateTable || st is JCreateIndex || st is JAlterAdd || st is JAlterColumn || st is JAlterDrop || st is JDropTable)
            {
                plan.IsDdl = true;
                return plan;
            }
            JetSqlWriter w = new JetSqlWriter(schema);
            if (st is JSelect)
            {
                List<OutCol> cols;
                plan.Sql = w.WriteSelect((JSelect)st, null, null, out cols);
                plan.IsQuery = true;
                plan.ColumnNames = new List<string>();
                plan.ColumnTypes = new List<JetType>();
                if (cols != null)
                    foreach (OutCol c in cols) { plan.ColumnNames.Add(c.Name); plan.ColumnTypes.Add(c.Type); }
                else { plan.ColumnNames = null; plan.ColumnTypes = null; }
            }
            else if (st is JInsert) { plan.Sql = w.WriteInsert((JInsert)st); plan.InsertTable = ((JInsert)st).Table; }
            else if (st is JUpdate) plan.Sql = w.WriteUpdate((JUpdate)st);
            else if (st is JDelete) plan.Sql = w.WriteDelete((JDelete)st);
            plan.UsesIdentity = w.usesIdentity;
            return plan;
        }

        // ------------------------------------------------------------------ names
        public static string Q(string name) { return "[" + name + "]"; }

        static string Lit(string s) { return "'" + s.Replace("'", "''") + "'"; }

        // ------------------------------------------------------------------ SELECT
        string WriteSelect(JSelect s, Scope outer, List<JetType> targetTypes, out List<OutCol> outCols)
        {
            Scope sc = new Scope { Parent = outer };
            StringBuilder from = new StringBuilder();
            for (int i = 0; i < s.From.Count; i++)
            {
                if (i > 0) from.Append(", ");
                from.Append(WriteSource(s.From[i], sc, outer));
            }

            // select list, with * expanded so that every column gets Jet's name and its type
            List<string> exprs = new List<string>();
            List<OutCol> cols = new List<OutCol>();
            List<JExpr> srcExpr = new List<JExpr>();
            bool unknownStar = false;
            int exprNo = 0;
            foreach (JSelItem it in s.Items)
            {
                JCol star = it.Expr as JCol;
                if (star != null && star.Name == "*")
                {
                    List<Source> srcs = new List<Source>();
                    if (star.Qual != null)
                    {
                        Source one = sc.Find(star.Qual);
                        if (one != null) srcs.Add(one);
                    }
                    else srcs.AddRange(sc.Sources);
                    bool known = srcs.Count > 0;
                    foreach (Source src in srcs) if (!src.Known) known = false;
                    if (!known)
                    {
                        exprs.Add(star.Qual != null ? Q(star.Qual) + ".*" : "*");
                        cols.Add(null);
                        srcExpr.Add(null);
                        unknownStar = true;
                        continue;
                    }
                    foreach (Source src in srcs)
                        foreach (OutCol c in src.AllColumns())
                        {
                            exprs.Add(src.Alias != null ? Q(src.Alias) + "." + Q(c.Name) : Q(c.Name));
                            cols.Add(new OutCol { Name = c.Name, Type = c.Type });
                            srcExpr.Add(new JCol { Qual = src.Alias, Name = c.Name });
                        }
                    continue;
                }
                JetType t;
                string e = Expr(it.Expr, sc, out t);
                string name = it.Alias;
                if (name == null)
                {
                    JCol jc = it.Expr as JCol;
                    if (jc != null) name = jc.Name;
                    else name = "Expr" + (1000 + exprNo++).ToString(CultureInfo.InvariantCulture);
                }
                exprs.Add(e);
                cols.Add(new OutCol { Name = name, Type = t });
                srcExpr.Add(it.Alias == null ? it.Expr : null);
            }

            // Jet names a field that appears twice by its table: "ca.num", "oc.num"
            Dictionary<string, int> seen = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (OutCol c in cols) if (c != null) { int n; seen.TryGetValue(c.Name, out n); seen[c.Name] = n + 1; }
            for (int i = 0; i < cols.Count; i++)
            {
                if (cols[i] == null || seen[cols[i].Name] < 2) continue;
                JCol jc = srcExpr[i] as JCol;
                if (jc != null && jc.Qual != null) cols[i].Name = jc.Qual + "." + jc.Name;
            }

            StringBuilder sb = new StringBuilder("SELECT ");
            if (s.Distinct) sb.Append("DISTINCT ");
            for (int i = 0; i < exprs.Count; i++)
            {
                if (i > 0) sb.Append(", ");
                if (cols[i] == null) { sb.Append(exprs[i]); continue; }
                string e = exprs[i];
                if (targetTypes != null && i < targetTypes.Count) e = Coerce(e, cols[i].Type, targetTypes[i]);
                sb.Append(e).Append(" AS ").Append(Q(cols[i].Name));
            }
            if (s.From.Count > 0) sb.Append(" FROM ").Append(from);
            JetType dummy;
            if (s.Where != null) sb.Append(" WHERE ").Append(Expr(s.Where, sc, out dummy));
            if (s.GroupBy.Count > 0)
            {
                sb.Append(" GROUP BY ");
                for (int i = 0; i < s.GroupBy.Count; i++)
                {
                    if (i > 0) sb.Append(", ");
                    sb.Append(SourceTerm(s.GroupBy[i], sc));
                }
            }
            if (s.Having != null) sb.Append(" HAVING ").Append(Expr(s.Having, sc, out dummy));
            if (s.OrderBy.Count > 0)
            {
                sb.Append(" ORDER BY ");
                for (int i = 0; i < s.OrderBy.Count; i++)
                {
                    if (i > 0) sb.Append(", ");
                    sb.Append(SourceTerm(s.OrderBy[i].Expr, sc));
                    if (s.OrderBy[i].Desc) sb.Append(" DESC");
                }
            }
            if (s.Top >= 0) sb.Append(" LIMIT ").Append(s.Top.ToString(CultureInfo.InvariantCulture));
            outCols = unknownStar ? null : cols;
            return sb.ToString();
        }

        /// <summary>ORDER BY and GROUP BY name the fields of the sources in Jet, never the output aliases
        /// as SQLite would, so a bare field is written with the source it belongs to.</summary>
        string SourceTerm(JExpr e, Scope sc)
        {
            JetType t;
            JCol c = e as JCol;
            if (c != null && c.Qual == null)
                foreach (Source src in sc.Sources)
                    if (src.Alias != null && src.Has(c.Name, out t)) return Q(src.Alias) + "." + Q(c.Name);
            return Expr(e, sc, out t);
        }

        string WriteSource(JSrc src, Scope sc, Scope outer)
        {
            JTable t = src as JTable;
            if (t != null)
            {
                JetTableInfo info = schema.Table(t.Name);
                sc.Sources.Add(new Source { Alias = t.Alias ?? t.Name, Table = info });
                return Q(info != null ? info.Name : t.Name) + (t.Alias != null ? " AS " + Q(t.Alias) : "");
            }
            JDerived d = src as JDerived;
            if (d != null)
            {
                List<OutCol> cols;
                string sql = WriteSelect(d.Sel, outer, null, out cols);
                sc.Sources.Add(new Source { Alias = d.Alias, Cols = cols });
                return "(" + sql + ")" + (d.Alias != null ? " AS " + Q(d.Alias) : "");
            }
            JJoin j = (JJoin)src;
            string l = WriteSource(j.L, sc, outer);
            string r = WriteSource(j.R, sc, outer);
            if (j.R is JJoin) r = "(" + r + ")";
            JetType dummy;
            string on = Expr(j.On, sc, out dummy);
            string kind = j.Kind == "INNER" ? " INNER JOIN " : j.Kind == "LEFT" ? " LEFT OUTER JOIN " : " RIGHT OUTER JOIN ";
            return l + kind + r + " ON " + on;
        }

        // ------------------------------------------------------------------ INSERT / UPDATE / DELETE
        string WriteInsert(JInsert ins)
        {
            JetTableInfo info = schema.Table(ins.Table);
            List<string> names = ins.Columns;
            if (names == null && info != null)
            {
                names = new List<string>();
                foreach (JetColumn c in info.Columns) names.Add(c.Name);
            }
            List<JetType> targets = new List<JetType>();
            if (names != null)
                foreach (string n in names)
                {
                    JetColumn c = info != null ? info.Find(n) : null;
                    targets.Add(c != null ? c.Type : JetType.Unknown);
                }
            StringBuilder sb = new StringBuilder("INSERT INTO ").Append(Q(info != null ? info.Name : ins.Table));
            if (names != null)
            {
                sb.Append(" (");
                for (int i = 0; i < names.Count; i++) { if (i > 0) sb.Append(", "); sb.Append(Q(names[i])); }
                sb.Append(")");
            }
            Scope sc = new Scope();
            if (ins.Values != null)
            {
                if (names != null && ins.Values.Count != names.Count)
                    throw JetErrors.Error("Number of query values and destination fields are not the same.");
                sb.Append(" VALUES (");
                for (int i = 0; i < ins.Values.Count; i++)
                {
                    if (i > 0) sb.Append(", ");
                    JetType t;
                    string e = Expr(ins.Values[i], sc, out t);
                    sb.Append(Coerce(e, t, i < targets.Count ? targets[i] : JetType.Unknown));
                }
                sb.Append(")");
            }
            else
            {
                List<OutCol> cols;
                sb.Append(" ").Append(WriteSelect(ins.Select, null, targets, out cols));
            }
            return sb.ToString();
        }

        string WriteUpdate(JUpdate u)
        {
            Scope sc = new Scope();
            JTable target;
            JJoin join = u.Target as JJoin;
            JSrc joined = null;
            string joinOn = null;
            string fromPart = null;
            if (join != null)
            {
                target = join.L as JTable;
                if (target == null || join.Kind == "RIGHT") throw JetErrors.Error("Operation must use an updateable query.");
                sc.Sources.Add(new Source { Alias = target.Alias ?? target.Name, Table = schema.Table(target.Name) });
                joined = join.R;
                Scope joinScope = new Scope { Parent = sc };
                fromPart = WriteSource(joined, joinScope, null);
                // the joined side is seen from the SET values and from the ON condition
                foreach (Source s in joinScope.Sources) sc.Sources.Add(s);
                JetType dummy;
                joinOn = Expr(join.On, sc, out dummy);
            }
            else
            {
                target = u.Target as JTable;
                if (target == null) throw JetErrors.Error("Operation must use an updateable query.");
                sc.Sources.Add(new Source { Alias = target.Alias ?? target.Name, Table = schema.Table(target.Name) });
            }
            StringBuilder others = new StringBuilder();
            foreach (JSrc o in u.Others)
            {
                if (others.Length > 0) others.Append(", ");
                others.Append(WriteSource(o, sc, null));
            }

            JetTableInfo info = sc.Sources[0].Table;
            StringBuilder sb = new StringBuilder("UPDATE ").Append(Q(info != null ? info.Name : target.Name));
            if (target.Alias != null) sb.Append(" AS ").Append(Q(target.Alias));
            sb.Append(" SET ");
            bool leftJoin = join != null && join.Kind == "LEFT";
            for (int i = 0; i < u.Sets.Count; i++)
            {
                JSet set = u.Sets[i];
                if (i > 0) sb.Append(", ");
                JetColumn tc = info != null ? info.Find(set.Target.Name) : null;
                if (set.Target.Qual != null && !string.Equals(set.Target.Qual, sc.Sources[0].Alias, StringComparison.OrdinalIgnoreCase))
                    throw JetErrors.Error("Operation must use an updateable query.");
                JetType t;
                string v = Expr(set.Value, sc, out t);
                v = Coerce(v, t, tc != null ? tc.Type : JetType.Unknown);
                if (leftJoin && Mentions(set.Value, joined, sc))
                    v = "(SELECT " + v + " FROM " + fromPart + " WHERE " + joinOn + ")";
                sb.Append(Q(tc != null ? tc.Name : set.Target.Name)).Append(" = ").Append(v);
            }
            string from = null;
            if (join != null && join.Kind == "INNER") from = fromPart;
            if (others.Length > 0) from = from == null ? others.ToString() : from + ", " + others;
            if (from != null) sb.Append(" FROM ").Append(from);
            JetType dt;
            string where = u.Where != null ? Expr(u.Where, sc, out dt) : null;
            if (leftJoin && u.Where != null && Mentions(u.Where, joined, sc))
                throw JetErrors.Error("Operation must use an updateable query.");
            if (join != null && join.Kind == "INNER") where = where == null ? joinOn : "(" + joinOn + ") AND (" + where + ")";
            if (where != null) sb.Append(" WHERE ").Append(where);
            return sb.ToString();
        }

        /// <summary>Does the expression read a field of the joined source (the right side of the join)?</summary>
        bool Mentions(JExpr e, JSrc joined, Scope sc)
        {
            List<string> aliases = new List<string>();
            CollectAliases(joined, aliases);
            Source target = sc.Sources[0];
            bool found = false;
            Walk(e, delegate (JExpr x)
            {
                JCol c = x as JCol;
                if (c == null) return;
                if (c.Qual != null)
                {
                    foreach (string a in aliases) if (string.Equals(a, c.Qual, StringComparison.OrdinalIgnoreCase)) found = true;
                }
                else
                {
                    JetType t;
                    if (!target.Has(c.Name, out t))
                        foreach (Source s in sc.Sources)
                            if (s != target && s.Has(c.Name, out t)) found = true;
                }
            });
            return found;
        }

        static void CollectAliases(JSrc s, List<string> into)
        {
            JTable t = s as JTable;
            if (t != null) { into.Add(t.Alias ?? t.Name); return; }
            JDerived d = s as JDerived;
            if (d != null) { if (d.Alias != null) into.Add(d.Alias); return; }
            JJoin j = (JJoin)s;
            CollectAliases(j.L, into);
            CollectAliases(j.R, into);
        }

        static void Walk(JExpr e, Action<JExpr> f)
        {
            if (e == null) return;
            f(e);
            JFunc fn = e as JFunc; if (fn != null) { foreach (JExpr a in fn.Args) Walk(a, f); return; }
            JUnary un = e as JUnary; if (un != null) { Walk(un.X, f); return; }
            JBin bi = e as JBin; if (bi != null) { Walk(bi.L, f); Walk(bi.R, f); return; }
            JBetween be = e as JBetween; if (be != null) { Walk(be.X, f); Walk(be.Lo, f); Walk(be.Hi, f); return; }
            JIn jin = e as JIn; if (jin != null) { Walk(jin.X, f); if (jin.List != null) foreach (JExpr a in jin.List) Walk(a, f); return; }
            JIsNull isn = e as JIsNull; if (isn != null) { Walk(isn.X, f); return; }
        }

        string WriteDelete(JDelete d)
        {
            Scope sc = new Scope();
            JetTableInfo info = schema.Table(d.Table.Name);
            sc.Sources.Add(new Source { Alias = d.Table.Alias ?? d.Table.Name, Table = info });
            StringBuilder sb = new StringBuilder("DELETE FROM ").Append(Q(info != null ? info.Name : d.Table.Name));
            if (d.Table.Alias != null) sb.Append(" AS ").Append(Q(d.Table.Alias));
            if (d.Where != null)
            {
                JetType t;
                sb.Append(" WHERE ").Append(Expr(d.Where, sc, out t));
            }
            return sb.ToString();
        }

        /// <summary>A value written to a field goes through the conversion Jet applies for the field's type.</summary>
        static string Coerce(string e, JetType have, JetType want)
        {
            switch (want)
            {
                case JetType.DateTime:
                    return have == JetType.DateTime ? e : "jet_datev(" + e + ")";
                case JetType.Text:
                case JetType.Memo:
                    return JetValue.IsText(have) ? e : "jet_text(" + e + ")";
                case JetType.Counter:
                case JetType.Long:
                case JetType.Integer:
                case JetType.Byte:
                    return JetValue.IsWhole(have) ? e : "jet_num(" + e + ", 'W')";
                case JetType.Currency:
                    return JetValue.IsWhole(have) || have == JetType.Currency ? e : "jet_num(" + e + ", 'C')";
                case JetType.Double:
                case JetType.Single:
                case JetType.Decimal:
                    return JetValue.IsNumeric(have) ? e : "jet_num(" + e + ", '')";
                case JetType.YesNo:
                    return have == JetType.YesNo ? e : "jet_bool(" + e + ")";
            }
            return e;
        }

        // ------------------------------------------------------------------ expressions
        JetType ResolveCol(JCol c, Scope sc)
        {
            for (Scope s = sc; s != null; s = s.Parent)
            {
                JetType t;
                if (c.Qual != null)
                {
                    Source src = s.Find(c.Qual);
                    if (src != null) return src.Has(c.Name, out t) ? t : JetType.Unknown;
                    continue;
                }
                bool found = false;
                JetType result = JetType.Unknown;
                foreach (Source src in s.Sources)
                {
                    if (!src.Has(c.Name, out t)) continue;
                    if (!found) { result = t; found = true; }
                    else if (result != t) result = JetType.Unknown;
                }
                if (found) return result;
            }
            return JetType.Unknown;
        }

        string Expr(JExpr e, Scope sc, out JetType t)
        {
            t = JetType.Unknown;
            JLit lit = e as JLit;
            if (lit != null)
            {
                if (lit.Value is DBNull) return "NULL";
                if (lit.Value is string) { t = lit.IsDate ? JetType.DateTime : JetType.Text; return Lit((string)lit.Value); }
                if (lit.Value is long)
                {
                    long l = (long)lit.Value;
                    t = l >= int.MinValue && l <= int.MaxValue ? JetType.Long : JetType.Double;
                    return l.ToString(CultureInfo.InvariantCulture);
                }
                t = JetType.Double;
                return ((double)lit.Value).ToString("R", CultureInfo.InvariantCulture);
            }
            JParam par = e as JParam;
            if (par != null) return "@jp" + par.Index.ToString(CultureInfo.InvariantCulture);
            if (e is JIdentity) { usesIdentity = true; t = JetType.Long; return IdentityParam; }
            JCol col = e as JCol;
            if (col != null)
            {
                if (col.Name == "*") throw JetErrors.Syntax("Syntax error in query expression '*'.");
                t = ResolveCol(col, sc);
                return (col.Qual != null ? Q(col.Qual) + "." : "") + Q(col.Name);
            }
            JFunc fn = e as JFunc;
            if (fn != null) return Func(fn, sc, out t);
            JUnary un = e as JUnary;
            if (un != null)
            {
                JetType xt;
                string x = Expr(un.X, sc, out xt);
                if (un.Op == "NOT") { t = JetType.YesNo; return "(NOT " + x + ")"; }
                t = JetValue.IsNumeric(xt) ? xt : JetType.Unknown;
                return "(- " + x + ")";
            }
            JBin bi = e as JBin;
            if (bi != null) return Binary(bi, sc, out t);
            JBetween be = e as JBetween;
            if (be != null)
            {
                JetType xt, lt, ht;
                string x = Expr(be.X, sc, out xt);
                string lo = Expr(be.Lo, sc, out lt);
                string hi = Expr(be.Hi, sc, out ht);
                lo = Compared(lo, be.Lo, lt, xt);
                hi = Compared(hi, be.Hi, ht, xt);
                if (lt == JetType.DateTime && ht == JetType.DateTime) x = Compared(x, be.X, xt, JetType.DateTime);
                t = JetType.YesNo;
                return "(" + x + (be.Not ? " NOT" : "") + " BETWEEN " + lo + " AND " + hi + ")";
            }
            JIn jin = e as JIn;
            if (jin != null)
            {
                JetType xt;
                string x = Expr(jin.X, sc, out xt);
                StringBuilder sb = new StringBuilder("(").Append(x).Append(jin.Not ? " NOT IN (" : " IN (");
                if (jin.Sub != null)
                {
                    List<OutCol> cols;
                    sb.Append(WriteSelect(jin.Sub, sc, null, out cols));
                }
                else
                    for (int i = 0; i < jin.List.Count; i++)
                    {
                        if (i > 0) sb.Append(", ");
                        JetType it;
                        string v = Expr(jin.List[i], sc, out it);
                        sb.Append(Compared(v, jin.List[i], it, xt));
                    }
                t = JetType.YesNo;
                return sb.Append("))").ToString();
            }
            JIsNull isn = e as JIsNull;
            if (isn != null)
            {
                JetType xt;
                t = JetType.YesNo;
                return "(" + Expr(isn.X, sc, out xt) + (isn.Not ? " IS NOT NULL)" : " IS NULL)");
            }
            JSubq sq = e as JSubq;
            if (sq != null)
            {
                List<OutCol> cols;
                string s = WriteSelect(sq.Sel, sc, null, out cols);
                if (cols != null && cols.Count > 0) t = cols[0].Type;
                return "(" + s + ")";
            }
            JExists ex = e as JExists;
            if (ex != null)
            {
                List<OutCol> cols;
                t = JetType.YesNo;
                return "(EXISTS (" + WriteSelect(ex.Sel, sc, null, out cols) + "))";
            }
            throw JetErrors.Syntax("Syntax error in query expression.");
        }

        /// <summary>One side of a comparison, seen from the type of the other side: Jet compares a
        /// Date/Time with a date and a number with a number, so text (a literal or a parameter, which the
        /// program mostly binds as text) is converted first. Fields keep SQLite's own column affinity.</summary>
        static string Compared(string sql, JExpr e, JetType own, JetType other)
        {
            if (other == JetType.DateTime && own != JetType.DateTime) return "jet_datev(" + sql + ")";
            if (JetValue.IsNumeric(other) && !JetValue.IsNumeric(own) && (e is JParam || (e is JLit && ((JLit)e).Value is string)))
                return "jet_num(" + sql + ", '')";
            return sql;
        }

        string Binary(JBin b, Scope sc, out JetType t)
        {
            JetType lt, rt;
            string l = Expr(b.L, sc, out lt);
            string r = Expr(b.R, sc, out rt);
            switch (b.Op)
            {
                case "AND":
                case "OR":
                    t = JetType.YesNo;
                    return "(" + l + " " + b.Op + " " + r + ")";
                case "=": case "<>": case "<": case ">": case "<=": case ">=":
                    r = Compared(r, b.R, rt, lt);
                    l = Compared(l, b.L, lt, rt);
                    t = JetType.YesNo;
                    return "(" + l + " " + b.Op + " " + r + ")";
                case "LIKE":
                case "NOTLIKE":
                    t = JetType.YesNo;
                    return "(" + l + (b.Op == "LIKE" ? " LIKE " : " NOT LIKE ") + r + ")";
                case "+":
                    if (JetValue.IsNumeric(lt) && JetValue.IsNumeric(rt)) { t = Promote(lt, rt); return "(" + l + " + " + r + ")"; }
                    if (JetValue.IsText(lt) && JetValue.IsText(rt)) { t = JetType.Text; return "(" + l + " || " + r + ")"; }
                    t = JetValue.IsText(lt) || JetValue.IsText(rt) ? JetType.Text : JetType.Unknown;
                    return "jet_add(" + l + ", " + r + ")";
                case "-":
                case "*":
                    t = JetValue.IsNumeric(lt) && JetValue.IsNumeric(rt) ? Promote(lt, rt) : JetType.Unknown;
                    return "(" + l + " " + b.Op + " " + r + ")";
                case "/":
                    t = JetType.Double;
                    return "(CAST(" + l + " AS REAL) / " + r + ")";
                case "\\":
                    t = JetType.Long;
                    return "(CAST(jet_num(" + l + ", 'W') AS INTEGER) / CAST(jet_num(" + r + ", 'W') AS INTEGER))";
                case "MOD":
                    t = JetType.Long;
                    return "(CAST(jet_num(" + l + ", 'W') AS INTEGER) % CAST(jet_num(" + r + ", 'W') AS INTEGER))";
                case "^":
                    t = JetType.Double;
                    return "jet_pow(" + l + ", " + r + ")";
                case "&":
                    t = JetType.Text;
                    return "jet_amp(" + l + ", " + r + ")";
            }
            throw JetErrors.Syntax("Syntax error in query expression.");
        }

        static JetType Promote(JetType a, JetType b)
        {
            if (a == JetType.Double || b == JetType.Double || a == JetType.Single || b == JetType.Single) return JetType.Double;
            if (a == JetType.Decimal || b == JetType.Decimal) return JetType.Decimal;
            if (a == JetType.Currency || b == JetType.Currency) return JetType.Currency;
            return JetType.Long;
        }

        static bool IsNullLit(JExpr e) { JLit l = e as JLit; return l != null && l.Value is DBNull; }

        static JetType Merge(JExpr a, JetType ta, JExpr b, JetType tb)
        {
            if (IsNullLit(a)) return tb;
            if (IsNullLit(b)) return ta;
            if (ta == tb) return ta;
            if (JetValue.IsNumeric(ta) && JetValue.IsNumeric(tb)) return Promote(ta, tb);
            if (JetValue.IsText(ta) && JetValue.IsText(tb)) return JetType.Text;
            return JetType.Unknown;
        }

        void Arity(JFunc f, int min, int max)
        {
            if (f.Star || f.Args.Count < min || f.Args.Count > max)
                throw JetErrors.Error("Wrong number of arguments used with function in query expression '" + f.Name + "'.");
        }

        string Func(JFunc f, Scope sc, out JetType t)
        {
            string name = f.Name.ToUpperInvariant();
            t = JetType.Unknown;
            if (name == "COUNT")
            {
                t = JetType.Long;
                if (f.Star) return "count(*)";
                Arity(f, 1, 1);
                JetType at;
                return "count(" + Expr(f.Args[0], sc, out at) + ")";
            }
            List<string> a = new List<string>();
            List<JetType> ts = new List<JetType>();
            if (f.Star) throw JetErrors.Syntax("Syntax error in query expression '" + f.Name + "(*)'.");
            foreach (JExpr x in f.Args)
            {
                JetType xt;
                a.Add(Expr(x, sc, out xt));
                ts.Add(xt);
            }
            switch (name)
            {
                case "IIF":
                    Arity(f, 2, 3);
                    t = f.Args.Count == 3 ? Merge(f.Args[1], ts[1], f.Args[2], ts[2]) : ts[1];
                    return "(CASE WHEN " + a[0] + " THEN " + a[1] + (f.Args.Count == 3 ? " ELSE " + a[2] : "") + " END)";
                case "ISNULL":
                    Arity(f, 1, 2);
                    if (f.Args.Count == 1) { t = JetType.YesNo; return "(" + a[0] + " IS NULL)"; }
                    t = Merge(f.Args[0], ts[0], f.Args[1], ts[1]);
                    return "IFNULL(" + a[0] + ", " + a[1] + ")";
                case "SWITCH":
                    {
                        if (f.Args.Count < 2 || f.Args.Count % 2 != 0) Arity(f, -1, -1);
                        StringBuilder sb = new StringBuilder("(CASE");
                        t = ts[1];
                        for (int i = 0; i < a.Count; i += 2)
                        {
                            sb.Append(" WHEN ").Append(a[i]).Append(" THEN ").Append(a[i + 1]);
                            if (i > 0) t = Merge(f.Args[i - 1], t, f.Args[i + 1], ts[i + 1]);
                        }
                        return sb.Append(" END)").ToString();
                    }
                case "CDATE": Arity(f, 1, 1); t = JetType.DateTime; return "jet_cdate(" + a[0] + ")";
                case "CSTR": Arity(f, 1, 1); t = JetType.Text; return "jet_cstr(" + a[0] + ", " + (ts[0] == JetType.DateTime ? "'D'" : "''") + ")";
                case "CINT": Arity(f, 1, 1); t = JetType.Integer; return "jet_cint(" + a[0] + ")";
                case "CLNG": Arity(f, 1, 1); t = JetType.Long; return "jet_clng(" + a[0] + ")";
                case "CDBL": Arity(f, 1, 1); t = JetType.Double; return "jet_cdbl(" + a[0] + ")";
                case "FORMAT":
                    Arity(f, 1, 2);
                    t = JetType.Text;
                    return "jet_format(" + a[0] + ", " + (a.Count > 1 ? a[1] : "NULL") + ", " + (ts[0] == JetType.DateTime ? "'D'" : "''") + ")";
                case "NOW": Arity(f, 0, 0); t = JetType.DateTime; return "jet_now()";
                case "DATE": Arity(f, 0, 0); t = JetType.DateTime; return "jet_date()";
                case "DATEADD": Arity(f, 3, 3); t = JetType.DateTime; return "jet_dateadd(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "ABS": Arity(f, 1, 1); t = JetValue.IsNumeric(ts[0]) ? ts[0] : JetType.Unknown; return "abs(" + a[0] + ")";
                case "TRIM": Arity(f, 1, 1); t = JetType.Text; return "trim(jet_text(" + a[0] + "), ' ')";
                case "LTRIM": Arity(f, 1, 1); t = JetType.Text; return "ltrim(jet_text(" + a[0] + "), ' ')";
                case "RTRIM": Arity(f, 1, 1); t = JetType.Text; return "rtrim(jet_text(" + a[0] + "), ' ')";
                case "LEN": Arity(f, 1, 1); t = JetType.Long; return "jet_len(" + a[0] + ")";
                case "LEFT": Arity(f, 2, 2); t = JetType.Text; return "jet_left(" + a[0] + ", " + a[1] + ")";
                case "RIGHT": Arity(f, 2, 2); t = JetType.Text; return "jet_right(" + a[0] + ", " + a[1] + ")";
                case "MID": Arity(f, 2, 3); t = JetType.Text; return "jet_mid(" + string.Join(", ", a.ToArray()) + ")";
                case "UCASE": Arity(f, 1, 1); t = JetType.Text; return "upper(" + a[0] + ")";
                case "LCASE": Arity(f, 1, 1); t = JetType.Text; return "lower(" + a[0] + ")";
                case "SUM":
                    Arity(f, 1, 1);
                    if (JetValue.IsWhole(ts[0]) || ts[0] == JetType.YesNo) t = JetType.Long;
                    else if (ts[0] == JetType.Currency || ts[0] == JetType.Decimal) t = ts[0];
                    else if (ts[0] == JetType.Unknown) t = JetType.Unknown;
                    else t = JetType.Double;
                    return "sum(" + a[0] + ")";
                case "AVG":
                    Arity(f, 1, 1);
                    t = ts[0] == JetType.Currency ? JetType.Currency : JetType.Double;
                    return "avg(" + a[0] + ")";
                case "MAX":
                case "MIN":
                    Arity(f, 1, 1);
                    t = ts[0];
                    return name.ToLowerInvariant() + "(" + a[0] + ")";
            }
            throw JetErrors.Error("Undefined function '" + f.Name + "' in expression.");
        }
    }
}
