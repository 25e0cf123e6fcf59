/*
 * Connection handler on ProtocolHandlerBase for a device, with three texts loaded from the string
 * table once per type and a level that starts at Medium. Nested helpers supply a described item
 * whose display name and tooltip return the same description, a separately initialized set of five
 * labels, and an equality comparer for fault entries.
 */
using System;
using System.Collections.Generic;
using App.Strings;

// ReSharper disable LocalizableElement
// ReSharper disable EmptyConstructor
// ReSharper disable NotAccessedField.Local

namespace Vehicle.Diagnostics
{
    public class ProtocolConnection : ProtocolHandlerBase
    {
        private static readonly string firstText;
        private static readonly string secondText;
        private static readonly string thirdText;
        private Level level = Level.Medium;

        internal ProtocolConnection(Device device) : base(device)
        {
        }

        static ProtocolConnection()
        {
            firstText = StringTable.ConnectionTextOne();
            secondText = StringTable.ConnectionTextTwo();
            thirdText = StringTable.ConnectionTextThree();
        }

        internal class SessionState : IDescribedItem
        {
            private ByteBuffer buffer;
            private string description;

            public SessionState()
            {
            }

            public string DisplayName
            {
                get { return description; }
            }

            public string Tooltip
            {
                get { return description; }
            }

            public ByteBuffer Kind
            {
                get { return buffer; }
            }
        }

        /// <summary>
        /// Has its own static constructor, run on first access to any label, so the five labels are
        /// read together at that point and not when ProtocolConnection itself initializes.
        /// </summary>
        private static class LabelCatalog
        {
            internal static readonly string LabelOne;
            internal static readonly string LabelTwo;
            internal static readonly string LabelThree;
            internal static readonly string LabelFour;
            internal static readonly string LabelFive;

            static LabelCatalog()
            {
                LabelOne = StringTable.LabelOneText();
                LabelTwo = StringTable.LabelTwoText();
                LabelThree = StringTable.LabelThreeText();
                LabelFour = StringTable.LabelFourText();
                LabelFive = StringTable.LabelFiveText();
            }
        }

        private class CodeComparer : IEqualityComparer<FaultEntry>
        {
            public bool Equals(FaultEntry paramCode1,

                               FaultEntry paramCode2)
            {
                return paramCode1.Number == paramCode2.Number && paramCode1.Category == paramCode2.Category && paramCode1.Payload.IsSameAs(paramCode2.Payload) && paramCode1.State == paramCode2.State;
            }

            public int GetHashCode(FaultEntry paramCode)
            {
                // Pads the address bytes on the left with zeros up to eight, then reads an int
                // from the first four, in the machine's byte order. Six address bytes give two
                // zeros plus the first two address bytes; four or fewer give all zeros and a hash
                // of 0; more than eight are not padded.
                byte[] physAddrBytes = paramCode.GetAddressBytes();
                List<byte> intBoundBytes = new List<byte>(8);
                for (int i = 0; i < 8 - physAddrBytes.Length; i++)
                    intBoundBytes.Add(0);
                intBoundBytes.AddRange(physAddrBytes);
                return BitConverter.ToInt32(intBoundBytes.ToArray(), 0);
            }
        }
    }
}
