/*
 * Turns call stack text into HTML, one frame per line. HtmlHighlight splits the frames, and
 * HtmlFormatFrame scans each one character by character, recording where the "at" prefix, type
 * path, method name, parameter list, "in" source path and line number lie. It then rebuilds the
 * frame with the type path gray, the method name bold and the path as a link. A frame whose
 * indexes make a Substring call throw is returned only HTML-encoded.
 */
using System;
using System.Net;
using System.Text;

namespace ZenveNix
{
    /// <summary>
    /// Class for parsing call stack information and adding html formatting to it
    /// </summary>
    class StackParseAndHighlight
    {
        internal static string HtmlHighlight(string callStack)
        {
            char[] frameSeparators = { '\n', '\r' };
            // Splitting on both \r and \n without empties handles either line ending and drops
            // blank lines. Each frame then gets the literal break tag and a newline.
            string[] callStackFrames = callStack.Split(frameSeparators, StringSplitOptions.RemoveEmptyEntries);

            StringBuilder highlightedStack = new StringBuilder();

            foreach (string frame in callStackFrames)
            {
                highlightedStack.AppendLine(HtmlFormatFrame(frame) + @"<br \>");
            }

            return highlightedStack.ToString();
        }

        private static string HtmlFormatFrame(string stackFrame)
        {
            string formattedFrame;

            try
            {
                int initStartIx = -1;
                int initEndIx = -1;
                int moduleNameStartIx = -1;
                int moduleNameDotIx = -1;
                int moduleNameEndIx = -1;
                int codeParamStartIx = -1;
                int codeParamEndIx = -1;
                int sourceCodeStartIx = -1;
                int sourceCodeEndIx = -1;
                int lineIndicatorStartIx = -1;
                int lineIndicatorEndIx = -1;
                int lineNumStartIx = -1;
                int lineNumEndIx = -1;

                int parenthesisBalance = 0;
                char prevChar = ' ';
                int currentIx = 0;
                foreach(char c in stackFrame.ToCharArray())
                {
                    // Keep track or parenthesis balance, to aid in distinguishing between default parameters for managed functions
                    // and parameter values in JIT-compiled code.
                    if (c == '(')
                        parenthesisBalance++;
                    else if (c == ')')
                        parenthesisBalance--;

                    // The branches form a chain, each waiting for the marker before it, so markers
                    // are found left to right; the first "at" anywhere in the frame starts the
                    // chain.
                    if (initStartIx == -1 && c == 't' && prevChar == 'a')
                    {
                        initStartIx = currentIx;
                    }
                    else if (initStartIx >= 0 && initEndIx == -1 && c != ' ')
                    {
                        initEndIx = currentIx;
                    }
                    else if (initEndIx >= 0 && moduleNameEndIx == -1 && c == '.')
                    {
                        moduleNameDotIx = currentIx;
                    }
                    else if (initEndIx >= 0 && moduleNameEndIx == -1 && c == '(')
                    {
                        if (moduleNameDotIx == -1)
                        {
                            // With no dot the name starts at the start of the type path, and
                            // moduleNameDotIx falls below initEndIx, so no gray span is written.
                            moduleNameDotIx = initEndIx - 1;
                        }
                        moduleNameStartIx = moduleNameDotIx + 1;
                        moduleNameEndIx = currentIx - 1;
                        codeParamStartIx = currentIx;
                    }
                    else if (codeParamStartIx >= 0 && codeParamEndIx == -1 && c == ')' && parenthesisBalance == 0)
                    {
                        codeParamEndIx = currentIx;
                    }
                    else if (codeParamEndIx >= 0 && sourceCodeStartIx == -1 && c == 'n' && prevChar == 'i')
                    {
                        sourceCodeStartIx = currentIx - 1;
                    }
                    else if (sourceCodeStartIx >= 0 && sourceCodeEndIx == -1 && c != ' ')
                    {
                        sourceCodeEndIx = currentIx;
                    }
                    else if (sourceCodeEndIx >= 0 && lineIndicatorStartIx == -1 && c == ':' && currentIx-4 > sourceCodeEndIx)
                    {
                        lineIndicatorStartIx = currentIx - 1;
                    }
                    else if (lineIndicatorStartIx >= 0 && lineIndicatorEndIx == -1 && c == 'i' && prevChar == 'l')
                    {
                        lineIndicatorEndIx = currentIx - 1;
                    }
                    else if (lineIndicatorEndIx >= 0 && lineNumStartIx == -1 && c >= '0' && c <= '9')
                    {
                        lineNumStartIx = currentIx;
                    }
                    else if (lineNumStartIx >= 0 && lineNumEndIx == -1)
                    {
                        if (c < '0' || c > '9')
                        {
                            lineNumEndIx = currentIx;
                        }
                    }

                    prevChar = c;
                    currentIx++;
                }

                StringBuilder formattedFrameSB = new StringBuilder();
                // With no "at" found initEndIx is -1 and Substring throws. The catch then returns
                // the frame encoded but unformatted, as it does for any other inconsistent index.
                formattedFrameSB.Append(WebUtility.HtmlEncode(stackFrame.Substring(0, initEndIx)));  // Leading text up to the type name --- Default, or no more formatting

                if (initEndIx >= 0 && moduleNameDotIx > initEndIx)
                {
                    formattedFrameSB.Append(@"<span style='color: gray;'>" +  // Namespace and type name formatting
                        WebUtility.HtmlEncode(stackFrame.Substring(initEndIx, moduleNameDotIx - initEndIx + 1)) + "</span>");
                }

                if (moduleNameStartIx >= 0 && moduleNameEndIx > moduleNameStartIx)
                {
                    formattedFrameSB.Append(@"<span style='color: black; font-weight: bold;'>" +  // Managed module name formatting
                        WebUtility.HtmlEncode(stackFrame.Substring(moduleNameStartIx, moduleNameEndIx - moduleNameStartIx + 1)) + "</span>");
                }

                if (codeParamStartIx >= 0 && codeParamEndIx > codeParamStartIx)
                {
                    formattedFrameSB.Append(WebUtility.HtmlEncode(stackFrame.Substring(codeParamStartIx, codeParamEndIx - codeParamStartIx + 1)));  // Managed code parameters --- Default, or no more formatting
                }

                if (sourceCodeStartIx >= 0)
                {
                    formattedFrameSB.Append(WebUtility.HtmlEncode(stackFrame.Substring(codeParamEndIx + 1, sourceCodeEndIx - codeParamEndIx - 1)));  // Segment after code parameters up to the source code path --- Default, or no more formatting
                }

                if (sourceCodeEndIx >= 0 && lineIndicatorStartIx > sourceCodeEndIx)
                {
                    string sourceCodePath = WebUtility.HtmlEncode(stackFrame.Substring(sourceCodeEndIx, lineIndicatorStartIx - sourceCodeEndIx + 1));  // Path to source code (hyperlink)

                    formattedFrameSB.Append("<a href='l2sp://sourcecode/" + sourceCodePath + "'>" + // Hyperlink start
                        sourceCodePath + "</a>");  // Hyperlink end
                }

                // The ":line" text is replaced by " on line " and the digits. A number running to
                // the frame's end takes the frame length as its end. With no digit, lineNumStartIx
                // stays -1 and Substring throws into the catch.
                if (lineIndicatorEndIx > 0)
                {
                    if (lineNumEndIx == -1)
                    {
                        lineNumEndIx = stackFrame.Length;
                    }

                    formattedFrameSB.Append(" on line " +
                        stackFrame.Substring(lineNumStartIx, lineNumEndIx - lineNumStartIx));  // Line number indicator on source code --- Default, or no more formatting
                }
                formattedFrame = formattedFrameSB.ToString();
            }
            catch
            {
                formattedFrame = WebUtility.HtmlEncode(stackFrame);
            }

            return formattedFrame;
        }
    }
}
