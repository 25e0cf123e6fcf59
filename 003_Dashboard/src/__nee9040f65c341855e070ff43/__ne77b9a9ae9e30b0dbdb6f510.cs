using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Core;
using Html;

namespace __nee9040f65c341855e070ff43
{
    /// <summary>
    /// Builds the HTML parts of the monitor status report and of the readiness reasons.
    /// </summary>
    public static class __ne77b9a9ae9e30b0dbdb6f510
    {
        /// <summary>
        /// The monitor table, then the lamp, the stored code count and the readiness verdict under
        /// the standard.
        /// </summary>
        public static IEnumerable<string> __n294315fdc00345643cc05a82(__n2347f5a2b07e8617c56ff8a8 status, ModuleInfo standard)
        {
            List<string> parts = new List<string>();

            StringBuilder table = new StringBuilder();
            table.Append("<table><tr>");
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.NameText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.ContinuousText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.AvailableText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.CompleteText);
            table.Append("</tr>");
            foreach (ReadinessMonitor monitor in status.__n9625ce1c0a2c4c1d9680c7a3().__n8d7342ef58aca7314ec2d8fa())
            {
                table.Append("<tr>");
                HtmlTable.AppendCell(table, "td", monitor.GetName());
                HtmlTable.AppendCell(table, "td", YesNo(monitor.GetIsContinuous()));
                HtmlTable.AppendCell(table, "td", YesNo(monitor.GetIsAvailable()));
                HtmlTable.AppendCell(table, "td", YesNo(monitor.GetIsComplete()));
                table.Append("</tr>");
            }
            table.Append("</table>");
            parts.Add(table.ToString());

            HtmlTable summary = new HtmlTable();
            summary.AddRow(WelmeBex.Resources.General.Strings.MILText, status.__n9b7a7a357d42027f6c1a3559() ? WelmeBex.Resources.General.Strings.OnText : WelmeBex.Resources.General.Strings.OffText);
            summary.AddRow(WelmeBex.Resources.General.Strings.NumberOfStoredCodesText, status.__n52432bbbf7ea4029124859f1().ToString());

            List<string> reasons;
            bool ready = status.__n6d9d1333a8a4fc21ee84d35f(standard, out reasons);
            summary.AddRow(WelmeBex.Resources.General.Strings.ReadinessStandardText, standard != null ? standard.ToString() : string.Empty);
            summary.AddRow(string.Empty, ready ? WelmeBex.Resources.General.Strings.ReadinessVehicleReady : WelmeBex.Resources.General.Strings.ReadinessVehicleNotReady);
            parts.Add(summary.ToHtml());

            if (reasons.Count > 0)
                parts.AddRange(__n7e4e8917586a3a50f2bd47d3(reasons));

            return parts;
        }

        /// <summary>
        /// The reasons as a list, one item each.
        /// </summary>
        public static IEnumerable<string> __n7e4e8917586a3a50f2bd47d3(List<string> reasons)
        {
            StringBuilder list = new StringBuilder();
            list.Append("<ul>");
            foreach (string reason in reasons)
                list.Append("<li>").Append(WebUtility.HtmlEncode(reason ?? string.Empty)).Append("</li>");
            list.Append("</ul>");
            return new string[] { list.ToString() };
        }

        private static string YesNo(bool value)
        {
            return value ? WelmeBex.Resources.General.Strings.YesText : WelmeBex.Resources.General.Strings.NoText;
        }

        /// <summary>
        /// The vehicle's calibration information: the VIN, calibration IDs and verification
        /// numbers as the calibration view lists them, then the in-use performance tracking
        /// counters.
        /// </summary>
        public static IEnumerable<string> __n294315fdc00345643cc05a82(__n53b181dd3a9626422d9f3e29 info)
        {
            List<string> parts = new List<string>();
            __n0ad8e0b335efc1a90ca24b03 calibrations = info.__nd26671a9cd866209a63e07e6();
            HtmlTable general = new HtmlTable();
            general.AddRow(WelmeBex.Resources.General.Strings.VehicleIdentificationNumberText, calibrations.__n1dfac9b8ad10bdae11d863db());
            foreach (__n3a5a0a8d4f2711d2929c0d39 calibration in calibrations.__n1c582c6efc339e2936664850())
                general.AddRow(Describe(WelmeBex.Resources.General.Strings.CalibrationIDText, calibration), calibration.__n79cf34b187cf095e3735e2f8());
            foreach (__n3a5a0a8d4f2711d2929c0d39 verification in calibrations.__n50ee61373a69b818aff26e1d())
                general.AddRow(Describe(WelmeBex.Resources.General.Strings.CalibrationVerificationNumberText, verification), verification.__n79cf34b187cf095e3735e2f8());
            parts.Add(general.ToHtml());

            StringBuilder table = new StringBuilder();
            table.Append("<table><tr>");
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.CounterText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.DescriptionText);
            HtmlTable.AppendCell(table, "th", WelmeBex.Resources.General.Strings.ValueText);
            table.Append("</tr>");
            if (info.__nf9f37239c9d8eab3d0c90626() != null)
            {
                foreach (__n77976865d207713fc591aa6a counter in info.__nf9f37239c9d8eab3d0c90626())
                {
                    table.Append("<tr>");
                    HtmlTable.AppendCell(table, "td", counter.__n292970fc84e859bafae11649());
                    HtmlTable.AppendCell(table, "td", counter.__nca53b1b426b669b4171fb4bb());
                    HtmlTable.AppendCell(table, "td", counter.__n79cf34b187cf095e3735e2f8().ToString());
                    table.Append("</tr>");
                }
            }
            table.Append("</table>");
            parts.Add(table.ToString());
            return parts;
        }

        private static string Describe(string caption, __n3a5a0a8d4f2711d2929c0d39 identifier)
        {
            if (string.IsNullOrEmpty(identifier.__n38ef2cfb132d6c5ebd383418()))
                return caption;
            return string.Format(App.PayloadLoader.feo(), caption, identifier.__n38ef2cfb132d6c5ebd383418());
        }
    }
}
