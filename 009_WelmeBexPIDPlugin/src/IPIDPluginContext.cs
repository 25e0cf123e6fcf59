/*
 * Passed to IPIDPlugin.Initialize, giving an error handler and data path.
 */
namespace WelmeBex.PIDPlugin
{
    public interface IPIDPluginContext
    {
        IErrorHandler ErrorHandler { get; }

        string PIDPluginDataPath { get; }

    }
}
