using System;

namespace Core
{
    /// <summary>
    /// The address of an ECU that answered on the vehicle's network.
    /// </summary>
    public class EcuModuleId : ModuleId
    {
        public EcuModuleId(int address)
            : base(address)
        {
        }
    }
}
