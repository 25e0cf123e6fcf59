using System;

namespace App.Localization
{
    /// <summary>
    /// The program's images.
    /// </summary>
    public static class Images
    {
    }
}
