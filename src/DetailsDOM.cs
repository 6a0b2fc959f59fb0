using System;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace ZenveNix
{
    /// <summary>
    /// Represents a managed document object model (DOM) to display query infromation
    /// </summary>
    internal class DetailsDOM
    {
        private XslCompiledTransform _transform;

        /// <summary>
        /// Constructor with user-defined template file
        /// </summary>
        /// <param name="document">The HtmlDocument object in which the DOM will appear</param>
        /// <param name="templateFile">The filename of the template document. This can be 
        /// set to the pseudo-path "l2sp://" to use an embedded default template</param>
        public DetailsDOM(HtmlDocument document, string templateFile)
            : this(templateFile)
        {
            Body = document.Body;
            Body.Style = "padding: 0px 0px 0px 0px; margin: 1px 1px 1px 1px;";
        }

        /// <summary>
        /// Constructor without a document, for transforming query information only
        /// </summary>
        internal DetailsDOM(string templateFile)
        {
            // The stylesheet is compiled once per instance, and every later transform reuses it.
            LoadTemplate(templateFile);
        }

        /// <summary>
        /// The Body element of the HTML DOM
        /// </summary>
        public HtmlElement Body { get; set; }

        /// <summary>
        /// Loads a custom template file
        /// </summary>
        /// <param name="templateFile">The filename of the template document. This can be 
        /// set to the pseudo-path "l2sp://" to use an embedded default template</param>
        private void LoadTemplate(string templateFile)
        {
            XmlReader r = null;
            try
            {
                // A null templateFile throws here, so every constructor needs a real path or the
                // pseudo-path.
                if (templateFile.StartsWith("l2sp://"))
                {   // embedded resource
                    Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
                    r = new XmlTextReader(thisExe.GetManifestResourceStream(thisExe.GetName().Name + "." + templateFile.Substring(7))) { XmlResolver = null }; // remove "l2sp://"
                }
                else
                {   // file system
                    // Setting XmlResolver to null stops the template reader from fetching external
                    // DTDs or entities while it loads.
                    r = new XmlTextReader(templateFile) { XmlResolver = null };
                }

                _transform = new XslCompiledTransform();
                _transform.Load(r);
            }
            finally
            {
                // The reader is closed even when Load throws on an invalid stylesheet. The
                // exception still reaches the constructor.
                if (r != null)
                {
                    r.Close();
                }
            }
        }

        /// <summary>
        /// Displays information about a specific query by appending it to the HTML DOM
        /// and applying the specified XSLT template transformation.
        /// </summary>
        public void ShowQueryInfo(QueryInformation qi)
        {
            // assign the content to the HTML DOM
            Body.InnerHtml = TransformQueryInfo(qi);
        }

        /// <summary>
        /// Applies the template to a query's information and returns the HTML fragment.
        /// </summary>
        internal string TransformQueryInfo(QueryInformation qi)
        {
            // Serialized elements go into this default namespace. The template's XPath must bind
            // the same URI to match anything.
            XmlSerializer xs = new XmlSerializer(typeof(QueryInformation), @"http://www.garbelio.com/dbmltools/L2SProfiler/");
            
            // serialize the data
            MemoryStream ms = new MemoryStream();
            xs.Serialize(ms, qi);
            // Rewind the stream, or XPathDocument would start reading at the end of the serialized
            // data.
            ms.Position = 0;

            XPathDocument xpd = new XPathDocument(ms);
            XsltArgumentList args = new XsltArgumentList();
            // Templates call these objects through these exact URIs. Renaming a URI breaks every
            // template that declares it.
            args.AddExtensionObject("urn:garbelio", new XsltExtensions());
            args.AddExtensionObject("urn:settings", Program.AppSettings);

            // create a memorystream holding the output of the transformation - a formatted HTML fragment
            MemoryStream output = new MemoryStream();
            _transform.Transform(xpd, args, output);

            // The bytes are decoded as UTF-8, so non-ASCII text only survives if the template
            // writes UTF-8.
            return Encoding.UTF8.GetString(output.ToArray());
        }

    }

    /// <summary>
    /// Defines extra functions available to XSLT transformations
    /// </summary>
    internal class XsltExtensions
    {
        public string LineBreak(string text)
        {
            // Null becomes an empty string, so the template always gets text back.
            if (text != null)
                return text.Replace("\n", "<br />");
            else
                return string.Empty;
        }

        public string HighlightSQL(string queryText)
        {
            return SQLParseAndHighlight.HtmlHighlight(queryText);
        }

        public string HighlightStack(string callStack)
        {
            return StackParseAndHighlight.HtmlHighlight(callStack);
        }

        /// <summary>
        /// Format a datetime according to a format specifier
        /// </summary>
        /// <param name="dateTime">An xs:dateTime string</param>
        /// <param name="format">A valid .NET DateTime format string</param>
        /// <returns>The formatted, converted datetime string</returns>
        /// <remarks>Any invalid date/time formats will return an empty string.
        /// The original ("technical") date is retained in the rest of the object
        /// model and can be retrieved through normal XPath expressions. The timezone
        /// of the string parsed is assumed to be local time.</remarks>
        public string FormatDateTime(string dateTime, string format)
        {
            try
            {
                // Local mode shifts the parsed value to local time. A value ending in "Z" moves by
                // the machine's UTC offset.
                DateTime dt = XmlConvert.ToDateTime(dateTime, XmlDateTimeSerializationMode.Local);
                return dt.ToString(format);
            }
            catch
            {
                // Parse errors and bad format strings both end here and produce an empty string
                // instead of failing the transform.
                return string.Empty;
            }
        }
    }
}
