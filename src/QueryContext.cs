/*
 * Holds where and when one query ran, and how long it took, for XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace ZenveNix
{
	public class QueryContext
	{
		[XmlAttribute]
		public DateTime StartDateTime { get; set; }
		[XmlAttribute]
		public DateTime EndDateTime { get; set; }
		[XmlAttribute]
		public int TotalRoundtripTime { get; set; }
		[XmlAttribute]
		public string MachineName { get; set; }
		[XmlAttribute]
		public string DomainName { get; set; }
		[XmlAttribute]
		public string UserName { get; set; }
		/// <summary>
		/// These three properties have no XmlAttribute, so they serialize as child elements instead
		/// of attributes.
		/// </summary>
		public string Provider { get; set; }
		public string DBServerVersion { get; set; }
        public int SessionID { get; set; }
	}
}
