using System;

namespace __na28b7067b65d4c2e73b8f18c
{
    /// <summary>
    /// The result of checking one licensed item: whether the item is enabled.
    /// </summary>
    public class __n25dfd29c09617dcc9852281c
    {
        private bool enabled;
        private IConnectionRestriction restriction;

        public void __ne01d3b2572801f4d05b72c6c(bool value)
        {
            enabled = value;
        }

        public bool IsEnabled()
        {
            return enabled;
        }

        /// <summary>
        /// The connections the item is limited to; null when it is not limited, as CheckItem
        /// grants the licence's items.
        /// </summary>
        public IConnectionRestriction GetRestriction()
        {
            return restriction;
        }
    }
}
