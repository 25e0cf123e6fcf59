using System;

namespace __na28b7067b65d4c2e73b8f18c
{
    /// <summary>
    /// A limit on the connections a licensed item may be used over.
    /// </summary>
    public interface IConnectionRestriction
    {
        bool Allows(Core.EcuSelectionModel obd);
    }
}
