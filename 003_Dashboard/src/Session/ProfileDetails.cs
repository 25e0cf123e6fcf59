using System;

namespace Session
{
    /// <summary>
    /// Details of the current profile.
    /// </summary>
    public class ProfileDetails
    {
    }
}
