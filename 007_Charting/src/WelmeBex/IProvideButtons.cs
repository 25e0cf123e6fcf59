using System.Windows.Forms;

namespace WelmeBex
{
    /// <summary>
    /// define the interface for anything that provides buttons.
    /// </summary>
    public interface IProvideButtons
    {
        /// <summary>
        /// Method to return all the buttons an object provides.
        /// </summary>
        /// <returns></returns>
        Button[] GetButtons();
    }
}
