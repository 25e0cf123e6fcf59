using System;

namespace Session
{
    /// <summary>
    /// Gives the folder for logs.
    /// </summary>
    public interface ILogFolderProvider
    {
    }
}
