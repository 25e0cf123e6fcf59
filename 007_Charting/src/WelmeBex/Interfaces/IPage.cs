namespace WelmeBex.Interfaces
{
    /// <summary>
    /// A dashboard page that the host can switch on and off.
    /// </summary>
    public interface IPage
    {
        /// <summary>
        /// Is this page active, enables/disables active logging mode
        /// </summary>
        bool PageActive { get; set; }

        /// <summary>
        /// Called when the page is shown again after being switched away from.
        /// </summary>
        void PageReactivated();
    }
}
