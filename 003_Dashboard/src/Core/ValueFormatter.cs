using System;
using System.Collections.Generic;
using System.Globalization;
using WelmeBex.Resources;

namespace Core
{
    /// <summary>
    /// Turns values into the text shown for them.
    /// </summary>
    public static class ValueFormatter
    {
        /// <summary>
        /// The display text of a value: an enum member's resource description where it has one,
        /// else the value's own text.
        /// </summary>
        public static string Format(object value)
        {
            return ResourceUtilities.GetDescription(value);
        }

        /// <summary>
        /// A test or PID number as OBD-II writes it, such as $01.
        /// </summary>
        public static string FormatId(int id)
        {
            return "$" + id.ToString("X2", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The description of a Mode 08 test; a test ID the standard does not define shows as its
        /// number.
        /// </summary>
        public static string GetDescription2(TestRecord test)
        {
            if (Enum.IsDefined(typeof(TestRecord), test))
                return Format(test);

            return FormatId((int)test);
        }

        /// <summary>
        /// The protocols as the adapter names them (ATDP).
        /// </summary>
        private static readonly Dictionary<Protocol, string> protocolNames = new Dictionary<Protocol, string>
        {
            { Protocol.Auto, "Automatic" },
            { Protocol.SaeJ1850Pwm, "SAE J1850 PWM" },
            { Protocol.SaeJ1850Vpw, "SAE J1850 VPW" },
            { Protocol.Iso9141, "ISO 9141-2" },
            { Protocol.Iso14230Slow, "ISO 14230-4 (KWP 5BAUD)" },
            { Protocol.Iso14230Fast, "ISO 14230-4 (KWP FAST)" },
            { Protocol.Iso15765Can11Bit500, "ISO 15765-4 (CAN 11/500)" },
            { Protocol.Iso15765Can29Bit500, "ISO 15765-4 (CAN 29/500)" },
            { Protocol.Iso15765Can11Bit250, "ISO 15765-4 (CAN 11/250)" },
            { Protocol.Iso15765Can29Bit250, "ISO 15765-4 (CAN 29/250)" },
            { Protocol.SaeJ1939, "SAE J1939 (CAN 29/250)" },
            { Protocol.User1Can, "USER1 (CAN 11/125)" },
            { Protocol.User2Can, "USER2 (CAN 11/50)" },
        };

        public static string Format(Protocol protocol)
        {
            string name;
            return protocolNames.TryGetValue(protocol, out name) ? name : protocol.ToString();
        }

        /// <summary>
        /// An enumeration value by its name, the underscores shown as spaces.
        /// </summary>
        public static string FormatEnum(Enum value)
        {
            return value.ToString().Replace('_', ' ');
        }

        /// <summary>
        /// Whether a position is the first of a list (index 0).
        /// </summary>
        public static bool IsFirst(int index)
        {
            return index == 0;
        }

        /// <summary>
        /// The name of a fuel report metric.
        /// </summary>
        public static string GetDisplayName(ButtonEnabledEventArgs.TallyMetric metric)
        {
            switch (metric)
            {
                case ButtonEnabledEventArgs.TallyMetric.MaxSpeed:
                    return WelmeBex.Resources.General.Strings.MaxSpeedText;
                case ButtonEnabledEventArgs.TallyMetric.AverageSpeed:
                    return WelmeBex.Resources.General.Strings.AverageSpeedText;
                case ButtonEnabledEventArgs.TallyMetric.Distance:
                    return WelmeBex.Resources.General.Strings.DistanceText;
                case ButtonEnabledEventArgs.TallyMetric.FuelRate:
                    return WelmeBex.Resources.General.Strings.FuelRateText;
                case ButtonEnabledEventArgs.TallyMetric.Fuel:
                    return WelmeBex.Resources.General.Strings.FuelText;
                default:
                    return WelmeBex.Resources.General.Strings.FuelEconomyText;
            }
        }

        /// <summary>
        /// The text that describes a PID in the lists and statistics.
        /// </summary>
        public static string GetDescription(PidCodepoint pid)
        {
            return pid.Description();
        }

        /// <summary>
        /// The key a PID is read under; a plug-in PID is labelled with it.
        /// </summary>
        public static string GetSourceKey(PidCodepoint pid)
        {
            return pid.GetIdentifier();
        }

        /// <summary>
        /// The name a plot of a PID is titled with.
        /// </summary>
        public static string GetDisplayName(PidCodepoint pid)
        {
            return pid.Name;
        }
    }
}
