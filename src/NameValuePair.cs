namespace ZenveNix
{
    /// <summary>
    /// A name and the text shown for it.
    /// </summary>
    public class NameValuePair
    {
        public NameValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }
    }
}
