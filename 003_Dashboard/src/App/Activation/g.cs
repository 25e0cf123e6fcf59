/*
 * Two enums: whether activation runs automatically or manually, and its phase.
 */
using WelmeBex.Resources.General;

namespace App.Activation
{
    enum Mode
    {
        Automatic,
        Manual
    }

    enum Phase
    {
        Idle,
        Starting,
        Running,
        Stopping,
        Stopped
    }
}
