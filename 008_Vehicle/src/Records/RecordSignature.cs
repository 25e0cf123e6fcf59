namespace Records
{
    /// <summary>
    /// The signature that comes with a protocol record, as written to its XML.
    /// </summary>
    public class RecordSignature
    {
        public string Value { get; set; }
    }
}
