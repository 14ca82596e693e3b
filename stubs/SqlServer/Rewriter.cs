// SqlServer stand-in: part of the stand-in for Microsoft SQL Server, used to run the Marry site here.
// T-SQL → SQLite rewriting: only the constructs the Marry project sends (see Program.cs).
// The text is tokenized, parentheses are nested into groups, and each statement is rewritten on that tree.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

enum K { Ws, Word, Str, Num, Var, Op, Comma, Semi, Dot, Group, Raw }

sealed class Tok
{
    public K Kind; public string Text; public List<Tok> Kids;
    public Tok(K kind, string text, List<Tok> kids = null) { Kind = kind; Text = text; Kids = kids; }
    public bool Sig => Kind != K.Ws;
    public string Name => Kind == K.Word ? (Text.StartsWith('[') || Text.StartsWith('"') ? Text[1..^1] : Text).ToLowerInvariant() : null;
    public bool Is(string word) => Kind == K.Word && Name == word;
}

/// <summary>One statement ready for SQLite.</summary>
sealed class Stmt { public string Sql; }

static class Rewriter
{
    const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
    static readonly Regex GoLine = new(@"^[ \t]*GO[ \t]*(?:\r?\n|$)", RegexOptions.Multiline | RegexOptions.IgnoreCase);
    static readonly string[] Starters = { "create", "insert", "update", "delete", "use", "exec", "execute", "grant", "print", "declare" };
    static readonly string[] Skipped = { "use", "exec", "execute", "grant", "print", "declare", "if", "deny" };

    /// <summary>Splits a T-SQL batch (or script with GO lines) into rewritten SQLite statements.</summary>
    public static List<Stmt> Split(string tsql)
    {
        var result = new List<Stmt>();
        foreach (var batch in GoLine.Split(tsql))
        {
            var toks = Nest(Tokenize(batch));
            var cur = new List<Tok>();
            foreach (var t in toks)
            {
                if (t.Kind == K.Semi) { Finish(cur, result); cur = new List<Tok>(); continue; }
                if (t.Kind == K.Word && Starters.Contains(t.Name) && cur.Any(x => x.Sig))
                {
                    var prev = cur.Last(x => x.Sig);
                    bool inner = (t.Name is "update" or "delete" && prev.Is("on"))
                                 || cur.First(x => x.Sig).Is("with")
                                 || (t.Name == "insert" && prev.Is("instead"));
                    if (!inner) { Finish(cur, result); cur = new List<Tok>(); }
                }
                cur.Add(t);
            }
            Finish(cur, result);
        }
        return result;
    }

    static void Finish(List<Tok> st, List<Stmt> result)
    {
        var sig = st.Where(t => t.Sig).ToList();
        if (sig.Count == 0) return;
        string first = sig[0].Name;
        if (Skipped.Contains(first)) { Warn("skipped", st); return; }
        if (first == "create" && sig.Count > 2 && sig[1].Is("table")) st = CreateTable(st);
        var sql = Emit(Rw(st)).Trim();
        if (sql.Length > 0) result.Add(new Stmt { Sql = sql });
    }

    static void Warn(string what, List<Tok> st)
    {
        var s = Emit(st).Trim();
        Console.Error.WriteLine($"SqlServer stand-in: {what}: {(s.Length > 120 ? s[..120] + "..." : s)}");
    }

    // ---------- tokens ----------
    static List<Tok> Tokenize(string s)
    {
        var r = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i]; int st = i;
            if (char.IsWhiteSpace(c)) { while (i < n && char.IsWhiteSpace(s[i])) i++; r.Add(new Tok(K.Ws, s[st..i])); }
            else if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; r.Add(new Tok(K.Ws, " ")); }
            else if (c == '/' && i + 1 < n && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; r.Add(new Tok(K.Ws, " ")); }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') { i++; st = i; }
                i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') i += 2; else { i++; break; } } else i++; }
                r.Add(new Tok(K.Str, s[st..i]));
            }
            else if (c == '[') { int e = s.IndexOf(']', i); i = e < 0 ? n : e + 1; r.Add(new Tok(K.Word, s[st..i])); }
            else if (c == '"') { int e = s.IndexOf('"', i + 1); i = e < 0 ? n : e + 1; r.Add(new Tok(K.Word, s[st..i])); }
            else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                r.Add(new Tok(K.Num, s[st..i]));
            }
            else if (c == '@') { i++; if (i < n && s[i] == '@') i++; while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++; r.Add(new Tok(K.Var, s[st..i])); }
            else if (char.IsLetter(c) || c == '_' || c == '#')
            {
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                r.Add(new Tok(K.Word, s[st..i]));
            }
            else if (c == ',') { i++; r.Add(new Tok(K.Comma, ",")); }
            else if (c == ';') { i++; r.Add(new Tok(K.Semi, ";")); }
            else if (c == '.') { i++; r.Add(new Tok(K.Dot, ".")); }
            else if (c == '(' || c == ')') { i++; r.Add(new Tok(K.Op, c.ToString())); }
            else
            {
                i++;
                if (i < n && "<>!=".Contains(c) && "<>=".Contains(s[i])) i++;
                r.Add(new Tok(K.Op, s[st..i]));
            }
        }
        return r;
    }

    static List<Tok> Nest(List<Tok> flat)
    {
        var stack = new Stack<List<Tok>>();
        var cur = new List<Tok>();
        foreach (var t in flat)
        {
            if (t.Kind == K.Op && t.Text == "(") { stack.Push(cur); cur = new List<Tok>(); }
            else if (t.Kind == K.Op && t.Text == ")" && stack.Count > 0) { var g = new Tok(K.Group, null, cur); cur = stack.Pop(); cur.Add(g); }
            else cur.Add(t);
        }
        while (stack.Count > 0) { var g = new Tok(K.Group, null, cur); cur = stack.Pop(); cur.Add(g); }
        return cur;
    }

    public static string Emit(List<Tok> toks)
    {
        var sb = new StringBuilder();
        foreach (var t in toks)
        {
            if (t.Kind == K.Group) sb.Append('(').Append(Emit(t.Kids)).Append(')');
            else if (t.Kind == K.Raw) sb.Append(' ').Append(t.Text).Append(' ');
            else sb.Append(t.Text);
        }
        return sb.ToString();
    }

    static int Next(List<Tok> l, int i) { for (i++; i < l.Count; i++) if (l[i].Sig) return i; return -1; }
    static Tok Raw(string s) => new(K.Raw, s);

    static List<List<Tok>> Args(List<Tok> kids)
    {
        var r = new List<List<Tok>> { new() };
        foreach (var t in kids) if (t.Kind == K.Comma) r.Add(new List<Tok>()); else r[^1].Add(t);
        return r;
    }

    // ---------- expressions ----------
    static List<Tok> Rw(List<Tok> seq)
    {
        foreach (var t in seq) if (t.Kind == K.Group) t.Kids = Rw(t.Kids);
        var o = new List<Tok>();
        for (int i = 0; i < seq.Count; i++)
        {
            var t = seq[i];
            if (t.Kind == K.Var && t.Text.Equals("@@identity", StringComparison.OrdinalIgnoreCase)) { o.Add(Raw("last_insert_rowid()")); continue; }
            if (t.Kind != K.Word) { o.Add(t); continue; }
            string name = t.Name;
            if (name == "dbo" && i + 1 < seq.Count && seq[i + 1].Kind == K.Dot) { i++; continue; }
            int j = Next(seq, i);
            var nx = j < 0 ? null : seq[j];
            if (nx?.Kind == K.Group && !t.Text.StartsWith('[') && !(i > 0 && seq[i - 1].Kind == K.Dot))
            {
                var call = Call(name, Args(nx.Kids), nx);
                if (call != null) { o.Add(call); i = j; continue; }
            }
            o.Add(t);
        }
        return TopToLimit(o);
    }

    static Tok Call(string name, List<List<Tok>> a, Tok group)
    {
        string A(int n) => Emit(a[n]).Trim();
        switch (name)
        {
            case "getdate": return Raw(Now);
            case "newid": return Raw("random()");
            case "isnull": return Raw("ifnull(" + Emit(group.Kids) + ")");
            // datediff(d, a, b): whole days between the two dates
            case "datediff" when a.Count == 3 && A(0).ToLowerInvariant() is "d" or "dd" or "day":
                return Raw($"CAST(julianday(date({A(2)})) - julianday(date({A(1)})) AS INTEGER)");
            case "convert" when a.Count >= 2: return Convert(A(0).ToLowerInvariant(), A(1));
        }
        return null;
    }

    // convert(nvarchar(n), x): the text of x, cut to n characters (dates are stored as 'yyyy-MM-dd HH:mm:ss.fff')
    static Tok Convert(string type, string x)
    {
        var m = Regex.Match(type, @"^n?(?:var)?char\s*(?:\(\s*(\d+|max)\s*\))?$");
        if (!m.Success) return null;
        return Raw(m.Groups[1].Success && m.Groups[1].Value != "max" ? $"substr(CAST({x} AS TEXT),1,{m.Groups[1].Value})" : $"CAST({x} AS TEXT)");
    }

    // SELECT TOP n ... → SELECT ... LIMIT n, per SELECT at this nesting level.
    static List<Tok> TopToLimit(List<Tok> o)
    {
        int segStart = 0;
        for (int i = 0; i <= o.Count; i++)
        {
            if (i < o.Count && o[i].Kind != K.Semi) continue;
            int sel = o.FindIndex(segStart, i - segStart, t => t.Is("select"));
            if (sel >= 0)
            {
                int k = Next(o, sel);
                if (k >= 0 && (o[k].Is("distinct") || o[k].Is("all"))) k = Next(o, k);
                if (k >= 0 && k < i && o[k].Is("top"))
                {
                    int n = Next(o, k);
                    string count = o[n].Kind == K.Group ? Emit(o[n].Kids).Trim() : o[n].Text;
                    int end = n;
                    o.RemoveRange(k, end - k + 1);
                    i -= end - k + 1;
                    o.Insert(i, Raw("LIMIT " + count)); i++;
                }
            }
            segStart = i + 1;
        }
        return o;
    }

    // ---------- DDL ----------
    static readonly Regex TextType = new(@"^(n?(var)?char|n?text|sysname|xml)$");

    static List<Tok> CreateTable(List<Tok> st)
    {
        int g = st.FindIndex(t => t.Kind == K.Group);
        if (g < 0) return st;
        var items = Args(st[g].Kids);
        bool hasIdentity = items.Any(it => it.Any(t => t.Is("identity")));
        var outItems = new List<List<Tok>>();
        foreach (var it in items)
        {
            var sig = it.Where(t => t.Sig).ToList();
            if (sig.Count == 0) continue;
            if (sig[0].Is("constraint") || sig[0].Is("primary") || sig[0].Is("unique") || sig[0].Is("foreign") || sig[0].Is("check"))
            {
                if (hasIdentity && sig.Any(t => t.Is("primary"))) continue;
                outItems.Add(it);
                continue;
            }
            // column: name type[(args)] constraints...
            var col = new List<Tok> { new(K.Ws, "\n  "), sig[0], new(K.Ws, " ") };
            string type = sig.Count > 1 ? sig[1].Name ?? "" : "";
            int rest = 2;
            string targs = "";
            if (sig.Count > 2 && sig[2].Kind == K.Group) { targs = Emit(sig[2].Kids).Trim().ToLowerInvariant(); rest = 3; }
            bool identity = sig.Any(t => t.Is("identity"));
            bool isText = TextType.IsMatch(type);
            if (identity) col.Add(Raw("INTEGER"));
            else if (targs == "max") col.Add(Raw("ntext"));
            else col.Add(Raw(type + (targs.Length > 0 ? "(" + targs + ")" : "")));
            for (int i = rest; i < sig.Count; i++)
            {
                var t = sig[i];
                if (t.Is("identity")) { if (i + 1 < sig.Count && sig[i + 1].Kind == K.Group) i++; continue; }
                if (identity && (t.Is("primary") || t.Is("key"))) continue;
                col.Add(new Tok(K.Ws, " ")); col.Add(t);
            }
            if (identity) col.Add(Raw("PRIMARY KEY AUTOINCREMENT"));
            if (isText) col.Add(Raw("COLLATE NOCASE"));
            outItems.Add(col);
        }
        var kids = new List<Tok>();
        for (int i = 0; i < outItems.Count; i++) { if (i > 0) kids.Add(new Tok(K.Comma, ",")); kids.AddRange(outItems[i]); }
        kids.Add(new Tok(K.Ws, "\n"));
        // keep "CREATE TABLE name (...)"
        var r = st.Take(g).ToList();
        r.Add(new Tok(K.Group, null, kids));
        return r;
    }
}
