using System;

namespace Online
{
    /// <summary>
    /// A prompt to navigate.
    /// </summary>
    public class Prompt
    {
    }
}
