using System;

namespace FileSelection
{
    /// <summary>
    /// A file of data stored for a vehicle.
    /// </summary>
    public class StoredFile
    {
    }
}
