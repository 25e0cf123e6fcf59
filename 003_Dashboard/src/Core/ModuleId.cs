using System;

namespace Core
{
    /// <summary>
    /// The address of a module on the vehicle's network.
    /// </summary>
    public class ModuleId
    {
        public ModuleId(int address)
        {
            Address = address;
        }

        public int Address { get; private set; }

        public override string ToString()
        {
            return Address.ToString("X2");
        }

        /// <summary>
        /// The addresses that are no module of their own: the CAN broadcast request (7DF), the
        /// functional address of the older protocols (33) and the tester (F1).
        /// </summary>
        public static class Known
        {
            public static readonly ModuleId Broadcast = new ModuleId(0x7DF);
            public static readonly ModuleId Functional = new ModuleId(0x33);
            public static readonly ModuleId Tester = new ModuleId(0xF1);
        }
    }
}
