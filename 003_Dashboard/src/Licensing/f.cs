/*
 * Enums for licence activation: why an activation fails, the licence type, and the client
 * platform, publisher and product a licence concerns.
 */
using System.ComponentModel;

namespace Licensing
{
    public enum ActivationError
    {
        Unknown,
        InvalidActivationCode,
        TooManyActivations,
        InvalidClientVersion,
        ActivationCodeHasExpired
    }

    /// <summary>
    /// Its members start at 1, so the default value 0 matches no member.
    /// </summary>
    public enum LicenseType2
    {
        Trial = 1,
        Standard = 2
    }

    public enum ClientPlatform
    {
        /// <summary>
        /// The Description attribute gives this member the readable name "Windows Desktop".
        /// </summary>
        [Description("Windows Desktop")]
        WindowsDesktop = 1,
        Android = 2,
        iOS = 3
    }

    public enum Publisher
    {
        WelmeBex = 1
    }

    public enum Product
    {
        TouchScan = 1,
        OBDwiz = 2,
        OBDFusion = 3
    }
}
