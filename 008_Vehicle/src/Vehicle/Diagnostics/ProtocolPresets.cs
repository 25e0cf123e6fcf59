/*
 * Builds the fixed set of protocol variants the program offers, each under a display name read
 * from the string table, and exposes them as static fields. Base variants are created directly
 * with a protocol type, addressing mode and, for some, a target address or an init request; the
 * rest are copies made with Derive that change only the target address. Everything runs in one
 * static constructor on first use of the class, and the steps must keep their order because each
 * Derive reads a variant built earlier.
 */
using App.Strings;

namespace Vehicle.Diagnostics
{
    public static class ProtocolPresets
    {
        /// <summary>
        /// Each name is read right before the variant that carries it, so if a StringTable call
        /// throws, initialization stops there and every later use of the class throws
        /// TypeInitializationException.
        /// </summary>
        static ProtocolPresets()
        {
            iso9141PhysicalName = StringTable.Iso9141PhysicalName();
            // Settings not given keep ProtocolVariant's defaults: no init request, SendInitRequest
            // false, tester address 241.
            Iso9141Physical = new ProtocolVariant(iso9141PhysicalName)
            {
                ProtocolType = DiagnosticProtocol2.ISO9141_2,
                Mode = InternalMode.Physical,
                TargetAddress = 0x33,
            };
            iso9141FunctionalName = StringTable.Iso9141FunctionalName();
            Iso9141Functional = new ProtocolVariant(iso9141FunctionalName)
            {
                ProtocolType = DiagnosticProtocol2.ISO9141_2,
                Mode = InternalMode.Functional,
                TargetAddress = 0x33,
            };
            iso9141FunctionalVariantAName = StringTable.Iso9141FunctionalVariantAName();
            // Derive copies every setting and then applies the lambda; this one sets the target to
            // the value it already had, so the result differs from Iso9141Functional only in its
            // name.
            Iso9141FunctionalVariantA = Iso9141Functional.Derive(iso9141FunctionalVariantAName, preset => preset.TargetAddress = 0x33);
            iso9141FunctionalVariantBName = StringTable.Iso9141FunctionalVariantBName();
            // Same base, other target: ISO 9141-2 functional mode is kept and only the target byte
            // changes.
            Iso9141FunctionalVariantB = Iso9141Functional.Derive(iso9141FunctionalVariantBName, preset => preset.TargetAddress = 0x48);
            kwp2000PhysicalName = StringTable.Kwp2000PhysicalName();
            Kwp2000Physical = new ProtocolVariant(kwp2000PhysicalName)
            {
                ProtocolType = DiagnosticProtocol2.ISO14230_4KWP,
                Mode = InternalMode.Physical,
                TargetAddress = 0x33,
            };
            kwp2000FunctionalName = StringTable.Kwp2000FunctionalName();
            Kwp2000Functional = new ProtocolVariant(kwp2000FunctionalName)
            {
                ProtocolType = DiagnosticProtocol2.ISO14230_4KWP,
                Mode = InternalMode.Functional,
                TargetAddress = 0x33,
            };
            kwp2000FunctionalVariantAName = StringTable.Kwp2000FunctionalVariantAName();
            Kwp2000FunctionalVariantA = Kwp2000Functional.Derive(kwp2000FunctionalVariantAName, preset => preset.TargetAddress = 0x33);
            kwp2000FunctionalVariantBName = StringTable.Kwp2000FunctionalVariantBName();
            Kwp2000FunctionalVariantB = Kwp2000Functional.Derive(kwp2000FunctionalVariantBName, preset => preset.TargetAddress = 0x48);
            kwp2000PhysicalVariantAName = StringTable.Kwp2000PhysicalVariantAName();
            Kwp2000PhysicalVariantA = Kwp2000Physical.Derive(kwp2000PhysicalVariantAName, preset => preset.TargetAddress = 0x33);
            kwp2000PhysicalVariantBName = StringTable.Kwp2000PhysicalVariantBName();
            // Derived from Kwp2000PhysicalVariantA, not from the base, so it must stay after that
            // line; since the lambda replaces the only setting A changed, it ends with the same
            // settings as Kwp2000PhysicalVariantC, only the name differing.
            Kwp2000PhysicalVariantB = Kwp2000PhysicalVariantA.Derive(kwp2000PhysicalVariantBName, preset => preset.TargetAddress = 0x48);
            kwp2000PhysicalVariantCName = StringTable.Kwp2000PhysicalVariantCName();
            Kwp2000PhysicalVariantC = Kwp2000Physical.Derive(kwp2000PhysicalVariantCName, preset => preset.TargetAddress = 0x48);
            kwp2000PhysicalVariantDName = StringTable.Kwp2000PhysicalVariantDName();
            // Chains from VariantB, which chains from VariantA; moving this above either would
            // call Derive on a null field and throw NullReferenceException.
            Kwp2000PhysicalVariantD = Kwp2000PhysicalVariantB.Derive(kwp2000PhysicalVariantDName, preset => preset.TargetAddress = 0x57);
            kwpFastPhysicalName = StringTable.KwpFastPhysicalName();
            // No target address is set, so it stays 0; ToString for this protocol type shows no
            // target either way.
            KwpFastPhysical = new ProtocolVariant(kwpFastPhysicalName)
            {
                ProtocolType = DiagnosticProtocol2.ISO14230_4KWP_FAST,
                Mode = InternalMode.Physical,
            };
            kwpFastFunctionalName = StringTable.KwpFastFunctionalName();
            KwpFastFunctional = new ProtocolVariant(kwpFastFunctionalName)
            {
                ProtocolType = DiagnosticProtocol2.ISO14230_4KWP_FAST,
                Mode = InternalMode.Functional,
            };
            kwpFastWithInitName = StringTable.KwpFastWithInitName();
            // Mode is left unspecified, the init request is built with DisplayMode.Hex, and
            // SendInitRequest is switched on for it.
            KwpFastWithInit = new ProtocolVariant(kwpFastWithInitName)
            {
                ProtocolType = DiagnosticProtocol2.ISO14230_4KWP_FAST,
                Mode = InternalMode.UNSPECIFIED,
                InitRequest = new InitRequest(DisplayMode.Hex, new byte[] { 0x81, 0x13, 0xF1 }),
                SendInitRequest = true,
            };
            kwpFastWithInitVariantAName = StringTable.KwpFastWithInitVariantAName();
            // Derive copies the reference to KwpFastWithInit's InitRequest, so this variant,
            // VariantB and the base share one request object; only the target byte differs.
            KwpFastWithInitVariantA = KwpFastWithInit.Derive(kwpFastWithInitVariantAName, preset => preset.TargetAddress = 0x33);
            kwpFastWithInitVariantBName = StringTable.KwpFastWithInitVariantBName();
            KwpFastWithInitVariantB = KwpFastWithInit.Derive(kwpFastWithInitVariantBName, preset => preset.TargetAddress = 0x48);
            kwpFastWithInitVariantCName = StringTable.KwpFastWithInitVariantCName();
            // Built directly rather than derived: besides its own init request bytes it sets the
            // tester address to 0xFC instead of the default 241, and its target stays 0.
            KwpFastWithInitVariantC = new ProtocolVariant(kwpFastWithInitVariantCName)
            {
                ProtocolType = DiagnosticProtocol2.ISO14230_4KWP_FAST,
                Mode = InternalMode.UNSPECIFIED,
                InitRequest = new InitRequest(DisplayMode.Hex, new byte[] { 0x81, 0x10, 0xFC }),
                TesterAddress = 0xFC,
                SendInitRequest = true,
            };
        }

        /// <summary>
        /// Declared without initializers, so the static constructor alone sets each name and each
        /// variant.
        /// </summary>
        private static readonly string iso9141PhysicalName;

        public static ProtocolVariant Iso9141Physical;

        private static readonly string iso9141FunctionalName;

        public static ProtocolVariant Iso9141Functional;

        private static readonly string iso9141FunctionalVariantAName;

        public static ProtocolVariant Iso9141FunctionalVariantA;

        private static readonly string iso9141FunctionalVariantBName;

        public static ProtocolVariant Iso9141FunctionalVariantB;

        private static readonly string kwp2000PhysicalName;

        public static ProtocolVariant Kwp2000Physical;

        private static readonly string kwp2000FunctionalName;

        public static ProtocolVariant Kwp2000Functional;

        private static readonly string kwp2000FunctionalVariantAName;

        public static ProtocolVariant Kwp2000FunctionalVariantA;

        private static readonly string kwp2000FunctionalVariantBName;

        public static ProtocolVariant Kwp2000FunctionalVariantB;

        private static readonly string kwp2000PhysicalVariantAName;

        public static ProtocolVariant Kwp2000PhysicalVariantA;

        private static readonly string kwp2000PhysicalVariantBName;

        public static ProtocolVariant Kwp2000PhysicalVariantB;

        private static readonly string kwp2000PhysicalVariantCName;

        public static ProtocolVariant Kwp2000PhysicalVariantC;

        private static readonly string kwp2000PhysicalVariantDName;

        public static ProtocolVariant Kwp2000PhysicalVariantD;

        private static readonly string kwpFastPhysicalName;

        public static ProtocolVariant KwpFastPhysical;

        private static readonly string kwpFastFunctionalName;

        public static ProtocolVariant KwpFastFunctional;

        private static readonly string kwpFastWithInitName;

        public static ProtocolVariant KwpFastWithInit;

        private static readonly string kwpFastWithInitVariantAName;

        public static ProtocolVariant KwpFastWithInitVariantA;

        private static readonly string kwpFastWithInitVariantBName;

        public static ProtocolVariant KwpFastWithInitVariantB;

        private static readonly string kwpFastWithInitVariantCName;

        public static ProtocolVariant KwpFastWithInitVariantC;
    }
}
