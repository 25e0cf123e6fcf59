using System;

namespace Contacts
{
    /// <summary>
    /// A stored session of a vehicle: the file it is kept in and when it was taken.
    /// </summary>
    public interface IStoredItem
    {
        string GetFileName();

        DateTime GetTimeStamp();
    }
}
