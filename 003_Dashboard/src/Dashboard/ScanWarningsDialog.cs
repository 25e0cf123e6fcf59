using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Core;
using Strings = WelmeBex.Resources.General.Strings;

namespace Dashboard
{
    /// <summary>
    /// Shows what a network scan of a vehicle could not do.
    /// </summary>
    internal static class ScanWarningsDialog
    {
        /// <summary>
        /// Lists the warnings under the vehicle's name; as an error when the scan failed, else as
        /// a warning.
        /// </summary>
        public static void Show(VehicleProfile vehicle, IList<string> warnings, bool isError)
        {
            string text = string.Join(Environment.NewLine, warnings);
            if (vehicle != null)
            {
                text = vehicle.GetName() + Environment.NewLine + Environment.NewLine + text;
            }
            MessageBox.Show(text, Strings.NetworkScanCaption, MessageBoxButtons.OK, isError ? MessageBoxIcon.Error : MessageBoxIcon.Warning);
        }
    }
}
