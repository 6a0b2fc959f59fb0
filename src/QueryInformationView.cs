/*
 * Wraps a QueryInformation as one read-only row for data binding. Every column property reads
 * through to the wrapped object, or its QueryContext, on each get, so nothing is cached and the
 * row shows later changes to that object. Only the constructor sets the wrapped object.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace ZenveNix
{
    /// <summary>
    /// One grid row of a QueryInformation; each public property other than QueryInformation is a
    /// column, in the order declared here.
    /// </summary>
    public class QueryInformationView
    {
        public QueryInformationView(QueryInformation queryInformation)
        {
            QueryInformation = queryInformation;
        }

        /// <summary>
        /// Hidden from property-based binding, so the grid makes no column for the whole object.
        /// </summary>
        [Browsable(false)]
        public QueryInformation QueryInformation { get; private set; }

        public Guid EntryID { get { return QueryInformation.EntryID; } }
        public DateTime StartDateTime { get { return QueryInformation.QueryContext.StartDateTime; } }
        public DateTime EndDateTime { get { return QueryInformation.QueryContext.EndDateTime; } }
        public int TotalRoundtripTime { get { return QueryInformation.QueryContext.TotalRoundtripTime; } }
        public string MachineName { get { return QueryInformation.QueryContext.MachineName; } }
        public string DomainName { get { return QueryInformation.QueryContext.DomainName; } }
        public string UserName { get { return QueryInformation.QueryContext.UserName; } }
        public int SessionID { get { return QueryInformation.QueryContext.SessionID; } }
        /// <summary>
        /// Nullable values pass through unchanged, so a null reaches the bound cell as null rather
        /// than zero.
        /// </summary>
        public long? TotalReads { get { return QueryInformation.TotalReads; } }
        public long? TotalReadsKilobytes { get { return QueryInformation.TotalReadsKilobytes; } }
        public long? TotalLOBReads { get { return QueryInformation.TotalLOBReads; } }
        public long? TotalLOBReadsKilobytes { get { return QueryInformation.TotalLOBReadsKilobytes; } }
        public int? CompileTime { get { return QueryInformation.CompileTime; } }
        public int? ExecutionTime { get { return QueryInformation.ExecutionTime; } }
        public ExecutionPlanMode ExecutionPlanMode { get { return QueryInformation.ExecutionPlanMode; } }
        /// <summary>
        /// A missing CustomData object gives a null column value instead of a dereference.
        /// </summary>
        public string CustomData { get { return QueryInformation.CustomData == null ? null : QueryInformation.CustomData.Value; } }
        public string TableNames
        {
            // Joins each TableReads entry's table name with a comma and a space, in list order, so
            // tables Orders and Customers give "Orders, Customers". A table listed twice appears
            // twice, an empty list gives an empty string, and a null list gives null.
            get { return QueryInformation.TableReads == null ? null : string.Join(", ", QueryInformation.TableReads.Select(t => t.TableName)); }
        }
    }
}
