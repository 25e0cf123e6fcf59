/*
 * Contracts for key-to-string resolution and for items with a display name, tooltip and kind.
 */
namespace Vehicle.Diagnostics
{
    public interface IKeyResolver
    {
        string Resolve(string key);
    }

    public interface IDescribedItem
    {
        string DisplayName { get; }
        string Tooltip { get; }
        ByteBuffer Kind { get; }
    }
}
