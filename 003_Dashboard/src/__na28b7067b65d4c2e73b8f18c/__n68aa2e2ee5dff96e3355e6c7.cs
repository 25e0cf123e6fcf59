using System;

namespace __na28b7067b65d4c2e73b8f18c
{
    /// <summary>
    /// The licence checks the program asks of its licence manager.
    /// </summary>
    public interface __n68aa2e2ee5dff96e3355e6c7
    {
    }
}
