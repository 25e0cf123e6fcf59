using System;

namespace Core
{
    /// <summary>
    /// A further source of the data that the cloud copy keeps; none is given when the program
    /// keeps only its own.
    /// </summary>
    public interface IDataSource
    {
    }
}
