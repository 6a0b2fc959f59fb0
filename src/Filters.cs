namespace ZenveNix
{
    /// <summary>
    /// Minimum values and texts an entry must match to be loaded; see QueryInformation.MatchesFilter.
    /// </summary>
    public class Filters
    {
        public long Reads { get; set; }
        public long LOBReads { get; set; }
        public int CompileTime { get; set; }
        public int ExecutionTime { get; set; }
        public int RoundtripTime { get; set; }
        public string TableName { get; set; }
        public string QueryContent { get; set; }

        public Filters Clone()
        {
            return (Filters)this.MemberwiseClone();
        }
    }
}
