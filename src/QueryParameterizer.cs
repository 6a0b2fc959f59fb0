/*
 * Turns a SQL statement plus a list of parameter description lines into one runnable T-SQL script.
 * ParameterizeQuery picks a builder: the ad hoc one declares and sets a local variable per
 * parameter ahead of the query, and the other wraps the query in an sp_executesql call. Both parse
 * each line with _paramParser, format its type with TypeAppendSizePrecScale and its value with
 * TypeQuote. They then declare as sql_variant any space-preceded @name in the query that no line
 * described.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace ZenveNix
{
    /// <summary>
    /// Helper class for producing parameterizable queries and/or constructing full SQL strings
    /// with parameter declarations etc.
    /// </summary>
    class QueryParameterizer
    {
        private static Regex _paramParser = new Regex(@"^-- (@[\d\w_]+): Input (\w*) \(Size[ ]?=[ ]?(-?\d+);[ ]?Prec[ ]?=[ ]?-?(\d+);[ ]?Scale[ ]?=[ ]?-?(\d+)\) \[(.*)]$", RegexOptions.Compiled);
        private static Regex _paramFinder =  new Regex("( @[\\w\\d_]+)", RegexOptions.Compiled);

        public static string ParameterizeQuery(string sqlQuery, string[] parameters, bool useSPExecute)
        {
            return ParameterizeQuery(sqlQuery, parameters, useSPExecute, null, null);
        }


        public static string ParameterizeQuery(string sqlQuery, string[] parameters, bool useSPExecute, string preStatement, string postStatement)
        {
            // Only the first 20 characters are checked, so "EXEC dbo.GetOrders @p0" is built ad
            // hoc even when useSPExecute is true.
            string startOfQuery = sqlQuery.Substring(0, Math.Min(20, sqlQuery.Length)).Trim().ToLower();
            bool useAdhocSQL = (!useSPExecute || startOfQuery.StartsWith("exec") || startOfQuery.StartsWith("execute"));

            return (useAdhocSQL) ?
                      ParameterizeQueryAdhoc(sqlQuery, parameters, preStatement, postStatement) :
                      ParameterizeQuerySPExecute(sqlQuery, parameters, preStatement, postStatement);
        }

        private static string ParameterizeQueryAdhoc(string sqlQuery, string[] parameters, string preStatement, string postStatement)
        {
            StringBuilder paramDeclarations = new StringBuilder();
            StringBuilder paramInitializations = new StringBuilder();
            List<string> paramList = new List<string>();

            foreach (string param in parameters)
            {
                Match m = _paramParser.Match(param);

                if (m.Success)
                {
                    string paramName = m.Groups[1].Value;
                    string paramType = m.Groups[2].Value;
                    int paramSize = 0;
                    int.TryParse(m.Groups[3].Value, out paramSize);
                    int paramPrecision = 0;
                    int.TryParse(m.Groups[4].Value, out paramPrecision);
                    int paramScale = 0;
                    int.TryParse(m.Groups[5].Value, out paramScale);
                    string paramValue = m.Groups[6].Value;

                    // With size -1 the remapped types come out as varchar(max) and the like.
                    // TypeQuote then quotes the value by its new type, so an image value is quoted
                    // as varbinary instead of being emitted bare.
                    switch (paramType.ToLower())
                    {
                        case "text":
                            paramType = "varchar";   // Do not use text, since it is not
                            paramSize = -1;          // valid for local variables.
                            break;
                        case "ntext":
                            paramType = "nvarchar";  // Same as above.
                            paramSize = -1;
                            break;
                        case "image":
                            paramType = "varbinary"; // Same as above.
                            paramSize = -1;
                            break;
                    }

                    paramDeclarations.AppendLine("declare " + paramName + " " +
                        TypeAppendSizePrecScale(paramType, paramSize, paramPrecision, paramScale) + ";");
                    paramInitializations.AppendLine("set " + paramName + " = " +
                        TypeQuote(paramValue, paramType) + ";");
                    paramList.Add(paramName);
                }
            }

            // Query names that no matching line produced get a sql_variant declaration and no set
            // line, so they stay NULL. paramList stops a name repeated in the query from being
            // declared twice.
            MatchCollection unprocessedParams = _paramFinder.Matches(sqlQuery);
            foreach (Match m in unprocessedParams)
            {
                string paramName = m.Value.Trim();
                if (!paramList.Contains(paramName)) // Found in the query but not in the Parameter Collection of the query profiler object
                {
                    paramDeclarations.AppendLine("declare " + paramName + " sql_variant;");
                    paramList.Add(paramName);
                }
            }

            StringBuilder finalSQLString = new StringBuilder();
            // Each block already ends in a newline, so AppendLine leaves a blank line after it.
            finalSQLString.AppendLine(paramDeclarations.ToString());
            finalSQLString.AppendLine(paramInitializations.ToString());

            if (preStatement != null)
            {
                finalSQLString.AppendLine(preStatement);
            }

            finalSQLString.AppendLine(sqlQuery);

            if (postStatement != null)
            {
                finalSQLString.AppendLine(postStatement);
            }

            return finalSQLString.ToString();
        }

        /// <summary>
        /// Builds exec sp_executesql N'&lt;query&gt;', N'&lt;declarations&gt;',
        /// &lt;assignments&gt;; with preStatement and a newline before it and postStatement
        /// appended with no separator. Text, ntext and image are not remapped on this path.
        /// </summary>
        private static string ParameterizeQuerySPExecute(string sqlQuery, string[] parameters, string preStatement, string postStatement)
        {
            StringBuilder finalSQLString = new StringBuilder();

            if (preStatement != null)
            {
                finalSQLString.AppendLine(preStatement);
            }

            finalSQLString.Append("exec sp_executesql N'");
            // The query becomes an N'' literal, so its quotes are doubled: 'x' turns into ''x''.
            finalSQLString.Append(sqlQuery.Replace("'", "''"));
            finalSQLString.Append("', ");

            StringBuilder paramDeclarations = new StringBuilder("N'");
            StringBuilder paramValues = new StringBuilder();

            bool hasParams = false;     // Will there be any parameters for the query? (If there are, the format looks different...)
            List<string> paramList = new List<string>();

            foreach (string param in parameters)
            {
                Match m = _paramParser.Match(param);

                if (m.Success)
                {
                    string paramName = m.Groups[1].Value;
                    string paramType = m.Groups[2].Value;
                    int paramSize = 0;
                    int.TryParse(m.Groups[3].Value, out paramSize);
                    int paramPrecision = 0;
                    int.TryParse(m.Groups[4].Value, out paramPrecision);
                    int paramScale = 0;
                    int.TryParse(m.Groups[5].Value, out paramScale);
                    string paramValue = m.Groups[6].Value;

                    // Each entry ends in ", ". For @p0 (NVarChar, 50, O'Hara) and @p1 (Int, 5) the
                    // lists hold "N'@p0 NVarChar(50), @p1 Int, " and "@p0 = N'O''Hara', @p1 = 5,
                    // ".
                    paramDeclarations.Append(paramName + " " +
                        TypeAppendSizePrecScale(paramType, paramSize, paramPrecision, paramScale) + ", ");
                    paramValues.Append(paramName + " = " + TypeQuote(paramValue, paramType) + ", ");
                    paramList.Add(paramName);

                    hasParams = true;
                }
            }

            MatchCollection unprocessedParams = _paramFinder.Matches(sqlQuery);
            foreach (Match m in unprocessedParams)
            {
                string paramName = m.Value.Trim();
                if (!paramList.Contains(paramName)) // Found in the query but not in the Parameter Collection of the query profiler object
                {
                    paramDeclarations.Append(paramName + " sql_variant, ");
                    // An explicit null gives every added declaration a value in the call.
                    paramValues.Append(paramName + " = null, ");
                    paramList.Add(paramName);
                    hasParams = true;
                }
            }

            // Cuts the trailing ", " from both lists, so the example closes as N'@p0 NVarChar(50),
            // @p1 Int', @p0 = N'O''Hara', @p1 = 5;. With no parameters the result is exec
            // sp_executesql N'select 1', N'';.
            if (hasParams)
            {
                paramDeclarations.Remove(paramDeclarations.Length - 2, 2);
                paramValues.Remove(paramValues.Length - 2, 2);

                paramDeclarations.Append("', ");
            }
            else
            {
                paramDeclarations.Append("'");
            }


            finalSQLString.Append(paramDeclarations.ToString());
            finalSQLString.Append(paramValues.ToString());
            finalSQLString.Append(";");

            if (postStatement != null)
            {
                finalSQLString.Append(postStatement);
            }

            return finalSQLString.ToString();
        }

        /// <summary>
        /// Matching uses the trimmed lowercase name, but echoed names keep the caller's spelling:
        /// NVarChar with size 50 gives "NVarChar(50)".
        /// </summary>
        private static string TypeAppendSizePrecScale(string paramType, int paramSize, int paramPrecision, int paramScale)
        {
            switch (paramType.Trim().ToLower())
            {
                case "uniqueidentifier":
                case "smalldatetime":
                case "image":
                case "datetime":
                case "bit":
                case "text":
                case "tinyint":
                case "smallint":
                case "int":
                case "ntext":
                case "bigint":
                case "xml":
                case "real":
                case "money":
                case "float":
                case "smallmoney":  // No size, prec or scale
                    return paramType;

                case "sql_variant":
                case "variant":
                    return "sql_variant";

                case "timestamp":
                    return "rowversion";

                // Both names become decimal. Precision 18 and scale 2 give decimal(18,2), while
                // precision 0 gives bare decimal and ignores scale.
                case "decimal":
                case "numeric":
                    string prec;
                    if (paramPrecision > 0)
                        prec = "(" + paramPrecision + "," + paramScale + ")";
                    else
                        prec = "";

                    return "decimal" + prec;

                case "varbinary":
                case "binary":
                case "varchar":
                case "char":
                    string size;
                    // A size above 0 is written as is, -1 becomes (max), and any other value adds
                    // nothing: varchar with 8000 gives varchar(8000), and with -1 gives
                    // varchar(max). The Unicode types below follow the same rule.
                    if (paramSize > 0)
                        size = "(" + paramSize + ")";
                    else if (paramSize == -1)
                        size = "(max)";
                    else
                        size = "";

                    return paramType + size;

                case "nvarchar":
                case "nchar":
                case "sysname":
                    string sizeTextual;
                    if (paramSize > 0)
                        sizeTextual = "(" + paramSize + ")";
                    else if (paramSize == -1)
                        sizeTextual = "(max)";
                    else
                        sizeTextual = "";

                    return paramType + sizeTextual;

                case "hierarchyid":  // No support for hierarchyid specific param in stand-alone query,
                    return "nvarchar(max)"; // so send it as a nvarchar(max)

                case "geometry":
                case "geography":  // No support for spatial classes in stand-alone query,
                    return "varbinary(max)"; // so send as varbinary(max)

                // Unlisted names such as datetime2 pass through with no size or precision.
                default:
                    return paramType;  // Unknown...
            }
        }

        /// <summary>
        /// Unicode string types get N'...', and other character, date, binary, xml and spatial
        /// types get '...', both with quotes doubled. Numbers and unknown types are emitted as
        /// given.
        /// </summary>
        private static string TypeQuote(string value, string type)
        {
            // Only the exact spelling "Null" stays unquoted; "null" for a varchar becomes the
            // string 'null'.
            if (value == "Null")
                return value;

            switch (type.Trim().ToLower())
            {
                case "nvarchar":
                case "nchar":
                case "ntext":
                case "hierarchyid":
                case "sysname":
                    return "N'" + value.Replace("'", "''") + "'";
                case "datetime":
                case "datetime2":
                case "date":
                case "time":
                case "datetimeoffset":
                case "uniqueidentifier":
                case "smalldatetime":
                case "binary":
                case "text":
                case "varchar":
                case "char":
                case "geometry":
                case "geography":
                case "varbinary":
                case "xml":
                    return "'" + value.Replace("'", "''") + "'";
                // Compared case-insensitively: True or YES give 1, False or no give 0, and other
                // text such as 1 passes through.
                case "bit":
                    switch (value.ToLower())
                    {
                        case "true": return "1";
                        case "false": return "0";
                        case "yes": return "1";
                        case "no": return "0";
                        default: return value;
                    }
                default:
                    return value;
            }
        }
    }
}
