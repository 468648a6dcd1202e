// Stand-in for SQL Server holding the SYRARO database: rewrites the tool's T-SQL into PostgreSQL by generic rules on a
// token stream (strings, comments and bracketed names stay whole), for the compatibility objects of schema.sql.
using System.Text;

namespace SqlServerStandIn;

enum K { Space, Comment, Str, Name, Word, Var, Num, Punct }

record Tok(K Kind, string Text);

class TSqlException(int number, string message) : Exception(message)
{
    public int Number { get; } = number;
}

static class TSql
{
    public static List<Tok> Lex(string s)
    {
        var t = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i], d = i + 1 < s.Length ? s[i + 1] : '\0';
            int j = i + 1;
            if (char.IsWhiteSpace(c))
            {
                while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                t.Add(new(K.Space, s[i..j]));
            }
            else if (c == '-' && d == '-')
            {
                while (j < s.Length && s[j] != '\n') j++;
                t.Add(new(K.Comment, s[i..j]));
            }
            else if (c == '/' && d == '*')
            {
                // An unclosed block comment here just runs to the end of the text; SQL Server
                // rejects it with error 113.
                int depth = 1;
                for (j = i + 2; j < s.Length && depth > 0; j++)
                    if (s[j] == '*' && j + 1 < s.Length && s[j + 1] == '/') { depth--; j++; }
                    else if (s[j] == '/' && j + 1 < s.Length && s[j + 1] == '*') { depth++; j++; }
                t.Add(new(K.Comment, s[i..Math.Min(j, s.Length)]));
            }
            else if (c == '\'' || (c is 'N' or 'n' && d == '\''))
            {
                int start = c == '\'' ? i : i + 1;   // N'...' is an ordinary string in PostgreSQL
                for (j = start + 1; j < s.Length; j++)
                    if (s[j] == '\'') { if (j + 1 < s.Length && s[j + 1] == '\'') j++; else break; }
                if (j >= s.Length) throw new TSqlException(105, $"Unclosed quotation mark after the character string '{s[(start + 1)..]}'.");
                j++;
                t.Add(new(K.Str, s[start..j]));
            }
            else if (c is '[' or '"')
            {
                // Double-quoted text is always a name here, as in SQL Server with
                // QUOTED_IDENTIFIER ON; with it OFF, SQL Server reads it as a string.
                char close = c == '[' ? ']' : '"';
                var name = new StringBuilder();
                for (; ; j++)
                {
                    if (j >= s.Length) throw new TSqlException(105, $"Unclosed quotation mark after the character string '{s[i..]}'.");
                    if (s[j] == close) { if (j + 1 < s.Length && s[j + 1] == close) j++; else break; }
                    name.Append(s[j]);
                }
                j++;
                t.Add(new(K.Name, name.ToString()));
            }
            else if (c == '@')
            {
                while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] is '_' or '@' or '#' or '$')) j++;
                t.Add(new(K.Var, s[i..j]));
            }
            else if (char.IsLetter(c) || c is '_' or '#')
            {
                while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] is '_' or '#' or '$')) j++;
                t.Add(new(K.Word, s[i..j]));
            }
            else if (char.IsDigit(c) || (c == '.' && char.IsDigit(d)))
            {
                while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                if (j < s.Length && s[j] is 'e' or 'E')
                {
                    j++;
                    if (j < s.Length && s[j] is '+' or '-') j++;
                    while (j < s.Length && char.IsDigit(s[j])) j++;
                }
                t.Add(new(K.Num, s[i..j]));
            }
            else
            {
                if ((c, d) is ('<', '>') or ('!', '=') or ('>', '=') or ('<', '=') or ('!', '<') or ('!', '>')) j++;
                t.Add(new(K.Punct, s[i..j]));
            }
            i = j;
        }
        return t;
    }

    // One statement (see Statements) rewritten for PostgreSQL; a parameter @name becomes $k, k being its position
    // in paramNames.
    public static string ToPostgres(List<Tok> statement, IList<string> paramNames)
    {
        var t = new List<Tok>(statement);
        StuffForXmlPath(t);
        Top(t);
        DatePart(t);
        CastTypes(t);
        return Emit(t, paramNames);
    }

    // the statements of a batch: split at top-level semicolons
    public static List<List<Tok>> Statements(List<Tok> t)
    {
        // Statements are split only at top-level semicolons, so two statements with no semicolon
        // between them go to PostgreSQL as one; SQL Server needs no terminator to tell them apart.
        var result = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        foreach (var x in t)
        {
            if (x.Text == "(" && x.Kind == K.Punct) depth++;
            if (x.Text == ")" && x.Kind == K.Punct) depth--;
            if (x.Kind == K.Punct && x.Text == ";" && depth == 0)
            {
                if (cur.Exists(Significant)) result.Add(cur);
                cur = new List<Tok>();
            }
            else cur.Add(x);
        }
        if (cur.Exists(Significant)) result.Add(cur);
        return result;
    }

    static bool Significant(Tok x) => x.Kind is not (K.Space or K.Comment);

    public static int Next(List<Tok> t, int i)
    {
        for (i++; i < t.Count && !Significant(t[i]); i++) { }
        return i;
    }

    public static bool Is(List<Tok> t, int i, string text) =>
        i < t.Count && t[i].Kind is K.Word or K.Punct && t[i].Text.Equals(text, StringComparison.OrdinalIgnoreCase);

    static int Close(List<Tok> t, int open)
    {
        int depth = 0;
        for (int i = open; i < t.Count; i++)
        {
            if (Is(t, i, "(")) depth++;
            else if (Is(t, i, ")") && --depth == 0) return i;
        }
        throw new TSqlException(102, "Incorrect syntax near '('.");
    }

    // the index of the first top-level word `word` in [from, to), or -1
    static int Find(List<Tok> t, int from, int to, string word)
    {
        int depth = 0;
        for (int i = from; i < to; i++)
        {
            if (Is(t, i, "(")) depth++;
            else if (Is(t, i, ")")) depth--;
            else if (depth == 0 && Is(t, i, word)) return i;
        }
        return -1;
    }

    static string Unquote(string literal) => literal[1..^1].Replace("''", "'");

    // R1: STUFF((SELECT 'sep' + expr FROM ... [ORDER BY o] FOR XML PATH(''), TYPE, ROOT).value(...), 1, len(sep), '')
    //     becomes (SELECT string_agg(expr, 'sep' ORDER BY o) FROM ...)
    static void StuffForXmlPath(List<Tok> t)
    {
        for (int a = 0; a < t.Count; a++)
        {
            if (!Is(t, a, "STUFF")) continue;
            int p1 = Next(t, a), p2 = Next(t, p1), sel = Next(t, p2);
            if (!Is(t, p1, "(") || !Is(t, p2, "(") || !Is(t, sel, "SELECT")) continue;
            int c2 = Close(t, p2), c1 = Close(t, p1);
            int sep = Next(t, sel), plus = Next(t, sep);
            int from = Find(t, plus, c2, "FROM"), forXml = Find(t, plus, c2, "FOR");
            if (sep >= t.Count || t[sep].Kind != K.Str || !Is(t, plus, "+") || from < 0 || forXml < from
                || !Is(t, Next(t, forXml), "XML")) continue;
            // after the inner query: .value(...) , 1 , n , '' )
            int v = Next(t, Next(t, c2));
            if (!Is(t, Next(t, c2), ".") || !Is(t, v, "value")) continue;
            int k = Next(t, Close(t, Next(t, v)));
            var tail = new List<Tok>();
            for (; k < c1; k = Next(t, k)) tail.Add(t[k]);
            string separator = Unquote(t[sep].Text);
            // Any other tail after .value(...) is refused with error 102, where SQL Server would
            // run the STUFF as written.
            if (tail.Count != 6 || tail[1].Text != "1" || tail[3].Text != separator.Length.ToString() || tail[5].Text != "''")
                throw new TSqlException(102, "Incorrect syntax near 'STUFF': only STUFF((SELECT sep + x ... FOR XML PATH('')...), 1, len(sep), '') is supported.");
            int order = Find(t, from, forXml, "ORDER");
            var agg = new List<Tok> { new(K.Punct, "("), new(K.Word, "SELECT"), new(K.Space, " "), new(K.Word, "string_agg"), new(K.Punct, "(") };
            agg.AddRange(t.GetRange(Next(t, plus), from - Next(t, plus)));
            agg.Add(new(K.Punct, ","));
            agg.Add(new(K.Space, " "));
            agg.Add(t[sep]);
            if (order >= 0)
            {
                agg.Add(new(K.Space, " "));
                agg.AddRange(t.GetRange(order, forXml - order));
            }
            agg.Add(new(K.Punct, ")"));
            agg.Add(new(K.Space, " "));
            agg.AddRange(t.GetRange(from, (order >= 0 ? order : forXml) - from));
            agg.Add(new(K.Punct, ")"));
            t.RemoveRange(a, c1 - a + 1);
            t.InsertRange(a, agg);
        }
    }

    // R2: SELECT [DISTINCT] TOP n | TOP (n) ... becomes SELECT ... LIMIT n at the end of the same query level
    static void Top(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!Is(t, i, "TOP")) continue;
            int p = i, n = Next(t, i), end = n;
            while (p > 0 && !Significant(t[--p])) { }
            if (!Is(t, p, "SELECT") && !Is(t, p, "DISTINCT") && !Is(t, p, "ALL")) continue;
            if (Is(t, n, "(")) { end = Close(t, n); n = Next(t, n); }
            // Only a numeric literal count is taken, so TOP (@n) or another expression is refused
            // with error 102; SQL Server accepts any expression in parentheses.
            if (n >= t.Count || t[n].Kind != K.Num) throw new TSqlException(102, "Incorrect syntax near 'TOP'.");
            string count = t[n].Text;
            int depth = 0, at = end + 1;
            for (; at < t.Count; at++)
            {
                if (Is(t, at, "(")) depth++;
                else if (Is(t, at, ")") && --depth < 0) break;
            }
            t.InsertRange(at, [new(K.Space, " "), new(K.Word, "LIMIT"), new(K.Space, " "), new(K.Num, count), new(K.Space, " ")]);
            t.RemoveRange(i, end - i + 1);
        }
    }

    // R3: the datepart keyword of DATEADD/DATEDIFF becomes a string for dbo.dateadd/dbo.datediff
    static void DatePart(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!Is(t, i, "DATEADD") && !Is(t, i, "DATEDIFF")) continue;
            int p = Next(t, i), part = Next(t, p);
            if (Is(t, p, "(") && part < t.Count && t[part].Kind == K.Word)
                t[part] = new(K.Str, "'" + t[part].Text.ToLowerInvariant() + "'");
        }
    }

    static readonly Dictionary<string, string> Types = new(StringComparer.OrdinalIgnoreCase)
    {
        ["nvarchar"] = "varchar", ["varchar"] = "varchar", ["sysname"] = "varchar(128)", ["nchar"] = "char",
        ["ntext"] = "text", ["datetime"] = "timestamp(3)", ["smalldatetime"] = "timestamp(0)", ["datetime2"] = "timestamp",
        ["bit"] = "boolean", ["money"] = "numeric(19,4)", ["smallmoney"] = "numeric(10,4)",
        ["uniqueidentifier"] = "uuid", ["varbinary"] = "bytea", ["image"] = "bytea",
    };

    // R4: T-SQL type names in CAST(x AS type) become PostgreSQL ones; (max) becomes text, a missing length 30
    static void CastTypes(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!Is(t, i, "CAST") || !Is(t, Next(t, i), "(")) continue;
            int open = Next(t, i), close = Close(t, open), a = open, last = -1;
            while ((a = Find(t, a + 1, close, "AS")) >= 0) last = a;
            int ty = Next(t, last);
            if (last < 0 || ty >= close || !Types.TryGetValue(t[ty].Text, out var pg)) continue;
            int args = Next(t, ty);
            bool chars = t[ty].Text.EndsWith("char", StringComparison.OrdinalIgnoreCase), hasArgs = Is(t, args, "(");
            if (hasArgs && Is(t, Next(t, args), "max"))
            {
                t.RemoveRange(ty, Close(t, args) - ty + 1);
                t.Insert(ty, new(K.Word, chars ? "text" : pg));
            }
            else t[ty] = new(K.Word, chars && !hasArgs && !pg.Contains('(') ? pg + "(30)" : pg);
        }
    }

    // R5 and R6 while writing: [name] becomes a (lower-case, as PostgreSQL folds) quoted name, @name becomes $k
    static string Emit(List<Tok> t, IList<string> paramNames)
    {
        var sb = new StringBuilder();
        foreach (var x in t)
        {
            // Bracketed names are folded to lower case, so [Name] and [NAME] always mean the same
            // object, unlike SQL Server under a case-sensitive collation.
            if (x.Kind == K.Name) sb.Append('"').Append(x.Text.ToLowerInvariant().Replace("\"", "\"\"")).Append('"');
            else if (x.Kind == K.Var && !x.Text.StartsWith("@@"))
            {
                int k = -1;
                for (int i = 0; i < paramNames.Count && k < 0; i++)
                    if (paramNames[i].Equals(x.Text, StringComparison.OrdinalIgnoreCase)) k = i;
                if (k < 0) throw new TSqlException(137, $"Must declare the scalar variable \"{x.Text}\".");
                sb.Append('$').Append(k + 1);
            }
            else sb.Append(x.Text);
        }
        return sb.ToString();
    }
}
