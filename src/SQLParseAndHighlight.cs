/*
 * Turns query text into HTML by scanning it with one regular expression for comments, string
 * literals and names. The gaps between matches are copied as they are, and matched tokens may be
 * wrapped in colored spans. Every piece of text, matched or not, passes through HtmlEncode, which
 * also turns line breaks into br tags.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ZenveNix
{
    /// <summary>
    /// Class for parsing SQL query text and adding html formatting to it
    /// </summary>
    class SQLParseAndHighlight
    {
        private static readonly Regex _tokenFinder = new Regex(
            @"(?<comment>--[^\r\n]*|/\*.*?(\*/|$))|(?<string>N?'([^']|'')*'?)|(?<name>\[[^\]]*\]?|[@#]*\w+)",
            RegexOptions.Compiled | RegexOptions.Singleline);

        /// <summary>
        /// Looked up case-insensitively, so select and SELECT both match; a bracketed [SELECT]
        /// keeps its brackets and is not colored.
        /// </summary>
        private static readonly HashSet<string> _keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "ADD", "ALL", "ALTER", "AND", "ANY", "AS", "ASC", "BEGIN", "BETWEEN", "BY", "CASE", "CAST", "COUNT",
            "CREATE", "CROSS", "DECLARE", "DEFAULT", "DELETE", "DESC", "DISTINCT", "DROP", "ELSE", "END", "ESCAPE",
            "EXEC", "EXECUTE", "EXISTS", "FETCH", "FOR", "FROM", "FULL", "GROUP", "HAVING", "IF", "IN", "INNER",
            "INSERT", "INTO", "IS", "JOIN", "LEFT", "LIKE", "NEXT", "NOT", "NULL", "OFFSET", "ON", "ONLY", "OR",
            "ORDER", "OUTER", "OVER", "PARTITION", "RETURN", "RIGHT", "ROWS", "ROW_NUMBER", "SELECT", "SET", "THEN",
            "TOP", "UNION", "UPDATE", "VALUES", "WHEN", "WHERE", "WITH"
        };

        /// <summary>
        /// Returns the query as HTML: its text encoded, keywords in blue, strings in red, comments
        /// in green, and each line break kept as a &lt;br /&gt; tag. A null query gives an empty string.
        /// </summary>
        internal static string HtmlHighlight(string queryText)
        {
            if (queryText == null)
                return string.Empty;

            StringBuilder highlightedQuery = new StringBuilder();
            int position = 0;
            foreach (Match m in _tokenFinder.Matches(queryText))
            {
                // Text the regex skipped, such as spaces, operators and punctuation, is copied
                // encoded and without style.
                highlightedQuery.Append(HtmlEncode(queryText.Substring(position, m.Index - position)));

                string style = null;
                if (m.Groups["comment"].Success)
                    style = "color: green;";
                else if (m.Groups["string"].Success)
                    style = "color: red;";
                else if (_keywords.Contains(m.Value))
                    style = "color: blue;";

                highlightedQuery.Append(style == null ? HtmlEncode(m.Value) :
                    "<span style='" + style + "'>" + HtmlEncode(m.Value) + "</span>");
                position = m.Index + m.Length;
            }
            // The text after the last token; with no matches this is the whole query.
            highlightedQuery.Append(HtmlEncode(queryText.Substring(position)));

            return highlightedQuery.ToString();
        }

        private static string HtmlEncode(string text)
        {
            // Encoding runs first so the inserted br tags are not escaped. CRLF and lone CR are
            // folded to LF so each break gives exactly one tag, e.g. "a\r\nb" becomes "a<br
            // />\nb".
            return WebUtility.HtmlEncode(text).Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "<br />\n");
        }
    }
}
