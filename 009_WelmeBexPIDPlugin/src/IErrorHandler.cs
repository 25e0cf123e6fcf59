/*
 * Declares one callback that receives an exception to display.
 */
namespace WelmeBex.PIDPlugin
{
    public interface IErrorHandler
    {
        void DisplayException(System.Exception ex);
    }
}
