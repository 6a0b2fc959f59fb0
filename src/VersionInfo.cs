using System;
using System.Xml;
using System.Xml.Serialization;

namespace ZenveNix
{
    /// <summary>
    /// This is both the shape of the server reply and the local cache file, serialized under the
    /// namespace passed to XmlSerializer.
    /// </summary>
    [XmlRoot("VersionInfo")]
    public sealed class VersionInfo
    {
        public string LatestVersion { get; set; }
        public DateTime ReleaseDate { get; set; }
        public string UpdateMessage { get; set; }
        public string Signature { get; set; }

        /// <summary>
        /// XML serialize as attribute
        /// </summary>
        [XmlAttribute]
        public DateTime Reported { get; set; }

        /// <summary>
        /// XML serialize as attribute
        /// </summary>
        [XmlAttribute]
        public Guid RequestID { get; set; }

        /// <summary>
        /// Null means the element was absent, and only true triggers an action.
        /// </summary>
        public bool? Expired { get; set; }
        public bool? KillBit { get; set; }

        /// <summary>
        /// The URL where the new version can be downloaded from
        /// </summary>
        public string UpdateURL { get; set; }

        /// <summary>
        /// The signature for verifying the UpdateURL hasn't been tampered with
        /// </summary>
        public string UpdateURLSignature { get; set; }
    }
}
