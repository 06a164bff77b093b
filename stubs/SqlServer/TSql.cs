// Stand-in for Microsoft SQL Server, used only to run and test this site (not a product): this file
// rewrites the T-SQL that the site and SqlCommandBuilder send into PostgreSQL's dialect.
using System.Text;
using System.Text.RegularExpressions;

/// <summary>One statement of a batch: a session option (SET FMTONLY ON ...) or PostgreSQL text.</summary>
sealed class Stmt
{
    public string Option;   // "fmtonly", "no_browsetable", ... when this is a SET statement
    public bool On;
    public string Sql;      // translated statement otherwise
    public ushort CurCmd;   // TDS statement token for DONE (select/insert/delete/update)
}

sealed class TSqlException : Exception { public TSqlException(string m) : base(m) { } }

static class TSql
{
    /// <summary>
    /// Splits a batch into statements (at ';' and around SET options, which SqlClient appends
    /// without a separator) and translates each. Parameter names map to $1.. in the given order.
    /// </summary>
    public static List<Stmt> Translate(string text, IList<string> paramNames)
    {
        // Statements with no ';' between them stay one statement here, so "select 1 select 2"
        // reaches PostgreSQL as a single text; SQL Server accepts statements with no separator.
        var t = Lex(text);
        var result = new List<Stmt>();
        int start = 0;
        for (int i = 0; i <= t.Count; i++)
        {
            bool end = i == t.Count || t[i] == ";";
            int setEnd = -1;
            if (!end && Is(t[i], "set"))
            {
                int a = Next(t, i + 1), b = a < 0 ? -1 : Next(t, a + 1);
                if (b > 0 && IsWord(t[a]) && (Is(t[b], "on") || Is(t[b], "off"))) setEnd = b;
            }
            if (!end && setEnd < 0) continue;
            AddStatement(t, start, i, paramNames, result);
            if (setEnd >= 0)
            {
                result.Add(new Stmt { Option = t[Next(t, i + 1)].ToLowerInvariant(), On = Is(t[setEnd], "on") });
                i = setEnd;
            }
            start = i + 1;
        }
        return result;
    }

    static void AddStatement(List<string> t, int from, int to, IList<string> names, List<Stmt> result)
    {
        int first = Next(t, from);
        if (first < 0 || first >= to) return;
        int limit = -1;
        string sql = Emit(t, from, to, names, ref limit).Trim();
        if (limit >= 0) sql += " limit " + limit;
        string verb = t[first].ToLowerInvariant();
        ushort cc = verb switch { "select" => 0xC1, "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0 };
        result.Add(new Stmt { Sql = sql, CurCmd = cc });
    }

    static string Emit(List<string> t, int from, int to, IList<string> names, ref int limit)
    {
        var sb = new StringBuilder();
        for (int i = from; i < to; i++)
        {
            string s = t[i];
            int n = Next(t, i + 1);
            if (s[0] == '@')
            {
                int k = IndexOf(names, s.Substring(1));
                // Only parameters passed with the call are known, so a variable made by DECLARE in
                // the same batch also fails here, unlike SQL Server.
                if (k < 0) throw new TSqlException("Must declare the scalar variable \"" + s + "\".");
                sb.Append('$').Append(k + 1);
            }
            else if (Is(s, "convert") && n > 0 && n < to && t[n] == "(")
            {
                int close = Close(t, n, to), comma = -1, depth = 0;
                for (int j = n + 1; j < close && comma < 0; j++)
                {
                    if (t[j] == "(") depth++;
                    else if (t[j] == ")") depth--;
                    else if (t[j] == "," && depth == 0) comma = j;
                }
                // A third style argument, as in convert(varchar, d, style), ends up inside the
                // cast and fails in PostgreSQL; SQL Server accepts it.
                if (comma < 0) throw new TSqlException("convert needs a type and an expression.");
                int none = -1;
                string type = MapType(Emit(t, n + 1, comma, names, ref none).Trim());
                sb.Append("cast(").Append(Emit(t, comma + 1, close, names, ref limit).Trim())
                  .Append(" as ").Append(type).Append(')');
                i = close;
            }
            else if (Is(s, "top") && n > 0 && n < to && (char.IsDigit(t[n][0]) || t[n] == "("))
            {
                int num = t[n] == "(" ? Next(t, n + 1) : n;
                // Only a literal count is taken; TOP (@n), which SQL Server accepts, is refused
                // here.
                if (num < 0 || !int.TryParse(t[num], out limit)) throw new TSqlException("top needs a number.");
                i = t[n] == "(" ? Close(t, n, to) : num;
            }
            else sb.Append(s);
        }
        return sb.ToString();
    }

    static string MapType(string type)
    {
        string x = Regex.Replace(type.ToLowerInvariant(), @"\s+", "");
        if (Regex.IsMatch(x, @"^n?varchar\(max\)$")) return "text";
        return Regex.Replace(x, @"^n(var)?char", "$1char");
    }

    /// <summary>
    /// Tokens: string literals (kept as written), "quoted" identifiers ([x] becomes "x" in lower
    /// case), @names, words (letters, digits, _, $, #), whitespace (one space) and single characters.
    /// Comments are dropped; N'..' loses its N.
    /// </summary>
    static List<string> Lex(string s)
    {
        var t = new List<string>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i];
            int j = i + 1;
            if (char.IsWhiteSpace(c))
            {
                while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                if (t.Count > 0 && t[^1] != " ") t.Add(" ");
                i = j; continue;
            }
            if (c == '-' && j < s.Length && s[j] == '-')
            {
                while (j < s.Length && s[j] != '\n') j++;
                i = j; continue;
            }
            if (c == '/' && j < s.Length && s[j] == '*')
            {
                int e = s.IndexOf("*/", j + 1, StringComparison.Ordinal);
                i = e < 0 ? s.Length : e + 2; continue;
            }
            if (c == '\'' || c == '"' || c == '[')
            {
                char q = c == '[' ? ']' : c;
                var sb = new StringBuilder();
                while (true)
                {
                    if (j >= s.Length) throw new TSqlException("Unclosed quotation mark after the character string '" + s.Substring(i) + "'.");
                    if (s[j] == q && j + 1 < s.Length && s[j + 1] == q) { sb.Append(q); j += 2; continue; }
                    if (s[j] == q) { j++; break; }
                    sb.Append(s[j++]);
                }
                if (c == '\'')
                {
                    if (t.Count > 0 && (t[^1] == "N" || t[^1] == "n")) t.RemoveAt(t.Count - 1);
                    t.Add(s.Substring(i, j - i));
                }
                else t.Add("\"" + sb.ToString().ToLowerInvariant().Replace("\"", "\"\"") + "\"");
                i = j; continue;
            }
            if (char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '@')
            {
                while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] == '_' || s[j] == '$' || s[j] == '#'
                    || (char.IsDigit(c) && s[j] == '.'))) j++;
            }
            t.Add(s.Substring(i, j - i));
            i = j;
        }
        return t;
    }

    static int Next(List<string> t, int i)
    {
        for (; i < t.Count; i++) if (t[i] != " ") return i;
        return -1;
    }

    static int Close(List<string> t, int open, int to)
    {
        int depth = 0;
        for (int j = open; j < to; j++)
        {
            if (t[j] == "(") depth++;
            else if (t[j] == ")" && --depth == 0) return j;
        }
        throw new TSqlException("Incorrect syntax: missing ')'.");
    }

    static bool Is(string tok, string word) => string.Equals(tok, word, StringComparison.OrdinalIgnoreCase);
    static bool IsWord(string tok) => char.IsLetter(tok[0]) || tok[0] == '_';

    static int IndexOf(IList<string> names, string name)
    {
        for (int k = 0; k < names.Count; k++)
            if (string.Equals(names[k].TrimStart('@'), name, StringComparison.OrdinalIgnoreCase)) return k;
        return -1;
    }
}
