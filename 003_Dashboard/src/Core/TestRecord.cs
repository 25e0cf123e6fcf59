using System;

namespace Core
{
    /// <summary>
    /// A Mode 08 on-board test, by its test ID. IDs other than the SAE-defined one are the
    /// manufacturer's.
    /// </summary>
    public enum TestRecord
    {
        /// <summary>
        /// Test ID $01, the evaporative system leak test.
        /// </summary>
        EvapSystemLeakTest = 0x01
    }
}
