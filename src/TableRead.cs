/*
 * Holds one table's read counters from a query's I/O statistics, each serialized as an XML
 * attribute.
 */
using System.Xml.Serialization;

namespace ZenveNix
{
	public class TableRead
	{
		[XmlAttribute]
		public string TableName { get; set; }
		[XmlAttribute]
		public int ScanCount { get; set; }

		/// <summary>
		/// Counts are long, so very large read totals fit without overflow.
		/// </summary>
		[XmlAttribute]
		public long LogicalReads { get; set; }
		[XmlAttribute]
		public long PhysicalReads { get; set; }
		[XmlAttribute]
		public long ReadAheads { get; set; }
		[XmlAttribute]
		public long LogicalLOBReads { get; set; }
		[XmlAttribute]
		public long PhysicalLOBReads { get; set; }
		[XmlAttribute]
		public long ReadAheadsLOB { get; set; }
	}
}
