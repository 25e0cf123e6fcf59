namespace App.Search
{
    /// <summary>
    /// An item the search control lists and filters by its text.
    /// </summary>
    public abstract class SearchItem
    {
        /// <summary>
        /// The text the search filter matches.
        /// </summary>
        public abstract string Text { get; }
    }
}
