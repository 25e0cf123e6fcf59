using System;

namespace Core
{
    /// <summary>
    /// Whether the vehicle moves, as its speed reports it.
    /// </summary>
    public enum MotionState
    {
        Stopped,
        Moving,
    }
}
