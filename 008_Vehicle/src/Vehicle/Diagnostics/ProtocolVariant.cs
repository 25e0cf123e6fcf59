/*
 * Describes one diagnostic protocol setup: protocol type, addressing mode, target and tester
 * addresses, and an optional init request with a flag for sending it. Setters are internal, so
 * values are set inside the assembly through object initializers or by Derive, which copies a
 * variant under a new name and then applies a change. ToString builds a readable label from the
 * protocol type and these settings.
 */
using System;
using System.Text;
using App.Strings;

namespace Vehicle.Diagnostics
{
    public partial class ProtocolVariant
    {
        private readonly string configurationName;
        private DiagnosticProtocol2 protocolType;
        private InternalMode mode;

        private byte targetAddress;
        private InitRequest initRequest;
        private bool sendInitRequest;
        /// <summary>
        /// Stays 241 unless a preset sets another value; Derive carries it over.
        /// </summary>
        private byte testerAddress = 241;

        internal ProtocolVariant(string paramConfigurationName)
        {
            configurationName = paramConfigurationName;
        }

        public override string ToString()
        {
            // ISO 9141-2 and KWP2000 share one layout: title, mode, then a target part only when
            // the target is non-zero; the init-request suffix sits inside that part, so a zero
            // target hides it too. Kwp2000PhysicalVariantB gives title, " Physical", target label,
            // 0x48 through ByteFormat, suffix, then closing text.
            if (ProtocolType == DiagnosticProtocol2.ISO9141_2 || ProtocolType == DiagnosticProtocol2.ISO14230_4KWP)
            {
                StringBuilder sb = new StringBuilder();
                if (ProtocolType == DiagnosticProtocol2.ISO9141_2)
                    sb.Append(StringTable.Iso9141Title());
                else
                    sb.Append(StringTable.Kwp2000Title());
                sb.Append(DescribeMode(Mode));
                if (TargetAddress != 0)
                {
                    sb.Append(StringTable.TargetLabel());
                    sb.Append(TargetAddress.ToString(StringTable.ByteFormat()));
                    sb.Append(StringTable.TargetSuffix());
                    if (InitRequest != null)
                        sb.Append(StringTable.InitRequestSuffix());
                }
                sb.Append(StringTable.ClosingText());
                return sb.ToString();
            }

            // KWP fast prints no target at all, only title, mode and the init suffix when a
            // request is set.
            if (ProtocolType == DiagnosticProtocol2.ISO14230_4KWP_FAST)
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(StringTable.KwpFastTitle());
                sb.Append(DescribeMode(Mode));
                if (InitRequest != null)
                    sb.Append(StringTable.InitRequestSuffix());
                sb.Append(StringTable.ClosingText());
                return sb.ToString();
            }

            // Any other protocol type falls back to the enum's text from EnumText.
            return EnumText.GetText(ProtocolType);
        }

        public InitRequest InitRequest
        {
            get { return initRequest; }
            internal set { initRequest = value; }
        }

        internal InternalMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        public DiagnosticProtocol2 ProtocolType
        {
            get { return protocolType; }
            internal set { protocolType = value; }
        }

        public bool SendInitRequest
        {
            get { return sendInitRequest; }
            internal set { sendInitRequest = value; }
        }

        public byte TargetAddress
        {
            get { return targetAddress; }
            internal set { targetAddress = value; }
        }

        public byte TesterAddress
        {
            get { return testerAddress; }
            internal set { testerAddress = value; }
        }

        /// <summary>
        /// A new variant under the given name with this one's settings, then changed by the given
        /// step.
        /// </summary>
        internal ProtocolVariant Derive(string paramConfigurationName, Action<ProtocolVariant> change)
        {
            // Starts under the new name and copies the other six settings; InitRequest is copied
            // as a reference, so both variants share one request object.
            ProtocolVariant variant = new ProtocolVariant(paramConfigurationName)
            {
                ProtocolType = ProtocolType,
                Mode = Mode,
                TargetAddress = TargetAddress,
                InitRequest = InitRequest,
                SendInitRequest = SendInitRequest,
                TesterAddress = TesterAddress,
            };
            // Runs after the copy, so whatever the change sets overrides the inherited value.
            change(variant);
            return variant;
        }

        /// <summary>
        /// The addressing mode, shown after the protocol's title.
        /// </summary>
        private static string DescribeMode(InternalMode mode)
        {
            // Relies on the enum's ToString, so InternalMode.Functional gives " Functional" and a
            // value outside the enum's named members would print its number.
            return " " + mode;
        }
    }
}
