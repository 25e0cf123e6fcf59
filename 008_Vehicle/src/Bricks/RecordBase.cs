namespace Bricks
{
    /// <summary>
    /// The base of stored records.
    /// </summary>
    public abstract class RecordBase
    {
    }
}
