namespace Labels
{
    /// <summary>
    /// The number of items a bound list holds.
    /// </summary>
    public class BindingRange
    {
        public BindingRange(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }

        /// <summary>
        /// Takes over the other range's count.
        /// </summary>
        public void Apply(BindingRange range)
        {
            Count = range.Count;
        }
    }
}
