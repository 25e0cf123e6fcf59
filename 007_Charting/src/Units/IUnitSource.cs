namespace Units
{
    /// <summary>
    /// A source of the units values are shown in.
    /// </summary>
    public interface IUnitSource
    {
    }
}
