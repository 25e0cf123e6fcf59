namespace Archive
{
    /// <summary>
    /// An archive whose sections and blocks are read through section readers.
    /// </summary>
    public class Archive2
    {
    }
}
