using System;

namespace Core
{
    /// <summary>
    /// The OBD core's connection: adapter, protocol and the ECU the user works with.
    /// </summary>
    public class EcuSelectionModel
    {
    }
}
