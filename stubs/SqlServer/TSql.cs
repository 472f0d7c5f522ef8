// Stand-in for SQL Server (for the project's own tests and runs): turns the T-SQL spellings that
// MariaDB writes otherwise into MariaDB's: [name], database.dbo.object, convert(type, expr),
// T-SQL string literals; and names the parameters.
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

static class TSql
{
    static readonly Regex Dbo = new(@"'(?:[^'\\]|\\.|'')*'|`[^`]*`|\.\s*dbo\s*\.|\.\.|(?<![\w.`@$])dbo\s*\.", RegexOptions.IgnoreCase);
    static readonly Regex ClientSets = new(@"\bSET\s+(FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);
    static readonly Regex TypeName = new(@"^\s*(\w+)\s*(?:\(\s*(.*?)\s*\))?\s*$");

    /// <summary>
    /// Translates one batch. param is asked for each @name in the text (without the @) and gives
    /// the name to put in its place, or null to leave it (a MariaDB user variable).
    /// </summary>
    public static string Translate(string sql, Func<string, string> param)
    {
        sql = Tokens(sql, param);
        sql = Dbo.Replace(sql, m => m.Value[0] is '\'' or '`' ? m.Value : m.Value[0] == '.' ? "." : "");
        // SET FMTONLY ON is dropped, so the statements after it run and return rows, where SQL
        // Server would send only their metadata.
        sql = ClientSets.Replace(sql, "");
        return Converts(sql);
    }

    static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$';

    /// <summary>Strings, comments, quoted names and parameters, in one pass.</summary>
    static string Tokens(string s, Func<string, string> param)
    {
        var sb = new StringBuilder(s.Length + 16);
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
            if (c == '\'')
            {
                int j = i + 1;
                while (j < s.Length && !(s[j] == '\'' && (j + 1 == s.Length || s[j + 1] != '\''))) j += s[j] == '\'' ? 2 : 1;
                // T-SQL has no backslash escapes; MariaDB has.
                sb.Append(s.Substring(i, Math.Min(j + 1, s.Length) - i).Replace("\\", "\\\\"));
                i = j + 1;
            }
            else if (c == '-' && n == '-')
            {
                while (i < s.Length && s[i] != '\n') i++;
                sb.Append(' ');
            }
            else if (c == '/' && n == '*')
            {
                int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = j < 0 ? s.Length : j + 2;
                sb.Append(' ');
            }
            else if (c == '[' || c == '"' || c == '`')
            {
                char close = c == '[' ? ']' : c;
                int j = s.IndexOf(close, i + 1);
                if (j < 0) j = s.Length;
                string name = s.Substring(i + 1, j - i - 1);
                sb.Append(name.Length > 0 && name.All(IsWord) ? name : "`" + name.Replace("`", "``") + "`");
                i = j + 1;
            }
            else if (c == '@' && n == '@')
            {
                int j = i + 2;
                while (j < s.Length && IsWord(s[j])) j++;
                sb.Append(s, i, j - i);
                i = j;
            }
            else if (c == '@' && IsWord(n))
            {
                int j = i + 1;
                while (j < s.Length && IsWord(s[j])) j++;
                string word = s.Substring(i + 1, j - i - 1);
                sb.Append(param(word) ?? "@" + word);
                i = j;
            }
            else { sb.Append(c); i++; }
        }
        return sb.ToString();
    }

    /// <summary>convert(type, expr[, style]) to cast(expr as type), innermost first.</summary>
    static string Converts(string s)
    {
        while (true)
        {
            int at = -1;
            bool q = false, bq = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && q) { i++; continue; }
                if (c == '\'' && !bq) q = !q;
                else if (c == '`' && !q) bq = !bq;
                else if (!q && !bq && (i == 0 || !IsWord(s[i - 1])) && string.Compare(s, i, "convert", 0, 7, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    int j = i + 7;
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                    if (j < s.Length && s[j] == '(') at = i;
                }
            }
            if (at < 0) return s;
            int open = s.IndexOf('(', at);
            var args = new List<string>();
            int depth = 0, start = open + 1, end = -1;
            bool inq = false;
            for (int k = open + 1; k < s.Length && end < 0; k++)
            {
                char c = s[k];
                if (c == '\\' && inq) { k++; continue; }
                if (c == '\'') inq = !inq;
                if (inq) continue;
                if (c == '(') depth++;
                else if (c == ')' && depth > 0) depth--;
                else if ((c == ',' || c == ')') && depth == 0)
                {
                    args.Add(s[start..k]);
                    start = k + 1;
                    if (c == ')') end = k;
                }
            }
            if (end < 0 || args.Count < 2) return s;
            // Any third, style argument is dropped, so the result is formatted as MariaDB's cast
            // gives it, not by the style as in SQL Server.
            s = s[..at] + "cast(" + args[1].Trim() + " as " + MapType(args[0]) + ")" + s[(end + 1)..];
        }
    }

    /// <summary>
    /// Every integer type and bit map to signed, so convert(tinyint, 300) is not refused for
    /// overflow and convert(bit, 5) gives 5, where SQL Server gives an error and 1.
    /// </summary>
    static string MapType(string t)
    {
        var m = TypeName.Match(t);
        if (!m.Success) return t.Trim();
        string arg = m.Groups[2].Success ? m.Groups[2].Value : null;
        return m.Groups[1].Value.ToLowerInvariant() switch
        {
            "varchar" or "nvarchar" or "char" or "nchar" or "text" or "ntext" or "sysname" =>
                arg == null || arg.Equals("max", StringComparison.OrdinalIgnoreCase) ? "char" : $"char({arg})",
            "datetime" or "datetime2" or "smalldatetime" => "datetime",
            "date" => "date",
            "time" => "time",
            "int" or "bigint" or "smallint" or "tinyint" or "bit" => "signed",
            "decimal" or "numeric" => arg == null ? "decimal(18,0)" : $"decimal({arg})",
            "float" or "real" => "double",
            "money" or "smallmoney" => "decimal(19,4)",
            _ => t.Trim(),
        };
    }
}
