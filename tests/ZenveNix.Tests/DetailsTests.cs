/*
 * Checks the HTML the details view builds for a logged entry, and the helpers behind it: the
 * stack-trace split, HTML-encoded highlighting of stack frames and SQL, and the copy-query scripts
 * built from logged parameter lines. The first test reads a gzip'd entry from a LogFiles folder
 * and renders it with the template of fresh default Settings, which must be assigned to
 * Program.AppSettings before DetailsDOM is built. The other tests call the static helpers directly
 * on literal input and compare whole strings, so any change in spacing, colour names or line
 * breaks fails them.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace ZenveNix.Tests
{
    public class DetailsTests
    {
        [Fact]
        public void TheTemplateShowsAReadEntryWithItsColouredValuesAndLinks()
        {
            string folder = LogFiles.Folder();
            string fileName = Path.Combine(folder, "a.l2sprofiler");
            // Writes a showplan file next to the entry; the link checks at the end expect a
            // show-execution-plan link carrying this entry's path.
            File.WriteAllText(fileName + ".sqlplan", "<ShowPlanXML xmlns='http://schemas.microsoft.com/sqlserver/2004/07/showplan' />");
            QueryInformation qi = QueryInfoReader.ReadQueryInformation(fileName);
            // DetailsTemplate comes from a new Settings object, not from one loaded with
            // Settings.LoadSettings, so the saved user settings play no part.
            Program.AppSettings = new Settings();

            string html = new DetailsDOM(Program.AppSettings.DetailsTemplate).TransformQueryInfo(qi);

            Assert.Contains("<span style='color: blue;'>SELECT</span> [t0].[Id]", html);
            Assert.Contains("-- @p0: Input Int (Size = 0; Prec = 0; Scale = 0) [42]", html);
            Assert.Contains("2026-12-01 10:00:00.000", html);
            Assert.Contains("WS01", html);
            Assert.Contains("SqlClient", html);
            // The entry logs 15000 reads and a compile time of 3; the template is expected to
            // badge the first in red and the second in green, each as a padded span.
            Assert.Contains("background-color: red; padding: 0px 4px;\">15000<", html);
            Assert.Contains("background-color: green; padding: 0px 4px;\">3<", html);
            Assert.Contains("<a href='l2sp://sourcecode/c:\\src\\Foo.cs'>", html);
            // Frames from the profiler's own classes must be absent from the page;
            // TrimStackTraceSplitsAtTheFirstUserFrames shows they fall into the inner part of the
            // split.
            Assert.DoesNotContain("ProfiledCommand", html);
            foreach (string link in new[] { "l2sp://CopyQuery/", "l2sp://CopyStackTrace/", "l2sp://CopyDBTimings", "l2sp://CopyIOStats", "l2sp://showexecutionplan/" + fileName })
                Assert.Contains("href=\"" + link + "\"", html);
            // The CopyText link names its source through a valueIn attribute, and the next
            // assertion checks that an element with that id exists.
            Assert.Contains("href=\"l2sp://CopyText/\" valueIn=\"queryParams\"", html);
            Assert.Contains("id=\"queryParams\"", html);
        }

        [Fact]
        public void TrimStackTraceSplitsAtTheFirstUserFrames()
        {
            // Only StackTrace is set; StackTraceOuter and StackTraceInner are read back from it.
            var qi = new QueryInformation() { StackTrace = new System.Xml.XmlDocument().CreateCDataSection(LogFiles.StackTraceText) };
            string[] lines = LogFiles.StackTraceText.Split(new[] { "\r\n" }, System.StringSplitOptions.None);

            // With the four lines of StackTraceText, the two profiler frames form the inner part
            // and the two frames from App.Foo.Bar onward form the outer part, each joined with
            // CRLF and without a trailing break.
            Assert.Equal(lines[2] + "\r\n" + lines[3], qi.StackTraceOuter);
            Assert.Equal(lines[0] + "\r\n" + lines[1], qi.StackTraceInner);
        }

        [Fact]
        public void StackHighlightEncodesTheFrameText()
        {
            // The frame holds angle brackets, double quotes and an apostrophe in the path, and
            // each must come out HTML-encoded.
            string html = StackParseAndHighlight.HtmlHighlight("   at App.Foo.<Bar>b__0(String \"x\") in c:\\src\\O'Brien\\Foo.cs:line 7");

            Assert.Equal("   at <span style='color: gray;'>App.Foo.</span><span style='color: black; font-weight: bold;'>&lt;Bar&gt;b__0</span>" +
                "(String &quot;x&quot;) in <a href='l2sp://sourcecode/c:\\src\\O&#39;Brien\\Foo.cs'>c:\\src\\O&#39;Brien\\Foo.cs</a> on line 7<br \\>", html.TrimEnd());
        }

        [Fact]
        public void HtmlHighlightMarksKeywordsStringsAndComments()
        {
            // Covers lower-case keywords, a less-than sign, a doubled quote inside a string
            // literal and a line comment ending at CRLF.
            string html = SQLParseAndHighlight.HtmlHighlight("select [Name] from T where x < 'O''Brien' -- who\r\nand y = 1");

            // The CRLF becomes a <br /> followed by a bare \n, and the whole literal, doubled
            // quotes included, sits in one red span with each quote encoded as &#39;.
            Assert.Equal("<span style='color: blue;'>select</span> [Name] <span style='color: blue;'>from</span> T " +
                "<span style='color: blue;'>where</span> x &lt; <span style='color: red;'>&#39;O&#39;&#39;Brien&#39;</span> " +
                "<span style='color: green;'>-- who</span><br />\n<span style='color: blue;'>and</span> y = 1", html);
        }

        [Fact]
        public void CopyQueryGivesARunnableScriptInBothForms()
        {
            // LogFiles.Entry gives the entry one Int parameter, @p0, with the value 42.
            QueryInformation qi = LogFiles.Entry("SELECT [t0].[Id] FROM [dbo].[Orders] AS [t0] WHERE [t0].[Id] = @p0", 1, "Orders");
            string[] queryParams = qi.QueryParams.Select(qp => qp.Value).ToArray();

            // True gives one sp_executesql call; false gives declare and set statements ahead of
            // the query, with CRLF turned into \n for the comparison.
            Assert.Equal("exec sp_executesql N'SELECT [t0].[Id] FROM [dbo].[Orders] AS [t0] WHERE [t0].[Id] = @p0', N'@p0 Int', @p0 = 42;",
                QueryParameterizer.ParameterizeQuery(qi.SQLQuery.Value, queryParams, true));
            Assert.Equal("declare @p0 Int;\n\nset @p0 = 42;\n\nSELECT [t0].[Id] FROM [dbo].[Orders] AS [t0] WHERE [t0].[Id] = @p0\n",
                QueryParameterizer.ParameterizeQuery(qi.SQLQuery.Value, queryParams, false).Replace("\r\n", "\n"));
        }

        [Fact]
        public void CopyQueryDeclaresEachParameterWithItsLoggedTypeAndSize()
        {
            string sql = "SELECT * FROM T WHERE a = @p0 AND b = @p1 AND c = @p2 AND d = @p3 AND e = @x OR f = @x";
            // Each line follows the logged form: name, direction, type, then size, precision and
            // scale, then the value in brackets.
            string[] queryParams = {
                "-- @p0: Input NVarChar (Size = -1; Prec = 0; Scale = 0) [long text]",
                "-- @p1: Input Binary (Size = 16; Prec = 0; Scale = 0) [0x0102]",
                "-- @p2: Input Variant (Size = 0; Prec = 0; Scale = 0) [42]",
                "-- @p3: Input Date (Size = 0; Prec = 0; Scale = 0) [2026-12-01]" };

            // Worked case: Size -1 gives NVarChar(max), Size 16 gives Binary(16), Variant maps to
            // sql_variant and Date takes no size; the NVarChar value gets an N prefix, Binary and
            // Date are quoted and 42 stays bare. @x has no logged line, so it is declared once as
            // sql_variant despite two uses, gets no set, and is passed as null below.
            Assert.Equal("declare @p0 NVarChar(max);\ndeclare @p1 Binary(16);\ndeclare @p2 sql_variant;\ndeclare @p3 Date;\ndeclare @x sql_variant;\n\n" +
                "set @p0 = N'long text';\nset @p1 = '0x0102';\nset @p2 = 42;\nset @p3 = '2026-12-01';\n\n" + sql + "\n",
                QueryParameterizer.ParameterizeQuery(sql, queryParams, false).Replace("\r\n", "\n"));
            Assert.Equal("exec sp_executesql N'" + sql + "', N'@p0 NVarChar(max), @p1 Binary(16), @p2 sql_variant, @p3 Date, @x sql_variant', " +
                "@p0 = N'long text', @p1 = '0x0102', @p2 = 42, @p3 = '2026-12-01', @x = null;",
                QueryParameterizer.ParameterizeQuery(sql, queryParams, true));
        }
    }
}
