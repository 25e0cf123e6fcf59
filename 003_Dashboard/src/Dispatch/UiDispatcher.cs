using System;

namespace Dispatch
{
    /// <summary>
    /// Runs work on the UI thread.
    /// </summary>
    public static class UiDispatcher
    {
    }
}
