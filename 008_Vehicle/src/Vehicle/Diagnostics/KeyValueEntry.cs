namespace Vehicle.Diagnostics
{
    /// <summary>
    /// A key and the value found for it.
    /// </summary>
    public class KeyValueEntry<TKey, TValue>
    {
        public KeyValueEntry(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; private set; }

        public TValue Value { get; private set; }
    }
}
