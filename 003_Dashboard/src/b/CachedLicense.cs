using System;

namespace b
{
    /// <summary>
    /// An account of a licence held by this installation, cached so that an activation code can
    /// be requested again: the licence key, the email address it was issued to, and when it was
    /// cached.
    /// </summary>
    public class CachedLicense
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public DateTime AsOf { get; set; }
    }
}
