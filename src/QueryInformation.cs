/*
 * Holds one logged query read from profiler XML: its SQL text, parameters, context, per-table I/O,
 * timings and raw stack trace. It also exposes trimmed stack-trace views, loads an execution plan
 * on first access from a sibling ".sqlplan" file, and tests the entry against a Filters set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace ZenveNix
{
    public class QueryInformation
    {
		[System.Xml.Serialization.XmlAttribute]
		public Guid EntryID { get; set; }
		public string FileName { get; set; }

		[System.Xml.Serialization.XmlAttribute]
		public Guid TraceID { get; set; }
		
		[System.Xml.Serialization.XmlAttribute]
		public int Seq { get; set; }

		[System.Xml.Serialization.XmlAttribute]
		public decimal Version { get; set; }

		[System.Xml.Serialization.XmlAttribute]
		public string LogSource { get; set; }

		/// <summary>
		/// Text blocks are kept as CDATA sections, so raw SQL and traces keep their markup
		/// characters unescaped.
		/// </summary>
		public XmlCDataSection SQLQuery { get; set; }
		public XmlCDataSection ActualStatement { get; set; }
		public List<XmlCDataSection> QueryParams { get; set; }

		public QueryContext QueryContext { get; set; }

        public XmlCDataSection SQLIOStatistics { get; set; }
		public List<TableRead> TableReads { get; set; }
		public long? TotalReads { get; set; }
		public long? TotalReadsKilobytes { get; set; }
		public long? TotalLOBReads { get; set; }
		public long? TotalLOBReadsKilobytes { get; set; }
		public XmlCDataSection SQLTimings { get; set; }
		public int? CompileTime { get; set; }
		public int? ExecutionTime { get; set; }
		
		public XmlCDataSection StackTrace { get; set; }

        /// <summary>
        /// Both trace views come from the same TrimStackTrace call with the same namespace
        /// prefixes; only the boolean flag differs, true here and false in StackTraceOuter.
        /// </summary>
        public string StackTraceInner
        {
            get
            {
                if (StackTrace != null)
                {
                    return global::ZenveNix.StackTrace.TrimStackTrace(
                        StackTrace.Value, true, new string[] { 
                            "Garbelio.LinqToSQL.Profiler", 
                            "System.Linq", 
                            "System.Data", 
                            "System.RuntimeMethodHandle", "System.Reflection", "System.RuntimeType", "System.Activator", "System.Collections" });
                }
                else
                    return null;
            }
            // Assigned values are discarded; every read recomputes from StackTrace.
            set { }
        }

        public string StackTraceOuter
        {
            get
            {
                if (StackTrace != null)
                {
                    return global::ZenveNix.StackTrace.TrimStackTrace(
                        StackTrace.Value, false, new string[] { 
                            "Garbelio.LinqToSQL.Profiler", 
                            "System.Linq", 
                            "System.Data",
                            "System.RuntimeMethodHandle", "System.Reflection", "System.RuntimeType", "System.Activator", "System.Collections" });
                }
                else
                    return null;
            }
            set { }
        }


		XmlNode _executionPlan;
        /// <summary>
        /// Loads on first access from FileName plus ".sqlplan", so "q1.l2sprofiler" reads
        /// "q1.l2sprofiler.sqlplan", and the document element is then cached.
        /// </summary>
        public XmlNode ExecutionPlan
        {
            get
            {
                if (_executionPlan == null)
                {
                    var planFileName = this.FileName + ".sqlplan";
                    // If the plan file is absent, nothing is cached and the next access checks the
                    // disk again.
                    if (System.IO.File.Exists(planFileName))
                    {
                        var doc = new XmlDocument();
                        doc.Load(planFileName);
                        _executionPlan = doc.DocumentElement;
                    }
                }
                return _executionPlan;
            }
            set
            {
                _executionPlan = value;
            }
        }

		public ExecutionPlanMode ExecutionPlanMode { get; set;}
		public string ExecutionPlanError { get; set;}
		
		public List<XmlCDataSection> InfoMessages { get; set;}
		public XmlCDataSection CustomData { get; set;}

        public string GetParameterizedQuery()
        {
            return null;
        }

        /// <summary>
        /// A null filter set accepts every entry.
        /// </summary>
        internal bool MatchesFilter(Filters filters)
        {
            if (filters == null)
                return true;

            // These comparisons are on nullable values, so any null counter makes its comparison
            // false and drops the entry. Example: TotalReads 500 against filters.Reads 1000 is
            // false; TotalReads null is false whatever the threshold.
            bool inclThis = (TotalReads >= filters.Reads) &&
                (TotalLOBReads >= filters.LOBReads) &&
                (CompileTime >= filters.CompileTime) &&
                (ExecutionTime >= filters.ExecutionTime) &&
                (QueryContext.TotalRoundtripTime >= filters.RoundtripTime);

            // The table name must equal some TableRead's name, ignoring case. An entry with no
            // TableReads list fails once a name is given.
            if (inclThis && !String.IsNullOrEmpty(filters.TableName))
            {
                if (TableReads == null)
                    inclThis = false;
                else
                    inclThis = inclThis && TableReads.Where(t => t.TableName.Equals(filters.TableName, StringComparison.InvariantCultureIgnoreCase)).Count() > 0;
            }
            
            // The query-text check is a case-sensitive substring match on the SQL. An entry with
            // no SQLQuery fails once text is given.
            if(inclThis && !String.IsNullOrEmpty(filters.QueryContent))
            {
                if (SQLQuery == null)
                    inclThis = false;
                else
                    inclThis = inclThis && SQLQuery.Value.Contains(filters.QueryContent);
            }

            return inclThis;

        }
    }
}
