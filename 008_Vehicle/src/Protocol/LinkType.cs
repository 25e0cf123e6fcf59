namespace Protocol
{
    /// <summary>
    /// The bus an ECU or a fault code is reached over.
    /// </summary>
    public enum LinkType
    {
        Unknown,
        Can,
        KLine,
        J1850
    }
}
